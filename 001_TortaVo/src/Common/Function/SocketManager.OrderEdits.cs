/*
 * Handles edits to a table's open bill, reading and writing the check-in, consumption and
 * table-list tables through SqlHelper. One routine settles a bill by copying its check-in record
 * under a new day-sequenced InputID, moving its consumption rows to the end-consumption table and
 * resetting the table, all inside a caller's transaction. The three string-taking routines parse a
 * '|'-separated request whose first field is the TableID and whose third holds menu items
 * separated by '﹏', with fields inside an item separated by '︴'. One marks already-counted
 * quantity of a dish with BuyFlag 3 row by row, without a transaction. The other two insert rows
 * in their own transaction, expanding set menus into components, adjusting stock and printing a
 * kitchen ticket before commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Sockets;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using GPCY_Library;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;

namespace TortaVo.Common.Function
{
    public partial class SocketManager : BaseForm
    {
        /// <summary>
        /// Settles a bill into a new check-in record. paramO[0] is the existing InputID and
        /// paramO[1..32] supply the settlement figures; EndTime is taken from inTime. type becomes
        /// the SettleType of every moved consumption line. The writes run through dbTrans in this
        /// order: insert the new check-in, clear the old one's Deposit, copy the consumption lines,
        /// delete the originals, reset the table. Nothing here commits dbTrans.
        /// </summary>
        private void ZanshiJiezhang(GPTransaction dbTrans, DateTime inTime, GPParameter[] paramO, string type)
        {
            try
            {
                // Finds the highest InputID issued for inTime's day. IDs are the yyyyMMdd date
                // followed by a four-digit counter, so the first eight characters select the day.
                // This SELECT and the others in this method run through SqlHelper without dbTrans.
                strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + inTime.ToString("yyyyMMdd") + "'";

                // MAX over no rows yields DBNull, whose ToString is an empty string; the check
                // below treats that as the day's first bill.
                string newInputID = SqlHelper.ExecuteScalar(strCom).ToString();

                GPParameter[] param = new GPParameter[48];

                if (newInputID == "")
                {
                    // The first bill of the day gets counter 0001.
                    param[0] = new GPParameter("@InputID", inTime.ToString("yyyyMMdd") + "0001");
                }
                else
                {
                    // Reads the four-digit counter after the date and adds one. For example, a day
                    // maximum ending in 0041 gives a new ID ending in 0042, zero-padded back to
                    // four digits.
                    param[0] = new GPParameter("@InputID", inTime.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(newInputID.Substring(8, 4)) + 1).ToString("0000"));
                }

                // Keeps the new ID so the consumption lines copied below are filed under it rather
                // than under the original bill.
                newInputID = param[0].getVal().ToString();

                // Loads the original check-in row. Rows[0] below requires paramO[0] to name an
                // existing InputID, otherwise the indexing throws.
                DataTable dtC = SqlHelper.ExecuteTables("select * from tbcheckIn where inputID = '" + paramO[0].getVal().ToString().Replace("'", "''") + "'");

                // Fields describing how the bill was opened (flag, table, guests, start details,
                // group, rate, deposit) are carried over from the original row; the settlement
                // figures come from paramO.
                param[1] = new GPParameter("@CheckInFlag", dtC.Rows[0]["CheckInFlag"].ToString());
                param[2] = new GPParameter("@TableID", dtC.Rows[0]["TableID"].ToString());
                param[3] = new GPParameter("@GuestCount", dtC.Rows[0]["GuestCount"].ToString());
                param[4] = new GPParameter("@GuestName", dtC.Rows[0]["GuestName"].ToString());
                // StrTime is reparsed and rewritten as yyyy-MM-dd HH:mm:ss, so the stored value's
                // string form must parse under the current culture.
                param[5] = new GPParameter("@StrTime", Convert.ToDateTime(dtC.Rows[0]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                param[6] = new GPParameter("@StrWorkTime", dtC.Rows[0]["StrWorkTime"].ToString());
                param[7] = new GPParameter("@StrUserID", dtC.Rows[0]["StrUserID"].ToString());
                param[8] = new GPParameter("@StrPlaceID", dtC.Rows[0]["StrPlaceID"].ToString());
                param[9] = new GPParameter("@StrCounterID", dtC.Rows[0]["StrCounterID"].ToString());
                param[10] = new GPParameter("@StrOrderID", dtC.Rows[0]["StrOrderID"].ToString());
                param[11] = new GPParameter("@GroupID", dtC.Rows[0]["GroupID"].ToString());
                param[12] = new GPParameter("@ConsumPrice", paramO[1].getVal().ToString());
                param[13] = new GPParameter("@BaseConsume", paramO[2].getVal().ToString());
                param[14] = new GPParameter("@Service", paramO[3].getVal().ToString());
                param[15] = new GPParameter("@Rate", dtC.Rows[0]["Rate"].ToString());
                param[16] = new GPParameter("@SumShould", paramO[4].getVal().ToString());
                param[17] = new GPParameter("@CardDisCount", paramO[5].getVal().ToString());
                param[18] = new GPParameter("@DisCountType", paramO[6].getVal().ToString());
                param[19] = new GPParameter("@DisCountCard", paramO[7].getVal().ToString());
                param[20] = new GPParameter("@PointCard", paramO[8].getVal().ToString());
                param[21] = new GPParameter("@PointNum", paramO[9].getVal().ToString());
                param[22] = new GPParameter("@SuiyiDisCount", paramO[10].getVal().ToString());
                param[23] = new GPParameter("@DJDisCount", paramO[11].getVal().ToString());
                param[24] = new GPParameter("@ReceivedCard", paramO[12].getVal().ToString());
                param[25] = new GPParameter("@MenberID", paramO[13].getVal().ToString());
                param[26] = new GPParameter("@CardID", paramO[14].getVal().ToString());
                param[27] = new GPParameter("@ReceivedTicket", paramO[15].getVal().ToString());
                param[28] = new GPParameter("@ReceivedIC", paramO[16].getVal().ToString());
                param[29] = new GPParameter("@ICCardNO", paramO[17].getVal().ToString());
                param[30] = new GPParameter("@ReceivedCredit", paramO[18].getVal().ToString());
                param[31] = new GPParameter("@CompanyID", paramO[19].getVal().ToString());
                param[32] = new GPParameter("@IsSettle", paramO[20].getVal().ToString());
                param[33] = new GPParameter("@SettleType", paramO[21].getVal().ToString());
                param[34] = new GPParameter("@ReceivedCash", paramO[22].getVal().ToString());
                param[35] = new GPParameter("@SumCost", paramO[23].getVal().ToString());
                param[36] = new GPParameter("@MPrice", paramO[24].getVal().ToString());
                param[37] = new GPParameter("@Memos", paramO[25].getVal().ToString());
                // The end time is the inTime argument, the same moment whose date formed the new
                // ID's prefix.
                param[38] = new GPParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                param[39] = new GPParameter("@EndWorkTime", paramO[27].getVal().ToString());
                param[40] = new GPParameter("@EndUserID", paramO[28].getVal().ToString());
                param[41] = new GPParameter("@EndPlaceID", paramO[29].getVal().ToString());
                param[42] = new GPParameter("@EndCounterID", paramO[30].getVal().ToString());
                param[43] = new GPParameter("@EndOrderID", paramO[31].getVal().ToString());
                param[44] = new GPParameter("@Invoice", paramO[32].getVal().ToString());
                param[45] = new GPParameter("@Deposit", dtC.Rows[0]["Deposit"].ToString());
                param[46] = new GPParameter("@FanDate", "1900-01-01");
                // Stores the original InputID on the new record next to the new one.
                param[47] = new GPParameter("@InputIDP", paramO[0].getVal().ToString());

                // This is the first write in dbTrans. Every later write in this method also goes
                // through dbTrans, so all of them share one transaction.
                SqlHelper.ExecuteNonQuery(dbTrans, GetInserTBCheckInQuery(), param);

                // Zeroes the Deposit of the original record, whose value was just copied to the
                // new one, and sets its UpState to 0.
                SqlHelper.ExecuteNonQuery(dbTrans, "update TBCheckIn SET Deposit=0,UpState=0 where  inputID = '" + paramO[0].getVal().ToString().Replace("'", "''") + "'");

                // Reads the original bill's consumption lines before they are deleted below. The
                // copy loop must run first or the lines would be gone.
                DataTable dtT = SqlHelper.ExecuteTables("SELECT * FROM TBConsumList WHERE InputID='" + paramO[0].getVal().ToString().Replace("'", "''") + "'");

                for (int i = 0; i < dtT.Rows.Count; i++)
                {
                    // Builds a fresh 23-slot array for each line, because the end-consumption
                    // insert takes a different parameter set from the check-in insert.
                    param = new GPParameter[23];
                    param[0] = new GPParameter("@InputID", newInputID); ;
                    param[1] = new GPParameter("@OrderNo", dtT.Rows[i]["OrderNo"].ToString());
                    param[2] = new GPParameter("@MenuID", dtT.Rows[i]["MenuID"].ToString());
                    param[3] = new GPParameter("@SPrice", dtT.Rows[i]["SPrice"].ToString());
                    // ZPrice is filled from the SPrice column, so each moved line starts with both
                    // prices equal.
                    param[4] = new GPParameter("@ZPrice", dtT.Rows[i]["SPrice"].ToString());
                    param[5] = new GPParameter("@CPrice", dtT.Rows[i]["CPrice"].ToString());
                    param[6] = new GPParameter("@MPrice", dtT.Rows[i]["MPrice"].ToString());
                    param[7] = new GPParameter("@Rate", dtT.Rows[i]["Rate"].ToString());
                    // BuyTime is normalised to yyyy-MM-dd HH:mm:ss, the same way StrTime is above.
                    param[8] = new GPParameter("@BuyTime", Convert.ToDateTime(dtT.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                    param[9] = new GPParameter("@BuyFlag", dtT.Rows[i]["BuyFlag"].ToString());
                    param[10] = new GPParameter("@TargetID", dtT.Rows[i]["TargetID"].ToString());
                    param[11] = new GPParameter("@BuyType", dtT.Rows[i]["BuyType"].ToString());
                    param[12] = new GPParameter("@Counts", dtT.Rows[i]["Counts"].ToString());
                    param[13] = new GPParameter("@CountFlag", dtT.Rows[i]["CountFlag"].ToString());
                    param[14] = new GPParameter("@InUser", dtT.Rows[i]["InUser"].ToString());
                    param[15] = new GPParameter("@TerminalID", dtT.Rows[i]["TerminalID"].ToString());
                    param[16] = new GPParameter("@Memos", dtT.Rows[i]["Memos"].ToString());
                    param[17] = new GPParameter("@PlaceID", dtT.Rows[i]["PlaceID"].ToString());
                    param[18] = new GPParameter("@MenuType", dtT.Rows[i]["MenuType"].ToString());
                    param[19] = new GPParameter("@UnitID", dtT.Rows[i]["UnitID"].ToString());
                    param[20] = new GPParameter("@ClassID", dtT.Rows[i]["ClassID"].ToString());
                    // Every moved line gets the same SettleType, the type argument of this call.
                    param[21] = new GPParameter("@SettleType", type);
                    param[22] = new GPParameter("@MenuName", dtT.Rows[i]["MenuName"].ToString());

                    SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBEndConsumList(), param);
                }

                // Removes the original lines only after every copy has been inserted under the new
                // ID.
                SqlHelper.ExecuteNonQuery(dbTrans, "DELETE FROM TBConsumList WHERE InputID='" + paramO[0].getVal().ToString().Replace("'", "''") + "'");

                param = new GPParameter[4];
                param[0] = new GPParameter("@TableID", dtC.Rows[0]["TableID"].ToString()); ;
                // Leaves the table in state 5 with Amount and Deposit both set to 0.
                param[1] = new GPParameter("@TableState", 5);
                param[2] = new GPParameter("@Amount", "0");
                param[3] = new GPParameter("@Deposit", "0");

                strCom = "UPDATE TBTableList SET TableState=@TableState,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(dbTrans, strCom, param);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Marks a quantity of one dish on the table's current bill with BuyFlag 3 and lowers the
        /// table Amount by its price. prm splits on '|': [0] is the TableID and [2] the item list.
        /// Only the first '﹏' segment of the list is read, giving MenuID and quantity split on '︴'.
        /// Returns "OK", or a message string when the counted quantity is too small. Each write is
        /// its own statement, outside any transaction.
        /// </summary>
        private string ZengZhengcanConsum(string prm)
        {
            //insertrecord{7e9f048c-7b9d-4c80-b857-f032c70b6f7a|1|0101﹏5︴1.00﹏}
            string[] str = prm.Split('|');           
            string[] menuinfo = str[2].Split('﹏')[0].Split('︴');
            double num = Convert.ToDouble(menuinfo[1]);//数量
            
            // A null result, as for a MenuID not in ViewMenuList, skips all work and still returns
            // "OK".
            object sprice = SqlHelper.ExecuteScalar("select SPrice from ViewMenuList where MenuID='" + menuinfo[0].Replace("'", "''") + "'");//单价
            
            if (sprice != null)
            {
                // Sums the quantity of this dish still counted (CountFlag=1) on the bill currently
                // attached to the table. Passing this check guarantees the loop below can cover
                // num, which is what lets it end.
                object openCount = SqlHelper.ExecuteScalar("SELECT SUM(Counts) from TBConsumList where MenuID=@MenuID and CountFlag=1 and InputID in (select InputID from TBTableList where TableID=@TableID)", new GPParameter("@MenuID", menuinfo[0]), new GPParameter("@TableID", str[0]));
                // DBNull means no counted rows. A total below num means there is too little to
                // mark, so a message is returned before any write.
                if (openCount == null || openCount is System.DBNull || Convert.ToDouble(openCount) < num)
                {
                    return "赠菜数量有误，赠菜失败";
                }
                // Lowers the table Amount by unit price times quantity; for example, SPrice 12 and
                // quantity 2 subtract 24. This happens once, before any row is touched.
                strCom = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToString(Convert.ToDouble(sprice) * Convert.ToDouble(menuinfo[1])) + " WHERE TableID='" + str[0].Replace("'", "''") + "'";
                SqlHelper.ExecuteNonQuery(strCom);                
                // Each pass re-reads the counted rows, because the previous pass cleared CountFlag
                // on one of them. num shrinks until a row equal to it or larger is found.
                while (true)
                {
                    // There is no ORDER BY, so which row comes first depends on the order the
                    // database returns.
                    string CountStr = "SELECT * from TBConsumList where MenuID='"+ menuinfo[0].Replace("'", "''") +"' and CountFlag=1 and InputID in (select InputID from TBTableList where TableID='" + str[0].Replace("'", "''") + "')";
                    DataTable dtC = SqlHelper.ExecuteTables(CountStr);
                    // A DataTable.Select filter built from num's string form. An exact match is
                    // tried first so no row has to be split.
                    DataRow[] drsC = dtC.Select("Counts=" + num);
                    //完全退了一样的数量
                    if (drsC.Length > 0)
                    {
                        // A row with exactly num units is flagged BuyFlag 3 and taken out of the
                        // counted quantity with CountFlag 0.
                        SqlHelper.ExecuteNonQuery("update TBConsumList set BuyFlag=3,CountFlag=0,UpState=0 where InputID='" + drsC[0]["InputID"].ToString() + "' and OrderNo=" + drsC[0]["OrderNo"].ToString());
                        return "OK";
                    }
                    //退了比中最小的多的数量
                    drsC = dtC.Select("Counts>" + num);
                    // Otherwise the first larger row is split. For example, a row of 5 with num 2
                    // becomes 2 marked units, plus a new row of 3 that stays counted.
                    if (drsC.Length > 0)
                    {
                        // The existing row keeps its OrderNo and becomes the marked part, with
                        // Counts set to num.
                        SqlHelper.ExecuteNonQuery("update TBConsumList set Counts='" + num + "',BuyFlag=3,CountFlag=0,UpState=0 where InputID='" + drsC[0]["InputID"].ToString() + "' and OrderNo=" + drsC[0]["OrderNo"].ToString());

                        // The remainder needs an unused OrderNo within the same InputID, so it
                        // takes the current maximum plus one, or 1 when the bill has none.
                        strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + drsC[0]["InputID"].ToString() + "'";

                        int newCount = 1;

                        object max = SqlHelper.ExecuteScalar(strCom);

                        if (max is System.DBNull || max == null)
                        {
                            newCount = 1;
                        }
                        else
                        {
                            newCount = Convert.ToInt32(max) + 1;
                        }

                        // Edits only the in-memory copy from dtC. It still holds the original
                        // BuyFlag and CountFlag 1, so the inserted remainder keeps counting.
                        drsC[0]["Counts"] = Convert.ToDouble(drsC[0]["Counts"]) - num;
                        drsC[0]["OrderNo"] = newCount.ToString();

                        // Inserts the remainder as a new TBConsumList row through the
                        // single-argument InsertConsum.
                        InsertConsum(drsC[0]);

                        return "OK";
                    }
                    //退了最小数量还不够
                    SqlHelper.ExecuteNonQuery("update TBConsumList set BuyFlag=3,CountFlag=0,UpState=0 where InputID='" + dtC.Rows[0]["InputID"].ToString() + "' and OrderNo=" + dtC.Rows[0]["OrderNo"].ToString());

                    // No row covered num, so the first row was marked in full and its quantity
                    // comes off num. For example, rows of 1 and 1 with num 2: the first pass marks
                    // one row and leaves num 1, and the next pass finds an exact match.
                    num = num - Convert.ToDouble(dtC.Rows[0]["Counts"]);
                }
            }
            // Reached only when the price lookup returned null.
            return "OK";            
        }

        /// <summary>
        /// Inserts one TBConsumList row copied column by column from dr, outside any transaction,
        /// using the query from GetInsertTBConsumList. dr must carry every column read below, as
        /// rows from SELECT * on TBConsumList do. Counts and OrderNo are used as the caller has
        /// already set them.
        /// </summary>
        private void InsertConsum(DataRow dr)
        {
            try
            {
                GPParameter[] param = new GPParameter[22];

                param[0] = new GPParameter("@InputID", dr["InputID"].ToString());
                param[1] = new GPParameter("@OrderNo", dr["OrderNo"].ToString());
                param[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                param[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                param[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                param[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                param[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                param[7] = new GPParameter("@BuyTime", Convert.ToDateTime(dr["BuyTime"]).ToString("yyyy-MM-dd HH:mm:ss"));
                param[8] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                param[9] = new GPParameter("@TargetID", dr["TargetID"].ToString());
                param[10] = new GPParameter("@BuyType", dr["BuyType"].ToString());
                param[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                param[12] = new GPParameter("@CountFlag", dr["CountFlag"].ToString());
                param[13] = new GPParameter("@States", dr["States"].ToString());
                param[14] = new GPParameter("@InUser", dr["InUser"].ToString());
                param[15] = new GPParameter("@TerminalID", dr["TerminalID"].ToString());
                param[16] = new GPParameter("@Memos", dr["Memos"].ToString());
                param[17] = new GPParameter("@PlaceID", dr["PlaceID"].ToString());
                param[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                param[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                param[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                param[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());

                SqlHelper.ExecuteNonQuery(GetInsertTBConsumList(), param);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Records dishes as returned on the table's bill. Each item becomes a BuyFlag 2 row, stock
        /// is adjusted in direction -1, and set menus are expanded into components for stock and
        /// the kitchen ticket. The table is then set to state 2. prm uses the same '|' layout as
        /// above, and the loop skips the last '﹏' segment of the item list.
        /// </summary>
        private string DelZhengcanConsum(string prm)
        {
            string[] str = prm.Split('|');
            string[] tempprm = str[2].Split('﹏');
            DataTable dtMenu = new DataTable();
            decimal count = 0;
            decimal zhengcanPrice = 0;
            DateTime dt = DateTime.Now;
            // Each item splits on '︴' into MenuID, quantity, memo and a factor. Quantity and
            // factor must parse as invariant-culture decimals such as 1.00, or decimal.Parse
            // throws.
            for (int i = 0; i < tempprm.Length - 1; i++)
            {
                string[] MenuInfo = tempprm[i].Split('︴');

                // Builds one row per item straight from ViewMenuList. Counts is the quantity;
                // Price is SPrice × quantity × factor, so SPrice 10, quantity 2 and factor 1 give
                // 20. CountFlag is the factor, OrderNo is the item's position counting from 1, and
                // InUser comes from the second '﹏' segment. Only dishes outside classes 1 and 3
                // that are on sale, not stopped and with UseYn 0 match.
                string MenustrCom = "SELECT 1 States,MenuID , MenuName0 MenuName,SPrice ," + decimal.Parse(MenuInfo[1], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " Counts,SPrice*" + decimal.Parse(MenuInfo[1], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " * " + decimal.Parse(MenuInfo[3], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " Price,2 BuyFlag,'退单' BuyFlagName,UnitName0 UnitName,ClassName0 ClassName,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' InDate,'" + tempprm[1].Replace("'", "''") + "' InUser,UnitID,ClassID,CPrice,MPrice,Rate,PlaceID,1 InFlag,'" + MenuInfo[2].Replace("'", "''") + "' Memos,'' TargetID," + Convert.ToString(i + 1) + " OrderNo,IsStock,IsCompo MenuType," + decimal.Parse(MenuInfo[3], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " CountFlag,IsDiscount,IsSale IsGuqing  FROM ViewMenuList WHERE MenuID='" + MenuInfo[0].Replace("'", "''") + "' AND ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";
                DataTable dtCM = SqlHelper.ExecuteTables(MenustrCom);
                // Any unmatched dish ends the whole request before anything is written.
                if (dtCM.Rows.Count == 0)
                {
                    return "菜品信息有误，点菜失败";
                }
                // IsGuqing is IsSale aliased in the query, so this tests the dish's sale flag.
                if (dtCM.Rows[0]["IsGuqing"].ToString() == "0")
                {
                    return dtCM.Rows[0]["MenuName"].ToString() + "停售，点菜失败";
                }
                count += Convert.ToDecimal(dtCM.Rows[0]["CPrice"]) * Convert.ToDecimal(dtCM.Rows[0]["Counts"]);
                // The first result's Copy gives dtMenu its schema. Later results are appended by
                // Merge, which adds the rows because the table has no primary key.
                if (dtMenu.Rows.Count == 0)
                {
                    dtMenu = dtCM.Copy();
                }
                else
                {
                    dtMenu.Merge(dtCM);
                }
                dtMenu.AcceptChanges();
            }
            // New rows are filed under the InputID the table currently points to.
            string InputID = SqlHelper.ExecuteScalar("SELECT InputID FROM TBTableList WHERE TableID='" + str[0].Replace("'", "''") + "'").ToString();
            // New OrderNos continue from the bill's highest, or from 0 when it has none, because
            // each insert pre-increments newCount.
            strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + InputID + "'";
            int newCount = 0;
            object max = SqlHelper.ExecuteScalar(strCom);
            if (max is System.DBNull || max == null)
            {
                newCount = 0;
            }
            else
            {
                newCount = Convert.ToInt32(max);
            }

            DataTable print = CreatePrintTable(2);
            DataTable prtC = CreatePrintTable(2);

            #region 打印厨打并完成退单

            // All inserts, stock changes and the table update share this transaction. Commit is
            // reached only when the try block completes, so an exception from any step skips it.
            using (GPConnection conn = new GPConnection())
            {
                using (GPTransaction tran = new GPTransaction(conn))
                {
                    try
                    {
                        //套菜与组合同辅料为特殊菜品，不存在退单所以需要从列表过滤独立处理
                        DataTable modeMenu = dtMenu.Copy();
                        // ClassID 2 rows are set menus. Each is inserted itself, then replaced in
                        // modeMenu by its component dishes, so stock and the ticket work on the
                        // components.
                        DataRow[] drModeMenu = modeMenu.Select("ClassID=2 AND InFlag=1");
                        DataTable modeDt = new DataTable();
                        if (drModeMenu.Length > 0)
                        {
                            for (int i = 0; i < drModeMenu.Length; i++)
                            {
                                newCount++;
                                // The sixth argument is -1 here; the adding path passes 1, or 0
                                // for BuyFlag 3 rows.
                                InsertConsum(tran, drModeMenu[i], InputID, newCount, dt, -1, str[1], 0);
                                
                                // Fetches the set menu's components and per-set amounts from
                                // TBMenuCompose, with name, place, stock flag and unit from
                                // ViewMenuList.
                                strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID " +
                                         "WHERE A.MenuID='" + drModeMenu[i]["MenuID"].ToString() + "'";

                                modeDt = SqlHelper.ExecuteTables(strCom);

                                for (int j = 0; j < modeDt.Rows.Count; j++)
                                {
                                    // Component rows take the parent's memo and OrderNo. MenuType
                                    // 1 keeps the loop below from inserting them as consumption
                                    // rows, while InFlag 1 still lets them adjust stock.
                                    DataRow row = modeMenu.NewRow();
                                    row["MenuID"] = modeDt.Rows[j]["SubMenuID"].ToString();
                                    row["MenuName"] = modeDt.Rows[j]["MenuName"].ToString();
                                    row["PlaceID"] = modeDt.Rows[j]["PlaceID"].ToString();
                                    row["IsStock"] = modeDt.Rows[j]["IsStock"].ToString();
                                    row["BuyFlagName"] = "退单";
                                    row["Memos"] = drModeMenu[i]["Memos"].ToString();
                                    row["UnitName"] = modeDt.Rows[j]["UnitName"].ToString();
                                    row["MenuType"] = "1";
                                    row["InFlag"] = "1";
                                    // Component quantity is the per-set amount times the sets
                                    // returned: Nums 3 with Counts 2 gives 6.
                                    row["Counts"] = Convert.ToDecimal(modeDt.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drModeMenu[i]["Counts"].ToString());
                                    row["OrderNo"] = drModeMenu[i]["OrderNo"].ToString();

                                    modeMenu.Rows.Add(row);
                                }
                                // Drops the parent from modeMenu once it is expanded. drModeMenu
                                // is a separate array from Select, so removing rows does not
                                // disturb the loop.
                                modeMenu.Rows.Remove(drModeMenu[i]);
                            }
                        }

                        // What remains is ordinary dishes and component rows.
                        DataRow[] dr = modeMenu.Select("InFlag=1");

                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Only MenuType 0 rows are inserted. Expanded components have MenuType
                            // 1 and are covered by their set menu's row.
                            if (dr[i]["MenuType"].ToString().Trim() == "0")
                            {
                                newCount++;
                                InsertConsum(tran, dr[i], InputID, newCount, dt, -1, str[1], 0);
                            }

                            // Every row, component or not, adjusts stock by its Counts in
                            // direction -1. The last argument passes the dish's IsStock flag as 1
                            // or 0.
                            if (dr[i]["IsStock"].ToString() == "1")
                            {
                                SetStockInfo(tran, dr[i]["MenuID"].ToString(), Convert.ToDecimal(dr[i]["Counts"].ToString()), -1, 1);
                            }
                            else
                            {
                                SetStockInfo(tran, dr[i]["MenuID"].ToString(), Convert.ToDecimal(dr[i]["Counts"].ToString()), -1, 0);
                            }
                        }

                        // Prints the kitchen ticket from the expanded list inside the transaction,
                        // before the table update and commit. The table name is read by a separate
                        // query outside the transaction.
                        PrintCookAddConsumTag(modeMenu, false, SqlHelper.ExecuteScalar("SELECT TableName0 FROM TBTableList WHERE TableID='" + str[0].Replace("'", "''") + "'").ToString(), str[0], InputID, "即起", "");
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // Sets the table to state 2 and adds zhengcanPrice to its Amount, within the
                    // same transaction.
                    strCom = "UPDATE TBTableList SET TableState=2,Amount=Amount+" + zhengcanPrice.ToString() + " WHERE TableID='" + str[0].Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(tran, strCom);

                    // Commits only after the ticket and every write have succeeded.
                    tran.Commit();
                }
            }
            #endregion

            return "OK";
        }

        /// <summary>
        /// Adds dishes to the table's bill. An item whose factor field is 0 becomes a BuyFlag 3
        /// row, and its SPrice times quantity is added to the table Amount; any other item becomes
        /// a BuyFlag 1 row. Stock moves in direction 1, set menus are expanded as in
        /// DelZhengcanConsum, and a kitchen ticket is printed before commit.
        /// </summary>
        private string AddZhengcanConsum(string prm)
        {
            //{1c3e3f0d-2ee0-4958-8966-e8d83f6579b4|1|0402﹏8︴1︴个︴1.00﹏1.00﹏2013-10-17 15:22:52︴}
            string[] str = prm.Split('|');
            string[] tempprm = str[2].Split('﹏');
            DataTable dtMenu = new DataTable();
            decimal count5 = 0;
            decimal zhengcanPrice = 0;
            DateTime dt = DateTime.Now;
            for (int i = 0; i < tempprm.Length - 1; i++)
            {
                string[] MenuInfo = tempprm[i].Split('︴');
                string BuyFlag = "1";
                string BuyFlagName = "1";
                // The variable named BuyFlagName holds the BuyFlag value: 3 when the factor is
                // "0", otherwise 1. The variable BuyFlag feeds the InFlag column.
                if (MenuInfo[3] == "0")
                {
                    BuyFlagName = "3";
                }

                // Matches the return query except that BuyFlag is 1 or 3, and BuyFlagName is the
                // TBComboList text for that value in the column chosen by ParamInfo.LANGUAGE_FLAG.
                // A factor of 0 makes Price 0 for BuyFlag 3 rows.
                string MenustrCom = "SELECT 1 States,MenuID , MenuName0 MenuName,SPrice ," + decimal.Parse(MenuInfo[1], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " Counts,SPrice*" + decimal.Parse(MenuInfo[1], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " * " + decimal.Parse(MenuInfo[3], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " Price," + BuyFlagName + "  BuyFlag,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=" + BuyFlagName + ") BuyFlagName,UnitName0 UnitName,ClassName0 ClassName,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' InDate,'" + tempprm[1].Replace("'", "''") + "' InUser,UnitID,ClassID,CPrice,MPrice,Rate,PlaceID," + BuyFlag + " InFlag,'" + MenuInfo[2].Replace("'", "''") + "' Memos,'' TargetID," + Convert.ToString(i + 1) + " OrderNo,IsStock,IsCompo MenuType," + decimal.Parse(MenuInfo[3], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " CountFlag,IsDiscount,IsSale IsGuqing  FROM ViewMenuList WHERE MenuID='" + MenuInfo[0].Replace("'", "''") + "' AND ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0  ORDER BY OrderID";
                DataTable dtCM = SqlHelper.ExecuteTables(MenustrCom);
                if (dtCM.Rows.Count == 0)
                {
                    // An unmatched dish returns a message before any write.
                    return "菜品停售或有误";
                }
                count5 += Convert.ToDecimal(dtCM.Rows[0]["CPrice"]) * Convert.ToDecimal(dtCM.Rows[0]["Counts"]);
                // Sums the list value of BuyFlag 3 items; for example, SPrice 15 with quantity 2
                // adds 30 to zhengcanPrice.
                if (dtCM.Rows[0]["BuyFlag"].ToString() == "3")
                {
                    zhengcanPrice += Convert.ToDecimal(dtCM.Rows[0]["SPrice"]) * Convert.ToDecimal(dtCM.Rows[0]["Counts"]);
                }
                if (dtMenu.Rows.Count == 0)
                {
                    dtMenu = dtCM.Copy();
                }
                else
                {
                    dtMenu.Merge(dtCM);
                }
                dtMenu.AcceptChanges();
            }
            // The table's current InputID and highest OrderNo are found the same way as in
            // DelZhengcanConsum.
            string InputID = SqlHelper.ExecuteScalar("SELECT InputID FROM TBTableList WHERE TableID='" + str[0].Replace("'", "''") + "'").ToString();
            strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + InputID + "'";
            int newCount = 0;
            object max = SqlHelper.ExecuteScalar(strCom);
            if (max is System.DBNull || max == null)
            {
                newCount = 0;
            }
            else
            {
                newCount = Convert.ToInt32(max);
            }

            DataTable print = CreatePrintTable(2);
            DataTable prtC = CreatePrintTable(2);

            #region 打印厨打并完成退单

            using (GPConnection conn = new GPConnection())
            {
                // Uses the same single transaction as the return path; an exception inside the try
                // skips the Amount update and Commit.
                using (GPTransaction tran = new GPTransaction(conn))
                {
                    try
                    {
                        //套菜与组合同辅料为特殊菜品，不存在退单所以需要从列表过滤独立处理
                        DataTable modeMenu = dtMenu.Copy();
                        DataRow[] drModeMenu = modeMenu.Select("ClassID=2 AND InFlag=1");
                        DataTable modeDt = new DataTable();
                        if (drModeMenu.Length > 0)
                        {
                            for (int i = 0; i < drModeMenu.Length; i++)
                            {
                                newCount++;
                                // BuyFlag 3 set menus are inserted with 0 in the sixth argument,
                                // all others with 1.
                                if (drModeMenu[i]["BuyFlag"].ToString().Trim() == "3")
                                {
                                    InsertConsum(tran, drModeMenu[i], InputID, newCount, dt, 0, str[1], 0);
                                }
                                else
                                {
                                    InsertConsum(tran, drModeMenu[i], InputID, newCount, dt, 1, str[1], 0);
                                }
                                   
                                strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID " +
                                         " WHERE A.MenuID='" + drModeMenu[i]["MenuID"].ToString() + "'";

                                modeDt = SqlHelper.ExecuteTables(strCom);

                                for (int j = 0; j < modeDt.Rows.Count; j++)
                                {
                                    DataRow row = modeMenu.NewRow();
                                    row["MenuID"] = modeDt.Rows[j]["SubMenuID"].ToString();
                                    row["MenuName"] = modeDt.Rows[j]["MenuName"].ToString();
                                    row["PlaceID"] = modeDt.Rows[j]["PlaceID"].ToString();
                                    row["IsStock"] = modeDt.Rows[j]["IsStock"].ToString();
                                    // Components inherit the parent's BuyFlag, its text and
                                    // InFlag, so a BuyFlag 3 set produces BuyFlag 3 component
                                    // lines on the ticket.
                                    row["BuyFlagName"] = drModeMenu[i]["BuyFlagName"].ToString();
                                    row["BuyFlag"] = drModeMenu[i]["BuyFlag"].ToString();
                                    row["Memos"] = drModeMenu[i]["Memos"].ToString();
                                    row["UnitName"] = modeDt.Rows[j]["UnitName"].ToString();
                                    row["MenuType"] = "1";
                                    row["InFlag"] = drModeMenu[i]["InFlag"].ToString();
                                    row["Counts"] = Convert.ToDecimal(modeDt.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drModeMenu[i]["Counts"].ToString());
                                    row["OrderNo"] = drModeMenu[i]["OrderNo"].ToString();

                                    modeMenu.Rows.Add(row);
                                }
                                modeMenu.Rows.Remove(drModeMenu[i]);
                            }
                        }

                        DataRow[] dr = modeMenu.Select("InFlag=1");

                        for (int i = 0; i < dr.Length; i++)
                        {
                            // As in the return path, only MenuType 0 rows get their own
                            // consumption row, with 0 or 1 chosen by BuyFlag.
                            if (dr[i]["MenuType"].ToString().Trim() == "0")
                            {
                                newCount++;
                                if (dr[i]["BuyFlag"].ToString().Trim() == "3")
                                {
                                    InsertConsum(tran, dr[i], InputID, newCount, dt, 0, str[1], 0);
                                }
                                else
                                {
                                    InsertConsum(tran, dr[i], InputID, newCount, dt, 1, str[1], 0);
                                }
                            }

                            if (dr[i]["IsStock"].ToString() == "1")
                            {
                                // Stock direction is 1 here, opposite to the -1 used for returns.
                                SetStockInfo(tran, dr[i]["MenuID"].ToString(), Convert.ToDecimal(dr[i]["Counts"].ToString()), 1, 1);
                            }
                            else
                            {
                                SetStockInfo(tran, dr[i]["MenuID"].ToString(), Convert.ToDecimal(dr[i]["Counts"].ToString()), 1, 0);
                            }
                        }

                        // Prints the kitchen ticket from the expanded list before the table update
                        // and commit.
                        PrintCookAddConsumTag(modeMenu, false, SqlHelper.ExecuteScalar("SELECT TableName0 FROM TBTableList WHERE TableID='" + str[0].Replace("'", "''") + "'").ToString(), str[0], InputID, "即起", "");
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // Adds the summed BuyFlag 3 value to the table Amount. Unlike the return path,
                    // TableState is left unchanged.
                    strCom = "UPDATE TBTableList SET Amount=Amount+" + zhengcanPrice.ToString() + " WHERE TableID='" + str[0].Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(tran, strCom);

                    // Commits only after every insert, stock change, print and the Amount update
                    // have succeeded.
                    tran.Commit();
                }
            }
            #endregion

            return "OK";
        }
    }
}
