/*
 * Builds a borderless form for setting up voice messages whose wording differs per recipient. The
 * body is edited in an MSHTML editor, where each named setting item is a gray button input, and
 * rows are imported from an Excel sheet into a grid. Users bind grid columns to setting names, or
 * to the recipient-number slot, through a drop-down menu on the column headers. Sheet names and
 * rows are read on a background delegate call, and the results are marshalled back to the UI
 * thread to fill the sheet combo and the grid, while the host's loadData callback keeps the page
 * locked until the read is done. Preview swaps each input for a {k} placeholder, builds one text
 * per distinct valid number and passes both lists to VoiceConfigSendView.
 */
namespace JalvoVio
{
    using bll;
    using mshtml;
    using model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Grid column 0 is always the serial column; columns from index 1 hold the imported cells, and
    /// their headers read "letter-[binding]", such as "A-[未选择]" for an unbound column.
    /// </summary>
    public class VoiceConfigSend : Form
    {
        private IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Index of the grid column whose header was last clicked; SetText and the header menu
        /// handler both act on it, so it must be set before the menu is shown.
        /// </summary>
        public int clickColumn = 1;
        /// <summary>
        /// Gets the letter of each imported column plus a comma appended, such as "A,B,C,"; nothing
        /// in this class reads it or clears it, so it grows with every sheet that is loaded.
        /// </summary>
        public string columnsValue = "";
        private ButtonEx btInsertSet;
        private ButtonEx btInsertSignName;
        private ButtonEx btPreview;
        private ButtonEx btImportFile;
        private ButtonEx btnSelectTemplate;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ImageList imageList1;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label6;
        private Label label7;
        private Label lbFilePath;
        private Label lbMessageContext;
        private ComboBox comboBox1;
        private ButtonEx btBull1;
        public DataGridView dataGridView1;
        public Loading loading = null;
        /// <summary>
        /// Set by preview to the last grid column whose header holds "[接收号码]"; phone numbers are
        /// read from that column.
        /// </summary>
        public int indexNum = 0;
        private ButtonEx btnSaveTemplate;
        private OpenFileDialog files = null;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Both handlers are not called here; preview passes them on to the VoiceConfigSendView it
        /// opens.
        /// </summary>
        public MyDelegate.UpdateProgressHandler updateProgressEvent;
        public MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;
        private ButtonEx buttonEx1;
        private WebBrowser webBrowser1;
        private TextBox tbInsertSet;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn SerialNum;
        /// <summary>
        /// Optional host callback: true locks the page and shows its busy state, false ends it;
        /// each lock and unlock of the controls in this class only happens when it is set.
        /// </summary>
        public LoadDataDelegate loadData;
        /// <summary>
        /// Path of the workbook being read by the background calls; import sets it from the chosen
        /// file and a sheet change reads it back from the path label.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Sheet to load, set from the combo text just before GetExcelAsSheetName runs on another
        /// thread.
        /// </summary>
        public string SheetName;

        public VoiceConfigSend()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the editor group on top, the import group with the sheet combo and grid
        /// below, and preview at the bottom left; import, insert and preview get their click
        /// handlers only in SetSend_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.tbInsertSet = new TextBox();
            this.lbFilePath = new Label();
            this.dataGridView1 = new DataGridView();
            this.SerialNum = new DataGridViewTextBoxColumn();
            this.btPreview = new ButtonEx();
            this.btBull1 = new ButtonEx();
            this.comboBox1 = new ComboBox();
            this.label6 = new Label();
            this.panel3 = new Panel();
            this.label7 = new Label();
            this.btnSelectTemplate = new ButtonEx();
            this.btInsertSignName = new ButtonEx();
            this.btInsertSet = new ButtonEx();
            this.btImportFile = new ButtonEx();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.lbMessageContext = new Label();
            this.buttonEx1 = new ButtonEx();
            this.btnSaveTemplate = new ButtonEx();
            this.groupBox2 = new GroupBox();
            this.toolTip1 = new ToolTip(this.components);
            this.imageList1 = new ImageList(this.components);
            this.webBrowser1 = new WebBrowser();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(557, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "1.发送部分内容有区别的语音给不同的接收号码，一次性最多可给10万个手机号码发送不同内容的短信。";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(449, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "2.编辑语音：部分文字有区别语音内容部分统一命名以配置项的形式插入到内容中。";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(7, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "配置项名称：";
            // tbInsertSet
            this.tbInsertSet.ForeColor = Color.FromArgb(80, 80, 80);
            this.tbInsertSet.Location = new Point(90, 20);
            this.tbInsertSet.Name = "tbInsertSet";
            this.tbInsertSet.Size = new Size(115, 21);
            this.tbInsertSet.TabIndex = 5;
            this.tbInsertSet.Click += new EventHandler(this.tbInsertSet_Click);
            this.tbInsertSet.KeyDown += new KeyEventHandler(this.tbInsertSet_KeyDown);
            this.tbInsertSet.Leave += new EventHandler(this.tbInsertSet_Leave);
            // lbFilePath
            this.lbFilePath.AutoSize = true;
            this.lbFilePath.Location = new Point(87, 29);
            this.lbFilePath.Name = "lbFilePath";
            this.lbFilePath.Size = new Size(95, 12);
            this.lbFilePath.TabIndex = 12;
            this.lbFilePath.Text = "未选择Excel文件";
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.SerialNum });
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.FromArgb(165, 199, 231);
            this.dataGridView1.Location = new Point(1, 1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(636, 187);
            this.dataGridView1.TabIndex = 13;
            this.dataGridView1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.SizeChanged += new EventHandler(this.dataGridView1_SizeChanged);
            // SerialNum
            this.SerialNum.HeaderText = "序号";
            this.SerialNum.Name = "SerialNum";
            this.SerialNum.ReadOnly = true;
            this.SerialNum.Resizable = DataGridViewTriState.True;
            this.SerialNum.Width = 50;
            // btPreview
            this.btPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btPreview.BackColor = Color.Transparent;
            this.btPreview.BaseColor = Color.FromArgb(173, 242, 110);
            this.btPreview.Location = new Point(7, 518);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new Size(91, 28);
            this.btPreview.TabIndex = 26;
            this.btPreview.Text = "预览";
            this.btPreview.UseVisualStyleBackColor = false;
            // btBull1
            this.btBull1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btBull1.BackColor = Color.Transparent;
            this.btBull1.BaseColor = Color.FromArgb(231, 243, 255);
            this.btBull1.Location = new Point(604, 248);
            this.btBull1.Name = "btBull1";
            this.btBull1.Size = new Size(46, 25);
            this.btBull1.TabIndex = 27;
            this.btBull1.Text = "清空";
            this.btBull1.UseVisualStyleBackColor = false;
            this.btBull1.Click += new EventHandler(this.btBull1_Click);
            // comboBox1
            this.comboBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.ForeColor = Color.FromArgb(80, 80, 80);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(57, 253);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(98, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // label6
            this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(13, 257);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "选择表";
            // panel3
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(672, 38);
            this.panel3.TabIndex = 16;
            // label7
            this.label7.AutoSize = true;
            this.label7.Cursor = Cursors.Hand;
            this.label7.ForeColor = SystemColors.HotTrack;
            this.label7.Location = new Point(560, 5);
            this.label7.Name = "label7";
            this.label7.Size = new Size(23, 12);
            this.label7.TabIndex = 41;
            this.label7.Text = "[?]";
            this.label7.Visible = false;
            this.label7.Click += new EventHandler(this.label7_Click);
            this.label7.MouseEnter += new EventHandler(this.label7_MouseEnter);
            // btnSelectTemplate
            this.btnSelectTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelectTemplate.BackColor = Color.Transparent;
            this.btnSelectTemplate.BaseColor = Color.FromArgb(231, 243, 255);
            this.btnSelectTemplate.Location = new Point(481, 19);
            this.btnSelectTemplate.Name = "btnSelectTemplate";
            this.btnSelectTemplate.Size = new Size(74, 25);
            this.btnSelectTemplate.TabIndex = 14;
            this.btnSelectTemplate.Text = "选择模版";
            this.btnSelectTemplate.UseVisualStyleBackColor = false;
            this.btnSelectTemplate.Click += new EventHandler(this.btnSelectTemplate_Click);
            // btInsertSignName
            this.btInsertSignName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btInsertSignName.BackColor = Color.Transparent;
            this.btInsertSignName.BaseColor = Color.FromArgb(231, 243, 255);
            this.btInsertSignName.Location = new Point(582, 18);
            this.btInsertSignName.Name = "btInsertSignName";
            this.btInsertSignName.Size = new Size(74, 25);
            this.btInsertSignName.TabIndex = 14;
            this.btInsertSignName.Text = "插入短语";
            this.btInsertSignName.UseVisualStyleBackColor = false;
            this.btInsertSignName.Click += new EventHandler(this.btInsertSignName_Click);
            // btInsertSet
            this.btInsertSet.BackColor = Color.Transparent;
            this.btInsertSet.BaseColor = Color.FromArgb(231, 243, 255);
            this.btInsertSet.Location = new Point(212, 18);
            this.btInsertSet.Name = "btInsertSet";
            this.btInsertSet.Size = new Size(46, 25);
            this.btInsertSet.TabIndex = 13;
            this.btInsertSet.Text = "插入";
            this.btInsertSet.UseVisualStyleBackColor = false;
            // btImportFile
            this.btImportFile.BackColor = Color.Transparent;
            this.btImportFile.BaseColor = Color.FromArgb(231, 243, 255);
            this.btImportFile.Location = new Point(6, 20);
            this.btImportFile.Name = "btImportFile";
            this.btImportFile.Size = new Size(69, 25);
            this.btImportFile.TabIndex = 15;
            this.btImportFile.Text = "导入文件";
            this.btImportFile.UseVisualStyleBackColor = false;
            // contextMenuStrip1
            this.contextMenuStrip1.BackColor = Color.White;
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // panel2
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Location = new Point(13, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(638, 191);
            this.panel2.TabIndex = 18;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // groupBox1
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.btnSelectTemplate);
            this.groupBox1.Controls.Add(this.lbMessageContext);
            this.groupBox1.Controls.Add(this.webBrowser1);
            this.groupBox1.Controls.Add(this.btInsertSignName);
            this.groupBox1.Controls.Add(this.buttonEx1);
            this.groupBox1.Controls.Add(this.btnSaveTemplate);
            this.groupBox1.Controls.Add(this.btInsertSet);
            this.groupBox1.Controls.Add(this.tbInsertSet);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new Point(4, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(665, 167);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "语音内容";
            // lbMessageContext
            this.lbMessageContext.AutoSize = true;
            this.lbMessageContext.ForeColor = Color.FromArgb(80, 80, 80);
            this.lbMessageContext.Location = new Point(13, 139);
            this.lbMessageContext.Name = "lbMessageContext";
            this.lbMessageContext.Size = new Size(167, 12);
            this.lbMessageContext.TabIndex = 31;
            this.lbMessageContext.Text = "语音计费：每180个字/1条短信";
            // buttonEx1
            this.buttonEx1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonEx1.BackColor = Color.Transparent;
            this.buttonEx1.BaseColor = Color.FromArgb(231, 243, 255);
            this.buttonEx1.Location = new Point(586, 133);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new Size(70, 25);
            this.buttonEx1.TabIndex = 16;
            this.buttonEx1.Text = "清空";
            this.buttonEx1.UseVisualStyleBackColor = false;
            this.buttonEx1.Click += new EventHandler(this.btNull_Click);
            // btnSaveTemplate
            this.btnSaveTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSaveTemplate.BackColor = Color.Transparent;
            this.btnSaveTemplate.BaseColor = Color.FromArgb(231, 243, 255);
            this.btnSaveTemplate.Location = new Point(500, 133);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new Size(74, 25);
            this.btnSaveTemplate.TabIndex = 14;
            this.btnSaveTemplate.Text = "存为模版";
            this.btnSaveTemplate.UseVisualStyleBackColor = false;
            this.btnSaveTemplate.Visible = false;
            this.btnSaveTemplate.Click += new EventHandler(this.btnSaveTemplate_Click);
            // groupBox2
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btImportFile);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.btBull1);
            this.groupBox2.Controls.Add(this.lbFilePath);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.FlatStyle = FlatStyle.Popup;
            this.groupBox2.Location = new Point(6, 217);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(665, 295);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "导入文件";
            // imageList1
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // webBrowser1
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new Point(6, 53);
            this.webBrowser1.MinimumSize = new Size(17, 18);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new Size(650, 74);
            this.webBrowser1.TabIndex = 17;
            // VoiceConfigSend
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(672, 550);
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Font = new Font("宋体", 9f);
            this.ForeColor = Color.FromArgb(80, 80, 80);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "VoiceConfigSend";
            this.Text = "SetSend";
            this.Load += new EventHandler(this.SetSend_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Selecting the whole text on click lets a new setting name replace the old one at once.
        /// </summary>
        private void tbInsertSet_Click(object sender, EventArgs e)
        {
            this.tbInsertSet.SelectAll();
        }

        /// <summary>
        /// Lets the user pick an xls or xlsx file, locks the page and starts reading sheet names in
        /// the background; GetExcelCallBack ends the read.
        /// </summary>
        private void btImportFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The file dialog reports its choice only through GlobalModel.ImportFileName, so
                // an empty name means nothing was picked and nothing changes.
                new ChooseFiles("xls,xlsx").ShowDialog();
                if (model.GlobalModel.ImportFileName != "")
                {
                    // The import button stays disabled after this point; the callbacks re-enable
                    // only the combo and the clear button, and only btBull1_Click turns import
                    // back on.
                    if(this.loadData!=null){
                        this.loadData(true);
                        comboBox1.Enabled=false;
                        btBull1.Enabled=false;
                        btImportFile.Enabled = false;
                    }
                    // Preview stays off until AddExcel has filled the grid, so it can't run on a
                    // half-built grid.
                    this.btPreview.Enabled = false;
                    this.lbFilePath.Text = model.GlobalModel.ImportFileName;
                    this.filePath = model.GlobalModel.ImportFileName;
                    // BeginInvoke runs GetExcel on a thread-pool thread; the delegate itself is
                    // passed as state so the callback can call EndInvoke on it.
                    GetExcelDelegate d = new GetExcelDelegate(GetExcel);
                    d.BeginInvoke(new AsyncCallback(GetExcelCallBack), d);
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.Message);
            }
        }
        //获取excel的Sheet
        private string[] GetExcel()
        {
            // Runs off the UI thread and touches no control, only filePath.
            ExcelOptions excelOptions = new ExcelOptions();
            string[] excelSheetNames = excelOptions.GetExcelSheetNames(this.filePath);
            return excelSheetNames;
        }

        /// <summary>
        /// Runs on the pool thread: EndInvoke returns the sheet names, then AddExcel marshals
        /// itself onto the UI thread before the page is unlocked.
        /// </summary>
        private void GetExcelCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetExcelDelegate mthod = ir.AsyncState as GetExcelDelegate;
                // EndInvoke gets the return value and rethrows any exception raised in GetExcel
                // here on this thread.
                string[] name = mthod.EndInvoke(ir);
                AddExcel(name);
                // The host's indicator and the controls belong to the UI thread.
                this.Invoke(new Action(() =>
                {
                    if (this.loadData != null)
                    {
                        this.loadData(false);
                        comboBox1.Enabled = true;
                        btBull1.Enabled = true;
                    }
                }));
            }
        }

        /// <summary>
        /// Fills the sheet combo with the names, then loads the first sheet's rows into the grid
        /// and enables preview; it re-invokes itself on the UI thread when called from the callback
        /// thread.
        /// </summary>
        private void AddExcel(string[] SheetNames)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new Action<string[]>(x => this.AddExcel(x)), new Object[] { SheetNames });
            }
            else
            {
                try
                {
                    //模板Sheet
                    comboBox1.Items.Clear();
                    comboBox1.ResumeLayout();
                    // The change handler is detached while the items are added and index 0 is
                    // picked, so filling the combo doesn't start a second background load of the
                    // same sheet.
                    comboBox1.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
                    for (int j = 0; j < (int)SheetNames.Length; j++)
                    {
                        Application.DoEvents();
                        comboBox1.Items.Add(SheetNames[j]);
                        comboBox1.Update();
                    }
                    // With no sheet names this throws; the catch below logs it and the grid stays
                    // empty with preview disabled.
                    comboBox1.SelectedIndex = 0;
                    comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
                    //模板列
                    ExcelOptions excelOptions = new ExcelOptions();
                    // Reads the first sheet, which is the one just selected in the combo.
                    DataSet dataSet = excelOptions.ReadExcelUseOleDb(this.filePath, "No", comboBox1.Items[0].ToString());
                    // An empty sheet ends the load here, so no columns are added and preview stays
                    // disabled.
                    if (dataSet.Tables[0] == null) return;
                    if (dataSet.Tables[0].Rows.Count == 0) return;
                    this.dataGridView1.ResumeLayout();
                    // Widens the serial column to 150 before the data columns are added.
                    this.dataGridView1.Columns[0].Width = 150;
                    int count = dataSet.Tables[0].Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        Application.DoEvents();
                        if (i == 0)
                        {
                            for (int j = 0; j < dataSet.Tables[0].Columns.Count; j++)
                            {
                                string str = "";
                                // Maps the data column index to a header letter: 0 to 24 give A to
                                // Y and any higher index gives Z, so the 26th and later columns
                                // all read "Z".
                                switch (j)
                                {
                                    case 0:
                                        str = "A";
                                        break;
                                    case 1:
                                        str = "B";
                                        break;
                                    case 2:
                                        str = "C";
                                        break;
                                    case 3:
                                        str = "D";
                                        break;
                                    case 4:
                                        str = "E";
                                        break;
                                    case 5:
                                        str = "F";
                                        break;
                                    case 6:
                                        str = "G";
                                        break;
                                    case 7:
                                        str = "H";
                                        break;
                                    case 8:
                                        str = "I";
                                        break;
                                    case 9:
                                        str = "J";
                                        break;
                                    case 10:
                                        str = "K";
                                        break;
                                    case 11:
                                        str = "L";
                                        break;
                                    case 12:
                                        str = "M";
                                        break;
                                    case 13:
                                        str = "N";
                                        break;
                                    case 14:
                                        str = "O";
                                        break;
                                    case 15:
                                        str = "P";
                                        break;
                                    case 16:
                                        str = "Q";
                                        break;
                                    case 17:
                                        str = "R";
                                        break;
                                    case 18:
                                        str = "S";
                                        break;
                                    case 19:
                                        str = "T";
                                        break;
                                    case 20:
                                        str = "U";
                                        break;
                                    case 21:
                                        str = "V";
                                        break;
                                    case 22:
                                        str = "W";
                                        break;
                                    case 23:
                                        str = "X";
                                        break;
                                    case 24:
                                        str = "Y";
                                        break;
                                    default:
                                        str = "Z";
                                        break;
                                }
                                // Each header starts unbound; for "A" the header is "A-[未选择]",
                                // seven characters, so the width on the next line is 7 * 30 = 210.
                                this.dataGridView1.Columns.Add(string.Concat("ColumnHeader", j), str + "-[未选择]");
                                this.dataGridView1.Columns["ColumnHeader" + j].Width = (str + "-[未选择]").Length * 30;
                                // The DataTable column j sits in grid column j + 1 because column
                                // 0 is the serial column.
                                this.dataGridView1.Columns[j + 1].ReadOnly = true;
                                this.dataGridView1.Columns[j + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                this.columnsValue = columnsValue + str + ",";
                            }
                        }
                        if (i >= 0)
                        {
                            bool flag = true;
                            for (int j = 0; j < dataSet.Tables[0].Columns.Count; j++)
                            {
                                // A row counts as blank only when every cell trims to an empty
                                // string; blank rows are skipped.
                                if (!dataSet.Tables[0].Rows[i][j].ToString().Trim().Equals(""))
                                {
                                    flag = false;
                                }
                            }

                            if (!flag)
                            {
                                // The serial is RowCount + 1 at the time of adding, so kept rows
                                // are numbered 1, 2, 3 even when blank rows in between were
                                // skipped.
                                dataGridView1.Rows.Add(new Object[] { (dataGridView1.RowCount + 1), "" });
                                for (int j = 0; j < dataSet.Tables[0].Columns.Count; j++)
                                {
                                    this.dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[j + 1].Value = dataSet.Tables[0].Rows[i][j].ToString();
                                }
                            }
                        }
                    }
                    // Gives every header cell, the serial column included, the same white back
                    // color and gray text.
                    DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                    dataGridViewCellStyle.ForeColor = Color.FromArgb(0, 80, 80, 80);
                    dataGridViewCellStyle.BackColor = Color.White;
                    foreach (DataGridViewColumn dataGridViewColumn in this.dataGridView1.Columns)
                    {
                        dataGridViewColumn.HeaderCell.Style = dataGridViewCellStyle;
                    }
                    this.btPreview.Enabled = true;
                }
                catch (Exception ex)
                {
                    // Any failure during the fill is only logged; the user gets no message.
                    LoginCheck logincheck = new LoginCheck();
                    logincheck.WriteLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets up the header menu's tick image and its two fixed items, wires the remaining
        /// buttons and turns the browser into an editable HTML document.
        /// </summary>
        private void SetSend_Load(object sender, EventArgs e)
        {
            this.imageList1.Images.Add(JalvoVio.Properties.Resources.tick);
            this.contextMenuStrip1.ImageList = this.imageList1;
            this.contextMenuStrip1.Items.Add("取消选择");
            this.contextMenuStrip1.Items.Add("接收号码");
            // These three handlers are attached only here, so the buttons do nothing until the
            // form has loaded.
            this.btImportFile.Click += new EventHandler(this.btImportFile_Click);
            this.btInsertSet.Click += new EventHandler(this.btInsertSet_Click);
            this.btPreview.Click += new EventHandler(this.btPreview_Click);
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.ForeColor = Color.FromArgb(0, 80, 80, 80);
            dataGridViewCellStyle.BackColor = Color.White;
            foreach (DataGridViewColumn dataGridViewColumn in this.dataGridView1.Columns)
            {
                dataGridViewColumn.HeaderCell.Style = dataGridViewCellStyle;
            }
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Without a browser engine the document is null and the editor stays blank; the
            // error is logged and the rest of the page still works.
            try
            {
                // Navigation is blocked so the editor stays on the in-memory document;
                // DocumentText first gives it an empty document that the commands below can act
                // on.
                webBrowser1.AllowNavigation = false;
                webBrowser1.DocumentText = string.Empty;
                // EditMode makes the whole document editable so users can type around the inserted
                // buttons.
                webBrowser1.Document.ExecCommand("EditMode", false, null);
                webBrowser1.Document.ExecCommand("LiveResize", false, null);

                string html = @"<!DOCTYPE html PUBLIC ' -//W3C//DTD HTML 4.01 Transitional//EN'> 
                                <HTML><HEAD> <META content='text/html; charset=unicode' http-equiv=Content-Type>
                                <META name=GENERATOR content='MSHTML 8.00.6001.18783'>
                                <style>body{background:#FFFFFF;;overflow-y:auto;word-break:break-all;border:1px solid DarkGray;}                                
                                </style></HEAD>
                                <BODY></BODY></HTML>";
                // Writes the page skeleton whose body style shows the border and wraps long text;
                // the body click handler is attached only if the body exists afterwards.
                webBrowser1.Document.Write(html);
                HtmlDocument doc = this.webBrowser1.Document;
                HtmlElement hlBody = doc.Body;
                if (hlBody != null)
                {
                    hlBody.Click += new HtmlElementEventHandler(HtmlBody_Click);
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog("VoiceConfigSend.SetSend_Load()=>Exception:" + ex.Message);
            }
        }
        
        /// <summary>
        /// Shows the save-template button once the body holds at least one input; this handler
        /// never hides it again.
        /// </summary>
        private void HtmlBody_Click(object sender, HtmlElementEventArgs e)
        {
            string innerHtml = this.webBrowser1.Document.Body.InnerHtml;
            if (!string.IsNullOrEmpty(innerHtml))
            {
                string html = innerHtml;
                HtmlElement htmlEle = webBrowser1.Document.Body;
                HtmlElementCollection inputValue = htmlEle.Document.GetElementsByTagName("input");
                if (inputValue.Count > 0)
                {
                    this.btnSaveTemplate.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread and reads the sheet named in SheetName from filePath.
        /// </summary>
        private DataSet GetExcelAsSheetName()
        {
            ExcelOptions excelOptions = new ExcelOptions();
            DataSet dataSet = excelOptions.ReadExcelUseOleDb(this.filePath, "No", SheetName);
            return dataSet;
        }

        /// <summary>
        /// Same shape as GetExcelCallBack, but it ends a single-sheet read and hands the DataSet to
        /// AddExcelAsSheetName.
        /// </summary>
        private void GetExcelAsSheetNameCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetExcelAsSheetNameDelegate mthod = ir.AsyncState as GetExcelAsSheetNameDelegate;
                DataSet ds = mthod.EndInvoke(ir);
                AddExcelAsSheetName(ds);
                // The host's indicator and the controls belong to the UI thread.
                this.Invoke(new Action(() =>
                {
                    if (this.loadData != null)
                    {
                        this.loadData(false);
                        comboBox1.Enabled = true;
                        btBull1.Enabled = true;
                    }
                }));
            }
        }

        /// <summary>
        /// Rebuilds the grid from a re-read sheet; the caller has already removed every column but
        /// the serial one, so the headers come back unbound.
        /// </summary>
        private void AddExcelAsSheetName(DataSet ds)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new Action<DataSet>(x => this.AddExcelAsSheetName(x)), new Object[] { ds });
            }
            else
            {
                // Rows are cleared before the empty checks, so an empty sheet leaves an empty grid
                // with preview still disabled.
                this.dataGridView1.Rows.Clear();
                if (ds.Tables[0] == null) return;
                if (ds.Tables[0].Rows.Count == 0) return;
                // Unlike AddExcel, the data columns here are not set to read-only, so their cells
                // stay editable.
                this.dataGridView1.Columns[0].Width = 150;
                this.dataGridView1.ResumeLayout();
                int count = ds.Tables[0].Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    // Row 0 also builds the column headers; every row is data, as in AddExcel.
                    if (i == 0)
                    {
                        for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                        {
                            string str = "";
                            switch (j)
                            {
                                case 0:
                                    str = "A";
                                    break;
                                case 1:
                                    str = "B";
                                    break;
                                case 2:
                                    str = "C";
                                    break;
                                case 3:
                                    str = "D";
                                    break;
                                case 4:
                                    str = "E";
                                    break;
                                case 5:
                                    str = "F";
                                    break;
                                case 6:
                                    str = "G";
                                    break;
                                case 7:
                                    str = "H";
                                    break;
                                case 8:
                                    str = "I";
                                    break;
                                case 9:
                                    str = "J";
                                    break;
                                case 10:
                                    str = "K";
                                    break;
                                case 11:
                                    str = "L";
                                    break;
                                case 12:
                                    str = "M";
                                    break;
                                case 13:
                                    str = "N";
                                    break;
                                case 14:
                                    str = "O";
                                    break;
                                case 15:
                                    str = "P";
                                    break;
                                case 16:
                                    str = "Q";
                                    break;
                                case 17:
                                    str = "R";
                                    break;
                                case 18:
                                    str = "S";
                                    break;
                                case 19:
                                    str = "T";
                                    break;
                                case 20:
                                    str = "U";
                                    break;
                                case 21:
                                    str = "V";
                                    break;
                                case 22:
                                    str = "W";
                                    break;
                                case 23:
                                    str = "X";
                                    break;
                                case 24:
                                    str = "Y";
                                    break;
                                default:
                                    str = "Z";
                                    break;
                            }
                            // Header text and width follow the same rule as in AddExcel:
                            // "letter-[未选择]" and 30 pixels per character.
                            this.dataGridView1.Columns.Add(string.Concat("ColumnHeader", j), str + "-[未选择]");
                            this.dataGridView1.Columns["ColumnHeader" + j].Width = (str + "-[未选择]").Length * 30;
                            this.dataGridView1.Columns[j + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                            this.columnsValue = columnsValue + str + ",";
                        }
                    }
                    if (i >= 0)
                    {
                        bool flag = true;
                        for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                        {
                            if (!ds.Tables[0].Rows[i][j].ToString().Trim().Equals(""))
                            {
                                flag = false;
                            }
                        }
                        if (!flag)
                        {
                            dataGridView1.Rows.Add(new Object[] { (dataGridView1.RowCount + 1), "" });
                            for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                            {
                                this.dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[j + 1].Value = ds.Tables[0].Rows[i][j].ToString();
                            }
                        }

                    }
                    // The new headers are all unbound, so every tick mark in the header menu is
                    // cleared to match.
                    for (int j = 0; j < this.contextMenuStrip1.Items.Count; j++)
                    {
                        this.contextMenuStrip1.Items[j].ImageIndex = -1;
                    }
                }
                DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                dataGridViewCellStyle.ForeColor = Color.FromArgb(0, 80, 80, 80);
                dataGridViewCellStyle.BackColor = Color.White;
                foreach (DataGridViewColumn dataGridViewColumn in this.dataGridView1.Columns)
                {
                    dataGridViewColumn.HeaderCell.Style = dataGridViewCellStyle;
                }
                // Preview is enabled only on this non-empty path.
                btPreview.Enabled = true;
            }
        }

        /// <summary>
        /// Loads a newly picked sheet: locks the page, drops every data column and row, then reads
        /// the sheet in the background; AddExcelAsSheetName rebuilds the grid.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.loadData != null)
                {
                    this.loadData(true);
                    comboBox1.Enabled = false;
                    btBull1.Enabled = false;
                    btImportFile.Enabled = false;
                }
                // The file path is taken back from the label, which import set to the chosen file
                // name.
                this.filePath = this.lbFilePath.Text.Trim();
                this.SheetName = this.comboBox1.Text.Trim();
                // Walks the columns from the last down so the removals don't shift the indexes
                // still to be visited; at i == 1 nothing is removed, which keeps the serial column
                // at index 0.
                for (int i = this.dataGridView1.Columns.Count; i > 0; i--)
                {
                    if (i != 1)
                        this.dataGridView1.Columns.RemoveAt(i - 1);
                }
                this.dataGridView1.Rows.Clear();
                btPreview.Enabled = false;
                // Preview stays off until the callback has rebuilt the grid.
                GetExcelAsSheetNameDelegate d = new GetExcelAsSheetNameDelegate(GetExcelAsSheetName);
                d.BeginInvoke(new AsyncCallback(GetExcelAsSheetNameCallBack), d);
            }
            catch (Exception exception)
            {
                new LoginCheck().WriteLog(exception.ToString());
            }
        }

        /// <summary>
        /// Inserts a gray button input named after the setting text at the editor's caret; the box
        /// is cleared afterwards whether or not anything was inserted.
        /// </summary>
        private void btInsertSet_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.tbInsertSet.Text.Trim()))
            {
                // Names are joined with commas and split again in the header and preview code, so
                // a name with an ASCII or full-width comma is refused.
                if (this.tbInsertSet.Text.Trim().Contains(",") || this.tbInsertSet.Text.Trim().Contains("，")) return;
                string html = this.webBrowser1.Document.Body.InnerHtml;
                HtmlElement htmlEle = webBrowser1.Document.Body;
                HtmlElementCollection inputValue = htmlEle.Document.GetElementsByTagName("input");
                string inputName = "";
                for (int i = 0; i < inputValue.Count; i++)
                {
                    string rereplace = "{" + i + "}";
                    //获取input的outerHTML
                    string phase = inputValue[i].OuterHtml;
                    html = html.Replace(phase, rereplace);
                    inputName += inputValue[i].Name + ",";
                }
                // The test is a substring match against the joined names, so "ab,cd," refuses "ab"
                // and also "b" or "cd".
                if (inputName.Contains(tbInsertSet.Text.Trim())) return;
                // The name becomes both the visible value and the name attribute; the header menu
                // and preview find it again through the name.
                string html1 = "<input type='button' style='background-color:gray;border:none;' value='" + this.tbInsertSet.Text.Trim() + "' name='" + this.tbInsertSet.Text.Trim() + "' >";
               WebBrWriteHtml(html1);
               btnSaveTemplate.Visible = true;
            }

            tbInsertSet.Text = "";
        }

        /// <summary>
        /// Pastes HTML at the editor's current selection through the MSHTML text range; any
        /// exception is caught and dropped, so callers get no signal of a failed paste.
        /// </summary>
        public void WebBrWriteHtml(string html)
        {
            try
            {
                // Focus goes to the browser first so the selection range is taken from the
                // editor's own document.
                this.webBrowser1.Select();
                IHTMLDocument2 doc = this.webBrowser1.Document.DomDocument as IHTMLDocument2;

                IHTMLTxtRange range = doc.selection.createRange() as IHTMLTxtRange;

                range.pasteHTML(html);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Opens the binding menu under a clicked data-column header after adding a menu item for
        /// each setting name in the editor that it doesn't have yet; clicks on the serial column
        /// are ignored.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                // Without a browser engine there are no placeholders; the fixed items remain.
                if (this.webBrowser1.Document != null)
                {
                    string innerHtml = this.webBrowser1.Document.Body.InnerHtml;
                    HtmlElement htmlEle = webBrowser1.Document.Body;
                    HtmlElementCollection inputValue = htmlEle.Document.GetElementsByTagName("input");
                    string inputName = "";
                    for (int i = 0; i < inputValue.Count; i++)
                    {
                        string rereplace = "{" + i + "}";
                        //获取input的outerHTML
                        string phase = inputValue[i].OuterHtml;
                        innerHtml = innerHtml.Replace(phase, rereplace);
                        inputName += inputValue[i].Name + ",";
                    }
                    // The joined names end in a comma, so the split gives a last empty entry,
                    // which is skipped below.
                    string[] inputNameArray = inputName.Split(',');
                    for (int i = 0; i < inputNameArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(inputNameArray[i]))
                        {
                            bool flag = false;
                            for (int j = 0; j < contextMenuStrip1.Items.Count; j++)
                            {
                                if (contextMenuStrip1.Items[j].Text == inputNameArray[i])
                                    flag = true;
                            }
                            // Items are only added here; names of inputs later deleted from the
                            // editor stay in the menu until one of the clear buttons resets it.
                            if (!flag)
                                contextMenuStrip1.Items.Add(inputNameArray[i]);
                        }
                    }
                }
                // For a header click e.RowIndex is -1, so GetCellDisplayRectangle gives the header
                // cell's rectangle inside the grid.
                int x1 = this.dataGridView1.Location.X; //datagridview控件的左边距X值，相对于form
                int y1 = this.dataGridView1.Location.Y;
                int x2 = this.dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X;//被点中的列头的左边距X，相对于datagridview
                int y2 = this.dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Y;
                this.clickColumn = e.ColumnIndex;
                this.contextMenuStrip1.Width = dataGridView1.Columns[e.ColumnIndex].Width;
                // The 25 added to Y is the header height, which puts the menu just under the
                // header; its width matches the clicked column.
                this.contextMenuStrip1.Show(dataGridView1, x1 + x2, y1 + y2 + 25);
                // The cancel item is only usable when the column is already bound.
                if (this.dataGridView1.Columns[clickColumn].HeaderText.Contains("未选择"))
                    this.contextMenuStrip1.Items[0].Enabled = false;
                else
                    this.contextMenuStrip1.Items[0].Enabled = true;
            }
        }
        //将选择的属性值绑定到表头上
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Binds the clicked menu text into the header or, for the cancel item, returns the
            // header to unbound; item ImageIndex 0 (the tick) marks a name already bound to a
            // column.
            string text = e.ClickedItem.Text;
            if (!text.Equals("取消选择"))
            {
                // Clicking a ticked item does nothing, so one name can be bound to only one column
                // at a time through this menu.
                if (e.ClickedItem.ImageIndex != 0)
                {
                    e.ClickedItem.ImageIndex = 0;
                    // For an unbound header "A-[未选择]" and the item "接收号码", the result is
                    // "A-[接收号码]".
                    if (this.dataGridView1.Columns[clickColumn].HeaderText.Contains("[未选择]"))
                        this.SetText = dataGridView1.Columns[clickColumn].HeaderText.Replace("未选择", text);
                    else
                    {
                        // For a bound header "A-[接收号码]" (length 8), Substring(3, 4) gives "接收号码",
                        // which is then replaced by the new name; the old name's tick is left as
                        // it was.
                        string str = dataGridView1.Columns[clickColumn].HeaderText.Substring(3, dataGridView1.Columns[clickColumn].HeaderText.Length - 4);
                        this.SetText = dataGridView1.Columns[clickColumn].HeaderText.Replace(str, text);
                    }
                }
            }
            else if (text == "取消选择")
            {
                for (int i = 0; i < this.contextMenuStrip1.Items.Count; i++)
                {
                    // Drops the "letter-" prefix and then the brackets: "A-[接收号码]" gives "[接收号码]"
                    // and then "接收号码"; the menu item with that text loses its tick.
                    if (this.contextMenuStrip1.Items[i].Text == this.dataGridView1.Columns[clickColumn].HeaderText.Substring(2).Substring(1, this.dataGridView1.Columns[clickColumn].HeaderText.Substring(2).Length - 2))
                        this.contextMenuStrip1.Items[i].ImageIndex = -1;
                }
                // Substring(2) is the bracketed part, so "A-[接收号码]" turns back into "A-[未选择]".
                this.SetText = this.dataGridView1.Columns[clickColumn].HeaderText.Replace(this.dataGridView1.Columns[clickColumn].HeaderText.Substring(2), "[未选择]");
            }
        }

        //更改列头值
        public string SetText
        {
            // Always reads and writes the header of the column at clickColumn.
            get
            {
                return this.dataGridView1.Columns[clickColumn].HeaderText;
            }

            set
            {
                this.dataGridView1.Columns[clickColumn].HeaderText = value;
            }
        }
        //预览
        private void btPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Locks the page while the texts are built; every exit path below unlocks the same
                // set of controls.
                if (this.loadData != null)
                {
                    this.loadData(true);
                    comboBox1.Enabled = false;
                    btBull1.Enabled = false;
                    btImportFile.Enabled = false;
                    btPreview.Enabled = false;
                    btInsertSet.Enabled = false;
                    btInsertSignName.Enabled = false;
                    tbInsertSet.Enabled = false;
                }
                // Each input's outer HTML is swapped for {i} in document order, so the first
                // setting becomes {0} and the second {1}; the joined names keep the same order.
                string innerHtml = this.webBrowser1.Document.Body.InnerHtml;

                //把html页面中的属性名替换掉
                HtmlElement htmlEle = webBrowser1.Document.Body;
                HtmlElementCollection inputValue = htmlEle.Document.GetElementsByTagName("input");
                string inputName = "";
                for (int i = 0; i < inputValue.Count; i++)
                {
                    string rereplace = "{" + i + "}";
                    //获取input的outerHTML
                    string phase = inputValue[i].OuterHtml;
                    innerHtml = innerHtml.Replace(phase, rereplace);
                    inputName += inputValue[i].Name + ",";
                }
                // Only an empty editor body stops here; a body with whitespace-only markup
                // continues.
                if (string.IsNullOrEmpty(innerHtml))
                {
                    if (this.loadData != null)
                    {
                        this.loadData(false);
                        comboBox1.Enabled = true;
                        btBull1.Enabled = true;
                        btImportFile.Enabled = true;
                        btPreview.Enabled = true;
                        btInsertSet.Enabled = true;
                        btInsertSignName.Enabled = true;
                        tbInsertSet.Enabled = true;
                    }
                    MessageBox.Show("请输入内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The placeholder HTML is passed through NoHTML and the result serves as the
                // format string for every row.
                string text = model.GlobalModel.NoHTML(innerHtml);
                string[] inputNameArray = inputName.Split(',');
                List<string> ls = new List<string>();
                List<string> lsInputColumn = new List<string>();
                List<string> lsColumnValue = new List<string>();
                List<string> lsPhone = new List<string>();
                bool hasReceiveNum = false; //是否有接收号码
                // Scans all columns once for the recipient-number column and for the column bound
                // to each setting name.
                for (int j = 0; j < this.dataGridView1.Columns.Count; j++)
                {
                    //查找接收号码
                    if (this.dataGridView1.Columns[j].HeaderText.Contains("[接收号码]"))
                    {
                        this.indexNum = j;
                        hasReceiveNum = true;
                    }
                    //查找配置项在Excel中对应的列
                    for (int k = 0; k < inputNameArray.Length; k++)
                    {
                        if (!string.IsNullOrEmpty(inputNameArray[k]))
                        {
                            // Matching is by bracketed name inside the header; a column gives at
                            // most one entry, for the first name that matches.
                            if (this.dataGridView1.Columns[j].HeaderText.Contains("[" + inputNameArray[k] + "]"))
                            {
                                lsInputColumn.Add(j.ToString());
                                break;
                            }
                        }
                    }
                }
                // Placeholder {k} takes the column bound to the k-th input, whatever the column order.
                lsInputColumn = lsInputColumn.OrderBy(c => Array.FindIndex(inputNameArray, n => this.dataGridView1.Columns[Convert.ToInt32(c)].HeaderText.Contains("[" + n + "]"))).ToList();
                // The recipient-number check runs before the bound-column count check, so a
                // missing number column is reported first.
                if (!hasReceiveNum)
                {
                    if (this.loadData != null)
                    {
                        this.loadData(false);
                        comboBox1.Enabled = true;
                        btBull1.Enabled = true;
                        btImportFile.Enabled = true;
                        btPreview.Enabled = true;
                        btInsertSet.Enabled = true;
                        btInsertSignName.Enabled = true;
                        tbInsertSet.Enabled = true;
                    }
                    MessageBox.Show("请指定接收号码列！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Fewer matched columns than inputs means some setting has no column; e.g. three
                // inputs and two bound columns reports 1 unbound item.
                if (inputValue.Count > lsInputColumn.Count)
                {
                    if (this.loadData != null)
                    {
                        this.loadData(false);
                        comboBox1.Enabled = true;
                        btBull1.Enabled = true;
                        btImportFile.Enabled = true;
                        btPreview.Enabled = true;
                        btInsertSet.Enabled = true;
                        btInsertSignName.Enabled = true;
                        tbInsertSet.Enabled = true;
                    }
                    // The index order of lsInputColumn has to line up with the inputs, and this
                    // check ensures there are enough entries for z below.
                    MessageBox.Show((inputValue.Count - lsInputColumn.Count).ToString() + "个配置项未对应列，请重新配置！", "提示", MessageBoxButtons.OK);
                    return;
                } 
                // Builds one text per row whose number is valid; only the first row for each
                // number is kept, so ls and lsPhone stay the same length and aligned.
                for (int j = 0; j < dataGridView1.RowCount; j++)
                {
                    // Separators are stripped only for the mobile or landline check:
                    // "138-0000-0000" is tested as "13800000000".
                    string phase = dataGridView1.Rows[j].Cells[indexNum].Value.ToString();
                    phase = phase.Replace("-", "");
                    phase = phase.Replace("_", "");
                    phase = phase.Replace(" ", "");
                    // Rows whose number fails both checks are skipped without any message.
                    if (Tools.IsMobile(phase) || Tools.IsTel(phase))
                    {
                        // Duplicates are compared on the raw cell text, and the raw text is what
                        // goes into lsPhone, so "138 0000 0000" and "13800000000" count as two
                        // numbers.
                        if (lsPhone.Count == 0)
                        {
                            lsColumnValue = new List<string>();
                            for (int z = 0; z < inputValue.Count; z++)
                            {
                                lsColumnValue.Add(dataGridView1.Rows[j].Cells[Convert.ToInt32(lsInputColumn[z])].Value.ToString());
                            }
                            ls.Add(string.Format(text, lsColumnValue.ToArray()));
                            lsPhone.Add(dataGridView1.Rows[j].Cells[indexNum].Value.ToString());
                        }
                        else
                        {
                            bool isHas = false;
                                for(int z=0;z<lsPhone.Count;z++){
                                    // Linear search over the numbers kept so far; the first row
                                    // for a number wins and later rows are ignored.
                                    if (dataGridView1.Rows[j].Cells[indexNum].Value.ToString() == lsPhone[z])
                                    {
                                        isHas = true;
                                        break;
                                    }
                                }
                            if (!isHas)
                            {
                                lsColumnValue = new List<string>();
                                for (int k = 0; k < inputValue.Count; k++)
                                {
                                    lsColumnValue.Add(dataGridView1.Rows[j].Cells[Convert.ToInt32(lsInputColumn[k])].Value.ToString());
                                }
                                ls.Add(string.Format(text, lsColumnValue.ToArray()));
                                lsPhone.Add(dataGridView1.Rows[j].Cells[indexNum].Value.ToString());
                            }   
                        }
                    }
                }
                // The texts and numbers are handed over as two lists whose entries match by index.
                VoiceConfigSendView send = new VoiceConfigSendView(ls, lsPhone);
                send.updateProgressEvent = updateProgressEvent;
                send.UpdateUserBalanceEvent = UpdateUserBalanceEvent;
                if (this.loadData != null)
                {
                    this.loadData(false);
                    comboBox1.Enabled = true;
                    btBull1.Enabled = true;
                    btImportFile.Enabled = true;
                    btPreview.Enabled = true;
                    btInsertSet.Enabled = true;
                    btInsertSignName.Enabled = true;
                    tbInsertSet.Enabled = true;
                }
                // The page is unlocked before the modal preview opens, so it isn't left locked
                // while the dialog is up.
                send.ShowDialog();
                // When the preview dialog reports Queued as false, the import button stays
                // disabled after it closes.
                if (!send.Queued) btImportFile.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any preview error is shown as a message box, with the page unlocked again.
                if (this.loadData != null)
                {
                    this.loadData(false);
                    comboBox1.Enabled = true;
                    btBull1.Enabled = true;
                    btImportFile.Enabled = true;
                    btPreview.Enabled = true;
                    btInsertSet.Enabled = true;
                    btInsertSignName.Enabled = true;
                    tbInsertSet.Enabled = true;
                }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Splits the grid width evenly by the column count, serial column included in the count;
        /// for width 636 and 4 columns, columns 1 to 3 each get 159.
        /// </summary>
        private void dataGridView1_SizeChanged(object sender, EventArgs e)//datagridview控件大小改变的时候执行
        {
            for (int i = 1; i < this.dataGridView1.Columns.Count; i++)//这里索引为1，不调整序号列的宽度，0为序号列的索引
            {
                this.dataGridView1.Columns[i].Width = this.dataGridView1.Width / this.dataGridView1.Columns.Count;//让每列的宽度等于总宽除以数量
            }
        }

        /// <summary>
        /// Draws a one-pixel border in the grid line color on all four sides of the grid's panel.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel2.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// While the setting box has keys pressed, Enter triggers the insert button; Leave clears
        /// this again.
        /// </summary>
        private void tbInsertSet_KeyDown(object sender, KeyEventArgs e)
        {
            this.AcceptButton = btInsertSet;
        }
        //短语点击回车事件
        private void tbInsertSignName_KeyDown(object sender, KeyEventArgs e)
        {
            this.AcceptButton = btInsertSignName;
        }

        //清空选择的Excel文件
        private void btBull1_Click(object sender, EventArgs e)
        {
            // Resets the import side to its start state: no sheets, the two fixed menu items, no
            // rows and only the serial column, with import enabled again.
            this.comboBox1.Items.Clear();
            this.contextMenuStrip1.Items.Clear();
            this.contextMenuStrip1.Items.Add("取消选择");
            this.contextMenuStrip1.Items.Add("接收号码");
            this.dataGridView1.Rows.Clear();
            btImportFile.Enabled = true;
            // Removes columns from the end down to index 1, so the serial column at index 0
            // remains.
            for (int i = dataGridView1.Columns.Count - 1; i > 0; i--)
            {
                this.dataGridView1.Columns.RemoveAt(i);
            }
            btImportFile.Enabled = true;
            this.lbFilePath.Text = "未选择Excel文件";
        }
        //清空写入的html
        private void btNull_Click(object sender, EventArgs e)
        {
            // Resets the editor: the menu goes back to its two fixed items, the body is emptied
            // and every data header returns to unbound.
            this.contextMenuStrip1.Items.Clear();
            this.contextMenuStrip1.Items.Add("取消选择");
            this.contextMenuStrip1.Items.Add("接收号码");
            this.webBrowser1.Document.Body.InnerHtml = "";
            for (int i = 1; i < dataGridView1.ColumnCount; i++)
            {
                // Substring(3, Length - 4) is the text inside the brackets, so "B-[amount]"
                // becomes "B-[未选择]".
                this.dataGridView1.Columns[i].HeaderText = this.dataGridView1.Columns[i].HeaderText.Replace(this.dataGridView1.Columns[i].HeaderText.Substring(3, this.dataGridView1.Columns[i].HeaderText.Length - 4), "未选择");
            }
        }

        /// <summary>
        /// Enter no longer triggers the insert button once the setting box loses focus.
        /// </summary>
        private void tbInsertSet_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        private void tbInsertSignName_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        private void label7_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.label7, "帮助");
        }

        /// <summary>
        /// Starting a process with a web address as the file name opens it in the default browser
        /// via the shell.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = "http://www.help-site.example/sms_help/configuration.html";
            process.Start();
        }

        /// <summary>
        /// Pastes a chosen phrase into the editor wrapped in a span, re-invoking itself on the
        /// browser's UI thread when called from another thread; empty text inserts nothing.
        /// </summary>
        private void WriteMsg(string msg)
        {
            if (this.webBrowser1.InvokeRequired)
            {
                this.webBrowser1.Invoke(new Action<string>(x => this.WriteMsg(x)), new object[] { msg });
            }
            else
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    string html = "<span>" + msg + "</span>";  
                    WebBrWriteHtml(html);   
                }
            }
        }

        //插入常用短语
        private void btInsertSignName_Click(object sender, EventArgs e)
        {
            // The phrase dialog sends its choice back through WriteContentEvent, which pastes it
            // at the editor's caret through WriteMsg.
            ChooseUsefulExpression chooseUsefulExpression = new ChooseUsefulExpression();
            chooseUsefulExpression.WriteContentEvent += new MyDelegate.WriteContentHandler(this.WriteMsg);
            chooseUsefulExpression.ShowDialog();
        }

        //选择模版
        private void btnSelectTemplate_Click(object sender, EventArgs e)
        {
            // Opens the template picker for voice-setting templates; a non-empty pick replaces the
            // editor's body.
            ChooseConfigureTemplate cfTemplate = new ChooseConfigureTemplate(ProductTypeEnum.VoiceConfig);
            cfTemplate.ShowDialog();
            // The body is emptied before pasting so the template replaces the old content and
            // isn't mixed into it.
            if (!string.IsNullOrEmpty(cfTemplate.content))
            {
                webBrowser1.Document.Body.InnerHtml = "";
                WebBrWriteHtml(cfTemplate.content);  
            }
        }
        //保存模板
        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            // Saves the editor body as a voice-setting template in group 0 and reports success or
            // failure in a message box.
            TemplateModel tm = new TemplateModel();
            string HtmlEle = this.webBrowser1.Document.Body.InnerHtml;
            if (!string.IsNullOrEmpty(HtmlEle))
            {
                string html = HtmlEle;
                HtmlElement htmlEle = webBrowser1.Document.Body;
                HtmlElementCollection inputValue = htmlEle.Document.GetElementsByTagName("input");
                for (int i = 0; i < inputValue.Count; i++)
                {
                    // Each input becomes its name in full-width brackets, so an input named
                    // "amount" is stored as "【amount】".
                    string rereplace = "【" + inputValue[i].Name + "】";
                    //获取input的outerHTML
                    string phase = inputValue[i].OuterHtml;
                    html = html.Replace(phase, rereplace);
                }
                TemplateBLL templateBLL = new TemplateBLL();
                TemplateGroupModel tgModel = new TemplateGroupModel();

                // Content keeps the raw HTML with its input buttons, while ColumnStr stores the
                // same text with the bracketed names.
                tm.Content = HtmlEle;
                tm.ColumnStr = html;
                tm.GroupId = 0;
                tm.AddTime = DateTime.Now;
                tm.ProductType = (int)ProductTypeEnum.VoiceConfig;
                bool isTrue = templateBLL.Add(tm);
                if (!isTrue)
                {
                    MessageBox.Show("添加模版失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MessageBox.Show("添加模版成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        public delegate DataSet GetExcelAsEndNumDelegate();

        public delegate DataSet GetExcelAsSheetNameDelegate();

        public delegate DataSet GetExcelAsStartNumDelegate();

        /// <summary>
        /// Signature used with BeginInvoke to read sheet names off the UI thread.
        /// </summary>
        public delegate string[] GetExcelDelegate();

        /// <summary>
        /// Type of the host's busy callback; true is passed when work starts and false when it
        /// ends.
        /// </summary>
        public delegate void LoadDataDelegate(bool startLoadData);
    }
}
