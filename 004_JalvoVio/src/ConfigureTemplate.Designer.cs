namespace JalvoVio
{
    partial class ConfigureTemplate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        #region Windows 窗体设计器生成的代码
    
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("全部分组");
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ccontent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageColumnStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChangeGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteContext = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyContent = new System.Windows.Forms.ToolStripMenuItem();
            this.pGroups = new System.Windows.Forms.Panel();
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
            this.pGroups.SuspendLayout();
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
            this.MessageColumnStr});
            this.dgvData.ContextMenuStrip = this.contextMenuStrip2;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.dgvData.Location = new System.Drawing.Point(1, 1);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvData.RowTemplate.Height = 25;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(487, 496);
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
            // MessageColumnStr
            // 
            this.MessageColumnStr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MessageColumnStr.HeaderText = "短语内容";
            this.MessageColumnStr.Name = "MessageColumnStr";
            this.MessageColumnStr.ReadOnly = true;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChangeGroup,
            this.DeleteContext,
            this.ModifyContent});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 70);
            this.contextMenuStrip2.Opened += new System.EventHandler(this.contextMenuStrip2_Opened);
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
            // pGroups
            // 
            this.pGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pGroups.Controls.Add(this.tvGroup);
            this.pGroups.Location = new System.Drawing.Point(1, 42);
            this.pGroups.Name = "pGroups";
            this.pGroups.Size = new System.Drawing.Size(171, 498);
            this.pGroups.TabIndex = 12;
            // 
            // tvGroup
            // 
            this.tvGroup.ContextMenuStrip = this.contextMenuStrip1;
            this.tvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tvGroup.ItemHeight = 25;
            this.tvGroup.LabelEdit = true;
            this.tvGroup.Location = new System.Drawing.Point(0, 0);
            this.tvGroup.Name = "tvGroup";
            treeNode18.Name = "AllGroups";
            treeNode18.Text = "全部分组";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode18});
            this.tvGroup.Size = new System.Drawing.Size(171, 498);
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
            this.panel1.Size = new System.Drawing.Size(672, 38);
            this.panel1.TabIndex = 21;
            // 
            // btAdd
            // 
            this.btAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btAdd.Location = new System.Drawing.Point(536, 7);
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
            this.panel2.Size = new System.Drawing.Size(489, 498);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // ConfigureTemplate
            // 
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(672, 550);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pGroups);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("SimSun", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "常用短语";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ConfigureTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.pGroups.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    
        #endregion
    
        public System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel pGroups;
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
        private ButtonEx btSearch;
        private ButtonEx btAdd;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem UpdateGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ccontent;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageColumnStr;
    }
}
