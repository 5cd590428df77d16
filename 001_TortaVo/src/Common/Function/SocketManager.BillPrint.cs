/*
 * Writes newly ordered dishes for a bill into the database and assembles the settlement parameters
 * used when a checkout slip is printed. InsertNewMenu works on a copy of the order table. It
 * expands new ClassID 2 rows into component rows read from TBMenuCompose, sends each new row whose
 * MenuType is "0" to InsertConsum or InsertEndConsum according to scYN, adjusts stock through
 * SetStockInfo for every new row, and then calls the kitchen add-notice print. Those writes take
 * the caller's GPTransaction, which InsertNewMenu itself never commits or rolls back. The
 * printPCTag overloads turn bill totals and payment inputs into a 33-slot GPParameter array, and
 * the first hands it with a per-table list to PrintCheckOutTagS. SQL text passes through the
 * shared strCom field, which each step overwrites.
 */
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using System.Collections;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 包含手机怎加单据，修改单据等相关的功能
    /// </summary>
    public partial class SocketManager : BaseForm
    {

        /// <summary>
        /// Returns the last order number used. orderNum is raised by one before each row is
        /// written, counting each expanded ClassID 2 row and each new MenuType "0" row, while
        /// component rows add nothing. Example: orderNum 10, one new set meal with two components
        /// and one new single dish gives 11 for the set meal and 12 for the dish, and the method
        /// returns 12.
        /// </summary>
        private int InsertNewMenu(GPTransaction dbTrans, string inputID, int orderNum, DateTime inTime, DataTable dtConsum, string[] prms, decimal scYN, string uid)
        {
            DataTable dtQXSH = CreatePrintTable(2);//工区消号传递出菜通知单
            DataTable dtFQSH = CreatePrintTable(2);//非工区消号打印
            try
            {
                //20110316添加状态传递和保存方法
                DataTable dtTemp = dtConsum.Copy();
                // Working on a copy leaves the caller's dtConsum untouched while matching rows are
                // removed and component rows appended. Select returns a fixed array, so rows added
                // inside the loop are never visited by this loop.
                DataRow[] drsSH = dtTemp.Select("ClassID=2 AND InFlag=1");//数据为新增加的
                DataTable dtTC = new DataTable();

                if (drsSH.Length > 0)
                {
                    for (int i = 0; i < drsSH.Length; i++)
                    {

                        // Raised before the insert, so the first row written gets the incoming
                        // orderNum plus one.
                        orderNum = orderNum + 1; //递增顺序号orderNum

                        // Write path by scYN: 0 and 3 both go through InsertConsum with buyType 0
                        // and differ only in countFlag for a BuyFlag other than "3" (1 for scYN 0,
                        // -1 for scYN 3). Any other scYN value goes through InsertEndConsum with
                        // countFlag 1. A BuyFlag of "3" always yields countFlag 0, whatever scYN
                        // is.
                        if (scYN == 0)//若时实入厨 设置出品计算标识0 时间为出菜时间 
                        {
                            if (drsSH[i]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertConsum(dbTrans, drsSH[i], inputID, orderNum, inTime, 0, uid, 0);
                            }
                            else
                            {
                                InsertConsum(dbTrans, drsSH[i], inputID, orderNum, inTime, 1, uid, 0);
                            }

                        }
                        else if (scYN == 3)
                        {
                            if (drsSH[i]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertConsum(dbTrans, drsSH[i], inputID, orderNum, inTime, 0, uid, 0);
                            }
                            else
                            {
                                InsertConsum(dbTrans, drsSH[i], inputID, orderNum, inTime, -1, uid, 0);
                            }

                        }
                        else//否则 出品标识1  结帐厨打入单菜
                        {
                            if (drsSH[i]["BuyFlag"].ToString().Trim() == "3")
                            {
                                // InsertEndConsum takes no uid; it reads the user from the row's
                                // InUser column instead.
                                InsertEndConsum(dbTrans, drsSH[i], inputID, orderNum, inTime, 0);
                            }
                            else
                            {
                                InsertEndConsum(dbTrans, drsSH[i], inputID, orderNum, inTime, 1);//出菜判断
                            }
                        }

                        // Loads this set meal's components with their per-set quantity (Nums),
                        // name, place, stock flag and unit. Single quotes in MenuID are doubled
                        // before the value goes into the SQL text, and the previous content of the
                        // shared strCom is replaced.
                        strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName";
                        strCom = strCom + " FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID ";
                        strCom = strCom + " WHERE A.MenuID='" + drsSH[i]["MenuID"].ToString().Replace("'", "''") + "'";
                        // An empty result adds no component rows, but the row is still removed
                        // from dtTemp below.
                        dtTC = SqlHelper.ExecuteTables(strCom);

                        // Each component becomes a new dtTemp row that inherits BuyFlag,
                        // BuyFlagName, Memos, InFlag and OrderNo from the set meal. Price, ClassID
                        // and UnitID columns are left unset on these rows.
                        for (int j = 0; j < dtTC.Rows.Count; j++)//设置组菜明细信息
                        {
                            DataRow drNew = dtTemp.NewRow();
                            drNew["MenuID"] = dtTC.Rows[j]["SubMenuID"].ToString();
                            drNew["MenuName"] = dtTC.Rows[j]["MenuName"].ToString();
                            drNew["PlaceID"] = dtTC.Rows[j]["PlaceID"].ToString();
                            drNew["IsStock"] = dtTC.Rows[j]["IsStock"].ToString();
                            drNew["BuyFlagName"] = drsSH[i]["BuyFlagName"].ToString();
                            drNew["BuyFlag"] = drsSH[i]["BuyFlag"].ToString();
                            drNew["Memos"] = drsSH[i]["Memos"].ToString();
                            drNew["UnitName"] = dtTC.Rows[j]["UnitName"].ToString();
                            // MenuType "1" keeps the second loop from writing this row to the
                            // consumption table while still letting it reach SetStockInfo.
                            drNew["MenuType"] = "1";
                            // Copying InFlag lets the InFlag=1 selection below include the
                            // component rows.
                            drNew["InFlag"] = drsSH[i]["InFlag"].ToString();
                            // Counts is the component's Nums times the set meal's Counts; Nums 2
                            // with Counts 3 gives 6. Both factors are parsed from text, so an
                            // empty value throws and aborts the whole method.
                            drNew["Counts"] = Convert.ToDecimal(dtTC.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drsSH[i]["Counts"].ToString());
                            drNew["OrderNo"] = drsSH[i]["OrderNo"].ToString();
                            dtTemp.Rows.Add(drNew);
                        }

                        // The row is dropped after it has been written and expanded. The next loop
                        // therefore neither writes it again nor passes it to SetStockInfo, and
                        // stock moves through its components instead.
                        dtTemp.Rows.Remove(drsSH[i]);
                    }
                }
                // After expansion this picks up both the remaining new single dishes and the
                // appended component rows, in table order.
                DataRow[] drsNew = dtTemp.Select("InFlag=1");
                for (int i = 0; i < drsNew.Length; i++)
                {
                    // Only MenuType 0 rows are inserted here, with the same scYN rules as the set
                    // meals above.
                    if (drsNew[i]["MenuType"].ToString().Trim() == "0")
                    {
                        // Numbering continues from the last number handed out in the set-meal
                        // loop.
                        orderNum = orderNum + 1; //递增顺序号orderNum

                        if (scYN == 0)//若时实入厨 设置出品计算标识0 时间为出菜时间 
                        {
                            if (drsNew[i]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertConsum(dbTrans, drsNew[i], inputID, orderNum, inTime, 0, uid, 0);
                            }
                            else
                            {
                                InsertConsum(dbTrans, drsNew[i], inputID, orderNum, inTime, 1, uid, 0);
                            }

                        }
                        else if (scYN == 3)
                        {
                            if (drsNew[i]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertConsum(dbTrans, drsNew[i], inputID, orderNum, inTime, 0, uid, 0);
                            }
                            else
                            {
                                InsertConsum(dbTrans, drsNew[i], inputID, orderNum, inTime, -1, uid, 0);
                            }

                        }
                        else//否则 出品标识1  结帐厨打入单菜
                        {
                            if (drsNew[i]["BuyFlag"].ToString().Trim() == "3")
                            {
                                InsertEndConsum(dbTrans, drsNew[i], inputID, orderNum, inTime, 0);
                            }
                            else
                            {
                                InsertEndConsum(dbTrans, drsNew[i], inputID, orderNum, inTime, 1);
                            }
                        }
                    }

                    // Stock is adjusted for every new row, component rows included, by its Counts.
                    // The last argument is 1 when IsStock is "1" and 0 for any other text, and the
                    // fourth argument is 1 in both calls.
                    if (drsNew[i]["IsStock"].ToString() == "1")
                    {
                        SetStockInfo(dbTrans, drsNew[i]["MenuID"].ToString(), Convert.ToDecimal(drsNew[i]["Counts"].ToString()), 1, 1);
                    }
                    else
                    {
                        SetStockInfo(dbTrans, drsNew[i]["MenuID"].ToString(), Convert.ToDecimal(drsNew[i]["Counts"].ToString()), 1, 0);
                    }
                }
                //打印通知单打印功能
                PrintCookAddConsumTag(dtTemp, false, "", "", inputID, "即起", "");
                // The caller gets the advanced number so that later rows on the same bill continue
                // the sequence.
                return orderNum;
            }
            catch (Exception ex)
            {
                // Failures are rethrown to the caller, which decides what happens to rows already
                // written in dbTrans.
                throw ex;
            }
        }

        /// <summary>
        /// 插入新的菜单点菜表
        /// 时实入厨类型消菜使用
        /// </summary>
        /// <param name="dr">菜单对应的datatable中的datarow</param>
        /// <param name="inputID">传入班次</param>
        /// <param name="orderNum">菜订单编号</param>
        /// <param name="inTime">消菜时间</param>
        /// <param name="countFlag">是否计算标识</param>
        /// <param name="uid">消菜员编号</param>
        /// <param name="buyType">消菜类型</param>
        private void InsertConsum(GPTransaction dbTrans, DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag, string uid, int buyType)
        {
            try
            {
                // Parameter names must match the placeholders in the statement from
                // GetInsertTBConsumList; all 22 slots are assigned below before it runs. Prices,
                // rate and counts are passed in their text form from the row.
                GPParameter[] prms = new GPParameter[22];
                prms[0] = new GPParameter("@InputID", inputID);
                prms[1] = new GPParameter("@OrderNo", orderNum);
                prms[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                prms[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                prms[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                prms[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                prms[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                // BuyTime is sent as a 24-hour text timestamp built from inTime, not as a DateTime
                // value.
                prms[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                prms[8] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                prms[9] = new GPParameter("@TargetID", dr["TargetID"].ToString());
                prms[10] = new GPParameter("@BuyType", buyType);
                prms[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                prms[12] = new GPParameter("@CountFlag", countFlag);
                // The row's States text is turned into a code: 已点 1, 入厨 2, 出品 3, 上菜 4. Any other
                // text, empty included, also becomes 1.
                if (dr["States"].ToString() == "已点")
                {
                    prms[13] = new GPParameter("@States", "1");
                }
                else if (dr["States"].ToString() == "入厨")
                {
                    prms[13] = new GPParameter("@States", "2");
                }
                else if (dr["States"].ToString() == "出品")
                {
                    prms[13] = new GPParameter("@States", "3");
                }
                else if (dr["States"].ToString() == "上菜")
                {
                    prms[13] = new GPParameter("@States", "4");
                }
                else
                {
                    prms[13] = new GPParameter("@States", "1");
                }

                prms[14] = new GPParameter("@InUser", uid);
                // TerminalID is fixed at "0" for rows written here.
                prms[15] = new GPParameter("@TerminalID", "0");
                prms[16] = new GPParameter("@Memos", dr["Memos"].ToString());

                // PlaceID may hold several places separated by commas. With more than one, the
                // current ParamInfo.PLACE_ID is used; otherwise the single value is used as it is.
                // Example: "3,5" gives PLACE_ID and "3" gives "3", while an empty value gives ""
                // because Split returns one empty element.
                string[] menuplace = dr["PlaceID"].ToString().Split(',');
                string placeid = "";
                if (menuplace.Length > 1)
                {
                    prms[17] = new GPParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    prms[17] = new GPParameter("@PlaceID", menuplace[0]);
                }
                placeid = prms[17].getVal().ToString();

                prms[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                prms[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                prms[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                prms[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                // Runs inside dbTrans, so the row becomes part of the caller's transaction.
                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), prms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Used for the scYN values other than 0 and 3. Compared with InsertConsum it has 23
        /// parameters and adds ZPrice and SettleType. It fixes BuyType at "0", takes InUser from
        /// the row instead of a uid argument, and sends no States value.
        /// </summary>
        private void InsertEndConsum(GPTransaction dbTrans, DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag)
        {
            try
            {
                GPParameter[] prms = new GPParameter[23];
                prms[0] = new GPParameter("@InputID", inputID);
                prms[1] = new GPParameter("@OrderNo", orderNum);
                prms[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                prms[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                // ZPrice is filled from the same SPrice column, so both start equal.
                prms[4] = new GPParameter("@ZPrice", dr["SPrice"].ToString());
                prms[5] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                prms[6] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                prms[7] = new GPParameter("@Rate", dr["Rate"].ToString());
                prms[8] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                prms[9] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                prms[10] = new GPParameter("@TargetID", dr["TargetID"].ToString());
                prms[11] = new GPParameter("@BuyType", "0");
                prms[12] = new GPParameter("@Counts", dr["Counts"].ToString());
                prms[13] = new GPParameter("@CountFlag", countFlag);
                // The user comes from the row; a DBNull InUser is sent as an empty string.
                prms[14] = new GPParameter("@InUser", dr["InUser"].ToString());
                prms[15] = new GPParameter("@TerminalID", "0");
                prms[16] = new GPParameter("@Memos", dr["Memos"].ToString());

                // Same place rule as InsertConsum: more than one comma-separated place falls back
                // to ParamInfo.PLACE_ID.
                string[] menuplace = dr["PlaceID"].ToString().Split(',');
                if (menuplace.Length > 1)
                {
                    prms[17] = new GPParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    prms[17] = new GPParameter("@PlaceID", menuplace[0]);
                }


                prms[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                prms[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                prms[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                // SettleType is fixed at "4" for every row written this way.
                prms[21] = new GPParameter("@SettleType", "4");
                prms[22] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBEndConsumList(), prms);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds an empty order table with 27 columns whose names match the fields read by
        /// InsertConsum, InsertEndConsum and InsertNewMenu. SPrice, Counts, Price, CPrice and
        /// MPrice are decimal and InDate is DateTime. The rest are strings, so flags such as
        /// InFlag, MenuType, IsStock and ClassID hold text like "0" or "1".
        /// </summary>
        private System.Data.DataTable CreateConsumTable()
        {
            DataTable dtConsum = new DataTable();
            try
            {
                //表列统一
                DataColumn dcsates = new DataColumn("States", typeof(string));//同MB_State
                dtConsum.Columns.Add(dcsates);

                DataColumn dcKeyID = new DataColumn("MenuID", typeof(string));
                dtConsum.Columns.Add(dcKeyID);

                DataColumn dcKeyTitle = new DataColumn("MenuName", typeof(string));
                dtConsum.Columns.Add(dcKeyTitle);
                DataColumn dcSPrice = new DataColumn("SPrice", typeof(decimal));
                dtConsum.Columns.Add(dcSPrice);

                // Counts is decimal, so the Nums × Counts product stored by InsertNewMenu keeps
                // fractional quantities.
                DataColumn dcQuantity = new DataColumn("Counts", typeof(decimal));
                dtConsum.Columns.Add(dcQuantity);

                DataColumn dcTotal = new DataColumn("Price", typeof(decimal));
                dtConsum.Columns.Add(dcTotal);

                DataColumn dcBuyFlag = new DataColumn("BuyFlag", typeof(string));
                dtConsum.Columns.Add(dcBuyFlag);
                DataColumn dcBuyFlagName = new DataColumn("BuyFlagName", typeof(string));
                dtConsum.Columns.Add(dcBuyFlagName);

                DataColumn dcUnit = new DataColumn("UnitName", typeof(string));
                dtConsum.Columns.Add(dcUnit);

                DataColumn dcCatTitle = new DataColumn("ClassName", typeof(string));
                dtConsum.Columns.Add(dcCatTitle);

                DataColumn dcTime = new DataColumn("InDate", typeof(DateTime));
                dtConsum.Columns.Add(dcTime);

                DataColumn dcMemberID = new DataColumn("InUser", typeof(string));
                dtConsum.Columns.Add(dcMemberID);

                DataColumn dcUnitID = new DataColumn("UnitID", typeof(string));
                dtConsum.Columns.Add(dcUnitID);

                DataColumn dcClassID = new DataColumn("ClassID", typeof(string));
                dtConsum.Columns.Add(dcClassID);

                DataColumn dcCPrice = new DataColumn("CPrice", typeof(decimal));
                dtConsum.Columns.Add(dcCPrice);

                DataColumn dcMPrice = new DataColumn("MPrice", typeof(decimal));
                dtConsum.Columns.Add(dcMPrice);

                DataColumn dcRate = new DataColumn("Rate", typeof(string));
                dtConsum.Columns.Add(dcRate);

                DataColumn dcPlaceID = new DataColumn("PlaceID", typeof(string));
                dtConsum.Columns.Add(dcPlaceID);

                // InFlag is text, yet InsertNewMenu filters it with InFlag=1; the DataTable
                // expression engine converts between the two for the comparison.
                DataColumn dcInFlag = new DataColumn("InFlag", typeof(string));
                dtConsum.Columns.Add(dcInFlag);


                DataColumn dcMemos = new DataColumn("Memos", typeof(string));
                dtConsum.Columns.Add(dcMemos);

                DataColumn dcTargetID = new DataColumn("TargetID", typeof(string));
                dtConsum.Columns.Add(dcTargetID);

                DataColumn dcOrderNo = new DataColumn("OrderNo", typeof(string));
                dtConsum.Columns.Add(dcOrderNo);

                DataColumn dcIsStock = new DataColumn("IsStock", typeof(string));
                dtConsum.Columns.Add(dcIsStock);

                // InsertNewMenu writes MenuType "0" rows to the database and gives "1" to the
                // component rows it creates.
                DataColumn dcMenuType = new DataColumn("MenuType", typeof(string));
                dtConsum.Columns.Add(dcMenuType);

                DataColumn dcCountFlag = new DataColumn("CountFlag", typeof(string));
                dtConsum.Columns.Add(dcCountFlag);

                DataColumn dcIsDiscount = new DataColumn("IsDiscount", typeof(string));
                dtConsum.Columns.Add(dcIsDiscount);

                DataColumn dcIsGuqing = new DataColumn("IsGuqing", typeof(string));
                dtConsum.Columns.Add(dcIsGuqing);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returned with no rows; callers fill it.
            return dtConsum;
        }

        /// <summary>
        /// Prepares a checkout slip for one table or a table group. Each table becomes a text entry
        /// "InputID,TableID,UserID,service,TableName", and the consumption rows of all listed bills
        /// are loaded into dt. The settlement parameters are filled for the entry whose InputID
        /// equals groupInput, and everything goes to PrintCheckOutTagS when printing is enabled.
        /// </summary>
        private void printPCTag(string tid, string tableName, string InputID_O, string ConsumPrice, string BaseConsume, string XJPrice,
          string txtPriceY, string txtCoupon, string WXZF, string txtSale, string fwf, string type, string moling, string groupInput, string MenberID, string CardID, bool rdoCC, bool rdoJF,
          string dzkq, string cardPrice, string isPoint, bool zanshi, string txtGuestCount, string cmbZhifu, string cmbDisCount)
        {
            ArrayList tables = new ArrayList();

            string InputID = "";
            string TableID = "";
            string alys = "";

            string zhifu = "";
            decimal Jinbi = 0;
            string KHCZ = "";
            decimal SRJ = 0;
            string kuaishuaka = "";

            DataTable dtGuest;
            GPParameter[] prms = new GPParameter[33];
            // An empty groupInput means a single table. UserID comes from TBTableList and becomes
            // "0" when null or DBNull, and the fwf argument serves as that table's service fee.
            // groupInput is then set to InputID_O so the loop below matches this entry.
            if (groupInput.Trim() == "")
            {
                strCom = "SELECT UserID FROM TBTableList WHERE TableID='" + tid.Replace("'", "''") + "'";
                object userid = SqlHelper.ExecuteScalar(strCom);
                if (userid is DBNull || userid == null)
                {
                    tables.Add(InputID_O.Trim() + "," + tid + ",0," + fwf + "," + tableName);
                }
                else
                {
                    tables.Add(InputID_O.Trim() + "," + tid + "," + userid.ToString() + "," + fwf + "," + tableName);
                }
                strCom = "SELECT * FROM TBConsumList WHERE InputID='" + InputID_O.Trim().Replace("'", "''") + "'";
                groupInput = InputID_O.Trim();
            }
            else
            {
                // For a group, each TBCheckIn row with this GroupID is read through correlated
                // subqueries together with its table's name, BaseConsume, Service rate, UserID and
                // Amount.
                strCom = "SELECT InputID,TableID,(SELECT TableName0 FROM TBTableList WHERE TableID=TBCheckIn.TableID) TableName, "
                    + "(SELECT BaseConsume FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) BaseConsume,"
                    + "(SELECT Service FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID=TBCheckIn.TableID)) Service,"
                    + "(SELECT UserID FROM TBTableList WHERE TableID=TBCheckIn.TableID) UserID,(SELECT Amount FROM TBTableList WHERE TableID=TBCheckIn.TableID) Amount "
                    + "FROM TBCheckIn WHERE GroupID='" + groupInput.Trim().Replace("'", "''") + "'";
                dtGuest = SqlHelper.ExecuteTables(strCom);
                strCom = "SELECT * FROM TBConsumList WHERE ";
                string fwfaa = "0";
                // The service fee per table is the larger of Amount and BaseConsume times the
                // Service rate, formatted to one decimal place. Example: Amount 300, BaseConsume
                // 200 and Service 0.1 give 30.0; with Amount 150 it is 200 × 0.1 = 20.0. An empty
                // UserID is stored as "0".
                for (int i = 0; i < dtGuest.Rows.Count; i++)
                {
                    if (Convert.ToDecimal(dtGuest.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(dtGuest.Rows[i]["BaseConsume"].ToString()))
                    {
                        fwfaa = Convert.ToDecimal(Convert.ToDecimal(dtGuest.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(dtGuest.Rows[i]["Service"].ToString())).ToString("0.0");
                    }
                    else
                    {
                        fwfaa = Convert.ToDecimal(Convert.ToDecimal(dtGuest.Rows[i]["BaseConsume"].ToString()) * Convert.ToDecimal(dtGuest.Rows[i]["Service"].ToString())).ToString("0.0");
                    }

                    if (dtGuest.Rows[i]["UserID"].ToString().Trim() == "")
                    {
                        tables.Add(dtGuest.Rows[i]["InputID"].ToString() + "," + dtGuest.Rows[i]["TableID"].ToString() + ",0," + fwfaa + "," + dtGuest.Rows[i]["TableName"].ToString());
                    }
                    else
                    {
                        tables.Add(dtGuest.Rows[i]["InputID"].ToString() + "," + dtGuest.Rows[i]["TableID"].ToString() + "," + dtGuest.Rows[i]["UserID"].ToString() + "," + fwfaa + "," + dtGuest.Rows[i]["TableName"].ToString());
                    }
                    // Each bill adds an InputID condition followed by " OR ".
                    strCom = strCom + " InputID='" + dtGuest.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                }
                // Cuts the last three characters, the trailing "OR ", so the WHERE clause ends
                // after the final condition.
                strCom = strCom.Substring(0, strCom.Length - 3);
            }

            // dt holds the consumption rows of every listed bill and feeds both the totals below
            // and the print call.
            DataTable dt = SqlHelper.ExecuteTables(strCom);

            // Each pass replaces prms. Only the entry whose InputID equals groupInput gets the
            // full set of values, and the loop stops at it, so that array is what reaches the
            // print call.
            for (int i = 0; i < tables.Count; i++)
            {
                InputID = tables[i].ToString().Split(',')[0];
                TableID = tables[i].ToString().Split(',')[1];

                prms = new GPParameter[33];
                prms[0] = new GPParameter("InputID", InputID);
                if (InputID == groupInput)
                {
                    decimal SumConsum = 0;
                    decimal CostPrice = 0;
                    // CostPrice sums CPrice × Counts over all rows, and SumConsum sums SPrice ×
                    // Counts over BuyFlag "3" rows only. Example: rows (CPrice 5, Counts 2) and
                    // (SPrice 20, CPrice 8, Counts 1, BuyFlag "3") give CostPrice 18 and SumConsum
                    // 20. Rows from every bill in dt count.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        CostPrice += Convert.ToDecimal(dt.Rows[j]["CPrice"]) * Convert.ToDecimal(dt.Rows[j]["Counts"]);
                        if (dt.Rows[j]["BuyFlag"].ToString() == "3")
                        {
                            SumConsum += Convert.ToDecimal(dt.Rows[j]["SPrice"]) * Convert.ToDecimal(dt.Rows[j]["Counts"]);
                        }
                    }

                    prms[1] = new GPParameter("@ConsumPrice", ConsumPrice);//消费总额 包括小费等
                    prms[2] = new GPParameter("@BaseConsume", BaseConsume);//低消
                    // The service fee is the fourth field of the entry: fwf for a single table, or
                    // the per-table figure computed above for a group.
                    prms[3] = new GPParameter("@Service", tables[i].ToString().Split(',')[3]);//服务费
                    // The amount due is the larger of txtPriceY and BaseConsume, plus fwf;
                    // txtPriceY 180, BaseConsume 200 and fwf 20 give 220. Equal values take the
                    // BaseConsume branch with the same result.
                    if (Convert.ToDecimal(txtPriceY) > Convert.ToDecimal(Convert.ToDecimal(BaseConsume)))//菜金大于低消
                    {
                        prms[4] = new GPParameter("@SumShould", Convert.ToDecimal(txtPriceY) + Convert.ToDecimal(fwf));
                    }
                    else//菜金小于低消
                    {
                        prms[4] = new GPParameter("@SumShould", Convert.ToDecimal(BaseConsume) + Convert.ToDecimal(fwf));
                    }

                    prms[5] = new GPParameter("@CardDisCount", "0");//金额类折扣
                    prms[6] = new GPParameter("@DisCountType", "");//折扣卡类型

                    prms[7] = new GPParameter("@DisCountCard", "");//折扣卡号
                    prms[8] = new GPParameter("@PointCard", "");//积分卡卡号
                    prms[9] = new GPParameter("@PointNum", "0");//积分数 折做小费
                    prms[13] = new GPParameter("@MenberID", "");//会员卡号 非会员置为空

                    #region 金额折扣
                    // Settlement types "2" and "3" skip this block and the card and IC blocks
                    // below, keeping the defaults just assigned. The non-short-circuit & evaluates
                    // both comparisons, which gives the same result here.
                    if (type != "2" & type != "3")
                    {
                        prms[5] = new GPParameter("@CardDisCount", txtSale);
                        // A positive txtSale records an amount discount with its type, "0" in
                        // cmbDisCount meaning none. Otherwise points may be awarded instead, so an
                        // amount discount and points never both apply.
                        if (Convert.ToDecimal(txtSale) > 0)//有金额折扣
                        {
                            if (cmbDisCount == "0")
                                prms[6] = new GPParameter("@DisCountType", "");
                            else
                                prms[6] = new GPParameter("@DisCountType", cmbDisCount);

                            prms[7] = new GPParameter("@DisCountCard", "");
                        }
                        else
                        {
                            prms[6] = new GPParameter("@DisCountType", "");//折扣卡类型 042311 折扣卡明细报表查询
                            prms[7] = new GPParameter("@DisCountCard", "");
                            // Points apply only when isPoint is non-empty and not "0"; isPoint is
                            // then the multiplier below.
                            if (isPoint.Trim() == "" || isPoint.Trim() == "0")
                            {
                                prms[8] = new GPParameter("@PointCard", "");
                                prms[9] = new GPParameter("@PointNum", "0");
                            }
                            else
                            {
                                prms[13] = new GPParameter("@MenberID", MenberID);//会员卡卡号

                                //计算折扣分类号
                                if (kuaishuaka == "")
                                {
                                    // kuaishuaka starts empty in this method, so the base is
                                    // txtPriceY. A non-empty value sums SPrice × Counts over rows
                                    // whose ClassID followed by "|" occurs in it.
                                    SRJ = Convert.ToDecimal(txtPriceY);
                                }
                                else
                                {
                                    for (int m = 0; m < dt.Rows.Count; m++)
                                    {
                                        if (kuaishuaka.IndexOf(dt.Rows[m]["ClassID"].ToString() + "|") > -1)
                                            SRJ = SRJ + Convert.ToDecimal(dt.Rows[m]["SPrice"]) * Convert.ToDecimal(dt.Rows[m]["Counts"]);
                                    }
                                }
                                // Points are (base − txtCoupon − moling) × isPoint, floored at 0.
                                // Example: base 200, coupon 20, moling 5 and isPoint 0.1 give
                                // 17.5, while a coupon of 250 would go negative and is set to 0.
                                // alys carries MenberID to the print call.
                                SRJ = (SRJ - Convert.ToDecimal(txtCoupon) - Convert.ToDecimal(moling)) * Convert.ToDecimal(isPoint);
                                if (SRJ < 0)
                                    SRJ = 0;
                                alys = MenberID;
                                prms[8] = new GPParameter("@PointCard", MenberID);
                                prms[9] = new GPParameter("@PointNum", SRJ);
                                Jinbi = SRJ;
                            }

                        }
                    }
                    #endregion
                    prms[10] = new GPParameter("@SuiyiDisCount", "0");//优惠类折扣
                    prms[11] = new GPParameter("@DJDisCount", "0");//毛零折扣
                    prms[12] = new GPParameter("@ReceivedCard", "0");//持卡消费
                    prms[14] = new GPParameter("@CardID", "");//工会会员卡号
                    prms[15] = new GPParameter("@ReceivedTicket", "0");

                    #region 持卡消费
                    // SuiyiDisCount receives the BuyFlag "3" total and DJDisCount the moling
                    // amount. cardPrice is booked as ReceivedCard when rdoCC is set, otherwise as
                    // ReceivedTicket when rdoJF is set, and rdoCC wins when both are set. A
                    // non-zero cardPrice also fills MenberID and CardID, replacing any MenberID
                    // from the points step.
                    if (type != "2" & type != "3")
                    {
                        prms[10] = new GPParameter("@SuiyiDisCount", SumConsum);
                        prms[11] = new GPParameter("@DJDisCount", moling);
                        if (rdoCC)
                        {
                            prms[12] = new GPParameter("@ReceivedCard", cardPrice);
                        }
                        else if (rdoJF)
                        {
                            prms[15] = new GPParameter("@ReceivedTicket", cardPrice);
                        }

                        if (Convert.ToDecimal(cardPrice) != 0)
                        {
                            prms[13] = new GPParameter("@MenberID", MenberID);
                            prms[14] = new GPParameter("@CardID", CardID);//会员卡号
                        }



                    }
                    #endregion

                    prms[16] = new GPParameter("@ReceivedIC", "0");//IC卡消费
                    prms[17] = new GPParameter("@ICCardNO", "");//IC卡编号
                    prms[18] = new GPParameter("@ReceivedCredit", "0");//信用卡消费
                    prms[19] = new GPParameter("@CompanyID", "");//信用卡公司缩写

                    #region IC卡或eTicket
                    if (type != "2" & type != "3")
                    {
                        // txtCoupon is compared as text, so only the exact string "0" skips it;
                        // "0.00" is recorded as an IC amount with cmbZhifu as the card number.
                        if (txtCoupon != "0")
                        {
                            prms[16] = new GPParameter("@ReceivedIC", txtCoupon);
                            prms[17] = new GPParameter("@ICCardNO", cmbZhifu);//IC卡或eTicket卡编号
                        }
                    }
                    #endregion

                    prms[20] = new GPParameter("@IsSettle", "1");//是否结账
                    prms[21] = new GPParameter("@SettleType", type);//结账方式:现金，支票

                    // Cash received: types "0" and "1" use XJPrice, "6" and "7" use WXZF, and any
                    // other type records "0".
                    if (type == "0")
                    {
                        prms[22] = new GPParameter("@ReceivedCash", XJPrice);
                    }
                    else if (type == "1")
                    {
                        prms[22] = new GPParameter("@ReceivedCash", XJPrice);
                    }
                    else if (type == "6" || type == "7")
                    {
                        prms[22] = new GPParameter("@ReceivedCash", WXZF);
                    }
                    else
                    {
                        prms[22] = new GPParameter("@ReceivedCash", "0");
                    }
                    if (Convert.ToDecimal(prms[22].getVal()) < 0)
                    { }

                    prms[23] = new GPParameter("@SumCost", CostPrice);//成本总计
                    prms[24] = new GPParameter("@MPrice", "0");//会员差价，折扣总额
                    prms[25] = new GPParameter("@Memos", "");//备注
                    // EndTime is the local clock at the moment the slip is prepared, in 24-hour
                    // text form.
                    prms[26] = new GPParameter("@EndTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Cashier, place and counter come from the shared ParamInfo settings;
                    // EndOrderID is fixed at "1".
                    prms[28] = new GPParameter("@EndUserID", ParamInfo.USER_ID);//收银员
                    prms[29] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);//结账地点
                    prms[30] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);//结帐柜台
                    prms[31] = new GPParameter("@EndOrderID", "1");//结账顺序号
                    prms[32] = new GPParameter("Invoice", "0");//发票
                    break;
                }
            }

            // Printing happens only when PRINTPAGE0 is not "0" and at least one consumption row
            // was found. The table list, guest count, parameters, rows and alys are passed on.
            if (ParamInfo.PRINTPAGE0!="0" && dt.Rows.Count > 0)
            {
                //打印所有的客户(多次调用)
                PrintCheckOutTagS("2", tables, txtGuestCount, prms, dt, "0.0", "", alys);
            }
        }
        //包含最初的转台未结账打印的信息

        private void printPCTag(DataTable dtConsumList, string tid, string tableName, string InputID_O, string ConsumPrice, string BaseConsume, string XJPrice,
         string txtPriceY, string txtCoupon, string WXZF, string txtSale, string fwf, string type, string moling, string groupInput, string MenberID, string CardID, bool rdoCC, bool rdoJF,
         string dzkq, string cardPrice, string isPoint, bool zanshi, string txtGuestCount, string cmbZhifu, string cmbDisCount)
        {
            // Fills the same 33-slot settlement array as the overload above, but for the single
            // bill InputID_O and from the rows in dtConsumList instead of a database query.
            // Service is fixed at "0" and no table list is built. Points are never computed: a
            // zero txtSale only resets the point fields to empty and "0".
            ArrayList tables = new ArrayList();

            string InputID = "";
            string TableID = "";
            string alys = "";
            decimal Consum0 = 0;

            string zhifu = "";
            decimal Jinbi = 0;
            string KHCZ = "";

            DataTable dt;

            GPParameter[] prms = new GPParameter[33];
            prms = new GPParameter[33];
            prms[0] = new GPParameter("InputID", InputID_O);
            decimal SumConsum = 0;
            decimal CostPrice = 0;
            // Same totals as the first overload, taken from dtConsumList: CostPrice over all rows,
            // SumConsum over BuyFlag "3" rows.
            for (int j = 0; j < dtConsumList.Rows.Count; j++)
            {
                CostPrice += Convert.ToDecimal(dtConsumList.Rows[j]["CPrice"]) * Convert.ToDecimal(dtConsumList.Rows[j]["Counts"]);
                if (dtConsumList.Rows[j]["BuyFlag"].ToString() == "3")
                {
                    SumConsum += Convert.ToDecimal(dtConsumList.Rows[j]["SPrice"]) * Convert.ToDecimal(dtConsumList.Rows[j]["Counts"]);
                }
            }

            prms[1] = new GPParameter("@ConsumPrice", ConsumPrice);//消费总额 包括小费等
            prms[2] = new GPParameter("@BaseConsume", BaseConsume);//低消
            // Service is recorded as "0" here, even though SumShould below still adds fwf.
            prms[3] = new GPParameter("@Service", "0");//服务费
            // The amount due is the larger of txtPriceY and BaseConsume, plus fwf; txtPriceY 250,
            // BaseConsume 200 and fwf 25 give 275.
            if (Convert.ToDecimal(txtPriceY) > Convert.ToDecimal(Convert.ToDecimal(BaseConsume)))//菜金大于低消
            {
                prms[4] = new GPParameter("@SumShould", Convert.ToDecimal(txtPriceY) + Convert.ToDecimal(fwf));
            }
            else//菜金小于低消
            {
                prms[4] = new GPParameter("@SumShould", Convert.ToDecimal(BaseConsume) + Convert.ToDecimal(fwf));
            }

            prms[5] = new GPParameter("@CardDisCount", "0");//金额类折扣
            prms[6] = new GPParameter("@DisCountType", "");//折扣卡类型

            prms[7] = new GPParameter("@DisCountCard", "");//折扣卡号
            prms[8] = new GPParameter("@PointCard", "");//积分卡卡号
            prms[9] = new GPParameter("@PointNum", "0");//积分数 折做小费
            prms[13] = new GPParameter("@MenberID", "");//会员卡号 非会员置为空

            #region 金额折扣
            // Types "2" and "3" keep the zero and empty defaults. Other types record txtSale and,
            // when it is positive, the cmbDisCount type, with "0" meaning none.
            if (type != "2" & type != "3")
            {
                prms[5] = new GPParameter("@CardDisCount", txtSale);
                if (Convert.ToDecimal(txtSale) > 0)//有金额折扣
                {
                    if (cmbDisCount == "0")
                        prms[6] = new GPParameter("@DisCountType", "");
                    else
                        prms[6] = new GPParameter("@DisCountType", cmbDisCount);

                    prms[7] = new GPParameter("@DisCountCard", "");
                }
                else
                {
                    prms[6] = new GPParameter("@DisCountType", "");//折扣卡类型 042311 折扣卡明细报表查询
                    prms[7] = new GPParameter("@DisCountCard", "");
                    prms[8] = new GPParameter("@PointCard", "");
                    prms[9] = new GPParameter("@PointNum", "0");
                }
            }
            #endregion
            prms[10] = new GPParameter("@SuiyiDisCount", "0");//优惠类折扣
            prms[11] = new GPParameter("@DJDisCount", "0");//毛零折扣
            prms[12] = new GPParameter("@ReceivedCard", "0");//持卡消费
            prms[14] = new GPParameter("@CardID", "");//工会会员卡号
            prms[15] = new GPParameter("@ReceivedTicket", "0");

            #region 持卡消费
            // Same card rules as the first overload: rdoCC books cardPrice as card payment,
            // otherwise rdoJF books it as a ticket, and a non-zero cardPrice fills MenberID and
            // CardID.
            if (type != "2" & type != "3")
            {
                prms[10] = new GPParameter("@SuiyiDisCount", SumConsum);
                prms[11] = new GPParameter("@DJDisCount", moling);
                if (rdoCC)
                {
                    prms[12] = new GPParameter("@ReceivedCard", cardPrice);
                }
                else if (rdoJF)
                {
                    prms[15] = new GPParameter("@ReceivedTicket", cardPrice);
                }

                if (Convert.ToDecimal(cardPrice) != 0)
                {
                    prms[13] = new GPParameter("@MenberID", MenberID);
                    prms[14] = new GPParameter("@CardID", CardID);//会员卡号
                }
            }
            #endregion

            prms[16] = new GPParameter("@ReceivedIC", "0");//IC卡消费
            prms[17] = new GPParameter("@ICCardNO", "");//IC卡编号
            prms[18] = new GPParameter("@ReceivedCredit", "0");//信用卡消费
            prms[19] = new GPParameter("@CompanyID", "");//信用卡公司缩写

            #region IC卡或eTicket
            if (type != "2" & type != "3")
            {
                // As in the first overload, an IC or eTicket amount is recorded unless txtCoupon
                // is exactly the text "0".
                if (txtCoupon != "0")
                {
                    prms[16] = new GPParameter("@ReceivedIC", txtCoupon);
                    prms[17] = new GPParameter("@ICCardNO", cmbZhifu);
                }
            }
            #endregion

            prms[20] = new GPParameter("@IsSettle", "1");//是否结账
            prms[21] = new GPParameter("@SettleType", type);//结账方式:现金，支票
            // Cash by type: "0" or "1" gives XJPrice, "6" or "7" gives WXZF, and anything else
            // gives "0".
            if (type == "0")
            {
                prms[22] = new GPParameter("@ReceivedCash", XJPrice);
            }
            else if (type == "1")
            {
                prms[22] = new GPParameter("@ReceivedCash", XJPrice);
            }
            else if (type == "6" || type == "7")
            {
                prms[22] = new GPParameter("@ReceivedCash", WXZF);
            }
            else
            {
                prms[22] = new GPParameter("@ReceivedCash", "0");
            }
            if (Convert.ToDecimal(prms[22].getVal()) < 0)
            { }

            prms[23] = new GPParameter("@SumCost", CostPrice);//成本总计
            prms[24] = new GPParameter("@MPrice", "0");//会员差价，折扣总额
            prms[25] = new GPParameter("@Memos", "");//备注
            // The closing fields match the first overload: current time, the ParamInfo cashier,
            // place and counter, EndOrderID "1" and Invoice "0".
            prms[26] = new GPParameter("@EndTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            prms[28] = new GPParameter("@EndUserID", ParamInfo.USER_ID);//收银员
            prms[29] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);//结账地点
            prms[30] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);//结帐柜台
            prms[31] = new GPParameter("@EndOrderID", "1");//结账顺序号
            prms[32] = new GPParameter("Invoice", "0");//发票
        }

    }
}
