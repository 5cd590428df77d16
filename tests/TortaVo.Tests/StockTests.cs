using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Kaoqin;
using TortaVo.IXVELIN.StockInfo;
using TortaVo.OBRILIO;
using Xunit;
using static TortaVo.Tests.Ui;
using Timer = System.Windows.Forms.Timer;

namespace TortaVo.Tests
{
    /// <summary>Stock and staff, through the list screens as the back-office menu opens them.
    /// Dishes 711 可乐 (cost 4) and 721 雪碧 (cost 3); staff 1001 张三 on shift 0900-1800.</summary>
    [Collection("db")]
    public class StockTests : IDisposable
    {
        static readonly string Today = DateTime.Today.ToString("yyyyMMdd");
        readonly List<Form> opened = new List<Form>();
        readonly int gubum = ParamInfo.LOGIN_GUBUM;
        readonly string kaoqin = ParamInfo.KAOQIN, user = ParamInfo.USER_ID;

        public void Dispose()
        {
            foreach (Form f in opened) f.Dispose();
            ParamInfo.LOGIN_GUBUM = gubum;
            ParamInfo.KAOQIN = kaoqin;
            ParamInfo.USER_ID = user;
        }

        [Fact]
        public void PurchaseRaisesStockPrintsAndDeletingLowersIt()
        {
            Start(true);
            PurchaseM m = Open(new PurchaseM());
            Assert.Equal(new[] { "采购进货信息保存成功！" }, Drive(() => Click(m, "btnAdd_Click"),
                ("PurchaseS", f => { Line(f, "5"); Line(f, "3"); Set(f, "txtPaid", "10"); Click(f, "btnSave_Click"); })));
            Assert.Equal("5|3", Stock());
            Assert.Equal("29|10", Q("select printf('%g',Payables)||'|'||printf('%g',Paid) from TBManifest"));
            Supplier(m, "甲");
            Assert.Equal(1, Grid(m, "gvManifest").Rows.Count);   // the supplier chosen in the popup lists its slip

            Assert.Contains("货单编号：" + Q("select ManifestID from TBManifest"), Printed(() => Drive(() => Click(m, "btnPrint_Click"), ("PrintView", f => Click(f, "btnPrint_Click"))), "可乐 大\n雪碧 大")); // with its item rows
            Printed(() => Click(m, "btnExcel_Click"), "应付总额：29.0");
            Assert.Contains("采购单信息删除成功！", Drive(() => Click(m, "btnDel_Click")));
            Assert.Equal("0|0|0", Stock() + "|" + Q("select count(*) from TBManifestList"));
        }

        [Fact]
        public void ReturnLowersStockAndDeletingItPutsItBack()
        {
            Start(true, 10);
            ReturnsM m = Open(new ReturnsM());
            Assert.Equal(new[] { "采购退货信息保存成功！" }, Drive(() => Click(m, "btnAdd_Click"), ("ReturnsS", f => { Line(f, "2"); Click(f, "btnSave_Click"); })));
            Assert.Equal("8|10", Stock());
            // a return of 1 雪碧 from a second supplier, listed after 甲's
            X("insert into TBSupplier (SupplierName0,SupplierName1,QueryID) values ('乙','乙','Y')");
            X("insert into TBManifest (ManifestID,SupplierID,InDepot,OutDepot,InDate) values ('TH" + Today + "009',(select max(SupplierID) from TBSupplier),'00','00','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            X("insert into TBManifestList (ManifestID,MenuID,Amount) values ('TH" + Today + "009','721',1)");
            Click(m, "btnQuery_Click");
            Pick(Grid(m, "gvManifest"), 1);   // the arrow key down to 乙's return: its own line is printed
            string printed = null;
            Drive(() => Click(m, "btnPrint_Click"), ("PrintView", f => printed = string.Join(",", Ui.Field<System.Data.DataTable>(f, "dtList_").Rows.Cast<System.Data.DataRow>().Select(r => r["商品编码"]))));
            Assert.Equal("乙|721", Grid(m, "gvManifest").CurrentRow.Cells["Supplier"].Value + "|" + printed);
            Supplier(m, "甲");
            Assert.Equal("1|711", Grid(m, "gvManifest").Rows.Count + "|" + Grid(m, "gvList").Rows[0].Cells["MenuID"].Value);
            Assert.Contains("退货单信息删除成功！", Drive(() => Click(m, "btnDel_Click")));
            Assert.Equal("10|10", Stock());
            Assert.Equal("TH" + Today + "009", Q("select group_concat(ManifestID) from TBManifest"));
        }

        [Fact]
        public void StocktakeAddsTheEnteredAdjustmentAndEditsApplyTheDifference()
        {
            Start(true, 10);
            InventoryM m = Open(new InventoryM());
            Assert.Equal(new[] { "商品盘点信息保存成功！" }, Drive(() => Click(m, "btnNew_Click"),
                ("InventoryS", f => { Line(f, "3"); Line(f, "-1"); Click(f, "btnSave_Click"); })));
            Assert.Equal("13|9", Stock());
            Drive(() => Click(m, "btnEdit_Click"), ("InventoryS", f => { Grid(f, "gvGoods1").Rows[0].Cells["Amount"].Value = "5"; Click(f, "btnSave_Click"); }));
            Assert.Equal("15|9", Stock());
            Assert.Contains("盘点信息删除成功！", Drive(() => Click(m, "btnDel_Click")));
            Assert.Equal("10|10", Stock());
        }

        [Fact]
        public void TransferSlipIsSavedExportedAndDeleted()
        {
            Start(true, 10);
            AllocationM1 m = Open(new AllocationM1());
            Assert.Equal(new[] { "商品调拨信息保存成功！" }, Drive(() => Click(m, "btnNew_Click"),
                ("AllocationS", f => { Ui.Field<ComboBox>(f, "cmbInDepot").SelectedValue = "00"; Line(f, "4"); Click(f, "btnSave_Click"); })));
            Assert.Equal("01>00|711:4", Q("select OutDepot||'>'||InDepot||'|'||MenuID||':'||printf('%g',Amount) from TBManifest join TBManifestList using(ManifestID) where ManifestID like 'DB%'"));
            Assert.Equal("10|10", Stock());   // one book stock: out of one store, into the other
            Assert.Contains("<td>711</td>", Export(m, "btnExcel_Click"));
            Assert.Contains("调拨单信息删除成功！", Drive(() => Click(m, "btnDel_Click")));
            Assert.Equal("0|10|10", Q("select count(*) from TBManifest") + "|" + Stock());
            Assert.NotNull(ConfigurationManager.AppSettings["KAOQIN_IP"]);   // the export leaves the settings readable
        }

        [Fact]
        public void HeadquartersOrderBooksAPurchaseAndAnEmptyAnswerOpensTheSettings()
        {
            Start(true, 10);
            AllocationM m = Open(new AllocationM());
            m.ApplayResult("711=3|721=2|");
            Assert.Equal("13|12", Stock());
            Assert.Equal("JH" + Today + "001|18", Q("select ManifestID||'|'||printf('%g',Payables) from TBManifest"));
            string settings = null;
            Drive(() => m.ApplayResult(""), ("frmConfig", f => settings = f.Name));
            Assert.True(m.IsDisposed);
            Assert.Equal("frmConfig", settings);
        }

        [Fact]
        public void SupplierIsAddedAndDeleted()
        {
            Start(true);
            X("delete from TBSupplier");
            SupplierM m = Open(new SupplierM());
            Assert.Equal(new[] { "供货商信息保存成功！" }, Drive(() => Click(m, "btnAdd_Click"), ("SupplierS", f => Fill(f, "txtName0", "乙供货商", "txtHandPhone", "138"))));
            Assert.Equal("乙供货商|乙供货商|138|1", Q("select SupplierName0||'|'||SupplierName1||'|'||HandPhone from TBSupplier") + "|" + Grid(m, "gvSupplier").Rows.Count);
            Assert.Contains("供货商信息删除成功！", Drive(() => Click(m, "btnDel_Click")));
            Assert.Equal("0", Q("select count(*) from TBSupplier"));
        }

        [Fact]
        public void TotalStockTakesTodaysMovementsAndSalesBack()
        {
            Start(false, 12);
            X("insert into TBManifest (ManifestID,SupplierID,InDepot,OutDepot) values ('JH" + Today + "001','1','00','00'),('TH" + Today + "001','1','00','00')");
            X("insert into TBManifestList (ManifestID,MenuID,Amount) values ('JH" + Today + "001','711',5),('TH" + Today + "001','711',2)");
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            X("insert into TBEndConsumList (InputID,OrderNo,MenuID,ZPrice,Counts,CountFlag,BuyFlag,BuyTime,PlaceID) values ('S1',1,711,10,1,1,1,'" + now + "','00')");
            Func<string> row = () =>
            {
                DataGridViewRow r = Grid(Open(new TotalStockM()), "gvGoods").Rows.Cast<DataGridViewRow>().First(x => x.Cells["MenuID"].Value.ToString() == "711");
                return string.Join("|", new[] { "Stock0", "Caigou", "Tuihuo", "shuliang", "Stock" }.Select(c => Convert.ToDecimal(r.Cells[c].Value).ToString("0.##")));
            };
            Assert.Equal("10|5|-2|-1|12", row());
            // 2 more given away (BuyFlag 3, CountFlag 0) and 1 returned (BuyFlag 2, CountFlag -1): 2 left the stock in all
            X("insert into TBEndConsumList (InputID,OrderNo,MenuID,ZPrice,Counts,CountFlag,BuyFlag,BuyTime,PlaceID) values ('S1',2,711,10,2,0,3,'" + now + "','00'),('S1',3,711,10,1,-1,2,'" + now + "','00')");
            Assert.Equal("11|5|-2|-2|12", row());
        }

        [Fact]
        public void FinanceTotalsSplitExpenseAndIncome()
        {
            Start(false);
            Caiwu m = Open(new Caiwu());
            Drive(() => Click(m, "btnAdd_Click"), ("CaiwuS", f =>
            {
                Fill(f, "txtRemark", "房租", "txtPrice", "1000");
                Ui.Field<ComboBox>(f, "cmbGubum").SelectedIndex = 1;
                Fill(f, "txtRemark", "包间", "txtPrice", "300.5");
            }));
            Assert.Equal("支出总额：1000.0元    收入总额：300.5元", Ui.Field<Label>(m, "lbMsg").Text);
            Pick(Grid(m, "gvCaiwu"), 0);
            Drive(() => Click(m, "btnDel_Click"));
            Assert.Equal("支出总额：0.0元    收入总额：300.5元", Ui.Field<Label>(m, "lbMsg").Text);
        }

        [Fact]
        public void NewUserWithHisScreensLogsInAndTheMenuOffersOnlyThem()
        {
            Start(true);
            Shift();
            UserM m = Open(new UserM());
            Assert.Contains("用户信息新建成功！", Drive(() => Click(m, "btnAdd_Click"), ("UserS", f =>
                {
                    Set(f, "txtUserID", "1001", "txtName0", "张三");
                    Click(f, "btnPrint_Click");
                    Node(f, "040100").Checked = true;
                    Click(f, "btnSave_Click");
                }), OnShift));
            Assert.Equal("张三|0000|1,|040100", Q("select UserName0||'|'||PassWord||'|'||OrderInfo||'|'||(select group_concat(MenuTire) from TBUserPower p where p.UserID=u.UserID) from TBUserInfo u where UserID='1001'"));

            Login l = Open(new Login());
            Ui.Field<ComboBox>(l, "cmbName").SelectedValue = "1001";
            Ui.Field<TextBox>(l, "txtPW").Text = "0000";
            Assert.Empty(Drive(() => Click(l, "btnOK_Click")));
            Assert.Equal("1001", ParamInfo.USER_ID);
            using (Main main = new Main())   // not shown: Main_Load would start the LAN server
            {
                Drive(() => Ui.Call(main, "SetMenuInfo", "04"));
                List<Button> rows = Ui.Field<Control>(main, "pnlSysMenu").Controls.OfType<Button>().ToList();
                Assert.Equal(new[] { "采购进货管理" }, rows.Where(b => b.Enabled).Select(b => b.Text));
                Assert.Contains(rows, b => b.Text == "采购退货管理");
            }

            Pick(Grid(m, "gvUser"), Grid(m, "gvUser").Rows.Cast<DataGridViewRow>().First(r => r.Cells["UserID"].Value.ToString() == "1001").Index);
            Assert.Contains("用户信息修改成功！", Drive(() => Click(m, "btnEdit_Click"), ("UserS", f => Fill(f, "txtTelephone", "139"))));
            Assert.Equal("139", Q("select Telephone from TBUserInfo where UserID='1001'"));
            Assert.Contains("用户信息删除成功！", Drive(() => Click(m, "btnDel_Click")));
            Assert.Equal("0", Q("select (select count(*) from TBUserInfo where UserID='1001')+(select count(*) from TBUserPower where UserID='1001')"));
        }

        [Fact]
        public void ShiftIsSavedWithItsTimes()
        {
            Start(true);
            X("delete from TBOrderList");
            OrderM m = Open(new OrderM());
            Assert.Equal(new[] { "市别信息保存成功！" }, Drive(() => Click(m, "btnAdd_Click"), ("OrderS", f =>
            {
                Ui.Field<DateTimePicker>(f, "dtpStrTime").Value = DateTime.Today.AddHours(9);
                Ui.Field<DateTimePicker>(f, "dtpEndTime").Value = DateTime.Today.AddHours(18);
                Fill(f, "txtName0", "白班");
            })));
            Assert.Equal("白班|0900|1800|1", Q("select OrderName0||'|'||StartTime||'|'||EndTime from TBOrderList") + "|" + Grid(m, "gvOrder").Rows.Count);
        }

        [Fact]
        public void PunchesOnTheMachineAreDownloadedSummarisedAndExported()
        {
            Staff();
            Punch(-2, "08:50", "18:10");
            Punch(-1, "09:20", "18:05");
            Query q = Open(new Query());
            // the machine out of reach (no address set): only the failure is told
            string ip = ConfigurationManager.AppSettings["KAOQIN_IP"];
            ConfigurationDispose.UpdateAppConfig("KAOQIN_IP", "");
            Assert.Equal(new[] { "考勤机设备连接失败！" }, Download(q));
            ConfigurationDispose.UpdateAppConfig("KAOQIN_IP", ip);
            X("create trigger Full before insert on TBKaoqinTmp when (select count(*) from TBKaoqinTmp)>0 begin select raise(abort,'database or disk is full'); end");
            Assert.Contains("database or disk is full", Assert.Single(Download(q)));   // the second punch cannot be staged
            Assert.Equal(4, File.ReadAllLines(Device()).Count(l => l.StartsWith("P\t")));   // so the machine keeps its log
            X("drop trigger Full");
            Assert.Equal(new[] { "考勤机考勤记录获取成功！" }, Download(q));
            Assert.Equal("0|1", Q("select group_concat(Gubum,'|') from (select Gubum from TBKaoqinList order by Dates)"));
            Assert.DoesNotContain("P\t", File.ReadAllText(Device()));   // the machine's log is cleared
            Assert.Equal("张三 1 0 1 0", Summary(q, -2, 0));              // late, early, absent (today), leave
            Assert.Equal("正常,迟到,旷工", Details(-2, 0));
            Assert.Contains("<td>张三</td>", Export(q, "imageButton2_Click"));
        }

        [Fact]
        public void ManualClockInAndLeaveAreRecorded()
        {
            Staff();
            Kaoqin k = Open(new Kaoqin());
            Assert.Equal(new[] { "考勤申请成功！" }, Manual(k, "btnKaoqin_Click", 0, "08:55"));
            Assert.Equal(new[] { "请假申请成功！" }, Manual(k, "btnQingjia_Click", 1, null));
            Assert.Equal(Today + "|" + Today + "085500||0;" + Day(1) + "|||5", Q("select group_concat(Dates||'|'||StartTime||'|'||EndTime||'|'||Gubum,';') from (select * from TBKaoqinList order by Dates)"));

            Assert.Equal(new[] { "考勤申请成功！" }, Manual(k, "btnKaoqin_Click", -1, "18:10"));   // the day's end first: its start stays empty
            Assert.Equal(new[] { "考勤申请成功！" }, Manual(k, "btnKaoqin_Click", -1, "09:20"));   // then a late start
            Assert.Equal(Day(-1) + "092000|" + Day(-1) + "181000", Q("select StartTime||'|'||EndTime from TBKaoqinList where Dates='" + Day(-1) + "'"));
        }

        [Fact]
        public void WithoutTheLicenceTheEditorsCannotSave()
        {
            Start(false, 10);
            Shift();
            foreach (Form f in new Form[] { new PurchaseS(""), new ReturnsS(""), new InventoryS(""), new SupplierS(""), new OrderS(""), new UserS("") })
            {
                Open(f);
                Assert.False(Ui.Field<Control>(f, "btnSave").Enabled, f.Name);
                Assert.Equal("因未申请网络认证，不能使用此功能！", Ui.Field<Label>(f, "lbMsg").Text);
            }
        }

        // ---- rules ----

        [Fact]
        public void PunchesAreSortedIntoOnTimeLateAndEarlyByTheShiftWindows()
        {
            Staff();
            Punch(-10, "09:20", "18:05");          // an earlier day, outside the range asked for
            Punch(-4, "08:55", "17:00");           // early leave
            Punch(-3, "09:30", "10:00", "17:30");  // late and early; the first late arrival is kept
            Punch(-2, "08:40", "08:58", "18:20");  // on time; the first arrival is kept
            Query q = Open(new Query());
            Download(q);
            Assert.Equal(Day(-10) + " |1;" + Day(-4) + " |2;" + Day(-3) + " |3;" + Day(-2) + " |0", Q("select group_concat(Dates||'|'||Gubum,';') from (select * from TBKaoqinList order by Dates)"));
            Assert.Equal(At(-3, "09:30") + "|" + At(-3, "17:30") + ";" + At(-2, "08:40") + "|" + At(-2, "18:20"),
                Q("select group_concat(StartTime||'|'||EndTime,';') from (select * from TBKaoqinList where Gubum in (0,3) order by Dates)"));
            Assert.Equal("张三 1 2 1 0", Summary(q, -4, -1));
            Ui.Field<DateTimePicker>(q, "strDate").Value = DateTime.Today.AddDays(-1);
            Ui.Field<DateTimePicker>(q, "endDate").Value = DateTime.Today.AddDays(-4);
            Assert.Equal(new[] { "开始日期不能大于结束日期！" }, Ui.Messages(() => Ui.Call(q, "btnSave_Click", null, EventArgs.Empty)));
            Assert.Equal("早退,迟到+早退,正常,旷工", Details(-4, -1));
        }

        [Fact]
        public void ManualAttendanceFollowsTheShiftAndIsRefusedWithoutOne()
        {
            Staff();
            Kaoqin k = Open(new Kaoqin());
            Manual(k, "btnKaoqin_Click", -1, "09:20");   // an earlier day: late, and the leave keeps it late
            Manual(k, "btnKaoqin_Click", -1, "18:10");
            Assert.Equal(Day(-1) + "|1", Q("select Dates||'|'||Gubum from TBKaoqinList"));
            Punch(-1, "09:25");                          // the machine's late punch of the same day: still one late day
            Query q = Open(new Query());
            Download(q);
            Assert.Equal("张三 1 0 0 0", Summary(q, -1, -1));

            ParamInfo.KAOQIN = "2";                      // a machine that takes no manual punches
            Assert.Equal(new[] { "不支持手动考勤！" }, Manual(k, "btnKaoqin_Click", 0, "08:55"));
            ParamInfo.KAOQIN = "3";
            X("update TBUserInfo set OrderID=9 where UserID='1001'");
            Assert.Equal(new[] { "因当前员工的班次信息不正确，不能进行手动考勤！" }, Manual(k, "btnKaoqin_Click", 0, "08:55"));
            Assert.Equal("2", Q("select count(*) from TBKaoqinList"));
        }

        /// <summary>The download started after the start's splash (shown and closed as Program.Main does) reaches
        /// its completion. It runs in a fresh domain, where, as at the program's start, no control was made yet.</summary>
        [Fact]
        public void DownloadAfterTheStartSplashIsSorted()
        {
            AppDomain start = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                start.DoCallBack(AfterTheSplash);
                Assert.Equal("考勤机考勤记录获取成功！|" + Day(-1) + " |1", start.GetData("seen"));
            }
            finally { AppDomain.Unload(start); }
            Assert.DoesNotContain("P\t", File.ReadAllText(Device()));   // the machine's log is cleared
        }

        /// <summary>The splash shows while the start goes on and closes; then 张三's punches are downloaded.
        /// Leaves the messages shown and what TBKaoqinList holds.</summary>
        static void AfterTheSplash()
        {
            using (StockTests t = new StockTests())
            {
                LoadingHelper.ShowLoadingScreen();
                for (int i = 0; i < 100 && !Application.OpenForms.OfType<Loading>().Any(); i++) Thread.Sleep(50);
                LoadingHelper.CloseForm();
                t.Staff();
                Punch(-1, "09:20", "18:05");
                string said = string.Join(",", Download(t.Open(new Query())));
                AppDomain.CurrentDomain.SetData("seen", said + "|" + Q("select group_concat(Dates||'|'||Gubum,';') from TBKaoqinList"));
            }
        }

        [Fact]
        public void StockEditorsRefuseBadQuantitiesAndASupplierWithDocumentsStays()
        {
            Start(true, 3);
            Assert.Equal(new[] { "请正确输入入库数量！", "请正确输入入库数量！" }, Drive(() => { Form f = Open(new PurchaseS("")); Line(f, "0"); Line(f, "-2"); }));
            Assert.Equal(new[] { "退货数量不能大于现库存数量！" }, Drive(() => Line(Open(new ReturnsS("")), "4")));
            Assert.Equal(new[] { "请正确输入盘点数量！" }, Drive(() => Line(Open(new InventoryS("")), "0")));
            Assert.Equal(new[] { "调拨数量不能大于现库存数量！" }, Drive(() => Line(Open(new AllocationS("")), "4")));
            Assert.Equal(new[] { "调出仓库和调入仓库不能为同一个仓库！" }, Drive(() => { Form f = Open(new AllocationS("")); Line(f, "1"); Click(f, "btnSave_Click"); }));

            X("insert into TBManifest (ManifestID,SupplierID,InDepot,OutDepot) values ('JH20000101001','1','00','00')");
            Assert.Equal(new[] { "当前供货商已有进货或退货单据，不能删除！" }, Drive(() => Click(Open(new SupplierM()), "btnDel_Click")));
            Assert.Equal("3|3|1", Stock() + "|" + Q("select count(*) from TBSupplier"));
        }

        [Fact]
        public void UserEditorRefusesBadInputAndACheckedGroupGrantsAllItsScreens()
        {
            Start(true);
            Shift();
            UserS f = Open(new UserS(""));
            Assert.Equal(new[] { "请设定班次信息！" }, Drive(() => Fill(f, "txtUserID", "1001", "txtName0", "张三")));
            Drive(() => Click(f, "btnPrint_Click"), OnShift);
            Assert.Equal(new[] { "请输入长度为4位的用户编号(只能输入4位的数字)！" }, Drive(() => Fill(f, "txtUserID", "101")));
            Assert.Equal(new[] { "当前用户编号已经存在，请输入其它用户编号！" }, Drive(() => Fill(f, "txtUserID", "0000")));
            Node(f, "040000").Checked = true;
            Assert.Equal(new[] { "用户信息新建成功！" }, Drive(() => Fill(f, "txtUserID", "1002")));
            Assert.Equal(Q("select group_concat(MenuTire) from (select MenuTire from TBProgram where MenuTire like '04%' and MenuTire<>'040000' and SystemFlag=0 and UseYn=0 order by MenuTire)"),
                Q("select group_concat(MenuTire) from (select MenuTire from TBUserPower where UserID='1002' order by MenuTire)"));
            X("update TBUserInfo set OrderInfo='' where UserID='1002'");   // no shift stored: the edit asks for one
            Assert.Equal(new[] { "请设定班次信息！" }, Drive(() => Fill(Open(new UserS("1002")), "txtTelephone", "139")));
        }

        // ---- helpers ----

        /// <summary>The shipped database and user 0000 logged in (LOGIN_GUBUM 0: the cloud refuses), a supplier, the two dishes.</summary>
        void Start(bool licensed, int stock = 0)
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            new GlovalFunction().SetSystemConfig();
            ParamInfo.LOGIN_GUBUM = 0;
            Login l = Open(new Login());
            Ui.Field<TextBox>(l, "txtPW").Text = "0000";
            Drive(() => Click(l, "btnOK_Click"));
            X("insert into TBSupplier (SupplierName0,SupplierName1,QueryID) values ('甲','甲','J')");
            foreach (string d in new[] { "71,'可乐',4", "72,'雪碧',3" })
            {
                string[] v = d.Split(',');
                X("insert into TBMenuList (MenuID,MenuName0,QueryID,ClassID,UnitID,IsStock,UseYn,IsStop,PlaceID) values (" + v[0] + "," + v[1] + ",'Q',1,1,1,0,0,'01')");
                X("insert into TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock) values (" + v[0] + ",1,'大',10," + v[2] + ",10," + stock + ")");
            }
            if (licensed) ParamInfo.LOGIN_GUBUM = 1;   // only to reach the saves behind the licence check (WithoutTheLicenceTheEditorsCannotSave)
        }

        static void Shift() { X("delete from TBOrderList; insert into TBOrderList (OrderID,OrderName0,OrderName1,StartTime,EndTime) values (1,'白班','白班','0900','1800')"); }

        static readonly (string, Action<Form>) OnShift = ("OrderG", g => { Ui.Field<CheckedListBox>(g, "clbOrder").SetItemChecked(0, true); Click(g, "btnOK_Click"); });

        /// <summary>Attendance machine in use (KAOQIN 3), 张三 on the shift, an empty machine.</summary>
        void Staff()
        {
            Start(true);
            X("update TBSystemConfig set Kaoqin=3");
            new GlovalFunction().SetSystemConfig();
            Shift();
            X("insert into TBUserInfo (UserID,UserName0,UserName1,PassWord,PlaceID,BusinessRange,UseYN,OrderID,OrderInfo) values ('1001','张三','张三','0000','01',0,0,1,'1,')");
            File.Delete(Device());
        }

        /// <summary>The machine's stand-in keeps its punches in its device file (one per KAOQIN_IP).</summary>
        static string Device() { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zkemkeeper_" + ConfigurationManager.AppSettings["KAOQIN_IP"] + ".txt"); }

        static void Punch(int day, params string[] times)
        {
            foreach (string t in times) File.AppendAllText(Device(), "P\t1001\t" + DateTime.Today.AddDays(day).ToString("yyyy-MM-dd") + " " + t + ":00\t1\t0\t0\n");
        }

        /// <summary>The download button; its worker reports back on the form's thread, as under Application.Run.</summary>
        static List<string> Download(Query q)
        {
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                Control button = Ui.Field<Control>(q, "imageButton1");
                return Drive(() =>
                {
                    Click(q, "imageButton1_Click");
                    for (int i = 0; i < 100 && !button.Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
                });
            }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
        }

        /// <summary>张三's summary row for the days given: name, late, early, absent, leave.</summary>
        static string Summary(Query q, int from, int to)
        {
            Ui.Field<DateTimePicker>(q, "strDate").Value = DateTime.Today.AddDays(from);
            Ui.Field<DateTimePicker>(q, "endDate").Value = DateTime.Today.AddDays(to);
            Click(q, "btnSave_Click");
            DataGridViewRow r = Grid(q, "gvUser").Rows.Cast<DataGridViewRow>().First(x => x.Cells["UserID"].Value.ToString() == "1001");
            return string.Join(" ", new[] { "UserName", "chidao", "zaotui", "kuanggong", "qingjia" }.Select(c => r.Cells[c].Value));
        }

        /// <summary>The day-by-day states QueryS (the summary's 详情) shows for 张三.</summary>
        string Details(int from, int to)
        {
            QueryS s = Open(new QueryS("1001", "张三", Day(from), Day(to)));
            return string.Join(",", Grid(s, "gvList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Gubum"].Value));
        }

        /// <summary>Manual clock-in (time given) or leave (no time) for 张三 through AddKaoqin.</summary>
        static List<string> Manual(Kaoqin k, string button, int day, string time)
        {
            return Drive(() => Click(k, button), ("AddKaoqin", f =>
            {
                Ui.Field<DateTimePicker>(f, "Dates").Value = DateTime.Today.AddDays(day);
                if (time != null) Ui.Field<DateTimePicker>(f, "Times").Value = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd ") + time);
                Click(f, "btnSave_Click");
            }));
        }

        static string Day(int d) { return DateTime.Today.AddDays(d).ToString("yyyyMMdd"); }
        static string At(int d, string t) { return DateTime.Today.AddDays(d).ToString("yyyy-MM-dd ") + t + ":00"; }
        static string Stock() { return Q("select group_concat(printf('%g',Stock),'|') from (select Stock from TBMenuSpeck order by MenuID)"); }

        /// <summary>Types the quantity, picks the first dish listed and presses Add.</summary>
        static void Line(Form f, string amount)
        {
            Set(f, "txtAmount", amount);
            Pick(Grid(f, "gvGoods0"), 0);
            Click(f, "btnAdd_Click");
        }

        /// <summary>Opens the supplier popup of a slip list and double-clicks the supplier named.</summary>
        static void Supplier(Form m, string name)
        {
            Ui.Call(m, "txtSupplier_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            DataGridView g = Grid(m, "gvSupplier");
            Pick(g, g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["SupplierName"].Value.ToString() == name).Index);
            Ui.Call(m, "gvSupplier_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(1, g.CurrentRow.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        static TreeNode Node(Form f, string tire) { return Ui.Field<TreeView>(f, "tvPower").Nodes.Find(tire, true).First(); }

        /// <summary>Runs the print and waits for a new PDF of the default printer with the text.</summary>
        static string Printed(Action print, string text)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            HashSet<string> seen = new HashSet<string>(Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0]);
            print();
            string all = "";
            for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end && !all.Contains(text); Thread.Sleep(300))
                foreach (string f in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                    if (new FileInfo(f).Length > 0 && seen.Add(f))
                    {
                        Thread.Sleep(200);
                        all += Process.Start(new ProcessStartInfo("pdftotext", "\"" + f + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
                    }
            Assert.Contains(text, all);
            return all;
        }

        /// <summary>Presses an Excel button, answers Mono's save dialog with a new path; returns the file's text.</summary>
        static string Export(Form form, string handler)
        {
            string xls = Path.GetTempFileName() + ".xls";
            Assert.Equal(new[] { "导出成功！" }, Drive(() => Click(form, handler), ("DialogForm", d =>
            {
                object dialog = Ui.Field<object>(d, "owner");
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = xls;
                Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
            })));
            string text = WebUtility.HtmlDecode(File.ReadAllText(xls));
            File.Delete(xls);
            return text;
        }

        /// <summary>Runs the action; each dialog of a named type is answered by its action, then closed;
        /// message boxes are read and answered Yes. Returns their texts.</summary>
        static List<string> Drive(Action action, params (string form, Action<Form> act)[] answers)
        {
            List<string> said = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && done.Add(f)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        said.Add(Ui.Field<string>(f, "msgbox_text"));
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                    foreach (var a in answers.Where(a => a.form == f.GetType().Name))
                        f.BeginInvoke((Action)delegate
                        {
                            try { a.act(f); } catch (Exception e) { error = error ?? e; }
                            if (!f.IsDisposed && f.Visible) f.Close();
                        });
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new Exception("answering a dialog failed", error);
            return said;
        }

        T Open<T>(T f) where T : Form { opened.Add(f); f.Show(); Application.DoEvents(); return f; }
        static void Click(Form f, string handler) { Ui.Call(f, handler, null, EventArgs.Empty); }
        static void Fill(Form f, params string[] pairs) { Set(f, pairs); Click(f, "btnSave_Click"); }
        static void Set(Form f, params string[] pairs) { for (int i = 0; i < pairs.Length; i += 2) Ui.Field<Control>(f, pairs[i]).Text = pairs[i + 1]; }
        static DataGridView Grid(Form f, string name) { return Ui.Field<DataGridView>(f, name); }

        static void Pick(DataGridView g, int row)
        {
            g.CurrentCell = g.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            g.Rows[row].Selected = true;
        }
    }
}
