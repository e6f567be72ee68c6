/*
 * Runs a two-step contact import inside the pContext panel. Step one picks the file, sheet and
 * group, and Next reads that sheet into dt. A fresh step two is then built around dt, where each
 * spreadsheet column is matched to a database field. Import collects the checked pairs, requires
 * one row mapped to Mobile, and calls AddressBLL.Import. It then reports the count through
 * ShowDialogEvent, raises TempVoidNoparamEvent and closes. ShowStep decides which of Previous,
 * Next and Import are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using bll;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 通讯录导入：第1步选文件、工作表和分组，第2步对应字段，然后导入
    /// </summary>
    public class AddressImport : TopBaseForm
    {
        //导入后刷新通讯录
        public event MyDelegate.TempVoidNoparamHandler TempVoidNoparamEvent;
        //显示导入结果
        public event MyDelegate.WriteContentHandler ShowDialogEvent;

        /// <summary>
        /// step1 is created once in Load and reused by Previous, so the file, sheet and group
        /// choices survive going back. step2 is rebuilt on every Next.
        /// </summary>
        private AddressImportStep1 step1;
        private AddressImportStep2 step2;
        /// <summary>
        /// Import passes this table as it was read on the most recent Next, so a later Next
        /// replaces the data that gets imported.
        /// </summary>
        private DataTable dt;

        private IContainer components = null;
        private Panel pContext;
        private ButtonEx btnPrev;
        private ButtonEx btnNext;
        private ButtonEx btnImport;
        private ButtonEx btnCancel;

        public AddressImport()
        {
            InitializeComponent();
        }

        private void AddressImport_Load(object sender, EventArgs e)
        {
            btnPrev.Click += new EventHandler(btnPrev_Click);
            btnNext.Click += new EventHandler(btnNext_Click);
            btnImport.Click += new EventHandler(btnImport_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            step1 = new AddressImportStep1();
            // The first ShowStep call leaves only Next enabled.
            ShowStep(step1);
        }

        private void ShowStep(Form step)
        {
            // A Form must have TopLevel set to false before it can be added as a child control of
            // the panel.
            step.TopLevel = false;
            step.WindowState = FormWindowState.Normal;
            step.Dock = DockStyle.Fill;
            // Clear only detaches the previous step. step1 stays alive for Previous, and an old
            // step2 is disposed in Next.
            pContext.Controls.Clear();
            pContext.Controls.Add(step);
            step.Show();
            // The buttons follow the shown step. step1 enables only Next, and step2 enables
            // Previous and Import.
            btnPrev.Enabled = step == step2;
            btnNext.Enabled = step == step1;
            btnImport.Enabled = step == step2;
        }

        //上一步
        private void btnPrev_Click(object sender, EventArgs e)
        {
            ShowStep(step1);
        }

        //下一步：读取工作表
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(step1.FileName))
            {
                MessageBox.Show("请选择要导入的文件!");
                return;
            }
            if (string.IsNullOrEmpty(step1.SheetName))
            {
                MessageBox.Show("请选择工作表!");
                return;
            }
            // Only the first table of the returned set is used. A sheet with no columns counts as
            // a failed read and keeps step one showing.
            dt = new ExcelOptions().ReadExcelUseOleDb(step1.FileName, "Yes", step1.SheetName).Tables[0];
            if (dt.Columns.Count == 0)
            {
                MessageBox.Show("读取文件失败!");
                return;
            }
            if (step2 != null)
            {
                // Frees the step2 built on an earlier Next before a new one replaces it.
                step2.Dispose();
            }
            step2 = new AddressImportStep2();
            step2.Dt = dt;
            ShowStep(step2);
        }

        //导入
        private void btnImport_Click(object sender, EventArgs e)
        {
            List<string> dbFilds = new List<string>();
            List<string> txtFilds = new List<string>();
            string mobileFild = null;
            List<ComboboxItem> fields = new AddressBLL().GetFiled();
            // Cell 0 holds the checkbox, cell 1 the spreadsheet column name, and cell 2 the chosen
            // database field.
            foreach (DataGridViewRow row in step2.FieldRows)
            {
                string dbFild = Convert.ToString(row.Cells[2].Value);
                // The cell may hold the shown name rather than the field (Mono does so).
                ComboboxItem shown = fields.Find(x => x.Display == dbFild);
                // A cell holding a Display text is swapped for its Value. A cell that already
                // holds a Value passes through, unless it also equals some item's Display.
                if (shown != null)
                {
                    dbFild = shown.Value;
                }
                // Unchecked rows and rows with no field are skipped. This keeps dbFilds and
                // txtFilds the same length, with entries paired by index.
                if (!Convert.ToBoolean(row.Cells[0].Value) || string.IsNullOrEmpty(dbFild))
                {
                    continue;
                }
                dbFilds.Add(dbFild);
                txtFilds.Add(Convert.ToString(row.Cells[1].Value));
                // If several rows map to Mobile, the last one becomes mobileFild, though every
                // such row is still added to both lists.
                if (dbFild == "Mobile")
                {
                    mobileFild = txtFilds[txtFilds.Count - 1];
                }
            }
            if (mobileFild == null)
            {
                MessageBox.Show("请选中手机号码对应的字段!");
                return;
            }
            MyDelegate.ImportAddressHandler import = new AddressBLL().Import;
            // The fields are joined with commas, so ["Surname","Mobile"] becomes "Surname,Mobile".
            // txtFilds follows in the same order, and n is shown as the imported count.
            int n = import(dt, string.Join(",", dbFilds.ToArray()), txtFilds, step1.GroupId, mobileFild);
            if (ShowDialogEvent != null)
            {
                ShowDialogEvent("成功导入" + n + "条联系人");
            }
            if (TempVoidNoparamEvent != null)
            {
                TempVoidNoparamEvent();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.pContext = new Panel();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            this.panelMainTool.Size = new Size(572, 29);
            this.lblMainMini.Location = new Point(509, 0);
            this.lblMainClose.Location = new Point(543, 0);
            // 
            // pContext
            // 
            this.pContext.Location = new Point(4, 32);
            this.pContext.Size = new Size(568, 274);
            this.Controls.Add(this.pContext);
            this.btnPrev = NewButton("上一步", 232, 315, 72);
            this.btnNext = NewButton("下一步", 312, 315, 72);
            this.btnImport = NewButton("导入", 392, 315, 72);
            this.btnCancel = NewButton("取消", 472, 315, 72);
            // 
            // AddressImport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(576, 356);
            this.ForeColor = Color.FromArgb(80, 80, 80);
            this.Name = "AddressImport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "通讯录导入";
            this.Load += new EventHandler(this.AddressImport_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
