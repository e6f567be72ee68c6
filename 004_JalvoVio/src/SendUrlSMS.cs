/*
 * A form for the 图文群发 page that sets its caption and carries a loadData delegate field taking a
 * bool plus two progress events, for the owning window to assign and subscribe to.
 */
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 图文群发：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class SendUrlSMS : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;
        public event MyDelegate.UpdateProgressHandler updateProgressEvent;
        public event MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;

        public SendUrlSMS()
        {
            Text = "图文群发";
        }
    }
}
