/*
 * Settles one bill, or every bill in a table group, and returns "1" plus the bill id on success or
 * an error message on failure. The consumption lines are copied to the end list, and the check-in
 * record gets its totals and payment split. Member points and card balance are adjusted and
 * logged, the waiters' service bonuses are recorded, and each table is freed. All of these writes
 * share one transaction, except an earlier delete of old end-list rows. Only after the commit does
 * the method sync the member to the server, send an SMS, rewrite the M1 card, register an
 * electronic coupon and print. Helpers outside this file supply the SQL texts, the
 * temporary-settlement path and the printing.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using System.Net.Sockets;
using System.Linq;
using Newtonsoft.Json;
using System.Collections.Specialized;
using System.Net.NetworkInformation;

namespace TortaVo.Common.Function
{
    public partial class SocketManager : BaseForm
    {
        #region 结账
        /// <summary>
        /// 单机输出结账单方法.
        /// </summary>
        private string GetCheckOut(string tid, string tableName, string InputID_O, DataTable tbConsum, string ConsumPrice, string BaseConsume,
                                    string XJPrice, string txtPriceY, string txtCoupon, string WXZF, string txtSale, string fwf,
                                    string type, string moling, string groupInput, string MenberID, string CardID,
                                    bool rdoCC, bool rdoJF, string dzkq, string cardPrice,
                                    string isPoint, bool zanshi, string txtGuestCount, string cmbZhifu, string cmbDisCount)
        {
            // A non-zero cardPrice means part of the bill is paid from a member balance or points.
            // With chain membership on and the server check not "1", the method stops here and
            // returns the warning text instead of "1"+id. This conversion runs before the try
            // block, so a non-numeric cardPrice throws out to the caller rather than coming back
            // as a message.
            if (Convert.ToDecimal(cardPrice) != 0)
            {
                if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
                {
                    return "因服务器无法连接，不能使用会员卡功能！";
                }
            }

            // An isPoint that is empty or "0" means this bill earns no points. Any other value
            // only shows a warning when the server check fails, and settlement goes on, so points
            // are still written locally.
            if (isPoint.Trim() == "" || isPoint.Trim() == "0")
            {

            }
            else
            {
                if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                }
            }

            // Scratch holders that are reused. sqlInsert and parCard are rebuilt for each bonus,
            // member update and card record written below.
            string sqlInsert = "";
            GPParameter[] par;
            GPParameter[] parCard;

            // One entry per bill to settle, as the text
            // "InputID,TableID,UserID,Service,TableName". UserID is "0" when the table has no
            // waiter. The loop reads the first four fields by splitting on commas.
            ArrayList arr = new ArrayList();

            // InputID and tableid are reassigned for each entry in arr. After the loop InputID
            // holds the last entry's bill id, and the final TBCheckIn update uses that value.
            string InputID = "";
            string tableid = "";
            // orderID is shared by the points record and the card record. When both are written in
            // one call, the second takes the next sequence number after the first, without a new
            // query.
            string orderID = "";

            // Set to the member id whenever points or the balance change. After the commit, a
            // non-empty value triggers the server sync, and it is then overwritten with
            // phone≡point≡amount for the printout.
            string MenberIDPoint = "";
            // iPtTemp accumulates the points earned, and fullData is the ≡-separated copy of a
            // card business record that is sent to the server after the commit.
            decimal iPtTemp = 0;
            string fullData = "";

            // iSDTemp keeps the earned points for the @MinusPoint column of both card business
            // records. It stays 0 when no points were earned.
            decimal iSDTemp = 0;
            string MenberTypeName1 = "";
            // MenberTypeName1 holds class ids, each followed by "|", that limit which items earn
            // points. If the lookup fails or returns nothing, the exception is swallowed and the
            // value stays empty, so the points base falls back to the full amount.
            if (MenberID != "")
            {
                try
                {
                    MenberTypeName1 = SqlHelper.ExecuteScalar("select MenberTypeName1 from TBMenberType where MenberTypeID in (select MenberTypeID from TBMenberInfo where MenberID='" + QuoteSqlValue(MenberID) + "')").ToString();
                }
                catch (Exception er)
                {
                }
            }

            try
            {
                // Holds the main bill's parameters for printing. It is replaced by the main bill's
                // array in the loop; if no bill in arr matches groupInput, the print gets this
                // unfilled array.
                GPParameter[] pars = new GPParameter[33];
                // The server clock t gives every timestamp written here, the business day, the
                // shift lookup and the month part of the order numbers, so one call uses one
                // consistent time.
                DateTime t = gf.GetServerTime();

                string str0 = "";
                string str1 = "";
                // An empty groupInput means a single-table settlement. The one arr entry uses fwf
                // as its service charge, and groupInput is set to InputID_O so that the loop
                // treats this bill as the main one.
                if (groupInput.Trim() == "")
                {
                    strCom = "SELECT UserID FROM TBTableList WHERE TableID='" + QuoteSqlValue(tid) + "'";
                    object obj0 = SqlHelper.ExecuteScalar(strCom);
                    // A table with no waiter, whether DBNull or no row, gets "0" as UserID, and
                    // the loop then skips the waiter bonus for it.
                    if (obj0 is DBNull || obj0 == null)
                    {
                        arr.Add(InputID_O.Trim() + "," + tid + ",0," + fwf + "," + tableName);
                    }
                    else
                    {
                        arr.Add(InputID_O.Trim() + "," + tid + "," + obj0.ToString() + "," + fwf + "," + tableName);
                    }

                    // strCom selects this bill's consumption lines. str0 removes them from the
                    // live list after they are copied, and str1 clears any end-list rows left from
                    // an earlier settlement of the same bill.
                    strCom = "SELECT * FROM TBConsumList WHERE InputID='" + QuoteSqlValue(InputID_O.Trim()) + "'";

                    str0 = "DELETE FROM TBConsumList WHERE InputID='" + QuoteSqlValue(InputID_O.Trim()) + "'";
                    str1 = "DELETE FROM TBEndConsumList WHERE InputID='" + QuoteSqlValue(InputID_O.Trim()) + "'";
                    groupInput = InputID_O.Trim();
                }
                else
                {
                    // Group mode: one row per check-in that shares the group id, with the table's
                    // name, base consume, service rate, waiter and current amount taken by
                    // subqueries on the table and its type.
                    strCom = "SELECT InputID,TableID,(SELECT TableName0 FROM TBTableList WHERE TableID=TBCheckIn.TableID) TableName, (SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount FROM TBCheckIn WHERE GroupID='" + QuoteSqlValue(groupInput.Trim()) + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);

                    strCom = "SELECT * FROM TBConsumList WHERE ";

                    str0 = "DELETE FROM TBConsumList WHERE ";
                    str1 = "DELETE FROM TBEndConsumList WHERE ";
                    string basetemp = "0";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        // The service charge is the larger of the table amount and its base
                        // consume, times the rate, formatted to one decimal. For example, Amount
                        // 120, BaseConsume 100 and Service 0.1 give 12.0, while Amount 80 would
                        // give 100 × 0.1 = 10.0.
                        if (Convert.ToDecimal(dt.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(dt.Rows[i]["BaseConsume"].ToString()))
                        {
                            basetemp = Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Service"].ToString())).ToString("0.0");

                        }
                        else
                        {
                            basetemp = Convert.ToDecimal(Convert.ToDecimal(dt.Rows[i]["BaseConsume"].ToString()) * Convert.ToDecimal(dt.Rows[i]["Service"].ToString())).ToString("0.0");
                        }

                        if (dt.Rows[i]["UserID"].ToString().Trim() == "")
                        {
                            arr.Add(dt.Rows[i]["InputID"].ToString() + "," + dt.Rows[i]["TableID"].ToString() + ",0," + basetemp + "," + dt.Rows[i]["TableName"].ToString());
                        }
                        else
                        {
                            arr.Add(dt.Rows[i]["InputID"].ToString() + "," + dt.Rows[i]["TableID"].ToString() + "," + dt.Rows[i]["UserID"].ToString() + "," + basetemp + "," + dt.Rows[i]["TableName"].ToString());
                        }

                        // Each bill adds one " InputID='x' OR " term to the select and to both
                        // deletes, so all bills in the group are read and cleared together.
                        strCom += " InputID='" + QuoteSqlValue(dt.Rows[i]["InputID"].ToString()) + "' OR ";
                        str0 += " InputID='" + QuoteSqlValue(dt.Rows[i]["InputID"].ToString()) + "' OR ";
                        str1 += " InputID='" + QuoteSqlValue(dt.Rows[i]["InputID"].ToString()) + "' OR ";
                    }
                    // Removing the last three characters drops the trailing "OR ". A group with no
                    // check-in rows has no terms, so the cut reaches into WHERE; that query fails
                    // and the outer catch returns its message.
                    strCom = strCom.Substring(0, strCom.Length - 3);
                    str0 = str0.Substring(0, str0.Length - 3);
                    str1 = str1.Substring(0, str1.Length - 3);
                }

                // tb holds every consumption line of all the bills. It feeds the end-list copy,
                // the cost total, the BuyFlag "3" total and the points base.
                DataTable tb = SqlHelper.ExecuteTables(strCom);

                // Runs before the transaction opens and without it, so it is not part of the
                // rollback below. Clearing first keeps the copy that follows from adding a second
                // set of end-list rows for the same bill.
                SqlHelper.ExecuteNonQuery(str1);
                // Marks the point after which the inner catch must neither roll back nor rethrow,
                // because the data is already committed.
                bool committed = false;
                using (GPConnection cn = new GPConnection())
                {
                    using (GPTransaction ts = new GPTransaction(cn))
                    {
                        try
                        {
                            // A temporary settlement (zanshi) leaves the items in TBConsumList and
                            // skips the copy and the delete. The bill rows are then handed to
                            // ZanshiJiezhang further down.
                            if (!zanshi)
                            {
                                for (int i = 0; i < tb.Rows.Count; i++)
                                {
                                    GPParameter[] par1 = new GPParameter[23];
                                    par1[0] = new GPParameter("@InputID", tb.Rows[i]["InputID"].ToString());
                                    par1[1] = new GPParameter("@OrderNo", tb.Rows[i]["OrderNo"].ToString());
                                    par1[2] = new GPParameter("@MenuID", tb.Rows[i]["MenuID"].ToString());
                                    par1[3] = new GPParameter("@SPrice", tb.Rows[i]["SPrice"].ToString());
                                    // @ZPrice is filled from the SPrice column, the same value as
                                    // @SPrice.
                                    par1[4] = new GPParameter("@ZPrice", tb.Rows[i]["SPrice"].ToString());
                                    par1[5] = new GPParameter("@CPrice", tb.Rows[i]["CPrice"].ToString());
                                    par1[6] = new GPParameter("@MPrice", tb.Rows[i]["MPrice"].ToString());
                                    par1[7] = new GPParameter("@Rate", tb.Rows[i]["Rate"].ToString());
                                    // BuyTime is parsed and rewritten as "yyyy-MM-dd HH:mm:ss". A
                                    // value that cannot be parsed as a date throws, which rolls
                                    // back the whole transaction.
                                    par1[8] = new GPParameter("@BuyTime", Convert.ToDateTime(tb.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                                    par1[9] = new GPParameter("@BuyFlag", tb.Rows[i]["BuyFlag"].ToString());
                                    par1[10] = new GPParameter("@TargetID", tb.Rows[i]["TargetID"].ToString());
                                    par1[11] = new GPParameter("@BuyType", tb.Rows[i]["BuyType"].ToString());
                                    par1[12] = new GPParameter("@Counts", tb.Rows[i]["Counts"].ToString());
                                    par1[13] = new GPParameter("@CountFlag", tb.Rows[i]["CountFlag"].ToString());
                                    par1[14] = new GPParameter("@InUser", tb.Rows[i]["InUser"].ToString());
                                    par1[15] = new GPParameter("@TerminalID", tb.Rows[i]["TerminalID"].ToString());
                                    par1[16] = new GPParameter("@Memos", tb.Rows[i]["Memos"].ToString());
                                    par1[17] = new GPParameter("@PlaceID", tb.Rows[i]["PlaceID"].ToString());
                                    par1[18] = new GPParameter("@MenuType", tb.Rows[i]["MenuType"].ToString());
                                    par1[19] = new GPParameter("@UnitID", tb.Rows[i]["UnitID"].ToString());
                                    par1[20] = new GPParameter("@ClassID", tb.Rows[i]["ClassID"].ToString());
                                    par1[21] = new GPParameter("@SettleType", type);
                                    par1[22] = new GPParameter("@MenuName", tb.Rows[i]["MenuName"].ToString());
                                    SqlHelper.ExecuteNonQuery(ts, GetInsertTBEndConsumList(), par1);
                                }
                                // Deleting only after every line has been copied inside the same
                                // transaction moves the items; a failure part way through leaves
                                // both tables as they were.
                                SqlHelper.ExecuteNonQuery(ts, str0);
                            }

                            for (int i = 0; i < arr.Count; i++)
                            {
                                // Every bill gets a new 33-slot parameter array. The main bill
                                // receives the real amounts, and the other bills in a group
                                // receive zeros and a memo that points to the main bill.
                                InputID = arr[i].ToString().Split(',')[0];
                                tableid = arr[i].ToString().Split(',')[1];
                                par = new GPParameter[33];
                                par[0] = new GPParameter("InputID", InputID);
                                // This holds for the bill whose InputID equals groupInput. In
                                // single mode that is always InputID_O, because groupInput was set
                                // to it above.
                                if (InputID == groupInput)
                                {
                                    // fw2 adds CPrice × Counts over all lines and is stored as
                                    // @SumCost. fw adds SPrice × Counts for lines with BuyFlag "3"
                                    // only and is stored as @SuiyiDisCount. For example, lines
                                    // with CPrice 5 × 2 and 8 × 1 give fw2 = 18.
                                    decimal fw = 0, fw2 = 0;
                                    for (int j = 0; j < tb.Rows.Count; j++)
                                    {
                                        fw2 = fw2 + (Convert.ToDecimal(tb.Rows[j]["CPrice"]) * Convert.ToDecimal(tb.Rows[j]["Counts"]));
                                        if (tb.Rows[j]["BuyFlag"].ToString() == "3")
                                        {
                                            fw = fw + (Convert.ToDecimal(tb.Rows[j]["SPrice"]) * Convert.ToDecimal(tb.Rows[j]["Counts"]));
                                        }
                                    }
                                    par[1] = new GPParameter("@ConsumPrice", ConsumPrice);
                                    par[2] = new GPParameter("@BaseConsume", BaseConsume);

                                    // Field 3 of the arr entry is the service charge. A positive
                                    // charge on a table with a real waiter (not "0") is written to
                                    // TBWaiterBonus for that waiter and bill.
                                    par[3] = new GPParameter("@Service", arr[i].ToString().Split(',')[3]);
                                    if (Convert.ToDecimal(arr[i].ToString().Split(',')[3]) > 0)
                                    {
                                        if (arr[i].ToString().Split(',')[2].Trim() != "0")
                                        {
                                            parCard = new GPParameter[3];
                                            parCard[0] = new GPParameter("@UserID", arr[i].ToString().Split(',')[2].Trim());
                                            parCard[1] = new GPParameter("@InputID", arr[i].ToString().Split(',')[0]);
                                            parCard[2] = new GPParameter("@Service", arr[i].ToString().Split(',')[3]);
                                            sqlInsert = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                            SqlHelper.ExecuteNonQuery(ts, sqlInsert, parCard);
                                        }
                                    }

                                    // @SumShould is the larger of the amount and the base consume,
                                    // plus fwf. For example, txtPriceY 80, BaseConsume 100 and fwf
                                    // 10 give 110; txtPriceY 150 would give 160.
                                    if (Convert.ToDecimal(txtPriceY) > Convert.ToDecimal(Convert.ToDecimal(BaseConsume)))
                                    {
                                        par[4] = new GPParameter("@SumShould", Convert.ToDecimal(txtPriceY) + Convert.ToDecimal(fwf));
                                    }
                                    else
                                    {
                                        par[4] = new GPParameter("@SumShould", Convert.ToDecimal(BaseConsume) + Convert.ToDecimal(fwf));
                                    }
                                    // Defaults for settlement types 2 and 3, which carry no
                                    // discount, points or member data. The block below overwrites
                                    // them for every other type.
                                    par[5] = new GPParameter("@CardDisCount", "0");
                                    par[6] = new GPParameter("@DisCountType", "");
                                    par[7] = new GPParameter("@DisCountCard", "");
                                    par[8] = new GPParameter("@PointCard", "");
                                    par[9] = new GPParameter("@PointNum", "0");
                                    par[13] = new GPParameter("@MenberID", "");

                                    // The single & still evaluates both comparisons and gives the
                                    // same result as &&. Every type other than "2" and "3" goes
                                    // through discount, points and card handling.
                                    if ((type != "2") & type != "3")
                                    {
                                        par[5] = new GPParameter("@CardDisCount", txtSale);
                                        // A positive discount records its type, with "0" stored as
                                        // empty. Points are computed only in the else branch, so a
                                        // discounted bill earns no points.
                                        if (Convert.ToDecimal(txtSale) > 0)
                                        {
                                            if (cmbDisCount == "0")
                                            {
                                                par[6] = new GPParameter("@DisCountType", "");
                                            }
                                            else
                                            {
                                                par[6] = new GPParameter("@DisCountType", cmbDisCount);
                                            }


                                            par[7] = new GPParameter("@DisCountCard", "");
                                        }
                                        else
                                        {
                                            par[6] = new GPParameter("@DisCountType", "");
                                            par[7] = new GPParameter("@DisCountCard", "");

                                            // 计算积分
                                            if (isPoint.Trim() == "" || isPoint.Trim() == "0")
                                            {
                                                par[8] = new GPParameter("@PointCard", "");
                                                par[9] = new GPParameter("@PointNum", "0");
                                            }
                                            else
                                            {
                                                par[13] = new GPParameter("@MenberID", MenberID);
                                                // Without a class list, the whole txtPriceY counts
                                                // toward points. With one, only lines whose ClassID
                                                // followed by "|" appears in the list add SPrice ×
                                                // Counts.
                                                if (MenberTypeName1 == "")
                                                {
                                                    iPtTemp = Convert.ToDecimal(txtPriceY);
                                                }
                                                else
                                                {
                                                    for (int j = 0; j < tb.Rows.Count; j++)
                                                    {
                                                        if (MenberTypeName1.IndexOf(tb.Rows[j]["ClassID"].ToString() + "|") > -1)
                                                        {
                                                            iPtTemp = iPtTemp + (Convert.ToDecimal(tb.Rows[j]["SPrice"]) * Convert.ToDecimal(tb.Rows[j]["Counts"]));
                                                        }
                                                    }
                                                }

                                                // Coupon and rounding are subtracted before
                                                // multiplying by the rate, and a negative result
                                                // becomes 0. For example, a base of 200 with coupon
                                                // 20, moling 0.5 and rate 1 gives 179.5 points.
                                                iPtTemp = (iPtTemp - Convert.ToDecimal(txtCoupon) - Convert.ToDecimal(moling)) * Convert.ToDecimal(isPoint);
                                                if (iPtTemp < 0)
                                                {
                                                    iPtTemp = 0;
                                                }
                                                parCard = new GPParameter[2];
                                                parCard[0] = new GPParameter("@Point", iPtTemp);
                                                parCard[1] = new GPParameter("@MenberID", MenberID);
                                                // Adds the points inside the transaction and sets
                                                // States to 'U', so a later failure removes them
                                                // together with the rest of the settlement.
                                                sqlInsert = "UPDATE TBMenberInfo SET Point=Point+@Point,States='U' WHERE MenberID=@MenberID";
                                                SqlHelper.ExecuteNonQuery(ts, sqlInsert, parCard);
                                                MenberIDPoint = MenberID;


                                                par[8] = new GPParameter("@PointCard", MenberID);
                                                par[9] = new GPParameter("@PointNum", iPtTemp);
                                                iSDTemp = iPtTemp;
                                            }

                                        }

                                        // Set just above only when points were awarded. In that
                                        // case a Flag "9" card business record logs the earned
                                        // points.
                                        if (MenberIDPoint != "")
                                        {
                                            parCard = new GPParameter[25];
                                            // Order numbers are SHOP_ID + yyyyMM + a four-digit
                                            // sequence. The query finds this member's highest
                                            // number for the shop and month; MAX over no rows
                                            // gives an empty string, which starts the sequence at
                                            // "0001".
                                            strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + QuoteSqlValue(MenberIDPoint) + "' AND UPPER(SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + "))='" + ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1) + ",6)='" + t.ToString("yyyyMM") + "'";
                                            orderID = SqlHelper.ExecuteScalar(strCom).ToString();
                                            if (orderID.Trim() == "")
                                            {
                                                orderID = ParamInfo.SHOP_ID + t.ToString("yyyyMM") + "0001";
                                            }
                                            else
                                            {
                                                // The sequence is the last four characters of the
                                                // previous number plus one, padded back to four
                                                // digits, so a last number ending "0041" yields one
                                                // ending "0042".
                                                orderID = ParamInfo.SHOP_ID + t.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(orderID.Substring(orderID.Length - 4)) + 1)).ToString("0000");
                                            }
                                            // Upper-casing keeps the stored number in line with
                                            // the UPPER comparison in the lookup query.
                                            orderID = orderID.ToUpper();
                                            parCard[0] = new GPParameter("@MenberID", MenberIDPoint);
                                            // fullData is built field by field in the same order
                                            // as the insert columns, separated by "≡", with no
                                            // separator after the last field.
                                            fullData = MenberIDPoint + "≡";

                                            parCard[1] = new GPParameter("@OrderID", orderID);
                                            fullData = fullData + orderID + "≡";

                                            // In this points record, @CardID gets the member id,
                                            // not the CardID argument.
                                            parCard[2] = new GPParameter("@CardID", MenberID);
                                            fullData = fullData + MenberID + "≡";

                                            parCard[3] = new GPParameter("@ShopName", ParamInfo.SHOP_NM);
                                            fullData = fullData + ParamInfo.SHOP_NM + "≡";

                                            parCard[4] = new GPParameter("@Flag", "9");
                                            fullData += "9≡";

                                            parCard[5] = new GPParameter("@AmountInOut", "0");
                                            fullData += "0≡";

                                            parCard[6] = new GPParameter("@AmountService", "0");
                                            fullData += "0≡";

                                            parCard[7] = new GPParameter("@InputID", InputID_O);
                                            fullData = fullData + InputID_O.Trim() + "≡";

                                            // @AmountConsum takes the value already placed in
                                            // @SumShould, so the record shows the bill's payable
                                            // total.
                                            parCard[8] = new GPParameter("@AmountConsum", par[4].getVal());
                                            fullData = fullData + par[4].getVal() + "≡";

                                            parCard[9] = new GPParameter("@AmountMoney", "0");
                                            fullData += "0≡";

                                            parCard[10] = new GPParameter("@AmountPoint", "0");
                                            fullData += "0≡";

                                            parCard[11] = new GPParameter("@GoodsID", "");
                                            fullData += "≡";

                                            parCard[12] = new GPParameter("@GoodsNum", "0");
                                            fullData += "0≡";

                                            parCard[13] = new GPParameter("@MinusPoint", iSDTemp);
                                            fullData = fullData + iSDTemp.ToString() + "≡";

                                            parCard[14] = new GPParameter("@MenberIDMobile", "");
                                            fullData += "≡";

                                            parCard[15] = new GPParameter("@CardIDMobile", "");
                                            fullData += "≡";

                                            parCard[16] = new GPParameter("@AmountMobile", "0");
                                            fullData += "0≡";

                                            // Read through the transaction, so the balances
                                            // include the point change made above.
                                            sqlInsert = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + QuoteSqlValue(MenberIDPoint) + "'";
                                            DataTable dtBalance = SqlHelper.ExecuteTables(ts, sqlInsert);
                                            // A member id with no TBMenberInfo row logs zero
                                            // balances instead of failing.
                                            if (dtBalance.Rows.Count == 0)
                                            {
                                                parCard[17] = new GPParameter("@AmountBalance", "0");
                                                fullData += "0≡";

                                                parCard[18] = new GPParameter("@PointBalance", "0");
                                                fullData += "0≡";
                                            }
                                            else
                                            {
                                                parCard[17] = new GPParameter("@AmountBalance", dtBalance.Rows[0]["Amount"].ToString());
                                                fullData = fullData + dtBalance.Rows[0]["Amount"].ToString() + "≡";

                                                parCard[18] = new GPParameter("@PointBalance", dtBalance.Rows[0]["Point"].ToString());
                                                fullData = fullData + dtBalance.Rows[0]["Point"].ToString() + "≡";
                                            }

                                            parCard[19] = new GPParameter("@NewCardID", "");
                                            fullData += "≡";

                                            parCard[20] = new GPParameter("@InDate", t.ToString("yyyy-MM-dd HH:mm:ss"));
                                            fullData = fullData + t.ToString("yyyy-MM-dd HH:mm:ss") + "≡";

                                            parCard[21] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                            fullData = fullData + ParamInfo.USER_ID + "≡";

                                            parCard[22] = new GPParameter("@UserName0", ParamInfo.USER_NAME);
                                            fullData = fullData + ParamInfo.USER_NAME + "≡";

                                            parCard[23] = new GPParameter("@UserName1", ParamInfo.USER_NAME);
                                            fullData = fullData + ParamInfo.USER_NAME + "≡";

                                            // DownDate is the same time in compact yyyyMMddHHmmss
                                            // form. It is the last field, so no "≡" follows it.
                                            parCard[24] = new GPParameter("@DownDate", t.ToString("yyyyMMddHHmmss"));
                                            fullData += t.ToString("yyyyMMddHHmmss");

                                            sqlInsert = "INSERT INTO TBCardBusiness ";
                                            sqlInsert += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                                            sqlInsert += "VALUES";
                                            sqlInsert += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                                            SqlHelper.ExecuteNonQuery(ts, sqlInsert, parCard);
                                        }
                                    }

                                    // Defaults for the payment columns, kept as they are for
                                    // settlement types 2 and 3.
                                    par[10] = new GPParameter("@SuiyiDisCount", "0");
                                    par[11] = new GPParameter("@DJDisCount", "0");
                                    par[12] = new GPParameter("@ReceivedCard", "0");
                                    par[14] = new GPParameter("@CardID", "");
                                    par[15] = new GPParameter("@ReceivedTicket", "0");
                                    if ((type != "2") & type != "3")
                                    {
                                        // @SuiyiDisCount takes the BuyFlag "3" total, and
                                        // @DJDisCount takes the rounding amount moling.
                                        par[10] = new GPParameter("@SuiyiDisCount", fw);
                                        par[11] = new GPParameter("@DJDisCount", moling);
                                        // rdoCC puts cardPrice under the balance column
                                        // @ReceivedCard, and rdoJF puts it under the points column
                                        // @ReceivedTicket.
                                        if (rdoCC)
                                        {
                                            par[12] = new GPParameter("@ReceivedCard", cardPrice);
                                        }
                                        else if (rdoJF)
                                        {
                                            par[15] = new GPParameter("@ReceivedTicket", cardPrice);
                                        }
                                        // When a card amount is used, the member and card ids are
                                        // recorded on the bill, and the amount is taken from the
                                        // balance when rdoCC is set; in every other case it is
                                        // taken from the points.
                                        if (Convert.ToDecimal(cardPrice) != 0)
                                        {
                                            par[13] = new GPParameter("@MenberID", MenberID);
                                            par[14] = new GPParameter("@CardID", CardID);
                                            if (rdoCC)
                                            {
                                                parCard = new GPParameter[2];
                                                parCard[0] = new GPParameter("@MenberID", MenberID);
                                                parCard[1] = new GPParameter("@Amount", cardPrice);
                                                sqlInsert = "UPDATE TBMenberInfo SET Amount=Amount-@Amount,States='U' WHERE MenberID=@MenberID";
                                                SqlHelper.ExecuteNonQuery(ts, sqlInsert, parCard);

                                                MenberIDPoint = MenberID;
                                            }
                                            else
                                            {
                                                parCard = new GPParameter[2];
                                                parCard[0] = new GPParameter("@MenberID", MenberID);
                                                parCard[1] = new GPParameter("@Point", cardPrice);
                                                sqlInsert = "UPDATE TBMenberInfo SET Point=Point-@Point,States='U' WHERE MenberID=@MenberID";
                                                SqlHelper.ExecuteNonQuery(ts, sqlInsert, parCard);

                                                MenberIDPoint = MenberID;
                                            }

                                            // A second card business record logs the payment: Flag
                                            // "3" for a balance payment and "5" for a points
                                            // payment.
                                            parCard = new GPParameter[25];

                                            // orderID is still empty only if no points record was
                                            // written in this call. Otherwise the value already
                                            // generated is incremented, so the two records get
                                            // consecutive numbers, such as ...0005 and then
                                            // ...0006.
                                            if (orderID == "")
                                            {
                                                strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + QuoteSqlValue(MenberID) + "' AND UPPER(SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + "))='" + ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1) + ",6)='" + t.ToString("yyyyMM") + "'";
                                                orderID = SqlHelper.ExecuteScalar(strCom).ToString();
                                            }

                                            if (orderID.Trim() == "")
                                            {
                                                orderID = ParamInfo.SHOP_ID + t.ToString("yyyyMM") + "0001";
                                            }
                                            else
                                            {
                                                orderID = ParamInfo.SHOP_ID + t.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(orderID.Substring(orderID.Length - 4)) + 1)).ToString("0000");
                                            }
                                            orderID = orderID.ToUpper();
                                            parCard[0] = new GPParameter("@MenberID", MenberID);
                                            // fullData starts over here. When both records are
                                            // written, only this payment record is sent to the
                                            // server after the commit.
                                            fullData = MenberID + "≡";

                                            parCard[1] = new GPParameter("@OrderID", orderID);
                                            fullData = fullData + orderID + "≡";

                                            parCard[2] = new GPParameter("@CardID", CardID);
                                            fullData = fullData + CardID + "≡";

                                            parCard[3] = new GPParameter("@ShopName", ParamInfo.SHOP_NM);
                                            fullData = fullData + ParamInfo.SHOP_NM + "≡";

                                            if (rdoCC)
                                            {
                                                parCard[4] = new GPParameter("@Flag", "3");
                                                fullData += "3≡";
                                            }
                                            else
                                            {
                                                parCard[4] = new GPParameter("@Flag", "5");
                                                fullData += "5≡";
                                            }

                                            parCard[5] = new GPParameter("@AmountInOut", "0");
                                            fullData += "0≡";

                                            parCard[6] = new GPParameter("@AmountService", "0");
                                            fullData += "0≡";

                                            parCard[7] = new GPParameter("@InputID", InputID_O);
                                            fullData = fullData + InputID_O.Trim() + "≡";

                                            parCard[8] = new GPParameter("@AmountConsum", par[4].getVal());
                                            fullData = fullData + par[4].getVal() + "≡";

                                            // The amount paid goes to @AmountMoney for a balance
                                            // payment or to @AmountPoint otherwise, and the other
                                            // column is set to 0.
                                            if (rdoCC)
                                            {
                                                parCard[9] = new GPParameter("@AmountMoney", cardPrice);
                                                fullData = fullData + cardPrice + "≡";

                                                parCard[10] = new GPParameter("@AmountPoint", "0");
                                                fullData += "0≡";
                                            }
                                            else
                                            {
                                                parCard[9] = new GPParameter("@AmountMoney", "0");
                                                fullData += "0≡";

                                                parCard[10] = new GPParameter("@AmountPoint", cardPrice);
                                                fullData = fullData + cardPrice + "≡";
                                            }

                                            parCard[11] = new GPParameter("@GoodsID", "");
                                            fullData += "≡";

                                            parCard[12] = new GPParameter("@GoodsNum", "0");
                                            fullData += "0≡";

                                            // @MinusPoint repeats the points earned earlier in
                                            // this call (iSDTemp), or 0 if none were earned; it
                                            // does not hold the amount deducted here.
                                            parCard[13] = new GPParameter("@MinusPoint", iSDTemp);
                                            fullData = fullData + iSDTemp.ToString() + "≡";

                                            parCard[14] = new GPParameter("@MenberIDMobile", "");
                                            fullData += "≡";

                                            parCard[15] = new GPParameter("@CardIDMobile", "");
                                            fullData += "≡";

                                            parCard[16] = new GPParameter("@AmountMobile", "0");
                                            fullData += "0≡";

                                            // Read after the deduction inside the transaction, so
                                            // the logged balances are the values after payment.
                                            sqlInsert = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + QuoteSqlValue(MenberID) + "'";
                                            DataTable dtBalance = SqlHelper.ExecuteTables(ts, sqlInsert);
                                            if (dtBalance.Rows.Count == 0)
                                            {
                                                parCard[17] = new GPParameter("@AmountBalance", "0");
                                                fullData += "0≡";

                                                parCard[18] = new GPParameter("@PointBalance", "0");
                                                fullData += "0≡";
                                            }
                                            else
                                            {
                                                parCard[17] = new GPParameter("@AmountBalance", dtBalance.Rows[0]["Amount"].ToString());
                                                fullData = fullData + dtBalance.Rows[0]["Amount"].ToString() + "≡";

                                                parCard[18] = new GPParameter("@PointBalance", dtBalance.Rows[0]["Point"].ToString());
                                                fullData = fullData + dtBalance.Rows[0]["Point"].ToString() + "≡";
                                            }

                                            parCard[19] = new GPParameter("@NewCardID", "");
                                            fullData += "≡";

                                            parCard[20] = new GPParameter("@InDate", t.ToString("yyyy-MM-dd HH:mm:ss"));
                                            fullData = fullData + t.ToString("yyyy-MM-dd HH:mm:ss") + "≡";

                                            parCard[21] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                            fullData = fullData + ParamInfo.USER_ID + "≡";

                                            parCard[22] = new GPParameter("@UserName0", ParamInfo.USER_NAME);
                                            fullData = fullData + ParamInfo.USER_NAME + "≡";

                                            parCard[23] = new GPParameter("@UserName1", ParamInfo.USER_NAME);
                                            fullData = fullData + ParamInfo.USER_NAME + "≡";

                                            parCard[24] = new GPParameter("@DownDate", t.ToString("yyyyMMddHHmmss"));
                                            fullData += t.ToString("yyyyMMddHHmmss");
                                            sqlInsert = "INSERT INTO TBCardBusiness ";
                                            sqlInsert += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                                            sqlInsert += "VALUES";
                                            sqlInsert += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                                            SqlHelper.ExecuteNonQuery(ts, sqlInsert, parCard);

                                        }
                                    }

                                    // Defaults for IC or coupon payment and credit. Types 2 and 3
                                    // keep them.
                                    par[16] = new GPParameter("@ReceivedIC", "0");
                                    par[17] = new GPParameter("@ICCardNO", "");
                                    par[18] = new GPParameter("@ReceivedCredit", "0");
                                    par[19] = new GPParameter("@CompanyID", "");
                                    if ((type != "2") & type != "3")
                                    {
                                        // This compares text with "0". Any other spelling,
                                        // including "0.00", counts as a coupon payment and stores
                                        // txtCoupon with the payment method cmbZhifu.
                                        if (txtCoupon != "0")
                                        {
                                            par[16] = new GPParameter("@ReceivedIC", txtCoupon);

                                            par[17] = new GPParameter("@ICCardNO", cmbZhifu);
                                        }
                                    }

                                    par[20] = new GPParameter("@IsSettle", "1");
                                    par[21] = new GPParameter("@SettleType", type);
                                    // @ReceivedCash takes XJPrice for types 0 and 1, WXZF for
                                    // types 6 and 7, and 0 for any other type.
                                    if (type == "0")
                                    {
                                        par[22] = new GPParameter("@ReceivedCash", XJPrice);
                                    }
                                    else if (type == "1")
                                    {
                                        par[22] = new GPParameter("@ReceivedCash", XJPrice);
                                    }
                                    else if (type == "6" || type == "7")
                                    {
                                        par[22] = new GPParameter("@ReceivedCash", WXZF);
                                    }
                                    else
                                    {
                                        par[22] = new GPParameter("@ReceivedCash", "0");
                                    }

                                    if (Convert.ToDecimal(par[22].getVal()) < 0)
                                    {
                                    }
                                    // @SumCost is the total cost of all lines across every bill in
                                    // the settlement (fw2).
                                    par[23] = new GPParameter("@SumCost", fw2);
                                    par[24] = new GPParameter("@MPrice", "0");
                                    par[25] = new GPParameter("@Memos", "");

                                    par[26] = new GPParameter("@EndTime", t.ToString("yyyy-MM-dd HH:mm:ss"));
                                    // The earliest shift start, as HHmm, sets the business day. A
                                    // settlement before it counts toward the previous date; for
                                    // example, with the first shift at 0600, a settlement at 0230
                                    // is booked to yesterday. With no shifts, the calendar date is
                                    // used.
                                    strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                                    string basisTime = SqlHelper.ExecuteScalar(strCom).ToString();
                                    if (basisTime.Trim() == "")
                                    {
                                        par[27] = new GPParameter("@EndWorkTime", t.ToString("yyyyMMdd"));
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(t.ToString("HHmm")) < Convert.ToInt32(basisTime))
                                        {
                                            par[27] = new GPParameter("@EndWorkTime", t.AddDays(-1).ToString("yyyyMMdd"));
                                        }
                                        else
                                        {
                                            par[27] = new GPParameter("@EndWorkTime", t.ToString("yyyyMMdd"));
                                        }
                                    }

                                    par[28] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                                    par[29] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                                    par[30] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                                    // Shifts are ordered by start time, and a shift is matched
                                    // when start ≤ t < next start. The last shift also covers the
                                    // hours after midnight until the first shift starts the next
                                    // day. StartTime must be four HHmm digits because of the
                                    // Substring calls.
                                    strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                                    DataTable dtTemp = SqlHelper.ExecuteTables(strCom);
                                    // With no shifts the shift id is "1", and with exactly one
                                    // shift it is that shift's id.
                                    if (dtTemp.Rows.Count == 0)
                                    {
                                        par[31] = new GPParameter("@EndOrderID", "1");
                                    }
                                    else if (dtTemp.Rows.Count == 1)
                                    {
                                        par[31] = new GPParameter("@EndOrderID", dtTemp.Rows[0]["OrderID"].ToString());
                                    }
                                    else
                                    {
                                        for (int j = 0; j < dtTemp.Rows.Count; j++)
                                        {
                                            if (j == dtTemp.Rows.Count - 1)
                                            {
                                                // For the last shift, a time after its start or
                                                // before the first shift's start today qualifies.
                                                // The check against the first start tomorrow bounds
                                                // the window. For shifts 0600, 1400 and 2200, a time
                                                // of 0300 falls to the 2200 shift.
                                                if (Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= t || t < Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                {
                                                    if (t < Convert.ToDateTime(t.AddDays(1).ToString("yyyy-MM-dd ") + dtTemp.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                    {
                                                        par[31] = new GPParameter("@EndOrderID", dtTemp.Rows[j]["OrderID"].ToString());
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // For any other shift, t must lie between its start
                                                // and the next shift's start on the same day; for
                                                // example, 1500 falls to the 1400 shift.
                                                if (Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= t)
                                                {
                                                    if (t < Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[j + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[j + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                    {
                                                        par[31] = new GPParameter("@EndOrderID", dtTemp.Rows[j]["OrderID"].ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The invoice flag is always "0" here, and this parameter name
                                    // has no "@" prefix.
                                    par[32] = new GPParameter("Invoice", "0");

                                    // Keeps the main bill's parameters for printing after the
                                    // transaction.
                                    pars = par;
                                }
                                else
                                {
                                    // Secondary bills in a group carry zero amounts. Their
                                    // settlement totals sit on the main bill only.
                                    par[1] = new GPParameter("@ConsumPrice", "0");
                                    par[2] = new GPParameter("@BaseConsume", "0");

                                    // Each table in a group still records its own waiter bonus
                                    // from its own service charge.
                                    par[3] = new GPParameter("@Service", arr[i].ToString().Split(',')[3]);
                                    if (Convert.ToDecimal(arr[i].ToString().Split(',')[3]) > 0)
                                    {
                                        if (arr[i].ToString().Split(',')[2].Trim() != "0")
                                        {
                                            parCard = new GPParameter[3];
                                            parCard[0] = new GPParameter("@UserID", arr[i].ToString().Split(',')[2].Trim());
                                            parCard[1] = new GPParameter("@InputID", arr[i].ToString().Split(',')[0]);
                                            parCard[2] = new GPParameter("@Service", arr[i].ToString().Split(',')[3]);
                                            sqlInsert = "INSERT INTO TBWaiterBonus (UserID,InputID,Service)VALUES(@UserID,@InputID,@Service)";
                                            SqlHelper.ExecuteNonQuery(ts, sqlInsert, parCard);
                                        }
                                    }

                                    par[4] = new GPParameter("@SumShould", "0");
                                    par[5] = new GPParameter("@CardDisCount", "0");
                                    // Secondary bills store "0" as the discount type, where the
                                    // main bill stores an empty string.
                                    par[6] = new GPParameter("@DisCountType", "0");
                                    par[7] = new GPParameter("@DisCountCard", "");
                                    par[8] = new GPParameter("@PointCard", "");
                                    par[9] = new GPParameter("@PointNum", "0");

                                    par[10] = new GPParameter("@SuiyiDisCount", "0");
                                    par[11] = new GPParameter("@DJDisCount", "0");
                                    par[12] = new GPParameter("@ReceivedCard", "0");
                                    par[13] = new GPParameter("@MenberID", "");
                                    par[14] = new GPParameter("@CardID", "");
                                    par[15] = new GPParameter("@ReceivedTicket", "0");
                                    par[16] = new GPParameter("@ReceivedIC", "0");
                                    par[17] = new GPParameter("@ICCardNO", "");
                                    par[18] = new GPParameter("@ReceivedCredit", "0");
                                    par[19] = new GPParameter("@CompanyID", "");

                                    par[20] = new GPParameter("@IsSettle", "1");
                                    par[21] = new GPParameter("@SettleType", type);
                                    par[22] = new GPParameter("@ReceivedCash", "0");
                                    par[23] = new GPParameter("@SumCost", "0");
                                    par[24] = new GPParameter("@MPrice", "0");
                                    // The memo links this bill to the main bill InputID_O that
                                    // carries the amounts.
                                    par[25] = new GPParameter("@Memos", "联合结账，结账账单号：" + InputID_O);

                                    par[26] = new GPParameter("@EndTime", t.ToString("yyyy-MM-dd HH:mm:ss"));
                                    strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                                    // The same business-day rule as for the main bill, computed
                                    // again for this bill.
                                    string basisTime = SqlHelper.ExecuteScalar(strCom).ToString();
                                    if (basisTime.Trim() == "")
                                    {
                                        par[27] = new GPParameter("@EndWorkTime", t.ToString("yyyyMMdd"));
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(t.ToString("HHmm")) < Convert.ToInt32(basisTime))
                                        {
                                            par[27] = new GPParameter("@EndWorkTime", t.AddDays(-1).ToString("yyyyMMdd"));
                                        }
                                        else
                                        {
                                            par[27] = new GPParameter("@EndWorkTime", t.ToString("yyyyMMdd"));
                                        }
                                    }
                                    par[28] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                                    par[29] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                                    par[30] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                                    strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                                    // The same shift lookup as for the main bill, so every bill in
                                    // the group books to the same shift for time t.
                                    DataTable dtTemp = SqlHelper.ExecuteTables(strCom);
                                    if (dtTemp.Rows.Count == 0)
                                    {
                                        par[31] = new GPParameter("@EndOrderID", "1");
                                    }
                                    else if (dtTemp.Rows.Count == 1)
                                    {
                                        par[31] = new GPParameter("@EndOrderID", dtTemp.Rows[0]["OrderID"].ToString());
                                    }
                                    else
                                    {
                                        for (int j = 0; j < dtTemp.Rows.Count; j++)
                                        {
                                            if (j == dtTemp.Rows.Count - 1)
                                            {
                                                if (Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= t || t < Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                {
                                                    if (t < Convert.ToDateTime(t.AddDays(1).ToString("yyyy-MM-dd ") + dtTemp.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                    {
                                                        par[31] = new GPParameter("@EndOrderID", dtTemp.Rows[j]["OrderID"].ToString());
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= t)
                                                {
                                                    if (t < Convert.ToDateTime(t.ToString("yyyy-MM-dd ") + dtTemp.Rows[j + 1]["StartTime"].ToString().Substring(0, 2) + ":" + dtTemp.Rows[j + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                    {
                                                        par[31] = new GPParameter("@EndOrderID", dtTemp.Rows[j]["OrderID"].ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    par[32] = new GPParameter("Invoice", "0");
                                }
                                // When the lookup matched no shift, the shift id falls back to
                                // "1", so the check-in update never gets an empty slot.
                                if (par[31] == null)
                                {
                                    par[31] = new GPParameter("@EndOrderID", "1");
                                }
                                // A temporary settlement hands the bill to ZanshiJiezhang in the
                                // same transaction and skips the table reset, so the table stays
                                // occupied.
                                if (zanshi)
                                {
                                    ZanshiJiezhang(ts, t, par, type);
                                }
                                else
                                {
                                    // Writes the settlement totals and payment split to the bill's
                                    // check-in row, using the parameter order that
                                    // GetUpdateTBCheckInQuery expects.
                                    SqlHelper.ExecuteNonQuery(ts, GetUpdateTBCheckInQuery(), par);
                                    strCom = "SELECT BookingID FROM TBTableList WHERE TableID='" + QuoteSqlValue(tableid) + "'";
                                    // A table without a booking is reset to state 1, and
                                    // SetBookingId is called for it. A table with a booking goes
                                    // to state 3. In both cases the bill link, amount and deposit
                                    // are cleared.
                                    if (SqlHelper.ExecuteScalar(strCom).ToString().Trim() == "")
                                    {
                                        par = new GPParameter[6];
                                        par[0] = new GPParameter("@TableID", tableid);
                                        par[1] = new GPParameter("@TableState", 1);
                                        par[2] = new GPParameter("@InputID", "");
                                        par[3] = new GPParameter("@Amount", "0");
                                        par[4] = new GPParameter("@CheckInTime", t.ToString("yyyy-MM-dd HH:mm:ss"));
                                        par[5] = new GPParameter("@Deposit", "0");

                                        strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                                        SqlHelper.ExecuteNonQuery(ts, strCom, par);
                                        gf.SetBookingId(ts, tableid, "1");

                                    }
                                    else
                                    {
                                        par = new GPParameter[6];
                                        par[0] = new GPParameter("@TableID", tableid);
                                        par[1] = new GPParameter("@TableState", 3);
                                        par[2] = new GPParameter("@InputID", "");
                                        par[3] = new GPParameter("@Amount", "0");
                                        par[4] = new GPParameter("@CheckInTime", t.ToString("yyyy-MM-dd HH:mm:ss"));
                                        par[5] = new GPParameter("@Deposit", "0");

                                        strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                                        SqlHelper.ExecuteNonQuery(ts, strCom, par);
                                    }
                                }
                            }
                            // After all bills are done, the check-in rows whose InputIDP equals
                            // InputID are marked settled with UpState 0. InputID is the last bill
                            // handled, which in single mode is InputID_O.
                            GPParameter[] parSettle = new GPParameter[1];
                            parSettle[0] = new GPParameter("@InputIDP", InputID);
                            SqlHelper.ExecuteNonQuery(ts, "update TBCheckIn SET IsSettle=1,UpState=0 where  InputIDP = @InputIDP", parSettle);

                            // Everything from here on runs after the commit. An exception in the
                            // sync, SMS, card write or coupon step is caught by the inner catch
                            // and dropped, so the settlement still returns success.
                            ts.Commit();
                            committed = true;

                            // The server sync runs only when a member was changed and a balance or
                            // points payment option is set; points earned with neither option set
                            // are not synced. The packet is VPN_ID≡member≡point≡amount, then "≌",
                            // the last card record, "≌" and the phone number.
                            if (MenberIDPoint != "" && (rdoCC || rdoJF))
                            {
                                DataTable dtRecvM = SqlHelper.ExecuteTables("select Point,Amount,phone,CardId,(select SMSYN from TBMenberType where TBMenberType.MenberTypeID=TBMenberInfo.MenberTypeID) SMSYN from TBMenberInfo where MenberID='" + QuoteSqlValue(MenberIDPoint) + "'");
                                fullData = ParamInfo.VPN_ID + "≡" + MenberIDPoint + "≡" + dtRecvM.Rows[0]["Point"].ToString() + "≡" + dtRecvM.Rows[0]["Amount"].ToString() + "≌" + fullData + "≌" + dtRecvM.Rows[0]["phone"].ToString();
                                gf.addServerMemberConsum(fullData);
                                // From here MenberIDPoint holds phone≡point≡amount, the form
                                // passed to the printout.
                                MenberIDPoint = dtRecvM.Rows[0]["phone"].ToString() + "≡" + dtRecvM.Rows[0]["Point"].ToString() + "≡" + dtRecvM.Rows[0]["Amount"].ToString();
                                // An SMS with the amount paid and the new balances goes out only
                                // for login types 2 to 4, and only when the member's type has
                                // SMSYN set to "1". The URL comes from ParamInfo.HTTPS and the
                                // MSW_IP app setting.
                                if ((ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4) && dtRecvM.Rows[0]["SMSYN"].ToString() == "1")
                                {
                                    NameValueCollection dicInfo = new NameValueCollection();
                                    dicInfo.Add("shopID", ParamInfo.VPN_ID);
                                    dicInfo.Add("tel", dtRecvM.Rows[0]["phone"].ToString().Trim());
                                    string conAlert = ParamInfo.SHOP_NM + "会员消费通知：本次消费额为" + cardPrice + "元，您的帐户现金余额为" + dtRecvM.Rows[0]["Amount"].ToString() + "元，积分余额为" + dtRecvM.Rows[0]["Point"].ToString() + "分";
                                    dicInfo.Add("con", conAlert);
                                    string showMessage = LoadingYun(dicInfo, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SendYudingSMS/0");
                                }
                                // WRITECARDID "2" writes CardId|Amount|Point back to the M1 card,
                                // so the card matches the balances just committed.
                                if (ParamInfo.WRITECARDID == "2")
                                {
                                    M1Card card = new M1Card();
                                    card.Write(dtRecvM.Rows[0]["CardId"].ToString() + "|" + dtRecvM.Rows[0]["Amount"].ToString() + "|" + dtRecvM.Rows[0]["Point"].ToString());
                                }
                            }
                            // A non-empty dzkq registers the electronic coupon on the server as
                            // VPN_ID≌dzkq, after the local data is committed.
                            if (dzkq != "")
                            {
                                NameValueCollection dicInfo = new NameValueCollection();
                                dicInfo.Add("var_data", ParamInfo.VPN_ID + "≌" + dzkq);
                                string showMessage = LoadingYun(dicInfo, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetDianziCoupon/0");
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure before the commit undoes every insert and update. The
                            // rethrow reaches the outer catch, which returns the message text.
                            if (!committed)
                            {
                                ts.Rollback();
                                throw e;
                            }
                        }
                    }
                }


                // Printing needs PRINTPAGE0 to be anything but "0" and at least one line in
                // tbConsum. It gets every arr entry, the main bill's parameters and the member
                // summary built above.
                if (ParamInfo.PRINTPAGE0 != "0" && tbConsum.Rows.Count > 0)
                {
                    string SmsCon = "0.0";
                    string TableName = "";
                    PrintCheckOutTagS("1", arr, txtGuestCount, pars, tbConsum, SmsCon, TableName, MenberIDPoint);
                }

                // The leading "1" marks success; each failure path returns message text instead.
                return "1" + InputID_O;
            }
            catch (Exception er)
            {
                // Any exception, including one rethrown after the rollback, comes back as its
                // message text and is not thrown to the caller.
                return er.Message;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion
    }
}
