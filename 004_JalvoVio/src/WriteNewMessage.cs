/*
 * A form for the 发送短信 page that sets its caption and carries a loadData delegate field plus two
 * MyDelegate progress events, for the owning window to assign and subscribe to.
 */
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 发送短信：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class WriteNewMessage : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;
        public event MyDelegate.UpdateProgressHandler updateProgressEvent;
        public event MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;

        public WriteNewMessage()
        {
            Text = "发送短信";
        }
    }
}
