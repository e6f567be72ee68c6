/*
 * A titled form exposing a public loadData field of its own delegate type, which this form never
 * invokes.
 */
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 已收短信记录：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class ReceivedRecord : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;

        public ReceivedRecord()
        {
            Text = "已收短信记录";
        }
    }
}
