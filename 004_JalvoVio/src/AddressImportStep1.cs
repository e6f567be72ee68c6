/*
 * Runs the first step of an Excel import: the user picks a workbook and a sheet, and optionally an
 * address group. The Browse button opens a ChooseFiles dialog, then reads
 * GlobalModel.ImportFileName and fills the sheet combo with that workbook's sheet names. On load
 * the group combo gets a placeholder item with value "0", and all groups are fetched on a
 * background thread through a delegate's BeginInvoke. The callback hands the results back to the
 * UI thread to be appended. The public properties expose the chosen file, sheet and group id to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using bll;
using model;

namespace JalvoVio
{
    /// <summary>
    /// excel导入步骤1，选择文件和工作表
    /// </summary>
    public class AddressImportStep1 : Form
    {
        private TextBox tbFile;
        private GroupBox groupBox1;
        private ComboBox cbxSheet;
        private Label label1;
        private ComboBox cbxGroup;
        private Label label2;
        private ButtonEx btnBrowse;
        private OpenFileDialog files = null;
        private IContainer components = null;

        #region 委托
        private delegate List<AddressGroupModel> GetGroupAllHandler();
        #endregion
        public AddressImportStep1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选中的文件、工作表和分组（未选分组时为0）
        /// </summary>
        public string FileName { get { return tbFile.Text.Trim(); } }
        public string SheetName { get { return cbxSheet.Text; } }
        /// <summary>
        /// Returns 0 when nothing is selected, and the placeholder's Value "0" also parses to 0, so
        /// both cases mean no group.
        /// </summary>
        public int GroupId { get { ComboboxItem item = cbxGroup.SelectedItem as ComboboxItem; return item == null ? 0 : int.Parse(item.Value); } }

        #region 浏览
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            ChooseFiles cf = new ChooseFiles("xls,xlsx");
            cf.ShowDialog();
            cf.Dispose();
            // An empty ImportFileName leaves the form unchanged. Otherwise the sheet list is
            // cleared first so that sheets from a previously chosen file don't remain.
            if (GlobalModel.ImportFileName != "")
            {
                cbxSheet.Items.Clear();
                tbFile.Text = GlobalModel.ImportFileName;
                string useName = GlobalModel.ImportFileName;
                ExcelOptions fieldImportor = new ExcelOptions();
                string[] sheetNames = fieldImportor.GetExcelSheetNames(tbFile.Text.Trim());
                if (sheetNames != null)
                {
                    foreach (string sheet in sheetNames)
                    {
                        cbxSheet.Items.Add(sheet);
                    }
                    cbxSheet.SelectedIndex = 0;
                }
            }
        }
        #endregion

        private void AddressImportStep1_Load(object sender, EventArgs e)
        {
            // The Browse handler is attached here on Load, not in InitializeComponent.
            this.btnBrowse.Click += new EventHandler(btnBrowse_Click);

            //绑定分组
            cbxGroup.ValueMember = "Value";
            cbxGroup.DisplayMember = "Display";
            ComboboxItem item = new ComboboxItem();
            item.Display = "==请选择==";
            item.Value = "0";
            cbxGroup.Items.Add(item);
            cbxGroup.SelectedIndex = 0;

            AddressBLL agBLL = new AddressBLL();
            GetGroupAllHandler getGroups = new GetGroupAllHandler(agBLL.GetAllGroup);
            // The delegate itself is passed as AsyncState so the callback can call EndInvoke on
            // the same instance.
            getGroups.BeginInvoke(new AsyncCallback(GetGroupAllCallBack), getGroups);
        }

        private void GetGroupAllCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetGroupAllHandler hander = ir.AsyncState as GetGroupAllHandler;
                // EndInvoke returns GetAllGroup's list and rethrows any exception raised on the
                // worker thread.
                List<AddressGroupModel> list = hander.EndInvoke(ir);
                AddComboxItem(list);
            }
        }

        private void AddComboxItem(List<AddressGroupModel> list)
        {
            if (this.cbxGroup.InvokeRequired)
            {
                // The callback runs off the UI thread, so Invoke re-enters this method on the
                // control's thread, where InvokeRequired is false.
                this.cbxGroup.Invoke(new Action<List<AddressGroupModel>>(x => AddComboxItem(x)), new object[] { list });
            }
            else
            {
                ComboboxItem item ;
                if (list != null && list.Count > 0)
                {
                    foreach (AddressGroupModel group in list)
                    {
                        // Each group's Id becomes the item value and GroupName its display text,
                        // appended after the placeholder. A null or empty list leaves only the
                        // placeholder.
                        item = new ComboboxItem(group.Id.ToString(), group.GroupName);
                        this.cbxGroup.Items.Add(item);
                    }
                }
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.tbFile = new TextBox();
            this.groupBox1 = new GroupBox();
            this.btnBrowse = new ButtonEx();
            this.cbxGroup = new ComboBox();
            this.label2 = new Label();
            this.cbxSheet = new ComboBox();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFile
            // 
            this.tbFile.Font = new Font("SimSun", 9F);
            this.tbFile.ForeColor = Color.FromArgb(80, 80, 80);
            this.tbFile.Location = new Point(22, 102);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new Size(423, 21);
            this.tbFile.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Controls.Add(this.cbxGroup);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxSheet);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbFile);
            this.groupBox1.Font = new Font("SimSun", 9F);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(544, 250);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Excel文件路径,首行为标题";
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = Color.Transparent;
            this.btnBrowse.BaseColor = Color.FromArgb(231, 243, 255);
            this.btnBrowse.Font = new Font("SimSun", 9F);
            this.btnBrowse.ForeColor = Color.FromArgb(80, 80, 80);
            this.btnBrowse.Location = new Point(451, 100);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 25);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = false;
            // 
            // cbxGroup
            // 
            this.cbxGroup.Font = new Font("SimSun", 9F);
            this.cbxGroup.ForeColor = Color.FromArgb(80, 80, 80);
            this.cbxGroup.FormattingEnabled = true;
            this.cbxGroup.Location = new Point(81, 185);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Size = new Size(121, 20);
            this.cbxGroup.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("SimSun", 9F);
            this.label2.ForeColor = Color.FromArgb(80, 80, 80);
            this.label2.Location = new Point(22, 188);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "分  组：";
            // 
            // cbxSheet
            // 
            this.cbxSheet.Font = new Font("SimSun", 9F);
            this.cbxSheet.ForeColor = Color.FromArgb(80, 80, 80);
            this.cbxSheet.FormattingEnabled = true;
            this.cbxSheet.Location = new Point(81, 150);
            this.cbxSheet.Name = "cbxSheet";
            this.cbxSheet.Size = new Size(121, 20);
            this.cbxSheet.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("SimSun", 9F);
            this.label1.ForeColor = Color.FromArgb(80, 80, 80);
            this.label1.Location = new Point(22, 153);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "工作表：";
            // 
            // AddressImportStep1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(564, 274);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AddressImportStep1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.AddressImportStep1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
