namespace JalvoVio
{
    partial class AddConfigureTem
    {
        private System.Windows.Forms.Label lbGroupName;
        private System.Windows.Forms.ComboBox cbGroupName;
        private ButtonEx btSubmit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private ButtonEx btInsertSet;
        private System.Windows.Forms.TextBox tbInsertSet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ButtonEx btnCancel;

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddConfigureTem));
            this.lbGroupName = new System.Windows.Forms.Label();
            this.cbGroupName = new System.Windows.Forms.ComboBox();
            this.btSubmit = new ButtonEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btInsertSet = new ButtonEx();
            this.tbInsertSet = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Size = new System.Drawing.Size(571, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new System.Drawing.Point(509, 0);
            this.lblMainMini.Visible = false;
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(543, 0);
            this.lblMainClose.Size = new System.Drawing.Size(26, 23);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 323);
            this.panel4.Size = new System.Drawing.Size(568, 2);
            // 
            // lbGroupName
            // 
            this.lbGroupName.AutoSize = true;
            this.lbGroupName.Location = new System.Drawing.Point(35, 43);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(29, 12);
            this.lbGroupName.TabIndex = 0;
            this.lbGroupName.Text = "组名";
            // 
            // cbGroupName
            // 
            this.cbGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupName.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.cbGroupName.FormattingEnabled = true;
            this.cbGroupName.Location = new System.Drawing.Point(70, 40);
            this.cbGroupName.Name = "cbGroupName";
            this.cbGroupName.Size = new System.Drawing.Size(109, 20);
            this.cbGroupName.TabIndex = 2;
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btSubmit.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btSubmit.Location = new System.Drawing.Point(40, 266);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(59, 26);
            this.btSubmit.TabIndex = 26;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new System.EventHandler(this.btSubmit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.webBrowser1);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(29, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(511, 175);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "短信内容";
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(11, 55);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(17, 18);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(494, 114);
            this.webBrowser1.TabIndex = 17;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btInsertSet);
            this.panel1.Controls.Add(this.tbInsertSet);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(505, 33);
            this.panel1.TabIndex = 13;
            // 
            // btInsertSet
            // 
            this.btInsertSet.BackColor = System.Drawing.Color.Transparent;
            this.btInsertSet.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btInsertSet.Location = new System.Drawing.Point(210, 4);
            this.btInsertSet.Name = "btInsertSet";
            this.btInsertSet.Size = new System.Drawing.Size(46, 25);
            this.btInsertSet.TabIndex = 13;
            this.btInsertSet.Text = "插入";
            this.btInsertSet.UseVisualStyleBackColor = false;
            this.btInsertSet.Click += new System.EventHandler(this.btInsertSet_Click);
            // 
            // tbInsertSet
            // 
            this.tbInsertSet.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.tbInsertSet.Location = new System.Drawing.Point(88, 6);
            this.tbInsertSet.Name = "tbInsertSet";
            this.tbInsertSet.Size = new System.Drawing.Size(115, 21);
            this.tbInsertSet.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "配置项名称：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(266, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(233, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "签名请按格式输入：短信内容【签名内容】";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btnCancel.Location = new System.Drawing.Point(120, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 26);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddConfigureTem
            // 
            this.AcceptButton = this.btInsertSet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(572, 325);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btSubmit);
            this.Controls.Add(this.cbGroupName);
            this.Controls.Add(this.lbGroupName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddConfigureTem";
            this.ShowInTaskbar = false;
            this.Text = "新增常用短语";
            this.Load += new System.EventHandler(this.AddConfigureTem_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.lbGroupName, 0);
            this.Controls.SetChildIndex(this.cbGroupName, 0);
            this.Controls.SetChildIndex(this.btSubmit, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.panelMainTool.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
