using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;
using static TortaVo.Tests.Ui;

namespace TortaVo.Tests
{
    /// <summary>Front desk: table service on Main, through the program's own forms.</summary>
    [Collection("db")]
    public class FrontDeskTests : IClassFixture<FrontDeskTests.Restore>
    {
        /// <summary>After the class: a clean newest database and the settings it gives, for the tests that follow.</summary>
        public sealed class Restore : IDisposable
        {
            public void Dispose()
            {
                Db.Fresh();
                new DBUpdate().checkDB();
                new GlovalFunction().SetSystemConfig();
                ParamInfo.LOGIN_GUBUM = 0;
            }
        }

        [Fact]
        public void TableMapShowsAreasAndStatesAndRefreshes()
        {
            Fresh();
            X("INSERT OR REPLACE INTO TBTableArea (AreaID,AreaName0,AreaName1,OrderID,PlaceID) VALUES (2,'包间','包间',2,'01')");
            X("UPDATE TBTableList SET AreaID=2 WHERE TableID='06'");
            X("INSERT INTO TBBookingMain (BookingID,GuestName,StrTime,BookingFlag) VALUES ('B1','张','2099-01-01 18:30:00',1)");
            X("UPDATE TBTableList SET TableState=3,BookingID='B1' WHERE TableID='03'");
            X("UPDATE TBTableList SET TableState=4 WHERE TableID='04'");
            Main m = NewMain();
            Assert.Equal("全部|大厅|包间", string.Join("|", Ui.Field<Panel>(m, "pnlTop").Controls.OfType<Button>().Select(b => b.Text)));
            Assert.Equal(new[] { Color.White, Color.PeachPuff, Color.DarkGray }, new[] { "01", "03", "04" }.Select(t => Table(m, t).BackColor));
            Assert.Equal("4|0|1|1", Texts(m, "txtUnUse", "txtUse", "txtBooking", "txtStop"));
            // a table opened from the map turns green with its bill; an area shows only its own tables
            OpenAt(m, "02", "MF", "3");
            Assert.Equal(Color.Green, Table(m, "02").BackColor);
            Assert.Equal("3|1|1|1", Texts(m, "txtUnUse", "txtUse", "txtBooking", "txtStop"));
            Ui.Call(m, "toolImage_Click", Ui.Field<Panel>(m, "pnlTop").Controls["2"], EventArgs.Empty);
            Assert.Equal("06", string.Join(",", Ui.Field<Control>(m, "lpTable").Controls.Cast<Control>().Select(b => b.Name)));
        }

        [Fact]
        public void OpenTableAndOrderWritesBillAndKitchenTicket()
        {
            Fresh();
            string[] before = Pdfs();
            Main m = NewMain();
            // Main's list path: CheckInS (3 guests) -> AddConsumS (2 x 鱼香肉丝 by its pinyin code)
            Drive(() => Ui.Call(m, "SelectTable", "01"), Answer("CheckInS", f => CheckIn(f, "3")), Answer("AddConsumS", f => Order(f, "YXRS", "2", true)));
            Assert.Equal("2|40", Row("TableState,Amount", "TBTableList WHERE TableID='01'"));
            Assert.Equal("3|0", Row("GuestCount,IsSettle", "TBCheckIn WHERE TableID='01'"));
            Assert.Equal("10011|20|2|1", Row("MenuID,SPrice,Counts,BuyFlag", "TBConsumList"));
            Assert.Contains("40.0元", Table(m, "01").Text);
            Assert.Contains("鱼香肉丝", Printed(before, "点菜单")); // to the kitchen's printer
        }

        [Fact]
        public void AddDishesAndReturnOneChangesTheBill()
        {
            Fresh();
            Main m = NewMain();
            OpenAt(m, "01", "YXRS", "2");
            List<string> said = Drive(() => Ui.Call(m, "SelectTable", "01"), Answer("AddConsumS", f =>
            {
                Order(f, "MF", "3", false);
                DataGridView grid = Ui.Field<DataGridView>(f, "gvConsum");
                DataGridViewRow served = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["MenuID"].Value.ToString() == "10011");
                grid.ClearSelection(); grid.CurrentCell = served.Cells[2]; served.Selected = true;
                ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(f, "cMenu");
                Ui.Call(f, "cMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[0])); // 顾客退菜
                Click(f, "btnAddConsum_Click");
            }), Answer("AddMemoS", f =>
            {
                Set(f, "txtBack", "3"); // more than was ordered
                Click(f, "btnMemo_Click");
                Set(f, "txtBack", "1");
                Click(f, "btnMemo_Click");
            }));
            Assert.Contains("退货数量不能大于点菜数量！", said);
            Assert.Equal("26", Q("SELECT Amount FROM TBTableList WHERE TableID='01'"));
            Assert.Equal("10011:2*1,10021:3*1,10011:1*-1", Q("SELECT group_concat(MenuID||':'||Counts||'*'||CountFlag) FROM (SELECT * FROM TBConsumList ORDER BY OrderNo)"));
            Assert.Contains("26.0元", Table(m, "01").Text);
        }

        [Fact]
        public void CashCheckoutClosesBillFreesTableAndPrintsReceipt()
        {
            Fresh();
            Main m = NewMain();
            OpenAt(m, "01", "YXRS", "2");
            string input = Q("SELECT InputID FROM TBTableList WHERE TableID='01'"), shown = "";
            string[] before = Pdfs();
            Select(m, "01");
            Drive(() => Click(m, "btnCheckOut_Click"), Answer("CheckOutS", f =>
            {
                Set(f, "txtPriceF", "100");
                shown = Texts(f, "txtPriceY", "txtPriceL");
                Click(f, "btnOK_Click");
            }));
            Assert.Equal("40.0|60.0", shown); // due 40, change 60
            Assert.Equal("1|0|40|40", Row("IsSettle,SettleType,SumShould,ReceivedCash", "TBCheckIn"));
            Assert.Equal("10011|2", Row("MenuID,Counts", "TBEndConsumList WHERE InputID='" + input + "'"));
            Assert.Equal("0", Q("SELECT count(*) FROM TBConsumList"));
            Assert.Equal("1|", Row("TableState,InputID", "TBTableList WHERE TableID='01'"));
            Assert.Equal(Color.White, Table(m, "01").BackColor);
            Assert.Contains(input, Printed(before, "实收 现 金：100.0\n找 零：60.0")); // paid 100, the change 60

            // the same dish ordered again at a new price: the receipt merges the lines and sums their amounts
            OpenAt(m, "02", "YXRS", "2");
            X("UPDATE TBMenuSpeck SET SPrice=22 WHERE MenuID=1001");
            Drive(() => Ui.Call(m, "SelectTable", "02"), Answer("AddConsumS", f => Order(f, "YXRS", "1", true)));
            before = Pdfs();
            Select(m, "02");
            Drive(() => Click(m, "btnCheckOut_Click"), Answer("CheckOutS", f => { Set(f, "txtPriceF", "100"); Click(f, "btnOK_Click"); }));
            Assert.Contains("鱼香肉丝\n\n20×3\n\n62.0", Printed(before, "找 零：38.0")); // one line: 20×2 + 22×1
        }

        [Fact]
        public void TouchPathOpensOrdersAndChargesCreditCompany()
        {
            Fresh();
            X("UPDATE TBSystemConfig SET IsUseTouch=1");
            X("INSERT INTO TBCreditCompany (CompanyID,CompanyName0,CompanyName1,QueryID,Contact0,MaxMoney,Amount,CreditAmount,UseYn) VALUES ('G01','华联','华联','HL','王',30,0,0,0)");
            Main m = NewMain();
            Drive(() => Ui.Call(m, "SelectTable", "05"), Answer("CheckInST", f => CheckIn(f, "2")), Answer("AddConsumST", f => Order(f, "YXRS", "2", true)));
            Select(m, "05");
            string shown = "";
            List<string> said = Drive(() => Click(m, "lb_Click", Ui.Field<Label>(m, "lb1")), Answer("CheckOutST", f =>
            {
                ParamInfo.ISROUNDING = "2"; // round the bill down to whole yuan
                Set(f, "txtPriceF", "0.5");
                Set(f, "txtPriceF", "0"); // retyped: the rounding is worked out afresh, not added again
                shown = Texts(f, "txtSale", "txtPriceY");
                Ui.Field<CheckBox>(f, "chkGua").Checked = true;
                Set(f, "txtCompanyGZ", "HL");
                ListBox list = Ui.Field<ListBox>(f, "listGZ");
                list.SelectedIndex = 0;
                Ui.Call(f, "listGZ_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Set(f, "txtZFGZ", "40"); // above the company's limit of 30
                Click(f, "btnOKGZ_Click");
                Set(f, "txtZFGZ", "30");
                Click(f, "btnOKGZ_Click");
                Set(f, "txtPriceF", "10");
                Click(f, "btnOK_Click");
            }));
            Assert.Equal(new[] { "挂账金额超出最大挂账限额！" }, said);
            Assert.Equal("0.0|40.0", shown);
            Assert.Equal("1|30|G01|10", Row("IsSettle,ReceivedCredit,CompanyID,ReceivedCash", "TBCheckIn WHERE TableID='05'"));
            Assert.Equal("30", Q("SELECT CreditAmount FROM TBCreditCompany"));
            Assert.Equal("40.0|30.0|30.0", Row("Amount,CreditAmount,BalanceAmount", "TBCreditList"));
            Assert.Equal("1", Q("SELECT TableState FROM TBTableList WHERE TableID='05'"));
        }

        [Fact]
        public void BookTableThenOpenItFromItsBooking()
        {
            Fresh();
            ParamInfo.LOGIN_GUBUM = 3; // only to reach the save behind the licence check (the refusal: LicenceRefusalsStay)
            Drive(() =>
            {
                Form b = Open(new BookingS(""));
                Set(b, "txtName", "王五");
                Set(b, "txtTel", "135");
                Set(b, "txtCounts", "6");
                Pick(Ui.Field<TreeView>(b, "tvMenu"), n => true); // a dish added after the guest count
                Click(b, "btnMenu1_Click");
                Ui.Field<DateTimePicker>(b, "dates").Value = DateTime.Today.AddDays(1);
                Pick(Ui.Field<TreeView>(b, "tvTable1"), n => n.Text == "04");
                Click(b, "btnTable1_Click");
                Click(b, "btnOK_Click");
            });
            string booking = Q("SELECT BookingID FROM TBBookingMain WHERE GuestName='王五' AND BookingFlag=1");
            Assert.Equal("6", Q("SELECT GuestCount FROM TBBookingMain WHERE BookingID='" + booking + "'")); // adding the dish kept the guest count
            Assert.Equal("3|" + booking, Row("TableState,BookingID", "TBTableList WHERE TableID='04'"));
            Main m = NewMain();
            Assert.Equal(Color.PeachPuff, Table(m, "04").BackColor);
            // the booked table opens through CheckInB: 抵达开台 -> check-in -> ordering
            Drive(() => Ui.Call(m, "SelectTable", "04"), Answer("CheckInB", f => Click(f, "btnOK_Click")),
                Answer("CheckInST", f => CheckIn(f, "6")), Answer("AddConsumS", f => f.Close()));
            Assert.Equal("2", Q("SELECT TableState FROM TBTableList WHERE TableID='04'"));
            Assert.Equal("2", Q("SELECT BookingFlag FROM TBBookingMain WHERE BookingID='" + booking + "'"));
            Assert.Equal("王五|6", Row("GuestName,GuestCount", "TBCheckIn WHERE TableID='04'"));
        }

        [Fact]
        public void ChangeTableThenMergeBills()
        {
            Fresh();
            ParamInfo.LOGIN_GUBUM = 3; // only to reach the code behind the licence check (the refusal: LicenceRefusalsStay)
            OpenAndOrder("01", "YXRS");
            OpenAndOrder("02", "MF");
            string input = Q("SELECT InputID FROM TBTableList WHERE TableID='01'");
            List<string> said = Drive(() =>
            {
                Click(Open(new ChangeTable("01")), "btnOK_Click"); // to the first free table, 03
                Form g = Open(new MergerTable("03"));
                Pick(Ui.Field<TreeView>(g, "tvTable1"), n => n.Name == "02");
                Click(g, "btnTable1_Click");
                Click(g, "btnOK_Click");
            });
            Assert.Equal(new[] { "餐台更换成功！", "餐台合并成功！" }, said);
            Assert.Equal("1|", Row("TableState,InputID", "TBTableList WHERE TableID='01'"));
            Assert.Equal("2|" + input, Row("TableState,InputID", "TBTableList WHERE TableID='03'"));
            Assert.Equal("01|03", Row("FromTable,ToTable", "TBTableChange"));
            Assert.Equal("2|1", Row("count(*),count(DISTINCT GroupID)", "TBCheckIn WHERE GroupID<>''"));
            CheckOutS o = Open(new CheckOutS("03"));
            Assert.Equal("22.0", Texts(o, "txtPriceY")); // both bills on one checkout
            o.Close();
        }

        [Fact]
        public void CancelUnservedOpeningAndClearPaidTable()
        {
            Fresh();
            X("INSERT OR REPLACE INTO TBTableType (TypeID,TypeName0,TypeName1,BaseConsume,Service,OpenType) VALUES (3,'快餐','快餐',0,0,1)");
            X("UPDATE TBTableList SET TableType=3 WHERE TableID='06'");
            Main m = NewMain();
            Drive(() => Ui.Call(m, "SelectTable", "05"), Answer("CheckInS", f => CheckIn(f, "2")), Answer("AddConsumS", f => f.Close()));
            // its right-click menu offers to cancel the order (lb9); a free table's menu then does not
            // (the label's own flag, as the map isn't shown; each click is apart, not a double click)
            System.Threading.Thread.Sleep(500);
            Ui.Call(m, "btnT_Click", Table(m, "05"), EventArgs.Empty);
            Assert.True(Ui.Field<bool>(Ui.Field<Label>(m, "lb9"), "is_visible"));
            System.Threading.Thread.Sleep(500);
            Ui.Call(m, "btnT_Click", Table(m, "01"), EventArgs.Empty);
            Assert.False(Ui.Field<bool>(Ui.Field<Label>(m, "lb9"), "is_visible"));
            Select(m, "05");
            Click(m, "取消开台ToolStripMenuItem_Click");
            Assert.Equal("1|", Row("TableState,InputID", "TBTableList WHERE TableID='05'"));
            Assert.Equal("0", Q("SELECT count(*) FROM TBCheckIn WHERE TableID='05'"));
            // a pay-first table (OpenType 1) whose bill the counter took (IsSettle 2) is cleared from the touch menu
            OpenAndOrder("06", "MF");
            X("UPDATE TBCheckIn SET IsSettle=2 WHERE TableID='06'");
            Ui.Call(m, "GetTableInfo");
            Select(m, "06");
            Click(m, "lb_Click", Ui.Field<Label>(m, "lb7")); // 清台
            Assert.Equal("1|", Row("TableState,InputID", "TBTableList WHERE TableID='06'"));
            Assert.Equal("1", Q("SELECT IsSettle FROM TBCheckIn WHERE TableID='06'"));
            Assert.Equal("10021|4", Row("MenuID,SettleType", "TBEndConsumList"));
            Assert.Equal("0", Q("SELECT count(*) FROM TBConsumList"));
        }

        [Fact]
        public void KitchenNoticeSoldOutAndCashDrawer()
        {
            Fresh();
            ParamInfo.LOGIN_GUBUM = 3; // only to reach the code behind the licence check (the refusal: LicenceRefusalsStay)
            Main m = NewMain();
            OpenAt(m, "01", "YXRS", "1");
            string[] before = Pdfs();
            Select(m, "01");
            List<string> said = Drive(() => Click(m, "btnLeft_Click", Ui.Field<Control>(m, "btn8")), Answer("CookNotice", f =>
            {
                Ui.Field<RadioButton>(f, "rdoNotice1").Checked = true; // 加快
                Ui.Field<RadioButton>(f, "rdbAll").Checked = true;
                Click(f, "btnOK_Click");
                f.Close();
            }));
            Assert.Equal(new[] { "厨房通知成功！" }, said);
            string notice = Printed(before, "厨房知会单");
            Assert.Contains("加快", notice);
            Assert.Contains("鱼香肉丝", notice);

            Drive(() => Click(m, "btnLeft_Click", Ui.Field<Control>(m, "btn5")), Answer("Guqing", f =>
            {
                Ui.Field<ListBox>(f, "list1").SelectedIndex = Ui.Field<DataTable>(f, "DT1").Rows.Cast<DataRow>().ToList().FindIndex(r => r["MenuID"].ToString() == "10011");
                Click(f, "btnAdd_Click");
                Click(f, "btnSave_Click");
                f.Close();
            }));
            Assert.Equal("0", Q("SELECT IsSale FROM TBMenuSpeck WHERE MenuID=1001"));
            said = Drive(() => { Form a = Open(new AddConsumS("01", "1")); Order(a, "YXRS", "1", false); a.Close(); });
            Assert.Equal(new[] { "请选择要增加的商品信息！" }, said); // the sold-out dish is no longer offered

            int job = LastJob();
            Click(m, "btnLeft_Click", Ui.Field<Control>(m, "btn10")); // 钱箱
            Assert.True(LastJob() > job, "no drawer command reached the printer");
        }

        [Fact]
        public void BillTotalWithMinimumSpendServiceChargeDiscountAndRounding()
        {
            Fresh();
            X("INSERT OR REPLACE INTO TBTableType (TypeID,TypeName0,TypeName1,BaseConsume,Service,OpenType) VALUES (2,'包间','包间',50,0.1,0)");
            X("UPDATE TBTableList SET TableType=2 WHERE TableID='03'");
            X("UPDATE TBDiscountType SET DiscountName0='八三折',DiscountValue=0.83,DiscountFlag=0,UseYn=0 WHERE DiscountID=5");
            X("INSERT INTO TBDiscountRange (DiscountID,ClassID,DiscountValue) VALUES (5,10,0.83)");
            X("UPDATE TBDiscountType SET UseYn=1 WHERE DiscountID=3"); // a scheme out of use: list positions no longer equal IDs
            X("INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,phone,Point,Amount,IsUse,EndDate,IsPoint,IsDiscount,IsDeposit) VALUES ('M5','李','李','M5',1,'1234','',0,0,0,'20991231',0,5,0)");
            OpenAndOrder("03", "YXRS", "MF");
            CheckOutS c = Open(new CheckOutS("03"));
            // items 22 are below the minimum 50; service 10% of 50
            Assert.Equal("22.0|50.0|5.0|55.0", Texts(c, "txtPrice", "txtMin", "txtService", "txtPriceY"));
            ComboBox scheme = Ui.Field<ComboBox>(c, "cmbDisCount");
            Set(c, "txtDisCount", "M5");
            Click(c, "btnFind_Click"); // the member card carries scheme 5: that scheme, not the one at list position 5
            Assert.Equal("5|3.4|51.6", scheme.SelectedValue + "|" + Texts(c, "txtSale", "txtPriceY"));
            scheme.SelectedIndex = scheme.Items.Cast<DataRowView>().ToList().FindIndex(r => r["DiscountID"].ToString() == "5");
            Assert.Equal("3.4|51.6", Texts(c, "txtSale", "txtPriceY")); // 17% off 鱼香肉丝 only (米饭 is not discountable)
            ParamInfo.ISROUNDING = "2"; // round the bill down to whole yuan
            Set(c, "txtPriceF", "60");
            Assert.Equal("4.0|51.0|9.0", Texts(c, "txtSale", "txtPriceY", "txtPriceL"));
            Drive(() => Click(c, "btnOK_Click"));
            Assert.Equal("1|22|50|5|4|5|51", Row("IsSettle,ConsumPrice,BaseConsume,Service,CardDisCount,DisCountType,ReceivedCash", "TBCheckIn"));
        }

        [Fact]
        public void MemberCardPaysFromBalanceAndIsRefusedWhenNotValid()
        {
            Fresh();
            X("INSERT OR REPLACE INTO TBMenberType (MenberTypeID,MenberTypeName0,MenberTypeName1) VALUES (1,'普通','普通')");
            Member("M1", 0, "20991231");
            Member("M2", 1, "20991231"); // stopped
            Member("M3", 0, "20000101"); // expired
            OpenAndOrder("04", "YXRS", "YXRS");
            CheckOutS c = Open(new CheckOutS("04"));
            List<string> said = Drive(() =>
            {
                Ui.Field<CheckBox>(c, "chkCard").Checked = true;
                foreach (string card in new[] { "M1:9999", "M2:1234", "M3:1234", "M1:1234" })
                {
                    Set(c, "txtCardCC", card.Split(':')[0]);
                    Set(c, "txtPWCC", card.Split(':')[1]);
                    Click(c, "btnCC_Click");
                }
                foreach (string pay in new[] { "40", "30" })
                {
                    Set(c, "txtZFCC", pay);
                    Click(c, "btnOKCC_Click");
                }
                Set(c, "txtPriceF", "10");
                Click(c, "btnOK_Click");
            });
            Assert.Equal(new[] { "会员卡密码不正确！", "因当前会员卡已被停用，不能进行结帐！", "因当前会员卡已被过期，不能进行结帐！", "支付金额不能大于卡余额！" }, said);
            Assert.Equal("0", Q("SELECT Amount FROM TBMenberInfo WHERE MenberID='M1'"));
            Assert.Equal("30|M1|10", Row("ReceivedCard,MenberID,ReceivedCash", "TBCheckIn"));
            Assert.Equal("30.0|0.0", Row("AmountMoney,AmountBalance", "TBCardBusiness WHERE MenberID='M1'"));
        }

        [Fact]
        public void TableStatesGuardWhatMainOffers()
        {
            Fresh();
            Main m = NewMain();
            Drive(() => { Form s = Open(new SetState("04")); Click(s, "btnState2_Click"); s.Close(); }); // 故障
            Ui.Call(m, "GetTableInfo");
            Assert.Equal(Color.DarkGray, Table(m, "04").BackColor);
            Select(m, "04");
            List<string> said = Drive(() =>
            {
                Click(m, "顾客开单ToolStripMenuItem_Click");
                Click(m, "btnCheckOut_Click");
                Click(m, "增加消费ToolStripMenuItem_Click");
            });
            Assert.Equal(new[] { "只能对待用中的餐台进行开台！", "只能对使用中的餐台进行顾客结账！", "只能对使用中的餐台进行增加消费！" }, said);
            // opened from the map, an out-of-order table only offers SetState, whose 可用 frees it
            ParamInfo.LOGIN_GUBUM = 3; // only to reach the code behind the licence check (the refusal: LicenceRefusalsStay)
            Drive(() => Ui.Call(m, "SelectTable", "04"), Answer("SetState", f => { Click(f, "btnState1_Click"); f.Close(); }));
            Assert.Equal("1", Q("SELECT TableState FROM TBTableList WHERE TableID='04'"));
            Assert.Equal(Color.White, Table(m, "04").BackColor);
        }

        [Fact]
        public void LicenceRefusalsStay()
        {
            Fresh(); // LOGIN_GUBUM 0: the cloud sign-in was refused
            OpenAndOrder("01", "YXRS");
            OpenAndOrder("02", "MF");
            List<string> said = Drive(() =>
            {
                foreach (Form f in new Form[] { new ChangeTable("01"), new MergerTable("01"), new CookNotice("01"), new BookingS("") })
                {
                    Click(Open(f), "btnOK_Click");
                    f.Close();
                }
                Form g = Open(new Guqing());
                Ui.Field<ListBox>(g, "list1").SelectedIndex = 0;
                Click(g, "btnAdd_Click");
                Click(g, "btnSave_Click");
                g.Close();
                Form s = Open(new SetState("03"));
                Click(s, "btnState2_Click");
                Click(s, "btnState1_Click");
                s.Close();
            });
            Assert.Equal(Enumerable.Repeat("因未申请网络认证，不能使用此功能！", 6), said);
            Assert.Equal("01,02|4", Q("SELECT (SELECT group_concat(TableID) FROM TBCheckIn WHERE GroupID='')||'|'||(SELECT TableState FROM TBTableList WHERE TableID='03')"));
            Assert.Equal("0|2", Row("(SELECT count(*) FROM TBBookingMain),count(*)", "TBMenuSpeck WHERE IsSale=1"));
        }

        // ---- helpers ----

        static T Open<T>(T f) where T : Form { Drive(() => { f.Show(); Application.DoEvents(); }); return f; }
        static void Pick(TreeView t, Func<TreeNode, bool> which) { t.SelectedNode = t.Nodes.Cast<TreeNode>().SelectMany(a => a.Nodes.Cast<TreeNode>()).First(which); }

        /// <summary>A clean database; a kitchen (place 71, printer PDF); 鱼香肉丝 20 (YXRS, discountable) and 米饭 2 (MF).</summary>
        static void Fresh()
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            ParamInfo.USER_ID = "0000";
            ParamInfo.LOGIN_GUBUM = 0; // what the refused cloud sign-in leaves
            X("INSERT OR REPLACE INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) VALUES ('71','厨房','厨房',0,1,1,'PDF','0',2)");
            X("INSERT OR REPLACE INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (1,'份','份',0)");
            X("INSERT OR REPLACE INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES (10,'热菜','热菜',10,0,2,0)");
            foreach (string d in new[] { "1001,'鱼香肉丝','YXRS',20,1", "1002,'米饭','MF',2,0" })
            {
                string[] v = d.Split(',');
                X("INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,UseYn,IsHotMenu,IsBixuan,IsTongpei) VALUES ("
                    + v[0] + "," + v[1] + "," + v[1] + "," + v[2] + ",10,1,0," + v[0] + ",1,'71',0,0,0," + v[4] + ",0,0,0,0,1,0,0,0,0)");
                X("INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,WPrice,AlarmStock,IsSale) VALUES (" + v[0] + ",'1',''," + v[3] + ",1," + v[3] + ",0," + v[3] + ",0,1)");
            }
            new GlovalFunction().SetSystemConfig();
        }

        static void Member(string id, int stopped, string end)
        {
            X("INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,phone,Point,Amount,IsUse,EndDate,IsPoint,IsDiscount,IsDeposit) VALUES ('"
                + id + "','李','李','" + id + "',1,'1234','',0,30," + stopped + ",'" + end + "',0,0,1)");
        }

        /// <summary>Main after login: its area bar and table map built.</summary>
        static Main NewMain()
        {
            Main m = new Main();
            Ui.Call(m, "GetUserInfo");
            return m;
        }

        static Button Table(Main m, string id) { return (Button)Ui.Field<Control>(m, "lpTable").Controls[id]; }

        /// <summary>The table chosen on the map (as a click on its button does).</summary>
        static void Select(Main m, string id) { typeof(Main).GetField("selectButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(m, Table(m, id)); }

        /// <summary>Opens a table from Main's map and orders one dish (list path).</summary>
        static void OpenAt(Main m, string table, string code, string count)
        {
            Drive(() => Ui.Call(m, "SelectTable", table), Answer("CheckInS", f => CheckIn(f, "2")), Answer("AddConsumS", f => Order(f, code, count, true)));
        }

        /// <summary>Opens a table with CheckInS and orders one of each dish with AddConsumS.</summary>
        static void OpenAndOrder(string table, params string[] codes)
        {
            Drive(() =>
            {
                CheckIn(Open(new CheckInS(table, "1")), "2");
                Form a = Open(new AddConsumS(table, "0"));
                foreach (string code in codes) Order(a, code, "1", false);
                Click(a, "btnAddConsum_Click");
            });
        }

        static void CheckIn(Form f, string guests)
        {
            Set(f, "txtMan", guests);
            Click(f, "btnOK_Click");
        }

        /// <summary>Order form: a dish by its code, its quantity, 确定; with save, the order is sent.</summary>
        static void Order(Form f, string code, string count, bool save)
        {
            Set(f, "txtID", code);
            DataGridView list = Ui.Field<DataGridView>(f, "gvList");
            if (list.Rows.Count > 0) { list.CurrentCell = list.Rows[0].Cells[1]; list.Rows[0].Selected = true; }
            Set(f, "txtNum", count);
            Click(f, "btnOK_Click");
            if (save) Click(f, "btnAddConsum_Click");
        }

        /// <summary>The highest CUPS job number so far.</summary>
        static int LastJob()
        {
            return Run("lpstat", "-W all -o").Split('\n').Select(l => l.Split(' ')[0]).Where(j => j.Contains("-"))
                .Select(j => int.Parse(j.Substring(j.LastIndexOf('-') + 1))).DefaultIfEmpty(0).Max();
        }
    }
}
