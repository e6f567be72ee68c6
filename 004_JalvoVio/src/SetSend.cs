/*
 * A form for the 定时发送 page that sets its caption and offers a loadData delegate field taking a
 * bool and two MyDelegate progress events for its owner to attach.
 */
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 定时发送：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class SetSend : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;
        public event MyDelegate.UpdateProgressHandler updateProgressEvent;
        public event MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;

        public SetSend()
        {
            Text = "定时发送";
        }
    }
}
