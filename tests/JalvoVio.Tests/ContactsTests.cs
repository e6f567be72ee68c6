/*
 * Drives the contact forms as a user would, but without a mouse. Private controls are reached
 * through reflection with Get, and private click handlers are invoked with Call. Pump runs the
 * Windows message loop until a form has filled its controls. Each test opens a form, sets fields
 * and fires a handler, then checks both the events the form raised and what AddressBLL reads back
 * from the database. A fresh database per test keeps counts such as Assert.Single exact.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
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
    /// The contacts jobs through the page and the dialogs it opens, under X (xvfb-run).
    /// </summary>
    public class ContactsTests
    {
        /// <summary>
        /// Initializers run in declaration order, so the fresh database exists before the
        /// AddressBLL below is created; xUnit repeats both for every test.
        /// </summary>
        private readonly string dir = TestDb.Fresh();
        private readonly AddressBLL bll = new AddressBLL();

        /// <summary>
        /// Looks up a public or private instance field by name; "as T" yields null for a field of
        /// another type, while a wrong name makes GetField return null and the GetValue call throw.
        /// </summary>
        private static T Get<T>(object o, string name) where T : class
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o) as T;
        }

        /// <summary>
        /// Only non-public instance methods are found, which fits the forms' event handlers; an
        /// exception thrown by the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Processes pending window messages until done() holds or ten seconds pass; it does not
        /// fail on timeout, so the assertion that follows reports the problem.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
            }
        }

        private int AddContact(string name, string mobile, int groupId)
        {
            return bll.Add(new AddressBookModel { Surname = name, Mobile = mobile, GroupId = groupId });
        }

        [Fact]
        public void AddContactsSavesIntoANewlyTypedGroupAndTellsThePage()
        {
            List<string[]> trees = new List<string[]>(), rows = new List<string[]>();
            int jumped = -1;
            // "0" with a null contact opens the form for a new contact.
            AddContacts frm = new AddContacts("0", null);
            frm.AddTreeEvent += s => trees.Add(s);
            frm.AddRowEvent += s => rows.Add(s);
            frm.JumpGroupEvent += g => jumped = g;
            frm.Show();
            // A group name that is not in the list makes the form create that group on submit.
            Get<ComboBox>(frm, "cbxGroup").Text = "朋友";
            Get<TextBox>(frm, "tbName").Text = "张三";
            Get<TextBox>(frm, "tbMobile").Text = "13900000001";
            Get<TextBox>(frm, "tbCompany").Text = "某公司";
            // Handlers get a null sender and empty event arguments.
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);

            AddressGroupModel group = Assert.Single(bll.GetAllGroup());
            // The tree event carries the new group's id and name.
            Assert.Equal(new[] { group.Id.ToString(), "朋友" }, Assert.Single(trees));
            AddressBookModel saved = Assert.Single(bll.GetList(group.Id));
            // The new-row cells are id, an empty cell, name, mobile, company, then three empty
            // cells.
            Assert.Equal(new[] { saved.Id.ToString(), "", "张三", "13900000001", "某公司", "", "", "" }, Assert.Single(rows));
            Assert.Equal(group.Id, jumped);
            // After a successful submit the form hides itself.
            Assert.False(frm.Visible);
        }

        [Fact]
        public void EditedContactIsSavedAndItsRowCellsComeBackInGridOrder()
        {
            int id = AddContact("李四", "13900000002", 0);
            string[] cells = null;
            // Passing the loaded contact opens the form with its fields filled, as the name check
            // shows.
            AddContacts frm = new AddContacts("0", bll.Get(id));
            frm.ModifyRowEvent += s => cells = s;
            frm.Show();
            Assert.Equal("李四", Get<TextBox>(frm, "tbName").Text);
            Get<TextBox>(frm, "tbMemo").Text = "老同学";
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);

            Assert.Equal("老同学", bll.Get(id).Memo);
            // For an edit the cells are id, name, mobile, three empty cells and memo; unlike the
            // added row, no empty cell follows the id.
            Assert.Equal(new[] { id.ToString(), "李四", "13900000002", "", "", "", "老同学" }, cells);
        }

        [Fact]
        public void NewGroupDialogAddsTheGroupAndTellsTheTree()
        {
            string[] node = null;
            AddressNewGroup frm = new AddressNewGroup();
            frm.AddTreeEvent += s => node = s;
            frm.Show();
            Get<TextBox>(frm, "tbGroupName").Text = "同事";
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);

            AddressGroupModel group = Assert.Single(bll.GetAllGroup());
            Assert.Equal(new[] { group.Id.ToString(), "同事" }, node);
        }

        [Fact]
        public void ImportDialogReadsTheSheetAndImportsTheMappedColumnsIntoTheChosenGroup()
        {
            int groupId = bll.AddGroup("客户");
            string file = Workbook.Write(Path.Combine(dir, "book.xlsx"), "名单", new[] {
                new[] { "姓名", "手机", "备注" },
                new[] { "王五", "13700000001", "甲" },
                new[] { "赵六", "13700000002", "乙" } });
            string shown = null;
            bool refreshed = false;
            AddressImport frm = new AddressImport();
            frm.ShowDialogEvent += s => shown = s;
            frm.TempVoidNoparamEvent += () => refreshed = true;
            frm.Show();
            AddressImportStep1 step1 = Get<AddressImportStep1>(frm, "step1");
            ComboBox groups = Get<ComboBox>(step1, "cbxGroup");
            // The group list is filled after Show returns, so the test waits for two entries
            // before picking index 1, the group added above.
            Pump(() => groups.Items.Count == 2);
            Get<TextBox>(step1, "tbFile").Text = file;
            // The sheet list is filled by hand; the trailing $ is how OleDb names a worksheet.
            Get<ComboBox>(step1, "cbxSheet").Items.Add("名单$");
            Get<ComboBox>(step1, "cbxSheet").SelectedIndex = 0;
            groups.SelectedIndex = 1;
            Call(frm, "btnNext_Click", null, EventArgs.Empty);

            DataGridViewRowCollection map = Get<AddressImportStep2>(frm, "step2").FieldRows;
            // Each mapping row holds a checkbox in cell 0, the sheet column in cell 1 and the
            // target field in cell 2.
            Assert.Equal(new[] { "姓名", "手机", "备注" }, map.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            map[0].Cells[0].Value = true;
            map[0].Cells[2].Value = "Surname";
            map[1].Cells[0].Value = true;
            // The mobile column is mapped to the label 手机号码 rather than a field name like Surname,
            // and the mobiles are still imported below.
            map[1].Cells[2].Value = "手机号码";
            // Row 2 is left unticked, so its Memo mapping is ignored and the imported contacts
            // have an empty memo.
            map[2].Cells[2].Value = "Memo";
            Call(frm, "btnImport_Click", null, EventArgs.Empty);

            Assert.Equal("成功导入2条联系人", shown);
            // Besides the message counting two imports, the form raises its no-argument event.
            Assert.True(refreshed);
            List<AddressBookModel> imported = bll.GetList(groupId);
            Assert.Equal(new[] { "13700000001,王五,", "13700000002,赵六," },
                imported.Select(m => m.Mobile + "," + m.Surname + "," + m.Memo).OrderBy(s => s));
        }

        [Fact]
        public void ImportMappingInitListsEachColumnAndEachFieldOnce()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("姓名");
            dt.Columns.Add("手机");
            AddressImportStep2 step2 = new AddressImportStep2();
            step2.Init(dt);
            step2.Show();
            // Init builds one mapping row per table column, in column order.
            Assert.Equal(new[] { "姓名", "手机" }, step2.FieldRows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            // The target-field drop-down offers as many items as GetFiled returns.
            Assert.Equal(bll.GetFiled().Count, Get<DataGridViewComboBoxColumn>(step2, "CDB").Items.Count);
            step2.Close();
        }

        [Fact]
        public void ImportTakesOnlyRowsWithANumberAndWritesDatesAsYearMonthDay()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("名字");
            dt.Columns.Add("号码");
            dt.Columns.Add("生日", typeof(DateTime));
            dt.Rows.Add("甲", "13600000001", new DateTime(1990, 5, 12));
            // A mobile made only of a space counts as missing, so this row is skipped.
            dt.Rows.Add("乙", " ", new DateTime(1991, 1, 1));
            dt.Rows.Add("丙", "13600000003", DBNull.Value);

            // Arguments are the table, target fields in order, the matching source columns, group
            // 0, and the column that must hold a number.
            int n = bll.Import(dt, "Surname,Mobile,Birthday", new List<string> { "名字", "号码", "生日" }, 0, "号码");

            Assert.Equal(2, n);
            // Birthdays are stored as yyyy-MM-dd and a DBNull birthday as empty; ordinal ordering
            // puts 丙 before 甲 by code point.
            Assert.Equal(new[] { "丙 ", "甲 1990-05-12" },
                bll.GetList(-1).Select(m => m.Surname + " " + m.Birthday).OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void BirthdayIsNearFromTodayForSixCalendarDaysAcrossMonthAndYearEnds()
        {
            // From 28 December the window runs through 3 January, today plus six days, so the
            // check has to wrap both month and year.
            DateTime today = new DateTime(2026, 12, 28);
            Assert.True(RemindBirthday.IsNear("1990-12-28", today));
            Assert.True(RemindBirthday.IsNear("1990-12-31", today));
            // A birthday one day past is not near.
            Assert.False(RemindBirthday.IsNear("1990-12-27", today));
            // Unpadded month and day are accepted too.
            Assert.True(RemindBirthday.IsNear("1990-1-2", today));
            Assert.True(RemindBirthday.IsNear("1990-01-03", today));
            Assert.False(RemindBirthday.IsNear("1990-01-04", today));
            // From 28 April, six days ahead is 4 May because April has 30 days; 5 May is one day
            // too far.
            Assert.True(RemindBirthday.IsNear("1990-05-04", new DateTime(2026, 4, 28)));
            Assert.False(RemindBirthday.IsNear("1990-05-05", new DateTime(2026, 4, 28)));
            // An empty birthday is never near.
            Assert.False(RemindBirthday.IsNear("", today));
        }

        [Fact]
        public void BirthdayReminderListsTheNearOnesAndDoesNotRemindThemAgain()
        {
            int near = AddContact("近", "13900000003", 0);
            // Setting the birthday to today through the DAL puts this contact inside the window;
            // the second contact has no birthday.
            new AddressBookDAL().Modify(new Dictionary<string, object> { { "Birthday", DateTime.Now.ToString("yyyy-MM-dd") } }, near, TestDb.User);
            AddContact("远", "13900000004", 0);
            RemindBirthday frm = new RemindBirthday(new LoginCheck().GetContacts());
            frm.Show();
            DataGridView grid = Get<DataGridView>(frm, "dgvData");
            Assert.Equal("近", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            frm.Close();

            // Once shown, the contact carries IsBirthdayWarn 1, which keeps it out of the next
            // reminder.
            Assert.Equal(1, bll.Get(near).IsBirthdayWarn);
            RemindBirthday again = new RemindBirthday(new LoginCheck().GetContacts());
            again.Show();
            Assert.Empty(Get<DataGridView>(again, "dgvData").Rows);
            again.Close();
        }

        [Fact]
        public void NextPageOfAllGroupsHoldsTheRestOfAllContacts()
        {
            // One grouped contact plus fifty ungrouped ones makes 51 under all groups, one more
            // than a page.
            int groupId = bll.AddGroup("组");
            AddContact("组员", "13900000099", groupId);
            for (int i = 0; i < 50; i++)
            {
                AddContact("人" + i, "139000001" + i.ToString("00"), 0);
            }
            Contacts page = new Contacts();
            page.Show();
            DataGridView grid = page.dgvData;
            // The first all-groups page shows 50 rows; the grouped contact, added first, is left
            // for page 2.
            Pump(() => grid.Rows.Count == 50);
            Call(page, "lbNextPage_Click", null, EventArgs.Empty);

            // Cells[2] holds the name.
            Assert.Equal("组员", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells[2].Value);
            page.Close();
        }

        [Fact]
        public void ContactsShownAgainAfterAnImportCoverEveryGroup()
        {
            AddContact("组员", "13900000099", bll.AddGroup("组"));
            AddContact("散户", "13900000098", 0);
            Contacts page = new Contacts();
            page.Show();
            DataGridView grid = page.dgvData;
            Pump(() => grid.Rows.Count == 2);
            // The reload must stay on all groups, so both the grouped and the ungrouped contact
            // remain listed.
            Call(page, "RefreshInitData");
            Assert.Equal(2, grid.Rows.Count);
            page.Close();
        }

        [Fact]
        public void GroupShownAfterASearchIsPagedWithoutTheSearchText()
        {
            int groupId = bll.AddGroup("组");
            // 51 contacts in one group: one full page of 50 and one left over.
            for (int i = 0; i < 51; i++)
            {
                AddContact("人" + i, "139000001" + i.ToString("00"), groupId);
            }
            Contacts page = new Contacts();
            page.Show();
            DataGridView grid = page.dgvData;
            Pump(() => grid.Rows.Count == 50);
            Get<TextBox>(page, "tbSearch").Text = "zz";
            Call(page, "btSearch_Click", null, EventArgs.Empty);
            // A search with no hits empties the grid.
            Assert.Empty(grid.Rows);
            // Group nodes sit under the "AllGroups" node, keyed by group id.
            TreeNode node = Get<TreeView>(page, "tvGroup").Nodes["AllGroups"].Nodes[groupId.ToString()];
            Call(page, "tvGroup_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            // The group click cleared the search box, so paging covers the whole group and page 2
            // shows the one remaining contact.
            Call(page, "lbNextPage_Click", null, EventArgs.Empty);

            Assert.Single(grid.Rows);
            Assert.Equal("", Get<TextBox>(page, "tbSearch").Text);
            page.Close();
        }

        [Fact]
        public void ContactPickerHandsBackAGroupsContactsAndSingleContactsAsMobileAndName()
        {
            int groupId = bll.AddGroup("家人");
            AddContact("爸爸", "13500000001", groupId);
            AddContact("妈妈", "13500000002", groupId);
            AddContact("同学", "13500000003", 0);
            List<string> chosen = null;
            ChooseContacts frm = new ChooseContacts();
            frm.AddDgvTxtEvent = l => chosen = l;
            frm.Show();
            TreeView tree = Get<TreeView>(frm, "tvGroup");
            ListView all = Get<ListView>(frm, "lvData");
            // Waits until the tree has its one group under "NdAll" and all three contacts are
            // listed.
            Pump(() => tree.Nodes["NdAll"].Nodes.Count == 1 && all.Items.Count == 3);

            tree.SelectedNode = tree.Nodes["NdAll"].Nodes[0];
            // With a tree node selected, the button adds the whole group as one entry.
            Call(frm, "btnToLeft_Click", null, EventArgs.Empty);
            tree.SelectedNode = null;
            // With no node selected, the selected list item is added instead.
            all.Items.Cast<ListViewItem>().Single(i => i.Text == "同学").Selected = true;
            Call(frm, "btnToLeft_Click", null, EventArgs.Empty);
            ListView picked = Get<ListView>(frm, "lvSelect");
            // One entry for the group and one for the single contact.
            Assert.Equal(2, picked.Items.Count);
            // Waits until the form's contact list is loaded, because the result below expands the
            // group entry into both of its members.
            Pump(() => Get<List<AddressBookModel>>(frm, "_abmList") != null);
            Call(frm, "btnOK_Click", null, EventArgs.Empty);

            // Each pick comes back as "mobile,name"; the group contributes both members.
            Assert.Equal(new[] { "13500000001,爸爸", "13500000002,妈妈", "13500000003,同学" }, chosen.OrderBy(s => s));

            chosen = null;
            ChooseContacts everyone = new ChooseContacts();
            everyone.AddDgvTxtEvent = l => chosen = l;
            everyone.Show();
            Pump(() => Get<List<AddressBookModel>>(everyone, "_abmList") != null);
            // Selecting the "NdAll" root adds every contact, three here.
            Get<TreeView>(everyone, "tvGroup").SelectedNode = Get<TreeView>(everyone, "tvGroup").Nodes["NdAll"];
            Call(everyone, "btnToLeft_Click", null, EventArgs.Empty);
            Call(everyone, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(3, chosen.Count);
        }

        [Fact]
        public void MoveDialogWithNoGroupToPickClosesWithoutMoving()
        {
            int id = AddContact("甲", "13500000009", 0);
            // The only group offered is 0, the contact's current group, so there is nothing else
            // to pick.
            AddressChangeGroup frm = new AddressChangeGroup(id.ToString(), new List<int> { 0 }, 0);
            frm.Show();
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            // Submitting disposes the form and leaves the contact where it was.
            Assert.True(frm.IsDisposed);
            Assert.Equal(0, bll.Get(id).GroupId);
        }

        [Fact]
        public void GroupRenameTakesNotTheHintAsTheNewName()
        {
            int groupId = bll.AddGroup("家人");
            bool renamed = false;
            UpdateAddressGroupName frm = new UpdateAddressGroupName(groupId.ToString(), "家人");
            frm.ModifyTreeNodeEvent += s => renamed = true;
            frm.Show();
            // Answer supplies OK to any message box shown during the submit, so the test is not
            // blocked by a modal dialog.
            using (TestDb.Answer(DialogResult.OK))
            {
                Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            }
            // Without a new name typed, no rename event fires and the stored name is unchanged.
            Assert.False(renamed);
            Assert.Equal("家人", bll.GetAllGroup().Single().GroupName);
            frm.Close();
        }

        [Fact]
        public void ContactPickerSearchFindsByNameOrNumberAndAPickCanBeTakenBack()
        {
            AddContact("张伟", "13500000011", 0);
            AddContact("李娜", "13500000012", 0);
            ChooseContacts frm = new ChooseContacts();
            frm.Show();
            ListView all = Get<ListView>(frm, "lvData");
            Get<TextBox>(frm, "tbSearch").Text = "0012";
            // The search runs on key-up of Enter; "0012" matches only the mobile 13500000012.
            Call(frm, "tbSearch_KeyUp", null, new KeyEventArgs(Keys.Enter));
            Assert.Equal("李娜", Assert.Single(all.Items.Cast<ListViewItem>()).Text);

            all.Items[0].Selected = true;
            Call(frm, "btnToLeft_Click", null, EventArgs.Empty);
            ListView picked = Get<ListView>(frm, "lvSelect");
            picked.Items[0].Selected = true;
            // Taking the selected pick back empties the chosen list.
            Call(frm, "btnToRight_Click", null, EventArgs.Empty);
            Assert.Empty(picked.Items);
            frm.Close();
        }

        [Fact]
        public void FilePickerListsWorkbooksOfAFolderAndHandsTheChosenOneOn()
        {
            string file = Workbook.Write(Path.Combine(dir, "list.xlsx"), "Sheet1", new[] { new[] { "a" } });
            // The argument lists the file extensions the picker shows.
            ChooseFiles frm = new ChooseFiles("xls,xlsx");
            frm.Show();
            TreeView tree = Get<TreeView>(frm, "treeView1");
            // The node key is the folder path, which the click handler lists.
            TreeNode folder = tree.Nodes.Add(dir, "folder");
            System.Drawing.Rectangle at = folder.Bounds;
            // The click point lies inside the node's bounds, so it counts as a click on that node.
            Call(frm, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(folder, MouseButtons.Left, 1, at.X + 1, at.Y + 1));
            // Files are added under the folder node, keyed by their full path.
            TreeNode book = folder.Nodes[file];
            Assert.NotNull(book);
            tree.SelectedNode = book;
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);

            // Submitting stores the chosen path in GlobalModel.ImportFileName.
            Assert.Equal(file, GlobalModel.ImportFileName);
        }
    }
}
