/*
 * A titled form with no controls that exposes a parameterless event, which none of this form's
 * code raises.
 */
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 模版导入：本程序没有这一页的内容，只有主窗口用到的成员
    /// </summary>
    public class ImportContacts : Form
    {
        public event MyDelegate.TempVoidNoparamHandler TempVoidNoparamEvent;

        public ImportContacts()
        {
            Text = "模版导入";
        }
    }
}
