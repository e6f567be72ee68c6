/*
 * Adds a new phrase or edits an existing one, depending on whether a phrase model is passed in. On
 * load, the content box is filled from the model and the group list is fetched on a worker thread
 * through BeginInvoke. The callback sends each group back to the UI thread through AddComboxItem,
 * which selects the group whose id matches the one passed in. On submit, edit mode saves the
 * phrase and closes the dialog. Add mode first creates a group when none is selected, then saves
 * the phrase, and raises events so the caller can update its grid and tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using model;

namespace JalvoVio
{
    public partial class AddUsefulExpression : TopBaseForm
    {
        /// <summary>
        /// Delegate type that lets bll.GetAllGroup run asynchronously through BeginInvoke and
        /// EndInvoke.
        /// </summary>
        private delegate List<PhraseGroupModel> GetAllGroupDelegate();
        public event MyDelegate.DgvAddRowHandler AdddgvDataRowEvent;
        public event MyDelegate.TreeViewAddHandler AddTreeEvent;

        private string _groupId;
        /// <summary>
        /// Passed back as the first field of the edit event so the caller knows which grid row to
        /// update.
        /// </summary>
        private int _rowIndex;
        public AddUsefulExpression(string groupId, PhraseModel model, int rowIndex)
        {
            _groupId = groupId;
            _model = model;
            _rowIndex = rowIndex;
            InitializeComponent();
        }

        /// <summary>
        /// A non-null model puts the dialog in edit mode; null means add mode.
        /// </summary>
        private PhraseModel _model = null;
        private void AddUsefulExpression_Load(object sender, EventArgs e)
        {
            try
            {                
                btSubmit.Click += btSubmit_Click;
                if(_model != null)
                {
                    tbContext.Text = _model.Content;
                }
                bll.PhraseBLL bll = new bll.PhraseBLL();
                cbGroupName.ValueMember = "Value";
                cbGroupName.DisplayMember = "Display";
                GetAllGroupDelegate getAllGroupCallBack = new GetAllGroupDelegate(bll.GetAllGroup);
                // The delegate itself is passed as the async state so the callback can call
                // EndInvoke on it.
                getAllGroupCallBack.BeginInvoke(GetAllGroupCallBack, getAllGroupCallBack);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void GetAllGroupCallBack(IAsyncResult ir)
        {
            if (ir.IsCompleted)
            {
                GetAllGroupDelegate gd = (ir.AsyncState as GetAllGroupDelegate);
                List<PhraseGroupModel> models = gd.EndInvoke(ir);
                if (models != null && models.Count > 0)
                {
                    ComboboxItem item;
                    foreach (PhraseGroupModel pg in models)
                    {
                        item = new ComboboxItem(pg.Id.ToString(), pg.GroupName);
                        AddComboxItem(item);
                    }
                }
            }
        }

        //在ComboBox中添加一个item
        private void AddComboxItem(ComboboxItem item)
        {
            // The callback runs on a worker thread, so Invoke re-enters this method on the UI
            // thread and waits there until the item is added.
            if (this.cbGroupName.InvokeRequired)
            {
                this.cbGroupName.Invoke(new Action<ComboboxItem>(x => AddComboxItem(item)), item);
            }
            else
            {
                this.cbGroupName.Items.Add(item);
                // Values are compared as strings built from pg.Id.ToString(), so a group id of "3"
                // selects the group whose Id is 3.
                if (!string.IsNullOrEmpty(_groupId) && item.Value.Equals(_groupId))
                {
                    cbGroupName.SelectedItem = item;
                }
            }
        }        

        //提交把常用消息保存到数据库
        private void btSubmit_Click(object sender, EventArgs e)
        {
            string context = tbContext.Text.Trim();
            if (!string.IsNullOrEmpty(context))
            {
                bll.PhraseBLL bll = new bll.PhraseBLL();
                ComboboxItem item = cbGroupName.SelectedItem as ComboboxItem;
                // With no selection, the id falls back to "0" and the name to "". In add mode, the
                // empty name then leads to creating a group.
                string groupId = item == null ? "0" : item.Value;
                string groupName = item == null ? "" : item.Display;
                // Taken before the save and formatted with the current culture; it is only used in
                // the add event.
                string addTime = System.DateTime.Now.ToString();
                if (_model != null)//修改常用语句
                {
                    bool isOk = bll.ModifyPhrase(_model.Id, groupId, context);
                    if (isOk)
                    {
                        // The edit event carries three fields: row index, group name and content.
                        AdddgvDataRowEvent(new string[] { _rowIndex.ToString(), groupName, context });
                        MessageBox.Show(this, "修改成功!");
                    }
                    else
                    {
                        MessageBox.Show(this, "修改失败!");
                    }
                    Close();
                }
                else//新增加常用语句
                {
                    if (string.IsNullOrEmpty(groupName))
                    {
                        groupName = cbGroupName.Text;
                        // If AddGroup returns 0, the id comes from bll.GroupId and no tree node is
                        // raised. Any other value is used as the id and reported through
                        // AddTreeEvent.
                        Int32 iGrpId = bll.AddGroup(groupName);
                        if (iGrpId == 0)
                        {
                            groupId = bll.GroupId.ToString();
                        }
                        else
                        {
                            groupId = iGrpId.ToString();
                            AddTreeEvent(new string[] { iGrpId.ToString(), groupName });
                        }
                    }
                    Int32 ipid = bll.AddPhrase(groupId, context);
                    // Only a positive id counts as success. The text box is cleared so the dialog
                    // stays open for another entry, and the event carries four fields: id, time,
                    // group name and content.
                    if (ipid > 0)
                    {
                        MessageBox.Show(this, "添加成功!");
                        tbContext.Text = "";
                        AdddgvDataRowEvent(new string[] { ipid.ToString(), addTime, groupName, context });
                    }
                    else
                    {
                        MessageBox.Show(this, "添加失败!");
                    }
                }
            }
        }
    }
}
