/*
 * A form that sets its 录音语音群发 caption and declares two MyDelegate.UpdateProgressHandler events for
 * the owning window to subscribe to.
 */
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 录音语音群发：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class SendTape : Form
    {
        public event MyDelegate.UpdateProgressHandler updateProgressEvent;
        public event MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;

        public SendTape()
        {
            Text = "录音语音群发";
        }
    }
}
