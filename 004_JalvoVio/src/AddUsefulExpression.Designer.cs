namespace JalvoVio
{
    partial class AddUsefulExpression
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

       
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUsefulExpression));
            this.lbGroupName = new System.Windows.Forms.Label();
            this.lbContext = new System.Windows.Forms.Label();
            this.cbGroupName = new System.Windows.Forms.ComboBox();
            this.tbContext = new System.Windows.Forms.TextBox();
            this.btSubmit = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTool
            // 
            this.panelMainTool.Size = new System.Drawing.Size(290, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new System.Drawing.Point(230, 0);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(264, 0);
            this.lblMainClose.Size = new System.Drawing.Size(26, 23);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 256);
            this.panel4.Size = new System.Drawing.Size(288, 2);
            // 
            // lbGroupName
            // 
            this.lbGroupName.AutoSize = true;
            this.lbGroupName.Location = new System.Drawing.Point(35, 38);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(29, 12);
            this.lbGroupName.TabIndex = 0;
            this.lbGroupName.Text = "组名";
            // 
            // lbContext
            // 
            this.lbContext.AutoSize = true;
            this.lbContext.Location = new System.Drawing.Point(35, 80);
            this.lbContext.Name = "lbContext";
            this.lbContext.Size = new System.Drawing.Size(29, 12);
            this.lbContext.TabIndex = 1;
            this.lbContext.Text = "内容";
            // 
            // cbGroupName
            // 
            this.cbGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupName.ForeColor = System.Drawing.Color.FromArgb(80,80,80);
            this.cbGroupName.FormattingEnabled = true;
            this.cbGroupName.Location = new System.Drawing.Point(70, 35);
            this.cbGroupName.Name = "cbGroupName";
            this.cbGroupName.Size = new System.Drawing.Size(160, 20);
            this.cbGroupName.TabIndex = 2;
            // 
            // tbContext
            // 
            this.tbContext.ForeColor = System.Drawing.Color.FromArgb(80,80,80);
            this.tbContext.Location = new System.Drawing.Point(70, 78);
            this.tbContext.Multiline = true;
            this.tbContext.Name = "tbContext";
            this.tbContext.Size = new System.Drawing.Size(160, 125);
            this.tbContext.TabIndex = 3;
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btSubmit.BaseColor = System.Drawing.Color.FromArgb(231, 243, 255);
            this.btSubmit.Location = new System.Drawing.Point(70, 222);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(59, 26);
            this.btSubmit.TabIndex = 26;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            // 
            // AddUsefulExpression
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 258);
            this.Controls.Add(this.tbContext);
            this.Controls.Add(this.btSubmit);
            this.Controls.Add(this.cbGroupName);
            this.Controls.Add(this.lbContext);
            this.Controls.Add(this.lbGroupName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddUsefulExpression";
            this.ShowInTaskbar = false;
            this.Text = "新增常用短语";
            this.Load += new System.EventHandler(this.AddUsefulExpression_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.lbGroupName, 0);
            this.Controls.SetChildIndex(this.lbContext, 0);
            this.Controls.SetChildIndex(this.cbGroupName, 0);
            this.Controls.SetChildIndex(this.btSubmit, 0);
            this.Controls.SetChildIndex(this.tbContext, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.panelMainTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbGroupName;
        private System.Windows.Forms.Label lbContext;
        private System.Windows.Forms.ComboBox cbGroupName;
        private System.Windows.Forms.TextBox tbContext;
        private ButtonEx btSubmit;
    }
}
