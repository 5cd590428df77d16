/*
 * Keeps the form's link to the cloud server going and applies the server's login reply. When the
 * TCP client reports a disconnect, the handler moves to the UI thread. There it either calls
 * WebLogin at once, if the machine reports a network connection, or starts a background thread
 * that keeps checking until it does. onLogin turns the Auth reply into ParamInfo values, status
 * text and a LOGIN_GUBUM code, and shows the Login dialog unless the reply's ShowType is
 * ExitOpenFrm. On OK it calls succeedLogin, which resets touch state, may restart the IxvaBex
 * helper, loads menus and devices and may open an ad form on a second screen. Outgoing messages
 * reach the TCP client only while it exists, is not disposed and is connected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Media;
using System.ServiceProcess;
using System.Configuration;
using System.Threading;
using System.IO.Ports;
using System.Timers;


using TortaVo.GPSkin;
using TortaVo.GPSkin.Forms;

using TortaVo.Common.Function;

using GPCY_Library;
using GPCY_Library.Forms;
using GPCY_Library.Message;   
using GPCY_Library.Lprn;
using GPCY_Library.Private;
using GPCY_Library.Serial;
using GPCY_Library.Net.TCP;
using GPCY_Library.Organization;

using GPCY_Library.Protocol;

using GPCY_Library.Client;

using GPCY_Library.Protocol.Net;
using GPCY_Library.Net;
using GPCY_Library.Client.XmlElements;



using GPCY_Library.Enmu;
using GPCY_Library.Client.XmlElements.ChangeInfo;   

using System.Net.Sockets;
using System.Drawing.Printing;



namespace TortaVo.OBRILIO
{
    public partial class Main : SkinForm
    {
        /// <summary>
        /// This may be raised off the UI thread, so BeginInvoke queues Disonnected on the form's
        /// thread and returns without waiting for it.
        /// </summary>
        private void tcpClient_Disonnected(object sender, EventArgs e)
        {
            LogHelper1.WriteLine("因网络掉线");
            DisonnectedDelegate eventer = new DisonnectedDelegate(Disonnected);
            this.BeginInvoke(eventer);
        }

        /// <summary>
        /// PING_YN records the connectivity check, "1" when a connection is reported and "0" when
        /// not. WebLogin is passed ExitOpenFrm, so the onLogin run that follows does not reopen the
        /// Login dialog for the reconnect.
        /// </summary>
        private void Disonnected()
        {
            lbMsg.Text = "因网络掉线，不能与云端服务器正常通讯！";
            if (InternetGetConnectedState(out pi, 0) == true)//如果可以连接网络
            {
                ParamInfo.PING_YN = "1";
                WebLogin(ShowType.ExitOpenFrm);
            }
            else
            {
                ParamInfo.PING_YN = "0";
                // The checks run on a separate thread, so the UI stays responsive while the
                // network is down.
                Thread t1 = new Thread(GetHostNameByIp);//将函数名转换为线程名
                t1.Start();
            }
        }


        /// <summary>
        /// Loops until InternetGetConnectedState returns true, then sets PING_YN to "1", runs
        /// WebLogin on the UI thread through Invoke and leaves the loop. An exception is shown in a
        /// message box and also ends the loop, so no further checks happen after it.
        /// </summary>
        public void GetHostNameByIp()
        {
            while (true)
            {
                try
                {
                    if (InternetGetConnectedState(out pi, 0) == true)//如果可以连接网络
                    {
                        ParamInfo.PING_YN = "1";
                        // WebLogin runs on the UI thread through Invoke.
                        this.Invoke((MethodInvoker)delegate { WebLogin(ShowType.ExitOpenFrm); });
                        break;
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show("系统发生异常(GetHostNameByIp)" + exc.Message);
                    break;
                }
            }
        }

        /// <summary>
        /// Stores the reply in MyAuth before any branch runs, because the branches read UserID,
        /// Meituan, Eleme and ShowType from MyAuth rather than from auth.
        /// </summary>
        private void onLogin(Auth auth)
        {
            this.MyAuth = auth;

            this.LoginTimeCount = 0;

            timerLogin1.Enabled = false;

            ParamInfo.WEIXIN_PAY = auth.WxPay;
            ParamInfo.ALI_PAY = auth.AliPay;

            // This branch is checked first, so Status "9" wins over every other type. SYS_DATE
            // becomes 2000-01-01, and that value is what gf.setSysImage receives at the end.
            // LOGIN_GUBUM is left unchanged here.
            if (auth.type == type.Login_NoEffective || auth.Status == "9")
            {
                ParamInfo.SYS_DATE = "2000-01-01";
                lbMsg.Text = "因未申请网络认证，不能享受网络服务功能！";
                if (MyAuth.ShowType != ShowType.ExitOpenFrm)
                {
                    Login loginForm = new Login();
                    if (loginForm.ShowDialog() == DialogResult.OK)
                    {
                        this.Visible = true;
                        this.succeedLogin();
                    }
                }
                this.linkLabel1.Text = "申请认证";
            }
            else
            {
                // Status "0" is tested before auth.type, so an expired status takes this branch
                // whatever the type is. LOGIN_GUBUM 0 becomes 2, and any other value becomes 4.
                // For example, a 3 left by an earlier valid login turns into 4.
                if (auth.Status == "0")//已过期
                {
                    ParamInfo.SYS_DATE = auth.version;
                    ParamInfo.SHOP_ID = this.MyAuth.UserID.ToUpper();
                    this.linkLabel1.Text = "申请认证";
                    lbMsg.Text = "网络认证已过期，请及时续费！";
                    if (ParamInfo.LOGIN_GUBUM == 0)
                    {
                        ParamInfo.LOGIN_GUBUM = 2;
                    }
                    else
                    {
                        ParamInfo.LOGIN_GUBUM = 4;
                    }

                    if (MyAuth.ShowType != ShowType.ExitOpenFrm)
                    {
                        Login loginForm = new Login();
                        if (loginForm.ShowDialog() == DialogResult.OK)
                        {
                            this.Visible = true;
                            this.succeedLogin();
                        }
                    }
                }
                else if (auth.type == type.Login_GuoQi)
                {
                    ParamInfo.SYS_DATE = auth.version;
                    ParamInfo.SHOP_ID = this.MyAuth.UserID.ToUpper();
                    this.linkLabel1.Text = "申请认证";
                    lbMsg.Text = "网络认证已过期，请及时续费！";
                    if (ParamInfo.LOGIN_GUBUM == 0)
                    {
                        ParamInfo.LOGIN_GUBUM = 2;
                    }
                    else
                    {
                        ParamInfo.LOGIN_GUBUM = 4;
                    }

                    if (MyAuth.ShowType != ShowType.ExitOpenFrm)
                    {
                        Login loginForm = new Login();
                        if (loginForm.ShowDialog() == DialogResult.OK)
                        {
                            this.Visible = true;
                            this.succeedLogin();
                        }
                    }
                }
                else//在有效期内
                {
                    // Both the Login_OK and Login_SHARE branches copy the platform keys and make
                    // sure the file-transfer endpoint is set.
                    if (auth.type == type.Login_OK)//正常
                    {
                        ParamInfo.SYS_DATE = auth.version;
                        lbMsg.Text = "网络认证" + auth.version + "到期，请及时续费！";
                        ParamInfo.LOGIN_GUBUM = 3;
                        ParamInfo.SHOP_ID = this.MyAuth.UserID.ToUpper();
                        ParamInfo.YINGYE = this.MyAuth.isYingye;
                        ParamInfo.CHAIN_MEM = this.MyAuth.isMember;
                        // Meituan must hold at least five parts separated by '≌', and Eleme at
                        // least three, or the indexing throws IndexOutOfRangeException. For
                        // example, "a≌b≌c≌d≌e" gives ID "a", KEY "b", WAIMAI "c", TUANGOU "d" and
                        // SHANHUI "e".
                        ParamInfo.MEITUAN_ID = this.MyAuth.Meituan.Split('≌')[0];
                        ParamInfo.MEITUAN_KEY = this.MyAuth.Meituan.Split('≌')[1];
                        ParamInfo.MEITUAN_WAIMAI = this.MyAuth.Meituan.Split('≌')[2];
                        ParamInfo.MEITUAN_TUANGOU = this.MyAuth.Meituan.Split('≌')[3];
                        ParamInfo.MEITUAN_SHANHUI = this.MyAuth.Meituan.Split('≌')[4];
                        ParamInfo.ELEME_KEY = this.MyAuth.Eleme.Split('≌')[0];
                        ParamInfo.ELEME_SECRET = this.MyAuth.Eleme.Split('≌')[1];
                        ParamInfo.ELEME_TOKEN = this.MyAuth.Eleme.Split('≌')[2];
                        // Resolves the MSW_IP setting and pairs its first address with the
                        // APP_PORT setting. This branch always resolves again, while the
                        // Login_SHARE branch resolves only when the endpoint is still null. A
                        // failed lookup or a missing setting throws out of onLogin.
                        System.Net.IPHostEntry ipHostEntry = System.Net.Dns.GetHostByName(System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString());
                        System.Net.IPAddress addr = ipHostEntry.AddressList[0];

                        Global.FileTransmitServerEP = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(addr.ToString()), Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings.Get("APP_PORT")));
                        if (MyAuth.ShowType != ShowType.ExitOpenFrm)
                        {
                            Login loginForm = new Login();
                            if (loginForm.ShowDialog() == DialogResult.OK)
                            {
                                this.Visible = true;
                                this.succeedLogin();
                            }
                        }
                        this.linkLabel1.Text = "申请认证";
                    }
                    else if (auth.type == type.Login_SHARE)//分享
                    {
                        ParamInfo.SYS_DATE = auth.version;
                        ParamInfo.SHOP_ID = this.MyAuth.UserID.ToUpper();
                        ParamInfo.YINGYE = this.MyAuth.isYingye;
                        ParamInfo.CHAIN_MEM = this.MyAuth.isMember;
                        ParamInfo.MEITUAN_ID = this.MyAuth.Meituan.Split('≌')[0];
                        ParamInfo.MEITUAN_KEY = this.MyAuth.Meituan.Split('≌')[1];
                        ParamInfo.MEITUAN_WAIMAI = this.MyAuth.Meituan.Split('≌')[2];
                        ParamInfo.MEITUAN_TUANGOU = this.MyAuth.Meituan.Split('≌')[3];
                        ParamInfo.MEITUAN_SHANHUI = this.MyAuth.Meituan.Split('≌')[4];
                        ParamInfo.ELEME_KEY = this.MyAuth.Eleme.Split('≌')[0];
                        ParamInfo.ELEME_SECRET = this.MyAuth.Eleme.Split('≌')[1];
                        ParamInfo.ELEME_TOKEN = this.MyAuth.Eleme.Split('≌')[2];

                        if (Global.FileTransmitServerEP == null)
                        {
                            System.Net.IPHostEntry ipHostEntry = System.Net.Dns.GetHostByName(System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString());
                            System.Net.IPAddress addr = ipHostEntry.AddressList[0];

                            Global.FileTransmitServerEP = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(addr.ToString()), Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings.Get("APP_PORT")));
                        }

                        // The status text is cleared. LOGIN_GUBUM becomes 3 only when Status is
                        // "1"; otherwise it keeps its earlier value.
                        lbMsg.Text = "";
                        if (auth.Status == "1")
                        {
                            ParamInfo.LOGIN_GUBUM = 3;
                        }
                        if (MyAuth.ShowType != ShowType.ExitOpenFrm)
                        {
                            Login loginForm = new Login();
                            if (loginForm.ShowDialog() == DialogResult.OK)
                            {
                                this.Visible = true;
                                this.succeedLogin();
                            }
                        }
                        // The link is hidden here, where the Login_OK branch changes its text
                        // instead.
                        this.linkLabel1.Visible = false;
                    }
                    else if (auth.type == type.Login_LoginOTH)
                    {
                        // The timer is stopped before the blocking message box, so no further
                        // login ticks run while the user reads it. Environment.Exit then ends the
                        // process with code 0.
                        this.timerLogin1.Enabled = false;
                        MessageBox.Show("您家的餐饮系统在别处登录，系统已强迫您退出本系统！");
                        try
                        {
                            Environment.Exit(0);
                        }
                        catch (Exception e)
                        {
                            string aaa = e.Message;
                        }
                    }
                }
            }
            // worker1 starts only for codes 2, 3 or 4. The not-effective branch does not change
            // LOGIN_GUBUM, so a code left from an earlier reply still starts it.
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                this.worker1.RunWorkerAsync();
            }
            // Runs after every branch with whatever SYS_DATE was set, including the 2000-01-01
            // value.
            gf.setSysImage(ParamInfo.SYS_DATE);
        }        

        /// <summary>
        /// Called once the Login dialog returns OK. It resets the input state, starts the helper,
        /// loads the UI and opens devices, in that order.
        /// </summary>
        public void succeedLogin()
        {
            try
            {
                // Clears the input fields kept between touch events so the new session starts from
                // empty.
                this.state = 0;
                this.strCom = "";
                this.strIdx = 0;
                this.touchInfo = new TortaVo.Common.Function.TouchInfo();
                this.m = 0;
                components = null;

                // Every running IxvaBex process is killed before a new one is started, so only
                // one helper runs. The helper receives LOGIN_GUBUM as its only argument.
                if (ParamInfo.ISUSEPOS == "1")//如果启用快速通道
                {
                    string ProcessName = "IxvaBex";
                    System.Diagnostics.Process[] myProcesses = System.Diagnostics.Process.GetProcesses();
                    foreach (System.Diagnostics.Process myProcess in myProcesses)
                    {
                        if (ProcessName == myProcess.ProcessName)
                        {
                            myProcess.Kill();//是进程名就KIll掉
                        }
                    }

                    // The helper is started from the application folder and gets LOGIN_GUBUM as
                    // its only argument. For example, after a valid login it receives "3".
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                    {
                        FileName = System.IO.Path.Combine(Application.StartupPath, "IxvaBex.exe"),
                        Arguments = ParamInfo.LOGIN_GUBUM.ToString(),
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal
                    });
                }
                // Touch_Load runs after the helper start and before GetUserInfo and
                // SetMenuInfo("06").
                Touch_Load();

                Control.CheckForIllegalCrossThreadCalls = false;

                CIDinfo = "";

                timer1.Enabled = true;

                DoubleBuffered = true;

                // strIdx is 1 while setup runs and is set back to 0 at the end. If any step
                // throws, the catch does not reset it, so it stays 1.
                strIdx = 1;

                GetUserInfo();

                SetMenuInfo("06");
                // The device is opened before beginGetCID, which starts reading CID after CIDinfo
                // was cleared above.
                TortaVo.Common.Function.declareJD.OpenDevice();
                beginGetCID();
                // The ad form opens only when ISUSETOUCH and KEXIAN are both "1" and more than one
                // screen is attached.
                if (ParamInfo.ISUSETOUCH == "1" && ParamInfo.KEXIAN == "1")
                {
                    //如果有两个屏幕，则把广告显示在第二个屏幕
                    System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
                    if (screens.Length > 1)
                    {
                        // If the second screen sits at X 0, the ad goes on screens[0], otherwise
                        // on screens[1]. The Left and Top values are then overwritten by Location,
                        // so the form ends up at the chosen screen's top-left corner and is
                        // maximized there.
                        if (screens[1].Bounds.Location.X == 0)
                        {
                            TortaVo.IXVELIN.Systems.AD frmAD = new TortaVo.IXVELIN.Systems.AD();
                            frmAD.FormBorderStyle = FormBorderStyle.None;
                            frmAD.Left = screens[0].Bounds.Width;
                            frmAD.Top = screens[0].Bounds.Height;
                            frmAD.StartPosition = FormStartPosition.Manual;
                            frmAD.Location = screens[0].Bounds.Location;
                            System.Drawing.Point p = new Point(screens[0].Bounds.Location.X, screens[0].Bounds.Location.Y);
                            frmAD.Location = p;
                            frmAD.WindowState = FormWindowState.Maximized;
                            frmAD.Show();
                        }
                        else
                        {
                            TortaVo.IXVELIN.Systems.AD frmAD = new TortaVo.IXVELIN.Systems.AD();
                            frmAD.FormBorderStyle = FormBorderStyle.None;
                            frmAD.Left = screens[1].Bounds.Width;
                            frmAD.Top = screens[1].Bounds.Height;
                            frmAD.StartPosition = FormStartPosition.Manual;
                            frmAD.Location = screens[1].Bounds.Location;
                            System.Drawing.Point p = new Point(screens[1].Bounds.Location.X, screens[1].Bounds.Location.Y);
                            frmAD.Location = p;
                            frmAD.WindowState = FormWindowState.Maximized;
                            frmAD.Show();
                        }
                    }
                }
                strIdx = 0;

            }
            catch (Exception e)
            {
                // Any exception stops the remaining setup steps and is shown only as its message
                // text.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 发送消息到服务器
        /// </summary>
        /// <param name="e"></param>
        public void SendMessageToServer(GPCY_Library.Protocol.Element e)
        {
            // Stamps the sender with MyAuth.UserID before writing, so MyAuth must already be set
            // by onLogin. The element is dropped without notice when the client is null, disposed
            // or not connected.
            e.from = this.MyAuth.UserID;
            if (this.tcpClient != null && !this.tcpClient .IsDisposed && this.tcpClient.IsConnected)
                this.tcpClient.Write(e);
        }

        /// <summary>
        /// Turns the object into an XML message with Factory.CreateXMLMsg before writing. Unlike
        /// the Element overload, it does not set a sender.
        /// </summary>
        public void SendMessageToServer(object e)
        {
            if (this.tcpClient != null && !this.tcpClient .IsDisposed && this.tcpClient.IsConnected)
                this.tcpClient.Write(GPCY_Library.Protocol.Factory.CreateXMLMsg(e));
        }

        public void Close(bool IsCloseCon)
        {
        }

        /// <summary>
        /// 更新用户资料
        /// </summary>
        public void UpdateUser(UserVcard card)
        {
            // Marks the card as a VCardUpdate. The cast to object picks the overload that
            // serializes through CreateXMLMsg.
            card.type = type.VCardUpdate;
            SendMessageToServer((object)card);
        }
    }
}
