/*
 * A small dialog that moves address-book contacts into another group. The caller passes the ids
 * text, a list of row indexes and the current group id. Load fills the drop-down from GetAllGroup
 * and wires the button. A click calls Move with the chosen group id. On success it raises
 * DeldgvRowEvent with the stored indexes and closes; on failure it shows an error and stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using model;
namespace JalvoVio
{
    public class AddressChangeGroup : TopBaseForm
    {
        #region Variables Declaration
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Row indexes handed back unchanged through DeldgvRowEvent after a successful move.
        /// </summary>
        private List<int> _ixs = null;
        private int _groupId = 0;
        private string _ids;
        private System.Windows.Forms.ComboBox cbxGroup;
        private ButtonEx btSubmit;
        #endregion
        #region Constructor
        public AddressChangeGroup(string ids,List<int> ixs,int groupId)
        {
            // An empty handler is attached first, so raising the event in btSubmit_Click does not
            // throw when no caller has subscribed.
            DeldgvRowEvent += delegate{};
            _ids = ids;
            this._ixs = ixs;
            _groupId = groupId;
            this.InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressChangeGroup));
            this.cbxGroup = new System.Windows.Forms.ComboBox();
            this.btSubmit = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Size = new System.Drawing.Size(204, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new System.Drawing.Point(145, 0);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(179, 0);
            this.lblMainClose.Size = new System.Drawing.Size(26, 23);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 76);
            this.panel4.Size = new System.Drawing.Size(203, 2);
            // 
            // cbxGroup
            // 
            this.cbxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGroup.Font = new System.Drawing.Font("SimSun", 9F);
            this.cbxGroup.ForeColor = System.Drawing.Color.FromArgb(80,80,80);
            this.cbxGroup.FormattingEnabled = true;
            this.cbxGroup.Location = new System.Drawing.Point(10, 42);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Size = new System.Drawing.Size(121, 20);
            this.cbxGroup.TabIndex = 3;
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btSubmit.BaseColor = System.Drawing.Color.FromArgb(231,243,255);
            this.btSubmit.Font = new System.Drawing.Font("SimSun", 9F);
            this.btSubmit.Location = new System.Drawing.Point(142, 39);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(54, 25);
            this.btSubmit.TabIndex = 26;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            // 
            // AddressChangeGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(207, 78);
            this.Controls.Add(this.cbxGroup);
            this.Controls.Add(this.btSubmit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddressChangeGroup";
            this.ShowInTaskbar = false;
            this.Text = "转移分组";
            this.Load += new System.EventHandler(this.ChangeGroup_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.btSubmit, 0);
            this.Controls.SetChildIndex(this.cbxGroup, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region DeldgvRowEvent
        public event MyDelegate.DgvDelRowHandler DeldgvRowEvent;
        #endregion
        #region btSubmit_Click
        private void btSubmit_Click(object sender, EventArgs e)
        {
            ComboboxItem item = cbxGroup.SelectedItem as ComboboxItem;
            // Picking the group the contacts are already in, or none (there is no group), closes
            // the dialog without calling Move.
            if (item != null && !item.Value.Equals(_groupId.ToString()))
            {
                bll.AddressBLL bll = new bll.AddressBLL();
                // The selected value is the group Id text added in ChangeGroup_Load, so int.Parse
                // reads it back. _ids is passed on as given.
                bool b = bll.Move(_ids,int.Parse(item.Value));
                if (b)
                {
                    MessageBox.Show("转移成功");
                    DeldgvRowEvent(_ixs);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("转移失败!", "提示", MessageBoxButtons.OK,
                                             MessageBoxIcon.Stop);
                }
            }
            else
            {
                this.Close();
            }
        }
        #endregion
        #region ChangeGroup_Load
        private void ChangeGroup_Load(object sender, EventArgs e)
        {
            // The click handler is wired here rather than in InitializeComponent, so the button
            // does nothing until Load has run.
            btSubmit.Click += new EventHandler(btSubmit_Click);
            bll.AddressBLL bll = new bll.AddressBLL();
            cbxGroup.ValueMember = "Value";
            cbxGroup.DisplayMember = "Display";
            List<AddressGroupModel> list = bll.GetAllGroup();
            if (list != null && list.Count > 0)
            {
                foreach (AddressGroupModel entity in list)
                {
                    ComboboxItem item = new ComboboxItem(entity.Id.ToString(), entity.GroupName);
                    this.cbxGroup.Items.Add(item);
                }
                // Selecting the first group makes SelectedItem non-null. If there are no groups,
                // the list stays empty and a click just closes the dialog.
                cbxGroup.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
