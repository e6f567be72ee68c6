namespace JalvoVio
{
    partial class DataReport
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.LogContext = new System.Windows.Forms.DataGridView();
            this.SerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SendNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubmitSuccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubmitFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuccessNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FailNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnKnowStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.StartDate = new System.Windows.Forms.DateTimePicker();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btSearch = new ButtonEx();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.LogContext)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(166, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "到";
            // 
            // LogContext
            // 
            this.LogContext.AllowUserToAddRows = false;
            this.LogContext.AllowUserToResizeRows = false;
            this.LogContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogContext.BackgroundColor = System.Drawing.Color.White;
            this.LogContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LogContext.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.LogContext.ColumnHeadersHeight = 25;
            this.LogContext.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.LogContext.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SerialNum,
            this.Time,
            this.Content,
            this.SendNum,
            this.SubmitSuccess,
            this.SubmitFail,
            this.SuccessNum,
            this.FailNum,
            this.UnKnowStatus});
            this.LogContext.EnableHeadersVisualStyles = false;
            this.LogContext.GridColor = System.Drawing.Color.FromArgb(165, 199, 231);
            this.LogContext.Location = new System.Drawing.Point(1, 1);
            this.LogContext.Name = "LogContext";
            this.LogContext.RowHeadersVisible = false;
            rowsCellStyle.SelectionBackColor = System.Drawing.Color.Gainsboro;
            rowsCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.LogContext.RowsDefaultCellStyle = rowsCellStyle;
            this.LogContext.RowTemplate.Height = 25;
            this.LogContext.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LogContext.Size = new System.Drawing.Size(660, 453);
            this.LogContext.TabIndex = 1;
            this.LogContext.SizeChanged += new System.EventHandler(this.LogContext_SizeChanged);
            // 
            // SerialNum
            // 
            this.SerialNum.HeaderText = "序号";
            this.SerialNum.Name = "SerialNum";
            this.SerialNum.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.HeaderText = "发送时间";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // Content
            // 
            this.Content.HeaderText = "内容";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            // 
            // SendNum
            // 
            this.SendNum.HeaderText = "提交条数";
            this.SendNum.Name = "SendNum";
            this.SendNum.ReadOnly = true;
            // 
            // SubmitSuccess
            // 
            this.SubmitSuccess.HeaderText = "提交成功";
            this.SubmitSuccess.Name = "SubmitSuccess";
            this.SubmitSuccess.ReadOnly = true;
            // 
            // SubmitFail
            // 
            this.SubmitFail.HeaderText = "提交失败";
            this.SubmitFail.Name = "SubmitFail";
            this.SubmitFail.ReadOnly = true;
            // 
            // SuccessNum
            // 
            this.SuccessNum.HeaderText = "发送成功";
            this.SuccessNum.Name = "SuccessNum";
            this.SuccessNum.ReadOnly = true;
            // 
            // FailNum
            // 
            this.FailNum.HeaderText = "发送失败";
            this.FailNum.Name = "FailNum";
            this.FailNum.ReadOnly = true;
            // 
            // UnKnowStatus
            // 
            this.UnKnowStatus.HeaderText = "未知状态";
            this.UnKnowStatus.Name = "UnKnowStatus";
            this.UnKnowStatus.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(455, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "发送总量:0   提交条数:0   提交成功:0   提交失败:0   发送成功:0   发送失败:0";
            // 
            // StartDate
            // 
            this.StartDate.Location = new System.Drawing.Point(8, 15);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new System.Drawing.Size(152, 21);
            this.StartDate.TabIndex = 21;
            // 
            // EndDate
            // 
            this.EndDate.Location = new System.Drawing.Point(189, 15);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(146, 21);
            this.EndDate.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 500);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 50);
            this.panel1.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btSearch);
            this.panel2.Controls.Add(this.EndDate);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.StartDate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(672, 42);
            this.panel2.TabIndex = 24;
            // 
            // btSearch
            // 
            this.btSearch.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btSearch.Location = new System.Drawing.Point(341, 13);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(46, 25);
            this.btSearch.TabIndex = 23;
            this.btSearch.Text = "查询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.LogContext);
            this.panel3.Location = new System.Drawing.Point(9, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(662, 456);
            this.panel3.TabIndex = 25;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // DataReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(672, 550);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("SimSun", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataReport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作日志";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DataReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LogContext)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker StartDate;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private ButtonEx btSearch;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Content;
        private System.Windows.Forms.DataGridViewTextBoxColumn SendNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubmitSuccess;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubmitFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn SuccessNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn FailNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnKnowStatus;
        private System.Windows.Forms.DataGridView LogContext;
    }
}
