/*
 * Shows the outbound-call templates in a grid and their groups in a tree, and lets the user
 * search, add, edit, delete and regroup both. On load, the group list is fetched on a thread-pool
 * thread through delegate BeginInvoke. Its callback fills the tree and then starts the fetch for
 * all templates, so group names can be resolved when the grid rows are built. Each fetch returns
 * through an Add method that marshals onto the UI thread with Invoke, and each is bracketed by
 * loadData(true) and loadData(false). The _groupList cache is shared by every grid fill, and the
 * group edits keep it in step with the tree without reloading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// Borderless, maximised form whose only non-UI state is the group cache and the label text
    /// saved before a rename.
    /// </summary>
    public class VoiceConfigureTemplate : Form
    {
        /// <summary>
        /// Optional busy indicator hook, which may be null. Callers pass true when a fetch starts
        /// and false when its callback finishes, and the false call runs on the worker thread that
        /// completed the fetch.
        /// </summary>
        public LoadDataDelegate loadData;
        /// <summary>
        /// Group cache used by GetGroupName to turn a row's GroupId into a name. GetAllGroups
        /// replaces it on a worker thread, AddNewG appends to it, ChangeNewG and
        /// tvGroup_AfterLabelEdit rename entries, and DeleteGroup_Click removes them.
        /// </summary>
        List<model.TemplateGroupModel> _groupList = new List<model.TemplateGroupModel>();
        /// <summary>
        /// Node text saved when a double-click starts a rename, so tvGroup_AfterLabelEdit can skip
        /// the Modify call when the label is unchanged.
        /// </summary>
        private string oldGrouptxt = "";

        public VoiceConfigureTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also re-run after the add and modify dialogs close, which reloads the groups and then
        /// the full template list.
        /// </summary>
        private void ConfigureTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                if(loadData!=null)
                    loadData(true);

                DataGridViewCellStyle selectedStyle = new DataGridViewCellStyle()
                {
                    ForeColor = Color.FromArgb(0, 80, 80, 80),
                    BackColor = Color.White
                };
 
                // All five headers share one style object, so changing it later restyles them all.
                foreach (DataGridViewColumn item in dgvData.Columns)
                {
                    item.HeaderCell.Style = selectedStyle;
                }

                // Indexes 2, 3 and 4 follow the AddRange order in InitializeComponent: AddTime,
                // GroupName and MessageColumStr. The last one gets the grid width minus the 300
                // used by the other two, so a 599-pixel grid leaves it 299.
                dgvData.Columns[2].Width = 150;
                dgvData.Columns[3].Width = 150;
                dgvData.Columns[4].Width = dgvData.Width - 300;

                dgvData.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

                // The delegate is passed as the async state so the callback can call EndInvoke on
                // the same instance.
                GetAllGroupsDelegate gagd = new GetAllGroupsDelegate(GetAllGroups);
                gagd.BeginInvoke(new AsyncCallback(GetAllGroupsCallBack), gagd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 加载分组数据
        public delegate List<model.TemplateGroupModel> GetAllGroupsDelegate();
        /// <summary>
        /// Runs on a thread-pool thread and sets _groupList before returning, so the cache is
        /// filled before the callback builds any grid rows.
        /// </summary>
        private List<model.TemplateGroupModel> GetAllGroups()
        {
            List<model.TemplateGroupModel> list = new List<model.TemplateGroupModel>();
            bll.TemplateBLL bll = new bll.TemplateBLL();
            list = bll.GetAllGroup(model.ProductTypeEnum.OutboundCall);
            _groupList = list;
            return list;
        }

        /// <summary>
        /// Runs on the thread-pool thread. EndInvoke rethrows any exception from GetAllGroups here.
        /// The tree is filled first, and then the all-templates fetch is started with a null event,
        /// which tvGroup_NodeMouseClick treats as a click on the root.
        /// </summary>
        private void GetAllGroupsCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllGroupsDelegate gagd = ir.AsyncState as GetAllGroupsDelegate;
                List<model.TemplateGroupModel> list = new List<model.TemplateGroupModel>();
                list = gagd.EndInvoke(ir);
                AddAllGroups(list);
                if (loadData != null)
                {
                    loadData(false);
                }
                tvGroup_NodeMouseClick(null, null);
            }
        }

        /// <summary>
        /// Node keys are group Ids as strings, and "0" is the ungrouped node. Later handlers
        /// int.Parse these keys and pass them to the business layer. Invoke blocks the worker until
        /// the UI thread has run the update.
        /// </summary>
        void AddAllGroups(List<model.TemplateGroupModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<model.TemplateGroupModel>> act = x => AddAllGroups(x);
                this.Invoke(act, list);
            }
            else
            {
                // When model.GlobalModel.KeepTemplateGroupTree is set, this load leaves the tree as
                // it is and clears the flag, so the tree is rebuilt only on the load after that.
                if (!model.GlobalModel.KeepTemplateGroupTree)
                {
                    // Only the root's children are rebuilt. The root itself comes from
                    // InitializeComponent and is never removed.
                    tvGroup.Nodes["AllGroups"].Nodes.Clear();
                    tvGroup.Nodes["AllGroups"].Nodes.Add("0", "未分组");
                    if (list != null && list.Count > 0)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            tvGroup.Nodes["AllGroups"].Nodes.Add(list[i].Id.ToString(), list[i].GroupName);
                        }
                    }

                    tvGroup.ExpandAll();
                }
                else
                { 
                    model.GlobalModel.KeepTemplateGroupTree =false;
                }
            }
        }
        #endregion

        #region 显示全部短语
        /// <summary>
        /// The node Name selects what is fetched. "AllGroups", or a null event, fetches every
        /// template; any other name is parsed as a group Id, so clicking node "0" fetches the
        /// ungrouped templates.
        /// </summary>
        private void tvGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            string id = "AllGroups";
            if (e != null)
                id = e.Node.Name;
            if (id != "AllGroups")
            {
                GetTemplatesDelegate gtemd = new GetTemplatesDelegate(GetTemplates);
                // Convert.ToInt32 throws on a key that is not numeric, so only the root may have a
                // non-numeric key.
                gtemd.BeginInvoke(Convert.ToInt32(id),new AsyncCallback(GetTemplatesCallBack), gtemd);
                if (loadData != null)
                    loadData(true);
            }
            else
            {
                GetAllDelegate gtemd = new GetAllDelegate(GetAll);
                gtemd.BeginInvoke(new AsyncCallback(GetAllCallBack), gtemd);
                if (loadData != null)
                    loadData(true);
            }
        }

        public delegate List<model.TemplateModel> GetAllDelegate();
        /// <summary>
        /// Runs on a thread-pool thread and reads every outbound-call template.
        /// </summary>
        private List<model.TemplateModel> GetAll()
        {
            bll.TemplateBLL bll = new bll.TemplateBLL();
            List<model.TemplateModel> list = new List<model.TemplateModel>();
            list = bll.GetAll(model.ProductTypeEnum.OutboundCall);
            return list;
        }

        /// <summary>
        /// Same completion pattern as the group callback: EndInvoke, marshal the rows, then clear
        /// the busy hook.
        /// </summary>
        private void GetAllCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllDelegate deleGetAll = ir.AsyncState as GetAllDelegate;
                List<model.TemplateModel> lstTemplate = new List<model.TemplateModel>();
                lstTemplate = deleGetAll.EndInvoke(ir);
                AddAll(lstTemplate);
                if (loadData != null)
                    loadData(false);
            }
        }

        /// <summary>
        /// Cell order matches the columns ID, Ccontent, AddTime, GroupName and MessageColumStr. The
        /// first two are hidden, and ID feeds the delete, move and modify handlers. Rows are
        /// cleared before the fill, so a null or empty list leaves an empty grid.
        /// </summary>
        private void AddAll(List<model.TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<model.TemplateModel>> act = x => AddAll(x);
                this.Invoke(act, list);
            }
            else
            {
                dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, GetGroupName(list[i].GroupId), list[i].ColumnStr);
                    }
                }
            }
        }

        /// <summary>
        /// Id 0 maps to the ungrouped label. Any other Id is looked up linearly in _groupList, and
        /// an Id missing from the cache, or a cache not yet loaded, yields an empty string. For
        /// example, a group deleted from the tree still in a shown row gives "".
        /// </summary>
        private string GetGroupName(int id)
        {
            if (id == 0)
            {
                return "未分组";
            }
            else
            {
                if (this._groupList != null)
                {
                    foreach (model.TemplateGroupModel t in this._groupList)
                    {
                        if (t.Id == id)
                        {
                            return t.GroupName;
                        }
                    }
                }
                return "";
            }
        }

        public delegate List<model.TemplateModel> GetTemplatesDelegate(int id);
        /// <summary>
        /// Runs on a thread-pool thread and reads the templates of one group.
        /// </summary>
        private List<model.TemplateModel> GetTemplates(int id)
        {
            bll.TemplateBLL bll = new bll.TemplateBLL();
            List<model.TemplateModel> list = new List<model.TemplateModel>();
            list = bll.GetByGroupId(id, model.ProductTypeEnum.OutboundCall);
            return list;
        }

        private void GetTemplatesCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetTemplatesDelegate gtd = ir.AsyncState as GetTemplatesDelegate;
                List<model.TemplateModel> list = new List<model.TemplateModel>();
                list = gtd.EndInvoke(ir);
                AddTemplates(list);
                if (loadData != null)
                    loadData(false);
            }
        }

        /// <summary>
        /// Every row comes from one group Id, so the name is resolved once from the first item
        /// instead of per row.
        /// </summary>
        void AddTemplates(List<model.TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<model.TemplateModel>> act = x => AddTemplates(x);
                this.Invoke(act, list);
            }
            else
            {
                dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    string groupName = GetGroupName(list[0].GroupId);
                    for (int i = 0; i < list.Count; i++)
                    {
                        dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, groupName, list[i].ColumnStr);
                    }
                }
            }
        }

        #endregion

        #region 搜索
        /// <summary>
        /// Enter also triggers this, since btSearch is the form's AcceptButton. The text is trimmed
        /// before the search.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            GetByContentDelegate gbcd = new GetByContentDelegate(GetByContent);
            gbcd.BeginInvoke(tbCon.Text.Trim(), new AsyncCallback(GetByContentCallBack), gbcd);
            if (loadData != null)
                loadData(true);
        }
        public delegate List<model.TemplateModel> GetByContentDelegate(string content);
        /// <summary>
        /// Unlike the other fetches, GetByText is given no product type.
        /// </summary>
        private List<model.TemplateModel> GetByContent(string content)
        {
            bll.TemplateBLL bll = new bll.TemplateBLL();
            List<model.TemplateModel> list = new List<model.TemplateModel>();
            list = bll.GetByText(content);
            return list;
        }

        private void GetByContentCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetByContentDelegate gtd = ir.AsyncState as GetByContentDelegate;
                List<model.TemplateModel> list = new List<model.TemplateModel>();
                list = gtd.EndInvoke(ir);
                AddContent(list);
                if (loadData != null)
                    loadData(false);
            }
        }

        /// <summary>
        /// Fills the grid with search results, using the same marshalling and column order as
        /// AddAll.
        /// </summary>
        void AddContent(List<model.TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<model.TemplateModel>> act = x => AddContent(x);
                this.Invoke(act, list);
            }
            else
            {
                dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, GetGroupName(list[i].GroupId), list[i].ColumnStr);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Draws a 1-pixel solid border in the grid-line colour on all four sides. panel2 is
        /// 601x623 and holds the 599x621 grid at (1,1), which leaves exactly one pixel of frame on
        /// each side.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel2.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 分组操作

        /// <summary>
        /// The dialog reports a created group through AddNewG, so the tree and cache are updated
        /// without reloading.
        /// </summary>
        private void AddNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                AddNewConfigureGroup form = new AddNewConfigureGroup(model.ProductTypeEnum.OutboundCall);
                form.addGroup = new AddNewConfigureGroup.AddGroup(AddNewG);
                form.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The key must be an integer string. It becomes both the node key and the cached Id, so
        /// int.Parse throws on anything else.
        /// </summary>
        public void AddNewG(string groupName, string key)
        {
            tvGroup.Nodes["AllGroups"].Nodes.Add(key, groupName);

            model.TemplateGroupModel tem = new model.TemplateGroupModel();
            tem.Id = int.Parse(key);
            tem.GroupName = groupName;
            tem.ProductType = 2;
            _groupList.Add(tem);

            tvGroup.ExpandAll();
        }



        /// <summary>
        /// Called back by the rename dialog opened from UpdateGroup_Click, and acts on
        /// tvGroup.SelectedNode. The node shows the new text before Modify runs, and Modify's
        /// result decides only whether the cache and grid are updated.
        /// </summary>
        public void ChangeNewG(string groupName)
        {
            string oldName = tvGroup.SelectedNode.Text;
            tvGroup.SelectedNode.Text = groupName;

            bll.TemplateGroupBLL bll = new bll.TemplateGroupBLL();
            int id = int.Parse(tvGroup.SelectedNode.Name);
            bool b = bll.Modify(id, groupName);
            if (!b)
            {
                MessageBox.Show("修改分组名失败!", "提示", MessageBoxButtons.OK);
            }
            else {
                foreach (model.TemplateGroupModel ss in this._groupList)
                {
                    if (ss.Id == id)
                    {
                        ss.GroupName = groupName;
                        break;
                    }
                }

                // Grid rows store the group name, not its Id, so rows are matched by the node's
                // old text.
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (Equals(dgvData.Rows[i].Cells["GroupName"].Value, oldName))
                        dgvData.Rows[i].Cells["GroupName"].Value = groupName;
                }
            }
        }

        /// <summary>
        /// The root and the ungrouped node are refused by their displayed text. A confirmed delete
        /// calls TemplateGroupBLL.Delete, and only on success updates the cache, calls MoveGroup
        /// with target 0 and the deleted key, and removes the node.
        /// </summary>
        private void DeleteGroup_Click(object sender, EventArgs e)
        {
            string text = tvGroup.SelectedNode.Text;
            if (text.Contains("全部分组") || text.Equals("未分组"))
            {
                MessageBox.Show("不能删除此组!", "提示", MessageBoxButtons.OK);
                return;
            }
            string info = string.Format("确定要删除【{0}】组吗？", text);
            if (MessageBox.Show(info, "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                string id = tvGroup.SelectedNode.Name;
                bll.TemplateGroupBLL bll = new bll.TemplateGroupBLL();
                int i = int.Parse(id);
                bool b = bll.Delete(i);
                if (b)
                {
                    foreach (model.TemplateGroupModel ss in this._groupList)
                    {
                        if (ss.Id == i)
                        {
                            this._groupList.Remove(ss);
                            // The break is needed because removing from a List during foreach
                            // makes the next iteration throw.
                            break;
                        }
                    }

                    bll.TemplateBLL tbll = new bll.TemplateBLL();
                    bool move = tbll.MoveGroup(0, id);
                    tvGroup.SelectedNode.Remove();
                }
            }
        }

        /// <summary>
        /// Opens the rename dialog with the selected node's key as the group Id. The dialog then
        /// calls ChangeNewG.
        /// </summary>
        private void UpdateGroup_Click(object sender, EventArgs e)
        {
            string text = tvGroup.SelectedNode.Text;
            if (text != null)
            {
                if (!text.Contains("全部分组") && !text.Equals("未分组"))
                {
                    AddNewConfigureGroup form = new AddNewConfigureGroup(1, int.Parse(tvGroup.SelectedNode.Name));
                    form.changeGroup = new AddNewConfigureGroup.ChangeGroup(ChangeNewG);
                    form.ShowDialog();
                }
                else
                {
                    MessageBox.Show("此组名不能修改!", "提示", MessageBoxButtons.OK);
                }
            }
        }
        #endregion

        #region 短语操作

        /// <summary>
        /// Deletes the selected grid rows by the value in cell 0, the hidden ID column. One row
        /// uses Delete, and several rows use DeleteMore with a comma-joined list. On failure, a
        /// message is shown and the grid is left unchanged.
        /// </summary>
        private void DeleteContext_Click(object sender, EventArgs e)
        {
            bll.TemplateBLL bll = new bll.TemplateBLL();
            if (dgvData.SelectedRows.Count > 0)
            {
                if (dgvData.SelectedRows.Count == 1)
                {
                    bool b = bll.Delete(int.Parse(dgvData.SelectedRows[0].Cells[0].Value.ToString()));
                    if (!b)
                    {
                        MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        dgvData.Rows.RemoveAt(dgvData.SelectedRows[0].Index);
                    }
                }
                else if (dgvData.SelectedRows.Count > 1)
                {
                    // The empty check keeps a leading comma out: three rows with Ids 3, 7 and 9
                    // build "3,7,9".
                    string ids = "";
                    for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                    {
                        if (ids.Equals(""))
                            ids = dgvData.SelectedRows[i].Cells[0].Value.ToString();
                        else
                            ids = ids + "," + dgvData.SelectedRows[i].Cells[0].Value.ToString();
                    }
                    if (!ids.Equals(""))
                    {
                        bool b = bll.DeleteMore(ids);
                        if (!b)
                        {
                            MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK);
                            return;
                        }
                        else
                        {
                            // Removing a row shrinks SelectedRows, so the loop counts down from
                            // the last entry. For three selected rows, it removes SelectedRows[2],
                            // then [1], then [0], and each index stays valid.
                            int k = dgvData.SelectedRows.Count;
                            for (int i = k; i > 0; i--)
                            {
                                dgvData.Rows.RemoveAt(dgvData.SelectedRows[i - 1].Index);
                            }
                        }
                    }
                }
            }
        }

        //转移分组
        private void ChangeGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeConfigureGroup form = new ChangeConfigureGroup();
                // groupName is read after the dialog closes. An empty value means no target was
                // chosen, and nothing moves.
                form.ShowDialog();
                if (form.groupName == "") return;

                bll.TemplateGroupBLL tgBLL = new bll.TemplateGroupBLL();
                bll.TemplateBLL tBLL = new bll.TemplateBLL();
                // The target group's Id is looked up by the name chosen in the dialog, and the
                // rows are moved with MoveGroups.
                if (dgvData.SelectedRows.Count > 0)
                {
                    if (dgvData.SelectedRows.Count == 1)
                    {
                        model.TemplateGroupModel tModel = new model.TemplateGroupModel();
                        if (form.groupName == "") return;
                        tModel = tgBLL.Get(form.groupName, model.ProductTypeEnum.OutboundCall);


                        // Cell 0 holds the template Id, passed as a string.
                        bool b = tBLL.MoveGroups(tModel.Id, dgvData.SelectedRows[0].Cells[0].Value.ToString());
                        if (!b)
                        {
                            MessageBox.Show("转移分组失败!", "提示", MessageBoxButtons.OK);
                            return;
                        }
                        else
                        {
                            // When one group is shown, the moved row no longer belongs to it and
                            // is dropped. Under the root, or with no selection, the grid is
                            // refetched so the group column shows the new name.
                            if (tvGroup.SelectedNode != null)
                            {
                                if (!tvGroup.SelectedNode.Text.Contains("全部分组"))
                                {
                                    dgvData.Rows.RemoveAt(dgvData.SelectedRows[0].Index);
                                }
                                else
                                {
                                    tvGroup_NodeMouseClick(null, null);
                                }
                            }
                            else
                            {
                                tvGroup_NodeMouseClick(null, null);
                            }
                        }
                    }
                    else if (dgvData.SelectedRows.Count > 1)
                    {
                        string ids = "";
                        // Ids are comma-joined the same way as in DeleteContext_Click.
                        for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                        {
                            if (ids.Equals(""))
                                ids = dgvData.SelectedRows[i].Cells[0].Value.ToString();
                            else
                                ids = ids + "," + dgvData.SelectedRows[i].Cells[0].Value.ToString();
                        }

                        if (!ids.Equals(""))
                        {
                            model.TemplateGroupModel tModel = new model.TemplateGroupModel();
                            bool b = false;
                            int k = dgvData.SelectedRows.Count;
                            for (int i = k; i > 0; i--)
                            { 
                                tModel = tgBLL.Get(form.groupName, model.ProductTypeEnum.OutboundCall);
                                b = tBLL.MoveGroups(tModel.Id, ids);
                                if (tvGroup.SelectedNode != null)
                                {
                                    if (!tvGroup.SelectedNode.Text.Contains("全部分组"))
                                    {
                                        // Rows are removed from the last selected entry down, as
                                        // in DeleteContext_Click, so each SelectedRows index stays
                                        // valid.
                                        dgvData.Rows.RemoveAt(dgvData.SelectedRows[i - 1].Index);
                                    }
                                    else
                                    {
                                        tvGroup_NodeMouseClick(null, null);
                                    }
                                }
                                else
                                {
                                    tvGroup_NodeMouseClick(null, null);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现错误，错误信息：" + ex.Message, "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Passes the selected node's key as the group Id, which is empty when nothing is selected
        /// and "AllGroups" for the root. The form reloads when the modal dialog closes.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            string groupId = tvGroup.SelectedNode == null ? "" : tvGroup.SelectedNode.Name;
            AddConfigureTem addConfigureTem = new AddConfigureTem(model.ProductTypeEnum.OutboundCall,groupId,0);
            addConfigureTem.ShowDialog();
            ConfigureTemplate_Load(sender, e);
        }

        private void ModifyContent_Click(object sender, EventArgs e)
        {
            // Uses the row holding the current cell, looked up through the ID column, rather than
            // SelectedRows.
            int id = int.Parse(dgvData.Rows[dgvData.CurrentCell.RowIndex].Cells["ID"].Value.ToString());
            AddConfigureTem ctam = new AddConfigureTem(model.ProductTypeEnum.OutboundCall, id, 1);
            ctam.ShowDialog();
            ConfigureTemplate_Load(sender, e);
        }
        #endregion

        #region 鼠标右键选择
        /// <summary>
        /// Moves the selection to the node under the pointer, so the tree's context menu acts on
        /// the node that was clicked, including on a right-click.
        /// </summary>
        private void tvGroup_MouseClick(object sender, MouseEventArgs e)
        {
            TreeView tv = sender as TreeView;
            TreeNode tn = tv.GetNodeAt(e.Location);
            if (tn != null)
            {
                tvGroup.SelectedNode = tn;
            }
        }

        /// <summary>
        /// A right-click on a row outside the selection replaces the selection with that row. A
        /// right-click inside a multi-row selection keeps it, so the context menu acts on every
        /// selected row. Header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex > -1)
                {
                    if (!dgvData.Rows[e.RowIndex].Selected)
                    {
                        dgvData.ClearSelection();
                        dgvData.Rows[e.RowIndex].Selected = true;
                    }
                }
            }
        }
        #endregion

        #region 事件
        private void dgvData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on the header row (RowIndex -1) opens nothing.
            if (e.RowIndex > -1) ModifyContent_Click(sender, e);
        }

        /// <summary>
        /// The root and the ungrouped node cannot be renamed. For other nodes, the current text is
        /// saved in oldGrouptxt before the edit starts.
        /// </summary>
        private void tvGroup_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!e.Node.Name.Equals("AllGroups") && !e.Node.Name.Equals("0"))
            {
                oldGrouptxt = e.Node.Text;
                e.Node.BeginEdit();
            }
        }

        private void tvGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // LabelEdit also lets F2 or a slow click start an edit; the root and the ungrouped
            // node keep their names, as in the double-click handler.
            if (e.Node.Name.Equals("AllGroups") || e.Node.Name.Equals("0"))
            {
                e.CancelEdit = true;
                return;
            }
            string newName = e.Label;
            // A null or empty label saves nothing.
            if (!string.IsNullOrEmpty(newName))
            {
                if (!newName.Equals(oldGrouptxt))
                {
                    bll.TemplateGroupBLL bll = new bll.TemplateGroupBLL();
                    // The node key is the group Id.
                    int id = int.Parse(e.Node.Name);
                    bool b = bll.Modify(id, newName);
                    if (b)
                    {
                        foreach (model.TemplateGroupModel ss in this._groupList)
                        {
                            if (ss.Id == id)
                            {
                                ss.GroupName = newName;
                                break;
                            }
                        }

                        // Until the edit ends, the node still shows its old name.
                        for (int i = 0; i < dgvData.Rows.Count; i++)
                        {
                            if (Equals(dgvData.Rows[i].Cells["GroupName"].Value, e.Node.Text))
                                dgvData.Rows[i].Cells["GroupName"].Value = newName;
                        }
                    }
                    else
                    {
                        MessageBox.Show("修改分组名失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #endregion

        #region 窗体控件

        /// <summary>
        /// Public, like tvGroup, so code outside the form can reach the grid.
        /// </summary>
        public DataGridView dgvData;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Ccontent;
        private DataGridViewTextBoxColumn AddTime;
        private DataGridViewTextBoxColumn MessageColumStr;



        /// <summary>
        /// Builds a tree whose only node is the "AllGroups" root, and a full-row-select grid of
        /// five columns with ID and Ccontent hidden. The grid gets the template context menu and
        /// the tree gets the group menu, and the top panel holds the search box and the search and
        /// add buttons. It also wires every handler, including Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("全部分组");
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ccontent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageColumStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChangeGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteContext = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyContent = new System.Windows.Forms.ToolStripMenuItem();
            this.tvGroup = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btAdd = new ButtonEx();
            this.btSearch = new ButtonEx();
            this.tbCon = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvData.ColumnHeadersHeight = 25;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Ccontent,
            this.AddTime,
            this.GroupName,
            this.MessageColumStr});
            this.dgvData.ContextMenuStrip = this.contextMenuStrip2;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.dgvData.Location = new System.Drawing.Point(1, 1);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.RowTemplate.Height = 25;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(599, 621);
            this.dgvData.TabIndex = 4;
            this.dgvData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDown);
            this.dgvData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDoubleClick);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            this.ID.Width = 5;
            // 
            // Ccontent
            // 
            this.Ccontent.HeaderText = "content";
            this.Ccontent.Name = "Ccontent";
            this.Ccontent.Visible = false;
            // 
            // AddTime
            // 
            this.AddTime.HeaderText = "添加时间";
            this.AddTime.Name = "AddTime";
            this.AddTime.ReadOnly = true;
            this.AddTime.Width = 153;
            // 
            // GroupName
            // 
            this.GroupName.HeaderText = "分组";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.Width = 129;
            // 
            // MessageColumStr
            // 
            this.MessageColumStr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MessageColumStr.HeaderText = "短语内容";
            this.MessageColumStr.Name = "MessageColumStr";
            this.MessageColumStr.ReadOnly = true;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChangeGroup,
            this.DeleteContext,
            this.ModifyContent});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 70);
            // 
            // ChangeGroup
            // 
            this.ChangeGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.ChangeGroup.Name = "ChangeGroup";
            this.ChangeGroup.Size = new System.Drawing.Size(118, 22);
            this.ChangeGroup.Text = "转移分组";
            this.ChangeGroup.Click += new System.EventHandler(this.ChangeGroup_Click);
            // 
            // DeleteContext
            // 
            this.DeleteContext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.DeleteContext.Name = "DeleteContext";
            this.DeleteContext.Size = new System.Drawing.Size(118, 22);
            this.DeleteContext.Text = "删除";
            this.DeleteContext.Click += new System.EventHandler(this.DeleteContext_Click);
            // 
            // ModifyContent
            // 
            this.ModifyContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.ModifyContent.Name = "ModifyContent";
            this.ModifyContent.Size = new System.Drawing.Size(118, 22);
            this.ModifyContent.Text = "修改";
            this.ModifyContent.Click += new System.EventHandler(this.ModifyContent_Click);
            // 
            // tvGroup
            // 
            this.tvGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvGroup.ContextMenuStrip = this.contextMenuStrip1;
            this.tvGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tvGroup.ItemHeight = 25;
            this.tvGroup.LabelEdit = true;
            this.tvGroup.Location = new System.Drawing.Point(3, 42);
            this.tvGroup.Name = "tvGroup";
            treeNode1.Name = "AllGroups";
            treeNode1.Text = "全部分组";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGroup.Size = new System.Drawing.Size(171, 623);
            this.tvGroup.TabIndex = 3;
            this.tvGroup.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroup_NodeMouseDoubleClick);
            this.tvGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvGroup_MouseClick);
            this.tvGroup.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvGroup_AfterLabelEdit);
            this.tvGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroup_NodeMouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNewGroup,
            this.DeleteGroup,
            this.UpdateGroup});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(131, 70);
            // 
            // AddNewGroup
            // 
            this.AddNewGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.AddNewGroup.Name = "AddNewGroup";
            this.AddNewGroup.Size = new System.Drawing.Size(130, 22);
            this.AddNewGroup.Text = "新增分组";
            this.AddNewGroup.Click += new System.EventHandler(this.AddNewGroup_Click);
            // 
            // DeleteGroup
            // 
            this.DeleteGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.DeleteGroup.Name = "DeleteGroup";
            this.DeleteGroup.Size = new System.Drawing.Size(130, 22);
            this.DeleteGroup.Text = "删除分组";
            this.DeleteGroup.Click += new System.EventHandler(this.DeleteGroup_Click);
            // 
            // UpdateGroup
            // 
            this.UpdateGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.UpdateGroup.Name = "UpdateGroup";
            this.UpdateGroup.Size = new System.Drawing.Size(130, 22);
            this.UpdateGroup.Text = "修改分组名";
            this.UpdateGroup.Click += new System.EventHandler(this.UpdateGroup_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btAdd);
            this.panel1.Controls.Add(this.btSearch);
            this.panel1.Controls.Add(this.tbCon);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 38);
            this.panel1.TabIndex = 21;
            // 
            // btAdd
            // 
            this.btAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btAdd.Location = new System.Drawing.Point(543, 7);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(46, 25);
            this.btAdd.TabIndex = 14;
            this.btAdd.Text = "新增";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btSearch
            // 
            this.btSearch.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btSearch.Location = new System.Drawing.Point(465, 7);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(46, 25);
            this.btSearch.TabIndex = 13;
            this.btSearch.Text = "查询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // tbCon
            // 
            this.tbCon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tbCon.Location = new System.Drawing.Point(10, 9);
            this.tbCon.Name = "tbCon";
            this.tbCon.Size = new System.Drawing.Size(447, 21);
            this.tbCon.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.dgvData);
            this.panel2.Location = new System.Drawing.Point(179, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(601, 623);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // VoiceConfigureTemplate
            // 
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 675);
            this.Controls.Add(this.tvGroup);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("SimSun", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoiceConfigureTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "常用短语";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ConfigureTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Public tree whose child keys are group Ids under the single root.
        /// </summary>
        public TreeView tvGroup;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem AddNewGroup;
        private ToolStripMenuItem DeleteGroup;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem ChangeGroup;
        private ToolStripMenuItem DeleteContext;
        private Panel panel1;
        private TextBox tbCon;
        private ToolStripMenuItem ModifyContent;
        private ButtonEx btSearch;
        private ButtonEx btAdd;
        private Panel panel2;
        private ToolStripMenuItem UpdateGroup;

        #endregion

        //协助定义,非窗体部分代码如下：
        #region 委托处理

        public delegate void LoadDataDelegate(bool startLoadData);
        /// <summary>
        /// Grid column that the rename handlers find by the name "GroupName".
        /// </summary>
        private DataGridViewTextBoxColumn GroupName;
        #endregion
    }
}
