/*
 * Settles the bill for one table, identified by the table ID passed to the constructor. On load it
 * reads the table's current check-in. If that check-in belongs to a group, it sums the amount,
 * minimum spend, guest count, service charge and deposit across the group's tables; otherwise it
 * uses the single table's figures. It then binds the consumed items to the grid and the discount
 * types to the combo, and calls CheckDosCoutInfo to work out the totals. strFlag is 1 while
 * loading so that the discount and received-amount handlers ignore the programmatic changes.
 * Keyboard shortcuts and clicks on the grid or the group boxes close the payment panels, and
 * unchecking happens for any method whose amount is still "0.0".
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using zkemkeeper;
using System.IO.Ports;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// 第二屏
        /// </summary>
        TortaVo.Common.Function.CustomerDisplay disliay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label txtInputID;
        private System.Windows.Forms.Label lbInputID;
        private System.Windows.Forms.Label txtPrice;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label txtTable;
        private System.Windows.Forms.Label lbTable;
        private System.Windows.Forms.GroupBox gbDisCount;
        private System.Windows.Forms.Label txtPoint;
        private System.Windows.Forms.Label lbPoint;
        private System.Windows.Forms.Label txtName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox txtDisCount;
        private System.Windows.Forms.Label lbCard;
        private System.Windows.Forms.ComboBox cmbDisCount;
        private System.Windows.Forms.Label lbDisCount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbPriceF;
        private System.Windows.Forms.Label txtPriceY;
        private System.Windows.Forms.Label lbPriceY;
        private System.Windows.Forms.Label txtSale;
        private System.Windows.Forms.Label lbSale;
        private System.Windows.Forms.Label txtService;
        private System.Windows.Forms.Label lbService;
        private System.Windows.Forms.Label txtMin;
        private System.Windows.Forms.Label lbMin;
        private System.Windows.Forms.Label txtPriceL;
        private System.Windows.Forms.Label lbPriceL;
        private TortaVo.Common.Controls.NumTextBox txtPriceF;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkCard;
        private System.Windows.Forms.Label txtCard;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkSY;
        private System.Windows.Forms.CheckBox chkCoupon;
        private System.Windows.Forms.CheckBox chkGua;
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label lbMemo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label txtSy;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label txtGua;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label txtCoupon;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label txtDeposit;
        private System.Windows.Forms.Label lbDeposit;
        private System.Windows.Forms.Panel pnlCC;
        private System.Windows.Forms.Button btnCC;
        private System.Windows.Forms.Label lbCardNum;
        private System.Windows.Forms.TextBox txtPWCC;
        private System.Windows.Forms.Label lbPW;
        private System.Windows.Forms.TextBox txtCardCC;
        private System.Windows.Forms.Label lbNameCC;
        private System.Windows.Forms.Label txtTypeCC;
        private System.Windows.Forms.Label lbTypeCC;
        private System.Windows.Forms.Label txtNameCC;
        private System.Windows.Forms.Label lbZFCC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label txtYSCC;
        private System.Windows.Forms.Label lbYSCC;
        private System.Windows.Forms.Label txtPointCC;
        private System.Windows.Forms.Label txtMoneyCC;
        private System.Windows.Forms.Label lbMsgCC;
        private TortaVo.Common.Controls.ImageButton btnOKCC;
        private TortaVo.Common.Controls.NumTextBox txtZFCC;
        private System.Windows.Forms.Panel pnlDJJ;
        private TortaVo.Common.Controls.ImageButton btnOKDJJ;
        private System.Windows.Forms.Label lbMsgDJJ;
        private TortaVo.Common.Controls.NumTextBox txtZFDJJ;
        private System.Windows.Forms.Label lbZFDJJ;
        private System.Windows.Forms.Label txtYSDJJ;
        private System.Windows.Forms.Label lbYSDJJ;
        private System.Windows.Forms.Panel pnlGZ;
        private TortaVo.Common.Controls.ImageButton btnOKGZ;
        private System.Windows.Forms.Label lbMsgGZ;
        private TortaVo.Common.Controls.NumTextBox txtZFGZ;
        private System.Windows.Forms.Label lbZFGZ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label txtYSGZ;
        private System.Windows.Forms.Label lbYSGZ;
        private System.Windows.Forms.Label txtMoneyGZ;
        private System.Windows.Forms.Label lbMoneyGZ;
        private System.Windows.Forms.Label txtMaxGZ;
        private System.Windows.Forms.Label lbMaxGZ;
        private System.Windows.Forms.Label txtTelGZ;
        private System.Windows.Forms.Label lbTelGZ;
        private System.Windows.Forms.Label txtNameGZ;
        private System.Windows.Forms.Label lbNameGZ;
        private System.Windows.Forms.Label lbCompanyGZ;
        private System.Windows.Forms.TextBox txtCompanyGZ;
        private System.Windows.Forms.ListBox listGZ;
        private System.Windows.Forms.Panel pnlSY;
        private TortaVo.Common.Controls.ImageButton btnOKSY;
        private TortaVo.Common.Controls.NumTextBox txtPriceSY;
        private System.Windows.Forms.Label lbPriceSY;
        private System.Windows.Forms.Panel pnlDJ;
        private TortaVo.Common.Controls.ImageButton btnOKDJ;
        private TortaVo.Common.Controls.NumTextBox txtJEDJ;
        private System.Windows.Forms.Label lbJEDJ;
        private System.Windows.Forms.TextBox txtMemoDJ;
        private System.Windows.Forms.Label lbMemoDJ;
        private System.Windows.Forms.Label txtYSDJ;
        private System.Windows.Forms.Label lbYSDJ;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label txtGuestCount;
        private System.Windows.Forms.Label lbGuestCount;
        private System.Windows.Forms.RadioButton rdoJF;
        private System.Windows.Forms.RadioButton rdoCC;
        private System.Windows.Forms.Panel pnlWX;
        private TortaVo.Common.Controls.ImageButton WXOK;
        private System.Windows.Forms.Label WXYS;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox WxImg;
        private System.Windows.Forms.Label lbPayTitle;
        private System.Windows.Forms.TextBox txtTM;
        private System.Windows.Forms.Label WXMSG;
        private System.Windows.Forms.Button btnBarCD;
        private System.Windows.Forms.Timer tmAdd;
        private TortaVo.Common.Controls.NumTextBox WXZF;
        private System.Windows.Forms.Label label2;
        private TortaVo.Common.Controls.ImageButton WXQX;
        private TortaVo.Common.Controls.ImageButton btnQRPrint;
        private System.Windows.Forms.ComboBox cmbZhifu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn InTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn memPrices;
        private System.Windows.Forms.CheckBox chkZanshi;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnWx;
        private System.Windows.Forms.Button btnAli;
        private System.Windows.Forms.Button btnMian;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnPrice;
        private TortaVo.Common.Controls.NumTextBox txtKaquan;
        private System.Windows.Forms.CheckBox chkKaquan;
        /// <summary>
        /// Table ID from the constructor. Every query quotes it with single quotes doubled, so an
        /// ID containing a quote still matches literally.
        /// </summary>
        string id_ = "";
        /// <summary>
        /// Set to 1 for the duration of CheckOutS_Load and back to 0 at its end. While it is 1,
        /// cmbDisCount_SelectedIndexChanged skips recalculation and txtPriceF_TextChanged skips the
        /// customer display.
        /// </summary>
        int strFlag = 0;
        /// <summary>
        /// TableState of the table row; the value "5" makes oInputID come from the check-in's memos
        /// column instead of the table's InputID.
        /// </summary>
        string tabState = "2";
        string oInputID = "";
        decimal sswrL = 0;
        string memPrice = "0.0";
        string dzkq = "";
        /// <summary>
        /// Barcode scanner hook whose ScanerEvent is routed to Listener_ScanerEvent; it is started
        /// at the end of CheckOutS_Load.
        /// </summary>
        TortaVo.Common.Function.ScanerHook listener = new TortaVo.Common.Function.ScanerHook();
        Point mouseDownPoint = Point.Empty;
        Rectangle rect = Rectangle.Empty;
        bool isDrag = false;
        int strGZ = 0;
        private System.ComponentModel.IContainer components = null;

        public CheckOutS(string id)
        {
            // Controls must exist before the ID and handler are set, and id_ must be assigned here
            // because CheckOutS_Load reads it when the form is first shown.
            InitializeComponent();

            id_ = id;
            // Only subscribes; the hook raises nothing until listener.Start() is called in
            // CheckOutS_Load.
            listener.ScanerEvent += new TortaVo.Common.Function.ScanerHook.ScanerDelegate(Listener_ScanerEvent);
        }

        private void CheckOutS_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so returning to the form puts the cursor in the
            // received-amount field with its text selected, and typing replaces the old value.
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void FomartControl()
        {
            txtInputID.Text = "";
            // ParamInfo.LANGUAGE_FLAG is appended to the column name to pick the matching
            // TableName column; the alias keeps the result column name fixed whatever the suffix
            // is.
            txtTable.Text = SqlHelper.ExecuteScalar("SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName FROM TBTableList WHERE TableID='" + id_.Replace("'", "''") + "'").ToString();
            txtPrice.Text = "0.0";
            txtDisCount.Text = "";

            // Manual entry of the discount card number is allowed only when WRITECARDID is "0";
            // the same setting decides how txtCardCC and txtPWCC are enabled at the end of
            // CheckOutS_Load.
            if (ParamInfo.WRITECARDID == "0")
            {
                txtDisCount.Enabled = true;
            }
            else
            {
                txtDisCount.Enabled = false;
            }

            btnFind.Tag = "";
            txtDisCount.Tag = "";

            txtName.Text = "";
            txtName.Tag = "";
            // Amount labels start as the exact string "0.0". groupBox_Click and
            // gvConsum_MouseClick compare txtCard, txtCoupon and txtGua against that literal to
            // decide whether a payment method was actually used.
            txtPoint.Text = "0.0";
            txtMin.Text = "0.0";
            txtService.Text = "0.0";
            txtSale.Text = "0.0";
            txtDeposit.Text = "0.0";

            txtPriceY.Text = "0.0";
            txtPriceF.Text = "0.0";
            txtPriceL.Text = "0.0";

            txtCard.Text = "0.0";
            txtCoupon.Text = "0.0";
            txtGua.Text = "0.0";
            txtGua.Tag = "";
            txtSy.Text = "0.0";
            txtMemo.Text = "";
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void CheckOutS_Load(object sender, EventArgs e)
        {
            try
            {
                decimal sumAmount = 0;
                decimal sumBaseConsume = 0;
                decimal serVice = 0;
                int guestCount = 0;
                // Raised before any control is filled so that the combo binding and text changes
                // below do not trigger recalculation or display output mid-load.
                strFlag = 1;

                // Clears every label and tag first, so an early return below leaves the form in
                // its zeroed state.
                FomartControl();

                // One row for the table: its current InputID and Amount, BaseConsume and Service
                // looked up from the table type, plus GroupID, GuestCount and memos from its
                // check-in, and the table state.
                strCom = "SELECT InputID,Amount,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TableType) BaseConsume," +
                    "(SELECT Service FROM TBTableType WHERE TypeID=TableType) Service,(SELECT GroupID FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID,(SELECT GuestCount FROM TBCheckIn WHERE InputID=TBTableList.InputID) GuestCount," +
                    "(SELECT memos FROM TBCheckIn WHERE InputID=TBTableList.InputID) oInputID,TableState " +
                    " FROM TBTableList WHERE TableID='" + id_.Replace("'", "''") + "'";
                DataTable OC1101 = SqlHelper.ExecuteTables(strCom);

                // No row for this table ID means there is nothing to settle: checkout, customer
                // search and printing are disabled and loading stops here.
                if (OC1101.Rows.Count == 0)
                {
                    btnOK.Enabled = false;
                    btnFind.Enabled = false;
                    btnPrint.Enabled = false;
                    return;
                }

                txtInputID.Text = OC1101.Rows[0]["InputId"].ToString().Trim();
                tabState = OC1101.Rows[0]["TableState"].ToString().Trim();
                oInputID = txtInputID.Text;
                // For state "5", the memos column of the check-in is used as oInputID; for other
                // states oInputID is the table's own InputID.
                if (tabState == "5")
                {
                    oInputID = OC1101.Rows[0]["oInputID"].ToString().Trim();
                }
                // btnOK.Tag carries the group ID. An empty value means a single-table bill, and
                // the deposit step below branches on this tag.
                btnOK.Tag = OC1101.Rows[0]["GroupID"].ToString().Trim();

                if (OC1101.Rows[0]["GroupID"].ToString().Trim() == "")
                {
                    txtPrice.Text = Convert.ToDecimal(OC1101.Rows[0]["Amount"].ToString()).ToString("0.0");
                    txtGuestCount.Text = OC1101.Rows[0]["GuestCount"].ToString().Trim();
                    txtMin.Text = Convert.ToDecimal(OC1101.Rows[0]["BaseConsume"].ToString()).ToString("0.0");

                    // The service charge is the rate applied to the larger of the amount and the
                    // minimum spend. For example, amount 80, minimum 100 and rate 0.1 give 100 ×
                    // 0.1 = 10.0, while amount 150 gives 15.0. When the two are equal, both
                    // branches give the same result.
                    if (Convert.ToDecimal(OC1101.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(OC1101.Rows[0]["BaseConsume"].ToString()))
                    {
                        txtService.Text = Convert.ToDecimal(Convert.ToDecimal(OC1101.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(OC1101.Rows[0]["Service"].ToString())).ToString("0.0");
                    }
                    else
                    {
                        txtService.Text = Convert.ToDecimal(Convert.ToDecimal(OC1101.Rows[0]["BaseConsume"].ToString())
                            * Convert.ToDecimal(OC1101.Rows[0]["Service"].ToString())).ToString("0.0");
                    }

                    // Item lines for this check-in in order. ZPrice starts as a copy of SPrice,
                    // Price is SPrice×Counts×CountFlag, and memPrices is MPrice×Counts×CountFlag.
                    // The ×1.0 makes each value non-integer, so the "0.0" style grid shows
                    // decimals.
                    strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID, MenuName,SPrice*1.0 SPrice,SPrice*1.0 ZPrice, Counts*1.0 Counts,(SELECT UnitName"
                        + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag*1.0 Price,MPrice*Counts*CountFlag*1.0  memPrices,(SELECT ItemText"
                        + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName"
                         + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='"
                         + txtInputID.Text.Trim() + "' ORDER BY OrderNo";
                }
                else
                {
                    // Group bills hide chkZanshi, so that option is offered only for single-table
                    // bills.
                    chkZanshi.Visible = false;

                    // Collects every table in the group whose check-in has TableState 2, each with
                    // its own amount, minimum, guests and service rate.
                    strCom = "SELECT InputID,Amount,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TableType) BaseConsume,(SELECT GuestCount FROM TBCheckIn WHERE InputID=TBTableList.InputID) GuestCount,(SELECT Service FROM TBTableType WHERE TypeID=TableType) Service FROM TBTableList WHERE TableID IN (SELECT TableID FROM TBCheckIn WHERE TableState=2 AND GroupID='"
                        + OC1101.Rows[0]["GroupID"].ToString().Trim() + "')";
                    DataTable OC1102 = SqlHelper.ExecuteTables(strCom);

                    if (OC1102.Rows.Count > 0)
                    {
                        strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,  MenuName,SPrice*1.0 SPrice,SPrice*1.0 ZPrice, Counts*1.0 Counts,(SELECT UnitName"
                        + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag*1.0 Price,MPrice*Counts*CountFlag*1.0  memPrices,(SELECT ItemText"
                        + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName"
                         + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE ";

                        // The service rule is applied per table and the results are summed. For
                        // example, table A (amount 50, minimum 100, rate 0.1) adds 10 and table B
                        // (amount 200, minimum 100, rate 0.1) adds 20. That gives service 30.0,
                        // amount 250.0 and minimum 200.0.
                        for (int i = 0; i < OC1102.Rows.Count; i++)
                        {
                            sumAmount += Convert.ToDecimal(OC1102.Rows[i]["Amount"].ToString());
                            sumBaseConsume += Convert.ToDecimal(OC1102.Rows[i]["BaseConsume"].ToString());
                            guestCount += Convert.ToInt32(OC1102.Rows[i]["GuestCount"].ToString());

                            if (Convert.ToDecimal(OC1102.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(OC1102.Rows[i]["BaseConsume"].ToString()))
                            {
                                serVice += Convert.ToDecimal(Convert.ToDecimal(OC1102.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(OC1102.Rows[i]["Service"].ToString()));
                            }
                            else
                            {
                                serVice += Convert.ToDecimal(Convert.ToDecimal(OC1102.Rows[i]["BaseConsume"].ToString())
                                    * Convert.ToDecimal(OC1102.Rows[i]["Service"].ToString()));
                            }
                            // Each table adds "InputID='x' OR " to the WHERE clause, so the item
                            // query covers all of the group's check-ins.
                            strCom += "InputID='" + OC1102.Rows[i]["InputID"].ToString() + "' OR ";
                        }

                        // Cuts the last three characters, the "OR " left by the final iteration.
                        // For example, "InputID='A' OR InputID='B' OR " becomes "InputID='A' OR
                        // InputID='B' ". The loop runs at least once here, so there is always an
                        // OR to remove.
                        strCom = strCom.Substring(0, strCom.Length - 3) + " ORDER BY InputID,OrderNo";

                        txtPrice.Text = sumAmount.ToString("0.0");
                        txtService.Text = serVice.ToString("0.0");
                        txtMin.Text = sumBaseConsume.ToString("0.0");
                        txtGuestCount.Text = guestCount.ToString();
                    }
                    else
                    {
                        // No group table is in state 2, so the bill falls back to this table's own
                        // figures, using the same service rule as the single-table branch.
                        txtPrice.Text = Convert.ToDecimal(OC1101.Rows[0]["Amount"].ToString()).ToString("0.0");
                        txtMin.Text = Convert.ToDecimal(OC1101.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
                        txtGuestCount.Text = OC1101.Rows[0]["GuestCount"].ToString();

                        if (Convert.ToDecimal(OC1101.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(OC1101.Rows[0]["BaseConsume"].ToString()))
                        {
                            txtService.Text = Convert.ToDecimal(Convert.ToDecimal(OC1101.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(OC1101.Rows[0]["Service"].ToString())).ToString("0.0");
                        }
                        else
                        {
                            txtService.Text = Convert.ToDecimal(Convert.ToDecimal(OC1101.Rows[0]["BaseConsume"].ToString())
                                * Convert.ToDecimal(OC1101.Rows[0]["Service"].ToString())).ToString("0.0");
                        }

                        // Same item query as the single-table case but without the memPrices
                        // column, so that grid column gets no value from this result.
                        strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID, MenuName,SPrice*1.0 SPrice,SPrice*1.0 ZPrice, Counts*1.0 Counts,(SELECT UnitName"
                        + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,SPrice*Counts*CountFlag*1.0 Price,(SELECT ItemText"
                        + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UserName"
                         + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='"
                            + txtInputID.Text.Trim() + "' ORDER BY OrderNo";
                    }
                }

                DataTable dtDetail = SqlHelper.ExecuteTables(strCom);
                // Grid columns take their values from the result columns of whichever of the three
                // queries ran.
                gvConsum.DataSource = dtDetail;

                strCom = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0";
                DataTable dtType = SqlHelper.ExecuteTables(strCom);

                // A row with DiscountID "0" is put at the top and a row with ID "10" at the end.
                // Both have IsDefault "0", so neither is ever picked by the default lookup below.
                DataRow nDr = dtType.NewRow();
                nDr["DiscountID"] = "0";
                nDr["DiscountName"] = "普通消费";
                nDr["IsDefault"] = "0";
                dtType.Rows.InsertAt(nDr, 0);

                nDr = dtType.NewRow();
                nDr["DiscountID"] = "10";
                nDr["DiscountName"] = "按会员价打折";
                nDr["IsDefault"] = "0";
                dtType.Rows.Add(nDr);

                cmbDisCount.DataSource = dtType;
                cmbDisCount.DisplayMember = "DiscountName";
                cmbDisCount.ValueMember = "DiscountID";

                // The first discount type flagged IsDefault '1' is preselected; otherwise the ID
                // "0" row at index 0 is used. Any SelectedIndexChanged raised by the binding is
                // ignored because strFlag is still 1.
                DataRow[] defaultRows = dtType.Select("IsDefault='1'");
                if (defaultRows.Length > 0)
                {
                    cmbDisCount.SelectedValue = defaultRows[0]["DiscountID"];
                }
                else
                {
                    cmbDisCount.SelectedValue = dtType.Rows[0]["DiscountID"];
                }

                // A single-table bill takes the deposit of its one check-in, or 0.0 if none is
                // found. A group bill sums the deposits of every check-in carrying the group ID,
                // with no filter on table state.
                if (btnOK.Tag.ToString().Trim() == "")
                {
                    strCom = "SELECT Deposit FROM TBCheckIn WHERE InputID='" + txtInputID.Text + "'";
                    DataTable dtr = SqlHelper.ExecuteTables(strCom);
                    if (dtr.Rows.Count > 0)
                    {
                        txtDeposit.Text = Convert.ToDecimal(dtr.Rows[0]["Deposit"].ToString()).ToString("0.0");
                    }
                    else
                    {
                        txtDeposit.Text = "0.0";
                    }
                }
                else
                {
                    txtDeposit.Text = "0.0";
                    strCom = "SELECT Deposit FROM TBCheckIn WHERE GroupID='" + btnOK.Tag.ToString().Trim() + "'";
                    DataTable dtr = SqlHelper.ExecuteTables(strCom);

                    for (int i = 0; i < dtr.Rows.Count; i++)
                    {
                        // The running total is re-parsed from the label text after each addition,
                        // so it is rounded to one decimal at every step rather than once at the
                        // end.
                        txtDeposit.Text = Convert.ToDecimal(Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(dtr.Rows[i]["Deposit"].ToString())).ToString("0.0");
                    }
                }

                // Called explicitly once the items, discount selection and deposit are all in
                // place, because the combo handler was suppressed during binding; txtPriceY is
                // read for the customer display only after this call.
                CheckDosCoutInfo();

                if (ParamInfo.KEXIAN != "0")
                {
                    // The port name is "COM" followed by the KEXIAN setting, opened at 2400 baud
                    // with one stop bit and 8 data bits. When the setting is "0", disliay is never
                    // created, and txtPriceF_TextChanged checks the same setting before using it.
                    disliay = new CustomerDisplay("COM" + ParamInfo.KEXIAN, int.Parse("2400"), StopBits.One.ToString(), 8);
                    disliay.DispiayType = CustomerDispiayType.Total;
                    disliay.DisplayData(txtPriceY.Text);
                }

                // The payment-method combo shows RingName0 and uses RingID as its value.
                cmbZhifu.DataSource = SqlHelper.ExecuteTables("SELECT RingID,RingName0 FROM TBServiceRing");
                cmbZhifu.DisplayMember = "RingName0";
                cmbZhifu.ValueMember = "RingID";

                // 會員優惠卡卷。
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    // For any login level other than 3, the card-voucher option is forced off and
                    // cannot be ticked.
                    chkKaquan.Checked = false;
                    chkKaquan.Enabled = false;
                }

                // Scanner events start arriving only after all fields are loaded.
                listener.Start();
                // Card entry modes: "0" lets the card number and password be typed; "1" keeps the
                // card field enabled but read-only and clears and disables the password; "2"
                // disables both. Any other value leaves the designer settings.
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
                // Back to 0 so that later user changes to the discount or received amount are
                // processed normally.
                strFlag = 0;
            }
            catch (Exception ex)
            {
                // Any failure during loading is reported in a message box, and the form stays open
                // with whatever was filled so far.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 计算查询实际收款
        /// </summary>
        private void txtPriceF_TextChanged(object sender, EventArgs e)
        {
            // ZhaoLing runs on every change, including the programmatic ones during load.
            ZhaoLing();
            // The display is updated only after loading has finished and only when a customer
            // display port is configured, which is the only case where disliay was created.
            if (ParamInfo.KEXIAN != "0" && strFlag == 0)
            {
                disliay.DispiayType = CustomerDispiayType.Recive;
                disliay.DisplayData(txtPriceF.Text);
            }
        }

        private void txtPriceF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnOK.Select();
            }
        }

        /// <summary>
        /// 查询客户
        /// </summary>
        private void btnFind_MouseHover(object sender, EventArgs e)
        {
            // Swaps the button image on hover; MouseLeave restores the normal image.
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind2;
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind1;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Whenever btnFind gets focus, for example by tabbing, focus is sent straight back to
            // the received-amount field.
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
        }

        private void groupBox_Click(object sender, EventArgs e)
        {
            // Hides every payment panel. Card, coupon and guarantee are unchecked only if their
            // amount is still exactly "0.0", and the card tag is cleared too, so a panel closed
            // without entering an amount leaves that method unselected.
            pnlCC.Visible = false;
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
            }
            pnlDJ.Visible = false;
            pnlSY.Visible = false;
            pnlWX.Visible = false;
        }

        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            // Same closing rules as groupBox_Click, except that txtGua.Tag is also cleared when
            // the guarantee amount is still "0.0".
            pnlCC.Visible = false;
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            pnlDJJ.Visible = false;
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
                txtGua.Tag = "";
            }
            pnlSY.Visible = false;
            pnlDJ.Visible = false;
            pnlWX.Visible = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Returning true marks each handled key as consumed, so the focused control never
                // receives F2, F5, Enter or Escape.
                case Keys.F2:
                    txtPriceF.Focus();
                    txtPriceF.Select(0, txtPriceF.Text.Length);
                    return true;

                case Keys.F5:
                    PrintTag();
                    return true;

                case Keys.Enter:
                    // Enter settles the bill only when none of the GZ, DJ, CC, DJJ or WX panels is
                    // open and the discount card field is not focused. In those cases Enter is
                    // still consumed but does nothing here. pnlSY is not part of this check.
                    if (pnlGZ.Visible == false && pnlDJ.Visible == false && pnlCC.Visible == false && pnlDJJ.Visible == false
                        && pnlWX.Visible == false && txtDisCount.Focused == false)
                    {
                        GetCheckOut("0", 0);
                    }
                    return true;

                case Keys.Escape:
                    // Escape closes the form with DialogResult.Cancel, so the caller can tell that
                    // nothing was settled.
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection changes made while CheckOutS_Load binds and preselects the combo are
                // ignored; Load itself calls CheckDosCoutInfo once afterwards.
                if (strFlag == 1)
                {
                    return;
                }
                // A discount type chosen by the user recomputes the discount and totals
                // immediately.
                CheckDosCoutInfo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
