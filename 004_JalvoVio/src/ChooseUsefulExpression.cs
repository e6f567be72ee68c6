/*
 * Lets the user pick a saved phrase from a grid filtered by a group tree. On load, the groups are
 * fetched on a background thread through a delegate's BeginInvoke. The callback adds one tree node
 * per group, marshalling to the UI thread, and then shows every phrase. Clicking a node reloads
 * the grid for that group, and double-clicking a row raises WriteContentEvent with the phrase text
 * and closes the form.
 */
using model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bll;

namespace JalvoVio
{
    public partial class ChooseUsefulExpression : TopBaseForm
    {
        private IContainer components = null;
        private PhraseBLL bll = null;
        /// <summary>
        /// Flag, 0 or 1, set by AddTreeNode once it has inserted the "未分组" node.
        /// </summary>
        private int ungroupedNodeAdded = 0;
        /// <summary>
        /// AddTreeNode appends one entry per group, and the callback then replaces the whole list
        /// with the one returned by GetAllGroup.
        /// </summary>
        private List<PhraseGroupModel> groupList;
        private delegate List<PhraseGroupModel> GetAllGroupDelegate();


        public ChooseUsefulExpression()
        {
            bll = new PhraseBLL();
            // An empty handler keeps WriteContentEvent non-null, so the double-click handler can
            // raise it even when no caller has subscribed.
            this.WriteContentEvent += new MyDelegate.WriteContentHandler(delegate(string x) { });
            InitializeComponent();
        }

        private void UsefulExpression_Load(object sender, EventArgs e)
        {
            try
            {
                var headerStyle = new DataGridViewCellStyle();
                headerStyle.ForeColor = Color.FromArgb(0, 80, 80, 80);
                headerStyle.BackColor = Color.White;
                foreach (DataGridViewColumn col in dgvData.Columns)
                {
                    col.HeaderCell.Style = headerStyle;
                }
                dgvData.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                GetAllGroupDelegate d = new GetAllGroupDelegate(bll.GetAllGroup);
                // The delegate is passed as the async state so that the callback can call
                // EndInvoke on it.
                d.BeginInvoke(new AsyncCallback(GetAllGroupCallBack), d);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs on a worker thread, so the tree and grid updates it triggers are marshalled through
        /// Invoke inside AddTreeNode and FillData.
        /// </summary>
        private void GetAllGroupCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllGroupDelegate a = ir.AsyncState as GetAllGroupDelegate;
                List<PhraseGroupModel> groupList = a.EndInvoke(ir);
                if (groupList != null && groupList.Count > 0)
                {
                    foreach (PhraseGroupModel gm in groupList)
                    {
                        AddTreeNode(new string[] { gm.Id.ToString(), gm.GroupName });
                    }
                    this.groupList = groupList;
                }
                // Null event args leave groupId empty, the same as clicking the "全部分组" root,
                // so every phrase is shown at first, also when there is no group yet.
                treeView1_NodeMouseClick(null, null);
            }
        }

        /// <summary>
        /// str[0] is the group Id, used as the node key and parsed back to int, and str[1] is the
        /// label. For example, Id 7 named "Work" gives a node keyed "7".
        /// </summary>
        private void AddTreeNode(string[] str)
        {
            if (tvGroup.InvokeRequired)
            {
                tvGroup.Invoke(new Action<string[]>(x => AddTreeNode(x)), new object[] { str });
            }
            else
            {
                // ungroupedNodeAdded makes the "未分组" branch get added only once, ahead of the first
                // real group.
                if (ungroupedNodeAdded == 0)
                {
                    tvGroup.Nodes["AllGroups"].Nodes.Add("0", "未分组");
                    ungroupedNodeAdded = 1;
                }
                tvGroup.Nodes["AllGroups"].Nodes.Add(str[0], str[1]);
                tvGroup.ExpandAll();
                if (groupList == null)
                {
                    groupList = new List<PhraseGroupModel>();
                }
                var gm = new PhraseGroupModel();
                gm.GroupName = str[1];
                gm.Id = int.Parse(str[0]);
                groupList.Add(gm);
            }
        }

        private void LogContext_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header row, which holds no phrase.
            if (e.RowIndex > -1)
            {
                var content = dgvData.Rows[e.RowIndex].Cells[0].Value.ToString();
                WriteContentEvent(content);
                Close();
            }
        }


        public event MyDelegate.WriteContentHandler WriteContentEvent;



        //获取短语分组的Id
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The root maps to "" (all phrases), "未分组" maps to "0", and any other node maps to its
            // Name, which is its group Id. For example, the node keyed "7" gives "7".
            string groupId = "";
            try
            {
                if (e != null)
                    if (!e.Node.Text.Equals("全部分组"))
                        if (!e.Node.Text.Equals("未分组"))
                            groupId = e.Node.Name;
                        else
                            groupId = "0";

            }
            catch (Exception) { }
            var list = bll.GetByGroupId(groupId);
            FillData(list);
        }

        private void FillData(List<PhraseModel> list)
        {
            if (dgvData.InvokeRequired)
            {
                dgvData.Invoke(new Action<List<PhraseModel>>((x => FillData(x))), new object[] { list });
            }
            else
            {
                // Clearing first means switching groups replaces the rows instead of appending to
                // them.
                dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    foreach (PhraseModel pm in list)
                    {
                        dgvData.Rows.Add(pm.Content);
                    }
                }
            }
        }

        private void dgvData_Paint(object sender, PaintEventArgs e)
        {
            // The grid's own border is turned off, so a 1-pixel border in the grid-line colour is
            // drawn on each side.
            ControlPaint.DrawBorder(e.Graphics, dgvData.ClientRectangle,
            Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }
    }
}
