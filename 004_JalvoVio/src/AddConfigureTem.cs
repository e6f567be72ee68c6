/*
 * Shows a dialog for adding or editing a saved text template, with a group picker and an HTML
 * editor in a WebBrowser control. The constructor stores the mode, product type and group or
 * template id, and the Load handler fills the group list, reads an existing template when an id is
 * set, and switches the browser document into edit mode. The insert button places named input
 * elements at the caret as fill-in fields. On submit, the body HTML is saved as content, a copy
 * with each field turned into 【name】 is saved as the column string, and the record is added or
 * modified by mode. The public fields keep the submitted values after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using model;
using System.Drawing.Imaging;
using bll;

namespace JalvoVio
{
    /// <summary>
    /// 编辑配置常用短语
    /// </summary>
    public partial class AddConfigureTem : TopBaseForm
    {
        /// <summary>
        /// 产品企业类型
        /// </summary>
        ProductTypeEnum _pType;
        /// <summary>
        /// 分组名称
        /// </summary>
        public string groupName = "";
        /// <summary>
        /// 新增/更新短信的内容
        /// </summary>
        public string content = "";
        /// <summary>
        /// 包含列表的内容
        /// </summary>
        public string columnTextValue = "";
        /// <summary>
        /// id值
        /// </summary>
        int _id;
        /// <summary>
        /// 分组id
        /// </summary>
        public int _groupId = 0;
        /// <summary>
        /// 分组名称的Id
        /// </summary>
        string _gId = "";
        /// <summary>
        /// 操作类型 0：新增  1：编辑  
        /// </summary>
        int _operatetype = 0;

        /// <summary>
        /// 构造函数（新增）
        /// </summary>
        /// <param name="ptype">产品类型</param>
        /// <param name="gId">分组的Id</param>
        /// <param name="operatetype">操作标识类型 0：新增  1：编辑</param>
        public AddConfigureTem(ProductTypeEnum ptype, string gId, int operatetype)
        {
            // Add mode: _id stays 0, so Load fetches no template, and gId only chooses which group
            // starts out selected.
            _operatetype = operatetype;
            _pType = ptype;
            _gId = gId;
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数（编辑）
        /// </summary>
        /// <param name="ptype">产品类型</param>
        /// <param name="id">模版Id</param>
        public AddConfigureTem(ProductTypeEnum ptype, int id, int operatetype)
        {
            // Edit mode: _gId stays empty until Load reads the group id from the stored template.
            _pType = ptype;
            _id = id;
            _operatetype = operatetype;
            InitializeComponent();
        }

        /// <summary>
        /// 绑定分组名称和加载相应模版Id下的数据
        /// </summary>
        private void AddConfigureTem_Load(object sender, EventArgs e)
        {
            cbGroupName.ValueMember = "Value";
            cbGroupName.DisplayMember = "Display";
            //获取所有的组名
            List<TemplateGroupModel> templateGroupList = new List<TemplateGroupModel>();
            TemplateGroupBLL gbll = new TemplateGroupBLL();
            templateGroupList = gbll.GetAll(_pType);
            // The fetch depends only on a nonzero id, not on the operation type; when the template
            // is not found, content and _gId keep their values and the placeholder stays selected.
            if (_id != 0)
            {
                TemplateBLL proBll = new TemplateBLL();
                TemplateModel proModel = proBll.Get(_id);//获取页面加载的数据
                if (proModel != null)
                {
                    content = proModel.Content;
                    _gId = proModel.GroupId.ToString();
                }
            }
            model.ComboboxItem item0 = new ComboboxItem();
            item0.Value = "0";
            item0.Display = "==请选择==";
            cbGroupName.Items.Add(item0);//绑定初始项

            // The placeholder is selected before the groups are added, so it stays selected unless
            // a group id matches below.
            cbGroupName.SelectedIndex = 0;
            if (templateGroupList != null && templateGroupList.Count != 0)
            {
                for (int i = 0; i < templateGroupList.Count; i++)
                {
                    model.ComboboxItem item = new ComboboxItem();
                    item.Value = templateGroupList[i].Id.ToString();
                    item.Display = templateGroupList[i].GroupName;
                    cbGroupName.Items.Add(item);
                    // Ids are compared as strings, so _gId "5" selects the group whose Id is 5.
                    if (!string.IsNullOrEmpty(_gId) && item.Value.Equals(_gId))
                    {
                        cbGroupName.SelectedItem = item;
                    }
                }
            }

            // A group id of "0" always falls back to the placeholder, even if a listed group
            // matched it in the loop.
            if (_gId.Equals("0"))
            {
                cbGroupName.SelectedIndex = 0;
            }
            //初始化短信编辑窗口
            webBrowser1.AllowNavigation = false;
            webBrowser1.DocumentText = string.Empty;
            // Without a browser engine there is no document to edit: the groups stay listed.
            if (webBrowser1.Document == null)
            {
                return;
            }
            webBrowser1.Document.ExecCommand("EditMode", false, null);
            webBrowser1.Document.ExecCommand("LiveResize", false, null);
            string html = @"<!DOCTYPE html PUBLIC ' -//W3C//DTD HTML 4.01 Transitional//EN'> 
                            <HTML><HEAD> <META content='text/html; charset=unicode' http-equiv=Content-Type>
                            <META name=GENERATOR content='MSHTML 8.00.6001.18783'>
                            <style>body{background:#FFFFFF;;overflow-y:auto;word-break:break-all;border:1px solid DarkGray;}                                
                            </style></HEAD>
                            <BODY></BODY></HTML>";
            webBrowser1.Document.Write(html);
            if (!string.IsNullOrEmpty(content))
            {
                // Stored content is pasted through the current selection, the same way inserted
                // fields are added, instead of being written into the body directly.
                WebBrWriteHtml(content);

            }

        }
      
        /// <summary>
        /// 点击确定按钮触发操作
        /// </summary>
        private void btSubmit_Click(object sender, EventArgs e)
        {
            // InnerHtml keeps the inserted input elements as markup; an empty body stops the save
            // here.
            string content = webBrowser1.Document.Body.InnerHtml;
            if (string.IsNullOrEmpty(content))
            {
                MessageBox.Show("请输入内容！", "提示", MessageBoxButtons.OK);
                return;
            }
            model.ComboboxItem selectedItem = cbGroupName.SelectedItem as model.ComboboxItem;
            // The placeholder's value "0" parses to group id 0.
            this._groupId = int.Parse(selectedItem.Value);
            // groupName takes the visible text of the selected item, which is the placeholder text
            // when no group is chosen.
            groupName = cbGroupName.Text;
            this.content = content;
            string listColumt = webBrowser1.Document.Body.InnerHtml;
            HtmlElement hem = webBrowser1.Document.Body;
            HtmlElementCollection hec = hem.Document.GetElementsByTagName("input");
            // Each field's markup is replaced by its name in brackets, so a field named 姓名 becomes
            // 【姓名】 in columnTextValue, while content keeps the HTML form.
            for (int i = 0; i < hec.Count; i++)
            {
                string bh = "【" + hec[i].Name + "】";
                string html = hec[i].OuterHtml;
                listColumt = listColumt.Replace(html, bh);
            }
            this.columnTextValue = listColumt;
            // This flag is set before the save and stays set even if the save fails.
            GlobalModel.KeepTemplateGroupTree = true;
            TemplateBLL bll = new TemplateBLL();
            TemplateGroupBLL gbll = new TemplateGroupBLL();
            TemplateModel _model = new TemplateModel();
            TemplateGroupModel _gmodel = new TemplateGroupModel();
            if (!groupName.Equals(""))
            {
                bool issuccess = false;
                // Only values 0 and 1 lead to a save; any other value leaves issuccess false and
                // shows the failure message.
                if (_operatetype == 0)//新增
                {
                    // In add mode _id is still 0 from the add constructor.
                    _model.Id = _id;
                    _model.Content = this.content;
                    _model.GroupId = _groupId;
                    _model.AddTime = DateTime.Now;
                    _model.ColumnStr = columnTextValue;
                    _model.ProductType = (int)_pType;
                    issuccess = bll.Add(_model);
                }
                else if (_operatetype == 1)//编辑
                {
                    _model.Id = _id;
                    _model.Content = this.content;
                    _model.GroupId = _groupId;
                    _model.AddTime = DateTime.Now;
                    _model.ColumnStr = columnTextValue;
                    _model.ProductType = (int)_pType;
                    issuccess = bll.Modify(_model);
                }
                // On failure the dialog stays open so the user can retry or cancel.
                if (!issuccess)
                {
                    MessageBox.Show("添加模版失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The dialog also closes without saving when groupName is empty.
            this.Close();
        }

        /// <summary>
        /// 插入配置项目
        /// </summary>
        private void btInsertSet_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only names insert nothing but still clear the textbox below.
            if (!string.IsNullOrEmpty(tbInsertSet.Text.Trim()))
            {
                // Commas of either width are rejected because field names are joined with commas
                // and split again below, so a comma inside a name would break the duplicate check;
                // this return keeps the text in the box.
                if (tbInsertSet.Text.Trim().Contains(",") || tbInsertSet.Text.Trim().Contains("，"))//判断文本框中是否含有特殊字符
                    return;
                string webBrowserHtml = webBrowser1.Document.Body.InnerHtml;
                HtmlElement hem = webBrowser1.Document.Body;
                HtmlElementCollection hec = hem.Document.GetElementsByTagName("input");
                string gjf = "";
                for (int i = 0; i < hec.Count; i++)
                {
                    string bh = "{" + i + "}";
                    string html = hec[i].OuterHtml;
                    webBrowserHtml = webBrowserHtml.Replace(html, bh);
                    gjf = gjf + hec[i].Name + ",";
                }
                // The trailing comma leaves an empty last entry, which the check below skips; a
                // name already present returns without inserting, e.g. typing 姓名 twice adds only
                // one field.
                string[] str = gjf.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] != "")
                        if (str[i] == tbInsertSet.Text.Trim())
                            return;
                }
                // Value shows the name in the editor, and name is what submit uses to build the
                // 【name】 token.
                string button = "<input type='button' style='background-color:gray;border:none;' value='" + tbInsertSet.Text.Trim() + "' name='" + tbInsertSet.Text.Trim() + "' >";
                WebBrWriteHtml(button);
            }
            tbInsertSet.Text = "";
        }

        /// <summary>
        /// 模版选择内容
        /// </summary>
        /// <param name="html"></param>
        public void WebBrWriteHtml(string html)
        {
            try
            {
                // Focusing the browser first makes the selection range come from its document, so
                // the HTML is pasted at the caret or over the selected text.
                webBrowser1.Select();
                mshtml.IHTMLDocument2 doch = null;
                doch = (mshtml.IHTMLDocument2)this.webBrowser1.Document.DomDocument;
                mshtml.IHTMLTxtRange txtRange = doch.selection.createRange() as mshtml.IHTMLTxtRange;
                // Any exception, such as a missing document or a selection that is not a text
                // range, is swallowed, and the call then inserts nothing.
                txtRange.pasteHTML(html);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 取消新增或者编辑操作
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; the public fields are left as they were.
            this.Close();

        }
    }
}
