namespace JalvoVio
{
    partial class Form3
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.pContext = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.lblSendUrlSMS = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbTape = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pLeft = new System.Windows.Forms.Panel();
            this.lblVoiceDayStats = new System.Windows.Forms.Label();
            this.lblVoiceSendList = new System.Windows.Forms.Label();
            this.lblConfigSendVoice = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBarsms = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.lblRecords = new System.Windows.Forms.Label();
            this.lblRemainder = new System.Windows.Forms.Label();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lblSendVoice = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblTitleVoice = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMainTool.SuspendLayout();
            this.pContext.SuspendLayout();
            this.panel20.SuspendLayout();
            this.pLeft.SuspendLayout();
            this.panel30.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainTool.Controls.Add(this.label3);
            this.panelMainTool.Controls.Add(this.label2);
            this.panelMainTool.Size = new System.Drawing.Size(998, 29);
            this.panelMainTool.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDoubleClick);
            this.panelMainTool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panelMainTool.Controls.SetChildIndex(this.lblCpyName, 0);
            this.panelMainTool.Controls.SetChildIndex(this.label2, 0);
            this.panelMainTool.Controls.SetChildIndex(this.lblMainMini, 0);
            this.panelMainTool.Controls.SetChildIndex(this.lblMainClose, 0);
            this.panelMainTool.Controls.SetChildIndex(this.lblMainIcon, 0);
            this.panelMainTool.Controls.SetChildIndex(this.label3, 0);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new System.Drawing.Point(905, 0);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(968, 0);
            this.lblMainClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label4_MouseClick);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 731);
            this.panel4.Size = new System.Drawing.Size(996, 2);
            // 
            // pContext
            // 
            this.pContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pContext.BackColor = System.Drawing.Color.White;
            this.pContext.Controls.Add(this.label19);
            this.pContext.Controls.Add(this.lblSendUrlSMS);
            this.pContext.Controls.Add(this.label15);
            this.pContext.Location = new System.Drawing.Point(213, 29);
            this.pContext.Name = "pContext";
            this.pContext.Size = new System.Drawing.Size(784, 675);
            this.pContext.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label19.Location = new System.Drawing.Point(117, 372);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(201, 20);
            this.label19.TabIndex = 24;
            this.label19.Text = "            定时记录";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Visible = false;
            this.label19.MouseLeave += new System.EventHandler(this.label19_MouseLeave);
            this.label19.Click += new System.EventHandler(this.label19_Click);
            this.label19.MouseEnter += new System.EventHandler(this.label19_MouseEnter);
            // 
            // lblSendUrlSMS
            // 
            this.lblSendUrlSMS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSendUrlSMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblSendUrlSMS.Location = new System.Drawing.Point(148, 392);
            this.lblSendUrlSMS.Name = "lblSendUrlSMS";
            this.lblSendUrlSMS.Size = new System.Drawing.Size(163, 20);
            this.lblSendUrlSMS.TabIndex = 21;
            this.lblSendUrlSMS.Text = "       图文群发";
            this.lblSendUrlSMS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSendUrlSMS.Visible = false;
            this.lblSendUrlSMS.MouseLeave += new System.EventHandler(this.label23_MouseLeave);
            this.lblSendUrlSMS.Click += new System.EventHandler(this.lblSendUrlSMS_Click);
            this.lblSendUrlSMS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label23_MouseClick);
            this.lblSendUrlSMS.MouseEnter += new System.EventHandler(this.label23_MouseEnter);
            // 
            // label15
            // 
            this.label15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label15.Location = new System.Drawing.Point(117, 412);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(201, 20);
            this.label15.TabIndex = 0;
            this.label15.Text = "            已发记录";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.MouseLeave += new System.EventHandler(this.label15_MouseLeave);
            this.label15.Click += new System.EventHandler(this.label15_Click);
            this.label15.MouseEnter += new System.EventHandler(this.label15_MouseEnter);
            // 
            // lbTape
            // 
            this.lbTape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbTape.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lbTape.Location = new System.Drawing.Point(7, 152);
            this.lbTape.Name = "lbTape";
            this.lbTape.Size = new System.Drawing.Size(201, 20);
            this.lbTape.TabIndex = 19;
            this.lbTape.Text = "            录音语音群发";
            this.lbTape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTape.MouseLeave += new System.EventHandler(this.lbTape_MouseLeave);
            this.lbTape.Click += new System.EventHandler(this.lbTape_Click);
            this.lbTape.MouseEnter += new System.EventHandler(this.lbTape_MouseEnter);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Image = global::JalvoVio.Properties.Resources.picture_5;
            this.label2.Location = new System.Drawing.Point(939, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 23);
            this.label2.TabIndex = 1;
            this.label2.Tag = "最大化";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            this.label2.MouseEnter += new System.EventHandler(this.label2_MouseEnter);
            // 
            // panel20
            // 
            this.panel20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel20.BackgroundImage = global::JalvoVio.Properties.Resources.picture_9;
            this.panel20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel20.Controls.Add(this.label4);
            this.panel20.Controls.Add(this.lblCompany);
            this.panel20.Controls.Add(this.label6);
            this.panel20.Controls.Add(this.progressBar1);
            this.panel20.Location = new System.Drawing.Point(2, 702);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(996, 29);
            this.panel20.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.Font = new System.Drawing.Font("SimSun", 9F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label4.Location = new System.Drawing.Point(927, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 25;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompany
            // 
            this.lblCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompany.AutoSize = true;
            this.lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblCompany.Location = new System.Drawing.Point(986, 8);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(0, 12);
            this.lblCompany.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(219, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "正在加载...";
            this.label6.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(5, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(208, 17);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Visible = false;
            // 
            // pLeft
            // 
            this.pLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pLeft.BackColor = System.Drawing.Color.Transparent;
            this.pLeft.BackgroundImage = global::JalvoVio.Properties.Resources.leftbg;
            this.pLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pLeft.Controls.Add(this.lblVoiceDayStats);
            this.pLeft.Controls.Add(this.lblVoiceSendList);
            this.pLeft.Controls.Add(this.lblConfigSendVoice);
            this.pLeft.Controls.Add(this.label5);
            this.pLeft.Controls.Add(this.progressBarsms);
            this.pLeft.Controls.Add(this.lbTape);
            this.pLeft.Controls.Add(this.label7);
            this.pLeft.Controls.Add(this.panel30);
            this.pLeft.Controls.Add(this.lblSendVoice);
            this.pLeft.Controls.Add(this.label33);
            this.pLeft.Controls.Add(this.label13);
            this.pLeft.Controls.Add(this.lblTitleVoice);
            this.pLeft.Controls.Add(this.label14);
            this.pLeft.Controls.Add(this.label16);
            this.pLeft.Controls.Add(this.label12);
            this.pLeft.Controls.Add(this.label1);
            this.pLeft.Controls.Add(this.label29);
            this.pLeft.Controls.Add(this.label27);
            this.pLeft.Controls.Add(this.label18);
            this.pLeft.Controls.Add(this.label32);
            this.pLeft.Controls.Add(this.label17);
            this.pLeft.Controls.Add(this.label20);
            this.pLeft.Controls.Add(this.label25);
            this.pLeft.Location = new System.Drawing.Point(2, 29);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(213, 675);
            this.pLeft.TabIndex = 0;
            // 
            // lblVoiceDayStats
            // 
            this.lblVoiceDayStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVoiceDayStats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblVoiceDayStats.Location = new System.Drawing.Point(4, 385);
            this.lblVoiceDayStats.Name = "lblVoiceDayStats";
            this.lblVoiceDayStats.Size = new System.Drawing.Size(205, 20);
            this.lblVoiceDayStats.TabIndex = 19;
            this.lblVoiceDayStats.Tag = "VoiceList";
            this.lblVoiceDayStats.Text = "            语音日统计";
            this.lblVoiceDayStats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVoiceDayStats.MouseLeave += new System.EventHandler(this.lblVoiceDayStats_MouseLeave);
            this.lblVoiceDayStats.Click += new System.EventHandler(this.lblVoiceDayStats_Click);
            this.lblVoiceDayStats.MouseEnter += new System.EventHandler(this.lblVoiceDayStats_MouseEnter);
            // 
            // lblVoiceSendList
            // 
            this.lblVoiceSendList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVoiceSendList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblVoiceSendList.Location = new System.Drawing.Point(4, 315);
            this.lblVoiceSendList.Name = "lblVoiceSendList";
            this.lblVoiceSendList.Size = new System.Drawing.Size(201, 20);
            this.lblVoiceSendList.TabIndex = 19;
            this.lblVoiceSendList.Tag = "VoiceList";
            this.lblVoiceSendList.Text = "            语音记录";
            this.lblVoiceSendList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVoiceSendList.MouseLeave += new System.EventHandler(this.lblVoiceList_MouseLeave);
            this.lblVoiceSendList.Click += new System.EventHandler(this.lblVoiceSendList_Click);
            this.lblVoiceSendList.MouseEnter += new System.EventHandler(this.lblVoiceList_MouseEnter);
            // 
            // lblConfigSendVoice
            // 
            this.lblConfigSendVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfigSendVoice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblConfigSendVoice.Location = new System.Drawing.Point(7, 174);
            this.lblConfigSendVoice.Name = "lblConfigSendVoice";
            this.lblConfigSendVoice.Size = new System.Drawing.Size(201, 20);
            this.lblConfigSendVoice.TabIndex = 19;
            this.lblConfigSendVoice.Text = "            语音配置发送";
            this.lblConfigSendVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConfigSendVoice.MouseLeave += new System.EventHandler(this.lblConfigSendVoice_MouseLeave);
            this.lblConfigSendVoice.Click += new System.EventHandler(this.lblConfigSendVoice_Click);
            this.lblConfigSendVoice.MouseEnter += new System.EventHandler(this.lblConfigSendVoice_MouseEnter);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label5.Image = global::JalvoVio.Properties.Resources.line;
            this.label5.Location = new System.Drawing.Point(7, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(201, 2);
            this.label5.TabIndex = 3;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBarsms
            // 
            this.progressBarsms.BackColor = System.Drawing.Color.White;
            this.progressBarsms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.progressBarsms.Location = new System.Drawing.Point(16, 83);
            this.progressBarsms.Name = "progressBarsms";
            this.progressBarsms.Size = new System.Drawing.Size(189, 18);
            this.progressBarsms.TabIndex = 1;
            this.progressBarsms.Visible = false;
            this.progressBarsms.Click += new System.EventHandler(this.progressBar1_Click);
            this.progressBarsms.MouseEnter += new System.EventHandler(this.progressBar1_MouseEnter);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label7.Image = global::JalvoVio.Properties.Resources.line;
            this.label7.Location = new System.Drawing.Point(8, 221);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(201, 2);
            this.label7.TabIndex = 28;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel30
            // 
            this.panel30.BackColor = System.Drawing.Color.Transparent;
            this.panel30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel30.BackgroundImage")));
            this.panel30.Controls.Add(this.lblRecords);
            this.panel30.Controls.Add(this.lblRemainder);
            this.panel30.Controls.Add(this.lbUserName);
            this.panel30.ForeColor = System.Drawing.Color.MidnightBlue;
            this.panel30.Location = new System.Drawing.Point(4, 2);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(204, 77);
            this.panel30.TabIndex = 0;
            // 
            // lblRecords
            // 
            this.lblRecords.AutoSize = true;
            this.lblRecords.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblRecords.Location = new System.Drawing.Point(11, 55);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(53, 12);
            this.lblRecords.TabIndex = 26;
            this.lblRecords.Text = "已发:0条";
            this.lblRecords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemainder
            // 
            this.lblRemainder.AutoSize = true;
            this.lblRemainder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblRemainder.Location = new System.Drawing.Point(11, 31);
            this.lblRemainder.Name = "lblRemainder";
            this.lblRemainder.Size = new System.Drawing.Size(53, 12);
            this.lblRemainder.TabIndex = 25;
            this.lblRemainder.Text = "剩余:0条";
            this.lblRemainder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbUserName.Font = new System.Drawing.Font("SimSun", 9F);
            this.lbUserName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbUserName.Location = new System.Drawing.Point(11, 7);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(59, 12);
            this.lbUserName.TabIndex = 24;
            this.lbUserName.Text = "当前用户:";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSendVoice
            // 
            this.lblSendVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSendVoice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblSendVoice.Image = global::JalvoVio.Properties.Resources.picture_3;
            this.lblSendVoice.Location = new System.Drawing.Point(7, 130);
            this.lblSendVoice.Name = "lblSendVoice";
            this.lblSendVoice.Size = new System.Drawing.Size(201, 20);
            this.lblSendVoice.TabIndex = 18;
            this.lblSendVoice.Text = "            文字语音群发";
            this.lblSendVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSendVoice.MouseLeave += new System.EventHandler(this.lblSendVoice_MouseLeave);
            this.lblSendVoice.Click += new System.EventHandler(this.lblSendVoice_Click);
            this.lblSendVoice.MouseEnter += new System.EventHandler(this.lblSendVoice_MouseEnter);
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label33.Image = global::JalvoVio.Properties.Resources.line;
            this.label33.Location = new System.Drawing.Point(7, 312);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(201, 2);
            this.label33.TabIndex = 27;
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label13.Location = new System.Drawing.Point(7, 290);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(201, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "       发送记录";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleVoice
            // 
            this.lblTitleVoice.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitleVoice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblTitleVoice.Location = new System.Drawing.Point(7, 108);
            this.lblTitleVoice.Name = "lblTitleVoice";
            this.lblTitleVoice.Size = new System.Drawing.Size(201, 20);
            this.lblTitleVoice.TabIndex = 16;
            this.lblTitleVoice.Text = "       语音短信";
            this.lblTitleVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label14.Location = new System.Drawing.Point(4, 338);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(201, 20);
            this.label14.TabIndex = 0;
            this.label14.Text = "            任务列表";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.MouseLeave += new System.EventHandler(this.label14_MouseLeave);
            this.label14.Click += new System.EventHandler(this.label14_Click);
            this.label14.MouseEnter += new System.EventHandler(this.label14_MouseEnter);
            // 
            // label16
            // 
            this.label16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label16.Location = new System.Drawing.Point(4, 361);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(201, 20);
            this.label16.TabIndex = 0;
            this.label16.Text = "            待发记录";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.MouseLeave += new System.EventHandler(this.label16_MouseLeave);
            this.label16.Click += new System.EventHandler(this.label16_Click);
            this.label16.MouseEnter += new System.EventHandler(this.label16_MouseEnter);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label12.Location = new System.Drawing.Point(7, 200);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(201, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "       联系人";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.MouseLeave += new System.EventHandler(this.label12_MouseLeave);
            this.label12.Click += new System.EventHandler(this.label12_Click);
            this.label12.MouseEnter += new System.EventHandler(this.label12_MouseEnter);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label1.Image = global::JalvoVio.Properties.Resources.line;
            this.label1.Location = new System.Drawing.Point(7, 429);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 2);
            this.label1.TabIndex = 15;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label29.Location = new System.Drawing.Point(7, 247);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(201, 20);
            this.label29.TabIndex = 26;
            this.label29.Text = "            常用短语";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.MouseLeave += new System.EventHandler(this.label29_MouseLeave);
            this.label29.Click += new System.EventHandler(this.label29_Click);
            this.label29.MouseEnter += new System.EventHandler(this.label29_MouseEnter);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label27.Image = global::JalvoVio.Properties.Resources.line;
            this.label27.Location = new System.Drawing.Point(8, 197);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(201, 2);
            this.label27.TabIndex = 22;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label18.Location = new System.Drawing.Point(7, 269);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(201, 20);
            this.label18.TabIndex = 0;
            this.label18.Text = "            配置模版";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.MouseLeave += new System.EventHandler(this.label18_MouseLeave);
            this.label18.Click += new System.EventHandler(this.label18_Click);
            this.label18.MouseEnter += new System.EventHandler(this.label18_MouseEnter);
            // 
            // label32
            // 
            this.label32.Cursor = System.Windows.Forms.Cursors.Default;
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label32.Location = new System.Drawing.Point(7, 223);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(201, 20);
            this.label32.TabIndex = 25;
            this.label32.Text = "       模版";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label17.Location = new System.Drawing.Point(7, 409);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(201, 20);
            this.label17.TabIndex = 0;
            this.label17.Text = "       已收短信记录";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label17.MouseLeave += new System.EventHandler(this.label17_MouseLeave);
            this.label17.Click += new System.EventHandler(this.label17_Click);
            this.label17.MouseEnter += new System.EventHandler(this.label17_MouseEnter);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label20.Location = new System.Drawing.Point(7, 431);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(201, 20);
            this.label20.TabIndex = 0;
            this.label20.Text = "       操作日志";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.MouseLeave += new System.EventHandler(this.label20_MouseLeave);
            this.label20.Click += new System.EventHandler(this.label20_Click);
            this.label20.MouseEnter += new System.EventHandler(this.label20_MouseEnter);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label25.Image = global::JalvoVio.Properties.Resources.line;
            this.label25.Location = new System.Drawing.Point(8, 244);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(201, 2);
            this.label25.TabIndex = 8;
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(851, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 15);
            this.label3.TabIndex = 12;
            this.label3.Text = "更多";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            this.label3.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.AboutToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(167, 158);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem1.Text = "帮助";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem2.Text = "公告";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem3.Text = "数据备份/恢复";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem4.Text = "修改密码";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem5.Text = "绑定去电显示号码";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem6.Text = "操作指南";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.AboutToolStripMenuItem.Text = "关于我们";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(1000, 733);
            this.ControlBox = false;
            this.Controls.Add(this.panel20);
            this.Controls.Add(this.pContext);
            this.Controls.Add(this.pLeft);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form3";
            this.Text = "";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Controls.SetChildIndex(this.pLeft, 0);
            this.Controls.SetChildIndex(this.pContext, 0);
            this.Controls.SetChildIndex(this.panel20, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panelMainTool.ResumeLayout(false);
            this.panelMainTool.PerformLayout();
            this.pContext.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.pLeft.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pLeft;
        private System.Windows.Forms.Panel pContext;
        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Label lblRemainder;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBarsms;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTitleVoice;
        private System.Windows.Forms.Label lblConfigSendVoice;
        private System.Windows.Forms.Label lblSendVoice;
        private System.Windows.Forms.Label lblSendUrlSMS;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.Label lbTape;
        private System.Windows.Forms.Label lblVoiceSendList;
        private System.Windows.Forms.Label lblVoiceDayStats;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label label4;
    }
}
