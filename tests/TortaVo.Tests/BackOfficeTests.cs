using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.BaseInfo;
using TortaVo.OBRILIO;
using Xunit;
using static TortaVo.Tests.Ui;

namespace TortaVo.Tests
{
    /// <summary>The back-office menu and the base-info screens, driven as the list screens open them.</summary>
    [Collection("db")]
    public class BackOfficeTests
    {
        [Fact]
        public void MenuRowsTheUserMayUseResolveToFormsAndTheBaseInfoPageOpensThem()
        {
            Start();
            using (Main m = new Main())
            {
                Control panel = Ui.Field<Control>(m, "pnlSysMenu");
                string[] special = { "JopM", "Guanggao", "Tuangou", "CouponM", "MemberM" };   // ShowSubForm answers these itself
                List<string> bad = new List<string>();
                int opened = 0;
                foreach (string page in new[] { "01", "03", "04", "06", "07", "08" })
                {
                    Ui.Messages(() => Ui.Call(m, "SetMenuInfo", page));   // page 07 also asks the refused cloud for a QR code
                    foreach (Control b in panel.Controls.OfType<Button>().Where(b => b.Enabled).ToList())
                    {
                        string tag = b.Tag.ToString();
                        Type t = typeof(Main).Assembly.GetType(tag);
                        if (special.Contains(tag.Substring(tag.LastIndexOf('.') + 1))) continue;
                        if (t == null || !typeof(Form).IsAssignableFrom(t) || t.GetConstructor(Type.EmptyTypes) == null) { bad.Add(tag); continue; }
                        if (page != "01") continue;   // other pages' screens are their parts' tests (some call outside hosts)
                        string title = null;
                        List<string> said = Drive(() => Ui.Call(m, "ShowSubForm", b, EventArgs.Empty), (tag, f => title = f.Text));
                        if (title != b.Text || said.Count > 0) bad.Add(tag + ": " + string.Join("|", said)); else opened++;
                    }
                }
                Assert.Empty(bad);
                Assert.Equal(12, opened);   // the 12 rows of the shipped base-info page are open to user 0000
            }
        }

        [Fact]
        public void NewDishIsOrderedAtTheFrontDeskThenEditedAndDeleted()
        {
            Start();
            Class();
            GoodsM m = Open(new GoodsM());
            Assert.Equal(new[] { "商品信息新建成功！" }, Drive(() => Click(m, "btnAdd_Click"),
                ("GoodsS", f => Fill(f, "txtID", "101", "txtName0", "宫保鸡丁", "txtQueryID", "GBJD", "txtSPrice", "28"))));
            Assert.Equal("宫保鸡丁|10|01|1|28", Q("select MenuName0||'|'||ClassID||'|'||PlaceID||'|'||l.IsSale||'|'||printf('%g',SPrice) from TBMenuList l join TBMenuSpeck s using(MenuID) where l.MenuID=101 and UnitID in (select UnitID from TBUnit)"));
            Assert.Equal("1011 宫保鸡丁 28", Offered("GBJD"));

            Pick(Grid(m, "gvMenu"), 0);
            Drive(() => Click(m, "btnEdit_Click"), ("GoodsS", f => Fill(f, "txtSPrice", "30")));
            Assert.Equal("1011 宫保鸡丁 30", Offered("GBJD"));

            Pick(Grid(m, "gvMenu"), 0);
            Assert.Contains("商品信息删除成功！", Drive(() => Click(m, "btnDel_Click")));
            Assert.Equal("0|0", Q("select (select count(*) from TBMenuList)||'|'||(select count(*) from TBMenuSpeck)"));
            Assert.Equal("", Offered("GBJD"));
        }

        [Fact]
        public void BarcodeItemsEnteredOneAfterTheOtherInOneDialogAreEachAdded()
        {
            Start();
            Class();
            using (GoodsCS c = Open(new GoodsCS("10", "")))
            {
                Assert.Equal(new[] { "商品信息新建成功！" }, Drive(() => Fill(c, "txtID", "6901", "txtName0", "可乐", "txtSPrice", "3")));
                Ui.Field<CheckBox>(c, "chkIsStock").Checked = true;   // the second one's stock is kept, alarm at 5
                Assert.Equal(new[] { "商品信息新建成功！" }, Drive(() => Fill(c, "txtID", "6902", "txtName0", "雪碧", "txtSPrice", "4", "txtAlarmStock", "5")));
            }
            Assert.Equal("6901 可乐 3,6902 雪碧 4", Q("select group_concat(MenuName1||' '||MenuName0||' '||printf('%g',SPrice)) from (select * from TBMenuList join TBMenuSpeck using(MenuID) order by MenuID)"));
            // opened again and saved as it is, it keeps its stock settings
            Assert.Empty(Drive(() => Fill(Open(new GoodsCS("10", Q("select MenuID from TBMenuList where MenuName1='6902'"))))));
            Assert.Equal("1|5", Q("select IsStock||'|'||printf('%g',AlarmStock) from TBMenuList where MenuName1='6902'"));
        }

        [Fact]
        public void DishGetsASpecWithItsOwnPriceIngredientsAndARemark()
        {
            Start();
            Class();
            Dish("101", "宫保鸡丁", "GBJD", "28");
            Save(new RawS(""), "txtID", "9001", "txtName0", "面粉", "txtCPrice", "3.5");
            GoodsM m = Open(new GoodsM());
            Pick(Grid(m, "gvMenu"), 0);
            Drive(() => Click(m, "btnSubAdd_Click"), ("GoodsG", g =>
            {
                Set(g, "txtName", "大份", "txtSPrice", "38");
                Click(g, "btnNew_Click");
                DataGridView specs = Grid(g, "gvSubMenu");
                Pick(specs, specs.Rows.Cast<DataGridViewRow>().First(r => r.Cells["SpeckID"].Value.ToString() == "2").Index);
                Click(g, "imageButton1_Click");
            }), ("SubGoodsS", s =>
            {
                Pick(Grid(s, "gvShow"), 0);
                Set(s, "txtNum", "2");
                Click(s, "btnAdd_Click");
                Ui.Field<CheckBox>(s, "chkCPrice").Checked = true;   // the spec's cost becomes 2 x 3.5
                Click(s, "btnSave_Click");
            }));
            Assert.Equal("大份|38|7", Q("select SpeckName||'|'||printf('%g|%g',SPrice,CPrice) from TBMenuSpeck where MenuID=101 and SpeckID=2"));
            Assert.Equal("90011|2", Q("select GoodsID||'|'||Nums from TBMenuGoods where MenuID='1012'"));
            Assert.Equal("1011 宫保鸡丁 28,1012 宫保鸡丁 大份 38", Offered("GBJD"));

            Drive(() => Click(Open(new MoreM()), "btnAdd_Click"), ("MoreS", f => Fill(f, "txtName0", "少辣")));
            Pick(Grid(m, "gvMenu"), 0);
            Drive(() => Click(m, "btnEdit_Click"), ("GoodsS", f => { Click(f, "btnRemark_Click"); Click(f, "btnSave_Click"); }),
                ("AddMoreS", a => { Ui.Field<CheckedListBox>(a, "chkMore").SetItemChecked(0, true); Click(a, "btnSave_Click"); }));
            Assert.Equal("少辣", Q("select RemarkName0 from TBMenuList where MenuID=101"));
        }

        [Fact]
        public void DishClassesNestAndAClassWithDishesIsNotDeleted()
        {
            Start();
            GoodsM m = Open(new GoodsM());
            TreeView tree = Ui.Field<TreeView>(m, "tvClass");
            Drive(() => Click(m, "toolStripButton1_Click"), ("ClassS", f => Fill(f, "txtClassName0", "热菜")));
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Drive(() => Click(m, "toolStripButton1_Click"), ("ClassS", f => Fill(f, "txtClassName0", "川菜")));
            string child = Q("select c.ClassID from TBMenuClass c join TBMenuClass p on c.ParentID=p.ClassID where c.ClassName0='川菜' and p.ClassName0='热菜' and p.ParentID=p.ClassID");
            Assert.NotEqual("", child);

            Dish("101", "宫保鸡丁", "GBJD", "28");
            X("update TBMenuList set ClassID=" + child);
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal(new[] { "当前商品类下面有菜品信息，不能删除此商品类！" }, Drive(() => Click(m, "toolStripButton3_Click")));
            tree.SelectedNode = tree.Nodes[0].Nodes[0];   // the top class holds the dish through its child
            Assert.Equal(new[] { "当前商品类下面有菜品信息，不能删除此商品类！" }, Drive(() => Click(m, "toolStripButton3_Click")));
            X("delete from TBMenuList");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];   // the top class goes with its child
            Drive(() => Click(m, "toolStripButton3_Click"));
            Assert.Equal("0", Q("select count(*) from TBMenuClass where ClassID>3"));
        }

        [Fact]
        public void ConsumablesAndRawMaterialsAreKeptButNotSoldAtTheFrontDesk()
        {
            Start();
            ConsumablesM c = Open(new ConsumablesM());
            Assert.Equal(new[] { "消耗品信息新建成功！" }, Drive(() => Click(c, "btnAdd_Click"), ("ConsumablesS", f => Fill(f, "txtID", "8001", "txtName0", "餐巾纸"))));
            RawM r = Open(new RawM());
            Assert.Equal(new[] { "原材料信息新建成功！" }, Drive(() => Click(r, "btnAdd_Click"), ("RawS", f => Fill(f, "txtID", "9001", "txtName0", "面粉", "txtCPrice", "3.5"))));
            Assert.Equal("8001:1:0,9001:3:3.5", Q("select group_concat(MenuID||':'||ClassID||':'||printf('%g',CPrice)) from (select * from TBMenuList join TBMenuSpeck using(MenuID) order by MenuID)"));
            Assert.Equal("1|1", Grid(c, "gvList").Rows.Count + "|" + Grid(r, "gvList").Rows.Count);
            Assert.Equal("", Offered("8001") + Offered("9001"));
        }

        [Fact]
        public void SetMenuIsRefusedWithoutLicenceAndKeepsItsDishesBehindIt()
        {
            Start();
            Class();
            Dish("101", "宫保鸡丁", "GBJD", "28");
            SetMenuM m = Open(new SetMenuM());
            string refused = null;
            Drive(() => Click(m, "btnAdd_Click"), ("SetMenuS", f => refused = Ui.Field<Control>(f, "btnSave").Enabled + " " + Ui.Field<Control>(f, "lbMsg").Text));
            Assert.Equal("False 因未申请网络认证，不能使用此功能！", refused);

            ParamInfo.LOGIN_GUBUM = 3;   // set only to reach the set-menu save behind the licence check
            Assert.Equal(new[] { "请设定套餐的菜品信息！", "设定套餐成功！" }, Drive(() => Click(m, "btnAdd_Click"), ("SetMenuS", f =>
            {
                Fill(f, "txtID", "501", "txtName0", "双人套餐", "txtSPrice", "58");   // no dishes yet
                Pick(Grid(f, "gvShow"), 0);
                Set(f, "txtNum", "2");
                Click(f, "btnAdd_Click");
                Click(f, "btnSave_Click");
            })));
            Assert.Equal("5011|1011|2", Q("select MenuID||'|'||SubMenuID||'|'||Nums from TBMenuCompose"));
            Assert.Equal("5011 双人套餐 58", Offered("501"));
            Assert.Equal(1, Grid(m, "gvSetMenu").Rows.Count);
        }

        [Fact]
        public void TablesAndAreasAreKeptAndAnAreaWithTablesIsNotDeleted()
        {
            Start();
            AreaM a = Open(new AreaM());
            Drive(() => Click(a, "btnAdd_Click"), ("AreaS", f =>
            {
                Ui.Field<CheckedListBox>(f, "cmbPlace").SetItemChecked(0, true);
                Fill(f, "txtName0", "包间");
            }));
            string area = Q("select AreaID from TBTableArea where AreaName0='包间' and PlaceID='01'");
            TableM t = Open(new TableM());
            Assert.Equal(new[] { "餐台信息新建成功！" }, Drive(() => Click(t, "btnAdd_Click"), ("TableS", f =>
            {
                Ui.Field<ComboBox>(f, "cmbArea").SelectedValue = Convert.ToInt64(area);
                Fill(f, "txtID", "A01", "txtName0", "贵宾一");
            })));
            Assert.Equal("贵宾一|" + area, Q("select TableName0||'|'||AreaID from TBTableList where TableID='A01'"));

            DataGridView g = Grid(a, "gvArea");
            Pick(g, g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["AreaID"].Value.ToString() == area).Index);
            Assert.Equal(new[] { "此区域中已有餐台信息，不能进行删除！" }, Drive(() => Click(a, "btnDel_Click")));
            X("delete from TBTableList where TableID='A01'");
            Assert.Equal(new[] { "您确定要删除当前区域信息吗？", "区域信息删除成功！" }, Drive(() => Click(a, "btnDel_Click")));
        }

        [Fact]
        public void KitchenDepartmentKeepsItsPrinterAndStationAndAServiceBellIsKept()
        {
            Start();
            Drive(() => Click(Open(new DeliveryM()), "btnAdd_Click"), ("DeliveryS", f => Fill(f, "txtID", "01", "txtName0", "传菜一")));
            PlaceM p = Open(new PlaceM());
            Assert.Equal(new[] { "部门信息新建成功！" }, Drive(() => Click(p, "btnAdd_Click"), ("PlaceS", f =>
            {
                Ui.Field<ComboBox>(f, "cmbFront").SelectedIndex = 1;     // not a front bar: a kitchen
                Ui.Field<ComboBox>(f, "cmbConsume").SelectedIndex = 0;
                Ui.Field<ComboBox>(f, "cmbPrint0").Text = "PDF";
                Ui.Field<ComboBox>(f, "cmbPrint1").SelectedValue = "01";
                Fill(f, "txtID", "02", "txtName0", "厨房");
            })));
            Assert.Equal("厨房|0|1|PDF|01", Q("select PlaceName0||'|'||IsFront||'|'||IsConsume||'|'||Print0||'|'||DeliveryID from TBPlace where PlaceID='02'"));

            Assert.Equal(new[] { "服务铃信息保存成功！" }, Drive(() => Click(Open(new RingM()), "btnAdd_Click"), ("RingS", f => Fill(f, "txtName0", "加水"))));
            Assert.Equal("1", Q("select count(*) from TBServiceRing where RingName0='加水'"));
        }

        [Fact]
        public void DiscountSchemeIsRefusedWithoutLicenceAndSavedBehindIt()
        {
            Start();
            DiscountM m = Open(new DiscountM());
            Func<List<string>> add = () => Drive(() => Click(m, "btnAdd_Click"), ("DiscountS", f =>
            {
                Ui.Field<NumericUpDown>(f, "txtDiscount").Value = 0.9m;
                Fill(f, "txtName0", "九折");
            }));
            Assert.Equal(new[] { "因未申请网络认证，不能使用此功能！" }, add());
            Assert.Equal("0", Q("select count(*) from TBDiscountType where DiscountName0='九折'"));
            ParamInfo.LOGIN_GUBUM = 3;   // set only to reach the save behind the licence check
            Assert.Equal(new[] { "打折方案信息新建成功！" }, add());
            Assert.Equal("0.9", Q("select DiscountValue from TBDiscountType where DiscountName0='九折'"));
        }

        [Fact]
        public void DiscountSchemeSavedThroughDiscountSTakesItsRateOffAtCheckOutS()
        {
            Start();
            ParamInfo.LOGIN_GUBUM = 3;   // set only to reach the save behind the licence check
            DiscountM m = Open(new DiscountM());
            Pick(Grid(m, "gvDiscount"), 0);   // 打折方案1
            Drive(() => Click(m, "btnEdit_Click"), ("DiscountS", f => { Ui.Field<NumericUpDown>(f, "txtDiscount").Value = 0.8m; Fill(f, "txtName0", "八折"); }));
            ParamInfo.LOGIN_GUBUM = 0;
            Class();   // a class made after the scheme
            Dish("101", "宫保鸡丁", "GBJD", "25");
            Drive(() =>
            {
                Form i = Open(new CheckInS("01", "1"));
                Set(i, "txtMan", "2");
                Click(i, "btnOK_Click");
                Form a = Open(new AddConsumS("01", "0"));
                Set(a, "txtID", "GBJD");
                Pick(Grid(a, "gvList"), 0);
                Set(a, "txtNum", "1");
                Click(a, "btnOK_Click");
                Click(a, "btnAddConsum_Click");
            });
            CheckOutS c = Open(new CheckOutS("01"));
            ComboBox scheme = Ui.Field<ComboBox>(c, "cmbDisCount");
            scheme.SelectedIndex = scheme.FindStringExact("八折");
            Assert.Equal("25.0|5.0|20.0", string.Join("|", new[] { "txtPrice", "txtSale", "txtPriceY" }.Select(n => Ui.Field<Control>(c, n).Text)));
            c.Close();
            Pick(Grid(m, "gvDiscount"), 0);
            Drive(() => Click(m, "btnDel_Click"));
            Assert.Equal("0", Q("select count(*) from TBDiscountRange"));   // no rates left behind
        }

        [Fact]
        public void ClashingCodesEmptyNamesAndADishWithoutUnitAreRefused()
        {
            Start();
            Class();
            Dish("101", "宫保鸡丁", "GBJD", "28");
            Assert.Equal(new[] { "当前商品代码已经使用，请设定其它商品代码！" }, Save(new GoodsS("", ""), "txtID", "101", "txtName0", "鱼香肉丝"));
            Assert.Equal(new[] { "请输入商品编号(不能为0)！" }, Save(new GoodsS("", ""), "txtID", "0", "txtName0", "鱼香肉丝"));
            Assert.Equal(new[] { "请输入商品中文名称！" }, Save(new GoodsS("", ""), "txtID", "102"));
            Assert.Equal(new[] { "此编号已经使用，请设定其它编号！" }, Save(new PlaceS(""), "txtID", "01", "txtName0", "吧台二"));
            Assert.Equal(new[] { "当前餐台编号已经使用，请设定其他餐台编号！" }, Save(new TableS(""), "txtID", "01", "txtName0", "x"));
            Assert.Equal(new[] { "请输入中文区域名称！" }, Save(new AreaS("")));
            X("delete from TBUnit");
            Assert.Equal(new[] { "请选择计量单位！" }, Save(new GoodsS("", ""), "txtID", "102", "txtName0", "鱼香肉丝"));
            Assert.Equal("1|1|6", Q("select (select count(*) from TBMenuList)||'|'||(select count(*) from TBPlace)||'|'||(select count(*) from TBTableList)"));
        }

        // ---- helpers ----

        /// <summary>The shipped database, user 0000 logged in; the refused cloud leaves LOGIN_GUBUM 0.</summary>
        static void Start()
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            new GlovalFunction().SetSystemConfig();
            ParamInfo.LOGIN_GUBUM = 0;
            using (Login l = Open(new Login()))
            {
                Ui.Field<TextBox>(l, "txtPW").Text = "0000";
                Ui.Messages(() => Ui.Call(l, "btnOK_Click", null, null));
            }
            Assert.Equal("0000", ParamInfo.USER_ID);
        }

        static void Class() { X("INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES (10,'热菜','热菜',10,1,2,0)"); }

        /// <summary>A dish saved through GoodsS (the class, unit and department it offers first).</summary>
        static void Dish(string id, string name, string code, string price)
        {
            Assert.Equal(new[] { "商品信息新建成功！" }, Save(new GoodsS("", ""), "txtID", id, "txtName0", name, "txtQueryID", code, "txtSPrice", price));
        }

        /// <summary>What the front desk's order form lists for a code: "MenuID name price,...".</summary>
        static string Offered(string code)
        {
            using (AddConsumS a = Open(new AddConsumS("01", "1")))
            {
                Ui.Field<TextBox>(a, "txtID").Text = code;
                DataTable t = (DataTable)Grid(a, "gvList").DataSource;
                return string.Join(",", t.Rows.Cast<DataRow>().Select(r => r["MenuID0"] + " " + r["MenuName0"].ToString().Trim() + " " + Convert.ToDecimal(r["SPrice0"]).ToString("0.##")));
            }
        }

        /// <summary>Opens the form, fills it, saves, closes it; returns the messages shown.</summary>
        static List<string> Save(Form f, params string[] pairs)
        {
            List<string> said = Drive(() => Fill(Open(f), pairs));
            if (!f.IsDisposed) f.Close();
            return said;
        }

        /// <summary>Sets the named controls' texts and presses the form's save button.</summary>
        static void Fill(Form f, params string[] pairs) { Set(f, pairs); Click(f, "btnSave_Click"); }

        static void Set(Form f, params string[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2) Ui.Field<Control>(f, pairs[i]).Text = pairs[i + 1];
        }

        static void Pick(DataGridView g, int row)
        {
            g.CurrentCell = g.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            g.Rows[row].Selected = true;
        }

        /// <summary>Runs the action; each dialog of a named type (or full name) is answered by its action, then
        /// closed; message boxes are read and answered Yes. Returns their texts.</summary>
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
                        said.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                    foreach (var a in answers.Where(a => a.form == f.GetType().Name || a.form == f.GetType().FullName))
                        f.BeginInvoke((Action)delegate
                        {
                            try { a.act(f); } catch (Exception e) { error = error ?? e; }
                            if (!f.IsDisposed) f.Close();
                        });
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new Exception("answering a dialog failed", error);
            return said;
        }

        static T Open<T>(T f) where T : Form { f.Show(); Application.DoEvents(); return f; }
        static void Click(Form f, string handler) { Ui.Call(f, handler, null, EventArgs.Empty); }
        static DataGridView Grid(Form f, string name) { return Ui.Field<DataGridView>(f, name); }
    }
}
