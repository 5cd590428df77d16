using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Menbers;
using Xunit;
using static TortaVo.Tests.Ui;

namespace TortaVo.Tests
{
    /// <summary>Members, types, card money, points, passwords and credit companies.</summary>
    [Collection("db")]
    public class MembersTests
    {
        [Fact]
        public void MemberIsRefusedWithoutLicenceThenAddedFoundEditedAndDeleted()
        {
            Start();
            Type();
            // the refused cloud leaves LOGIN_GUBUM 0: the member form refuses to save, and that stays
            using (MenberInfoS s = Open(new MenberInfoS("")))
            {
                Assert.False(C(s, "btnSave").Enabled);
                Assert.Equal("因未申请网络认证，不能使用此功能！", C(s, "lbMsg").Text);
            }
            ParamInfo.LOGIN_GUBUM = 3;   // set only to reach the save behind the licence check
            using (MenberInfoS s = Open(new MenberInfoS("")))
            {
                C(s, "txtName0").Text = "张三";
                C(s, "txtphone").Text = "13800000001";   // the card number follows the phone
                Assert.Equal(new[] { "会员信息保存成功！" }, Say(s, "btnSave_Click"));
            }
            Assert.Equal("0000001|13800000001|000000|1.0", Q("select MenberID||'|'||CardID||'|'||PassWord||'|'||Point from TBMenberInfo"));

            using (MenberInfoS s = Open(new MenberInfoS("0000001")))
            {
                Assert.Equal("张三", C(s, "txtName0").Text);
                C(s, "txtName0").Text = "张三丰";
                Assert.Equal(new[] { "会员信息保存成功！" }, Say(s, "btnSave_Click"));
            }
            Assert.Equal("张三丰", Q("select MenberName0 from TBMenberInfo"));

            using (MenberInfoM m = Open(new MenberInfoM()))
            {
                C(m, "txtID").Text = "0001";
                Click(m, "btnFind_Click");
                Assert.Equal("张三丰", Grid(m, "gvMenberInfo").Rows[0].Cells["MenberName0"].Value);
                Assert.Equal(new[] { "您确定要删除当前会员信息吗？", "会员信息删除成功！" },
                    Say(m, "btnDel_Click", DialogResult.Yes));
            }
            Assert.Equal("0", Q("select count(*) from TBMenberInfo"));
        }

        [Fact]
        public void MemberTypeKeepsItsDiscountAndPointClassesAndIsEditedAndDeleted()
        {
            Start();
            Sql("insert into TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) values (9601,'MB热菜','MB热菜',9601,1,1,0)");
            using (MenberTypeS s = Open(new MenberTypeS("")))
            {
                using (PointRange r = Open(new PointRange()))   // the form's 积分范围 link opens it
                {
                    CheckedListBox list = Ui.Field<CheckedListBox>(r, "list");
                    list.SetItemChecked(list.Items.Count - 1, true);
                    Click(r, "btnNew_Click");
                }
                C(s, "txtName0").Text = "金卡";
                Ui.Field<NumericUpDown>(s, "txtPoint").Value = 0.5m;
                ComboBox d = Ui.Field<ComboBox>(s, "cmbIsDiscount");
                d.SelectedIndex = d.Items.Count - 1;   // 按会员价打折
                Assert.Equal(new[] { "会员类型信息保存成功！" }, Say(s, "btnSave_Click"));
            }
            // the first type is the default one
            Assert.Equal("金卡|9601||0.5|10|1", Q("select MenberTypeName0||'|'||MenberTypeName1||'|'||IsPoint||'|'||IsDiscount||'|'||IsDefualt from TBMenberType"));
            string id = Q("select MenberTypeID from TBMenberType");

            using (MenberTypeS s = Open(new MenberTypeS(id)))
            {
                Assert.Equal(10L, Convert.ToInt64(Ui.Field<ComboBox>(s, "cmbIsDiscount").SelectedValue));
                C(s, "txtName0").Text = "金卡A";
                Assert.Equal(new[] { "会员类型信息保存成功！" }, Say(s, "btnSave_Click"));
            }
            using (MenberTypeM m = Open(new MenberTypeM()))
            {
                Assert.Equal("按会员价打折", Grid(m, "gvType").Rows[0].Cells["IsDiscount"].Value);
                Assert.Equal("金卡A", Grid(m, "gvType").Rows[0].Cells["MenberTypeName"].Value);
                Assert.Equal(new[] { "您确定要删除当前会员类型信息吗？", "会员类型信息删除成功！" }, Say(m, "btnDel_Click", DialogResult.Yes));
            }
            Assert.Equal("0", Q("select count(*) from TBMenberType"));

            // a new type, after the one opened above, starts with no point classes
            using (MenberTypeS s = Open(new MenberTypeS("")))
            {
                C(s, "txtName0").Text = "银卡";
                Assert.Equal(new[] { "会员类型信息保存成功！" }, Say(s, "btnSave_Click"));
            }
            Assert.Equal("银卡|", Q("select MenberTypeName0||'|'||MenberTypeName1 from TBMenberType"));
        }

        [Fact]
        public void TopUpAndWithdrawalChangeTheBalanceLogAndPrintASlip()
        {
            Start();
            Member("MB000001", "MB001", 0, 0);
            int slips = Slips();
            using (CardMoneyS s = Open(new CardMoneyS("MB000001")))
            {
                C(s, "txtAmount").Text = "100";
                C(s, "txtService").Text = "10";
                Assert.Equal(new[] { "存取款业务操作成功！" }, Say(s, "btnSave_Click"));
            }
            WaitFor(() => Slips() > slips);

            using (CardMoneyS s = Open(new CardMoneyS("MB000001")))
            {
                Ui.Field<CheckBox>(s, "chkPrint").Checked = false;
                Ui.Field<ComboBox>(s, "ddlFlag").SelectedIndex = 1;   // 取款
                C(s, "txtAmount").Text = "30";
                C(s, "txtPassWord").Text = "000000";
                Assert.Equal(new[] { "存取款业务操作成功！" }, Say(s, "btnSave_Click"));
            }
            Assert.Equal("80", Q("select Amount from TBMenberInfo"));
            Assert.Equal("1:100.0+10.0=110.0,2:30.0+0.0=80.0", Q("select group_concat(Flag||':'||AmountInOut||'+'||AmountService||'='||AmountBalance) from (select * from TBCardBusiness order by OrderID)"));
            using (CardMoneyM m = Open(new CardMoneyM()))   // the counter's 会员存取款 screen
                Assert.Equal(2, Grid(m, "gvMoney").Rows.Count);
        }

        [Fact]
        public void CardReplacementMovesTheMemberToTheNewCardAndKeepsTheHistory()
        {
            Start();
            Member("MB000001", "MB001", 50, 5);
            using (CardChangeS s = Open(new CardChangeS("MB000001")))
            {
                C(s, "txtCardID1").Text = "MB002";
                Assert.Equal(new[] { "会员换卡成功！" }, Say(s, "btnSave_Click"));
            }
            Assert.Equal("MB002", Q("select CardID from TBMenberInfo"));
            Assert.Equal("8|MB001|MB002|50.0|5.0", Q("select Flag||'|'||CardID||'|'||NewCardID||'|'||AmountBalance||'|'||PointBalance from TBCardBusiness"));
            using (CardChangeM m = Open(new CardChangeM()))
                Assert.Equal("MB001", Grid(m, "gvChange").Rows[0].Cells["CardID0"].Value);
        }

        [Fact]
        public void MemberPasswordIsChangedAndReset()
        {
            Start();
            Member("MB000001", "MB001", 0, 0);
            using (PassWordM p = Open(new PassWordM()))
            {
                C(p, "txtQueryID").Text = "MB001";
                Click(p, "btnFind_Click");
                C(p, "txtOldPW").Text = "000000";
                C(p, "txtNewPW").Text = "123456";
                C(p, "txtNewPW1").Text = "123456";
                Assert.Equal(new[] { "会员密码修改成功！" }, Say(p, "btnSave1_Click"));
                Assert.Equal("123456", Q("select PassWord from TBMenberInfo"));

                Assert.Equal(new[] { "您确实要恢复此会员密码信息吗？", "会员密码恢复成功！" }, Say(p, "btnSave2_Click", DialogResult.Yes));
                Assert.Equal("000000", Q("select PassWord from TBMenberInfo"));
            }
        }

        [Fact]
        public void PointsAreGrantedAndRedeemedForAKeptGift()
        {
            Start();
            Member("MB000001", "MB001", 0, 5);
            using (GetPointS g = Open(new GetPointS()))
            {
                C(g, "txtName0").Text = "杯子";
                C(g, "txtPoint").Text = "30";
                C(g, "txtNum").Text = "5";
                Assert.Equal(new[] { "兑分物品信息新建成功！" }, Say(g, "btnNew_Click"));
            }
            using (GetPointM p = Open(new GetPointM()))
            {
                C(p, "txtID").Text = "MB001";
                Click(p, "btnFind_Click");
                Assert.Equal("会员MB", C(p, "lbName1").Text);
                C(p, "txtPoint").Text = "50";
                Assert.Equal(new[] { "积分赠送成功！" }, Say(p, "btnAddPoint_Click"));

                Click(p, "btnAdd_Click");
                Assert.Equal(new[] { "兑分物品赠送成功！" }, Say(p, "btnSave_Click"));
                Assert.Equal(2, Grid(p, "gvPoint2").Rows.Count);
            }
            Assert.Equal("25", Q("select Point from TBMenberInfo"));
            Assert.Equal("0:50.0=55.0,1:30.0=25.0", Q("select group_concat(GoodsID||':'||MinusPoint||'='||PointBalance) from (select * from TBCardBusiness where Flag=4 order by OrderID)"));

            // a chain's member: the redemption goes to the cloud too, under the order number it was stored with
            Sql("update TBMenberInfo set Point=30");   // earned meanwhile at the till
            string sent;
            using (ReportsTests.Platforms cloud = new ReportsTests.Platforms())
            using (GetPointM p = Open(new GetPointM()))
            {
                RedeemInChain(p);
                sent = Uri.UnescapeDataString(cloud.Line("/UpdateMemberPoint/0"));
            }
            Assert.Contains("≌" + Q("select max(OrderID) from TBCardBusiness where Flag=4") + "≌", sent);

            // the cloud refuses after the local save: its answer is shown and the saved gift leaves the list
            Sql("update TBMenberInfo set Point=30");
            using (new CounterTests.CloudReplies("会员不存在"))
            using (GetPointM p = Open(new GetPointM()))
            {
                Assert.Equal(new[] { "会员不存在", "兑分物品赠送成功！" }, RedeemInChain(p));
                Assert.False(C(p, "btnSave").Enabled);
            }
        }

        /// <summary>MB001's gift picked and saved as a chain's member, online; the messages shown.</summary>
        static List<string> RedeemInChain(GetPointM p)
        {
            C(p, "txtID").Text = "MB001";
            Click(p, "btnFind_Click");
            Click(p, "btnAdd_Click");
            string ping = ParamInfo.PING_YN;
            ParamInfo.CHAIN_MEM = true;
            ParamInfo.PING_YN = "1";
            try { return Say(p, "btnSave_Click"); }
            finally { ParamInfo.CHAIN_MEM = false; ParamInfo.PING_YN = ping; }
        }

        [Fact]
        public void CreditCompanyIsRefusedWithoutLicenceThenSavedPaidAndItsHistoryShown()
        {
            Start();
            using (CreditCompanyS s = Open(new CreditCompanyS("")))
                Assert.False(C(s, "btnSave").Enabled);   // the licence refusal stays
            ParamInfo.LOGIN_GUBUM = 3;   // set only to reach the save behind the licence check
            using (CreditCompanyS s = Open(new CreditCompanyS("")))
            {
                C(s, "txtName0").Text = "MB公司";
                C(s, "txtMaxMoney").Text = "1000";
                Assert.Equal(new[] { "挂账单位信息保存成功！" }, Say(s, "btnSave_Click"));
            }
            using (CreditCompanyS s = Open(new CreditCompanyS("0000001")))
            {
                C(s, "txtTel").Text = "555";
                Assert.Equal(new[] { "挂账单位信息保存成功！" }, Say(s, "btnSave_Click"));
            }
            Assert.Equal("MB公司|555|1000.0|0", Q("select CompanyName0||'|'||Tel||'|'||MaxMoney||'|'||UseYn from TBCreditCompany"));
            using (CreditCompanyM m = Open(new CreditCompanyM()))
                Assert.Equal(1, Grid(m, "gvCompany").Rows.Count);

            Sql("update TBCreditCompany set CreditAmount=500");   // charged at the till
            using (CreditListM l = Open(new CreditListM()))
            {
                C(l, "txtPay").Text = "120";
                Click(l, "btnSave_Click");
                Assert.Equal("付款", Grid(l, "gvList").Rows[0].Cells["Flag1"].Value);
            }
            Assert.Equal("380", Q("select CreditAmount from TBCreditCompany"));
            Assert.Equal("-120.0|380.0", Q("select CreditAmount||'|'||BalanceAmount from TBCreditList"));
            using (QueryCreditListM h = Open(new QueryCreditListM()))
                Assert.Equal("MB公司", Grid(h, "gvMain").Rows[0].Cells["CompanyID"].Value);

            // paying 0.30 off in two parts leaves a residue in the stored balance (shown as -2.8E-17); whatever the
            // next payment does with it, the balance and the last payment's balance agree
            Sql("update TBCreditCompany set CreditAmount=0.3");
            using (CreditListM l = Open(new CreditListM()))
                foreach (string pay in new[] { "0.1", "0.2", "10" })
                {
                    C(l, "txtPay").Text = pay;
                    Say(l, "btnSave_Click");
                }
            Assert.Equal(Q("select round(BalanceAmount,2) from TBCreditList order by OrderID desc limit 1"), Q("select round(CreditAmount,2) from TBCreditCompany"));
        }

        [Fact]
        public void MemberConsumptionAndStatisticsSumTheCardBusiness()
        {
            Start();
            Member("MB000001", "MB001", 75, 0);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Business("MB0001", 1, "AmountInOut,AmountService", "100,10", now);
            Business("MB0002", 2, "AmountInOut", "30", now);
            Business("MB0003", 3, "AmountConsum,InputID", "45,'MB-IN1'", now);   // paid by card at checkout
            Sql("insert into TBEndConsumList (InputID,OrderNo,MenuID,SPrice,ZPrice,Counts,CountFlag,BuyFlag,BuyTime,MenuName) values ('MB-IN1',1,1,45,45,1,1,1,'" + now + "','会员鱼')");

            using (MemberConsumM c = Open(new MemberConsumM()))
            {
                Assert.Equal(1, Grid(c, "gvMain").Rows.Count);
                Assert.Equal("会员MB", Grid(c, "gvMain").Rows[0].Cells["MenberName"].Value);
                Assert.Equal("会员鱼", Grid(c, "gvConsum").Rows[0].Cells["MenuName"].Value);
            }
            using (MemberCountM c = Open(new MemberCountM()))
            {
                DataGridViewRow r = Grid(c, "gvMain").Rows[0];
                Assert.Equal("3|100|30|45.0 / 0", r.Cells["Cnt"].Value + "|" + r.Cells["Cunkuan"].Value + "|" + r.Cells["Qukuan"].Value + "|" + r.Cells["Xiaofei"].Value);
                Assert.Equal("100|30", C(c, "lbCun").Text + "|" + C(c, "lbQukuan").Text);
                Assert.Equal(3, Grid(c, "gvConsum").Rows.Count);
            }
        }

        // ---- the rules the jobs rest on ----

        [Fact]
        public void WithdrawalNeedsThePasswordAndTheBalance()
        {
            Start();
            Member("MB000001", "MB001", 50, 0);
            Assert.Equal(new[] { "会员卡密码不正确，请重新输入！" }, Withdraw("80", "111111"));
            Assert.Equal(new[] { "因取款金额大于会员卡余额，不能进行取款！" }, Withdraw("80", "000000"));
            Assert.Equal(new[] { "存取款金额不能小于零！" }, Withdraw("0", "000000"));
            Assert.Equal("50", Q("select Amount from TBMenberInfo"));
            Assert.Equal("0", Q("select count(*) from TBCardBusiness"));
        }

        [Fact]
        public void PointsBeyondTheBalanceOrTheGiftLimitOrOnAStoppedCardAreRefused()
        {
            Start();
            Member("MB000001", "MB001", 0, 40);
            Member("MB000002", "MB002", 0, 99);
            Sql("update TBMenberInfo set IsUse=1 where MenberID='MB000002'");
            Sql("insert into TBGetPoint (GoodsName0,GoodsName1,MinusPoint,MaxNum) values ('杯子','杯子',30,1)");
            using (GetPointM p = Open(new GetPointM()))
            {
                C(p, "txtID").Text = "MB001";
                Click(p, "btnFind_Click");
                Click(p, "btnAdd_Click");
                Assert.Equal(new[] { "赠送物品数量不能大于最大赠送数量！" }, Say(p, "btnAdd_Click"));
                Sql("update TBMenberInfo set Point=20 where MenberID='MB000001'");   // spent meanwhile at the till
                Assert.Equal(new[] { "因当前会员卡的积分不够，不能进行赠送商品！" }, Say(p, "btnSave_Click"));

                C(p, "txtID").Text = "MB002";
                Assert.Equal(new[] { "因当前会员状态为停用，不能享受赠送物品！" }, Say(p, "btnFind_Click"));
                Assert.False(C(p, "btnSave").Enabled);
            }
            Assert.Equal("20.0|99.0", Q("select group_concat(Point,'|') from (select Point from TBMenberInfo order by MenberID)"));
            Assert.Equal("0", Q("select count(*) from TBCardBusiness"));
        }

        [Fact]
        public void CardsAndPhonesStayUniqueAndATypeInUseIsKept()
        {
            Start();
            Type();
            Member("MB000001", "MB001", 0, 0);
            ParamInfo.LOGIN_GUBUM = 3;   // set only to reach the save behind the licence check
            using (MenberInfoS s = Open(new MenberInfoS("")))
            {
                C(s, "txtName0").Text = "李四";
                C(s, "txtphone").Text = "139MB001";
                C(s, "txtCardID").Text = "MB001";
                Assert.Equal(new[] { "当前会员卡号已经存在，请使用其它会员卡号!" }, Say(s, "btnSave_Click"));
            }
            Member("MB000002", "MB002", 0, 0);
            using (CardChangeS s = Open(new CardChangeS("MB000002")))
            {
                C(s, "txtCardID1").Text = "MB001";
                Assert.Equal(new[] { "系统中已经存在当前的会员卡号，请输入其它卡号！" }, Say(s, "btnSave_Click"));
            }
            using (MenberTypeM m = Open(new MenberTypeM()))
                Assert.Equal(new[] { "当前会员类型已有会员使用，不能删除！" }, Say(m, "btnDel_Click", DialogResult.Yes));
            Assert.Equal("MB001,MB002|1", Q("select group_concat(CardID)||'|'||(select count(*) from TBMenberType) from TBMenberInfo"));
        }

        [Fact]
        public void TwoMembersAndTwoCompaniesBookInTheSameMonth()
        {
            Start();
            Member("MB000001", "MB001", 0, 0);
            Member("MB000002", "MB002", 0, 0);
            foreach (string id in new[] { "MB000001", "MB000002" })
                using (CardMoneyS s = Open(new CardMoneyS(id)))
                {
                    Ui.Field<CheckBox>(s, "chkPrint").Checked = false;
                    C(s, "txtAmount").Text = "10";
                    Assert.Equal(new[] { "存取款业务操作成功！" }, Say(s, "btnSave_Click"));
                }
            Assert.Equal("10.0|10.0", Q("select group_concat(Amount,'|') from TBMenberInfo"));

            Sql("insert into TBCreditCompany (CompanyID,CompanyName0,CompanyName1,QueryID,MaxMoney,Amount,CreditAmount,UseYn) values ('MB1','甲','甲','',0,0,100,0),('MB2','乙','乙','',0,0,100,0)");
            using (CreditListM l = Open(new CreditListM()))
                for (int i = 0; i < 2; i++)
                {
                    Ui.Call(l, "GetCompanyInfo", i);
                    C(l, "txtPay").Text = "40";
                    Assert.Empty(Say(l, "btnSave_Click"));
                }
            Assert.Equal("60.0|60.0", Q("select group_concat(CreditAmount,'|') from TBCreditCompany"));
            Assert.Equal("2", Q("select count(*) from TBCreditList"));
        }

        // ---- helpers ----

        /// <summary>A fresh database and the settings the program's start leaves behind.</summary>
        static void Start()
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            new GlovalFunction().SetSystemConfig();
            ParamInfo.USER_ID = "0000";
            ParamInfo.USER_NAME = "管理员";
            ParamInfo.LOGIN_GUBUM = 0;   // what the refused cloud sign-in leaves
            ParamInfo.CHAIN_MEM = false;
            MenberTypeS.fanwei = "";
        }

        static void Type()
        {
            Sql("insert into TBMenberType (MenberTypeID,MenberTypeName0,MenberTypeName1,IsPoint,DefaultPoint,IsDiscount,IsDeposit,IsDefualt) values (96,'MB普通','',1,1,0,1,1)");
        }

        static void Member(string id, string card, decimal amount, decimal point)
        {
            Sql("insert into TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,Sex,phone,Point,Amount,IsUse,EndDate,States,InDate,InUser,IsPoint,IsDiscount,IsDeposit) values ('"
                + id + "','会员MB','会员MB','" + card + "',96,'000000',0,'138" + id + "'," + point + "," + amount + ",0,'00000000','N','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','0000',1,0,1)");
        }

        static void Business(string order, int flag, string cols, string vals, string at)
        {
            Sql("insert into TBCardBusiness (MenberID,OrderID,CardID,Flag,InDate," + cols + ") values ('MB000001','" + order + "','MB001'," + flag + ",'" + at + "'," + vals + ")");
        }

        static List<string> Withdraw(string amount, string password)
        {
            using (CardMoneyS s = Open(new CardMoneyS("MB000001")))
            {
                Ui.Field<ComboBox>(s, "ddlFlag").SelectedIndex = 1;
                C(s, "txtAmount").Text = amount;
                C(s, "txtPassWord").Text = password;
                return Say(s, "btnSave_Click");
            }
        }

        static int Slips()
        {
            return Directory.Exists("/root/PDF") ? Directory.GetFiles("/root/PDF", "*.pdf").Length : 0;
        }

        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++) Thread.Sleep(100);
            Assert.True(done());
        }

        /// <summary>Shows the form as the program opens it; a load that shows a message fails here.</summary>
        static T Open<T>(T f) where T : Form
        {
            Assert.Empty(Ui.Messages(() => { f.Show(); Application.DoEvents(); }));
            return f;
        }

        /// <summary>Calls a handler; returns the messages it showed, each answered with the button given.</summary>
        static List<string> Say(Form f, string handler, DialogResult answer = DialogResult.None)
        {
            return Ui.Messages(() => Ui.Call(f, handler, null, EventArgs.Empty), answer);
        }

        static void Click(Form f, string handler) { Assert.Empty(Say(f, handler)); }
        static Control C(Form f, string name) { return Ui.Field<Control>(f, name); }
        static DataGridView Grid(Form f, string name) { return Ui.Field<DataGridView>(f, name); }
        static void Sql(string sql) { SqlHelper.ExecuteNonQuery(sql); }
    }
}
