namespace JalvoVio
{
    partial class AddNewConfigureGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddNewConfigureGroup));
            this.tbNewGroupName = new System.Windows.Forms.TextBox();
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
            this.lblMainMini.Visible = false;
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(179, 0);
            this.lblMainClose.Size = new System.Drawing.Size(26, 23);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 160);
            this.panel4.Size = new System.Drawing.Size(203, 2);
            // 
            // tbNewGroupName
            // 
            this.tbNewGroupName.Font = new System.Drawing.Font("SimSun", 9F);
            this.tbNewGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tbNewGroupName.Location = new System.Drawing.Point(22, 69);
            this.tbNewGroupName.MaxLength = 6;
            this.tbNewGroupName.Name = "tbNewGroupName";
            this.tbNewGroupName.Size = new System.Drawing.Size(169, 21);
            this.tbNewGroupName.TabIndex = 0;
            this.tbNewGroupName.Text = "请输入分组名";
            this.tbNewGroupName.Click += new System.EventHandler(this.tbNewGroupName_Click);
            // 
            // btSubmit
            // 
            this.btSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btSubmit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btSubmit.Font = new System.Drawing.Font("SimSun", 9F);
            this.btSubmit.Location = new System.Drawing.Point(77, 108);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(54, 25);
            this.btSubmit.TabIndex = 26;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = false;
            this.btSubmit.Click += new System.EventHandler(this.btSubmit_Click);
            // 
            // AddNewConfigureGroup
            // 
            this.AcceptButton = this.btSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(207, 162);
            this.Controls.Add(this.tbNewGroupName);
            this.Controls.Add(this.btSubmit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddNewConfigureGroup";
            this.ShowInTaskbar = false;
            this.Text = " 新增分组";
            this.Controls.SetChildIndex(this.btSubmit, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.tbNewGroupName, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbNewGroupName;
        private ButtonEx btSubmit;


    }
}
