/*
 * A contact picker with a group tree, a contact list and a chosen list. Load starts two background
 * queries: one adds groups to the tree, and one caches all contacts in _abmList. Load also fills
 * the middle list for the root directly. Tree clicks and Enter in the search box reload the middle
 * list, while the arrow buttons and double-clicks move entries to the chosen list. Each chosen
 * entry carries a Tag: -1 for one contact keyed by mobile, or a group node name. btnOK expands
 * these into "mobile,name" strings for AddDgvTxtEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    public class ChooseContacts : TopBaseForm
    {
        #region Variables Declaration
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set from the clicked node: the parsed node name, or 0 for the root.
        /// </summary>
        private int _groupId = 0;
        /// <summary>
        /// Name of the last tree node whose group was loaded. A later click on the same node skips
        /// the reload.
        /// </summary>
        private string _nodeName = "";
        /// <summary>
        /// Filled by the background GetList(-1) call started in Load. It stays null until that call
        /// finishes, so group entries chosen before then add no contacts in btnOK_Click.
        /// </summary>
        private List<AddressBookModel> _abmList = null;
        private bll.AddressBLL bll = null;
        private bll.LoginCheck log = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel paneltv;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.TreeView tvGroup;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.ListView lvSelect;
        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chMobile;
        private System.Windows.Forms.ImageList imageList1;
        private ButtonEx btnOK;
        private ButtonEx btnCancel;
        private ButtonEx btnToLeft;
        private ButtonEx btnToRight;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Receives the "mobile,name" strings built in btnOK_Click. It is invoked directly, so the
        /// caller must set it before OK is pressed with a non-empty selection.
        /// </summary>
        public AddDgvTxtHandler AddDgvTxtEvent;
        #endregion
        #region Delegates
        /// <summary>
        /// These delegate types let Load run the BLL queries through BeginInvoke, so their
        /// callbacks arrive on a thread-pool thread rather than the UI thread.
        /// </summary>
        private delegate List<AddressBookModel> GetAddressBookAllHandler(int groupId);
        private delegate List<AddressGroupModel> GetGroupAllHandler();
        #endregion
        #region Constructor
        public ChooseContacts()         {
            this.bll = new bll.AddressBLL();
            log = new bll.LoginCheck();
            InitializeComponent();
        }
        #endregion
        #region Dispose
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
        #endregion
        #region InitializeComponent
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("全部");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseContacts));
            this.panelTop = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new ButtonEx();
            this.btnOK = new ButtonEx();
            this.paneltv = new System.Windows.Forms.Panel();
            this.tvGroup = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelSelect = new System.Windows.Forms.Panel();
            this.lvSelect = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lvData = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chMobile = new System.Windows.Forms.ColumnHeader();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnToRight = new ButtonEx();
            this.btnToLeft = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.paneltv.SuspendLayout();
            this.panelSelect.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Size = new System.Drawing.Size(692, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new System.Drawing.Point(629, 0);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(663, 0);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 476);
            this.panel4.Size = new System.Drawing.Size(691, 2);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Transparent;
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.tbSearch);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Location = new System.Drawing.Point(3, 30);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(690, 29);
            this.panelTop.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(489, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "接收人";
            // 
            // tbSearch
            // 
            this.tbSearch.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.tbSearch.Location = new System.Drawing.Point(120, 2);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(241, 21);
            this.tbSearch.TabIndex = 1;
            this.tbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "手机号码或姓名：";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Location = new System.Drawing.Point(3, 439);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(690, 38);
            this.panelBottom.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btnCancel.Location = new System.Drawing.Point(605, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btnOK.Location = new System.Drawing.Point(524, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // paneltv
            // 
            this.paneltv.Controls.Add(this.tvGroup);
            this.paneltv.Location = new System.Drawing.Point(3, 59);
            this.paneltv.Name = "paneltv";
            this.paneltv.Size = new System.Drawing.Size(151, 380);
            this.paneltv.TabIndex = 5;
            // 
            // tvGroup
            // 
            this.tvGroup.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.tvGroup.HideSelection = false;
            this.tvGroup.ImageIndex = 0;
            this.tvGroup.ImageList = this.imageList1;
            this.tvGroup.Location = new System.Drawing.Point(0, 0);
            this.tvGroup.Name = "tvGroup";
            treeNode1.Name = "NdAll";
            treeNode1.Text = "全部";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGroup.SelectedImageIndex = 0;
            this.tvGroup.Size = new System.Drawing.Size(148, 380);
            this.tvGroup.TabIndex = 0;
            this.tvGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroup_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "head.gif");
            // 
            // panelSelect
            // 
            this.panelSelect.Controls.Add(this.lvSelect);
            this.panelSelect.Location = new System.Drawing.Point(488, 59);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(204, 380);
            this.panelSelect.TabIndex = 6;
            // 
            // lvSelect
            // 
            this.lvSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSelect.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lvSelect.LargeImageList = this.imageList1;
            this.lvSelect.Location = new System.Drawing.Point(0, 0);
            this.lvSelect.Name = "lvSelect";
            this.lvSelect.Size = new System.Drawing.Size(204, 380);
            this.lvSelect.SmallImageList = this.imageList1;
            this.lvSelect.TabIndex = 0;
            this.lvSelect.UseCompatibleStateImageBehavior = false;
            this.lvSelect.View = System.Windows.Forms.View.SmallIcon;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 120;
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.lvData);
            this.panelInfo.Location = new System.Drawing.Point(158, 59);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(258, 380);
            this.panelInfo.TabIndex = 7;
            // 
            // lvData
            // 
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chMobile});
            this.lvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvData.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lvData.FullRowSelect = true;
            this.lvData.HideSelection = false;
            this.lvData.Location = new System.Drawing.Point(0, 0);
            this.lvData.Name = "lvData";
            this.lvData.Size = new System.Drawing.Size(258, 380);
            this.lvData.SmallImageList = this.imageList1;
            this.lvData.TabIndex = 0;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvData_MouseDoubleClick);
            this.lvData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvData_MouseClick);
            // 
            // chName
            // 
            this.chName.Text = "姓名";
            this.chName.Width = 100;
            // 
            // chMobile
            // 
            this.chMobile.Text = "手机号码";
            this.chMobile.Width = 120;
            // 
            // panelButton
            // 
            this.panelButton.BackColor = System.Drawing.Color.Transparent;
            this.panelButton.Controls.Add(this.btnToRight);
            this.panelButton.Controls.Add(this.btnToLeft);
            this.panelButton.Location = new System.Drawing.Point(419, 59);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(65, 380);
            this.panelButton.TabIndex = 8;
            // 
            // btnToRight
            // 
            this.btnToRight.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btnToRight.Location = new System.Drawing.Point(9, 148);
            this.btnToRight.Name = "btnToRight";
            this.btnToRight.Size = new System.Drawing.Size(52, 23);
            this.btnToRight.TabIndex = 2;
            this.btnToRight.Text = "<";
            this.btnToRight.UseVisualStyleBackColor = true;
            // 
            // btnToLeft
            // 
            this.btnToLeft.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btnToLeft.Location = new System.Drawing.Point(9, 77);
            this.btnToLeft.Name = "btnToLeft";
            this.btnToLeft.Size = new System.Drawing.Size(52, 23);
            this.btnToLeft.TabIndex = 1;
            this.btnToLeft.Text = ">";
            this.btnToLeft.UseVisualStyleBackColor = true;
            // 
            // ChooseContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(695, 478);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.panelSelect);
            this.Controls.Add(this.paneltv);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChooseContacts";
            this.ShowInTaskbar = false;
            this.Text = "选择联系人";
            this.Load += new System.EventHandler(this.ChooseContacts_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.paneltv, 0);
            this.Controls.SetChildIndex(this.panelSelect, 0);
            this.Controls.SetChildIndex(this.panelButton, 0);
            this.Controls.SetChildIndex(this.panelInfo, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.panelMainTool.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.paneltv.ResumeLayout(false);
            this.panelSelect.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region ChooseContacts_Load
        private void ChooseContacts_Load(object sender, EventArgs e)
        {
            try
            {
                btnCancel.Click += new EventHandler(btnCancel_Click);
                btnOK.Click += new EventHandler(btnOK_Click);
                btnToLeft.Click += new EventHandler(btnToLeft_Click);
                btnToRight.Click += new EventHandler(btnToRight_Click);
                //初始化查询操作
                GetGroupAllHandler getGroupAll = new GetGroupAllHandler(this.bll.GetAllGroup);
                // The delegate itself is passed as the async state, so the callback can cast it
                // back and call EndInvoke on it.
                getGroupAll.BeginInvoke(new AsyncCallback(this.GetGroupAllCallBack), getGroupAll);
                GetAddressBookAllHandler getAddAll = new GetAddressBookAllHandler(this.bll.GetList);
                // The value -1 is passed as given. The result only fills _abmList; it never
                // reaches the visible list.
                getAddAll.BeginInvoke(-1, new AsyncCallback(this.GetAddressBookAllCallBack), getAddAll);
                this.imageList1.Images.Add(JalvoVio.Properties.Resources.p);
                tvGroup.Focus();
                // Null arguments take the e == null branch, so the middle list is filled with
                // GetList(0) before any node is clicked.
                tvGroup_NodeMouseClick(null, null);
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
        }
        #endregion
        #region GetAddressBookAllCallBack
        private void GetAddressBookAllCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                try
                {
                    GetAddressBookAllHandler g = ir.AsyncState as GetAddressBookAllHandler;
                    // EndInvoke returns the query result or rethrows its exception. _abmList is
                    // assigned here on the worker thread, with no marshalling to the UI thread.
                    _abmList = g.EndInvoke(ir);
                }
                catch (Exception ex)
                {
                    log.WriteLog(ex.Message);
                }
            }
        }
        #endregion
        #region GetGroupAllCallBack
        private void GetGroupAllCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                try
                {
                    GetGroupAllHandler g = ir.AsyncState as GetGroupAllHandler;
                    List<AddressGroupModel> list = g.EndInvoke(ir);
                    //将查询出来的分组增加的树上
                    if (list != null && list.Count > 0)
                    {
                        foreach (AddressGroupModel entity in list)
                        {
                            // Each group becomes a child of the root, keyed by its Id text so that
                            // tvGroup_NodeMouseClick can parse it back with int.Parse.
                            AddTreeNode(new string[] { entity.Id.ToString(), entity.GroupName });
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.WriteLog(ex.Message);
                }
            }
        }
        #endregion
        #region AddTreeNode
        private void AddTreeNode(string[] str)
        {
            // The group callback runs off the UI thread, so the call is re-posted to the tree's
            // thread with Invoke, which waits until it has run.
            if (this.tvGroup.InvokeRequired)
            {
                this.tvGroup.Invoke(((MethodInvoker)(() => AddTreeNode(str))));
            }
            else
            {
                try
                {
                    // Nodes["NdAll"] finds the designer's root by key. str[0] becomes the child's
                    // Name, which is its key, and str[1] becomes its Text.
                    this.tvGroup.Nodes["NdAll"].Nodes.Add(str[0], str[1]);
                    this.tvGroup.ExpandAll();
                }
                catch (Exception ex)
                {
                    log.WriteLog(ex.Message);
                }

            }
        }
        #endregion
        #region tvGroup_NodeMouseClick
        /// <summary>
        /// A click on a node other than the last one loads that group. The root maps to 0. A null e
        /// loads GetList(0); a repeat click on the same node keeps the list it shows. For example,
        /// clicking group 5 loads GetList(5), and clicking it again leaves that list.
        /// </summary>
        private void tvGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                string condition = tbSearch.Text.Trim();
                bll.AddressBLL bll = new bll.AddressBLL();
                try
                {
                    // A group node's Name is its Id text from AddTreeNode. The root's Name is
                    // NdAll, which maps to groupId 0 below.
                    if (e != null && !e.Node.Name.Equals(_nodeName))
                    {
                        int groupId = 0;
                        if (!e.Node.Name.Equals("NdAll"))
                        {
                            groupId = int.Parse(e.Node.Name);
                            _groupId = groupId;
                        }
                        else
                        {
                            _groupId = 0;
                        }
                        List<AddressBookModel> list = bll.GetList(groupId);
                        FillListview(list);
                        // This is recorded only after the fill succeeds, so if GetList throws, the
                        // same node can be clicked again to retry.
                        _nodeName = e.Node.Name;
                    }
                    else if (e == null)
                    {
                        List<AddressBookModel> list = bll.GetList(0);
                        FillListview(list);
                    }
                }
                catch (Exception ex)
                {
                    // Load failures go to the console, not the log. The outer catch only sees
                    // errors from reading tbSearch or creating the BLL.
                    System.Console.WriteLine("ChooseContacts.tvGroup_NodeMouseClick()=>Exception:" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
        }
        #endregion
        #region FillListview
        private void FillListview(List<AddressBookModel> list)
        {
            try
            {
                // The list is cleared before the check, so a null or empty result leaves it empty
                // rather than still showing the previous group.
                lvData.Items.Clear();
                if (list != null && list.Count > 0)
                {
                    lvData.BeginUpdate();
                    foreach (AddressBookModel entity in list)
                    {
                        ListViewItem item = new ListViewItem();
                        // Index 1 is the head image used for single contacts. Group entries in the
                        // chosen list use index 0, the folder.
                        item.ImageIndex = 1;
                        // A contact without a Surname shows its mobile in the first column. The
                        // second column always holds the mobile, which later code reads as
                        // SubItems[1].
                        if (string.IsNullOrEmpty(entity.Surname))
                        {
                            item.Text = entity.Mobile;
                        }
                        else
                        {
                            item.Text = entity.Surname;
                        }
                        item.SubItems.Add(entity.Mobile);
                        lvData.Items.Add(item);
                    }
                    lvData.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
        }
        #endregion
        #region btnCancel_Click
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region lvData_MouseDoubleClick
        /// <summary>
        /// 双击选中的联系人
        /// </summary>
        private void lvData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Clearing the tree selection makes btnToLeft add the selected contacts rather
                // than the group that was last selected.
                this.tvGroup.SelectedNode = null;
                ListViewHitTestInfo info = lvData.HitTest(e.X, e.Y);
                if (info.Item != null)
                {
                    string name = info.Item.Text;
                    string mobile = info.Item.SubItems[1].Text;
                    ListViewItem item = new ListViewItem();
                    if (string.IsNullOrEmpty(name))
                    {
                        item.Text = mobile;
                    }
                    else
                    {
                        item.Text = name;
                    }
                    // The mobile is stored as Name, and Tag -1 marks a single contact, which is
                    // the form btnOK_Click reads back. Double-clicking the same contact twice adds
                    // two entries.
                    item.Name = mobile;
                    item.ImageIndex = 1;
                    item.Tag = -1;
                    this.lvSelect.Items.Add(item);
                    this.lvSelect.EnsureVisible(lvSelect.Items.Count - 1);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
        }
        #endregion
        #region btnToLeft_Click
        /// <summary>
        /// 添加选中的联系人
        /// </summary>
        private void btnToLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // A selected tree node takes priority: the whole group is added as one folder
                // entry. Its Tag is the node name, for example "5" or NdAll, and btnOK_Click
                // expands it later.
                if (this.tvGroup.SelectedNode != null)
                {
                    string name = tvGroup.SelectedNode.Text;
                    ListViewItem item = new ListViewItem();
                    item.ImageIndex = 0;
                    item.Text = name;
                    item.Name = name;
                    item.Tag = tvGroup.SelectedNode.Name;
                    lvSelect.Items.Add(item);
                }
                else
                {
                    lvSelect.BeginUpdate();
                    for (int i = 0; i < lvData.SelectedItems.Count; i++)
                    {
                        string name = lvData.SelectedItems[i].Text;
                        string mobile = lvData.SelectedItems[i].SubItems[1].Text;
                        ListViewItem item = new ListViewItem();
                        item.ImageIndex = 1;
                        if (string.IsNullOrEmpty(name))
                        {
                            item.Text = mobile;
                        }
                        else
                        {
                            item.Text = name;
                        }
                        item.Name = mobile;
                        item.Tag = -1;
                        lvSelect.Items.Add(item);
                    }
                    lvSelect.EndUpdate();
                }
                lvSelect.EnsureVisible(lvSelect.Items.Count - 1);
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
            // This runs after the try block, so OK is enabled even if adding failed.
            btnOK.Enabled = true;
        }
        #endregion
        #region btnToRight_Click
        /// <summary>
        /// 移除选中的联系人
        /// </summary>
        private void btnToRight_Click(object sender, EventArgs e)
        {
            try
            {
                // The loop walks the selection from the end, so each removal leaves the remaining
                // indexes valid. With three selected items it removes [2], then [1], then [0].
                for (int i = lvSelect.SelectedItems.Count; i > 0; i--)
                {
                    lvSelect.Items.Remove(lvSelect.SelectedItems[i - 1]);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
        }
        #endregion
        #region lvData_MouseClick
        /// <summary>
        /// Any click in the contact list clears the tree selection, which switches btnToLeft to
        /// adding the selected contacts.
        /// </summary>
        private void lvData_MouseClick(object sender, MouseEventArgs e)
        {
            this.tvGroup.SelectedNode = null;
        }
        #endregion
        #region btnOK_Click
        /// <summary>
        /// 确定选择联系人
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> sendList = new List<string>();
                for (int i = 0; i < this.lvSelect.Items.Count; i++)
                {
                    ListViewItem entitiy = lvSelect.Items[i];
                    // The root node maps to 0, as in tvGroup_NodeMouseClick, and stands for all contacts.
                    int groupId = "NdAll".Equals(entitiy.Tag) ? 0 : Convert.ToInt32(entitiy.Tag);
                    // -1 gives one entry from the item itself. Any other value adds every contact
                    // in _abmList whose GroupId matches, or every contact for the root.
                    if (groupId == -1)
                    {
                        string mobile = entitiy.Name;
                        sendList.Add(mobile + "," + entitiy.Text);
                    }
                    else
                    {
                        if (_abmList != null && _abmList.Count > 0)
                        {
                            foreach (AddressBookModel abm in _abmList)
                            {
                                if (groupId == 0 || abm.GroupId == groupId)
                                {
                                    // Group entries use Surname directly, even when it is empty,
                                    // while single entries use the displayed text. A contact
                                    // chosen both singly and through its group appears twice.
                                    sendList.Add(abm.Mobile + "," + abm.Surname);
                                }
                            }
                        }
                    }
                }
                // With nothing chosen the event is not raised, but the form still closes.
                if (sendList != null && sendList.Count > 0)
                {
                    AddDgvTxtEvent(sendList);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
        }
        #endregion
        #region tbSearch_KeyUp
        /// <summary>
        /// 搜索联系人
        /// </summary>
        private void tbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    string condition = tbSearch.Text.Trim();
                    // Enter searches by the trimmed text and replaces the middle list. It leaves
                    // _nodeName unchanged, so a later click on the previously loaded node does not
                    // reload it.
                    List<AddressBookModel> list = this.bll.GetListByCondition(condition);
                    FillListview(list);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.Message);
            }
        }
        #endregion
    }
}
