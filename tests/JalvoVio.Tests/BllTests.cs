/*
 * Exercises the business-layer classes against a database prepared by TestDb.Fresh. It covers
 * contacts and groups in AddressBLL, phrases in PhraseBLL, templates with their groups, the send
 * queue drained by SendService and reported through LoginCheck, Excel reading through
 * ExcelOptions, and keyword loading. Most tests write data through the same class they then query,
 * so each assertion checks a round trip from write to read. The queue tests share the Queue
 * helper, which stores one task and one queued message per mobile before SendService or SendTmpBLL
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using bll;
using model;
using sms;
using Xunit;

namespace JalvoVio.Tests
{
    public class BllTests
    {
        /// <summary>
        /// Folder returned by TestDb.Fresh; the workbook tests write their files into it.
        /// </summary>
        private readonly string dir;

        /// <summary>
        /// xUnit creates a new instance for every test, so the fresh setup runs once before each
        /// test and no data carries over; the Single and Empty asserts below depend on that.
        /// </summary>
        public BllTests()
        {
            dir = TestDb.Fresh();
        }

        [Fact]
        public void ContactAddedThroughAddressBllIsPagedSearchedMovedAndUngroupedWithItsGroup()
        {
            AddressBLL bll = new AddressBLL();
            int groupId = bll.AddGroup("同事");
            int id = bll.Add(new AddressBookModel { GroupId = groupId, Surname = "王五", Mobile = "13912345678" });
            Assert.True(id > 0);

            // Arguments are page size, page number, group id and search text; with an empty
            // search, the first page of the new group holds just the one contact.
            Assert.Equal(id, ((List<AddressBookModel>)bll.SelectPage(50, 1, groupId, "").DataList).Single().Id);
            // Group -1 searches across all groups, and "1234" matches inside the mobile
            // 13912345678; page 0 still returns the match.
            Assert.Single((List<AddressBookModel>)bll.SelectPage(50, 0, -1, "1234").DataList);
            // Group 0 holds ungrouped contacts, and this contact is in groupId, so the page is
            // empty.
            Assert.Empty((List<AddressBookModel>)bll.SelectPage(50, 1, 0, "").DataList);
            Assert.Single(bll.GetListByCondition("王"));

            int other = bll.AddGroup("朋友");
            Assert.True(bll.Move(id.ToString(), other));
            Assert.Single(bll.GetList(other));
            Assert.True(bll.DeleteGroup(other));
            // Deleting a group keeps its contacts and moves them to group 0.
            Assert.Equal(0, bll.Get(id).GroupId);
            Assert.Single(bll.GetList(0));
        }

        [Fact]
        public void ContactSearchPagesBeyondTheFirstPage()
        {
            AddressBLL bll = new AddressBLL();
            // Sixty matching contacts plus one that does not match, so RecordCount must count only
            // search hits.
            for (int i = 0; i < 60; i++)
            {
                bll.Add(new AddressBookModel { Surname = "张" + i, Mobile = "139" + i.ToString("D8") });
            }
            bll.Add(new AddressBookModel { Surname = "李", Mobile = "138" });
            // Page 2 at size 50: 60 hits minus the 50 on page 1 leaves 10 rows.
            DataPageModel second = bll.SelectPage(50, 2, -1, "张");
            Assert.Equal(60, second.RecordCount);
            Assert.Equal(10, second.DataList.Count);
        }

        [Fact]
        public void GroupNamesMustDifferAndTheErrorSaysWhy()
        {
            AddressBLL bll = new AddressBLL();
            int a = bll.AddGroup("家人");
            bll.AddGroup("同学");
            // A duplicate name is refused by returning 0 instead of a new id.
            Assert.Equal(0, bll.AddGroup("家人"));
            Assert.False(bll.ModifyGroupName(a.ToString(), "同学"));
            // ErrMsg carries the reason after a false result, so a caller reads it right after the
            // call.
            Assert.Equal("组名已存在!", bll.ErrMsg);
            Assert.True(bll.ModifyGroupName(a.ToString(), "亲戚"));
        }

        [Fact]
        public void PhraseMovedToAnotherGroupIsFoundThere()
        {
            PhraseBLL bll = new PhraseBLL();
            int greet = bll.AddGroup("问候");
            Assert.Equal(0, bll.AddGroup("问候"));
            // Even when AddGroup refuses a duplicate with 0, GroupId holds the id of the group
            // that already has that name.
            Assert.Equal(greet, bll.GroupId);
            int id = bll.AddPhrase(greet.ToString(), "节日快乐");
            int other = bll.AddGroup("祝福");

            // The target group comes first, then the phrase id, both as strings.
            Assert.True(bll.MoveGroup(other.ToString(), id.ToString()));
            Assert.Equal(id, bll.GetByGroupId(other.ToString()).Single().Id);
            Assert.Empty(bll.GetByGroupId(greet.ToString()));
            Assert.Single(bll.GetByText("快乐"));

            Assert.True(bll.ModifyPhrase(id, other.ToString(), "新年快乐"));
            Assert.False(bll.ModifyGroupName(other.ToString(), "问候"));
            Assert.True(bll.DeleteGroup(other));
            // As with contacts, deleting the group moved its phrase to group "0".
            Assert.Equal("新年快乐", bll.GetByGroupId("0").Single().Content);
            Assert.True(bll.Delete(id.ToString()));
            // An empty group id matches nothing once the only phrase is deleted.
            Assert.Empty(bll.GetByGroupId(""));
        }

        [Fact]
        public void TemplatesAreSearchedAndMovedBetweenGroups()
        {
            TemplateBLL bll = new TemplateBLL();
            TemplateGroupBLL groups = new TemplateGroupBLL();
            groups.Add(new TemplateGroupModel { ProductType = (int)ProductTypeEnum.OutboundCall, GroupName = "催缴" });
            int g = groups.Get("催缴", ProductTypeEnum.OutboundCall).Id;
            bll.Add(new TemplateModel { GroupId = g, Content = "您的话费余额不足", ColumnStr = "", ProductType = (int)ProductTypeEnum.OutboundCall, AddTime = DateTime.Now });
            bll.Add(new TemplateModel { GroupId = g, Content = "会议通知", ColumnStr = "", ProductType = (int)ProductTypeEnum.OutboundCall, AddTime = DateTime.Now });
            TemplateModel t = bll.GetByText("余额", ProductTypeEnum.OutboundCall).Single();

            // MoveGroups moves the listed template ids to group 0, leaving the other template in
            // g.
            Assert.True(bll.MoveGroups(0, t.Id.ToString()));
            Assert.Single(bll.GetByGroupId(g, ProductTypeEnum.OutboundCall));
            // MoveGroup moves every template still in group g to group 0, so both end up there.
            Assert.True(bll.MoveGroup(0, g.ToString()));
            Assert.Equal(2, bll.GetByGroupId(0, ProductTypeEnum.OutboundCall).Count);
            // DeleteMore takes the ids joined with commas.
            Assert.True(bll.DeleteMore(string.Join(",", bll.GetAll(ProductTypeEnum.OutboundCall).Select(x => x.Id))));
        }

        /// <summary>
        /// Every message shares the task's content; the empty-string mobile is still queued and
        /// counted, as the equality with mobiles.Length shows.
        /// </summary>
        private static void Queue(params string[] mobiles)
        {
            TaskModel task = new TaskModel { Content = "明天上午九点开会", MobileCount = mobiles.Length, AddTime = DateTime.Now, ProductType = (int)ProductTypeEnum.VoiceConfig };
            List<SendTmpModel> list = mobiles.Select(m => new SendTmpModel { Mobile = m, Content = "明天上午九点开会", AddTime = DateTime.Now, ProductType = (int)ProductTypeEnum.VoiceConfig }).ToList();
            Assert.Equal(mobiles.Length, new SendTmpBLL().Add(task, list));
        }

        [Fact]
        public void QueuedMessagesAreSentIntoTheRecordsAndLeaveTheQueue()
        {
            // The middle, empty mobile stays in the queue and yields a record with a different
            // submit state below.
            Queue("13900000001", "", "13900000003");
            int queued = new SendTmpBLL().GetSendTmpCount();
            SendService ss = new SendService();
            List<int> left = null;
            int progress = 0, balance = 0;
            // The handlers accumulate over the whole SendOnce call, so the totals checked below
            // cover every event raised.
            ss.DgvDelRowsEvent += ids => left = ids;
            ss.updateProgressEvent += n => progress += n;
            ss.UpdateUserBalanceEvent += n => balance += n;

            ss.SendOnce();

            Assert.Equal(3, queued);
            Assert.Equal(0, ss.GetQueueCount());
            Assert.Equal(3, left.Count);
            Assert.Equal(3, progress);
            // Across all events the balance changes by -1 in total.
            Assert.Equal(-1, balance);
            LoginCheck report = new LoginCheck();
            int task = int.Parse(report.GetTasksId().Single());
            List<SendRecordsModel> records = report.GetData(task);
            Assert.Equal(new[] { "13900000001", "", "13900000003" }, records.Select(r => r.Mobile));
            // Submit state 0 for the two numbers and 1 for the empty one; records come back in
            // queue order.
            Assert.Equal(new[] { 0, 1, 0 }, records.Select(r => r.SubmitState));
            Assert.False(string.IsNullOrEmpty(records[0].Msgid));
            // GetNum returns counts as strings; its first element is the task's record count.
            Assert.Equal("3", report.GetNum(task)[0]);
            Assert.Equal("明天上午九点开会", report.GetContent(task).Content);
        }

        [Fact]
        public void PausedServiceSendsNothingAndARestartReadsTheQueueAfresh()
        {
            Queue("13900000001", "13900000002");
            SendService ss = new SendService();
            // With IsSend false, SendOnce leaves the queue untouched.
            ss.IsSend = false;
            ss.SendOnce();
            Assert.Equal(2, ss.GetQueueCount());

            DataPageModel page = new LoginCheck().GetWaitRecord(1);
            // Item 0 of wait-record page 1 is taken as the newest queued message.
            int newest = ((List<SendTmpModel>)page.DataList)[0].Id;
            Assert.True(new LoginCheck().DeleteWaitRecord(newest));
            // InitData re-reads the queue, so the message deleted outside the service is not sent
            // and only one record results.
            ss.InitData();
            ss.IsSend = true;
            ss.SendOnce();
            Assert.Equal(0, ss.GetQueueCount());
            // A second delete of the same id reports false.
            Assert.False(new LoginCheck().DeleteWaitRecord(newest));
            Assert.Single(new LoginCheck().GetData(int.Parse(new LoginCheck().GetTasksId()[0])));
        }

        [Fact]
        public void QueueIsTakenOldestFirstContinuedOrCleared()
        {
            Queue("13900000001", "13900000002", "13900000003");
            SendTmpBLL bll = new SendTmpBLL();
            // GetTop returns the oldest entries first, in insertion order.
            Assert.Equal(new[] { "13900000001", "13900000002" }, bll.GetTop(2).Select(m => m.Mobile));
            // UpdateAddTime returns the number of queued rows it touched, all three here.
            Assert.Equal(3, bll.UpdateAddTime());
            bll.Clear();
            Assert.Equal(0, bll.GetSendTmpCount());
            Assert.Equal(0, new LoginCheck().GetWaitRecord(1).RecordCount);
        }

        [Fact]
        public void ReportCountsOnlyWhatWasSentWithinTheDates()
        {
            Queue("13900000001");
            new SendService().SendOnce();
            LoginCheck report = new LoginCheck();
            int task = int.Parse(report.GetTasksId().Single());
            // The range from today to tomorrow covers the send just made.
            Assert.Single(report.GetData(task, DateTime.Today, DateTime.Today.AddDays(1)));
            // A range ending yesterday counts none of today's sends, giving "0".
            Assert.Equal("0", report.GetNum(task, DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1))[0]);
            // An id with no task gives an empty list rather than an error.
            Assert.Empty(report.GetData(task + 1));
        }

        [Fact]
        public void WorkbookSheetReadsBackCellForCell()
        {
            string file = Workbook.Write(Path.Combine(dir, "numbers.xlsx"), "号码", new[] {
                new[] { "手机", "姓名" },
                new[] { "13900000001", "张三" },
                new[] { "13900000002", "李四" } });
            ExcelOptions excel = new ExcelOptions();
            string sheet = excel.GetExcelSheetNames(file).Single();

            // With "No" as the header flag, the first sheet row stays data, so three rows come
            // back with the header text in row 0.
            DataTable noHeader = excel.ReadExcelUseOleDb(file, "No", sheet).Tables[0];
            Assert.Equal(3, noHeader.Rows.Count);
            Assert.Equal("手机", noHeader.Rows[0][0]);
            Assert.Equal("李四", noHeader.Rows[2][1]);

            // "Yes" turns the first row into column names, leaving two data rows that are
            // addressed by header.
            DataTable header = excel.ReadExcelUseOleDb(file, "Yes", sheet).Tables[0];
            Assert.Equal("姓名", header.Columns[1].ColumnName);
            Assert.Equal("13900000001", header.Rows[0]["手机"]);
        }

        [Fact]
        public void MissingWorkbookGivesNoSheetsAndAnEmptyTable()
        {
            ExcelOptions excel = new ExcelOptions();
            // For a missing file the sheet list is null, while reading still returns a data set
            // holding one empty table.
            Assert.Null(excel.GetExcelSheetNames(Path.Combine(dir, "none.xlsx")));
            Assert.Equal(0, excel.ReadExcelUseOleDb(Path.Combine(dir, "none.xlsx"), "No", "Sheet1$").Tables[0].Rows.Count);
        }

        [Fact]
        public void KeyWordsAreReadFromTheProgramFolder()
        {
            // ReadKeyWords reads from the program's base folder, so the test writes the file there
            // and deletes it in finally to keep it away from other tests.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyWords.txt");
            File.WriteAllLines(file, new[] { "发票", "", " 代开 " });
            try
            {
                new bll.FileOptions().ReadKeyWords();
                // Blank lines are dropped and surrounding spaces trimmed; KeyWords is static and
                // holds the result after the call.
                Assert.Equal(new[] { "发票", "代开" }, bll.FileOptions.KeyWords);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
