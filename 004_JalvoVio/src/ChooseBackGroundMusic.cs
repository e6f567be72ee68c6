/*
 * Lets the user pick one of eight background tracks stored under the Recording folder, or none, to
 * go with a voice recording, preview any of them, and move to the next or previous step. The radio
 * handlers store the chosen path in model.GlobalModel.BackFilePath and set
 * model.GlobalModel.reRecord to 1 when the choice changes, and btNext_Click reads both to decide
 * whether to mix. Mixing runs CompoundRecord on a thread pool thread through
 * CompoundRecordDelegate.BeginInvoke, and CompoundRecordCallBack and CompoundResult bring the
 * outcome back to the UI thread before switching forms. The preview buttons share one player, the
 * num, isStop and seconds fields and timer1, so only one track plays at a time. The owner must set
 * changeFormDelegate, since both navigation buttons do nothing while it is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Sound;

namespace JalvoVio
{
    /// <summary>
    /// 背景音乐选择界面
    /// </summary>
    public partial class ChooseBackGroundMusic : Form
    {
        public ChooseBackGroundMusic()
        {
            // Creates every control and hooks each Click handler, the timer1 Tick and the Load
            // handler to the methods below, so it has to run before any designer field is used.
            InitializeComponent();
        }

        #region 变量定义......
        /// <summary>
        /// 窗体切换委托对象
        /// </summary>
        public ChangeFormDelegate changeFormDelegate = null;

        /// <summary>
        /// 窗体切换委托
        /// </summary>
        /// <param name="FormName"></param>
        public delegate void ChangeFormDelegate(string FormName);

        public static string s = "在线录音";

        /// <summary>
        /// 该对象用于试听背景音乐
        /// </summary>
        Sound.MP3Compressor.MP3Player player = null;

        //当前试听的背景音乐编号
        int num = 1;

        /// <summary>
        /// Countdown in whole timer ticks for the current preview, seeded from player.GetDuration()
        /// when a preview starts and lowered by one on each timer1 tick (Interval is 1000 ms), so
        /// it tracks roughly the seconds left.
        /// </summary>
        int seconds = 0;
        //判断试听音乐是开启状态还是停止状态
        bool isStop = false;

        /// <summary>
        /// Matches the signature of CompoundRecord, so the mix can be started with BeginInvoke and
        /// its bool result read back with EndInvoke in CompoundRecordCallBack.
        /// </summary>
        public delegate bool CompoundRecordDelegate();

        #endregion
      
        #region 录音事件......
        /// <summary>
        /// Runs when the form is first shown, before any click can reach the handlers that rely on
        /// player.
        /// </summary>
        private void ChooseBackGroundMusic_Load(object sender, EventArgs e)
        {
            // Clears any track path left in the shared model, which matches radioButton1 ("no
            // background music") being checked by default in the designer.
            model.GlobalModel.BackFilePath = "";

            // Every preview handler calls Play and Stop on this one instance, so previews only
            // work after Load has run.
            player = new Sound.MP3Compressor.MP3Player();
        }

        /// <summary>
        /// 切换到发送录音短信界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNext_Click(object sender, EventArgs e)
        {
            // Order matters here: any playing preview is stopped first, then the chosen track file
            // is checked, and only then is the recording either mixed in the background or the
            // form switched. If changeFormDelegate is null the click does nothing at all.
            if (changeFormDelegate != null)
            {
               //如果试听声音是播放状态
                if (isStop == true)
                {
                    // Leaving the page, so the preview is silenced and all eight buttons go back
                    // to the play icon; isStop is cleared so a later preview starts from the
                    // stopped state.
                    player.Stop();
                    buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;

                    buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                }

                //先判断背景音乐文件是否存在
                if (radioButton2.Checked == true )
                {
                    // Each track radio has its own branch with the same check on the path stored
                    // by its click handler (radioButton2 is the 喜庆 track). On a missing file the
                    // path is cleared and the method returns, so the form stays on this page and
                    // no mix starts. radioButton1 has no branch, so choosing no track skips the
                    // check.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }
                else if (radioButton3.Checked==true)
                {
                    // Same check for the 愉悦 track stored by radioButton3_Click.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }
                else if (radioButton4.Checked == true)
                {
                    // Same check for the 动感 track stored by radioButton4_Click.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }
                else if (radioButton5.Checked == true)
                {
                    // Same check for the 抒情 track stored by radioButton5_Click.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }
                else if (radioButton6.Checked == true)
                {
                    // Same check for the 轻音乐 track stored by radioButton6_Click.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }
                else if (radioButton7.Checked == true)
                {
                    // Same check for the 古典 track stored by radioButton7_Click.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }
                else if (radioButton8.Checked == true)
                {
                    // Same check for the 节日庆祝 track stored by radioButton8_Click.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }
                else if (radioButton9.Checked == true)
                {
                    // Same check for the 轻柔 track stored by radioButton9_Click. With the path now
                    // cleared, clicking Next again while this radio is still checked fails the
                    // same check, because File.Exists is false for an empty path.
                    if (!File.Exists(model.GlobalModel.BackFilePath))
                    {
                        MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
                        model.GlobalModel.BackFilePath = "";
                        return;
                    }
                }

                //如果是重新录音（表示用户更换过背景音乐）
                if(model.GlobalModel.reRecord==1 )
                {
                    // reRecord is 1 only after a radio click changed the stored path. A non-empty
                    // path means a track has to be mixed in; an empty one means the user switched
                    // to no music. When reRecord is not 1 no mixing is done and the
                    // CompoundFilePath already in the model is used as is.
                    if (model.GlobalModel.BackFilePath != "")
                    {
                        #region.....
                        // The marquee bar and the label are shown before the background work
                        // starts, and CompoundRecordCallBack hides them again once it ends.
                        this.progressBar1.Visible = true;
                        this.label1.Visible = true;

                        // The delegate object is also passed as the state argument so the callback
                        // can get it back from AsyncState and call EndInvoke on it.
                        CompoundRecordDelegate cpDelegate = new CompoundRecordDelegate(CompoundRecord);
                        // BeginInvoke runs CompoundRecord on a thread pool thread and returns at
                        // once, so this click handler ends while mixing goes on and the form stays
                        // responsive.
                        cpDelegate.BeginInvoke(new AsyncCallback(CompoundRecordCallBack), cpDelegate);

                        #endregion
                    }
                    else
                    {
                        // With no track, the plain recording file under Recording is handed to the
                        // next page unmixed.
                        model.GlobalModel.CompoundFilePath = Path.Combine(Application.StartupPath, "Recording\\Record.wav");                       
                        //切换到发送录音界面
                        changeFormDelegate("SendRecordOnline"); //该委托指向的是切换窗体的函数                        
                    }
                }
                else
                {       
                    //切换到发送录音界面
                    changeFormDelegate("SendRecordOnline"); //该委托指向的是切换窗体的函数                    
                }
            }
        }
       
        //合成后台线程
        public bool CompoundRecord()
        {
            // Runs on the worker thread, so it only touches the shared model and the mixer, never
            // a control. It mixes the voice recording at model.GlobalModel.FilePath with the
            // chosen track and writes CompoundRecord.wav in the Recording folder under the startup
            // path.
            Sound.Mixer.MakeMix mix = new Sound.Mixer.MakeMix();
            if (mix.Mix(model.GlobalModel.FilePath, model.GlobalModel.BackFilePath,
               Path.Combine(Application.StartupPath, "Recording\\CompoundRecord.wav")))
            {
                // CompoundFilePath is set only on success; when Mix returns false the earlier
                // value is left in the model.
                model.GlobalModel.CompoundFilePath = Path.Combine(Application.StartupPath, "Recording\\CompoundRecord.wav");
                // This bool reaches CompoundRecordCallBack through EndInvoke; an exception thrown
                // by Mix would be rethrown there instead.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 也可作为此方法判断子线程是否执行成功，只是是一个异步回调函数。
        /// </summary>
        /// <param name="ir"></param>
        public void CompoundRecordCallBack(IAsyncResult ir)
        {
            // Called on the worker thread once CompoundRecord has ended, so IsCompleted is already
            // true by then.
            if (ir.IsCompleted)
            {
                // AsyncState holds the delegate passed as the second argument to BeginInvoke in
                // btNext_Click.
                CompoundRecordDelegate cpDelegate = ir.AsyncState as CompoundRecordDelegate;
                // EndInvoke returns the value CompoundRecord produced and releases the
                // asynchronous call.
                bool b = cpDelegate.EndInvoke(ir);

                // CompoundResult moves itself to the UI thread, so on success the form switch
                // happens before the indicator below is hidden.
                CompoundResult(b);

                // The indicator belongs to the UI thread, so it is hidden there.
                this.Invoke(new Action(() =>
                {
                    // On failure CompoundResult has already hidden these two controls, so setting
                    // them again has no further effect.
                    this.progressBar1.Visible = false;
                    this.label1.Visible = false;
                }));
            }
        }

        /// <summary>
        /// 处理子线程合成录音的结果
        /// </summary>
        /// <param name="b"></param>
        public void CompoundResult(bool b)
        {
            // True when called from the worker thread; the Invoke below then runs this same method
            // again on the UI thread with the same result, and that second call takes the else
            // branch.
            if (this.InvokeRequired)
            {
                //跨线程的异步回调函数返回不能直接操作，必须用invoke，如果还是用子线程返回数据是不行的，还是会提示跨线程使用异常。  
                this.Invoke(new Action<bool>(x => CompoundResult(x)), new object[] { b });
            }
            else
            {

                // On success the next page is shown; the progress bar and label stay visible until
                // the callback's own Invoke hides them.
                if (b)
                    changeFormDelegate("SendRecordOnline");
                else
                {
                    // On failure the user stays on this page. reRecord is still 1, so the next
                    // click on Next tries the mix again.
                    this.progressBar1.Visible = false;
                    this.label1.Visible = false;
                    // Shown on the UI thread, so the message box is owned by the form's thread.
                    MessageBox.Show("合成录音失败!", "提示", MessageBoxButtons.OK);
                }
            }
        }
        #endregion

        #region 返回到上一页面......
        /// <summary>
        /// 切换到在线录音界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btBack_Click(object sender, EventArgs e)
        {           
            // Any playing preview is stopped, reRecord is cleared and the form switches to
            // "RecordOnline". Nothing happens when changeFormDelegate is null.
            if (changeFormDelegate != null)
            {               
                //如果试听声音是播放状态
                if (isStop == true)
                {
                    player.Stop();
                    // The countdown is stopped too, so a later tick cannot reset the icons after
                    // the page has changed.
                    timer1.Enabled = false;
                    buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                    buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
              
                    // Leaves the preview state stopped, as every preview handler expects when it
                    // next starts a track.
                    isStop = false;
                }

               // Clearing the flag on the way back means a later click on Next mixes only if a
               // radio click sets the flag to 1 again.
               if(model.GlobalModel.reRecord==1 )
                {
                    model.GlobalModel.reRecord = 0;
                }

                //切换到在线录音界面
                changeFormDelegate("RecordOnline");// 该委托指向的是切换窗体的函数    
            }
        }
        #endregion
       
        #region 声音试听......
        /// <summary>
        /// 喜庆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx1_Click(object sender, EventArgs e)
        {            
           
            //音频文件路径保存喜庆.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\喜庆.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // A missing file only shows a message; the playing state, num and the icons are
                // left unchanged. With the file present the handler toggles playback. Example:
                // while buttonEx2 plays (num 2, isStop true), clicking here stops it, sets num to
                // 1 and starts this track; clicking here again finds num 1 and isStop true and
                // takes the stop branch.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num != 1)
                {                    
                    // Another track was the last one started, so it is stopped and isStop cleared,
                    // which forces the branch below to start this track instead of stopping it.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num =1;

                    // Playing a preview does not touch BackFilePath; only the radio buttons choose
                    // the track used for mixing.
                    player.Play(playFile);
                    //获取试听音频文件时长
                    seconds = player.GetDuration();
       
                    // The stop icon marks this button as the one playing; the timer tick or the
                    // next click sets it back to the play icon.
                    buttonEx1.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    // Starting the timer begins the countdown from the duration just read.
                    timer1.Enabled = true;
                }
                else
                {
                    // Second click on the same playing track: it is stopped and the countdown
                    // disabled, so no later tick changes the icons.
                    player.Stop();                    
                    buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }
                
                // All other preview buttons are set back to the play icon, so at most one button
                // shows the stop icon, whichever branch ran above.
                buttonEx7.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            }
        }
        #endregion       
       
        /// <summary>
        /// 愉悦
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx2_Click(object sender, EventArgs e)
        {
           
            //音频文件路径保存愉悦.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\愉悦.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // Same toggle as buttonEx1_Click for the 愉悦 track, with num 2 marking this button
                // as the last one started.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num != 2)
                {
                    // The previous track is stopped before this one starts.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num = 2;

                    // Starts the 愉悦 preview; the duration read next seeds the countdown.
                    player.Play(playFile);

                    //获取试听音频文件时长
                    seconds = player.GetDuration();

                    // Stop icon on this button while the preview plays.
                    buttonEx2.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    timer1.Enabled = true;
                }
                else
                {
                    // Second click while this track plays stops it.
                    player.Stop();
                    buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }

                
                // The other seven buttons show the play icon.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx7.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image= global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            }      
        }

        #region 如果更改背景音乐则重新录音......
        /// <summary>
        /// 无背景音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            //如果不是试听数值发生变化
            if (model.GlobalModel.BackFilePath !="" )
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //将文件路径清空（切换到SendRecordOnline界面时就不会再去合成录音）
                model.GlobalModel.BackFilePath = "";
             
            }
        }

        /// <summary>
        /// 倒计时刷新
        /// 试听音频文件倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {           
            // Example: GetDuration returned 5, so successive ticks leave 4, 3, 2, 1 and 0, and the
            // reset runs on the fifth tick, about five seconds after playback started. The reset
            // runs only when the count lands exactly on zero.
            seconds--;//计时器每刷新一次倒计时一秒
            if (seconds == 0)//0秒时
            {
                // All eight icons are reset, since the handler does not keep track of which button
                // was playing.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
                // The player is not stopped here; only the playing flag and the icons go back to
                // the stopped state, so the next click on any preview button starts a track.
                isStop = false;              
                timer1.Enabled = false;//计时器停止工作
            }
        }

        /// <summary>
        /// 喜庆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            //如果不是试听数值发生变化
            if (model.GlobalModel.BackFilePath !=Path.Combine(Application.StartupPath,"Recording\\喜庆.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;
               

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\喜庆.wav");               
            }
        }
       
        /// <summary>
        /// 愉悦
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            //如果不是试听数值发生变化
            if (model.GlobalModel.BackFilePath != Path.Combine(Application.StartupPath, "Recording\\愉悦.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\愉悦.wav");
            }
        }

        /// <summary>
        /// 抒情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx4_Click(object sender, EventArgs e)
        {
           
            //音频文件路径保存抒情.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\抒情.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // Same toggle for the 抒情 track, with num 4 for this button.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num != 4)
                {
                    // Stops whatever track was started last.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num = 4;

                    // Starts the 抒情 preview.
                    player.Play(playFile);

                    //获取试听音频文件时长
                    seconds = player.GetDuration();

                    // Stop icon on this button while it plays.
                    buttonEx4.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    timer1.Enabled = true;
                }
                else
                {
                    // Second click while playing stops this track.
                    player.Stop();
                    buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }


                
                // The other seven buttons show the play icon.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            }
        }

        /// <summary>
        /// 动感
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx3_Click(object sender, EventArgs e)
        {
           
            //音频文件路径保存动感.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\动感.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // Same toggle for the 动感 track, with num 3 for this button.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num !=3)
                {
                    // Stops whatever track was started last.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num = 3;

                    // Starts the 动感 preview.
                    player.Play(playFile);

                    //获取试听音频文件时长
                    seconds = player.GetDuration();

                    // Stop icon on this button while it plays.
                    buttonEx3.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    timer1.Enabled = true;
                }
                else
                {
                    // Second click while playing stops this track.
                    player.Stop();
                    buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }



                // The other seven buttons show the play icon.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            }
        }

        /// <summary>
        /// 轻柔
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx8_Click(object sender, EventArgs e)
        {
           
            //音频文件路径保存轻柔.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\轻柔.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // Same toggle for the 轻柔 track, with num 8 for this button.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num !=8)
                {
                    // Stops whatever track was started last.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num = 8;

                    // Starts the 轻柔 preview.
                    player.Play(playFile);

                    //获取试听音频文件时长
                    seconds = player.GetDuration();

                    // Stop icon on this button while it plays.
                    buttonEx8.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    timer1.Enabled = true;
                }
                else
                {
                    // Second click while playing stops this track.
                    player.Stop();
                    buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }



                // The other seven buttons show the play icon.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
            }
        }

        /// <summary>
        /// 古典
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx6_Click(object sender, EventArgs e)
        {
        
            //音频文件路径保存古典.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\古典.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // Same toggle for the 古典 track, with num 6 for this button.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num != 6)
                {
                    // Stops whatever track was started last.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num = 6;

                    // Starts the 古典 preview.
                    player.Play(playFile);

                    //获取试听音频文件时长
                    seconds = player.GetDuration();

                    // Stop icon on this button while it plays.
                    buttonEx6.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    timer1.Enabled = true;
                }
                else
                {
                    // Second click while playing stops this track.
                    player.Stop();
                    buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }



                // The other seven buttons show the play icon.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            }
        }

        /// <summary>
        /// 轻音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx5_Click(object sender, EventArgs e)
        {
            
            //音频文件路径保存轻音乐.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\轻音乐.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // Same toggle for the 轻音乐 track, with num 5 for this button.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num !=5)
                {
                    // Stops whatever track was started last.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num = 5;

                    // Starts the 轻音乐 preview.
                    player.Play(playFile);

                    //获取试听音频文件时长
                    seconds = player.GetDuration();

                    // Stop icon on this button while it plays.
                    buttonEx5.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    timer1.Enabled = true;
                }
                else
                {
                    // Second click while playing stops this track.
                    player.Stop();
                    buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }



                // The other seven buttons show the play icon.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            }
        }

        /// <summary>
        /// 节日庆祝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx7_Click(object sender, EventArgs e)
        {
         
            //音频文件路径保存节日庆祝.wav
            string playFile = Path.Combine(Application.StartupPath, "Recording\\节日庆祝.wav");

            //判断文件是否存在
            if (!File.Exists(playFile))
            {
                // Same toggle for the 节日庆祝 track, with num 7 for this button.
                MessageBox.Show("未找到该背景音乐文件!", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //如果上一个音频文件与当前试听的音频文件不是同一个
                if (num !=7)
                {
                    // Stops whatever track was started last.
                    player.Stop();
                    timer1.Enabled = false;
                    isStop = false;
                }

                //如果试听声音是停止状态
                if (isStop == false)
                {
                    //判断当前是哪一个录音播放
                    num = 7;

                    // Starts the 节日庆祝 preview.
                    player.Play(playFile);

                    //获取试听音频文件时长
                    seconds = player.GetDuration();

                    // Stop icon on this button while it plays.
                    buttonEx7.Image = global::JalvoVio.Properties.Resources.stop1;
                    isStop = true;

                    timer1.Enabled = true;
                }
                else
                {
                    // Second click while playing stops this track.
                    player.Stop();
                    buttonEx7.Image = global::JalvoVio.Properties.Resources.play1;
                    isStop = false;
                    timer1.Enabled = false;
                }



                // The other seven buttons show the play icon.
                buttonEx1.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx2.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx3.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx4.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx5.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx6.Image = global::JalvoVio.Properties.Resources.play1;
                buttonEx8.Image = global::JalvoVio.Properties.Resources.play1;
            }
        }
        #endregion

        #region 单选框获取选择事件......
        /// <summary>
        /// 抒情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton5_Click(object sender, EventArgs e)
        {
            // Only a real change is recorded: if the stored path is already the 抒情 track, clicking
            // this radio again leaves reRecord as it is, so Next does not ask for a new mix.
            // Example: with 动感 stored, clicking here sets reRecord to 1 and stores the 抒情 path.
            if (model.GlobalModel.BackFilePath != Path.Combine(Application.StartupPath, "Recording\\抒情.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\抒情.wav");
            }
        }

        /// <summary>
        /// 动感
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            // Same change check for the 动感 track; the path stored here is the one btNext_Click
            // checks and mixes.
            if (model.GlobalModel.BackFilePath != Path.Combine(Application.StartupPath, "Recording\\动感.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\动感.wav");
            }
        }

        /// <summary>
        /// 轻柔
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton9_Click(object sender, EventArgs e)
        {
            // Same change check for the 轻柔 track.
            if (model.GlobalModel.BackFilePath != Path.Combine(Application.StartupPath, "Recording\\轻柔.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\轻柔.wav");
            }
        }

        /// <summary>
        /// 古典
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton7_Click(object sender, EventArgs e)
        {
            // Same change check for the 古典 track.
            if (model.GlobalModel.BackFilePath != Path.Combine(Application.StartupPath, "Recording\\古典.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\古典.wav");
            }
        }

        /// <summary>
        /// 轻音乐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton6_Click(object sender, EventArgs e)
        {
            // Same change check for the 轻音乐 track.
            if (model.GlobalModel.BackFilePath != Path.Combine(Application.StartupPath, "Recording\\轻音乐.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\轻音乐.wav");
            }
        }

        /// <summary>
        /// 节日庆祝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton8_Click(object sender, EventArgs e)
        {
            // Same change check for the 节日庆祝 track.
            if (model.GlobalModel.BackFilePath != Path.Combine(Application.StartupPath, "Recording\\节日庆祝.wav"))
            {
                //如果再次更改为其他任一背景音乐都需要时间录音，标记为1               
                model.GlobalModel.reRecord = 1;

                //把文件路径暂存起来（切换到SendRecordOnline界面时该背景音乐要合成录音）               
                model.GlobalModel.BackFilePath = Path.Combine(Application.StartupPath, "Recording\\节日庆祝.wav");
            }
        }
        #endregion

        
    }
}
