/*
 * Turns one pipe-delimited checkout request from an app into a settled bill. It prices each
 * ordered item from the menu view, then inside a single database transaction writes the check-in
 * record, member point and balance changes, card business rows, the item rows, the table total
 * and, for delivery orders, the delivery and customer records. The transaction is committed before
 * any follow-up work, so the member sync to the server, receipt printing and the coupon request
 * run only after the data is stored. Errors return a message string, and success returns "1"
 * followed by the new InputID. The two helpers escape text and normalise numbers before they are
 * spliced into SQL.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Net.NetworkInformation;
using System.Configuration;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Globalization;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.Common.Function
{
    public partial class SocketManager : BaseForm
    {
        /// <summary>
        /// Fields of prm are separated by '|'. Field 2 is the amount due, field 3 the cash paid,
        /// field 14 the user id, field 20 the order mode and field 9 switches member handling on. A
        /// non-numeric value in a field read before the commit throws and ends in the failure
        /// message from the outer catch.
        /// </summary>
        private string CheckoutInfoBByAPP(string prm)
        {
            // Stays empty unless member handling runs; the post-commit member sync checks its row
            // count before using it.
            DataTable memberTable = new DataTable();
            string[] payArray = prm.Split('|');
            // Each item entry holds fields separated by '︴': menu id, count, memo and a count
            // flag, in that order.
            string[] menuArray = payArray[22].Split('﹏');
            // Filled with the new InputID once it is generated; it is both the success result and
            // the link between the check-in, card business, item and delivery rows.
            string OutInputID = "";
            try
            {
                BaseForm bf0 = new BaseForm();
                // zsk is the gap between the amount due and the cash paid, taken before rounding
                // changes field 3. It is stored as DJDisCount and added into the discount passed
                // to printing. Example: due 20 and paid 12.6 give 7.4.
                decimal zsk = Convert.ToDecimal(payArray[2]) - Convert.ToDecimal(payArray[3]);
                // wleft keeps the unrounded cash so that the subtraction after rounding leaves
                // only the rounding difference.
                decimal wleft = Convert.ToDecimal(payArray[3]);
                // ISROUNDING picks how field 3 is rounded to a whole amount: 1 rounds up, 2 rounds
                // down, and 3 rounds to nearest with decimal.Round's default to-even rule (12.5
                // becomes 12, 13.5 becomes 14). Any other value leaves the field as sent. The
                // result is written back as text with one decimal place, so later reads of field 3
                // see the rounded value.
                if (ParamInfo.ISROUNDING == "1")
                {
                    payArray[3] = System.Math.Ceiling(Convert.ToDecimal(payArray[3])).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    payArray[3] = System.Math.Floor(Convert.ToDecimal(payArray[3])).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    payArray[3] = decimal.Round(Convert.ToDecimal(payArray[3]), 0).ToString("0.0");
                }
                // wleft becomes unrounded minus rounded cash. Example: 12.6 with rounding up
                // stores "13.0" and wleft is -0.4; that difference is later added to field 5 to
                // form CardDisCount.
                wleft -= Convert.ToDecimal(payArray[3]);
                // Server time, not local time, drives the InputID, work day, shift and card
                // business ids; some display timestamps below use the local clock instead.
                DateTime dtServer = gf.GetServerTime();
                string StrInfoConsum = "";
                string StrInfoPoint = "";
                // ConsumFlag3 sums the full selling price of items sent with count flag 0, which
                // are priced at zero; it is stored as SuiyiDisCount. SumCost sums cost price times
                // count for every item.
                decimal ConsumFlag3 = 0;
                decimal SumCost = 0;
                // mTable0 collects one priced row per item and is handed to the item insert, the
                // point calculation and receipt printing.
                DataTable mTable0 = new DataTable();
                // The loop stops one short of the array length, so the piece after the last '﹏'
                // separator is never read.
                for (int k = 0; k < menuArray.Length - 1; k++)
                {
                    string[] m0 = menuArray[k].Split('︴');
                    // BuyFlag "3" marks an item whose count flag is "0"; every other flag gives
                    // "1". The flag also selects the display name looked up in TBComboList.
                    string MBuyFlag = "1";
                    if (m0[3] == "0")
                    {
                        MBuyFlag = "3";
                    }
                    // Price is SPrice times count times count flag, so an item with flag 0 gets a
                    // price of 0. Example: SPrice 18, count 2 and flag 1 give 36; with flag 0 the
                    // price is 0 and the 36 goes to ConsumFlag3. Count and flag pass through
                    // SqlNumber, while memo, user and menu id pass through SqlText before being
                    // spliced in. The WHERE clause keeps only items that are on sale, not stopped,
                    // in use and not in class 1 or 3.
                    strCom = @"SELECT 1 States,MenuID , MenuName0 MenuName,SPrice ,"+SqlNumber(m0[1])+" Counts,SPrice*"+SqlNumber(m0[1])+" * "+SqlNumber(m0[3])+" Price,"+MBuyFlag+"  BuyFlag,(SELECT ItemText"+ParamInfo.LANGUAGE_FLAG+@" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue="+MBuyFlag+") BuyFlagName,UnitName0 UnitName,ClassName0 ClassName,'"+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"' InDate,'"+SqlText(payArray[14])+@"' InUser,UnitID,ClassID,CPrice,MPrice,Rate,PlaceID,1 InFlag,'" + SqlText(m0[2]) + "' Memos,'' TargetID," + Convert.ToString(k + 1) + " OrderNo,IsStock,IsCompo MenuType," + SqlNumber(m0[3]) + @" CountFlag,IsDiscount,IsSale IsGuqing  FROM ViewMenuList WHERE MenuID='" + SqlText(m0[0]) + @"' AND ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";
                    DataTable mTable = SqlHelper.ExecuteTables(strCom);
                    // An item dropped by the filter stops the whole checkout with an error message
                    // before any write, since the transaction has not opened yet.
                    if (mTable.Rows.Count == 0)
                    {
                        return "菜品停售或有误";
                    }
                    // IsGuqing is the IsSale column renamed; a "0" here returns a message naming
                    // the item.
                    if (mTable.Rows[0]["IsGuqing"].ToString() == "0")
                    {
                        return mTable.Rows[0]["MenuName"].ToString() + "停售，点菜失败";
                    }
                    // Counts comes back from the query as the count that was sent, so the cost is
                    // CPrice times the ordered count.
                    SumCost += Convert.ToDecimal(mTable.Rows[0]["CPrice"]) * Convert.ToDecimal(mTable.Rows[0]["Counts"]);
                    if (mTable.Rows[0]["BuyFlag"].ToString() == "3")
                    {
                        ConsumFlag3 += Convert.ToDecimal(mTable.Rows[0]["SPrice"]) * Convert.ToDecimal(mTable.Rows[0]["Counts"]);
                    }
                    // The first item's table is copied to give mTable0 its schema; later item
                    // tables are merged into it.
                    if (mTable0.Rows.Count == 0)
                    {
                        mTable0 = mTable.Copy();
                    }
                    else
                    {
                        mTable0.Merge(mTable);
                    }
                    mTable0.AcceptChanges();
                }

                // Every write from here to the commit goes through this transaction, so a failure
                // before the commit undoes the check-in, member changes, item rows, table update
                // and delivery rows together.
                using (GPConnection conn = new GPConnection())
                {
                    using (GPTransaction transaction = new GPTransaction(conn))
                    {
                        // committed separates failures before the commit, which roll back and
                        // rethrow to the outer catch, from failures after it, which are dropped so
                        // the call still reports success.
                        bool committed = false;
                        try
                        {
                            // The 48 slots are set by index, so the order of the assignments below
                            // does not change the array.
                            GPParameter[] parm = new GPParameter[48];
                            // The InputID is the server date as yyyyMMdd plus a four-digit daily
                            // counter; the highest id for today is read to find the counter.
                            strCom = @"SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + dtServer.ToString("yyyyMMdd") + "'";
                            OutInputID = SqlHelper.ExecuteScalar(strCom).ToString();
                            // With no id for today the counter starts at 0001. Otherwise
                            // characters 9 to 12 of the highest id are parsed and incremented, so
                            // an id ending in 0012 yields one ending in 0013.
                            if (OutInputID == "")
                            {
                                parm[0] = new GPParameter("@InputID", dtServer.ToString("yyyyMMdd") + "0001");
                            }
                            else
                            {
                                parm[0] = new GPParameter("@InputID", dtServer.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(OutInputID.Substring(8, 4)) + 1)).ToString("0000"));
                            }
                            // OutInputID now holds the new id rather than the queried maximum.
                            OutInputID = parm[0].getVal().ToString();

                            // Field 20 is the order mode. Modes 0 and 3 store CheckInFlag "3", and
                            // every other mode stores "2".
                            if (Convert.ToDecimal(payArray[20]) == 0 || Convert.ToDecimal(payArray[20]) == 3)
                            {
                                parm[1] = new GPParameter("@CheckInFlag", "3");
                            }
                            else
                            {
                                parm[1] = new GPParameter("@CheckInFlag", "2");
                            }

                            // Mode 0 uses the table id from field 0; mode 3 and the other modes
                            // each store a fixed text label instead of a table.
                            if (Convert.ToDecimal(payArray[20]) == 0)
                            {
                                parm[2] = new GPParameter("@TableID", payArray[0]);
                            }
                            else if (Convert.ToDecimal(payArray[20]) == 3)
                            {
                                parm[2] = new GPParameter("@TableID", "退货");
                            }
                            else
                            {
                                parm[2] = new GPParameter("@TableID", "外卖");
                            }
                            parm[3] = new GPParameter("@GuestCount", "1");
                            // Only modes other than 0 and 3 get a guest name, the same fixed label
                            // used for their table id.
                            if (Convert.ToDecimal(payArray[20]) == 0 || Convert.ToDecimal(payArray[20]) == 3)
                            {
                                parm[4] = new GPParameter("@GuestName", "");
                            }
                            else
                            {
                                parm[4] = new GPParameter("@GuestName", "外卖");
                            }
                            parm[5] = new GPParameter("@StrTime", dtServer.ToString("yyyy-MM-dd HH:mm:ss"));

                            // TBOrderList start times are four-digit HHmm strings; the earliest
                            // one marks where a working day begins.
                            strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                            string MinOrderID = SqlHelper.ExecuteScalar(strCom).ToString();
                            // With no shifts defined, the work day is the server date. Otherwise a
                            // time earlier than the earliest start belongs to the previous day:
                            // with an earliest start of 0600, a checkout at 02:30 compares 230 <
                            // 600 and is booked to the day before.
                            if (MinOrderID.Trim() == "")
                            {
                                parm[6] = new GPParameter("@StrWorkTime", dtServer.ToString("yyyyMMdd"));
                            }
                            else
                            {
                                if (Convert.ToInt32(dtServer.ToString("HHmm")) < Convert.ToInt32(MinOrderID))
                                {
                                    parm[6] = new GPParameter("@StrWorkTime", dtServer.AddDays(-1).ToString("yyyyMMdd"));
                                }
                                else
                                {
                                    parm[6] = new GPParameter("@StrWorkTime", dtServer.ToString("yyyyMMdd"));
                                }
                            }
                            parm[7] = new GPParameter("@StrUserID", payArray[14]);
                            parm[8] = new GPParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                            parm[9] = new GPParameter("@StrCounterID", ParamInfo.COUNTER_ID);

                            // The shift defaults to "1" and keeps that value when no row matches.
                            parm[10] = new GPParameter("@StrOrderID", "1");
                            // Rows are sorted by start time so that each row's shift runs until
                            // the next row's start.
                            strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                            DataTable dtOrder = SqlHelper.ExecuteTables(strCom);
                            if (dtOrder.Rows.Count == 0)
                            {
                                parm[10] = new GPParameter("@StrOrderID", "1");
                            }
                            else if (dtOrder.Rows.Count == 1)
                            {
                                parm[10] = new GPParameter("@StrOrderID", dtOrder.Rows[0]["OrderID"].ToString());
                            }
                            else
                            {
                                // Each non-last row matches when its start today is at or before
                                // now; its upper bound is the next start tomorrow, so that bound
                                // always holds for today. Later matches overwrite earlier ones,
                                // leaving the last shift that has started. The last row also
                                // matches when now is before the first start, covering the early
                                // hours. Example with starts 0600, 1400 and 2200: at 15:00 rows
                                // one and two match and shift two wins; at 03:00 only the last
                                // row's early-hours test holds, so shift three is chosen.
                                for (int i = 0; i < dtOrder.Rows.Count; i++)
                                {
                                    if (i == dtOrder.Rows.Count - 1)
                                    {
                                        if (Convert.ToDateTime(dtServer.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtServer && dtServer < Convert.ToDateTime(dtServer.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00") || dtServer < Convert.ToDateTime(dtServer.ToString("yyyy-MM-dd ") + dtOrder.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            parm[10] = new GPParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToDateTime(dtServer.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtServer && dtServer < Convert.ToDateTime(dtServer.AddDays(1).ToString("yyyy-MM-dd ") + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            parm[10] = new GPParameter("@StrOrderID", dtOrder.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                }
                            }
                            parm[11] = new GPParameter("@GroupID", "");
                            // Field 1 is the consumption total and field 2 the amount due; field 4
                            // is the discount type and field 5 an extra discount amount.
                            parm[12] = new GPParameter("@ConsumPrice", payArray[1]);
                            parm[13] = new GPParameter("@BaseConsume", "0");
                            parm[14] = new GPParameter("@Service", "0");
                            parm[15] = new GPParameter("@Rate", "0");
                            parm[16] = new GPParameter("@SumShould", payArray[2]);
                            // CardDisCount is the rounding difference plus field 5. Example: wleft
                            // -0.4 and field 5 of 2 give 1.6.
                            parm[17] = new GPParameter("@CardDisCount", (wleft + Convert.ToDecimal(payArray[5])));
                            parm[18] = new GPParameter("@DisCountType", payArray[4]);
                            parm[19] = new GPParameter("@DisCountCard", "");
                            parm[20] = new GPParameter("@PointCard", "");
                            // The point, card and member slots start as empty or zero and are
                            // replaced only on the member path.
                            parm[21] = new GPParameter("@PointNum", "0");
                            parm[22] = new GPParameter("@SuiyiDisCount", ConsumFlag3);
                            parm[23] = new GPParameter("@DJDisCount", zsk);
                            parm[24] = new GPParameter("@ReceivedCard", "0");
                            parm[25] = new GPParameter("@MenberID", "");
                            parm[26] = new GPParameter("@CardID", "");
                            parm[27] = new GPParameter("@ReceivedTicket", "0");
                            // Strupdate is reused for every member update and card business insert
                            // below.
                            string Strupdate = "";
                            // Field 9 equal to "1" turns on member handling; field 11 is the card
                            // number or phone used to find the member.
                            if (payArray[9] == "1")
                            {

                                strCom = "SELECT MenberID,CardID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + @" MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + @" FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName,IsPoint, IsDiscount,(SELECT DiscountName" + ParamInfo.LANGUAGE_FLAG + @" DiscountName FROM TBDiscountType WHERE DiscountId=IsDiscount) DiscountName,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + SqlText(payArray[11]) + "' or  phone='" + SqlText(payArray[11]) + "')";
                                memberTable = SqlHelper.ExecuteTables(strCom);
                                // A member missing locally is requested through
                                // gf.getServerMemberInfoByCard. A result of 0 stops the checkout
                                // with an error; otherwise the local table is queried again.
                                if (memberTable.Rows.Count == 0)
                                {
                                    if (gf.getServerMemberInfoByCard(payArray[11]) == 0)
                                    {
                                        return "会员卡信息有误，点菜失败";
                                    }
                                    else
                                    {
                                        strCom = "SELECT MenberID,CardID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + @" MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + @" FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName, IsPoint, IsDiscount,(SELECT DiscountName" + ParamInfo.LANGUAGE_FLAG + @" DiscountName FROM TBDiscountType WHERE DiscountId=IsDiscount) DiscountName,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + SqlText(payArray[11]) + "' or  phone='" + SqlText(payArray[11]) + "')";
                                        memberTable = SqlHelper.ExecuteTables(strCom);
                                    }
                                }
                                // A member whose IsDiscount is not "0" is recorded as the discount
                                // card.
                                if (memberTable.Rows[0]["IsDiscount"].ToString() != "0")
                                {
                                    parm[19] = new GPParameter("@DisCountCard", memberTable.Rows[0]["MenberID"].ToString());
                                }

                                // Field 12 is the payment kind: "1" charges the stored balance,
                                // "2" charges points, and anything else charges neither. Points
                                // are earned on every kind except "2".
                                if (payArray[12] != "2")
                                {
                                    decimal CanPointPrice = 0;
                                    string MTypeName1 = "";
                                    // A failed lookup leaves MTypeName1 empty, which makes the
                                    // whole amount due count toward points. Field 10 is the member
                                    // id used here.
                                    try
                                    {
                                        MTypeName1 = SqlHelper.ExecuteScalar("select MenberTypeName1 from TBMenberType where MenberTypeID in (select MenberTypeID from TBMenberInfo where MenberID='" + SqlText(payArray[10]) + "')").ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    // A non-empty MTypeName1 lists class ids, each followed by
                                    // "|", and only items in those classes earn points. Example:
                                    // "5|7|" with a class 5 item priced 30 and a class 6 item
                                    // priced 20 gives CanPointPrice 30.
                                    if (MTypeName1 == "")
                                    {
                                        CanPointPrice = Convert.ToDecimal(payArray[2]);
                                    }
                                    else
                                    {
                                        for (int i = 0; i < mTable0.Rows.Count; i++)
                                        {
                                            if (MTypeName1.IndexOf(mTable0.Rows[i]["ClassID"].ToString() + "|") > -1)
                                            {
                                                CanPointPrice += Convert.ToDecimal(mTable0.Rows[i]["Price"].ToString());
                                            }
                                        }
                                    }
                                    parm[20] = new GPParameter("@PointCard", memberTable.Rows[0]["MenberID"].ToString());
                                    // Earned points are CanPointPrice times the member's IsPoint
                                    // rate. With 30 and a rate of 1 the member gains 30 points,
                                    // added directly to Point inside the transaction.
                                    parm[21] = new GPParameter("@PointNum", CanPointPrice * Convert.ToDecimal(memberTable.Rows[0]["IsPoint"].ToString()));
                                    Strupdate = "UPDATE TBMenberInfo SET Point=Point+" + (CanPointPrice * Convert.ToDecimal(memberTable.Rows[0]["IsPoint"].ToString())) + ",States='U' WHERE MenberID='" + memberTable.Rows[0]["MenberID"].ToString() + "'";
                                    SqlHelper.ExecuteNonQuery(transaction, Strupdate);
                                }
                                // Field 13 is the amount the member pays; it is stored as
                                // ReceivedCard for kind "1" or as ReceivedTicket for kind "2".
                                if (payArray[12] == "1")
                                {
                                    parm[24] = new GPParameter("@ReceivedCard", payArray[13]);
                                }
                                else if (payArray[12] == "2")
                                {
                                    parm[27] = new GPParameter("@ReceivedTicket", payArray[13]);
                                }
                                parm[25] = new GPParameter("@MenberID", memberTable.Rows[0]["MenberID"].ToString());
                                parm[26] = new GPParameter("@CardID", memberTable.Rows[0]["CardID"].ToString());

                                // The matching deduction runs in the same transaction as the point
                                // gain: kind "1" lowers Amount by field 13 and kind "2" lowers
                                // Point by field 13.
                                if (payArray[12] == "1")
                                {
                                    GPParameter[] parm0 = new GPParameter[2];
                                    parm0[0] = new GPParameter("@MenberID", memberTable.Rows[0]["MenberID"].ToString());
                                    parm0[1] = new GPParameter("@Amount", payArray[13]);
                                    Strupdate = "UPDATE TBMenberInfo SET Amount=Amount-@Amount,States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(transaction, Strupdate, parm0);
                                }
                                else if (payArray[12] == "2")
                                {
                                    GPParameter[] parm0 = new GPParameter[2];
                                    parm0[0] = new GPParameter("@MenberID", memberTable.Rows[0]["MenberID"].ToString());
                                    parm0[1] = new GPParameter("@Point", payArray[13]);
                                    Strupdate = "UPDATE TBMenberInfo SET Point=Point-@Point,States='U' WHERE MenberID=@MenberID";
                                    SqlHelper.ExecuteNonQuery(transaction, Strupdate, parm0);
                                }

                                // Each card business row gets a 25-value record. StrInfoConsum is
                                // built in step with it, with fields joined by "≡", for the server
                                // sync after the commit.
                                GPParameter[] parmC = new GPParameter[25];
                                // Card business ids are SHOP_ID, then the server year and month,
                                // then a four-digit counter, scoped to this member and shop for
                                // the month.
                                strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + memberTable.Rows[0]["MenberID"].ToString() + "' AND UPPER(SUBSTR(OrderID,1,"+ParamInfo.SHOP_ID.Length+"))='"+ParamInfo.SHOP_ID+"' AND SUBSTR(OrderID,"+(ParamInfo.SHOP_ID.Length+1)+",6)='"+dtServer.ToString("yyyyMM")+"'";
                                string MaxOrderID = SqlHelper.ExecuteScalar(strCom).ToString();
                                // With no earlier row this month the counter starts at 0001;
                                // otherwise the last four characters are incremented, so a maximum
                                // ending in 0007 gives 0008. The id is upper-cased to match the
                                // UPPER comparison in the query.
                                if (MaxOrderID.Trim() == "")
                                {
                                    MaxOrderID = ParamInfo.SHOP_ID+dtServer.ToString("yyyyMM") + "0001";
                                }
                                else
                                {
                                    MaxOrderID = ParamInfo.SHOP_ID + dtServer.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(MaxOrderID.Substring(MaxOrderID.Length - 4)) + 1)).ToString("0000");
                                }
                                MaxOrderID = MaxOrderID.ToUpper();
                                parmC[0] = new GPParameter("@MenberID", memberTable.Rows[0]["MenberID"].ToString());
                                StrInfoConsum = memberTable.Rows[0]["MenberID"].ToString() + "≡";
                                parmC[1] = new GPParameter("@OrderID", MaxOrderID);
                                StrInfoConsum = StrInfoConsum + MaxOrderID + "≡";
                                parmC[2] = new GPParameter("@CardID", memberTable.Rows[0]["CardID"].ToString());
                                StrInfoConsum = StrInfoConsum + memberTable.Rows[0]["CardID"].ToString() + "≡";
                                parmC[3] = new GPParameter("@ShopName", ParamInfo.SHOP_NM);
                                StrInfoConsum = StrInfoConsum + ParamInfo.SHOP_NM + "≡";
                                // Flag follows the payment kind: "3" for kind "1", "5" for kind
                                // "2" and "9" for anything else.
                                if (payArray[12] == "1")
                                {
                                    parmC[4] = new GPParameter("@Flag", "3");
                                    StrInfoConsum = StrInfoConsum + "3" + "≡";
                                }
                                else if (payArray[12] == "2")
                                {
                                    parmC[4] = new GPParameter("@Flag", "5");
                                    StrInfoConsum = StrInfoConsum + "5" + "≡";
                                }
                                else
                                {
                                    parmC[4] = new GPParameter("@Flag", "9");
                                    StrInfoConsum = StrInfoConsum + "9" + "≡";
                                }
                                parmC[5] = new GPParameter("@AmountInOut", "0");
                                StrInfoConsum = StrInfoConsum + "0" + "≡";
                                parmC[6] = new GPParameter("@AmountService", "0");
                                StrInfoConsum = StrInfoConsum + "0" + "≡";
                                parmC[7] = new GPParameter("@InputID", OutInputID);
                                StrInfoConsum = StrInfoConsum + OutInputID + "≡";
                                // AmountConsum reuses the amount due already stored in parm[16].
                                parmC[8] = new GPParameter("@AmountConsum", parm[16].getVal());
                                StrInfoConsum = StrInfoConsum + parm[16].getVal() + "≡";
                                // The money and point amounts mirror the payment kind: field 13
                                // goes to AmountMoney for kind "1" and to AmountPoint for kind
                                // "2", and both are 0 otherwise.
                                if (payArray[12] == "1")
                                {
                                    parmC[9] = new GPParameter("@AmountMoney", payArray[13]);
                                    StrInfoConsum = StrInfoConsum + payArray[13] + "≡";
                                    parmC[10] = new GPParameter("@AmountPoint", "0");
                                    StrInfoConsum = StrInfoConsum + "0" + "≡";
                                }
                                else if (payArray[12] == "2")
                                {
                                    parmC[9] = new GPParameter("@AmountMoney", "0");
                                    StrInfoConsum = StrInfoConsum + "0" + "≡";
                                    parmC[10] = new GPParameter("@AmountPoint", payArray[13]);
                                    StrInfoConsum = StrInfoConsum + payArray[13] + "≡";
                                }
                                else
                                {
                                    parmC[9] = new GPParameter("@AmountMoney", "0");
                                    StrInfoConsum = StrInfoConsum + "0" + "≡";
                                    parmC[10] = new GPParameter("@AmountPoint", "0");
                                    StrInfoConsum = StrInfoConsum + "0" + "≡";
                                }
                                parmC[11] = new GPParameter("@GoodsID", "");
                                StrInfoConsum = StrInfoConsum + "" + "≡";
                                parmC[12] = new GPParameter("@GoodsNum", "0");
                                StrInfoConsum = StrInfoConsum + "0" + "≡";
                                // MinusPoint is the full amount due times IsPoint, not the
                                // class-filtered CanPointPrice used for the points actually added.
                                if (payArray[12] != "2")
                                {
                                    parmC[13] = new GPParameter("@MinusPoint", Convert.ToDecimal(payArray[2]) * Convert.ToDecimal(memberTable.Rows[0]["IsPoint"].ToString()));
                                    StrInfoConsum = StrInfoConsum + Convert.ToDecimal(payArray[2]) * Convert.ToDecimal(memberTable.Rows[0]["IsPoint"].ToString()) + "≡";
                                }
                                else
                                {
                                    parmC[13] = new GPParameter("@MinusPoint", "0");
                                    StrInfoConsum = StrInfoConsum + "0" + "≡";
                                }
                                parmC[14] = new GPParameter("@MenberIDMobile", "");
                                StrInfoConsum = StrInfoConsum + "" + "≡";
                                parmC[15] = new GPParameter("@CardIDMobile", "");
                                StrInfoConsum = StrInfoConsum + "" + "≡";
                                parmC[16] = new GPParameter("@AmountMobile", "0");
                                StrInfoConsum = StrInfoConsum + "0" + "≡";
                                // The balance is read through the transaction, so it already
                                // reflects the point gain and the deduction made above.
                                strCom = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + memberTable.Rows[0]["MenberID"].ToString() + "'";
                                DataTable dt0 = SqlHelper.ExecuteTables(transaction, strCom);
                                if (dt0.Rows.Count == 0)
                                {
                                    parmC[17] = new GPParameter("@AmountBalance", "0");
                                    StrInfoConsum = StrInfoConsum + "0" + "≡";
                                    parmC[18] = new GPParameter("@PointBalance", "0");
                                    StrInfoConsum = StrInfoConsum + "0" + "≡";
                                }
                                else
                                {
                                    parmC[17] = new GPParameter("@AmountBalance", dt0.Rows[0]["Amount"].ToString());
                                    StrInfoConsum = StrInfoConsum + dt0.Rows[0]["Amount"].ToString() + "≡";
                                    parmC[18] = new GPParameter("@PointBalance", dt0.Rows[0]["Point"].ToString());
                                    StrInfoConsum = StrInfoConsum + dt0.Rows[0]["Point"].ToString() + "≡";
                                }
                                parmC[19] = new GPParameter("@NewCardID", "");
                                StrInfoConsum = StrInfoConsum + "" + "≡";
                                parmC[20] = new GPParameter("@InDate", dtServer.ToString("yyyy-MM-dd HH:mm:ss"));
                                StrInfoConsum = StrInfoConsum + dtServer.ToString("yyyy-MM-dd HH:mm:ss") + "≡";
                                parmC[21] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                StrInfoConsum = StrInfoConsum + ParamInfo.USER_ID + "≡";
                                parmC[22] = new GPParameter("@UserName0", ParamInfo.USER_NAME);
                                StrInfoConsum = StrInfoConsum + ParamInfo.USER_NAME + "≡";
                                parmC[23] = new GPParameter("@UserName1", ParamInfo.USER_NAME);
                                StrInfoConsum = StrInfoConsum + ParamInfo.USER_NAME + "≡";
                                parmC[24] = new GPParameter("@DownDate", dtServer.ToString("yyyyMMddHHmmss"));
                                // The last field has no trailing separator, so StrInfoConsum
                                // splits into exactly 25 values.
                                StrInfoConsum = StrInfoConsum + dtServer.ToString("yyyyMMddHHmmss") + "";
                                Strupdate = "INSERT INTO TBCardBusiness ";
                                Strupdate += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                                Strupdate += "VALUES";
                                Strupdate += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                                SqlHelper.ExecuteNonQuery(transaction, Strupdate, parmC);
                                // When the stored balance paid the bill (Flag "3") and the member
                                // earns points, a second row is written with the next counter and
                                // Flag "9". All other values, including the amounts, are copied
                                // from the first row, and StrInfoConsum still describes only the
                                // first row.
                                if (parmC[4].getVal().ToString() == "3" && memberTable.Rows[0]["IsPoint"].ToString() != "0")
                                {
                                    MaxOrderID = ParamInfo.SHOP_ID+dtServer.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(MaxOrderID.Substring(MaxOrderID.Length - 4)) + 1)).ToString("0000");
                                    parmC[1] = new GPParameter("@OrderID", MaxOrderID);
                                    parmC[4] = new GPParameter("@Flag", "9");
                                    SqlHelper.ExecuteNonQuery(transaction, Strupdate, parmC);
                                }




                            }
                            // IC card details are stored only for mode 0 with a card number in
                            // field 6; field 8 is the amount taken from that card.
                            if (Convert.ToDecimal(payArray[20]) == 0)
                            {
                                if (payArray[6] != "")
                                {
                                    parm[28] = new GPParameter("@ReceivedIC", payArray[8]);
                                    parm[29] = new GPParameter("@ICCardNO", payArray[6]);
                                }
                                else
                                {
                                    parm[28] = new GPParameter("@ReceivedIC", "0");
                                    parm[29] = new GPParameter("@ICCardNO", "");
                                }
                            }
                            else
                            {
                                parm[28] = new GPParameter("@ReceivedIC", "0");
                                parm[29] = new GPParameter("@ICCardNO", "");
                            }
                            parm[30] = new GPParameter("@ReceivedCredit", "0");
                            parm[31] = new GPParameter("@CompanyID", "");
                            // IsSettle is "2" only for mode 0 with a table id; mode 0 without a
                            // table and all other modes give "1".
                            if (Convert.ToDecimal(payArray[20]) == 0)
                            {
                                if (payArray[0] == "")
                                {
                                    parm[32] = new GPParameter("@IsSettle", "1");
                                }
                                else
                                {
                                    parm[32] = new GPParameter("@IsSettle", "2");
                                }
                            }
                            else
                            {
                                parm[32] = new GPParameter("@IsSettle", "1");
                            }
                            // Mode 3 forces SettleType "3"; the other modes take field 15.
                            if (Convert.ToDecimal(payArray[20]) == 3)
                            {
                                parm[33] = new GPParameter("@SettleType", "3");
                            }
                            else
                            {
                                parm[33] = new GPParameter("@SettleType", payArray[15]);
                            }
                            // ReceivedCash is field 3 after rounding.
                            parm[34] = new GPParameter("@ReceivedCash", payArray[3]);
                            // For modes 0 and 3, field 15 values 4, 6 and 7 each choose a fixed
                            // payment label for Memos. The other modes store the address from
                            // field 19 followed by the phone from field 18 in brackets.
                            if (Convert.ToDecimal(payArray[20]) == 0 || Convert.ToDecimal(payArray[20]) == 3)
                            {
                                if (payArray[15] == "4")
                                {
                                    parm[37] = new GPParameter("@Memos", "现金支付");
                                }
                                else if (payArray[15] == "6")
                                {
                                    parm[37] = new GPParameter("@Memos", "微信支付");
                                }
                                else if (payArray[15] == "7")
                                {
                                    parm[37] = new GPParameter("@Memos", "支付宝支付");
                                }
                            }
                            else
                            {
                                parm[37] = new GPParameter("@Memos", payArray[19] + "(" + payArray[18] + ")");
                            }
                            parm[35] = new GPParameter("@SumCost", SumCost);
                            parm[36] = new GPParameter("@MPrice", "0");
                            parm[38] = new GPParameter("@EndTime", dtServer.ToString("yyyy-MM-dd HH:mm:ss"));
                            // The closing work day and shift copy the opening values, so a bill
                            // opens and closes in the same shift. The closing user is the
                            // logged-in USER_ID rather than field 14.
                            parm[39] = new GPParameter("@EndWorkTime", parm[6].getVal().ToString());
                            parm[40] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                            parm[41] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                            parm[42] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                            parm[43] = new GPParameter("@EndOrderID", parm[10].getVal().ToString());
                            parm[44] = new GPParameter("@Invoice", "0");
                            parm[45] = new GPParameter("@Deposit", "0");
                            parm[46] = new GPParameter("@FanDate", "1900-01-01");
                            // InputIDP repeats the new InputID.
                            parm[47] = new GPParameter("@InputIDP", OutInputID);
                            // GetInserTBCheckInQuery on BaseForm supplies the check-in insert that
                            // consumes the 48 parameters.
                            SqlHelper.ExecuteNonQuery(transaction, bf0.GetInserTBCheckInQuery(), parm);
                            // The item rows go through the same transaction with the new InputID,
                            // the priced items, the raw fields, the mode and the user id.
                            InsertNewMenu(transaction, OutInputID, 0, dtServer, mTable0, payArray, Convert.ToDecimal(payArray[20]), payArray[14]);

                            // The table named in field 0 is set to state 2, its Amount grows by
                            // field 1, and its check-in time is taken from the local clock.
                            strCom = "UPDATE TBTableList SET TableState=2,Amount=Amount+" + SqlNumber(payArray[1]) + ",CheckInTime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID='" + SqlText(payArray[0]) + "'";
                            SqlHelper.ExecuteNonQuery(transaction, strCom, parm);

                            // Mode 2 also records a delivery entry, linked to the InputID by a new
                            // GUID.
                            if (Convert.ToDecimal(payArray[20]) == 2)
                            {
                                string strguid = System.Guid.NewGuid().ToString();
                                // The memo joins the GUID and the InputID with "⊥", then adds
                                // fields separated by "≌": field 16, the amount due, fixed
                                // delivery and payment labels, an empty field, "1", field 16 again
                                // and a fixed phone label.
                                string waimaiMemo = strguid + "⊥" + OutInputID;
                                waimaiMemo += "≌" + payArray[16] + "≌" + payArray[2] + "≌立即送达" + "≌货到付款" + "≌" + "≌" +"1" +"≌"+payArray[16]+"≌"+"电话";
                                GPParameter[] parmC1 = new GPParameter[11];
                                parmC1[0] = new GPParameter("guid", strguid);
                                parmC1[1] = new GPParameter("InputID", OutInputID);
                                parmC1[2] = new GPParameter("Tel", "电话："+payArray[18]);
                                parmC1[3] = new GPParameter("Adds",payArray[19] );
                                // The entry is stored with States "8"; the rider fields and openID
                                // are left empty.
                                parmC1[4] = new GPParameter("States", "8");
                                parmC1[5] = new GPParameter("Memos", waimaiMemo);
                                parmC1[6] = new GPParameter("paotuiNM", "");
                                parmC1[7] = new GPParameter("paotuiTel", "");
                                parmC1[8] = new GPParameter("openID", "");
                                parmC1[9] = new GPParameter("inDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                parmC1[10] = new GPParameter("udate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string StrCommand = "insert into TBWaimaiList (guid,InputID,Tel,Adds,States,Memos,paotuiNM,paotuiTel,openID,inDate,udate)values(@guid,@InputID,@Tel,@Adds,@States,@Memos,@paotuiNM,@paotuiTel,@openID,@inDate,@udate)";
                                int b0 = SqlHelper.ExecuteNonQuery(transaction, StrCommand, parmC1);
                                // A phone number in field 18 keeps a running total per customer in
                                // TBTakeAway. A new phone is inserted with count 1 and field 1 as
                                // its price. A known phone has field 1 added to its price, its
                                // count raised by one and its address replaced. Example: price 100
                                // and count 3 plus an order of 40 become 140 and 4.
                                if (payArray[18] != "")
                                {
                                    strCom = "SELECT Price,Counts FROM TBTakeAway WHERE Tel='" + SqlText(payArray[18]) + "'";
                                    DataTable dt0 = SqlHelper.ExecuteTables(strCom);
                                    if (dt0.Rows.Count == 0)
                                    {
                                        // parm is replaced here because the check-in parameters
                                        // have already been used.
                                        parm = new GPParameter[4];
                                        parm[0] = new GPParameter("@Tel", payArray[18]);
                                        parm[1] = new GPParameter("@Adds", payArray[19]);
                                        parm[2] = new GPParameter("@Price", payArray[1]);
                                        parm[3] = new GPParameter("@Counts", "1");
                                        strCom = "INSERT INTO TBTakeAway (Tel,Adds,Price,Counts)VALUES(@Tel,@Adds,@Price,@Counts)";
                                        SqlHelper.ExecuteNonQuery(transaction, strCom, parm);
                                    }
                                    else
                                    {
                                        parm = new GPParameter[4];
                                        parm[0] = new GPParameter("@Tel", payArray[18]);
                                        parm[1] = new GPParameter("@Adds", payArray[19]);
                                        parm[2] = new GPParameter("@Price", Convert.ToDecimal(dt0.Rows[0]["Price"].ToString()) + Convert.ToDecimal(payArray[1]));
                                        parm[3] = new GPParameter("@Counts", Convert.ToInt32(dt0.Rows[0]["Counts"].ToString()) + (1));
                                        strCom = "UPDATE TBTakeAway SET Adds=@Adds,Price=@Price,Counts=@Counts WHERE Tel=@Tel";
                                        SqlHelper.ExecuteNonQuery(transaction, strCom, parm);
                                    }
                                }
                                
                            }

                            // Everything after the commit is follow-up work; failures there are
                            // caught below without a rollback.
                            transaction.Commit();
                            committed = true;

                            // The member's current phone, point and amount are read after the
                            // commit and wrapped around the card business record as
                            // VPN_ID≡MenberID≡Point≡Amount≌record≌phone for
                            // gf.addServerMemberConsum. StrInfoConsum is then reduced to
                            // phone≡Point≡Amount for the receipt.
                            if (memberTable.Rows.Count > 0 && payArray[9] == "1")
                            {
                                DataTable dt0 = SqlHelper.ExecuteTables("select Point,Amount,phone,cardid from TBMenberInfo where MenberID='" + memberTable.Rows[0]["MenberID"].ToString() + "'");
                                StrInfoConsum = ParamInfo.VPN_ID + "≡" + memberTable.Rows[0]["MenberID"].ToString() + "≡" + dt0.Rows[0]["Point"].ToString() + "≡" + dt0.Rows[0]["Amount"].ToString() + "≌"+StrInfoConsum+"≌"+dt0.Rows[0]["phone"].ToString();
                                gf.addServerMemberConsum(StrInfoConsum);
                                StrInfoConsum = dt0.Rows[0]["phone"].ToString() + "≡" + dt0.Rows[0]["Point"].ToString() + "≡" + dt0.Rows[0]["Amount"].ToString();
                            }

                            // IsMsg is set only for members paying from their balance or points.
                            bool IsMsg = false;
                            if (payArray[9] == "1" && (payArray[12] == "1" || payArray[12] == "2"))
                            {
                                IsMsg = true;
                            }
                            // Printing runs only when PRINTPAGE0 is not "0" and at least one item
                            // was priced.
                            if (ParamInfo.PRINTPAGE0 != "0" && mTable0.Rows.Count > 0)
                            {
                                // The rounded cash is routed by field 15: 4 fills the first
                                // amount, 7 the second and 6 the third, and the rest stay "0". The
                                // third is passed before the second in the print call.
                                string ArrpayMent1 = "0";
                                string ArrpayMent2 = "0";
                                string ArrpayMent3 = "0";
                                if (payArray[15] == "4")
                                {
                                    ArrpayMent1 = payArray[3];
                                }
                                else if (payArray[15] == "6")
                                {
                                    ArrpayMent3 = payArray[3];
                                }
                                else if (payArray[15] == "7")
                                {
                                    ArrpayMent2 = payArray[3];
                                }
                                // The printed discount is the zero-priced items plus the rounding
                                // difference plus field 5 plus the unrounded gap. Example: 36 +
                                // (-0.4) + 2 + 7.4 = 45.
                                bf0.PrintCheckOutTagAPP(mTable0, OutInputID, "", payArray[1], Convert.ToDecimal(ConsumFlag3) + wleft + Convert.ToDecimal(payArray[5]) + zsk, ArrpayMent1, IsMsg, payArray[13], StrInfoConsum, ArrpayMent3, ArrpayMent2, payArray[8], payArray[6], Convert.ToDecimal(payArray[16]), payArray[17], payArray[18], payArray[19], Convert.ToDecimal(payArray[20]));
                            }
                            // A non-empty field 7 is sent, joined to VPN_ID by "≌", to the coupon
                            // endpoint built from HTTPS and the MSW_IP app setting.
                            if (payArray[7] != "")
                            {
                                NameValueCollection parmYun = new NameValueCollection();
                                parmYun.Add("var_data", ParamInfo.VPN_ID + "≌" + payArray[7]);
                                string URLString = bf0.LoadingYun(parmYun, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetDianziCoupon/0");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only failures before the commit are rolled back and passed on; after
                            // the commit the exception is dropped.
                            if (!committed)
                            {
                                transaction.Rollback();
                                throw ex;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure that reaches here is shown in a modal message box and also returned
                // with a failure prefix, so the call does not return until the box is dismissed.
                MessageBox.Show(ex.Message);
                return "结账失败，" + ex.Message;
            }
            // Success is "1" followed by the twelve-character InputID.
            return "1" + OutInputID;
        }

        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling each quote, so it's becomes
        /// it''s; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the invariant culture and prints the decimal back, so only a number is
        /// spliced into SQL: "2.50" stays "2.50", while "abc" or null throws and ends the checkout
        /// with the failure message.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return decimal.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
