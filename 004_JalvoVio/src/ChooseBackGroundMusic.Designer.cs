namespace JalvoVio
{
    partial class ChooseBackGroundMusic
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btNext = new ButtonEx();
            this.btBack = new ButtonEx();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.buttonEx7 = new ButtonEx();
            this.buttonEx8 = new ButtonEx();
            this.buttonEx5 = new ButtonEx();
            this.buttonEx6 = new ButtonEx();
            this.buttonEx3 = new ButtonEx();
            this.buttonEx4 = new ButtonEx();
            this.buttonEx2 = new ButtonEx();
            this.buttonEx1 = new ButtonEx();
            this.SuspendLayout();
            // 
            // btNext
            // 
            this.btNext.BackColor = System.Drawing.Color.Transparent;
            this.btNext.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(242)))), ((int)(((byte)(110)))));
            this.btNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btNext.Location = new System.Drawing.Point(519, 199);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(63, 25);
            this.btNext.TabIndex = 30;
            this.btNext.Text = "下一步 >";
            this.btNext.UseVisualStyleBackColor = false;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // btBack
            // 
            this.btBack.BackColor = System.Drawing.Color.Transparent;
            this.btBack.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btBack.Location = new System.Drawing.Point(448, 199);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(63, 25);
            this.btBack.TabIndex = 31;
            this.btBack.Text = "< 上一步";
            this.btBack.UseVisualStyleBackColor = false;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.radioButton1.Location = new System.Drawing.Point(12, 51);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(83, 16);
            this.radioButton1.TabIndex = 33;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "无背景音乐";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(191, 53);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(14, 13);
            this.radioButton2.TabIndex = 34;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(366, 53);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(14, 13);
            this.radioButton3.TabIndex = 35;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 205);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(145, 19);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 38;
            this.progressBar1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label1.Location = new System.Drawing.Point(163, 211);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "正在合成录音...";
            this.label1.Visible = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(191, 99);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(14, 13);
            this.radioButton4.TabIndex = 41;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(10, 99);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(14, 13);
            this.radioButton5.TabIndex = 40;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.Click += new System.EventHandler(this.radioButton5_Click);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(191, 149);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(14, 13);
            this.radioButton6.TabIndex = 45;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.Click += new System.EventHandler(this.radioButton6_Click);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(10, 149);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(14, 13);
            this.radioButton7.TabIndex = 44;
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.Click += new System.EventHandler(this.radioButton7_Click);
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(366, 149);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(14, 13);
            this.radioButton8.TabIndex = 49;
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.Click += new System.EventHandler(this.radioButton8_Click);
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(366, 99);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(14, 13);
            this.radioButton9.TabIndex = 48;
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.Click += new System.EventHandler(this.radioButton9_Click);
            // 
            // buttonEx7
            // 
            this.buttonEx7.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx7.Location = new System.Drawing.Point(386, 143);
            this.buttonEx7.Name = "buttonEx7";
            this.buttonEx7.Size = new System.Drawing.Size(88, 25);
            this.buttonEx7.TabIndex = 51;
            this.buttonEx7.Text = "节日庆祝";
            this.buttonEx7.UseVisualStyleBackColor = false;
            this.buttonEx7.Click += new System.EventHandler(this.buttonEx7_Click);
            // 
            // buttonEx8
            // 
            this.buttonEx8.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx8.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx8.Location = new System.Drawing.Point(386, 93);
            this.buttonEx8.Name = "buttonEx8";
            this.buttonEx8.Size = new System.Drawing.Size(88, 25);
            this.buttonEx8.TabIndex = 50;
            this.buttonEx8.Text = "轻柔";
            this.buttonEx8.UseVisualStyleBackColor = false;
            this.buttonEx8.Click += new System.EventHandler(this.buttonEx8_Click);
            // 
            // buttonEx5
            // 
            this.buttonEx5.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx5.Location = new System.Drawing.Point(211, 143);
            this.buttonEx5.Name = "buttonEx5";
            this.buttonEx5.Size = new System.Drawing.Size(88, 25);
            this.buttonEx5.TabIndex = 47;
            this.buttonEx5.Text = "轻音乐";
            this.buttonEx5.UseVisualStyleBackColor = false;
            this.buttonEx5.Click += new System.EventHandler(this.buttonEx5_Click);
            // 
            // buttonEx6
            // 
            this.buttonEx6.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx6.Location = new System.Drawing.Point(30, 143);
            this.buttonEx6.Name = "buttonEx6";
            this.buttonEx6.Size = new System.Drawing.Size(88, 25);
            this.buttonEx6.TabIndex = 46;
            this.buttonEx6.Text = "古典";
            this.buttonEx6.UseVisualStyleBackColor = false;
            this.buttonEx6.Click += new System.EventHandler(this.buttonEx6_Click);
            // 
            // buttonEx3
            // 
            this.buttonEx3.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx3.Location = new System.Drawing.Point(211, 93);
            this.buttonEx3.Name = "buttonEx3";
            this.buttonEx3.Size = new System.Drawing.Size(88, 25);
            this.buttonEx3.TabIndex = 43;
            this.buttonEx3.Text = "动感";
            this.buttonEx3.UseVisualStyleBackColor = false;
            this.buttonEx3.Click += new System.EventHandler(this.buttonEx3_Click);
            // 
            // buttonEx4
            // 
            this.buttonEx4.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx4.Location = new System.Drawing.Point(30, 93);
            this.buttonEx4.Name = "buttonEx4";
            this.buttonEx4.Size = new System.Drawing.Size(88, 25);
            this.buttonEx4.TabIndex = 42;
            this.buttonEx4.Text = "抒情";
            this.buttonEx4.UseVisualStyleBackColor = false;
            this.buttonEx4.Click += new System.EventHandler(this.buttonEx4_Click);
            // 
            // buttonEx2
            // 
            this.buttonEx2.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx2.Location = new System.Drawing.Point(386, 47);
            this.buttonEx2.Name = "buttonEx2";
            this.buttonEx2.Size = new System.Drawing.Size(88, 25);
            this.buttonEx2.TabIndex = 37;
            this.buttonEx2.Text = "愉悦";
            this.buttonEx2.UseVisualStyleBackColor = false;
            this.buttonEx2.Click += new System.EventHandler(this.buttonEx2_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.BackColor = System.Drawing.Color.Transparent;
            this.buttonEx1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.buttonEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
            this.buttonEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEx1.Location = new System.Drawing.Point(211, 47);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(88, 25);
            this.buttonEx1.TabIndex = 36;
            this.buttonEx1.Text = "喜庆";
            this.buttonEx1.UseVisualStyleBackColor = false;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // ChooseBackGroundMusic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 244);
            this.Controls.Add(this.buttonEx7);
            this.Controls.Add(this.buttonEx8);
            this.Controls.Add(this.radioButton8);
            this.Controls.Add(this.radioButton9);
            this.Controls.Add(this.buttonEx5);
            this.Controls.Add(this.buttonEx6);
            this.Controls.Add(this.radioButton6);
            this.Controls.Add(this.radioButton7);
            this.Controls.Add(this.buttonEx3);
            this.Controls.Add(this.buttonEx4);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonEx2);
            this.Controls.Add(this.buttonEx1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChooseBackGroundMusic";
            this.Text = "ChooseBackGroundMusic";
            this.Load += new System.EventHandler(this.ChooseBackGroundMusic_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ButtonEx btNext;
        private ButtonEx btBack;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private ButtonEx buttonEx1;
        private ButtonEx buttonEx2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private ButtonEx buttonEx3;
        private ButtonEx buttonEx4;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private ButtonEx buttonEx5;
        private ButtonEx buttonEx6;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private ButtonEx buttonEx7;
        private ButtonEx buttonEx8;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
    }
}
