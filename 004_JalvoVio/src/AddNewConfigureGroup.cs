/*
 * Dialog that either creates a new template group or renames an existing one, depending on which
 * constructor was used. The submit handler first checks the trimmed name in the text box. It then
 * compares the name with the existing groups of the product type. After that it either adds the
 * group and reads it back to learn its Id, or modifies the group numbered groupId. On success it
 * passes the name to the addGroup or changeGroup delegate, if the caller assigned one, and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalvoVio
{
    public partial class AddNewConfigureGroup : TopBaseForm
    {
        /// <summary>
        /// Set only by the add constructor; the rename constructor leaves it at the enum's default
        /// value, which the duplicate check and the new model then use.
        /// </summary>
        private model.ProductTypeEnum _ptype;
        /// <summary>
        /// 保存分组委托句柄
        /// </summary>
        public AddGroup addGroup = null;
        /// <summary>
        /// 修改分组委托句柄
        /// </summary>
        public ChangeGroup changeGroup = null;

        /// <summary>
        /// 0为添加分组,1为修改分组
        /// </summary>
        public int changeOradd = 0;
        /// <summary>
        /// 需要修改分组的编号
        /// </summary>
        public int groupId = 0;

        /// <summary>
        /// 增加分组
        /// </summary>
        public AddNewConfigureGroup(model.ProductTypeEnum ptype)
        {
            _ptype = ptype;

            InitializeComponent();
        }

        /// <summary>
        /// 修改分组
        /// </summary>
        public AddNewConfigureGroup(int changeOradd, int groupId)
        {
            this.groupId = groupId;
            // Only 0 and 1 are handled in btSubmit_Click; any other value passes validation and
            // then does nothing.
            this.changeOradd = changeOradd;
            InitializeComponent();
        }

        private void tbNewGroupName_Click(object sender, EventArgs e)
        {
            // The box starts with a grey prompt text; clicking turns the text black and selects
            // all of it, so typing replaces the prompt.
            tbNewGroupName.ForeColor = Color.Black;
            tbNewGroupName.SelectAll();
        }
        private void btSubmit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbNewGroupName.Text.Trim()))
            {
                tbNewGroupName.Text = "请输入分组名";
                tbNewGroupName.ForeColor = Color.Red;
                return;
            }
            #region 判断是否允许操作
            // The prompt is compared untrimmed and rejected without a message, so pressing Enter
            // before typing (btSubmit is the AcceptButton) does nothing.
            if (tbNewGroupName.Text.Equals("请输入分组名"))
            {
                return;
            }

            // A name containing this reserved text anywhere is refused, while the other reserved
            // name below is refused only on an exact match.
            if (tbNewGroupName.Text.Trim().Contains("全部分组"))
            {
                MessageBox.Show("组名不可包含'全部分组',请重新命名", "提示", MessageBoxButtons.OK);
                return;
            }
            if (tbNewGroupName.Text.Trim().Equals("未分组"))
            {
                MessageBox.Show("组名不能是'未分组',请重新命名", "提示", MessageBoxButtons.OK);
                return;
            }
            #endregion

            string groupName = tbNewGroupName.Text.Trim();
            bll.TemplateBLL _templateSmsBLL = new bll.TemplateBLL();
            // Exact, case-sensitive comparison of the trimmed name with every group of _ptype; a
            // null or empty list skips the check. In rename mode this also refuses the group's own
            // current name.
            List<model.TemplateGroupModel> templateGroupList = _templateSmsBLL.GetAllGroup(_ptype);
            if (templateGroupList != null && templateGroupList.Count > 0)
            {
                for (int i = 0; i < templateGroupList.Count; i++)
                {
                    if (templateGroupList[i].GroupName.Equals(groupName))
                    {
                        MessageBox.Show("组名已存在!", "提示", MessageBoxButtons.OK);
                        return;
                    }
                }
            }

            model.TemplateGroupModel templateGroup = new model.TemplateGroupModel();
            templateGroup.GroupName = groupName;
            templateGroup.ProductType = (int)_ptype;
            // Empty instance that is replaced by the result of Get once the add succeeds.
            model.TemplateGroupModel newTemplate = new model.TemplateGroupModel();
            bll.TemplateGroupBLL _templateGroup = new bll.TemplateGroupBLL();

            bool isSuccess;
            // If Add or Modify returns false, the dialog stays open and shows no message.
            if (changeOradd == 0)//0为添加分组,1为修改分组
            {
                isSuccess = _templateGroup.Add(templateGroup);
                if (isSuccess)
                {
                    // Add reports only success, so the group is read back by name and product type
                    // to get the Id passed to addGroup as the string key.
                    newTemplate = _templateGroup.Get(groupName, _ptype);
                    //保存返回树节点类
                    if (addGroup != null)
                        addGroup(groupName, newTemplate.Id.ToString());
                    this.Close();
                }
            }
            else if (changeOradd == 1)//0为添加分组,1为修改分组
            {
                isSuccess = _templateGroup.Modify(groupId, groupName);
                if (isSuccess)
                {
                    if (changeGroup != null)
                        changeGroup(groupName);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 保存新增值 委托函数
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="key"></param>
        public delegate void AddGroup(string groupName, string key);

        /// <summary>
        /// 修改分组委托函数
        /// </summary>
        /// <param name="groupName"></param>
        public delegate void ChangeGroup(string groupName);
    }
}
