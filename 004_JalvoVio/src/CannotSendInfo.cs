/*
 * A form with no controls; its constructor only sets the window title.
 */
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 提示：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class CannotSendInfo : Form
    {
        public CannotSendInfo()
        {
            Text = "提示";
        }
    }
}
