/*
 * Lists settled bills for a date range and lets an operator reprint a receipt or reverse a
 * settlement. ConsumListS_Load, btnFind_Click and label_Click each call GetConsumMain to bind
 * matching TBCheckIn rows to gvManifest, then GetConsumList to bind the items of the current row
 * to gvConsum. gvManifest_SelectionChanged decides whether btnback can be used and reloads
 * gvConsum. btnback_Click moves items from TBEndConsumList back into the open consumption list,
 * undoes member, credit and bonus records, and marks the bill unsettled. btnPrint_Click reprints
 * receipts from gvConsum and TBCheckIn. Every SQL statement is built in the shared strCom field,
 * so each step must finish with it before the next one overwrites it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
namespace TortaVo.OBRILIO
{
    public partial class ConsumListS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Only builds the controls. Data is first loaded in ConsumListS_Load, after the type combo
        /// has an index, because GetConsumMain reads cmbType.SelectedIndex.
        /// </summary>
        public ConsumListS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the idle image that btnFind_MouseMove replaced with the highlighted one, so the
        /// two handlers together give a hover effect.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnQuery0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnQuery1;
        }

        /// <summary>
        /// Whenever btnFind gains focus, focus moves on to txtInputID, so the bill or table text
        /// box stays the place where typing goes.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtInputID.Focus();
        }

        /// <summary>
        /// Clears all seven shortcut labels to white before shading the one under the pointer. Only
        /// one label is highlighted at a time, matching the grey that lbToDay starts with in the
        /// designer.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Dispatches on the label's Name. Each branch sets both pickers and requeries gvManifest.
        /// Afterwards the panel is always hidden, and GetConsumList reloads items for whatever row
        /// is current after the rebinding.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            if (lab.Name == "lbToDay")
            {
                // Formatting to yyyy-MM-dd and parsing back drops the time of day, so each picker
                // holds midnight of the chosen day.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lab.Name == "lbYesterday")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lab.Name == "lbQianDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lab.Name == "lbWeek1")
            {
                // The range runs from seven days ago to today. The query compares dates
                // inclusively at both ends, so eight calendar days are covered.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lab.Name == "lbMonth1")
            {
                // AddMonths clamps to the end of a shorter month. On the 31st, when the previous
                // month has 30 days, the start becomes the 30th of that month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lab.Name == "lbMonth2")
            {
                // The yyyy-MM-01 format string forces the day to 1, so the range runs from the
                // first of the current month to today.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lab.Name == "lbMonth3")
            {
                // Previous month: the start is the first of last month, and the end is the first
                // of this month minus one day. Run on the 15th, this gives the 1st through the
                // last day of the previous month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1));
                GetConsumMain();
            }
            pnlDate.Visible = false;
            GetConsumList();
        }

        /// <summary>
        /// Builds and runs the query for gvManifest from the bill text, the date range and the type
        /// combo. Errors are passed on to the caller, whose own handler, if it has one, reports
        /// them.
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                // For any user other than "0000", the start date is pulled forward to the end time
                // of the newest shift record for this counter, so earlier shifts drop out of the
                // list.
                if (TortaVo.Common.Function.ParamInfo.USER_ID != "0000")
                {
                    // This early fallback is kept when no TBEndWork row exists, so the clamp below
                    // then leaves strDate unchanged.
                    string vWorkTime = "2000-01-01 01:01:01";
                    // Ordering by StrTime descending with limit 0,1 takes the newest shift row;
                    // its EndTime is then used.
                    strCom = "SELECT EndTime FROM TBEndWork WHERE CounterID=" + TortaVo.Common.Function.ParamInfo.COUNTER_ID + " ORDER BY StrTime DESC limit 0,1";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        vWorkTime = Convert.ToDateTime(dt.Rows[0]["EndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // strDate is moved visibly in the picker. The query below compares only the
                    // first ten characters of EndTime with strDate in yyyy-MM-dd form, so the
                    // clamp shifts the start day, but its time of day does not narrow results
                    // within that day.
                    if (strDate.Value < Convert.ToDateTime(vWorkTime))
                    {
                        strDate.Value = Convert.ToDateTime(vWorkTime);
                    }
                }   

                // Single quotes are doubled so a quote typed into txtInputID stays inside the LIKE
                // string literal instead of ending it.
                string inputText = txtInputID.Text.Replace("'", "''");
                // IsSettle=1 keeps settled bills only. The text is matched as a substring of
                // either InputID or TableID, so an empty box matches everything. The CASE
                // expressions turn the numeric CheckInFlag and SettleType into display text, while
                // the raw values come back as CheckInFlag1 and SettleType for the hidden grid
                // columns that other handlers test.
                strCom = "SELECT InputID,tableID,(select TableName0  from tbtableList where tableID=TBCheckIn.tableID) TableName,StrTime,ConsumPrice,case CheckInFlag when 0 then '正常开台' when 1 then '预定开台' when 2 then '电话外卖' when 3 then '快餐开台' when 4 then '美食网外卖' when 5 then '美团外卖' when 6 then '百度外卖' when 7 then '饿了么外卖' else '其它' end CheckInFlag,CASE SettleType WHEN 0 THEN '正常结账' WHEN 1 THEN '抹零结账' WHEN 2 THEN '免单结账' WHEN 3 THEN '退单结账' WHEN 4 THEN '正常结账' WHEN 5 THEN '外卖平台结账' WHEN 6 THEN '微信支付宝结账' END SettleType1,EndTime,Memos ,GroupID,SettleType,CompanyID,CheckInFlag CheckInFlag1 FROM TBCheckIn WHERE IsSettle=1 AND (InputID LIKE '%" + inputText + "%' OR TableID LIKE '%" + inputText + "%') AND substr(EndTime,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND substr(EndTime,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "' ";
                // The combo index maps to CheckInFlag: 1 gives 0, 2 gives 1, 3 gives 2, 4 gives 3,
                // and 5 covers 4 through 8. Index 0 adds no filter.
                if (cmbType.SelectedIndex == 1)
                {
                    strCom += " AND CheckInFlag=0 ";
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    strCom += " AND CheckInFlag=1 ";
                }
                else if (cmbType.SelectedIndex == 3)
                {
                    strCom += " AND CheckInFlag=2 ";
                }
                else if (cmbType.SelectedIndex == 4)
                {
                    strCom += " AND CheckInFlag=3 ";
                }
                else if (cmbType.SelectedIndex == 5)
                {
                    strCom += " AND (CheckInFlag=4 or CheckInFlag=5 or CheckInFlag=6 or CheckInFlag=7 or CheckInFlag=8)";
                }
                // Keeps only rows whose InputID equals their own InputIDP. Rows that share that
                // InputIDP are listed once, through this row, and are reached later through
                // "InputIDP=" lookups in GetConsumList and btnback_Click.
                strCom += " AND InputID=InputIDP ";
                // Newest settlements come first, so after rebinding, the top row is the latest
                // bill.
                strCom += " ORDER BY EndTime DESC";
                this.gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills gvConsum with the items of gvManifest's current row, read from TBEndConsumList. A
        /// plain bill pulls items from every TBCheckIn row under its InputIDP. A grouped bill pulls
        /// items from every bill that shares its GroupID. Errors are shown in a message box rather
        /// than passed on.
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // With no bills, the item grid is cleared and the method returns before
                // CurrentRow, which is then null, is read.
                if (gvManifest.Rows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }
                // A DBNull GroupID also converts to an empty string, so a missing group and a
                // blank group take the same branch.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                {
                    // Price is ZPrice*Counts*CountFlag, so ZPrice 12.5 with Counts 2 and CountFlag
                    // 1 gives 25, and a CountFlag of 0 gives 0. LANGUAGE_FLAG is appended to the
                    // ItemText, UnitName, ClassName and UserName column names, so which column is
                    // read depends on its value. BuyFlagName looks up only the first character of
                    // BuyFlag.
                    this.strCom = "SELECT  MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser,BuyFlag,CountFlag,MenuID,InputID  FROM TBEndConsumList WHERE InputID in (select InputID from TBCheckIn where InputIDP='" + this.gvManifest.CurrentRow.Cells["InputID"].Value.ToString() + "') ORDER BY OrderNo";
                }
                else
                {
                    // Gets every bill in the group. The current row itself carries this GroupID,
                    // so the result normally holds at least its own InputID.
                    strCom = "SELECT InputID FROM TBCheckIn WHERE GroupID='" + this.gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() + "'";
                     DataTable dttemp = SqlHelper.ExecuteTables(strCom);

                    this.strCom = "SELECT  MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser,BuyFlag,CountFlag,MenuID,InputID  FROM TBEndConsumList WHERE ";
                    // Builds an OR chain, one InputID test per bill, each followed by " OR ".
                    for (int i = 0; i < dttemp.Rows.Count; i++)
                    {
                        strCom = strCom + "InputID='" + dttemp.Rows[i]["InputID"].ToString() + "' OR ";
                    }
                    // Cutting three characters removes the final "OR" plus one space. Bills A and
                    // B give "InputID='A' OR InputID='B' " before ORDER BY is added.
                    strCom = strCom .Substring(0, strCom.Length - 3);
                    strCom += " ORDER BY OrderNo";
                }
                // Binds the list to gvConsum. btnPrint_Click later copies gvConsum cells by
                // position, so the column order of this select must match the designer's column
                // order.
                gvConsum.DataSource = SqlHelper.ExecuteTables(strCom); 
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the quick-range panel above the other controls. label_Click hides it again after a
        /// choice.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the combo to "all" before the first query, so GetConsumMain adds no type filter.
        /// Bills are loaded before items because GetConsumList reads gvManifest.CurrentRow.
        /// </summary>
        private void ConsumListS_Load(object sender, EventArgs e)
        {
            try
            {
                cmbType.SelectedIndex = 0;
                GetConsumMain();
                GetConsumList();
                // When ISUSETOUCH is "2" or "3", the table, open-type and start-time columns, the
                // reverse button and the type filter are hidden. The filter stays at index 0, so
                // no CheckInFlag restriction applies in those modes.
                if (ParamInfo.ISUSETOUCH == "2" || ParamInfo.ISUSETOUCH == "3")
                {
                    gvManifest.Columns["TableName"].Visible = false;
                    gvManifest.Columns["CheckInFlag"].Visible = false;
                    gvManifest.Columns["StrTime"].Visible = false;
                    btnback.Visible = false;
                    label1.Visible = false;
                    cmbType.Visible = false;
                    lbInputID.Text = "帐单号";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requeries with the current text, type and dates, bills first and then items, since the
        /// item query depends on the current bill row.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            GetConsumMain();
            GetConsumList();
        }

        /// <summary>
        /// Decides whether btnback is enabled for the newly selected bill, then reloads its items.
        /// Only raw open types 0 and 1, on a table other than "0000", whose TableState is "1",
        /// qualify. For users other than "0000", the bill must also have ended no earlier than the
        /// last shift close.
        /// </summary>
        private void gvManifest_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null) return;
                // Starts enabled. Every failing check below turns it off, and a passing one leaves
                // or sets it on.
                btnback.Enabled = true;
                // CheckInFlag1 holds the raw code. Per the query's mapping, anything above 1 is
                // phone takeaway, fast food or a platform order, and these are never reversed
                // here.
                if (Convert.ToInt32(gvManifest.CurrentRow.Cells["CheckInFlag1"].Value) > 1 || gvManifest.CurrentRow.Cells["TableID"].Value.ToString() == "0000")
                {
                    btnback.Enabled = false;
                }
                else
                {
                    strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + gvManifest.CurrentRow.Cells["TableID"].Value.ToString() + "'";
                    object tableState = SqlHelper.ExecuteScalar(strCom);
                    // Both null and DBNull count as an unknown table state, which keeps the button
                    // disabled.
                    if (tableState is DBNull || tableState == null)
                    {
                        btnback.Enabled = false;
                    }
                    else
                    {
                        // Only state "1" allows a reversal. btnback_Click later sets the table to
                        // state 2.
                        if (tableState.ToString().Trim() == "1")
                        {
                            // User "0000" skips the shift check, so for that user the button stays
                            // enabled from the earlier assignment.
                            if (TortaVo.Common.Function.ParamInfo.USER_ID != "0000")
                            {
                                string vWorkTime = "2000-01-01 01:01:01";
                                strCom = "SELECT EndTime,MoneyD FROM TBEndWork WHERE CounterID=" + TortaVo.Common.Function.ParamInfo.COUNTER_ID + " ORDER BY StrTime DESC limit 0,1";
                                DataTable dt = SqlHelper.ExecuteTables(strCom);
                                if (dt.Rows.Count > 0)
                                {
                                    vWorkTime = Convert.ToDateTime(dt.Rows[0]["EndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                }

                                // Compares full date and time, unlike the date-only filter in
                                // GetConsumMain. If the last shift closed at 18:30, a bill settled
                                // at 18:00 that day is locked, and one settled at 19:00 is not.
                                if (Convert.ToDateTime(gvManifest.CurrentRow.Cells["EndTime"].Value.ToString()) < Convert.ToDateTime(vWorkTime))
                                {
                                    btnback.Enabled = false;
                                }
                                else
                                {
                                    btnback.Enabled = true;
                                }
                            }   
                        }
                        else
                        {
                            btnback.Enabled = false;
                        }

                    }
                }
                // Items are reloaded for the new row whether or not the button ended up enabled.
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverses the selected settlement. Items are copied from TBEndConsumList back through
        /// GetInsertTBConsumList, stock is returned for SettleType 3, and the ended items are
        /// deleted. Member points and balance, card and credit records and waiter bonuses are
        /// undone, the bill is marked unsettled, and its table gets state 2. A plain bill and a
        /// grouped bill follow separate branches with different rules.
        /// </summary>
        private void btnback_Click(object sender, EventArgs e)
        {
            // LOGIN_GUBUM 0 or 2 stops here. The message says the feature needs network
            // certification.
            if (TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 0 || TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                return;
            }
            try
            {
                if (gvManifest.CurrentRow == null) return;
                // Plain bill: dt holds every TBCheckIn row under this InputIDP, which means the
                // bill itself plus the rows listed through it.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                {
                    //返结账处理
                    //付款处理
                    strCom = "SELECT * FROM TBCheckIn WHERE InputIDP='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    // No rows means nothing is written; the operator gets a message and the method
                    // returns.
                    if (dt.Rows.Count == 0)
                    {
                        ShowMsg("开单信息有误！");
                        return;
                    }
                    string strCom1 = "";
                    // The DELETE is only prepared here. It runs after the loop, so the ended items
                    // are copied back before they are removed.
                    strCom = "SELECT InputID,MenuName,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM ViewMenuList WHERE MenuID=TBEndConsumList.MenuID) IsStock  FROM TBEndConsumList WHERE InputID in (select InputID from TBCheckIn WHERE InputIDP='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "')";
                    strCom1 = "DELETE FROM TBEndConsumList WHERE InputID in (select InputID from TBCheckIn WHERE InputIDP='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "')";
                    
                    DataTable dtTemp = SqlHelper.ExecuteTables(strCom);

                    // Every item of the whole family is re-inserted under the selected bill's
                    // InputID, renumbered 1..n in the order returned. A parent with two items and
                    // a child with one end up as three rows under the parent, with OrderNo 1, 2
                    // and 3.
                    for (int j = 0; j < dtTemp.Rows.Count; j++)
                    {
                        TortaVo.Common.Function.GPParameter[] paraConsum = new GPParameter[22];
                        paraConsum[0] = new GPParameter("@InputID", gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim());
                        paraConsum[1] = new GPParameter("@OrderNo", j + 1);
                        paraConsum[2] = new GPParameter("@MenuID", dtTemp.Rows[j]["MenuID"].ToString());                        
                        paraConsum[3] = new GPParameter("@SPrice", dtTemp.Rows[j]["SPrice"].ToString());                        
                        paraConsum[4] = new GPParameter("@CPrice", dtTemp.Rows[j]["CPrice"].ToString());                        
                        paraConsum[5] = new GPParameter("@MPrice", dtTemp.Rows[j]["MPrice"].ToString());                        
                        paraConsum[6] = new GPParameter("@Rate", dtTemp.Rows[j]["Rate"].ToString());                        
                        // BuyTime is rewritten as a yyyy-MM-dd HH:mm:ss string before insertion.
                        paraConsum[7] = new GPParameter("@BuyTime", Convert.ToDateTime(dtTemp.Rows[j]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));                        
                        paraConsum[8] = new GPParameter("@BuyFlag", dtTemp.Rows[j]["BuyFlag"].ToString());                        
                        paraConsum[9] = new GPParameter("@TargetID", dtTemp.Rows[j]["TargetID"].ToString());                        
                        paraConsum[10] = new GPParameter("@BuyType", dtTemp.Rows[j]["BuyType"].ToString());                        
                        paraConsum[11] = new GPParameter("@Counts", dtTemp.Rows[j]["Counts"].ToString());                        
                        paraConsum[12] = new GPParameter("@CountFlag", dtTemp.Rows[j]["CountFlag"].ToString());
                        // Every restored item is inserted with States "1".
                        paraConsum[13] = new GPParameter("@States", "1");                        
                        paraConsum[14] = new GPParameter("@InUser", dtTemp.Rows[j]["InUser"].ToString());                        
                        paraConsum[15] = new GPParameter("@TerminalID", dtTemp.Rows[j]["TerminalID"].ToString());                        
                        paraConsum[16] = new GPParameter("@Memos", dtTemp.Rows[j]["Memos"].ToString());                        
                        paraConsum[17] = new GPParameter("@PlaceID", dtTemp.Rows[j]["PlaceID"].ToString());                        
                        paraConsum[18] = new GPParameter("@MenuType", dtTemp.Rows[j]["MenuType"].ToString());                        
                        paraConsum[19] = new GPParameter("@UnitID", dtTemp.Rows[j]["UnitID"].ToString());                        
                        paraConsum[20] = new GPParameter("@ClassID", dtTemp.Rows[j]["ClassID"].ToString());
                        paraConsum[21] = new GPParameter("@MenuName", dtTemp.Rows[j]["MenuName"].ToString());
                        SqlHelper.ExecuteNonQuery(GetInsertTBConsumList(), paraConsum);
                        //弹出套餐菜，特别注意还原与处理的套餐
                        if (gvManifest.CurrentRow.Cells["SettleType"].Value.ToString() == "3")
                        {
                            // Stock moves only when the bill's raw SettleType is "3", shown as a
                            // refund settlement. A combo item, MenuType "1", returns stock for
                            // each component; any other item returns its own count.
                            if (dtTemp.Rows[j]["MenuType"].ToString() == "1")
                            {
                                // Each component's quantity is Nums times the item's Counts, so a
                                // component with Nums 2 in a combo ordered 3 times returns 6. The
                                // last SetStockInfo argument is 1 or 0 according to the
                                // component's IsStock.
                                strCom = "SELECT SubMenuID,Nums,(SELECT IsStock FROM ViewMenuList WHERE MenuID=SubMenuID) IsStock FROM TBMenuCompose WHERE MenuID='"
                                    + dtTemp.Rows[j]["MenuID"].ToString() + "'";
                                DataTable dtTemp2 = SqlHelper.ExecuteTables(strCom);
                                for (int i = 0; i < dtTemp2.Rows.Count; i++)
                                {
                                    if (dtTemp2.Rows[i]["IsStock"].ToString() == "1")
                                    {
                                        SetStockInfo(dtTemp2.Rows[i]["SubMenuID"].ToString(), Convert.ToDecimal(dtTemp2.Rows[i]["Nums"].ToString()) * 
                                            Convert.ToDecimal(dtTemp.Rows[j]["Counts"].ToString()), 1, 1);
                                    }
                                    else
                                    {
                                        SetStockInfo(dtTemp2.Rows[i]["SubMenuID"].ToString(), Convert.ToDecimal(dtTemp2.Rows[i]["Nums"].ToString()) *
                                            Convert.ToDecimal(dtTemp.Rows[j]["Counts"].ToString()), 1, 0);
                                    }
                                }
                            }
                            else
                            {
                                // The same rule applied to a single item: the quantity is Counts,
                                // and the last argument follows its own IsStock.
                                if (dtTemp.Rows[j]["IsStock"].ToString() == "1")
                                {
                                    SetStockInfo(dtTemp.Rows[j]["MenuID"].ToString(), Convert.ToDecimal(dtTemp.Rows[j]["Counts"].ToString()), 1, 1);
                                }
                                else
                                {
                                    SetStockInfo(dtTemp.Rows[j]["MenuID"].ToString(), Convert.ToDecimal(dtTemp.Rows[j]["Counts"].ToString()), 1, 0);
                                }
                            }
                        }
                    }

                    // Sums ConsumPrice over the family and becomes the table's Amount; a parent of
                    // 80 and a child of 40 give 120.
                    decimal proConsume = 0;
                    //还原其它可能未取消
                    SqlHelper.ExecuteNonQuery(strCom1);
                    // Undoes each family bill's side records in turn. For every bill the steps
                    // are: bonus, points, card balance, card records, server report, credit, and
                    // finally removal of child rows.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // These hold the point and balance changes for this bill, which are sent
                        // through gf.delServerMemberConsum.
                        decimal isPointUse = 0, isHyReceivedCard = 0;
                        //还原服务员绩效
                        strCom = "DELETE FROM TBWaiterBonus WHERE InputID='" + dt.Rows[i]["InputID"].ToString().Trim() + "'";
                        // Removes the waiter bonus rows recorded for this bill.
                        SqlHelper.ExecuteNonQuery(strCom);
                        //退还会员积分                    
                        if (dt.Rows[i]["PointNum"].ToString().Trim() != "0")
                        {
                            // Points earned are taken back, and the change is recorded as
                            // negative: PointNum 15 gives Point-15 and isPointUse -15.
                            strCom = "UPDATE TBMenberInfo SET Point=Point-" + dt.Rows[i]["PointNum"].ToString().Trim() + ",States='U' WHERE MenberID='" +  dt.Rows[i]["MenberID"].ToString().Trim() + "'";
                            SqlHelper.ExecuteNonQuery(strCom);
                            isPointUse = Convert.ToDecimal(dt.Rows[i]["PointNum"].ToString().Trim()) * -1;
                        }
                        //退还会员余额
                        string isHuiyuanPay = "5";
                        // A card payment is returned according to the Flag in TBCardBusiness. Flag
                        // "3" adds ReceivedCard back to Amount. Flag "5" adds it back to Point and
                        // to isPointUse, so PointNum 15 with ReceivedCard 30 nets isPointUse to
                        // 15.
                        if (dt.Rows[i]["ReceivedCard"].ToString().Trim() != "0")
                        {
                            isHuiyuanPay = SqlHelper.ExecuteScalar("select Flag from TBCardBusiness where  InputID='" + dt.Rows[i]["InputID"].ToString().Trim() + "'").ToString();
                            if (isHuiyuanPay.ToString() == "3")//充值卡
                            {
                                strCom = "UPDATE TBMenberInfo SET Amount=Amount+" + dt.Rows[i]["ReceivedCard"].ToString().Trim() + ",States='U' WHERE MenberID='" + dt.Rows[i]["MenberID"].ToString().Trim() + "'";
                                isHyReceivedCard = Convert.ToDecimal(dt.Rows[i]["ReceivedCard"].ToString().Trim());
                            }
                            else if (isHuiyuanPay.ToString() == "5")
                            {
                                strCom = "UPDATE TBMenberInfo SET Point=Point+" + dt.Rows[i]["ReceivedCard"].ToString().Trim() + ",States='U' WHERE MenberID='" + dt.Rows[i]["MenberID"].ToString().Trim() + "'";
                                isPointUse += Convert.ToDecimal(dt.Rows[i]["ReceivedCard"].ToString().Trim());
                            }
                            SqlHelper.ExecuteNonQuery(strCom);  
                           
                            
                        }
                        //删除会员卡交易记录
                        strCom = "DELETE FROM TBCardBusiness WHERE InputID='" + dt.Rows[i]["InputID"].ToString().Trim() + "' AND (Flag=3 or Flag = 5)";
                        // Card records with Flag 3 or 5 for this bill are removed after the
                        // balances are returned.
                        SqlHelper.ExecuteNonQuery(strCom);
                        // Only a nonzero change is reported. The fields are joined with ≌: VPN_ID,
                        // the member's cardid, the point change, the balance change, the InputID
                        // and the Flag.
                        if (isPointUse != 0 || isHyReceivedCard != 0)
                        {
                            gf.delServerMemberConsum(TortaVo.Common.Function.ParamInfo.VPN_ID + "≌"
                                + SqlHelper.ExecuteScalar("select cardid from TBMenberInfo where menberid='" +  dt.Rows[i]["MenberID"].ToString().Trim() + "'")
                                + "≌" + isPointUse.ToString() + "≌" + isHyReceivedCard.ToString() + "≌" + dt.Rows[i]["InputID"].ToString().Trim() + "≌" + isHuiyuanPay.ToString());
                        }
                        //退还挂账金额
                        if (dt.Rows[i]["ReceivedCredit"].ToString().Trim() != "0")
                        {
                            // Credit is reversed by subtracting the amounts recorded in
                            // TBCreditList for this bill and company from TBCreditCompany, then
                            // deleting those list rows.
                            strCom = "SELECT Amount,CreditAmount FROM TBCreditList WHERE InputID='" + dt.Rows[i]["InputID"].ToString().Trim() + "' AND CompanyID='" + dt.Rows[i]["CompanyID"].ToString().Trim() + "'";

                            DataTable dt4 = SqlHelper.ExecuteTables(strCom);
                            if (dt4.Rows.Count > 0)
                            {
                                strCom = "UPDATE TBCreditCompany SET Amount=Amount-" + dt4.Rows[0]["Amount"].ToString() + ",CreditAmount=CreditAmount-" + dt4.Rows[0]["CreditAmount"].ToString()
                                    + " WHERE CompanyID='" + dt.Rows[i]["CompanyID"].ToString().Trim() + "'";
                                SqlHelper.ExecuteNonQuery(strCom);
                                strCom = "DELETE FROM TBCreditList WHERE InputID='" + dt.Rows[i]["InputID"].ToString().Trim() + "' AND CompanyID='"
                                    + dt.Rows[i]["CompanyID"].ToString().Trim() + "'";
                                SqlHelper.ExecuteNonQuery(strCom);
                            }
                        }                   
                        proConsume += Convert.ToDecimal(dt.Rows[i]["ConsumPrice"].ToString().Trim());

                        // Rows other than the selected bill are deleted from TBCheckIn, so only
                        // the selected bill remains to be reopened and it carries all the items
                        // re-inserted above.
                        if (dt.Rows[i]["InputID"].ToString().Trim() != gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim())
                        {
                            SqlHelper.ExecuteNonQuery("delete from TBCheckIn where  InputID='" + dt.Rows[i]["InputID"].ToString().Trim() + "'");
                        }
                    }

                    // A blank FanDate or the sentinel day tested here means no earlier reversal.
                    // In that case FanDate, UpState and GuestName are set along with IsSettle 0,
                    // and an SMS may be sent. On a repeat reversal, the amounts are zeroed
                    // instead. strCom is only executed after the SMS block, which leaves it
                    // untouched.
                    if (dt.Rows[0]["FanDate"].ToString().Trim() == "" || Convert.ToDateTime(dt.Rows[0]["FanDate"]).ToString("yyyyMMdd") == "19000101")
                    {
                        strCom = "UPDATE TBCheckIn SET IsSettle=0,FanDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',UpState=0,GuestName='" + TortaVo.Common.Function.ParamInfo.USER_NAME + "' WHERE  InputID='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "'";
                        //发送短信
                        DataTable dtSetting = SqlHelper.ExecuteTables("select ManagerTel,isFanDX from TBSystemConfig");
                        // The SMS goes only when isFanDX is "1" and ManagerTel is exactly 11
                        // characters long; both are read from the first TBSystemConfig row.
                        if (dtSetting.Rows[0]["isFanDX"].ToString() == "1" && dtSetting.Rows[0]["ManagerTel"].ToString().Length == 11)
                        {                            
                            // Posts shopID, tel and the message text to the address built from the
                            // HTTPS setting and the MSW_IP app setting. A reply of "0" is reported
                            // as a failed send.
                            System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                            nvc.Add("shopID", TortaVo.Common.Function.ParamInfo.VPN_ID);
                            nvc.Add("tel", dtSetting.Rows[0]["ManagerTel"].ToString());
                            string con = "返结账信息：订单号："+gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim()+
                                ", 返结账时间："+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"【"+ConfigurationManager.AppSettings["SITE_NM"].ToString()+"】";
                            nvc.Add("con", con);
                             string tempstr = LoadingYun(nvc, TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString()  + "/Shops/Haocanyin/SendFanJiezhangSMS/0");

                             if (tempstr == "0")
                             {
                                 MessageBox.Show("短信发送失败,请及时冲值短线！");
                             }
                        }
                    }
                    else
                    {
                        strCom = "UPDATE TBCheckIn SET IsSettle=0,ConsumPrice=0,SumShould=0,ReceivedCash=0,UpState=0 WHERE  InputID='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "'";
                    }
                    // Runs whichever TBCheckIn update was chosen above.
                    SqlHelper.ExecuteNonQuery(strCom);

                    // Reopens the table as state 2, with the InputID and StrTime of dt's first row
                    // and the family total from proConsume as Amount.
                    TortaVo.Common.Function.GPParameter[] paraTable = new GPParameter[5];
                    paraTable[0] = new GPParameter("@TableID", dt.Rows[0]["TableID"].ToString());
                    paraTable[1] = new GPParameter("@TableState", 2);
                    paraTable[2] = new GPParameter("@InputID", dt.Rows[0]["InputID"].ToString());
                    paraTable[3] = new GPParameter("@Amount", proConsume.ToString());
                    paraTable[4] = new GPParameter("@CheckInTime", Convert.ToDateTime(dt.Rows[0]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                    strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime WHERE TableID=@TableID";

                    SqlHelper.ExecuteNonQuery(strCom, paraTable);
                }
                else
                {
                    //返结账处理
                    //付款处理
                    strCom = "SELECT InputID,TableID,ConsumPrice,StrTime,fanDate FROM TBCheckIn WHERE GroupID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() + "'";
                    // Grouped bill: dt1 lists every bill in the group, and inputWhere becomes an
                    // OR chain over their InputIDs, trimmed in the same way as in GetConsumList.
                    DataTable dt1 = SqlHelper.ExecuteTables(strCom);
                    string inputWhere = "";
                    for (int k = 0; k < dt1.Rows.Count; k++)
                    {
                        inputWhere = inputWhere + " InputID='" + dt1.Rows[k]["InputID"].ToString () + "' OR ";            
                    }
                    inputWhere = inputWhere.Substring(0,inputWhere.Length-3);
                    // dt is the single TBCheckIn row whose InputID equals the GroupID. The group's
                    // payment fields are read from that row only.
                    strCom = "SELECT * FROM TBCheckIn WHERE InputID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count == 0)
                    {
                        ShowMsg("开单信息有误！");
                        return;
                    }
                    string strCom1 = "";
                    //还原库存
                    strCom = "SELECT InputID,MenuName,OrderNo,MenuID,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM ViewMenuList WHERE MenuID=TBEndConsumList.MenuID) IsStock  FROM TBEndConsumList WHERE " + inputWhere;
                    strCom1 = "DELETE FROM TBEndConsumList WHERE " +  inputWhere;

                    DataTable dtp = SqlHelper.ExecuteTables(strCom);

                    // Unlike the plain branch, each item keeps its own InputID and OrderNo, so the
                    // items return to their original bills.
                    for (int j = 0; j < dtp.Rows.Count; j++)
                    {
                        TortaVo.Common.Function.GPParameter[] paraConsum = new GPParameter[22];
                        paraConsum[0] = new GPParameter("@InputID", dtp.Rows[j]["InputID"].ToString());
                        paraConsum[1] = new GPParameter("@OrderNo", dtp.Rows[j]["OrderNo"].ToString());
                        paraConsum[2] = new GPParameter("@MenuID", dtp.Rows[j]["MenuID"].ToString());
                        paraConsum[3] = new GPParameter("@SPrice", dtp.Rows[j]["SPrice"].ToString());
                        paraConsum[4] = new GPParameter("@CPrice", dtp.Rows[j]["CPrice"].ToString());
                        paraConsum[5] = new GPParameter("@MPrice", dtp.Rows[j]["MPrice"].ToString());
                        paraConsum[6] = new GPParameter("@Rate", dtp.Rows[j]["Rate"].ToString());
                        paraConsum[7] = new GPParameter("@BuyTime", Convert.ToDateTime(dtp.Rows[j]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        paraConsum[8] = new GPParameter("@BuyFlag", dtp.Rows[j]["BuyFlag"].ToString());
                        paraConsum[9] = new GPParameter("@TargetID", dtp.Rows[j]["TargetID"].ToString());
                        paraConsum[10] = new GPParameter("@BuyType", dtp.Rows[j]["BuyType"].ToString());
                        paraConsum[11] = new GPParameter("@Counts", dtp.Rows[j]["Counts"].ToString());
                        paraConsum[12] = new GPParameter("@CountFlag", dtp.Rows[j]["CountFlag"].ToString());
                        paraConsum[13] = new GPParameter("@States", "1");
                        paraConsum[14] = new GPParameter("@InUser", dtp.Rows[j]["InUser"].ToString());
                        paraConsum[15] = new GPParameter("@TerminalID", dtp.Rows[j]["TerminalID"].ToString());
                        paraConsum[16] = new GPParameter("@Memos", dtp.Rows[j]["Memos"].ToString());
                        paraConsum[17] = new GPParameter("@PlaceID", dtp.Rows[j]["PlaceID"].ToString());
                        paraConsum[18] = new GPParameter("@MenuType", dtp.Rows[j]["MenuType"].ToString());
                        paraConsum[19] = new GPParameter("@UnitID", dtp.Rows[j]["UnitID"].ToString());
                        paraConsum[20] = new GPParameter("@ClassID", dtp.Rows[j]["ClassID"].ToString());
                        paraConsum[21] = new GPParameter("@MenuName", dtp.Rows[j]["MenuName"].ToString());
                        SqlHelper.ExecuteNonQuery(GetInsertTBConsumList(), paraConsum);
                        //弹出套餐菜，特别注意还原与处理的套餐
                        if (gvManifest.CurrentRow.Cells["SettleType"].Value.ToString() == "3")
                        {
                            if (dtp.Rows[j]["MenuType"].ToString() == "1")
                            {
                                strCom = "SELECT SubMenuID,Nums,(SELECT IsStock FROM ViewMenuList WHERE MenuID=SubMenuID) IsStock  FROM TBMenuCompose WHERE MenuID='"
                                    + dtp.Rows[j]["MenuID"].ToString() + "'";
                                DataTable dt4 = SqlHelper.ExecuteTables(strCom);
                                for (int i = 0; i < dt4.Rows.Count; i++)
                                {
                                    if (dt4.Rows[i]["IsStock"].ToString() == "1")
                                    {
                                        SetStockInfo(dt4.Rows[i]["SubMenuID"].ToString(), Convert.ToDecimal(dt4.Rows[i]["Nums"].ToString()) *
                                            Convert.ToDecimal(dtp.Rows[j]["Counts"].ToString()), 1, 1);
                                    }
                                    else
                                    {
                                        SetStockInfo(dt4.Rows[i]["SubMenuID"].ToString(), Convert.ToDecimal(dt4.Rows[i]["Nums"].ToString()) *
                                            Convert.ToDecimal(dtp.Rows[j]["Counts"].ToString()), 1, 0);
                                    }
                                }
                            }
                            else
                            {
                                if (dtp.Rows[j]["IsStock"].ToString() == "1")
                                {
                                    SetStockInfo(dtp.Rows[j]["MenuID"].ToString(), Convert.ToDecimal(dtp.Rows[j]["Counts"].ToString()), 1, 1);
                                }
                                else
                                {
                                    SetStockInfo(dtp.Rows[j]["MenuID"].ToString(), Convert.ToDecimal(dtp.Rows[j]["Counts"].ToString()), 1, 0);
                                }
                            }
                        }
                    }
                    //还原其它可能未取消
                    SqlHelper.ExecuteNonQuery(strCom1);
                    // Waiter bonuses are removed for all bills in the group.
                    strCom = "DELETE FROM TBWaiterBonus WHERE " + inputWhere;
                    SqlHelper.ExecuteNonQuery(strCom);
                    // Points and card balance are returned from the group row alone. ReceivedCard
                    // always goes back to Amount, without the Flag lookup and without the server
                    // report used in the plain branch.
                    if (dt.Rows[0]["PointNum"].ToString().Trim() != "0")
                    {
                        strCom = "UPDATE TBMenberInfo SET Point=Point-" + dt.Rows[0]["PointNum"].ToString().Trim() + ",States='U' WHERE MenberID='" +  dt.Rows[0]["MenberID"].ToString().Trim() + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                    }
                    if (dt.Rows[0]["ReceivedCard"].ToString().Trim() != "0")
                    {
                        strCom = "UPDATE TBMenberInfo SET Amount=Amount+" + dt.Rows[0]["ReceivedCard"].ToString().Trim() + ",States='U' WHERE MenberID='" + dt.Rows[0]["MenberID"].ToString().Trim() + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                    }

                    // Here only card records with Flag 3 are removed across the group.
                    strCom = "DELETE FROM TBCardBusiness WHERE Flag=3 AND " + inputWhere;
                    SqlHelper.ExecuteNonQuery(strCom);
                    //退还挂账金额
                    if (dt.Rows[0]["ReceivedCredit"].ToString().Trim() != "0")
                    {
                        // The company comes from the grid's hidden CompanyID cell. The amounts
                        // subtracted are read from the first matching TBCreditList row.
                        strCom = "SELECT Amount,CreditAmount FROM TBCreditList WHERE CompanyID='" + gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim() + "' AND " + inputWhere;

                        DataTable dt4 = SqlHelper.ExecuteTables(strCom);
                        if (dt4.Rows.Count > 0)
                        {
                            strCom = "UPDATE TBCreditCompany SET Amount=Amount-" + dt4.Rows[0]["Amount"].ToString() + ",CreditAmount=CreditAmount-" + dt4.Rows[0]["CreditAmount"].ToString()
                                + " WHERE CompanyID='" + gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim() + "'";
                            SqlHelper.ExecuteNonQuery(strCom);
                            strCom = "DELETE FROM TBCreditList WHERE CompanyID='" + gvManifest.CurrentRow.Cells["CompanyID"].Value.ToString().Trim() + "' AND " + inputWhere;
                            SqlHelper.ExecuteNonQuery(strCom);
                        }
                    }
                    // The test is on DBNull here, which matches the plain branch's empty-string
                    // test, since DBNull converts to "". The update covers every bill in the
                    // group, and a repeat reversal zeroes no amounts.
                    if (dt.Rows[0]["FanDate"] is System.DBNull || Convert.ToDateTime(dt.Rows[0]["FanDate"]).ToString("yyyyMMdd") == "19000101")
                    {
                        strCom = "UPDATE TBCheckIn SET IsSettle=0,FanDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',UpState=0  WHERE " + inputWhere;
                        //发送短信
                        DataTable dtSetting = SqlHelper.ExecuteTables("select ManagerTel,isFanDX from TBSystemConfig");
                        if (dtSetting.Rows[0]["isFanDX"].ToString() == "1" && dtSetting.Rows[0]["ManagerTel"].ToString().Length == 11)
                        {
                            System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                            nvc.Add("shopID", TortaVo.Common.Function.ParamInfo.VPN_ID);
                            nvc.Add("tel", dtSetting.Rows[0]["ManagerTel"].ToString());
                            string con = "返结账信息：订单号：" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() +
                                ", 返结账时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "【" + ConfigurationManager.AppSettings["SITE_NM"].ToString() + "】";
                            nvc.Add("con", con);
                            string tempstr = LoadingYun(nvc, TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SendFanJiezhangSMS/0");
                            if (tempstr == "0")
                            {
                                MessageBox.Show("短信发送失败,请及时冲值短线！");
                            }
                        }
                    }
                    else
                    {
                        strCom = "UPDATE TBCheckIn SET IsSettle=0,UpState=0 WHERE " + inputWhere;
                    }
                    SqlHelper.ExecuteNonQuery(strCom);
                    // Each bill's table is reopened separately, with its own InputID, ConsumPrice
                    // and StrTime.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        TortaVo.Common.Function.GPParameter[] paraTable = new GPParameter[5];
                        paraTable[0] = new GPParameter("@TableID", dt1.Rows[i]["TableID"].ToString());
                        paraTable[1] = new GPParameter("@TableState", 2);
                        paraTable[2] = new GPParameter("@InputID", dt1.Rows[i]["InputID"].ToString());
                        paraTable[3] = new GPParameter("@Amount", dt1.Rows[i]["ConsumPrice"].ToString());
                        paraTable[4] = new GPParameter("@CheckInTime", Convert.ToDateTime(dt1.Rows[i]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                        strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime WHERE TableID=@TableID";

                        SqlHelper.ExecuteNonQuery(strCom, paraTable);
                    }
                }
                // Reversed bills now have IsSettle 0, so the requery drops them from gvManifest.
                GetConsumMain();
                GetConsumList();
                ShowMsg("返结帐成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reprints the selected bill's receipt. It picks the print routine from the displayed
        /// open-type text in the CheckInFlag column, not from the raw code, and uses gvConsum for
        /// the item lines. It is guarded by the same LOGIN_GUBUM check as btnback_Click.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 0 || TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                return;
            }
            try
            {
                if (gvManifest.CurrentRow == null) return;
                //打印个人消费单
                DataTable dtTemp = CreatePrintTable(1);
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")//单个台
                {
                    // Normal and reserved bills print one receipt per family row under this
                    // InputIDP, each with only its own items.
                    if (gvManifest.CurrentRow.Cells["CheckInFlag"].Value.ToString().Trim() == "正常开台" || gvManifest.CurrentRow.Cells["CheckInFlag"].Value.ToString().Trim() == "预定开台")
                    {
                        strCom = "SELECT inputID,TableID,GuestCount,Deposit,ConsumPrice,BaseConsume,Service,SumShould,CardDisCount,DisCountType,SuiyiDisCount,DJDisCount,ReceivedCard,ReceivedTicket,ReceivedIC,ICCardNO,ReceivedCredit,SettleType,ReceivedCash  FROM TBCheckIn WHERE inputIDP='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "'";
                        DataTable dt2 = SqlHelper.ExecuteTables(strCom);
                        if (dt2.Rows.Count == 0)
                        {
                            ShowMsg("开单信息有误！");
                            return;
                        }
                        for (int i = 0; i < dt2.Rows.Count; i++)
                        {
                            System.Collections.ArrayList arrConsum = new System.Collections.ArrayList();
                                // Each table entry has the form "InputID,0,0,0,TableID".
                                arrConsum.Add(dt2.Rows[i]["InputID"].ToString() + "," + "0" +','+"0"+','+"0"+ ',' + dt2.Rows[i]["TableID"].ToString());
                            // Member and discount-card fields are blanked, PointNum is "0" and
                            // IsSettle is "1"; the money fields come from the stored bill.
                            TortaVo.Common.Function.GPParameter[] paraCheckOut = new GPParameter[23];
                            paraCheckOut[0] = new GPParameter("InputID", dt2.Rows[i]["InputID"].ToString());
                            paraCheckOut[1] = new GPParameter("@ConsumPrice", dt2.Rows[i]["ConsumPrice"].ToString());
                            paraCheckOut[2] = new GPParameter("@BaseConsume", dt2.Rows[i]["BaseConsume"].ToString());
                            paraCheckOut[3] = new GPParameter("@Service", dt2.Rows[i]["Service"].ToString());
                            paraCheckOut[4] = new GPParameter("@SumShould", dt2.Rows[i]["SumShould"].ToString());
                            paraCheckOut[5] = new GPParameter("@CardDisCount", dt2.Rows[i]["CardDisCount"].ToString());
                            paraCheckOut[6] = new GPParameter("@DisCountType", dt2.Rows[i]["DisCountType"].ToString());
                            paraCheckOut[7] = new GPParameter("@DisCountCard", "");
                            paraCheckOut[8] = new GPParameter("@PointCard", "");
                            paraCheckOut[9] = new GPParameter("@PointNum", "0");
                            paraCheckOut[10] = new GPParameter("@SuiyiDisCount", dt2.Rows[i]["SuiyiDisCount"].ToString());
                            paraCheckOut[11] = new GPParameter("@DJDisCount", dt2.Rows[i]["DJDisCount"].ToString());
                            paraCheckOut[12] = new GPParameter("@ReceivedCard", dt2.Rows[i]["ReceivedCard"].ToString());
                            paraCheckOut[13] = new GPParameter("@MenberID", "");
                            paraCheckOut[14] = new GPParameter("@CardID", "");
                            paraCheckOut[15] = new GPParameter("@ReceivedTicket", dt2.Rows[i]["ReceivedTicket"].ToString());
                            paraCheckOut[16] = new GPParameter("@ReceivedIC", dt2.Rows[i]["ReceivedIC"].ToString());
                            paraCheckOut[17] = new GPParameter("@ICCardNO", dt2.Rows[i]["ICCardNO"].ToString());
                            paraCheckOut[18] = new GPParameter("@ReceivedCredit", dt2.Rows[i]["ReceivedCredit"].ToString());
                            paraCheckOut[19] = new GPParameter("@CompanyID", "");
                            paraCheckOut[20] = new GPParameter("@IsSettle", "1");
                            paraCheckOut[21] = new GPParameter("@SettleType", dt2.Rows[i]["SettleType"].ToString());
                            paraCheckOut[22] = new GPParameter("@ReceivedCash", dt2.Rows[i]["ReceivedCash"].ToString());

                            // Clone copies only the schema. Items belonging to this bill are
                            // picked by the hidden InputID1 cell, and cell k goes into column k.
                            // That works because gvConsum's designer columns list the same
                            // fourteen fields in the order GetConsumList selects them.
                            DataTable dtConsum = ((DataTable)gvConsum.DataSource).Clone();
                            for (int j = 0; j < gvConsum.Rows.Count; j++)
                            {
                                if (gvConsum.Rows[j].Cells["inputID1"].Value.ToString() == dt2.Rows[i]["InputID"].ToString())
                                {
                                    DataRow nRow = dtConsum.NewRow();
                                    for (int k = 0; k < dtConsum.Columns.Count; k++)
                                    {
                                        nRow[k] = gvConsum.Rows[j].Cells[k].Value.ToString();
                                    }
                                    dtConsum.Rows.Add(nRow);
                                }
                            }
                            // Marks the copied rows as unchanged before printing.
                            dtConsum.AcceptChanges();
                            PrintCheckOutTagS("1", arrConsum, dt2.Rows[i]["GuestCount"].ToString(), paraCheckOut, dtConsum, "0.0", "", "");
                        }
                    }
                    else if (gvManifest.CurrentRow.Cells["CheckInFlag"].Value.ToString().Trim() == "快餐开台")
                    {
                        // Fast food: the payment kind is chosen in this order. The member-card
                        // memo gives 1, SettleType "1" gives 2, SettleType "6" gives 3, the
                        // other-payment memo gives 5, and anything else stays 0. The shown amount
                        // is ReceivedCash, or ReceivedCard for kind 1.
                        strCom = "SELECT inputID,TableID,GuestCount,Deposit,ConsumPrice,BaseConsume,Service,SumShould,CardDisCount,DisCountType,SuiyiDisCount,DJDisCount,ReceivedCard,ReceivedTicket,ReceivedIC,ICCardNO,ReceivedCredit,SettleType,ReceivedCash,Memos,MenberID  FROM TBCheckIn WHERE InputID='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "'";
                        DataTable dt3 = SqlHelper.ExecuteTables(strCom);
                        
                        int payType = 0;
                        string jingDiscount="0",huiYuanPay = dt3.Rows[0]["ReceivedCash"].ToString();
                        if (dt3.Rows[0]["Memos"].ToString() == "会员卡支付")
                        {
                            payType = 1;
                            huiYuanPay = dt3.Rows[0]["ReceivedCard"].ToString();
                        }
                        else if (dt3.Rows[0]["SettleType"].ToString() == "1")
                        {
                            // jingDiscount is ReceivedCash for kind 2 and ReceivedIC for kind 5,
                            // and stays "0" otherwise.
                            payType = 2;
                            jingDiscount = dt3.Rows[0]["ReceivedCash"].ToString();
                        }
                        else if (dt3.Rows[0]["SettleType"].ToString() == "6")
                        {
                            payType = 3;
                        }
                        else if (dt3.Rows[0]["Memos"].ToString() == "其它支付")
                        {
                            payType = 5;
                            jingDiscount = dt3.Rows[0]["ReceivedIC"].ToString();
                        }
                        bool isHy = false;
                        string hyInfo = "";
                        // For a member, hyInfo becomes phone≡Point≡Amount, read from TBMenberInfo.
                        if (dt3.Rows[0]["MenberID"].ToString() != "")
                        {
                            isHy = true;
                            DataTable dtM = SqlHelper.ExecuteTables("select Point,Amount,phone from TBMenberInfo where MenberID='" + dt3.Rows[0]["MenberID"].ToString() + "'");
                            hyInfo = dtM.Rows[0]["phone"].ToString() + "≡" + dtM.Rows[0]["Point"].ToString() + "≡" + dtM.Rows[0]["Amount"].ToString();
                        }
                        // The discount passed is CardDisCount plus SuiyiDisCount plus DJDisCount.
                        PrintCheckOutTagB((DataTable)gvConsum.DataSource, dt3.Rows[0]["InputID"].ToString(), dt3.Rows[0]["TableID"].ToString(), dt3.Rows[0]["ConsumPrice"].ToString()
                            , Convert.ToDecimal(dt3.Rows[0]["CardDisCount"]) + Convert.ToDecimal(dt3.Rows[0]["SuiyiDisCount"]) + Convert.ToDecimal(dt3.Rows[0]["DJDisCount"])
                            , huiYuanPay, payType, isHy, jingDiscount, dt3.Rows[0]["ReceivedCash"].ToString(), dt3.Rows[0]["ICCardNO"].ToString(), hyInfo);
                    }
                    else if (gvManifest.CurrentRow.Cells["CheckInFlag"].Value.ToString().Trim() == "电话外卖")
                    {
                        // Phone takeaway: Memos is expected to look like "X(Y)". X becomes the
                        // address and Y, with ")" removed, becomes the contact; without "(" both
                        // stay empty.
                        strCom = "SELECT inputID,Memos,TableID,ConsumPrice,ReceivedCash,SumShould,SuiyiDisCount,CardDisCount,DJDisCount,ReceivedIC,ICCardNO,Memos  FROM TBCheckIn WHERE InputID='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "'";
                        DataTable dt3 = SqlHelper.ExecuteTables(strCom);
                        if (dt3.Rows.Count == 0)
                        {
                            ShowMsg("开单信息有误！");
                            return;
                        }
                        string lianxiUser = "",address="";
                        string str = dt3.Rows[0]["Memos"].ToString();
                        if (str.IndexOf("(") > -1)
                        {
                            lianxiUser = dt3.Rows[0]["Memos"].ToString().Substring(dt3.Rows[0]["Memos"].ToString().IndexOf("(") + 1).Replace(")", "");
                            address = dt3.Rows[0]["Memos"].ToString().Substring(0, dt3.Rows[0]["Memos"].ToString().IndexOf("("));
                        }
                        int isxiaofei=0;
                        // A DJDisCount above zero sets the flag passed to PrintCheckOutTagW.
                        if (Convert.ToDecimal(dt3.Rows[0]["DJDisCount"].ToString()) > 0)
                        {
                            isxiaofei=1;
                        }
                        int isUseIC = 0; string UseIC = "";
                        // A nonzero ReceivedIC marks an IC payment, and the in-memory ReceivedCash
                        // is replaced by ReceivedIC.
                        if (Convert.ToDecimal(dt3.Rows[0]["ReceivedIC"].ToString()) > 0)
                        {
                            isUseIC = 1;
                            UseIC = dt3.Rows[0]["ICCardNO"].ToString().Trim();
                            dt3.Rows[0]["ReceivedCash"] = dt3.Rows[0]["ReceivedIC"];
                        }
                        // DJDisCount is then added to the in-memory row only. Cash 50 with
                        // DJDisCount 10 prints 60; with ReceivedIC 45, 55 is printed.
                        dt3.Rows[0]["ReceivedCash"] =Convert.ToDecimal(dt3.Rows[0]["ReceivedCash"].ToString()) + Convert.ToDecimal(dt3.Rows[0]["DJDisCount"].ToString());
                        PrintCheckOutTagW(dt3.Rows[0]["inputID"].ToString(),lianxiUser ,address
                            ,Convert.ToDecimal(dt3.Rows[0]["ConsumPrice"].ToString()), Convert.ToDecimal(dt3.Rows[0]["SumShould"].ToString())
                            ,Convert.ToDecimal(dt3.Rows[0]["ReceivedCash"].ToString()),Convert.ToDecimal(dt3.Rows[0]["SuiyiDisCount"].ToString())
                            ,Convert.ToDecimal(dt3.Rows[0]["CardDisCount"].ToString()), Convert.ToDecimal(dt3.Rows[0]["DJDisCount"].ToString())
                            , isxiaofei,isUseIC,UseIC, ((DataTable)gvConsum.DataSource));
                    }
                    else 
                    {
                        // Any other type is printed from the guid stored in TBWaimaiList for this
                        // InputID.
                        printCheckOutTagPT(SqlHelper.ExecuteScalar("select guid from TBWaimaiList where inputid='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim() + "'").ToString(),1);
                    }
                }
                else
                {
                    // Grouped bill: one receipt covers every table in the group, listed in
                    // arrConsum, with all items in gvConsum. The money fields come from the row
                    // whose InputID equals the GroupID.
                    strCom = "SELECT InputID,TableID,ConsumPrice,StrTime FROM TBCheckIn WHERE GroupID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() + "'";
                    DataTable dt1 = SqlHelper.ExecuteTables(strCom);

                    strCom = "SELECT inputID,TableID,GuestCount,Deposit,ConsumPrice,BaseConsume,Service,SumShould,CardDisCount,DisCountType,SuiyiDisCount,DJDisCount,ReceivedCard,ReceivedTicket,ReceivedIC,ICCardNO,ReceivedCredit,SettleType,ReceivedCash  FROM TBCheckIn WHERE InputID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() + "'";
                    DataTable dt2 = SqlHelper.ExecuteTables(strCom);
                    if (dt2.Rows.Count == 0)
                    {
                        ShowMsg("开单信息有误！");
                        return;
                    }
                    System.Collections.ArrayList arrConsum = new System.Collections.ArrayList();

                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        arrConsum.Add(dt1.Rows[i]["InputID"].ToString().Trim() + "," + "0" + ',' + "0" + ',' + "0" + ',' + dt1.Rows[i]["TableID"].ToString().Trim());
                    }
                    TortaVo.Common.Function.GPParameter[] paraCheckOut = new GPParameter[23];
                    paraCheckOut[0] = new GPParameter("InputID", dt2.Rows[0]["InputID"].ToString());
                    paraCheckOut[1] = new GPParameter("@ConsumPrice", dt2.Rows[0]["ConsumPrice"].ToString());
                    paraCheckOut[2] = new GPParameter("@BaseConsume", dt2.Rows[0]["BaseConsume"].ToString());
                    paraCheckOut[3] = new GPParameter("@Service", dt2.Rows[0]["Service"].ToString());
                    paraCheckOut[4] = new GPParameter("@SumShould", dt2.Rows[0]["SumShould"].ToString());
                    paraCheckOut[5] = new GPParameter("@CardDisCount", dt2.Rows[0]["CardDisCount"].ToString());
                    paraCheckOut[6] = new GPParameter("@DisCountType", dt2.Rows[0]["DisCountType"].ToString());
                    paraCheckOut[7] = new GPParameter("@DisCountCard", "");
                    paraCheckOut[8] = new GPParameter("@PointCard", "");
                    paraCheckOut[9] = new GPParameter("@PointNum", "0");
                    paraCheckOut[10] = new GPParameter("@SuiyiDisCount", dt2.Rows[0]["SuiyiDisCount"].ToString());
                    paraCheckOut[11] = new GPParameter("@DJDisCount", dt2.Rows[0]["DJDisCount"].ToString());
                    paraCheckOut[12] = new GPParameter("@ReceivedCard", dt2.Rows[0]["ReceivedCard"].ToString());
                    paraCheckOut[13] = new GPParameter("@MenberID", "");
                    paraCheckOut[14] = new GPParameter("@CardID", "");
                    paraCheckOut[15] = new GPParameter("@ReceivedTicket", dt2.Rows[0]["ReceivedTicket"].ToString());
                    paraCheckOut[16] = new GPParameter("@ReceivedIC", dt2.Rows[0]["ReceivedIC"].ToString());
                    paraCheckOut[17] = new GPParameter("@ICCardNO", dt2.Rows[0]["ICCardNO"].ToString());
                    paraCheckOut[18] = new GPParameter("@ReceivedCredit", dt2.Rows[0]["ReceivedCredit"].ToString());
                    paraCheckOut[19] = new GPParameter("@CompanyID", "");
                    paraCheckOut[20] = new GPParameter("@IsSettle", "1");
                    paraCheckOut[21] = new GPParameter("@SettleType", dt2.Rows[0]["SettleType"].ToString());
                    paraCheckOut[22] = new GPParameter("@ReceivedCash", dt2.Rows[0]["ReceivedCash"].ToString());
                    PrintCheckOutTagS("1", arrConsum, dt2.Rows[0]["GuestCount"].ToString(), paraCheckOut, (DataTable)gvConsum.DataSource, "0.0", "", "");
                    
                }
            }
            catch (Exception ex)
            {
                // Print errors are shown as the bare message text.
                MessageBox.Show(ex.Message);
            }
        }

    }
}
