/*
 * Part of a checkout form that settles dining-table records, prints a summary ticket and drives
 * the customer display on close. ZanshiJiezhang runs its writes on the caller's transaction: it
 * inserts a copy of an open check-in record under a new daily sequential InputID, moves that
 * record's consumption lines to the end-consumption table under the new ID, and resets the table
 * row. The button handlers collect a zeroing amount or memo and call GetCheckOut with a settlement
 * type code. PrintTag builds one comma-joined entry per table, and a 33-slot parameter array for
 * the paying record, then hands both to PrintCheckOutTagS. The shared strCom field is reused as
 * the SQL text buffer by several methods, so each one overwrites it before use.
 */
#region
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
#endregion

namespace TortaVo.OBRILIO
{
    public partial class CheckOutS : TortaVo.Common.Controls.BaseForm
    {
          #region SQL方法
          /// <summary>
          /// Settles the record named by paramO[0] onto a new check-in row dated inTime. All
          /// inserts, updates and deletes take dbTrans, so the caller decides whether the whole
          /// move commits; the SELECTs run through calls that are not given dbTrans.
          /// </summary>
          private void ZanshiJiezhang(DateTime inTime, GPParameter[] paramO, string type, GPTransaction dbTrans)
          {
              // New IDs are the eight-digit yyyyMMdd date followed by a four-digit sequence, so
              // the largest ID with that prefix gives the last sequence number used that day.
              strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + inTime.ToString("yyyyMMdd") + "'";
              string strInputID = SqlHelper.ExecuteScalar(strCom).ToString();
              GPParameter[] paramC = new GPParameter[48];
              // An empty result means no record exists yet for that date, so numbering starts at
              // 0001.
              if (strInputID == "")
              {
                  paramC[0] = new GPParameter("@InputID", inTime.ToString("yyyyMMdd") + "0001");
              }
              else
              {
                  // Characters 9 to 12 of the largest ID are the sequence; for a suffix of 0007
                  // the new ID keeps the same date prefix and ends in 0008.
                  paramC[0] = new GPParameter("@InputID", inTime.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(strInputID.Substring(8, 4)) + 1)).ToString("0000"));
              }
              // Kept so each copied consumption line below is attached to the new record rather
              // than the old one.
              strInputID = paramC[0].getVal().ToString();
              // Reads the record being settled; if no row matches, Rows[0] throws and nothing
              // after this point runs.
              DataTable dtable = SqlHelper.ExecuteTables("select * from tbcheckIn where inputID = '" + paramO[0].getVal().ToString() + "'");
              // Slots 1 to 11 copy the identity and opening details unchanged from the existing
              // row.
              paramC[1] = new GPParameter("@CheckInFlag", dtable.Rows[0]["CheckInFlag"].ToString());
              paramC[2] = new GPParameter("@TableID", dtable.Rows[0]["TableID"].ToString());
              paramC[3] = new GPParameter("@GuestCount", dtable.Rows[0]["GuestCount"].ToString());
              paramC[4] = new GPParameter("@GuestName", dtable.Rows[0]["GuestName"].ToString());
              paramC[5] = new GPParameter("@StrTime", Convert.ToDateTime(dtable.Rows[0]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
              paramC[6] = new GPParameter("@StrWorkTime", dtable.Rows[0]["StrWorkTime"].ToString());
              paramC[7] = new GPParameter("@StrUserID", dtable.Rows[0]["StrUserID"].ToString());
              paramC[8] = new GPParameter("@StrPlaceID", dtable.Rows[0]["StrPlaceID"].ToString());
              paramC[9] = new GPParameter("@StrCounterID", dtable.Rows[0]["StrCounterID"].ToString());
              paramC[10] = new GPParameter("@StrOrderID", dtable.Rows[0]["StrOrderID"].ToString());
              paramC[11] = new GPParameter("@GroupID", dtable.Rows[0]["GroupID"].ToString());
              // From here the amounts come from the caller, offset by eleven: paramC[12] takes
              // paramO[1], and so on up to paramC[37] taking paramO[25].
              paramC[12] = new GPParameter("@ConsumPrice", paramO[1].getVal().ToString());
              paramC[13] = new GPParameter("@BaseConsume", paramO[2].getVal().ToString());
              paramC[14] = new GPParameter("@Service", paramO[3].getVal().ToString());
              // The deposit moves to the new row; the update after the insert zeroes it on the old
              // row, so it is counted once.
              paramC[15] = new GPParameter("@Rate", dtable.Rows[0]["Rate"].ToString());
              paramC[16] = new GPParameter("@SumShould", paramO[4].getVal().ToString());
              paramC[17] = new GPParameter("@CardDisCount", paramO[5].getVal().ToString());
              paramC[18] = new GPParameter("@DisCountType", paramO[6].getVal().ToString());
              paramC[19] = new GPParameter("@DisCountCard", paramO[7].getVal().ToString());
              paramC[20] = new GPParameter("@PointCard", paramO[8].getVal().ToString());
              paramC[21] = new GPParameter("@PointNum", paramO[9].getVal().ToString());
              paramC[22] = new GPParameter("@SuiyiDisCount", paramO[10].getVal().ToString());
              paramC[23] = new GPParameter("@DJDisCount", paramO[11].getVal().ToString());
              paramC[24] = new GPParameter("@ReceivedCard", paramO[12].getVal().ToString());
              paramC[25] = new GPParameter("@MenberID", paramO[13].getVal().ToString());
              paramC[26] = new GPParameter("@CardID", paramO[14].getVal().ToString());
              paramC[27] = new GPParameter("@ReceivedTicket", paramO[15].getVal().ToString());
              paramC[28] = new GPParameter("@ReceivedIC", paramO[16].getVal().ToString());
              paramC[29] = new GPParameter("@ICCardNO", paramO[17].getVal().ToString());
              paramC[30] = new GPParameter("@ReceivedCredit", paramO[18].getVal().ToString());
              paramC[31] = new GPParameter("@CompanyID", paramO[19].getVal().ToString());
              paramC[32] = new GPParameter("@IsSettle", paramO[20].getVal().ToString());
              paramC[33] = new GPParameter("@SettleType", paramO[21].getVal().ToString());
              paramC[34] = new GPParameter("@ReceivedCash", paramO[22].getVal().ToString());
              paramC[35] = new GPParameter("@SumCost", paramO[23].getVal().ToString());
              paramC[36] = new GPParameter("@MPrice", paramO[24].getVal().ToString());
              paramC[37] = new GPParameter("@Memos", paramO[25].getVal().ToString());
              // The end time is taken from inTime, so paramO[26] is not read; slots 39 to 44
              // resume from paramO[27].
              paramC[38] = new GPParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
              paramC[39] = new GPParameter("@EndWorkTime", paramO[27].getVal().ToString());
              paramC[40] = new GPParameter("@EndUserID", paramO[28].getVal().ToString());
              paramC[41] = new GPParameter("@EndPlaceID", paramO[29].getVal().ToString());
              paramC[42] = new GPParameter("@EndCounterID", paramO[30].getVal().ToString());
              paramC[43] = new GPParameter("@EndOrderID", paramO[31].getVal().ToString());
              paramC[44] = new GPParameter("@Invoice", paramO[32].getVal().ToString());
              paramC[45] = new GPParameter("@Deposit", dtable.Rows[0]["Deposit"].ToString());
              // A fixed placeholder date is written here rather than any value from the caller.
              paramC[46] = new GPParameter("@FanDate", "1900-01-01");
              paramC[47] = new GPParameter("@InputIDP", paramO[0].getVal().ToString());
              SqlHelper.ExecuteNonQuery(dbTrans, GetInserTBCheckInQuery(), paramC);
              // Runs after the insert so the deposit has already been copied before it is cleared
              // on the old record.
              SqlHelper.ExecuteNonQuery(dbTrans, "update TBCheckIn SET Deposit=0,UpState=0 where  inputID = @InputIDP", new GPParameter[] { new GPParameter("@InputIDP", paramO[0].getVal().ToString()) });

              DataTable dtable1 = SqlHelper.ExecuteTables("SELECT * FROM TBConsumList WHERE InputID='" + paramO[0].getVal().ToString() + "'");
              // Each consumption line of the old record is re-inserted under the new InputID with
              // a fresh 23-slot array.
              for (int i = 0; i < dtable1.Rows.Count; i++)
              {
                  paramC = new GPParameter[23];
                  paramC[0] = new GPParameter("@InputID", strInputID);
                  paramC[1] = new GPParameter("@OrderNo", dtable1.Rows[i]["OrderNo"].ToString());
                  paramC[2] = new GPParameter("@MenuID", dtable1.Rows[i]["MenuID"].ToString());
                  paramC[3] = new GPParameter("@SPrice", dtable1.Rows[i]["SPrice"].ToString());
                  // ZPrice is filled from the SPrice column, so both hold the same value on the
                  // copied line.
                  paramC[4] = new GPParameter("@ZPrice", dtable1.Rows[i]["SPrice"].ToString());
                  paramC[5] = new GPParameter("@CPrice", dtable1.Rows[i]["CPrice"].ToString());
                  paramC[6] = new GPParameter("@MPrice", dtable1.Rows[i]["MPrice"].ToString());
                  paramC[7] = new GPParameter("@Rate", dtable1.Rows[i]["Rate"].ToString());
                  paramC[8] = new GPParameter("@BuyTime", Convert.ToDateTime(dtable1.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                  paramC[9] = new GPParameter("@BuyFlag", dtable1.Rows[i]["BuyFlag"].ToString());
                  paramC[10] = new GPParameter("@TargetID", dtable1.Rows[i]["TargetID"].ToString());
                  paramC[11] = new GPParameter("@BuyType", dtable1.Rows[i]["BuyType"].ToString());
                  paramC[12] = new GPParameter("@Counts", dtable1.Rows[i]["Counts"].ToString());
                  paramC[13] = new GPParameter("@CountFlag", dtable1.Rows[i]["CountFlag"].ToString());
                  paramC[14] = new GPParameter("@InUser", dtable1.Rows[i]["InUser"].ToString());
                  paramC[15] = new GPParameter("@TerminalID", dtable1.Rows[i]["TerminalID"].ToString());
                  paramC[16] = new GPParameter("@Memos", dtable1.Rows[i]["Memos"].ToString());
                  paramC[17] = new GPParameter("@PlaceID", dtable1.Rows[i]["PlaceID"].ToString());
                  paramC[18] = new GPParameter("@MenuType", dtable1.Rows[i]["MenuType"].ToString());
                  paramC[19] = new GPParameter("@UnitID", dtable1.Rows[i]["UnitID"].ToString());
                  paramC[20] = new GPParameter("@ClassID", dtable1.Rows[i]["ClassID"].ToString());
                  // Every copied line is stamped with the settlement type passed in by the caller.
                  paramC[21] = new GPParameter("@SettleType", type);
                  paramC[22] = new GPParameter("@MenuName", dtable1.Rows[i]["MenuName"].ToString());
                  SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBEndConsumList(), paramC);
              }

              // The originals are deleted only after all copies are inserted; reversing the order
              // would lose the lines.
              SqlHelper.ExecuteNonQuery(dbTrans, "DELETE FROM TBConsumList WHERE InputID=@InputIDP", new GPParameter[] { new GPParameter("@InputIDP", paramO[0].getVal().ToString()) });
              paramC = new GPParameter[4];
              paramC[0] = new GPParameter("@TableID", dtable.Rows[0]["TableID"].ToString());
              // The table is set to state 5 with its amount and deposit cleared.
              paramC[1] = new GPParameter("@TableState", 5);
              paramC[2] = new GPParameter("@Amount", "0");
              paramC[3] = new GPParameter("@Deposit", "0");
              strCom = "UPDATE TBTableList SET TableState=@TableState,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
              SqlHelper.ExecuteNonQuery(dbTrans, strCom, paramC);

          }
          #endregion
        #region 按钮事件
  
        /// <summary>
        /// Computes the amount still to settle and opens the zeroing panel. Example: txtPriceY
        /// 120.5, txtCard 20, txtCoupon 0, txtGua 10 and txtSy 0.5 give 90.0. A blank or
        /// non-numeric box makes Convert throw and the message is shown instead.
        /// </summary>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            try
            {
                txtYSDJ.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(txtCard.Text) - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtGua.Text) - Convert.ToDecimal(txtSy.Text)).ToString("0.0");
                // The zeroing amount starts at 0.0 and is selected below, so the first keystroke
                // replaces it.
                txtJEDJ.Text = "0.0";
                txtMemoDJ.Text = "结账抹零";
                pnlDJ.Visible = true;
                txtJEDJ.Focus();
                txtJEDJ.Select(0, txtJEDJ.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); 
            }
        }

        /// <summary>
        /// Enter (character 13) moves focus from the amount to the memo box, and the memo handler
        /// below moves it on to the OK button, giving a keyboard-only path through the panel.
        /// </summary>
        private void txtJEDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtMemoDJ.Focus();
            }
        }

        private void txtMemoDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnOKDJ.Select();
            }
        }

        /// <summary>
        /// Settles with type "1" for the remaining amount minus the zeroed part; for txtYSDJ 90.0
        /// and txtJEDJ 0.5 it passes 89.5.
        /// </summary>
        private void btnOKDJ_Click(object sender, EventArgs e)
        {
            try
            {
                // Only emptiness is checked here; a non-numeric amount fails in Convert.ToDecimal
                // and lands in the catch.
                if (txtJEDJ.Text.Trim() == "")
                {
                    ShowMsg("请正确输入抹零结账金额！");
                    txtJEDJ.Focus();
                    return;
                }
                if (txtMemoDJ.Text.Trim() == "")
                {
                    ShowMsg("请输入抹零结账的备注信息！");
                    txtMemoDJ.Focus();
                    return;
                }
                GetCheckOut("1", Convert.ToDecimal(txtYSDJ.Text) - Convert.ToDecimal(txtJEDJ.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); 
            }
        }

        /// <summary>
        /// Settles with type "2" and amount 0, and refuses to proceed until txtMemo has text.
        /// </summary>
        private void btnMian_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtMemo.Text.Trim() == "")
                {
                    ShowMsg("请输入免单结账的备注信息！");
                    txtMemo.Focus();
                    return;
                }
                GetCheckOut("2", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Settles with type "3" and amount 0 after the same memo check and the same prompt text as
        /// the handler above.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtMemo.Text.Trim() == "")
                {
                    ShowMsg("请输入免单结账的备注信息！");
                    txtMemo.Focus();
                    return;
                }
                GetCheckOut("3", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        } 
        #endregion

        /// <summary>
        /// Gathers print data for the current table or its group. Each list entry has the form
        /// InputID,TableID,UserID-or-0,service,table name, and fields 0, 1 and 3 are read back by
        /// splitting on commas.
        /// </summary>
        private void PrintTag()
        {
            DateTime serverTime = gf.GetServerTime();
            DataTable dtableL;
            ArrayList list = new ArrayList();
            string inputID = "";
            string tableID = "";

            string payer = "";
            string payerGUID = "";
            decimal d = new decimal(0);
            // This array is replaced for each list entry in the loop below, so its final contents
            // come from the matching payer entry or, if none matches, from the last entry with
            // only slot 0 set.
            GPParameter[] paramC = new GPParameter[33];



            // An empty btnOK.Tag means a single table identified by id_; otherwise the Tag holds a
            // GroupID and every check-in in that group is included.
            if (btnOK.Tag.ToString().Trim() == "")
            {
                strCom = "SELECT UserID FROM TBTableList WHERE TableID='" + id_ + "'";
                object objPerson = SqlHelper.ExecuteScalar(strCom);
                // A missing user for the table is written as 0 in the entry.
                if (objPerson is DBNull || objPerson == null)
                {
                    list.Add(txtInputID.Text.Trim() + "," + id_ + ",0," + txtService.Text+","+txtTable.Text);
                }
                else
                {
                    list.Add(txtInputID.Text.Trim() + "," + id_ + "," + objPerson.ToString() + "," + txtService.Text + "," + txtTable.Text);
                }
                strCom = "SELECT * FROM TBConsumList WHERE InputID='" + txtInputID.Text.Trim() + "'";
                payerGUID = txtInputID.Text.Trim();
            }
            else
            {
                // Per check-in in the group, this pulls the table name, its type's base
                // consumption and service rate, and the table's user and running amount through
                // correlated subqueries.
                strCom = "SELECT InputID,TableID,(SELECT TableName0 FROM TBTableList WHERE TableID=TBCheckIn.TableID) TableName, (SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount FROM TBCheckIn WHERE GroupID='" + btnOK.Tag.ToString().Trim() + "'";
                dtableL = SqlHelper.ExecuteTables(strCom);
                strCom = "SELECT * FROM TBConsumList WHERE ";
                string strPrice = "0";
                for (int j = 0; j < dtableL.Rows.Count; j++)
                {
                    // Service is the rate applied to whichever is larger, the amount or the base
                    // consumption. Example: amount 80, base 100, rate 0.1 gives 100 × 0.1 = 10.0.
                    if (Convert.ToDecimal(dtableL.Rows[j]["Amount"].ToString()) > Convert.ToDecimal(dtableL.Rows[j]["BaseConsume"].ToString()))
                    {
                        strPrice = Convert.ToDecimal(Convert.ToDecimal(dtableL.Rows[j]["Amount"].ToString()) * Convert.ToDecimal(dtableL.Rows[j]["Service"].ToString())).ToString("0.0");
                    }
                    else
                    {
                        strPrice = Convert.ToDecimal(Convert.ToDecimal(dtableL.Rows[j]["BaseConsume"].ToString()) * Convert.ToDecimal(dtableL.Rows[j]["Service"].ToString())).ToString("0.0");
                    }
                    // ToString on a database null gives an empty string, so both a null and a
                    // blank UserID fall into the 0 case.
                    if (dtableL.Rows[j]["UserID"].ToString().Trim() == "")
                    {
                        list.Add(dtableL.Rows[j]["InputID"].ToString() + "," + dtableL.Rows[j]["TableID"].ToString() + ",0," + strPrice + "," + dtableL.Rows[j]["TableName"].ToString());
                    }
                    else
                    {
                        list.Add(dtableL.Rows[j]["InputID"].ToString() + "," + dtableL.Rows[j]["TableID"].ToString() + "," + dtableL.Rows[j]["UserID"].ToString() + "," + strPrice + "," + dtableL.Rows[j]["TableName"].ToString());
                    }
                    // Adds one OR term per check-in so a single query fetches the consumption of
                    // the whole group.
                    strCom = strCom + " InputID='" + dtableL.Rows[j]["InputID"].ToString() + "' OR ";
                }
                // Drops the final three characters, removing the trailing OR and its space.
                strCom = strCom.Substring(0, strCom.Length - 3);

                payerGUID = btnOK.Tag.ToString().Trim();
            }
            // Holds consumption lines for the single record or for all records in the group, and
            // feeds the totals below.
            DataTable dtablePay = SqlHelper.ExecuteTables(strCom);
            for (int i = 0; i < list.Count; i++)
            {
                inputID = list[i].ToString().Split(new char[] { ',' })[0];
                tableID = list[i].ToString().Split(new char[] { ',' })[1];

                paramC = new GPParameter[33];
                paramC[0] = new GPParameter("InputID", inputID);
                // Only the entry whose InputID equals payerGUID gets the settlement values; in the
                // group case payerGUID is the GroupID, so this matches only if an InputID equals
                // it.
                if (inputID == payerGUID)
                {
                    decimal padcPrice = new decimal(0);
                    decimal costPrice = new decimal(0);
                    for (int j = 0; j < dtablePay.Rows.Count; j++)
                    {
                        costPrice = costPrice + Convert.ToDecimal(dtablePay.Rows[j]["CPrice"].ToString())*Convert.ToDecimal(dtablePay.Rows[j]["Counts"].ToString());
                        if (dtablePay.Rows[j]["BuyFlag"].ToString() == "3")
                        {
                            padcPrice = padcPrice + Convert.ToDecimal(dtablePay.Rows[j]["SPrice"].ToString()) * Convert.ToDecimal(dtablePay.Rows[j]["Counts"].ToString());
                        }
                    }
                    paramC[1] = new GPParameter("@ConsumPrice", txtPrice.Text);
                    paramC[2] = new GPParameter("@BaseConsume", txtMin.Text);
                    paramC[3] = new GPParameter("@Service", list[i].ToString().Split(new char[] { ',' })[3]);
                    // SumShould is the larger of txtPriceY and txtMin plus txtService; for 80, 100
                    // and 10 it is 110.
                    if (Convert.ToDecimal(txtPriceY.Text) > Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                    {
                        paramC[4] = new GPParameter("@SumShould", Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtService.Text));
                    }
                    else
                    {
                        paramC[4] = new GPParameter("@SumShould", Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text));
                    }
                    // Slots 5 to 9 and 13 get defaults first, and the branches below overwrite
                    // only those that apply.
                    paramC[5] = new GPParameter("@CardDisCount", "0");
                    paramC[6] = new GPParameter("@DisCountType", "");
                    paramC[7] = new GPParameter("@DisCountCard", "");
                    paramC[8] = new GPParameter("@PointCard", "");
                    paramC[9] = new GPParameter("@PointNum", "0");
                    paramC[13] = new GPParameter("@MenberID", "");
                    // The BuyFlag 3 total is taken out of the card discount here and added to
                    // SuiyiDisCount further down, so the two together still equal txtSale plus
                    // txtSy; with txtSale 20, padcPrice 6 and txtSy 0 they become 14 and 6.
                    paramC[5] = new GPParameter("@CardDisCount", (Convert.ToDecimal(txtSale.Text) - padcPrice));
                    if (Convert.ToDecimal(txtSale.Text) > 0)
                    {
                        // A selected value of 0 is stored as an empty discount type.
                        if (cmbDisCount.SelectedValue.ToString().Trim() == "0")
                        {
                            paramC[6] = new GPParameter("@DisCountType", "");
                        }
                        else
                        {
                            paramC[6] = new GPParameter("@DisCountType", cmbDisCount.SelectedValue.ToString());
                        }
                        // An empty btnFind.Tag means no card was looked up, so no discount card is
                        // recorded and the points block inside is skipped.
                        if (btnFind.Tag.ToString().Trim() == "")
                        {
                            paramC[7] = new GPParameter("@DisCountCard", "");
                        }
                        else
                        {
                            // A blank or zero txtDisCount.Tag leaves the discount card empty;
                            // otherwise the card from btnFind.Tag and the member from txtName.Tag
                            // are recorded.
                            if (txtDisCount.Tag.ToString().Trim() == "" || txtDisCount.Tag.ToString().Trim() == "0")
                            {
                                paramC[7] = new GPParameter("@DisCountCard", "");
                            }
                            else
                            {
                                paramC[7] = new GPParameter("@DisCountCard", btnFind.Tag.ToString().Trim());
                                paramC[13] = new GPParameter("@MenberID", txtName.Tag);
                            }
                            // Points are earned only when txtPoint.Tag is set and non-zero.
                            // PointNum is (txtPriceY − txtCoupon − txtSy) × txtPoint.Tag; for 100,
                            // 10, 0 and a rate of 0.5 it is 45.
                            if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
                            {
                                paramC[8] = new GPParameter("@PointCard", "");
                                paramC[9] = new GPParameter("@PointNum", "0");
                            }
                            else
                            {
                                paramC[13] = new GPParameter("@MenberID", txtName.Tag);
                                payer = txtName.Tag.ToString();
                                paramC[8] = new GPParameter("@PointCard", txtName.Tag.ToString().Trim());
                                paramC[9] = new GPParameter("@PointNum", ((Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtSy.Text)) * Convert.ToDecimal(txtPoint.Tag.ToString())));
                            }
                        }
                    }
                    else
                    {
                        // Without a sale discount no discount type or card is stored, but points
                        // still follow the same txtPoint.Tag rule as above.
                        paramC[6] = new GPParameter("@DisCountType", "");
                        paramC[7] = new GPParameter("@DisCountCard", "");
                        if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
                        {
                            paramC[8] = new GPParameter("@PointCard", "");
                            paramC[9] = new GPParameter("@PointNum", "0");
                        }
                        else
                        {
                            paramC[13] = new GPParameter("@MenberID", txtName.Tag);
                            payer = txtName.Tag.ToString();
                            paramC[8] = new GPParameter("@PointCard", txtName.Tag.ToString().Trim());
                            paramC[9] = new GPParameter("@PointNum", ((Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtSy.Text)) * Convert.ToDecimal(txtPoint.Tag.ToString())));
                        }
                    }
                    paramC[10] = new GPParameter("@SuiyiDisCount", "0");
                    paramC[11] = new GPParameter("@DJDisCount", "0");
                    paramC[12] = new GPParameter("@ReceivedCard", "0");
                    paramC[14] = new GPParameter("@CardID", "");
                    // Overwrites the 0 set two lines up with txtSy plus the BuyFlag 3 total.
                    paramC[10] = new GPParameter("@SuiyiDisCount", (Convert.ToDecimal(txtSy.Text) + padcPrice));
                    paramC[11] = new GPParameter("@DJDisCount", "0");
                    paramC[15] = new GPParameter("@ReceivedTicket", "0");
                    // A non-zero txtCard amount records the member and card from the Tags; rdoCC
                    // books it as ReceivedCard, rdoJF as ReceivedTicket, and with neither checked
                    // both stay 0.
                    if (Convert.ToDecimal(txtCard.Text) != d)
                    {
                        paramC[13] = new GPParameter("@MenberID", txtCard.Tag);
                        paramC[14] = new GPParameter("@CardID", chkCard.Tag);
                        if (rdoCC.Checked)
                        {
                            paramC[12] = new GPParameter("@ReceivedCard", txtCard.Text);
                        }
                        else if (rdoJF.Checked)
                        {
                            paramC[15] = new GPParameter("@ReceivedTicket", txtCard.Text);
                        }
                    }
                    paramC[16] = new GPParameter("@ReceivedIC", "0");
                    paramC[17] = new GPParameter("@ICCardNO", "");
                    // The credit amount is always recorded, and txtGua.Tag must not be null or the
                    // ToString call throws.
                    paramC[18] = new GPParameter("@ReceivedCredit", txtGua.Text);
                    paramC[19] = new GPParameter("@CompanyID", txtGua.Tag.ToString().Trim());
                    // Only when chkCoupon is checked are the coupon amount and the cmbZhifu text
                    // recorded.
                    if (chkCoupon.Checked)
                    {
                        paramC[16] = new GPParameter("@ReceivedIC", txtCoupon.Text.Trim());
                        paramC[17] = new GPParameter("@ICCardNO", cmbZhifu.Text);
                    }
                    paramC[20] = new GPParameter("@IsSettle", "1");
                    paramC[21] = new GPParameter("@SettleType", "0");
                    // Cash received is deposit plus (txtPriceF − txtPriceL), floored at 0.
                    // Example: deposit 0, 100 and 10 give 90; deposit 50, 0 and 60 give −10, which
                    // is stored as 0.
                    paramC[22] = new GPParameter("@ReceivedCash", Convert.ToDecimal(txtDeposit.Text) + (Convert.ToDecimal(txtPriceF.Text) - Convert.ToDecimal(txtPriceL.Text)));
                    if (Convert.ToDecimal(paramC[22].getVal()) < 0)
                    {
                        paramC[22].setVal("0");
                    }
                    paramC[23] = new GPParameter("@SumCost", costPrice);
                    paramC[24] = new GPParameter("@MPrice", "0");
                    paramC[25] = new GPParameter("@Memos", txtMemo.Text);
                    // Slot 26 is the last one filled; slots 27 to 32 stay null in the array passed
                    // to the printer.
                    paramC[26] = new GPParameter("@EndTime", serverTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                }
            }
            // A ticket is printed only when the PRINTPAGE0 setting is not 0 and the consumption
            // grid has rows; the grid's DataSource must be a DataTable for the cast to succeed.
            if (ParamInfo.PRINTPAGE0 != "0")
            {
                if (gvConsum.Rows.Count > 0)
                {
                    PrintCheckOutTagS("2", list, txtGuestCount.Text, paramC, (DataTable)gvConsum.DataSource, "0.0", "", "");
                }
            }

            
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintTag();
        }

        /// <summary>
        /// Closing here raises FormClosing and then FormClosed, both of which stop the listener.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stop runs in both close events; FormClosing fires first, so this call repeats it.
        /// </summary>
        private void CheckOutS_FormClosed(object sender, FormClosedEventArgs e)
        {
            listener.Stop();//结束监听
            // When the KEXIAN setting is not 0, the customer display is switched to change mode
            // and shows txtPriceL.
            if (ParamInfo.KEXIAN != "0")
            {
                disliay.DispiayType = TortaVo.Common.Function.CustomerDispiayType.Change;
                disliay.DisplayData(txtPriceL.Text);//找零
            }
        }

        private void CheckOutS_FormClosing(object sender, FormClosingEventArgs e)
        {
            listener.Stop();//结束监听
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
