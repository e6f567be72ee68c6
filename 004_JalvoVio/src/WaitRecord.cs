/*
 * Lists the records still waiting to be sent, one page at a time, in a grid on a borderless form.
 * The user can cancel one record, cancel every checked record, move between pages and pause or
 * resume the send service. Each read runs on a pool thread through a delegate's BeginInvoke. Its
 * callback stores the result in the shared modelPage field, and the grid is then rebuilt on the UI
 * thread, using Invoke when called from another thread. Each request is bracketed by
 * loadData(true) and loadData(false). After any cancel, and whenever the send service raises its
 * row-delete event, page 1 is read again; Load only wires the buttons and styles, so the data
 * comes from InitialData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sms;
using model;
using bll;

namespace JalvoVio
{
    public class WaitRecord : Form  
    {
        /// <summary>
        /// The send service is kept so the pause button can switch its IsSend flag. Its
        /// DgvDelRowsEvent is hooked to DeleteDgvrow so the grid reloads when the service removes
        /// records.
        /// </summary>
        public WaitRecord(SendService ss)
        {
            _sendService = ss;
            _sendService.DgvDelRowsEvent += new model.MyDelegate.DgvDelRowHandler(DeleteDgvrow);
            InitializeComponent();
        }

        #region ---初始化数据---
        /// <summary>
        /// 初始化 
        /// </summary>
        public void InitialData()
        {
            try
            {
                // When called off the UI thread, the method runs itself again on the UI thread
                // through Invoke; only the label moves below need the UI thread.
                if (this.InvokeRequired)
                {
                    Action action = () => InitialData();
                    this.Invoke(action);
                }
                else
                {
                    // Lays the pager out right to left from label2. With the designer widths,
                    // label2 at X 541 and lbNextPage 17 wide put lbNextPage at 541 - 17 - 10 =
                    // 514. label3 (23 wide) lands at 514 - 23 - 20 = 471 and lbPreviousPage at 471
                    // - 17 - 10 = 444, all on label2's Y.
                    lbNextPage.Location = new Point(label2.Location.X - lbNextPage.Width - 10, label2.Location.Y);
                    label3.Location = new Point(lbNextPage.Location.X - label3.Width - 20, lbNextPage.Location.Y);
                    lbPreviousPage.Location = new Point(label3.Location.X - lbPreviousPage.Width - 10, label3.Location.Y);
                }
                // Reads page 1 on a pool thread. The delegate itself is passed as the async state
                // so GetWaitRecordCallBack can call EndInvoke on it and fill the grid.
                GetWaitRecordDelegate gwrd = new GetWaitRecordDelegate(GetWaitRecord);
                IAsyncResult iar = gwrd.BeginInvoke(new AsyncCallback(GetWaitRecordCallBack), gwrd);
                // Signals that loading has started; GetWaitRecordCallBack sends false once the
                // grid has been filled.
                if (loadData != null) loadData(true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("WaitRecord.InitialData=>Exception:" + ex.Message);
                new LoginCheck().WriteLog("WaitRecord.InitialData=>Exception:" + ex.ToString());
            }
        }
        #endregion

        private IContainer components = null;
        public Loading loading = null;
        public LoadDataDelegate loadData = null;
        /// <summary>
        /// Set once by the constructor; btStop_Click changes its IsSend flag, and calls InitData
        /// when pausing.
        /// </summary>
        private SendService _sendService = null;
        LoginCheck log = new LoginCheck();
        //是否已删除数据
        bool isdel = false;
        //取消的记录数
        int cancelledCount = 0;

        #region ---窗体控件---
        private Label label2;
        private Label lbPage;
        private ComboBox cbPage;
        private Label label3;
        private Label lbNextPage;
        public DataGridView LogContext;
        private Label lbPreviousPage;
        private Label label4;
        private ButtonEx btSelectAll;
        private ButtonEx btStop;
        private ButtonEx btCancelSend;
        private Panel panel4;
        private DataGridViewCheckBoxColumn CkBox;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn SerialNum;
        private DataGridViewTextBoxColumn SubmitTime;
        private DataGridViewTextBoxColumn Contacts;
        private DataGridViewTextBoxColumn MessageContext;
        private DataGridViewLinkColumn Operate;
        private DataGridViewTextBoxColumn AlarmTime;
        private DataGridViewTextBoxColumn MessageType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a nine-column grid inside panel4, a bottom-right pager (previous, page label,
        /// next, jump combo box), a record count at bottom left and three buttons across the top.
        /// Only the pager, the grid's cell clicks, the panel paint, Load and SizeChanged get
        /// handlers here; the three button clicks are attached in WaitRecord_Load.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.label2 = new Label();
            this.lbPage = new Label();
            this.cbPage = new ComboBox();
            this.label3 = new Label();
            this.lbNextPage = new Label();
            this.LogContext = new DataGridView();
            this.CkBox = new DataGridViewCheckBoxColumn();
            this.ID = new DataGridViewTextBoxColumn();
            this.SerialNum = new DataGridViewTextBoxColumn();
            this.SubmitTime = new DataGridViewTextBoxColumn();
            this.Contacts = new DataGridViewTextBoxColumn();
            this.MessageContext = new DataGridViewTextBoxColumn();
            this.Operate = new DataGridViewLinkColumn();
            this.AlarmTime = new DataGridViewTextBoxColumn();
            this.MessageType = new DataGridViewTextBoxColumn();
            this.lbPreviousPage = new Label();
            this.btStop = new ButtonEx();
            this.btCancelSend = new ButtonEx();
            this.btSelectAll = new ButtonEx();
            this.label4 = new Label();
            this.panel4 = new Panel();
            ((ISupportInitialize)(this.LogContext)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(80, 80, 80);
            this.label2.Location = new Point(541, 525);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "跳转到第";
            // 
            // lbPage
            // 
            this.lbPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbPage.AutoSize = true;
            this.lbPage.ForeColor = Color.FromArgb(80, 80, 80);
            this.lbPage.Location = new Point(649, 524);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new Size(17, 12);
            this.lbPage.TabIndex = 21;
            this.lbPage.Text = "页";
            // 
            // cbPage
            // 
            this.cbPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cbPage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPage.ForeColor = Color.FromArgb(80, 80, 80);
            this.cbPage.FormattingEnabled = true;
            this.cbPage.Location = new Point(598, 521);
            this.cbPage.Name = "cbPage";
            this.cbPage.Size = new Size(45, 20);
            this.cbPage.TabIndex = 20;
            this.cbPage.SelectedIndexChanged += new EventHandler(this.cbPage_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.FromArgb(80, 80, 80);
            this.label3.Location = new Point(481, 524);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "0/0";
            // 
            // lbNextPage
            // 
            this.lbNextPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbNextPage.AutoSize = true;
            this.lbNextPage.Cursor = Cursors.Hand;
            this.lbNextPage.ForeColor = Color.FromArgb(80, 80, 80);
            this.lbNextPage.Location = new Point(515, 524);
            this.lbNextPage.Name = "lbNextPage";
            this.lbNextPage.Size = new Size(17, 12);
            this.lbNextPage.TabIndex = 18;
            this.lbNextPage.Text = "▶";
            this.lbNextPage.Click += new EventHandler(this.lbNextPage_Click);
            // 
            // LogContext
            // 
            this.LogContext.AllowUserToAddRows = false;
            this.LogContext.AllowUserToResizeRows = false;
            this.LogContext.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LogContext.BackgroundColor = Color.White;
            this.LogContext.BorderStyle = BorderStyle.None;
            this.LogContext.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.LogContext.ColumnHeadersHeight = 25;
            this.LogContext.Columns.AddRange(new DataGridViewColumn[] {
                this.CkBox,
                this.ID,
                this.SerialNum,
                this.SubmitTime,
                this.Contacts,
                this.MessageContext,
                this.Operate,
                this.AlarmTime,
                this.MessageType});
            this.LogContext.EnableHeadersVisualStyles = false;
            this.LogContext.GridColor = Color.FromArgb(165, 199, 231);
            this.LogContext.Location = new Point(1, 1);
            this.LogContext.MultiSelect = false;
            this.LogContext.Name = "LogContext";
            this.LogContext.RowHeadersVisible = false;
            rowsStyle.SelectionBackColor = Color.Gainsboro;
            rowsStyle.SelectionForeColor = Color.Black;
            this.LogContext.RowsDefaultCellStyle = rowsStyle;
            this.LogContext.RowTemplate.Height = 25;
            this.LogContext.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.LogContext.Size = new Size(658, 472);
            this.LogContext.TabIndex = 1;
            this.LogContext.CellContentClick += new DataGridViewCellEventHandler(this.LogContext_CellContentClick);
            // 
            // CkBox
            // 
            this.CkBox.FlatStyle = FlatStyle.System;
            this.CkBox.HeaderText = "";
            this.CkBox.Name = "CkBox";
            this.CkBox.Resizable = DataGridViewTriState.True;
            this.CkBox.SortMode = DataGridViewColumnSortMode.Automatic;
            this.CkBox.Width = 50;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // SerialNum
            // 
            this.SerialNum.HeaderText = "序号";
            this.SerialNum.Name = "SerialNum";
            this.SerialNum.ReadOnly = true;
            this.SerialNum.Width = 50;
            // 
            // SubmitTime
            // 
            this.SubmitTime.HeaderText = "提交时间";
            this.SubmitTime.Name = "SubmitTime";
            this.SubmitTime.ReadOnly = true;
            this.SubmitTime.Width = 150;
            // 
            // Contacts
            // 
            this.Contacts.HeaderText = "联系人";
            this.Contacts.Name = "Contacts";
            this.Contacts.ReadOnly = true;
            this.Contacts.Width = 90;
            // 
            // MessageContext
            // 
            this.MessageContext.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MessageContext.HeaderText = "短信内容";
            this.MessageContext.MinimumWidth = 300;
            this.MessageContext.Name = "MessageContext";
            this.MessageContext.ReadOnly = true;
            // 
            // Operate
            // 
            this.Operate.HeaderText = "操作";
            this.Operate.Name = "Operate";
            this.Operate.Resizable = DataGridViewTriState.True;
            this.Operate.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Operate.Width = 80;
            // 
            // AlarmTime
            // 
            this.AlarmTime.HeaderText = "定时时间";
            this.AlarmTime.Name = "AlarmTime";
            this.AlarmTime.ReadOnly = true;
            this.AlarmTime.Width = 150;
            // 
            // MessageType
            // 
            this.MessageType.HeaderText = "短信类型";
            this.MessageType.Name = "MessageType";
            this.MessageType.ReadOnly = true;
            this.MessageType.Width = 80;
            // 
            // lbPreviousPage
            // 
            this.lbPreviousPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbPreviousPage.AutoSize = true;
            this.lbPreviousPage.Cursor = Cursors.Hand;
            this.lbPreviousPage.ForeColor = Color.FromArgb(80, 80, 80);
            this.lbPreviousPage.Location = new Point(450, 524);
            this.lbPreviousPage.Name = "lbPreviousPage";
            this.lbPreviousPage.Size = new Size(17, 12);
            this.lbPreviousPage.TabIndex = 17;
            this.lbPreviousPage.Text = "◀";
            this.lbPreviousPage.Click += new EventHandler(this.lbPreviousPage_Click);
            // 
            // btStop
            // 
            this.btStop.BaseColor = Color.FromArgb(231, 243, 255);
            this.btStop.Location = new Point(172, 9);
            this.btStop.Name = "btStop";
            this.btStop.Size = new Size(46, 25);
            this.btStop.TabIndex = 27;
            this.btStop.Text = "暂停";
            this.btStop.UseVisualStyleBackColor = true;
            // 
            // btCancelSend
            // 
            this.btCancelSend.BaseColor = Color.FromArgb(231, 243, 255);
            this.btCancelSend.Location = new Point(74, 9);
            this.btCancelSend.Name = "btCancelSend";
            this.btCancelSend.Size = new Size(83, 25);
            this.btCancelSend.TabIndex = 26;
            this.btCancelSend.Text = "批量取消发送";
            this.btCancelSend.UseVisualStyleBackColor = true;
            // 
            // btSelectAll
            // 
            this.btSelectAll.BaseColor = Color.FromArgb(231, 243, 255);
            this.btSelectAll.Location = new Point(11, 9);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new Size(46, 25);
            this.btSelectAll.TabIndex = 25;
            this.btSelectAll.Text = "全选";
            this.btSelectAll.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 525);
            this.label4.Name = "label4";
            this.label4.Size = new Size(71, 12);
            this.label4.TabIndex = 29;
            this.label4.Text = "0条操作记录";
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.BackColor = Color.Transparent;
            this.panel4.Controls.Add(this.LogContext);
            this.panel4.Location = new Point(9, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(660, 474);
            this.panel4.TabIndex = 27;
            this.panel4.Paint += new PaintEventHandler(this.panel4_Paint);
            // 
            // WaitRecord
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(672, 550);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btStop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbPage);
            this.Controls.Add(this.cbPage);
            this.Controls.Add(this.btCancelSend);
            this.Controls.Add(this.lbPreviousPage);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.lbNextPage);
            this.Font = new Font("SimSun", 9F);
            this.ForeColor = Color.FromArgb(80, 80, 80);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "WaitRecord";
            this.Text = "TaskList";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.WaitRecord_Load);
            this.SizeChanged += new EventHandler(this.WaitRecord_SizeChanged);
            ((ISupportInitialize)(this.LogContext)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region ---检索记录时窗体加载---
        private void WaitRecord_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs once per instance: Load can be raised again each time wr is re-added to
                // Form3's panel, and attaching these handlers again would fire each one more than
                // once per click. The data is loaded on each open by Form3 through InitialData.
                this.Load -= new EventHandler(this.WaitRecord_Load);
                LogContext.Focus();
                btCancelSend.Click += new EventHandler(btCancelSend_Click);
                btSelectAll.Click += new EventHandler(btSelectAll_Click);
                btStop.Click += new EventHandler(btStop_Click);

                DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle();
                dgvStyle.ForeColor = Color.FromArgb(0, 80, 80, 80);
                dgvStyle.BackColor = Color.White;
                foreach (DataGridViewColumn clm in LogContext.Columns)
                {
                    clm.HeaderCell.Style = dgvStyle;
                }
                // This header colour shows because EnableHeadersVisualStyles is false; with visual
                // styles on, the grid ignores header back colours from the cell style.
                LogContext.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(133, 191, 239);

                // Same right-to-left pager layout as InitialData, with 20 pixels between
                // lbNextPage and label3.
                lbNextPage.Location = new Point(label2.Location.X - lbNextPage.Width - 10, label2.Location.Y); 
                label3.Location = new Point(lbNextPage.Location.X - label3.Width - 20, lbNextPage.Location.Y);
                lbPreviousPage.Location = new Point(label3.Location.X - lbPreviousPage.Width - 10, label3.Location.Y);

                // Every column except the hidden ID column (index 1) is made unsortable. This
                // overrides the Automatic mode the designer gave CkBox and Operate, so header
                // clicks never reorder the rows.
                LogContext.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                LogContext.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                LogContext.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                LogContext.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                LogContext.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                LogContext.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                LogContext.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
                LogContext.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        #endregion

        #region ---删除记录后更新数据表---
        /// <summary>
        /// 删除记录后更新数据表
        /// </summary>
        /// <param name="list">待发送的</param>
        public void DeleteDgvrow(List<int> list)
        {
            // When the call arrives off the grid's thread, it is run again on that thread before
            // the reload starts.
            if (LogContext.InvokeRequired)
            {
                Action<List<int>> action = (x) => DeleteDgvrow(x);
                LogContext.Invoke(action, new object[] { list });
            }
            else
            {
                try
                {
                    // Reloads page 1 on a pool thread. GetPageInfoCallBack hands the result to
                    // UpdatePageInfo, which rebuilds the combo box, the labels and the rows.
                    GetWaitRecordDelegate gwrd = new GetWaitRecordDelegate(GetWaitRecord);
                    IAsyncResult iar = gwrd.BeginInvoke(new AsyncCallback(GetPageInfoCallBack), gwrd);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("WaitRecord.DeleteDgvrow() Exception:" + ex.Message);
                }
            }
        }
        #endregion

        #region ---获取所有待发记录---
        /// <summary>
        /// 获取所有待发记录
        /// </summary>
        /// <returns></returns>
        private DataPageModel GetWaitRecord()
        {
            // Starts as an empty model, so a failed read hands callers that model instead of an
            // exception.
            DataPageModel modelPage = new DataPageModel();
            try
            {
                LoginCheck lc = new LoginCheck();
                // Always page 1, because this read serves the first load and the reload after the
                // send service deletes rows.
                modelPage = lc.GetWaitRecord(1);
            }
            catch (Exception ex)
            {
                Console.WriteLine("WaitRecord.GetWaitRecord()=>Exception:" + ex.Message);
            }
            return modelPage;
        }
        #endregion

        #region ---获取指定页记录回调---
        private void GetPageInfoCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                // The delegate came back as the async state given to BeginInvoke; EndInvoke
                // returns GetWaitRecord's page on this pool thread.
                GetWaitRecordDelegate gwrd = ir.AsyncState as GetWaitRecordDelegate;
                DataPageModel dpm = gwrd.EndInvoke(ir);
                // A null page leaves the grid as it is.
                if (dpm != null)
                {
                    UpdatePageInfo(dpm);
                }
            }
        }
        #endregion

        #region ---更新记录详情---
        /// <summary>
        /// 更新记录详情
        /// </summary>
        /// <param name="dpm"></param>
        private void UpdatePageInfo(DataPageModel dpm)
        {
            try
            {
                //判断窗体是否已经释放
                if (this.IsDisposed || !this.IsHandleCreated) return;                

                if (LogContext.InvokeRequired)
                {
                    Action<DataPageModel> action = (x) => UpdatePageInfo(x);
                    this.Invoke(action, dpm);
                }
                else
                {
                    // The shared field is set before the rows are built, so the check after each
                    // DoEvents can tell whether a newer page has replaced this one.
                    modelPage = dpm;

                    label4.Text = dpm.RecordCount + "条操作记录";

                    cbPage.Items.Clear();
                    for (int i = 1; i <= dpm.PageCount; i++)
                    {
                        cbPage.Items.Add(i);
                    }
                    // The pause button is enabled only while at least one record is waiting.
                    if (dpm.RecordCount == 0)
                    {
                        btStop.Enabled = false;
                    }
                    else
                    {
                        btStop.Enabled = true;
                    }

                    // With PageNum 2 and PageCount 5 the label reads 2/5; a result with no pages
                    // shows 0/0.
                    if (dpm.PageCount == 0)
                    {
                        label3.Text = "0/0";
                    }
                    else
                    {
                        label3.Text = dpm.PageNum + "/" + dpm.PageCount;
                    }
                    cbPage.Items.Clear();
                    for (int i = 1; i <= modelPage.PageCount; i++)
                    {
                        cbPage.Items.Add(i);
                    }
                    LogContext.Rows.Clear();
                    // type carries over from one row to the next. A ProductType outside 0 to 7
                    // therefore shows the label of the row before, or 文字短信 on the first row.
                    string type = "文字短信";
                    for (int i = 0; i < modelPage.DataList.Count; i++)
                    {
                        // Pending UI messages are handled once per row, so a click can run another
                        // handler while the grid is still being rebuilt; if that brought a newer
                        // page, it lists itself and this pass stops.
                        Application.DoEvents();
                        if (dpm != modelPage) return;
                        SendTmpModel stm = (SendTmpModel)modelPage.DataList[i];
                        if (stm != null)
                        {
                            //0：文本 1：图文
                            if (stm.ProductType == 0)
                                type = "文字短信";
                            else if (stm.ProductType == 1)
                                type = "图文短信";
                            else if (stm.ProductType == 2)
                                type = "语音短信";
                            else if (stm.ProductType == 3)
                                type = "录音语音";
                            else if (stm.ProductType == 4)
                                type = "按键回馈";
                            else if (stm.ProductType == 5)
                                type = "录音语音";
                            else if (stm.ProductType == 6)
                                type = "自动转接";
                            else if (stm.ProductType == 7)
                                type = "按键转接";

                            // The contact cell shows the surname when one is set, otherwise the
                            // mobile number. Values go in column order: unchecked box, hidden ID,
                            // serial i + 1 (so every page counts from 1), submit time, contact,
                            // content, the 取消 link text, scheduled time and type.
                            if(string.IsNullOrEmpty(stm.Surname))
                            {
                                LogContext.Rows.Add(false, stm.Id, i + 1, stm.AddTime, stm.Mobile, stm.Content, "取消", stm.SendTime, type);
                            }
                            else
                            {
                                LogContext.Rows.Add(false, stm.Id, i + 1, stm.AddTime, stm.Surname, stm.Content, "取消", stm.SendTime, type);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("WaitRecord.UpdatePageInfo()=>Exception:" + ex.Message + ",Source:" + ex.Source);
            }
        }
        #endregion

        #region ---检索待发送记录回调---
        /// <summary>
        /// 检索待发送记录回调
        /// </summary>
        /// <param name="ir"></param>
        private void GetWaitRecordCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetWaitRecordDelegate gwrd = ir.AsyncState as GetWaitRecordDelegate;
                // Stored in the shared field on this pool thread; AddWaitRecord then reads it on
                // the UI thread.
                modelPage = gwrd.EndInvoke(ir);
                AddWaitRecord();
                // Invoke in AddWaitRecord waits for the UI thread, so the loading signal ends only
                // after the grid has been rebuilt.
                if (loadData != null) loadData(false);
            }
        }

        /// <summary>
        /// 待发记录添加到LogContext控件中
        /// </summary>
        private void AddWaitRecord()
        {
            if (this.InvokeRequired)
            {
                Action action = () => AddWaitRecord();
                this.Invoke(action);
            }
            else
            {
                // A null page leaves the grid, the count and the combo box unchanged.
                if (modelPage != null)
                {
                    label4.Text = modelPage.RecordCount + "条操作记录";

                    // If clearing the list raises SelectedIndexChanged, the empty-Text guard in
                    // cbPage_SelectedIndexChanged stops it from fetching a page.
                    cbPage.Items.Clear();
                    for (int i = 1; i <= modelPage.PageCount; i++)
                    {
                        cbPage.Items.Add(i);
                    }

                    UpdateLogContext();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from modelPage on the UI thread. The paging callbacks, the single-row
        /// cancel and the batch cancel all end here after storing their page.
        /// </summary>
        private void UpdateLogContext()
        {
            try
            {
                if (LogContext.InvokeRequired)
                {
                    Action action = () => UpdateLogContext();
                    LogContext.Invoke(action);
                }
                else
                {
                    LogContext.Rows.Clear();
                    SendTmpModel stm = new SendTmpModel();
                    // The pause button and the page label follow the same rules as in
                    // UpdatePageInfo.
                    if (modelPage.RecordCount == 0) btStop.Enabled = false;
                    else btStop.Enabled = true;
                    if (modelPage.PageCount == 0) label3.Text = "0/0";
                    else
                    {
                        label3.Text = modelPage.PageNum + "/" + modelPage.PageCount;
                    }

                    string type = "文字短信";
                    // The page listed here. A newer page that comes in during DoEvents lists
                    // itself, so this pass stops rather than mix its rows in.
                    DataPageModel page = modelPage;
                    for (int i = 0; i < page.DataList.Count; i++)
                    {
                        Application.DoEvents();
                        if (page != modelPage) return;
                        // An item that is not a SendTmpModel, or a null item, throws; the catch
                        // below logs it and keeps the rows added so far.
                        stm = (SendTmpModel)page.DataList[i];

                        //0：文本 1：图文
                        if (stm.ProductType == 0)
                            type = "文字短信";
                        else if (stm.ProductType == 1)
                            type = "图文短信";
                        else if (stm.ProductType == 2)
                            type = "语音短信";
                        else if (stm.ProductType == 3)
                            type = "录音语音";
                        else if (stm.ProductType == 4)
                            type = "按键回馈";
                        else if (stm.ProductType == 5)
                            type = "录音语音";
                        else if (stm.ProductType == 6)
                            type = "自动转接";
                        else if (stm.ProductType == 7)
                            type = "按键转接";

                        // Same row layout as UpdatePageInfo: the surname if set, otherwise the
                        // mobile number.
                        if (string.IsNullOrEmpty(stm.Surname))
                        {
                            LogContext.Rows.Add(false, stm.Id, i + 1, stm.AddTime, stm.Mobile, stm.Content, "取消", stm.SendTime, type);
                        }
                        else
                        {
                            LogContext.Rows.Add(false, stm.Id, i + 1, stm.AddTime, stm.Surname, stm.Content, "取消", stm.SendTime, type);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        #endregion

        #region ---删除一行记录---
        //删除一行记录
        private void LogContext_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 6 is the Operate link column showing 取消, so clicks on any other cell, the
                // checkbox included, do nothing here.
                if (e.ColumnIndex == 6)
                {
                    // RowIndex -1 is the header row.
                    if (e.RowIndex == -1) return;

                    if (LogContext.RowCount == 0) return;

                    // The ID comes from the hidden ID column of the row holding the current cell.
                    int id = Convert.ToInt32(LogContext.Rows[LogContext.CurrentCell.RowIndex].Cells["ID"].Value);
                    LoginCheck lc = new LoginCheck();
                    if (!lc.DeleteWaitRecord(id))
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK);
                    }
                    else
                    {
                        // On success the balance handler is told about one cancelled record. The
                        // grid is then rebuilt from page 1, read here synchronously on the UI
                        // thread.
                        UpdateUserBalanceEvent(-1);

                        modelPage = lc.GetWaitRecord(1);

                        cbPage.Items.Clear();
                        for (int i = 1; i <= modelPage.PageCount; i++)
                        {
                            cbPage.Items.Add(i);
                        }

                        UpdateLogContext();

                        lc.InsertOperateLog(DateTime.Now, "删除一条待发记录");

                        // Writes 1, 2, 3 and so on into column 2, the serial number, in grid
                        // order.
                        for (int i = 0; i < LogContext.RowCount; i++)
                        {
                            LogContext.Rows[i].Cells[2].Value = (i + 1).ToString();
                        }
                        label4.Text = modelPage.RecordCount + "条操作记录";
                        MessageBox.Show("成功取消一条待发记录！", "提示", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        #endregion

        #region ---获取前一页记录---
        //前一页
        private void lbPreviousPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens on the first page. For PageNum 3 of 5 the request below fetches
                // page 2.
                if (modelPage.PageNum == 1)
                    return;
                if (modelPage.PageNum <= modelPage.PageCount)
                {
                    GetPreviousPageDelegate gppd = new GetPreviousPageDelegate(GetPreviousPage);
                    IAsyncResult iar = gppd.BeginInvoke(new AsyncCallback(GetPreviousPageCallBack), gppd);
                    if (loadData != null) loadData(true);
                    // Same pager layout but with 10 pixels before label3. With the designer
                    // widths, label3 lands at 514 - 23 - 10 = 481 and lbPreviousPage at 481 - 17 -
                    // 10 = 454.
                    lbNextPage.Location = new Point(label2.Location.X - lbNextPage.Width - 10, label2.Location.Y);
                    label3.Location = new Point(lbNextPage.Location.X - label3.Width - 10, lbNextPage.Location.Y);
                    lbPreviousPage.Location = new Point(label3.Location.X - lbPreviousPage.Width - 10, label3.Location.Y);
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a pool thread. The local modelPage hides the field, while this.modelPage still
        /// holds the page on screen; its PageNum minus one is requested.
        /// </summary>
        private DataPageModel GetPreviousPage()
        {
            LoginCheck lc = new LoginCheck();
            DataPageModel modelPage = new DataPageModel();
            modelPage = lc.GetWaitRecord(this.modelPage.PageNum - 1);
            return modelPage;
        }

        private void GetPreviousPageCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetPreviousPageDelegate gppd = ir.AsyncState as GetPreviousPageDelegate;
                // A failed read is logged here, where nothing else would catch it, and the page
                // shown stays.
                try
                {
                    // EndInvoke rethrows here any exception thrown by GetPreviousPage. The shared
                    // page is replaced only when the read succeeds.
                    modelPage = gppd.EndInvoke(ir);
                    AddPreviousPage();
                }
                catch (Exception ex)
                {
                    new LoginCheck().WriteLog(ex.ToString());
                }
                // Runs after both success and failure, so each request's loading signal is closed.
                if (loadData != null) loadData(false);
            }
        }

        /// <summary>
        /// Only the grid, the pause button and the page label change; the combo box and the record
        /// count keep their values.
        /// </summary>
        private void AddPreviousPage()
        {
            if (this.InvokeRequired)
            {
                Action action = () => AddPreviousPage();
                this.Invoke(action);
            }
            else
            {
                UpdateLogContext();
            }
        }
        #endregion

        #region ---获取下一页记录---
        //下一页
        private void lbNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens on the last page. PageNum 2 of 5 requests page 3, and if PageNum
                // is above PageCount neither branch runs.
                if (modelPage.PageNum == modelPage.PageCount)
                    return;
                if (modelPage.PageNum < modelPage.PageCount)
                {
                    GetNextPageDelegate gnpd = new GetNextPageDelegate(GetNextPage);
                    IAsyncResult iar = gnpd.BeginInvoke(new AsyncCallback(GetNextPageCallBack), gnpd);
                    if (loadData != null) loadData(true);
                    lbNextPage.Location = new Point(label2.Location.X - lbNextPage.Width - 10, label2.Location.Y);
                    label3.Location = new Point(lbNextPage.Location.X - label3.Width - 10, lbNextPage.Location.Y);
                    lbPreviousPage.Location = new Point(label3.Location.X - lbPreviousPage.Width - 10, label3.Location.Y);
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        private DataPageModel GetNextPage()
        {
            LoginCheck lc = new LoginCheck();
            DataPageModel modelPage = new DataPageModel();
            // this.modelPage still holds the page on screen while this pool thread runs; its
            // PageNum plus one is requested.
            modelPage = lc.GetWaitRecord(this.modelPage.PageNum + 1);
            return modelPage;
        }

        private void GetNextPageCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetNextPageDelegate gnpd = ir.AsyncState as GetNextPageDelegate;
                // A failed read is logged here, where nothing else would catch it, and the page
                // shown stays.
                try
                {
                    // EndInvoke rethrows here any exception thrown by GetNextPage, and the shared
                    // page is replaced only when the read succeeds.
                    modelPage = gnpd.EndInvoke(ir);
                    AddNextPage();
                }
                catch (Exception ex)
                {
                    new LoginCheck().WriteLog(ex.ToString());
                }
                if (loadData != null) loadData(false);
            }
        }

        private void AddNextPage()
        {
            if (this.InvokeRequired)
            {
                Action action = () => AddNextPage();
                this.Invoke(action);
            }
            else
            {
                UpdateLogContext();
            }
        }
        #endregion

        #region ---ComboBox转到某页---
        //转到某页
        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty Text means no item is selected, as after the list is cleared, so no
                // page is requested.
                if (string.IsNullOrEmpty(cbPage.Text))
                    return;
                GetPageDelegate gpd = new GetPageDelegate(GetPage);
                // The items are the integers 1 to PageCount, so Text converts to the chosen page.
                // BeginInvoke passes it to GetPage ahead of the callback and the state.
                IAsyncResult iar = gpd.BeginInvoke(Convert.ToInt32(cbPage.Text), new AsyncCallback(GetPageCallBack), gpd);
                if (loadData != null) loadData(true);
                lbNextPage.Location = new Point(label2.Location.X - lbNextPage.Width - 10, label2.Location.Y);
                label3.Location = new Point(lbNextPage.Location.X - label3.Width - 10, lbNextPage.Location.Y);
                lbPreviousPage.Location = new Point(label3.Location.X - lbPreviousPage.Width - 10, label3.Location.Y);
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        private DataPageModel GetPage(int page)
        {
            LoginCheck lc = new LoginCheck();
            DataPageModel modelPage = new DataPageModel();
            modelPage = lc.GetWaitRecord(page);
            return modelPage;
        }

        private void GetPageCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetPageDelegate gpd = ir.AsyncState as GetPageDelegate;
                // A failed read is logged here, where nothing else would catch it, and the page
                // shown stays.
                try
                {
                    // EndInvoke rethrows here any exception thrown by GetPage, and the shared page
                    // is replaced only when the read succeeds.
                    modelPage = gpd.EndInvoke(ir);
                    AddPage();
                }
                catch (Exception ex)
                {
                    new LoginCheck().WriteLog(ex.ToString());
                }
                if (loadData != null) loadData(false);
            }
        }

        private void AddPage()
        {
            if (this.InvokeRequired)
            {
                Action action = () => AddPage();
                this.Invoke(action);
            }
            else
            {
                UpdateLogContext();
            }
        }
        #endregion

        #region ---全选---
        //全选
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // flag stays true only if every row is checked, which also holds for an empty
                // grid. Checks [true, false, true] give false, so every row gets checked; a grid
                // with all rows checked is cleared instead.
                bool flag = true;
                int i = 0;
                for (; i < LogContext.RowCount; i++)
                {
                    if (!Convert.ToBoolean(LogContext.Rows[i].Cells[0].Value))
                    {
                        flag = false;
                        break;
                    }
                }
                if (!flag)
                {
                    for (i = 0; i < LogContext.RowCount; i++)
                    {
                        if (!Convert.ToBoolean(LogContext.Rows[i].Cells[0].Value))
                            LogContext.Rows[i].Cells[0].Value = true;
                    }
                }
                else
                {
                    for (i = 0; i < LogContext.RowCount; i++)
                    {
                        LogContext.Rows[i].Cells[0].Value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        #endregion

        #region ---取消发送---
        //取消发送
        private void btCancelSend_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid has nothing to cancel, so no work starts and no loading signal is
                // sent.
                if (LogContext.RowCount == 0)
                    return;
                CancelRecordsDelegate crd = new CancelRecordsDelegate(CancelRecords);
                // CancelRecords runs on a pool thread. CancelRecordsCallBack then reloads the grid
                // and reports how many rows were counted.
                IAsyncResult iar = crd.BeginInvoke(new AsyncCallback(CancelRecordsCallBack), crd);
                if (loadData != null) loadData(true);
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; the grid is read and the rows cancelled on the UI thread,
        /// so the grid cannot change while it is read. Only rows whose checkbox cell is true are
        /// cancelled. cancelledCount counts every checked row whether or not DeleteWaitRecord
        /// reports success, and that count drives the message, the log text and the balance update.
        /// </summary>
        private void CancelRecords()
        {
            // Reset for each batch, because the callback reads cancelledCount after this method
            // returns.
            cancelledCount = 0;
            int id;
            LoginCheck lc = new LoginCheck();
            // Invoke blocks this pool thread until the loop has finished on the UI thread.
            this.Invoke(new Action(() =>
            {
                for (int i = 0; i < LogContext.RowCount; i++)
                {
                    if (Convert.ToBoolean(LogContext.Rows[i].Cells[0].Value))
                    {
                        id = Convert.ToInt32(LogContext.Rows[i].Cells["ID"].Value);
                        lc.DeleteWaitRecord(id);
                        cancelledCount++;
                    }
                }
            }));
        }

        private void CancelRecordsCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                CancelRecordsDelegate crd = ir.AsyncState as CancelRecordsDelegate;
                // EndInvoke returns once CancelRecords has finished, and rethrows any exception it
                // raised.
                crd.EndInvoke(ir);
                // The grid is rebuilt before the message box appears. The message and the balance
                // update run only when at least one checked row was counted, and the handler gets
                // the count as a negative number: 3 rows give -3.
                DeleteCancelRecords();
                if (loadData != null) loadData(false);
                if (cancelledCount != 0)
                {
                    MessageBox.Show("成功批量取消" + cancelledCount + "条待发记录！", "提示", MessageBoxButtons.OK);
                    UpdateUserBalanceEvent(-cancelledCount);
                }
            }
        }

        private void DeleteCancelRecords()
        {
            if (this.InvokeRequired)
            {
                Action action = () => DeleteCancelRecords();
                this.Invoke(action);
            }
            else
            {
                LoginCheck lc = new LoginCheck();
                // Reads page 1 on the UI thread, so after a batch cancel the grid shows the first
                // page, whichever page was open before.
                modelPage = lc.GetWaitRecord(1);

                // Records that rows were removed; btStop_Click reads this when resuming to recount
                // the progress total.
                isdel = true;
                UpdateLogContext();
                // The log text uses the count that CancelRecords left in cancelledCount.
                lc.InsertOperateLog(DateTime.Now, "批量取消" + cancelledCount + "条待发短信");

                cbPage.Items.Clear();
                for (int i = 1; i <= modelPage.PageCount; i++)
                {
                    cbPage.Items.Add(i);
                }
                label4.Text = modelPage.RecordCount + "条操作记录";
                // When no rows remain and the caption reads 开始, the caption returns to 暂停. The
                // progress total is then reset through InitialProgressEvent from GetSendTmpCount.
                if (LogContext.RowCount == 0)
                {
                    if (btStop.Text.Equals("开始"))
                    {
                        btStop.Text = "暂停";
                        SendTmpBLL stbll = new SendTmpBLL();
                        int TotalProgress = stbll.GetSendTmpCount();
                        InitialProgressEvent(TotalProgress);
                    }
                }
            }
        }
        #endregion

        #region ---暂停---
        //暂停
        private void btStop_Click(object sender, EventArgs e)
        {
            // The caption holds the state: 暂停 means sending is on, so a click pauses; any other
            // caption resumes.
            if (btStop.Text == "暂停")
            {
                _sendService.IsSend = false;
                _sendService.InitData();
                btStop.Text = "开始";
            }
            else
            {
                // After a batch cancel, the progress total is recounted from GetSendTmpCount
                // before IsSend is turned back on.
                if (isdel)
                {
                    SendTmpBLL stbll = new SendTmpBLL();
                    int TotalProgress = stbll.GetSendTmpCount();
                    InitialProgressEvent(TotalProgress);
                }
                _sendService.IsSend = true;
                btStop.Text = "暂停";
            }
        }
        #endregion

        #region 蓝色边框
        /// <summary>
        /// 蓝色边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            // Draws a solid 1-pixel border on all four sides, in the same colour as the grid
            // lines.
            ControlPaint.DrawBorder(e.Graphics, panel4.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }
        #endregion

        private void WaitRecord_SizeChanged(object sender, EventArgs e)
        {
        }

        #region 委托、事件
        //检索待发记录
        public delegate DataPageModel GetWaitRecordDelegate();
        //取消一批记录
        public delegate void CancelRecordsDelegate();
        //获取上一页
        public delegate DataPageModel GetPreviousPageDelegate();
        //获取下一页
        public delegate DataPageModel GetNextPageDelegate();
        //获取某一页
        public delegate DataPageModel GetPageDelegate(int page);
        //更新进度条
        public model.MyDelegate.UpdateProgressHandler InitialProgressEvent;
        /// <summary>
        /// Called with the negative number of records cancelled: -1 for a single row and
        /// -cancelledCount for a batch.
        /// </summary>
        public model.MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;
        /// <summary>
        /// Called with true when a request starts and with false when its callback finishes; every
        /// caller skips it when it is null.
        /// </summary>
        public delegate void LoadDataDelegate(bool startLoadData);
        #endregion

        /// <summary>
        /// Holds the page currently shown. The callbacks write it on pool threads and the cancels
        /// write it on the UI thread, and the pager handlers read it to work out the next page. It
        /// stays null until the first load finishes, so a pager click before then ends in that
        /// handler's catch.
        /// </summary>
        private DataPageModel modelPage;
    }
}
