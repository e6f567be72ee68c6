/*
 * Contacts screen built with Windows Forms: a group tree on the left, a paged contact grid on the
 * right, a search box on top and paging controls below. Grid pages come from AddressBLL.SelectPage
 * as a DataPageModel; UpdatePageList turns one into labels, page-combo items and rows (through
 * FillDgv). The group list loads off the UI thread on Load and reaches the tree through Invoke.
 * Child dialogs report changes through events bound to the tree and grid helpers, which marshal to
 * the UI thread themselves. _groupId, _pageNum, _pageCount, recordCount, groupList and rowix carry
 * state between handlers, and most failures are only logged through LoginCheck.WriteLog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using model;
using bll;

using System.Text;

namespace JalvoVio
{
    /// <summary>
    /// Borderless, maximized form that stays out of the taskbar. Designer code wires the tree,
    /// grid, menu and paging handlers, but the four top buttons get their Click handlers only in
    /// Contacts_Load, so they do nothing before Load runs.
    /// </summary>
    public class Contacts : Form
    {
        private System.Windows.Forms.TextBox tbSearch;
        /// <summary>
        /// Columns are ColumnId (hidden contact id), SerialNum, name, mobile, company, birthday,
        /// email and memo. The handlers reach cells by position 0–7, so reordering or inserting
        /// columns shifts every one of those reads and writes.
        /// </summary>
        public System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel pGroups;
        private System.Windows.Forms.ContextMenuStrip ctmsForAddress;
        private System.Windows.Forms.ToolStripMenuItem ShowAddress;
        private System.Windows.Forms.ToolStripMenuItem EditAddress;
        private System.Windows.Forms.ToolStripMenuItem RemoveAddressGroup;
        private System.Windows.Forms.ToolStripMenuItem SendMessage;
        private System.Windows.Forms.ToolStripMenuItem DeleteAddress;
        private System.Windows.Forms.ContextMenuStrip ctmsForGroup;
        private System.Windows.Forms.ToolStripMenuItem AddGroup;
        private System.Windows.Forms.ToolStripMenuItem DeleteGroup;
        private System.Windows.Forms.ToolStripMenuItem UpdateGroup;
        private System.Windows.Forms.TreeView tvGroup;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblPageInfo;
        private System.Windows.Forms.ComboBox cbxPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbNextPage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbPreviousPage;
        private System.Windows.Forms.Label lblPageCount;
        private System.Windows.Forms.Label lblPageNum;
        private System.Windows.Forms.Label lblxiegang;
        private System.Windows.Forms.ImageList imageList1;
        private ButtonEx btSearch;
        private ButtonEx btAdd;
        private ButtonEx btImport;
        private ButtonEx btnImport2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cmobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ccompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cbirthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cemail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cmemo;
        /// <summary>
        /// Raised by SendMessage_Click with one "mobile name" string per selected row; outside code
        /// subscribes to it.
        /// </summary>
        public MyDelegate.SMSDgvAddRowHandler SMSdgvAddRowEvent;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// In-memory copy of the groups, used by ShowAddress_Click to find a group's name. It stays
        /// null until GetGroupAllCallBack runs. AddTreeNode, ModifyTreeNode, DeleteTreeNode and
        /// DeleteGroup_Click keep it in step with the tree.
        /// </summary>
        List<AddressGroupModel> groupList = null;
        /// <summary>
        /// Index of the grid row that ModifyGridViewRow writes to. The double-click handler and
        /// the edit menu set it.
        /// </summary>
        private int rowix = 0;
        /// <summary>
        /// Group filter that the paging handlers pass to SelectPage; -1 means every group. Node
        /// clicks, RefreshInitData and searches set it.
        /// </summary>
        private int _groupId = 0;
        /// <summary>
        /// Used by paging, refresh and search. JumpGroup and tvGroup_NodeMouseClick pass a literal
        /// 50 instead, so changing only this field leaves those two at 50.
        /// </summary>
        private int _pageSize = 50;
        /// <summary>
        /// Current 1-based page, taken from DataPageModel.PageNum and moved by the paging handlers.
        /// </summary>
        private int _pageNum = 1;
        /// <summary>
        /// Page total from the last DataPageModel; lbNextPage_Click stops at it.
        /// </summary>
        private int _pageCount = 0;
        /// <summary>
        /// Total shown in lblPageInfo, set by UpdatePageList.
        /// </summary>
        public int recordCount = 0;
        /// <summary>
        /// Group name as it was before inline editing began, stored on double-click so
        /// tvGroup_AfterLabelEdit can skip an unchanged label.
        /// </summary>
        private string oldGrouptxt = "";

        public Contacts()
        {
            // The empty handler means SMSdgvAddRowEvent is never null, so SendMessage_Click can
            // raise it even when nobody else has subscribed.
            SMSdgvAddRowEvent += new MyDelegate.SMSDgvAddRowHandler(delegate(List<string> x) { });
            InitializeComponent();
        }

        /// <summary>
        /// components owns the two context menus and the image list, so disposing it releases them
        /// with the form.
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
        /// Builds the layout. The tree starts with one root node keyed "AllGroups", which later
        /// code looks up by that key. The grid uses ctmsForAddress and the tree uses ctmsForGroup.
        /// LabelEdit on the tree allows inline renaming. btImport starts hidden. btSearch is the
        /// AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("全部分组");
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cmobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ccompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cbirthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cemail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cmemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctmsForAddress = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ShowAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.EditAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveAddressGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.SendMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.pGroups = new System.Windows.Forms.Panel();
            this.tvGroup = new System.Windows.Forms.TreeView();
            this.ctmsForGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnImport2 = new ButtonEx();
            this.btImport = new ButtonEx();
            this.btAdd = new ButtonEx();
            this.btSearch = new ButtonEx();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblxiegang = new System.Windows.Forms.Label();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.lblPageInfo = new System.Windows.Forms.Label();
            this.lblPageNum = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxPage = new System.Windows.Forms.ComboBox();
            this.lbPreviousPage = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbNextPage = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.ctmsForAddress.SuspendLayout();
            this.pGroups.SuspendLayout();
            this.ctmsForGroup.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSearch
            // 
            this.tbSearch.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.tbSearch.Location = new System.Drawing.Point(10, 7);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(252, 21);
            this.tbSearch.TabIndex = 1;
            this.tbSearch.Click += new System.EventHandler(this.tbSearch_Click);
            this.tbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyUp);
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
            this.SerialNum,
            this.Cname,
            this.Cmobile,
            this.Ccompany,
            this.Cbirthday,
            this.Cemail,
            this.Cmemo});
            this.dgvData.ContextMenuStrip = this.ctmsForAddress;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.GridColor = System.Drawing.Color.FromArgb(165, 199, 231);
            this.dgvData.Location = new System.Drawing.Point(1, 1);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.RowTemplate.Height = 25;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(487, 460);
            this.dgvData.TabIndex = 4;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            this.dgvData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDown);
            this.dgvData.SizeChanged += new System.EventHandler(this.dgvData_SizeChanged);
            // 
            // ColumnId
            // 
            this.ColumnId.HeaderText = "ID";
            this.ColumnId.Name = "ColumnId";
            this.ColumnId.Visible = false;
            // 
            // SerialNum
            // 
            this.SerialNum.HeaderText = "序号";
            this.SerialNum.Name = "SerialNum";
            this.SerialNum.ReadOnly = true;
            // 
            // Cname
            // 
            this.Cname.HeaderText = "姓名";
            this.Cname.Name = "Cname";
            this.Cname.ReadOnly = true;
            // 
            // Cmobile
            // 
            this.Cmobile.HeaderText = "手机号码";
            this.Cmobile.Name = "Cmobile";
            this.Cmobile.ReadOnly = true;
            // 
            // Ccompany
            // 
            this.Ccompany.HeaderText = "公司";
            this.Ccompany.Name = "Ccompany";
            this.Ccompany.ReadOnly = true;
            this.Ccompany.Width = 150;
            // 
            // Cbirthday
            // 
            this.Cbirthday.HeaderText = "生日";
            this.Cbirthday.Name = "Cbirthday";
            // 
            // Cemail
            // 
            this.Cemail.HeaderText = "邮箱";
            this.Cemail.Name = "Cemail";
            // 
            // Cmemo
            // 
            this.Cmemo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Cmemo.HeaderText = "备注";
            this.Cmemo.Name = "Cmemo";
            // 
            // ctmsForAddress
            // 
            this.ctmsForAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowAddress,
            this.EditAddress,
            this.RemoveAddressGroup,
            this.SendMessage,
            this.DeleteAddress});
            this.ctmsForAddress.Name = "contextMenuStrip1";
            this.ctmsForAddress.Size = new System.Drawing.Size(153, 136);
            this.ctmsForAddress.Opening += new System.ComponentModel.CancelEventHandler(this.ctmsForAddress_Opening);
            // 
            // ShowAddress
            // 
            this.ShowAddress.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.ShowAddress.Name = "ShowAddress";
            this.ShowAddress.Size = new System.Drawing.Size(152, 22);
            this.ShowAddress.Text = "查看资料";
            this.ShowAddress.Click += new System.EventHandler(this.ShowAddress_Click);
            // 
            // EditAddress
            // 
            this.EditAddress.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.EditAddress.Name = "EditAddress";
            this.EditAddress.Size = new System.Drawing.Size(152, 22);
            this.EditAddress.Text = "编辑资料";
            this.EditAddress.Click += new System.EventHandler(this.EditAddress_Click);
            // 
            // RemoveAddressGroup
            // 
            this.RemoveAddressGroup.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.RemoveAddressGroup.Name = "RemoveAddressGroup";
            this.RemoveAddressGroup.Size = new System.Drawing.Size(152, 22);
            this.RemoveAddressGroup.Text = "转移分组";
            this.RemoveAddressGroup.Click += new System.EventHandler(this.RemoveAddressGroup_Click);
            // 
            // SendMessage
            // 
            this.SendMessage.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.SendMessage.Name = "SendMessage";
            this.SendMessage.Size = new System.Drawing.Size(152, 22);
            this.SendMessage.Text = "发送短信";
            this.SendMessage.Click += new System.EventHandler(this.SendMessage_Click);
            // 
            // DeleteAddress
            // 
            this.DeleteAddress.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.DeleteAddress.Name = "DeleteAddress";
            this.DeleteAddress.Size = new System.Drawing.Size(152, 22);
            this.DeleteAddress.Text = "删除";
            this.DeleteAddress.Click += new System.EventHandler(this.DeleteAddress_Click);
            // 
            // pGroups
            // 
            this.pGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pGroups.Controls.Add(this.tvGroup);
            this.pGroups.Location = new System.Drawing.Point(1, 35);
            this.pGroups.Name = "pGroups";
            this.pGroups.Size = new System.Drawing.Size(171, 462);
            this.pGroups.TabIndex = 12;
            // 
            // tvGroup
            // 
            this.tvGroup.ContextMenuStrip = this.ctmsForGroup;
            this.tvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGroup.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.tvGroup.ImageIndex = 0;
            this.tvGroup.ImageList = this.imageList1;
            this.tvGroup.LabelEdit = true;
            this.tvGroup.Location = new System.Drawing.Point(0, 0);
            this.tvGroup.Name = "tvGroup";
            treeNode1.Name = "AllGroups";
            treeNode1.Text = "全部分组";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGroup.SelectedImageIndex = 0;
            this.tvGroup.Size = new System.Drawing.Size(171, 462);
            this.tvGroup.TabIndex = 3;
            this.tvGroup.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroup_NodeMouseDoubleClick);
            this.tvGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvGroup_MouseClick);
            this.tvGroup.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvGroup_AfterLabelEdit);
            this.tvGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroup_NodeMouseClick);
            // 
            // ctmsForGroup
            // 
            this.ctmsForGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddGroup,
            this.DeleteGroup,
            this.UpdateGroup});
            this.ctmsForGroup.Name = "contextMenuStrip2";
            this.ctmsForGroup.Size = new System.Drawing.Size(131, 70);
            // 
            // AddGroup
            // 
            this.AddGroup.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.AddGroup.Name = "AddGroup";
            this.AddGroup.Size = new System.Drawing.Size(130, 22);
            this.AddGroup.Text = "新增分组";
            this.AddGroup.Click += new System.EventHandler(this.AddGroup_Click);
            // 
            // DeleteGroup
            // 
            this.DeleteGroup.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.DeleteGroup.Name = "DeleteGroup";
            this.DeleteGroup.Size = new System.Drawing.Size(130, 22);
            this.DeleteGroup.Text = "删除分组";
            this.DeleteGroup.Click += new System.EventHandler(this.DeleteGroup_Click);
            // 
            // UpdateGroup
            // 
            this.UpdateGroup.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.UpdateGroup.Name = "UpdateGroup";
            this.UpdateGroup.Size = new System.Drawing.Size(130, 22);
            this.UpdateGroup.Text = "修改分组名";
            this.UpdateGroup.Click += new System.EventHandler(this.UpdateGroup_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnImport2);
            this.panelTop.Controls.Add(this.btImport);
            this.panelTop.Controls.Add(this.btAdd);
            this.panelTop.Controls.Add(this.btSearch);
            this.panelTop.Controls.Add(this.tbSearch);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(672, 33);
            this.panelTop.TabIndex = 20;
            // 
            // btnImport2
            // 
            this.btnImport2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport2.BackColor = System.Drawing.Color.Transparent;
            this.btnImport2.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btnImport2.Location = new System.Drawing.Point(614, 5);
            this.btnImport2.Name = "btnImport2";
            this.btnImport2.Size = new System.Drawing.Size(46, 25);
            this.btnImport2.TabIndex = 24;
            this.btnImport2.Text = "导入";
            this.btnImport2.UseVisualStyleBackColor = false;
            // 
            // btImport
            // 
            this.btImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btImport.BackColor = System.Drawing.Color.Transparent;
            this.btImport.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btImport.Location = new System.Drawing.Point(472, 5);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(64, 25);
            this.btImport.TabIndex = 23;
            this.btImport.Text = "模版导入";
            this.btImport.UseVisualStyleBackColor = false;
            this.btImport.Visible = false;
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAdd.BackColor = System.Drawing.Color.Transparent;
            this.btAdd.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btAdd.Location = new System.Drawing.Point(549, 5);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(46, 25);
            this.btAdd.TabIndex = 22;
            this.btAdd.Text = "新增";
            this.btAdd.UseVisualStyleBackColor = false;
            // 
            // btSearch
            // 
            this.btSearch.BackColor = System.Drawing.Color.Transparent;
            this.btSearch.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btSearch.Location = new System.Drawing.Point(275, 5);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(54, 25);
            this.btSearch.TabIndex = 21;
            this.btSearch.Text = "查询";
            this.btSearch.UseVisualStyleBackColor = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblxiegang);
            this.panelBottom.Controls.Add(this.lblPageCount);
            this.panelBottom.Controls.Add(this.lblPageInfo);
            this.panelBottom.Controls.Add(this.lblPageNum);
            this.panelBottom.Controls.Add(this.label4);
            this.panelBottom.Controls.Add(this.cbxPage);
            this.panelBottom.Controls.Add(this.lbPreviousPage);
            this.panelBottom.Controls.Add(this.label5);
            this.panelBottom.Controls.Add(this.lbNextPage);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 497);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(672, 53);
            this.panelBottom.TabIndex = 21;
            // 
            // lblxiegang
            // 
            this.lblxiegang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblxiegang.AutoSize = true;
            this.lblxiegang.Location = new System.Drawing.Point(489, 9);
            this.lblxiegang.Name = "lblxiegang";
            this.lblxiegang.Size = new System.Drawing.Size(11, 12);
            this.lblxiegang.TabIndex = 27;
            this.lblxiegang.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(506, 8);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(11, 12);
            this.lblPageCount.TabIndex = 26;
            this.lblPageCount.Text = "0";
            this.lblPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.AutoSize = true;
            this.lblPageInfo.Location = new System.Drawing.Point(170, 8);
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.Size = new System.Drawing.Size(59, 12);
            this.lblPageInfo.TabIndex = 24;
            this.lblPageInfo.Text = "共0条记录";
            // 
            // lblPageNum
            // 
            this.lblPageNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Location = new System.Drawing.Point(476, 8);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(11, 12);
            this.lblPageNum.TabIndex = 25;
            this.lblPageNum.Text = "0";
            this.lblPageNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.label4.Location = new System.Drawing.Point(542, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "跳转到第";
            // 
            // cbxPage
            // 
            this.cbxPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPage.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.cbxPage.FormattingEnabled = true;
            this.cbxPage.Location = new System.Drawing.Point(600, 4);
            this.cbxPage.Name = "cbxPage";
            this.cbxPage.Size = new System.Drawing.Size(45, 20);
            this.cbxPage.TabIndex = 21;
            // 
            // lbPreviousPage
            // 
            this.lbPreviousPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPreviousPage.AutoSize = true;
            this.lbPreviousPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPreviousPage.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lbPreviousPage.Location = new System.Drawing.Point(453, 8);
            this.lbPreviousPage.Name = "lbPreviousPage";
            this.lbPreviousPage.Size = new System.Drawing.Size(17, 12);
            this.lbPreviousPage.TabIndex = 18;
            this.lbPreviousPage.Text = "◀";
            this.lbPreviousPage.Click += new System.EventHandler(this.lbPreviousPage_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.label5.Location = new System.Drawing.Point(650, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 22;
            this.label5.Text = "页";
            // 
            // lbNextPage
            // 
            this.lbNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNextPage.AutoSize = true;
            this.lbNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbNextPage.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lbNextPage.Location = new System.Drawing.Point(522, 8);
            this.lbNextPage.Name = "lbNextPage";
            this.lbNextPage.Size = new System.Drawing.Size(17, 12);
            this.lbNextPage.TabIndex = 19;
            this.lbNextPage.Text = "▶";
            this.lbNextPage.Click += new System.EventHandler(this.lbNextPage_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.dgvData);
            this.panel2.Location = new System.Drawing.Point(177, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(489, 462);
            this.panel2.TabIndex = 22;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // Contacts
            // 
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(672, 550);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.pGroups);
            this.Font = new System.Drawing.Font("SimSun", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Contacts";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "联系人";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Contacts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ctmsForAddress.ResumeLayout(false);
            this.pGroups.ResumeLayout(false);
            this.ctmsForGroup.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the selected node's Name, which is a group id, "0" or "AllGroups" for the
                // root; an empty string is passed when nothing is selected.
                string gn = tvGroup.SelectedNode == null ? "" : tvGroup.SelectedNode.Name;
                AddContacts frm = new AddContacts(gn, null);
                // The dialog reports back through three events: a new group reaches AddTreeNode, a
                // new contact row reaches AddGridViewRow, and JumpGroup reloads page 1 of a group.
                frm.AddTreeEvent += new MyDelegate.TreeViewAddHandler(AddTreeNode);//添加分组
                frm.AddRowEvent += new MyDelegate.DgvAddRowHandler(AddGridViewRow);//添加数据
                frm.JumpGroupEvent += new MyDelegate.UpdateProgressHandler(JumpGroup);//更新dgvdata
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures are written to the log only; the user sees no message.
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 模版导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btImport_Click(object sender, EventArgs e)
        {
            try
            {
                // After an import the dialog calls RefreshInitData, which resets the view to page
                // 1 of all groups. This button is hidden in the designer, but Load still wires it.
                ImportContacts frm = new ImportContacts();
                frm.TempVoidNoparamEvent += new MyDelegate.TempVoidNoparamHandler(RefreshInitData);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 通讯录导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport2_Click(object sender, EventArgs e)
        {
            try
            {
                AddressImport frm = new AddressImport();
                frm.TempVoidNoparamEvent += new MyDelegate.TempVoidNoparamHandler(RefreshInitData);
                // Lets the import dialog show messages through MyShowDialog, with this form's
                // MessageBox.
                frm.ShowDialogEvent += new MyDelegate.WriteContentHandler(MyShowDialog);
                // After the modal dialog closes, the grid is reloaded. With null arguments,
                // tvGroup_NodeMouseClick's inner try fails at e.Node and logs the exception, so
                // lxId stays -1 and the finally block shows page 1 of all groups.
                frm.ShowDialog();
                //更新右侧表格
                tvGroup_NodeMouseClick(null, null);
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Shows text passed in by AddressImport.
        /// </summary>
        private void MyShowDialog(string con)
        {
            MessageBox.Show(con);
        }

        /// <summary>
        /// 选中查询框时将文本全部选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSearch_Click(object sender, EventArgs e)
        {
            tbSearch.SelectAll();
        }

        /// <summary>
        /// 新增分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog reports a created group to AddTreeNode as { id, name }.
                AddressNewGroup frmNewGroup = new AddressNewGroup();
                frmNewGroup.AddTreeEvent += new MyDelegate.TreeViewAddHandler(AddTreeNode);
                frmNewGroup.ShowDialog();
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 删除分組
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteGroup_Click(object sender, EventArgs e)
        {
            // Stays 0 unless the user confirms; then it holds the id parsed from the node's Name.
            int groupId = 0;
            try
            {
                if (tvGroup.SelectedNode != null)
                {
                    // The root and the ungrouped node are matched by their display text here,
                    // while tvGroup_NodeMouseDoubleClick matches them by Name.
                    if (!tvGroup.SelectedNode.Text.Equals("全部分组") && !tvGroup.SelectedNode.Text.Equals("未分组"))
                    {
                        string afterTxt = string.Format("确定要删除【{0}】组吗？", tvGroup.SelectedNode.Text);
                        DialogResult res = MessageBox.Show(this, afterTxt, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (res == DialogResult.OK)
                        {
                            // Group nodes are keyed by their id string (see AddTreeNodeList), so
                            // Name parses back to the database id.
                            groupId = int.Parse(tvGroup.SelectedNode.Name);
                            AddressBLL ab = new AddressBLL();
                            bool flag = ab.DeleteGroup(groupId);
                            // The node and the cached entry are removed only when the delete
                            // succeeds. The grid is not reloaded here.
                            if (flag)
                            {
                                tvGroup.SelectedNode.Remove();
                                if (groupList != null && groupList.Count > 0)
                                {
                                    foreach (AddressGroupModel mode in groupList)
                                    {
                                        if (mode.Id == groupId)
                                        {
                                            // The break right after Remove ends the enumeration,
                                            // so the list is not read again after it changes.
                                            groupList.Remove(mode);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("不能删除此组!", "提示", MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 修改分组名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvGroup.SelectedNode != null)
                {
                    if (!tvGroup.SelectedNode.Text.Equals("全部分组") && !tvGroup.SelectedNode.Text.Equals("未分组"))
                    {
                        // The dialog gets the node's id and current name and reports { id, newName
                        // } back to ModifyTreeNode.
                        UpdateAddressGroupName up = new UpdateAddressGroupName(tvGroup.SelectedNode.Name, tvGroup.SelectedNode.Text);
                        up.ModifyTreeNodeEvent += new MyDelegate.TreeNodeModifyHandler(ModifyTreeNode);
                        up.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("此组名不能修改!", "提示", MessageBoxButtons.OK);
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Contacts_Load(object sender, EventArgs e)
        {
            // Button handlers are attached here, so they exist only once the form has loaded.
            this.btAdd.Click += new EventHandler(btAdd_Click);//新增
            this.btImport.Click += new EventHandler(btImport_Click);//模版导入
            this.btnImport2.Click += new EventHandler(btnImport2_Click);//通讯录导入
            this.btSearch.Click += new EventHandler(btSearch_Click);

            #region dgribbon样式
            // Column 1 is 50 px and the other six visible columns share the rest; the last gets 1
            // px less. For example, with a width of 487: (487−50)/6 = 72, the last column is 71,
            // and the total is 50+5×72+71 = 481.
            dgvData.Columns[1].Width = 50;
            dgvData.Columns[2].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[3].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[4].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[5].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[6].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[7].Width = (dgvData.Width - 50) / 6 - 1;
            DataGridViewCellStyle hs = new DataGridViewCellStyle();
            hs.ForeColor = Color.FromArgb(0, 80, 80, 80);
            hs.BackColor = Color.White;
            foreach (DataGridViewColumn col in dgvData.Columns)
            {
                col.HeaderCell.Style = hs;
            }
            // Sorting is off because the serial numbers and DeleteAddress_Click's renumbering
            // count on rows staying in load order.
            dgvData.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvData.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvData.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvData.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvData.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvData.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvData.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            #endregion
            // The group icon goes in at index 0, which is the index the tree uses for every node.
            imageList1.Images.Add(Properties.Resources.p);//分组节点图标
            tvGroup.ImageIndex = 0;
            AddressBLL addBll = new AddressBLL();
            // BeginInvoke runs GetAllGroup on a thread-pool thread. The delegate travels as the
            // state object so the callback can call EndInvoke on it.
            GetGroupAllHandler deleg = new GetGroupAllHandler(addBll.GetAllGroup);
            deleg.BeginInvoke(new AsyncCallback(GetGroupAllCallBack), deleg);
            // While the groups load, the root is selected and page 1 of all groups is loaded right
            // away, so the grid is not empty at open. Group nodes may appear later.
            tvGroup.Focus();//处理获取选中的时候节点背景色
            tvGroup.SelectedNode = tvGroup.Nodes[0];//处理打开后表格为空
            tvGroup_NodeMouseClick(null, null);
        }

        /// <summary>
        /// Runs on the worker thread. EndInvoke hands back the list or rethrows any exception from
        /// GetAllGroup here. groupList is assigned before the tree is filled, and this replaces any
        /// list AddTreeNode may have started.
        /// </summary>
        private void GetGroupAllCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetGroupAllHandler deleg = ir.AsyncState as GetGroupAllHandler;
                List<AddressGroupModel> list = deleg.EndInvoke(ir);
                List<AddressGroupModel> templist = list;
                this.groupList = templist;//添加
                AddTreeNodeList(list);
            }
        }

        /// <summary>
        /// 获取所有分组
        /// </summary>
        /// <returns></returns>
        private delegate List<AddressGroupModel> GetGroupAllHandler();

        /// <summary>
        /// 添加分组树节点
        /// </summary>
        /// <param name="list"></param>
        private void AddTreeNodeList(List<AddressGroupModel> list)
        {
            // May be called from the callback thread; Invoke reruns this on the UI thread and
            // waits for it.
            if (tvGroup.InvokeRequired)
            {
                tvGroup.Invoke(new Action<List<AddressGroupModel>>(x => AddTreeNodeList(x)), list);
            }
            else
            {
                try
                {
                    // The ungrouped node, keyed "0", is added first so it always sits above the
                    // named groups. A second call would add it again.
                    tvGroup.Nodes["AllGroups"].Nodes.Add("0", "未分组");
                    if (list != null && list.Count > 0)
                    {
                        foreach (AddressGroupModel group in list)
                        {
                            // The key is the id string, which DeleteGroup_Click, ModifyTreeNode
                            // and the node-click handler parse back to an int.
                            tvGroup.Nodes["AllGroups"].Nodes.Add(group.Id.ToString(), group.GroupName);
                        }
                    }
                    tvGroup.ExpandAll();
                }
                catch (Exception ex)
                {
                    LoginCheck ck = new LoginCheck();
                    ck.WriteLog(ex.ToString());
                    // Rethrown after logging, so the exception also reaches the caller.
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 添加分组树节点
        /// </summary>
        /// <param name="str"></param>
        private void AddTreeNode(string[] str)
        {
            // str is { id, name }. The node is added before int.Parse runs, so a non-numeric id
            // leaves the node in the tree, is logged, and is then rethrown.
            if (tvGroup.InvokeRequired)
            {
                tvGroup.Invoke(new Action<string[]>(x => AddTreeNode(x)), str);
            }
            else
            {
                try
                {
                    tvGroup.Nodes["AllGroups"].Nodes.Add(str[0], str[1]);//添加
                    //显示所有分组
                    tvGroup.ExpandAll();
                    // groupList is still null if the async load has not finished or returned null.
                    if (groupList == null)
                    {
                        groupList = new List<AddressGroupModel>();
                    }
                    AddressGroupModel mode = new AddressGroupModel();
                    mode.GroupName = str[1];
                    mode.Id = int.Parse(str[0]);
                    groupList.Add(mode);
                }
                catch (Exception ex)
                {
                    LoginCheck ck = new LoginCheck();
                    ck.WriteLog(ex.ToString());
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 删除分组树节点
        /// </summary>
        /// <param name="key"></param>
        private void DeleteTreeNode(string key)
        {
            // Removes the child of the root with this key, then drops cached groups whose Id
            // equals the parsed key.
            if (tvGroup.InvokeRequired)
            {
                tvGroup.Invoke(new Action<string>(x => DeleteTreeNode(x)), key);
            }
            else
            {
                try
                {
                    tvGroup.Nodes["AllGroups"].Nodes.RemoveByKey(key);//删除
                    if (groupList != null && groupList.Count > 0)
                    {
                        foreach (AddressGroupModel mode in groupList)
                        {
                            if (int.Parse(key) == mode.Id)
                            {
                                groupList.Remove(mode);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoginCheck ck = new LoginCheck();
                    ck.WriteLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 修改分组树节点
        /// </summary>
        /// <param name="str"></param>
        private void ModifyTreeNode(string[] str)
        {
            // str is { id, newName }. Nodes[str[0]] is null for an unknown key, and the resulting
            // exception is only logged.
            if (tvGroup.InvokeRequired)
            {
                tvGroup.Invoke(new Action<string[]>(x => ModifyTreeNode(x)), str);
            }
            else
            {
                try
                {
                    tvGroup.Nodes["AllGroups"].Nodes[str[0]].Text = str[1];//修改
                    if (groupList != null && groupList.Count > 0)
                    {
                        foreach (AddressGroupModel mode in groupList)
                        {
                            if (mode.Id == int.Parse(str[0]))
                            {
                                mode.GroupName = str[1];
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoginCheck ck = new LoginCheck();
                    ck.WriteLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 新增添加行
        /// </summary>
        /// <param name="str"></param>
        private void AddGridViewRow(string[] str)
        {
            // The values fill the cells by position, so str must follow the column order: id,
            // serial number, name, mobile, company, birthday, email, memo.
            if (dgvData.InvokeRequired)
            {
                dgvData.Invoke(new Action<string[]>(x => AddGridViewRow(x)), str);
            }
            else
            {
                dgvData.Rows.Add(str);
            }
        }

        /// <summary>
        /// 修改表格行
        /// </summary>
        /// <param name="str"></param>
        private void ModifyGridViewRow(string[] str)
        {
            // Writes str[1]..str[6] into cells 2..7 of row rowix; the id and serial cells stay as
            // they are. rowix must still point at the edited row when the dialog raises its event.
            if (dgvData.InvokeRequired)
            {
                dgvData.Invoke(new Action<string[]>(x => ModifyGridViewRow(x)), str);
            }
            else
            {
                dgvData.Rows[rowix].Cells[2].Value = str[1];
                dgvData.Rows[rowix].Cells[3].Value = str[2];
                dgvData.Rows[rowix].Cells[4].Value = str[3];
                dgvData.Rows[rowix].Cells[5].Value = str[4];
                dgvData.Rows[rowix].Cells[6].Value = str[5];
                dgvData.Rows[rowix].Cells[7].Value = str[6];
            }
        }

        /// <summary>
        /// 删除表格行
        /// </summary>
        /// <param name="ixs"></param>
        private void DelGridViewRow(List<int> ixs)
        {
            // Indexes are removed in the order given, and each removal shifts the later rows up.
            // Callers must order them so this does not matter, for example highest first: removing
            // [2, 5] in that order would take the rows first at 2 and 6.
            if (dgvData.InvokeRequired)
            {
                dgvData.Invoke(new Action<List<int>>(x => DelGridViewRow(x)), ixs);
            }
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

        /// <summary>
        /// 填充表格
        /// </summary>
        /// <param name="list"></param>
        private void FillDgv(List<AddressBookModel> list)
        {
            // Serial numbers restart at 1 on every page, and the array order matches the grid's
            // column order. An exception partway through leaves the rows added so far and is only
            // logged.
            try
            {
                int serialnum = 1;
                dgvData.Rows.Clear();//每次都清空DGV中的数据
                if (list != null && list.Count > 0)
                {
                    foreach (AddressBookModel ab in list)
                    {
                        dgvData.Rows.Add(new string[] { ab.Id.ToString(), serialnum.ToString(), ab.Surname, ab.Mobile, ab.Company, ab.Birthday, ab.Email, ab.Memo });
                        serialnum++;
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 调转到新分组节点
        /// </summary>
        /// <param name="groupId"></param>
        ///
        private void JumpGroup(int groupId)
        {
            // Loads page 1 (50 rows, no search) of the given group but does not touch _groupId or
            // the tree selection, so later paging uses the previous filter.
            AddressBLL ab = new AddressBLL();
            DataPageModel dpm = ab.SelectPage(50, 1, groupId, "");
            UpdatePageList(dpm);
        }
        /// <summary>
        /// 选择分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                string txt = this.tbSearch.Text.Trim();
                //当节点为全部分组时，分组ID默认为-1
                int lxId = -1;
                try
                {
                    // The root is recognized by its text; for any other node the Name key is
                    // parsed, giving 0 for the ungrouped node.
                    if (!e.Node.Text.Contains("全部"))
                    {
                        lxId = int.Parse(e.Node.Name);
                        this._groupId = lxId;
                    }
                }
                catch (Exception ex)
                {
                    LoginCheck ck = new LoginCheck();
                    ck.WriteLog(ex.ToString());
                }
                finally
                {
                    // Paging goes on in the group shown, -1 for all groups, with no search text.
                    this._groupId = lxId;
                    // The search box is cleared so that later paging, which reads it, runs without
                    // a filter.
                    tbSearch.Text = "";
                    AddressBLL addrBll = new AddressBLL();
                    // Selecting a node always shows page 1, 50 rows, unfiltered.
                    DataPageModel dpm = addrBll.SelectPage(50, 1, lxId, "");
                    UpdatePageList(dpm);
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 刷新数据源
        /// </summary>
        private void RefreshInitData()
        {
            // Import dialogs call this, possibly from another thread, so it marshals to the UI
            // thread first.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => RefreshInitData()));
            }
            else
            {
                try
                {
                    tbSearch.Text = "";
                    tvGroup.SelectedNode = tvGroup.Nodes["AllGroups"];
                    // The root shows every group (-1), and paging goes on there.
                    this._groupId = -1;
                    AddressBLL addBll = new AddressBLL();
                    DataPageModel dpm = addBll.SelectPage(_pageSize, 1, -1, "");
                    // A null result leaves the grid as it was; UpdatePageList itself would clear
                    // it.
                    if (dpm != null)
                    {
                        UpdatePageList(dpm);
                    }
                }
                catch (Exception ex)
                {
                    LoginCheck ck = new LoginCheck();
                    ck.WriteLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Lays the paging labels out right to left from lbNextPage, because AutoSize widths change
        /// with the number of digits. Example: next at X 522 and count width 11 gives the count at
        /// 503, the slash at 488, the page number (width 11) at 477 and previous at 461.
        /// </summary>
        private void ChangeLableLocal()
        {
            lblPageCount.Location = new System.Drawing.Point(lbNextPage.Location.X - lblPageCount.Width - 8, lbNextPage.Location.Y);
            lblxiegang.Location = new System.Drawing.Point(lblPageCount.Location.X - 15, lbNextPage.Location.Y);
            lblPageNum.Location = new System.Drawing.Point(lblxiegang.Location.X - lblPageNum.Width, lbNextPage.Location.Y);
            lbPreviousPage.Location = new System.Drawing.Point(lblPageNum.Location.X - lblPageNum.Width - 5, lbNextPage.Location.Y);
        }
        /// <summary>
        /// 更新分页列表
        /// </summary>
        /// <param name="dpm"></param>
        private void UpdatePageList(DataPageModel dpm)
        {
            // Called with every fresh query result. The grid and the page combo are always
            // cleared, even when dpm is null.
            try
            {
                dgvData.Rows.Clear();
                cbxPage.Items.Clear();
                if (dpm != null)
                {
                    // The handler is detached while the combo is refilled and index 0 is selected,
                    // so that selection does not start another query. The paired += below keeps
                    // exactly one subscription.
                    cbxPage.SelectedIndexChanged -= new EventHandler(cbxPage_SelectedValueChanged);
                    _pageNum = dpm.PageNum;
                    _pageCount = dpm.PageCount;
                    // An empty result shows page 0, not page 1.
                    if (dpm.RecordCount == 0)
                        lblPageNum.Text = "0";
                    else
                        lblPageNum.Text = dpm.PageNum.ToString();
                    lblPageInfo.Text = string.Format("共{0}条记录", dpm.RecordCount);
                    // recordCount is the running total that DeleteAddress_Click decrements.
                    this.recordCount = dpm.RecordCount;
                    lblPageCount.Text = dpm.PageCount.ToString();
                    if (_pageCount > 0)
                    {
                        // One item per page, for example PageCount 3 gives items 1, 2 and 3.
                        for (int i = 1; i <= _pageCount; i++)
                        {
                            cbxPage.Items.Add(i);
                        }
                        cbxPage.SelectedIndex = 0;
                    }
                    ChangeLableLocal();
                    // The as cast gives null if DataList is another type; FillDgv then leaves the
                    // grid empty.
                    FillDgv(dpm.DataList as List<AddressBookModel>);
                    cbxPage.SelectedIndexChanged += new EventHandler(cbxPage_SelectedValueChanged);
                }
                else
                {
                    // No result: the counters and labels go to zero.
                    _pageNum = 0;
                    _pageCount = 0;
                    lblPageNum.Text = "0";
                    this.lblPageInfo.Text = string.Format("共{0}条记录", 0);
                    lblPageCount.Text = "0";
                    cbxPage.SelectedIndex = -1;
                    ChangeLableLocal();
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 点击选中节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvGroup_MouseClick(object sender, MouseEventArgs e)
        {
            // Any mouse button selects the node under the cursor, so a right-click makes the group
            // menu act on that node through SelectedNode.
            try
            {
                TreeView tv = sender as TreeView;
                TreeNode tn = tv.GetNodeAt(e.Location);
                if (tn != null)
                {
                    tvGroup.SelectedNode = tn;
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 双击编辑联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is −1 on the header row, which is ignored.
                if (e.RowIndex > -1)
                {
                    // Stored before the dialog opens so ModifyGridViewRow updates this row.
                    rowix = e.RowIndex;
                    // The hidden column 0 holds the contact id.
                    int Id = Convert.ToInt32(dgvData.Rows[e.RowIndex].Cells[0].Value);
                    AddressBLL ab = new AddressBLL();
                    AddressBookModel mode = ab.Get(Id);
                    AddContacts frm = new AddContacts(mode.GroupId.ToString(), mode);
                    frm.ModifyRowEvent += new MyDelegate.DgvAddRowHandler(ModifyGridViewRow);
                    frm.Text = "编辑";
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单-查看资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowAddress_Click(object sender, EventArgs e)
        {
            // The group name is looked up in the cached groupList. It stays empty when the cache
            // is null or has no matching Id, which is the case for ungrouped contacts (id 0).
            try
            {
                if (dgvData.SelectedRows.Count > 0)
                {
                    int Id = Convert.ToInt32(dgvData.SelectedRows[0].Cells[0].Value);
                    AddressBLL ab = new AddressBLL();
                    AddressBookModel mode = ab.Get(Id);
                    string groupName = "";
                    if (groupList != null)
                    {
                        //循环判断，因为都是在内存中，效率比较高
                        foreach (AddressGroupModel gmode in groupList)
                        {
                            if (gmode.Id == mode.GroupId)
                            {
                                groupName = gmode.GroupName;
                            }
                        }
                    }
                    AddressDetail frm = new AddressDetail(mode, groupName);
                    // The event carries the contact's Id; the row to remove is the selected one.
                    frm.DeldgvRowEvent += ids => DelGridViewRow(new List<int> { dgvData.SelectedRows[0].Index });
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 右键菜单-编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditAddress_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvData.SelectedRows.Count > 0)
                {
                    // The first selected row is the one edited, and ModifyGridViewRow later writes
                    // to it.
                    rowix = dgvData.SelectedRows[0].Index;
                    int Id = Convert.ToInt32(dgvData.SelectedRows[0].Cells[0].Value);
                    AddressBLL ab = new AddressBLL();
                    AddressBookModel mode = ab.Get(Id);
                    AddContacts frm = new AddContacts(mode.GroupId.ToString(), mode);
                    frm.ModifyRowEvent += new MyDelegate.DgvAddRowHandler(ModifyGridViewRow);
                    frm.Text = "编辑";
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单-转移分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveAddressGroup_Click(object sender, EventArgs e)
        {
            // Selected ids are joined with a leading comma, which ToString(1, Length−1) strips:
            // ids 7 and 9 give ",7,9" and then "7,9". index holds the grid positions in
            // SelectedRows order.
            try
            {
                if (dgvData.SelectedRows.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    List<int> index = new List<int>();
                    for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                    {
                        sb.Append(",");
                        sb.Append(dgvData.SelectedRows[i].Cells[0].Value);
                        index.Add(dgvData.SelectedRows[i].Index);
                    }
                    if (sb.Length > 1 && index.Count > 0)
                    {
                        int groupId = 0;
                        // The current group is passed, or 0 when the root or no node is selected.
                        if (tvGroup.SelectedNode != null && !tvGroup.SelectedNode.Text.Contains("全部"))
                        {
                            groupId = int.Parse(tvGroup.SelectedNode.Name);
                        }
                        AddressChangeGroup frm = new AddressChangeGroup(sb.ToString(1, sb.Length - 1), index, groupId);
                        frm.DeldgvRowEvent += new MyDelegate.DgvDelRowHandler(DelGridViewRow);
                        frm.ShowDialog();
                    }
                    // Runs whether or not the dialog opened. With null arguments it reloads page 1
                    // of all groups (see tvGroup_NodeMouseClick).
                    tvGroup_NodeMouseClick(null, null);
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单-发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendMessage_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> strs = null;
                if (dgvData.SelectedRows.Count > 0)
                {
                    strs = new List<string>();
                    for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                    {
                        // Cells are read by column name. A null cell value makes ToString throw;
                        // the outer catch logs it and no event is raised.
                        strs.Add(dgvData.SelectedRows[i].Cells["Cmobile"].Value.ToString() + " " + dgvData.SelectedRows[i].Cells["Cname"].Value.ToString());
                    }
                    try
                    {
                        // The inner try keeps an exception from a subscriber from reaching the
                        // outer handler.
                        SMSdgvAddRowEvent(strs);
                    }
                    catch (Exception ex)
                    {
                        LoginCheck ck = new LoginCheck();
                        ck.WriteLog(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单-删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteAddress_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvData.SelectedRows.Count > 0)
                {
                    // Builds the same comma-joined id string and row-index list as
                    // RemoveAddressGroup_Click.
                    StringBuilder sb = new StringBuilder();
                    List<int> index = new List<int>();
                    for (int i = 0; i < dgvData.SelectedRows.Count; i++)
                    {
                        sb.Append(",");
                        sb.Append(dgvData.SelectedRows[i].Cells[0].Value);
                        index.Add(dgvData.SelectedRows[i].Index);
                    }
                    if (sb.Length > 1 && index.Count > 0)
                    {
                        string aftbox = string.Format("确认要删除【{0}】条数据吗？", index.Count);
                        DialogResult dr = MessageBox.Show(aftbox, "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (dr == DialogResult.OK)
                        {
                            AddressBLL ab = new AddressBLL();
                            // The grid changes only if DeleteMore reports success.
                            bool flag = ab.DeleteMore(sb.ToString(1, sb.Length - 1));
                            if (flag)
                            {
                                //先处理序号，重排
                                int i = dgvData.SelectedRows[0].Index;
                                for (; i < dgvData.RowCount; i++)
                                {
                                    dgvData.Rows[i].Cells[1].Value = (Convert.ToInt32(dgvData.Rows[i].Cells[1].Value)) - dgvData.SelectedRows.Count;
                                }
                                // The rows go by the indexes collected before the delete, from the
                                // highest down, so the lower ones stay valid.
                                index.Sort();
                                for (i = index.Count; i > 0; i--)
                                {
                                    dgvData.Rows.RemoveAt(index[i - 1]);
                                }
                                // The count is updated locally without querying again. recordCount
                                // must hold the total shown in lblPageInfo.
                                lblPageInfo.Text = string.Format("共{0}条记录", recordCount - index.Count);
                                recordCount -= index.Count;
                                // When the page empties, the labels and combo are reset, while
                                // _pageNum and _pageCount keep their old values.
                                if (dgvData.RowCount == 0)
                                {
                                    lblPageNum.Text = "0";
                                    lblPageCount.Text = "0";
                                    cbxPage.Items.Clear();
                                }
                            }
                            else
                            {
                                // On failure nothing in the grid changes.
                                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 右击选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Selecting the right-clicked row makes the context menu actions, which read
                // SelectedRows, act on that row.
                if (e.Button == MouseButtons.Right && e.RowIndex > -1)
                {//同时判定是右键点击且所选行不为-1，就避开点击表格以外右键选择.如果已经选中的行，就不需要处理了 
                    if (!dgvData.Rows[e.RowIndex].Selected)
                    {//如果已经选择了，仍然继续右击那么不应该清空之前的选择 
                        dgvData.ClearSelection();//清空其他选择的行。 
                        dgvData.Rows[e.RowIndex].Selected = true;//这是右击的行被选中
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbPreviousPage_Click(object sender, EventArgs e)
        {
            try
            {
                AddressBLL addrBll = new AddressBLL();
                string txt = this.tbSearch.Text.Trim();
                // At page 1 the decrement is undone and no query runs.
                this._pageNum--;
                if (_pageNum < 1)
                {
                    _pageNum = 1;
                }
                else
                {
                    // Uses the current group and search text. Setting SelectedIndex then raises
                    // cbxPage_SelectedValueChanged, which loads the same page again.
                    DataPageModel dpm = addrBll.SelectPage(_pageSize, _pageNum, this._groupId, txt);
                    lblPageNum.Text = dpm.PageNum.ToString();
                    cbxPage.SelectedIndex = dpm.PageNum - 1;
                    FillDgv(dpm.DataList as List<AddressBookModel>);
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Does not query itself. Setting Text on this DropDownList selects the matching
                // item, and cbxPage_SelectedValueChanged loads that page. On the last page (for
                // example 3 of 3) nothing happens.
                if (!string.IsNullOrEmpty(cbxPage.Text))
                {
                    int check = int.Parse(cbxPage.Text);
                    if (check < _pageCount)
                    {
                        this.cbxPage.Text = (int.Parse(cbxPage.Text) + 1).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 跳转到指定页数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxPage_SelectedValueChanged(object sender, EventArgs e)
        {
            // Attached to SelectedIndexChanged in UpdatePageList. Loads the chosen page with the
            // current _groupId and search text.
            try
            {
                if (!string.IsNullOrEmpty(cbxPage.Text))
                {
                    AddressBLL addBll = new AddressBLL();
                    string txt = this.tbSearch.Text.Trim();
                    _pageNum = int.Parse(cbxPage.Text.Trim());
                    DataPageModel dpm = addBll.SelectPage(_pageSize, _pageNum, this._groupId, txt);
                    lblPageNum.Text = _pageNum.ToString();
                    ChangeLableLocal();
                    FillDgv(dpm.DataList as List<AddressBookModel>);
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// dgv大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_SizeChanged(object sender, EventArgs e)
        {
            #region dgribbon样式
            // Same split as in Contacts_Load. For example, a width of 800 gives (800−50)/6 = 125
            // per column and 124 for the last.
            dgvData.Columns[1].Width = 50;
            dgvData.Columns[2].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[3].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[4].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[5].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[6].Width = (dgvData.Width - 50) / 6;
            dgvData.Columns[7].Width = (dgvData.Width - 50) / 6 - 1;
            #endregion
        }
        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string txt = this.tbSearch.Text.Trim();
                AddressBLL ab = new AddressBLL();
                // A search always covers all groups (-1), whatever node is selected, and asks for
                // page 0; its later pages cover all groups too.
                this._groupId = -1;
                DataPageModel dpm = ab.SelectPage(_pageSize, 0, -1, txt);
                UpdatePageList(dpm);
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
                // Rethrown after logging, so the exception leaves the click handler.
                throw ex;
            }
        }
        private void tbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the search directly.
            if (e.KeyCode == Keys.Enter)
            {
                this.btSearch_Click(sender, e);
            }
        }

        private void tvGroup_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The root ("AllGroups") and the ungrouped node ("0") are matched by Name and
                // cannot be renamed.
                if (!e.Node.Name.Equals("AllGroups") && !e.Node.Name.Equals("0"))
                {
                    oldGrouptxt = e.Node.Text;
                    e.Node.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 修改分组名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // e.Label is null when the user cancels or leaves the text unchanged, and null or
                // empty labels are ignored.
                string txt = e.Label;
                if (!string.IsNullOrEmpty(txt))
                {
                    if (!txt.Equals(oldGrouptxt))
                    {
                        // Names longer than six characters are rejected, and CancelEdit restores
                        // the old text.
                        if (txt.Length > 6)
                        {
                            e.CancelEdit = true;
                            MessageBox.Show("组名最长六个字!");
                            return;
                        }
                        else
                        {
                            // This checks the node's current text, not the new label.
                            if (e.Node.Text.Equals("全部分组") || e.Node.Text.Equals("未分组"))
                            {
                                e.CancelEdit = true;
                                MessageBox.Show("组名不能是[全部分组]或[未分组]!");
                                return;
                            }
                            AddressBLL addrBll = new AddressBLL();
                            // The node's Name is the group id string.
                            bool flag = addrBll.ModifyGroupName(e.Node.Name, txt);
                            if (flag)
                            {
                                e.Node.Text = txt;
                                // The node already holds txt; cancelling stops the tree from
                                // applying e.Label a second time.
                                e.CancelEdit = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck ck = new LoginCheck();
                ck.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1 px border in the grid-line color around panel2. dgvData sits at (1, 1),
            // which leaves room for it.
            ControlPaint.DrawBorder(e.Graphics, panel2.ClientRectangle, Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(165, 199, 231), 1, ButtonBorderStyle.Solid);
        }

        private void ctmsForAddress_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Checked each time the menu opens, so a change to GlobalModel.OnlyVoice applies the
            // next time.
            if (GlobalModel.OnlyVoice)
            {
                SendMessage.Visible = false;
            }
            else
            {
                SendMessage.Visible = true;
            }
        }


    }
}
