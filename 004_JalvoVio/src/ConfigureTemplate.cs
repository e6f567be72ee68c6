/*
 * Lets the user manage the message templates of the NormalSms product type, sorted into groups
 * shown in a tree. On load, the groups are fetched on a worker thread and cached in _groupList.
 * Their callback rebuilds the tree under the "AllGroups" root, always with an ungrouped node keyed
 * "0" first, and then starts the fetch of every template. Clicking a node or searching runs a
 * backend query the same way: BeginInvoke on a delegate, EndInvoke in its callback, and Invoke
 * back to the UI thread to refill the grid. Grid rows take their group name from the _groupList
 * cache. Adding, renaming and deleting groups update the backend, the tree and that cache
 * together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    public partial class ConfigureTemplate : Form
    {
        /// <summary>
        /// Replaced as a whole by GetAllGroups on a worker thread and read by GetGroupName while
        /// rows are built, so it must be filled before templates are listed. AddNewG, ChangeNewG,
        /// DeleteGroup_Click and tvGroup_AfterLabelEdit then edit it in place to keep it in step
        /// with the tree.
        /// </summary>
        List<TemplateGroupModel> _groupList = new List<TemplateGroupModel>();
        /// <summary>
        /// Set to "AllGroups" when the root is listed or the root or ungrouped node is
        /// double-clicked, and to an empty string for any other node.
        /// </summary>
        private string currentnodename = "AllGroups";
        /// <summary>
        /// Holds the node text captured when a double-click starts a label edit, so
        /// tvGroup_AfterLabelEdit can skip the backend call when the label did not change.
        /// </summary>
        string oldGrouptxt = "";
        public ConfigureTemplate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Optional host callback that gets true when a fetch starts and false after its rows are
        /// shown. The false call comes from the worker thread that ran the fetch, so a handler that
        /// touches controls must marshal to the UI thread itself.
        /// </summary>
        public LoadDataDelegate loadData;
        public delegate void LoadDataDelegate(bool startLoadData);

        private void ConfigureTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                // The start signal comes before the group fetch, and GetAllGroupsCallBack sends
                // the matching false.
                if (this.loadData != null) this.loadData(true);

                // One style object is shared by every header cell. EnableHeadersVisualStyles is
                // false in the designer, so these colours take effect.
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.ForeColor = Color.FromArgb(0, 80, 80, 80);
                style.BackColor = Color.White;
                foreach (DataGridViewColumn c in this.dgvData.Columns)
                {
                    c.HeaderCell.Style = style;
                }
                // In the designer's column order, ID and Ccontent at 0 and 1 are hidden, and 2, 3
                // and 4 are AddTime, GroupName and the template text. The text column gets what
                // remains of the grid width: with the designer width of 487 that is 487 - 300 =
                // 187.
                dgvData.Columns[2].Width = 150;
                dgvData.Columns[3].Width = 150;
                dgvData.Columns[4].Width = dgvData.Width - 300;

                // Without column sorting, rows stay in the order the backend returned them.
                dgvData.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;


                // The groups load first; their callback then lists the rows, so each row finds its
                // group name in _groupList.
                GetAllGroupsDelegate d = new GetAllGroupsDelegate(GetAllGroups);
                // BeginInvoke runs GetAllGroups on a thread-pool thread. The delegate itself is
                // passed as AsyncState so the callback can recover it and call EndInvoke. This
                // asynchronous delegate pattern exists only on .NET Framework.
                d.BeginInvoke(GetAllGroupsCallBack, d);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public delegate List<TemplateGroupModel> GetAllGroupsDelegate();
        /// <summary>
        /// Runs on the worker thread. It sets the _groupList cache as well as returning the list,
        /// so the cache is already filled when the callback builds rows.
        /// </summary>
        private List<TemplateGroupModel> GetAllGroups()
        {
            List<TemplateGroupModel> list = new List<TemplateGroupModel>();
            bll.TemplateBLL bll = new bll.TemplateBLL();
            list = bll.GetAllGroup(ProductTypeEnum.NormalSms);
            _groupList = list;
            return list;
        }
        /// <summary>
        /// Runs on the worker thread once GetAllGroups ends. EndInvoke returns its list, or
        /// rethrows any exception it raised. The tree is filled, the load is signalled done, and
        /// only then is the listing of all templates started, so GetGroupName already sees the
        /// groups.
        /// </summary>
        private void GetAllGroupsCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllGroupsDelegate d = ir.AsyncState as GetAllGroupsDelegate;
                List<TemplateGroupModel> list = new List<TemplateGroupModel>();
                list = d.EndInvoke(ir);
                AddAllGroups(list);
                if (this.loadData != null) this.loadData(false);
                // Null arguments make the handler take its "AllGroups" branch. Called here on the
                // worker thread, it only starts another asynchronous fetch.
                tvGroup_NodeMouseClick(null, null);
            }
        }
        /// <summary>
        /// When called off the UI thread, the method re-enters itself through Invoke, which blocks
        /// until the UI thread has rebuilt the tree. Each child node is keyed by its group id as
        /// text. For example, groups with ids 5 and 9 give children keyed "0", "5" and "9", which
        /// later handlers parse back with Int32.Parse.
        /// </summary>
        private void AddAllGroups(List<TemplateGroupModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<TemplateGroupModel>> addData = (x) => AddAllGroups(x);
                this.Invoke(addData, list);
            }
            else
            {
                // The root is found by its key "AllGroups", set as its Name in the designer, and
                // only its children are replaced.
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
        }
        /// <summary>
        /// 分组查询
        /// </summary>
        private void tvGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // e is null when the method is called from code, and the name then stays "AllGroups".
            // Every other node's Name is a group id in text, and "0" lists the ungrouped
            // templates. NodeMouseClick fires for any mouse button, so a right-click that opens
            // the group menu also reloads the grid.
            string name = "AllGroups";
            if (e != null)
                name = e.Node.Name;
            if (name != "AllGroups")
            {
                this.currentnodename = "";
                GetTemplatesDelegate d = new GetTemplatesDelegate(GetTemplates);
                // Convert.ToInt32 turns the node key into the group id passed to GetTemplates on
                // the worker thread.
                d.BeginInvoke(Convert.ToInt32(name), GetTemplatesCallBack, d);
                if (this.loadData != null) this.loadData(true);
            }
            else
            {
                this.currentnodename = "AllGroups";
                GetAllDelegate d = new GetAllDelegate(GetAll);
                d.BeginInvoke(GetAllCallBack, d);
                if (this.loadData != null) this.loadData(true);
            }
        }

        public delegate List<TemplateModel> GetAllDelegate();
        /// <summary>
        /// Runs on a worker thread and fetches every NormalSms template, whatever its group.
        /// </summary>
        private List<TemplateModel> GetAll()
        {
            bll.TemplateBLL bll = new bll.TemplateBLL();
            List<TemplateModel> list = new List<TemplateModel>();
            list = bll.GetAll(ProductTypeEnum.NormalSms);
            return list;
        }
        /// <summary>
        /// Fills the grid first; because Invoke is synchronous, the done signal follows only after
        /// the rows are on screen.
        /// </summary>
        private void GetAllCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllDelegate d = ir.AsyncState as GetAllDelegate;
                List<TemplateModel> list = new List<TemplateModel>();
                list = d.EndInvoke(ir);
                AddAll(list);
                if (this.loadData != null) this.loadData(false);
            }
        }
        /// <summary>
        /// Clears the grid and then adds one row per template, with values in the designer's column
        /// order: id, content, add time, group name, template text. The group name is resolved for
        /// each row through GetGroupName, so each template can show a different group.
        /// </summary>
        private void AddAll(List<TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<TemplateModel>> addData = (x) => AddAll(x);
                this.Invoke(addData, new object[] { list });
            }
            else
            {
                this.dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, GetGroupName(list[i].GroupId), list[i].ColumnStr);
                    }
                }
            }
        }
        /// <summary>
        /// 获取组名
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetGroupName(int id)
        {
            // Group id 0 is the ungrouped bucket and gets the same label as the tree's "0" node.
            // Any other id is looked up in the cache by a linear scan, and the first match wins.
            // An unknown id, or a null cache, gives an empty string: with cached groups {5: "A"},
            // id 5 gives "A" and id 7 gives "".
            if (id == 0)
            {
                return "未分组";
            }
            else
            {
                if (_groupList != null)
                {
                    foreach (TemplateGroupModel tgm in _groupList)
                    {
                        if (tgm.Id == id)
                        {
                            return tgm.GroupName;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 通过ID查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        

        public delegate List<TemplateModel> GetTemplatesDelegate(int id);
        /// <summary>
        /// Runs on a worker thread; the id is the group key from the clicked node, and 0 returns
        /// the ungrouped templates.
        /// </summary>
        private List<TemplateModel> GetTemplates(int id)
        {
            bll.TemplateBLL bll = new bll.TemplateBLL();
            List<TemplateModel> list = new List<TemplateModel>();
            list = bll.GetByGroupId(id, ProductTypeEnum.NormalSms);
            return list;
        }
        /// <summary>
        /// Follows the same order as GetAllCallBack: the rows are shown, then the load is signalled
        /// done.
        /// </summary>
        private void GetTemplatesCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetTemplatesDelegate d = ir.AsyncState as GetTemplatesDelegate;
                List<TemplateModel> list = new List<TemplateModel>();
                list = d.EndInvoke(ir);
                AddTemplates(list);
                if (this.loadData != null) this.loadData(false);
            }
        }
        /// <summary>
        /// The group name is looked up once, from the first template's GroupId, and written into
        /// every row. It matches the other rows as long as GetByGroupId returns templates of one
        /// group. An empty or null list leaves the grid empty.
        /// </summary>
        private void AddTemplates(List<TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<TemplateModel>> addData = (x) => AddTemplates(x);
                this.Invoke(addData, new object[] { list });
            }
            else
            {
                this.dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    string name = GetGroupName(list[0].GroupId);
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, name, list[i].ColumnStr);
                    }
                }
            }
        }

        /// <summary>
        /// The designer sets this button as the form's AcceptButton, so Enter also starts the
        /// search. The text is trimmed before it reaches the worker thread. The tree selection is
        /// left as it was.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            GetByContentDelegate d = new GetByContentDelegate(GetByContent);
            d.BeginInvoke(tbCon.Text.Trim(), GetByContentCallBack, d);
            if (this.loadData != null) this.loadData(true);
        }
        public delegate List<TemplateModel> GetByContentDelegate(string content);
        /// <summary>
        /// Runs on a worker thread and fetches the templates that match the given text, within
        /// NormalSms only.
        /// </summary>
        private List<TemplateModel> GetByContent(string content)
        {
            bll.TemplateBLL bll = new bll.TemplateBLL();
            List<TemplateModel> list = new List<TemplateModel>();
            list = bll.GetByText(content, ProductTypeEnum.NormalSms);
            return list;
        }
        private void GetByContentCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetByContentDelegate d = ir.AsyncState as GetByContentDelegate;
                List<TemplateModel> list = new List<TemplateModel>();
                list = d.EndInvoke(ir);
                AddContent(list);
                if (this.loadData != null) this.loadData(false);
            }
        }
        /// <summary>
        /// Builds rows the same way as AddAll, resolving each row's group name on its own, because
        /// a text search can return templates from any group.
        /// </summary>
        private void AddContent(List<TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<TemplateModel>> addData = (x) => AddContent(x);
                this.Invoke(addData, new object[] { list });
            }
            else
            {
                this.dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, GetGroupName(list[i].GroupId), list[i].ColumnStr);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel border in the grid line colour around panel2. The grid sits at (1, 1)
        /// and is 487 wide inside the 489-wide panel, which leaves 489 - 487 = 2 pixels, one on
        /// each side, for this border to show.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            //画边框(绝对位置)
            ControlPaint.DrawBorder(e.Graphics, this.panel2.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 新增分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddNewGroup_Click(object sender, EventArgs e)
        {
            // The AddGroup callback is set before ShowDialog, so it is in place while the modal
            // dialog runs.
            AddNewConfigureGroup addNewConfigureGroup = new AddNewConfigureGroup(ProductTypeEnum.NormalSms);
            addNewConfigureGroup.addGroup = new AddNewConfigureGroup.AddGroup(AddNewG);
            addNewConfigureGroup.ShowDialog();
        }
        /// <summary>
        /// Adds the node, keyed by key, to the tree and the matching entry to the cache, so rows of
        /// the new group get its name from GetGroupName. The key must be integer text: int.Parse
        /// throws a FormatException after the node has already been added.
        /// </summary>
        public void AddNewG(string groupName, string key)
        {
            tvGroup.Nodes["AllGroups"].Nodes.Add(key, groupName);
            tvGroup.ExpandAll();
            TemplateGroupModel tgm = new TemplateGroupModel();
            tgm.Id = int.Parse(key);
            tgm.GroupName = groupName;
            tgm.ProductType = 0;
            _groupList.Add(tgm);
        }
        /// <summary>
        /// Column 3 is GroupName. Every row of the renamed group in the grid gets the new name.
        /// </summary>
        public void ChangeNewG(string groupName)
        {
            // The old text is captured before the node is renamed, so the grid cells that still
            // show it can be found afterwards. The method works on tvGroup.SelectedNode, which
            // must still be the node UpdateGroup_Click opened the dialog for.
            string oldName = tvGroup.SelectedNode.Text;
            tvGroup.SelectedNode.Text = groupName;
            bll.TemplateGroupBLL bll = new bll.TemplateGroupBLL();
            // The node key is the group id as text, as set by AddAllGroups and AddNewG.
            int nodename = Int32.Parse(tvGroup.SelectedNode.Name);
            bool result = bll.Modify(nodename, groupName);
            if (!result)
            {
                MessageBox.Show("修改分组名失败!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                // The cache is updated too, so rows built later by GetGroupName get the new name.
                foreach (TemplateGroupModel tgm in _groupList)
                {
                    if (tgm.Id == nodename)
                    {
                        tgm.GroupName = groupName;
                        break;
                    }
                }
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (Equals(dgvData.Rows[i].Cells[3].Value, oldName))
                        dgvData.Rows[i].Cells[3].Value = groupName;
                }
            }
        }
        /// <summary>
        /// 删除分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteGroup_Click(object sender, EventArgs e)
        {
            // The root (found by a substring of its text) and the ungrouped node (found by its
            // exact text) cannot be deleted, and the method returns with no message.
            if (tvGroup.SelectedNode.Text.Contains("全部分组"))
            {
                return;
            }
            else if (tvGroup.SelectedNode.Text.Equals("未分组"))
            {
                return;
            }
            else
            {
                DialogResult state = MessageBox.Show("确定要删除该分组吗？", "提示", MessageBoxButtons.OKCancel);
                if (state.Equals(DialogResult.OK))
                {
                    string nodename = tvGroup.SelectedNode.Name;
                    // The node key is parsed into the group id used for the backend delete, the
                    // cache search and the template move.
                    int H = Int32.Parse(nodename);
                    bll.TemplateGroupBLL bll = new bll.TemplateGroupBLL();
                    bool result = bll.Delete(H);
                    if (result)
                    {
                        // The break after Remove is required: going on with the foreach after the
                        // list has changed would throw an InvalidOperationException.
                        foreach (TemplateGroupModel tgm in _groupList)
                        {
                            if (tgm.Id == H)
                            {
                                _groupList.Remove(tgm);
                                break;
                            }
                        }
                        // Nodes[0] is the root, and the child is found by the same key that was
                        // just deleted.
                        tvGroup.Nodes[0].Nodes[tvGroup.SelectedNode.Name].Remove();
                        //删除分组后，将模板组移到未分组里面
                        bll.TemplateBLL templateBLL = new bll.TemplateBLL();
                        // The grid is not reloaded here, so rows already on screen keep the
                        // deleted group's name until the next listing.
                        bool updateState = templateBLL.MoveGroup(0, nodename);
                    }
                }
            }
        }

        /// <summary>编辑节点名称
        /// 编辑节点名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateGroup_Click(object sender, EventArgs e)
        {
            // Only real groups can be renamed. The dialog gets 1 and the selected group's id, and
            // reports the new name back through ChangeNewG.
            if (tvGroup.SelectedNode != null)
            {
                if (!tvGroup.SelectedNode.Text.Contains("全部分组") && !tvGroup.SelectedNode.Text.Equals("未分组"))
                {
                    AddNewConfigureGroup addNewConfigureGroup = new AddNewConfigureGroup(1, Int32.Parse(tvGroup.SelectedNode.Name));
                    addNewConfigureGroup.changeGroup = new AddNewConfigureGroup.ChangeGroup(ChangeNewG);
                    addNewConfigureGroup.ShowDialog();
                }
                else
                {
                    MessageBox.Show("此组名不能修改!", "提示", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteContext_Click(object sender, EventArgs e)
        {
            // Cell 0 is the hidden ID column. One selected row is deleted by its id. Several rows
            // go in a single DeleteMore call with their ids joined by commas, e.g. "12,7,30". The
            // grid rows are removed only after the backend reports success.
            bll.TemplateBLL templateBll = new bll.TemplateBLL();
            if (dgvData.SelectedRows.Count > 0)
            {
                if (dgvData.SelectedRows.Count == 1)
                {
                    bool result = templateBll.Delete(Int32.Parse(dgvData.SelectedRows[0].Cells[0].Value.ToString()));
                    if (!result)
                    {
                        MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK);
                        return;
                    }
                    else
                        dgvData.Rows.RemoveAt(dgvData.SelectedRows[0].Index);
                }
                else if (dgvData.SelectedRows.Count > 1)
                {
                    string del = "";
                    for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                    {
                        if (del.Equals(""))
                            del = dgvData.SelectedRows[i].Cells[0].Value.ToString();
                        else
                            del = del + "," + dgvData.SelectedRows[i].Cells[0].Value.ToString();
                    }
                    if (!del.Equals(""))
                    {
                        bool result = templateBll.DeleteMore(del);
                        if (!result)
                        {
                            MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK);
                            return;
                        }
                        else
                        {
                            // Rows are removed starting from the last selected one. Each removal
                            // shrinks SelectedRows by one, so index j - 1 always stays within the
                            // collection.
                            for (int j = dgvData.SelectedRows.Count; j > 0; j--)
                            {
                                dgvData.Rows.RemoveAt(dgvData.SelectedRows[j - 1].Index);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 修改模板分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeConfigureGroup changeTemplateGroup = new ChangeConfigureGroup();
                // groupName is read from the dialog after it closes; it stays empty when the
                // dialog was closed without choosing, and then nothing moves.
                changeTemplateGroup.ShowDialog();
                if (changeTemplateGroup.groupName == "") return;
                // The target group is looked up by the name the dialog returned, and its Id is
                // passed to MoveGroups together with the row's id text.
                bll.TemplateGroupBLL templateGroupBll = new bll.TemplateGroupBLL();
                bll.TemplateBLL templateBll = new bll.TemplateBLL();
                if (dgvData.SelectedRows.Count > 0)
                {
                    if (dgvData.SelectedRows.Count == 1)
                    {
                        TemplateGroupModel tgm = new TemplateGroupModel();
                        tgm = templateGroupBll.Get(changeTemplateGroup.groupName, ProductTypeEnum.NormalSms);
                        bool result = templateBll.MoveGroups(tgm.Id, dgvData.SelectedRows[0].Cells[0].Value.ToString());
                        if (!result)
                        {
                            MessageBox.Show("转移分组失败!", "提示", MessageBoxButtons.OK);
                            return;
                        }
                        else
                        {
                            // When a single group is listed, the moved row no longer belongs there
                            // and is dropped. When the root is listed or nothing is selected, the
                            // whole list is reloaded so the row shows its new group name.
                            if (tvGroup.SelectedNode != null && !tvGroup.SelectedNode.Text.Contains("全部分组"))
                            {
                                dgvData.Rows.RemoveAt(dgvData.SelectedRows[0].Index);
                            }
                            else
                            {
                                tvGroup_NodeMouseClick(null, null);
                            }
                        }
                    }
                    else if (dgvData.SelectedRows.Count > 1)
                    {
                        // The ids are joined with commas the same way as in DeleteContext_Click.
                        string del = "";
                        for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                        {
                            if (del.Equals(""))
                                del = dgvData.SelectedRows[i].Cells[0].Value.ToString();
                            else
                                del = del + "," + dgvData.SelectedRows[i].Cells[0].Value.ToString();
                        }
                        if (!del.Equals(""))
                        {
                            TemplateGroupModel tgm = new TemplateGroupModel();
                            bool result = false;
                            // Rows are dropped starting from the last selected one, so index j - 1
                            // stays valid as SelectedRows shrinks.
                            for (int j = dgvData.SelectedRows.Count; j > 0; j--)
                            {
                                tgm = templateGroupBll.Get(changeTemplateGroup.groupName, ProductTypeEnum.NormalSms);
                                result = templateBll.MoveGroups(tgm.Id, del);
                                if (tvGroup.SelectedNode != null && !tvGroup.SelectedNode.Text.Contains("全部分组"))
                                {
                                    dgvData.Rows.RemoveAt(dgvData.SelectedRows[j - 1].Index);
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
                // Any exception from the lookups, the moves or the id parsing is shown in a
                // message box instead of being thrown further.
                MessageBox.Show("出现错误，错误信息:" + ex.Message, "提示", MessageBoxButtons.OK);
            }


        }
        /// <summary>
        /// 增加模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // The dialog gets the selected node's key: a group id, "0", "AllGroups", or an empty
            // string when no node is selected. After the dialog closes, the full load runs again,
            // which reloads the groups and then lists every template whatever node was selected.
            string name = tvGroup.SelectedNode == null ? "" : tvGroup.SelectedNode.Name;
            AddConfigureTem addTemplateForm = new AddConfigureTem(ProductTypeEnum.NormalSms, name, 0);
            addTemplateForm.ShowDialog();
            ConfigureTemplate_Load(sender, e);
        }
        /// <summary>
        /// 修改模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyContent_Click(object sender, EventArgs e)
        {
            // The id is read through the column named "ID" in the row of the current cell. A
            // double-click on a row also arrives here through dgvData_CellMouseDoubleClick.
            int id = Int32.Parse(dgvData.Rows[dgvData.CurrentCell.RowIndex].Cells["ID"].Value.ToString());
            AddConfigureTem addTemplateForm = new AddConfigureTem(ProductTypeEnum.NormalSms, id, 1);
            addTemplateForm.ShowDialog();
        }

        /// <summary>
        /// 避免分组里面重复选定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvGroup_MouseClick(object sender, MouseEventArgs e)
        {
            // A TreeView does not move its selection on a right-click by itself. Selecting the
            // node under the pointer for any button makes it the node that the group menu's items
            // act on. A click on empty space leaves the selection as it was.
            TreeView tv = sender as TreeView;
            var item = tv.GetNodeAt(e.Location);
            if (item != null)
            {
                tvGroup.SelectedNode = item;
            }
        }
        /// <summary>
        /// A right-click on a row that is not selected makes it the only selected row. A
        /// right-click on a row that is already selected keeps the whole selection, so the menu
        /// acts on every selected row. RowIndex -1 is the header row.
        /// </summary>
        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex > -1)
                {
                    if (dgvData.Rows[e.RowIndex].Selected == false)
                    {
                        dgvData.ClearSelection();
                        dgvData.Rows[e.RowIndex].Selected = true;
                    }
                }

            }
        }

        private void dgvData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on the header row (RowIndex -1) opens nothing.
            if (e.RowIndex > -1) ModifyContent_Click(sender, e);
        }

        private void tvGroup_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only real groups enter label editing, and their current text is stored for the
            // no-change check in tvGroup_AfterLabelEdit. The root and the ungrouped node "0" are
            // left as they are.
            if (!e.Node.Name.Equals("AllGroups") && !e.Node.Name.Equals("0"))
            {
                this.currentnodename = "";
                oldGrouptxt = e.Node.Text;
                e.Node.BeginEdit();
            }
            else
            {
                this.currentnodename = "AllGroups";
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
            // e.Label is null when the edit is cancelled. A null, empty or unchanged label makes
            // no backend call and keeps the node text.
            string txt = e.Label;
            if (!string.IsNullOrEmpty(txt) && !txt.Equals(oldGrouptxt))
            {
                bll.TemplateGroupBLL bll = new bll.TemplateGroupBLL();
                // The node key is the group id; on success, the cache and the visible rows follow
                // the new name.
                int id = Int32.Parse(e.Node.Name);
                bool result = bll.Modify(id, txt);
                if (result)
                {
                    foreach (TemplateGroupModel tgm in _groupList)
                    {
                        if (tgm.Id == id)
                        {
                            tgm.GroupName = txt;
                            break;
                        }
                    }
                    // Until the edit ends, the node still shows its old name.
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        if (Equals(dgvData.Rows[i].Cells[3].Value, e.Node.Text))
                            dgvData.Rows[i].Cells[3].Value = txt;
                    }
                }
                else
                {
                    MessageBox.Show("修改分组名失败!", "提示", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// All three row items are disabled when the grid has no rows or no selected row, so they
        /// never run with nothing to act on. The foreach cast holds because the designer adds only
        /// ToolStripMenuItem entries to this menu.
        /// </summary>
        private void contextMenuStrip2_Opened(object sender, EventArgs e)
        {
            if (this.dgvData.Rows.Count == 0 || this.dgvData.SelectedRows.Count == 0)
            {
                foreach (ToolStripMenuItem item in this.contextMenuStrip2.Items)
                {
                    item.Enabled = false;
                }
            }
            else
            {
                foreach (ToolStripMenuItem item in this.contextMenuStrip2.Items)
                {
                    item.Enabled = true;
                }
            }
        }
    }
}
