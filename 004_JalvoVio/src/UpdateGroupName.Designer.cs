namespace JalvoVio
{
    partial class UpdateGroupName : TopBaseForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private global::System.Windows.Forms.TextBox tbNewGroupName;
		private global::ButtonEx btSubmit;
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
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::JalvoVio.UpdateGroupName));
			this.tbNewGroupName = new global::System.Windows.Forms.TextBox();
			this.btSubmit = new global::ButtonEx();
			this.panelMainTool.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMainTool
			// 
			this.panelMainTool.Size = new System.Drawing.Size(238, 29);
			// 
			// lblMainMini
			// 
			this.lblMainMini.Location = new System.Drawing.Point(174, 0);
			// 
			// lblMainClose
			// 
			this.lblMainClose.Location = new System.Drawing.Point(208, 0);
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(2, 88);
			this.panel4.Size = new System.Drawing.Size(237, 2);
			// 
			// tbNewGroupName
			// 
			this.tbNewGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.tbNewGroupName.Location = new System.Drawing.Point(15, 47);
			this.tbNewGroupName.Name = "tbNewGroupName";
			this.tbNewGroupName.Size = new System.Drawing.Size(138, 21);
			this.tbNewGroupName.TabIndex = 26;
			this.tbNewGroupName.Text = "请输入分组名";
			// 
			// btSubmit
			// 
			this.btSubmit.BackColor = global::System.Drawing.Color.Transparent;
			this.btSubmit.BaseColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.btSubmit.Location = new System.Drawing.Point(167, 45);
			this.btSubmit.Name = "btSubmit";
			this.btSubmit.Size = new System.Drawing.Size(52, 25);
			this.btSubmit.TabIndex = 28;
			this.btSubmit.Text = "确定";
			this.btSubmit.UseVisualStyleBackColor = false;
			// 
			// UpdateGroupName
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(241, 90);
			this.Controls.Add(this.btSubmit);
			this.Controls.Add(this.tbNewGroupName);
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "UpdateGroupName";
			this.ShowInTaskbar = false;
			this.Text = "修改分组";
			this.Load += new global::System.EventHandler(this.UpdateGroupName_Load);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.panelMainTool, 0);
			this.Controls.SetChildIndex(this.tbNewGroupName, 0);
			this.Controls.SetChildIndex(this.btSubmit, 0);
			this.panelMainTool.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
        }
		#endregion
    }
}
