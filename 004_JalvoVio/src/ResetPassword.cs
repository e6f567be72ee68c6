/*
 * A form whose constructor only sets its caption to 修改密码.
 */
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 修改密码：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class ResetPassword : Form
    {
        public ResetPassword()
        {
            Text = "修改密码";
        }
    }
}
