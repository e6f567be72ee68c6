/*
 * Drives the main window of a voice and SMS sending client: a left menu of labels swaps child
 * forms into the pContext panel, while a shared SendService sends queued messages in the
 * background and reports back here. The constructor creates the long-lived pages and the service
 * and subscribes InitialProgress and UpdateRecord to their events. Form1_Load wires the menu and
 * starts background reads of keywords and contacts. The first Activated event fetches pending
 * messages, asks whether to keep or clear them, and only then starts the service. Progress and
 * balance events can arrive off the UI thread, so the handlers marshal through Invoke before
 * touching controls, and exiting goes through an asynchronous stop of the service before the form
 * closes and the process exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JalvoVio.Properties;
using model;
using bll;
using System.IO;
using System.Diagnostics;
using System.Threading;
using sms;

namespace JalvoVio
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class Form3 : TopBaseForm
    {
        #region windows窗体命令 WS_CLIPCHILDREN,WS_MINIMIZEBOX,WS_MAXIMIZEBOX,WS_SYSMENU ,CS_DBLCLKS
        /// <summary>
        /// Declarations of the user32 window-long functions; the HandleRef parameter keeps the
        /// managed wrapper alive for the length of the native call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Style bits combined in CreateParams, together with CS_DBLCLKS below as the class style;
        /// the values are the Win32 constants of the same names.
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_SYSMENU = 0x00080000;
        private const int CS_DBLCLKS = 0x8;
        /// <summary>
        /// 停止发送服务委托
        /// </summary>
        private delegate bool StopDelegate();
        #endregion 
        #region 全局变量

        /// <summary>
        /// Public size fields; inside Form1_Load a local variable named width hides this one.
        /// </summary>
        public int width, height;

        /// <summary>
        /// Key of the menu entry that keeps its highlight image; the MouseLeave handlers compare
        /// against it. The starting value matches none of the keys those handlers test, so at first
        /// no entry keeps its highlight when the mouse leaves.
        /// </summary>
        private string selectedLabel = "label9";
        /// <summary>
        /// Resource manager for Form3; Form1_Load, label2_Click and panel1_MouseDoubleClick each
        /// replace it with a new instance.
        /// </summary>
        ComponentResourceManager resources;
        public Loading loading = null;

        public Thread thread;
        public string operateType = "";

        /// <summary>
        /// Operation-log page, replaced with a fresh instance on every visit in
        /// btOperationLog_Click.
        /// </summary>
        OperationLog ol;
        /// <summary>
        /// The single pending-records page, built once in the constructor around ss, so every
        /// switch to it shows the same instance and its state survives page changes.
        /// </summary>
        WaitRecord wr = null;//待发记录页
        /// <summary>
        /// Background send service shared with wr; GetWaitRecordCallBack subscribes to its events
        /// and starts it, and both exit paths stop it through StopDelegate.
        /// </summary>
        SendService ss = null;//循环发送服务类
        /// <summary>
        /// Message composer created in the constructor with its progress and balance events wired;
        /// btSendMessage_Click builds a separate WriteNewMessage of its own.
        /// </summary>
        WriteNewMessage wn = null;//群发短信类
        /// <summary>
        /// 主页面左侧短信条数
        /// </summary>
        int _smscount = 0;
        /// <summary>
        /// 已发条数线程
        /// </summary>
        Thread smsThread = null;

        /// <summary>
        /// 文字语音发送
        /// </summary>
        SendTTS sendVoice = null;

        /// <summary>
        /// 日志类
        /// </summary>
        LoginCheck log = null;
        /// <summary>
        /// 网页加载区域
        /// </summary>
        InWeb web = null;

        /// <summary>
        /// Menu labels registered in Form1_Load; LableImgSetNull walks this list to clear every
        /// highlight before a new entry is selected.
        /// </summary>
        List<Label> lableList = null;
        /// <summary>
        /// 是否退出
        /// </summary>
        bool isExit = false;
        /// <summary>
        /// 标志位
        /// </summary>
        int flag = 0;
        #region 获取待发短信总数
        /// <summary>
        /// 待发短信委托
        /// </summary>
        public delegate model.DataPageModel GetWaitRecordDelegate();
        /// <summary>
        /// 获取待发短信数量
        /// </summary>
        model.DataPageModel GetWaitRecord()
        {
            // Runs on a thread-pool thread through BeginInvoke from Form1_Activated, and asks
            // LoginCheck for page 1 of pending records.
            log.WriteLog("Form1.GetWaitRecord().....begin");
            // This empty model is what the method returns when the query throws, since the catch
            // only logs.
            model.DataPageModel models = new model.DataPageModel();
            try
            {
                LoginCheck check = new LoginCheck();
                models = check.GetWaitRecord(1);
            }
            catch (Exception ex)
            {
                log.WriteLog("Form1.GetWaitRecord()=>Exception:" + ex.Message);
            }
            log.WriteLog("Form1.GetWaitRecord().....end");
            return models;
        }
        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="ir"></param>
        void GetWaitRecordCallBack(IAsyncResult ir)
        {
            // Completion callback for GetWaitRecord, run on the worker thread, not the UI thread.
            // It ends the call, asks on the UI thread whether to resume or clear pending messages,
            // and then in finally shows the count and starts the send service whatever happened
            // above.
            log.WriteLog("Form1.GetWaitRecordCallBack.....begin");

            if (ir.IsCompleted)
            {
                Form3.GetWaitRecordDelegate myd = null;
                model.DataPageModel models = new model.DataPageModel();
                try
                {

                    // AsyncState carries the delegate that was passed to BeginInvoke; EndInvoke
                    // returns its result or rethrows its exception, which the catch below logs.
                    myd = ir.AsyncState as GetWaitRecordDelegate;
                    models = (model.DataPageModel)myd.EndInvoke(ir);
                    // The prompt appears only when page 1 holds at least one pending record; a
                    // null result or an empty list goes straight to the finally block.
                    if (models != null && models.DataList.Count > 0)
                    {
                        //有待发短信发送
                        this.Invoke(new System.Action(() =>
                        {
                            // Invoke blocks this worker thread until the dialog is answered, so
                            // the finally block sees models after any reload done in the cancel
                            // branch.
                            if (MessageBox.Show(this, "尚有待发短信,是否继续发送？点确定继续发送,点取消清除待发短信。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                            {
                                //继续发送
                                progressBarsms.Visible = true;
                                // Keeping the queue calls UpdateAddTime on the pending rows
                                // through SendTmpBLL, and the bar stays visible for the coming
                                // sends.
                                int result = new bll.SendTmpBLL().UpdateAddTime();
                            }
                            else
                            {
                                //清除待发短信 
                                new bll.SendTmpBLL().Clear();
                                // After clearing, the pending list is read again and assigned to
                                // the captured models, so ViewToForm in finally shows the emptied
                                // count rather than the old one.
                                LoginCheck check = new LoginCheck();
                                models = check.GetWaitRecord(1);
                                progressBarsms.Visible = false;
                            }
                        }));
                    }
                    log.WriteLog("Form1.GetWaitRecordCallBack.....end");
                }
                catch (Exception ex)
                {
                    log.WriteLog("GetWaitRecordCallBack=>exception:" + ex.Message);
                    Console.WriteLine("GetWaitRecordCallBack=>exception:" + ex.Message);
                }
                finally
                {
                    try
                    {
                        //读取待发短信 
                        log.WriteLog("Form1.GetWaitRecordCallBack..finally...begin");
                        // Runs even after an exception above, with models holding the reloaded
                        // value, the fetched value, or the empty placeholder.
                        ViewToForm(models);
                        Console.WriteLine(string.Format("--------------------启动服务线程----------------{0}----------", model.GlobalModel.SendDelay));
                        // Because these handlers are attached after ViewToForm, progress from ss
                        // reaches a bar whose range has already been set. Each run of this
                        // callback adds another subscription, and it runs once because of the flag
                        // test in Form1_Activated.
                        ss.updateProgressEvent += new MyDelegate.UpdateProgressHandler(UpdateProgress);
                        // wr, created in the constructor with this same ss instance, attaches its
                        // DeleteDgvrow to DgvDelRowsEvent itself.
                        ss.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);
                        // The service starts only here, so no queued message is sent before the
                        // first activation has finished this callback.
                        ss.Start();//开启发送
                        log.WriteLog("Form1.GetWaitRecordCallBack..finally...end");
                    }
                    catch (Exception ex)
                    {
                        log.WriteLog("GetWaitRecordCallBack=>Ex1:" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Shows the pending count on progressBarsms and the current user name, then opens the
        /// text-to-speech page as the default view. When called from a worker thread it re-enters
        /// itself through Invoke; a null model is replaced by one with every count at zero.
        /// </summary>
        void ViewToForm(model.DataPageModel models)
        {
            try
            {
                log.WriteLog("Form1.ViewToForm.......begin");
                #region 显示待发条数

                if (this.InvokeRequired)
                {

                    this.Invoke(new System.Action<model.DataPageModel>((x) =>
                    {
                        ViewToForm(x);
                    }), models);
                }
                else
                {
                    if (models == null)
                    {
                        models = new DataPageModel();
                        models.RecordCount = 0;
                        models.PageCount = 0;
                        models.PageNum = 0;
                        models.PageSize = 0;
                    }
                    // _smscount becomes the running pending count that UpdateProgress decrements
                    // and InitialProgress overwrites.
                    _smscount = models.RecordCount;

                    if (_smscount > 0)
                    {
                        progressBarsms.Visible = true;
                    }
                    else
                    {
                        progressBarsms.Visible = false;
                    }
                    progressBarsms.Maximum = _smscount;
                    progressBarsms.Minimum = 1;
                    string text = "待发短信:" + _smscount + "条";
                    // The text is painted straight onto the bar through CreateGraphics, so it is
                    // not kept: any later repaint of the bar wipes it until the next DrawString.
                    Font font = new Font("微软雅黑", 10, FontStyle.Regular);
                    // With the designer height of 18 the text origin is (5, 18 / 2 − 10) = (5,
                    // −1), so the 10-point text straddles the bar's middle.
                    PointF pf = new PointF(5, progressBarsms.Height / 2 - 10);
                    progressBarsms.CreateGraphics().DrawString(text, font, Brushes.Black, pf);
                    lbUserName.Text = "当前用户:" + model.GlobalModel.UserId;

                    // Called with null sender and args, which lblSendVoice_Click does not read, so
                    // every ViewToForm ends by showing the shared sendVoice page.
                    lblSendVoice_Click(null, null);//默认文字语音群发为当前显示页面
                }

                #endregion
            }
            catch (Exception ex)
            {
                log.WriteLog("Form1.ViewToForm()=>Exception:" + ex.Message);
            }
            log.WriteLog("Form1.ViewToForm.......end");
        }



        #endregion
        #region 进度条赋值
        /// <summary>
        /// 进度条赋值
        /// </summary>
        void InitialProgress(int n)
        {
            // Resets the bar for a new batch of n messages. It is reached through the
            // updateProgressEvent of the sending pages and through wr's InitialProgressEvent. It
            // marshals to the UI thread when needed and makes the bar visible; only for n > 0 does
            // it set the range to 1..n with the value at 1 and overwrite _smscount with n.
            try
            {
                if (progressBarsms.InvokeRequired)
                {
                    progressBarsms.Invoke(new System.Action<int>((x) => { InitialProgress(x); }), n);
                }
                else
                {
                    progressBarsms.Visible = true;
                    if (n > 0)
                    {
                        progressBarsms.Refresh();
                        // Value is set to the new minimum before Maximum changes, so it stays in
                        // range throughout; an old range 1..50 at 40 followed by n = 8 ends as
                        // 1..8 at 1.
                        progressBarsms.Minimum = 1;
                        progressBarsms.Value = 1;
                        progressBarsms.Maximum = n;

                        // The running count is replaced, not added to, so a batch started while
                        // another is still draining shows only the new batch's size.
                        _smscount = n;
                        Console.WriteLine("重新初始进度条smscount=" + _smscount);
                        string text = "待发短信:" + n + "条";
                        Font font = new Font("微软雅黑", 10, FontStyle.Regular);
                        PointF pf = new PointF(5, progressBarsms.Height / 2 - 10);
                        progressBarsms.CreateGraphics().DrawString(text, font, Brushes.Black, pf);
                        if (n == 0)
                        {
                            progressBarsms.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.InitialProgress()=>Exception:" + ex.Message);
            }

        }
        /// <summary>
        ///更新进度条值
        /// </summary>
        void UpdateProgress(int n)
        {
            // Advances the bar by n sent messages, raised through ss.updateProgressEvent. It
            // clamps the value at Maximum and lowers _smscount by n: range 1..10 at 8 with n = 3
            // gives 11, which is not below 10, so the value becomes 10, and a count of 5 drops to
            // 2. Calls with n ≤ 0 only make the bar visible.
            try
            {
                if (progressBarsms.InvokeRequired)
                {
                    progressBarsms.Invoke(new System.Action<int>((x) => { UpdateProgress(x); }), new object[] { n });
                }
                else
                {
                    progressBarsms.Visible = true;
                    if (n > 0)
                    {
                        // The test is strictly less than, so landing exactly on the maximum also
                        // takes the else branch, with the same resulting value.
                        if (progressBarsms.Value + n < progressBarsms.Maximum)
                        {
                            progressBarsms.Value += n;

                        }
                        else
                        {
                            progressBarsms.Value = progressBarsms.Maximum;
                        }
                        _smscount -= n;
                        progressBarsms.Refresh();

                        string text = "待发短信:" + _smscount + "条";
                        // A count below zero, reached when more sends are reported than the last
                        // reset recorded, shows a counting placeholder instead of a negative
                        // number.
                        if (_smscount < 0)
                        {
                            text = "待发短信:统计中...";
                        }
                        Console.WriteLine("更新进度条,n=" + n + ",_smscount=" + _smscount);

                        Font font = new Font("微软雅黑", 10, FontStyle.Regular);
                        PointF pf = new PointF(5, progressBarsms.Height / 2 - 10);
                        progressBarsms.CreateGraphics().DrawString(text, font, Brushes.Black, pf);

                        // The bar hides once the count reaches zero or below, and reappears on the
                        // next InitialProgress or progress event.
                        if (_smscount > 0)
                        {
                            progressBarsms.Visible = true;
                        }
                        else
                        {
                            progressBarsms.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("Form1.UpdateProgress()=>Exception:" + ex.Message);
            }
        }
        /// <summary>
        /// Public helper that repaints the bar and draws its Maximum as the pending count without
        /// changing _smscount; it runs on the calling thread with no InvokeRequired check.
        /// </summary>
        public void up()
        {
            try
            {
                progressBarsms.Refresh();

                string text = "待发短信:" + progressBarsms.Maximum + "条";
                Font font = new Font("微软雅黑", 10, FontStyle.Regular);
                PointF pf = new PointF(5, progressBarsms.Height / 2 - 10);
                progressBarsms.CreateGraphics().DrawString(text, font, Brushes.Black, pf);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.up()=>Exception:" + ex.Message);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Objects that raise events into this form are created before InitializeComponent, and
        /// each gets InitialProgress and UpdateRecord subscribed once here. Pages built later in
        /// the click handlers subscribe their own fresh instances. Any exception is only logged, so
        /// a failure part way through leaves the later fields null.
        /// </summary>
        public Form3()
        {
            try
            {
                lableList = new List<Label>();
                web = new InWeb();
                log = new LoginCheck();
                ss = new SendService();
                // wr is handed the same ss that GetWaitRecordCallBack later starts, so the
                // pending-records page and the sender share one service instance.
                wr = new WaitRecord(ss);
                wr.InitialProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                wr.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);

                wn = new WriteNewMessage();
                wn.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                wn.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);

                sendVoice = new SendTTS();
                sendVoice.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                sendVoice.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);

                // The closing handlers are attached in code: FormClosing puts exit behind the
                // prompt and the service stop, and FormClosed launches the updater.
                this.FormClosed += new FormClosedEventHandler(Form1_FormClosed);
                this.FormClosing += new FormClosingEventHandler(Form1_FormClosing);
                InitializeComponent();
                // Maximizing is limited to the primary screen's working area, so a maximized
                // window leaves the taskbar area uncovered.
                this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                log.WriteLog("Form1.Form1()......end");
            }
            catch (Exception ex)
            {
                log.WriteLog("Form1()=>Exception:" + ex.Message + "," + "Source:" + ex.Source);

            }
        }

        /// <summary>
        /// Clears the highlight image of every label registered in lableList, after which callers
        /// set the image of the newly selected entry. Before Form1_Load fills the list it does
        /// nothing, and labels left out of the list, such as label13, keep their image.
        /// </summary>
        private void LableImgSetNull()
        {
            if (lableList != null)
            {
                foreach (var item in lableList)
                {
                    if (item != null)
                    {
                        item.Image = null;
                    }
                }
            }
        }

        void ShowAuthority()
        {
            // Replaces the content area with a CannotSendInfo page, using the same embedding steps
            // as the other page switches.
            try
            {
                CannotSendInfo ch = new CannotSendInfo();
                // TopLevel must be false before a Form can be added to another control's Controls
                // collection; WinForms rejects a top-level control there.
                ch.TopLevel = false;
                ch.Dock = DockStyle.Fill;
                ch.WindowState = FormWindowState.Normal;
                ch.Size = pContext.Size;
                // Clear takes the previous page out of the panel, so only one page is shown at a
                // time.
                this.pContext.Controls.Clear();
                pContext.Controls.Add(ch);
                ch.Show();
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.ToString());
            }
        }


        #region 控制dllform闪烁
        /// <summary>
        /// Read by WinForms when the window handle is created, so the style and class style set
        /// here apply from the first handle onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The style is assigned outright, so none of the caption or border bits from
                // base.CreateParams survive and the form draws its own title bar.
                cp.Style = WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_MAXIMIZEBOX | WS_SYSMENU;
                cp.ClassStyle = CS_DBLCLKS;//双击事件     
                return cp;
            }
        }
        #endregion
        /// <summary>
        /// 页面加载函数
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Runs when the form first loads. It toggles to full working-area size, shows company
            // details, registers the menu labels, prepares the recording folder and paint styles,
            // draws the menu icons and starts two background reads. An exception is logged through
            // a new LoginCheck, and the steps after it are skipped.
            try
            {
                // The form starts at the designer width of 1000, so unless the working area is
                // exactly that wide this call maximizes it to the working area at startup.
                label2_Click(sender, e);
                #region 先赋值公司企业
                // Runs only when OEM data exists with a company name; otherwise lblCompany stays
                // empty and the title keeps its designer value.
                if (GlobalModel.Oemmodel != null && !string.IsNullOrEmpty(GlobalModel.Oemmodel.CompanyName))
                {
                    lblCompany.Text = GlobalModel.Oemmodel.CompanyName + "   客服热线：" + GlobalModel.Oemmodel.Telephone;
                    this.Text = GlobalModel.Oemmodel.SoftName;
                    // lblCompany is AutoSize, so once its text is set it is moved left by its own
                    // new width, putting its right edge where its left edge was; a label at X 986
                    // that grows to 300 wide ends at X 686.
                    int x = lblCompany.Location.X;
                    int y = lblCompany.Location.Y;
                    int width = lblCompany.Width;
                    lblCompany.Location = new Point(x - width, y);
                }
                #endregion
                #region 标签逻辑控制选中
                // Order here has no effect, since LableImgSetNull clears every entry; each label
                // only has to be present so its highlight can be cleared.
                lableList.Add(lblSendUrlSMS);
                lableList.Add(lblSendVoice);
                lableList.Add(label29);
                lableList.Add(label18);
                lableList.Add(label16);
                lableList.Add(label15);
                lableList.Add(label14);
                lableList.Add(label17);
                lableList.Add(label19);
                lableList.Add(label20);
                lableList.Add(label12);
                lableList.Add(lbTape);
                lableList.Add(lblVoiceSendList);
                lableList.Add(lblConfigSendVoice);
                lableList.Add(lblVoiceDayStats);
                #endregion
                #region 判断是否存在录音文件夹，如果不存在则创建相应文件夹
                // The Recording folder under the program's startup folder is created when missing;
                // CreateDirectory also creates any missing parent folders.
                string recordingPath = Path.Combine(Application.StartupPath, "Recording");
                if (!Directory.Exists(recordingPath))
                    Directory.CreateDirectory(recordingPath);
                #endregion

                // SetStyle changes only the form's own painting, not that of child controls such
                // as progressBarsms.
                this.SetStyle(ControlStyles.UserPaint, true);

                // 指定双缓冲，以免进度条闪烁
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                // The statement below turns off WinForms' cross-thread call check for the whole
                // process, not only for this form's progress bar.
                log.WriteLog("Form1.Form1_Load.....begin");
                //设置不检查进度条的线程
                Control.CheckForIllegalCrossThreadCalls = false;
                // Icons are added as child labels inside the menu labels; this needs
                // InitializeComponent to have run, since it centres them against label12's height.
                addPicture();
                resources = new ComponentResourceManager(typeof(Form3));
                label2.Image = Resources.picture_5;
                //剩余
                lblRecords.Text = "已发:" + GlobalModel.Records + " 条";
                lblRemainder.Text = "剩余:" + GlobalModel.Remainder + " 条";
                #region 读取关键字
                // Keyword reading runs on its own thread, so Load does not wait for it.
                bll.FileOptions fop = new bll.FileOptions();
                Thread th = new Thread(new ThreadStart(fop.ReadKeyWords));
                th.Start();
                #endregion
                log.WriteLog("Form1.Form1_Load.....end");
                #region 读取联系人通讯录
                // Contacts load asynchronously; GetContactsCallBack then checks birthdays and may
                // show a dialog on the UI thread.
                GetContactsDelegate dele = new GetContactsDelegate(GetContacts);
                dele.BeginInvoke(new AsyncCallback(GetContactsCallBack), dele);
                #endregion
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 查询联系人通讯录
        /// </summary>
        /// <returns></returns>
        List<AddressBookModel> GetContacts()
        {
            // Runs on a thread-pool thread; the local log here is a new LoginCheck that hides the
            // field of the same name.
            LoginCheck log = new LoginCheck();
            List<AddressBookModel> list = new List<AddressBookModel>();
            list = log.GetContacts();
            return list;
        }
        /// <summary>
        /// Matches GetContacts so that it can be started with BeginInvoke in Form1_Load and ended
        /// in GetContactsCallBack.
        /// </summary>
        public delegate List<AddressBookModel> GetContactsDelegate();
        /// <summary>
        /// 查询联系人通讯录
        /// </summary>
        /// <param name="ir"></param>
        void GetContactsCallBack(IAsyncResult ir)
        {
            // EndInvoke returns the list or rethrows, on this worker thread, any exception thrown
            // by GetContacts.
            if (ir.IsCompleted)
            {
                List<AddressBookModel> list = new List<AddressBookModel>();
                GetContactsDelegate dele = ir.AsyncState as GetContactsDelegate;
                list = dele.EndInvoke(ir);
                remindBirthday(list);
            }
        }
        /// <summary>
        /// 生日提醒
        /// </summary>
        /// <param name="list"></param>
        void remindBirthday(List<AddressBookModel> list)
        {
            // Scans contacts for a birthday within the next six days whose warning flag is 0, and
            // if any exists shows RemindBirthday modally. A call from a worker thread re-enters
            // itself through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action<List<AddressBookModel>>((x) =>
                {
                    remindBirthday(x);
                }), list);
            }
            else
            {
                try
                {
                    bool flag = false;
                    if (list != null && list.Count > 0)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            // Birthday is read as year, month and day separated by '-'; empty
                            // values, fewer than three parts, or an empty month or day part are
                            // skipped.
                            string birthday = list[i].Birthday;
                            if (string.IsNullOrEmpty(birthday))
                            {
                                continue;
                            }
                            // A value such as year-05-04 splits into three parts, and
                            // Convert.ToInt32 below turns "05" into 5 and "04" into 4; the year
                            // part is not used.
                            string[] str = birthday.Split(new char[] { '-' });
                            if (str.Length < 3)
                            {
                                continue;
                            }
                            // A part that Convert.ToInt32 cannot read throws into the empty catch,
                            // which ends the whole scan with no dialog.
                            if (str[1] == "" || str[2] == "")
                                continue;
                            //先判断联系人中那几个生日的月份==当前月份，且生日与当前日期相差小于等于6天
                            if (Convert.ToInt32(str[1]) == DateTime.Now.Month)
                            {
                                // In the same month the day difference must be 0 to 6, so on day
                                // 10 a birthday on day 16 qualifies, while day 17 and day 9 do
                                // not.
                                if (Convert.ToInt32(str[2]) - DateTime.Now.Day <= (7 - 1) && Convert.ToInt32(str[2]) - DateTime.Now.Day >= 0)
                                {
                                    // Contacts whose IsBirthdayWarn is not 0 never set the flag,
                                    // however near their birthday is.
                                    if (list[i].IsBirthdayWarn == 0)
                                    {
                                        flag = true;
                                    }
                                }
                            }
                            else if (Convert.ToInt32(str[1]) == DateTime.Now.AddMonths(1).Month)
                            {
                                // For next month (January after December), the days left are
                                // this month's days minus today, plus the birthday's day. On 28
                                // April, a birthday on 4 May gives 30 - 28 + 4 = 6, within 6.
                                if ((DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) - DateTime.Now.Day + Convert.ToInt32(str[2])) <= (7 - 1))
                                {
                                    if (list[i].IsBirthdayWarn == 0)
                                    {
                                        flag = true;
                                    }
                                }
                            }
                        }

                        //判断如果有，则弹出窗体
                        if (flag)
                        {
                            // The dialog receives the full list, not only the matching contacts,
                            // and ShowDialog blocks the UI thread until it closes.
                            RemindBirthday frm = new RemindBirthday(list);
                            frm.ShowDialog();
                        }
                    }
                }
                catch (Exception)
                {

                }
            }

        }
        #region 更新发送条数和显示余额
        /// <summary>
        /// Moves messages from the remaining count to the sent count in GlobalModel and refreshes
        /// both labels; the sending pages and services raise it after sends. With 10 sent and 90
        /// remaining, arg 5 gives 15 and 85, a negative arg moves the counts the other way, and arg
        /// 0 only redraws.
        /// </summary>
        void UpdateRecord(int arg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Action<int>(x => UpdateRecord(x)), arg);
                }
                else
                {
                    //需要发送成功后减，而不是开始就已经减掉了
                    if (arg != 0)
                    {
                        GlobalModel.Records += arg;
                        GlobalModel.Remainder -= arg;
                        lblRemainder.Text = "剩余:" + GlobalModel.Remainder;
                        lblRecords.Text = "已发:" + GlobalModel.Records;
                    }
                    else
                    {
                        lblRemainder.Text = "剩余:" + GlobalModel.Remainder;
                        lblRecords.Text = "已发:" + GlobalModel.Records;
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.UpdateRecord()=>Exception:" + ex.Message);
            }
        }
        #endregion



        #region 切换用户页面创建
        /// <summary>
        /// 切换至操作日志子页面
        /// </summary>
        private void btOperationLog_Click(object sender, EventArgs e)
        {

            #region 用户管理
            // Each visit creates a new OperationLog, keeps it in ol, and lets it drive the footer
            // loading indicator through LoadData.
            try
            {
                ol = new OperationLog();

                ol.TopLevel = false;
                ol.Dock = DockStyle.Fill;
                ol.WindowState = FormWindowState.Normal;
                ol.Size = pContext.Size;
                ol.loadData = new OperationLog.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(ol);
                ol.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
            #endregion
        }
        /// <summary>
        /// 切换至数据报表子页面
        /// </summary>
        private void btDataReport_Click(object sender, EventArgs e)
        {
            // A new DataReport is built on every call, so no report state carries over between
            // visits.
            try
            {
                DataReport d = new DataReport();
                d.TopLevel = false;
                d.Dock = DockStyle.Fill;
                d.WindowState = FormWindowState.Normal;
                d.Size = pContext.Size;
                d.loadData = new DataReport.LoadDataDelegate(LoadData);

                this.pContext.Controls.Clear();
                pContext.Controls.Add(d);
                d.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 切换至常用表子页面
        /// </summary>
        private void btUsefulExpression_Click(object sender, EventArgs e)
        {
            // Unlike label29_Click, this path leaves AutoSize unchanged on the new
            // UsefulExpression page.
            try
            {
                UsefulExpression u = new UsefulExpression();
                u.TopLevel = false;
                u.Dock = DockStyle.Fill;
                u.WindowState = FormWindowState.Normal;
                u.Size = pContext.Size;

                this.pContext.Controls.Clear();
                pContext.Controls.Add(u);
                u.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 切换至待发记录子页面
        /// </summary>
        private void btMessageRecorder_Click(object sender, EventArgs e)
        {
            // Reuses wr without calling InitialData, so the page keeps whatever it last loaded;
            // btWaitRecord_Click is the path that reloads it.
            try
            {
                wr.TopLevel = false;
                wr.Dock = DockStyle.Fill;
                wr.WindowState = FormWindowState.Normal;
                wr.Size = pContext.Size;
                wr.loadData = new WaitRecord.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(wr);
                wr.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 切换至通讯录子页面
        /// </summary>
        private void btContacts_Click(object sender, EventArgs e)
        {
            // A fresh Contacts page per visit; it gets no loadData callback, so it does not drive
            // the footer loading indicator.
            try
            {
                Contacts c = new Contacts();
                c.TopLevel = false;
                c.Dock = DockStyle.Fill;
                c.WindowState = FormWindowState.Normal;
                c.Size = pContext.Size;

                this.pContext.Controls.Clear();
                pContext.Controls.Add(c);
                c.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 切换至发送短信子页面
        /// </summary>
        private void btSendMessage_Click(object sender, EventArgs e)
        {
            // Builds a composer separate from the field wn and subscribes only its progress event;
            // its balance event is not connected to UpdateRecord here.
            try
            {
                WriteNewMessage w = new WriteNewMessage();
                w.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                w.TopLevel = false;
                w.Dock = DockStyle.Fill;
                w.WindowState = FormWindowState.Normal;
                w.Size = pContext.Size;
                w.loadData = new WriteNewMessage.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(w);
                w.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        private void btSetSend_Click(object sender, EventArgs e)
        {
            // When GlobalModel.EnabledSendSms is false, the content area is emptied and shows a
            // stretched background image instead of a SetSend page; that image stays set on
            // pContext afterwards.
            try
            {
                if (GlobalModel.EnabledSendSms)
                {
                    SetSend sc = new SetSend();
                    sc.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                    sc.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);
                    sc.TopLevel = false;
                    sc.Dock = DockStyle.Fill;
                    sc.WindowState = FormWindowState.Normal;
                    sc.Size = pContext.Size;
                    sc.loadData = new SetSend.LoadDataDelegate(LoadData);
                    this.pContext.Controls.Clear();
                    pContext.Controls.Add(sc);
                    sc.Show();
                }
                else
                {
                    this.pContext.Controls.Clear();
                    this.pContext.BackgroundImage = Resources._33;
                    this.pContext.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
            catch (Exception ex)
            {

                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 任务列表
        /// </summary>
        private void btTaskList_Click(object sender, EventArgs e)
        {
            // TaskList receives TransmitVoice as a callback, which lets it switch this form to a
            // recording-send page.
            try
            {

                TaskList t = new TaskList();
                t.TopLevel = false;
                t.Dock = DockStyle.Fill;
                t.WindowState = FormWindowState.Normal;
                t.Size = pContext.Size;
                t.transmitVoice = new TaskList.TransmitVoiceDelegate(TransmitVoice);
                t.loadData = new TaskList.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(t);
                t.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 切换至发送成功记录子页面
        /// </summary>
        private void btIssuedRecord_Click(object sender, EventArgs e)
        {
            // A new IssuedRecord page is built per visit, with the footer loading indicator wired
            // through loadData.
            try
            {
                IssuedRecord issue = new IssuedRecord();
                issue.TopLevel = false;
                issue.Dock = DockStyle.Fill;
                issue.WindowState = FormWindowState.Normal;
                issue.Size = pContext.Size;
                issue.loadData = new IssuedRecord.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(issue);
                issue.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 切换至待发记录子页面
        /// </summary>
        private void btWaitRecord_Click(object sender, EventArgs e)
        {
            // The reused wr is refreshed through InitialData after it is added to the panel and
            // before Show, so each visit reloads its rows.
            try
            {
                wr.TopLevel = false;
                wr.Dock = DockStyle.Fill;
                wr.WindowState = FormWindowState.Normal;
                wr.Size = pContext.Size;
                wr.Size = pContext.Size;
                wr.loadData = new WaitRecord.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(wr);
                wr.InitialData();
                wr.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 切换至已收短信记录子页面
        /// </summary>
        private void btReceivedRecord_Click(object sender, EventArgs e)
        {
            // A new ReceivedRecord page per visit, wired to the footer loading indicator.
            try
            {
                ReceivedRecord rd = new ReceivedRecord();
                rd.TopLevel = false;
                rd.Dock = DockStyle.Fill;
                rd.WindowState = FormWindowState.Normal;
                rd.Size = pContext.Size;
                rd.loadData = new ReceivedRecord.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(rd);
                rd.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 切换至进度条待发短信子页面
        /// </summary>
        private void btToWaitRecord_Click(object sender, EventArgs e)
        {
            // Shows wr without setting loadData or reloading it; whatever loadData an earlier
            // visit assigned stays in place.
            try
            {
                wr.TopLevel = false;
                wr.Dock = DockStyle.Fill;
                wr.WindowState = FormWindowState.Normal;
                wr.Size = pContext.Size;
                this.pContext.Controls.Clear();
                pContext.Controls.Add(wr);
                wr.Show();
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Re-lays the title-bar buttons from the right edge of panelMainTool after every
            // resize: close at the edge, the 30-wide label2 left of it, minimize left of that, and
            // the 44-wide label3 a further 6 pixels left at Y 8. With a 1000-wide panel and a
            // 30-wide close button, close sits at X 970 and label2 at X 940.
            try
            {
                lblMainClose.Location = new Point(panelMainTool.Width - lblMainClose.Width, 1);
                label2.Location = new Point(panelMainTool.Width - lblMainClose.Width - label2.Width, 1);
                lblMainMini.Location = new Point(panelMainTool.Width - lblMainClose.Width - label2.Width - lblMainMini.Width, 1);
                label3.Location = new Point(panelMainTool.Width - lblMainClose.Width - label2.Width - lblMainMini.Width - label3.Width - 6, 8);

            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }
        #endregion
        private void label8_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// label12=通讯录
        /// </summary>
        private void label12_Click(object sender, EventArgs e)
        {
            // Each menu click follows the same order: record the key, clear all highlights, swap
            // the page in, then reapply this label's highlight through its MouseEnter handler so
            // that it survives the clear.
            try
            {
                // selectedLabel names the selected label. The MouseLeave handlers keep the highlight on
                // whichever label matches it.
                selectedLabel = "label12";
                LableImgSetNull();
                btContacts_Click(sender, e);
                label12_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label12_Click()=>Exception;" + ex.Message);
            }
        }
        /// <summary>
        /// label14=》任务列表
        /// </summary>
        private void label14_Click(object sender, EventArgs e)
        {
            try
            {
                // Same select, clear, show and highlight order as label12_Click, opening a new
                // task list page.
                selectedLabel = "label14";
                LableImgSetNull();
                btTaskList_Click(sender, e);
                label14_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label14_Click()=>Exception;" + ex.Message);
            }
        }
        /// <summary>
        /// label15=》发送成功记录
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            try
            {
                selectedLabel = "label15";
                LableImgSetNull();
                btIssuedRecord_Click(sender, e);
                label15_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label15_Click()=>Exception;" + ex.Message);
            }
        }
        /// <summary>
        /// label16=》待发记录
        /// </summary>
        private void label16_Click(object sender, EventArgs e)
        {
            try
            {
                // Also reached by clicking progressBarsms, which forwards here, so both paths
                // reload wr.
                selectedLabel = "label16";
                LableImgSetNull();
                btWaitRecord_Click(sender, e);
                label16_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label16_Click()=>Exception;" + ex.Message);
            }

        }
        /// <summary>
        /// label17=》已收短信记录
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            try
            {
                selectedLabel = "label17";
                LableImgSetNull();
                btReceivedRecord_Click(sender, e);
                label17_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label17_Click()=>Exception;" + ex.Message);
            }
        }

        /// <summary>
        /// label18=》配置模版
        /// </summary>
        private void label18_Click(object sender, EventArgs e)
        {
            try
            {
                // Here the highlight is set directly before the key is stored, and the page is
                // built inline rather than through a bt handler; both catch blocks only log.
                LableImgSetNull();
                label18.Image = Resources.picture_3;
                selectedLabel = "label18";
                try
                {
                    VoiceConfigureTemplate v = new VoiceConfigureTemplate();
                    v.TopLevel = false;
                    v.Dock = DockStyle.Fill;
                    v.WindowState = FormWindowState.Normal;
                    v.Size = pContext.Size;

                    this.pContext.Controls.Clear();
                    pContext.Controls.Add(v);
                    v.Show();
                }
                catch (Exception ex)
                {
                    new LoginCheck().WriteLog(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label18_Click()=>Exception;" + ex.Message);
            }
        }
        /// <summary>
        /// label20=操作日志
        /// </summary>
        private void label20_Click(object sender, EventArgs e)
        {
            try
            {
                selectedLabel = "label20";
                LableImgSetNull();
                btOperationLog_Click(sender, e);
                label20_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label20_Click()=>Exception;" + ex.Message);
            }
        }
        #region 系统布局按钮 label2=最大化，label4=退出
        private void label2_Click(object sender, EventArgs e)
        {
            // Toggles between the full working area and a 1000 by 733 window by comparing widths
            // only: any width other than the working area's counts as not maximized. Restoring
            // centres the window; with a 1920 by 1040 working area it lands at ((1920 − 1000) / 2,
            // (1040 − 733) / 2) = (460, 153), integer division dropping the half pixel.
            try
            {
                resources = new ComponentResourceManager(typeof(Form3));
                if (this.Width != SystemInformation.WorkingArea.Width)
                {
                    this.Width = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                    this.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height;
                    this.Location = new Point(0, 0);
                    // picture_8 is shown while the window fills the working area and picture_5
                    // after restoring; label2_MouseEnter picks its tooltip from the same width
                    // test.
                    label2.Image = global::JalvoVio.Properties.Resources.picture_8;
                }
                else
                {
                    this.Width = 1000;
                    this.Height = 733;
                    this.Location = new Point((System.Windows.Forms.SystemInformation.WorkingArea.Width - this.Width) / 2, (System.Windows.Forms.SystemInformation.WorkingArea.Height - this.Height) / 2);
                    label2.Image = global::JalvoVio.Properties.Resources.picture_5;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label2_Click()=>Exception;" + ex.Message);
            }
        }
        private void label2_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The tooltip follows the current state: the restore text while the width equals
                // the working area's, the maximize text otherwise.
                if (this.Width == SystemInformation.WorkingArea.Width)
                    toolTip1.SetToolTip(this.label2, "还原");
                else
                    toolTip1.SetToolTip(this.label2, "最大化");
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label2_MouseEnter()=>Exception;" + ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// 加载函数
        /// </summary>
        void LoadData(bool startLoadData)
        {
            // Shows or hides the footer marquee bar and its label together. Pages call it through
            // their loadData delegates around long loads, and the exit paths call it with true
            // after changing label6's text to a closing message.
            try
            {
                if (startLoadData)
                {
                    progressBar1.Visible = true;
                    label6.Visible = true;
                }
                else
                {
                    progressBar1.Visible = false;
                    label6.Visible = false;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.LoadData()=>Exception;" + ex.Message);
            }
        }
        /// <summary>
        /// 鼠标移入
        /// </summary>
        private void progressBar1_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.progressBarsms, "点击查看详细待发记录");
        }
        /// <summary>
        /// 点击进度条跳转到待发记录页面
        /// </summary>
        private void progressBar1_Click(object sender, EventArgs e)
        {
            // The pending-count bar acts as a shortcut to the pending-records page, with the same
            // selection and reload as clicking label16.
            label16_Click(sender, e);
        }
        private void label8_MouseEnter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hover handlers only set the highlight image; removing it is left to the MouseLeave
        /// handlers, which respect selectedLabel.
        /// </summary>
        private void label12_MouseEnter(object sender, EventArgs e)
        {
            label12.Image = Resources.picture_3;
        }

        private void label13_MouseEnter(object sender, EventArgs e)
        {

        }
        private void label14_MouseEnter(object sender, EventArgs e)
        {
            label14.Image = Resources.picture_3;
        }

        private void label15_MouseEnter(object sender, EventArgs e)
        {
            label15.Image = Resources.picture_3;
        }

        private void label16_MouseEnter(object sender, EventArgs e)
        {
            label16.Image = Resources.picture_3;
        }

        private void label17_MouseEnter(object sender, EventArgs e)
        {
            label17.Image = Resources.picture_3;
        }
        private void label18_MouseEnter(object sender, EventArgs e)
        {
            label18.Image = Resources.picture_3;
        }
        private void label20_MouseEnter(object sender, EventArgs e)
        {
            label20.Image = Resources.picture_3;
        }

        private void label12_MouseLeave(object sender, EventArgs e)
        {
            // The hover highlight is removed on leave unless this label is the selected one in
            // selectedLabel.
            if (selectedLabel != "label12")
                label12.Image = null;
        }

        private void label13_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label13")
                label13.Image = null;
        }
        private void label14_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label14")
                label14.Image = null;
        }

        private void label15_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label15")
                label15.Image = null;
        }

        private void label16_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label16")
                label16.Image = null;
        }

        private void label17_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label17")
                label17.Image = null;
        }
        private void label18_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label18")
                label18.Image = null;
        }
        private void label20_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label20")
                label20.Image = null;
        }

        private void label8_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 窗体的最大化函数
        /// </summary>
        private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same toggle as label2_Click, reached by double-clicking the title panel, but
            // restoring to 1000 by 700, so with a 1040-high working area the window is placed at Y
            // (1040 − 700) / 2 = 170.
            try
            {
                resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
                if (this.Width != SystemInformation.WorkingArea.Width)
                {
                    this.Width = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                    this.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height;
                    this.Location = new Point(0, 0);
                    label2.Image = global::JalvoVio.Properties.Resources.picture_8;
                }
                else
                {
                    this.Width = 1000;
                    this.Height = 700;
                    this.Location = new Point((System.Windows.Forms.SystemInformation.WorkingArea.Width - this.Width) / 2, (System.Windows.Forms.SystemInformation.WorkingArea.Height - this.Height) / 2);
                    label2.Image = global::JalvoVio.Properties.Resources.picture_5;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.panel1_MouseDoubleClick()=>Exception;" + ex.Message);
            }
        }
        private void addPicture()
        {
            // Puts a small icon label inside each menu label. A child label takes the mouse events
            // over its own area, so most icons are wired to the parent's Click, MouseEnter and
            // MouseLeave handlers, making a hover or click on the icon act like one on the parent.
            // Some icons get no Click, and the two heading icons get no handlers.
            try
            {
                #region 左边几个按钮图标
                Label label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.people;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(18, 20);
                // Every icon is centred against label12's height of 20: a 20-high icon gets Y 0
                // and a 15-high one (20 − 15) / 2 = 2. X 17 is used inside the less-indented
                // section labels and X 45 inside the indented item labels.
                label.Location = new Point(17, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label12_Click);
                label.MouseEnter += new EventHandler(label12_MouseEnter);
                label.MouseLeave += new EventHandler(label12_MouseLeave);
                label12.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.fasongjilu;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(19, 15);
                label.Location = new Point(17, (label12.Height - label.Height) / 2);
                // The label13 heading icon has hover handlers but no Click, and label13 itself has
                // no handlers in the designer.
                label.MouseEnter += new EventHandler(label13_MouseEnter);
                label.MouseLeave += new EventHandler(label13_MouseLeave);
                label13.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.task;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(18, 21);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label14_Click);
                label.MouseEnter += new EventHandler(label14_MouseEnter);
                label.MouseLeave += new EventHandler(label14_MouseLeave);
                label14.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.Issued;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(21, 17);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label15_Click);
                label.MouseEnter += new EventHandler(label15_MouseEnter);
                label.MouseLeave += new EventHandler(label15_MouseLeave);
                label15.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.outgoing;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(21, 17);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label16_Click);
                label.MouseEnter += new EventHandler(label16_MouseEnter);
                label.MouseLeave += new EventHandler(label16_MouseLeave);
                label16.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.received;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(20, 17);
                label.Location = new Point(17, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label17_Click);
                label.MouseEnter += new EventHandler(label17_MouseEnter);
                label.MouseLeave += new EventHandler(label17_MouseLeave);
                label17.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.peizhimoban;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(20, 20);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label18_Click);
                label.MouseEnter += new EventHandler(label18_MouseEnter);
                label.MouseLeave += new EventHandler(label18_MouseLeave);
                label18.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.journal;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(18, 22);
                label.Location = new Point(17, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label20_Click);
                label.MouseEnter += new EventHandler(label20_MouseEnter);
                label.MouseLeave += new EventHandler(label20_MouseLeave);
                label20.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.picMessage;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(18, 15);
                label.Location = new Point(17, (label12.Height - label.Height) / 2);
                // The lblSendUrlSMS icon has hover handlers only, so a click on the icon itself
                // does not open its page.
                label.MouseEnter += new EventHandler(label23_MouseEnter);
                label.MouseLeave += new EventHandler(label23_MouseLeave);
                lblSendUrlSMS.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.sendTiming;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(20, 15);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label19_Click);
                label.MouseEnter += new EventHandler(label19_MouseEnter);
                label.MouseLeave += new EventHandler(label19_MouseLeave);
                label19.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.changyongduanyu;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(20, 19);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(label29_Click);
                label.MouseEnter += new EventHandler(label29_MouseEnter);
                label.MouseLeave += new EventHandler(label29_MouseLeave);
                label29.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.wenziyuyinqunfa;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(15, 20);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(lblSendVoice_Click);
                label.MouseEnter += new EventHandler(lblSendVoice_MouseEnter);
                label.MouseLeave += new EventHandler(lblSendVoice_MouseLeave);
                lblSendVoice.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.luyinyuyinqunfa;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(17, 20);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(lbTape_Click);
                label.MouseEnter += new EventHandler(lbTape_MouseEnter);
                label.MouseLeave += new EventHandler(lbTape_MouseLeave);
                lbTape.Controls.Add(label);

                // The icons for the label32 and lblTitleVoice headings get no handlers, matching
                // those headings, which have none either.
                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.moban;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(18, 19);
                label.Location = new Point(17, (label12.Height - label.Height) / 2);
                label32.Controls.Add(label);


                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.yuyinjilu;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(14, 20);
                label.Location = new Point(17, (label12.Height - label.Height) / 2);
                lblTitleVoice.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.yuyinpeizhifasong;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(15, 21);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(lblConfigSendVoice_Click);
                label.MouseEnter += new EventHandler(lblConfigSendVoice_MouseEnter);
                label.MouseLeave += new EventHandler(lblConfigSendVoice_MouseLeave);
                lblConfigSendVoice.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.yuyinjilu;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(14, 20);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(lblVoiceSendList_Click);
                label.MouseEnter += new EventHandler(lblVoiceList_MouseEnter);
                label.MouseLeave += new EventHandler(lblVoiceList_MouseLeave);
                lblVoiceSendList.Controls.Add(label);

                label = new Label();
                label.Text = "";
                label.Image = global::JalvoVio.Properties.Resources.yuyinritongji;
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.Size = new System.Drawing.Size(15, 20);
                label.Location = new Point(45, (label12.Height - label.Height) / 2);
                label.Click += new EventHandler(lblVoiceDayStats_Click);
                label.MouseEnter += new EventHandler(lblVoiceDayStats_MouseEnter);
                label.MouseLeave += new EventHandler(lblVoiceDayStats_MouseLeave);
                lblVoiceDayStats.Controls.Add(label);
                #endregion


            }
            catch (Exception ex)
            {
                log.WriteLog("From1.addPicture()=>Exception;" + ex.Message);
            }
        }
        /// <summary>
        /// 帮助链接点击
        /// </summary>
        private void label21_Click(object sender, EventArgs e)
        {
            // Opens a help web page by handing its address to Process.Start, which leaves the
            // opening to the shell's default handler; reached from toolStripMenuItem2.
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "http://www.smshelp.example/sms_help/Untitled-1.html";
            p.Start();
        }

        private void label30_Click(object sender, EventArgs e)
        {
            // Same as label21_Click for another help page; reached from toolStripMenuItem1, whose
            // menu entry starts hidden.
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "http://www.smshelp.example/sms_help/index.html";
            p.Start();
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            #region 实现窗体移动
            try
            {
                // Only the left button acts. The second click of a double click toggles the size;
                // otherwise mouse capture is released and the message below lets Windows move the
                // window while the button is held, giving the captionless form a draggable title
                // area.
                if (e.Button == MouseButtons.Left)
                {
                    if (e.Clicks == 2)
                    {
                        panel1_MouseDoubleClick(sender, e);
                    }
                    else
                    {
                        ReleaseCapture();
                        SendMessage(this.Handle.ToInt32(), 0x112, 0xF012, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.Form1_MouseDown()=>Exception;" + ex.Message);
            }
            #endregion
        }
        [DllImport("User32.dll")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("User32.dll")]
        private static extern int ReleaseCapture();//导入两个系统方法，通过上面的方法来实现窗体的移动

        /// <summary>
        /// The title panel's MouseDown is forwarded, so dragging or double-clicking panelMainTool
        /// moves or resizes the form.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            Form1_MouseDown(sender, e);
        }
        /// <summary>
        /// 系统关闭
        /// </summary>
        private void label4_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Set for a left click before the prompt so that the Close() later called from
                // StopCallBack passes through Form1_FormClosing without asking a second time. It is
                // reset to false below when the user declines.
                isExit = e.Button == MouseButtons.Left;
                if (e.Button == MouseButtons.Left)
                {
                    string result = "是否退出系统？";
                    // The prompt mentions pending messages when the service queue is not empty.
                    if (ss.GetQueueCount() > 0)
                    {
                        result = "还有短信待发，是否退出系统？";
                    }
                    if (MessageBox.Show(result, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Stop runs on a thread-pool thread so the UI keeps responding; the form
                        // is disabled and the footer shows the closing message until StopCallBack
                        // finishes.
                        StopDelegate d = new StopDelegate(ss.Stop);
                        d.BeginInvoke(new AsyncCallback(StopCallBack), d);
                        this.Enabled = false;
                        label6.Text = "正在关闭...";
                        LoadData(true);
                    }
                    else
                    {
                        isExit = false;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label4_MouseClick()=>Exception;" + ex.Message);
            }
        }

        void StopCallBack(IAsyncResult ir)
        {
            // Runs on the worker thread after ss.Stop returns. Only a true result goes on to shut
            // down; a false result leaves the window disabled with the closing indicator showing.
            try
            {
                if (ir.IsCompleted)
                {
                    StopDelegate d = ir.AsyncState as StopDelegate;
                    bool result = d.EndInvoke(ir);
                    if (result)
                    {
                        if (smsThread != null)
                        {
                            // smsThread gets one millisecond to end on its own before Abort; while
                            // the field is null this step is skipped.
                            smsThread.Join(1);
                            smsThread.Abort();
                        }
                        // Close raises FormClosing, which is skipped because isExit is true, and
                        // FormClosed, which launches AutoUpdate.exe. Environment.Exit then ends
                        // the process with its current exit code. It runs on the UI thread, with
                        // the form enabled again, as a disabled form ignores Close under Mono.
                        this.Invoke(new System.Action(() => { this.Enabled = true; Close(); }));
                        System.Environment.Exit(System.Environment.ExitCode);
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.StopCallBack()=>Exception;" + ex.Message);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Starts AutoUpdate.exe from the program folder each time the form closes;
            // Process.Start throws if the file is missing.
            Console.WriteLine(".....................closed.................");
            Process.Start(Application.StartupPath + "\\AutoUpdate.exe");
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While isExit is false, every close request is cancelled: No keeps the window, and
            // Yes starts the asynchronous stop so that StopCallBack closes it later. Once isExit
            // is true the close goes ahead and FormClosed runs.
            try
            {
                if (!isExit)
                {
                    string result = "是否退出系统？";
                    if (ss.GetQueueCount() > 0)
                    {
                        result = "还有短信待发，是否退出系统？";
                    }
                    if (MessageBox.Show(result, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The window stays until the service has stopped; StopCallBack then closes
                        // it without a second prompt.
                        isExit = true;
                        e.Cancel = true;
                        StopDelegate d = new StopDelegate(ss.Stop);
                        d.BeginInvoke(new AsyncCallback(StopCallBack), d);
                        this.Enabled = false;
                        label6.Text = "正在关闭...";
                        LoadData(true);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.Form1_FormClosing()=>Exception;" + ex.Message);
            }
        }

        /// <summary>
        /// 窗体加载完成后加载待发短信
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            // flag counts activations, so only the first one, after the form is shown, starts the
            // pending-record read; later activations, such as returning from a dialog, only
            // increment it.
            Console.WriteLine("...................Form1_Activated ................."+flag);
            if (flag == 0)
            {
                try
                {
                    log.WriteLog("Form1.Form1_Activated.....begin");
                    //读取待发记录数 
                    GetWaitRecordDelegate dele = new GetWaitRecordDelegate(GetWaitRecord);
                    dele.BeginInvoke(new AsyncCallback(GetWaitRecordCallBack), dele);
                    // The UI thread pauses 10 milliseconds after starting the read; the callback
                    // itself runs on a pool thread.
                    Thread.Sleep(10);
                    log.WriteLog("Form1.Form1_Activated.....end");
                }
                catch (Exception ex)
                {
                    log.WriteLog("From1.Form1_Activated()=>Exception;" + ex.Message);
                }
            }
            flag++;
        }


        private void label23_MouseEnter(object sender, EventArgs e)
        {
            // The label23 handlers act on lblSendUrlSMS, the control the designer wires them to;
            // "label23" is the key its MouseLeave compares.
            lblSendUrlSMS.Image = Resources.picture_3;
        }

        private void label23_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label23")
                lblSendUrlSMS.Image = null;
        }

        private void label23_MouseClick(object sender, MouseEventArgs e)
        {
            // Both Click and MouseClick are wired on lblSendUrlSMS. WinForms raises Click first,
            // so the selectedLabel set here is the value that remains.
            try
            {
                LableImgSetNull();
                lblSendUrlSMS.Image = Resources.picture_3;
                selectedLabel = "label23";
                label23_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label23_Click()=>Exception;" + ex.Message);
            }
        }
        //文字语音群发
        private void label22_MouseEnter(object sender, EventArgs e)
        {
            // The label22 and label7 handlers highlight lblSendVoice and lblConfigSendVoice under
            // keys of their own, which differ from the keys set by lblSendVoice_Click and
            // lblConfigSendVoice_Click.
            lblSendVoice.Image = Resources.picture_3;
        }
        private void label22_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label22")
                lblSendVoice.Image = null;
        }
        //文字语音群发
        private void label22_Click(object sender, EventArgs e)
        {
            try
            {
                LableImgSetNull();
                lblSendVoice.Image = Resources.picture_3;
                selectedLabel = "label22";
                label22_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label22_Click()=>Exception;" + ex.Message);
            }
        }
        //语音配置发送
        private void label7_Click(object sender, EventArgs e)
        {
            try
            {
                LableImgSetNull();
                lblConfigSendVoice.Image = Resources.picture_3;
                selectedLabel = "label7";
                label7_MouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label7_Click()=>Exception;" + ex.Message);
            }
        }
        //语音配置发送
        private void label7_MouseEnter(object sender, EventArgs e)
        {
            lblConfigSendVoice.Image = Resources.picture_3;
        }

        private void label7_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label7")
                lblConfigSendVoice.Image = null;
        }
        //常用短语
        private void label29_Click(object sender, EventArgs e)
        {
            try
            {
                // The page is built after the highlight is applied; a failure while building it is
                // logged by the inner catch and the highlight stays.
                LableImgSetNull();
                label29.Image = Resources.picture_3;
                selectedLabel = "label29";
                label29_MouseEnter(sender, e);
                try
                {
                    UsefulExpression u = new UsefulExpression();
                    u.TopLevel = false;
                    u.AutoSize = false;//Mono lays out an AutoSize page docked Fill without end
                    u.Dock = DockStyle.Fill;
                    u.WindowState = FormWindowState.Normal;
                    u.Size = pContext.Size;

                    this.pContext.Controls.Clear();
                    pContext.Controls.Add(u);
                    u.Show();
                }
                catch (Exception ex)
                {
                    new LoginCheck().WriteLog(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label29_Click()=>Exception;" + ex.Message);
            }

        }
        //常用短语
        private void label29_MouseEnter(object sender, EventArgs e)
        {
            label29.Image = Resources.picture_3;
        }

        private void label29_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label29")
                label29.Image = null;
        }
        //定时发送
        private void label19_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a new TimingRecord page with the footer loading indicator wired, after
                // selecting label19 and reapplying its highlight.
                LableImgSetNull();
                label19.Image = Resources.picture_3;
                selectedLabel = "label19";
                label19_MouseEnter(sender, e);
                try
                {
                    TimingRecord tr = new TimingRecord();
                    tr.TopLevel = false;
                    tr.Dock = DockStyle.Fill;
                    tr.WindowState = FormWindowState.Normal;
                    tr.Size = pContext.Size;
                    tr.loadData = new TimingRecord.LoadDataDelegate(LoadData);
                    this.pContext.Controls.Clear();
                    pContext.Controls.Add(tr);
                    tr.Show();
                }
                catch (Exception ex)
                {
                    new LoginCheck().WriteLog(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label19_Click()=>Exception;" + ex.Message);
            }

        }
        //定时发送
        private void label19_MouseEnter(object sender, EventArgs e)
        {
            label19.Image = Resources.picture_3;
        }

        private void label19_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "label19")
                label19.Image = null;
        }
        //备份恢复
        private void label34_Click(object sender, EventArgs e)
        {
            try
            {
                // Reached from toolStripMenuItem3; after the clear no menu label keeps a
                // highlight, since no MouseLeave handler checks the key set here.
                selectedLabel = "label34";
                LableImgSetNull();
                DataBackupRecovery d = new DataBackupRecovery();
                d.TopLevel = false;
                d.Dock = DockStyle.Fill;
                d.WindowState = FormWindowState.Normal;
                d.Size = pContext.Size;
                this.pContext.Controls.Clear();
                pContext.Controls.Add(d);
                d.Show();
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label34_Click()=>Exception;" + ex.Message);
            }
        }
        //语音发送
        private void lblSendVoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the single sendVoice built in the constructor, so its entered content and
                // event subscriptions persist between visits; only loadData is reassigned each
                // time.
                LableImgSetNull();
                lblSendVoice.Image = Properties.Resources.picture_3;
                selectedLabel = "lblSendVoice";
                sendVoice.TopLevel = false;
                sendVoice.loadData = new SendTTS.LoadDataDelegate(LoadData);
                sendVoice.Dock = DockStyle.Fill;
                sendVoice.WindowState = FormWindowState.Normal;
                sendVoice.Size = pContext.Size;
                this.pContext.Controls.Clear();
                pContext.Controls.Add(sendVoice);
                sendVoice.Show();

            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label34_Click()=>Exception;" + ex.Message);
            }

        }
        //语音配置发送
        private void lblConfigSendVoice_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh VoiceConfigSend page is created on every visit, with its progress and
                // balance events subscribed anew.
                LableImgSetNull();
                lblConfigSendVoice.Image = Properties.Resources.picture_3;
                selectedLabel = "lblConfigSendVoice";

                VoiceConfigSend sendTTS = new VoiceConfigSend();
                sendTTS.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                sendTTS.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);
                sendTTS.TopLevel = false;
                sendTTS.Dock = DockStyle.Fill;
                sendTTS.WindowState = FormWindowState.Normal;
                sendTTS.Size = pContext.Size;
                sendTTS.loadData = new VoiceConfigSend.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(sendTTS);
                sendTTS.Show();
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label11_Click()=>Exception;" + ex.Message);
            }
        }
        private void lblSendVoice_MouseEnter(object sender, EventArgs e)
        {
            lblSendVoice.Image = Properties.Resources.picture_3;
        }

        private void lblSendVoice_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "lblSendVoice")
                lblSendVoice.Image = null;
        }
        private void lblConfigSendVoice_MouseEnter(object sender, EventArgs e)
        {
            lblConfigSendVoice.Image = Properties.Resources.picture_3;
        }
        private void lblVoiceList_MouseEnter(object sender, EventArgs e)
        {
            lblVoiceSendList.Image = Properties.Resources.picture_3;
        }

        private void lblVoiceList_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "lblVoiceSendList")
                lblVoiceSendList.Image = null;
        }
        private void lblVoiceDayStats_MouseEnter(object sender, EventArgs e)
        {
            lblVoiceDayStats.Image = Properties.Resources.picture_3;
        }

        private void lblVoiceDayStats_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "lblVoiceDayStats")
                lblVoiceDayStats.Image = null;
        }
        private void lblConfigSendVoice_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "lblConfigSendVoice")
                lblConfigSendVoice.Image = null;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // The backup and restore menu item forwards to label34_Click.
            label34_Click(sender, e);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            label30_Click(sender, e);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            label21_Click(sender, e);
        }

        private void label3_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the context menu 18 pixels below label3, in panelMainTool coordinates;
                // label3_MouseEnter calls this too, so hovering is enough to open it.
                this.contextMenuStrip2.Show(this.panelMainTool, new Point(label3.Location.X, label3.Location.Y + 18));
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog(ex.ToString());
            }
        }

        private void label3_MouseEnter(object sender, EventArgs e)
        {
            label3_Click(sender, e);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                // Password change opens modally; any failure is logged.
                ResetPassword resetPass = new ResetPassword();
                resetPass.ShowDialog();
            }
            catch (Exception ex)
            {
                log.WriteLog("From1.ChangePassword_Click()=>Exception:" + ex.Message);
            }
        }
        /// <summary>
        /// 图文群发
        /// </summary>
        private void lblSendUrlSMS_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates a SendUrlSMS page with both events and loadData wired, after
                // highlighting lblSendUrlSMS.
                LableImgSetNull();
                lblSendUrlSMS.Image = Properties.Resources.picture_3;
                selectedLabel = "lblConfigSendVoice";

                SendUrlSMS sms = new SendUrlSMS();
                sms.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                sms.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);
                sms.TopLevel = false;
                sms.Dock = DockStyle.Fill;
                sms.WindowState = FormWindowState.Normal;
                sms.Size = pContext.Size;
                sms.loadData = new SendUrlSMS.LoadDataDelegate(LoadData);
                this.pContext.Controls.Clear();
                pContext.Controls.Add(sms);
                sms.Show();
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.ToString());
            }

        }
        /// <summary>
        /// 绑定去电显示号码
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Modal dialog with no exception handling here, unlike most handlers in this form.
            SetBlockNum f = new SetBlockNum();
            f.ShowDialog();

        }
        /// <summary>
        /// 录音语音群发
        /// </summary>
        private void lbTape_Click(object sender, EventArgs e)
        {
            try
            {
                // A new SendTape is created on each visit; the local named sendVoice hides the
                // field of the same name, so the shared text-to-speech page is left untouched.
                LableImgSetNull();
                lbTape.Image = Properties.Resources.picture_3;
                selectedLabel = "lbTape";

                SendTape sendVoice = new SendTape();
                sendVoice.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);
                sendVoice.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                sendVoice.TopLevel = false;
                sendVoice.Dock = DockStyle.Fill;
                sendVoice.WindowState = FormWindowState.Normal;
                sendVoice.Size = pContext.Size;

                this.pContext.Controls.Clear();
                pContext.Controls.Add(sendVoice);
                sendVoice.Show();

            }
            catch (Exception ex)
            {
                log.WriteLog("From1.label34_Click()=>Exception;" + ex.Message);
            }
        }

        private void lbTape_MouseEnter(object sender, EventArgs e)
        {
            lbTape.Image = Properties.Resources.picture_3;
        }

        private void lbTape_MouseLeave(object sender, EventArgs e)
        {
            if (selectedLabel != "lbTape")
                lbTape.Image = null;
        }

        private void lblVoiceSendList_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the single InWeb page and navigates it to the address
                // Tools.GetVoiceDayStatsUrl builds for the Voice list before showing it;
                // lblVoiceDayStats_Click uses the same page with another address.
                LableImgSetNull();
                lblVoiceSendList.Image = Properties.Resources.picture_3;
                selectedLabel = "lblVoiceSendList";
                web.Navigate(Tools.GetVoiceDayStatsUrl("Voice", "list"), "语音记录");
                web.TopLevel = false;
                web.Dock = DockStyle.Fill;
                web.WindowState = FormWindowState.Normal;
                web.Size = pContext.Size;

                this.pContext.Controls.Clear();
                pContext.Controls.Add(web);
                web.Show();
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.ToString());
            }
        }

        private void lblVoiceDayStats_Click(object sender, EventArgs e)
        {
            try
            {
                LableImgSetNull();
                lblVoiceDayStats.Image = Properties.Resources.picture_3;
                selectedLabel = "lblVoiceDayStats";

                // Navigate runs before the page is placed in the panel, so loading starts while
                // the previous page is still showing.
                web.Navigate(Tools.GetVoiceDayStatsUrl("VoiceStatis", "list"), "语音记录日统计");
                web.TopLevel = false;
                web.Dock = DockStyle.Fill;
                web.WindowState = FormWindowState.Normal;
                web.Size = pContext.Size;

                this.pContext.Controls.Clear();
                pContext.Controls.Add(web);
                web.Show();
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.ToString());
            }
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Opens the operation guide document in the program folder through the shell's
            // association for that file type; a missing file or handler throws here with no catch.
            string path = Application.StartupPath;
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = Path.Combine(path, "voicesoftoperation.doc");
            p.Start();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About dialog opens modally; any exception is ignored.
            try
            {
                About frm = new About();
                frm.ShowDialog();

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 窗口跳转，发送录音传递传递文件名
        /// </summary>
        private void TransmitVoice(string filename)
        {
            try
            {
                // Called by TaskList through its transmitVoice delegate. It shows a new SendTape
                // page selected as lbTape, then fills several GlobalModel path fields from
                // CompoundFilePath.
                LableImgSetNull();
                lbTape.Image = Properties.Resources.picture_3;
                selectedLabel = "lbTape";

                SendTape sendVoice = new SendTape();
                sendVoice.UpdateUserBalanceEvent += new MyDelegate.UpdateProgressHandler(UpdateRecord);
                sendVoice.updateProgressEvent += new MyDelegate.UpdateProgressHandler(InitialProgress);
                sendVoice.TopLevel = false;
                sendVoice.Dock = DockStyle.Fill;
                sendVoice.WindowState = FormWindowState.Normal;
                sendVoice.Size = pContext.Size;

                this.pContext.Controls.Clear();
                pContext.Controls.Add(sendVoice);
                sendVoice.Show();

                #region 来自技师中心
                // These globals are written after the page has been created and shown.
                GlobalModel.ImportFileName = GlobalModel.CompoundFilePath;
                // The extension is the text after the last dot, lower-cased: a path ending in
                // x.WAV gives wav. With no dot, LastIndexOf gives −1 and the whole path is taken;
                // a null CompoundFilePath throws, and the catch logs it.
                string extendname = GlobalModel.CompoundFilePath.Substring(GlobalModel.CompoundFilePath.LastIndexOf('.') + 1);
                GlobalModel.ExtendName = extendname.ToLower();
                GlobalModel.FilePath = GlobalModel.CompoundFilePath;
                #endregion
            }
            catch (Exception ex)
            {
                log.WriteLog(ex.ToString());
            }
        }
    }
}
