using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 加载中的提示窗体
    /// </summary>
    public class Loading : Form
    {
    }
}
