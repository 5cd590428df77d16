/*
 * Backs up a settled session and drives the rounding-off, free, return and print actions of the
 * checkout form. ZanshiJiezhang copies a TBCheckIn row to a new daily InputID, moves its
 * TBConsumList items into the settled-items table and locks the table, all through the caller's
 * transaction. btnPrice_Click opens the rounding panel, and btnOKDJ_Click then either records a
 * payment amount (tag "5") or calls GetCheckOut with type "1". btnMian_Click and btnBack_Click
 * call GetCheckOut with types "2" and "3" once a memo is given. PrintTag rebuilds the settlement
 * parameters from the form's boxes and hands them to PrintCheckOutTagS. The shared fields strCom
 * (scratch SQL) and txt (highlighted box) are reused across these handlers.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using Newtonsoft.Json;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutST : TortaVo.Common.Controls.BaseForm
    {
        #region 【结账,将当前会话结账*并备份】

        /// <summary>
        /// Expects paramO[0] to hold the session's current InputID and paramO[1..32] the settlement
        /// values, with paramO[26] unused because inTime supplies EndTime. The type argument is
        /// written as SettleType on every copied item row. Only the writes go through dbTrans; the
        /// SELECTs run through calls that take no transaction.
        /// </summary>
        private void ZanshiJiezhang(DateTime inTime, GPParameter[] paramO, string type, GPTransaction dbTrans)
        {
            //备份结账记录
            strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + inTime.ToString("yyyyMMdd") + "'";
            // MAX over no matching rows yields a database null, whose ToString() is empty, which
            // the next branch treats as the first session of the day.
            string curentID = SqlHelper.ExecuteScalar(strCom).ToString();

            // Holds 48 parameters for GetInserTBCheckInQuery, so indices must stay aligned with
            // that query's placeholders.
            GPParameter[] paramI = new GPParameter[48];
            #region 经营明细参数
            // The new ID is the date prefix plus a 4-digit sequence: with no row it ends in 0001,
            // and a day maximum ending in 0012 gives a new ID ending in 0013. Characters 8–11 of
            // the maximum are parsed, so every ID for the day must keep this 12-character shape.
            if (curentID == "")
                paramI[0] = new GPParameter("@InputID", inTime.ToString("yyyyMMdd") + "0001");
            else
                paramI[0] = new GPParameter("@InputID", inTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(curentID.Substring(8, 4)) + 1).ToString("0000"));
            #endregion
            // curentID now holds the new backup ID; the item copies below are filed under it
            // instead of under the live ID.
            curentID = paramI[0].getVal().ToString();
            // Reads the live session row; Rows[0] throws if paramO[0] matches no row, and that
            // exception leaves the method before any write.
            DataTable dt = SqlHelper.ExecuteTables("select * from tbcheckIn where inputID = '" + paramO[0].getVal().ToString() + "'");
            paramI[1] = new GPParameter("@CheckInFlag", dt.Rows[0]["CheckInFlag"].ToString());
            paramI[2] = new GPParameter("@TableID", dt.Rows[0]["TableID"].ToString());
            paramI[3] = new GPParameter("@GuestCount", dt.Rows[0]["GuestCount"].ToString());
            paramI[4] = new GPParameter("@GuestName", dt.Rows[0]["GuestName"].ToString());
            // StrTime is reparsed and reformatted to a fixed "yyyy-MM-dd HH:mm:ss" text so it is
            // stored in a single format.
            paramI[5] = new GPParameter("@StrTime", Convert.ToDateTime(dt.Rows[0]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
            paramI[6] = new GPParameter("@StrWorkTime", dt.Rows[0]["StrWorkTime"].ToString());
            paramI[7] = new GPParameter("@StrUserID", dt.Rows[0]["StrUserID"].ToString());
            paramI[8] = new GPParameter("@StrPlaceID", dt.Rows[0]["StrPlaceID"].ToString());
            paramI[9] = new GPParameter("@StrCounterID", dt.Rows[0]["StrCounterID"].ToString());
            paramI[10] = new GPParameter("@StrOrderID", dt.Rows[0]["StrOrderID"].ToString());
            paramI[11] = new GPParameter("@GroupID", dt.Rows[0]["GroupID"].ToString());
            // From here the amounts come from paramO, the settlement computed by the caller, while
            // table, guest and start fields above are copied from the stored row.
            paramI[12] = new GPParameter("@ConsumPrice", paramO[1].getVal().ToString());
            paramI[13] = new GPParameter("@BaseConsume", paramO[2].getVal().ToString());
            paramI[14] = new GPParameter("@Service", paramO[3].getVal().ToString());
            paramI[15] = new GPParameter("@Rate", dt.Rows[0]["Rate"].ToString());
            paramI[16] = new GPParameter("@SumShould", paramO[4].getVal().ToString());
            paramI[17] = new GPParameter("@CardDisCount", paramO[5].getVal().ToString());
            paramI[18] = new GPParameter("@DisCountType", paramO[6].getVal().ToString());
            paramI[19] = new GPParameter("@DisCountCard", paramO[7].getVal().ToString());
            paramI[20] = new GPParameter("@PointCard", paramO[8].getVal().ToString());
            paramI[21] = new GPParameter("@PointNum", paramO[9].getVal().ToString());
            paramI[22] = new GPParameter("@SuiyiDisCount", paramO[10].getVal().ToString());
            paramI[23] = new GPParameter("@DJDisCount", paramO[11].getVal().ToString());
            paramI[24] = new GPParameter("@ReceivedCard", paramO[12].getVal().ToString());
            paramI[25] = new GPParameter("@MenberID", paramO[13].getVal().ToString());
            paramI[26] = new GPParameter("@CardID", paramO[14].getVal().ToString());
            paramI[27] = new GPParameter("@ReceivedTicket", paramO[15].getVal().ToString());
            paramI[28] = new GPParameter("@ReceivedIC", paramO[16].getVal().ToString());
            paramI[29] = new GPParameter("@ICCardNO", paramO[17].getVal().ToString());
            paramI[30] = new GPParameter("@ReceivedCredit", paramO[18].getVal().ToString());
            paramI[31] = new GPParameter("@CompanyID", paramO[19].getVal().ToString());
            paramI[32] = new GPParameter("@IsSettle", paramO[20].getVal().ToString());
            paramI[33] = new GPParameter("@SettleType", paramO[21].getVal().ToString());
            paramI[34] = new GPParameter("@ReceivedCash", paramO[22].getVal().ToString());
            paramI[35] = new GPParameter("@SumCost", paramO[23].getVal().ToString());
            paramI[36] = new GPParameter("@MPrice", paramO[24].getVal().ToString());
            paramI[37] = new GPParameter("@Memos", paramO[25].getVal().ToString());
            // EndTime is taken from inTime, the same moment used to build the new ID prefix.
            paramI[38] = new GPParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
            paramI[39] = new GPParameter("@EndWorkTime", paramO[27].getVal().ToString());
            paramI[40] = new GPParameter("@EndUserID", paramO[28].getVal().ToString());
            paramI[41] = new GPParameter("@EndPlaceID", paramO[29].getVal().ToString());
            paramI[42] = new GPParameter("@EndCounterID", paramO[30].getVal().ToString());
            paramI[43] = new GPParameter("@EndOrderID", paramO[31].getVal().ToString());
            paramI[44] = new GPParameter("@Invoice", paramO[32].getVal().ToString());
            paramI[45] = new GPParameter("@Deposit", dt.Rows[0]["Deposit"].ToString());
            // A fixed placeholder date is written to FanDate on each backup.
            paramI[46] = new GPParameter("@FanDate", "1900-01-01");
            // InputIDP links the backup row to the live InputID it came from.
            paramI[47] = new GPParameter("@InputIDP", paramO[0].getVal().ToString());//保留原来的ID,以便反结账时记录
            // Inserts the backup row first, then zeros Deposit and UpState on the live row so the
            // deposit is carried only by the backup.
            SqlHelper.ExecuteNonQuery(dbTrans, GetInserTBCheckInQuery(), paramI);
            SqlHelper.ExecuteNonQuery(dbTrans, "update TBCheckIn SET Deposit=0,UpState=0 where  inputID = @InputID", new GPParameter[] { new GPParameter("@InputID", paramO[0].getVal().ToString()) });

            //备份明细
            DataTable cdt = SqlHelper.ExecuteTables("SELECT * FROM TBConsumList WHERE InputID='" + paramO[0].getVal().ToString() + "'");

            // Each live item row is copied to the settled-items table under curentID; an empty
            // item list skips the loop but the delete and table lock below still run.
            for (int a = 0; a < cdt.Rows.Count; a++)
            {
                // A fresh 23-slot array is built per row because GPParameter objects are handed to
                // the command each time.
                paramI = new GPParameter[23];
                #region 设置经营明细参数
                paramI[0] = new GPParameter("@InputID", curentID);
                paramI[1] = new GPParameter("@OrderNo", cdt.Rows[a]["OrderNo"].ToString());
                paramI[2] = new GPParameter("@MenuID", cdt.Rows[a]["MenuID"].ToString());
                paramI[3] = new GPParameter("@SPrice", cdt.Rows[a]["SPrice"].ToString());
                // ZPrice is filled from the SPrice column, so both start with the same value in
                // the settled copy.
                paramI[4] = new GPParameter("@ZPrice", cdt.Rows[a]["SPrice"].ToString());
                paramI[5] = new GPParameter("@CPrice", cdt.Rows[a]["CPrice"].ToString());
                paramI[6] = new GPParameter("@MPrice", cdt.Rows[a]["MPrice"].ToString());
                paramI[7] = new GPParameter("@Rate", cdt.Rows[a]["Rate"].ToString());
                paramI[8] = new GPParameter("@BuyTime", Convert.ToDateTime(cdt.Rows[a]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                paramI[9] = new GPParameter("@BuyFlag", cdt.Rows[a]["BuyFlag"].ToString());
                paramI[10] = new GPParameter("@TargetID", cdt.Rows[a]["TargetID"].ToString());
                paramI[11] = new GPParameter("@BuyType", cdt.Rows[a]["BuyType"].ToString());
                paramI[12] = new GPParameter("@Counts", cdt.Rows[a]["Counts"].ToString());
                paramI[13] = new GPParameter("@CountFlag", cdt.Rows[a]["CountFlag"].ToString());
                paramI[14] = new GPParameter("@InUser", cdt.Rows[a]["InUser"].ToString());
                paramI[15] = new GPParameter("@TerminalID", cdt.Rows[a]["TerminalID"].ToString());
                paramI[16] = new GPParameter("@Memos", cdt.Rows[a]["Memos"].ToString());
                paramI[17] = new GPParameter("@PlaceID", cdt.Rows[a]["PlaceID"].ToString());
                paramI[18] = new GPParameter("@MenuType", cdt.Rows[a]["MenuType"].ToString());
                paramI[19] = new GPParameter("@UnitID", cdt.Rows[a]["UnitID"].ToString());
                paramI[20] = new GPParameter("@ClassID", cdt.Rows[a]["ClassID"].ToString());
                paramI[21] = new GPParameter("@SettleType", type);
                paramI[22] = new GPParameter("@MenuName", cdt.Rows[a]["MenuName"].ToString());
                #endregion
                // Runs inside dbTrans so a failure rolls back the header insert along with any
                // items copied so far.
                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBEndConsumList(), paramI);
            }
            //清空结账前备份
            SqlHelper.ExecuteNonQuery(dbTrans, "DELETE FROM TBConsumList WHERE InputID=@InputID", new GPParameter[] { new GPParameter("@InputID", paramO[0].getVal().ToString()) });

            //锁台
            paramI = new GPParameter[4];
            // The TableID comes from the session row read earlier, so the table of this session is
            // the one locked.
            paramI[0] = new GPParameter("@TableID", dt.Rows[0]["TableID"].ToString());
            // TableState 5 together with zero Amount and Deposit clears the table's running totals
            // while marking it with the state written here.
            paramI[1] = new GPParameter("@TableState", 5);
            paramI[2] = new GPParameter("@Amount", "0");
            paramI[3] = new GPParameter("@Deposit", "0");
            strCom = "UPDATE TBTableList SET TableState=@TableState,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
            SqlHelper.ExecuteNonQuery(dbTrans, strCom, paramI);

        }
        #endregion

        /// <summary>
        /// Opens the rounding panel in memo mode; btnOKDJ_Click reads the mode back from
        /// btnOKDJ.Tag.
        /// </summary>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            try
            {
                poupWinClose();
                #region 显示抹零
                // Amount still due is txtPriceY minus card, coupon, credit and free-discount
                // boxes, shown with one decimal: 125.5 − 20 − 0 − 0 − 5 gives "100.5". Any box
                // that is empty or not a number makes Convert throw, which the catch shows as a
                // message.
                txtYSDJ.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(txtCard.Text) - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtGua.Text) - Convert.ToDecimal(txtSy.Text)).ToString("0.0");
                txtDJ.Text = "";  //抹零值 重置
                xjDJ.Visible = false;
                lbXJ.Visible = false;
                txtMemoDJ.Visible = true;
                txtType.Visible = false;
                lbType.Text = "备注：";
                // Tag "2" selects the rounding branch in btnOKDJ_Click; any tag other than "5"
                // leads there.
                btnOKDJ.Tag = "2";
                #endregion


                pnlDJ.Visible = true;
                txtDJ.Focus();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Enter in the rounded-amount box moves the cursor to the memo box and selects its text
        /// for overwriting.
        /// </summary>
        private void txtDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtMemoDJ.Focus();
                txtMemoDJ.Select(0, txtMemoDJ.Text.Length);

                // txt is the form-wide reference to the highlighted input box; the old one is
                // reset to white before txt is repointed and coloured, so only one box stays
                // highlighted.
                txt.BackColor = System.Drawing.Color.White;
                txt = txtMemoDJ;
                txt.BackColor = System.Drawing.Color.LightYellow;
            }
        }

        private void txtMemoDJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the memo box only moves focus to the OK button; the user still has to
                // press it to settle.
                btnOKDJ.Select();
            }
        }

        /// <summary>
        /// Runs the electronic-coupon check first whenever txtKaquan is enabled, whatever the panel
        /// mode, and stops on any rejection before the mode is looked at.
        /// </summary>
        private void btnOKDJ_Click(object sender, EventArgs e)
        {
            try
            {
                #region 电子卡券
                if (txtKaquan.Enabled)
                {
                    if (txtKaquan.Text.Trim() == "")
                    {
                        this.ShowMsg("请输入要核销的电子卡券号码！");
                        return;
                    }
                    // The service receives the store's VPN_ID joined to the coupon number by the
                    // "≌" separator, plus the amount due as price.
                    NameValueCollection sPara = new NameValueCollection();
                    sPara.Add("var_data", ParamInfo.VPN_ID + "≌" + txtKaquan.Text.Trim());
                    sPara.Add("price", txtYSDJ.Text);
                    // The endpoint is ParamInfo.HTTPS followed by the MSW_IP app setting and a
                    // fixed path; a missing MSW_IP setting makes ToString throw into the catch.
                    string sendata = LoadingYun(sPara, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/GetDianziCoupon/0");
                    // An empty reply and the codes "DT", "XF" and "MIN" each stop with their own
                    // message; any other reply is taken as the amount to record.
                    if (sendata == "")
                    {
                        MessageBox.Show("因电子卡券号码无效，核销失败！");
                        return;
                    }
                    else if (sendata == "DT")
                    {
                        MessageBox.Show("因电子卡券有效期已过，核销失败！");
                        return;
                    }
                    else if (sendata == "XF")
                    {
                        MessageBox.Show("因电子卡券已经消费，核销失败！");
                        return;
                    }
                    else if (sendata == "MIN")
                    {
                        MessageBox.Show("因消费总额小于电子卡券最低消费额，核销失败！");
                        return;
                    }
                    // dzkq keeps the accepted coupon number for later use by the form, and the
                    // reply fills txtDJ as if it had been typed.
                    dzkq = txtKaquan.Text.Trim();
                    txtDJ.Text = sendata;
                }
                #endregion

                pnlNumKey.Visible = false;

                // In mode "5" a payment method must already be chosen, shown by a non-empty payId.
                if (btnOKDJ.Tag.ToString() == "5" && payId == "")
                {
                    this.ShowMsg("请选择支付方式！");
                    return;
                }

                if (btnOKDJ.Tag.ToString() == "5")
                {
                    // Mode "5" records the entered amount in the coupon box with payTxt as its
                    // tag, then recalculates discounts and change before returning focus to the
                    // paid-amount box.
                    txtCoupon.Text = txtDJ.Text;
                    txtCoupon.Tag = payTxt;
                    CheckDosCoutInfo();
                    ZhaoLing();
                    poupWinClose();
                    txtPriceF.Focus();
                    txtPriceF.Select(0, txtPriceF.Text.Length);
                }
                else
                {
                    // The rounding branch needs both an amount and a memo before it settles.
                    if (txtDJ.Text.Trim() == "")
                    {
                        this.ShowMsg("请正确输入抹零结账金额！");
                        txtDJ.Focus();
                        return;
                    }
                    if (txtMemoDJ.Text.Trim() == "")
                    {
                        this.ShowMsg("请输入抹零结账的备注信息！");
                        txtMemoDJ.Focus();
                        return;
                    }
                    // The rounded-off part passed to GetCheckOut is the amount due minus the
                    // amount the customer actually pays: 100.5 − 100 gives 0.5.
                    GetCheckOut("1", Convert.ToDecimal(txtYSDJ.Text) - Convert.ToDecimal(txtDJ.Text));
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Free-of-charge settlement: requires a memo and then calls GetCheckOut with type "2" and
        /// a zero amount.
        /// </summary>
        private void btnMian_Click(object sender, EventArgs e)
        {
            poupWinClose();
            string checkID = "";
            GPParameter[] param;
            DataTable dt;
            ArrayList arrlst = new ArrayList();
            string tableNo = "";
            string userNo = "";
            string memberID = "";
            try
            {
                // An empty memo moves focus and the highlight to txtMemo and returns without
                // settling.
                if (txtMemo.Text.Trim() == "")
                {
                    this.ShowMsg("请输入免单结账的备注信息！");
                    txtMemo.Focus();
                    txtMemo.Select(0, txtMemo.Text.Length);

                    txt.BackColor = System.Drawing.Color.White;
                    txt = txtMemo;
                    txt.BackColor = System.Drawing.Color.LightYellow;
                    return;
                }

                GetCheckOut("2", new decimal(0));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same memo requirement and prompt as btnMian_Click but calls GetCheckOut with
        /// type "3".
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            poupWinClose();
            string checkID = "";
            GPParameter[] param;
            DataTable dt;
            ArrayList arrlst = new ArrayList();
            string tableNo = "";
            string userNo = "";
            try
            {
                if (txtMemo.Text.Trim() == "")
                {
                    this.ShowMsg("请输入免单结账的备注信息！");
                    txtMemo.Focus();
                    txtMemo.Select(0, txtMemo.Text.Length);

                    txt.BackColor = System.Drawing.Color.White;
                    txt = txtMemo;
                    txt.BackColor = System.Drawing.Color.LightYellow;
                    return;
                }

                GetCheckOut("3", new decimal(0));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reprints the checkout slip by calling PrintTag; no settlement is written by this path.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintTag();
        }

        /// <summary>
        /// 结账，打印结账单除主结单外的其他打印动作的方法
        /// </summary>
        private void PrintTag()
        {
            // Builds arrlst entries of the form "InputID,TableID,UserID,Service,TableName", loads
            // the matching consumption rows, then fills param for the entry whose InputID equals
            // currentID.
            poupWinClose();
            DateTime dtServerTime = gf.GetServerTime();
            DataTable dt;
            ArrayList arrlst = new ArrayList();
            string checkID = "";
            string tableNo = "";
            string userNo = "";
            string currentID = "";
            string memberID = "";
            string data = "";
            string server = "";
            // 33 slots; only indices 0 to 26 are filled below, and 27 to 32 stay null.
            GPParameter[] param = new GPParameter[33];
            #region 获取集合数据
            // An empty btnOK.Tag means a single table: its values come from the form and id_,
            // while a non-empty tag is read as a GroupID covering several sessions.
            if (btnOK.Tag.ToString().Trim() == "")
            {
                strCom = "SELECT UserID FROM TBTableList WHERE TableID='" + id_ + "'";
                object temm = SqlHelper.ExecuteScalar(strCom);
                // A table without a UserID is written with "0" in the user slot so the five-field
                // layout stays intact.
                if (temm is System.DBNull || temm == null)
                {
                    arrlst.Add(txtInputID.Text.Trim() + "," + id_ + ",0," + txtService.Text + "," + txtTable.Text);
                }
                else
                {
                    arrlst.Add(txtInputID.Text.Trim() + "," + id_ + "," + temm.ToString() + "," + txtService.Text + "," + txtTable.Text);
                }
                strCom = "SELECT * FROM TBConsumList WHERE InputID='" + txtInputID.Text.Trim() + "'";
                currentID = txtInputID.Text.Trim();
            }
            else
            {
                // The subqueries pull each session's table name, minimum charge, service rate,
                // user and running amount from the table and table-type lists.
                strCom = "SELECT InputID,TableID,(SELECT TableName0 FROM TBTableList WHERE TableID=TBCheckIn.TableID) TableName, (SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount FROM TBCheckIn WHERE GroupID='" + btnOK.Tag.ToString().Trim() + "'";
                dt = SqlHelper.ExecuteTables(strCom);
                strCom = "SELECT * FROM TBConsumList WHERE ";
                server = "0";
                for (int a = 0; a < dt.Rows.Count; a++)
                {
                    // Service for each grouped table is the rate times the larger of Amount and
                    // BaseConsume: Amount 80, BaseConsume 100, rate 0.1 gives "10.0".
                    if (Convert.ToDecimal(dt.Rows[a]["Amount"].ToString()) > Convert.ToDecimal(dt.Rows[a]["BaseConsume"].ToString()))
                    {
                        server = Convert.ToDecimal(Convert.ToDecimal(dt.Rows[a]["Amount"].ToString()) * Convert.ToDecimal(dt.Rows[a]["Service"].ToString())).ToString("0.0");
                    }
                    else
                    {
                        server = Convert.ToDecimal(Convert.ToDecimal(dt.Rows[a]["BaseConsume"].ToString()) * Convert.ToDecimal(dt.Rows[a]["Service"].ToString())).ToString("0.0");
                    }

                    if (dt.Rows[a]["UserID"].ToString().Trim() == "")
                    {
                        arrlst.Add(dt.Rows[a]["InputID"].ToString() + "," + dt.Rows[a]["TableID"].ToString() + ",0," + server + "," + dt.Rows[a]["TableName"].ToString());
                    }
                    else
                    {
                        arrlst.Add(dt.Rows[a]["InputID"].ToString() + "," + dt.Rows[a]["TableID"].ToString() + "," + dt.Rows[a]["UserID"].ToString() + "," + server + "," + dt.Rows[a]["TableName"].ToString());
                    }

                    // Each session adds " InputID='…' OR " so one query loads the items of the
                    // whole group.
                    strCom = strCom + " InputID='" + dt.Rows[a]["InputID"].ToString() + "' OR ";
                }
                // Removes the last three characters, the trailing "OR ", leaving the WHERE clause
                // ending after the final InputID.
                strCom = strCom.Substring(0, strCom.Length - 3);
                // In the group case currentID is the GroupID, so the match below depends on an
                // arrlst InputID equal to that value.
                currentID = btnOK.Tag.ToString().Trim();
            }
            #endregion

            // dt is reused to hold the consumption rows from here on; the earlier session rows are
            // no longer needed.
            dt = SqlHelper.ExecuteTables(strCom);
            #region 生成交易命令
            // Only the matching entry gets a full parameter set and the loop then breaks; with no
            // match, param ends as the last iteration's array with only InputID set.
            for (int a = 0; a < arrlst.Count; a++)
            {
                checkID = arrlst[a].ToString().Split(',')[0];
                tableNo = arrlst[a].ToString().Split(',')[1];
                param = new GPParameter[33];
                param[0] = new GPParameter("InputID", checkID);
                if (checkID == currentID)
                {
                    decimal DishXianShi = 0;
                    decimal GoodsCost = 0;
                    for (int temp = 0; temp < dt.Rows.Count; temp++)
                    {
                        // GoodsCost sums CPrice times Counts over every loaded item, not just
                        // those of the matched entry.
                        GoodsCost += Convert.ToDecimal(dt.Rows[temp]["CPrice"]) * Convert.ToDecimal(dt.Rows[temp]["Counts"]);
                        //折扣
                        if (dt.Rows[temp]["BuyFlag"].ToString() == "3")
                        {
                            // DishXianShi sums SPrice times Counts for rows with BuyFlag "3"; it
                            // is shifted from the card discount to the free discount further down.
                            DishXianShi += Convert.ToDecimal(dt.Rows[temp]["SPrice"]) * Convert.ToDecimal(dt.Rows[temp]["Counts"]);
                        }
                    }

                    #region 设置经营明细参数
                    param[1] = new GPParameter("@ConsumPrice", txtPrice.Text);
                    param[2] = new GPParameter("@BaseConsume", txtMin.Text);
                    param[3] = new GPParameter("@Service", arrlst[a].ToString().Split(',')[3]);
                    // SumShould adds the service charge to the larger of txtPriceY and the minimum
                    // charge: txtPriceY 80, txtMin 100, service 10 gives 110.
                    if (Convert.ToDecimal(txtPriceY.Text) > Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                    {
                        param[4] = new GPParameter("@SumShould", Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtService.Text));
                    }
                    else
                    {
                        param[4] = new GPParameter("@SumShould", Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text));
                    }

                    // Defaults set here are overwritten below where a card, discount type or
                    // points apply.
                    param[5] = new GPParameter("@CardDisCount", "0");

                    param[6] = new GPParameter("@DisCountType", "");
                    param[7] = new GPParameter("@DisCountCard", "");
                    param[8] = new GPParameter("@PointCard", "");
                    param[9] = new GPParameter("@PointNum", "0");
                    param[13] = new GPParameter("@MenberID", "");

                    #region 折扣卡
                    // Card discount is txtSale minus the BuyFlag "3" amount: txtSale 30 with 12 of
                    // such items records 18.
                    param[5] = new GPParameter("@CardDisCount", Convert.ToDecimal(txtSale.Text) - DishXianShi);

                    // A positive txtSale takes the discount-card path; points there are only
                    // worked out when btnFind.Tag holds a card.
                    if (Convert.ToDecimal(txtSale.Text) > 0)
                    {
                        //对应的折扣类型
                        if (cmbDisCount.Tag.ToString().Trim() == "0")
                        {
                            param[6] = new GPParameter("@DisCountType", "");
                        }
                        else
                        {
                            param[6] = new GPParameter("@DisCountType", cmbDisCount.Tag.ToString());
                        }

                        //当折扣卡为空的时候
                        if (btnFind.Tag.ToString().Trim() == "")
                        {
                            param[7] = new GPParameter("@DisCountCard", "");
                        }
                        else
                        {
                            //当折扣比例为空或者等于0的时候
                            if (txtDisCount.Tag.ToString().Trim() == "" || txtDisCount.Tag.ToString().Trim() == "0")
                            {
                                param[7] = new GPParameter("@DisCountCard", "");
                            }
                            else
                            {
                                param[7] = new GPParameter("@DisCountCard", btnFind.Tag.ToString().Trim());
                                param[13] = new GPParameter("@MenberID", txtName.Tag);
                            }

                            #region 赠送积分
                            // Points are granted only when txtPoint.Tag holds a non-empty,
                            // non-zero rate.
                            if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
                            {
                                param[8] = new GPParameter("@PointCard", "");
                                param[9] = new GPParameter("@PointNum", "0");
                            }
                            else
                            {
                                param[13] = new GPParameter("@MenberID", txtName.Tag);
                                memberID = txtName.Tag.ToString();
                                param[8] = new GPParameter("@PointCard", txtName.Tag.ToString().Trim());
                                // Points are (txtPriceY − coupon − free discount) times the rate:
                                // (100 − 10 − 5) × 1 gives 85.
                                param[9] = new GPParameter("@PointNum", (Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtSy.Text)) * Convert.ToDecimal(txtPoint.Tag.ToString()));
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        //对应的折扣类型
                        param[6] = new GPParameter("@DisCountType", "");
                        param[7] = new GPParameter("@DisCountCard", "");

                        #region 赠送积分
                        if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
                        {
                            param[8] = new GPParameter("@PointCard", "");
                            param[9] = new GPParameter("@PointNum", "0");
                        }
                        else
                        {
                            param[13] = new GPParameter("@MenberID", txtName.Tag);
                            memberID = txtName.Tag.ToString();
                            param[8] = new GPParameter("@PointCard", txtName.Tag.ToString().Trim());
                            // Same points formula as the discount-card branch, used when no card
                            // discount applies.
                            param[9] = new GPParameter("@PointNum", (Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtSy.Text)) * Convert.ToDecimal(txtPoint.Tag.ToString()));
                        }
                        #endregion
                    }
                    #endregion

                    param[10] = new GPParameter("@SuiyiDisCount", "0");

                    param[11] = new GPParameter("@DJDisCount", "0");

                    // The free discount takes the BuyFlag "3" amount taken off the card discount
                    // above: txtSy 5 plus 12 gives 17, so the two together still equal txtSale
                    // plus txtSy.
                    param[10] = new GPParameter("@SuiyiDisCount", Convert.ToDecimal(txtSy.Text) + DishXianShi);
                    param[11] = new GPParameter("@DJDisCount", "0");
                    param[12] = new GPParameter("@ReceivedCard", "0");
                    param[14] = new GPParameter("@CardID", "");
                    param[15] = new GPParameter("@ReceivedTicket", "0");

                    // Any non-zero card amount records the member and card IDs; rdoCC books the
                    // amount as card balance and rdoJF as points paid, and with neither checked
                    // both stay "0".
                    if (Convert.ToDecimal(txtCard.Text) != 0)  //会员卡使用的情况：余额(RMB)和积分
                    {
                        #region 微信会员卡&会员卡
                        param[13] = new GPParameter("@MenberID", txtCard.Tag);
                        param[14] = new GPParameter("@CardID", chkCard.Tag);
                        if (rdoCC.Checked)
                        {
                            param[12] = new GPParameter("@ReceivedCard", txtCard.Text);
                        }
                        else if (rdoJF.Checked)
                        {
                            param[15] = new GPParameter("@ReceivedTicket", txtCard.Text);
                        }
                        #endregion
                    }

                    param[16] = new GPParameter("@ReceivedIC", "0");
                    param[17] = new GPParameter("@ICCardNO", "");
                    param[18] = new GPParameter("@ReceivedCredit", txtGua.Text);
                    param[19] = new GPParameter("@CompanyID", txtGua.Tag.ToString().Trim());

                    #region 使用抹零券
                    // With the coupon box ticked, its amount and payTxt are written to the
                    // ReceivedIC and ICCardNO fields.
                    if (chkCoupon.Checked)
                    {
                        //抹零
                        param[16] = new GPParameter("@ReceivedIC", txtCoupon.Text.Trim());
                        param[17] = new GPParameter("@ICCardNO", payTxt);
                    }
                    #endregion

                    param[20] = new GPParameter("@IsSettle", "1");
                    param[21] = new GPParameter("@SettleType", "0");
                    // Cash is the deposit plus txtPriceF minus txtPriceL: deposit 50, txtPriceF
                    // 100, txtPriceL 30 gives 120.
                    param[22] = new GPParameter("@ReceivedCash", Convert.ToDecimal(txtDeposit.Text) + (Convert.ToDecimal(txtPriceF.Text) - Convert.ToDecimal(txtPriceL.Text)));

                    // A negative cash figure is clamped to "0" so no negative cash is printed.
                    if (Convert.ToDecimal(param[22].getVal()) < 0)
                    {
                        param[22].setVal("0");
                    }

                    param[23] = new GPParameter("@SumCost", GoodsCost);
                    param[24] = new GPParameter("@MPrice", "0");
                    param[25] = new GPParameter("@Memos", txtMemo.Text);
                    // EndTime uses the server time read at the start, not the local clock.
                    param[26] = new GPParameter("@EndTime", dtServerTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    #endregion
                    break;
                }
            }
            #endregion

            // Prints only when ParamInfo.PRINTPAGE0 is not "0" and the consumption grid has rows,
            // passing the grid's own DataSource rather than the rows loaded above.
            if (ParamInfo.PRINTPAGE0 != "0" && this.gvConsum.Rows.Count > 0)
            {
                this.PrintCheckOutTagS("2", arrlst, txtGuestCount.Text, param, (DataTable)this.gvConsum.DataSource, "0.0", "", "");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
