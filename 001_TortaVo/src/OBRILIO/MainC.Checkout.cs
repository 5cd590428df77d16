/*
 * Settles the current touch-screen order in one database transaction: it validates that items
 * exist and allocates a daily check number. It works out the work day, shift, costs and discounts,
 * then inserts the check row and its item rows. The flg argument selects the payment mode and data
 * carries the remote payment order reference. For a loaded member paying in member mode it also
 * adjusts points or stored value, writes card-ledger rows and mirrors them to the server after
 * commit. After commit it prints, notifies remote services and resets the form's order, member and
 * held-order state.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Function;//客户端公共函数
using TortaVo.Properties;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace TortaVo.OBRILIO
{
	/// <summary>
	/// 触屏收银
	/// </summary>
    public partial class MainC : TortaVo.GPSkin.Forms.SkinForm
    {
        /// <summary>
        /// flg picks the payment mode: 0 cash, 1 member, 2 voucher, 3 and 4 the two QR payment
        /// modes, 5 other. data is only read for modes 3 and 4, where its text after the first
        /// character is the remote payment order number. Any exception escaping the transaction is
        /// shown here, and the form is then left unreset.
        /// </summary>
        private void CheckoutInfo(int flg, string data)
        {
            try
            {
                // When the customer display setting is not "0", the change amount currently on
                // screen is shown to the customer before any validation runs.
                if (ParamInfo.KEXIAN != "0")
                {
                    disliay.DispiayType = CustomerDispiayType.Change;
                    disliay.DisplayData(lbZhaoling.Text);
                }
                //结账
                if (dtConsum.Rows.Count == 0)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A blank deposit box becomes "0" so that later uses of txtDJ.Text as an amount
                // (IC-card payment, printing) get a number rather than an empty string.
                if (txtDJ.Text.Trim() == "")
                {
                    txtDJ.Text = "0";
                }

                // Server time rather than local time drives every ID, work day, shift and
                // timestamp below, so all terminals number checks from one clock.
                DateTime nowTime = gf.GetServerTime();
                string inputIDStr = ""; //单号
                string inputIDStr1 = "";
                decimal oldAmount = 0;
                decimal oldPoint = 0;
                if (dtConsum.Rows.Count == 0)
                {
                    bf.ShowMsg("未发现新增的菜品信息！");
                    return;
                }
                // The connection and transaction are disposed when the block ends. Only the
                // ExecuteNonQuery calls that take ts write inside the transaction; the
                // ExecuteScalar and ExecuteTables lookups are called without it.
                using (var gpConnection = new GPConnection())
                {
                    using (var ts = new GPTransaction(gpConnection))
                    {
                        // committed tells the catch below whether a failure came before Commit,
                        // which needs a rollback and rethrow, or after it, when the data is
                        // already saved and only a message is shown.
                        bool committed = false;
                        try
                        {
                            //当日菜品费用，用于计算奖励充值
                            decimal todayCai = 0;
                            //所有菜品的成本
                            decimal sumCost = 0;
                            // sumCost totals CPrice × Counts over every row. todayCai totals
                            // SPrice × Counts only for rows whose BuyFlag is "3"; for example, 2
                            // such items at 15 give 30.
                            for (int i = 0; i < dtConsum.Rows.Count; i++)
                            {
                                sumCost += Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                                if (dtConsum.Rows[i]["BuyFlag"].ToString() == "3")
                                {
                                    todayCai += Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                                }
                            }
                            // Zhekou is the part of the bill not covered by cash, card discount or
                            // the BuyFlag-3 total. For example, price 100, paid 80, salePrice 5
                            // and todayCai 10 give 5.
                            decimal Zhekou = Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(txtPriceY.Text) - salePrice - todayCai;
                            // The 48 slots are filled by index and passed at the end to the insert
                            // built by bf.GetInserTBCheckInQuery, so their positions must stay in
                            // step with that query.
                            GPParameter[] par = new GPParameter[48];
                            //新增TBCheckIn					
                            strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + nowTime.ToString("yyyyMMdd") + "'";

                            // With no check yet today, MAX returns DBNull, whose ToString is "",
                            // and numbering starts at 0001.
                            inputIDStr = SqlHelper.ExecuteScalar(strCom).ToString();
                            if (inputIDStr == "")
                            {
                                par[0] = new GPParameter("@InputID", nowTime.ToString("yyyyMMdd") + "0001");
                            }
                            else
                            {
                                // IDs are the 8-digit date followed by a 4-digit counter. If
                                // today's maximum ends in 0042, the new ID ends in 0043.
                                par[0] = new GPParameter("@InputID", nowTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(inputIDStr.Substring(8, 4)) + 1).ToString("0000"));
                            }
                            // From here inputIDStr holds the new check number. It is reused for
                            // the card ledger, par[47], the item rows, the payment update and
                            // printing.
                            inputIDStr = par[0].getVal().ToString();
                            par[1] = new GPParameter("@CheckInFlag", "3");	//结账状态
                            par[2] = new GPParameter("@TableID", "0");	//台位
                            par[3] = new GPParameter("@GuestCount", "1");	//人数
                            par[4] = new GPParameter("@GuestName", "");	//客户名称
                            par[5] = new GPParameter("@StrTime", nowTime.ToString("yyyy-MM-dd HH:mm:ss"));	//开台时间
                            strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                            // strMin is the earliest shift StartTime in HHmm form. Sales before
                            // that clock time belong to the previous work day.
                            string strMin = SqlHelper.ExecuteScalar(strCom).ToString();
                            if (strMin.Trim() == "")
                            {
                                par[6] = new GPParameter("@StrWorkTime", nowTime.ToString("yyyyMMdd"));	//工作日
                            }
                            else
                            {
                                // For example, with strMin "0600" a sale at 05:30 gives 530 < 600,
                                // so the work day is yesterday's date; at 06:00 or later it is
                                // today's.
                                if (Convert.ToInt32(nowTime.ToString("HHmm")) < Convert.ToInt32(strMin))
                                {
                                    par[6] = new GPParameter("@StrWorkTime", nowTime.AddDays(-1).ToString("yyyyMMdd"));	//工作日
                                }
                                else
                                {
                                    par[6] = new GPParameter("@StrWorkTime", nowTime.ToString("yyyyMMdd"));	//工作日
                                }
                            }

                            par[7] = new GPParameter("@StrUserID", ParamInfo.USER_ID);                 //服务员
                            par[8] = new GPParameter("@StrPlaceID", ParamInfo.PLACE_ID);            //场地
                            par[9] = new GPParameter("@StrCounterID", ParamInfo.COUNTER_ID);          //柜台
                            par[10] = new GPParameter("@StrOrderID", "1");	//班次号
                            // Shifts are read in StartTime order, and each StartTime must be at
                            // least 4 characters in HHmm form, because Substring(0,2) and
                            // Substring(2,2) build the hour and minute. If no shift matches, the
                            // default "1" from above remains.
                            strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                            DataTable dtOrder = SqlHelper.ExecuteTables(strCom);
                            if (dtOrder.Rows.Count == 0)
                            {
                                par[10] = new GPParameter("@StrOrderID", "1"); ;//班次号
                            }
                            else if (dtOrder.Rows.Count == 1)//只有1个班
                            {
                                par[10] = new GPParameter("@StrOrderID", dtOrder.Rows[0]["OrderID"].ToString());//班次号
                            }
                            else
                            {
                                // Each matching row overwrites par[10], so the last match wins.
                                // With shifts at 0800 and 2000: at 10:00 only the first matches.
                                // At 21:00 both match and the second wins. At 03:00 only the last
                                // row's branch for a shift that started yesterday evening matches.
                                for (int i = 0; i < dtOrder.Rows.Count; i++)
                                {
                                    // The last shift runs from its start until the first shift's
                                    // start the next day. It is also checked as having started
                                    // yesterday, for times after midnight but before the first
                                    // shift.
                                    if (i == dtOrder.Rows.Count - 1)
                                    {
                                        //当前时间
                                        //前一天班结束时间和班开始时间
                                        if (Convert.ToDateTime(nowTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= nowTime)
                                        {
                                            if (nowTime < Convert.ToDateTime(nowTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                par[10] = new GPParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString()); ;//班次号
                                            }
                                        }
                                        else if (Convert.ToDateTime(nowTime.AddDays(-1).ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= nowTime
                                            && nowTime < Convert.ToDateTime(nowTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            par[10] = new GPParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());//班次号
                                        }
                                    }
                                    else
                                    {
                                        // An earlier shift matches if it started today and the
                                        // time is before the next shift's start time placed on
                                        // tomorrow's date.
                                        if (Convert.ToDateTime(nowTime.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= nowTime)
                                        {
                                            if (nowTime < Convert.ToDateTime(nowTime.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                par[10] = new GPParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString()); ;//班次号
                                            }
                                        }
                                    }
                                }
                            }

                            par[11] = new GPParameter("@GroupID", "");	//集团ID
                            par[12] = new GPParameter("@ConsumPrice", (txtPrice.Text));	//消费金额
                            par[13] = new GPParameter("@BaseConsume", "0");    //保底金额
                            par[14] = new GPParameter("@Service", "0");	//服务费								
                            par[15] = new GPParameter("@Rate", "0");	//费率
                            par[16] = new GPParameter("@SumShould", (txtPrice.Text));	//应收总额
                            par[17] = new GPParameter("@CardDisCount", salePrice);    //折扣卡折扣金额
                            // Index 0 of the discount list means no voucher type, which is stored
                            // as an empty string.
                            if (cmbDisCount.SelectedIndex != 0)
                            {
                                par[18] = new GPParameter("@DisCountType", cmbDisCount.SelectedValue.ToString());	//折扣劵类型
                            }
                            else
                            {
                                par[18] = new GPParameter("@DisCountType", "");	//折扣劵类型
                            }
                            par[19] = new GPParameter("@DisCountCard", "");	//折扣劵记录卡号
                            par[20] = new GPParameter("@PointCard", "");	//积分卡号
                            par[21] = new GPParameter("@PointNum", "0");      //积分数量
                            par[22] = new GPParameter("@SuiyiDisCount", todayCai);

                            // The recorded discount depends on the mode. Voucher mode adds the
                            // xjDJ amount. Both QR modes add back the paid amount and subtract the
                            // QR amount, which equals txtPrice − salePrice − todayCai − WXZF. For
                            // example, 100 − 5 − 10 − 78 gives 7.
                            if (flg == 2)
                            {
                                Zhekou += Convert.ToDecimal(xjDJ.Text);
                                par[23] = new GPParameter("@DJDisCount", Zhekou);
                            }
                            else if (flg == 3)	//微信支付				
                            {
                                Zhekou = Zhekou + Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(WXZF.Text);
                                par[23] = new GPParameter("@DJDisCount", Zhekou);
                            }
                            else if (flg == 4)	//支付宝支付
                            {
                                Zhekou = Zhekou + Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(WXZF.Text);
                                par[23] = new GPParameter("@DJDisCount", Zhekou);
                            }
                            else
                            {
                                par[23] = new GPParameter("@DJDisCount", Zhekou);
                            }


                            par[24] = new GPParameter("@ReceivedCard", "0");	//本次储值
                            par[25] = new GPParameter("@MenberID", "");		//会员编码 
                            par[26] = new GPParameter("@CardID", "");	//卡号
                            par[27] = new GPParameter("@ReceivedTicket", "0");	//优惠卷折扣
                            string strHYKTemp = "";

                            // The member bookkeeping runs only when a member is loaded and flg is
                            // 1. Because & is used on two bools, both sides are always evaluated,
                            // with the same result as &&.
                            if (tbMember.Rows.Count > 0 & flg == 1)
                            {
                                // Opening balances are read before any update. oldPoint and
                                // oldAmount are then adjusted in memory, and the ledger row stores
                                // them as the balances after this sale.
                                strHYKTemp = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "'";
                                DataTable dt1 = SqlHelper.ExecuteTables(strHYKTemp);
                                if (dt1.Rows.Count > 0)
                                {
                                    oldPoint = Convert.ToDecimal(dt1.Rows[0]["Point"]);
                                    oldAmount = Convert.ToDecimal(dt1.Rows[0]["Amount"]);
                                }
                                // A member whose IsDiscount is not "0" is recorded as the discount
                                // card holder on the check.
                                if (tbMember.Rows[0]["IsDiscount"].ToString() != "0")
                                {
                                    par[19] = new GPParameter("@DisCountCard", tbMember.Rows[0]["MenberID"].ToString());//折扣劵记录卡号
                                }

                                // Points are earned only when the member's IsPoint value is not
                                // "0" and the bill is not being paid with points. IsPoint is used
                                // as a multiplier on the earning base.
                                if (tbMember.Rows[0]["IsPoint"].ToString() != "0" && !rdoJF.Checked)
                                {
                                    //看是售卖的菜品是否满足会员积分大于1进行积分
                                    decimal todayPointCai = new decimal(0);
                                    string isPoint = "";
                                    // If the member-type lookup fails, the exception is swallowed
                                    // and isPoint stays "", so the whole paid amount becomes the
                                    // earning base.
                                    try
                                    {
                                        isPoint = SqlHelper.ExecuteScalar("select MenberTypeName1 from TBMenberType where MenberTypeID in (select MenberTypeID from TBMenberInfo where MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "')").ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    if (isPoint == "")
                                    {
                                        todayPointCai = Convert.ToDecimal(txtPriceY.Text);
                                    }
                                    else
                                    {
                                        for (int i = 0; i < dtConsum.Rows.Count; i++)
                                        {
                                            // Only items whose ClassID followed by "|" occurs in
                                            // the type's list count. For example, with list
                                            // "03|07|" an item of class "07" adds its Price.
                                            if (isPoint.IndexOf(dtConsum.Rows[i]["ClassID"].ToString() + "|") > -1)
                                            {
                                                todayPointCai += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
                                            }
                                        }
                                    }

                                    par[20] = new GPParameter("@PointCard", tbMember.Rows[0]["MenberID"].ToString());//积分卡号
                                    // The points earned are the base times IsPoint; for example, a
                                    // base of 50 with IsPoint 2 gives 100. The same figure goes on
                                    // the check, into the points update and into oldPoint.
                                    par[21] = new GPParameter("@PointNum", todayPointCai * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()));
                                    GPParameter[] parP = new GPParameter[2];
                                    parP[0] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                    parP[1] = new GPParameter("@Point", todayPointCai * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()));
                                    strHYKTemp = "UPDATE TBMenberInfo SET Point=Point+@Point"
                                        + ",States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(ts, strHYKTemp, parP);
                                    oldPoint += todayPointCai * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString());
                                }
                                // txtYSCC holds the amount taken from the card: stored value when
                                // rdoCC is checked, points when rdoJF is checked.
                                if (rdoCC.Checked)
                                {
                                    par[24] = new GPParameter("@ReceivedCard", txtYSCC.Text);
                                }
                                else if (rdoJF.Checked)
                                {
                                    par[27] = new GPParameter("@ReceivedTicket", txtYSCC.Text);
                                }
                                par[25] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());				//会员编码 
                                par[26] = new GPParameter("@CardID", tbMember.Rows[0]["CardID"].ToString());	//卡号


                                // The deduction is written inside ts, so it is undone if any later
                                // step before Commit fails.
                                if (rdoCC.Checked)
                                {
                                    GPParameter[] parV = new GPParameter[2];
                                    parV[0] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                    parV[1] = new GPParameter("@Amount", txtYSCC.Text);
                                    strHYKTemp = "UPDATE TBMenberInfo "
                                             + "SET Amount=Amount-@Amount,"
                                             + "States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(ts, strHYKTemp, parV);
                                    oldAmount -= Convert.ToDecimal(txtYSCC.Text);
                                }
                                else if (rdoJF.Checked)
                                {
                                    GPParameter[] parV = new GPParameter[2];
                                    parV[0] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                    parV[1] = new GPParameter("@Point", txtYSCC.Text);
                                    strHYKTemp = "UPDATE TBMenberInfo "
                                            + "SET Point=Point-@Point,"
                                            + "States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(ts, strHYKTemp, parV);
                                    oldPoint -= Convert.ToDecimal(txtYSCC.Text);
                                }


                                //会员卡流水的处理

                                GPParameter[] parH = new GPParameter[25];

                                // Ledger order numbers are the shop ID, then yyyyMM, then a
                                // 4-digit counter, counted per member and month. The prefix is
                                // compared in upper case, so it matches the upper-cased numbers
                                // made below.
                                this.strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "'"
                                                        + " AND UPPER(SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + "))='" + ParamInfo.SHOP_ID
                                                        + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1) + ",6)='" + nowTime.ToString("yyyyMM") + "'";
                                string strOrder = SqlHelper.ExecuteScalar(strCom).ToString();
                                if (strOrder.Trim() == "")
                                {
                                    strOrder = ParamInfo.SHOP_ID + nowTime.ToString("yyyyMM") + "0001";
                                }
                                else
                                {
                                    // The last 4 characters of the highest number are incremented.
                                    // For example, an order number ending in 0009 gives a new
                                    // number ending in 0010.
                                    strOrder = ParamInfo.SHOP_ID + nowTime.ToString("yyyyMM") + Convert.ToInt32(Convert.ToInt32(strOrder.Substring(strOrder.Length - 4)) + 1).ToString("0000");
                                }
                                strOrder = strOrder.ToUpper();
                                parH[0] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                // inputIDStr1 builds a ≡-separated copy of the 25 ledger fields in
                                // parameter order. After commit it is sent to the server, so any
                                // change to parH must be mirrored here.
                                inputIDStr1 = tbMember.Rows[0]["MenberID"].ToString() + "≡";
                                parH[1] = new GPParameter("@OrderID", strOrder);
                                inputIDStr1 += strOrder + "≡";
                                parH[2] = new GPParameter("@CardID", tbMember.Rows[0]["CardID"].ToString());
                                inputIDStr1 += tbMember.Rows[0]["CardID"].ToString() + "≡";
                                parH[3] = new GPParameter("@ShopName", ParamInfo.SHOP_NM);
                                inputIDStr1 += ParamInfo.SHOP_NM + "≡";
                                if (rdoCC.Checked)
                                {
                                    // The ledger Flag is 3 for stored-value payment, 5 for points
                                    // payment and 9 for any other member checkout.
                                    parH[4] = new GPParameter("@Flag", "3");
                                    inputIDStr1 += "3≡";
                                }
                                else if (rdoJF.Checked)
                                {
                                    parH[4] = new GPParameter("@Flag", "5");
                                    inputIDStr1 += "5≡";
                                }
                                else
                                {
                                    parH[4] = new GPParameter("@Flag", "9");
                                    inputIDStr1 += "9≡";
                                }
                                parH[5] = new GPParameter("@AmountInOut", "0");
                                inputIDStr1 += "0≡";
                                parH[6] = new GPParameter("@AmountService", "0");
                                inputIDStr1 += "0≡";
                                parH[7] = new GPParameter("@InputID", inputIDStr);
                                inputIDStr1 += inputIDStr + "≡";
                                // par[16] is the amount due (SumShould), taken from txtPrice.
                                parH[8] = new GPParameter("@AmountConsum", par[16].getVal());
                                inputIDStr1 += par[16].getVal() + "≡";
                                if (rdoCC.Checked)
                                {
                                    parH[9] = new GPParameter("@AmountMoney", txtYSCC.Text);
                                    inputIDStr1 += txtYSCC.Text + "≡";
                                    parH[10] = new GPParameter("@AmountPoint", "0");
                                    inputIDStr1 += "0≡";
                                }
                                else if (rdoJF.Checked)
                                {
                                    parH[9] = new GPParameter("@AmountMoney", "0");
                                    inputIDStr1 += "0≡";
                                    parH[10] = new GPParameter("@AmountPoint", txtYSCC.Text);
                                    inputIDStr1 += txtYSCC.Text + "≡";
                                }
                                else
                                {
                                    parH[9] = new GPParameter("@AmountMoney", "0");
                                    inputIDStr1 += "0≡";
                                    parH[10] = new GPParameter("@AmountPoint", "0");
                                    inputIDStr1 += "0≡";
                                }
                                parH[11] = new GPParameter("@GoodsID", "");
                                inputIDStr1 += "≡";
                                parH[12] = new GPParameter("@GoodsNum", "0");
                                inputIDStr1 += "0≡";
                                if (!rdoJF.Checked)
                                {
                                    // MinusPoint is the paid amount times IsPoint, so with 80 paid
                                    // and IsPoint 2 it records 160. It is 0 when paying with
                                    // points.
                                    parH[13] = new GPParameter("@MinusPoint", Convert.ToDecimal(txtPriceY.Text) * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()));
                                    inputIDStr1 += Convert.ToDecimal(txtPriceY.Text) * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()) + "≡";
                                }
                                else
                                {
                                    parH[13] = new GPParameter("@MinusPoint", "0");
                                    inputIDStr1 += "0≡";
                                }                       
                                parH[14] = new GPParameter("@MenberIDMobile", "");
                                inputIDStr1 += "≡";
                                parH[15] = new GPParameter("@CardIDMobile", "");
                                inputIDStr1 += "≡";
                                parH[16] = new GPParameter("@AmountMobile", "0");
                                inputIDStr1 += "0≡";
                                // These are the in-memory balances after this sale's point
                                // earnings and deductions, not a fresh read from the database.
                                parH[17] = new GPParameter("@AmountBalance", oldAmount.ToString());
                                inputIDStr1 += oldAmount.ToString() + "≡";
                                parH[18] = new GPParameter("@PointBalance", oldPoint.ToString());
                                inputIDStr1 += oldPoint.ToString() + "≡";
                                parH[19] = new GPParameter("@NewCardID", "");
                                inputIDStr1 += "≡";
                                parH[20] = new GPParameter("@InDate", nowTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                inputIDStr1 += nowTime.ToString("yyyy-MM-dd HH:mm:ss") + "≡";
                                parH[21] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                inputIDStr1 += ParamInfo.USER_ID + "≡";
                                parH[22] = new GPParameter("@UserName0", ParamInfo.USER_NAME);
                                inputIDStr1 += ParamInfo.USER_NAME + "≡";
                                parH[23] = new GPParameter("@UserName1", ParamInfo.USER_NAME);
                                inputIDStr1 += ParamInfo.USER_NAME + "≡";
                                parH[24] = new GPParameter("@DownDate", nowTime.ToString("yyyyMMddHHmmss"));
                                inputIDStr1 += nowTime.ToString("yyyyMMddHHmmss");
                                strHYKTemp = "INSERT INTO TBCardBusiness ";
                                strHYKTemp += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                                strHYKTemp += "VALUES";
                                strHYKTemp += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                                // strHYKTemp and parH stay assigned after this insert, so the
                                // block below can run the same INSERT a second time.
                                SqlHelper.ExecuteNonQuery(ts, strHYKTemp, parH);

                                // A stored-value payment by a point-earning member gets a second
                                // ledger row with the next order number and Flag 9. All other
                                // fields are copied, and inputIDStr1 still describes only the
                                // first row.
                                if (parH[4].getVal().ToString() == "3" && tbMember.Rows[0]["IsPoint"].ToString() != "0")
                                {

                                    //先生成改卡的流水
                                    strOrder = ParamInfo.SHOP_ID + nowTime.ToString("yyyyMM") + Convert.ToInt32(Convert.ToInt32(strOrder.Substring(strOrder.Length - 4)) + 1).ToString("0000");
                                    parH[1] = new GPParameter("@OrderID", strOrder);
                                    parH[4] = new GPParameter("@Flag", "9");
                                    SqlHelper.ExecuteNonQuery(ts, strHYKTemp, parH);
                                }
                            }


                            // ReceivedTicket keeps the points amount only for a member points
                            // payment; every other case resets it to "0".
                            if (!(tbMember.Rows.Count > 0 & flg == 1 & rdoJF.Checked))
                            {
                                par[27] = new GPParameter("@ReceivedTicket", "0");	//优惠卷折扣
                            }
                            // Only mode 5 records an IC-card amount (from txtDJ) and the card
                            // number taken from cmbType's text.
                            if (flg == 5)
                            {
                                par[28] = new GPParameter("@ReceivedIC", txtDJ.Text);    //本次储值IC卡
                                par[29] = new GPParameter("@ICCardNO", cmbType.Text);//使用IC卡的卡号    

                            }
                            else
                            {
                                par[28] = new GPParameter("@ReceivedIC", "0");//使用IC卡
                                par[29] = new GPParameter("@ICCardNO", "");//使用IC卡的卡号    
                            }

                            par[30] = new GPParameter("@ReceivedCredit", "0");//本次挂帐
                            par[31] = new GPParameter("@CompanyID", "");		//单位                                
                            par[32] = new GPParameter("@IsSettle", "1");
                            // payType is the settle code passed on to InsertNewMenu; it stays "0"
                            // if flg is outside 0 to 5. Each mode from 0 to 5 also sets
                            // SettleType, ReceivedCash and Memos. Mode 1 records zero cash when a
                            // card or points option is checked and the paid amount otherwise.
                            string payType = "0";
                            if (flg == 0)
                            {
                                par[33] = new GPParameter("@SettleType", "4");
                                par[34] = new GPParameter("@ReceivedCash", txtPriceY.Text);//现金                  
                                par[37] = new GPParameter("@Memos", "现金支付");
                                payType = "4";
                            }
                            else if (flg == 1)
                            {
                                par[33] = new GPParameter("@SettleType", "4");
                                payType = "4";
                                if (rdoCC.Checked || rdoJF.Checked)
                                {
                                    par[34] = new GPParameter("@ReceivedCash", "0");	    //现金
                                    par[37] = new GPParameter("@Memos", "会员卡支付");
                                }
                                else
                                {
                                    par[34] = new GPParameter("@ReceivedCash", txtPriceY.Text);//现金
                                    par[37] = new GPParameter("@Memos", "现金支付");
                                }
                            }
                            else if (flg == 2) //代金券
                            {
                                par[33] = new GPParameter("@SettleType", "1");
                                payType = "1";
                                par[34] = new GPParameter("@ReceivedCash", txtDJ.Text);//现金                           
                                par[37] = new GPParameter("@Memos", txtMemoDJ.Text);
                            }
                            else if (flg == 3)
                            {
                                par[33] = new GPParameter("@SettleType", "6");
                                payType = "6";
                                par[34] = new GPParameter("@ReceivedCash", WXZF.Text);//现金                           
                                par[37] = new GPParameter("@Memos", "微信支付");
                            }
                            else if (flg == 4)
                            {
                                par[33] = new GPParameter("@SettleType", "7");
                                payType = "6";
                                par[34] = new GPParameter("@ReceivedCash", WXZF.Text);//现金                           
                                par[37] = new GPParameter("@Memos", "支付宝支付");
                            }
                            else if (flg == 5)
                            {
                                par[33] = new GPParameter("@SettleType", "4");
                                payType = "4";
                                par[34] = new GPParameter("@ReceivedCash", xjDJ.Text);//现金                           
                                par[37] = new GPParameter("@Memos", "其它支付");
                            }

                            par[35] = new GPParameter("@SumCost", sumCost);		        //成本金额汇总                        
                            par[36] = new GPParameter("@MPrice", "0");		            //手续费
                            par[38] = new GPParameter("@EndTime", nowTime.ToString("yyyy-MM-dd HH:mm:ss"));	//结账时间      
                            // The end work day and end shift repeat the values worked out for the
                            // start, since opening and closing happen in the same call.
                            par[39] = new GPParameter("@EndWorkTime", par[6].getVal().ToString());	        //工作日   
                            par[40] = new GPParameter("@EndUserID", ParamInfo.USER_ID);	                    //服务员ID
                            par[41] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);	                    //场地
                            par[42] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);	            //柜台
                            par[43] = new GPParameter("@EndOrderID", par[10].getVal().ToString());	        //班次号  
                            par[44] = new GPParameter("@Invoice", "0");	                //发票金额
                            par[45] = new GPParameter("@Deposit", "0");	                //服务员代收金额
                            par[46] = new GPParameter("@FanDate", "1900-01-01");	    //计算返回时间
                            par[47] = new GPParameter("@InputIDP", inputIDStr);	        //单号                       		                                    		

                            // The check row is written first, then its item rows in the same
                            // transaction with the same check number, so both are committed or
                            // rolled back together.
                            SqlHelper.ExecuteNonQuery(ts, bf.GetInserTBCheckInQuery(), par);

                            InsertNewMenu(ts, inputIDStr, 0, nowTime,payType);

                            // paymoeny is the amount shown as paid on the printout: the QR amount
                            // for modes 3 and 4, the paid box otherwise.
                            string paymoeny = "0";

                            if (flg == 3 || flg == 4)
                            {
                                paymoeny = WXZF.Text;
                            }
                            else
                            {
                                paymoeny = txtPriceY.Text;
                            }

                            

                            // When this setting is "1", a fixed control string is sent raw to the
                            // Windows default printer. This happens before Commit.
                            if (ParamInfo.QIANXIANG=="1")
                            {
                                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                string defaultPrinterName = pd.PrinterSettings.PrinterName;//获取默认打印机
                                string qxstr = "" + (char)27 + 'p' + (char)0 + '<' + (char)255;
                                RawPrinterHelper.SendStringToPrinter(defaultPrinterName, qxstr);
                            }                                               

                            // For QR payments with an order reference, the remote pay record is
                            // linked to the new check number. An empty reply hides the payment
                            // panel; any other reply or an exception shows the failure image and
                            // message. The exception is caught, so the local sale still commits.
                            if ((flg == 3 || flg == 4) && (data != ""))
                            {
                                NameValueCollection strData = new NameValueCollection();
                                strData.Add("var_data", "update TBPayList set trade_no='" + inputIDStr + "' where out_trade_no='" + data.Substring(1) + "'");
                                try
                                {
                                    string resultStr = bf.LoadingYun(strData, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/NativePay/UpdateConsum/0");
                                    if (resultStr == "")
                                    {
                                        pnlWX.Visible = false;
                                    }
                                    else
                                    {
                                        WxImg.Image = Resources.NoPay;
                                        WXMSG.Text = "因服务器连接失败，无法微信支付\n\r详情请咨询电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WxImg.Image = Resources.NoPay;
                                    WXMSG.Text = "因服务器连接失败，无法微信支付\n\r详情请咨询电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                                }
                            }

                            // Past this point the sale is saved. The later steps (server sync,
                            // card write, printing, coupon post) run outside the transaction, and
                            // their exceptions reach the catch with committed set to true.
                            ts.Commit();
                            committed = true;

                            if (tbMember.Rows.Count > 0 & flg == 1)
                            {
                                // The member's balances are re-read after commit, so the server
                                // record and printout carry the stored values. An empty result
                                // would fail on Rows[0].
                                DataTable dthykT = SqlHelper.ExecuteTables("select Point,Amount,cardId,phone from TBMenberInfo where MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "'");
                                // The message sent to the server is VPN_ID≡MenberID≡Point≡Amount,
                                // then ≌, the ledger record, ≌ and the phone number. inputIDStr1
                                // is then reused as phone≡Point≡Amount for the receipt.
                                inputIDStr1 = ParamInfo.VPN_ID + "≡" + tbMember.Rows[0]["MenberID"].ToString() + "≡" + dthykT.Rows[0]["Point"].ToString() + "≡" + dthykT.Rows[0]["Amount"].ToString() + "≌" + inputIDStr1 + "≌" + dthykT.Rows[0]["phone"].ToString();
                                gf.addServerMemberConsum(inputIDStr1);
                                inputIDStr1 = dthykT.Rows[0]["phone"].ToString() + "≡" + dthykT.Rows[0]["Point"].ToString() + "≡" + dthykT.Rows[0]["Amount"].ToString();
                                // When WRITECARDID is "2", the physical card is rewritten as
                                // CardId|Amount|Point using the balances just read.
                                if (ParamInfo.WRITECARDID == "2")
                                {
                                    M1Card hykCard = new M1Card();
                                    hykCard.Write(dthykT.Rows[0]["CardId"].ToString() + "|" + dthykT.Rows[0]["Amount"].ToString() + "|" + dthykT.Rows[0]["Point"].ToString());
                                }
                            }                                                 
                            // The discount total printed is todayCai + salePrice + Zhekou.
                            // inputIDStr1 is passed as well, and holds member balances only after
                            // a member checkout.
                            if (ParamInfo.PRINTPAGE0 != "0" && dtConsum.Rows.Count > 0)
                            {
                                bf.PrintCheckOutTagB(dtConsum, inputIDStr, "0", txtPrice.Text, todayCai + salePrice + Zhekou, paymoeny, flg, (rdoJF.Checked || rdoCC.Checked), txtDJ.Text, xjDJ.Text, cmbType.Text, inputIDStr1);
                            }
                            // A non-empty dzkq value is posted to the coupon endpoint with the VPN
                            // ID, separated by ≌.
                            if (dzkq != "")
                            {
                                NameValueCollection dzkqdata = new NameValueCollection();
                                dzkqdata.Add("var_data", ParamInfo.VPN_ID + "≌" + dzkq);
                                string qrResult = bf.LoadingYun(dzkqdata, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetDianziCoupon/0");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure before Commit rolls back every write made with ts and
                            // rethrows. The outer catch then shows the message, and the form reset
                            // below is skipped, leaving the order on screen to retry.
                            if (!committed)
                            {
                                ts.Rollback();
                                throw ex;
                            }
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                // The reset runs after a successful commit, including when a post-commit step
                // raised an error. The discount choice, member, popup, order table, list and paid
                // box are cleared before the discount info is reloaded.
                cmbDisCount.SelectedIndex = 0;
                tbMember = new DataTable();
                bf.ShowMsg("下单成功！");
                poupWinClose();
                CreateConsumTable();
                gvConsum.Items.Clear();
                txtZhifu.Text = "0.0";
                CheckDisCountInfo();
                // If this order was recalled from a held order, its table is removed from
                // dsGuadan. If removal fails, jdName is cleared instead.
                if (jdName != "")
                {
                    try
                    {
                        dsGuadan.Tables.Remove(jdName);
                        dsGuadan.AcceptChanges();
                    }
                    catch (Exception ex)
                    {
                        jdName = "";
                    }
                }

                // The held-order button shows how many held orders remain, for example "挂单(F11)-2"
                // with two left.
                if (dsGuadan.Tables.Count == 0)
                {
                    btnGD.Text = "挂单(F11)";
                }
                else
                {
                    btnGD.Text = "挂单(F11)-" + dsGuadan.Tables.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                // This catches validation-stage errors and anything rethrown from the rolled-back
                // transaction, and only shows the message.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
