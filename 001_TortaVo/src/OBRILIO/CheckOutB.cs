/*
 * Runs the checkout window for one table: it takes the check-in row and ordered items passed in a
 * DataSet, rebuilds the item list for the grid with names, units and order-type labels from lookup
 * tables, applies the default discount plan, and derives the service charge, discount, gifts and
 * rounded amount due. The received-amount box and the payment labels for deposit, card, coupon,
 * bank, credit and other tenders feed ZhaoLing, which recomputes the rounded change on every edit,
 * while Zhifu gives the unrounded balance still owed. During Load the strFlag field holds 1, so
 * text changes do not reach the customer display before it exists. Clicks on the form or the grid
 * close the payment panels and uncheck tenders left at zero.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutB : BaseForm
    {
        /// <summary>
        /// 存储初始化传入数据DataSet
        /// </summary>
        DataSet ds;

        /// <summary>
        /// 客显
        /// </summary>
        CustomerDisplay disliay;

        private GroupBox groupBox1;
        private Label txtInputID;
        private Label lbInputID;
        private Label txtPrice;
        private Label lbPrice;
        private Label txtTable;
        private Label lbTable;
        private GroupBox gbDisCount;
        private Label txtPoint;
        private Label lbPoint;
        private Label txtName;
        private Label lbName;
        private TextBox txtDisCount;
        private Label lbCard;
        private ComboBox cmbDisCount;
        private Label lbDisCount;
        private GroupBox groupBox3;
        private Label lbPriceF;
        private Label txtPriceY;
        private Label lbPriceY;
        private Label txtSale;
        private Label lbSale;
        private Label txtService;
        private Label lbService;
        private Label txtMin;
        private Label lbMin;
        private Label txtPriceL;
        private Label lbPriceL;
        /// <summary>
        /// txtPriceF is the editable received amount; each change to it recomputes the change
        /// through ZhaoLing.
        /// </summary>
        private NumTextBox txtPriceF;
        private GroupBox groupBox4;
        private CheckBox chkCard;
        private Label txtCard;
        private Label label25;
        private CheckBox chkSY;
        private CheckBox chkBank;
        private CheckBox chkCoupon;
        private CheckBox chkGua;
        private DataGridView gvConsum;
        private TextBox txtMemo;
        private Label lbMemo;
        private Label label37;
        private Label txtSy;
        private Label label31;
        private Label txtGua;
        private Label label29;
        private Label txtBank;
        private Label label27;
        private Label txtCoupon;
        private Button btnFind;
        private Button btnPrint;
        private Label txtDeposit;
        private Label lbDeposit;
        private Button btnPrice;
        private Panel pnlCC;
        private Label lbCardNum;
        private TextBox txtPWCC;
        private Label lbPW;
        private TextBox txtCardCC;
        private Label lbNameCC;
        private Label txtTypeCC;
        private Label lbTypeCC;
        private Label txtNameCC;
        private Label lbZFCC;
        private Label label3;
        private Label txtYSCC;
        private Label lbYSCC;
        private Label lbMsgCC;
        private NumTextBox txtZFCC;
        private Panel pnlDJJ;
        private Label lbMsgDJJ;
        private NumTextBox txtZFDJJ;
        private Label lbZFDJJ;
        private Label txtYSDJJ;
        private Label lbYSDJJ;
        private Panel pnlYH;
        private TextBox txtNunYH;
        private Label lbNumYH;
        private Label lbMsgYH;
        private NumTextBox txtZFYH;
        private Label lbZFYH;
        private Label txtYSYH;
        private Label lbYSYH;
        private Panel pnlGZ;
        private Label lbMsgGZ;
        private NumTextBox txtZFGZ;
        private Label lbZFGZ;
        private Label label4;
        private Label txtYSGZ;
        private Label lbYSGZ;
        private Label txtMoneyGZ;
        private Label lbMoneyGZ;
        private Label txtMaxGZ;
        private Label lbMaxGZ;
        private Label txtTelGZ;
        private Label lbTelGZ;
        private Label txtNameGZ;
        private Label lbNameGZ;
        private Label lbCompanyGZ;
        private TextBox txtCompanyGZ;
        private ListBox listGZ;
        private Panel pnlSY;
        private NumTextBox txtPriceSY;
        private Label lbPriceSY;
        private DataGridViewTextBoxColumn TableID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn ZPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn InTime;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn ClassID;
        private DataGridViewTextBoxColumn IsDiscount;
        private DataGridViewTextBoxColumn BuyFlag;
        private DataGridViewTextBoxColumn CountFlag;
        private DataGridViewTextBoxColumn CPrice;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn InputID;
        private DataGridViewTextBoxColumn OrderNo;
        private Panel pnlDJ;
        private NumTextBox txtJEDJ;
        private Label lbJEDJ;
        private TextBox txtMemoDJ;
        private Label lbMemoDJ;
        private Label txtYSDJ;
        private Label lbYSDJ;
        private Button button1;
        private Label txtGuestCount;
        private Label lbGuestCount;
        private RadioButton rdoJF;
        private RadioButton rdoCC;
        private Label txtPointCC;
        private Label txtMoneyCC;
        private Button btnOK;
        private Button btnMian;
        private Button btnOKCC;
        private Button btnCC;
        private Button btnOKYH;
        private Button btnOKGZ;
        private Button btnOKSY;
        private Button btnOKDJ;
        private Button btnOKDJJ;

        /// <summary>
        /// 加载标志，加载期间为1，不刷新客显
        /// </summary>
        int strFlag = 0;

        /// <summary>
        /// 结算类型标志（A:结帐，B:加结，C:结转入）
        /// </summary>
        string buyType = "";

        /// <summary>
        /// 单据操作编号
        /// </summary>
        string id_ = "";

        /// <summary>
        /// 应收金额四舍五入的差额（+）
        /// </summary>
        decimal sswrY = 0;

        /// <summary>
        /// 找零金额四舍五入的差额（+）
        /// </summary>
        decimal sswrL = 0;

        /// <summary>
        /// 监听条码枪输入
        /// </summary>
        ScanerHook listener = new ScanerHook();

        /// <summary>
        /// 消费账目明细列表的标志，若为“”则当前不在拖拽行，若为非空则为拖拽行号
        /// </summary>
        Point mouseDownPoint = Point.Empty;
        /// <summary>
        /// 消费账目明细列表的标志，当前拖拽行的矩形
        /// </summary>
        Rectangle rect = Rectangle.Empty;
        /// <summary>
        /// 消费账目明细列表的标志，如果当前在拖拽某行则为true,否则为false;
        /// </summary>
        bool isDrag = false;

        /// <summary>
        /// 挂账明细的人数
        /// </summary>
        int strGZ = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Keeps the DataSet and settlement type for Load and attaches the scanner handler; the
        /// hook itself is started only near the end of Load, after the totals are shown.
        /// </summary>
        public CheckOutB(DataSet ds_,string buyType_)
        {
            InitializeComponent();
            ds = ds_;
            buyType = buyType_;
            listener.ScanerEvent += Listener_ScanerEvent;
        }

        /// <summary>
        /// Each time the window is activated, focus returns to the received amount with its text
        /// selected, so typing replaces the value rather than appending to it.
        /// </summary>
        private void CheckOutB_Activated(object sender, EventArgs e)
        {
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
            
        }

        /// <summary>
        /// Builds the checkout state in order: reset controls, header figures from the first
        /// tbCheckIn row, the item grid, the discount list and default plan, deposit, discount
        /// amount, totals with rounding, change, then display, scanner and card-entry mode. Later
        /// steps read text written by earlier ones, so the order matters; any exception stops the
        /// rest and only shows its message.
        /// </summary>
        private void CheckOutB_Load(object sender, EventArgs e)
        {
            try
            {
                // Set before FomartControl writes txtPriceF, because that write fires
                // txtPriceF_TextChanged and the display object is not created until near the end
                // of this method. If anything below throws, the flag stays 1 and later edits never
                // update the display.
                strFlag = 1;
                FomartControl();
                DataTable dtTable = ds.Tables["tbCheckIn"];
                // The column name gets the ParamInfo.LANGUAGE_FLAG suffix to pick the language
                // variant, and single quotes in the table ID are doubled before it is placed in
                // the SQL text.
                txtTable.Text = SqlHelper.ExecuteScalar("SELECT TableName"+ParamInfo.LANGUAGE_FLAG+ " TableName FROM TBTableList WHERE TableID='" + dtTable.Rows[0]["TableID"].ToString().Trim().Replace("'", "''") + "'").ToString();
                // id_ receives the trimmed table ID.
                id_ = dtTable.Rows[0]["TableID"].ToString().Trim();
                // This ConsumPrice figure is shown only briefly; txtPrice is overwritten further
                // down with the total recomputed from the item rows.
                txtPrice.Text = Convert.ToDecimal(dtTable.Rows[0]["ConsumPrice"].ToString()).ToString("0.0");
                txtGuestCount.Text = dtTable.Rows[0]["GuestCount"].ToString().Trim();
                txtMin.Text = Convert.ToDecimal(dtTable.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
                // Service is a rate applied to the larger of consumption and minimum charge.
                // Example: ConsumPrice 120, BaseConsume 100, Service 0.1 gives 12.0; with
                // ConsumPrice 80 it gives 100 × 0.1 = 10.0. It uses the check-in ConsumPrice, not
                // the item total computed later.
                if (Convert.ToDecimal(dtTable.Rows[0]["ConsumPrice"].ToString()) > Convert.ToDecimal(dtTable.Rows[0]["BaseConsume"].ToString()))
                {
                    txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTable.Rows[0]["ConsumPrice"].ToString()) * Convert.ToDecimal(dtTable.Rows[0]["Service"].ToString())).ToString("0.0");
                }
                else {
                    txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dtTable.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(dtTable.Rows[0]["Service"].ToString())).ToString("0.0");
                }

                //账目
                strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID, MenuName,SPrice*1.0 SPrice,SPrice*1.0 ZPrice, Counts*1.0 Counts,(SELECT UnitName"+ParamInfo.LANGUAGE_FLAG+" FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag*1.0 Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='-1' ORDER BY OrderNo";

                // The query supplies a table whose columns match the grid's columns; its filter is
                // on InputID '-1', and the rows shown are appended below from the passed-in
                // TBConsumList table.
                DataTable dt = SqlHelper.ExecuteTables(strCom);

                // The three lookup tables are read once and searched in memory with
                // DataTable.Select for each item row, instead of one query per row.
                DataTable dtMenu = SqlHelper.ExecuteTables("select * from ViewMenuList");
                DataTable dtUnit = SqlHelper.ExecuteTables("select * from TBUnit");
                DataTable dtbuyFlag = SqlHelper.ExecuteTables("select * from TBComboList where ListName='BuyFlag'");

                //条目
                DataRow drow;
                // One timestamp, taken when the form loads, is written to every row's InTime.
                DateTime dtTime = System.DateTime.Now;
                DataRow[] drr;
                // Copies each ordered item into the grid table. Values are assigned as strings and
                // converted by the DataTable to the column types that came from the query.
                for (int i = 0; i < ds.Tables["TBConsumList"].Rows.Count; i++)
                {
                    drow = dt.NewRow();
                    drow["TableID"] = dtTable.Rows[0]["TableID"].ToString().Trim();
                    //查询菜名
                    drr = dtMenu.Select("MenuID='" + ds.Tables["TBConsumList"].Rows[i]["MenuID"].ToString() + "'");
                    // When the menu ID is not found the name is blank and IsDiscount stays unset,
                    // so its cell text is empty and the discount pass treats the item as not
                    // discountable.
                    if (drr.Length > 0)
                    {
                        drow["MenuName"] = drr[0]["MenuName" + ParamInfo.LANGUAGE_FLAG].ToString();
                        drow["IsDiscount"] = drr[0]["IsDiscount"].ToString();
                    }
                    else
                    {
                        drow["MenuName"] = "";
                    }
                    drow["SPrice"] = ds.Tables["TBConsumList"].Rows[i]["SPrice"].ToString();
                    drow["ZPrice"] = ds.Tables["TBConsumList"].Rows[i]["SPrice"].ToString();
                    drow["Counts"] = ds.Tables["TBConsumList"].Rows[i]["Counts"].ToString();
                    //查询计量单位
                    drr = dtUnit.Select("UnitID=" + ds.Tables["TBConsumList"].Rows[i]["UnitID"].ToString());
                    // The unit and order-type filters put the value in unquoted, so
                    // DataTable.Select compares them as numbers or expressions rather than as
                    // quoted strings.
                    if (drr.Length > 0)
                    {
                        drow["UnitName"] = drr[0]["UnitName" + ParamInfo.LANGUAGE_FLAG].ToString();
                    }
                    else {
                        drow["UnitName"] = "";
                    }
                    // Line amount before any discount: SPrice × Counts, e.g. 20 × 2 = 40.
                    drow["Price"] = Convert.ToDecimal(ds.Tables["TBConsumList"].Rows[i]["SPrice"].ToString()) * Convert.ToDecimal(ds.Tables["TBConsumList"].Rows[i]["Counts"].ToString());
                    //查询下单类型
                    drr = dtbuyFlag.Select("ItemValue=" + ds.Tables["TBConsumList"].Rows[i]["BuyFlag"].ToString().Substring(0,1));
                    // Only the first character of BuyFlag is used to find the label; an empty
                    // BuyFlag makes Substring throw and the catch at the end reports it.
                    if (drr.Length > 0)
                    {
                        drow["BuyFlagName"] = drr[0]["ItemText" + ParamInfo.LANGUAGE_FLAG].ToString();
                    }
                    else
                    {
                        drow["BuyFlagName"] = "";
                    }
                    // InUser is copied as it is in the passed-in row, with no lookup of a user
                    // name.
                    drow["InUser"] = ds.Tables["TBConsumList"].Rows[i]["InUser"].ToString();
                    drow["InTime"] = dtTime.ToString("yyyy-MM-dd HH:mm:ss");
                    drow["MenuID"] = ds.Tables["TBConsumList"].Rows[i]["MenuID"].ToString();
                    drow["ClassID"] = ds.Tables["TBConsumList"].Rows[i]["ClassID"].ToString();
                    drow["BuyFlag"] = ds.Tables["TBConsumList"].Rows[i]["BuyFlag"].ToString();
                    drow["CPrice"] = ds.Tables["TBConsumList"].Rows[i]["CPrice"].ToString();
                    drow["MPrice"] = ds.Tables["TBConsumList"].Rows[i]["MPrice"].ToString();
                    drow["OrderNo"] = ds.Tables["TBConsumList"].Rows[i]["OrderNo"].ToString();
                    // CountFlag is fixed at 1 for every copied row; InputID is not set here.
                    drow["CountFlag"] = "1";
                    dt.Rows.Add(drow);
                }
                // The coloring loop below indexes grid rows and dt rows with the same i, relying
                // on the grid showing dt rows in their order.
                gvConsum.DataSource = dt;

                //折扣方案
                strCom = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0";
                // Only plans with UseYn = 0 are loaded.
                DataTable dtType = SqlHelper.ExecuteTables(strCom);
                // Two entries are added that do not come from the database: ID 0 first and ID 10
                // last. Both get IsDefault '0' so neither can be picked as the default below, and
                // their other columns stay empty.
                DataRow dr = dtType.NewRow();
                dr["DiscountID"] = "0";
                dr["DiscountName"] = "普通消费";
                dr["IsDefault"] = "0";
                dtType.Rows.InsertAt(dr, 0);
                dr = dtType.NewRow();
                dr["DiscountID"] = "10";
                dr["DiscountName"] = "按会员价打折";
                dr["IsDefault"] = "0";
                dtType.Rows.Add(dr);
                cmbDisCount.DataSource = dtType;
                cmbDisCount.DisplayMember = "DiscountName";
                cmbDisCount.ValueMember = "DiscountID";

                //默认方案
                drr = dtType.Select("IsDefault='1'");
                // The first plan flagged IsDefault '1' is selected; with none, row 0, the added ID
                // 0 entry, is selected, which leaves the discount at zero.
                if (drr.Length > 0)
                {
                    cmbDisCount.SelectedValue = drr[0]["DiscountID"];
                }
                else {
                    cmbDisCount.SelectedValue = dtType.Rows[0]["DiscountID"];
                }

                //押金
                strCom = "SELECT Deposit FROM TBCheckIn WHERE InputID='" + txtInputID.Text.Replace("'", "''") + "'";
                // The deposit is looked up by the text of txtInputID with quotes doubled. A
                // missing row or a deposit of zero or less shows 0.0, so ZhaoLing never adds a
                // negative deposit.
                DataTable dtDeposit = SqlHelper.ExecuteTables(strCom);
                if (dtDeposit.Rows.Count > 0)
                {
                    if (Convert.ToDecimal(dtDeposit.Rows[0]["Deposit"].ToString()) > 0)
                    {

                        txtDeposit.Text = Convert.ToDecimal(dtDeposit.Rows[0]["Deposit"].ToString()).ToString("0.0");
                    }
                    else
                    {
                        txtDeposit.Text = "0.0";
                    }

                }
                else
                {
                    txtDeposit.Text = "0.0";
                }

                //优惠
                if (cmbDisCount.SelectedValue.ToString() == "0")
                {
                    txtSale.Text = "0.0";

                }
                else
                {
                    //得到某优惠方案
                    txtSale.Text = "0.0";
                    // The selected ID goes into the filter unquoted, so it is compared as a
                    // number. For the added ID 10 entry DiscountFlag is empty, so the final else
                    // applies and no discount is given here.
                    drr = dtType.Select("DiscountID=" + cmbDisCount.SelectedValue.ToString());
                    if (drr.Length > 0)
                    {
                        bool isValid = true;
                        // DiscountFlag decides when the plan applies: 0 every day, 1 only on
                        // weekdays whose column is not 0, 2 only between StrDate and EndDate; any
                        // other value turns the plan off.
                        if (drr[0]["DiscountFlag"].ToString() == "0") //每天
                        {

                        }
                        else if (drr[0]["DiscountFlag"].ToString() == "1") //每周
                        {
                            // DayOfWeek.ToString() gives the English day name, which is used
                            // directly as the column name, e.g. Monday.
                            if (drr[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                            {
                                txtSale.Text = "0.0";
                                isValid = false;
                            }
                        }
                        else if (drr[0]["DiscountFlag"].ToString() == "2") //次数 起始年月日～结束年月日
                        {
                            // Dates compare as MMdd integers, ignoring the year. Example: 5 March
                            // is 305, so a plan with StrDate 301 and EndDate 331 applies, while
                            // one ending at 228 does not.
                            if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(drr[0]["StrDate"].ToString())
                                || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(drr[0]["EndDate"].ToString()))
                            {
                                txtSale.Text = "0.0";
                                isValid = false;
                            }
                        }
                        else
                        {
                            txtSale.Text = "0.0";
                            isValid = false;
                        }

                        if (isValid)
                        {
                            //取优惠范围
                            strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" +cmbDisCount.SelectedValue.ToString();
                            // Range rows map a ClassID to DiscountValue, a multiplier on the
                            // standard price: 0.8 means 80 percent is charged.
                            DataTable dtDisInfo = SqlHelper.ExecuteTables(strCom);
                            txtSale.Text = "0.0";
                            for (int i = 0; i < gvConsum.Rows.Count; i++)
                            {
                                // Only items flagged IsDiscount '1' whose class has a range row
                                // are changed; others keep ZPrice and Price at the standard
                                // values.
                                if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                                {
                                    drr = dtDisInfo.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                                    if (drr.Length > 0)
                                    {
                                        // Example: SPrice 20, Counts 2, DiscountValue 0.8 gives
                                        // ZPrice 16.0, Price 32.0 and adds 40 × 0.2 = 8.0 to
                                        // txtSale. txtSale is reformatted to one decimal after
                                        // each item, so the discount is rounded per item as it
                                        // accumulates.
                                        gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(drr[0]["DiscountValue"].ToString())).ToString("0.0");
                                        gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(drr[0]["DiscountValue"].ToString())).ToString("0.0");
                                        txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * (1 - Convert.ToDecimal(drr[0]["DiscountValue"].ToString()))).ToString("0.0");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        txtSale.Text = "0.0";
                    }

                }

                //计算 
                decimal dAll = 0;
                decimal dzeng = 0;
                // The total is taken from dt's standard price times count, so the discount pass
                // written to the grid cells is taken off only once through txtSale.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every row's standard amount is added to the total whatever its flag. Gifted rows (flag
                    // "3") are then taken off again through dzeng in the amount due.
                    if (dt.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dt.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black; //黑色literal(取消)
                    }
                    else if (dt.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue; //蓝色(赠送)
                        dzeng += Convert.ToDecimal(dt.Rows[i]["Price"].ToString().Trim());
                    }
                    else
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red; //红色(退菜)
                    }
                    dAll += Convert.ToDecimal(dt.Rows[i]["SPrice"].ToString().Trim()) * Convert.ToDecimal(dt.Rows[i]["Counts"].ToString().Trim());
                }
                txtPrice.Text = dAll.ToString("0.0");
                // Amount due = item total + service − discount − gifts. Example: 200 + 12 − 8 − 30
                // = 174.0.
                txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - Convert.ToDecimal(dzeng)).ToString("0.0");
                //实际与系统四舍五入的差额
                sswrY = Convert.ToDecimal(txtPriceY.Text);
                //四舍五入设置

                if (ParamInfo.ISROUNDING == "1")
                {
                    // ISROUNDING 1 rounds the amount due up to a whole unit, 2 down, and 3 to the
                    // nearest using Math.Round's default to-even rule on .5; any other value
                    // leaves it as is. Example: 174.5 gives 175.0, 174.0 and 174.0 under modes 1,
                    // 2 and 3; 175.5 under mode 3 gives 176.0.
                    txtPriceY.Text = Math.Ceiling(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    txtPriceY.Text = Math.Floor(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    txtPriceY.Text = Math.Round(Convert.ToDecimal(txtPriceY.Text), 0).ToString("0.0");
                }
                // sswrY ends as unrounded minus rounded: 174.5 rounded up to 175.0 leaves −0.5,
                // rounded down leaves 0.5, and no rounding leaves 0.
                sswrY = sswrY - Convert.ToDecimal(txtPriceY.Text);
                // The change is computed only after txtPriceY and txtDeposit hold their final
                // values, since ZhaoLing reads both.
                ZhaoLing();

                //客显
                if (ParamInfo.KEXIAN != "0")
                {
                    // The display opens serial port COM plus the KEXIAN value at 2400 baud, one
                    // stop bit and 8 data bits, and first shows the rounded amount due.
                    disliay = new CustomerDisplay("COM" + ParamInfo.KEXIAN, int.Parse("2400"), System.IO.Ports.StopBits.One.ToString(), 8);
                    disliay.DispiayType = CustomerDispiayType.Total;
                    disliay.DisplayData(txtPriceY.Text);
                }

                //条码枪监听
                listener.Start();

                // WRITECARDID sets how a member card is entered in the card panel: 0 leaves card
                // number and password editable; 1 keeps the number box enabled but read-only and
                // clears and disables the password; 2 disables both. Other values leave the
                // designer settings.
                if (ParamInfo.WRITECARDID == "0")
                {
                    txtCardCC.Enabled = true;
                    txtCardCC.ReadOnly = false;
                    txtPWCC.Enabled = true;
                }
                else if (ParamInfo.WRITECARDID == "1") //手工录入
                {
                    txtCardCC.Enabled = true;
                    txtCardCC.ReadOnly = true;
                    txtPWCC.Text = "";
                    txtPWCC.Enabled = false;
                }
                else if (ParamInfo.WRITECARDID == "2") //IC卡号
                {
                    txtCardCC.Enabled = false;
                    txtCardCC.ReadOnly = false;
                    txtPWCC.Text = "";
                    txtPWCC.Enabled = false;
                }

                // Cleared only when every step above succeeded; from here on, received-amount
                // edits also update the customer display.
                strFlag = 0;

            }
            catch (Exception ex)
            {
                // Errors are shown, but the form stays open with whatever was filled in before the
                // failure.
                MessageBox.Show(ex.Message);
            }
        }

        //显示列
        private void FomartControl()
        {
            // Resets every figure and payment label to 0.0 and the Tags to empty before Load fills
            // them; ZhaoLing and Zhifu convert these label texts with Convert.ToDecimal, so they
            // must always hold numbers.
            txtPrice.Text = "0.0";
            txtDisCount.Text = "";

            //会员识别
            if (ParamInfo.WRITECARDID == "0")
            {
                // The member-number box accepts typing only when WRITECARDID is 0.
                txtDisCount.Enabled = true;
            }
            else {
                txtDisCount.Enabled = false;
            }
            btnFind.Tag="";
            txtDisCount.Tag="";
            txtName.Text = "";
            txtName.Tag = "";
            txtPoint.Text = "0.0";
            txtMin.Text = "0.0";
            txtService.Text = "0.0";

            //优惠
            txtSale.Text = "0.0";
            txtDeposit.Text = "0.0";

            //应收
            txtPriceY.Text = "0.0";
            // This write fires txtPriceF_TextChanged, which runs ZhaoLing while strFlag is 1.
            txtPriceF.Text = "0.0";


            //找零
            txtPriceL.Text = "0.0";

            //结算
            txtCard.Text = "0.0";

            txtCoupon.Text = "0.0";

            txtBank.Text = "0.0";
            txtBank.Tag = "";

            txtGua.Text = "0.0";
            txtGua.Tag = "";

            txtSy.Text = "0.0";

            //备注
            txtMemo.Text = "";
        }

        /// <summary>
        /// 计算找零
        /// </summary>
        private void ZhaoLing()
        {
            // Change = received + deposit + card + coupon + bank + credit + other tenders − amount
            // due; a negative result means money is still owed.
            decimal dRecevial = 0;
            // A blank or partly typed received amount, such as "-" or ".", counts as zero.
            decimal.TryParse(txtPriceF.Text, out dRecevial);
            txtPriceL.Text = Convert.ToDecimal(dRecevial + Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtBank.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text) - Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
            //实际与系统四舍五入的差额
            sswrL = Convert.ToDecimal(txtPriceL.Text);
            //四舍五入设置

            if (ParamInfo.ISROUNDING == "1")
            {
                // Rounding is applied to the negated value, i.e. to what the customer still owes,
                // and the result is negated back below. Mode 1: change 3.5 becomes −3.5, ceiling
                // −3, shown as 3.0; a shortfall of −2.5 becomes 2.5, ceiling 3, shown as −3.0. So
                // mode 1 rounds the owed side up, matching the rounding of the amount due.
                txtPriceL.Text = Math.Ceiling(Convert.ToDecimal(txtPriceL.Text) * (-1)).ToString("0.0");
            }
            else if (ParamInfo.ISROUNDING == "2")
            {
                // Mode 2: change 3.5 becomes −3.5, floor −4, shown as 4.0; a shortfall of −2.5
                // becomes 2.5, floor 2, shown as −2.0.
                txtPriceL.Text = Math.Floor(Convert.ToDecimal(txtPriceL.Text) * (-1)).ToString("0.0");
            }
            else if (ParamInfo.ISROUNDING == "3")
            {
                txtPriceL.Text = Math.Round(Convert.ToDecimal(txtPriceL.Text) * (-1), 0).ToString("0.0");
            }
            else
            {
                // Without a rounding mode the value is only negated, so the step below restores
                // the sign.
                txtPriceL.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceL.Text) * (-1)).ToString("0.0");
            }
            // Undoes the negation from whichever branch ran.
            txtPriceL.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceL.Text) * (-1)).ToString("0.0");
            // sswrL is unrounded minus rounded change: 3.5 shown as 3.0 under mode 1 leaves 0.5.
            sswrL = sswrL - Convert.ToDecimal(txtPriceL.Text);
        }

        /// <summary>
        /// 计算找零
        /// </summary>
        private string Zhifu()
        {
            // Returns amount due minus everything paid, unrounded and formatted to one decimal:
            // positive means still owed, negative means overpaid. Example: due 174.0, received
            // 100, card 50 gives 24.0. Blank received text counts as 0, but other non-numeric text
            // such as '-' makes Convert.ToDecimal throw, unlike in ZhaoLing.
            decimal dRecevial = 0;
            if (txtPriceF.Text.Trim() != "")
            {
                dRecevial = Convert.ToDecimal(txtPriceF.Text);
            }
            return Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - (dRecevial + Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtBank.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text))).ToString("0.0");
        }

        private void txtPriceF_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only moves focus to btnOK; Select does not raise its Click, so this key does
            // not confirm the payment.
            if (e.KeyChar == '\r')
            {
                btnOK.Select();
            }
        }

        ///<summary>
        /// 查询按钮样式
        /// </summary>
        private void btnFind_MouseHover(object sender, EventArgs e)
        {
            // The hover and leave handlers swap the button images; the print button switches on
            // every MouseMove instead of on hover.
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind2;
        }
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind1;
        }
        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.btnPrint1;
        }
        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.btnPrint2;
        }

        private void btnPrice_MouseHover(object sender, EventArgs e)
        {
            btnPrice.BackgroundImage = global::TortaVo.Properties.Resources.btnPrice2;
        }
        private void btnPrice_MouseLeave(object sender, EventArgs e)
        {
            btnPrice.BackgroundImage = global::TortaVo.Properties.Resources.btnPrice1;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Whenever btnFind gains focus, focus is sent straight back to the received amount
            // with its text selected, so tabbing never rests on that button.
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
        }


        private void txtPriceF_TextChanged(object sender, EventArgs e)
        {
            // Change is recomputed on every keystroke, including partly typed text that ZhaoLing
            // reads as 0.
            ZhaoLing();
            //客显
            if (ParamInfo.KEXIAN != "0" && strFlag == 0)
            {
                // The display shows the raw typed text. The strFlag check keeps this off during
                // Load, when disliay is still null.
                disliay.DispiayType = CustomerDispiayType.Recive;
                disliay.DisplayData(txtPriceF.Text);
            }
        }

       //隐藏支付方式界面
       private void groupBox_Click(object sender, EventArgs e)
        {
            // Closes every payment panel. Tenders whose label still reads exactly 0.0 are
            // unchecked, which relies on amounts being written with the 0.0 format; the card Tag
            // is also cleared. The last two panels are hidden without changing any checkbox.
            pnlCC.Visible = false;
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked =false;
                txtCard.Tag = "";
            }


            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }


            pnlYH.Visible = false;
            if (txtBank.Text == "0.0")
            {
                chkBank.Checked = false;
            }


            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
            }

            pnlDJ.Visible = false;

            pnlSY.Visible = false;
        }

        //隐藏支付方式界面
        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            // Applies the same closing rule as groupBox_Click to clicks on the item grid, but here
            // the bank and credit Tags are also cleared when their amounts are 0.0.
            pnlCC.Visible = false;
            //会员卡
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }

            //代金券
            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }

            //银行
            pnlYH.Visible = false;
            if (txtBank.Text == "0.0")
            {
                chkBank.Checked = false;
                txtBank.Tag = "";
            }

            //挂账
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
                txtGua.Tag = "";
            }

            //商银
            pnlSY.Visible = false;

            //单据
            pnlDJ.Visible = false;
        }
    }
}
