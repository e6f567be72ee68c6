/*
 * Lets the user rename one address group. The constructor stores the group's id and current name,
 * and Load wires the text box and submit clicks. Submit rejects empty, hint-only or unchanged
 * names, then calls AddressBLL.ModifyGroupName. On success it raises ModifyTreeNodeEvent with the
 * id and new name and closes. On failure it shows the BLL's ErrMsg and stays open.
 * ModifyTreeNodeEvent has no default handler, so a subscriber must be attached before a rename can
 * succeed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bll;
using model;

namespace JalvoVio
{
    public class UpdateAddressGroupName : TopBaseForm
    {
        #region Entitys

        //修改节点
        public event MyDelegate.TreeNodeModifyHandler ModifyTreeNodeEvent;
        #endregion

        #region Propertys
        /// <summary>
        /// The id is what is passed to ModifyGroupName and sent back in the event.
        /// </summary>
        private string _groupId;
        /// <summary>
        /// get or set 组号
        /// </summary>
        public string GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        /// <summary>
        /// The name is compared against the input to reject an unchanged name.
        /// </summary>
        private string _groupName;
        /// <summary>
        /// get or set 原始组名
        /// </summary>
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }
        #endregion
        private IContainer components = null;

        private TextBox tbNewGroupName;
        private ButtonEx btSubmit;

        #region Constructor
        /// <summary>
        /// 窗体构造器
        /// </summary>
        /// <param name="groupId">组号</param>
        /// <param name="groupName">组名</param>
        public UpdateAddressGroupName(string groupId, string groupName)
        {
            _groupId = groupId;
            _groupName = groupName;
            InitializeComponent();
        } 
        #endregion

        #region CoustomEvents

        //textbox单击操作
        private void tbNewGroupName_Click(object sender, EventArgs e)
        {
            // The box starts grey with the hint text. A click turns the text black and selects all
            // of it, so typing replaces it. This runs on every click, selecting any typed text
            // too.
            tbNewGroupName.ForeColor = Color.Black;
            tbNewGroupName.SelectAll();
        }

        //修改组名
        private void btSubmit_Click(object sender, EventArgs e)
        {
            // Trimming makes whitespace-only input count as empty, and the untouched hint counts
            // as empty too. The designer caps input at 6 characters.
            string newgroupname = tbNewGroupName.Text.Trim();
            if (string.IsNullOrEmpty(newgroupname) || newgroupname.Equals("请输入组名"))
            {
                MessageBox.Show("请输入分组名!");
            }
            else if (newgroupname.Equals(_groupName))
            {
                // The comparison is exact and case-sensitive, so "Work" renamed to "work" goes
                // through.
                MessageBox.Show("组名相同!");
            }
            else
            {
                AddressBLL bll = new AddressBLL();
                bool isSuccess = bll.ModifyGroupName(_groupId, newgroupname);
                if (isSuccess)
                {
                    // Index 0 holds the group id and index 1 the new name; subscribers rely on
                    // this order.
                    string[] info = { _groupId, newgroupname };
                    ModifyTreeNodeEvent(info);
                    this.Close();
                }
                else
                {
                    MessageBox.Show(bll.ErrMsg);
                } 
            }
        }

        //加载
        private void UpdateAddressGroupName_Load(object sender, EventArgs e)
        {
            // The clicks are wired at Load, and Load fires once per form.
            tbNewGroupName.Click += new EventHandler(tbNewGroupName_Click);
            btSubmit.Click += new EventHandler(btSubmit_Click);
        } 
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateAddressGroupName));
            this.tbNewGroupName = new TextBox();
            this.btSubmit = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Size = new Size(238, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new Point(175, 1);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new Point(209, 1);
            // 
            // panel4
            // 
            this.panel4.Location = new Point(2, 88);
            this.panel4.Size = new Size(237, 2);
            // 
            // tbNewGroupName
            // 
            this.tbNewGroupName.ForeColor = Color.FromArgb(80, 80, 80);
            this.tbNewGroupName.Location = new Point(14, 47);
            this.tbNewGroupName.MaxLength = 6;
            this.tbNewGroupName.Name = "tbNewGroupName";
            this.tbNewGroupName.Size = new Size(138, 21);
            this.tbNewGroupName.TabIndex = 26;
            this.tbNewGroupName.Text = "请输入组名";
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = Color.Transparent;
            this.btSubmit.BaseColor = Color.FromArgb(231, 243, 255);
            this.btSubmit.Location = new Point(169, 45);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new Size(48, 25);
            this.btSubmit.TabIndex = 28;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            // 
            // UpdateAddressGroupName
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(241, 90);
            this.Controls.Add(this.btSubmit);
            this.Controls.Add(this.tbNewGroupName);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdateAddressGroupName";
            this.ShowInTaskbar = false;
            this.Text = "修改分组";
            this.Load += new EventHandler(this.UpdateAddressGroupName_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.Controls.SetChildIndex(this.tbNewGroupName, 0);
            this.Controls.SetChildIndex(this.btSubmit, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
