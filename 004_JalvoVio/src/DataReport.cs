/*
 * Shows one grid row per task, with counts of its send records by submit state and report state,
 * and writes totals into label2. Loading the form and clicking search each fetch the task ids on a
 * pool thread through a delegate BeginInvoke and store them in the shared list field. The callback
 * then moves back to the UI thread with Invoke, where AddDatas (no filter) or AddTimePage (picker
 * range) queries each task and fills the grid. The optional loadData hook gets true when a fetch
 * starts and false when its callback ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JalvoVio
{
    public partial class DataReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Optional progress hook; null means nobody is notified. The false call comes from the
        /// pool-thread callbacks, so a handler that touches controls must marshal to the UI thread
        /// itself.
        /// </summary>
        public LoadDataDelegate loadData;
        /// <summary>
        /// Set by btSearch_Click to the picker values cut to whole minutes, e.g. 10:15:42 becomes
        /// 10:15.
        /// </summary>
        private DateTime sStartDate;
        private DateTime sEndDate;
        public delegate void LoadDataDelegate(bool startLoadData);
        public DataReport()
        {
            InitializeComponent();
        }
        private void DataReport_Load(object sender, System.EventArgs e)
        {
            LogContext.Focus();
            // Signals the start of loading before the grid is laid out and the background fetch
            // begins.
            if (loadData != null)
                loadData(true);
            // Above 980 px of form width the fixed columns take 50 + 150 + 6 × 100 = 800 px and
            // column 2 gets the rest of the grid width, e.g. a 1200 px grid gives it 400 px.
            // Otherwise all widths are fixed and sum to 50 + 150 + 300 + 6 × 80 = 980 px. The test
            // uses the form width but the remainder uses the grid width.
            if (this.Width > 980)
            {
                LogContext.Columns[0].Width = 50;
                LogContext.Columns[1].Width = 150;
                LogContext.Columns[2].Width = LogContext.Width - 800;
                LogContext.Columns[3].Width = 100;
                LogContext.Columns[4].Width = 100;
                LogContext.Columns[5].Width = 100;
                LogContext.Columns[6].Width = 100;
                LogContext.Columns[7].Width = 100;
                LogContext.Columns[8].Width = 100;
            }
            else
            {
                LogContext.Columns[0].Width = 50;
                LogContext.Columns[1].Width = 150;
                LogContext.Columns[2].Width = 300;
                LogContext.Columns[3].Width = 80;
                LogContext.Columns[4].Width = 80;
                LogContext.Columns[5].Width = 80;
                LogContext.Columns[6].Width = 80;
                LogContext.Columns[7].Width = 80;
                LogContext.Columns[8].Width = 80;
            }
            this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.StartDate.CustomFormat = "yyyy-MM-dd HH:mm";
            // A time-only ParseExact takes the current date, so the range defaults to today from
            // 00:00 to 23:59.
            this.StartDate.Value = System.DateTime.ParseExact("00:00", "HH:mm", null);
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.EndDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.EndDate.Value = System.DateTime.ParseExact("23:59", "HH:mm", null);
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            gridCellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 80, 80, 80);
            gridCellStyle.BackColor = System.Drawing.Color.White;
            // Every column header gets this style; it takes effect because the designer turns off
            // EnableHeadersVisualStyles.
            foreach (System.Windows.Forms.DataGridViewColumn c in LogContext.Columns)
            {
                c.HeaderCell.Style = gridCellStyle;
            }
            // Turns off click-sorting on all nine columns; the order of these lines has no effect.
            LogContext.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            LogContext.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Runs GetDatas on a pool thread and passes the delegate itself as AsyncState, so the
            // callback can call EndInvoke on it.
            GetDatasDelegate getDatas = new GetDatasDelegate(GetDatas);
            getDatas.BeginInvoke(new AsyncCallback(GetDatasCallBack), getDatas);
        }
        public List<string> modelPages = null;
        /// <summary>
        /// Task ids as strings, each parsed with Convert.ToInt32 before a query. It is written on
        /// pool threads by the fetch methods and callbacks, and read on the UI thread by AddDatas
        /// and AddTimePage.
        /// </summary>
        public List<string> list = new List<string>();
        public delegate List<string> GetDatasDelegate();
        private List<string> GetDatas()
        {
            bll.LoginCheck bll = new bll.LoginCheck();
            list = bll.GetTasksId();
            return list;
        }
        private void GetDatasCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetDatasDelegate delegateInfo = ir.AsyncState as GetDatasDelegate;
                // EndInvoke rethrows here any exception raised inside GetDatas, and Invoke any
                // from AddDatas; it is logged on this pool thread, where nothing else catches it.
                try
                {
                    list = delegateInfo.EndInvoke(ir);
                    AddDatas();
                }
                catch (Exception ex)
                {
                    new bll.LoginCheck().WriteLog("DataReport.GetDatasCallBack()=>Exception:" + ex.Message);
                }
                // Runs even after a logged failure, so a listener always gets its false call once
                // the callback has started.
                if (loadData != null)
                    loadData(false);
            }
        }
        public Loading loading = null;
        /// <summary>
        /// Called from the pool thread, it calls itself through Invoke, which waits for the
        /// UI-thread run, and returns. The inner call finds InvokeRequired false and does the work.
        /// Rows are appended, not cleared first.
        /// </summary>
        private void AddDatas()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    AddDatas();
                }));
                return;
            }
            int intSendCount = 0;
            int intSubmitSuccess = 0;
            int intSubmitFail = 0;
            int intSuccessNum = 0;
            int intFailNum = 0;
            int intUnKnow = 0;
            bll.LoginCheck loginCheck = new bll.LoginCheck();
            for (int i = 0; i < this.list.Count; i++)
            {
                int submitSuccess = 0;
                int submiFail = 0;
                int successNum = 0;
                int failNum = 0;
                int unKnow = 0;
                string conttent = "";
                DateTime sendTime = DateTime.Now;
                List<string> sendNum = new List<string>();
                // Only the first element of the returned list is used, as the task's submitted
                // count. It is added to the total and shown in column 3.
                sendNum = loginCheck.GetNum(Convert.ToInt32(this.list[i]));
                model.TaskModel task = new model.TaskModel();
                task = loginCheck.GetContent(Convert.ToInt32(this.list[i]));
                // A task with no content record gets no row, but numbering still uses i + 1. For
                // ids [7, 8, 9] where 8 has none, the grid shows rows 1 and 3.
                if (task == null)
                    continue;
                intSendCount = intSendCount + Convert.ToInt32(sendNum[0]);
                List<model.SendRecordsModel> sendRecords = new List<model.SendRecordsModel>();
                sendRecords = loginCheck.GetData(Convert.ToInt32(this.list[i]));

                // SubmitState 0 counts as success and 1 as failure. ReportState 0, 1 and -1 count
                // as success, failure and unknown. Any other value is counted nowhere, so a row's
                // counts can add up to fewer than its records.
                for (int j = 0; j < sendRecords.Count; j++)
                {
                    if (sendRecords[j].SubmitState == 0)
                    {
                        submitSuccess++;
                    }
                    else if (sendRecords[j].SubmitState == 1)
                    {
                        submiFail++;
                    }

                    if (sendRecords[j].ReportState == 0)
                    {
                        successNum++;
                    }
                    else if (sendRecords[j].ReportState == 1)
                    {
                        failNum++;
                    }
                    else if (sendRecords[j].ReportState == -1)
                    {
                        unKnow++;
                    }
                    // After the loop these hold the last record's values. With no records,
                    // sendTime stays at the time this task's iteration started.
                    sendTime = sendRecords[j].SendTime;
                    conttent = sendRecords[j].Content;
                }
                intSubmitSuccess = intSubmitSuccess + submitSuccess;
                intSubmitFail = intSubmitFail + submiFail;
                intSuccessNum = intSuccessNum + successNum;
                intFailNum = intFailNum + failNum;
                intUnKnow = intUnKnow + unKnow;
                // The Content column takes task.Content, not the record content gathered in the
                // loop.
                this.LogContext.Rows.Add(i + 1, sendTime.ToString(), task.Content, sendNum[0], submitSuccess.ToString(), submiFail.ToString(), successNum.ToString(), failNum.ToString(), unKnow.ToString());
            }
            // intSendCount fills both of the first two totals.
            this.label2.Text = "发送总量：" + intSendCount + "   提交条数：" + intSendCount + "   提交成功：" + intSubmitSuccess + "   提交失败：" + intSubmitFail + "   发送成功：" + intSuccessNum + "   发送失败：" + intFailNum + "   未知状态：" + intUnKnow;
        }

        /// <summary>
        /// The grid is anchored on all sides, so resizing the form fires this and reapplies the
        /// load-time width rule with the new widths.
        /// </summary>
        private void LogContext_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.Width > 980)
            {
                LogContext.Columns[0].Width = 50;
                LogContext.Columns[1].Width = 150;
                LogContext.Columns[2].Width = LogContext.Width - 800;

                LogContext.Columns[3].Width = 100;
                LogContext.Columns[4].Width = 100;
                LogContext.Columns[5].Width = 100;
                LogContext.Columns[6].Width = 100;
                LogContext.Columns[7].Width = 100;
                LogContext.Columns[8].Width = 100;
            }
            else
            {
                LogContext.Columns[0].Width = 50;
                LogContext.Columns[1].Width = 150;
                LogContext.Columns[2].Width = 300;
                LogContext.Columns[3].Width = 80;
                LogContext.Columns[4].Width = 80;
                LogContext.Columns[5].Width = 80;
                LogContext.Columns[6].Width = 80;
                LogContext.Columns[7].Width = 80;
                LogContext.Columns[8].Width = 80;
            }

        }

        private void btSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The grid is cleared before validation, so an invalid range leaves it empty.
                this.LogContext.Rows.Clear();
                // Only the calendar days are compared, as yyyyMMdd numbers. A start later in the
                // day than an end on the same day passes.
                int startTime = Convert.ToInt32(StartDate.Value.ToString("yyyyMMdd"));
                int endTime = Convert.ToInt32(EndDate.Value.ToString("yyyyMMdd"));
                if (startTime > endTime)
                {
                    MessageBox.Show("查询开始日期不能晚于截止日期！");
                    return;
                }
                // Formatting then parsing back drops seconds and milliseconds.
                sStartDate = Convert.ToDateTime(StartDate.Value.ToString("yyyy-MM-dd HH:mm"));
                sEndDate = Convert.ToDateTime(EndDate.Value.ToString("yyyy-MM-dd HH:mm"));
                GetPageAsTimeDelegate getPage = new GetPageAsTimeDelegate(GetPageAsTime);
                // Same background pattern as on load, with GetPageAsTime and AddTimePage doing the
                // fetch and the fill.
                getPage.BeginInvoke(new AsyncCallback(GetPageAsTimeCallBack), getPage);
                if (loadData != null)
                    loadData(true);
            }
            catch (Exception ex)
            {
                // Only catches errors raised on the UI thread before the fetch starts; errors from
                // the background work come up in the callback instead.
                new bll.LoginCheck().WriteLog(ex.ToString());
            }

        }
        public delegate List<string> GetPageAsTimeDelegate();
        /// <summary>
        /// Fetches the same unfiltered id list as GetDatas; the date range is applied later, per
        /// task, in AddTimePage.
        /// </summary>
        private List<string> GetPageAsTime()
        {
            bll.LoginCheck bll = new bll.LoginCheck();
            list = bll.GetTasksId();
            return list;
        }
        private void GetPageAsTimeCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetPageAsTimeDelegate delegateInfo = ir.AsyncState as GetPageAsTimeDelegate;
                // EndInvoke rethrows here, on the pool thread, any exception raised inside
                // GetPageAsTime.
                list = delegateInfo.EndInvoke(ir);
                AddTimePage();
                if (loadData != null)
                    loadData(false);
            }
        }
        /// <summary>
        /// It marshals to the UI thread before doing anything, so the picker values are read on the
        /// thread that owns the controls. The try covers the marshaled run as well as the work done
        /// there.
        /// </summary>
        private void AddTimePage()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        AddTimePage();
                    }));
                    return;
                }
                int intSendCount = 0;
                int intSubmitSuccess = 0;
                int intSubmitFail = 0;
                int intSuccessNum = 0;
                int intFailNum = 0;
                int intUnKnow = 0;
                bll.LoginCheck loginCheck = new bll.LoginCheck();
                for (int i = 0; i < this.list.Count; i++)
                {
                    int submitSuccess = 0;
                    int submiFail = 0;
                    int successNum = 0;
                    int failNum = 0;
                    int unKnow = 0;
                    string conttent = "";
                    DateTime sendTime = DateTime.Now;
                    List<string> sendNum = new List<string>();
                    // Overloads that take the picker values as the range, so the per-task counts
                    // cover only records inside it.
                    sendNum = loginCheck.GetNum(Convert.ToInt32(this.list[i]), this.StartDate.Value, this.EndDate.Value);
                    intSendCount = intSendCount + Convert.ToInt32(sendNum[0]);
                    List<model.SendRecordsModel> sendRecords = new List<model.SendRecordsModel>();
                    sendRecords = loginCheck.GetData(Convert.ToInt32(this.list[i]), this.StartDate.Value, this.EndDate.Value);
                    // A task with no records in range adds its GetNum count to the total but gets
                    // no row. For ids [4, 5] where only 5 has records, the grid shows one row
                    // numbered 2.
                    if (sendRecords.Count > 0)
                    {

                        for (int j = 0; j < sendRecords.Count; j++)
                        {
                            if (sendRecords[j].SubmitState == 0)
                            {
                                submitSuccess++;
                            }
                            else if (sendRecords[j].SubmitState == 1)
                            {
                                submiFail++;
                            }

                            if (sendRecords[j].ReportState == 0)
                            {
                                successNum++;
                            }
                            else if (sendRecords[j].ReportState == 1)
                            {
                                failNum++;
                            }
                            else if (sendRecords[j].ReportState == -1)
                            {
                                unKnow++;
                            }
                            sendTime = sendRecords[j].SendTime;
                            conttent = sendRecords[j].Content;
                        }
                        intSubmitSuccess = intSubmitSuccess + submitSuccess;
                        intSubmitFail = intSubmitFail + submiFail;
                        intSuccessNum = intSuccessNum + successNum;
                        intFailNum = intFailNum + failNum;
                        intUnKnow = intUnKnow + unKnow;
                        // Unlike AddDatas, the Content column shows the last in-range record's
                        // content.
                        this.LogContext.Rows.Add(i + 1, sendTime.ToString(), conttent, sendNum[0], submitSuccess.ToString(), submiFail.ToString(), successNum.ToString(), failNum.ToString(), unKnow.ToString());
                    }
                }

                this.label2.Text = "发送总量：" + intSendCount + "   提交条数：" + intSendCount + "   提交成功：" + intSubmitSuccess + "   提交失败：" + intSubmitFail + "   发送成功：" + intSuccessNum + "   发送失败：" + intFailNum + "   未知状态：" + intUnKnow;
            }
            catch (Exception ex)
            {
                new bll.LoginCheck().WriteLog(ex.ToString());
            }

        }

        private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a one-pixel solid border in the grid-line colour on all four sides. The grid
            // sits at (1, 1) inside panel3, so the border shows around it.
            ControlPaint.DrawBorder(e.Graphics, panel3.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }
    }
}
