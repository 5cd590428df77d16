/*
 * Main window of the program. The constructor loads the system configuration, turns on
 * double-buffered painting and subscribes to barcode-scanner events. On load it shows the login
 * dialog, picks the web-login mode from the dongle check and the network settings, and fetches
 * advert pictures that timer1 later rotates. The class also builds the function-menu panel from
 * TBProgram, limited by the user's rows in TBUserPower, and passes caller-ID callbacks to the UI
 * thread. A socket server sends MenuData.db to a client through a background worker, and closing
 * the window asks for confirmation and then ends the whole process.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Text;
using TortaVo.Common.Function;
using Microsoft.Win32;
using GPCY_Library.Net;
using GPCY_Library.Protocol;
using TortaVo.IXVELIN.Menbers;
using TortaVo.Common.Controls;
using TortaVo.GPSkin.Forms;
using System.Net.Sockets;

namespace TortaVo.OBRILIO
{
    public partial class MainC : SkinForm
    {
        #region Definition.
        /// <summary>
        /// The constructor assigns a new GlovalFunction and calls SetSystemConfig on it, so the
        /// instance created here is replaced before Load uses it.
        /// </summary>
        protected GlovalFunction gf = new GlovalFunction();
        BaseForm bf = new BaseForm();
        private tbMenuDataTable tbPowerMenu = new tbMenuDataTable();

        /// <summary>
        /// Its ScanerEvent is wired in the constructor, and FormClosed calls Stop on it before
        /// ending the process.
        /// </summary>
        ScanerHook listener = new ScanerHook();
        /// <summary>
        /// GetCID sets this to 1 on each call and sets it back to 0 once it has opened a TakeAway
        /// window.
        /// </summary>
        int state = 0;
        //挂单数据
        int strFlag = 0;
        //定单号函数变量
        private string dzkq = "";
        private int isAct = 0;
        protected OpaqueCommand loading = new OpaqueCommand(); // 前端等待动画
        public Auth auth = null;
        private TCPClient tcpClient = null;
        private Auth MyAuth = null;
        private int LoginTimeCount = 0;
        private int pi = 0;
        private string sRemoteInfo = "";
        private string sRemoteBaseInfo = "";
        private string bkDbName = "";
        private string strCom = "";
        private string msg = "";
        private int getDB = 0;
        private DataSet dsGuadan = new DataSet();
        private decimal salePrice = 0;
        private string jdName = "";
        private int jdIndex = 0;
        #endregion
        //广告参数
        private System.Drawing.Image[] ad_img_lst = new System.Drawing.Image[0];
        /// <summary>
        /// Starts with a single null entry. If ad_img_Click runs before any adverts load, it passes
        /// null to OpenAdLink, where Uri.TryCreate fails and nothing opens.
        /// </summary>
        private string[] ad_lnk_lst = new string[1];
        /// <summary>
        /// Index of the advert on screen. timer1_Tick advances it and wraps it to 0, and
        /// ad_img_Click turns it into a link index by subtracting one.
        /// </summary>
        private int ad_img_indx = 0;

        #region 初始处理功能.
        /// <summary>
        /// EnableVisualStyles comes before InitializeComponent so that the controls created there
        /// get visual styles. The three SetStyle flags make the form paint itself in WM_PAINT into
        /// a back buffer, which reduces flicker.
        /// </summary>
        public MainC()
        {
            Application.EnableVisualStyles();
            InitializeComponent();
            gf = new GlovalFunction();
            gf.SetSystemConfig();
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            listener.ScanerEvent += new ScanerHook.ScanerDelegate(Listener_ScanerEvent);
        }

        /// <summary>
        /// The form stays hidden until a login succeeds. If the login dialog is cancelled, Visible
        /// stays false, but the advert fetch and the label setup below still run.
        /// </summary>
        private void MainC_Load(object sender, EventArgs e)
        {
            strFlag = 1;
            this.Visible = false;
            Login fmLogin;
            // When the dongle check passes, local login comes first and a web login in MANAGE mode
            // follows only if PING_YN is "1" and both VPN credentials are non-empty. When it fails
            // and those network conditions hold, WebLogin runs in SHOW mode with no local login
            // dialog here. Every other path shows the login dialog and the network warning.
            if (gf.CheckJiamigou())
            {
                fmLogin = new Login();
                if (fmLogin.ShowDialog() == DialogResult.OK)
                {
                    this.Visible = true;
                    succeedLogin();
                    if (ParamInfo.PING_YN == "1")
                    {
                        if (ParamInfo.VPN_ID != "" && ParamInfo.VPN_PW != "")
                        {
                            WebLogin(GPCY_Library.Enmu.ShowType.MANAGE);
                        }
                        else
                        {
                            label5.Text = "因未申请网络认证，不能享受网络服务功能！";
                        }
                    }
                    else
                    {
                        label5.Text = "因未申请网络认证，不能享受网络服务功能！";
                    }
                }
            }
            else
            {
                if (ParamInfo.PING_YN == "1")
                {
                    if (ParamInfo.VPN_ID != "" && ParamInfo.VPN_PW != "")
                    {
                        WebLogin(GPCY_Library.Enmu.ShowType.SHOW);
                    }
                    else
                    {
                        fmLogin = new Login();
                        if (fmLogin.ShowDialog() == DialogResult.OK)
                        {
                            this.Visible = true;
                            label5.Text = "因未申请网络认证，不能享受网络服务功能！";
                            succeedLogin();
                        }
                    }
                }
                else
                {
                    fmLogin = new Login();
                    if (fmLogin.ShowDialog() == DialogResult.OK)
                    {
                        this.Visible = true;
                        label5.Text = "因未申请网络认证，不能享受网络服务功能！";
                        succeedLogin();
                    }
                }
            }
            // The POST reply is split on '↑'. The last piece is a Base64 picture that fills slot
            // 0, and each earlier piece k is a link paired with a downloaded ad(k+1).jpg in slot
            // k+1. For example, "a↑b↑<base64>" gives three slots: the decoded picture, ad1.jpg and
            // ad2.jpg, with links "a" and "b".
            if (ParamInfo.PING_YN == "1")
            {
                try
                {
                    WebClient wc = new WebClient();
                    wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    System.Collections.Specialized.NameValueCollection nc = new System.Collections.Specialized.NameValueCollection();
                    nc.Add("yingye_data", ParamInfo.SHOP_ID);
                    byte[] byRemoteInfo = wc.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/shops/Haocanyin/GuangGao_img/0?sid=" + ParamInfo.SHOP_ID, "POST", nc);
                    string myStr = Encoding.UTF8.GetString(byRemoteInfo);
                    ad_lnk_lst = myStr.Split('↑');
                    ad_img_lst = new System.Drawing.Image[ad_lnk_lst.Length];
                    byte[] whitebyte = Convert.FromBase64String(ad_lnk_lst[(ad_lnk_lst.Length - 1)]);
                    // The stream stays open with the image, because GDI+ needs its source stream
                    // while the image is in use.
                    Stream stream = new MemoryStream(whitebyte);
                    ad_img.Image = Image.FromStream(stream, true);
                    ad_img_lst[0] = ad_img.Image;
                    for (int k = 0; k < ad_lnk_lst.Length - 1; k++)
                    {
                        Image Pic2 = Image.FromStream(new MemoryStream(new WebClient().DownloadData("http://www.pos-vendor.example/CanyinXitong/ad" + (k + 1) + ".jpg")));
                        ad_img_lst[(k + 1)] = Pic2;
                    } 
                }
                catch (Exception)
                {
                    // With no answer, or one that holds no picture, the adverts are left out
                    // and the load goes on.
                }
            }
            // For one fixed host name in MSW_IP, btn11 is hidden and btn12 takes its place. The
            // comparison is case-insensitive because the setting is lower-cased first.
            if (ConfigurationSettings.AppSettings.Get("MSW_IP").ToString().ToLower() == "pos-vendor.example")
            {
                btn11.Visible = false;
                btn12.Location = new System.Drawing.Point(577, 7);
            }
            // A missing SEVICE_CON, SEVICE_TEL or MSW_IP key makes ToString throw here, after the
            // login and advert steps have already run.
            label33.Text = "服务商：" + ConfigurationManager.AppSettings["SEVICE_CON"].ToString() + "  电话：" + ConfigurationManager.AppSettings["SEVICE_TEL"].ToString() + "  网站：www." + ConfigurationManager.AppSettings["MSW_IP"].ToString();
        }
        #endregion
        /// <summary>
        /// Both accessors pass straight through to the base property, so the value is the one the
        /// SetStyle calls in the constructor set.
        /// </summary>
        protected override bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }
        /// <summary>
        /// Slot 0 holds the Base64 picture, which has no link, so slot i pairs with link i-1. For
        /// example, index 2 opens link 1, and clicking while slot 0 is shown does nothing.
        /// </summary>
        private void ad_img_Click(object sender, EventArgs e)
        {
            if (ad_img_lst.Length == 0)
            {
                OpenAdLink(ad_lnk_lst[0]);
            }
            else
            {
                if (ad_img_indx > 0)
                {
                    OpenAdLink(ad_lnk_lst[(ad_img_indx - 1)]);
                }
            }

        }

        /// <summary>
        /// Only absolute http or https addresses are passed to the shell. Null, relative and other
        /// schemes are ignored, so a link piece from the server can't start a local file or another
        /// protocol handler.
        /// </summary>
        private static void OpenAdLink(string link)
        {
            Uri uri;
            if (Uri.TryCreate(link, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// worker1 is restarted after every run until sRemoteInfo equals the three-character
        /// marker. When SYS_TYPE is "2", sRemoteBaseInfo must also equal the eight-character marker
        /// before the loop stops.
        /// </summary>
        private void worker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (sRemoteInfo != "§§§" || (ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2" && sRemoteBaseInfo != "§§§§§§§§"))
            {
                worker1.RunWorkerAsync();
            }
        }
        #region 心跳包相关功能
        int m = 0;
        /// <summary>
        /// The timer is disabled while the handler runs and re-enabled at the end, so the next
        /// interval is counted from the end of this handler.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // m counts ticks from 0, so the advert changes on every 32nd tick: 31 ticks raise m to
            // 31, and the next one rotates and resets it. With three adverts the index runs 1, 2,
            // 0, 1, and so on.
            if (m > 30)
            {
                m = 0;
                if (ParamInfo.LOGIN_GUBUM == 3)
                {
                }
                ad_img_indx++;
                if (ad_img_indx > ad_img_lst.Length - 1)
                {                   
                        ad_img_indx = 0;
                    }
                // When ad_img_lst is still empty, index 0 is out of range, so the assignment is
                // skipped.
                if (ad_img_lst.Length > 0)
                ad_img.Image = ad_img_lst[ad_img_indx];
            }
            else
            {
                m++;
            }
            timer1.Enabled = true;
        }
        /// <summary>
        /// Builds a presence probe from VPN_ID with the fixed id "Heartbeat" and passes it to
        /// SendMessageToServer as an Element.
        /// </summary>
        private void Heartbeat()
        {
            Presence Send = new Presence();
            Send.type = type.probe;
            Send.from = ParamInfo.VPN_ID;
            Send.id = "Heartbeat";
            SendMessageToServer((Element)Send);
        }
        #endregion
        #region 外卖单
        /// <summary>
        /// 显示外卖单接受窗口
        /// </summary>
        private void showDingcan()
        {
            bool bFlag = false;
            WaimaiList fmForm = new WaimaiList() ;
            // Open forms are matched by Name. An existing WaimaiList is brought forward and
            // restored from minimised, and a new one is shown modally only when none is open, so
            // this path never stacks two of them.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "WaimaiList")
                {
                    bFlag = true;
                    fmForm = (WaimaiList)f;
                    f.Activate();
                    f.WindowState = FormWindowState.Normal;
                    break;
                }
            }
            if (!bFlag)
            {
                fmForm = new WaimaiList();
                fmForm.ShowDialog();
            }
        }
        #endregion
        #region 退出处理功能.
        /// <summary>
        /// Choosing No cancels the close. Choosing Yes ends the process outright instead of
        /// finishing the normal close, and any exception from the exit calls is swallowed.
        /// </summary>
        private void MainC_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (MessageBox.Show("您确定要退出系统吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    Process.GetCurrentProcess().Kill();
                    Application.ExitThread();
                    Environment.Exit(0);
                    Application.Exit();
                }
                catch (Exception ex)
                {
                    string x = ex.Message;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Login levels 2, 3 and 4 open the service-purchase dialog and all other levels open
        /// registration. The overload below that takes EventArgs adds a server check first.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                new BuyService().ShowDialog();
            }
            else
            {
                new Register().ShowDialog();
            }
        }

        /// <summary>
        /// The scanner hook is stopped before the process is ended, so its hook is released while
        /// the process is still running.
        /// </summary>
        private void MainC_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                listener.Stop();
                Process.GetCurrentProcess().Kill();
                Application.ExitThread();
                Environment.Exit(0);
                Application.Exit();
            }
            catch (Exception ex)
            {
                string x = ex.Message;
            }
        }
        private void linkLabel1_LinkClicked(object sender, System.EventArgs e)
        {
            // A PING_YN of "0" blocks both dialogs with a message. Otherwise it follows the same
            // login-level rule as the other overload.
            if (ParamInfo.PING_YN == "0")
            {
                MessageBox.Show("因服务器无法连接，无法使用此功能！");
            }
            else
            {
                if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
                {
                    new BuyService().ShowDialog();
                }
                else
                {
                    new Register().ShowDialog();
                }
            }
        }
        private void MainC_Activated(object sender, EventArgs e)
        {
        }
        #endregion
        #region 来电显示处理功能
        /// <summary>
        /// Its signature matches the read-number callback registered in beginGetCID, so it can be
        /// called off the UI thread. In that case it re-invokes itself on the UI thread with the
        /// same arguments. Only numbers longer than six characters open a TakeAway window:
        /// "1234567" opens one and "123456" does nothing. It returns 0 on every path.
        /// </summary>
        public int GetCID(string TeleNo, string time, string DevID)
        {
                    if (state != 1 )
                    {
                        state = 1;
                    }
                    if (this.InvokeRequired)
                    {
                        DelegateFunction GFDelegate = new DelegateFunction(GetCID);
                        this.Invoke(GFDelegate, new object[] { TeleNo, time, DevID });
                    }
                    else
                    {
                        if (state == 1 && TeleNo.Length > 6)
                        {
                            state = 0;
                            frmTakeAway = new TakeAway(TeleNo);
                            frmTakeAway.Show();
                        }
                    }
            return 0;
        }
        /// <summary>
        /// Stores the device id and key in CIDinfo, in the form "线路&lt;devid&gt; : &lt;key&gt;".
        /// </summary>
        private void GetKeyPress(string key, string devid)
        {
            CIDinfo = "线路" + devid + " : " + key;
        }
        #endregion

        /// <summary>
        /// Only the key-press registration is inside the try, and its failure is shown in a message
        /// box. An exception from the read-number registration propagates to the caller. Both
        /// delegates are kept in fields, so they stay reachable for as long as the form lives.
        /// </summary>
        private void beginGetCID()
        {
            try
            {
                myOnKeyPress = new declareJD.JDOnKeyPress(GetKeyPress);
                declareJD.dllOnKeyPress(myOnKeyPress);

            }
            catch (Exception JDex)
            {
                MessageBox.Show(JDex.Message);
            }
            myTelReadNo = new declareJD.funcTelReadNo(GetCID);
            declareJD.dllSetReadNo(myTelReadNo);
        }

        #region 更新菜单

        /// <summary>
        /// The DownMenuInfo handler uses worker, which is only created at the end of this method,
        /// so a request must not arrive before that point. A second request while a send is still
        /// running makes RunWorkerAsync throw InvalidOperationException.
        /// </summary>
        private void Touch_Load()
        {
                socketManager = new SocketManager();
                socketManager.SetState += new SocketManager.SetStateEventHandler(SetState);
                socketManager.DownMenuInfo += (_cip) =>
                {
                    // A msg of "4" tells worker_DoWork to send the file named below instead of
                    // sending msg as a string. The "4" prefix on the send name matches that code.
                    msg = "4";
                    cip = _cip;
                    // MenuData.db is refilled from the menu (and made when missing) before it is sent,
                    // from the folder SqliteHelper writes it to.
                    IxvaBex.SqliteHelper.MoveBaseInfo();
                    IxvaBex.SqliteHelper.MoveFileVacuum();
                    fileNames = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MenuData.db");
                    safeFileNames = "4MenuData.db";
                    worker.RunWorkerAsync();
                };
                int iTransmitListenerPort = socketManager.CreateServerSocket();
                if (iTransmitListenerPort > 0)
                {
                    
                }

                GetLocalHostAddresses();            

            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        /// <summary>
        /// The client address comes from the last DownMenuInfo request, and a malformed address
        /// makes IPAddress.Parse throw. The receiver port is fixed at 5177. The bool returned by
        /// SocketManager becomes e.Result for the completion handler.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            IPAddress transmitReceiverIPAddress = IPAddress.Parse(cip);
            int iReceiverPort = int.Parse("5177");
            if (msg == "4")
            {
                e.Result = socketManager.SendFile(fileNames, safeFileNames, transmitReceiverIPAddress, iReceiverPort);
            }
            else
            {
                e.Result = socketManager.SendString(msg, transmitReceiverIPAddress, iReceiverPort);
            }
        }

        /// <summary>
        /// If DoWork threw, reading e.Result rethrows that exception here, wrapped in a
        /// TargetInvocationException, before the cast is reached.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool bResult = (bool)e.Result;
            if (bResult)
            {

            }
            else
            {
                
            }
        }

        /// <summary>
        /// Resolves this machine's own host name through DNS. Neither branch acts on the addresses
        /// it returns.
        /// </summary>
        private void GetLocalHostAddresses()
        {
            // Get local host addresses.
            IPAddress[] theLocalHostAddresses = Dns.GetHostAddresses(Dns.GetHostName());

            // Check local host addresses.
            if (theLocalHostAddresses.Length > 0)
            {
                
            }
            else
            {
                

            }
        }

        /// <summary>
        /// Attached to SocketManager.SetState in Touch_Load. Transmit state changes are received
        /// here and not acted on.
        /// </summary>
        public void SetState(TransmitState state)
        {
            
        }

        #endregion

        /// <summary>
        /// Dispatches on the Name of the clicked control, so the sender must be a Button. The queue
        /// dialog under btn2 needs a reachable server and login level 3, and any other level is
        /// sent to registration.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Name == "btn2")
            {
                if (ParamInfo.PING_YN == "0")
                {
                    MessageBox.Show("因服务器无法连接，无法使用此功能！");
                }
                else
                {
                    if (ParamInfo.LOGIN_GUBUM != 3)
                    {
                        MessageBox.Show("因未申请网络认证,不能使用此功能！", "网络认证");
                        new Register().ShowDialog();
                    }
                    else
                    {
                        new Paidui().ShowDialog();
                    }
                }
            }
            else if (((Button)sender).Name == "btn3")
            {
                // An empty number opens TakeAway for manual entry. Caller-ID calls through GetCID
                // pass the incoming number instead.
                new TakeAway("").Show();
            }
            else if (((Button)sender).Name == "btn6")
            {
                new ConsumListS().ShowDialog();
            }
            else if (((Button)sender).Name == "btn9")
            {
                // After end of shift a new login is required. Cancelling that login ends the whole
                // process.
                EndWork frmEndWork = new EndWork();
                if (frmEndWork.ShowDialog() == DialogResult.OK)
                {
                    Login frmLogin = new Login();
                    frmLogin.ShowInTaskbar = false;
                    if (frmLogin.ShowDialog() == DialogResult.OK)
                    {
                    }
                    else
                    {
                        Process.GetCurrentProcess().Kill();
                        Application.ExitThread();
                        Environment.Exit(0);
                        Application.Exit();
                    }
                }
            }
            else if (((Button)sender).Name == "btn10")
            {
                new CardMoneyM().ShowDialog();
            }
            else if (((Button)sender).Name == "btn11")
            {
                new PaotuiList().ShowDialog();
            }
            else if (((Button)sender).Name == "btn12")
            {
                if (pnlSystem.Visible == true)
                {
                    pnlSystem.Visible = false;
                }
                else
                {
                    // The panel fills the form below the top bar, with small margins. For example,
                    // a 1024×768 form gives a 1016×680 panel at (3, 60).
                    pnlSystem.Location = new System.Drawing.Point(3, 60);
                    pnlSystem.Width = this.Width - 8;
                    pnlSystem.Height = this.Height - 88;
                    pnlSystem.Visible = true;
                }
            }
            else if (((Button)sender).Name == "yingxiao")
            {
                new Yingxiao().ShowDialog();
            }
        }
        private void btnCloseSys_Click(object sender, EventArgs e)
        {
            pnlSystem.Visible = false;
        }
        /// <summary>
        /// All eight top buttons are reset to LightSalmon first, so only the clicked one stays
        /// LightCoral. The button order does not follow the group codes: T01 maps to "06" and T06
        /// to "01".
        /// </summary>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            TortaVo.GPSkin.Buttons.GPButton btn = (TortaVo.GPSkin.Buttons.GPButton)sender;
            this.btnT01.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT02.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT03.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT04.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT05.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT06.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT07.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT08.BaseColor = System.Drawing.Color.LightSalmon;
            btn.BaseColor = System.Drawing.Color.LightCoral;
            if (btn.Name == "btnT01")
            {
                this.SetMenuInfo("06");
            }
            else if (btn.Name == "btnT02")
            {
                this.SetMenuInfo("03");
            }
            else if (btn.Name == "btnT03")
            {
                this.SetMenuInfo("04");
            }
            else if (btn.Name == "btnT04")
            {
                this.SetMenuInfo("02");
            }
            else if (btn.Name == "btnT05")
            {
                this.SetMenuInfo("07");
            }
            else if (btn.Name == "btnT06")
            {
                this.SetMenuInfo("01");
            }
            else if (btn.Name == "btnT07")
            {
                this.SetMenuInfo("08");
            }
            else if (btn.Name == "btnT08")
            {
                this.SetMenuInfo("HP");
            }
        }

        /// <summary>
        /// The panel is cleared and rebuilt on every call. "HP" builds fixed help buttons, and any
        /// other flag is used as a MenuTire prefix to list that group's functions.
        /// </summary>
        private void SetMenuInfo(string flag)
        {
            try
            {
                pnlSysMenu.Controls.Clear();
                if (flag == "HP")
                {
                    // The help buttons sit 130 pixels apart from x = 50. Each Tag is the suffix
                    // that ShowHelp appends to the help address, except "gywm", which opens the
                    // About dialog.
                    TortaVo.GPSkin.Buttons.GPButton btn = new TortaVo.GPSkin.Buttons.GPButton();
                    btn.Size = new System.Drawing.Size(110, 60);
                    btn.Text = "硬件说明";
                    btn.BaseColor = System.Drawing.Color.YellowGreen;
                    btn.Location = new System.Drawing.Point(50, 100);
                    btn.Tag = "1002";
                    btn.Click += new System.EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btn);

                    btn = new TortaVo.GPSkin.Buttons.GPButton();
                    btn.Size = new System.Drawing.Size(110, 60);
                    btn.Text = "基本功能说明";
                    btn.BaseColor = System.Drawing.Color.YellowGreen;
                    btn.Location = new System.Drawing.Point(180, 100);
                    btn.Tag = "2001";
                    btn.Click += new System.EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btn);

                    btn = new TortaVo.GPSkin.Buttons.GPButton();
                    btn.Size = new System.Drawing.Size(110, 60);
                    btn.Text = "会员说明";
                    btn.BaseColor = System.Drawing.Color.YellowGreen;
                    btn.Location = new System.Drawing.Point(310, 100);
                    btn.Tag = "3001";
                    btn.Click += new System.EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btn);

                    btn = new TortaVo.GPSkin.Buttons.GPButton();
                    btn.Size = new System.Drawing.Size(110, 60);
                    btn.Text = "库存说明";
                    btn.BaseColor = System.Drawing.Color.YellowGreen;
                    btn.Location = new System.Drawing.Point(440, 100);
                    btn.Tag = "4001";
                    btn.Click += new System.EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btn);

                    btn = new TortaVo.GPSkin.Buttons.GPButton();
                    btn.Size = new System.Drawing.Size(110, 60);
                    btn.Text = "前台说明";
                    btn.BaseColor = System.Drawing.Color.YellowGreen;
                    btn.Location = new System.Drawing.Point(570, 100);
                    btn.Tag = "8001";
                    btn.Click += new System.EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btn);

                    btn = new TortaVo.GPSkin.Buttons.GPButton();
                    btn.Size = new System.Drawing.Size(110, 60);
                    btn.Text = "关于我们";
                    btn.BaseColor = System.Drawing.Color.YellowGreen;
                    btn.Location = new System.Drawing.Point(700, 100);
                    btn.Tag = "gywm";
                    btn.Click += new System.EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btn);
                    System.Windows.Forms.PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();
                    pictureBox1.Image = global::TortaVo.Properties.Resources.haocanyin;
                    pictureBox1.Location = new System.Drawing.Point(300, 200);
                    pictureBox1.Name = "pictureBox1";
                    pictureBox1.Size = new System.Drawing.Size(120, 120);
                    pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    pnlSysMenu.Controls.Add(pictureBox1);

                    System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
                    label3.AutoSize = true;
                    label3.ForeColor = System.Drawing.SystemColors.HotTrack;
                    label3.Location = new System.Drawing.Point(290, 330);
                    label3.Name = "label3";
                    label3.Size = new System.Drawing.Size(173, 12);
                    label3.Text = "扫描上方二维码连接客服";
                    pnlSysMenu.Controls.Add(label3);
                }
                else
                {
                    // Picks active entries whose MenuTire starts with flag, except the code made
                    // of flag followed by "0000", and sorts them by MenuTire.
                    DataTable dtPGM1 = SqlHelper.ExecuteTables("SELECT MenuTire, MenuTitle0 , MenuTitle1, MenuPath, Keys FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 and MenuTire like '" + flag + "%' and MenuTire<>'" + flag + "0000' ORDER BY MenuTire");

                    //取得当前用户的功能权限 
                    DataTable dtUP = SqlHelper.ExecuteTables("SELECT MenuTire FROM TBUserPower WHERE UserID='" + (ParamInfo.USER_ID ?? "").Replace("'", "''") + "' ORDER BY MenuTire");

                    // ii is the row's y position, jj the column within that row, and n the number
                    // of buttons placed so far.
                    int ii = 100;
                    int jj = 0;
                    int n = 0;
                    for (int i = 0; i < dtPGM1.Rows.Count; i++)
                    {
                        // Wrapping is checked before the current row is counted. After six buttons
                        // (n = 6, jj = 6) the next row moves to y = 200 at column 0. If that row
                        // is then skipped, n stays 6 but jj is already 0, so the next row does not
                        // wrap a second time.
                        if ((n % 6) == 0 && n > 0 && jj > 0)
                        {
                            ii = ii + 100;
                            jj = 0;
                        }
                        if (ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2")
                        {
                            // IndexOf > 0 means a match at position 0 of MenuPath does not count.
                            // SYS_TYPE "2" hides these eight paths, and every other type hides
                            // only AllocationM.
                            if (dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("UnitM") > 0 || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("MoreM") > 0
                            || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("GoodsM") > 0 || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("SetMenuM") > 0
                            || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("HotMenuM") > 0 || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("ConsumablesM") > 0
                            || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("RawM") > 0 || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("RingM") > 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("AllocationM") > 0)
                            {
                                continue;
                            }
                        }
                        // Unlike the check in MainC_Load, this comparison is case-sensitive.
                        // Skipped rows are not counted in n.
                        if (ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() == "pos-vendor.example")
                        {
                            if (dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("Guanggao") > 0 || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("JopM") > 0 ||
                                dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("Tuangou") > 0 || dtPGM1.Rows[i]["MenuPath"].ToString().Trim().IndexOf("CouponM") > 0 )                          {
                                continue;
                            }
                            else
                            {
                                n++;
                            } 
                        }
                        else
                        {
                            n++;
                        }
                        TortaVo.GPSkin.Buttons.GPButton btn = new TortaVo.GPSkin.Buttons.GPButton();
                        btn.Text = dtPGM1.Rows[i]["MenuTitle0"].ToString();
                        btn.Size = new System.Drawing.Size(110, 60);
                        btn.BaseColor = System.Drawing.Color.YellowGreen;
                        // Columns are 130 pixels apart from x = 50, so the sixth button in a row
                        // lands at x = 700.
                        btn.Location = new System.Drawing.Point(130 * jj + 50, ii);
                        // The Tag carries a full type name built from the IXVELIN namespace and
                        // MenuPath, for ShowSubForm to use.
                        btn.Tag = "TortaVo.IXVELIN." + dtPGM1.Rows[i]["MenuPath"].ToString().Trim();
                        btn.Click += new System.EventHandler(ShowSubForm);
                        // Functions the user has no TBUserPower row for are still shown but
                        // disabled, which keeps the grid positions the same for every user.
                        if (dtUP.Select("MenuTire='" + dtPGM1.Rows[i]["MenuTire"].ToString() + "'").Length == 0)
                        {
                            btn.Enabled = false;
                        }
                        pnlSysMenu.Controls.Add(btn);
                        jj++;
                    }
                    if (flag == "07")
                    {
                        // The cached picture is reused only when the file exists and SHOP_ID is
                        // neither empty nor one fixed id. Otherwise it is fetched again as Base64
                        // and saved to the same file.
                        if (File.Exists("PRINT_TAGE_XCX.JPG") && ParamInfo.SHOP_ID != "" && ParamInfo.SHOP_ID != "13900000000")
                        {
                        }
                        else
                        {
                            System.Collections.Specialized.NameValueCollection nc = new System.Collections.Specialized.NameValueCollection();
                            nc.Add("var_data", ParamInfo.VPN_ID);
                            string remoteBusTime = new BaseForm().LoadingYun(nc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/XCXQRCodeCreate/0?sid=" + ParamInfo.SHOP_ID);
                            byte[] byRemoteInfo = Convert.FromBase64String(remoteBusTime);
                            using (Stream stream = new MemoryStream(byRemoteInfo, 0, byRemoteInfo.Length))
                            {
                                stream.Write(byRemoteInfo, 0, byRemoteInfo.Length);
                                // The picture is saved to disk inside the using block, while its
                                // source stream is still open. The PictureBox below then loads
                                // from that file.
                                Image im = Image.FromStream(stream, true);
                                im.Save("PRINT_TAGE_XCX.JPG");
                            }
                        }
                        System.Windows.Forms.PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();
                        pictureBox1.Load("PRINT_TAGE_XCX.JPG");
                        pictureBox1.Location = new System.Drawing.Point(320, 30);
                        pictureBox1.Name = "pictureBox1";
                        pictureBox1.Size = new System.Drawing.Size(200, 200);
                        pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        pnlSysMenu.Controls.Add(pictureBox1);

                        System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
                        label3.AutoSize = true;
                        label3.ForeColor = System.Drawing.SystemColors.HotTrack;
                        label3.Location = new System.Drawing.Point(310, 240);
                        label3.Name = "label3";
                        label3.Size = new System.Drawing.Size(173, 12);
                        label3.Font = new System.Drawing.Font("宋体", 22);
                        label3.Text = "本店免费小程序";
                        pnlSysMenu.Controls.Add(label3);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while building the panel, whether a database error, a failed
                // download or bad Base64, is shown in a Stop message box. The controls added
                // before the failure stay in the panel.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// "gywm" opens the About dialog. Any other Tag is appended to the server's help path and
        /// opened in the default browser, so "2001" ends the address with "/Haocanyin/View2001".
        /// </summary>
        private void ShowHelp(object sender, System.EventArgs e)
        {
            TortaVo.GPSkin.Buttons.GPButton btn = (TortaVo.GPSkin.Buttons.GPButton)sender;
            if (btn.Tag.ToString() == "gywm")
            {
                TortaVo.IXVELIN.Systems.frmAbout frm = new TortaVo.IXVELIN.Systems.frmAbout();
                frm.ShowDialog();
            }
            else
            {
                System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Haocanyin/View" + btn.Tag.ToString());              
            }
        }
    }
}
