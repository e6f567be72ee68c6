/*
 * A form that sets its 任务列表 caption and holds two delegate fields for its owner to assign:
 * loadData takes a bool, and transmitVoice takes a file name.
 */
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 任务列表：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class TaskList : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;
        public delegate void TransmitVoiceDelegate(string filename);
        public TransmitVoiceDelegate transmitVoice;

        public TaskList()
        {
            Text = "任务列表";
        }
    }
}
