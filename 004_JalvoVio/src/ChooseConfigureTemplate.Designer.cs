using System.Collections.Generic;
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    partial class ChooseConfigureTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("全部分组");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseConfigureTemplate));
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageContext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tvGroup = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSearch = new ButtonEx();
            this.tbCon = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelMainTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMainTool.Location = new System.Drawing.Point(2, 0);
            this.panelMainTool.Size = new System.Drawing.Size(668, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new System.Drawing.Point(608, 0);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(642, 0);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 589);
            this.panel4.Size = new System.Drawing.Size(668, 2);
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
            this.ColumnContent,
            this.AddTime,
            this.GroupName,
            this.MessageContext});
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.dgvData.Location = new System.Drawing.Point(1, 2);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.RowTemplate.Height = 25;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(487, 499);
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
            // ColumnContent
            // 
            this.ColumnContent.HeaderText = "content";
            this.ColumnContent.Name = "ColumnContent";
            this.ColumnContent.Visible = false;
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
            this.MessageContext.HeaderText = "模版内容";
            this.MessageContext.Name = "MessageContext";
            this.MessageContext.ReadOnly = true;
            // 
            // tvGroup
            // 
            this.tvGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tvGroup.ItemHeight = 25;
            this.tvGroup.LabelEdit = true;
            this.tvGroup.Location = new System.Drawing.Point(8, 78);
            this.tvGroup.Name = "tvGroup";
            treeNode3.Name = "AllGroups";
            treeNode3.Text = "全部分组";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.tvGroup.Size = new System.Drawing.Size(166, 503);
            this.tvGroup.TabIndex = 3;
            this.tvGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvGroup_MouseClick);
            this.tvGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroup_NodeMouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btSearch);
            this.panel1.Controls.Add(this.tbCon);
            this.panel1.Location = new System.Drawing.Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(665, 38);
            this.panel1.TabIndex = 21;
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
            this.panel2.Location = new System.Drawing.Point(179, 78);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(489, 503);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // ChooseConfigureTemplate
            // 
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(672, 591);
            this.Controls.Add(this.tvGroup);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChooseConfigureTemplate";
            this.ShowInTaskbar = false;
            this.Text = "选择模版";
            this.Load += new System.EventHandler(this.ChooseConfigureTemplate_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.tvGroup, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panelMainTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public DataGridView dgvData;
        public TreeView tvGroup;
        private Panel panel1;
        private TextBox tbCon;
        private ButtonEx btSearch;
        private Panel panel2;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn ColumnContent;
        private DataGridViewTextBoxColumn AddTime;
        private DataGridViewTextBoxColumn GroupName;
        private DataGridViewTextBoxColumn MessageContext;

        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;

        public delegate List<TemplateGroupModel> GetAllGroupsDelegate();

        public delegate List<TemplateModel> GetAllDelegate();

        public delegate List<TemplateModel> GetTemplatesDelegate(int id);

        public delegate List<TemplateModel> GetByContentDelegate(string content);
        private ProductTypeEnum _ptype;
    }
}
