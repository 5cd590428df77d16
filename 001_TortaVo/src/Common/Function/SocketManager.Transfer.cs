/*
 * Runs a TCP request service and kitchen-ticket printing for orders. ReceiveFile1 loops forever:
 * ReceiveFileName accepts one connection and reads one line, and the first character of that line
 * picks a command handler. The handlers query or update order tables through SqlHelper, print
 * tickets, and reply with SendString on a fresh connection to the client's IP, on port 5177 or
 * 5175. PrintCookMenu splits set menus into their parts, prints one ticket per kitchen place, and
 * can also print pass tickets grouped by printer. SendAppFile and SendFile share the fields fs, t
 * and tcnt with the timer handler theout, and cip holds the client IP that error replies go to.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using TortaVo.Common.Controls;
using System.Timers;
using System.Collections.Specialized;
using System.Web;
using System.Configuration;
using System.Data.SqlClient;

namespace TortaVo.Common.Function
{
    public partial class SocketManager : BaseForm
    {
        /// <summary>
        /// Prints kitchen tickets for the rows in dtConsum and changes dtConsum while doing so.
        /// Set-menu rows (ClassID=2) are swapped for their component rows. When flg is "1", each
        /// printed item also adjusts stock. When tagNM is "点菜单" and ISPRINTSEND is above zero, pass
        /// tickets grouped by printer are printed too. Titles get " (外卖)", or, when PRINTNUMTYPE is
        /// not "0", the characters of the first row's inputID from index 8 onward.
        /// </summary>
        public void PrintCookMenu(DataTable dtConsum, string tagNM, string inputID, string flg)
        {
            // Loads every consumable place with its own printer setting Print0. Print1 is '不打印'
            // when DeliveryID is 0, otherwise it is the delivery group's printer.
            DataTable dtPlace = SqlHelper.ExecuteTables("SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1");
            DataTable dt = CreatePrintTable(2);
            DataTable dt2 = CreatePrintTable(2);
            DataRow[] dr;
            string print = "";
            DataRow row;
            try
            {
                // Select returns a fixed array, so adding component rows and removing the parent
                // row inside the loop does not change which rows are visited.
                DataRow[] drs = dtConsum.Select("ClassID=2");
                DataTable dt1 = new DataTable();
                if (drs.Length > 0)
                {
                    for (int j = 0; j < drs.Length; j++)
                    {
                        // strCom is a class field, not a local. The query lists each component of
                        // the set menu with its own name, place and unit.
                        strCom = @"SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID  WHERE A.MenuID='" + drs[j]["MenuID"].ToString() + "'";
                        dt1 = SqlHelper.ExecuteTables(strCom);
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            row = dtConsum.NewRow();
                            row["MenuID"] = dt1.Rows[i]["SubMenuID"].ToString();
                            row["MenuName"] = dt1.Rows[i]["MenuName"].ToString();
                            row["PlaceID"] = dt1.Rows[i]["PlaceID"].ToString();
                            // Each component inherits the parent's memo. Columns that are not set
                            // here, such as OrderNo and IsStock, keep the new row's defaults.
                            row["Memos"] = drs[j]["Memos"].ToString();
                            row["UnitName"] = dt1.Rows[i]["UnitName"].ToString();
                            // MenuType "1" marks a row that was created from a set menu.
                            row["MenuType"] = "1";
                            // The component quantity is the per-set amount times the sets ordered.
                            // For example, 2 per set times 3 sets gives 6.
                            row["Counts"] = Convert.ToDecimal(dt1.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(drs[j]["Counts"].ToString());
                            dtConsum.Rows.Add(row);
                        }
                        // The parent row is removed so that only its components are printed and
                        // counted for stock.
                        dtConsum.Rows.Remove(drs[j]);
                    }
                }
                // Each place gets its own ticket table, rebuilt on every pass of the loop.
                for (int j = 0; j < dtPlace.Rows.Count; j++)
                {
                    dt = CreatePrintTable(2);
                    // Items are matched to the place by comparing PlaceID as a string.
                    dr = dtConsum.Select("PlaceID='" + dtPlace.Rows[j]["PlaceID"].ToString() + "'");
                    for (int i = 0; i < dr.Length; i++)
                    {
                        if (flg == "1")
                        {
                            // Only IsStock equal to "1" passes 1 as the last argument. Component
                            // rows leave IsStock unset, which converts to "", so they take the 0
                            // branch.
                            if (dr[i]["IsStock"].ToString() == "1")
                            {
                                SetStockInfo(dr[i]["MenuID"].ToString(), Convert.ToDecimal(dr[i]["Counts"].ToString()), 1, 1);
                            }
                            else
                            {
                                SetStockInfo(dr[i]["MenuID"].ToString(), Convert.ToDecimal(dr[i]["Counts"].ToString()), 1, 0);
                            }
                        }

                        // For a count of 2 and a unit "份", NUM becomes "2.0/份", because the count
                        // is always shown with one decimal.
                        row = dt.NewRow();
                        row["NM"] = dr[i]["MenuName"].ToString();
                        row["NUM"] = Convert.ToDecimal(dr[i]["Counts"].ToString()).ToString("0.0") + "/" + dr[i]["UnitName"].ToString();
                        row["MSG"] = dr[i]["Memos"].ToString();
                        row["ORD"] = dr[i]["OrderNo"].ToString();
                        dt.Rows.Add(row);
                    }
                    // A place with no matching items prints nothing.
                    if (dr.Length > 0)
                    {
                        // A PlaceID that contains a comma only sets print to "". Printing happens
                        // only in the else branch, so no ticket is sent for such places.
                        if (dtPlace.Rows[j]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            print = "";
                        }
                        else
                        {
                            // Maps Print0 to a printer: empty or "不打印" becomes "不打印", "本地打印"
                            // becomes an empty printer name, and any other value is passed on as
                            // the printer name.
                            if (dtPlace.Rows[j]["Print0"].ToString().Trim() == "")
                            {
                                print = "不打印";
                            }
                            else if (dtPlace.Rows[j]["Print0"].ToString().Trim() == "不打印")
                            {
                                print = "不打印";
                            }
                            else if (dtPlace.Rows[j]["Print0"].ToString().Trim() == "本地打印")
                            {
                                print = "";
                            }
                            else
                            {
                                print = dtPlace.Rows[j]["Print0"].ToString().Trim();
                            }
                            // PRINTCOOK must be "1" and the printer must not be "不打印" for a place
                            // ticket to print.
                            if (ParamInfo.PRINTCOOK == "1")
                            {
                                if (print != "不打印")
                                {
                                    // PRINTTYPE1 chooses between PrintAddConsmumTagByPage and
                                    // PrintAddConsmumTagByRow for place tickets.
                                    if (ParamInfo.PRINTTYPE1 == "0")
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTagByPage(tagNM + " (外卖)", "", "", print, dt, inputID);
                                        }
                                        else
                                        {
                                            // Substring(8) needs the first row's inputID to be at
                                            // least 8 characters long. A shorter one throws, and
                                            // the catch rethrows the exception.
                                            PrintAddConsmumTagByPage(tagNM + " (外卖_" + dtConsum.Rows[0]["inputID"].ToString().Substring(8) + ")", "", "", print, dt, inputID);
                                        }
                                    }
                                    else
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTagByRow(tagNM + " (外卖)", "", "", print, dt, inputID);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTagByRow(tagNM + " (外卖_" + dtConsum.Rows[0]["inputID"].ToString().Substring(8) + ")", "", "", print, dt, inputID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Pass tickets print only for tagNM "点菜单". Convert.ToInt32 throws if ISPRINTSEND
                // is not numeric.
                if (tagNM == "点菜单")
                {
                    if (Convert.ToInt32(ParamInfo.ISPRINTSEND) > 0)
                    {
                        //查传菜单打印的厨房分组
                        strCom = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                        // Places that belong to a delivery group are sorted by printer, so places
                        // sharing a printer come one after another. The loop below merges each run
                        // of them into one ticket.
                        dtPlace = SqlHelper.ExecuteTables(strCom);
                        string pr = "";
                        dt = CreatePrintTable(2);
                        for (int j = 0; j < dtPlace.Rows.Count; j++)
                        {
                            // pr starts as "", so the first place always opens a group. Later
                            // places join the group while their printer equals pr.
                            if (pr == dtPlace.Rows[j]["Print0"].ToString().Trim() || pr == "")
                            {
                                pr = dtPlace.Rows[j]["Print0"].ToString().Trim();
                                dr = dtConsum.Select("PlaceID='" + dtPlace.Rows[j]["PlaceID"].ToString() + "'");
                                int i = 0;
                                while (i < dr.Length)
                                {
                                    // When PRINT_CHUANCAI is "0", items of place "01" are left off
                                    // pass tickets and all other items are added.
                                    if (ParamInfo.PRINT_CHUANCAI == "0" && dr[i]["PlaceID"].ToString() == "01")
                                    {

                                    }
                                    else
                                    {
                                        row = dt.NewRow();
                                        row["NM"] = dr[i]["MenuName"].ToString();
                                        row["NUM"] = Convert.ToDecimal(dr[i]["Counts"].ToString()).ToString("0.0") + "/" + dr[i]["UnitName"].ToString();
                                        row["MSG"] = dr[i]["Memos"].ToString();
                                        // Pass-ticket rows always carry ORD "0" rather than the
                                        // item's OrderNo.
                                        row["ORD"] = "0";
                                        dt.Rows.Add(row);
                                    }
                                    i++;
                                }
                            }
                            else
                            {
                                // The printer has changed, so the finished group goes to the
                                // previous printer pr. Then a new table is started with this
                                // place's items.
                                if (dt.Rows.Count > 0)
                                {
                                    // PRINTTYPE2 chooses page or row printing for pass tickets,
                                    // the same way PRINTTYPE1 does for place tickets.
                                    if (ParamInfo.PRINTTYPE2 == "0")
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTagByPage("传菜单 (外卖)", "", "", pr, dt, inputID);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTagByPage("传菜单 (外卖_" + dtConsum.Rows[0]["inputID"].ToString().Substring(8) + ")", "", "", pr, dt, inputID);
                                        }
                                    }
                                    else
                                    {
                                        if (ParamInfo.PRINTNUMTYPE == "0")
                                        {
                                            PrintAddConsmumTagByRow("传菜单 (外卖)", "", "", pr, dt, inputID);
                                        }
                                        else
                                        {
                                            PrintAddConsmumTagByRow("传菜单 (外卖_" + dtConsum.Rows[0]["inputID"].ToString().Substring(8) + ")", "", "", pr, dt, inputID);
                                        }
                                    }
                                }
                                // Starts the next group for the new printer and fills it the same
                                // way as the matching branch above.
                                dt = CreatePrintTable(2);
                                pr = dtPlace.Rows[j]["Print0"].ToString().Trim();
                                dr = dtConsum.Select("PlaceID='" + dtPlace.Rows[j]["PlaceID"].ToString() + "'");
                                int i = 0;
                                while (i < dr.Length)
                                {
                                    if (ParamInfo.PRINT_CHUANCAI == "0" && dr[i]["PlaceID"].ToString() == "01")
                                    {

                                    }
                                    else
                                    {
                                        row = dt.NewRow();
                                        row["NM"] = dr[i]["MenuName"].ToString();
                                        row["NUM"] = Convert.ToDecimal(dr[i]["Counts"].ToString()).ToString("0.0") + "/" + dr[i]["UnitName"].ToString();
                                        row["MSG"] = dr[i]["Memos"].ToString();
                                        row["ORD"] = "0";
                                        dt.Rows.Add(row);
                                    }
                                    i++;
                                }
                            }
                        }
                        //分组传菜在这里打印
                        if (dt.Rows.Count > 0)
                        {
                            if (ParamInfo.PRINTTYPE2 == "0")
                            {
                                if (ParamInfo.PRINTNUMTYPE == "0")
                                {
                                    PrintAddConsmumTagByPage("传菜单 (外卖)", "", "", pr, dt, inputID);
                                }
                                else
                                {
                                    PrintAddConsmumTagByPage("传菜单 (外卖_" + dtConsum.Rows[0]["inputID"].ToString().Substring(8) + ")", "", "", pr, dt, inputID); 
                                }
                            }
                            else
                            {
                                if (ParamInfo.PRINTNUMTYPE == "0")
                                {
                                    PrintAddConsmumTagByRow("传菜单 (外卖)", "", "", pr, dt, inputID);
                                }
                                else
                                {
                                    PrintAddConsmumTagByRow("传菜单 (外卖_" + dtConsum.Rows[0]["inputID"].ToString().Substring(8) + ")", "", "", pr, dt, inputID);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in queries, stock updates or printing reaches the caller.
                throw e;
            }
        }

        /// <summary>
        /// 接收文件线程
        /// </summary>
        private void ReceiveFile1()
        {
            // Records the command digit of a request so the catch can reply "9" plus that digit.
            // Only commands 1 to 4 set it, so other commands report the last value set.
            string lastCmd = "";
            // Handles one request per pass. The pass blocks inside ReceiveFileName until a client
            // connects.
            while (true)
            {
                try
                {
                    // Returns "" when accepting or reading fails or the client sent no line.
                    string str = ReceiveFileName();

                    if (str.Length == 0)
                    {
                        State(TransmitState.ReceiveError);
                    }
                    else
                    {
                        // The first character is the command. Commands 1 to 4 split the rest on
                        // '↗' and the others on '≌', and field 0 is usually the client IP.
                        if (str.Substring(0, 1) == "1")
                        {
                            string[] str1 = str.Substring(1).Split('↗');
                            // cip is stored before any work, so the catch and theout reply to this
                            // client.
                            cip = str1[0];
                            lastCmd = "1";

                            // Passes the payload to tc.AddConsum and sends back "1" followed by
                            // the returned number, on port 5177.
                            int j = tc.AddConsum(str1[1]);
                            SendString("1" + j.ToString(), System.Net.IPAddress.Parse(str1[0]), 5177);
                        }
                        else if (str.Substring(0, 1) == "2")
                        {
                            string[] str2 = str.Substring(1).Split('↗');
                            cip = str2[0];
                            lastCmd = "2";

                            // Field 2 must be an integer, or Convert.ToInt32 throws and the error
                            // reply is sent. The id returned by InsertDelMenu is used to fetch the
                            // order info that is sent back.
                            string intput = tc.InsertDelMenu(str2[1], Convert.ToInt32(str2[2]));
                            string str3 = tc.GetConsumInfo(intput);
                            SendString(str3, System.Net.IPAddress.Parse(str2[0]), 5177);
                        }
                        else if (str.Substring(0, 1) == "3")
                        {
                            string[] str5 = str.Substring(1).Split('↗');
                            cip = str5[0];
                            lastCmd = "3";

                            // Sends the order info for the id in field 1 back to the client.
                            string str6 = tc.GetConsumInfo(str5[1]);
                            SendString(str6, System.Net.IPAddress.Parse(str5[0]), 5177);
                        }
                        else if (str.Substring(0, 1) == "4")
                        {
                            cip = str.Substring(1).Split('↗')[0];
                            lastCmd = "4";
                            // Passes the client IP to DownMenuInfo and sends no reply here.
                            DownMenuInfo(cip);
                        }
                        else if (str.Substring(0, 1) == "5")
                        {
                            // Command 5 has the fields IP ≌ table. An empty table field lists
                            // every item still in state 1 that was bought in the last two hours;
                            // otherwise the list is limited to that TableID.
                            string[] str7 = str.Substring(1).Split('≌');
                            DataTable dt = new DataTable();
                            if (str7[1].Trim() == "")
                            {
                                // The cutoff is a formatted string compared with BuyTime. At 14:30
                                // it is 12:30 on the same day.
                                dt = SqlHelper.ExecuteTables("select inputID,OrderNo,BuyTime,Counts,(select TableID from TBTableList where inputID=TBConsumList.inputID) TableID,MenuName MenuNM,(select Time2 from ViewMenuList where MenuID=TBConsumList.MenuID) Time2,(select Time1 from ViewMenuList where MenuID=TBConsumList.MenuID) Time1 from TBConsumList where States=1 and BuyTime>'" + DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                            }
                            else
                            {
                                dt = SqlHelper.ExecuteTables("select inputID,OrderNo,BuyTime,Counts,(select TableID from TBTableList where inputID=TBConsumList.inputID) TableID,MenuName MenuNM,(select Time2 from ViewMenuList where MenuID=TBConsumList.MenuID) Time2,(select Time1 from ViewMenuList where MenuID=TBConsumList.MenuID) Time1 from TBConsumList where States=1 and BuyTime>'" + DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss") + "' and TableID='" + SqlValue(str7[1]) + "'");
                            }
                            string sendStr = "";
                            // Each record is inputID and OrderNo joined together, then table,
                            // name, Time1, Time2, buy time and count. Fields are separated by '≌'
                            // and records end with '⊥'.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                sendStr += dt.Rows[i]["inputID"].ToString() + dt.Rows[i]["OrderNo"].ToString() + "≌";
                                sendStr += dt.Rows[i]["TableID"].ToString() + "≌";
                                sendStr += dt.Rows[i]["MenuNM"].ToString() + "≌";
                                sendStr += dt.Rows[i]["Time1"].ToString() + "≌";
                                sendStr += dt.Rows[i]["Time2"].ToString() + "≌";
                                sendStr += dt.Rows[i]["BuyTime"].ToString() + "≌";
                                sendStr += dt.Rows[i]["Counts"].ToString() + "⊥";
                            }
                            // Drops the last '⊥'. Even with no rows the reply "5" is not empty, so
                            // it is still sent, to port 5175.
                            if (sendStr.Length > 0)
                            {
                                sendStr = sendStr.Substring(0, sendStr.Length - 1);
                            }
                            SendString("5" + sendStr, System.Net.IPAddress.Parse(str7[0]), 5175);
                        }
                        else if (str.Substring(0, 1) == "6")
                        {
                            // Command 6 has the fields IP ≌ item list ≌ table filter. Items in the
                            // list are separated by '|'.
                            string IP = str.Substring(1).Split('≌')[0];
                            string str3 = str.Substring(1).Split('≌')[1];
                            string str9 = str.Substring(1).Split('≌')[2];
                            string[] str10 = str3.Split('|');
                            string str11 = "";
                            // The loop stops one short of the end, so the text after the last '|'
                            // is ignored and each item must end with '|'.
                            for (int i = 0; i < str10.Length - 1; i++)
                            {
                                // In each item, character 0 is skipped, the next 12 characters are
                                // the inputID and the rest is the OrderNo. All the pairs are
                                // joined with OR.
                                str11 = str11 + " (inputID='" + SqlValue(str10[i].Substring(1, 12)) + "' and OrderNo='" + SqlValue(str10[i].Substring(13)) + "') OR ";
                            }
                            if (str11.Length > 0)
                            {
                                // Cuts "OR " off the end. With no items the condition is empty, so
                                // the update throws and the catch sends the error reply.
                                str11 = str11.Substring(0, str11.Length - 3);
                            }
                            // Marks every listed item as state 4 and sets UpState to 0.
                            SqlHelper.ExecuteNonQuery("update TBConsumList set States=4,UpState=0 where " + str11);
                            // Reads the same items back with table name and time limit, to log
                            // those that went over their limit.
                            DataTable dt = SqlHelper.ExecuteTables("select (select TableName0 from TBTableList where inputID=TBConsumList.inputID) TableName,MenuName MenuNM,Counts,BuyTime,(select Time2 from ViewMenuList where MenuID=TBConsumList.MenuID) Time2 from TBConsumList where " + str11);
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // A Time2 of 0 means no limit. Otherwise, an item bought at 12:00
                                // with Time2 20 and marked at 12:25 is 25 minutes old, which is
                                // more than 20, so it is logged.
                                if (Convert.ToInt32(dt.Rows[i]["Time2"]) != 0)
                                {
                                    if (DateDiff(DateInterval.Minute, Convert.ToDateTime(dt.Rows[i]["BuyTime"]), DateTime.Now) > Convert.ToInt32(dt.Rows[i]["Time2"]))
                                    {
                                        // Logs the overdue item with its order time (TimeXia) and
                                        // the current time as the marking time (TimeHua). Command
                                        // 9 reads these records.
                                        SqlHelper.ExecuteNonQuery("insert into TBMenuTime (TableID,MenuName,Counts,TimeXia,TimeHua)values('" + SqlValue(dt.Rows[i]["TableName"].ToString()) + "','" + SqlValue(dt.Rows[i]["MenuNM"].ToString()) + "','" + dt.Rows[i]["Counts"].ToString() + "','" + dt.Rows[i]["BuyTime"].ToString() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
                                    }
                                }
                            }

                            // After the update, replies with the refreshed pending list in the
                            // same format as command 5, prefixed "6".
                            DataTable dt1 = new DataTable();
                            if (str9.Trim() == "")
                            {
                                dt1 = SqlHelper.ExecuteTables("select inputID,OrderNo,BuyTime,Counts,(select TableID from TBTableList where inputID=TBConsumList.inputID) TableID,MenuName MenuNM,(select Time2 from ViewMenuList where MenuID=TBConsumList.MenuID) Time2,(select Time1 from ViewMenuList where MenuID=TBConsumList.MenuID) Time1 from TBConsumList where States=1 and BuyTime>'" + DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                            }
                            else
                            {
                                dt1 = SqlHelper.ExecuteTables("select inputID,OrderNo,BuyTime,Counts,(select TableID from TBTableList where inputID=TBConsumList.inputID) TableID,MenuName MenuNM,(select Time2 from ViewMenuList where MenuID=TBConsumList.MenuID) Time2,(select Time1 from ViewMenuList where MenuID=TBConsumList.MenuID) Time1 from TBConsumList where States=1 and BuyTime>'" + DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss") + "' and TableID='" + SqlValue(str9) + "'");
                            }
                            string sendStr = "";

                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                sendStr += dt1.Rows[i]["inputID"].ToString() + dt1.Rows[i]["OrderNo"].ToString() + "≌";
                                sendStr += dt1.Rows[i]["TableID"].ToString() + "≌";
                                sendStr += dt1.Rows[i]["MenuNM"].ToString() + "≌";
                                sendStr += dt1.Rows[i]["Time1"].ToString() + "≌";
                                sendStr += dt1.Rows[i]["Time2"].ToString() + "≌";
                                sendStr += dt1.Rows[i]["BuyTime"].ToString() + "≌";
                                sendStr += dt1.Rows[i]["Counts"].ToString() + "⊥";
                            }
                            if (sendStr.Length > 0)
                            {
                                sendStr = sendStr.Substring(0, sendStr.Length - 1);
                            }
                            SendString("6" + sendStr, System.Net.IPAddress.Parse(IP), 5175);
                        }
                        else if (str.Substring(0, 1) == "7")
                        {
                            // Command 7 has the fields IP ≌ item list. The list uses the same '|'
                            // format as command 6, and one reminder ticket is printed per kitchen
                            // place.
                            string IP = str.Substring(1).Split('≌')[0];
                            string str10 = str.Substring(1).Split('≌')[1];
                            string[] str11 = str10.Split('|');
                            string str12 = "";
                            for (int i = 0; i < str11.Length - 1; i++)
                            {
                                str12 += " (inputID='" + SqlValue(str11[i].Substring(1, 12)) + "' and OrderNo='" + SqlValue(str11[i].Substring(13)) + "') OR ";
                            }
                            if (str12.Length > 0)
                            {
                                str12 = str12.Substring(0, str12.Length - 3);
                            }

                            // The unit column name ends with LANGUAGE_FLAG, which picks the unit
                            // name in the current language.
                            DataTable dt1 = SqlHelper.ExecuteTables("select inputID,OrderNo,Counts,(select TableName0 from TBTableList where inputID=TBConsumList.inputID) TableName,PlaceID,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName, MenuName from TBConsumList  where " + str12);
                            DataTable dt2 = CreatePrintTable(2);

                            // Only places with IsFront '0' and IsConsume '1' get reminder tickets.
                            strCom = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsFront='0' AND IsConsume='1'";
                            DataTable dt = SqlHelper.ExecuteTables(strCom);
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                DataRow[] dr = dt1.Select(" PlaceID='" + dt.Rows[j]["PlaceID"].ToString() + "'");
                                if (dr.Length > 0)
                                {
                                    dt2 = CreatePrintTable(2);
                                    for (int i = 0; i < dr.Length; i++)
                                    {
                                        DataRow row = dt2.NewRow();
                                        row["NM"] = dr[i]["MenuName"].ToString();
                                        row["NUM"] = Convert.ToDecimal(dr[i]["Counts"].ToString()).ToString("0.0") + "/" + dr[i]["UnitName"].ToString();
                                        row["MSG"] = "";
                                        row["ORD"] = "0";
                                        dt2.Rows.Add(row);
                                    }
                                    string print1 = "";
                                    // Turns Print0 into a printer name with the same mapping
                                    // PrintCookMenu uses.
                                    if (dt.Rows[j]["Print0"].ToString().Trim() == "")
                                    {
                                        print1 = "不打印";
                                    }
                                    else if (dt.Rows[j]["Print0"].ToString().Trim() == "不打印")
                                    {
                                        print1 = "不打印";
                                    }
                                    else if (dt.Rows[j]["Print0"].ToString().Trim() == "本地打印")
                                    {
                                        print1 = "";
                                    }
                                    else
                                    {
                                        print1 = dt.Rows[j]["Print0"].ToString().Trim();
                                    }
                                    // The title shows the table name of the first matched item.
                                    // Every row has an empty MSG and ORD "0".
                                    PrintAddConsmumTagByPage("厨房催菜单 (" + dr[0]["TableName"].ToString() + ")", "[]顾客催菜", "", print1, dt2, "");
                                }
                            }
                        }
                        else if (str.Substring(0, 1) == "8")
                        {
                            // Command 8: field 1 is the table and field 2 is the printer. It
                            // prints every item of the table, marked √ when it is in state 4, as
                            // set by command 6, and × otherwise.
                            string[] str14 = str.Substring(1).Split('≌');
                            DataTable dt3 = CreatePrintTable(2);

                            DataTable dt4 = SqlHelper.ExecuteTables("select inputID,States,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName, MenuName,counts from TBConsumList where inputID in (select inputID from TBTableList where tableid='" + SqlValue(str14[1]) + "')");
                            string ss = "";
                            for (int i = 0; i < dt4.Rows.Count; i++)
                            {
                                DataRow row = dt3.NewRow();
                                if (dt4.Rows[i]["States"].ToString() == "4")
                                {
                                    row["NM"] = "√ " + dt4.Rows[i]["MenuName"].ToString();
                                }
                                else
                                {
                                    row["NM"] = "× " + dt4.Rows[i]["MenuName"].ToString();
                                }
                                row["NUM"] = Convert.ToDecimal(dt4.Rows[i]["Counts"].ToString()).ToString("0.0") + "/" + dt4.Rows[i]["UnitName"].ToString();
                                row["MSG"] = "";
                                row["ORD"] = "";
                                dt3.Rows.Add(row);

                                // ss ends up holding the inputID of the last row. If the table has
                                // no items, ss stays "" and Substring(8) below throws, which sends
                                // the error reply.
                                ss = dt4.Rows[i]["inputID"].ToString();
                            }
                            PrintAddConsmumTagByPage("传菜单 (" + str14[1] + ")", ss.Substring(8), "", str14[2], dt3, ss);
                        }
                        else if (str.Substring(0, 1) == "9")
                        {
                            // Command 9: field 0 is the year as four digits followed by the month,
                            // and field 1 is the printer.
                            string[] str14 = str.Substring(1).Split('≌');
                            string date1 = str14[0].Substring(0, 4) + "-" + str14[0].Substring(4) + "-01 00:00:00";
                            DateTime dt1 = Convert.ToDateTime(date1);
                            date1 = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                            // Adding a month and taking away a day gives the month's last day, so
                            // February in a non-leap year ends on the 28th, and the range runs to
                            // 23:59:59 of that day.
                            dt1 = dt1.AddMonths(1);
                            dt1 = dt1.AddDays(-1);
                            string date2 = dt1.ToString("yyyy-MM-dd 23:59:59");

                            DataTable dt = SqlHelper.ExecuteTables("select * from TBMenuTime where TimeXia>='" + date1 + "' and TimeXia<='" + date2 + "' ");
                            string ss = "";
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Each entry shows the name and count, then the order time and
                                // marking time as HH:mm, followed by a blank line.
                                ss += dt.Rows[i]["MenuName"].ToString() + "   " + dt.Rows[i]["Counts"].ToString() + "\n";
                                ss += "下单：" + Convert.ToDateTime(dt.Rows[i]["TimeXia"]).ToString("HH:mm") + "  划菜：" + Convert.ToDateTime(dt.Rows[i]["TimeHua"]).ToString("HH:mm") + "\n\n";
                            }
                            // The heading is built from field 0 as year "年" month "月". Trailing
                            // newlines are added after the body.
                            PrintMessageTag("厨房超时报表", str14[0].Substring(0, 4) + "年" + str14[0].Substring(4) + "月", ss + "\n\n\n\n", str14[1]);
                        }
                        else if (str.Substring(0, 1) == "0")
                        {
                            // Command 0: characters 1 to 12 are the inputID, used to look up the
                            // member. ExecuteScalar returning null makes ToString throw.
                            string sql = "select MenberID from TBCheckIn where InputID='" + SqlValue(str.Substring(1, 12)) + "'";
                            string memberID = SqlHelper.ExecuteScalar(sql).ToString();
                            NameValueCollection postVars = new NameValueCollection();
                            postVars.Add("oid", memberID);
                            // Characters 9 to 12 overlap the end of the inputID and are parsed as
                            // the order number, so "0042" becomes "42".
                            postVars.Add("ord", Convert.ToInt32(str.Substring(9, 4)).ToString());
                            postVars.Add("shopId", ParamInfo.SHOP_ID);
                            // Posts the member, order number and shop id to a URL whose host comes
                            // from the MSW_IP app setting.
                            string Reg = LoadingYun(postVars, "http://m." + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/ScanQR/ScanQRQucan/0");

                            GlovalFunction.PalyYin(Convert.ToInt32(str.Substring(9, 4)).ToString());
                        }
                        else
                        {
                            // Any other first character, including the "A" and "B" lines handled
                            // in ReceiveFileName, gets no reply.
                            str = str.Substring(1);
                        }
                    }
                }
                catch (Exception)
                {
                    // Sends "9" followed by lastCmd to the stored client IP on port 5177.
                    SendString("9" + lastCmd, System.Net.IPAddress.Parse(cip), 5177);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value keeps its quotes inside a quoted SQL literal; "it's"
        /// becomes "it''s". A null value becomes "".
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 接收字符串
        /// </summary>
        /// <returns>返回字符串</returns>
        private string ReceiveFileName()
        {
            // Reads one request per connection. The connection is closed before the line is handed
            // to ReceiveFile1.
            try
            {
                //等待客户端请求服务
                Socket clientSocket = serverSocket.Accept();
                State(TransmitState.Receiving);

                //将套接字连接到网络流
                NetworkStream networkStream = new NetworkStream(clientSocket);
                //定义字符串读取流
                StreamReader streamReader = new StreamReader(networkStream);

                //读取字符串
                String str = streamReader.ReadLine();
                // A line "A" gets the single byte "0" back at once, on the same connection.
                if (str == "A")
                {
                    byte[] returndata = System.Text.Encoding.UTF8.GetBytes("0");
                    clientSocket.Send(returndata);
                }
                else if (str == "B")
                {
                    // A line "B" streams Record.db from the start folder over this connection.
                    // SendAppFile closes the socket itself.
                    SendAppFile(System.Windows.Forms.Application.StartupPath + "\\Record.db", clientSocket);
                }

                //关闭
                streamReader.Close();
                networkStream.Close();
                clientSocket.Close();
                // A client that closes without sending a line gives null, which is returned as ""
                // so that ReceiveFile1 reports a receive error.
                return str == null ? "" : str;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Sends a file in 8192-byte chunks over an already connected socket, then closes the
        /// socket. The shared timer t and counter tcnt watch each chunk.
        /// </summary>
        public bool SendAppFile(string fileNames, Socket socket)
        {
            if (fileNames.Length == 0)
                return false;
            // Subscribes theout to the shared timer. AutoReset keeps it firing while a send is
            // pending.
            t.Elapsed += new System.Timers.ElapsedEventHandler(theout);
            t.AutoReset = true;

            try
            {
                // fs is a class field that SendFile also uses.
                fs = new FileStream(fileNames, FileMode.Open);

                int sendData; 
                byte[] sendBytes = new byte[8192];
                while ((sendData = fs.Read(sendBytes, 0, 8192)) != 0)
                {
                    // tcnt restarts and the timer runs for each chunk. It stops once Send reports
                    // bytes written, so theout only counts ticks of a send that is still pending.
                    tcnt = 0;
                    t.Enabled = true;

                    if (socket.Send(sendBytes, 0, sendData, SocketFlags.None) > 0)
                    {
                        t.Enabled = false;
                    }
                }
                // After the data, a full block of 8192 zero bytes follows it.
                socket.Send(new Byte[8192], 0, 8192, SocketFlags.None);
                State(TransmitState.SendCompleted);

                return true;
            }
            catch
            {
                State(TransmitState.SendError);
                return false;
            }
            finally
            {
                // fs is closed here only when socket is not null.
                if (socket != null)
                {
                    socket.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 断开重新连接
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        public void theout(object source, ElapsedEventArgs e)
        {
            // Counts timer ticks while a chunk is being sent. The sixth tick stops the timer and
            // sends "94" to the client in cip on port 5177.
            tcnt++;
            try
            {
                if (tcnt > 5)
                {
                    t.Enabled = false;
                    tcnt = 0;
                    SendString("94", System.Net.IPAddress.Parse(cip), 5177);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 发送文件方法
        /// </summary>
        /// <param name="fileNames">文件</param>
        /// <param name="safeFileNames">文件名称</param>
        /// <param name="ip">目标机ip地址</param>
        /// <param name="port">端口</param>
        public bool SendFile(string fileNames, string safeFileNames, IPAddress ip, int port)
        {
            // Sends the file name on one connection, then opens a second connection to the same
            // address and port for the content. Chunks are count bytes long, and a block of count
            // zero bytes is sent after the data.
            if (fileNames.Length == 0 || safeFileNames.Length == 0)
                return false;
            t.Elapsed += new System.Timers.ElapsedEventHandler(theout);
            t.AutoReset = true;
            Socket socket = null;
            try
            {
                State(TransmitState.Sending);
                // If the name cannot be sent, the method stops before opening the file.
                if (!SendFileName(ip, port, Encoding.UTF8.GetBytes(safeFileNames)))//文件发送失败
                {
                    State(TransmitState.SendError);
                    return false;
                }
                fs = new FileStream(fileNames, FileMode.Open);

                int sendData;
                // count is a class field that sets both the chunk size and the size of the zero
                // block at the end.
                byte[] sendBytes = new byte[count];
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint point = new IPEndPoint(ip, port);
                socket.Connect(point);
                while ((sendData = fs.Read(sendBytes, 0, count)) != 0)
                {
                    tcnt = 0;
                    t.Enabled = true;

                    if (socket.Send(sendBytes, 0, sendData, SocketFlags.None) > 0)
                    {
                        t.Enabled = false;
                    }
                }
                socket.Send(new Byte[count], 0, count, SocketFlags.None);
                State(TransmitState.SendCompleted);
                return true;
            }
            catch
            {
                State(TransmitState.SendError);
                return false;
            }
            finally
            {
                // The file stream is closed together with the socket, only when a socket was
                // created.
                if (socket != null)
                {
                    socket.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 发送文件名称
        /// </summary>
        /// <param name="ip">目标机ip地址</param>
        /// <param name="port">端口</param>
        /// <param name="data">名称内容</param>
        /// <returns></returns>
        private bool SendFileName(IPAddress ip, int port, byte[] data)
        {
            // Opens a fresh connection for the name alone and closes it in finally, whatever the
            // result.
            Socket socket = null;
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint point = new IPEndPoint(ip, port);
                socket.Connect(point);
                int filena = socket.Send(data);
                // Sending any byte at all counts as success.
                if (filena > 0)
                {
                    
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (socket != null)
                {
                    socket.Close();
                }
            }
        }

        /// <summary>
        /// 发送字符串
        /// </summary>
        /// <param name="str">字符内容</param>
        /// <param name="ip">ip地址</param>
        /// <param name="port">端口</param>
        /// <returns></returns>
        public bool SendString(string str, IPAddress ip, int port)
        {
            // Whitespace-only text returns false without connecting. Command replies always start
            // with a digit, so they always pass this check.
            if (str.Trim() == "")
            {
                return false;
            }
            Socket socket = null;
            try
            {
                // Each message uses its own connection and is sent as UTF-8 with no length prefix
                // or end marker, so the receiver reads until the connection closes.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint point = new IPEndPoint(ip, port);
                socket.Connect(point);
                int filena = socket.Send(Encoding.UTF8.GetBytes(str));
                if (filena > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                // Errors are reported only as false. The handlers in ReceiveFile1 ignore the
                // result, so a reply that fails to send is not noticed.
                return false;
            }
            finally
            {
                if (socket != null)
                {
                    socket.Close();
                }
            }
        }

        /// <summary>
        /// 表示传输状态
        /// </summary>
        /// <param name="state"></param>
        private void State(TransmitState state)
        {
            // SetState may have no subscriber, in which case the state change is dropped.
            if (SetState != null)
            {
                SetState(state);
            }
        }
    }
}
