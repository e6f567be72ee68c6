/*
 * Covers the voice-configuration send path: the preview view that queues messages, the page that
 * reads numbers from a workbook sheet, the pending list, and the report of sent tasks. Each test
 * starts from a fresh database. Handlers are invoked by reflection, and the message loop is pumped
 * for up to 10 seconds while background loads finish. Queue contents are read back through
 * SendTmpBLL, and the report test runs a single send pass of the SMS service before opening the
 * report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bll;
using model;
using Xunit;

namespace JalvoVio.Tests
{
    /// <summary>
    /// The configured voice send and the send report, under X (xvfb-run).
    /// </summary>
    public class SendTests
    {
        public SendTests()
        {
            TestDb.Fresh();
        }

        private static T Get<T>(object o, string name) where T : class
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o) as T;
        }

        private static void Call(object o, string name)
        {
            // Every handler called here takes a sender and EventArgs; the sender is always null.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        private static void Pump(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void ConfirmedPreviewQueuesOneVoiceConfigTaskWithAMessageANumber()
        {
            int pending = -1, charged = -1;
            // Messages and numbers are paired by position: the first message goes to the first
            // number.
            VoiceConfigSendView view = new VoiceConfigSendView(new List<string> { "张三您好", "李四您好" }, new List<string> { "13800000011", "13800000012" });
            view.updateProgressEvent = n => pending = n;
            view.UpdateUserBalanceEvent = n => charged = n;
            view.Show();
            Assert.Equal(2, Get<DataGridView>(view, "dgvData").Rows.Count);
            // Send is invoked directly, so the outcome shows in Queued and in the two event
            // callbacks.
            Call(view, "btnSend_Click");

            Assert.True(view.Queued);
            // Both callbacks report 2, one per queued message.
            Assert.Equal(2, pending);
            Assert.Equal(2, charged);
            List<SendTmpModel> queued = new SendTmpBLL().GetTop(10);
            // Each queued row is rendered as number plus content and sorted, so queue order does
            // not matter.
            Assert.Equal(new[] { "13800000011 张三您好", "13800000012 李四您好" }, queued.Select(m => m.Mobile + " " + m.Content).OrderBy(s => s));
            Assert.All(queued, m => Assert.Equal((int)ProductTypeEnum.VoiceConfig, m.ProductType));
            // All rows share one task.
            Assert.Single(queued.Select(m => m.TaskId).Distinct());
        }

        [Fact]
        public void SheetChosenFromTheListShowsEveryRow()
        {
            // Writes a two-row workbook; the combo item below adds the "$" suffix that OLE DB uses
            // for worksheet table names.
            string file = Workbook.Write(System.IO.Path.Combine(TestDb.Fresh(), "book.xlsx"), "名单", new[] {
                new[] { "13800000011", "张三" },
                new[] { "13800000012", "李四" } });
            VoiceConfigSend page = new VoiceConfigSend();
            page.loadData = b => { };
            page.Show();
            DataGridView grid = Get<DataGridView>(page, "dataGridView1");
            // Sets the path label directly instead of going through a file dialog.
            Get<Label>(page, "lbFilePath").Text = file;
            ComboBox sheets = Get<ComboBox>(page, "comboBox1");
            sheets.Items.Add("名单$");
            sheets.SelectedIndex = 0;
            // Waits until the sheet combo is enabled again, which is taken as the end of the load.
            Pump(() => sheets.Enabled);
            // Cell 2 of each grid row holds the sheet's second column.
            Assert.Equal(new[] { "张三", "李四" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            page.Close();
        }

        [Fact]
        public void PreviewThatFailsLeavesThePageUsable()
        {
            VoiceConfigSend page = new VoiceConfigSend();
            page.loadData = b => { };
            page.Show();
            using (TestDb.Answer(DialogResult.OK))
            {
                // With no file imported the preview cannot succeed; the box it shows is answered
                // with OK.
                Call(page, "btPreview_Click");
            }
            // The import button must still be enabled after the failure.
            Assert.True(Get<Control>(page, "btImportFile").Enabled);
            page.Close();
        }

        [Fact]
        public void PendingListShowsWhenEachMessageIsDue()
        {
            DateTime due = new DateTime(2026, 12, 24, 9, 30, 0);
            new SendTmpBLL().Add(new TaskModel { Content = "通知", MobileCount = 1, SMSCount = 1, AddTime = DateTime.Now, SendTime = due },
                new List<SendTmpModel> { new SendTmpModel { Mobile = "13800000011", Content = "通知", AddTime = DateTime.Now, SendTime = due } });
            WaitRecord page = new WaitRecord(new sms.SendService());
            page.Show();
            // Starts the load; the pump below waits for the single row.
            page.InitialData();
            DataGridView grid = Get<DataGridView>(page, "LogContext");
            Pump(() => grid.Rows.Count == 1);
            // Column 7 holds the due time.
            Assert.Equal(due, Convert.ToDateTime(grid.Rows[0].Cells[7].Value));
            page.Close();
        }

        [Fact]
        public void CancelledPreviewQueuesNothing()
        {
            VoiceConfigSendView view = new VoiceConfigSendView(new List<string> { "您好" }, new List<string> { "13800000011" });
            view.Show();
            Call(view, "btnCancel_Click");

            Assert.False(view.Queued);
            // A count of 0 means the cancel added no row to the queue.
            Assert.Equal(0, new SendTmpBLL().GetSendTmpCount());
        }

        [Fact]
        public void ReportCountsEachTaskSentAndItsDateSearchFilters()
        {
            SendTmpBLL queue = new SendTmpBLL();
            // A two-message task, one of whose messages has an empty number.
            queue.Add(new TaskModel { Content = "通知", MobileCount = 2, SMSCount = 2, AddTime = DateTime.Now, SendTime = DateTime.Now, ProductType = (int)ProductTypeEnum.VoiceConfig },
                new List<SendTmpModel> {
                    new SendTmpModel { Mobile = "13800000011", Content = "通知", AddTime = DateTime.Now, SendTime = DateTime.Now },
                    new SendTmpModel { Mobile = "", Content = "通知", AddTime = DateTime.Now, SendTime = DateTime.Now } });
            // Runs a single send pass of the service over the queue.
            new sms.SendService().SendOnce();

            DataReport report = new DataReport();
            report.Show();
            DataGridView grid = Get<DataGridView>(report, "LogContext");
            Pump(() => grid.Rows.Count > 0);
            DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
            // Cells 2 to 5 should read the content, 2, 1 and 1 for this two-message task with one
            // blank number.
            Assert.Equal(new[] { "通知", "2", "1", "1" }, new[] { 2, 3, 4, 5 }.Select(i => Convert.ToString(row.Cells[i].Value)));

            // A range covering only the next day excludes the task added today.
            Get<DateTimePicker>(report, "StartDate").Value = DateTime.Today.AddDays(1);
            Get<DateTimePicker>(report, "EndDate").Value = DateTime.Today.AddDays(1).AddHours(23);
            Call(report, "btSearch_Click");
            Stopwatch sw = Stopwatch.StartNew();
            // An empty result leaves no row to wait for, so this pumps for a fixed second.
            while (sw.Elapsed.TotalSeconds < 1)
            {
                Application.DoEvents();
            }
            Assert.Empty(grid.Rows);
            report.Close();
        }
    }
}
