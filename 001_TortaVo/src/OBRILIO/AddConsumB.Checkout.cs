/*
 * Finishes a takeaway-style order from the AddConsumB form in a single database transaction. It
 * writes a TBCheckIn settlement row, the ordered dishes through InsertNewMenu, and the table's
 * running total. For a swiped member card it also updates the member's points and balance and logs
 * TBCardBusiness rows. The flg argument picks the payment path: 0 cash, 1 member card, 2 member
 * charge, 3 and 4 the two QR payments, 5 other. After the commit come the side steps: cloud
 * updates, a member upload, card writing and receipt printing. A failure in any of these is shown
 * to the user but does not undo the saved order.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Configuration;
using System.Drawing.Printing;
using System.Collections.Specialized;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Data.SQLite;
using GPCY_Library;

namespace TortaVo.OBRILIO
{
    public partial class AddConsumB : BaseForm
    {
        //完成下单
        private void CheckoutInfo(int flg, string data)
        {
            // Holds the discount worked out for flg 1 to 4, and stays 0 for other payment types;
            // it is added again into the discount total passed to the receipt printer.
            decimal dec=new decimal (0); 
            try
            {
                // Pushes txtPriceL to the customer display in Change mode before any validation,
                // so the display updates even when the checks below abort.
                if (ParamInfo.KEXIAN != "0")
                {
                    disliay.DispiayType = CustomerDispiayType.Change;
                    disliay.DisplayData(txtPriceL.Text);
                }
                if (SHOW_FLAG == 1)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gvConsum.Rows.Count == 0)
                {
                    MessageBox.Show("未发现新增的菜品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A blank txtZFDJJ is set to "0" because flg 5 later runs Convert.ToDecimal on it,
                // which would throw a FormatException on an empty string.
                if (txtZFDJJ.Text.Trim() == "")
                {
                    txtZFDJJ.Text = "0";
                }
                // This single timestamp is reused for the order ID, the business date, the shift
                // lookup, the card-business ID and every start, end and input time written below.
                DateTime strTime = gf.GetServerTime();//操作时间
                string CheckInID = "";
                string kbmCardType = "";
                decimal yue = 0;
                decimal jifen = 0;
                if (gvConsum.Rows.Count == 0)
                {
                    this.ShowMsg("未发现新增的菜品信息！");
                    return;
                }
                // All writes below share tran; the committed flag tells the catch whether a
                // rollback is still possible or the order has already been saved.
                using (GPConnection conn = new GPConnection())//创建连接
                {
                    using (GPTransaction tran = new GPTransaction(conn))//开启事务
                    {
                        bool committed = false;
                        try
                        {
                            // Both totals are summed from dtConsum, not the grid. setCost adds
                            // CPrice×Counts for every row, and IsService adds SPrice×Counts only
                            // for BuyFlag "3" rows. Example: rows (CPrice 5, Counts 2) and (CPrice
                            // 3, Counts 1, BuyFlag 3, SPrice 4) give setCost 13 and IsService 4.
                            decimal IsService = 0;//随意菜合计
                            decimal setCost = 0;//特殊成本
                            for (int i = 0; i < dtConsum.Rows.Count; i++)
                            {
                                setCost += Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                                if (dtConsum.Rows[i]["BuyFlag"].ToString() == "3")//随意菜
                                {
                                    IsService += Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                                }
                            }
                            // The 48 slots are filled by position and must match the parameter
                            // names in GetInserTBCheckInQuery; the same array is reused for the
                            // TBTableList update, which only reads @TableID from it.
                            GPParameter[] param = new GPParameter[48];
                            // The new InputID is the day prefix plus a four-digit counter taken
                            // from today's highest existing ID. Example: a max of yyyyMMdd0007
                            // yields yyyyMMdd0008, and an empty result starts at 0001.
                            // ToString("0000") pads but does not cap, so a ten-thousandth order
                            // would get a five-digit suffix.
                            strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + strTime.ToString("yyyyMMdd") + "'";
                            CheckInID = SqlHelper.ExecuteScalar(strCom).ToString();
                            if (CheckInID == "")
                            {
                                param[0] = new GPParameter("@InputID", strTime.ToString("yyyyMMdd") + "0001");
                            }
                            else
                            {
                                param[0] = new GPParameter("@InputID", strTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(CheckInID.Substring(8, 4)) + 1).ToString("0000"));
                            }
                            // CheckInID now holds the new order ID and links the check-in row, the
                            // dish rows, the card-business rows, the cloud payment update and the
                            // receipt.
                            CheckInID = param[0].getVal().ToString();
                            param[1] = new GPParameter("@CheckInFlag", "3");
                            param[2] = new GPParameter("@TableID", id_);
                            // An empty guest count field is stored as one guest.
                            if (txtMan.Text.Trim() == "")
                            {
                                param[3] = new GPParameter("@GuestCount", "1");
                            }
                            else
                            {
                                param[3] = new GPParameter("@GuestCount", txtMan.Text);
                            }
                            param[4] = new GPParameter("@GuestName", "");
                            param[5] = new GPParameter("@StrTime", strTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            // The business date rolls back a day when the current HHmm is earlier
                            // than the earliest shift StartTime, which must be a numeric HHmm
                            // string. Example: earliest start "0600" and a time of 02:30 give 230
                            // < 600, so yesterday's date is used.
                            strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                            string StartTimeMin = SqlHelper.ExecuteScalar(strCom).ToString();
                            if (StartTimeMin.Trim() == "")
                            {
                                param[6] = new GPParameter("@StrWorkTime", strTime.ToString("yyyyMMdd"));
                            }
                            else
                            {
                                if (Convert.ToInt32(strTime.ToString("HHmm")) < Convert .ToInt32(StartTimeMin))
                                {
                                    param[6] = new GPParameter("@StrWorkTime", strTime.AddDays(-1).ToString("yyyyMMdd"));
                                }
                                else
                                {
                                    param[6] = new GPParameter("@StrWorkTime", strTime.ToString("yyyyMMdd"));
                                }
                            }
                            param[7] = new GPParameter("@StrUserID", ParamInfo.USER_ID);
                            param[8] = new GPParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                            param[9] = new GPParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                            param[10] = new GPParameter("@StrOrderID", "1");
                            // Picks the shift (OrderID) whose window contains strTime, with shifts
                            // sorted by StartTime. It defaults to "1" when there are none, and a
                            // single row is always chosen.
                            strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                            DataTable dt = SqlHelper.ExecuteTables(strCom);
                            if (dt.Rows.Count == 0)//没有暗转就默认1
                            {
                                param[10] = new GPParameter("@StrOrderID", "1");
                            }
                            else if (dt.Rows.Count == 1)
                            {
                                param[10] = new GPParameter("@StrOrderID", dt.Rows[0]["OrderID"].ToString());
                            }
                            else
                            {
                                // Every window that matches overwrites param[10], so the last
                                // match wins. Example: shifts 0600, 1400 and 2200 at 15:00 match
                                // rows 0 and 1 (each window ends at the next start tomorrow), so
                                // row 1 is kept. At 23:00 or 03:00 only the last-row rule below
                                // settles on the 2200 shift.
                                for (int a = 0; a < dt.Rows.Count; a++)
                                {
                                    // The last shift wraps past midnight: it matches from its own
                                    // start today, or before the first shift's start today, as
                                    // long as strTime is still before the first shift's start
                                    // tomorrow.
                                    if (a == dt.Rows.Count - 1)
                                    {
                                        if (Convert.ToDateTime(strTime.ToString("yyyy-MM-dd ") + dt.Rows[a]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[a]["StartTime"].ToString().Substring(2, 2) + ":00") <= strTime || strTime < Convert.ToDateTime(strTime.ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            if (strTime < Convert.ToDateTime(strTime.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                param[10] = new GPParameter("@StrOrderID", dt.Rows[a]["OrderID"].ToString());
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a shift other than the last, the lower bound is
                                        // today's start of row a and the upper bound is tomorrow's
                                        // start of row a+1. Because of that upper bound, earlier
                                        // rows also match later in the day, which is why the loop
                                        // relies on later rows overwriting.
                                        if (Convert.ToDateTime(strTime.ToString("yyyy-MM-dd ") + dt.Rows[a]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[a]["StartTime"].ToString().Substring(2, 2) + ":00") <= strTime)
                                        {
                                            if (strTime < Convert.ToDateTime(strTime.AddDays(1).ToString("yyyy-MM-dd ") + dt.Rows[a + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dt.Rows[a + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                param[10] = new GPParameter("@StrOrderID", dt.Rows[a]["OrderID"].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            param[11] = new GPParameter("@GroupID", "");
                            // ConsumPrice and SumShould both come from txtPrice; SumShould is
                            // later copied into the card-business AmountConsum.
                            param[12] = new GPParameter("@ConsumPrice", txtPrice.Text);
                            param[13] = new GPParameter("@BaseConsume", "0");
                            param[14] = new GPParameter("@Service", "0");
                            param[15] = new GPParameter("@Rate", "0");
                            param[16] = new GPParameter("@SumShould", txtPrice.Text);
                            param[17] = new GPParameter("@CardDisCount", sswrY + salePrice);
                            // Index 0 of the discount combo means no discount type, so an empty
                            // string is stored.
                            if (cmbDisCount.SelectedIndex != 0)
                            {
                                param[18] = new GPParameter("@DisCountType", cmbDisCount.SelectedValue.ToString());
                            }
                            else
                            {
                                param[18] = new GPParameter("@DisCountType", "");
                            }
                            param[19] = new GPParameter("@DisCountCard", "");
                            param[20] = new GPParameter("@PointCard", "");
                            param[21] = new GPParameter("@PointNum", "0");
                            param[22] = new GPParameter("@SuiyiDisCount", IsService);
                            // DJDisCount records what the customer did not pay on each path. Card:
                            // due txtYSCC minus paid txtSSCC. Charge: txtYSDJ minus txtJEDJ. QR
                            // payments: txtPriceY minus WXZF. Example: txtPriceY 100 with WXZF 95
                            // stores 5.
                            if (flg == 1)//会员刷卡折扣
                            {
                                dec = Convert.ToDecimal(txtYSCC.Text) - Convert.ToDecimal(txtSSCC.Text);
                                param[23] = new GPParameter("@DJDisCount", dec);
                            }
                            else if (flg == 2)//会员挂账折扣
                            {
                                dec = Convert.ToDecimal(txtYSDJ.Text) - Convert.ToDecimal(txtJEDJ.Text);
                                param[23] = new GPParameter("@DJDisCount", dec);
                            }
                            else if (flg == 3)
                            {
                                dec = Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(WXZF.Text);
                                param[23] = new GPParameter("@DJDisCount", dec);
                            }
                            else if (flg == 4)
                            {
                                dec = Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(WXZF.Text);
                                param[23] = new GPParameter("@DJDisCount", dec);
                            }
                            else
                            {
                                param[23] = new GPParameter("@DJDisCount", "0");
                            }
                            param[24] = new GPParameter("@ReceivedCard", "0");
                            param[25] = new GPParameter("@MenberID", "");
                            param[26] = new GPParameter("@CardID", "");
                            param[27] = new GPParameter("@ReceivedTicket", "0");
                            string str = "";
                            // Member bookkeeping runs only for a swiped card (flg 1) with a loaded
                            // member. yue and jifen start from the stored Amount and Point and are
                            // adjusted in memory alongside each UPDATE, so they match the balances
                            // written into TBCardBusiness.
                            if (tbMember.Rows.Count > 0 & flg == 1)
                            {//会员刷卡插入消费记录
                                str = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "'";
                                dt = SqlHelper.ExecuteTables(str);
                                if (dt.Rows.Count > 0)
                                {
                                    jifen = Convert.ToDecimal(dt.Rows[0]["Point"]);
                                    yue = Convert.ToDecimal(dt.Rows[0]["Amount"]);
                                }
                                if (tbMember.Rows[0]["IsDiscount"].ToString() != "0")
                                {
                                    param[19] = new GPParameter("@DisCountCard", tbMember.Rows[0]["MenberID"].ToString());
                                }
                                // Points are earned only when the member's IsPoint rate is
                                // non-zero and the bill is not being paid with points.
                                if (tbMember.Rows[0]["IsPoint"].ToString() != "0" && !rdoJF.Checked)
                                {
                                    decimal jifenT = 0;
                                    string strMenberClass="";
                                    // A failed lookup of the member type's class list is swallowed
                                    // and leaves strMenberClass empty, which means points are
                                    // earned on the whole txtPriceY amount.
                                    try
                                    {
                                        strMenberClass = SqlHelper.ExecuteScalar("select MenberTypeName1 from TBMenberType where MenberTypeID in (select MenberTypeID from TBMenberInfo where MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "')").ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    if (strMenberClass == "")
                                    {
                                        jifenT = Convert.ToDecimal(txtPriceY.Text);
                                    }
                                    else
                                    {
                                        // With a class list, only grid rows whose ClassID followed
                                        // by "|" appears in it count toward points. Example: list
                                        // "01|03|" counts a row with ClassID 03 and Price 20, and
                                        // skips ClassID 02.
                                        for (int i = 0; i < gvConsum.Rows.Count; i++)
                                        {
                                            if (strMenberClass.IndexOf(gvConsum.Rows[i].Cells["ClassID"].Value.ToString()+"|")>-1)
                                            {
                                                jifenT += Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);
                                            }
                                        }
                                    }
                                    param[20] = new GPParameter("@PointCard", tbMember.Rows[0]["MenberID"].ToString());
                                    // Earned points are the qualifying amount times the IsPoint
                                    // rate. Example: 50 qualifying with rate 2 adds 100 points,
                                    // both to the stored member and to PointNum on the check-in.
                                    param[21] = new GPParameter("@PointNum", jifenT * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()));
                                    str = "UPDATE TBMenberInfo SET Point=Point+" + jifenT * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()) + ",States='U' WHERE MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "'";
                                    SqlHelper.ExecuteNonQuery(tran, str);
                                    jifen = jifen + jifenT * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString());
                                }
                                // Card money (rdoCC) records txtSSCC as ReceivedCard, and points
                                // (rdoJF) records it as ReceivedTicket; the matching balance is
                                // debited just below.
                                if (rdoCC.Checked)
                                {
                                    param[24] = new GPParameter("@ReceivedCard", txtSSCC.Text);
                                }
                                else if (rdoJF.Checked)
                                {
                                    param[27] = new GPParameter("@ReceivedTicket", txtSSCC.Text);
                                }
                                param[25] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                param[26] = new GPParameter("@CardID", tbMember.Rows[0]["CardID"].ToString());
                                if (rdoCC.Checked)
                                {
                                    GPParameter[] pa = new GPParameter[2];
                                    pa[1] = new GPParameter("@Amount", txtSSCC.Text);
                                    pa[0] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                    str = "UPDATE TBMenberInfo SET Amount=Amount-@Amount,States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(tran, str, pa);
                                    yue = yue - Convert.ToDecimal(txtSSCC.Text);
                                }
                                else if (rdoJF.Checked)
                                {
                                    GPParameter[] pa = new GPParameter[2];
                                    pa[1] = new GPParameter("@Point", txtSSCC.Text);
                                    pa[0] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                    str = "UPDATE TBMenberInfo SET Point=Point-@Point,States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(tran, str, pa);
                                    jifen = jifen - Convert.ToDecimal(txtSSCC.Text);
                                }
                                // Each TBCardBusiness OrderID is the shop ID, the month and a
                                // four-digit counter, numbered per member per month from that
                                // member's highest existing ID. Example: a last ID ending 0012
                                // gives 0013. The result is upper-cased to match the UPPER
                                // comparison in the lookup.
                                GPParameter[] param1 = new GPParameter[25];
                                strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "' AND UPPER(SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + "))='" + ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1).ToString() + ",6)='" + strTime.ToString("yyyyMM") + "'";
                                string BusOrderID = SqlHelper.ExecuteScalar(strCom).ToString();
                                if (BusOrderID.Trim() == "")
                                {
                                    BusOrderID = ParamInfo.SHOP_ID + strTime.ToString("yyyyMM") + "0001";
                                }
                                else
                                {
                                    BusOrderID = ParamInfo.SHOP_ID + strTime.ToString("yyyyMM") + Convert.ToInt32(Convert.ToInt32(BusOrderID.Substring(BusOrderID.Length - 4)) + 1).ToString("0000");
                                }
                                BusOrderID = BusOrderID.ToUpper();
                                param1[0] = new GPParameter("@MenberID", tbMember.Rows[0]["MenberID"].ToString());
                                // kbmCardType collects the same 25 values as param1, in the same
                                // order, joined by "≡"; after the commit it is wrapped with the
                                // fresh balances and uploaded.
                                kbmCardType = tbMember.Rows[0]["MenberID"].ToString() + "≡";
                                param1[1] = new GPParameter("@OrderID", BusOrderID);
                                kbmCardType = kbmCardType + BusOrderID + "≡";
                                param1[2] = new GPParameter("@CardID", tbMember.Rows[0]["CardID"].ToString());
                                kbmCardType = kbmCardType + tbMember.Rows[0]["CardID"].ToString() + "≡";
                                param1[3] = new GPParameter("@ShopName", ParamInfo.SHOP_NM);
                                kbmCardType = kbmCardType + ParamInfo.SHOP_NM + "≡";
                                // Flag tells the kind of movement: "3" for card money, "5" for
                                // points, and "9" when the card was swiped but neither was used.
                                if (rdoCC.Checked)
                                {
                                    param1[4] = new GPParameter("@Flag", "3");
                                    kbmCardType = kbmCardType + "3≡";
                                }
                                else if (rdoJF.Checked)
                                {
                                    param1[4] = new GPParameter("@Flag", "5");
                                    kbmCardType = kbmCardType + "5≡";
                                }
                                else
                                {
                                    param1[4] = new GPParameter("@Flag", "9");
                                    kbmCardType = kbmCardType + "9≡";
                                }
                                param1[5] = new GPParameter("@AmountInOut", "0");
                                kbmCardType = kbmCardType + "0≡";
                                param1[6] = new GPParameter("@AmountService", "0");
                                kbmCardType = kbmCardType + "0≡";
                                param1[7] = new GPParameter("@InputID", CheckInID);
                                kbmCardType = kbmCardType + CheckInID + "≡";
                                param1[8] = new GPParameter("@AmountConsum", param[16].getVal());
                                kbmCardType = kbmCardType + param[16].getVal() + "≡";
                                if (rdoCC.Checked)
                                {
                                    param1[9] = new GPParameter("@AmountMoney", txtSSCC.Text);
                                    kbmCardType = kbmCardType + txtSSCC.Text + "≡";
                                    param1[10] = new GPParameter("@AmountPoint", "0");
                                    kbmCardType = kbmCardType + "0≡";
                                }
                                else if (rdoJF.Checked)
                                {
                                    param1[9] = new GPParameter("@AmountMoney", "0");
                                    kbmCardType = kbmCardType + "0≡";
                                    param1[10] = new GPParameter("@AmountPoint", txtSSCC.Text);
                                    kbmCardType = kbmCardType + txtSSCC.Text + "≡";
                                }
                                else
                                {
                                    param1[9] = new GPParameter("@AmountMoney", "0");
                                    kbmCardType = kbmCardType + "0≡";
                                    param1[10] = new GPParameter("@AmountPoint", "0");
                                    kbmCardType = kbmCardType + "0≡";
                                }
                                param1[11] = new GPParameter("@GoodsID", "");
                                kbmCardType = kbmCardType + "≡";
                                param1[12] = new GPParameter("@GoodsNum", "0");
                                kbmCardType = kbmCardType + "0≡";
                                // MinusPoint is the full txtPriceY times the IsPoint rate whenever
                                // points are not the payment, independent of the class filter
                                // applied to the earned points above.
                                if (!rdoJF.Checked)
                                {
                                    param1[13] = new GPParameter("@MinusPoint", Convert.ToDecimal(txtPriceY.Text) * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()));
                                    kbmCardType = kbmCardType + Convert.ToDecimal(txtPriceY.Text) * Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()) + "≡";
                                }
                                else
                                {
                                    param1[13] = new GPParameter("@MinusPoint", "0");
                                    kbmCardType = kbmCardType + "0≡";
                                }
                                param1[14] = new GPParameter("@MenberIDMobile", "");
                                kbmCardType = kbmCardType + "≡";
                                param1[15] = new GPParameter("@CardIDMobile", "");
                                kbmCardType = kbmCardType + "≡";
                                param1[16] = new GPParameter("@AmountMobile", "0");
                                kbmCardType = kbmCardType + "0≡";
                                param1[17] = new GPParameter("@AmountBalance", yue.ToString());
                                kbmCardType = kbmCardType + yue.ToString() + "≡";
                                param1[18] = new GPParameter("@PointBalance", jifen.ToString());
                                kbmCardType = kbmCardType + jifen.ToString() + "≡";
                                param1[19] = new GPParameter("@NewCardID", "");
                                kbmCardType = kbmCardType + "≡";
                                param1[20] = new GPParameter("@InDate", strTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                kbmCardType = kbmCardType + strTime.ToString("yyyy-MM-dd HH:mm:ss") + "≡";
                                param1[21] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                kbmCardType = kbmCardType + ParamInfo.USER_ID + "≡";
                                param1[22] = new GPParameter("@UserName0", ParamInfo.USER_NAME);
                                kbmCardType = kbmCardType + ParamInfo.USER_NAME + "≡";
                                param1[23] = new GPParameter("@UserName1", ParamInfo.USER_NAME);
                                kbmCardType = kbmCardType + ParamInfo.USER_NAME + "≡";
                                param1[24] = new GPParameter("@DownDate", strTime.ToString("yyyyMMddHHmmss"));
                                kbmCardType = kbmCardType + strTime.ToString("yyyyMMddHHmmss");
                                str = "INSERT INTO TBCardBusiness ";
                                str = str + "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                                str = str + "VALUES";
                                str = str + "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                                SqlHelper.ExecuteNonQuery(tran, str, param1);
                                // When card money is used and the member earns points, a second
                                // TBCardBusiness row is written. It has the next OrderID (for
                                // example 0013 becomes 0014) and Flag "9", and every other value
                                // is the same; kbmCardType describes only the first row.
                                if (param1[4].getVal().ToString() == "3" && tbMember.Rows[0]["IsPoint"].ToString() != "0")
                                {
                                    BusOrderID = ParamInfo.SHOP_ID + strTime.ToString("yyyyMM") + Convert.ToInt32(Convert.ToInt32(BusOrderID.Substring(BusOrderID.Length - 4)) + 1).ToString("0000");
                                    param1[1] = new GPParameter("@OrderID", BusOrderID);
                                    param1[4] = new GPParameter("@Flag", "9");
                                    SqlHelper.ExecuteNonQuery(tran, str, param1);
                                }
                            }
                            // Only the "other" payment type records an IC amount from txtZFDJJ and
                            // the chosen payment name from cmbZhifu.
                            if (flg == 5)
                            {
                                param[28] = new GPParameter("@ReceivedIC", txtZFDJJ.Text);
                                param[29] = new GPParameter("@ICCardNO", cmbZhifu.Text);
                            }
                            else
                            {
                                param[28] = new GPParameter("@ReceivedIC", "0");
                                param[29] = new GPParameter("@ICCardNO", "");
                            }
                            param[30] = new GPParameter("@ReceivedCredit", "0");
                            param[31] = new GPParameter("@CompanyID", "");
                            param[32] = new GPParameter("@IsSettle", "2");
                            // SettleType, ReceivedCash and Memos are set for flg 0 to 5. A card
                            // payment made with money or points records no cash, while a swiped
                            // card without either is treated as cash. For flg 5 the cash is
                            // txtYSDJJ minus txtZFDJJ; for example 120 and 20 give 100.
                            if (flg == 0)//现金
                            {
                                param[33] = new GPParameter("@SettleType", "4");
                                param[34] = new GPParameter("@ReceivedCash", txtPriceY.Text);
                                param[37] = new GPParameter("@Memos", "现金支付");
                            }
                            else if (flg == 1)//会员刷卡
                            {
                                param[33] = new GPParameter("@SettleType", "4");
                                if (rdoCC.Checked || rdoJF.Checked)
                                {
                                    param[34] = new GPParameter("@ReceivedCash", "0");
                                    param[37] = new GPParameter("@Memos", "会员卡支付");
                                }
                                else
                                {
                                    param[34] = new GPParameter("@ReceivedCash", txtPriceY.Text);
                                    param[37] = new GPParameter("@Memos", "现金支付");
                                }
                            }
                            else if (flg == 2)//会员挂账
                            {
                                param[33] = new GPParameter("@SettleType", "1");
                                param[34] = new GPParameter("@ReceivedCash", txtJEDJ.Text);
                                param[37] = new GPParameter("@Memos", txtMemoDJ.Text);
                            }
                            else if (flg == 3)//微信
                            {
                                param[33] = new GPParameter("@SettleType", "6");
                                param[34] = new GPParameter("@ReceivedCash", WXZF.Text);
                                param[37] = new GPParameter("@Memos", "微信支付");
                            }
                            else if (flg == 4)//支付宝
                            {
                                param[33] = new GPParameter("@SettleType", "7");
                                param[34] = new GPParameter("@ReceivedCash", WXZF.Text);
                                param[37] = new GPParameter("@Memos", "支付宝支付");
                            }
                            else if (flg == 5)//其它方式
                            {
                                param[33] = new GPParameter("@SettleType", "4");
                                param[34] = new GPParameter("@ReceivedCash", Convert.ToDecimal(txtYSDJJ.Text) - Convert.ToDecimal(txtZFDJJ.Text));
                                param[37] = new GPParameter("@Memos", "其它支付");
                            }
                            param[35] = new GPParameter("@SumCost", setCost);
                            param[36] = new GPParameter("@MPrice", "0");
                            // The end business date and end shift copy slots 6 and 10, so each
                            // order opens and closes on the same business date and shift.
                            param[38] = new GPParameter("@EndTime", strTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            param[39] = new GPParameter("@EndWorkTime", param[6].getVal().ToString());
                            param[40] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                            param[41] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                            param[42] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                            param[43] = new GPParameter("@EndOrderID", param[10].getVal().ToString());
                            param[44] = new GPParameter("@Invoice", "0");
                            param[45] = new GPParameter("@Deposit", "0");
                            param[46] = new GPParameter("@FanDate", "1900-01-01");
                            param[47] = new GPParameter("@InputIDP", CheckInID);
                            // The check-in row is inserted before InsertNewMenu, and both run
                            // inside tran, so the dish rows carrying CheckInID are committed or
                            // rolled back together with it.
                            SqlHelper.ExecuteNonQuery(tran, this.GetInserTBCheckInQuery(), param);
                            InsertNewMenu(tran, CheckInID, 0, strTime);
                            // sj is the paid amount shown on the receipt: the QR amount for flg 3
                            // and 4, otherwise txtPriceY.
                            string sj = "0";
                            if (flg == 3 || flg == 4)
                            {
                                sj = WXZF.Text;
                            }
                            else
                            {
                                sj = txtPriceY.Text;
                            }
                            // When QIANXIANG is "1", a fixed raw control string is sent to the
                            // default printer; this runs before the commit, so a printer error
                            // here rolls the order back.
                            if (ParamInfo.QIANXIANG == "1")
                            {
                                PrintDocument pd = new PrintDocument();
                                string strPrintChar = pd.PrinterSettings.PrinterName;
                                string cl = "" + (char)27 + 'p' + (char)0 + (char)60 + (char)255;
                                RawPrinterHelper.SendStringToPrinter(strPrintChar, cl);
                            }
                            // Adds txtPriceY to the table's Amount and sets TableState 2.
                            // CheckInTime uses the local clock rather than strTime, and @TableID
                            // is resolved from param[2].
                            strCom = "UPDATE TBTableList SET TableState=2,Amount=Amount+" + txtPriceY.Text + ",CheckInTime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(tran, strCom, param);
                            tran.Commit();
                            committed = true;
                            // For a QR payment with a reference in data, the character after the
                            // first is used as out_trade_no, and the remote service is asked to
                            // attach CheckInID to that payment. An empty reply hides the payment
                            // panel; any other reply or an exception shows the NoPay image and the
                            // service phone number.
                            if ((flg == 3 || flg == 4) && data != "")
                            {
                                NameValueCollection map = new NameValueCollection();
                                map.Add("var_data", "update TBPayList set trade_no='" + CheckInID + "' where out_trade_no='" + data.Substring(1) + "'");
                                try
                                {
                                    string strHtml = LoadingYun(map, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/NativePay/UpdateConsum/0");
                                    if (strHtml == "")
                                    {
                                        pnlWX.Visible = false;
                                    }
                                    else
                                    {
                                        WxImg.Image = TortaVo.Properties.Resources.NoPay;
                                        WXMSG.Text = "因服务器连接失败，无法微信支付\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WxImg.Image = TortaVo.Properties.Resources.NoPay;
                                    WXMSG.Text = "因服务器连接失败，无法微信支付\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                                }
                            }
                            if (tbMember.Rows.Count > 0 && flg == 1)
                            {
                                //发送到指定vpn_id
                                DataTable dt1 = SqlHelper.ExecuteTables("select Point,Amount,cardId,phone from TBMenberInfo where MenberID='" + tbMember.Rows[0]["MenberID"].ToString() + "'");
                                // Upload format: VPN_ID, MenberID, Point and Amount joined by "≡",
                                // then "≌", the card-business string, "≌" and the phone.
                                kbmCardType = ParamInfo.VPN_ID + "≡" + tbMember.Rows[0]["MenberID"].ToString() + "≡" + dt1.Rows[0]["Point"].ToString() + "≡" + dt1.Rows[0]["Amount"].ToString() + "≌" + kbmCardType + "≌" + dt1.Rows[0]["phone"].ToString();
                                gf.addServerMemberConsum(kbmCardType);//会员消费所有台都上传KBM
                                // After the upload, kbmCardType is reused as the short
                                // phone≡Point≡Amount string that the receipt receives; without a
                                // member swipe it stays empty.
                                kbmCardType = dt1.Rows[0]["phone"].ToString() + "≡" + dt1.Rows[0]["Point"].ToString()
                                    + "≡" + dt1.Rows[0]["Amount"].ToString();
                                // With WRITECARDID "2", the card ID, balance and points are
                                // written to the card as a pipe-joined string.
                                if (ParamInfo.WRITECARDID == "2")
                                {
                                    M1Card m = new M1Card();
                                    m.Write(dt1.Rows[0]["CardId"].ToString() + "|" + dt1.Rows[0]["Amount"].ToString() + "|" + dt1.Rows[0]["Point"].ToString());
                                }
                            }
                            // The discount total passed to the receipt is IsService combined with
                            // sswrY, salePrice and dec. The cash figure is read back from
                            // param[34], and the note is cmbZhifu for flg 5 or txtMemoDJ
                            // otherwise.
                            if (ParamInfo.PRINTPAGE0 != "0" && dtConsum.Rows.Count > 0)
                            {
                                string bz = "";
                                if (flg == 5)
                                {
                                    bz = cmbZhifu.Text;
                                }
                                else
                                {
                                    bz = txtMemoDJ.Text;
                                }
                                this.PrintCheckOutTagB(dtConsum, CheckInID, txtTable.Text, txtPrice.Text, IsService + sswrY + salePrice + dec, sj, flg, rdoJF.Checked||rdoCC.Checked, txtZFDJJ.Text, param[34].getVal().ToString(), bz, kbmCardType);//结帐单打印
                            }
                            // A non-empty dzkq is posted together with VPN_ID to the coupon
                            // endpoint, and the reply is ignored. An exception here lands in the
                            // catch below after the commit.
                            if (dzkq!="")
                            {
                                NameValueCollection map = new NameValueCollection();
                                map.Add("var_data", ParamInfo.VPN_ID+"≌"+dzkq);
                                string strHtml = LoadingYun(map, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetDianziCoupon/0");
                        
                            }
                        }
                        catch (Exception ex)
                        {
                            // Before the commit, the transaction is rolled back and the exception
                            // goes to the outer catch, which shows it and skips the form reset.
                            // After the commit, the error is only shown and the code carries on to
                            // the success path, because the order is already saved.
                            if (!committed)
                            {
                                tran.Rollback();
                                throw ex;
                            }
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                // The form is reset only once the transaction finished: the discount choice and
                // member are cleared, the popup is closed, the consumption list and menu are
                // reloaded, and the grid is rebound to whatever table CreateConsumTable leaves in
                // dtConsum.
                cmbDisCount.SelectedIndex = 0;
                tbMember = new DataTable();
                this.ShowMsg("下单成功！");
                this.poupWinClose();
                this.GetConsumMain();
                this.GetMenuList(txtID.Text);
                this.CreateConsumTable();
                gvConsum.DataSource = dtConsum;
            }
            catch(Exception ex)
            {
                // Reports any error that escaped, including rethrown pre-commit failures. The form
                // is then left as it was so the order can be retried.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
