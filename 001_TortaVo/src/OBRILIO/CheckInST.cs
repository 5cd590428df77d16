/*
 * Opens a table for a new party of guests in a borderless dialog. On load it shows the table's
 * name, area, base consume and service values, and it picks the first eligible user as the default
 * server. The on-screen keypad types into whichever text box the shared txt field points at; the
 * mouse handlers and the group checkbox move that pointer. Confirming runs SetCheckIn, which does
 * three things. It builds a date-based InputID. It works out the business day and the meal period
 * from the server clock. Then, in one transaction, it inserts the check-in record, any dishes
 * copied from a group source table (through InsertNewMenu, which also adjusts stock and prints
 * tickets), the mandatory per-guest items and the table's new state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// Dialog form whose result tells the caller which path was committed: No after a group
    /// check-in with copied dishes, OK after a plain check-in.
    /// </summary>
    public class CheckInST : BaseForm
    {
        /// <summary>
        /// Table ID passed to the constructor. It is used to look up the table on load and as the
        /// key of both the check-in record and the table-row update.
        /// </summary>
        string id_ = "";
        string state_ = "";
        /// <summary>
        /// User picker popup. It is created in Load from the active users, so it is still null if
        /// Load fails earlier, which label1_Click checks for.
        /// </summary>
        ComboItems cmbUser;
        /// <summary>
        /// Current keypad target. Load points it at txtMan, and every switch turns the old box
        /// white and the new one light yellow, so the highlight follows the target.
        /// </summary>
        private TextBox txt;

        private Label lbTableID;
        private Label txtTableID;
        private Label txtArea;
        private Label lbArea;
        private Label txtBase;
        private Label lbBase;
        private Label txtService;
        private Label lbService;
        private CheckBox chkGroup;
        private TextBox txtGroup;
        private Label lbMan;
        private NumTextBox txtMan;
        private Label lbUser1;
        private Label lbRemark;
        private TextBox txtRemark;
        private Label lbMsg;
        private NumTextBox txtDeposit;
        private Label lbDeposit;
        private Button btnOK;
        private Button btnCancel;
        private Button btn0;
        private Button btnClear;
        private Button btnBak;
        private Button btn9;
        private Button btn6;
        private Button btn3;
        private Button btn8;
        private Button btn5;
        private Button btn2;
        private Button btn7;
        private Button btn4;
        private Button btn1;
        private Panel panel1;
        private Label lbUser;
        private Label lbUserJian;
        private Panel panel2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. The IDs are only stored here,
        /// and the database is not touched until Load.
        /// </summary>
        public CheckInST(string id, string state)
        {
            InitializeComponent();
            id_ = id;
            state_ = state;
        }

        /// <summary>
        /// Runs on every activation, so the F5 registration under ID 100 for this window handle is
        /// repeated each time the form regains focus.
        /// </summary>
        private void CheckInST_Activated(object sender, EventArgs e)
        {
            HotKey.RegisterHotKey(Handle, 100, HotKey.KeyModifiers.None, Keys.F5);
        }

        private void CheckInST_Load(object sender, EventArgs e)
        {
            try
            {

                // Single quotes in the ID are doubled so the value stays one SQL string literal.
                // ParamInfo.LANGUAGE_FLAG is appended to column names, so the query reads
                // whichever name column carries that suffix. Area name, base consume and service
                // come from correlated subqueries on the table's AreaID and TableType.
                strCom = "SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,"
                    + "(SELECT AreaName" + ParamInfo.LANGUAGE_FLAG + " FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName,"
                    + "(SELECT BaseConsume FROM TBTableType WHERE TypeID=TBTableList.TableType) BaseConsume,"
                    + "(SELECT Service FROM TBTableType WHERE TypeID=TBTableList.TableType) Service,"
                    + "UserID FROM TBTableList WHERE TableID='" + id_.Replace("'", "''") + "'";
                DataTable dtTable = SqlHelper.ExecuteTables(strCom);
                // When no table matches, the message is shown and OK is disabled, so SetCheckIn
                // cannot run from this form. In this case the keypad target is never set.
                if (dtTable.Rows.Count == 0)
                {
                    ShowMsg("餐台信息发生错误，请与技术员联系！");
                    btnOK.Enabled = false;
                    return;
                }
                txtArea.Text = dtTable.Rows[0]["AreaName"].ToString();
                txtTableID.Text = dtTable.Rows[0]["TableName"].ToString();
                txtBase.Text = dtTable.Rows[0]["BaseConsume"].ToString();
                txtService.Text = dtTable.Rows[0]["Service"].ToString();

                // Only users with UseYN=0 and BusinessRange 0, 4 or 6 fill the picker.
                strCom = "SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " UserName,UserID FROM TBUserInfo WHERE "
                        + " UseYN=0 AND (BusinessRange=0"
                        + " OR BusinessRange=4"
                        + " OR BusinessRange=6)";
                dtTable = SqlHelper.ExecuteTables(strCom);
                cmbUser = new ComboItems();
                // A manual start position lets label1_Click place the popup beside the user panel.
                cmbUser.StartPosition = FormStartPosition.Manual;
                cmbUser.DataSource = dtTable;
                cmbUser.DisplayMember = "UserName";
                cmbUser.ValueMember = "UserID";

                // The first returned user becomes the default server. With no users, the Tag is an
                // empty string, and SetCheckIn later writes that as the table's UserID.
                if (dtTable.Rows.Count > 0)
                {
                    lbUser.Text = dtTable.Rows[0]["UserName"].ToString();
                    lbUser.Tag = dtTable.Rows[0]["UserID"].ToString();
                }
                else
                {
                    lbUser.Text = "";
                    lbUser.Tag = "";
                }

                // The guest-count box gets focus and becomes the first keypad target.
                txtMan.Select();
                txt = txtMan;
                txt.BackColor = Color.LightYellow;
            }
            catch (Exception err)
            {
                // Any database or conversion error during load is only shown. The form stays open
                // with whatever was filled in so far.
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Toggling group mode shows or hides the source-table box and its hint, and moves the
        /// keypad target to that box or back to the guest count. Checking the box clears any
        /// earlier entry, so a stale table number is not reused.
        /// </summary>
        private void chkGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (chkGroup.Checked)
            {
                txtGroup.Text = "";
                txtGroup.Visible = true;
                lbMsg.Visible = true;
                txtGroup.Focus();
                txt.BackColor = Color.White;
                txt = txtGroup;
                txt.BackColor = Color.LightYellow;
            }
            else
            {
                txtGroup.Visible = false;
                lbMsg.Visible = false;
                txtMan.Select();
                txt.BackColor = Color.White;
                txt = txtMan;
                txt.BackColor = Color.LightYellow;
            }
        }

        /// <summary>
        /// Errors from SetCheckIn, including a rethrown transaction failure, are shown here. By
        /// then the transaction has been rolled back and DialogResult is None, so the form stays
        /// open for another attempt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SetCheckIn();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Validates the input, then writes everything in one transaction: the TBCheckIn row, the
        /// copied dishes in group mode, the mandatory per-guest items and finally the TBTableList
        /// update. All rows share the one new InputID. The check-in and the table row use the
        /// server time dt, copied dishes get a fresh server time, and mandatory items use the local
        /// clock.
        /// </summary>
        private void SetCheckIn()
        {
            DataTable dt1;

            //获取服务器时间
            DateTime dt = gf.GetServerTime();

            // An empty deposit or guest count defaults to 0 and is written back into the box. This
            // way the later inserts and the decimal conversion of the guest count never see an
            // empty string.
            if (txtDeposit.Text == "") { txtDeposit.Text = "0"; }
            if (txtMan.Text == "") { txtMan.Text = "0"; }

            // Group mode needs a source table number that exists with TableState=2, which is the
            // state this method gives a table once it is checked in. Either failure returns before
            // anything is written and moves the keypad to the group box.
            if (chkGroup.Checked)
            {
                if (txtGroup.Text.Trim() == "")
                {
                    ShowMsg("您已经选择宴席开台，请输入餐台号！");
                    txtGroup.Select();
                    txt.BackColor = Color.White;
                    txt = txtGroup;
                    txt.BackColor = Color.LightYellow;
                    return;
                }
                //检查宴席餐台是否存在
                strCom = "SELECT COUNT(*) FROM TBTableList WHERE TableID='" + txtGroup.Text.Replace("'", "''") + "' AND TableState=2";
                if (SqlHelper.ExecuteScalar(strCom).ToString().Trim() == "0")
                {
                    ShowMsg("您输入的宴席餐台号不正确！");
                    txtGroup.Select();
                    txt.BackColor = Color.White;
                    txt = txtGroup;
                    txt.BackColor = Color.LightYellow;
                    return;
                }
            }

            // InputID is the eight-digit server date followed by a four-digit daily counter. MAX
            // over today's date prefix gives the last ID used today.
            strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + dt.ToString("yyyyMMdd") + "' ";
            string inputIDMax = SqlHelper.ExecuteScalar(strCom).ToString();

            using (GPConnection dbconn = new GPConnection())
            {
                using (GPTransaction dbTrans = new GPTransaction(dbconn))
                {
                    try
                    {
                        GPParameter[] parms = new GPParameter[48];
                        // With no ID yet today (an empty result), the counter starts at 0001.
                        // Otherwise characters 8 to 11 are parsed and incremented, so if today's
                        // highest ID ends in 0007, the new one ends in 0008.
                        if (inputIDMax == "")
                        {
                            parms[0] = new GPParameter("@InputID", dt.ToString("yyyyMMdd") + "0001");
                        }
                        else
                        {
                            parms[0] = new GPParameter("@InputID", dt.ToString("yyyyMMdd")
                                + Convert.ToInt32(Convert.ToInt32(inputIDMax.Substring(8, 4)) + 1).ToString("0000"));
                        }
                        // From here on, inputIDMax holds the new ID rather than the previous
                        // maximum. Every later insert and the table update are keyed on it.
                        inputIDMax = parms[0].getVal().ToString();

                        parms[1] = new GPParameter("@CheckInFlag", "0");
                        parms[2] = new GPParameter("@TableID", id_);
                        parms[3] = new GPParameter("@GuestCount", txtMan.Text);
                        parms[4] = new GPParameter("@GuestName", "");
                        parms[5] = new GPParameter("@StrTime", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                        
                        // The business day is found from the earliest StartTime in TBOrderList,
                        // read as an HHmm number. With an earliest start of 0600, a check-in at
                        // 02:30 (230 < 600) is booked to the previous calendar day, and one at
                        // 06:00 or later to today. With no periods at all, the calendar day is
                        // used.
                        strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                        string str = SqlHelper.ExecuteScalar(strCom).ToString();
                        if (str.Trim() == "")
                        {
                            parms[6] = new GPParameter("@StrWorkTime", dt.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            //比较当前时间和早餐的最早时间来确定营业日
                            if (Convert.ToInt32(dt.ToString("HHmm")) < Convert.ToInt32(str))
                            {
                                parms[6] = new GPParameter("@StrWorkTime", dt.AddDays(-1).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                parms[6] = new GPParameter("@StrWorkTime", dt.ToString("yyyyMMdd"));
                            }
                        }
                        
                        parms[7] = new GPParameter("@StrUserID", ParamInfo.USER_ID);
                        parms[8] = new GPParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                        parms[9] = new GPParameter("@StrCounterID", ParamInfo.COUNTER_ID);

                        //取得现在的点餐类型 默认值[1]
                        parms[10] = new GPParameter("@StrOrderID", "1");
                        // The meal period stays at the default 1 when no periods exist. A single
                        // period is used whatever the time, and with several periods the loop
                        // below picks one.
                        strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                        dt1 = SqlHelper.ExecuteTables(strCom);
                        if (dt1.Rows.Count == 0)
                        {
                            parms[10] = new GPParameter("@StrOrderID", "1");
                        }
                        else if (dt1.Rows.Count == 1)
                        {
                            parms[10] = new GPParameter("@StrOrderID", dt1.Rows[0]["OrderID"].ToString());
                        }
                        else
                        {
                            // Each period runs from its StartTime until the next period's
                            // StartTime on the following calendar day, and the last period wraps
                            // to the first period's start. The right-hand bound is always a day
                            // ahead, so the effective test is start <= now. The loop does not
                            // break, so the latest period whose start has passed wins. Before the
                            // first start, the last period, begun the day before, is taken.
                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                // Example with periods starting 0600, 1100 and 1700. At 14:00 the
                                // first row matches (06:00 <= 14:00), then the second (11:00 <=
                                // 14:00) overwrites it, and the last row fails, so the second
                                // period is used. At 05:00 only the last row's before-first-start
                                // test holds, which gives the third period.
                                if (i == dt1.Rows.Count - 1)
                                {
                                    if (Convert.ToDateTime(dt.ToString("yyyy-MM-dd ")
                                        + dt1.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":"
                                        + dt1.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dt
                                        && dt < Convert.ToDateTime(dt.AddDays(1).ToString("yyyy-MM-dd ")
                                        + dt1.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":"
                                        + dt1.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")
                                        || dt < Convert.ToDateTime(dt.ToString("yyyy-MM-dd ")
                                        + dt1.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":"
                                        + dt1.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        parms[10] = new GPParameter("@StrOrderID", dt1.Rows[i]["OrderID"].ToString());
                                    }
                                }
                                else
                                {
                                    // StartTime must have at least four characters, hours then
                                    // minutes, or Substring throws and the whole check-in rolls
                                    // back.
                                    if (Convert.ToDateTime(dt.ToString("yyyy-MM-dd ")
                                        + dt1.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":"
                                        + dt1.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dt
                                        && dt < Convert.ToDateTime(dt.AddDays(1).ToString("yyyy-MM-dd ")
                                        + dt1.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":"
                                        + dt1.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                    {
                                        parms[10] = new GPParameter("@StrOrderID", dt1.Rows[i]["OrderID"].ToString());
                                    }
                                }
                            }
                        }
                        
                        // The pricing, discount, payment and settlement columns start at zero or
                        // empty, and EndTime is set to the check-in time. The entered deposit is
                        // stored only in this record; the table row gets Deposit 0 further down.
                        parms[11] = new GPParameter("@GroupID", "");
                        parms[12] = new GPParameter("@ConsumPrice", "0");
                        parms[13] = new GPParameter("@BaseConsume", "0");
                        parms[14] = new GPParameter("@Service", "0");
                        parms[15] = new GPParameter("@Rate", "0");
                        parms[16] = new GPParameter("@SumShould", "0");
                        parms[17] = new GPParameter("@CardDisCount", "0");
                        parms[18] = new GPParameter("@DisCountType", "");
                        parms[19] = new GPParameter("@DisCountCard", "");
                        parms[20] = new GPParameter("@PointCard", "");
                        parms[21] = new GPParameter("@PointNum", "0");
                        parms[22] = new GPParameter("@SuiyiDisCount", "0");
                        parms[23] = new GPParameter("@DJDisCount", "0");
                        parms[24] = new GPParameter("@ReceivedCard", "0");
                        parms[25] = new GPParameter("@MenberID", "");
                        parms[26] = new GPParameter("@CardID", "");
                        parms[27] = new GPParameter("@ReceivedTicket", "0");
                        parms[28] = new GPParameter("@ReceivedIC", "0");
                        parms[29] = new GPParameter("@ICCardNO", "");
                        parms[30] = new GPParameter("@ReceivedCredit", "0");
                        parms[31] = new GPParameter("@CompanyID", "");
                        parms[32] = new GPParameter("@IsSettle", "0");
                        parms[33] = new GPParameter("@SettleType", "0");
                        parms[34] = new GPParameter("@ReceivedCash", "0");
                        parms[35] = new GPParameter("@SumCost", "0");
                        parms[36] = new GPParameter("@MPrice", "0");
                        parms[37] = new GPParameter("@Memos", "");
                        parms[38] = new GPParameter("@EndTime", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                        parms[39] = new GPParameter("@EndWorkTime", "");
                        parms[40] = new GPParameter("@EndUserID", "");
                        parms[41] = new GPParameter("@EndPlaceID", "");
                        parms[42] = new GPParameter("@EndCounterID", "0");
                        parms[43] = new GPParameter("@EndOrderID", "0");
                        parms[44] = new GPParameter("@Invoice", "0");
                        parms[45] = new GPParameter("@Deposit", txtDeposit.Text);
                        parms[46] = new GPParameter("@FanDate", "1900-01-01");
                        parms[47] = new GPParameter("@InputIDP", inputIDMax);
                        

                        // Every one of the 48 parameter slots is filled above before the insert
                        // runs.
                        SqlHelper.ExecuteNonQuery(dbTrans, GetInserTBCheckInQuery(), parms);

                        //当打算除了本桌的菜肴以外，含有别的餐台的菜肴时，转单时加入即起菜品；
                        int orderNo1 = 0;
                        // Together with orderNo1 this starts at zero. In group mode orderNo1 takes
                        // the last order number InsertNewMenu used, and the mandatory items
                        // continue numbering from it.
                        decimal amount = 0;

                        if (chkGroup.Checked)
                        {

                            // The source table's current InputID locates its consumption rows, and
                            // only rows with BuyFlag 1 or 3 are copied.
                            strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + txtGroup.Text.Replace("'", "''") + "'";
                            string iD = SqlHelper.ExecuteScalar(strCom).ToString();
                            strCom = "SELECT * FROM TBConsumList WHERE InputID='" + iD + "' AND (BuyFlag=1 OR BuyFlag=3)";
                            dt1 = SqlHelper.ExecuteTables(strCom);
                            orderNo1 = InsertNewMenu(dbTrans, dt1, inputIDMax, gf.GetServerTime());

                            //计算菜品合计金额
                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                amount += Convert.ToDecimal(dt1.Rows[i]["SPrice"].ToString())
                                    * Convert.ToDecimal(dt1.Rows[i]["Counts"].ToString())
                                    * Convert.ToDecimal(dt1.Rows[i]["CountFlag"].ToString());
                            }

                            //打开餐台菜单
                            DialogResult = DialogResult.No;
                        }
                        else
                        {
                            DialogResult = DialogResult.OK;
                        }

                        // The earlier default to 0 means this test always holds here. Every
                        // IsBixuan=1 menu item is therefore added with Counts equal to the guest
                        // count, even when that count is 0.
                        if (txtMan.Text != "")
                        {
                            DataTable dtbix = SqlHelper.ExecuteTables("select * from ViewMenuList where IsBixuan=1");
                            for (int j = 0; j < dtbix.Rows.Count; j++)
                            {
                                // Mandatory items are numbered after the copied dishes. They get
                                // States 4, whereas InsertConsum writes 1, and their BuyTime comes
                                // from the local clock rather than the server.
                                orderNo1 += 1;
                                GPParameter[] parmnew = new GPParameter[22];

                                parmnew[0] = new GPParameter("@InputID", inputIDMax);
                                parmnew[1] = new GPParameter("@OrderNo", orderNo1);
                                parmnew[2] = new GPParameter("@MenuID", dtbix.Rows[j]["MenuID"].ToString());
                                parmnew[3] = new GPParameter("@SPrice", dtbix.Rows[j]["SPrice"].ToString());
                                parmnew[4] = new GPParameter("@CPrice", dtbix.Rows[j]["CPrice"].ToString());
                                parmnew[5] = new GPParameter("@MPrice", dtbix.Rows[j]["MPrice"].ToString());
                                parmnew[6] = new GPParameter("@Rate", dtbix.Rows[j]["Rate"].ToString());
                                parmnew[7] = new GPParameter("@BuyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                parmnew[8] = new GPParameter("@BuyFlag", "1");//点菜
                                parmnew[9] = new GPParameter("@TargetID", "");
                                parmnew[10] = new GPParameter("@BuyType", "0");//供应方式
                                parmnew[11] = new GPParameter("@Counts", txtMan.Text);
                                parmnew[12] = new GPParameter("@CountFlag", "1");
                                parmnew[13] = new GPParameter("@States", "4");//状态
                                parmnew[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                parmnew[15] = new GPParameter("@TerminalID", "0");
                                parmnew[16] = new GPParameter("@Memos", "");
                                parmnew[17] = new GPParameter("@PlaceID", ParamInfo.PLACE_ID);
                                parmnew[18] = new GPParameter("@MenuType", "0");
                                parmnew[19] = new GPParameter("@UnitID", dtbix.Rows[j]["UnitID"].ToString());
                                parmnew[20] = new GPParameter("@ClassID", dtbix.Rows[j]["ClassID"].ToString());
                                parmnew[21] = new GPParameter("@MenuName", dtbix.Rows[j]["MenuName0"].ToString());

                                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), parmnew);

                                // Each mandatory item adds SPrice × guests to the table amount;
                                // for example, a 2.00 item with 4 guests adds 8.00.
                                amount += Convert.ToDecimal(dtbix.Rows[j]["SPrice"]) * Convert.ToDecimal(txtMan.Text);

                            }
                        }

                        //更新餐台信息
                        parms = new GPParameter[7];
                        // The table row is switched to state 2 with the new InputID, the
                        // accumulated amount and the check-in time. State 2 is exactly what the
                        // group-mode check above looks for.
                        parms[0] = new GPParameter("@TableID", id_);
                        parms[1] = new GPParameter("@TableState", 2);
                        parms[2] = new GPParameter("@InputID", inputIDMax);
                        parms[3] = new GPParameter("@Amount", amount.ToString());
                        parms[4] = new GPParameter("@Deposit", "0");
                        parms[5] = new GPParameter("@CheckInTime", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                        if (lbUser.Tag.ToString() == null) { parms[6] = new GPParameter("@UserID", "0"); }
                        else { parms[6] = new GPParameter("@UserID", lbUser.Tag.ToString()); }
                        strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,"
                            + "Deposit=@Deposit,CheckInTime=@CheckInTime,UserID=@UserID WHERE TableID=@TableID";
                        SqlHelper.ExecuteNonQuery(dbTrans, strCom, parms);
                        
                        // The commit happens only after every insert and the update have
                        // succeeded; any exception rolls all of them back.
                        dbTrans.Commit();
                    }
                    catch (Exception err)
                    {
                        // DialogResult is reset so the earlier OK or No does not close the form,
                        // and the error is rethrown to btnOK_Click.
                        dbTrans.Rollback();
                        DialogResult = DialogResult.None;
                        throw err;
                    }
                }
            }

            // The form closes only after a commit. Validation failures return before this point,
            // and exceptions skip it.
            this.Close();
        }

        //插入新菜
        private int InsertNewMenu(GPTransaction dbTrans, DataTable dtConsum1,
            string inputID, DateTime inTime)
        {
            // Inserts the source rows under the new InputID, expanding set dishes (ClassID=2) into
            // their components. It then adjusts stock, prints tickets per place and returns the
            // last order number used. All of this works on a copy, so dtConsum1 stays unchanged
            // for the dispatch tickets and for the caller's amount sum.
            DataTable dtPrint = CreatePrintTable(2);
            DataTable dtPrint1 = CreatePrintTable(2);
            DataRow[] dr1;
            DataRow drNew;
            string strPrinterName = "";
            // inCon numbers the inserted rows 1, 2, 3 and so on in insert order: set dishes first,
            // then plain dishes grouped by place.
            int inCon = 0;

            try
            {
                DataTable dtConsum = dtConsum1.Copy();
                // Each set dish is inserted as itself. In the working copy it is then replaced by
                // one MenuType 1 row per component, carrying the set's OrderNo and Counts =
                // component Nums × set Counts (2 sets with 3 of a component give 6). These
                // component rows are never inserted, but they still drive stock and printing.
                dr1 = dtConsum.Select("ClassID=2");
                DataTable dtSub = new DataTable();
                if (dr1.Length > 0)
                {
                    for (int i = 0; i < dr1.Length; i++)
                    {
                        inCon += 1;
                        dr1[i]["InputID"] = inputID;
                        dr1[i]["OrderNo"] = inCon.ToString();
                        dr1[i]["BuyTime"] = inTime;
                        InsertConsum(dbTrans, dr1[i]);

                        strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitID UnitID "
                            + "FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID WHERE A.MenuID='" + dr1[i]["MenuID"].ToString() + "'";
                        dtSub = SqlHelper.ExecuteTables(strCom);
                        for (int j = 0; j < dtSub.Rows.Count; j++)
                        {
                            drNew = dtConsum.NewRow();
                            drNew["MenuID"] = dtSub.Rows[j]["SubMenuID"].ToString();
                            drNew["PlaceID"] = dtSub.Rows[j]["PlaceID"].ToString();
                            drNew["BuyFlag"] = dr1[i]["BuyFlag"].ToString();
                            drNew["Memos"] = dr1[i]["Memos"].ToString();
                            drNew["UnitID"] = dtSub.Rows[j]["UnitID"].ToString();
                            drNew["MenuType"] = "1";
                            drNew["Counts"] = Convert.ToDecimal(dtSub.Rows[j]["Nums"].ToString())
                                * Convert.ToDecimal(dr1[i]["Counts"].ToString());
                            drNew["OrderNo"] = dr1[i]["OrderNo"].ToString();
                            dtConsum.Rows.Add(drNew);
                        }

                        // Removing the set row keeps it from being inserted or printed again in
                        // the place loop. dr1 is an array returned by Select, so removing rows
                        // from the table does not disturb this loop.
                        dtConsum.Rows.Remove(dr1[i]);
                    }
                }

                // Only places with IsConsume=1 are processed, and rows match a place by exact
                // PlaceID text. Each place gets its own fresh print table.
                strCom = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                DataTable dtPlace = SqlHelper.ExecuteTables(strCom);
                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    dtPrint = CreatePrintTable(2);

                    dr1 = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                    for (int j = 0; j < dr1.Length; j++)
                    {
                        //插入点菜
                        if (dr1[j]["MenuType"].ToString().Trim() == "0")
                        {
                            inCon += 1;
                            dr1[j]["InputID"] = inputID;
                            dr1[j]["OrderNo"] = inCon.ToString();
                            dr1[j]["BuyTime"] = inTime;
                            InsertConsum(dbTrans, dr1[j]);
                        }

                        // Stock is adjusted for every matched row, whether it was inserted here or
                        // is a component row. The last argument is 1 when the menu's IsStock is 1
                        // and 0 otherwise.
                        if (SqlHelper.ExecuteScalar("SELECT IsStock FROM ViewMenuList WHERE MenuID='"
                            + dr1[j]["MenuID"].ToString() + "'").ToString() == "1")
                        {
                            SetStockInfo(dbTrans, dr1[j]["MenuID"].ToString(),
                                Convert.ToDecimal(dr1[j]["Counts"].ToString()), 1, 1);
                        }
                        else
                        {
                            SetStockInfo(dbTrans, dr1[j]["MenuID"].ToString(),
                                Convert.ToDecimal(dr1[j]["Counts"].ToString()), 1, 0);
                        }

                        drNew = dtPrint.NewRow();

                        strCom = "SELECT MenuName0 FROM ViewMenuList WHERE MenuID='" + dr1[j]["MenuID"].ToString() + "'";
                        string strMName = SqlHelper.ExecuteScalar(strCom).ToString();

                        // BuyFlag 1 prints the plain name, and any other flag gets the suffix
                        // mark. Component rows inherit the flag of their set.
                        if (dr1[j]["BuyFlag"].ToString().Trim() == "1")
                        {
                            drNew["NM"] = strMName;
                        }
                        else
                        {
                            drNew["NM"] = strMName + "<赠送>";
                        }

                        strCom = "SELECT UnitName0 FROM TBUnit WHERE UnitID=" + dr1[j]["UnitID"].ToString();
                        string strUnitName = SqlHelper.ExecuteScalar(strCom).ToString();

                        // The quantity prints with one decimal place followed by the unit name;
                        // for example, Counts 2 becomes 2.0/ followed by the unit.
                        drNew["NUM"] = Convert.ToDecimal(dr1[j]["Counts"].ToString()).ToString("0.0") + "/" + strUnitName;
                        drNew["MSG"] = dr1[j]["Memos"].ToString();
                        drNew["ORD"] = dr1[j]["OrderNo"].ToString();

                        dtPrint.Rows.Add(drNew);
                    }

                    if (dr1.Length > 0)
                    {
                        // An empty Print0 is treated like the 不打印 value, which suppresses printing
                        // below. 本地打印 and a comma-separated PlaceID both give an empty printer
                        // name, and any other value is used as the printer name.
                        if (dtPlace.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strPrinterName = "";
                        }
                        else
                        {
                            if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                strPrinterName = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                strPrinterName = "不打印";
                            }
                            else if (dtPlace.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                strPrinterName = "";
                            }
                            else
                            {
                                strPrinterName = dtPlace.Rows[i]["Print0"].ToString().Trim();
                            }
                        }

                        //不打印
                        if (strPrinterName != "不打印")
                            if (ParamInfo.PRINTTYPE1 == "0")
                            {
                                PrintAddConsmumTagByPage("点菜单 (" + txtTableID.Text + ")", "即起", "", strPrinterName, dtPrint, inputID);
                            }
                            else
                            {
                                // Any PRINTTYPE1 value other than 0 prints one ticket per dish.
                                // Each row is copied column by column into a fresh single-row
                                // table, because a DataRow can belong to only one table.
                                for (int j = 0; j < dtPrint.Rows.Count; j++)
                                {
                                    dtPrint1 = CreatePrintTable(2);
                                    DataRow drrow = dtPrint1.NewRow();
                                    for (int k = 0; k < dtPrint.Columns.Count; k++)
                                    {
                                        drrow[k] = dtPrint.Rows[j][k];
                                    }

                                    dtPrint1.Rows.Add(drrow);
                                    PrintAddConsmumTagByPage("点菜单 (" + txtTableID.Text.Trim() + ")", "即起", "", strPrinterName, dtPrint1, inputID);
                                }
                            }
                    }
                }

                #region 1021传菜单打印
                //传菜单打印
                if (Convert.ToInt32(ParamInfo.ISPRINTSEND) > 0)
                {
                    strCom = "";
                    // Places are ordered by printer, so places sharing a printer come one after
                    // another. Rows accumulate until the printer name changes; then that batch
                    // prints and a new table starts, and the last batch prints after the loop. For
                    // example, places A and B on printer P1 and C on P2 give one P1 ticket for A
                    // and B together and one P2 ticket for C.
                    strCom = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID "
                        + " WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                    dtPlace = SqlHelper.ExecuteTables(strCom);
                    strPrinterName = "";
                    dtPrint = CreatePrintTable(2);
                    for (int i = 0; i < dtPlace.Rows.Count; i++)
                    {
                        if (strPrinterName == dtPlace.Rows[i]["Print0"].ToString().Trim() || strPrinterName == "")
                        {
                            strPrinterName = dtPlace.Rows[i]["Print0"].ToString().Trim();

                            dr1 = dtConsum1.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                            for (int j = 0; j < dr1.Length; j++)
                            {
                                //单时不打印蒸菜的传菜单。
                                if (ParamInfo.PRINT_CHUANCAI == "0" && dr1[j]["PlaceID"].ToString() == "01") { }
                                else
                                {
                                    drNew = dtPrint.NewRow();

                                    drNew["NM"] = dr1[j]["MenuName"].ToString();
                                    drNew["NUM"] = Convert.ToDecimal(dr1[j]["Counts"].ToString()).ToString("0.0")
                                            + "/" + dr1[j]["UnitName"].ToString();
                                    // Memos holds a remark ID. A value of 0 or empty prints no
                                    // message; otherwise the remark name is looked up, and a
                                    // remark that isn't found also prints empty.
                                    if (dr1[j]["Memos"].ToString().Trim() == "0" || dr1[j]["Memos"].ToString().Trim() == "")
                                    {
                                        drNew["MSG"] = "";
                                    }
                                    else
                                    {
                                        strCom = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + dr1[j]["Memos"].ToString();
                                        object objn = SqlHelper.ExecuteScalar(strCom);
                                        if (objn != null)
                                        {
                                            drNew["MSG"] = objn.ToString();
                                        }
                                        else
                                        {
                                            drNew["MSG"] = "";
                                        }
                                    }
                                    drNew["ORD"] = "0";
                                    dtPrint.Rows.Add(drNew);
                                }
                            }
                        }
                        else
                        {
                            // The subtitle is the InputID from position 8 onward, which is the
                            // four-digit daily counter.
                            if (dtPrint.Rows.Count > 0)
                                PrintAddConsmumTagByPage("传菜单 (" + txtTableID.Text.Trim() + ")", inputID.Substring(8), "", strPrinterName, dtPrint, inputID);

                            dtPrint = CreatePrintTable(2);

                            strPrinterName = dtPlace.Rows[i]["Print0"].ToString().Trim();

                            dr1 = dtConsum1.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString() + "'");
                            for (int j = 0; j < dr1.Length; j++)
                            {
                                //单时不打印蒸菜的传菜单。
                                if (ParamInfo.PRINT_CHUANCAI == "0" && dr1[j]["PlaceID"].ToString() == "01") { }
                                else
                                {
                                    drNew = dtPrint.NewRow();

                                    drNew["NM"] = dr1[j]["MenuName"].ToString();
                                    drNew["NUM"] = Convert.ToDecimal(dr1[j]["Counts"].ToString()).ToString("0.0")
                                        + "/" + dr1[j]["UnitName"].ToString();

                                    if (dr1[j]["Memos"].ToString().Trim() == "0" || dr1[j]["Memos"].ToString().Trim() == "")
                                    {
                                        drNew["MSG"] = "";
                                    }
                                    else
                                    {
                                        strCom = "SELECT RemarkName0 FROM TBRemark WHERE RemarkID=" + dr1[j]["Memos"].ToString();
                                        object objn = SqlHelper.ExecuteScalar(strCom);
                                        if (objn != null)
                                        {
                                            drNew["MSG"] = objn.ToString();
                                        }
                                        else
                                        {
                                            drNew["MSG"] = "";
                                        }
                                    }
                                    drNew["ORD"] = "0";
                                    dtPrint.Rows.Add(drNew);
                                }
                            }
                        }
                    }
                    if (dtPrint.Rows.Count > 0)
                        PrintAddConsmumTagByPage("传菜单 (" + txtTableID.Text.Trim() + ")", inputID.Substring(8), "", strPrinterName, dtPrint, inputID);
                }
                #endregion
            }
            catch (Exception err)
            {
                // The error is rethrown so SetCheckIn's catch rolls back these inserts together
                // with the check-in.
                throw err;
            }
            // The caller continues numbering from this value, which is 0 when the source table had
            // no rows.
            return inCon;
        }


        //插入消费信息
        private void InsertConsum(GPTransaction dbTrans, DataRow dr)
        {
            // Builds the 22 insert parameters from one consumption row. States is fixed at 1,
            // InUser comes from ParamInfo.USER_ID, and Memos is always written empty whatever the
            // row holds.
            try
            {
                GPParameter[] parms = new GPParameter[22];


                parms[0] = new GPParameter("@InputID", dr["InputID"].ToString());
                parms[1] = new GPParameter("@OrderNo", dr["OrderNo"].ToString());
                parms[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                parms[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                parms[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                parms[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                parms[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                // BuyTime is converted to DateTime and back to text so it is written in the
                // yyyy-MM-dd HH:mm:ss form.
                parms[7] = new GPParameter("@BuyTime", Convert.ToDateTime(dr["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                parms[8] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                parms[9] = new GPParameter("@TargetID", dr["TargetID"].ToString());
                parms[10] = new GPParameter("@BuyType", dr["BuyType"].ToString());
                parms[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                parms[12] = new GPParameter("@CountFlag", dr["CountFlag"].ToString());
                parms[13] = new GPParameter("@States", "1");
                parms[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                parms[15] = new GPParameter("@TerminalID", "0");
                parms[16] = new GPParameter("@Memos", "");

                // A PlaceID that lists several places separated by commas is replaced by
                // ParamInfo.PLACE_ID, while a single value is kept. An empty PlaceID splits to one
                // empty string, which is also kept.
                string[] str = dr["PlaceID"].ToString().Split(new char[]{','});
                if (str.Length > 1)
                {
                    parms[17] = new GPParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    parms[17] = new GPParameter("@PlaceID", str[0]);
                }

                parms[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                parms[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                parms[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                parms[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());

                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), parms);
            }
            catch (Exception err)
            {
                // The error is rethrown so the transaction in SetCheckIn rolls back.
                throw err;
            }
        }
        
        private void label1_Click(object sender, EventArgs e)
        {
            // Both the user label and the arrow beside it open the picker, lined up with the user
            // panel and 20 pixels below the form's top edge. Only an OK result replaces the shown
            // name and the Tag that SetCheckIn writes as UserID.
            if (cmbUser != null)
            {
                cmbUser.Location = new Point(Location.X + panel1.Location.X + 3, Location.Y + 20);
                if (cmbUser.ShowDialog() == DialogResult.OK)
                {
                    lbUser.Text = cmbUser.SelectText;
                    lbUser.Tag = cmbUser.SelectValue;
                }
            }
        }

        //文本框输入
        private void btn_Click(object sender, EventArgs e)
        {
            // Appends the pressed button's text while the target holds fewer than 4 characters.
            // Setting Text directly is not limited by MaxLength, so this cap of 4 applies even to
            // txtMan, whose MaxLength is 3.
            if (txt == null) { MessageBox.Show("请选择要输入信息的文本框！"); }
            else
            {
                if (txt.Text.Length < 4) { txt.Text = txt.Text + ((Button)sender).Text; }
            }
        }

        private void txtMan_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking a box makes it the keypad target and moves the highlight off the previous
            // one; the next two handlers do the same for their boxes.
            txt.BackColor = Color.White;
            txt = txtMan;
            txt.BackColor = Color.LightYellow;
        }

        private void txtDeposit_MouseDown(object sender, MouseEventArgs e)
        {
            txt.BackColor = Color.White;
            txt = txtDeposit;
            txt.BackColor = Color.LightYellow;
        }

        private void txtGroup_MouseDown(object sender, MouseEventArgs e)
        {
            txt.BackColor = Color.White;
            txt = txtGroup;
            txt.BackColor = Color.LightYellow;
        }
        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Load only reads from the database, so closing here writes nothing.
            this.Close();
        }

        private void btnBak_Click(object sender, EventArgs e)
        {
            // Removes the last character; an empty box is left unchanged.
            if (txt == null) { MessageBox.Show("请选择要输入信息的文本框！"); }
            else if (txt.Text.Length > 0) { txt.Text = txt.Text.Substring(0, txt.Text.Length - 1); }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (txt == null) { MessageBox.Show("请选择要输入信息的文本框！"); }
            else txt.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. Every digit button shares btn_Click, and both user labels
        /// share label1_Click. txtGroup and its hint start hidden until group mode is checked, and
        /// typing is capped at 4 characters in txtGroup and 3 in txtMan. The form has no border,
        /// centers on its parent, and wires up Load and Activated at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTableID = new Label();
            this.txtTableID = new Label();
            this.txtArea = new Label();
            this.lbArea = new Label();
            this.txtBase = new Label();
            this.lbBase = new Label();
            this.txtService = new Label();
            this.lbService = new Label();
            this.chkGroup = new CheckBox();
            this.txtGroup = new TextBox();
            this.lbMan = new Label();
            this.txtMan = new NumTextBox();
            this.lbUser1 = new Label();
            this.lbRemark = new Label();
            this.txtRemark = new TextBox();
            this.lbMsg = new Label();
            this.txtDeposit = new NumTextBox();
            this.lbDeposit = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btn0 = new Button();
            this.btnClear = new Button();
            this.btnBak = new Button();
            this.btn9 = new Button();
            this.btn6 = new Button();
            this.btn3 = new Button();
            this.btn8 = new Button();
            this.btn5 = new Button();
            this.btn2 = new Button();
            this.btn7 = new Button();
            this.btn4 = new Button();
            this.btn1 = new Button();
            this.panel1 = new Panel();
            this.lbUser = new Label();
            this.lbUserJian = new Label();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTableID
            // 
            this.lbTableID.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbTableID.Location = new Point(29, 21);
            this.lbTableID.Name = "lbTableID";
            this.lbTableID.Size = new Size(113, 23);
            this.lbTableID.TabIndex = 0;
            this.lbTableID.Text = "餐台号:";
            this.lbTableID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtTableID
            // 
            this.txtTableID.AutoSize = true;
            this.txtTableID.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.txtTableID.ForeColor = Color.Teal;
            this.txtTableID.Location = new Point(148, 25);
            this.txtTableID.Name = "txtTableID";
            this.txtTableID.Size = new Size(39, 14);
            this.txtTableID.TabIndex = 1;
            this.txtTableID.Text = "1001";
            // 
            // txtArea
            // 
            this.txtArea.AutoSize = true;
            this.txtArea.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.txtArea.ForeColor = Color.Teal;
            this.txtArea.Location = new Point(398, 23);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new Size(67, 14);
            this.txtArea.TabIndex = 3;
            this.txtArea.Text = "一楼大厅";
            // 
            // lbArea
            // 
            this.lbArea.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbArea.Location = new Point(290, 19);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new Size(102, 23);
            this.lbArea.TabIndex = 2;
            this.lbArea.Text = "区域:";
            this.lbArea.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtBase
            // 
            this.txtBase.AutoSize = true;
            this.txtBase.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.txtBase.ForeColor = Color.Teal;
            this.txtBase.Location = new Point(148, 66);
            this.txtBase.Name = "txtBase";
            this.txtBase.Size = new Size(15, 14);
            this.txtBase.TabIndex = 5;
            this.txtBase.Text = "0";
            // 
            // lbBase
            // 
            this.lbBase.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbBase.Location = new Point(29, 62);
            this.lbBase.Name = "lbBase";
            this.lbBase.Size = new Size(113, 23);
            this.lbBase.TabIndex = 4;
            this.lbBase.Text = "最低消费:";
            this.lbBase.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtService
            // 
            this.txtService.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.txtService.ForeColor = Color.Teal;
            this.txtService.Location = new Point(398, 64);
            this.txtService.Name = "txtService";
            this.txtService.Size = new Size(15, 14);
            this.txtService.TabIndex = 7;
            this.txtService.Text = "0";
            // 
            // lbService
            // 
            this.lbService.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbService.Location = new Point(290, 60);
            this.lbService.Name = "lbService";
            this.lbService.Size = new Size(102, 23);
            this.lbService.TabIndex = 6;
            this.lbService.Text = "服务费:";
            this.lbService.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkGroup
            // 
            this.chkGroup.FlatStyle = FlatStyle.Flat;
            this.chkGroup.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkGroup.Location = new Point(330, 178);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new Size(82, 18);
            this.chkGroup.TabIndex = 8;
            this.chkGroup.Text = "宴席开台";
            this.chkGroup.UseVisualStyleBackColor = true;
            this.chkGroup.CheckedChanged += new EventHandler(this.chkGroup_CheckedChanged);
            // 
            // txtGroup
            // 
            this.txtGroup.BorderStyle = BorderStyle.FixedSingle;
            this.txtGroup.Font = new Font("宋体", 16F, FontStyle.Bold);
            this.txtGroup.ForeColor = Color.DarkGreen;
            this.txtGroup.Location = new Point(418, 170);
            this.txtGroup.MaxLength = 4;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new Size(100, 32);
            this.txtGroup.TabIndex = 9;
            this.txtGroup.Visible = false;
            this.txtGroup.MouseDown += new MouseEventHandler(this.txtGroup_MouseDown);
            // 
            // lbMan
            // 
            this.lbMan.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbMan.Location = new Point(29, 114);
            this.lbMan.Name = "lbMan";
            this.lbMan.Size = new Size(105, 23);
            this.lbMan.TabIndex = 11;
            this.lbMan.Text = "人数:";
            this.lbMan.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtMan
            // 
            this.txtMan.BorderStyle = BorderStyle.FixedSingle;
            this.txtMan.Font = new Font("宋体", 16F, FontStyle.Bold);
            this.txtMan.Location = new Point(140, 111);
            this.txtMan.Margin = new Padding(3, 30, 3, 3);
            this.txtMan.MaxLength = 3;
            this.txtMan.Name = "txtMan";
            this.txtMan.Size = new Size(100, 32);
            this.txtMan.TabIndex = 0;
            this.txtMan.MouseDown += new MouseEventHandler(this.txtMan_MouseDown);
            // 
            // lbUser1
            // 
            this.lbUser1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbUser1.Location = new Point(294, 112);
            this.lbUser1.Name = "lbUser1";
            this.lbUser1.Size = new Size(98, 23);
            this.lbUser1.TabIndex = 13;
            this.lbUser1.Text = "服务生:";
            this.lbUser1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbRemark
            // 
            this.lbRemark.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbRemark.Location = new Point(36, 459);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(51, 23);
            this.lbRemark.TabIndex = 17;
            this.lbRemark.Text = "备注:";
            this.lbRemark.TextAlign = ContentAlignment.MiddleRight;
            this.lbRemark.Visible = false;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new Font("宋体", 16F);
            this.txtRemark.Location = new Point(93, 454);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(32, 32);
            this.txtRemark.TabIndex = 3;
            this.txtRemark.Visible = false;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Location = new Point(524, 181);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new Size(101, 12);
            this.lbMsg.TabIndex = 18;
            this.lbMsg.Text = "菜品来自此餐台号";
            this.lbMsg.Visible = false;
            // 
            // txtDeposit
            // 
            this.txtDeposit.BorderStyle = BorderStyle.FixedSingle;
            this.txtDeposit.Font = new Font("宋体", 16F, FontStyle.Bold);
            this.txtDeposit.Location = new Point(140, 170);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.Size = new Size(100, 32);
            this.txtDeposit.TabIndex = 19;
            this.txtDeposit.Text = "0";
            this.txtDeposit.MouseDown += new MouseEventHandler(this.txtDeposit_MouseDown);
            // 
            // lbDeposit
            // 
            this.lbDeposit.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbDeposit.Location = new Point(29, 175);
            this.lbDeposit.Name = "lbDeposit";
            this.lbDeposit.Size = new Size(105, 23);
            this.lbDeposit.TabIndex = 20;
            this.lbDeposit.Text = "现金押金:";
            this.lbDeposit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(192, 255, 192);
            this.btnOK.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = SystemColors.Highlight;
            this.btnOK.Location = new Point(504, 330);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(89, 156);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "开 台";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(192, 255, 192);
            this.btnCancel.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.Highlight;
            this.btnCancel.Location = new Point(504, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(89, 75);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btn0
            // 
            this.btn0.BackColor = Color.FromArgb(192, 255, 192);
            this.btn0.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn0.FlatStyle = FlatStyle.Flat;
            this.btn0.ForeColor = SystemColors.Highlight;
            this.btn0.Location = new Point(418, 411);
            this.btn0.Name = "btn0";
            this.btn0.Size = new Size(80, 75);
            this.btn0.TabIndex = 53;
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = false;
            this.btn0.Click += new EventHandler(this.btn_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(192, 255, 192);
            this.btnClear.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.ForeColor = SystemColors.Highlight;
            this.btnClear.Location = new Point(418, 330);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(80, 75);
            this.btnClear.TabIndex = 52;
            this.btnClear.Text = "清 除";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnBak
            // 
            this.btnBak.BackColor = Color.FromArgb(192, 255, 192);
            this.btnBak.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btnBak.FlatStyle = FlatStyle.Flat;
            this.btnBak.Font = new Font("宋体", 12F);
            this.btnBak.ForeColor = SystemColors.Highlight;
            this.btnBak.Location = new Point(418, 249);
            this.btnBak.Name = "btnBak";
            this.btnBak.Size = new Size(80, 75);
            this.btnBak.TabIndex = 51;
            this.btnBak.Text = "<—";
            this.btnBak.UseVisualStyleBackColor = false;
            this.btnBak.Click += new EventHandler(this.btnBak_Click);
            // 
            // btn9
            // 
            this.btn9.BackColor = Color.FromArgb(192, 255, 192);
            this.btn9.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn9.FlatStyle = FlatStyle.Flat;
            this.btn9.ForeColor = SystemColors.Highlight;
            this.btn9.Location = new Point(332, 411);
            this.btn9.Name = "btn9";
            this.btn9.Size = new Size(80, 75);
            this.btn9.TabIndex = 50;
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.Click += new EventHandler(this.btn_Click);
            // 
            // btn6
            // 
            this.btn6.BackColor = Color.FromArgb(192, 255, 192);
            this.btn6.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn6.FlatStyle = FlatStyle.Flat;
            this.btn6.ForeColor = SystemColors.Highlight;
            this.btn6.Location = new Point(332, 330);
            this.btn6.Name = "btn6";
            this.btn6.Size = new Size(80, 75);
            this.btn6.TabIndex = 49;
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.Click += new EventHandler(this.btn_Click);
            // 
            // btn3
            // 
            this.btn3.BackColor = Color.FromArgb(192, 255, 192);
            this.btn3.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn3.FlatStyle = FlatStyle.Flat;
            this.btn3.ForeColor = SystemColors.Highlight;
            this.btn3.Location = new Point(332, 249);
            this.btn3.Name = "btn3";
            this.btn3.Size = new Size(80, 75);
            this.btn3.TabIndex = 48;
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.Click += new EventHandler(this.btn_Click);
            // 
            // btn8
            // 
            this.btn8.BackColor = Color.FromArgb(192, 255, 192);
            this.btn8.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn8.FlatStyle = FlatStyle.Flat;
            this.btn8.ForeColor = SystemColors.Highlight;
            this.btn8.Location = new Point(246, 411);
            this.btn8.Name = "btn8";
            this.btn8.Size = new Size(80, 75);
            this.btn8.TabIndex = 47;
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.Click += new EventHandler(this.btn_Click);
            // 
            // btn5
            // 
            this.btn5.BackColor = Color.FromArgb(192, 255, 192);
            this.btn5.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn5.FlatStyle = FlatStyle.Flat;
            this.btn5.ForeColor = SystemColors.Highlight;
            this.btn5.Location = new Point(246, 330);
            this.btn5.Name = "btn5";
            this.btn5.Size = new Size(80, 75);
            this.btn5.TabIndex = 46;
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new EventHandler(this.btn_Click);
            // 
            // btn2
            // 
            this.btn2.BackColor = Color.FromArgb(192, 255, 192);
            this.btn2.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn2.FlatStyle = FlatStyle.Flat;
            this.btn2.ForeColor = SystemColors.Highlight;
            this.btn2.Location = new Point(246, 249);
            this.btn2.Name = "btn2";
            this.btn2.Size = new Size(80, 75);
            this.btn2.TabIndex = 45;
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.Click += new EventHandler(this.btn_Click);
            // 
            // btn7
            // 
            this.btn7.BackColor = Color.FromArgb(192, 255, 192);
            this.btn7.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn7.FlatStyle = FlatStyle.Flat;
            this.btn7.ForeColor = SystemColors.Highlight;
            this.btn7.Location = new Point(160, 411);
            this.btn7.Name = "btn7";
            this.btn7.Size = new Size(80, 75);
            this.btn7.TabIndex = 44;
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new EventHandler(this.btn_Click);
            // 
            // btn4
            // 
            this.btn4.BackColor = Color.FromArgb(192, 255, 192);
            this.btn4.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn4.FlatStyle = FlatStyle.Flat;
            this.btn4.ForeColor = SystemColors.Highlight;
            this.btn4.Location = new Point(160, 330);
            this.btn4.Name = "btn4";
            this.btn4.Size = new Size(80, 75);
            this.btn4.TabIndex = 43;
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new EventHandler(this.btn_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = Color.FromArgb(192, 255, 192);
            this.btn1.FlatAppearance.BorderColor = Color.LightSteelBlue;
            this.btn1.FlatStyle = FlatStyle.Flat;
            this.btn1.ForeColor = SystemColors.Highlight;
            this.btn1.Location = new Point(160, 249);
            this.btn1.Name = "btn1";
            this.btn1.Size = new Size(80, 75);
            this.btn1.TabIndex = 42;
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new EventHandler(this.btn_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbUser);
            this.panel1.Controls.Add(this.lbUserJian);
            this.panel1.Location = new Point(398, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(165, 39);
            this.panel1.TabIndex = 56;
            // 
            // lbUser
            // 
            this.lbUser.BackColor = Color.White;
            this.lbUser.Dock = DockStyle.Fill;
            this.lbUser.Location = new Point(0, 0);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new Size(137, 37);
            this.lbUser.TabIndex = 2;
            this.lbUser.Text = "label2";
            this.lbUser.TextAlign = ContentAlignment.MiddleLeft;
            this.lbUser.Click += new EventHandler(this.label1_Click);
            // 
            // lbUserJian
            // 
            this.lbUserJian.BackColor = Color.White;
            this.lbUserJian.Dock = DockStyle.Right;
            this.lbUserJian.Font = new Font("宋体", 16F);
            this.lbUserJian.ForeColor = SystemColors.ControlDarkDark;
            this.lbUserJian.Location = new Point(137, 0);
            this.lbUserJian.Name = "lbUserJian";
            this.lbUserJian.Size = new Size(26, 37);
            this.lbUserJian.TabIndex = 1;
            this.lbUserJian.Text = "▼";
            this.lbUserJian.TextAlign = ContentAlignment.MiddleCenter;
            this.lbUserJian.Click += new EventHandler(this.label1_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btn3);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.lbTableID);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.txtTableID);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.lbArea);
            this.panel2.Controls.Add(this.btn0);
            this.panel2.Controls.Add(this.txtArea);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.lbBase);
            this.panel2.Controls.Add(this.btnBak);
            this.panel2.Controls.Add(this.txtBase);
            this.panel2.Controls.Add(this.btn9);
            this.panel2.Controls.Add(this.lbService);
            this.panel2.Controls.Add(this.btn6);
            this.panel2.Controls.Add(this.txtService);
            this.panel2.Controls.Add(this.chkGroup);
            this.panel2.Controls.Add(this.btn8);
            this.panel2.Controls.Add(this.txtGroup);
            this.panel2.Controls.Add(this.btn5);
            this.panel2.Controls.Add(this.lbMan);
            this.panel2.Controls.Add(this.btn2);
            this.panel2.Controls.Add(this.txtMan);
            this.panel2.Controls.Add(this.btn7);
            this.panel2.Controls.Add(this.lbUser1);
            this.panel2.Controls.Add(this.btn4);
            this.panel2.Controls.Add(this.lbRemark);
            this.panel2.Controls.Add(this.btn1);
            this.panel2.Controls.Add(this.txtRemark);
            this.panel2.Controls.Add(this.txtDeposit);
            this.panel2.Controls.Add(this.lbMsg);
            this.panel2.Controls.Add(this.lbDeposit);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(675, 523);
            this.panel2.TabIndex = 57;
            // 
            // CheckInST
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(675, 523);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CheckInST";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "顾客开单";
            this.Load += new EventHandler(this.CheckInST_Load);
            this.Activated += new EventHandler(this.CheckInST_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
