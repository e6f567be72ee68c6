/*
 * A list-row control that shows a file name beside one button, whose text acts as its state: "下载"
 * downloads the file, "播放" plays it and "停止" stops it. A download writes the file from the URL
 * given to SetUrl into the GlobalModel.BackgroundMusic folder on a background thread. Progress,
 * completion and failure come back from that thread and are marshalled onto the UI thread with
 * Invoke. On success the button turns into "播放". Play and stop clicks, and a finished download,
 * are reported to the owner through the public delegates, each passing the shown file name.
 */
using bll;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace JalvoVio
{
    public class UCDownMusic : UserControl
    {
        /// <summary>
        /// Owner callbacks; every one shown here is invoked with the text of lblFile.
        /// </summary>
        public PlayDeledate PlayBeginEvent;
        public PlayDeledate PlayPauseEvent;
        public PlayDeledate PlayEndEvent;
        public PlayDeledate SetRadioBtnState;
        /// <summary>
        /// Set by SetUrl and read by the download thread when "下载" is clicked, so it must be set
        /// before that click.
        /// </summary>
        private string _url;
        private Thread thread = null;
        private IContainer components = null;
        private Panel panelpress;
        private Panel panel2;
        private Label lblpercentage;
        private PictureBox pictureBox1;
        private Label lblDownResult;
        private Button btnDown;
        private Label lblFile;

        public UCDownMusic()
        {
            InitializeComponent();
            this.lblDownResult.Text = "";
        }

        private void DownMusic_Load(object sender, EventArgs e)
        {
            // Adding empty handlers on Load makes the delegates non-null, so btnDown_Click and
            // DoSomething can invoke them even when the owner subscribed to none.
            PlayBeginEvent += delegate(string x) { };
            PlayPauseEvent += delegate(string x) { };
            PlayEndEvent += delegate(string x) { };
            SetRadioBtnState += delegate(string x) { };
        }

        /// <summary>
        /// Completion callback passed to DownLoadFile; it runs on the download thread, so it
        /// re-calls itself on the UI thread before touching controls.
        /// </summary>
        private void DoSomething()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => DoSomething()));//invoke会让创建进程执行进程里面的方法
            }
            else
            {
                this.btnDown.Enabled = true;
                this.btnDown.Text = "播放";
                this.btnDown.Image = JalvoVio.Properties.Resources.play1;
                panelpress.Visible = false;
                SetDownResult("下载成功");
                //试听默认音频文件时，下载背景音乐成功后要勾上RadioButton
                SetRadioBtnState(lblFile.Text);
            }
        }

        /// <summary>
        /// Re-enables the button, hides the progress panel and shows the message: red when it
        /// contains "失败", gray otherwise. A one-shot timer (3000 ms due time, period 0) then hides
        /// it.
        /// </summary>
        private void SetDownResult(string v)
        {
            if (this.lblDownResult.InvokeRequired)
            {
                this.lblDownResult.Invoke(new Action<string>(x => SetDownResult(x)), new object[] { v });
            }
            else
            {
                this.btnDown.Enabled = true;
                panelpress.Visible = false;
                this.lblDownResult.Visible = true;
                if (v.Contains("失败"))
                {
                    this.lblDownResult.ForeColor = Color.Red;
                }
                else
                {
                    this.lblDownResult.ForeColor = Color.Gray;
                }
                this.lblDownResult.Text = v;
                timer = new System.Threading.Timer(new TimerCallback(TCallBack), null, 3000, 0);

            }
        }

        /// <summary>
        /// The reference keeps the latest one-shot timer reachable; each SetDownResult replaces it.
        /// </summary>
        private System.Threading.Timer timer = null;
        private void TCallBack(Object obj)
        {
            // Threading.Timer callbacks run on a pool thread, so this branch re-invokes onto the
            // UI thread to hide the label.
            if (this.InvokeRequired)
            {
                this.lblDownResult.Invoke(new Action<object>(x => TCallBack(x)), new object[] { obj });
            }
            else
            {
                this.lblDownResult.Visible = false;
            }
        }

        /// <summary>
        /// The button's current text selects the action, so the texts set here and in BunIsDown
        /// must match these literals exactly.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            string tit = btnDown.Text.Trim();
            string fileName = lblFile.Text;
            if (tit.Equals("下载"))//下载
            {
                // For example, a folder "D:\bg" and a file "a.mp3" give "D:\bg\a.mp3".
                string save = model.GlobalModel.BackgroundMusic + "\\" + fileName;
                thread = new Thread(new ThreadStart(delegate //设置为新线程在后台下载文件
                {
                    DownLoadFile(_url, save, new UpdateProgressDelegate(SetPercentage), new CompleteDoSomething(DoSomething));
                }));
                // A background thread does not keep the process alive if the form closes
                // mid-download.
                thread.IsBackground = true;
                thread.Start();
                // The button stays disabled until DoSomething or SetDownResult re-enables it.
                panelpress.Visible = true;
                this.btnDown.Enabled = false;
            }
            else if (tit.Equals("播放"))//播放
            {
                //非默认的播放事件
                PlayBeginEvent(fileName);
                this.btnDown.Text = "停止";
                this.btnDown.Image = JalvoVio.Properties.Resources.stop2;
            }
            else if (tit.Equals("停止"))
            {
                this.btnDown.Text = "播放";
                this.btnDown.Image = JalvoVio.Properties.Resources.play1;
                PlayEndEvent(fileName);
            }
        }

        /// <summary>
        /// 设置btnDown是否下载
        /// </summary>
        public void BunIsDown(bool b)
        {
            // false shows the download state; true shows the play state, for a file that is
            // already present.
            if (!b)
            {
                this.btnDown.Image = JalvoVio.Properties.Resources.down;
                this.btnDown.Text = "下载";
            }
            else
            {
                this.btnDown.Image = JalvoVio.Properties.Resources.play1;
                this.btnDown.Text = "播放";
            }
        }


        /// <summary>
        /// 设置按钮Text
        /// </summary>
        public void SetBunTxt(string t)
        {
            this.btnDown.Text = t;
        }

        public void SetBunImg(Bitmap bmp)
        {
            this.btnDown.Image = bmp;
        }

        /// <summary>
        /// 设置显示的文件名
        /// </summary>
        public void SetShowFileName(string f)
        {
            this.lblFile.Text = f;
        }


        /// <summary>
        /// 获取显示的文件名
        /// </summary>
        public string GetShowFileName()
        {
            return this.lblFile.Text;
        }

        public void SetUrl(string url)
        {
            _url = url;
        }

        /// <summary>
        /// 获取百分比显示
        /// </summary>
        private void SetPercentage(string v)
        {
            // Called from the download thread after every chunk, so it is marshalled to the
            // label's UI thread.
            if (this.InvokeRequired)
            {
                this.lblpercentage.Invoke(new Action<string>(x => SetPercentage(x)), new object[] { v });
            }
            else
            {
                this.lblpercentage.Text = v;
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        private void DownLoadFile(String url, string saveName, UpdateProgressDelegate upd, CompleteDoSomething dost)
        {
            // Reads the response in 512-byte chunks and appends each one to the file. After every
            // chunk it reports the running fraction of ContentLength to upd.
            Stream stream = null;
            FileStream fs = null;
            try
            {
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                HttpWebResponse response = httpWebRequest.GetResponse() as HttpWebResponse;
                long fileTotalCount = response.ContentLength;//文件大小；
                stream = response.GetResponseStream();
                fs = new FileStream(saveName, FileMode.Create);
                byte[] buffer = new byte[512];
                int available = 0;//已下载的字节数；
                int readCount = stream.Read(buffer, 0, buffer.Length);
                while (readCount > 0)
                {
                    available += readCount;//自动累加；
                    fs.Write(buffer, 0, readCount);
                    if (upd != null)
                    {
                        // "P" formats a fraction as a percentage in the current culture; 512 of
                        // 2048 bytes gives 0.25, shown as "25.00 %" under en-US.
                        upd(string.Format("{0:P}", available / (double)fileTotalCount));
                    }
                    readCount = stream.Read(buffer, 0, buffer.Length);
                }
                // Runs only after the stream ends without an exception, so the play state is never
                // set after a failed download.
                if (dost != null)
                {
                    dost();
                }
            }
            catch (Exception)
            {
                // Every exception, whether from the network or the file, is shown with this single
                // message.
                SetDownResult("下载失败:未找到文件!");
            }
            finally
            {
                // Runs on success and on failure, releasing whichever of the two streams were
                // opened.
                if (fs != null) { fs.Close(); }
                if (stream != null) { stream.Close(); }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the progress panel starts hidden and the button starts as "下载", matching the
        /// first branch of btnDown_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelpress = new Panel();
            this.panel2 = new Panel();
            this.lblpercentage = new Label();
            this.pictureBox1 = new PictureBox();
            this.lblDownResult = new Label();
            this.btnDown = new Button();
            this.lblFile = new Label();
            this.panelpress.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelpress
            // 
            this.panelpress.Controls.Add(this.panel2);
            this.panelpress.Controls.Add(this.pictureBox1);
            this.panelpress.Location = new Point(180, 7);
            this.panelpress.Name = "panelpress";
            this.panelpress.Size = new Size(132, 38);
            this.panelpress.TabIndex = 8;
            this.panelpress.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblpercentage);
            this.panel2.Location = new Point(44, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(75, 19);
            this.panel2.TabIndex = 5;
            // 
            // lblpercentage
            // 
            this.lblpercentage.AutoSize = true;
            this.lblpercentage.ForeColor = Color.Gray;
            this.lblpercentage.Location = new Point(5, 4);
            this.lblpercentage.Name = "lblpercentage";
            this.lblpercentage.Size = new Size(0, 12);
            this.lblpercentage.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = JalvoVio.Properties.Resources.downloanding;
            this.pictureBox1.Location = new Point(14, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(25, 28);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // lblDownResult
            // 
            this.lblDownResult.AutoSize = true;
            this.lblDownResult.Location = new Point(207, 18);
            this.lblDownResult.Name = "lblDownResult";
            this.lblDownResult.Size = new Size(41, 12);
            this.lblDownResult.TabIndex = 7;
            this.lblDownResult.Text = "label2";
            // 
            // btnDown
            // 
            this.btnDown.Location = new Point(114, 12);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(60, 29);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "下载";
            this.btnDown.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new Point(4, 18);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(53, 12);
            this.lblFile.TabIndex = 5;
            this.lblFile.Text = "fileName";
            // 
            // UCDownMusic
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelpress);
            this.Controls.Add(this.lblDownResult);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.lblFile);
            this.Name = "UCDownMusic";
            this.Size = new Size(322, 52);
            this.Load += new EventHandler(this.DownMusic_Load);
            this.panelpress.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
