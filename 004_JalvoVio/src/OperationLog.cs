using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 操作日志：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class OperationLog : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;

        public OperationLog()
        {
            Text = "操作日志";
        }
    }
}
