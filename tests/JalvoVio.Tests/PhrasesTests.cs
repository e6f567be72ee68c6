/*
 * Drives the phrase-group and voice-template-group dialogs and pages against a fresh database,
 * checking that empty or blank names are refused by turning the text box red, that a taken name is
 * rejected, that the fixed root node keeps its label, and that in-place renames are saved.
 * Handlers are private, so they are invoked by reflection with a null sender and empty event
 * arguments. Message boxes raised along the way are dismissed by TestDb.Answer.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bll;
using model;
using Xunit;

namespace JalvoVio.Tests
{
    /// <summary>
    /// The phrase and voice template jobs through their pages and dialogs, under X (xvfb-run).
    /// </summary>
    public class PhrasesTests
    {
        private readonly PhraseBLL phrases = new PhraseBLL();

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from databases freshly
        /// made from the shipped scripts.
        /// </summary>
        public PhrasesTests()
        {
            TestDb.Fresh();
        }

        private static T Get<T>(object o, string name) where T : class
        {
            // Searches public as well as non-public instance fields.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o) as T;
        }

        /// <summary>
        /// Invokes a private instance method; the arguments must match its parameters in count and
        /// type.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void NewPhraseGroupIsAddedAndAnEmptyNameOnlyMarksTheBox()
        {
            string[] node = null;
            AddNewGroup frm = new AddNewGroup();
            frm.AddTreeEvent += s => node = s;
            frm.Show();
            TextBox name = Get<TextBox>(frm, "tbNewGroupName");
            name.Text = "";
            // Called directly rather than through the button, so no click event or focus change is
            // involved.
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            Assert.Equal(Color.Red, name.ForeColor);
            Assert.Empty(phrases.GetAllGroup());

            name.Text = "节日";
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            PhraseGroupModel group = Assert.Single(phrases.GetAllGroup());
            // The tree event carries the new group id as text and then the name.
            Assert.Equal(new[] { group.Id.ToString(), "节日" }, node);
            // Adding the same name again is expected to return 0 instead of a new id.
            Assert.Equal(0, phrases.AddGroup("节日"));
        }

        [Fact]
        public void TemplateGroupNameOfSpacesOnlyMarksTheBox()
        {
            // This constructor takes a product type; the rename dialog below is built with two
            // integers instead.
            AddNewConfigureGroup frm = new AddNewConfigureGroup(ProductTypeEnum.OutboundCall);
            frm.Show();
            TextBox name = Get<TextBox>(frm, "tbNewGroupName");
            // Only spaces must count as blank, so the name has to be trimmed before the check.
            name.Text = "   ";
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            Assert.Equal(Color.Red, name.ForeColor);
            Assert.Empty(new TemplateBLL().GetAllGroup(ProductTypeEnum.OutboundCall));
            frm.Close();
        }

        [Fact]
        public void TemplateGroupRenameRefusesATakenName()
        {
            TemplateGroupBLL groups = new TemplateGroupBLL();
            groups.Add(new TemplateGroupModel { GroupName = "甲", ProductType = (int)ProductTypeEnum.OutboundCall });
            groups.Add(new TemplateGroupModel { GroupName = "乙", ProductType = (int)ProductTypeEnum.OutboundCall });
            int id = groups.Get("乙", ProductTypeEnum.OutboundCall).Id;
            AddNewConfigureGroup frm = new AddNewConfigureGroup(1, id);
            frm.Show();
            Get<TextBox>(frm, "tbNewGroupName").Text = "甲";
            // The timer presses OK on the refusal box from inside its modal loop; disposing it at
            // the end of the block stops the answering.
            using (TestDb.Answer(DialogResult.OK))
            {
                Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            }
            Assert.Equal("乙", groups.Get(id).GroupName);
            frm.Close();
        }

        [Fact]
        public void TemplatePageKeepsTheFixedNodesAndOpensNoRowFromTheHeader()
        {
            VoiceConfigureTemplate page = new VoiceConfigureTemplate();
            page.Show();
            TreeView tree = Get<TreeView>(page, "tvGroup");
            MethodInfo afterEdit = typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance);
            // Starts an edit on the fixed root so a proposed label can be pushed through
            // OnAfterLabelEdit, which raises the page's AfterLabelEdit handler.
            tree.Nodes["AllGroups"].BeginEdit();
            afterEdit.Invoke(tree, new object[] { new NodeLabelEditEventArgs(tree.Nodes["AllGroups"], "x") });
            Assert.Equal("全部分组", tree.Nodes["AllGroups"].Text);
            // Row index -1 is the column header; the test passes as long as this double click
            // throws nothing.
            Call(page, "dgvData_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            page.Close();
        }

        [Fact]
        public void PhraseGroupRenameTakesNeitherTheHintNorBlanks()
        {
            int id = phrases.AddGroup("问候");
            UpdateGroupName frm = new UpdateGroupName(id.ToString(), "问候");
            frm.ModifyTreeNodeEvent += s => { };
            frm.Show();
            TextBox name = Get<TextBox>(frm, "tbNewGroupName");
            // First submits the text the box starts with, then blanks; neither may change the
            // stored name.
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            name.Text = "  ";
            Call(frm, "btSubmit_Click", null, EventArgs.Empty);
            Assert.Equal(Color.Red, name.ForeColor);
            Assert.Equal("问候", Assert.Single(phrases.GetAllGroup()).GroupName);
            frm.Close();
        }

        [Fact]
        public void PhraseGroupRenamedInPlaceIsSaved()
        {
            int id = phrases.AddGroup("问候");
            UsefulExpression page = new UsefulExpression();
            page.Show();
            TreeView tree = Get<TreeView>(page, "tvGroup");
            Stopwatch sw = Stopwatch.StartNew();
            // The tree fills in asynchronously, so this waits up to 10 seconds for the group's
            // node, which is keyed by the group id.
            while (tree.Nodes["AllGroups"].Nodes[id.ToString()] == null && sw.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
            }
            TreeNode node = tree.Nodes["AllGroups"].Nodes[id.ToString()];
            node.BeginEdit();
            // Delivers the new label as a finished edit would.
            typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new NodeLabelEditEventArgs(node, "祝福") });

            Assert.Equal("祝福", Assert.Single(phrases.GetAllGroup()).GroupName);
            Assert.Equal("祝福", node.Text);
            page.Close();
        }

        [Fact]
        public void TemplateEditorOpensWithoutABrowserEngineAndListsTheTemplateGroups()
        {
            TemplateGroupBLL groups = new TemplateGroupBLL();
            groups.Add(new TemplateGroupModel { GroupName = "外呼", ProductType = (int)ProductTypeEnum.OutboundCall });
            AddConfigureTem frm = new AddConfigureTem(ProductTypeEnum.OutboundCall, "0", 0);
            frm.Show();

            ComboBox list = Get<ComboBox>(frm, "cbGroupName");
            // A placeholder item comes first, then each template group of this product type.
            Assert.Equal(new[] { "==请选择==", "外呼" }, list.Items.Cast<ComboboxItem>().Select(i => i.Display));
            frm.Close();
        }
    }
}
