/*
 * Renames a phrase group. The constructor takes the group id and old name, and Load wires the
 * click handlers. Submitting checks the text box and stores the trimmed name through
 * PhraseBLL.ModifyGroupName. On success it raises ModifyTreeNodeEvent with the id and new name and
 * closes; otherwise it shows a failure message.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using bll;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 修改分组名称
    /// </summary>
    public partial class UpdateGroupName : TopBaseForm
    {
        public string groupName = string.Empty;
        private string _groupName;
        private string _groupId;

        /// <summary>
        /// Raised on success with a two-element array: group id first, then the new name.
        /// </summary>
        public event model.MyDelegate.TreeNodeModifyHandler ModifyTreeNodeEvent;
        public UpdateGroupName(string groupId, string groupName)
        {
            this._groupName = groupName;
            this._groupId = groupId;
            InitializeComponent();
        }

        private void tbNewGroupName_Click(object sender, EventArgs e)
        {
            // Drops the grey hint colour, and SelectAll lets typing replace the hint.
            tbNewGroupName.ForeColor = Color.Black;
            tbNewGroupName.SelectAll();
        }

        private void btSubmit_Click(object sender, EventArgs e)
        {
            // Blank input and the untouched hint both count as no name.
            if (string.IsNullOrEmpty(tbNewGroupName.Text.Trim()) || tbNewGroupName.Text.Equals("请输入分组名"))
            {
                // Puts the hint back in red to flag the missing name, and nothing is stored.
                tbNewGroupName.Text = "请输入分组名";
                tbNewGroupName.ForeColor = System.Drawing.Color.Red;
                return;
            }

            // Set only after validation passes, so it holds the trimmed name that was submitted.
            groupName= tbNewGroupName.Text.Trim();

            PhraseBLL phraseBLL = new PhraseBLL();
            bool isModifySuccess;

            //通过修改操作


            isModifySuccess = phraseBLL.ModifyGroupName(_groupId, groupName);

                if (isModifySuccess)
                {
                    ModifyTreeNodeEvent(new string[] { _groupId, groupName });
                    Close();
              }
                else
                {
                    MessageBox.Show("修改失败!");
                }
          
        }

        private void UpdateGroupName_Load(object sender, EventArgs e)
        {
            // Handlers attach here, so clicks act only after Load.
            this.tbNewGroupName.Click += new System.EventHandler(this.tbNewGroupName_Click);
            this.btSubmit.Click += new System.EventHandler(this.btSubmit_Click);
        }

      
    }
   
}
