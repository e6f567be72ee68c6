/*
 * Adds a contact group. Submit is wired on Load; it trims the name, rejects empty or reserved
 * names, and asks AddressBLL to add the group. On failure it shows that object's ErrMsg. On
 * success it raises AddTreeEvent with the id and name, then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bll;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 新增联系人分组
    /// </summary>
    public class AddressNewGroup : TopBaseForm
    {
        //添加分组树节点（id, 组名）
        public event MyDelegate.TreeViewAddHandler AddTreeEvent;

        private IContainer components = null;
        private TextBox tbGroupName;
        private ButtonEx btSubmit;

        public AddressNewGroup()
        {
            InitializeComponent();
        }

        private void AddressNewGroup_Load(object sender, EventArgs e)
        {
            // Wired on Load, so the button has no click handler until the form has loaded.
            btSubmit.Click += new EventHandler(btSubmit_Click);
        }

        //新增分组
        private void btSubmit_Click(object sender, EventArgs e)
        {
            string groupName = tbGroupName.Text.Trim();
            if (string.IsNullOrEmpty(groupName))
            {
                MessageBox.Show("请输入分组名!");
                return;
            }
            if (IsReservedGroupName(groupName))
            {
                return;
            }
            // A single AddressBLL instance is kept, so the ErrMsg read after a failed AddGroup
            // belongs to that same call.
            AddressBLL bll = new AddressBLL();
            int id = bll.AddGroup(groupName);
            // 0 means the add failed. Any other value is the new id sent with the tree event.
            if (id == 0)
            {
                MessageBox.Show(bll.ErrMsg);
                return;
            }
            if (AddTreeEvent != null)
            {
                AddTreeEvent(new string[] { id.ToString(), groupName });
            }
            this.Close();
        }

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
            this.tbGroupName = new TextBox();
            this.btSubmit = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            this.panelMainTool.Size = new Size(238, 29);
            this.lblMainMini.Location = new Point(175, 1);
            this.lblMainClose.Location = new Point(209, 1);
            // 
            // tbGroupName
            // 
            this.tbGroupName.ForeColor = Color.FromArgb(80, 80, 80);
            this.tbGroupName.Location = new Point(14, 47);
            this.tbGroupName.MaxLength = 6;
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new Size(138, 21);
            this.tbGroupName.TabIndex = 26;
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
            // AddressNewGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(241, 90);
            this.Controls.Add(this.btSubmit);
            this.Controls.Add(this.tbGroupName);
            this.Name = "AddressNewGroup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增分组";
            this.Load += new EventHandler(this.AddressNewGroup_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
