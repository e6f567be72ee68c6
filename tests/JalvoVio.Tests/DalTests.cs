/*
 * Exercises the data-access classes directly against a fresh database. It covers contacts with
 * paging and per-user scoping, contact groups, phrases, templates, stored parameters, received
 * messages and send records. Most tests write with Add, fetch the new id through GetId, then read,
 * modify and delete by that id, so each method is checked against the results of the others. The
 * last test goes past the DAL and reads the table through SqlHelper to check the stored columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using dal;
using model;
using Xunit;

namespace JalvoVio.Tests
{
    public class DalTests
    {
        /// <summary>
        /// xUnit runs this for each test, so every test starts from the fresh database.
        /// </summary>
        public DalTests()
        {
            TestDb.Fresh();
        }

        /// <summary>
        /// The user defaults to the test user; the fixed birthday is one of the values asserted on
        /// reading back.
        /// </summary>
        private static AddressBookModel Contact(string name, int groupId, string user = TestDb.User)
        {
            return new AddressBookModel { UserId = user, GroupId = groupId, Surname = name, Sex = "男", Birthday = "1990-05-06", Mobile = "13900000000", AddTime = DateTime.Now };
        }

        [Fact]
        public void ContactIsAddedEditedFoundAndDeleted()
        {
            AddressBookDAL dal = new AddressBookDAL();
            Assert.True(dal.Add(Contact("张三", 0)));
            // GetId returns the id of the row just inserted, so tests call it straight after Add.
            int id = dal.GetId();
            AddressBookModel m = dal.Get(id, TestDb.User);
            Assert.Equal("张三", m.Surname);
            Assert.Equal("1990-05-06", m.Birthday);
            Assert.Equal(0, m.IsBirthdayWarn);

            m.Surname = "李四";
            m.GroupId = 3;
            Assert.True(dal.Modify(m));
            // UpdateBirthdayShow sets the contact's IsBirthdayWarn to 1.
            Assert.True(dal.UpdateBirthdayShow(TestDb.User, id));
            m = dal.Get(id, TestDb.User);
            Assert.Equal("李四", m.Surname);
            Assert.Equal(1, m.IsBirthdayWarn);
            Assert.Single(dal.GetList(3, TestDb.User));
            // GetAllByCondition takes a raw SQL condition.
            Assert.Single(dal.GetAllByCondition("Surname like '%李%'"));

            Assert.True(dal.Delete(id, TestDb.User));
            // Get returns null for an id whose row is gone.
            Assert.Null(dal.Get(id, TestDb.User));
        }

        [Fact]
        public void ContactsOfAGroupPageWithoutRepeatOrLoss()
        {
            AddressBookDAL dal = new AddressBookDAL();
            for (int i = 0; i < 101; i++)
            {
                // Even i go to group 5 and odd i to group 6: i from 0 to 100 gives 51 contacts in
                // group 5 and 50 in group 6.
                dal.Add(Contact("c" + i, i % 2 == 0 ? 5 : 6));
            }
            string condition = "GroupId=5 and UserId='" + TestDb.User + "'";
            List<int> seen = new List<int>();
            for (int page = 1; page <= 2; page++)
            {
                // 51 rows at 50 per page make 2 pages, the second holding one row; count and page
                // count are the same on both pages.
                DataPageModel p = dal.SelectPage(50, page, condition);
                Assert.Equal(51, p.RecordCount);
                Assert.Equal(2, p.PageCount);
                seen.AddRange(p.DataList.Cast<AddressBookModel>().Select(c => c.Id));
            }
            Assert.Equal(51, seen.Count);
            Assert.Equal(51, seen.Distinct().Count());
            // Pages come in descending id order, with no row repeated or missed across the page
            // boundary.
            Assert.Equal(seen.OrderByDescending(x => x), seen);

            List<int> all = new List<int>();
            for (int page = 1; page <= 3; page++)
            {
                // An empty condition pages all 101 rows as 50, 50 and 1.
                all.AddRange(dal.SelectPage(50, page, "").DataList.Cast<AddressBookModel>().Select(c => c.Id));
            }
            Assert.Equal(101, all.Count);
            Assert.Equal(101, all.Distinct().Count());

            List<int> other = new List<int>();
            for (int page = 1; page <= 2; page++)
            {
                // GetPageList, given the order field and direction, must yield the same sequence
                // as SelectPage.
                other.AddRange(dal.GetPageList(condition, "Id", "Desc", 50, page).DataList.Cast<AddressBookModel>().Select(c => c.Id));
            }
            Assert.Equal(seen, other);
        }

        [Fact]
        public void ContactsAreScopedToTheirUser()
        {
            AddressBookDAL dal = new AddressBookDAL();
            dal.Add(Contact("mine", 0));
            // The third argument sets another user id; GetId then returns that contact's id.
            dal.Add(Contact("theirs", 0, "13900000000"));
            int theirs = dal.GetId();
            Assert.Single(dal.GetAll(TestDb.User));
            // Reads and deletes under the test user cannot reach another user's contact, and both
            // deletes report false.
            Assert.Null(dal.Get(theirs, TestDb.User));
            Assert.False(dal.Delete(theirs, TestDb.User));
            Assert.False(dal.DeleteMore(theirs.ToString(), TestDb.User));
        }

        [Fact]
        public void ContactGroupsAreAddedRenamedFoundAndDeleted()
        {
            AddressGroupDAL dal = new AddressGroupDAL();
            Assert.True(dal.Add(new AddressGroupModel { UserId = TestDb.User, GroupName = "Friends" }));
            int id = dal.GetId();
            Assert.True(dal.Modify(new AddressGroupModel { Id = id, UserId = TestDb.User, GroupName = "同事" }));
            Assert.Equal(id, dal.Get("同事", TestDb.User).Id);
            Assert.Equal("同事", dal.GetAll(TestDb.User).Single().GroupName);
            // Lookup by name is filtered by user, so another user gets null.
            Assert.Null(dal.Get("同事", "someone else"));
            Assert.True(dal.Delete(id));
            Assert.Empty(dal.GetAll(TestDb.User));
        }

        [Fact]
        public void PhrasesAndPhraseGroupsAreKept()
        {
            PhraseGroupDAL groups = new PhraseGroupDAL();
            Assert.True(groups.Add(new PhraseGroupModel { UserId = TestDb.User, GroupName = "Greetings" }));
            int groupId = groups.GetId();
            // Lookup with a name in different letter case still finds the group.
            Assert.Equal(groupId, groups.Get("greetings").Id);
            Assert.True(groups.Modify(new PhraseGroupModel { Id = groupId, UserId = TestDb.User, GroupName = "问候" }));
            Assert.Equal("问候", groups.GetAll(TestDb.User).Single().GroupName);

            PhraseDAL dal = new PhraseDAL();
            Assert.True(dal.Add(new PhraseModel { UserId = TestDb.User, GroupId = groupId, Content = "您好", AddTime = DateTime.Now }));
            int first = dal.GetId();
            dal.Add(new PhraseModel { UserId = TestDb.User, GroupId = 0, Content = "再见", AddTime = DateTime.Now });
            int second = dal.GetId();
            // Only the first phrase is in the group; the second is in group 0.
            Assert.Equal(1, dal.GetCount(groupId, TestDb.User));

            PhraseModel p = dal.Get(first);
            p.Content = "早上好";
            p.GroupId = 0;
            Assert.True(dal.Modify(p));
            // After the edit, both phrases sit in group 0.
            Assert.Equal(2, dal.GetByCondition("GroupId=0").Count);
            Assert.Equal("早上好", dal.Get(first).Content);
            DateTime added = new DateTime(2026, 12, 1, 8, 30, 0);
            // The dictionary overloads set just the named columns; one takes an id, the other a
            // SQL condition.
            Assert.True(dal.Modify(new Dictionary<string, object> { { "AddTime", added } }, second));
            Assert.True(dal.Modify(new Dictionary<string, object> { { "AddTime", added.AddDays(1) } }, "Id=" + first));
            // AddTime reads back equal to the value written, down to the second.
            Assert.Equal(added, dal.Get(second).AddTime);
            Assert.Equal(added.AddDays(1), dal.Get(first).AddTime);

            Assert.True(dal.Delete(first));
            Assert.True(dal.DeleteMore(second.ToString()));
            // "1=1" matches every row, so the empty result shows both deletes worked.
            Assert.Empty(dal.GetByCondition("1=1"));
            Assert.True(groups.DeleteMore(groupId.ToString(), TestDb.User));
        }

        [Fact]
        public void TemplatesAndTemplateGroupsAreKept()
        {
            TemplateGroupDAL groups = new TemplateGroupDAL();
            Assert.True(groups.Add(new TemplateGroupModel { ProductType = (int)ProductTypeEnum.OutboundCall, GroupName = "通知" }));
            // Template groups are found by product type and name.
            TemplateGroupModel g = groups.Get((int)ProductTypeEnum.OutboundCall, "通知");
            Assert.True(groups.Modify(g.Id, "提醒"));
            Assert.Equal("提醒", groups.Get(g.Id).GroupName);

            TemplateDAL dal = new TemplateDAL();
            DateTime added = new DateTime(2026, 12, 1, 8, 30, 0);
            // Product type 9 is used for both writing and reading, so the lookups below filter by
            // it.
            Assert.True(dal.Add(new TemplateModel { GroupId = g.Id, Content = "<b>x</b>", ColumnStr = "【姓名】", ProductType = 9, AddTime = added }));
            TemplateModel t = dal.GetByGroupId(g.Id, 9).Single();
            // The add time reads back unchanged.
            Assert.Equal(added, t.AddTime);
            t.Content = "y";
            Assert.True(dal.Modify(t));
            Assert.Equal("y", dal.Get(t.Id).Content);
            Assert.Single(dal.GetAll(9));
            Assert.True(dal.DeleteMore(t.Id.ToString()));
            Assert.True(groups.Delete(g.Id));
            Assert.Empty(groups.GetAll());
        }

        [Fact]
        public void ParametersAreReadFromTheShippedRow()
        {
            // Resetting SendDelay first shows that GetParams loads a positive value from the
            // stored row rather than leaving an earlier one.
            GlobalModel.SendDelay = 0;
            Assert.True(new SParamsDAL().GetParams());
            Assert.True(GlobalModel.SendDelay > 0);
            // The version is written, then GetParams reloads it into GlobalModel.Version.
            Assert.True(new SParamsDAL().UpdateVersion("2.0"));
            new SParamsDAL().GetParams();
            Assert.Equal("2.0", GlobalModel.Version);
        }

        [Fact]
        public void ReceivedMessagesAreKeptPagedAndDeleted()
        {
            SmsRecvDAL dal = new SmsRecvDAL();
            for (int i = 0; i < 3; i++)
            {
                Assert.True(dal.Add(new SmsRecvModel { UserId = TestDb.User, SendNum = "1390000000" + i, RecvTime = DateTime.Now, Content = "回复" + i, IsNew = 1, AddTime = DateTime.Now }));
            }
            // Three rows at two per page: in descending id order page 2 holds only the first one
            // added, in ascending order only the last.
            DataPageModel page = dal.GetPageList("UserId='" + TestDb.User + "'", "Id", "Desc", 2, 2);
            SmsRecvModel oldest = page.DataList.Cast<SmsRecvModel>().Single();
            Assert.Equal("回复0", oldest.Content);
            Assert.Equal("回复2", dal.GetPageList("UserId='" + TestDb.User + "'", "Id", "Asc", 2, 2).DataList.Cast<SmsRecvModel>().Single().Content);
            oldest.IsNew = 0;
            Assert.True(dal.Modify(oldest));
            Assert.Equal(0, dal.Get(oldest.Id).IsNew);
            Assert.True(dal.Delete(oldest.Id));
            // The test takes the other two rows to have the next two ids after the oldest.
            Assert.True(dal.DeleteMore((oldest.Id + 1) + "," + (oldest.Id + 2)));
            // Empty condition and order still return a page; a record count of 0 shows all three
            // rows are gone.
            Assert.Equal(0, dal.GetPageList("", "", "", 10, 1).RecordCount);
        }

        [Fact]
        public void SendRecordIsWrittenAndReadBackThroughSqlHelper()
        {
            SendTmpModel m = new SendTmpModel { TaskId = 7, UserId = TestDb.User, Mobile = "13900000009", Content = "您好", AddTime = DateTime.Now, Msgid = "42", SubmitState = 1, ProductType = (int)ProductTypeEnum.VoiceConfig };
            Assert.True(new SendRecordsDAL().Add(m));
            // OleDb binds ? placeholders by position, so the parameter's name plays no part.
            using (var reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, "Select TaskId, Mobile, Msgid, ProductType From T_SendRecords Where UserId=?", new OleDbParameter("@UserId", TestDb.User)))
            {
                Assert.True(reader.Read());
                Assert.Equal(7, reader.GetInt32(0));
                Assert.Equal("13900000009", reader.GetString(1));
                Assert.Equal("42", reader.GetString(2));
                // The VoiceConfig value written into the model is stored as the number 11.
                Assert.Equal(11, reader.GetInt32(3));
            }
        }
    }
}
