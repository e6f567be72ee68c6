using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 关于我们：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class About : Form
    {
        public About()
        {
            Text = "关于我们";
        }
    }
}
