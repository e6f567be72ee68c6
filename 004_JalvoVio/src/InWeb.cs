/*
 * A form filled by one docked WebBrowser. Navigate sets the window title, then loads the given
 * address.
 */
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 在主窗口中显示网页
    /// </summary>
    public class InWeb : Form
    {
        private WebBrowser webBrowser1 = new WebBrowser();

        public InWeb()
        {
            webBrowser1.Dock = DockStyle.Fill;
            Controls.Add(webBrowser1);
        }

        public void Navigate(string url, string title)
        {
            Text = title;
            webBrowser1.Navigate(url);
        }
    }
}
