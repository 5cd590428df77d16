using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Systems;
using TortaVo.IXVELIN.TotalCount;
using TortaVo.IXVELIN.Wang;
using Xunit;

namespace TortaVo.Tests
{
    /// <summary>Reports, online services and language texts, on bills written with the front
    /// desk's own SQL. Day D: A1 (cash), A2 (WeChat, a cola returned), A5 (cash + credit, re-settled,
    /// 23:59:30); A0 (day before), A3 (00:00:30 next day) and A4 (open) fall outside every report.</summary>
    [Collection("db")]
    public class ReportsTests : IClassFixture<ReportsTests.Platforms>
    {
        const string D = "2031-03-10";
        readonly Platforms platforms;

        public ReportsTests(Platforms p)
        {
            platforms = p;
            KeepSettings();
            Db.Fresh();
            new DBUpdate().checkDB();
            ParamInfo.LOGIN_GUBUM = 0; // the refused cloud's answer
            ParamInfo.PING_YN = "0";   // as the start leaves it: the vendor hosts don't answer here
            SqlHelper.ExecuteNonQuery("insert into TBUserInfo (UserID,UserName0,PassWord,BusinessRange,UseYN) values ('T801','张一','1',0,0),('T802','李二','1',0,0)");
            SqlHelper.ExecuteNonQuery("insert into TBMenuClass (ClassID,ClassName0,ParentID,Flag,OrderID,UseYn) values (81,'热菜',81,1,1,0),(82,'主食',82,1,2,0),(83,'饮料',83,1,3,0)");
            // bill, end time, total, settle type, other TBCheckIn values; items: name class price count BuyFlag CountFlag user rate
            Bill("T8A0", "2031-03-09 23:59:00", 30, 0, "ReceivedCash", 30);
            Items("T8A0", "宫保鸡丁 81 30 1 1 1 T801 0");
            Bill("T8A1", D + " 12:00:00", 100, 0, "ReceivedCash", 100, "SumCost", 40, "Service", 10);
            Items("T8A1", "宫保鸡丁 81 30 2 1 1 T801 2", "米饭 82 10 4 1 1 T801 0");
            SqlHelper.ExecuteNonQuery("insert into TBWaiterBonus (UserID,InputID,Service) values ('T801','T8A1',10)");
            Bill("T8A2", D + " 18:30:00", 40, 6, "ReceivedCash", 40, "SumCost", 10);
            Items("T8A2", "宫保鸡丁 81 30 1 1 1 T802 1", "可乐 83 10 2 1 1 T802 1", "可乐 83 10 1 2 -1 T802 1");
            Bill("T8A3", "2031-03-11 00:00:30", 50, 0, "ReceivedCash", 50);
            Items("T8A3", "可乐 83 10 5 1 1 T802 1");
            Bill("T8A4", D + " 13:00:00", 60, 0, "IsSettle", 0);
            Bill("T8A5", D + " 23:59:30", 80, 0, "ReceivedCash", 50, "ReceivedCredit", 30, "SumCost", 20, "FanDate", D + " 23:59:40");
            Items("T8A5", "米饭 82 10 2 1 1 T801 0", "宫保鸡丁 81 30 2 1 1 T801 0");
        }

        [Fact]
        public void SettledBillsAreListedByDateRangeWithTheirItemsAndExported()
        {
            using (QueryCheckOutM f = Open(new QueryCheckOutM()))
            {
                DataGridView bills = Ui.Field<DataGridView>(f, "gvManifest");
                Assert.Equal(new[] { "T8A5", "T8A2", "T8A1" }, Column(bills, "InputID"));
                bills.CurrentCell = bills.Rows[2].Cells["InputID"];
                Ui.Call(f, "gvManifest_CellMouseClick", null, null);
                Assert.Equal(new[] { "宫保鸡丁", "米饭" }, Column(Ui.Field<DataGridView>(f, "gvConsum"), "MenuName"));

                string xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
                Assert.Equal(new[] { "导出成功！" }, SaveAs(xls, () => Ui.Call(f, "btnExcel_Click", null, null)));
                Assert.Contains("<td>T8A1</td>", File.ReadAllText(xls));
                File.Delete(xls);

                // the "today" preset runs to 23:59, so a bill settled at 23:30 today is listed
                Bill("T8A6", DateTime.Now.ToString("yyyy-MM-dd") + " 23:30:00", 20, 0, "ReceivedCash", 20);
                Ui.Call(f, "label_Click", Ui.Field<Label>(f, "lbToDay"), EventArgs.Empty);
                Assert.Equal(new[] { "T8A6" }, Column(bills, "InputID"));
            }
        }

        [Fact]
        public void ResettledBillsAreListedAndTheManagerPhoneIsKept()
        {
            using (QueryFanM f = Open(new QueryFanM()))
            {
                Assert.Equal(new[] { "T8A5" }, Column(Ui.Field<DataGridView>(f, "gvManifest"), "InputID"));
                Ui.Field<ComboBox>(f, "cmbDuanxin").SelectedIndex = 1;
                Control tel = Ui.Field<Control>(f, "txtTel");
                tel.Text = "1380013800";
                Assert.Equal(new[] { "请正确输入接受短信的管理员手机号码！" }, Ui.Messages(() => Ui.Call(f, "btnDuanxin_Click", null, null)));
                Assert.Equal("", SqlHelper.ExecuteScalar("select ManagerTel from TBSystemConfig"));
                tel.Text = "13800138000";
                // the cloud holds no licence for the shop: its "0" is reported, the phone is kept here
                Assert.Equal(new[] { "短信发送失败！", "信息保存成功！" }, Ui.Messages(() => Ui.Call(f, "btnDuanxin_Click", null, null)));
                Assert.Equal("13800138000|1", SqlHelper.ExecuteScalar("select ManagerTel||'|'||isFanDX from TBSystemConfig"));
            }
        }

        [Fact]
        public void CashierTotalsMatchTheSettledBillsAndArePrinted()
        {
            using (QueryMoneyM f = Open(new QueryMoneyM()))
            {
                Assert.Equal(new[] { "T8A5", "T8A2", "T8A1" }, Column(Ui.Field<DataGridView>(f, "gvManifest"), "InputIDP"));
                string totals = Regex.Replace(Ui.Field<Label>(f, "lbMsg").Text + Ui.Field<Label>(f, "lbMsg1").Text, " +", "");
                // 100 + 40 + 80; WeChat's 40 is not cash; profit = all received - cost (220 - 70)
                foreach (string part in new[] { "消费总额：220.0", "实收现金：150.0", "挂账金额：30.0", "微信金额：40.0", "利润：150.0" })
                    Assert.Contains(part, totals);
                Printed(() => Ui.Call(f, "btnExcel_Click", null, null), "220.0");
                // an Alipay bill is printed with WeChat's money
                Bill("T8A6", D + " 19:00:00", 15, 7, "ReceivedCash", 15);
                Ui.Call(f, "GetConsumMain");
                Printed(() => Ui.Call(f, "btnExcel_Click", null, null), "微信/支付宝：55.0");
            }
        }

        [Fact]
        public void ItemConsumptionIsSubtotalledPerDishAndReturnsCountAgainst()
        {
            using (QueryConsumM f = Open(new QueryConsumM()))
            {
                DataTable t = (DataTable)Ui.Field<DataGridView>(f, "gvList").DataSource;
                Dictionary<string, decimal> sub = Subtotals(t, "GoodsName", "Amount1");
                Assert.Equal(new[] { 150m, 60m, 10m }, new[] { sub["宫保鸡丁"], sub["米饭"], sub["可乐"] }); // cola: 2 sold, 1 returned
                Assert.Equal(220m, Convert.ToDecimal(t.Rows[t.Rows.Count - 1]["Amount1"]));
            }
        }

        [Fact]
        public void SalesByClassAreSubtotalledAndPrinted()
        {
            using (CountConsumM f = Open(new CountConsumM()))
            {
                DataTable t = (DataTable)Ui.Field<DataGridView>(f, "gvList").DataSource;
                Dictionary<string, decimal> sub = Subtotals(t, "ClassName", "Amount1");
                Assert.Equal(new[] { 150m, 60m, 10m }, new[] { sub["热菜"], sub["主食"], sub["饮料"] });
                DataRow all = t.Rows[t.Rows.Count - 1];
                Assert.Equal("合计：", all["ClassName"]);
                Assert.Equal(new[] { 12m, 220m }, new[] { Convert.ToDecimal(all["Nums"]), Convert.ToDecimal(all["Amount1"]) });
                Printed(() => Ui.Call(f, "button1_Click", null, null), "220.0");
            }
        }

        [Fact]
        public void WaiterCommissionAddsBonusAndDishRatesPerWaiter()
        {
            using (QueryWaiterM f = Open(new QueryWaiterM()))
            {
                DataRow[] rows = ((DataTable)Ui.Field<DataGridView>(f, "gvList").DataSource).Rows.Cast<DataRow>().ToArray();
                // T801: service bonus 10 on A1 + dish rate 2; T802: 1 + 1 - 1 (the returned cola)
                Assert.Equal(new[] { "T801", "T802" }, rows.Where(r => !(r["UserID"] is DBNull)).Select(r => (string)r["UserID"]).Distinct());
                Assert.Equal(new[] { 12m, 1m, 13m }, rows.Where(r => r["UserID"] is DBNull).Select(r => Convert.ToDecimal(r["Service"])));
            }
        }

        [Fact]
        public void OnlineServicesStayRefusedWithoutTheLicence()
        {
            using (Chain chain = Open(new Chain()))
            {
                Assert.False(Ui.Field<Panel>(chain, "pnl").Visible);
                Assert.Equal("因未申请网络认证|网络认证", Ui.Field<Label>(chain, "label2").Text + "|" + Ui.Field<LinkLabel>(chain, "linkLabel3").Text);
            }
            using (Weixin qr = Open(new Weixin()))
            {
                Assert.True(Ui.Field<Panel>(qr, "pnl").Visible);
                Assert.Equal("因未申请网络认证，不能使用此功能！", Ui.Field<Label>(qr, "lbMsg").Text);
            }
            using (WeixinPay pay = Open(new WeixinPay()))
            {
                Assert.False(Ui.Field<Control>(pay, "btnOK").Enabled);
                Ui.Field<DateTimePicker>(pay, "strDate").Value = Ui.Field<DateTimePicker>(pay, "endDate").Value = DateTime.Parse(D);
                Ui.Call(pay, "btnQuery_Click", null, null);
                Assert.Equal(new[] { "T8A2" }, Column(Ui.Field<DataGridView>(pay, "gvManifest"), "InputID"));
                Ui.Call(pay, "btnOK_Click", null, null);
                Assert.Equal("因未申请网络认证，不能使用此功能！", Ui.Field<Label>(pay, "lbMsg").Text);
            }
        }

        [Fact]
        public void MeituanDishesAreMappedSignedAndTheMenuUploaded()
        {
            using (MT_Caipin f = Open(new MT_Caipin()))   // no dish yet: no local rows, nothing to create
                Ui.Call(f, "btnNew_Click", null, null);
            SqlHelper.ExecuteNonQuery("insert into TBMenuList (MenuID,MenuName0,ClassID,UnitID,IsSale,IsShowClient) values (8001,'宫保鸡丁',81,1,1,0),(8002,'米饭',82,1,1,1)");
            SqlHelper.ExecuteNonQuery("update TBSystemConfig set VpnID='t8shop'");
            new GlovalFunction().SetSystemConfig();
            // the platform keys come with a licensed shop's cloud sign-in; set here to reach the platform
            ParamInfo.MEITUAN_KEY = "T8KEY";
            ParamInfo.MEITUAN_WAIMAI = "T8TOKEN";
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update"));
            using (MT_Caipin f = Open(new MT_Caipin()))
            {
                Assert.Equal(new[] { "宫保鸡丁" }, Column(Ui.Field<DataGridView>(f, "gvMeituan"), "MenuName2"));
                Ui.Call(f, "btnAuto_Click", null, null);
                Assert.Equal(new[] { "菜品映射成功！" }, Ui.Messages(() => Ui.Call(f, "btnOK_Click", null, null)));
            }
            Assert.Equal("1|0", SqlHelper.ExecuteScalar("select group_concat(IsShowClient,'|') from (select IsShowClient from TBMenuList where MenuID>8000 order by MenuID)"));
            Assert.Contains("\"eDishCode\": \"8001\"", File.ReadAllText(platforms.Dir + "/platforms.json"));
            Assert.True(File.Exists(platforms.Dir + "/uploads/T8SHOP.db"));
            // Meituan's sign: SHA-1 (lower case) of the key and the sorted name+value pairs
            string sent = Uri.UnescapeDataString(platforms.Line("/waimai/dish/mapping"));
            string signed = "T8KEYappAuthTokenT8TOKENcharsetUTF-8dishMappings[{\"dishId\":1001,\"eDishCode\":\"8001\"}]ePoiIdT8SHOPtimestamp"
                + Regex.Match(sent, "timestamp=(\\d+)").Groups[1].Value;
            Assert.Contains("sign=" + Hash(SHA1.Create(), signed).ToLower() + "&", sent);

            // a local dish with no stored picture is created on the platform without one
            SqlHelper.ExecuteNonQuery("update TBMenuList set IsMCount=0,OrderID=2 where MenuID=8002");
            SqlHelper.ExecuteNonQuery("insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) values (8002,1,'',2,1,2,0,2,0,1)");
            using (MT_Caipin f = Open(new MT_Caipin()))
            {
                DataGridView ours = Ui.Field<DataGridView>(f, "gvHaocanyin");
                ours.CurrentCell = ours.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["MenuName"].Value == "米饭").Cells["MenuName"];
                Ui.Call(f, "btnNew_Click", null, null);
                Assert.Equal(new[] { "菜品映射成功！" }, Ui.Messages(() => Ui.Call(f, "btnOK_Click", null, null)));
            }
            Assert.Contains("\"eDishCode\": \"8002\"", File.ReadAllText(platforms.Dir + "/platforms.json"));
        }

        [Fact]
        public void ElemeCategoriesAreMappedAndCreatedWithTheCodesSignature()
        {
            SqlHelper.ExecuteNonQuery("update TBSystemConfig set elmShopId='77001'");
            new GlovalFunction().SetSystemConfig();
            // the platform keys come with a licensed shop's cloud sign-in; set here to reach the platform
            ParamInfo.ELEME_KEY = "T8KEY";
            ParamInfo.ELEME_SECRET = "T8SECRET";
            ParamInfo.ELEME_TOKEN = "T8TOKEN";
            using (ElemeCategori f = Open(new ElemeCategori()))
            {
                DataGridView ours = Ui.Field<DataGridView>(f, "gvHaocanyin");
                Assert.Equal(new[] { "热菜" }, Column(Ui.Field<DataGridView>(f, "gvMeituan"), "MenuName2"));
                ours.CurrentCell = ours.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["MenuName"].Value == "热菜").Cells["MenuName"];
                Ui.Call(f, "btnAdd_Click", null, null);
                ours.CurrentCell = ours.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["MenuName"].Value == "主食").Cells["MenuName"];
                Ui.Call(f, "btnNew_Click", null, null);
                Assert.Equal(new[] { "菜品分类映射成功！" }, Ui.Messages(() => Ui.Call(f, "btnOK_Click", null, null)));
                Ui.Field<ComboBox>(f, "cmbClassH").SelectedValue = "81";   // a top class without subclasses: no local rows
                Assert.Equal(0, ours.Rows.Count);
                Ui.Call(f, "btnNew_Click", null, null);   // nothing to create
            }
            string state = Regex.Replace(File.ReadAllText(platforms.Dir + "/platforms.json"), "\\s+", "");
            Assert.Contains("\"id\":500001,\"name\":\"热菜\",\"description\":\"81\"", state);
            Assert.Contains("\"name\":\"主食\",\"description\":\"82\"", state);
            // Eleme's signature: MD5 (upper case) of action, token, the sorted params and the secret
            string sent = platforms.Line("updateCategory");
            string signed = "eleme.product.category.updateCategoryT8TOKENapp_key=\"T8KEY\"categoryId=500001description=\"81\"name=\"热菜\"timestamp="
                + Regex.Match(sent, "timestamp\\\\\":(\\d+)").Groups[1].Value + "T8SECRET";
            Assert.Contains("signature\\\":\\\"" + Hash(MD5.Create(), signed) + "\\\"", sent);

            // a local dish paired by hand with a platform item of another name takes that item
            SqlHelper.ExecuteNonQuery("insert into TBMenuList (MenuID,MenuName0,ClassID,UnitID,IsSale,IsMCount) values (8201,'扬州炒饭',82,1,1,0)");
            SqlHelper.ExecuteNonQuery("insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) values (8201,1,'',12,5,12,0,12,0,1)");
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update"));
            using (TortaVo.IXVELIN.Talretec.ElemeGoods f = Open(new TortaVo.IXVELIN.Talretec.ElemeGoods()))
            {
                Ui.Call(f, "btnAdd_Click", null, null);
                Assert.Equal(new[] { "菜品映射成功！" }, Ui.Messages(() => Ui.Call(f, "btnOK_Click", null, null)));
            }
            state = Regex.Replace(File.ReadAllText(platforms.Dir + "/platforms.json"), "\\s+", "");
            Assert.Contains("\"id\":400001,\"name\":\"扬州炒饭\"", state);
            Assert.Contains("\"extendCode\":\"82011\"", state);
        }

        [Fact]
        public void SecondLanguageTextsAreSaved()
        {
            using (frmLanguage f = Open(new frmLanguage()))
            {
                TreeView tree = Ui.Field<TreeView>(f, "tvClass");
                DataGridView grid = Ui.Field<DataGridView>(f, "gvMenu");
                foreach (string tag in new[] { "1", "2" })
                {
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == tag);
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["id"].Value == (tag == "1" ? "060100" : "YesNo_1")).Cells["MsgW"].Value = "T8 text " + tag;
                    Assert.Equal(new[] { tag == "1" ? "系统菜单信息修改成功！" : "列表信息修改成功！" }, Ui.Messages(() => Ui.Call(f, "btnSave_Click", null, null)));
                }
            }
            Assert.Equal("T8 text 1", SqlHelper.ExecuteScalar("select MenuTitle1 from TBProgram where MenuTire='060100'"));
            Assert.Equal("T8 text 2", SqlHelper.ExecuteScalar("select ItemText1 from TBComboList where ListName='YesNo' and ItemValue=1"));
        }

        [Fact]
        public void ReportOnlineAndSystemScreensOpenFromTheBackOfficeMenu()
        {
            ParamInfo.USER_ID = "0000";
            List<string> bad = new List<string>();
            int opened = 0;
            using (TortaVo.OBRILIO.Main main = new TortaVo.OBRILIO.Main())
            {
                Control panel = Ui.Field<Control>(main, "pnlSysMenu");
                foreach (string page in new[] { "06", "07", "08" })
                {
                    Ui.Messages(() => Ui.Call(main, "SetMenuInfo", page)); // page 07 asks the refused cloud for a QR code
                    // Main answers these by name (a browser page, the cloud menu download)
                    foreach (Control b in panel.Controls.OfType<Button>().Where(x => !Regex.IsMatch((string)x.Tag, "\\.(JopM|Guanggao|Tuangou|CouponM|MemberM|MenuInfoM)$")).ToList())
                    {
                        string title = null;
                        Timer close = new Timer { Interval = 50 };
                        close.Tick += delegate
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.GetType().Name != "MessageBoxForm").ToList())
                            {
                                title = f.Text;
                                f.Close();
                            }
                        };
                        close.Start();
                        List<string> said = Ui.Messages(() => Ui.Call(main, "ShowSubForm", b, EventArgs.Empty));
                        close.Dispose();
                        if (!b.Enabled || title != b.Text || said.Count > 0)
                            bad.Add(b.Tag + " " + string.Join("|", said));
                        else
                            opened++;
                    }
                }
            }
            Assert.Empty(bad);
            Assert.True(opened >= 15); // 6 reports, 5 online and 4 system screens
        }

        /// <summary>Mono puts System.Web's configuration system in place the first time System.Web reads
        /// its settings (HttpUtility, FormsAuthentication); in the test host that one reads testhost's
        /// config and every app setting reads null. Done here once, and the program's put back.</summary>
        static void KeepSettings()
        {
            FieldInfo system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            Type.GetType("System.Web.HttpUtility, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a").GetMethod("HtmlEncode", new[] { typeof(string) }).Invoke(null, new object[] { "" });
            if (system != null && system.GetValue(null).GetType().Name == "HttpConfigurationSystem")
                system.SetValue(null, Activator.CreateInstance(system.FieldType.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }

        static readonly BaseForm desk = new BaseForm();

        /// <summary>Runs the front desk's SQL with the values given by name; the others are "0", or "" for texts.</summary>
        static void Write(string sql, params object[] values)
        {
            Dictionary<string, object> v = new Dictionary<string, object>();
            for (int i = 0; i < values.Length; i += 2)
                v[(string)values[i]] = values[i + 1];
            SqlHelper.ExecuteNonQuery(sql, Regex.Matches(sql, "@(\\w+)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().Select(n => new GPParameter("@" + n,
                v.ContainsKey(n) ? v[n] : Regex.IsMatch(n, "^(GroupID|GuestName|DisCount(Type|Card)|PointCard|MenberID|CardID|ICCardNO|CompanyID|Memos|TargetID)$") ? "" : (object)"0")).ToArray());
        }

        static void Bill(string id, string end, decimal price, int settleType, params object[] more)
        {
            Write(desk.GetInserTBCheckInQuery(), new object[] { "InputID", id, "InputIDP", id, "TableID", "T801", "GuestCount", 2, "StrTime", end, "StrUserID", "0000",
                "ConsumPrice", price, "SumShould", price, "IsSettle", 1, "SettleType", settleType, "EndTime", end, "FanDate", "1900-01-01" }.Concat(more).ToArray());
        }

        static void Items(string id, params string[] items)
        {
            object time = SqlHelper.ExecuteScalar("select EndTime from TBCheckIn where InputID='" + id + "'");
            for (int i = 0; i < items.Length; i++)
            {
                string[] v = items[i].Split(' ');
                Write(desk.GetInsertTBEndConsumList(), "InputID", id, "OrderNo", i + 1, "MenuName", v[0], "ClassID", v[1], "SPrice", v[2], "ZPrice", v[2],
                    "Counts", v[3], "BuyFlag", v[4], "CountFlag", v[5], "InUser", v[6], "Rate", v[7], "BuyTime", time, "UnitID", 1);
            }
        }

        /// <summary>Shows the form (its Load runs); a report gets day D as its range and is searched.</summary>
        static T Open<T>(T f) where T : Form
        {
            Assert.Empty(Ui.Messages(() => { f.Show(); Application.DoEvents(); }));
            if (typeof(T).GetField("dtDate1", BindingFlags.Instance | BindingFlags.NonPublic) != null)
            {
                Ui.Field<DateTimePicker>(f, "dtDate1").Value = DateTime.Parse(D + " 00:00:00");
                Ui.Field<DateTimePicker>(f, "dtDate2").Value = DateTime.Parse(D + " 23:59:00");
                Assert.Empty(Ui.Messages(() => Ui.Call(f, "btnFind_Click", null, null)));
            }
            return f;
        }

        static string[] Column(DataGridView g, string col)
        {
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        /// <summary>The "小计：" row after each group, by the group's name.</summary>
        static Dictionary<string, decimal> Subtotals(DataTable t, string name, string amount)
        {
            Dictionary<string, decimal> d = new Dictionary<string, decimal>();
            string last = null;
            foreach (DataRow r in t.Rows)
            {
                if ((string)r[name] == "小计：")
                    d[last] = Convert.ToDecimal(r[amount]);
                else if ((string)r[name] != "合计：")
                    last = (string)r[name];
            }
            return d;
        }

        static string Hash(HashAlgorithm h, string s)
        {
            using (h)
                return BitConverter.ToString(h.ComputeHash(System.Text.Encoding.UTF8.GetBytes(s))).Replace("-", "");
        }

        /// <summary>Runs a print; a new PDF from the default printer must hold the text.</summary>
        static void Printed(Action print, string text)
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/PDF";
            Directory.CreateDirectory(dir);
            string[] before = Directory.GetFiles(dir);
            print();
            string pdf = null;
            for (int i = 0; i < 100 && pdf == null; i++, System.Threading.Thread.Sleep(100))
                pdf = Directory.GetFiles(dir, "*.pdf").FirstOrDefault(p => !before.Contains(p) && new FileInfo(p).Length > 0);
            System.Threading.Thread.Sleep(300);
            Process read = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Contains(text, read.StandardOutput.ReadToEnd());
        }

        /// <summary>Runs the action, answering Mono's save dialog with the path; returns the messages shown.</summary>
        static List<string> SaveAs(string path, Action action)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "DialogForm" && x.Visible).ToList())
                    {
                        object dialog = d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                        Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                        Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                    }
                };
                timer.Start();
                return Ui.Messages(action);
            }
        }

        /// <summary>The platforms' and cloud's HTTP stand-in (stubs/tools/Platforms.csx), built with mcs and
        /// run as this process's web proxy on 127.0.0.1, with one unmapped Meituan dish, Eleme category and Eleme item.</summary>
        public sealed class Platforms : IDisposable
        {
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "treports_") + Guid.NewGuid().ToString("N");
            readonly Process process;
            readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

            public Platforms() : this(null) { }

            Platforms(string unused, [CallerFilePath] string me = "")
            {
                Directory.CreateDirectory(Dir);
                string json = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Newtonsoft.Json.dll");
                File.Copy(json, Dir + "/Newtonsoft.Json.dll");
                Process.Start(new ProcessStartInfo("mcs", "-out:" + Dir + "/platforms.exe -r:" + json + " -r:System.Web " + Path.GetDirectoryName(me) + "/../../stubs/tools/Platforms.csx") { UseShellExecute = false }).WaitForExit();
                File.WriteAllText(Dir + "/platforms.json", "{\"meituan\":{\"dishes\":[{\"dishId\":1001,\"dishName\":\"宫保鸡丁\",\"eDishCode\":\"\"}]},"
                    + "\"eleme\":{\"categories\":[{\"id\":500001,\"name\":\"热菜\",\"description\":\"\",\"parentId\":0}],"
                    + "\"items\":[{\"id\":400001,\"name\":\"炒饭\",\"categoryId\":500001,\"specs\":[{\"specId\":400002,\"name\":\"\",\"weight\":0,\"extendCode\":\"\"}]}]}}");
                TcpListener free = new TcpListener(IPAddress.Loopback, 0); // not the config's 5180: other runs may hold it
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                process = Process.Start(new ProcessStartInfo("mono", "platforms.exe " + port + " platforms.log platforms.json") { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true });
                process.StandardOutput.ReadLine();
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
                // HTTPS to Eleme is answered with the stand-in's self-signed certificate
                string own = new X509Certificate2(Dir + "/open-api.shop.ele.me.crt").GetCertHashString();
                ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => e == SslPolicyErrors.None || c.GetCertHashString() == own;
            }

            /// <summary>The last logged request that holds the text.</summary>
            public string Line(string text)
            {
                return File.ReadAllLines(Dir + "/platforms.log").Last(x => x.Contains(text));
            }

            public void Dispose()
            {
                WebRequest.DefaultWebProxy = proxy;
                ServicePointManager.ServerCertificateValidationCallback = null;
                process.Kill();
                process.WaitForExit(2000);
                Directory.Delete(Dir, true);
            }
        }
    }
}
