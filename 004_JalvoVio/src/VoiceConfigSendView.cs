/*
 * Shows a read-only grid of phone numbers with each number's own content, and on confirm stores
 * them through SendTmpBLL.Add as one VoiceConfig task with one pending row per number. The
 * constructor keeps both lists, the Load handler wires the buttons and fills the grid, and
 * btnSend_Click builds the records. On success it sets Queued, reports the new pending total and
 * the added count through the two delegate fields, then closes.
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
    /// 语音配置发送预览：每个号码与它的内容，确定后作为一个发送任务加入待发队列
    /// </summary>
    public class VoiceConfigSendView : TopBaseForm
    {
        //待发条数
        public MyDelegate.UpdateProgressHandler updateProgressEvent;
        //已发/剩余条数
        public MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;
        /// <summary>
        /// 已加入待发队列
        /// </summary>
        public bool Queued;

        private readonly List<string> _contents;
        private readonly List<string> _phones;

        private IContainer components = null;
        private Label lblCount;
        private DataGridView dgvData;
        private ButtonEx btnSend;
        private ButtonEx btnCancel;

        /// <param name="contents">每个号码的内容，与 phones 一一对应</param>
        /// <param name="phones">号码</param>
        public VoiceConfigSendView(List<string> contents, List<string> phones)
        {
            _contents = contents;
            _phones = phones;
            InitializeComponent();
        }

        private void VoiceConfigSendView_Load(object sender, EventArgs e)
        {
            btnSend.Click += new EventHandler(btnSend_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // Both lists are read at the same index, so contents needs at least as many items as
            // phones or the indexer throws.
            for (int i = 0; i < _phones.Count; i++)
            {
                dgvData.Rows.Add(_phones[i], _contents[i]);
            }
            lblCount.Text = "共" + _phones.Count + "个号码";
            // With no numbers the send button stays disabled, which also keeps btnSend_Click from
            // reading _contents[0] on an empty list.
            btnSend.Enabled = _phones.Count > 0;
        }

        //确定发送
        private void btnSend_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            TaskModel task = new TaskModel();
            task.MobileCount = _phones.Count;
            task.SMSCount = _phones.Count;
            // The task keeps the first number's content as its summary; each number's own content
            // goes on its SendTmpModel below.
            task.Content = _contents[0];
            task.AddTime = now;
            task.SendTime = now;
            task.ProductType = (int)ProductTypeEnum.VoiceConfig;
            List<SendTmpModel> list = new List<SendTmpModel>();
            for (int i = 0; i < _phones.Count; i++)
            {
                SendTmpModel m = new SendTmpModel();
                m.Mobile = _phones[i];
                m.Content = _contents[i];
                m.AddTime = now;
                m.SendTime = now;
                m.ProductType = (int)ProductTypeEnum.VoiceConfig;
                m.Count = 1;
                m.SMSCount = 1;
                list.Add(m);
            }
            SendTmpBLL bll = new SendTmpBLL();
            int n = bll.Add(task, list);
            // Add returning 0 counts as failure: the form stays open and Queued stays false, so
            // the user can retry or cancel.
            if (n == 0)
            {
                MessageBox.Show("提交失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Queued = true;
            if (updateProgressEvent != null)
            {
                updateProgressEvent(bll.GetSendTmpCount());
            }
            if (UpdateUserBalanceEvent != null)
            {
                // This handler gets the count n that Add returned, whereas updateProgressEvent
                // gets the total pending count read back from the store.
                UpdateUserBalanceEvent(n);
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
            this.lblCount = new Label();
            this.dgvData = new DataGridView();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            this.panelMainTool.Size = new Size(556, 29);
            this.lblMainMini.Location = new Point(493, 0);
            this.lblMainClose.Location = new Point(527, 0);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(14, 40);
            this.Controls.Add(this.lblCount);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.Location = new Point(14, 60);
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.Size = new Size(530, 320);
            this.dgvData.Columns.Add("Mobile", "号码");
            this.dgvData.Columns.Add("Content", "内容");
            this.dgvData.Columns[0].Width = 110;
            this.dgvData.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Controls.Add(this.dgvData);
            this.btnSend = NewButton("确定发送", 372, 392, 76);
            this.btnCancel = NewButton("取消", 462, 392, 76);
            // 
            // VoiceConfigSendView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(558, 432);
            this.ForeColor = Color.FromArgb(80, 80, 80);
            this.Name = "VoiceConfigSendView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "发送预览";
            this.Load += new EventHandler(this.VoiceConfigSendView_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
