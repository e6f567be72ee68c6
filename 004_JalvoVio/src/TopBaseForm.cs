/*
 * Supplies a borderless base window with its own title bar, made of a name label, an icon, and
 * minimize and close labels. The Load handler wires the clicks and hover tooltips of the two
 * button labels, and fills the title from GlobalModel.Oemmodel when one is set. Pressing the left
 * button on the title panel drags the window through the native move command. Derived forms can
 * add bottom buttons with NewButton and check group names with IsReservedGroupName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JalvoVio
{
    public partial class TopBaseForm : Form
    {

        [DllImport("User32.dll")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);

        //定义API函数
        [DllImport("User32.dll")]
        private static extern int ReleaseCapture();

        public TopBaseForm()
        {
            InitializeComponent();
        }
        //关闭按钮事件
        private void label4_Click(object sender, EventArgs e)
        {
            // Forms named Form1 or Form3 ignore the close label; only other forms close from it.
            if (this.Name != "Form1" && this.Name != "Form3")
                this.Close();
        }
        
        //最小化按钮事件
        private void label3_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            
        }

        private void label3_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblMainMini,"最小化");
        }

        private void label4_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblMainClose,"关闭");
        }

        #region 实现拖动效果
        private void Login_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing mouse capture and then sending WM_SYSCOMMAND with 0xF012 (move by
                // caption) makes Windows drag the window as if its missing title bar were grabbed.
                ReleaseCapture();
                SendMessage(this.Handle.ToInt32(), 0x112, 0xF012, 0);
            }
        }
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            Login_MouseDown(sender, e);
        }
        #endregion
      
        private void TopBaseForm_Load(object sender, EventArgs e)
        {
            lblMainMini.Click += new EventHandler(this.label3_Click);
            lblMainClose.Click += new EventHandler(this.label4_Click);
            lblMainMini.MouseEnter += new EventHandler(this.label3_MouseEnter);
            lblMainClose.MouseEnter += new EventHandler(this.label4_MouseEnter);
            // Without an OEM model the title label keeps its empty designer text.
            if (model.GlobalModel.Oemmodel != null)
            {
                var oemModel = model.GlobalModel.Oemmodel;
                lblCpyName.Text = oemModel.SoftName;
            }
        }

        /// <summary>
        /// 对话框底部的按钮，加到窗体上
        /// </summary>
        protected ButtonEx NewButton(string text, int x, int y, int width)
        {
            // Buttons are 27 pixels high and are added to this form's controls before being
            // returned, so callers only need to attach handlers.
            ButtonEx button = new ButtonEx();
            button.BackColor = Color.Transparent;
            button.BaseColor = Color.FromArgb(231, 243, 255);
            button.Location = new Point(x, y);
            button.Size = new Size(width, 27);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 分组名不可包含'全部分组'，也不能是'未分组'：是则提示并返回 true
        /// </summary>
        protected static bool IsReservedGroupName(string groupName)
        {
            // A name that merely contains the first text is rejected, while the second must match
            // exactly; either case shows a message box before returning true.
            if (groupName.Contains("全部分组"))
            {
                MessageBox.Show("组名不可包含'全部分组',请重新命名", "提示", MessageBoxButtons.OK);
                return true;
            }
            if (groupName.Equals("未分组"))
            {
                MessageBox.Show("组名不能是'未分组',请重新命名", "提示", MessageBoxButtons.OK);
                return true;
            }
            return false;
        }
    }
}
