/*
 * Shows a read-only detail view of one address-book contact and lets the user delete it. The
 * constructor stores the contact and its group name, and the Load handler wires both buttons and
 * copies the contact's fields into the value labels. Delete asks for confirmation and calls
 * AddressBLL.Delete with the contact's Id. On success it raises DeldgvRowEvent with a one-element
 * id list, so the caller can drop the matching row, then closes. The birthday is shown as month
 * and day only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bll;
using model;

namespace JalvoVio
{
    public class AddressDetail : TopBaseForm
    {
        //删除数据行代理
        public event MyDelegate.DgvDelRowHandler DeldgvRowEvent;


        #region Propertys

        /// <summary>
        /// get or set 分组名
        /// </summary>
        private string _groupname = "";

        /// <summary>
        /// get 地址薄
        /// </summary>
        AddressBookModel _model;

        #endregion
        private IContainer components = null;

        private Label label1;
        private Label label2;
        private Label label30;
        private Label label40;
        private Label label5;
        private Label label6;
        private Label label70;
        private Label lblName;
        private Label lblSex;
        private Label lblBirthdy;
        private Label lblMobile;
        private Label lblCompany;
        private Label lblEmail;
        private Label lblMemo;
        private ButtonEx btnDel;
        private ButtonEx btnClose;
        private Label label3;
        private Label lblGroupName;

        /// <summary>
        /// 窗体构造器
        /// </summary>
        /// <param name="model">联系人实体</param>
        /// <param name="groupname">分组名</param>
        public AddressDetail(AddressBookModel model, string groupname)
        {
            // An empty handler is always subscribed, so raising the event on delete needs no null
            // check even when no caller subscribes.
            DeldgvRowEvent += delegate(List<int> l) { }; //初始委托
            _model = model;
            _groupname = groupname;

            // The value labels keep their layout placeholder texts, such as "label1", until Load
            // overwrites them.
            InitializeComponent();
        }

        #region CoustomEvents

        //加载
        private void AddressDetail_Load(object sender, EventArgs e)
        {
            // The clicks are wired here, not in the layout code; Load fires once per form, so each
            // handler is attached once.
            btnClose.Click+=new EventHandler(btnClose_Click);
            btnDel.Click+=new EventHandler(btnDel_Click);

            // With a null contact, every value label keeps its placeholder text.
            if (_model != null)
            {
                lblGroupName.Text = _groupname;
                lblName.Text = _model.Surname;
                lblSex.Text = _model.Sex;
                lblMobile.Text = _model.Mobile;
                lblCompany.Text = _model.Company;
                lblEmail.Text = _model.Email;
                lblMemo.Text = _model.Memo;
                string birtheDay = "";
                if (!string.IsNullOrEmpty(_model.Birthday))
                {
                    try
                    {
                        // For example, "1990-05-12" splits into three parts and shows "05月12日",
                        // dropping the year and keeping leading zeros. "05-12", "1990/05/12" or an
                        // empty month or day leaves the birthday blank.
                        string[] str = _model.Birthday.Split(new char[] { '-' });
                        if (str.Length == 3)
                        {
                            if (!string.IsNullOrEmpty(str[1]) && !string.IsNullOrEmpty(str[2]))
                            {
                                birtheDay = str[1] + "月" + str[2] + "日";
                            }
                        }
                    }
                    catch (Exception)
                    {
                        
                        
                    }

                }
                // This is empty whenever the birthday is missing or not in three dash-separated
                // parts.
                lblBirthdy.Text = birtheDay;
            }
        }

        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //删除
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Only OK goes on to the delete; Cancel or closing the box does nothing.
            DialogResult dr = MessageBox.Show("确认要删除吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (dr == DialogResult.OK)
            {
                AddressBLL bll = new AddressBLL();
                bool isSuccess = bll.Delete(_model.Id);
                if (isSuccess)
                {
                    List<int> lst = new List<int>();
                    lst.Add(_model.Id);
                    // The event carries a list of ids; here it holds only this contact's id.
                    DeldgvRowEvent(lst);
                    this.Close();
                }
                else
                {
                    // On failure, the form stays open and the event is not raised.
                    MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddressDetail));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label30 = new Label();
            this.label40 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label70 = new Label();
            this.lblName = new Label();
            this.lblSex = new Label();
            this.lblBirthdy = new Label();
            this.lblMobile = new Label();
            this.lblCompany = new Label();
            this.lblEmail = new Label();
            this.lblMemo = new Label();
            this.btnDel = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.label3 = new Label();
            this.lblGroupName = new Label();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Size = new Size(404, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new Point(341, 0);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new Point(375, 0);
            // 
            // panel4
            // 
            this.panel4.Location = new Point(2, 394);
            this.panel4.Size = new Size(403, 2);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("SimSun", 9F);
            this.label1.Location = new Point(87, 75);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("SimSun", 9F);
            this.label2.Location = new Point(87, 113);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "性别:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = Color.Transparent;
            this.label30.Font = new Font("SimSun", 9F);
            this.label30.Location = new Point(87, 155);
            this.label30.Name = "label30";
            this.label30.Size = new Size(35, 12);
            this.label30.TabIndex = 2;
            this.label30.Text = "生日:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = Color.Transparent;
            this.label40.Font = new Font("SimSun", 9F);
            this.label40.Location = new Point(63, 195);
            this.label40.Name = "label40";
            this.label40.Size = new Size(59, 12);
            this.label40.TabIndex = 3;
            this.label40.Text = "手机号码:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("SimSun", 9F);
            this.label5.Location = new Point(75, 233);
            this.label5.Name = "label5";
            this.label5.Size = new Size(47, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "公司名:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("SimSun", 9F);
            this.label6.Location = new Point(87, 271);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "Email:";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BackColor = Color.Transparent;
            this.label70.Font = new Font("SimSun", 9F);
            this.label70.Location = new Point(87, 309);
            this.label70.Name = "label70";
            this.label70.Size = new Size(35, 12);
            this.label70.TabIndex = 6;
            this.label70.Text = "备注:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("SimSun", 9F);
            this.lblName.Location = new Point(152, 75);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(41, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "label1";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.BackColor = Color.Transparent;
            this.lblSex.Font = new Font("SimSun", 9F);
            this.lblSex.Location = new Point(152, 113);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new Size(41, 12);
            this.lblSex.TabIndex = 1;
            this.lblSex.Text = "label2";
            // 
            // lblBirthdy
            // 
            this.lblBirthdy.AutoSize = true;
            this.lblBirthdy.BackColor = Color.Transparent;
            this.lblBirthdy.Font = new Font("SimSun", 9F);
            this.lblBirthdy.Location = new Point(152, 155);
            this.lblBirthdy.Name = "lblBirthdy";
            this.lblBirthdy.Size = new Size(47, 12);
            this.lblBirthdy.TabIndex = 2;
            this.lblBirthdy.Text = "laebl30";
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.BackColor = Color.Transparent;
            this.lblMobile.Font = new Font("SimSun", 9F);
            this.lblMobile.Location = new Point(152, 195);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new Size(47, 12);
            this.lblMobile.TabIndex = 3;
            this.lblMobile.Text = "laebl40";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.BackColor = Color.Transparent;
            this.lblCompany.Font = new Font("SimSun", 9F);
            this.lblCompany.Location = new Point(152, 233);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(41, 12);
            this.lblCompany.TabIndex = 4;
            this.lblCompany.Text = "label5";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = Color.Transparent;
            this.lblEmail.Font = new Font("SimSun", 9F);
            this.lblEmail.Location = new Point(152, 271);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(41, 12);
            this.lblEmail.TabIndex = 5;
            this.lblEmail.Text = "label6";
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.BackColor = Color.Transparent;
            this.lblMemo.Font = new Font("SimSun", 9F);
            this.lblMemo.Location = new Point(152, 309);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new Size(47, 12);
            this.lblMemo.TabIndex = 6;
            this.lblMemo.Text = "laebl70";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = Color.Transparent;
            this.btnDel.BaseColor = Color.FromArgb(231, 243, 255);
            this.btnDel.Font = new Font("SimSun", 9F);
            this.btnDel.Location = new Point(77, 346);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(76, 27);
            this.btnDel.TabIndex = 26;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BaseColor = Color.FromArgb(231, 243, 255);
            this.btnClose.Font = new Font("SimSun", 9F);
            this.btnClose.Location = new Point(244, 346);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(72, 27);
            this.btnClose.TabIndex = 27;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(87, 45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "分组:";
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new Point(152, 45);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(41, 12);
            this.lblGroupName.TabIndex = 29;
            this.lblGroupName.Text = "label4";
            // 
            // AddressDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(407, 396);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.label70);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.lblBirthdy);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddressDetail";
            this.ShowInTaskbar = false;
            this.Text = "通讯录详情";
            this.Load += new EventHandler(this.AddressDetail_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblSex, 0);
            this.Controls.SetChildIndex(this.label30, 0);
            this.Controls.SetChildIndex(this.lblBirthdy, 0);
            this.Controls.SetChildIndex(this.label40, 0);
            this.Controls.SetChildIndex(this.lblMobile, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lblCompany, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lblEmail, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.label70, 0);
            this.Controls.SetChildIndex(this.btnDel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lblGroupName, 0);
            this.Controls.SetChildIndex(this.lblMemo, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.panelMainTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
