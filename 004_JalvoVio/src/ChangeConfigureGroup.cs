/*
 * Dialog that lets the user pick a target template group. On load it fills a drop-down list with
 * all group names and selects the first. Submitting copies the chosen name into groupName and
 * closes, and the caller then reads groupName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalvoVio
{
    /// <summary>
    /// 转移分组
    /// </summary>
    public partial class ChangeConfigureGroup : TopBaseForm
    {
        /// <summary>
        /// Stays empty if the form is closed without a successful submit, for example when no
        /// groups were loaded.
        /// </summary>
        public string groupName = "";
        /// <summary>
        /// 转移分组
        /// </summary>
        public ChangeConfigureGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确定分组按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSubmit_Click(object sender, EventArgs e)
        {
            // The list is DropDownList style, so Text is either a loaded name or empty when
            // nothing was loaded.
            if (cbxGroup.Text.Equals(""))
                return;

            groupName = cbxGroup.Text;
            this.Close();
        }

        /// <summary>
        /// 加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeConfigureGroup_Load(object sender, EventArgs e)
        {
            try
            {
                List<model.TemplateGroupModel> templateGroupList = new List<model.TemplateGroupModel>();
                bll.TemplateGroupBLL _templateGroupBLL = new bll.TemplateGroupBLL();
                // GetAll takes no product type, so groups of every type are listed; any exception
                // is shown in a message box and leaves whatever items were already added.
                templateGroupList = _templateGroupBLL.GetAll();
                if (templateGroupList == null) return;
                if (templateGroupList.Count == 0) return;
                for (int i = 0; i < templateGroupList.Count; i++)
                {
                    cbxGroup.Items.Add(templateGroupList[i].GroupName);
                }
                cbxGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现错误，错误信息:" + ex.Message, "提示", MessageBoxButtons.OK);
                return;
            }
        }
    }
}
