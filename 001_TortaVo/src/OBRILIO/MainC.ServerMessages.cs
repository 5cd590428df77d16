/*
 * Handles packets that arrive from the cloud server over the TCP client, and keeps that client
 * logged in. Events raised by the socket are moved onto the UI thread with BeginInvoke. There,
 * Factory.CreateInstanceObjects parses them into objects, which are routed by type: Auth to
 * onLogin, Message to onMessage, MenuFileMsg to onPFile and Presence to onDingcan. onMessage
 * updates the local database, builds and posts a '≌'-separated daily business summary, or ends the
 * process. WebLogin creates and connects the client and sends the Auth, while timerLogin1 and the
 * Disonnected handler retry the login whenever the connection or authentication is lost.
 */
#region using

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Function;
using GPCY_Library.Net;
using GPCY_Library.Net.TCP;
using GPCY_Library.Protocol;
using TortaVo.GPSkin.Forms;
using GPCY_Library.Enmu;
using System.Threading;
using Message = GPCY_Library.Protocol.Message;

#endregion

namespace TortaVo.OBRILIO
{
    public partial class MainC : SkinForm
    {
        /// <summary>
        /// Runs on whatever thread the TCP client raises the event on. BeginInvoke queues
        /// PacketReceived on the form's UI thread without waiting, so the handlers below can touch
        /// controls directly.
        /// </summary>
        private void tcpClient_PacketReceived(object sender, TcpSessionEventArgs e)
        {
            PacketReceivedDelegate mydel = new PacketReceivedDelegate(PacketReceived);
            this.BeginInvoke(mydel, new object[] { e.Data });
        }
        private void PacketReceived(string data)
        {
            // One received string can carry several packets. A null result is ignored.
            List<object> packets = Factory.CreateInstanceObjects(data);
            if (packets != null)
            {
                foreach (object o in packets)
                {
                    // Auth and Message form an if/else pair, but MenuFileMsg and Presence are
                    // tested with separate ifs, so an object matching more than one of these types
                    // reaches each matching handler.
                    if (o is Auth) onLogin(o as Auth);
                    else if (o is Message) onMessage(o as Message);
                    if (o is MenuFileMsg) onPFile(o as MenuFileMsg);
                    if (o is Presence)
                    {
                        onDingcan(o as Presence);
                    }
                }
            }
            else
            {

            }
        }

        private void onDingcan(Presence presence)
        {
            bool is_open = false;
            // This new instance is used only when the scan below finds no open form named
            // WaimaiList; otherwise the reference is replaced by the open form.
            WaimaiList waimaiwindow = new WaimaiList();
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "WaimaiList")
                {
                    is_open = true;
                    waimaiwindow = form as WaimaiList;
                    break;
                }
            }
            // Each handled type first sets ShowType to __广播给好餐姻 and sends the presence back to the
            // server before updating the order window. __PX only sends it back and leaves the
            // window alone.
            if (presence.type == type.__BXB)
            {
                presence.ShowType = ShowType.__广播给好餐姻;
                SendMessageToServer(presence);
                // __BXB passes Status to AddConsums and then plays ParamInfo.player.
                waimaiwindow.AddConsums(presence.Status);
                ParamInfo.player.Play();
            }
            else if (presence.type == type.__PX)
            {
                presence.ShowType = ShowType.__广播给好餐姻;
                SendMessageToServer(presence);
            }
            else if (presence.type == type.__BXD)
            {
                presence.ShowType = ShowType.__广播给好餐姻;
                SendMessageToServer(presence);
                // __BXD passes presence.id and a cancel text made of a fixed prefix plus Status.
                waimaiwindow.OrderCancel(presence.id, "美团顾客退单：" + presence.Status);
            }
            else if (presence.type == type.__BXE)
            {
                presence.ShowType = ShowType.__广播给好餐姻;
                SendMessageToServer(presence);
                waimaiwindow.OrderEnd(presence.id);
            }
            else if (presence.type == type.__ST)
            {
                presence.ShowType = ShowType.__广播给好餐姻;
                SendMessageToServer(presence);
                waimaiwindow.OrderChangeStates(presence.id, presence.Status.ToString());
            }
            else if (presence.type == type.__WT)
            {
                presence.ShowType = ShowType.__广播给好餐姻;
                SendMessageToServer(presence);
                waimaiwindow.OrderRefund(presence.id, presence.Status.ToString());
            }
            //订餐
            if ((presence.type == type.__BXB || presence.type == type.__ST || presence.type == type.__BXD) 
                && !is_open
                )
            {
                //弯头窗口外卖自动弹出作业
                waimaiwindow.Show();
            }
            else if (presence.type == type.__BXB && is_open)
            {
                // Once the window is open, only __BXB brings it to the front; __ST and __BXD
                // update it without activating it. __BXE and __WT never show or activate the
                // window, even when it was not open.
                waimaiwindow.Activate();//激活窗口
            }
        }

        private void onPFile(MenuFileMsg pfile)
        {
            // Only MENUUPLOAD messages are acted on, and only while a form named MenuInfoM is
            // open; anything else is ignored.
            if (pfile.id == "MENUUPLOAD")
            {
                TortaVo.IXVELIN.Wang.MenuInfoM miform = (TortaVo.IXVELIN.Wang.MenuInfoM)Application.OpenForms["MenuInfoM"];
                if (miform != null)
                {
                    miform.setFileRometEP(pfile);
                }
            }
        }

        private void onMessage(Message msg)
        {
            if (msg.MessageType == MessageType.__UpdateXXWW)
            {
                // Content is split on '≌': part 0 is the guid, 1 the openID, 2 paotuiNM and 3
                // paotuiTel. The matching TBWaimaiList row gets these values and States=2. Content
                // with fewer than four parts throws IndexOutOfRangeException here.
                string[] xxww = msg.Content.Split('≌');
                GPParameter[] updParter = new GPParameter[4];
                updParter[0] = new GPParameter("@paotuiNM", xxww[2]);
                updParter[1] = new GPParameter("@paotuiTel", xxww[3]);
                updParter[2] = new GPParameter("@openID", xxww[1]);
                updParter[3] = new GPParameter("@guid", xxww[0]);
                string strUpd = "update TBWaimaiList set States=2,paotuiNM=@paotuiNM,paotuiTel=@paotuiTel,openID=@openID where guid=@guid";
                SqlHelper.ExecuteNonQuery(strUpd, updParter);
            }   
            else if (msg.MessageType == MessageType.__RequestYingye)
            {
                //经营状况查询  消费数、人数、收银金额、微信、会员卡消费  收现 收刷卡 微信免费菜品金额 会员卡储值 充值
                try
                {
                    // The whole reply is built inside one try whose catch swallows every
                    // exception, so a failed query, conversion or HTTP call ends the branch with
                    // nothing posted.
                    WebClient myWebClient = new WebClient();
                    myWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    NameValueCollection myNameValueCollection = new NameValueCollection();
                    // Running totals are kept as strings. For each result row, a total is parsed
                    // to decimal, the row's value is added, and the sum is formatted again with
                    // one decimal.
                    String sZGF = "0";
                    String sZSJ = "0";
                    String sZSK = "0";
                    String sZWFP = "0";
                    String zWX = "0";
                    String zIC = "0";
                    String zWM = "0";
                    String zYHZS = "0";
                    String zMZBS = "0";
                    // The payload starts with the shop id and the request content; each figure is
                    // then appended followed by '≌'.
                    String toUploadData = ParamInfo.VPN_ID + "≌" + msg.Content + "≌";
                    GPParameter[] parter = new GPParameter[2];
                    // Both bounds cover the current local day, from midnight to 23:59:59, and are
                    // passed as yyyy-MM-dd text.
                    parter[0] = new GPParameter("@strDate", DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                    parter[1] = new GPParameter("@endDate", DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                    //结账桌数
                    strCom = "select count(*) FROM TBCheckIn WHERE IsSettle=1 AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate ";
                    Object objTB = SqlHelper.ExecuteScalar(strCom, parter);
                    // A null or DBNull scalar is appended as 0; the same rule holds for the next
                    // count.
                    if (objTB is DBNull || objTB == null) { toUploadData += "0≌"; } else { toUploadData += objTB.ToString() + "≌"; }
                    //未结账桌数
                    strCom = "select count(*) FROM TBCheckIn WHERE IsSettle=0 AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate ";
                    objTB = SqlHelper.ExecuteScalar(strCom, parter);
                    if (objTB is DBNull || objTB == null) { toUploadData += "0≌"; } else { toUploadData += objTB.ToString() + "≌"; }
                    // The third figure sums SPrice*Counts*CountFlag over consumption rows whose
                    // check-in is unsettled (IsSettle 2 or 0) and started within the last four
                    // days, rounded and written with one decimal.
                    strCom = "select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID in (select inputid FROM TBCheckIn WHERE (IsSettle=2 or IsSettle=0) AND StrTime>'"+ System.DateTime.Now.AddDays(-4).ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    objTB = SqlHelper.ExecuteScalar(strCom);
                    if (objTB is DBNull || objTB == null) { toUploadData += "0≌"; } else { toUploadData += Convert.ToDecimal(objTB.ToString()).ToString("0.0") + "≌"; }
                    //消费数、收现 收刷卡 微信 储值 消费113 微信内免费赠菜210
                    strCom = "SELECT SettleType,SUM(ConsumPrice) ConsumPrice,";
                    // GROUP BY SettleType returns one row per settle type, which the loop adds
                    // together. Cash counts only for types other than 2, 3, 5 and 6; the cash of
                    // type 6 goes into weixin and that of type 5 into waimai.
                    strCom += " SUM(CASE  WHEN SettleType=2 or SettleType=3 or SettleType=5 or SettleType=6 THEN 0 ELSE ReceivedCash END) ReceivedCash,";
                    strCom += " SUM(ReceivedCard) ReceivedCard,";
                    strCom += " SUM(CASE SettleType WHEN 6 THEN ReceivedCash ELSE 0 END) weixin,";
                    strCom += " SUM(ReceivedIC) ReceivedIC,";
                    strCom += " SUM(CASE SettleType WHEN 5 THEN ReceivedCash ELSE 0 END) waimai,";
                    strCom += " SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount, ";
                    strCom += " SUM(ReceivedCredit) ReceivedCredit ";
                    strCom += "FROM TBCheckIn WHERE IsSettle=1 AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate ";
                    strCom += "GROUP BY SettleType";
                    var taskTB = SqlHelper.ExecuteTables(strCom, parter);
                    for (int i = 0; i < taskTB.Rows.Count; i++)
                    {
                        // Columns feed the variables in this order: sZWFP gets weixin, zWX gets
                        // ReceivedIC, zIC gets waimai and zWM gets CardDisCount. For example, two
                        // rows with ConsumPrice 100 and 50.5 leave sZGF as "150.5".
                        sZGF = Convert.ToDecimal(Convert.ToDecimal(sZGF) + Convert.ToDecimal(taskTB.Rows[i]["ConsumPrice"].ToString())).ToString("0.0");
                        sZSJ = Convert.ToDecimal(Convert.ToDecimal(sZSJ) + Convert.ToDecimal(taskTB.Rows[i]["ReceivedCash"].ToString())).ToString("0.0");
                        sZSK = Convert.ToDecimal(Convert.ToDecimal(sZSK) + Convert.ToDecimal(taskTB.Rows[i]["ReceivedCard"].ToString())).ToString("0.0");
                        sZWFP = Convert.ToDecimal(Convert.ToDecimal(sZWFP) + Convert.ToDecimal(taskTB.Rows[i]["weixin"].ToString())).ToString("0.0");
                        zWX = Convert.ToDecimal(Convert.ToDecimal(zWX) + Convert.ToDecimal(taskTB.Rows[i]["ReceivedIC"].ToString())).ToString("0.0");
                        zIC = Convert.ToDecimal(Convert.ToDecimal(zIC) + Convert.ToDecimal(taskTB.Rows[i]["waimai"].ToString())).ToString("0.0");
                        zWM = Convert.ToDecimal(Convert.ToDecimal(zWM) + Convert.ToDecimal(taskTB.Rows[i]["CardDisCount"].ToString())).ToString("0.0");
                        // zYHZS adds the ConsumPrice of the SettleType 2 row only; the cash of
                        // that row was already left out above.
                        if (taskTB.Rows[i]["SettleType"].ToString() == "2") { zYHZS = Convert.ToDecimal(Convert.ToDecimal(zYHZS) + Convert.ToDecimal(taskTB.Rows[i]["ConsumPrice"].ToString())).ToString("0.0"); }
                        zMZBS = Convert.ToDecimal(Convert.ToDecimal(zMZBS) + Convert.ToDecimal(taskTB.Rows[i]["ReceivedCredit"].ToString())).ToString("0.0");
                    }
                    // Append order follows the variables: consumption, cash, card, weixin, IC,
                    // waimai, discounts, type-2 consumption, credit.
                    toUploadData += sZGF + "≌";
                    toUploadData += sZSJ + "≌";
                    toUploadData += sZSK + "≌";
                    toUploadData += sZWFP + "≌";
                    toUploadData += zWX + "≌";
                    toUploadData += zIC + "≌";
                    toUploadData += zWM + "≌";
                    toUploadData += zYHZS + "≌";
                    toUploadData += zMZBS + "≌";
                    // When LOGIN_GUBUM is 3, the four member figures come from the web service;
                    // otherwise they come from local tables. The two branches append them in
                    // different orders.
                    if (ParamInfo.LOGIN_GUBUM == 3) //小程序
                    {
                        NameValueCollection parametersXCX = new NameValueCollection();
                        parametersXCX.Add("data", ParamInfo.VPN_ID + "≌" + parter[0].getVal().ToString() + "≌" + parter[1].getVal().ToString());
                        // Posts the shop id and the two day bounds as 'data'. The response must
                        // hold at least four '≌'-separated numbers; each is formatted with one
                        // decimal.
                        string responseDataXCX = Encoding.UTF8.GetString(myWebClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/GetCardMoneyInfo/0", "POST", parametersXCX));
                        string[] resultXCX = responseDataXCX.Split('≌');
                        toUploadData += Convert.ToDecimal(resultXCX[0]).ToString("0.0") + "≌"; //会员储值
                        toUploadData += Convert.ToDecimal(resultXCX[1]).ToString("0.0") + "≌"; //会员积分
                        toUploadData += Convert.ToDecimal(resultXCX[2]).ToString("0.0") + "≌"; //会员卡充值款
                        // The last value has no separator after it, so the payload does not end
                        // with '≌'; the same holds in the local branch.
                        toUploadData += Convert.ToDecimal(resultXCX[3]).ToString("0.0"); //优惠卷
                    }
                    else
                    {
                        // Local order is: Flag=1 sum for the day, total Amount, total Point, then
                        // Flag=2 sum for the day. The two member totals cover all rows of
                        // TBMenberInfo and are not limited to today.
                        toUploadData += Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=1 and Indate>'" + parter[0].getVal().ToString() + "' and Indate<='" + parter[1].getVal().ToString() + "'").ToString()).ToString("0.0") + "≌"; //会员卡充值款
                        toUploadData += Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Amount),0) from TBMenberInfo").ToString()).ToString("0.0") + "≌";//会员储值 
                        toUploadData += Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Point),0) from TBMenberInfo").ToString()).ToString("0.0") + "≌";//会员积分 
                        toUploadData += Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=2 and Indate>'" + parter[0].getVal().ToString() + "' and Indate<='" + parter[1].getVal().ToString() + "'").ToString()).ToString("0.0"); //优惠卷 
                    }
                    myNameValueCollection.Add("var_data", toUploadData);
                    // The finished string is posted as var_data to ResponseYingye on
                    // ParamInfo.HTTPS plus the MSW_IP host.
                    string responseData = Encoding.UTF8.GetString(myWebClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/ResponseYingye/0", "POST", myNameValueCollection));
                }
                catch (Exception) { }
            }
            else if (msg.MessageType == MessageType.__ResponsenWexinPayOK)
            {
                // WexinPayOK receives the raw message content unchanged.
                WexinPayOK(msg.Content);
            }
            else
            {
                // Any other message type matters only while a form named BuyService is open. In
                // that case a message box is shown and the process is then killed.
                if (CheckFormIsOpen("BuyService"))
                {
                    //域名不一样导致本地数据库锁定 强制杀死进程重新登录
                    MessageBox.Show("微信支付成功！需要重新启动餐饮软件。");
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    System.Windows.Forms.Application.ExitThread();
                    System.Environment.Exit(0);
                    System.Windows.Forms.Application.Exit();
                }
            }
        }

        private bool CheckFormIsOpen(string Forms)
        {
            bool isopen = false;
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == Forms)
                {
                    isopen = true;
                    break;
                }
            }
            return isopen;
        }

        /// <summary>
        /// Builds a new Auth from the upper-cased ParamInfo credentials, makes sure a connected
        /// TCPClient exists, starts the retry timer and sends the Auth.
        /// </summary>
        public void WebLogin(ShowType tps)//tps 1:云登录2：本地登录 3：网络链接后重新登录
        {
            Application.DoEvents();
            MyAuth = new Auth()
            {
                UserID = ParamInfo.VPN_ID.ToUpper(),
                Password = ParamInfo.VPN_PW.ToUpper(),
                ShowType = tps,
            };
            // A client is created and its two handlers attached only when there is none or the old
            // one is disposed, so a live client never gets duplicate handlers.
            if (this.tcpClient == null || this.tcpClient.IsDisposed)
            {
                this.tcpClient = new TCPClient();
                this.tcpClient.PacketReceived += new TCPClient.PacketReceivedEventHandler(this.tcpClient_PacketReceived);
                this.tcpClient.Disonnected += new EventHandler(this.tcpClient_Disonnected);
            }
            // Host and port come from the MSW_IP and APP_PORT app settings. Connect is skipped
            // when the client is already connected.
            if (!this.tcpClient.IsConnected) this.tcpClient.Connect(ConfigurationSettings.AppSettings.Get("MSW_IP").ToString(), Convert.ToInt32(ConfigurationSettings.AppSettings.Get("APP_PORT").ToString()));
            if (!this.timerLogin1.Enabled) this.timerLogin1.Enabled = true;
            // auth and MyAuth refer to the same object, so setting isReLogin also changes MyAuth.
            this.auth = this.MyAuth;
            // Only the __广播给本机器发来的数据库机器 mode marks the Auth as a re-login.
            if (tps == ShowType.__广播给本机器发来的数据库机器)
            {
                this.auth.isReLogin = true;
            }
            this.SendMessageToServer(auth);
        }

        private void timerLogin1_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off on each tick and is turned back on below only while
            // disconnected. LoginTimeCount counts ticks that lack a connected client with a
            // MyAuth.type other than __NONE.
            this.timerLogin1.Enabled = false;
            LoginTimeCount++;
            if (this.tcpClient.IsConnected && MyAuth.type != GPCY_Library.Protocol.type.__NONE)
            { LoginTimeCount = 0; }
            // On the first tick past 10, the counter resets. If ShowType is __NONE, the mode is
            // switched and the Login dialog is shown modally; OK makes the form visible and calls
            // succeedLogin. Any other mode only sets a notice in label5.
            if (LoginTimeCount > 10 && (!this.tcpClient.IsConnected || MyAuth.type == GPCY_Library.Protocol.type.__NONE))
            { LoginTimeCount = 0; if (MyAuth.ShowType == ShowType.__NONE) { MyAuth.ShowType = GPCY_Library.Enmu.ShowType.__广播给本机器发来的数据库机器; Login loginf = new Login(); if (loginf.ShowDialog() == DialogResult.OK) { this.Visible = true; this.succeedLogin(); } } else { this.label5.Text = "因未申请网络认证，不能享受网络服务功能！"; } }
            // The check above resets the counter once it passes 10, so this retry fires at count
            // 10 only. For example, counts 1 to 9 do nothing, 10 calls WebLogin, and 11 runs the
            // branch above and restarts at 0.
            if (LoginTimeCount > 1 && LoginTimeCount % 10 == 0 && (!this.tcpClient.IsConnected || MyAuth.type == GPCY_Library.Protocol.type.__NONE))
            { this.label5.Text = "因网络掉线，不能与云端服务器正常通讯！"; this.WebLogin(MyAuth.ShowType); }
            if (!this.tcpClient.IsConnected) { this.timerLogin1.Enabled = true; }
        }

        private void tcpClient_Disonnected(object sender, EventArgs e)
        {
            // Disconnect events are moved onto the UI thread in the same way as packets.
            DisonnectedDelegate mydel = new DisonnectedDelegate(Disonnected);
            this.BeginInvoke(mydel);
        }

        private void Disonnected()
        {
            this.label5.Text = "因网络掉线，不能与云端服务器正常通讯！";
            // InternetGetConnectedState reports whether the machine has a network connection,
            // writing its flags into pi. With a connection, a re-login is tried at once; without
            // one, a separate thread waits for the connection.
            if (InternetGetConnectedState(out pi, 0))
            {
                ParamInfo.PING_YN = "1";
                this.WebLogin(ShowType.__广播给本机器发来的数据库机器);
            }
            else
            {
                ParamInfo.PING_YN = "0";
                // The thread is not marked as background, so it keeps the process alive until it
                // finds a connection or stops on an exception.
                Thread newThread = new Thread(new ThreadStart(this.GetHostNameByIp));
                newThread.Start();
            }
        }
        
        public void GetHostNameByIp()
        {
            // Checks again and again with no pause between checks. When a connection appears, it
            // calls WebLogin on the UI thread through the blocking Invoke and leaves the loop.
            while (true)
            {
                try
                {
                    if (InternetGetConnectedState(out pi, 0))
                    {
                        ParamInfo.PING_YN = "1";
                        this.Invoke((MethodInvoker)delegate { this.WebLogin(ShowType.__广播给本机器发来的数据库机器); });
                        break;
                    }
                }
                catch (Exception e)
                {
                    // Any exception ends the polling after showing a message box from this worker
                    // thread.
                    MessageBox.Show("系统发生异常(GetHostNameByIp)" + e.Message);
                    break;
                }
            }
        }
    }
}
