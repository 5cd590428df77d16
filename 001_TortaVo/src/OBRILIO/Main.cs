/*
 * Runs the main window's link to the cloud server. A TCP client delivers packets, which are moved
 * onto the UI thread, parsed into protocol objects and dispatched by type to handlers for order
 * presences, server messages, menu uploads and login. Order presences are sent back to the server
 * and passed to the takeaway list form. Scan-to-order requests are recorded and confirmed over
 * HTTP, and call alerts rotate through three labels that a timer later hides. WebLogin connects
 * and authenticates, and timerLogin1 watches the connection, retrying it and falling back to the
 * login dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using System.Web;
using System.Net;
using System.Text;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;

using TortaVo.GPSkin.Forms;
using TortaVo.Common.Function;

using GPCY_Library.Net;
using GPCY_Library.Net.TCP;
using GPCY_Library.Protocol;
using TortaVo.IXVELIN.Wang;

using Newtonsoft.Json.Linq;
using ZXing.QrCode;

namespace TortaVo.OBRILIO
{
    public partial class Main : SkinForm
    {
        #region 声明变量和Form初始化
        /// <summary>
        /// Status line for network problems; timerLogin1_Tick writes the offline and
        /// not-authenticated notices here.
        /// </summary>
        private Label lbMsg;
        private SocketManager socketManager;
        private string fileNames = "";
        private string safeFileNames = "";
        private string cip;
        private BackgroundWorker worker;
        private Button selectButton;

        public string CIDinfo;

        private static declareJD.JDOnKeyPress myOnKeyPress;
        private static declareJD.funcTelReadNo myTelReadNo;

        [System.Runtime.InteropServices.DllImport("wininet")]
        extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);  //InternetGetConnectedState 用于检测网络的连接状态 检测网络是否可用

        private TakeAway frmTakeAway;

        private ImageList imageList3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 顾客结账ToolStripMenuItem;
        private ToolStripMenuItem 顾客开单ToolStripMenuItem;
        private ToolStripMenuItem 增加消费ToolStripMenuItem;
        private ToolStripMenuItem 餐台更换ToolStripMenuItem;
        private ToolStripMenuItem 合并账单ToolStripMenuItem;
        private ToolStripMenuItem 状态设置ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 批量转单ToolStripMenuItem;
        private ToolStripMenuItem 取消开台ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Login watchdog timer: each tick it turns itself off and turns itself back on only while
        /// the TCP client is disconnected.
        /// </summary>
        private System.Windows.Forms.Timer timerLogin1;
        private ImageList imageList2;
        /// <summary>
        /// Counts up hujiao on each tick and hides pnlHujiao once the count passes 60.
        /// </summary>
        private System.Windows.Forms.Timer timerHujiao;
        private ImageList imageList1;
        private Panel pnlTop;
        private Panel pnlSystem;
        private Panel panel1;
        private Panel pnlConMenu;
        private Label lb9;
        private Label ln8;
        private Label lb8;
        private Label ln7;
        private Label lb7;
        private Label ln6;
        private Label lb6;
        private Label ln5;
        private Label lb5;
        private Label ln4;
        private Label lb4;
        private Label ln3;
        private Label lb3;
        private Label ln2;
        private Label lb2;
        private Label ln1;
        private Label lb1;
        private TortaVo.GPSkin.Buttons.GPButton linkLabel1;
        private TortaVo.GPSkin.Buttons.GPButton btnCloseSys;
        private TortaVo.GPSkin.Buttons.GPButton btnT03;
        private TortaVo.GPSkin.Buttons.GPButton btnT04;
        private TortaVo.GPSkin.Buttons.GPButton btnT02;
        private TortaVo.GPSkin.Buttons.GPButton btnT01;
        private TortaVo.GPSkin.Buttons.GPButton btnT07;
        private TortaVo.GPSkin.Buttons.GPButton btnT06;
        private TortaVo.GPSkin.Buttons.GPButton btnT05;
        private Panel pnlSysMenu;
        private Panel panel3;
        private TortaVo.Common.Controls.GpButton yingxiao;
        private TortaVo.Common.Controls.GpButton btn10;
        private TortaVo.Common.Controls.GpButton btn9;
        private TortaVo.Common.Controls.GpButton btn8;
        private TortaVo.Common.Controls.GpButton btn7;
        private TortaVo.Common.Controls.GpButton btn6;
        private TortaVo.Common.Controls.GpButton btn5;
        private TortaVo.Common.Controls.GpButton btn4;
        private TortaVo.Common.Controls.GpButton btn3;
        private TortaVo.Common.Controls.GpButton btn2;
        private Panel pnlFoot;
        private Panel panel8;
        private Label label33;
        private Panel panel7;
        private Label label32;
        private Panel pnlUser;
        private Label lbUser2;
        private Label lbUser1;
        private SplitContainer scMain;
        private Panel pnlShow;
        private Label lbState2;
        private TextBox txtKey2;
        private Label lbKey2;
        private Panel pnlTable;
        private Label lbTable;
        private TextBox txtTable;
        private FlowLayoutPanel lpTable;
        private ListView lvTable;
        private ColumnHeader col1;
        private ColumnHeader col2;
        private ColumnHeader col4;
        private ColumnHeader col5;
        private Panel panel12;
        private DataGridView dgvList;
        private Panel pnlHide;
        private Label lbState1;
        private TextBox txtKey1;
        private Label lbKey1;
        private Panel panel10;
        private Panel panel6;
        private Label txtAllOpen;
        private Label lbAllAmount;
        private Label txtStop;
        private Label lbStop;
        private Label txtBooking;
        private Label lbBooking;
        private Label txtUnUse;
        private Label lbUnUse;
        private Label txtUse;
        private Label lbUse;
        private Label txtAll;
        private Label lbAll;
        private Panel panel4;
        private Label lbCapion2;
        private PictureBox pictureBox3;
        private Panel panel9;
        private Panel panel11;
        /// <summary>
        /// Call-alert panel; lbHujiao1 holds the newest call, and lbHujiao2 and lbHujiao3 hold the
        /// older ones.
        /// </summary>
        private Panel pnlHujiao;
        private Label lbHujiao3;
        private Label lbHujiao2;
        private Label lbHujiao1;
        private Panel panel2;
        private Label label1;
        private RadioButton rdo15;
        private RadioButton rdo14;
        private RadioButton rdo13;
        private RadioButton rdo12;
        private RadioButton rdo11;
        private RadioButton rdo25;
        private RadioButton rdo24;
        private RadioButton rdo23;
        private RadioButton rdo22;
        private RadioButton rdo21;
        private DataGridViewTextBoxColumn GoodsName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn BuyFlag;
        private DataGridViewTextBoxColumn BuyTime;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn Memos;
        private TortaVo.Common.Controls.GpButton btn11;
        private PictureBox picLogo;
        private TortaVo.GPSkin.Buttons.GPButton btnT08;
        private TortaVo.Common.Controls.GpButton btn12;
        private TortaVo.GPSkin.Buttons.GPButton btnDCB;
        private BackgroundWorker worker1;
        private PictureBox ad_img;
        #endregion

        #region 家点和TCP处理
        /// <summary>
        /// The handlers below touch controls, so BeginInvoke queues PacketReceived on the form's UI
        /// thread and returns without waiting; this needs the form's handle to exist already.
        /// </summary>
        private void tcpClient_PacketReceived(object sender, TcpSessionEventArgs e)
        {
            PacketReceivedDelegate UpdateMsg = new PacketReceivedDelegate(this.PacketReceived);
            this.BeginInvoke(UpdateMsg, new object[] { e.Data });
        }

        /// <summary>
        /// Factory turns one raw string into zero or more protocol objects, and null means nothing
        /// usable was parsed. Auth and Message are exclusive through else-if, while the MenuFileMsg
        /// and Presence checks are separate ifs tested against every object.
        /// </summary>
        private void PacketReceived(string data)
        {
            List<Object> objs = Factory.CreateInstanceObjects(data);
            if (objs != null)
            {
                foreach (Object obj in objs)
                {
                    if (obj is GPCY_Library.Protocol.Auth)
                        this.onLogin(obj as GPCY_Library.Protocol.Auth);
                    else if (obj is GPCY_Library.Protocol.Message)
                        this.onMessage(obj as GPCY_Library.Protocol.Message);
                    if (obj is MenuFileMsg)
                        this.onPFile((MenuFileMsg)obj);
                    if (obj is GPCY_Library.Protocol.Presence)
                    {
                        this.onDingcan(obj as GPCY_Library.Protocol.Presence);
                    }
                }
            }
        }

        /// <summary>
        /// Reuses an open WaimaiList if one is found by Name; otherwise it works on a fresh, hidden
        /// instance. The fresh instance is shown only for types 2, 3 and 5 at the end, so for types
        /// 9, 6 and 8 with no list open, the calls land on a form that is never displayed.
        /// </summary>
        private void onDingcan(GPCY_Library.Protocol.Presence presence)
        {
            Boolean showTakeAway = false;
            WaimaiList frmwaimaiList = new WaimaiList();
            foreach (Form frmopend in Application.OpenForms)
            {
                if (frmopend.Name == "WaimaiList")
                {
                    showTakeAway = true;
                    frmwaimaiList = (WaimaiList)frmopend;
                    break;
                }
            }

            // Each numbered branch first sends the presence back to the server with ShowType reset
            // to 0 and then updates the list form.
            if (presence.type == (GPCY_Library.Protocol.type)2)
            {
                presence.ShowType = 0;
                this.SendMessageToServer(presence);//接到餐厅订单
                frmwaimaiList.AddConsums(presence.Status);
                // Plays the shared ParamInfo.player sound only for type 2, after the order has
                // been added to the list.
                ParamInfo.player.Play();
            }
            else if (presence.type == (GPCY_Library.Protocol.type)8)
            {
                presence.ShowType = 0;
                this.SendMessageToServer(presence);//菜品清单同步
            }
            else if (presence.type == (GPCY_Library.Protocol.type)5)//美团顾客退单
            {
                presence.ShowType = 0;
                this.SendMessageToServer(presence);
                frmwaimaiList.OrderCancel(presence.id, "美团顾客退单：" + presence.Status);
            }
            else if (presence.type == (GPCY_Library.Protocol.type)9)//结账
            {
                presence.ShowType = 0;
                this.SendMessageToServer(presence);
                frmwaimaiList.OrderEnd(presence.id);
            }
            else if (presence.type == (GPCY_Library.Protocol.type)3)
            {
                presence.ShowType = 0;
                this.SendMessageToServer(presence);
                frmwaimaiList.OrderChangeStates(presence.id, presence.Status.ToString());
            }
            else if (presence.type == (GPCY_Library.Protocol.type)6)
            {
                presence.ShowType = 0;
                this.SendMessageToServer(presence);
                frmwaimaiList.OrderRefund(presence.id, presence.Status.ToString());
            }
            else
            {
                // Status is a '≌'-separated string: field 0 is the order ID and field 2 is the
                // user's openid. For example "A≌x≌C" posts orderID A and openId C. Status needs at
                // least three fields, or the index throws before the POST.
                if (presence.type == GPCY_Library.Protocol.type.Default)//扫码加菜
                {
                    AddConsumQR sqr = new AddConsumQR();
                    // MaxNO comes back from AddConsum and is sent as the "st" parameter of the
                    // confirmation.
                    int MaxNO = sqr.AddConsum(presence.Status);
                    //脚本发送成功信息给用户openid
                    string OpenID = presence.Status.Split('≌')[2];
                    System.Net.WebClient MyWebClient = new System.Net.WebClient();
                    MyWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");//采取POST方式必须加的Header
                    System.Collections.Specialized.NameValueCollection MyPara = new System.Collections.Specialized.NameValueCollection();
                    MyPara.Add("shopId", ParamInfo.SHOP_ID);//参数
                    MyPara.Add("openId", OpenID);//参数
                    MyPara.Add("st", MaxNO.ToString());
                    MyPara.Add("orderID", presence.Status.Split('≌')[0]);//参数
                    try
                    {
                        // Posts the confirmation to the ScanDiancan path on the configured MSW_IP
                        // host; any failure is caught and dropped, so the order stays recorded
                        // even if the user is never told.
                        Byte[] AA = MyWebClient.UploadValues("http://m." + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/ScanQR/ScanDiancan/0", "POST", MyPara);
                    }
                    catch (Exception err)
                    {
                        string aa = err.Message;
                    }
                    // Returns early, so scan orders never open or activate the takeaway list
                    // below.
                    return;
                }
                else if (presence.type == (GPCY_Library.Protocol.type)7)//呼叫
                {
                    GlovalFunction.PalyHujiaoYin(presence.Status);
                    // Restarting the count keeps the panel up for a full 61 ticks after the latest
                    // call.
                    hujiao = 0;
                    // Shifts the three labels down only when the caller differs from the newest
                    // one. If lbHujiao1 already shows "5呼叫", a repeat call from "5" only restarts
                    // the timer. A call from "8" moves "5呼叫" to lbHujiao2 and drops the old
                    // lbHujiao3.
                    if (lbHujiao1.Text != (presence.Status + "呼叫"))
                    {
                        lbHujiao3.Text = lbHujiao2.Text;
                        lbHujiao2.Text = lbHujiao1.Text;
                        lbHujiao1.Text = (presence.Status + "呼叫");
                    }
                    pnlHujiao.Visible = true;
                    timerHujiao.Enabled = true;

                    return;
                }
            }
            ////接到订单
            if ((presence.type == (GPCY_Library.Protocol.type)2 || presence.type == (GPCY_Library.Protocol.type)3 || presence.type == (GPCY_Library.Protocol.type)5) && !showTakeAway)
            {
                frmwaimaiList.Show();
            }
            else if (presence.type == (GPCY_Library.Protocol.type)2 && showTakeAway)
            {
                frmwaimaiList.Activate();
            }
        }

        /// <summary>
        /// The panel hides on the 61st tick since the last call, because the test is greater than
        /// 60, and hujiao goes back to 0 for the next alert.
        /// </summary>
        private void timerHujiao_Tick(object sender, EventArgs e)
        {
            hujiao++;
            if (hujiao > 60)
            {
                timerHujiao.Enabled = false;
                hujiao = 0;
                pnlHujiao.Visible = false;
            }
        }
        /// <summary>
        /// Only MENUUPLOAD files are handled, and only while a MenuInfoM form is open; otherwise
        /// the message is dropped.
        /// </summary>
        private void onPFile(GPCY_Library.Protocol.MenuFileMsg pfile)
        {
            if (pfile.id == "MENUUPLOAD")
            {
                MenuInfoM form = (MenuInfoM)Application.OpenForms["MenuInfoM"];
                if (form != null)
                {
                    form.setFileRometEP(pfile);
                }
            }
        }

        /// <summary>
        /// Handles three message types. The join and report branches return at once, and the
        /// payment branch is last.
        /// </summary>
        private void onMessage(GPCY_Library.Protocol.Message msg)
        {
            #region Message
            if (msg.MessageType == GPCY_Library.Enmu.MessageType.APP_JoinWXShop)//外卖加入餐厅
            {
                // Content fields are guid, openid, runner name and runner phone, in that order.
                // For example "g1≌o1≌Li≌139" sets paotuiNM=Li and paotuiTel=139 on row g1 and
                // marks it States=2. Fewer than four fields throws here.
                string[] c = msg.Content.Split('≌');
                GPParameter[] joinPar = new GPParameter[4];
                joinPar[0] = new GPParameter("@paotuiNM", c[2]);
                joinPar[1] = new GPParameter("@paotuiTel", c[3]);
                joinPar[2] = new GPParameter("@openID", c[1]);
                joinPar[3] = new GPParameter("@guid", c[0]);
                string strSql = "update TBWaimaiList set States=2,paotuiNM=@paotuiNM,paotuiTel=@paotuiTel,openID=@openID where guid=@guid";
                SqlHelper.ExecuteScalar(strSql, joinPar);
                return;
            }
            #endregion
            #region  餐饮状态报告
            else if (msg.MessageType == GPCY_Library.Enmu.MessageType.APP_GetWeixinI)
            {
                // Builds one '≌'-separated report and posts it as var_data. Any exception, whether
                // from the database, parsing or HTTP, ends the branch silently with nothing sent.
                try
                {
                    System.Net.WebClient MyWebClient = new System.Net.WebClient();
                    MyWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");//采取POST方式必须加的Header
                    System.Collections.Specialized.NameValueCollection MyPara = new System.Collections.Specialized.NameValueCollection();
                    string AllAmount = "0";//今日营业
                    string SAmount = "0";//今日现金
                    string CAmount = "0";//今日刷卡
                    string WAmount = "0";//今日微信
                    string ICAmount = "0";//今日会员卡
                    string CardDiscount = "0";//今日卡优惠
                    string CardInAmount = "0";
                    string YHAmount = "0";//优惠活动
                    string CreditS = "0";//今日赊账
                    // The report starts with VPN_ID and the request content, and in total it holds
                    // 18 fields.
                    string MessageS = ParamInfo.VPN_ID + "≌" + msg.Content + "≌";
                    GPParameter[] par = new GPParameter[2];
                    // The window runs from midnight to 23:59:59 of the current day, as strings;
                    // the queries use EndTime greater than the start and at most the end.
                    par[0] = new GPParameter("@strDate", DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                    par[1] = new GPParameter("@endDate", DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                    // Counts check-ins settled today, leaving out SettleType 3.
                    strCom = "select count(*) FROM TBCheckIn WHERE IsSettle=1 AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate ";
                    object objTempAll = SqlHelper.ExecuteScalar(strCom, par);
                    if (objTempAll is DBNull || objTempAll == null)
                    {
                        MessageS += "0≌";
                    }
                    else
                    {
                        MessageS += (objTempAll.ToString() + "≌");
                    }
                    // Same window and exclusion, but for check-ins with IsSettle=0.
                    strCom = "select count(*) FROM TBCheckIn WHERE IsSettle=0 AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate ";
                    objTempAll = SqlHelper.ExecuteScalar(strCom, par);
                    if (objTempAll is DBNull || objTempAll == null)
                    {
                        MessageS += "0≌";
                    }
                    else
                    {
                        MessageS += (objTempAll.ToString() + "≌");
                    }
                    // Sums price times count times CountFlag over the consumption of check-ins
                    // with IsSettle 2 or 0 started in the last four days, then formats it to one
                    // decimal.
                    strCom = "select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID in (select inputid FROM TBCheckIn WHERE (IsSettle=2 or IsSettle=0) AND StrTime>'" + System.DateTime.Now.AddDays(-4).ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    objTempAll = SqlHelper.ExecuteScalar(strCom);
                    if (objTempAll is DBNull || objTempAll == null)
                    {
                        MessageS += "0≌";
                    }
                    else
                    {
                        MessageS += Convert.ToDecimal(objTempAll.ToString()).ToString("0.0") + "≌";
                    }
                    // One row per SettleType. ReceivedCash counts only for types other than 2, 3,
                    // 5 and 6. The cash of type 6 goes to a separate weixin column and the cash of
                    // type 5 to a separate waimai column.
                    strCom = "SELECT SettleType,SUM(ConsumPrice) ConsumPrice,";
                    strCom += " SUM(CASE  WHEN SettleType=2 or SettleType=3 or SettleType=5 or SettleType=6 THEN 0 ELSE ReceivedCash END) ReceivedCash,";
                    strCom += " SUM(ReceivedCard) ReceivedCard,";
                    strCom += " SUM(CASE SettleType WHEN 6 THEN ReceivedCash ELSE 0 END) weixin,";
                    strCom += " SUM(ReceivedIC) ReceivedIC,";
                    strCom += " SUM(CASE SettleType WHEN 5 THEN ReceivedCash ELSE 0 END) waimai,";
                    strCom += " SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount, ";
                    strCom += " SUM(ReceivedCredit) ReceivedCredit ";
                    strCom += "FROM TBCheckIn WHERE IsSettle=1 AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate ";
                    strCom += "GROUP BY SettleType";
                    DataTable dtallShop = SqlHelper.ExecuteTables(strCom, par);
                    // Running totals are kept as "0.0" strings and parsed again each row. For
                    // example, groups with ConsumPrice 100.5 and 20 give AllAmount "120.5".
                    // YHAmount adds up the waimai column, and CreditS adds ConsumPrice only for
                    // the SettleType 2 group.
                    for (int i = 0; i < dtallShop.Rows.Count; i++)
                    {
                        AllAmount = Convert.ToDecimal(Convert.ToDecimal(AllAmount) + Convert.ToDecimal(dtallShop.Rows[i]["ConsumPrice"].ToString())).ToString("0.0");
                        SAmount = Convert.ToDecimal(Convert.ToDecimal(SAmount) + Convert.ToDecimal(dtallShop.Rows[i]["ReceivedCash"].ToString())).ToString("0.0");
                        CAmount = Convert.ToDecimal(Convert.ToDecimal(CAmount) + Convert.ToDecimal(dtallShop.Rows[i]["ReceivedCard"].ToString())).ToString("0.0");
                        WAmount = Convert.ToDecimal(Convert.ToDecimal(WAmount) + Convert.ToDecimal(dtallShop.Rows[i]["weixin"].ToString())).ToString("0.0");
                        ICAmount = Convert.ToDecimal(Convert.ToDecimal(ICAmount) + Convert.ToDecimal(dtallShop.Rows[i]["ReceivedIC"].ToString())).ToString("0.0");
                        YHAmount = Convert.ToDecimal(Convert.ToDecimal(YHAmount) + Convert.ToDecimal(dtallShop.Rows[i]["waimai"].ToString())).ToString("0.0");
                        CardDiscount = Convert.ToDecimal(Convert.ToDecimal(CardDiscount) + Convert.ToDecimal(dtallShop.Rows[i]["CardDisCount"].ToString())).ToString("0.0");
                        if (dtallShop.Rows[i]["SettleType"].ToString() == "2")
                        {
                            CreditS = Convert.ToDecimal(Convert.ToDecimal(CreditS) + Convert.ToDecimal(dtallShop.Rows[i]["ConsumPrice"].ToString())).ToString("0.0");
                        }
                        CardInAmount = Convert.ToDecimal(Convert.ToDecimal(CardInAmount) + Convert.ToDecimal(dtallShop.Rows[i]["ReceivedCredit"].ToString())).ToString("0.0");
                    }
                    MessageS += AllAmount + "≌";
                    MessageS += SAmount + "≌";
                    MessageS += CAmount + "≌";
                    MessageS += WAmount + "≌";
                    MessageS += ICAmount + "≌";
                    MessageS += YHAmount + "≌";
                    MessageS += CardDiscount + "≌";
                    MessageS += CreditS + "≌";
                    MessageS += CardInAmount + "≌";
                    // Both branches append exactly four card figures, the last one with no
                    // trailing separator, so the field count is the same either way. With
                    // LOGIN_GUBUM 3 they come from the server's reply, which must hold at least
                    // four '≌' fields.
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        System.Collections.Specialized.NameValueCollection MyPara1 = new System.Collections.Specialized.NameValueCollection();
                        MyPara1.Add("data", ParamInfo.VPN_ID + "≌" + par[0].getVal().ToString() + "≌" + par[1].getVal().ToString());
                        string LRInfo = System.Text.Encoding.UTF8.GetString(MyWebClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetCardMoneyInfo/0", "POST", MyPara1));
                        string[] arrLR = LRInfo.Split('≌');
                        MessageS += Convert.ToDecimal(arrLR[0]).ToString("0.0") + "≌";
                        MessageS += Convert.ToDecimal(arrLR[1]).ToString("0.0") + "≌";
                        MessageS += Convert.ToDecimal(arrLR[2]).ToString("0.0") + "≌";
                        MessageS += Convert.ToDecimal(arrLR[3]).ToString("0.0");
                    }
                    else
                    {
                        // The local figures are today's Flag 1 card amounts, the total member
                        // balance, the total member points and today's Flag 2 card amounts.
                        MessageS += (Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=1 and Indate>'" + par[0].getVal().ToString() + "' and Indate<='" + par[1].getVal().ToString() + "'").ToString()).ToString("0.0")) + "≌";
                        MessageS += Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Amount),0) from TBMenberInfo").ToString()).ToString("0.0") + "≌";
                        MessageS += (Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Point),0) from TBMenberInfo").ToString())).ToString("0.0") + "≌";
                        MessageS += (Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=2 and Indate>'" + par[0].getVal().ToString() + "' and Indate<='" + par[1].getVal().ToString() + "'").ToString())).ToString("0.0");
                    }
                    MyPara.Add("var_data", (MessageS));
                    string AA = System.Text.Encoding.UTF8.GetString(MyWebClient.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/ResponseYingye/0", "POST", MyPara));
                }
                catch (Exception)
                {
                }
                return;
            }
            #endregion
            else if (msg.MessageType == GPCY_Library.Enmu.MessageType.APP_WeixinPayOK)
            {
                // FRM_CHECKOUT is the checkout form that currently waits for payment; the
                // confirmation content goes to its WexinPayOK.
                if (ParamInfo.FRM_CHECKOUT != null)
                {
                    // Dispatch is by the form's Name string. A Name not listed here leaves the
                    // payment confirmation unhandled.
                    if (ParamInfo.FRM_CHECKOUT.Name == "CheckOutS")
                    {
                        ((CheckOutS)ParamInfo.FRM_CHECKOUT).WexinPayOK(msg.Content);
                    }
                    else if (ParamInfo.FRM_CHECKOUT.Name == "CheckOutST")
                    {
                        ((CheckOutST)ParamInfo.FRM_CHECKOUT).WexinPayOK(msg.Content);
                    }
                    else if (ParamInfo.FRM_CHECKOUT.Name == "AddConsumBT")
                    {
                        ((AddConsumBT)ParamInfo.FRM_CHECKOUT).WexinPayOK(msg.Content);
                    }
                    else if (ParamInfo.FRM_CHECKOUT.Name == "AddConsumB")
                    {
                        ((AddConsumB)ParamInfo.FRM_CHECKOUT).WexinPayOK(msg.Content);
                    }
                    else if (ParamInfo.FRM_CHECKOUT.Name == "CheckOutA")
                    {
                        ((AddConsumBT)ParamInfo.FRM_CHECKOUT).WexinPayOK(msg.Content);
                    }
                }
                else
                {
                    // With no checkout form open, a confirmation is acted on only while BuyService
                    // is open: after the message box is dismissed, the process ends and the user
                    // has to start the program again.
                    if (CheckFormIsOpen("BuyService"))
                    {
                        MessageBox.Show("微信支付成功！需要重新启动餐饮软件。");
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                        System.Windows.Forms.Application.ExitThread();
                        System.Environment.Exit(0);
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Scans Application.OpenForms by Name and stops at the first match; it returns false when
        /// no form has that Name.
        /// </summary>
        private Boolean CheckFormIsOpen(string Forms)
        {
            Boolean FormIsOpen = false;
            //检查此窗体是否已经打开
            foreach (Form frmopend in Application.OpenForms)
            {
                if (frmopend.Name == Forms)
                {
                    FormIsOpen = true;
                    break;
                }
            }
            return FormIsOpen;
        }

        /// <summary>
        /// DoEvents first lets pending window messages run. MyAuth and auth end up pointing to the
        /// same Auth object, and the credentials are sent in upper case.
        /// </summary>
        public void WebLogin(GPCY_Library.Enmu.ShowType tps)
        {
            Application.DoEvents();
            MyAuth = new GPCY_Library.Protocol.Auth();
            MyAuth.UserID = ParamInfo.VPN_ID.ToUpper();//TXTUSERID
            MyAuth.Password = ParamInfo.VPN_PW.ToUpper();//TXTPASSWORD
            MyAuth.ShowType = tps;
            // A client is created only when none exists or the old one was disposed, so both
            // handlers are attached once per client instance and not on every call.
            if (tcpClient == null || tcpClient.IsDisposed)
            {
                tcpClient = new TCPClient();
                tcpClient.PacketReceived += new GPCY_Library.Net.TCP.TCP_Client.PacketReceivedEventHandler(this.tcpClient_PacketReceived);
                tcpClient.Disonnected += new EventHandler(tcpClient_Disonnected);
            }
            if (!tcpClient.IsConnected)
                tcpClient.Connect(ConfigurationSettings.AppSettings.Get("MSW_IP").ToString(), Convert.ToInt32(ConfigurationSettings.AppSettings.Get("APP_PORT").ToString()));
            if (!timerLogin1.Enabled)
                timerLogin1.Enabled = true;
            auth = MyAuth;
            if (tps == GPCY_Library.Enmu.ShowType.SystemRelogin)
            {
                // Marks the attempt as a re-login only for SystemRelogin, so the server can tell
                // it from a first login.
                auth.isReLogin = true;
            }
            this.SendMessageToServer(auth);
        }

        /// <summary>
        /// Ticks count up in LoginTimeCount while the link is down or MyAuth.type is still Default.
        /// Tracing a failure: tick 10 posts the offline notice and calls WebLogin again, tick 11
        /// passes 10 and falls back, resetting the count, and then the cycle repeats.
        /// </summary>
        private void timerLogin1_Tick(object sender, EventArgs e)
        {
            timerLogin1.Enabled = false;
            LoginTimeCount++;
            // A connected client whose MyAuth.type has moved off Default counts as logged in, and
            // the failure count starts over.
            if (tcpClient.IsConnected && MyAuth.type != GPCY_Library.Protocol.type.Default)
            {
                LoginTimeCount = 0;
            }
            if (LoginTimeCount > 10 && (!tcpClient.IsConnected || MyAuth.type == GPCY_Library.Protocol.type.Default))
            {
                LoginTimeCount = 0;
                // ShowType None means no relogin has been tried yet. It switches to SystemRelogin
                // and shows the login dialog, so later failures show the notice instead of another
                // dialog.
                if (MyAuth.ShowType == GPCY_Library.Enmu.ShowType.None)
                {
                    MyAuth.ShowType = GPCY_Library.Enmu.ShowType.SystemRelogin;
                    Login frmlogin = new Login();
                    if (frmlogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Visible = true;
                        //更新已登录的信息
                        succeedLogin();
                    }
                }
                else
                {
                    lbMsg.Text = "因未申请网络认证，不能享受网络服务功能！";
                }
            }
            // Fires on ticks 10, 20 and so on while failing. It keeps the current ShowType, so a
            // retry made after the dialog is sent as a re-login.
            if (LoginTimeCount > 1 && LoginTimeCount % 10 == 0 && (!tcpClient.IsConnected || MyAuth.type == GPCY_Library.Protocol.type.Default))
            {
                lbMsg.Text = "因网络掉线，不能与云端服务器正常通讯！";
                WebLogin(MyAuth.ShowType);
            }
            // Once connected, the watchdog stays off, even if login has not been confirmed, until
            // WebLogin turns it on again.
            if (!tcpClient.IsConnected)
            {
                timerLogin1.Enabled = true;
            }
        }
        #endregion
    }
}
