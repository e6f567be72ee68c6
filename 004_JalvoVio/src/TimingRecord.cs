/*
 * A form that sets its 定时记录 caption and holds a loadData delegate field taking a bool.
 */
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 定时记录：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class TimingRecord : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;

        public TimingRecord()
        {
            Text = "定时记录";
        }
    }
}
