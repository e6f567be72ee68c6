namespace JalvoVio
{
    partial class TopBaseForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopBaseForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelMainTool = new System.Windows.Forms.Panel();
            this.lblCpyName = new System.Windows.Forms.Label();
            this.lblMainIcon = new System.Windows.Forms.Label();
            this.lblMainMini = new System.Windows.Forms.Label();
            this.lblMainClose = new System.Windows.Forms.Label();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = global::JalvoVio.Properties.Resources.picture_2;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(2, 264);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(354, 2);
            this.panel4.TabIndex = 25;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::JalvoVio.Properties.Resources.picture_2;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 266);
            this.panel2.TabIndex = 24;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = global::JalvoVio.Properties.Resources.picture_2;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(356, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 266);
            this.panel3.TabIndex = 22;
            // 
            // panelMainTool
            // 
            this.panelMainTool.BackColor = System.Drawing.Color.Transparent;
            this.panelMainTool.BackgroundImage = global::JalvoVio.Properties.Resources.picture_9;
            this.panelMainTool.Controls.Add(this.lblCpyName);
            this.panelMainTool.Controls.Add(this.lblMainIcon);
            this.panelMainTool.Controls.Add(this.lblMainMini);
            this.panelMainTool.Controls.Add(this.lblMainClose);
            this.panelMainTool.Location = new System.Drawing.Point(1, 0);
            this.panelMainTool.Name = "panelMainTool";
            this.panelMainTool.Size = new System.Drawing.Size(354, 29);
            this.panelMainTool.TabIndex = 20;
            this.panelMainTool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // lblCpyName
            // 
            this.lblCpyName.AutoSize = true;
            this.lblCpyName.BackColor = System.Drawing.Color.Transparent;
            this.lblCpyName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCpyName.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCpyName.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblCpyName.Location = new System.Drawing.Point(26, 6);
            this.lblCpyName.Name = "lblCpyName";
            this.lblCpyName.Size = new System.Drawing.Size(0, 17);
            this.lblCpyName.TabIndex = 12;
            this.lblCpyName.Tag = "";
            // 
            // lblMainIcon
            // 
            this.lblMainIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblMainIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMainIcon.Image = ((System.Drawing.Image)(resources.GetObject("lblMainIcon.Image")));
            this.lblMainIcon.Location = new System.Drawing.Point(4, 5);
            this.lblMainIcon.Name = "lblMainIcon";
            this.lblMainIcon.Size = new System.Drawing.Size(19, 18);
            this.lblMainIcon.TabIndex = 11;
            this.lblMainIcon.Tag = "";
            // 
            // lblMainMini
            // 
            this.lblMainMini.BackColor = System.Drawing.Color.Transparent;
            this.lblMainMini.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMainMini.Image = global::JalvoVio.Properties.Resources.picture_6;
            this.lblMainMini.Location = new System.Drawing.Point(292, 0);
            this.lblMainMini.Name = "lblMainMini";
            this.lblMainMini.Size = new System.Drawing.Size(35, 23);
            this.lblMainMini.TabIndex = 9;
            // 
            // lblMainClose
            // 
            this.lblMainClose.BackColor = System.Drawing.Color.Transparent;
            this.lblMainClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMainClose.Image = global::JalvoVio.Properties.Resources.picture_4;
            this.lblMainClose.Location = new System.Drawing.Point(326, 0);
            this.lblMainClose.Name = "lblMainClose";
            this.lblMainClose.Size = new System.Drawing.Size(30, 23);
            this.lblMainClose.TabIndex = 10;
            // 
            // TopBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(358, 266);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelMainTool);
            this.Font = new System.Drawing.Font("SimSun", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TopBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基窗口";
            this.Load += new System.EventHandler(this.TopBaseForm_Load);
            this.panelMainTool.ResumeLayout(false);
            this.panelMainTool.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel panelMainTool;
        public System.Windows.Forms.Label lblMainMini;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblMainClose;
        public System.Windows.Forms.Label lblMainIcon;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Label lblCpyName;
    }
}
