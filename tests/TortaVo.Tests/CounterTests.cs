using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;
using static TortaVo.Tests.Ui;

namespace TortaVo.Tests
{
    /// <summary>Counter screen, quick-service tables, take-away, shift bills and shift close, through the program's own forms.</summary>
    [Collection("db")]
    public class CounterTests : IClassFixture<CounterTests.Restore>, IDisposable
    {
        public sealed class Restore : IDisposable
        {
            readonly string ping = ParamInfo.PING_YN;
            public void Dispose()
            {
                Db.Fresh();
                new DBUpdate().checkDB();
                new GlovalFunction().SetSystemConfig();
                ParamInfo.LOGIN_GUBUM = 0;
                ParamInfo.PING_YN = ping;
            }
        }

        readonly List<Form> opened = new List<Form>();

        /// <summary>After each test its forms go, the counter without its exit (which ends the process).</summary>
        public void Dispose()
        {
            foreach (Form f in opened)
            {
                if (f is MainC)
                {
                    Ui.Field<System.Windows.Forms.Timer>(f, "timer1").Enabled = false;
                    Ui.Field<ScanerHook>(f, "listener").Stop();
                    SocketManager s = Ui.Field<SocketManager>(f, "socketManager"); // the LAN terminal server, if the load started one
                    if (s != null)
                    {
                        s.SetState += st => { Thread.CurrentThread.IsBackground = true; Thread.Sleep(Timeout.Infinite); };
                        Ui.Field<Socket>(s, "serverSocket").Close();
                    }
                }
                f.Dispose();
            }
            ParamInfo.WEIXIN_PAY = ParamInfo.ALI_PAY = "";
        }

        [Fact]
        public void CounterSellsByCodeWithQuantityDeleteAndDiscountThenTakesCash()
        {
            string[] before = Pdfs();
            MainC m = Counter(new MainC());
            Scan(m, "GBJD");
            Scan(m, "KL");
            Pick(m, 0);
            Drive(() => Menu(m, "tsNum"), Answer("ChangeNum", f => { Set(f, "txtNum", "2"); Click(f, "btnOK_Click"); }));
            Pick(m, 1);
            Menu(m, "tsDel");
            Discount(m, "7");
            Set(m, "txtZhifu", "50");
            Assert.Equal("56.0|44.8|11.2|2.0|5.2", Texts(m, "txtPrice", "txtPriceY", "lbYouhui", "lbCount", "lbZhaoling"));
            Assert.Equal(new[] { "下单成功！" }, Drive(() => Click(m, "btnOK_Click")));
            Assert.Equal("3|0|56|44.8|11.2|1|4|现金支付", Row("CheckInFlag,TableID,ConsumPrice,ReceivedCash,CardDisCount,IsSettle,SettleType,Memos", "TBCheckIn"));
            Assert.Equal("30011|2|4", Row("group_concat(MenuID),sum(Counts),SettleType", "TBEndConsumList"));
            Assert.Equal("0|0.0", Lines(m) + "|" + Texts(m, "txtPriceY"));
            Set(m, "txtZhifu", "");   // the amount paid cleared, then a dish rung up: the change is what is short
            Scan(m, "KL");
            Assert.Equal("-5.0", Texts(m, "lbZhaoling"));
            Assert.Contains(Q("SELECT InputID FROM TBCheckIn"), Printed(before, "应付 金 额：44.8\n实收 现 金：44.8\n收银员")); // nothing from the voucher panel
        }

        [Fact]
        public void CounterHoldsRecallsAndCancelsOrders()
        {
            MainC m = Counter(new MainC());
            Scan(m, "GBJD");
            Click(m, "btnGD_Click");
            Scan(m, "KL");
            Scan(m, "KL");
            Click(m, "btnGD_Click");
            Assert.Equal("挂单(F11)-2|0", Texts(m, "btnGD") + "|" + Lines(m));
            Click(m, "btnJD_Click"); // the first held order comes back
            Assert.Equal("28.0", Texts(m, "txtPriceY"));
            Click(m, "btnXD_Click"); // and is cancelled
            Assert.Single(Ui.Field<DataSet>(m, "dsGuadan").Tables);
            Click(m, "btnJD_Click");
            Assert.Equal("10.0", Texts(m, "txtPriceY"));
            Drive(() => Click(m, "btnOK_Click"));
            Assert.Equal("10|30021,30021", Row("ConsumPrice,(SELECT group_concat(MenuID) FROM TBEndConsumList)", "TBCheckIn"));
            Assert.Equal("挂单(F11)|0", Texts(m, "btnGD") + "|" + Ui.Field<DataSet>(m, "dsGuadan").Tables.Count);
        }

        [Fact]
        public void WeChatAndAlipayChargesStayUnpaid()
        {
            string qr = Path.Combine(Environment.CurrentDirectory, "WEIXIN_ZHIFU_QRCODE.jpg"), qr2 = qr.Replace("WEIXIN", "ZHIFUBAO");
            using (Bitmap b = new Bitmap(20, 20)) { b.Save(qr); b.Save(qr2); } // the shop's stored pay codes
            ParamInfo.WEIXIN_PAY = ParamInfo.ALI_PAY = "1"; // the shop has both services, so the payment service is asked
            try
            {
                MainC m = Counter(new MainC());
                Scan(m, "GBJD");
                Click(m, "btnWX_Click");
                Assert.Equal("True|28.0", Ui.Field<Control>(m, "pnlWX").Visible + "|" + Texts(m, "WXZF"));
                Ui.Call(m, "BarcodePay", "134567890123456789"); // the customer's pay code, scanned
                Assert.StartsWith("微信支付失败", Texts(m, "WXMSG"));
                Click(m, "WXQX_Click");
                Click(m, "btnAli_Click");
                Ui.Call(m, "BarcodePay", "284567890123456789");
                Assert.StartsWith("支付宝支付失败", Texts(m, "WXMSG"));
                Assert.Equal("0|1", Q("SELECT count(*) FROM TBCheckIn") + "|" + Lines(m));
            }
            finally { File.Delete(qr); File.Delete(qr2); }
        }

        [Fact]
        public void QuickServiceTableOrdersAndChecksOutFromMain()
        {
            Fresh();
            X("INSERT OR REPLACE INTO TBTableType (TypeID,TypeName0,TypeName1,BaseConsume,Service,OpenType) VALUES (3,'快餐','快餐',0,0,1)");
            X("UPDATE TBTableList SET TableType=3 WHERE TableID='06'");
            string[] before = Pdfs();
            string shown = "";
            Main main = Open(new Main(), false);
            Ui.Call(main, "GetUserInfo");
            Drive(() => Ui.Call(main, "SelectTable", "06"), Answer("AddConsumB", f =>
            {
                Order(f, "GBJD", "2");
                Click(f, "btnCardAdd_Click");
                f.Close();
            }), Answer("CheckOutB", f =>
            {
                Set(f, "txtPriceF", "100");
                shown = Texts(f, "txtPriceY", "txtPriceL");
                Click(f, "btnOK_Click");
            }));
            Assert.Equal("56.0|44.0", shown);
            Assert.Equal("3|06|2|0|56", Row("CheckInFlag,TableID,IsSettle,SettleType,ReceivedCash", "TBCheckIn"));
            Assert.Equal("30011|2", Row("MenuID,Counts", "TBConsumList"));
            Assert.Equal("2|56", Row("TableState,Amount", "TBTableList WHERE TableID='06'"));
            Assert.Contains("宫保鸡丁", Printed(before, "6号桌 [1位]")); // the receipt
            // with a default discount scheme, checkout takes the discount off the dish total only once
            X("UPDATE TBDiscountType SET IsDefault=1 WHERE DiscountID=7");
            Drive(() => Ui.Call(main, "SelectTable", "06"), Answer("AddConsumB", f =>
            {
                Order(f, "GBJD", "2");
                Click(f, "btnCardAdd_Click");
                f.Close();
            }), Answer("CheckOutB", f => { shown = Texts(f, "txtPrice", "txtSale", "txtPriceY"); f.Close(); }));
            Assert.Equal("56.0|11.2|44.8", shown);
        }

        [Fact]
        public void QuickServiceTablePaysCashOnItsOrderScreenAndPrintsOnlyTheBill()
        {
            string[] before = Pdfs();
            Main main = QuickServiceTable06();
            Drive(() => Ui.Call(main, "SelectTable", "06"), Answer("AddConsumB", f =>
            {
                Order(f, "GBJD", "2");
                Set(f, "txtPriceF", "100");
                Click(f, "btnAddConsum_Click"); // 现金结账
                f.Close();
            }));
            Assert.Equal("2|4|56|现金支付", Row("IsSettle,SettleType,ReceivedCash,Memos", "TBCheckIn"));
            Assert.Contains("宫保鸡丁", Printed(before, "应付 金 额：56.0\n实收 现 金：56.0\n收银员")); // nothing from the voucher panel
        }

        [Fact]
        public void QuickServiceTableWritesOffTheOddAmountAndItsBillPrintsNoVoucher()
        {
            string[] before = Pdfs();
            Main main = QuickServiceTable06();
            Drive(() => Ui.Call(main, "SelectTable", "06"), Answer("AddConsumB", f =>
            {
                Order(f, "GBJD", "1");
                Click(f, "chkSY_Click"); // 抹零结账
                Set(f, "txtJEDJ", "20");
                Click(f, "btnOKDJ_Click");
                f.Close();
            }));
            Assert.Equal("2|1|20|结账抹零", Row("IsSettle,SettleType,ReceivedCash,Memos", "TBCheckIn"));
            string bill = Printed(before, "实收 现 金：20.0\n备注：结账抹零");
            Assert.Contains("宫保鸡丁", bill);
            Assert.DoesNotContain("支付：", bill);
        }

        [Fact]
        public void TouchCashierMainTOpensLoggedInAndStaysUp()
        {
            Fresh();
            X("UPDATE TBSystemConfig SET IsUseTouch=2"); // Program.Main runs MainT for this setting
            ParamInfo.PING_YN = "1"; // online, but the adverts' reply holds no picture: the load goes on without them
            MainT t;
            using (new CloudReplies("")) t = Counter(new MainT(), false);
            Assert.True(t.Visible);
            Assert.StartsWith("服务商：", Texts(t, "label33"));
            Assert.Equal("管理员|普通消费", Texts(t, "lbUser2") + "|" + Ui.Field<ComboBox>(t, "cmbDisCount").Text);
            for (int i = 0; i < 32; i++) Ui.Call(t, "timer1_Tick", null, EventArgs.Empty); // a minute of advert rotation, with no adverts
        }

        [Fact]
        public void CallerIdOpensTakeAwayThatAddsTheCustomerAndBill()
        {
            Fresh();
            string[] before = Pdfs();
            MainC m = Open(new MainC(), false);
            Ui.Call(m, "GetCID", "13900000001", "", "1");
            TakeAway t = Open(Ui.Field<TakeAway>(m, "frmTakeAway"), false);
            List<string> said = Drive(() =>
            {
                Click(t, "btnAddTel_Click");
                Order(t, "GBJD", "2", "btnAdd_Click");
                Click(t, "btnOK_Click");
            }, Answer("AddTel", f => { Set(f, "txtTel", "13900000001"); Set(f, "txtAdd", "人民路1号"); Click(f, "btnAddConsum_Click"); f.Close(); }));
            Assert.Equal(new[] { "信息录入成功！", "外卖下单成功！" }, said);
            Assert.Equal("外卖1次，累计￥56.0", Texts(t, "lbInfo"));
            Assert.Equal("2|外卖|1|4|56|人民路1号(13900000001)", Row("CheckInFlag,TableID,IsSettle,SettleType,ReceivedCash,Memos", "TBCheckIn"));
            Assert.Equal("30011|2|6", Row("MenuID,Counts,BuyFlag", "TBEndConsumList"));
            Assert.Equal("人民路1号|56|1|8", Row("Adds,Price,Counts,(SELECT States FROM TBWaimaiList)", "TBTakeAway"));
            Assert.Contains("宫保鸡丁", Printed(before, "送餐地址：人民路1号"));

            // 11 minutes on, the order is put out to the couriers from their list: a refused publish
            // changes nothing, an accepted one marks it 抢单中 (states 1), and a third try comes too soon
            X("UPDATE TBWaimaiList SET uDate='" + DateTime.Now.AddMinutes(-11).ToString("yyyy-MM-dd HH:mm:ss") + "'");
            PaotuiList p = Open(new PaotuiList());
            DataGridView orders = Ui.Field<DataGridView>(p, "gvManifest");
            using (new CloudReplies("ERR", "OK"))
                said = Drive(() => { for (int i = 0; i < 3; i++) Ui.Call(p, "gvManifest_CellContentClick", orders, new DataGridViewCellEventArgs(orders.Columns["Qiangdan"].Index, 0)); });
            Assert.Equal(new[] { "参与抢单过程中发生异常：ERR", "发布抢单频度太快，请稍候重新发布抢单！" }, said);
            Assert.Equal("1", Q("SELECT States FROM TBWaimaiList"));
        }

        [Fact]
        public void PlatformOrderIsAcceptedAndMiniProgramOrderRefused()
        {
            Fresh();
            string[] before = Pdfs();
            WaimaiList w = Open(new WaimaiList());
            w.AddConsums(Platform("美团", "MT88", "30011≡2⊥", 56));
            w.AddConsums(Platform("小程序", "XC99", "30021≡1⊥", 5));
            Assert.Equal("MT88:3,XC99:3|2", Row("group_concat(guid||':'||States),(SELECT count(*) FROM TBConsumList)", "TBWaimaiList"));
            Click(w, "btnOK_Click", Card(w, "btnQueren", "MT88"));
            string mt = Q("SELECT InputID FROM TBWaimaiList WHERE guid='MT88'"), xc = Q("SELECT InputID FROM TBWaimaiList WHERE guid='XC99'");
            Assert.Equal("4|1|5", Row("(SELECT States FROM TBWaimaiList WHERE guid='MT88'),IsSettle,SettleType", "TBCheckIn WHERE InputID='" + mt + "'"));
            Assert.Equal("30011|2|4", Row("MenuID,Counts,SettleType", "TBEndConsumList WHERE InputID='" + mt + "'"));
            Assert.Contains("宫保鸡丁", Printed(before, "送餐地址：测试路2号"));
            // a refusal is stored at once; the cloud's state report can't be delivered here
            Exception e = Record.Exception(() => Click(w, "btnCancel_Click", Card(w, "btnChexiao", "XC99")));
            Assert.IsAssignableFrom<WebException>(e.InnerException);
            Assert.Equal("91|1|3|0", Row("(SELECT States FROM TBWaimaiList WHERE guid='XC99'),IsSettle,SettleType,(SELECT count(*) FROM TBConsumList)", "TBCheckIn WHERE InputID='" + xc + "'"));
            Assert.Equal("30021|3", Row("MenuID,SettleType", "TBEndConsumList WHERE InputID='" + xc + "'"));
            // an agreed refund of a confirmed order cancels it the same way
            w.AddConsums(Platform("小程序", "XC77", "30011≡1⊥", 28));
            Click(w, "btnOK_Click", Card(w, "btnQueren", "XC77"));
            w.OrderRefund("XC77", "不想要了");
            Record.Exception(() => Click(w, "btnTongyi_Click", Card(w, "btnTongyi", "XC77"))); // the cloud's state report can't be delivered here
            string rf = Q("SELECT InputID FROM TBWaimaiList WHERE guid='XC77'");
            Assert.Equal("93|1|3|0", Row("(SELECT States FROM TBWaimaiList WHERE guid='XC77'),IsSettle,SettleType,(SELECT count(*) FROM TBConsumList)", "TBCheckIn WHERE InputID='" + rf + "'"));
            Assert.Equal("30011|3", Row("MenuID,SettleType", "TBEndConsumList WHERE InputID='" + rf + "'"));
        }

        [Fact]
        public void ShiftBillsAreListedReprintedAndReversed()
        {
            Fresh();
            Drive(() => // a table-service bill paid in cash
            {
                Form i = Open(new CheckInS("01", "1"));
                Set(i, "txtMan", "2");
                Click(i, "btnOK_Click");
                Form a = Open(new AddConsumS("01", "0"));
                Order(a, "GBJD", "1");
                Click(a, "btnAddConsum_Click");
                Form o = Open(new CheckOutS("01"));
                Set(o, "txtPriceF", "100");
                Click(o, "btnOK_Click");
            });
            string input = Q("SELECT InputID FROM TBCheckIn");
            ConsumListS c = Open(new ConsumListS());
            DataGridView bills = Ui.Field<DataGridView>(c, "gvManifest");
            Assert.Equal(input + "|True", bills.Rows[0].Cells["InputID"].Value + "|" + Ui.Field<ToolStripItem>(c, "btnback").Enabled);
            // without a licence (LOGIN_GUBUM 0) both are refused and the bill stays settled
            List<string> said = Drive(() => { Click(c, "btnPrint_Click"); Click(c, "btnback_Click"); });
            Assert.Equal(Enumerable.Repeat("因未申请网络认证，不能使用此功能！", 2), said);
            Assert.Equal("1|0", Row("IsSettle,(SELECT count(*) FROM TBConsumList)", "TBCheckIn"));

            ParamInfo.LOGIN_GUBUM = 1; // a dongle licence: only to reach the code behind the check
            string[] before = Pdfs();
            Assert.Empty(Drive(() => Click(c, "btnPrint_Click")));
            Assert.Contains(input, Printed(before, "宫保鸡丁"));
            Assert.Equal(new[] { "返结帐成功！" }, Drive(() => Click(c, "btnback_Click")));
            Assert.Equal("0|30011|0", Row("IsSettle,(SELECT group_concat(MenuID) FROM TBConsumList),(SELECT count(*) FROM TBEndConsumList)", "TBCheckIn"));
            Assert.Equal("2|" + input + "|0", Row("TableState,InputID", "TBTableList WHERE TableID='01'") + "|" + bills.Rows.Count);
        }

        [Fact]
        public void EndOfShiftWritesTotalsPrintsAndReturnsToLogin()
        {
            MainC m = Counter(new MainC());
            Scan(m, "GBJD");
            Drive(() => Click(m, "btnOK_Click"));
            string[] before = Pdfs();
            string shown = "", login = "";
            List<string> said = Drive(() => Click(m, "btnLeft_Click", Ui.Field<Control>(m, "btn9")), Answer("EndWork", f =>
            {
                shown = Texts(f, "txtConsumPrice", "txtMoneyU", "txtTable") + Texts(f, "txtList").Replace("\n", ";");
                Click(f, "btnOK_Click"); // LOGIN_GUBUM 0: refused
                ParamInfo.LOGIN_GUBUM = 1; // a dongle licence: only to reach the handover behind the check
                Set(f, "txtMoneyD", "8");
                Click(f, "btnOK_Click");
                if (f.Visible) f.Close();
            }), Answer("Login", f => { login = "asked"; Set(f, "txtPW", "0000"); Click(f, "btnOK_Click"); }));
            Assert.Equal("28.0|28.00|1台;   实收现金：28.00 元;|asked", shown + "|" + login);
            Assert.Equal(new[] { "因未申请网络认证，不能使用此功能！", "您确定要进行交班吗？" }, said);
            Assert.Equal("28.0|0.0|20.0|8.0|0000", Row("ConsumPrice,MoneyB,MoneyU,MoneyD,UserID", "TBEndWork"));
            Assert.Equal("实收现金|28.0|0|1", Row("ItemName,Price,Flag,ord", "TBEndWorkList"));
            Assert.Contains("实收现金", Printed(before, "上 交 金 额"));
        }

        [Fact]
        public void ShiftTotalsSplitByPaymentTypeFromTheLastHandover()
        {
            Fresh();
            string last = DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss");
            X("INSERT INTO TBEndWork (CounterID,StrTime,EndTime,ConsumPrice,MoneyB,MoneyU,MoneyD,Invoice,UserID,InDate) VALUES (1,'2000-01-01 01:01:01','" + last + "',0,0,0,100,0,'0000','" + last + "')");
            foreach (string b in new[] { "A,4,99,99,-3", "B,4,40,40,-1", "C,0,10,10,-1", "D,6,20,20,-1", "E,7,15,15,-1", "F,5,30,30,-1", "G,3,12,0,-1" }) // A: before the last handover
            {
                string[] v = b.Split(',');
                X("INSERT INTO TBCheckIn (InputID,InputIDP,CheckInFlag,TableID,IsSettle,SettleType,ConsumPrice,ReceivedCash,ReceivedCard,ReceivedTicket,CardDisCount,SuiyiDisCount,DJDisCount,ReceivedCredit,ReceivedIC,ICCardNO,EndCounterID,EndTime) VALUES ('"
                    + v[0] + "','" + v[0] + "',3,'0',1," + v[1] + "," + v[2] + "," + v[3] + ",0,0,0,0,0,0,0,'',1,'" + DateTime.Now.AddHours(int.Parse(v[4])).ToString("yyyy-MM-dd HH:mm:ss") + "')");
            }
            EndWork e = Open(new EndWork());
            Assert.Equal(last + "|100.0|127.0|5台|150.00", Texts(e, "txtStrDate", "txtMoneyB", "txtConsumPrice", "txtTable", "txtMoneyU"));
            Assert.Equal(";   实收现金：50.00 元;   微信结算金额：20.00 元;   支付宝结算金额：15.00 元;   外卖平台在线支付：30.00 元;   退单金额：12.00 元;",
                Texts(e, "txtList").Replace("\n", ";"));
            Set(e, "txtMoneyD", "30"); // left in the till for the next shift
            Assert.Equal("120.00", Texts(e, "txtMoneyU"));
        }

        [Fact]
        public void CounterRefusesEmptyOrdersRoundsTheDueAndEditsARecalledOrder()
        {
            MainC m = Counter(new MainC());
            List<string> said = Drive(() => { Click(m, "btnOK_Click"); Click(m, "btnGD_Click"); Click(m, "btnJD_Click"); });
            Assert.Equal(new[] { "未发现新增的菜品信息！", "未发现可挂单的订单信息！", "未发现可解单的订单信息！" }, said);

            ParamInfo.ISROUNDING = "1"; // round the due up to whole yuan
            Discount(m, "7");
            Scan(m, "GBJD"); // 28 * 0.8 = 22.4
            Set(m, "txtZhifu", "30");
            Assert.Equal("28.0|23.0|7.0", Texts(m, "txtPrice", "txtPriceY", "lbZhaoling"));

            // a recalled order's line is deleted before payment
            Scan(m, "KL");
            Click(m, "btnGD_Click");
            Click(m, "btnJD_Click");
            Pick(m, 1);
            said = Drive(() => { Menu(m, "tsDel"); Click(m, "btnOK_Click"); });
            Assert.Equal(new[] { "下单成功！" }, said);
            Assert.Equal("28|23|30011", Row("ConsumPrice,ReceivedCash,(SELECT group_concat(MenuID) FROM TBEndConsumList)", "TBCheckIn"));

            // a voucher amount just begun leaves the whole due to pay, and a card refused at the member panel can't pay
            Scan(m, "KL");
            Click(m, "chkCoupon_Click");
            foreach (string typed in new[] { ".", "-" })
            {
                Set(m, "txtDJ", typed);
                Assert.Equal("5.0", Texts(m, "xjDJ"));
            }
            X("INSERT OR REPLACE INTO TBMenberType (MenberTypeID,MenberTypeName0,MenberTypeName1) VALUES (1,'普通','普通')");
            foreach (string v in new[] { "'M1',0", "'M2',1" }) // M2 stopped
                X("INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,phone,Point,Amount,IsUse,EndDate,IsPoint,IsDiscount,IsDeposit) VALUES ("
                    + v.Split(',')[0] + ",'李','李'," + v.Split(',')[0] + ",1,'1234','',0,30," + v.Split(',')[1] + ",'20991231',0,0,1)");
            said = Drive(() =>
            {
                Click(m, "chkCard_Click");
                foreach (string card in new[] { "M1:9999", "M2:1234" })
                {
                    Set(m, "txtCardCC", card.Split(':')[0]);
                    Set(m, "txtPWCC", card.Split(':')[1]);
                    Click(m, "btnCC_Click");
                    Click(m, "btnOKCC_Click");
                }
            });
            Assert.Equal(new[] { "会员卡密码不正确！", "请选择会员信息！", "因当前会员卡已被停用，不能进行结帐！", "请选择会员信息！" }, said);
            Assert.Equal("1|30|1", Q("SELECT count(*) FROM TBCheckIn") + "|" + Row("Amount", "TBMenberInfo WHERE MenberID='M1'") + "|" + Lines(m));
        }

        // ---- helpers ----

        /// <summary>The vendor cloud's web side as this process's web proxy on a free loopback port:
        /// the requests are answered in turn with the replies.</summary>
        internal sealed class CloudReplies : IDisposable
        {
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

            public CloudReplies(params string[] replies)
            {
                listener.Start();
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                new Thread(() =>
                {
                    try
                    {
                        foreach (string reply in replies)
                            using (TcpClient c = listener.AcceptTcpClient())
                            {
                                NetworkStream s = c.GetStream();
                                StreamReader r = new StreamReader(s, System.Text.Encoding.ASCII);
                                int length = 0;
                                for (string h = r.ReadLine(); h != ""; h = r.ReadLine())
                                {
                                    if (h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(h.Substring(15).Trim());
                                    if (h.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase)) s.Write(System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
                                }
                                r.ReadBlock(new char[length], 0, length); // the form's fields, url-encoded
                                byte[] a = System.Text.Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + System.Text.Encoding.UTF8.GetByteCount(reply) + "\r\nConnection: close\r\n\r\n" + reply);
                                s.Write(a, 0, a.Length);
                            }
                    }
                    catch (Exception) { } // stopped before all were asked
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                WebRequest.DefaultWebProxy = proxy;
                listener.Stop();
            }
        }

        static int Lines(MainC m) { return Ui.Field<ListView>(m, "gvConsum").Items.Count; }

        T Open<T>(T f, bool show = true) where T : Form
        {
            opened.Add(f);
            if (show) Drive(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>The counter from its start (a clean database unless told): its load asks for the login, which is answered.</summary>
        T Counter<T>(T m, bool fresh = true) where T : MainC
        {
            if (fresh) Fresh();
            Open(m, false);
            Drive(() => { m.Show(); Application.DoEvents(); }, Answer("Login", f => { Set(f, "txtPW", "0000"); Click(f, "btnOK_Click"); }));
            return m;
        }

        /// <summary>A clean database, the cloud out of reach (as Program.Main finds it), a kitchen printing to PDF,
        /// 宫保鸡丁 28 (GBJD, discountable) and 可乐 5 (KL), and 八折 (discount 7) on their class.</summary>
        static void Fresh()
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            ParamInfo.USER_ID = "0000";
            ParamInfo.LOGIN_GUBUM = 0;
            ParamInfo.PING_YN = "0";
            X("INSERT OR REPLACE INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) VALUES ('71','厨房','厨房',0,1,1,'PDF','0',2)");
            X("INSERT OR REPLACE INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (1,'份','份',0)");
            X("INSERT OR REPLACE INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES (10,'热菜','热菜',10,0,2,0)");
            foreach (string d in new[] { "3001,'宫保鸡丁','GBJD',28,1", "3002,'可乐','KL',5,0" })
            {
                string[] v = d.Split(',');
                X("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,IsBixuan,IsTongpei) VALUES ("
                    + v[0] + "," + v[1] + "," + v[1] + "," + v[2] + ",10,1,0," + v[0] + ",1,'71',0,0,0," + v[4] + ",0,0,0,0,1,0,0,0,0)");
                X("INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) VALUES (" + v[0] + ",'1',''," + v[3] + ",1," + v[3] + ",0," + v[3] + ",0,1)");
            }
            X("INSERT OR REPLACE INTO TBDiscountType (DiscountID,DiscountName0,DiscountName1,DiscountValue,DiscountFlag,UseYn,IsDefault) VALUES (7,'八折','八折',0.8,0,0,0)");
            X("INSERT INTO TBDiscountRange (DiscountID,ClassID,DiscountValue) VALUES (7,10,0.8)");
            new GlovalFunction().SetSystemConfig();
        }

        /// <summary>An order as the platforms and the cloud deliver it (fields joined by ≌).</summary>
        static string Platform(string channel, string id, string dishes, decimal total)
        {
            return string.Join("≌", channel + "外卖", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "在线支付", "张三", "13900000002", "测试路2号", id, total.ToString(), "0", "", "1", channel, dishes, "12", "0", "0", "", total.ToString());
        }

        /// <summary>A button of an order's card in WaimaiList.</summary>
        static Button Card(Control c, string name, string guid)
        {
            foreach (Control x in c.Controls)
            {
                if (x is Button && x.Name == name && (x.Tag ?? "").ToString() == guid) return (Button)x;
                Button b = Card(x, name, guid);
                if (b != null) return b;
            }
            return null;
        }

        /// <summary>An item code typed into the counter's code box and entered.</summary>
        static void Scan(MainC m, string code)
        {
            Set(m, "txtID", code);
            Drive(() => Ui.Call(m, "txtID_KeyUp", Ui.Field<Control>(m, "txtID"), new KeyEventArgs(Keys.Enter)));
        }

        static void Pick(MainC m, int line) { foreach (ListViewItem i in Ui.Field<ListView>(m, "gvConsum").Items) i.Selected = i.Index == line; }

        static void Menu(MainC m, string item)
        {
            Drive(() => Ui.Call(m, "cMenu_ItemClicked", Ui.Field<ContextMenuStrip>(m, "cMenu"), new ToolStripItemClickedEventArgs(Ui.Field<ToolStripItem>(m, item))));
        }

        static void Discount(Form f, string id)
        {
            ComboBox c = Ui.Field<ComboBox>(f, "cmbDisCount");
            c.SelectedIndex = c.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DiscountID"].ToString() == id);
        }

        /// <summary>Table 06 made a quick-service table (its click opens AddConsumB); the main screen, logged in.</summary>
        Main QuickServiceTable06()
        {
            Fresh();
            X("INSERT OR REPLACE INTO TBTableType (TypeID,TypeName0,TypeName1,BaseConsume,Service,OpenType) VALUES (3,'快餐','快餐',0,0,1)");
            X("UPDATE TBTableList SET TableType=3 WHERE TableID='06'");
            Main main = Open(new Main(), false);
            Ui.Call(main, "GetUserInfo");
            return main;
        }

        /// <summary>Order form: an item by its code, its quantity, then the add button.</summary>
        static void Order(Form f, string code, string count, string add = "btnOK_Click")
        {
            Set(f, "txtID", code);
            DataGridView list = Ui.Field<DataGridView>(f, "gvList");
            if (list.Rows.Count > 0) { list.CurrentCell = list.Rows[0].Cells[1]; list.Rows[0].Selected = true; }
            Set(f, "txtNum", count);
            Click(f, add);
        }
    }
}
