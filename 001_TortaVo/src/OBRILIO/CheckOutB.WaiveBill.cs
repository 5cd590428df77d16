/*
 * Closes a table's bill as fully waived in a single database transaction, then prints the receipt,
 * kitchen tickets and, if set up, a cash-drawer pulse. Composite items in the form's consumption
 * table are written as their own consumption rows and then replaced, in a working copy, by their
 * component rows, so stock is adjusted per component. Every remaining row updates stock, and only
 * rows with MenuType "0" become new consumption records. A 48-parameter bill record is then filled
 * in, with business date and shift worked out from TBOrderList start times, and inserted, and the
 * table is marked with state 2. The click handler relies on the form's dataset `ds`, the grid
 * `gvConsum`, the text boxes and `id_` having been filled beforehand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Drawing.Printing;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutB : BaseForm
    {
        /// <summary>
        /// Nothing is written unless a memo is entered, and the bill number is reserved only inside
        /// this handler. The transaction commits before any printing starts, so the printing steps
        /// can fail without undoing the saved bill.
        /// </summary>
        private void btnMian_Click(object sender, EventArgs e)
        {
            string strwh = "";
            GPParameter[] param;
            try
            {
                // An empty or all-blank memo stops the handler before a bill number is made or
                // anything is written.
                if (txtMemo.Text.Trim() == "")
                {
                    ShowMsg("请输入免单结账的备注信息！");
                    txtMemo.Focus();
                    return;
                }
                // The database server's clock, not the local one, drives the bill number, the open
                // and close times, the business date and the shift choice.
                DateTime date = gf.GetServerTime();
                // This picks the highest bill number of the day, since every bill number starts
                // with its eight-digit date.
                strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + date.ToString("yyyyMMdd") + "'";
                String strID = SqlHelper.ExecuteScalar(strCom).ToString();

                // With no bill yet today, MAX returns a database null that becomes an empty string
                // here, so the day starts at 0001.
                if (strID == "")
                {
                    txtInputID.Text = date.ToString("yyyyMMdd") + "0001";
                }
                else
                {
                    // The four characters after the date form the daily counter. If the day's
                    // highest number ends in 0007, the new one ends in 0008.
                    txtInputID.Text = date.ToString("yyyyMMdd") +
                        (Convert.ToInt32(Convert.ToInt32(strID.Substring(8, 4)) + 1).ToString("0000"));
                }

                string InputID = txtInputID.Text;

                // The form's own table is copied, so adding component rows and removing composite
                // rows below leaves the form's data unchanged.
                DataTable dtMenu = ds.Tables["TBConsumList"].Copy();
                // Rows with ClassID 2 and InFlag 1 are handled as composite items. Each one is
                // written once, and its components are then added to the copy for stock handling.
                DataRow[] drDanPin = dtMenu.Select("ClassID=2 AND InFlag=1");

                DataTable dtSub = new DataTable();
                // OrderNo is shared by both loops below, so line numbers on the bill run on
                // without a break: composites first, then the other MenuType "0" rows.
                int OrderNo = 0;
                using (GPConnection gpconn = new GPConnection())
                {
                    using (GPTransaction t = new GPTransaction(gpconn))
                    {
                        try
                        {

                            if (drDanPin.Length > 0)
                            {
                                for (int i = 0; i < drDanPin.Length; i++)
                                {
                                    OrderNo++;
                                    // The last argument to InsertConsum is 0 for BuyFlag "3" and 1
                                    // for every other flag. The second loop below makes the same
                                    // choice.
                                    if (drDanPin[i]["BuyFlag"].ToString().Trim() == "3")
                                    {
                                        this.InsertConsum(t, drDanPin[i], InputID, OrderNo, date, 0);
                                    }
                                    else
                                    {
                                        this.InsertConsum(t, drDanPin[i], InputID, OrderNo, date, 1);
                                    }
                                    // This looks up the parent item's components, together with
                                    // their stock flag, place and unit, from the menu view.
                                    strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID  WHERE A.MenuID='" + drDanPin[i]["MenuID"].ToString() + "'";
                                    dtSub = SqlHelper.ExecuteTables(strCom);
                                    for (int j = 0; j < dtSub.Rows.Count; j++)
                                    {
                                        DataRow drNew = dtMenu.NewRow();
                                        drNew["MenuID"] = dtSub.Rows[j]["SubMenuID"].ToString();
                                        drNew["MenuName"] = dtSub.Rows[j]["MenuName"].ToString();
                                        drNew["PlaceID"] = dtSub.Rows[j]["PlaceID"].ToString();
                                        drNew["IsStock"] = dtSub.Rows[j]["IsStock"].ToString();
                                        drNew["BuyFlagName"] = drDanPin[i]["BuyFlagName"].ToString();
                                        drNew["BuyFlag"] = drDanPin[i]["BuyFlag"].ToString();
                                        drNew["Memos"] = drDanPin[i]["Memos"].ToString();
                                        drNew["UnitName"] = dtSub.Rows[j]["UnitName"].ToString();
                                        // MenuType "1" marks component rows, so the next loop
                                        // adjusts their stock but does not write them as
                                        // consumption rows.
                                        drNew["MenuType"] = "1";
                                        drNew["InFlag"] = drDanPin[i]["InFlag"].ToString();
                                        // Component quantity is the per-unit amount times the
                                        // parent's quantity. A parent ordered 2 times with a
                                        // component Nums of 3 gives Counts 6.
                                        drNew["Counts"] = Convert.ToDecimal(dtSub.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drDanPin[i]["Counts"].ToString());
                                        dtMenu.Rows.Add(drNew);

                                    }
                                    // The composite row leaves the copy so the next loop neither
                                    // writes it a second time nor changes stock for it directly.
                                    // Only its components carry the stock change.
                                    dtMenu.Rows.Remove(drDanPin[i]);
                                }
                            }

                            // This loop covers both the original rows and the component rows added
                            // above. Every row reaches SetStockInfo, and only MenuType "0" rows
                            // are written as consumption.
                            for (int i = 0; i < dtMenu.Rows.Count; i++)
                            {
                                if (dtMenu.Rows[i]["MenuType"].ToString().Trim() == "0")
                                {
                                    OrderNo++;
                                    if (dtMenu.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                                    {
                                        this.InsertConsum(t, dtMenu.Rows[i], InputID, OrderNo, date, 0);
                                    }
                                    else
                                    {
                                        this.InsertConsum(t, dtMenu.Rows[i], InputID, OrderNo, date, 1);
                                    }
                                }
                                // The last argument to SetStockInfo passes the row's IsStock flag
                                // as 1 or 0. The other two arguments are fixed at 1 here.
                                if (dtMenu.Rows[i]["IsStock"].ToString() == "1")
                                {
                                    this.SetStockInfo(t, dtMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString()), 1, 1);
                                }
                                else
                                {
                                    this.SetStockInfo(t, dtMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString()), 1, 0);
                                }
                            }
                            //写结账整单数据
                            param = new GPParameter[48];
                            //账单号
                            param[0] = new GPParameter("@InputID", txtInputID.Text);
                            //状态
                            param[1] = new GPParameter("@CheckInFlag", "0");
                            //房间号
                            param[2] = new GPParameter("@TableID", id_);
                            //宾客数量
                            param[3] = new GPParameter("@GuestCount", ds.Tables["tbCheckIn"].Rows[0]["GuestCount"].ToString());
                            //客户名称
                            param[4] = new GPParameter("@GuestName", "");
                            //开台时间
                            param[5] = new GPParameter("@StrTime", date.ToString("yyyy-MM-dd HH:mm:ss"));
                            // The earliest shift start in TBOrderList, stored as an HHmm string,
                            // decides which calendar day counts as the business date.
                            strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                            // This lookup and the shift lookup below run without the transaction
                            // argument.
                            string str1 = SqlHelper.ExecuteScalar(strCom).ToString();
                            // With no shifts set up, the business date is simply today's date.
                            if (str1.Trim() == "")
                            {
                                param[6] = new GPParameter("@StrWorkTime", date.ToString("yyyyMMdd"));
                            }
                            else
                            {
                                // A close before the earliest shift start counts toward the
                                // previous day. With an earliest start of 0600, a close at 0530
                                // compares 530 < 600 and gets yesterday's date.
                                if (Convert.ToInt32(date.ToString("HHmm")) < Convert.ToInt32(str1))
                                {
                                    param[6] = new GPParameter("@StrWorkTime", date.AddDays(-1).ToString("yyyyMMdd"));
                                }
                                else
                                {
                                    param[6] = new GPParameter("@StrWorkTime", date.ToString("yyyyMMdd"));
                                }
                            }
                            //开台操作员
                            param[7] = new GPParameter("@StrUserID", ParamInfo.USER_ID);
                            //开台微机号
                            param[8] = new GPParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                            //吧台号
                            param[9] = new GPParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                            //班次号
                            param[10] = new GPParameter("@StrOrderID", "1");
                            // Shifts are read in start-time order, because the window test below
                            // pairs each shift with the one that follows it.
                            strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                            DataTable dataTable1 = SqlHelper.ExecuteTables(strCom);
                            // With no shifts the shift id defaults to "1", and with exactly one
                            // shift that shift is always used.
                            if (dataTable1.Rows.Count == 0)
                            {
                                param[10] = new GPParameter("@StrOrderID", "1");
                            }
                            else if (dataTable1.Rows.Count == 1)
                            {
                                param[10] = new GPParameter("@StrOrderID", dataTable1.Rows[0]["OrderID"].ToString());
                            }
                            else
                            {
                                // When more than one row matches, the last match overwrites the
                                // earlier ones.
                                for (int i = 0; i < dataTable1.Rows.Count; i++)
                                {
                                    if (i == (dataTable1.Rows.Count - 1))
                                    {
                                        // Last shift: from its start today up to the first shift's
                                        // start tomorrow. For shifts at 0800 and 1600, this window
                                        // runs from 1600 today to 0800 tomorrow. A close before
                                        // the first shift's start today also falls in it.
                                        if ((Convert.ToDateTime(date.ToString("yyyy-MM-dd ") +
                                            dataTable1.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" +
                                            dataTable1.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= date &&
                                            (date < Convert.ToDateTime(date.AddDays(1).ToString("yyyy-MM-dd ") +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))) ||
                                            date < Convert.ToDateTime(date.ToString("yyyy-MM-dd ") +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            param[10] = new GPParameter("@StrOrderID", dataTable1.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        // For shifts other than the last, the window runs from
                                        // this shift's start today to the next shift's start
                                        // tomorrow. Any shift that began earlier today therefore
                                        // matches, and the loop keeps the latest one. For shifts
                                        // at 0800, 1600 and 2200, a close at 2300 matches all
                                        // three, and the 2200 shift wins.
                                        if ((Convert.ToDateTime(date.ToString("yyyy-MM-dd ")
                                            + dataTable1.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dataTable1.Rows[i]["StartTime"].ToString().Substring(2, 2)
                                            + ":00") <= date) && (date < Convert.ToDateTime(date.AddDays(1).ToString("yyyy-MM-dd ")
                                            + dataTable1.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":"
                                            + dataTable1.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00")))
                                        {
                                            param[10] = new GPParameter("@StrOrderID", dataTable1.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                }
                            }
                            //集团客户
                            param[11] = new GPParameter("@GroupID", "");
                            //消费总金额
                            param[12] = new GPParameter("@ConsumPrice", txtPrice.Text);
                            //最低消费
                            param[13] = new GPParameter("@BaseConsume", txtMin.Text);
                            //服务费
                            param[14] = new GPParameter("@Service", txtService.Text);
                            //前台服务员提成
                            if (Convert.ToDecimal(txtService.Text) > 0)
                            {
                                // The service-charge share is recorded against the current user
                                // only when the charge is above zero. It goes in the same
                                // transaction, so a later failure rolls it back as well.
                                GPParameter[] bonusParam = new GPParameter[3];
                                bonusParam[0] = new GPParameter("@UserID", ParamInfo.USER_ID);
                                bonusParam[1] = new GPParameter("@InputID", InputID);
                                bonusParam[2] = new GPParameter("@Service", txtService.Text);
                                strwh = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)"
                                + "VALUES(@UserID,@InputID,@Service)";
                                SqlHelper.ExecuteNonQuery(t, strwh, bonusParam);
                            }
                            //折扣率
                            param[15] = new GPParameter("@Rate", "0");
                            //应收金额
                            if (Convert.ToDecimal(txtPrice.Text) > Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                            {
                                param[16] = new GPParameter("@SumShould", Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text));
                            }
                            else
                            {
                                param[16] = new GPParameter("@SumShould", Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text));
                            }
                            //固定消费卡积分折扣金额
                            param[17] = new GPParameter("@CardDisCount", "0");
                            //会员类别名称
                            param[18] = new GPParameter("@DisCountType", "");
                            //会员卡号
                            param[19] = new GPParameter("@DisCountCard", "");
                            //会员卡号
                            param[20] = new GPParameter("@PointCard", "");
                            //累计积分
                            param[21] = new GPParameter("@PointNum", "0");
                            //优惠卷折扣金额
                            param[22] = new GPParameter("@SuiyiDisCount", "0");
                            //随意折扣金额
                            param[23] = new GPParameter("@DJDisCount", Convert.ToDecimal(sswrY) - Convert.ToDecimal(sswrL));

                            //储值卡付现
                            param[24] = new GPParameter("@ReceivedCard", "0");
                            //客户姓名
                            param[25] = new GPParameter("@MenberID", "");
                            //客户卡号
                            param[26] = new GPParameter("@CardID", "");

                            //消费券金额
                            param[27] = new GPParameter("@ReceivedTicket", "0");
                            //IC卡付现
                            param[28] = new GPParameter("@ReceivedIC", "0");
                            //条IC卡号
                            param[29] = new GPParameter("@ICCardNO", "");
                            //挂帐金额
                            param[30] = new GPParameter("@ReceivedCredit", "0");
                            //挂帐单位代码
                            param[31] = new GPParameter("@CompanyID", "");
                            //买单标志(1-已买单;0-未买单;2-转为客欠)
                            param[32] = new GPParameter("@IsSettle", "2");
                            //结帐方式(0-现金;1-银行卡;2-免单;3-挂帐;4-会员卡;5-IC卡;6-消费券;7-储值卡）
                            param[33] = new GPParameter("@SettleType", "2");
                            //现金
                            param[34] = new GPParameter("@ReceivedCash", "0");

                            if (Convert.ToInt32(param[34].getVal()) < 0)
                            {
                                param[34].setVal("0");
                            }
                            // Cost is summed over the grid as CPrice × Counts × CountFlag, so a
                            // row with CountFlag 0 adds nothing. A row with CPrice 4, Counts 3 and
                            // CountFlag 1 adds 12.
                            decimal sumcost = 0;
                            for (int i = 0; i < gvConsum.Rows.Count; i++)
                            {
                                sumcost = sumcost + Convert.ToDecimal(gvConsum.Rows[i].Cells["CPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value);
                                // Each grid row's consumption record under the new bill number,
                                // matched by the grid's OrderNo, gets a sale price of zero and
                                // UpState 0 inside the transaction.
                                strwh = "UPDATE TBConsumList SET SPrice=0,UpState=0 WHERE InputID=@InputID AND  OrderNo=@OrderNo";
                                SqlHelper.ExecuteNonQuery(t, strwh, new GPParameter[] {
                                    new GPParameter("@InputID", InputID),
                                    new GPParameter("@OrderNo", Convert.ToString(gvConsum.Rows[i].Cells["OrderNo"].Value)) });
                            }

                            //成本金额
                            param[35] = new GPParameter("@SumCost", sumcost);
                            //会员价
                            param[36] = new GPParameter("@MPrice", "0");
                            //备注
                            param[37] = new GPParameter("@Memos", txtMemo.Text);
                            //关台时间
                            param[38] = new GPParameter("@EndTime", date.ToString("yyyy-MM-dd HH:mm:ss"));
                            // The close-side business date is worked out with the same
                            // earliest-start rule as the opening date above, using the same server
                            // time.
                            strwh = "SELECT MIN(StartTime) FROM TBOrderList";
                            str1 = SqlHelper.ExecuteScalar(strwh).ToString();
                            if (str1.Trim() == "")
                            {
                                param[39] = new GPParameter("@EndWorkTime", date.ToString("yyyyMMdd"));
                            }
                            else
                            {
                                if (Convert.ToInt32(date.ToString("HHmm")) < Convert.ToInt32(str1))
                                {
                                    param[39] = new GPParameter("@EndWorkTime", date.AddDays(-1).ToString("yyyyMMdd"));
                                }
                                else
                                {
                                    param[39] = new GPParameter("@EndWorkTime", date.ToString("yyyyMMdd"));
                                }
                            }
                            //经手人
                            param[40] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                            //经手微机号
                            param[41] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                            //离台吧台号
                            param[42] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                            // The closing shift is chosen from the same ordered shift list, with
                            // the same defaults for zero or one shift.
                            strwh = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                            dataTable1 = SqlHelper.ExecuteTables(strwh);
                            if (dataTable1.Rows.Count == 0)
                            {
                                param[43] = new GPParameter("@EndOrderID", "1");
                            }
                            else if (dataTable1.Rows.Count == 1)
                            {
                                param[43] = new GPParameter("@EndOrderID", dataTable1.Rows[0]["OrderID"].ToString());
                            }
                            else
                            {
                                for (int i = 0; i < dataTable1.Rows.Count; i++)
                                {
                                    if (i == (dataTable1.Rows.Count - 1))
                                    {
                                        // The last shift matches from its start today to the first
                                        // shift's start tomorrow, or at any time before the first
                                        // shift's start today. A later match overwrites an earlier
                                        // one.
                                        if ((Convert.ToDateTime(date.ToString("yyyy-MM-dd ") +
                                            dataTable1.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" +
                                            dataTable1.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= date &&
                                            (date < Convert.ToDateTime(date.AddDays(1).ToString("yyyy-MM-dd ") +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))) ||
                                            date < Convert.ToDateTime(date.ToString("yyyy-MM-dd ") +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" +
                                            dataTable1.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            param[43] = new GPParameter("@EndOrderID", dataTable1.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        // For other shifts, the window here runs from this shift's
                                        // start to the next shift's start, both on today's date.
                                        // With shifts at 0800 and 1600, a close at 1000 selects
                                        // the 0800 shift.
                                        if ((Convert.ToDateTime(date.ToString("yyyy-MM-dd ")
                                            + dataTable1.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dataTable1.Rows[i]["StartTime"].ToString().Substring(2, 2)
                                            + ":00") <= date) && (date < Convert.ToDateTime(date.ToString("yyyy-MM-dd ")
                                            + dataTable1.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":"
                                            + dataTable1.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00")))
                                        {
                                            param[43] = new GPParameter("@EndOrderID", dataTable1.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                }
                            }
                            ////已开发票金额
                            param[44] = new GPParameter("@Invoice", "0");
                            ////押金金额
                            param[45] = new GPParameter("@Deposit", "0");
                            //结台时间
                            param[46] = new GPParameter("@FanDate", "1900-01-01");
                            // The same bill number also fills the @InputIDP parameter.
                            param[47] = new GPParameter("@InputIDP", txtInputID.Text);

                            // The insert statement text comes from GetInserTBCheckInQuery. The
                            // parameter names it expects must match the 48 names filled in above.
                            SqlHelper.ExecuteNonQuery(t, GetInserTBCheckInQuery(), param);
                            // The table is set to state 2 with a time stamp taken from the local
                            // clock. All other times in this handler use the server time.
                            strCom = "UPDATE TBTableList SET TableState=2,CheckInTime=@CheckInTime WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(t, strCom, new GPParameter[] {
                                new GPParameter("@CheckInTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                                new GPParameter("@TableID", id_) });
                            // The commit comes only after the consumption, stock, bonus,
                            // price-reset, bill and table writes have all succeeded. Any exception
                            // rolls all of them back and is thrown again to the caller.
                            t.Commit();
                        }
                        catch (Exception ef)
                        {
                            t.Rollback();
                            throw (ef);
                        }
                    }
                }
                // The receipt prints only when the copy count PRINTPAGE0 is not "0" and the grid
                // has at least one row. Kitchen tickets and the drawer pulse below run either way.
                if (ParamInfo.PRINTPAGE0 != "0" && gvConsum.Rows.Count > 0)
                {
                    // Title entries 3 and 4 stay null unless the minimum-charge line or the
                    // service line applies.
                    string[] strTitles = new string[8];
                    strTitles[0] = "账单号：" + txtInputID.Text.Trim();
                    if (ParamInfo.PRINTNUMTYPE == "0")
                    {
                        strTitles[1] = "餐台号：" + txtTable.Text + "   [" + txtGuestCount.Text + "位]";
                    }
                    else
                    {
                        // In this numbering mode, the receipt shows the four-digit daily counter
                        // taken from the bill number instead of the table name.
                        strTitles[1] = "顺序号：" + txtInputID.Text.Trim().Substring(8, 4) + "   [" + txtGuestCount.Text + "位]";
                    }
                    strTitles[2] = "消费 总 额：" + txtPrice.Text;
                    if (Convert.ToDecimal(txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                    {
                        strTitles[3] = "最低 消 费：" + txtMin.Text;
                    }
                    if (Convert.ToDecimal(txtService.Text) > 0)
                    {
                        strTitles[4] = "服  务  费：" + txtService.Text;
                    }
                    // When consumption is below the minimum, the amount due and the amount waived
                    // are both minimum plus service. With 80, 100 and 10 both lines read 110.0,
                    // and otherwise they use price plus service.
                    if (Convert.ToDecimal(txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                    {
                        strTitles[5] = "应付 金 额：" + Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text)).ToString("0.0");
                        strTitles[6] = "免单 金 额：" + Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text)).ToString("0.0");
                    }
                    else
                    {
                        strTitles[5] = "应付 金 额：" + Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text)).ToString("0.0");
                        strTitles[6] = "免单 金 额：" + Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text)).ToString("0.0");
                    }
                    strTitles[7] = "免单 备 注：" + txtMemo.Text;

                    //表格类
                    DataTable dataTable1 = this.CreatePrintTable(1);
                    DataRow NewRow;
                    for (int i = 0; i < gvConsum.Rows.Count; i++)
                    {
                        // Rows with BuyFlag "1" or "5" print with their amount. Rows with "2", "4"
                        // or "3" print with an amount of 0.0 and a tag, and rows with any other
                        // flag are left off.
                        if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                        {
                            NewRow = dataTable1.NewRow();
                            NewRow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                            // With width setting "0", each line shows price × count and their
                            // product. A price of 12.5 and a count of 2 give "12.5×2" and "25.0".
                            if (ParamInfo.COUNTERPRINTWIDTH == "0")
                            {
                                NewRow["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                                NewRow["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                            }
                            else
                            {
                                // When member prices are on and a discount type other than "0" is
                                // selected, the line shows the ZPrice in brackets and the amount
                                // uses ZPrice instead of SPrice.
                                if (ParamInfo.PRINT_MEM_PRICE == "1" && cmbDisCount.SelectedValue.ToString() != "0")
                                {
                                    NewRow["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "(" +
                                        gvConsum.Rows[i].Cells["ZPrice"].Value.ToString() + ")×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                                    NewRow["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["ZPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                                }
                                else
                                {
                                    NewRow["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                                    NewRow["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                                }
                            }
                            dataTable1.Rows.Add(NewRow);
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                        {
                            // Returned items print only when PRINTBACK is "0" or "2".
                            if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
                            {
                                NewRow = dataTable1.NewRow();
                                NewRow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                                NewRow["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                                NewRow["PC"] = "0.0";
                                dataTable1.Rows.Add(NewRow);
                            }
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                        {
                            // Transferred items follow the same PRINTBACK rule as returned items.
                            if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
                            {
                                NewRow = dataTable1.NewRow();
                                NewRow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                                NewRow["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                                NewRow["PC"] = "0.0";
                                dataTable1.Rows.Add(NewRow);
                            }

                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                        {
                            // Gift rows print whatever PRINTBACK is set to.
                            NewRow = dataTable1.NewRow();
                            NewRow["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(赠)";
                            NewRow["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            NewRow["PC"] = "0.0";
                            dataTable1.Rows.Add(NewRow);
                        }

                    }
                    // The receipt prints as many times as PRINTPAGE0 says. That value must be an
                    // integer string, or the conversion throws.
                    for (int i = 0; i < Convert.ToInt32(ParamInfo.PRINTPAGE0); i++)
                    {
                        this.PrintCheckOutTag(dataTable1, strTitles);
                    }
                }
                // Kitchen tickets print even when the receipt was skipped.
                this.PrintCookTag();
                if (ParamInfo.QIANXIANG == "1")
                {
                    PrintDocument PD = new PrintDocument();
                    string printerName = PD.PrinterSettings.PrinterName;
                    // This builds the ESC/POS pulse command, ESC 'p' followed by three parameter
                    // bytes, and sends it raw to the default printer's name.
                    string openCmd = "" + (char)27 + "p" + (char)0 + (char)60 + (char)255;
                    RawPrinterHelper.SendStringToPrinter(printerName, openCmd);
                }
                // The OK result tells the opening form that the bill was closed. The form closes
                // only if every printing step completed.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception df)
            {
                // Errors from validation, the transaction or printing are all thrown again to the
                // caller. A failure after the commit leaves the form open with the bill already
                // saved.
                throw (df);
            }

        }
    }
}
