/*
 * A form for the 文字语音群发 page that sets its caption and carries a loadData delegate field and the
 * two progress events that VoiceConfigSendView also has, for the owning window to wire up.
 */
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 文字语音群发：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class SendTTS : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        /// <summary>
        /// Null until a caller assigns it; being a plain delegate field rather than an event, any
        /// holder can replace or invoke it.
        /// </summary>
        public LoadDataDelegate loadData;
        public event MyDelegate.UpdateProgressHandler updateProgressEvent;
        public event MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;

        public SendTTS()
        {
            Text = "文字语音群发";
        }
    }
}
