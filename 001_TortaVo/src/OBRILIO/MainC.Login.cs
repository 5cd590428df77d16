/*
 * Handles a server authorization reply for the main form and then sets the form up for work.
 * onLogin picks a branch from the reply's type and status. The branch fills ParamInfo globals such
 * as the system date, the shop id, the mode value LOGIN_GUBUM and the Meituan and Eleme fields,
 * and sets the status label and link. Unless ShowType is NoLoginMode, it then shows a Login
 * dialog, and an OK result makes the form visible and calls succeedLogin. After the branch,
 * LOGIN_GUBUM values 2, 3 and 4 allow HTTP POSTs to the MSW_IP host, a once-a-day SMS step and
 * worker1. The closing methods send protocol messages over the shared tcpClient only while it is
 * connected.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GPCY_Library.Protocol;
using GPCY_Library.Organization;
using System.Net.Sockets;
using System.Net;
using System.Collections.Specialized;
using TortaVo.Common.Function;


namespace TortaVo.OBRILIO
{
    public partial class MainC : TortaVo.GPSkin.Forms.SkinForm
    {
        /// <summary>
        /// The order of the checks matters. MWCHECK or Status "9" is tested first, and then Status
        /// "0" for any type, so a STOPCOD reply with Status "0" takes the second branch; its body
        /// is the same as the STOPCOD one. A reply that matches no branch leaves LOGIN_GUBUM and
        /// the other ParamInfo values as they were, but still reaches the shared steps at the end.
        /// </summary>
        private void onLogin(Auth auth)
        {
            // MyAuth is kept because SendMessageToServer later stamps outgoing elements with its
            // UserID. timerLogin1 is stopped before any branch runs, so a reply of any type stops
            // it.
            MyAuth = auth;
            LoginTimeCount = 0;
            timerLogin1.Enabled = false;
            ParamInfo.WEIXIN_PAY = auth.WxPay;
            ParamInfo.ALI_PAY = auth.AliPay;
            // This branch sets no SHOP_ID and leaves LOGIN_GUBUM untouched. The HTTP steps below
            // therefore run only if LOGIN_GUBUM already held 2, 3 or 4.
            if (auth.type == type.MWCHECK || auth.Status == "9")
            {
                // SYS_DATE is handed to gf.setSysImage at the end of the method, so each branch's
                // date choice shows up there.
                ParamInfo.SYS_DATE = "2000-01-01";
                label5.Text = "因未申请网络认证，不能享受网络服务功能！";
                if (MyAuth.ShowType != GPCY_Library.Enmu.ShowType.NoLoginMode)
                {
                    Login frmLogin = new Login();
                    if (frmLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Visible = true;
                        succeedLogin();
                    }
                }
                linkLabel1.Text = "申请认证";

            }
            else if (auth.Status == "0")
            {
                ParamInfo.SYS_DATE = auth.version;
                ParamInfo.SHOP_ID = MyAuth.UserID.ToUpper();
                linkLabel1.Text = "申请认证";
                label5.Text = "网络认证已过期，请及时续费！";
                // LOGIN_GUBUM 0 becomes 2, and any other value becomes 4. For example, 0 gives 2,
                // while 3 left by an earlier reply gives 4.
                if (ParamInfo.LOGIN_GUBUM == 0)
                {
                    ParamInfo.LOGIN_GUBUM = 2;
                }
                else
                {
                    ParamInfo.LOGIN_GUBUM = 4;
                }
                if (MyAuth.ShowType != GPCY_Library.Enmu.ShowType.NoLoginMode)
                {
                    Login frmLogin = new Login();
                    if (frmLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Visible = true;
                        succeedLogin();
                    }
                }
            }
            else if (auth.type == type.STOPCOD)
            {
                ParamInfo.SYS_DATE = auth.version;
                ParamInfo.SHOP_ID = MyAuth.UserID.ToUpper();
                linkLabel1.Text = "申请认证";
                label5.Text = "网络认证已过期，请及时续费！";
                if (ParamInfo.LOGIN_GUBUM == 0)
                {
                    ParamInfo.LOGIN_GUBUM = 2;
                }
                else
                {
                    ParamInfo.LOGIN_GUBUM = 4;
                }
                if (MyAuth.ShowType != GPCY_Library.Enmu.ShowType.NoLoginMode)
                {
                    Login frmLogin = new Login();
                    if (frmLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Visible = true;
                        succeedLogin();
                    }
                }
            }
            else if (auth.type == type.MWCHECK_DAY)
            {
                // The branch sets LOGIN_GUBUM to 3 whatever its earlier value, and label5 shows
                // the expiry date taken from auth.version.
                ParamInfo.SYS_DATE = auth.version;
                label5.Text = "网络认证" + auth.version + "到期，请及时续费！";
                ParamInfo.LOGIN_GUBUM = 3;
                ParamInfo.SHOP_ID = MyAuth.UserID.ToUpper();
                ParamInfo.YINGYE = MyAuth.isYingye;
                ParamInfo.CHAIN_MEM = MyAuth.isMember;
                // Meituan must hold at least five '≌'-separated fields and Eleme at least three,
                // or the indexing throws out of onLogin. Each Split parses the whole string again.
                ParamInfo.MEITUAN_ID = MyAuth.Meituan.Split('≌')[0];
                ParamInfo.MEITUAN_KEY = MyAuth.Meituan.Split('≌')[1];
                ParamInfo.MEITUAN_WAIMAI = MyAuth.Meituan.Split('≌')[2];
                ParamInfo.MEITUAN_TUANGOU = MyAuth.Meituan.Split('≌')[3];
                ParamInfo.MEITUAN_SHANHUI = MyAuth.Meituan.Split('≌')[4];
                ParamInfo.ELEME_KEY = MyAuth.Eleme.Split('≌')[0];
                ParamInfo.ELEME_SECRET = MyAuth.Eleme.Split('≌')[1];
                ParamInfo.ELEME_TOKEN = MyAuth.Eleme.Split('≌')[2];
                // The MSW_IP setting is resolved through DNS, and the first address, combined with
                // the APP_PORT setting, becomes Global.FileTransmitServerEP. This branch rebuilds
                // the endpoint on every call, unlike the MWCHECK_NOOVER branch.
                IPHostEntry ipHost = Dns.GetHostByName(ConfigurationSettings.AppSettings.Get("MSW_IP").ToString());
                IPAddress ipAddr = ipHost.AddressList[0];
                Global.FileTransmitServerEP = new IPEndPoint(IPAddress.Parse(ipAddr.ToString()), Convert.ToInt32(ConfigurationSettings.AppSettings.Get("APP_PORT")));

                if (MyAuth.ShowType != GPCY_Library.Enmu.ShowType.NoLoginMode)
                {
                    Login frmLogin = new Login();
                    if (frmLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Visible = true;
                        succeedLogin();
                    }
                }
                linkLabel1.Text = "申请认证";
            }
            else if (auth.type == type.MWCHECK_NOOVER)
            {
                ParamInfo.SYS_DATE = auth.version;
                ParamInfo.SHOP_ID = MyAuth.UserID.ToUpper();
                ParamInfo.YINGYE = MyAuth.isYingye;
                ParamInfo.CHAIN_MEM = MyAuth.isMember;
                ParamInfo.MEITUAN_ID = MyAuth.Meituan.Split('≌')[0];
                ParamInfo.MEITUAN_KEY = MyAuth.Meituan.Split('≌')[1];
                ParamInfo.MEITUAN_WAIMAI = MyAuth.Meituan.Split('≌')[2];
                ParamInfo.MEITUAN_TUANGOU = MyAuth.Meituan.Split('≌')[3];
                ParamInfo.MEITUAN_SHANHUI = MyAuth.Meituan.Split('≌')[4];
                ParamInfo.ELEME_KEY = MyAuth.Eleme.Split('≌')[0];
                ParamInfo.ELEME_SECRET = MyAuth.Eleme.Split('≌')[1];
                ParamInfo.ELEME_TOKEN = MyAuth.Eleme.Split('≌')[2];

                //获取IP
                if (Global.FileTransmitServerEP == null)
                {
                    // This lookup runs only while the endpoint is null, so an endpoint set by an
                    // earlier reply is kept as it is.
                    IPHostEntry ipHost = Dns.GetHostByName(ConfigurationSettings.AppSettings.Get("MSW_IP").ToString());
                    IPAddress ipAddr = ipHost.AddressList[0];
                    Global.FileTransmitServerEP = new IPEndPoint(IPAddress.Parse(ipAddr.ToString()), Convert.ToInt32(ConfigurationSettings.AppSettings.Get("APP_PORT")));
                }

                label5.Text = "";
                // LOGIN_GUBUM becomes 3 only for Status "1". Any other status keeps whatever value
                // was there before.
                if (auth.Status == "1")
                {
                    ParamInfo.LOGIN_GUBUM = 3;
                }

                if (MyAuth.ShowType != GPCY_Library.Enmu.ShowType.NoLoginMode)
                {
                    Login frmLogin = new Login();
                    if (frmLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Visible = true;
                        succeedLogin();
                    }
                }

                // This is the only branch that hides the link; the others change its text instead.
                linkLabel1.Visible = false;
            }
            else if (auth.type == type.Close_ConnectOk)
            {
                timerLogin1.Enabled = false;
                MessageBox.Show("您家的餐饮系统在别处登录，系统已强迫您退出本系统！");
                try
                {
                    // Exit(0) ends the process, so none of the steps after the branches run for
                    // this reply type.
                    System.Environment.Exit(0);
                }
                catch (Exception ex)
                {
                    string str = ex.Message;
                }
            }

            // The same three LOGIN_GUBUM values also gate the daily SMS step and worker1 further
            // down.
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                nvc.Add("shopId", ParamInfo.SHOP_ID);
                try
                {
                    // The form field shopId is posted, and the reply is split on '|'. Its first
                    // field goes to WEIXIN_TYPE and its second to HAOCANYIN_NIANFEI. A failure
                    // shows a message box and leaves both values as they were.
                    byte[] rets = wc.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetShopYunInfo/0", "POST", nvc);
                    string strBack = System.Text.Encoding.UTF8.GetString(rets);
                    ParamInfo.WEIXIN_TYPE = strBack.Split('|')[0];
                    ParamInfo.HAOCANYIN_NIANFEI = strBack.Split('|')[1];
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // The ServerIP column of TBSystemConfig holds a yyyyMMdd stamp. When
            // ParamInfo.SERVER_IP differs from today, the column is overwritten with today's date
            // before any SMS work, and the SMS part also needs CHAIN_MEM to be true. For example,
            // on 2 March the stamp becomes "20xx0302".
            if (ParamInfo.SERVER_IP != DateTime.Now.ToString("yyyyMMdd"))
            {
                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery("update TBSystemConfig set ServerIP='" + DateTime.Now.ToString("yyyyMMdd") + "'");
                if ((ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4) && ParamInfo.CHAIN_MEM == true)
                {
                    // rettmp starts at "0", so a failed count request is handled the same way as a
                    // server reply of "0".
                    string rettmp = "0";
                    System.Net.WebClient wc = new System.Net.WebClient();
                    wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                    nvc.Add("shopID", ParamInfo.VPN_ID);
                    try
                    {
                        byte[] rets = wc.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetSMSCount/0", "POST", nvc);
                        rettmp = System.Text.Encoding.UTF8.GetString(rets);
                    }
                    catch (Exception ex)
                    {
                        string str = ex.Message;
                    }
                    // A reply of "0" shows the SMSTishi dialog, but only when at least one member
                    // type has SMSYN=1. Any other reply, even a non-numeric one, leads to sending
                    // birthday texts.
                    if (rettmp == "0")
                    {
                        if (Convert.ToInt32(TortaVo.Common.Function.SqlHelper.ExecuteScalar("select count(*) from TBMenberType where SMSYN=1")) > 0)
                        {
                            SMSTishi frm = new SMSTishi();
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        // The LIKE pattern matches birthdays that end in today's month and day.
                        // For example, on 5 March it is '%-03-05', which matches "1990-03-05".
                        // Only members whose type has SMSYN=1 are included.
                        System.Data.DataTable tabletmp = TortaVo.Common.Function.SqlHelper.ExecuteTables(@"select * from TBMenberInfo where Birthday like '%-" + DateTime.Now.ToString("MM-dd") + "' and MenberTypeID in (select MenberTypeID from TBMenberType where SMSYN=1)");
                        for (int i = 0; i < tabletmp.Rows.Count; i++)
                        {
                            // Only phone numbers exactly 11 characters long after trimming get a
                            // text. A failed send here is caught, so the loop goes on to the
                            // next member.
                            if (tabletmp.Rows[i]["phone"].ToString().Trim().Length == 11)
                            {
                                wc = new System.Net.WebClient();
                                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                                nvc = new System.Collections.Specialized.NameValueCollection();
                                nvc.Add("shopID", ParamInfo.VPN_ID);

                                nvc.Add("tel", tabletmp.Rows[i]["phone"].ToString().Trim());
                                // The text is built from the member's MenberName0 value and
                                // SHOP_NM, then ends with the SITE_NM app setting inside 【】.
                                string str = "亲爱的" + tabletmp.Rows[i]["MenberName0"].ToString() + "会员，在这专属您的美好日子里，" + ParamInfo.SHOP_NM + "祝福您生日快乐！";
                                str = str + "【" + ConfigurationManager.AppSettings["SITE_NM"].ToString() + "】";

                                nvc.Add("con", str);
                                try
                                {
                                    byte[] rets = wc.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SendYudingSMS/0", "POST", nvc);
                                    // rettmp is overwritten by each send, but nothing after the
                                    // loop reads it.
                                    rettmp = System.Text.Encoding.UTF8.GetString(rets);
                                }
                                catch (Exception ex)
                                {
                                    string err = ex.Message;
                                }
                            }
                        }
                    }

                }
            }


            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                // worker1 is started once for each qualifying onLogin call. RunWorkerAsync throws
                // if the worker is still busy from an earlier start.
                worker1.RunWorkerAsync();
            }

            // This step runs for every reply type except Close_ConnectOk, and it uses whichever
            // SYS_DATE the branch left behind.
            gf.setSysImage(ParamInfo.SYS_DATE);

        }

        /// <summary>
        /// The whole body sits inside one try block. An exception at any step shows its message and
        /// skips everything after it; for example, a failing device open leaves the discount and
        /// service combo boxes unbound.
        /// </summary>
        public void succeedLogin()
        {
            try
            {
                // state, strCom and m are reset before setup, so each successful login starts from
                // the same values. strCom is then reused below to hold the discount query.
                state = 0;
                strCom = "";
                m = 0;

                this.components = null;


                // ISUSEPOS "1" kills every running IxvaBex process before starting a new one with
                // LOGIN_GUBUM as its only argument, so only one copy runs; "2" loads the touch
                // layout instead.
                if (ParamInfo.ISUSEPOS == "1")
                {
                    string proName = "IxvaBex";
                    System.Diagnostics.Process[] pro1 = System.Diagnostics.Process.GetProcesses();
                    foreach (System.Diagnostics.Process kp1 in pro1)
                    {
                        if (proName == kp1.ProcessName)
                        {
                            kp1.Kill();
                        }
                    }


                    System.Diagnostics.ProcessStartInfo sinfo = new System.Diagnostics.ProcessStartInfo();
                    sinfo.FileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "IxvaBex.exe");
                    // The helper process gets the current LOGIN_GUBUM value as its only
                    // command-line argument.
                    sinfo.Arguments = ParamInfo.LOGIN_GUBUM.ToString();
                    sinfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

                    System.Diagnostics.Process.Start(sinfo);
                }
                else if (ParamInfo.ISUSEPOS == "2")
                {
                    Touch_Load();
                }


                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                CIDinfo = "";
                // CIDinfo is cleared just before timer1 starts, so the timer begins with an empty
                // value.
                timer1.Enabled = true;


                DoubleBuffered = true;

                lbUser2.Text = ParamInfo.USER_NAME;
                SetMenuInfo("06");

                //初始化一卡通
                TortaVo.Common.Function.declareJD.OpenDevice();//打开设备
                // The card device is opened first, and beginGetCID is called right after it.
                beginGetCID();

                //提供给副屏用户
                if (ParamInfo.ISUSETOUCH == "1" && ParamInfo.KEXIAN=="1")
                {
                    System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
                    if (screens.Length > 1)
                    {
                        if (screens[1].Bounds.Location.X == 0)
                        {
                            TortaVo.IXVELIN.Systems.AD f = new TortaVo.IXVELIN.Systems.AD();

                            f.FormBorderStyle = FormBorderStyle.None;
                            f.Left = screens[0].Bounds.Width;
                            f.Top = screens[0].Bounds.Height;
                            f.StartPosition = FormStartPosition.Manual;
                            f.Location = screens[0].Bounds.Location;

                            Point pointFirst = new Point(screens[0].Bounds.Location.X, screens[0].Bounds.Location.Y);
                            f.Location = pointFirst;

                            f.WindowState = FormWindowState.Maximized;
                            f.Show();
                        }
                        else
                        {
                            TortaVo.IXVELIN.Systems.AD f = new TortaVo.IXVELIN.Systems.AD();

                            f.FormBorderStyle = FormBorderStyle.None;
                            f.Left = screens[1].Bounds.Width;
                            f.Top = screens[1].Bounds.Height;
                            f.StartPosition = FormStartPosition.Manual;
                            f.Location = screens[1].Bounds.Location;

                            Point pointFirst = new Point(screens[1].Bounds.Location.X, screens[1].Bounds.Location.Y);
                            f.Location = pointFirst;

                            f.WindowState = FormWindowState.Maximized;
                            f.Show();
                        }
                    }
                }

                // LANGUAGE_FLAG is appended to the column name to pick a language column, which is
                // aliased back to DiscountName. For example, a flag of "0" reads DiscountName0.
                // Only rows with UseYn=0 are loaded.
                strCom = "SELECT DiscountID," +
                        "DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName," +
                        "DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday," +
                        "Sunday,StrDate,EndDate,IsDefault " +
                        "FROM TBDiscountType WHERE UseYn=0";
                DataTable tabletmp = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);

                // Two rows are added that are not in the table: ID "0" at the top and ID "10" at
                // the bottom. Both have IsDefault "0", so neither is ever picked as the default by
                // the filter below.
                DataRow newRow = tabletmp.NewRow();
                newRow["DiscountID"] = "0";
                newRow["DiscountName"] = "普通消费";
                newRow["IsDefault"] = "0";
                tabletmp.Rows.InsertAt(newRow, 0);

                newRow = tabletmp.NewRow();
                newRow["DiscountID"] = "10";
                newRow["DiscountName"] = "按会员价打折";
                newRow["IsDefault"] = "0";
                tabletmp.Rows.Add(newRow);

                cmbDisCount.DataSource = tabletmp;
                cmbDisCount.DisplayMember = "DiscountName";
                cmbDisCount.ValueMember = "DiscountID";

                // The first row with IsDefault '1' becomes the selection. If there is none, row 0
                // is selected, which is always the added "0" row.
                DataRow[] rows = tabletmp.Select("IsDefault='1'");
                if (rows.Length > 0)
                {
                    cmbDisCount.SelectedValue = rows[0]["DiscountID"];
                }
                else
                {
                    cmbDisCount.SelectedValue = tabletmp.Rows[0]["DiscountID"];
                }

                cmbType.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables("SELECT RingID,RingName0 FROM TBServiceRing");
                cmbType.DisplayMember = "RingName0";
                cmbType.ValueMember = "RingID";


                CreateConsumTable();

                listener.Start();

                tbMember = new DataTable();
                //会员卡设定
                if (ParamInfo.WRITECARDID == "0")
                {
                    txtCardCC.Enabled = true;
                    txtCardCC.ReadOnly = false;
                    txtPWCC.Enabled = true;
                }
                else if (ParamInfo.WRITECARDID == "1")
                {
                    txtCardCC.Enabled = true;
                    txtCardCC.ReadOnly = true;
                    txtPWCC.Text = "";
                    txtPWCC.Enabled = false;
                }
                else if (ParamInfo.WRITECARDID == "2")
                {
                    txtCardCC.Enabled = false;
                    txtCardCC.ReadOnly = false;
                    txtPWCC.Text = "";
                    txtPWCC.Enabled = false;
                }
                // strFlag is reset only at the very end, after all earlier steps have succeeded.
                strFlag = 0;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// The body is empty, so calling this overload has no effect whatever IsCloseCon is.
        /// </summary>
        public void Close(bool IsCloseCon)
        {
        }

        #region 供扩展功能使用的方法
        /// <summary>
        /// 向服务器发送通信包
        /// </summary>
        /// <param name="e">通信协议包</param>
        public void SendMessageToServer(Element e)
        {
            // from is set to MyAuth.UserID, so MyAuth must already be set, as onLogin does. The
            // element is written only when tcpClient exists, is not disposed and is connected;
            // otherwise it is dropped without any error.
            e.from = MyAuth.UserID;
            if (tcpClient != null && !tcpClient.IsDisposed && tcpClient.IsConnected)
                tcpClient.Write(e);



        }

        /// <summary>
        /// The object is serialised through Factory.CreateXMLMsg and goes through the same
        /// connection check. from is not stamped in this overload.
        /// </summary>
        public void SendMessageToServer(object e)
        {
            if (tcpClient != null && !tcpClient.IsDisposed && tcpClient.IsConnected)
                tcpClient.Write(Factory.CreateXMLMsg(e));
        }


        public void UpdateUser(UserVcard card)
        {
            // The type is set to UPATEUSER before sending. The cast to object picks the overload
            // that serialises through Factory.CreateXMLMsg, so from is not set on the card.
            card.type = type.UPATEUSER;
            SendMessageToServer((object)card);
        }

        #endregion

    }
}
