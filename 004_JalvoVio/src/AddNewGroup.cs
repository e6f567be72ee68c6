/*
 * Adds a phrase group. The form validates the name typed into the text box and asks PhraseBLL to
 * store it. On success it raises AddTreeEvent with the new id and name, then closes. The box
 * starts with a grey prompt text, and submit logic has to tell that prompt apart from a real name.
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
    /// 新增常用短语分组
    /// </summary>
    public class AddNewGroup : TopBaseForm
    {
        //添加分组树节点（id, 组名）
        public event MyDelegate.TreeViewAddHandler AddTreeEvent;

        private IContainer components = null;
        private TextBox tbNewGroupName;
        private ButtonEx btSubmit;

        public AddNewGroup()
        {
            InitializeComponent();
        }

        private void tbNewGroupName_Click(object sender, EventArgs e)
        {
            // The prompt is grey at start and red after an empty submit. Turning it black and
            // selecting all lets the first keystroke replace the whole prompt.
            tbNewGroupName.ForeColor = Color.Black;
            tbNewGroupName.SelectAll();
        }

        private void btSubmit_Click(object sender, EventArgs e)
        {
            string groupName = tbNewGroupName.Text.Trim();
            if (string.IsNullOrEmpty(groupName))
            {
                // An empty name puts the prompt back in red instead of showing a message box.
                tbNewGroupName.Text = "请输入分组名";
                tbNewGroupName.ForeColor = Color.Red;
                return;
            }
            // The prompt, whether untouched or restored above, is never sent as a group name.
            if (groupName.Equals("请输入分组名"))
            {
                return;
            }
            if (IsReservedGroupName(groupName))
            {
                return;
            }
            int id = new PhraseBLL().AddGroup(groupName);
            // A result of 0 is treated as a duplicate name. Any other value is taken as the new
            // group's id and passed to the tree event.
            if (id == 0)
            {
                MessageBox.Show("组名已存在!", "提示", MessageBoxButtons.OK);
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
            this.tbNewGroupName = new TextBox();
            this.btSubmit = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            this.panelMainTool.Size = new Size(204, 29);
            this.lblMainMini.Location = new Point(145, 0);
            this.lblMainMini.Visible = false;
            this.lblMainClose.Location = new Point(179, 0);
            this.lblMainClose.Size = new Size(26, 23);
            this.panel4.Location = new Point(2, 160);
            this.panel4.Size = new Size(203, 2);
            // 
            // tbNewGroupName
            // 
            this.tbNewGroupName.ForeColor = Color.FromArgb(80, 80, 80);
            this.tbNewGroupName.Location = new Point(22, 69);
            this.tbNewGroupName.MaxLength = 6;
            this.tbNewGroupName.Name = "tbNewGroupName";
            this.tbNewGroupName.Size = new Size(169, 21);
            this.tbNewGroupName.TabIndex = 0;
            this.tbNewGroupName.Text = "请输入分组名";
            this.tbNewGroupName.Click += new EventHandler(this.tbNewGroupName_Click);
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = Color.Transparent;
            this.btSubmit.BaseColor = Color.FromArgb(231, 243, 255);
            this.btSubmit.Location = new Point(77, 108);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new Size(54, 25);
            this.btSubmit.TabIndex = 26;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new EventHandler(this.btSubmit_Click);
            // 
            // AddNewGroup
            // 
            this.AcceptButton = this.btSubmit;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(207, 162);
            this.Controls.Add(this.tbNewGroupName);
            this.Controls.Add(this.btSubmit);
            this.Name = "AddNewGroup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " 新增分组";
            this.Controls.SetChildIndex(this.btSubmit, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.tbNewGroupName, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
