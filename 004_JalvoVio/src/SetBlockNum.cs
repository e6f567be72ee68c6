/*
 * A form whose constructor only sets its caption to 绑定去电显示号码.
 */
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 绑定去电显示号码：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class SetBlockNum : Form
    {
        public SetBlockNum()
        {
            Text = "绑定去电显示号码";
        }
    }
}
