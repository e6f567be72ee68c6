/*
 * Lists contacts whose birthday falls within six days of today and who have not been warned yet.
 * The constructor filters the given list into _near before building controls. Load shows those
 * contacts in the grid, and FormClosed marks each of them through UpdateBirthdayShow for the
 * current user. IsNear holds the date test, with month-end rollover handled for the next month.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dal;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 生日提醒：列出生日在今天起6天内、还没提醒过的联系人；关闭后这些联系人不再提醒
    /// </summary>
    public class RemindBirthday : TopBaseForm
    {
        /// <summary>
        /// The constructor fills this list once, and both the grid rows and the updates on close
        /// read it, so every contact that was shown gets marked.
        /// </summary>
        private readonly List<AddressBookModel> _near = new List<AddressBookModel>();

        private IContainer components = null;
        private Label label1;
        private DataGridView dgvData;
        private ButtonEx btnClose;

        /// <param name="list">全部联系人，由本窗体挑出生日临近的</param>
        public RemindBirthday(List<AddressBookModel> list)
        {
            foreach (AddressBookModel m in list)
            {
                if (m.IsBirthdayWarn == 0 && IsNear(m.Birthday, DateTime.Now))
                {
                    _near.Add(m);
                }
            }
            InitializeComponent();
        }

        /// <summary>
        /// 生日（年-月-日）在 today 起6天内，与主窗体的判断相同
        /// </summary>
        public static bool IsNear(string birthday, DateTime today)
        {
            // A null birthday becomes an empty string and fails the length check. The year part is
            // split off but never read; only the month and day must parse as integers.
            string[] str = (birthday ?? "").Split('-');
            int month, day;
            if (str.Length < 3 || !int.TryParse(str[1], out month) || !int.TryParse(str[2], out day))
            {
                return false;
            }
            if (month == today.Month)
            {
                // Same month: if today is the 10th, a day of 16 gives 6 and returns true. A day of
                // 17 returns false, and earlier days go negative and also return false.
                return day - today.Day >= 0 && day - today.Day <= 6;
            }
            // Next month: days left this month plus the birthday's day. In a 30-day month on the
            // 28th, 2 + 4 = 6 is true and 2 + 5 = 7 is false. In December, AddMonths(1).Month is
            // 1.
            return month == today.AddMonths(1).Month && DateTime.DaysInMonth(today.Year, today.Month) - today.Day + day <= 6;
        }

        private void RemindBirthday_Load(object sender, EventArgs e)
        {
            btnClose.Click += new EventHandler(btnClose_Click);
            foreach (AddressBookModel m in _near)
            {
                dgvData.Rows.Add(m.Surname, m.Mobile, m.Birthday);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// FormClosed runs after any close, not just the button, so the marks are written however
        /// the window is dismissed.
        /// </summary>
        private void RemindBirthday_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddressBookDAL dal = new AddressBookDAL();
            foreach (AddressBookModel m in _near)
            {
                // One update call per shown contact, keyed by the global user id and the contact's
                // Id.
                dal.UpdateBirthdayShow(GlobalModel.UserId, m.Id);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dgvData = new DataGridView();
            this.btnClose = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            this.panelMainTool.Size = new Size(404, 29);
            this.lblMainMini.Location = new Point(341, 0);
            this.lblMainClose.Location = new Point(375, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 40);
            this.label1.Text = "以下联系人的生日快到了：";
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.Location = new Point(14, 60);
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.Size = new Size(378, 200);
            this.dgvData.Columns.Add("Surname", "姓名");
            this.dgvData.Columns.Add("Mobile", "手机号码");
            this.dgvData.Columns.Add("Birthday", "生日");
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BaseColor = Color.FromArgb(231, 243, 255);
            this.btnClose.Location = new Point(166, 272);
            this.btnClose.Size = new Size(72, 27);
            this.btnClose.Text = "知道了";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // RemindBirthday
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(406, 312);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.btnClose);
            this.ForeColor = Color.FromArgb(80, 80, 80);
            this.Name = "RemindBirthday";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "生日提醒";
            this.Load += new EventHandler(this.RemindBirthday_Load);
            this.FormClosed += new FormClosedEventHandler(this.RemindBirthday_FormClosed);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
