/*
 * Builds the main window with a fresh database and loaded parameters. It then checks that first
 * activation opens the default page, that each navigation label and the backup menu item put their
 * page alone in the content panel, and that the operation log page lists only the current
 * account's entries. Exceptions raised on the UI thread are collected through
 * Application.ThreadException, and several tests assert that none arrived. Private controls and
 * the send service are reached by reflection, and Dispose stops the service before disposing the
 * window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bll;
using dal;
using model;
using Xunit;

namespace JalvoVio.Tests
{
    /// <summary>
    /// The main window, built as Program.Main builds it, under X (xvfb-run).
    /// </summary>
    public class UiTests : IDisposable
    {
        private readonly Form3 form;
        /// <summary>
        /// Filled by OnError while messages are pumped; asserted empty at the end of tests that
        /// drive asynchronous loads.
        /// </summary>
        private readonly List<Exception> errors = new List<Exception>();

        public UiTests()
        {
            TestDb.Fresh();
            // Subscribed before the window is built, so exceptions thrown in its handlers while
            // this thread pumps are collected.
            Application.ThreadException += OnError;
            GlobalModel.UserId = TestDb.User;
            new SParamsDAL().GetParams();
            form = new Form3();
            form.Show();
        }

        public void Dispose()
        {
            Application.ThreadException -= OnError;
            // the service's events Invoke onto this thread, so it is stopped while this thread pumps
            System.Threading.Tasks.Task stop = System.Threading.Tasks.Task.Run(() => Field<sms.SendService>("ss").Stop());
            // Pumps until the stop task completes, for at most 10 seconds.
            WaitFor(() => stop.IsCompleted);
            form.Dispose();
        }

        private void OnError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            errors.Add(e.Exception);
        }

        private T Field<T>(string name) where T : class
        {
            // Reads a private field of Form3 from this test's window.
            return typeof(Form3).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) as T;
        }

        private void Raise(Control control, string method)
        {
            // Calls a protected On* method with empty event args, as the control does when the
            // event occurs.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void WaitFor(Func<bool> done, double seconds = 10)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Returns once the condition holds or the time runs out; with a condition that is
            // never true it simply pumps for the given seconds.
            while (!done() && sw.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void MainWindowShowsTheUserAndOpensTheDefaultPageOnFirstActivation()
        {
            // Raising activation directly triggers the first-activation work.
            Raise(form, "OnActivated");
            Panel content = Field<Panel>("pContext");
            WaitFor(() => content.Controls.OfType<SendTTS>().Any());
            Assert.Equal("当前用户:" + TestDb.User, Field<Label>("lbUserName").Text);
            Assert.IsType<SendTTS>(Assert.Single(content.Controls.Cast<Control>()));
            // the pending list reloads once a send: its handler is attached once
            sms.SendService ss = Field<sms.SendService>("ss");
            // The balance event being set is taken as the sign that the page has finished
            // attaching its handlers to the service.
            WaitFor(() => typeof(sms.SendService).GetField("UpdateUserBalanceEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ss) != null);
            Delegate rows = (Delegate)typeof(sms.SendService).GetField("DgvDelRowsEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ss);
            Assert.Single(rows.GetInvocationList());
            Assert.Empty(errors);
        }

        [Theory]
        [InlineData("label12", typeof(Contacts))]
        [InlineData("label29", typeof(UsefulExpression))]
        [InlineData("label18", typeof(VoiceConfigureTemplate))]
        [InlineData("lblConfigSendVoice", typeof(VoiceConfigSend))]
        [InlineData("label16", typeof(WaitRecord))]
        [InlineData("lblSendVoice", typeof(SendTTS))]
        [InlineData("lbTape", typeof(SendTape))]
        [InlineData("lblSendUrlSMS", typeof(SendUrlSMS))]
        [InlineData("label14", typeof(TaskList))]
        [InlineData("label15", typeof(IssuedRecord))]
        [InlineData("label17", typeof(ReceivedRecord))]
        [InlineData("label19", typeof(TimingRecord))]
        [InlineData("label20", typeof(OperationLog))]
        [InlineData("lblVoiceSendList", typeof(InWeb))]
        [InlineData("lblVoiceDayStats", typeof(InWeb))]
        public void NavLabelOpensItsPageInTheContentPanel(string label, Type page)
        {
            // Each data row names a label field and the page type it must show; two labels share
            // InWeb.
            Raise(Field<Label>(label), "OnClick");
            // pages load on pool threads and Invoke back onto this one
            WaitFor(() => false, 0.5);
            Panel content = Field<Panel>("pContext");
            // Exactly one control must remain, so no earlier page is left in the panel.
            Assert.IsType(page, Assert.Single(content.Controls.Cast<Control>()));
            Assert.True(content.Controls[0].Visible);
            Assert.Empty(errors);
        }

        [Fact]
        public void OperationLogPageListsTheAccountsLogNewestFirst()
        {
            LoginCheck log = new LoginCheck();
            // Two entries under the test account, then one under another account that must not be
            // listed.
            log.InsertOperateLog(new DateTime(2026, 12, 13, 9, 0, 0), "删除一条待发记录");
            log.InsertOperateLog(new DateTime(2026, 12, 13, 10, 0, 0), "批量取消2条待发短信");
            GlobalModel.UserId = "13800000002";
            log.InsertOperateLog(new DateTime(2026, 12, 13, 11, 0, 0), "别人的日志");
            GlobalModel.UserId = TestDb.User;
            Raise(Field<Label>("label20"), "OnClick");

            // The log grid is the page's first child.
            DataGridView grid = (DataGridView)Field<Panel>("pContext").Controls[0].Controls[0];
            // Newest first, time shown with seconds, and the other account's entry left out.
            Assert.Equal(new[] { "2026-12-13 10:00:00 批量取消2条待发短信", "2026-12-13 09:00:00 删除一条待发记录" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
        }

        [Fact]
        public void MoreMenuOpensDataBackupAsAPage()
        {
            // Data backup must open as a page in the content panel, not as a separate window.
            Field<ToolStripMenuItem>("toolStripMenuItem3").PerformClick();
            Assert.IsType<DataBackupRecovery>(Field<Panel>("pContext").Controls[0]);
        }
    }
}
