/*
 * Lets the user pick a template, limited to the product type given to the constructor, and returns
 * its text in the public content field when a row is double-clicked. Each fetch (groups, all
 * templates, one group, text search) runs on a worker thread through a delegate's BeginInvoke. Its
 * callback calls EndInvoke and passes the list to an Add method, which uses Invoke to get onto the
 * UI thread and refill the grid. Groups are loaded first and kept in _groupList, because grid rows
 * look up group names there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using bll;
using model;

namespace JalvoVio
{
    public partial class ChooseConfigureTemplate:TopBaseForm
    {
        /// <summary>
        /// Stays empty unless a row is double-clicked. The caller reads it after the form closes.
        /// </summary>
        public string content = "";
        /// <summary>
        /// Filled once by GetAllGroupsCallBack. GetGroupName returns "" for every nonzero id until
        /// then.
        /// </summary>
        List<TemplateGroupModel> _groupList = new List<TemplateGroupModel>(); 
        public ChooseConfigureTemplate(ProductTypeEnum ptype)
        {
            // Every TemplateBLL query in this form is filtered by this product type.
            _ptype = ptype;
            InitializeComponent();
        }

        private void ChooseConfigureTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                // loadData(true) marks the start of a fetch; each callback calls loadData(false)
                // from the worker thread when it finishes.
                if (loadData != null)
                    loadData(true);
                
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.ForeColor = Color.FromArgb(0,80,80,80);
                style.BackColor = Color.White;

                foreach (DataGridViewColumn column in dgvData.Columns)
                {
                    column.HeaderCell.Style = style;
                }
                // Column indices follow the designer order: 0 ID, 1 ColumnContent (hidden), 2
                // AddTime, 3 GroupName, 4 MessageContext. With the designer width of 487,
                // GroupName gets 487 - 300 = 187.
                dgvData.Columns[1].Width = 150;
                dgvData.Columns[2].Width = 150;
                dgvData.Columns[3].Width = dgvData.Width - 300;

                dgvData.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

                GetAllGroupsDelegate getGroup = new GetAllGroupsDelegate(GetAllGroups);
                // Passing the delegate as the async state lets the callback recover it and call
                // EndInvoke.
                getGroup.BeginInvoke(GetAllGroupsCallBack, getGroup);

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        List<TemplateGroupModel> GetAllGroups()
        {
            List<TemplateGroupModel> list = new List<TemplateGroupModel>();
            TemplateBLL bll = new TemplateBLL();
            list = bll.GetAllGroup(_ptype);
            return list;
        }

        /// <summary>
        /// Runs on the worker thread. EndInvoke returns the list and rethrows any exception raised
        /// inside GetAllGroups.
        /// </summary>
        void GetAllGroupsCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllGroupsDelegate sr = ir.AsyncState as GetAllGroupsDelegate;
                List<TemplateGroupModel> list = new List<TemplateGroupModel>();
                list = sr.EndInvoke(ir);
                _groupList = list;
                AddAllGroups(list);
                if (loadData != null)
                    loadData(false);

                // Null arguments make the handler take the "AllGroups" branch and load every
                // template. This runs only after _groupList is set, so the first grid fill can
                // show group names.
                tvGroup_NodeMouseClick(null,null);

            }
        }

        void AddAllGroups(List<TemplateGroupModel> list)
        {
            // Called from a worker thread, the method uses a synchronous Invoke to re-enter itself
            // on the UI thread, where the else branch fills the tree.
            if (this.InvokeRequired)
            {
                Action<List<TemplateGroupModel>> ad = (x) =>
                {
                    AddAllGroups(x);
                };
                this.Invoke(ad, list);

            }
            else
            {
                // Node keys are group ids as text ("0" means ungrouped). tvGroup_NodeMouseClick
                // turns the key back into an int for the query. Calling this method again would
                // add the nodes again.
                tvGroup.Nodes["AllGroups"].Nodes.Add("0", "未分组");

                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        tvGroup.Nodes["AllGroups"].Nodes.Add(list[i].Id.ToString(), list[i].GroupName);
                    }
                    tvGroup.ExpandAll();
                }
            }
        }

        private void tvGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Picks the query from the clicked node's key. "AllGroups" (the root, or a null event)
            // loads everything; any other key, such as "7", loads GetByGroupId(7, _ptype).
            string id = "AllGroups";
            if(e!=null)
                id = e.Node.Name;
            if (id != "AllGroups")
            {
                GetTemplatesDelegate getDel = new GetTemplatesDelegate(GetTemplates);
                getDel.BeginInvoke(Convert.ToInt32(id), GetTemplatesCallBack, getDel);
                if (loadData != null)
                    loadData(true);
            }
            else
            {
                GetAllDelegate getDel = new GetAllDelegate(GetAll);
                getDel.BeginInvoke(GetAllCallBack,getDel);
                if (loadData != null)
                    loadData(true);
            }
        }

        List<TemplateModel> GetAll()
        {
            TemplateBLL bll = new TemplateBLL();
            List<TemplateModel> list = new List<TemplateModel>();
            list = bll.GetAll(_ptype);
            return list;
        }

        void GetAllCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllDelegate sr = ir.AsyncState as GetAllDelegate;
                List<TemplateModel> list = new List<TemplateModel>();
                list = sr.EndInvoke(ir);
                AddAll(list);
                if (loadData != null)
                    loadData(false);
            }
        }

        void AddAll(List<TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<TemplateModel>> ad = (x) =>
                {
                    AddAll(x);
                };

                this.Invoke(ad, list);

            }
            else
            {
                // Clearing first means each fetch replaces the grid rather than appending to it.
                dgvData.Rows.Clear();

                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The values go in designer column order. Content goes to the hidden
                        // ColumnContent column, which the double-click handler reads back.
                        dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, GetGroupName(list[i].GroupId),list[i].ColumnStr);
                    }
                }
            }
        }

        /// <summary>
        /// Id 0 means ungrouped. Any other id is looked up by a linear scan of _groupList, and an
        /// unknown id gives "".
        /// </summary>
        string GetGroupName(int id)
        {
            if (id == 0)
            {
                return "未分组";
            }
            else
            {
                if (_groupList != null && _groupList.Count > 0)
                {
                    foreach (TemplateGroupModel model in _groupList)
                    {
                        if (model.Id == id)
                        {
                            return model.GroupName;
                        }
                    }
                }
                return "";
            }
        }

        List<TemplateModel> GetTemplates(int id)
        {
            TemplateBLL bll = new TemplateBLL();
            List<TemplateModel> list = new List<TemplateModel>();
            list = bll.GetByGroupId(id, _ptype);
            return list;
        }

        void GetTemplatesCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetTemplatesDelegate sr = ir.AsyncState as GetTemplatesDelegate;
                List<TemplateModel> list = new List<TemplateModel>();
                list = sr.EndInvoke(ir);
                AddTemplates(list);
                if (loadData != null)
                    loadData(false);
            }
        }

        void AddTemplates(List<TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<TemplateModel>> ad = (x) =>
                {
                    AddTemplates(x);
                };

                this.Invoke(ad, list);

            }
            else
            {
                dgvData.Rows.Clear();

                if (list != null && list.Count > 0)
                {

                    // The name is looked up once, from the first row, because every row returned
                    // for one group carries the same GroupId.
                    string groupName = GetGroupName(list[0].GroupId);
                    for (int i = 0; i < list.Count; i++)
                    {
                        dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, groupName,list[i].ColumnStr);
                    }
                }
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            GetByContentDelegate getDel = new GetByContentDelegate(GetByContent);
            // The trimmed text is passed on as it is, even when it is empty.
            getDel.BeginInvoke(tbCon.Text.Trim(), GetByContentCallBack, getDel);
            if (loadData != null)
                loadData(true);
        }

        List<TemplateModel> GetByContent(string content)
        {
            TemplateBLL bll = new TemplateBLL();
            List<TemplateModel> list = new List<TemplateModel>();
            list = bll.GetByText(content,_ptype);
            return list;
        }

        void GetByContentCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetByContentDelegate sr = ir.AsyncState as GetByContentDelegate;
                List<TemplateModel> list = new List<TemplateModel>();
                list = sr.EndInvoke(ir);
                AddContent(list);
                if (loadData != null)
                    loadData(false);
            }
        }

        void AddContent(List<TemplateModel> list)
        {
            if (this.InvokeRequired)
            {
                Action<List<TemplateModel>> ad = (x) =>
                {
                    AddContent(x);
                };
                this.Invoke(ad, list);

            }
            else
            {
                dgvData.Rows.Clear();

                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        dgvData.Rows.Add(list[i].Id, list[i].Content, list[i].AddTime, GetGroupName(list[i].GroupId),list[i].ColumnStr);
                    }
                }
            }
        }

        void panel2_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel solid border around panel2, in the same colour as the grid lines.
            ControlPaint.DrawBorder(e.Graphics, this.panel2.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);

        }

        /// <summary>
        /// Selects the node under the pointer for any mouse button, so a right-click also changes
        /// SelectedNode.
        /// </summary>
        private void tvGroup_MouseClick(object sender, MouseEventArgs e)
        {
            TreeView tv = sender as TreeView;
            TreeNode node = tv.GetNodeAt(e.Location);
            if (node != null)
            {
                tvGroup.SelectedNode = node;
            }
        }

        void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on an unselected row makes it the only selection. A right-click on a
            // row that is already selected keeps the current multi-row selection. Row index -1 is
            // the header.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                if (!this.dgvData.Rows[e.RowIndex].Selected)
                {
                    this.dgvData.ClearSelection();
                    this.dgvData.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        void dgvData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header double-clicks (row -1) are ignored. The value comes from the hidden
            // ColumnContent cell of the current row.
            if (e.RowIndex < 0 || dgvData.CurrentCell == null)
                return;
            content = dgvData.Rows[dgvData.CurrentCell.RowIndex].Cells["ColumnContent"].Value.ToString();
            Close();
        }

        
    }


}
