/*
 * Shows saved phrases in a grid beside a tree of phrase groups, and lets the user add, edit,
 * delete, search and move phrases and add, rename or delete groups. On load the group list is
 * fetched on a worker thread through an async delegate; its callback adds the tree nodes and then
 * fills the grid. The methods in the delegate region switch to the UI thread with Invoke, so they
 * can be called from that callback or from the dialogs' events. Tree nodes are keyed by group id,
 * the root by "AllGroups" and the ungrouped node by "0", and groupList mirrors those groups so
 * that grid rows can show group names. Deletes, moves and inline renames call PhraseBLL first and
 * change the tree, groupList or grid only when that call returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using model;
using bll;

namespace JalvoVio
{
    public class UsefulExpression : Form
    {
        /// <summary>
        /// Holds the designer-created context menus, so Dispose can release them together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Flag that is 0 until AddTreeNode has inserted the "未分组" node, and 1 afterwards.
        /// </summary>
        private int ungroupedNodeAdded = 0;
        /// <summary>
        /// Node text captured when an inline edit starts; tvGroup_AfterLabelEdit compares the new
        /// label with it to skip saves that change nothing.
        /// </summary>
        private string oldGrouptxt = "";

        public System.Windows.Forms.DataGridView dgvData;
        public System.Windows.Forms.TreeView tvGroup;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem AddNewGroup;
        private System.Windows.Forms.ToolStripMenuItem DeleteGroup;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem ChangeGroup;
        private System.Windows.Forms.ToolStripMenuItem DeleteContext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbCon;
        private System.Windows.Forms.ToolStripMenuItem ModifyContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageContext;
        private ButtonEx btSearch;
        private ButtonEx btAdd;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem UpdateGroup;

        /// <summary>
        /// In-memory copy of the groups, used by GetGroupName to turn a phrase's GroupId into
        /// display text; the tree handlers add, rename and remove entries to keep it in step with
        /// tvGroup.
        /// </summary>
        private List<PhraseGroupModel> groupList;

        public UsefulExpression()
        {
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Releases the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events; the grid's columns by index are 0 hidden id,
        /// 1 add time, 2 group name and 3 content, and later code depends on that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("全部分组");
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageContext = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.ColumnId,
            this.AddTime,
            this.GroupName,
            this.MessageContext});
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
            this.dgvData.SizeChanged += new System.EventHandler(this.dgvData_SizeChanged);
            this.dgvData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDoubleClick);
            // 
            // ColumnId
            // 
            this.ColumnId.HeaderText = "ID";
            this.ColumnId.Name = "ColumnId";
            this.ColumnId.Visible = false;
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
            // MessageContext
            // 
            this.MessageContext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MessageContext.HeaderText = "短语内容";
            this.MessageContext.Name = "MessageContext";
            this.MessageContext.ReadOnly = true;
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
            this.tvGroup.Location = new System.Drawing.Point(2, 42);
            this.tvGroup.Name = "tvGroup";
            treeNode1.Name = "AllGroups";
            treeNode1.Text = "全部分组";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGroup.Size = new System.Drawing.Size(171, 622);
            this.tvGroup.TabIndex = 3;
            this.tvGroup.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroup_NodeMouseDoubleClick);
            this.tvGroup.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvGroup_AfterLabelEdit);
            this.tvGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvGroup_MouseClick);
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
            this.btAdd.Location = new System.Drawing.Point(722, 7);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(46, 25);
            this.btAdd.TabIndex = 14;
            this.btAdd.Text = "新增";
            this.btAdd.UseVisualStyleBackColor = true;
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
            // 
            // tbCon
            // 
            this.tbCon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tbCon.Location = new System.Drawing.Point(10, 9);
            this.tbCon.Name = "tbCon";
            this.tbCon.Size = new System.Drawing.Size(447, 21);
            this.tbCon.TabIndex = 12;
            this.tbCon.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbCon_KeyUp);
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
            // UsefulExpression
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
            this.Name = "UsefulExpression";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "常用短语";
            this.Load += new System.EventHandler(this.UsefulExpression_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        void btAdd_Click(object sender, EventArgs e)
        {
            // With no node selected, an empty id is passed to the dialog.
            TreeNode node = tvGroup.SelectedNode;
            string id = node == null ? "" : node.Name;

            AddUsefulExpression add = new AddUsefulExpression(id, null, 0);
            // The dialog reports new rows and new groups back through these events, which feed
            // AddGridViewRow and AddTreeNode.
            add.AdddgvDataRowEvent += this.AddGridViewRow;
            add.AddTreeEvent += this.AddTreeNode;
            add.ShowDialog();
            // ShowDialog is modal, so this runs after the dialog closes; it reloads the grid
            // through the empty-group-id path, replacing any rows the dialog pushed through
            // AddGridViewRow.
            tvGroup_NodeMouseClick(null, null);

        }

        private void UsefulExpression_Load(object sender, EventArgs e)
        {
            try
            {
                // The button handlers are attached here rather than in InitializeComponent, so
                // they take effect once the form loads.
                btAdd.Click += btAdd_Click;
                btSearch.Click += btSearch_Click;
                //表头显示方式
                DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
                headerStyle.ForeColor = Color.FromArgb(0, 80, 80, 80);
                headerStyle.BackColor = Color.White;
                foreach (DataGridViewColumn col in dgvData.Columns)
                { col.HeaderCell.Style = headerStyle; }
                // The three visible widths add up to the grid's width; for the designer width of
                // 599 the content column gets 599 - 300 = 299.
                dgvData.Columns[1].Width = 150;
                dgvData.Columns[2].Width = 150;
                dgvData.Columns[3].Width = dgvData.Width - 300;
                dgvData.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvData.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;


                // The group query runs on a thread-pool thread via BeginInvoke, so loading does
                // not block the UI; the delegate itself is passed as state so the callback can
                // call EndInvoke on it.
                PhraseBLL bll = new PhraseBLL();
                GetAllGroupDelegate del = new GetAllGroupDelegate(bll.GetAllGroup);
                del.BeginInvoke(new AsyncCallback(GetAllGroupCallBack), del);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// Runs on the worker thread once GetAllGroup returns. Each AddTreeNode call blocks in
        /// Invoke until the UI thread has added the node. groupList is then replaced with the
        /// loaded list before the grid is filled, so that GetGroupName can resolve names.
        /// </summary>
        void GetAllGroupCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllGroupDelegate del = ir.AsyncState as GetAllGroupDelegate;
                List<PhraseGroupModel> list = del.EndInvoke(ir);
                // A null or empty result adds no nodes, not even "未分组"; the grid is still filled.
                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        AddTreeNode(new string[] { item.Id.ToString(), item.GroupName });
                    }
                    groupList = list;
                }
                tvGroup_NodeMouseClick(null, null);
            }
        }

        /// <summary>
        /// Matches the signature of PhraseBLL.GetAllGroup, which gives it BeginInvoke and EndInvoke
        /// for the asynchronous load.
        /// </summary>
        private delegate List<PhraseGroupModel> GetAllGroupDelegate();

        #region 窗体委托方法

        /// <summary>
        /// Expects the values in column order: id, add time, group name, content.
        /// </summary>
        void AddGridViewRow(string[] str)
        {
            if (dgvData.InvokeRequired)
                dgvData.Invoke(new Action<string[]>(x => AddGridViewRow(x)), new object[] { str });
            else
            {
                dgvData.Rows.Add(str);
            }
        }

        void ModifyGridViewRow(string[] str)
        {
            if (dgvData.InvokeRequired)
                dgvData.Invoke(new Action<string[]>(x => ModifyGridViewRow(x)), new object[] { str });
            else
            {
                // str holds the row index, the new group name and the new content; for example
                // {"3", "Work", "hi"} rewrites columns 2 and 3 of row 3, leaving the id and time
                // as they were.
                int ix = int.Parse(str[0]);
                dgvData.Rows[ix].Cells[2].Value = str[1];
                dgvData.Rows[ix].Cells[3].Value = str[2];
            }
        }

        /// <summary>
        /// Removes rows one index at a time; each removal shifts later rows up, so callers must
        /// pass indices in descending order.
        /// </summary>
        void DelGridViewRow(List<int> ixs)
        {
            if (dgvData.InvokeRequired)
                dgvData.Invoke(new Action<List<int>>(x => DelGridViewRow(x)), new object[] { ixs });
            else
            {
                if (ixs != null && ixs.Count > 0)
                {
                    foreach (int ix in ixs)
                    {
                        dgvData.Rows.RemoveAt(ix);
                    }
                }
            }
        }

        void AddTreeNode(string[] str)
        {
            if (tvGroup.InvokeRequired)
                tvGroup.Invoke(new Action<string[]>(x => AddTreeNode(x)), new object[] { str });
            else
            {
                try
                {
                    // The "未分组" node with key "0" is added once, ahead of the first real group.
                    // ungroupedNodeAdded stays 1 for the form's life.
                    if (ungroupedNodeAdded == 0)
                    {
                        tvGroup.Nodes["AllGroups"].Nodes.Add("0", "未分组");
                        ungroupedNodeAdded = 1;
                    }
                    // str[0] is the group id, used as the node key, and str[1] is the display
                    // name.
                    tvGroup.Nodes["AllGroups"].Nodes.Add(str[0], str[1]);
                    tvGroup.ExpandAll();
                    // The node is added before int.Parse runs, so a non-numeric id leaves the node
                    // in the tree but out of groupList; the empty catch below swallows that
                    // exception.
                    if (groupList == null)
                    {
                        groupList = new List<PhraseGroupModel>();
                    }
                    PhraseGroupModel group = new PhraseGroupModel();
                    group.GroupName = str[1];
                    group.Id = int.Parse(str[0]);
                    groupList.Add(group);
                }
                catch (Exception)
                {

                }
            }
        }

        void DeleteTreeNode(string key)
        {

            if (tvGroup.InvokeRequired)
                tvGroup.Invoke(new Action<string>(x => DeleteTreeNode(x)), new object[] { key });
            else
            {
                // RemoveByKey does nothing if no child has this key, but groupList is still
                // searched.
                tvGroup.Nodes["AllGroups"].Nodes.RemoveByKey(key);
                //同步组列表
                if (groupList != null && groupList.Count > 0)
                {
                    foreach (PhraseGroupModel group in groupList)
                    {
                        if (int.Parse(key) == group.Id)
                        {
                            // The break is needed because removing from a list while a foreach is
                            // enumerating it throws on the next step.
                            groupList.Remove(group);
                            break;
                        }
                    }
                }
            }
        }

        void ModifyTreeNode(string[] str)
        {
            if (tvGroup.InvokeRequired)
                tvGroup.Invoke(new Action<string[]>(x => ModifyTreeNode(x)), new object[] { str });
            else
            {
                try
                {
                    // The indexer returns null for an unknown key, so the following Text
                    // assignment throws and the empty catch skips the groupList update too.
                    tvGroup.Nodes["AllGroups"].Nodes[str[0]].Text = str[1];
                    //同步组列表
                    if (groupList != null && groupList.Count > 0)
                    {
                        foreach (PhraseGroupModel group in groupList)
                        {
                            if (group.Id == int.Parse(str[0]))
                            {
                                group.GroupName = str[1];
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
            }
        }

        #endregion

        #region 组树右键事件
        /// <summary>
        /// The AddNewGroup dialog reports the saved group through AddTreeEvent, which adds the node
        /// and its groupList entry.
        /// </summary>
        private void AddNewGroup_Click(object sender, EventArgs e)
        {
            AddNewGroup add = new AddNewGroup();
            add.AddTreeEvent += this.AddTreeNode;
            add.ShowDialog();
            tvGroup.ExpandAll();
        }

        private void DeleteGroup_Click(object sender, EventArgs e)
        {
            if (tvGroup.SelectedNode != null)
            {
                // The root and the "未分组" node are recognised by their text and cannot be deleted.
                if (!tvGroup.SelectedNode.Text.Equals("全部分组") && !tvGroup.SelectedNode.Text.Equals("未分组"))
                {

                    string str = string.Format("确定要删除【{0}】组吗？", tvGroup.SelectedNode.Text);
                    DialogResult dr = MessageBox.Show(str, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                    PhraseBLL bll = new PhraseBLL();
                    // Group nodes are named by their numeric id, which is passed to the database
                    // delete.
                    int id = int.Parse(tvGroup.SelectedNode.Name);
                    bool flag = bll.DeleteGroup(id);
                    if (flag)
                    {
                        //从树中移除
                        tvGroup.SelectedNode.Remove();
                        //同步组列表
                        if (groupList != null && groupList.Count > 0)
                        {
                            foreach (PhraseGroupModel group in groupList)
                            {
                                if (group.Id == id)
                                {
                                    // break stops the foreach right after the list is modified, as
                                    // in DeleteTreeNode.
                                    groupList.Remove(group);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //不能删除
                    MessageBox.Show("不能删除此组!", "提示", MessageBoxButtons.OK);
                }
            }
        }
        #endregion

        #region DataGridView右键菜单

        private void DeleteContext_Click(object sender, EventArgs e)
        {
            if (dgvData.RowCount != 0 && dgvData.SelectedRows.Count > 0)
            {
                string str = string.Format("确定要删除所选的{0}条记录吗？", dgvData.SelectedRows.Count);
                DialogResult dr = MessageBox.Show(str, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }


                // The ids are joined with a leading comma that ToString(1, Length - 1) later
                // drops; rows with ids 5 and 9 give ",5,9", and "5,9" is sent.
                StringBuilder strId = new StringBuilder();
                List<int> ixList = new List<int>();

                for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                {
                    ixList.Add(dgvData.SelectedRows[i].Index);
                    strId.Append(",");
                    strId.Append(dgvData.SelectedRows[i].Cells["ColumnId"].Value.ToString());
                }
                // A length over 1 means at least one id was appended.
                if (strId.Length > 1)
                {
                    PhraseBLL bll = new PhraseBLL();
                    bool flag = bll.Delete(strId.ToString(1, strId.Length - 1));
                    if (flag)
                    {
                        //从后面删起
                        ixList.Sort();
                        ixList.Reverse();
                        foreach (int ix in ixList)
                        {
                            dgvData.Rows.RemoveAt(ix);
                        }
                    }
                }
            }
        }

        private void ChangeGroup_Click(object sender, EventArgs e)
        {
            if (dgvData.RowCount != 0 && dgvData.SelectedRows.Count > 0)
            {
                // The selected group is read before the dialog opens; with nothing selected it is
                // "", which counts as a filtered view below.
                string id = tvGroup.SelectedNode == null ? "" : tvGroup.SelectedNode.Name;

                ChangeGroup frm = new ChangeGroup();
                frm.ShowDialog();
                // item stays null when the dialog closes without a choice, and nothing changes.
                ComboboxItem group = frm.item;
                if (group != null)
                {
                    StringBuilder strId = new StringBuilder();


                    for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                    {
                        string oldGroup = dgvData.SelectedRows[i].Cells[2].Value.ToString();
                        // If any selected row already shows the target group's name, the whole
                        // move is abandoned, including rows that differ.
                        if (group.Display.Equals(oldGroup))
                        {
                            return;
                        }
                        strId.Append(",");
                        strId.Append(dgvData.SelectedRows[i].Cells["ColumnId"].Value.ToString());
                    }
                    if (strId.Length > 1)
                    {
                        PhraseBLL bll = new PhraseBLL();
                        bool flag = bll.MoveGroup(group.Value, strId.ToString(1, strId.Length - 1));
                        if (flag)
                        {
                            //局部刷新
                            for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                            {
                                dgvData.SelectedRows[i].Cells["GroupName"].Value = group.Display;

                            }
                            // In a view filtered to one group the moved rows no longer belong, so
                            // they are removed; in the "AllGroups" view they stay with the new
                            // name shown.
                            if (!id.Equals("AllGroups"))
                            {
                                //删除多选的，从后面删起
                                for (int i = dgvData.SelectedRows.Count; i > 0; i--)
                                {
                                    // Each Remove shrinks SelectedRows, so the loop walks from the
                                    // last entry down to index 0.
                                    dgvData.Rows.Remove(dgvData.SelectedRows[i - 1]);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 组树点击事件
        /// <summary>
        /// A right click does not select a TreeView node by itself; selecting the node under the
        /// cursor here makes the context menu act on the node that was clicked.
        /// </summary>
        private void tvGroup_MouseClick(object sender, MouseEventArgs e)
        {
            TreeView tv = sender as TreeView;
            TreeNode nd = tv.GetNodeAt(e.Location);
            if (nd != null)
            {
                tvGroup.SelectedNode = nd;
            }
        }


        private void tvGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            string groupId = "";
            try
            {
                // A null e means the call came from code rather than a click, and groupId stays ""
                // just as for the root node.
                if (e != null)
                {
                    if (!e.Node.Text.Equals("全部分组"))
                    {
                        if (!e.Node.Text.Equals("未分组"))
                            groupId = e.Node.Name;
                        else
                        { 
                            // The ungrouped node is queried with group id "0".
                            groupId = "0";
                        }
                    }
                }
            }
            catch (Exception )
            {
            }
            PhraseBLL bll = new PhraseBLL();
            // When called from GetAllGroupCallBack this query runs on the worker thread, and
            // FillData then moves the grid update to the UI thread.
            List<PhraseModel> list = bll.GetByGroupId(groupId);

            FillData(list);

        }

        /// <summary>
        /// Blank or whitespace-only input is ignored and the grid keeps its rows.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            string text = tbCon.Text.Trim();
            if (!string.IsNullOrEmpty(text))
            {
                PhraseBLL bll = new PhraseBLL();
                List<PhraseModel> list = bll.GetByText(text);
                FillData(list);
            }
        }

        private void FillData(List<PhraseModel> list)
        {
            if (dgvData.InvokeRequired)
                dgvData.Invoke(new Action<List<PhraseModel>>(x => FillData(x)), new object[] { list });
            else
            {
                // Rows are cleared first, so a null or empty list leaves the grid empty.
                dgvData.Rows.Clear();
                if (list != null && list.Count > 0)
                {
                    foreach (PhraseModel phrase in list)
                    {
                        // Group id 0 is shown as "未分组"; any other id is looked up in groupList.
                        if (phrase.GroupId == 0)
                        {
                            dgvData.Rows.Add(new string[] { phrase.Id.ToString(), phrase.AddTime.ToString(), "未分组", phrase.Content });
                        }
                        else
                        {
                            dgvData.Rows.Add(new string[] { phrase.Id.ToString(), phrase.AddTime.ToString(), GetGroupName(phrase.GroupId), phrase.Content });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans groupList linearly and returns the first match; it returns "" when the list is
        /// null or empty or the id is unknown, so such rows show a blank group.
        /// </summary>
        private string GetGroupName(int groupId)
        {
            if (groupList != null && groupList.Count > 0)
            {
                foreach (var item in groupList)
                {
                    if (item.Id == groupId)
                    {
                        return item.GroupName;
                    }
                }
            }

            return "";
        }

        private void tvGroup_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The root node cannot be edited inline; every other node's current text is saved
            // before editing begins.
            if (!e.Node.Name.Equals("AllGroups"))
            {
                oldGrouptxt = e.Node.Text;
                e.Node.BeginEdit();
            } 
        }

        private void tvGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the user leaves the text unchanged or cancels, and an empty label
            // is skipped too.
            string str = e.Label;
            if (!string.IsNullOrEmpty(str) && !str.Equals(oldGrouptxt))
            {
                PhraseBLL bll = new PhraseBLL();
                bool flag = bll.ModifyGroupName(e.Node.Name, str);
                if (flag)
                {
                    // The text is set by code and the edit is cancelled, so the tree shows the new
                    // name only after ModifyGroupName has saved it.
                    e.Node.Text = str;
                    e.CancelEdit = true;//不是直接编辑树
                }
            }
           
        }
        #endregion

        private void ModifyContent_Click(object sender, EventArgs e)
        {
            if (dgvData.Rows.Count>0 && dgvData.SelectedRows.Count>0)
            {
                // Only the first entry of SelectedRows is edited, even when several rows are
                // selected.
                int ix = dgvData.SelectedRows[0].Index;


                if (ix >= 0 && ix < dgvData.RowCount)
                {
                    string id = dgvData.Rows[ix].Cells[0].Value.ToString();
                    PhraseBLL bll = new PhraseBLL();
                    // The phrase is read again from PhraseBLL by the id in hidden column 0, rather
                    // than from the grid cells.
                    PhraseModel phrase = bll.Get(int.Parse(id));

                    // ix is passed to the dialog; ModifyGridViewRow, wired to its event, reads the
                    // row to update from its first element.
                    AddUsefulExpression add = new AddUsefulExpression(phrase.GroupId.ToString(), phrase, ix);
                    add.AdddgvDataRowEvent += this.ModifyGridViewRow;
                    add.Text = "修改";
                    add.ShowDialog();
                }
            }
        }

        private void dgvData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int ix = e.RowIndex;
            // The range check excludes the header row, whose RowIndex is -1.
            if (ix >= 0 && ix < dgvData.RowCount)
            {
                string id = dgvData.Rows[ix].Cells[0].Value.ToString();
                PhraseBLL bll = new PhraseBLL();
                PhraseModel phrase = bll.Get(int.Parse(id));
                AddUsefulExpression add = new AddUsefulExpression(phrase.GroupId.ToString(), phrase, ix);
                add.AdddgvDataRowEvent += this.ModifyGridViewRow;
                add.Text = "修改";
                add.ShowDialog();
            }
        }

        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex>-1)
                {
                    // Right-clicking a row that is not selected selects it alone, so the context
                    // menu acts on it; right-clicking an already selected row keeps a multi-row
                    // selection.
                    if (!dgvData.Rows[e.RowIndex].Selected)
                    {
                        dgvData.ClearSelection();
                        dgvData.Rows[e.RowIndex].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies the load-time widths so the content column still takes the width left after
        /// the two fixed 150-pixel columns.
        /// </summary>
        private void dgvData_SizeChanged(object sender, EventArgs e)
        {
            dgvData.Columns[1].Width = 150;
            dgvData.Columns[2].Width = 150;
            dgvData.Columns[3].Width = dgvData.Width - 300;
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel border on all four sides in the same colour as the grid lines.
            ControlPaint.DrawBorder(e.Graphics, panel2.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }

        private void tbCon_KeyUp(object sender, KeyEventArgs e)
        {
            string text = tbCon.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            else
            {
                // Return runs the same text search as btSearch_Click; other keys, and blank text,
                // do nothing.
                if (e.KeyCode == Keys.Return)
                {
                    PhraseBLL bll = new PhraseBLL();
                    List<PhraseModel> list = bll.GetByText(text);
                    FillData(list);
                }
            }
        }

        private void UpdateGroup_Click(object sender, EventArgs e)
        {
            if (tvGroup.SelectedNode != null)
            {
                // The root and "未分组" cannot be renamed; other groups open the rename dialog with
                // the node's key and text.
                if (!tvGroup.SelectedNode.Text.Equals("全部分组") && !tvGroup.SelectedNode.Text.Equals("未分组"))
                {
                    UpdateGroupName update = new UpdateGroupName(tvGroup.SelectedNode.Name, tvGroup.SelectedNode.Text);
                    // The dialog reports the new name through this event, and ModifyTreeNode
                    // updates both the node and groupList.
                    update.ModifyTreeNodeEvent += this.ModifyTreeNode;
                    update.ShowDialog();
                }
                else
                {
                    //不能编辑
                    MessageBox.Show("此组名不能修改!", "提示", MessageBoxButtons.OK);
                }
            }
        }

    }
}
