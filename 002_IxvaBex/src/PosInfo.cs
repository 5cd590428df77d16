/*
 * Serves handheld ordering terminals through request and reply files. StartIntepath reads a
 * request file, takes the command from its first four characters and hands the whole text to one
 * handler. Each handler cuts fixed-column fields out of the text, queries or updates the
 * restaurant tables through SqlHelper, and writes a GB2312 reply file for the terminal. Ordering,
 * returns, table changes and check-in run their writes inside one GPTransaction, and several
 * handlers then print kitchen, delivery or bill tickets through PrintTag. The fields strCom,
 * tableMemo and ssxj carry SQL text, the order remark and the amount due between methods; the
 * static Form1 settings supply printer options and the operator, which most writing handlers
 * reload from tbPosUser first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TortaVo.Common.Function;

namespace IxvaBex
{
    /// <summary>
    /// 设备通讯业务逻辑类
    /// </summary>
    public class PosInfo
    {
        /// <summary>
        /// Shared SQL text buffer that nearly every method assigns just before executing it.
        /// GetInserTBCheckInQuery also writes into it, so its value only means something right
        /// after the last assignment, and code must not expect it to survive a call to another
        /// member of this class.
        /// </summary>
        private string strCom = "";
        /// <summary>
        /// Whole-order remark. The DC handler fills it with comma-joined remark names decoded from
        /// the request, and PrintAddConsum later passes it to every kitchen ticket. It lives on the
        /// instance, so each DC request resets it before it is read again.
        /// </summary>
        private string tableMemo = "";   //整单备注
        /// <summary>
        /// Amount due for a newly created bill. It is set only in the bill-creating branch of the
        /// transactional AddConsum, after the default discount and the configured rounding, and is
        /// read by PrintAddConsum, which prints the bill only in that same case (flag 1).
        /// </summary>
        private decimal ssxj = 0;        //应付金额

        //系统设置时间
        [DllImport("kernel32.dll", EntryPoint = "SetLocalTime")]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// 系统时间结构
        /// </summary>
        private struct SYSTEMTIME
        {
            /// <summary>
            /// All eight members are 16-bit and declared in the Win32 SYSTEMTIME order (year,
            /// month, day of week, day, hour, minute, second, milliseconds). A C# struct has
            /// sequential layout by default, so the struct can be passed by reference to
            /// SetLocalTime unchanged; reordering the fields would scramble the clock that gets
            /// set.
            /// </summary>
            public short year;
            public short month;
            public short dayOfWeek;
            public short day;
            public short hour;
            public short minute;
            public short second;
            public short milliseconds;
        }

        /// <summary>
        /// 点菜宝通讯通讯主入口
        /// </summary>
        /// <param name="sFileName">临时文件路径+文件名</param>
        /// <param name="lParam">PC机消息ID</param>
        /// <returns>执行结果</returns>
        public bool StartIntepath(string sFileName, IntPtr lParam)
        {
            // Never changes; the method returns true unless an exception escapes, so callers learn
            // of failures only through the exception.
            bool bResult = true;
            string strTempPath = ""; //返回文件路径+文件名
            string readData = "";    //读取文件

            try
            {
                //接收临时文件内容 格式（功能代码+POSID+点菜明细） 
                strTempPath = sFileName + "T" + lParam + ".TXT";
                // The request path is the base name plus "T", the message id and ".TXT", for
                // example id 12 gives "...T12.TXT"; each handler answers in the matching
                // "...R12.TXT". ReadData joins every line with "\n" and also ends the last one
                // with it, which the multi-line handlers rely on when they split the text.
                readData = ReadData(strTempPath);
                // The command is the first four characters with padding trimmed, so a two-letter
                // code sent as "DL  " matches "DL". A request shorter than four characters throws
                // here, and the catch below logs and rethrows it.
                string cmd = readData.Substring(0, 4).Trim();
                // The full request body is logged for every command except DL and XGMM, whose
                // payloads carry the user password; for those two only the command code is logged
                // on the next line.
                if (cmd != "DL" && cmd != "XGMM")
                {
                    LogHelper.WriteLog(readData);
                }
                LogHelper.WriteLog(cmd);
                // A command not listed below matches no case, so no reply file is written and the
                // method still returns true.
                switch (cmd)
                {
                    //登录
                    case "DL":
                        // Every case builds its reply path the same way, swapping "T" for "R" in
                        // the request name, and passes the full request text so the handler can
                        // cut its own fields.
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        SetLogin(strTempPath, readData);
                        break;
                    //修改密码
                    case "XGMM":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        ChangePassword(strTempPath, readData);
                        break;
                    //开台
                    case "KT":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        CheckIn(strTempPath, readData);
                        break;
                    //换台
                    case "HT":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        ChangeTable(strTempPath, readData);
                        break;
                    //转台
                    case "CT":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        JinxingChetai(strTempPath, readData);
                        break;
                    //并台
                    case "BT":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        MergerTable(strTempPath, readData);
                        break;
                    //修台
                    case "XGTT":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        JinxingXiutai(strTempPath, readData);
                        break;
                    //点菜
                    case "DC":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        AddConsum(strTempPath, readData);
                        break;
                    //整桌催菜
                    case "ZZCC":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        CuiCaiAll(strTempPath, readData);
                        break;
                    //菜类催菜
                    case "CLCC":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        CuiCaiType(strTempPath, readData);
                        break;
                    //菜品催菜
                    case "CPCC":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        CuiCaiMenu(strTempPath, readData);
                        break;
                    //菜单打印
                    case "DYDC":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        PrintMenu(strTempPath, readData);
                        break;
                    //客户要求打印
                    case "KHYQ":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        PrintMemo(strTempPath, readData);
                        break;
                    //退菜
                    case "TC":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        BackMenu(strTempPath, readData);
                        break;
                    //帐单查询
                    case "ZDCX":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        QueryMenu(strTempPath, readData);
                        break;
                    //空闲汇总
                    case "KXHZ":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        QueryTableK(strTempPath, readData);
                        break;
                    //空闲详情
                    case "LBKX":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        QueryTableK1(strTempPath, readData);
                        break;
                    //台号查询
                    case "THKX":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        QueryTableT(strTempPath, readData);
                        break;
                    //预点汇总
                    case "YDHZ":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        QueryTableAY(strTempPath, readData);
                        break;
                    //预点详情
                    case "THYD":
                        strTempPath = sFileName + "R" + lParam + ".TXT";
                        QueryTableAY1(strTempPath, readData);
                        break;
                }
                return bResult;
            }
            catch (Exception exc)
            {
                // Only the message is logged; the exception then goes on to the caller.
                LogHelper.WriteLog(exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 查询预点餐台信息
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入消息</param>
        private void QueryTableAY1(string sFileName, string strReadData)
        {
            string strPosID = "";  //操作员ID
            string strTable = "";  //餐台信息
            string strMsg = "";    //返回消息
            string strSQL = "";     //SQL语句

            try
            {
                // Every single-line request has the same header: characters 0 to 3 hold the
                // command, 4 is a separator, and 5 to 7 hold the terminal id, so the text must be
                // at least 8 characters long.
                strPosID = strReadData.Substring(5, 3).Trim();
                // A table counts as booked when its BookingID is not blank after trimming. Rows
                // come ordered by area and then table id, which fixes the order of the returned
                // list.
                strSQL = "SELECT TableID FROM TBTableList WHERE RTRIM(LTRIM(BookingID))<>'' ORDER BY  AreaID,TableID";
                DataTable dt = SqlHelper.ExecuteTables(strSQL);
                if (dt.Rows.Count == 0)
                {
                    // The reply header repeats the command padded to five characters and the
                    // terminal id, the same framing used by every handler, followed by
                    // CRLF-separated text lines.
                    strMsg = "THYD " + strPosID + "\r\n";
                    strMsg += "目前没有被预定的餐台信息！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each id is followed by ", ", so the list ends with a trailing separator; for
                    // example ids 0101 and 0102 give "0101, 0102, ".
                    strTable = strTable + dt.Rows[i]["TableID"].ToString() + ", ";
                }

                strMsg = "THYD " + strPosID + "\r\n";
                strMsg = strMsg + "被预定的餐台信息：\r\n" + strTable + "\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                // A failure still writes a reply with the same header, so the terminal gets a
                // readable error instead of the success text.
                strMsg = "THYD " + strPosID + "\r\n";
                strMsg += "系统发生错误,餐台预定查询失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 查询预点餐台信息
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入消息</param>
        private void QueryTableAY(string sFileName, string strReadData)
        {
            string strPosID = "";  //操作员ID
            string strTable = "";  //餐台信息
            string strMsg = "";    //返回消息
            string strSQL = "";     //SQL语句

            try
            {
                // Same query and layout as the THYD handler; only the command echoed in the reply
                // header differs.
                strPosID = strReadData.Substring(5, 3).Trim();
                strSQL = "SELECT TableID FROM TBTableList WHERE RTRIM(LTRIM(BookingID))<>'' ORDER BY  AreaID,TableID";
                DataTable dt = SqlHelper.ExecuteTables(strSQL);
                if (dt.Rows.Count == 0)
                {
                    strMsg = "YDHZ " + strPosID + "\r\n";
                    strMsg += "目前没有被预定的餐台信息！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strTable = strTable + dt.Rows[i]["TableID"].ToString() + ", ";
                }

                strMsg = "YDHZ " + strPosID + "\r\n";
                strMsg = strMsg + "被预定的餐台信息：\r\n" + strTable + "\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "YDHZ " + strPosID + "\r\n";
                strMsg += "系统发生错误,餐台预定查询失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 餐台详细信息查询
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void QueryTableK1(string sFileName, string strReadData)
        {
            string strPosID = "";  //操作员ID
            string strTable = "";  //餐台信息
            string strMsg = "";    //返回消息
            string strSQL = "";     //SQL语句

            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                // Counts idle tables (TableState 1) per area and table type; the two correlated
                // subqueries turn the area and type ids into display names for the grouped row.
                strSQL = "SELECT  COUNT(*) counts,(SELECT AreaName0 FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName,(SELECT TypeName0 FROM TBTableType WHERE TypeID=TBTableList.TableType) TypeName FROM TBTableList WHERE TableState=1 ";
                strSQL += "GROUP BY AreaID,TableType ORDER BY  AreaID,TableType";

                DataTable dt = SqlHelper.ExecuteTables(strSQL);

                // No empty check here: with no idle tables the reply holds only the header and the
                // title line.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // One line per group in the form "Area[Type]  count", for example "A[B]  3"
                    // for three idle tables of type B in area A.
                    strTable = strTable + dt.Rows[i]["AreaName"].ToString() + "[" + dt.Rows[i]["TypeName"].ToString() + "]  " + dt.Rows[i]["counts"].ToString() + "\r\n";
                }

                strMsg = "LBKX " + strPosID + "\r\n";
                strMsg = strMsg + "空闲餐台汇总：\r\n" + strTable;
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "LBKX " + strPosID + "\r\n";
                strMsg += "系统发生错误,餐台查询失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 餐台汇总信息查询
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void QueryTableK(string sFileName, string strReadData)
        {
            string strPosID = "";  //操作员ID
            string strTable = "";  //餐台信息
            string strMsg = "";    //返回消息
            string strSQL = "";     //SQL语句

            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                // Same query and layout as the LBKX handler; only the reply header command
                // differs.
                strSQL = "SELECT  COUNT(*) counts,(SELECT AreaName0 FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName,(SELECT TypeName0 FROM TBTableType WHERE TypeID=TBTableList.TableType) TypeName FROM TBTableList WHERE TableState=1 ";
                strSQL += "GROUP BY AreaID,TableType ORDER BY  AreaID,TableType";

                DataTable dt = SqlHelper.ExecuteTables(strSQL);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strTable = strTable + dt.Rows[i]["AreaName"].ToString() + "[" + dt.Rows[i]["TypeName"].ToString() + "]  " + dt.Rows[i]["counts"].ToString() + "\r\n";
                }

                strMsg = "KXHZ " + strPosID + "\r\n";
                strMsg = strMsg + "空闲餐台汇总：\r\n" + strTable;
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "KXHZ " + strPosID + "\r\n";
                strMsg += "系统发生错误,餐台查询失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 台号查询
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void QueryTableT(string sFileName, string strReadData)
        {
            string strPosID = "";  //操作员ID
            string strTableID = "";//餐台号
            string strMsg = "";    //返回消息
            string strSQL = "";     //SQL语句

            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                // The table id sits in characters 9 to 12 of the request, so a request for this
                // command must be at least 13 characters long.
                strTableID = strReadData.Substring(9, 4).Trim();

                // The CASE turns the state codes 1 to 5 into labels (idle, open, booked, faulty,
                // pre-ordered); any other code yields NULL and prints as an empty status.
                strSQL = "SELECT CASE TableState WHEN 1 THEN '空闲' WHEN 2 THEN '开台'  WHEN 3 THEN '预定'  WHEN 4 THEN '故障'  WHEN 5 THEN '预点' END states FROM TBTableList ";
                strSQL += "WHERE TableID='" + SqlText(strTableID) + "' ORDER BY  AreaID,TableID";

                DataTable dt = SqlHelper.ExecuteTables(strSQL);
                // An unknown table id returns no row and gets an explicit failure reply instead of
                // an empty status.
                if (dt.Rows.Count == 0)
                {
                    strMsg = "THKX " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台信息有误,餐台查询失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                strMsg = "THKX " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "餐台目前状态：\r\n" + dt.Rows[0]["states"].ToString() + "\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "THKX " + strPosID + "\r\n";
                strMsg += "系统发生错误,餐台查询失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 查询餐台帐单
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void QueryMenu(string sFileName, string strReadData)
        {
            string strPosID = "";  //操作员ID
            string strTableID = "";//餐台号
            string strMsg = "";    //返回消息
            string strSQL = "";     //SQL语句
            string strMenu = "";    //查询帐单明细

            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();

                // Only tables in state 2 (open) or 5 (pre-ordered) carry a bill; InputID links the
                // table to its TBConsumList lines and Amount is its running total.
                strSQL = "SELECT  InputID,Amount  FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND (TableState=2 OR TableState=5)";

                DataTable tbTable = SqlHelper.ExecuteTables(strSQL);
                
                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "ZDCX " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台未开台\r\n";
                    strMsg = strMsg + "帐单查询失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                //账单查询
                strSQL = "SELECT  max(MenuName) MenuName,sum(Counts*CountFlag) Counts1 FROM TBConsumList WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString() + "' group by MenuID ORDER BY MenuID";
                // The grouped query nets each dish over all its lines: order rows have CountFlag 1
                // and return rows written by InsertDelConsum have CountFlag -1, so
                // sum(Counts*CountFlag) is what is still on the bill, for example 3 ordered and 1
                // returned gives 2.
                DataTable tbConsum = SqlHelper.ExecuteTables(strSQL);
                if (tbConsum.Rows.Count == 0)
                {
                    strMsg = "ZDCX " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台\r\n";
                    strMsg = strMsg + "没有消费信息！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                // The total comes from TBTableList.Amount, which the order and return handlers
                // raise and lower, not from the lines listed below.
                strMenu = strMenu + "消费总额 = " + tbTable.Rows[0]["Amount"].ToString().ToString() + "元\r\n";
                for (int i = 0; i < tbConsum.Rows.Count; i++)
                {
                    // Dishes whose net quantity is zero or less, such as fully returned ones, are
                    // left out of the listing.
                    if (Convert.ToInt32(tbConsum.Rows[i]["Counts1"]) > 0)
                    {
                        strMenu = strMenu + tbConsum.Rows[i]["MenuName"].ToString() + " = " + tbConsum.Rows[i]["Counts1"].ToString().ToString() + "\r\n";
                    }
                }
                strMsg = "ZDCX " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "餐台帐单：\r\n" + strMenu;
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "ZDCX " + strPosID + "\r\n";
                strMsg = strMsg + "系统发生错误," + strTableID + "帐单查询失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 查询餐台帐单
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void PrintMenu(string sFileName, string strReadData)
        {
            string strPosID = "";   //操作员ID
            string strTableID = ""; //餐台号
            string strPrintType = "";   //打印类型
            string strMsg = "";         //返回消息
            string strSQL = "";         //SQL语句

            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();
                // The fields read here follow the common header: table id in 9 to 12 and a print
                // type in 13 to 15, so the request must be at least 16 characters.
                strPrintType = strReadData.Substring(13, 3).Trim();
                //验证
                strSQL = "SELECT  InputID  FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND (TableState=2 OR TableState=5)";

                DataTable tbTable = SqlHelper.ExecuteTables(strSQL);

                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "DYDC " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台未开台\r\n";
                    strMsg = strMsg + "菜单打印失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // Price is SPrice times Counts times CountFlag, so return rows appear with
                // negative amounts and cancel their orders in the total below.
                strSQL = "SELECT InputID, MenuName,Counts,SPrice,SPrice*Counts*CountFlag Price FROM TBConsumList WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString() + "' ORDER BY MenuID";
                tbTable = SqlHelper.ExecuteTables(strSQL);

                // The success reply is written before printing starts. SeveData recreates the file
                // each time, so if anything below throws, the catch replaces this reply with the
                // failure text.
                strMsg = "DYDC " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "餐台\r\n";
                strMsg = strMsg + "菜单打印成功！\r\n";
                SeveData(strMsg, sFileName);

                decimal totalPrice = 0;

                #region

                //初始化菜单表格
                DataTable tbInfo = this.SetTableInfo(1);
                DataRow dr;
                for (int i = 0; i < tbTable.Rows.Count; i++)
                {
                    dr = tbInfo.NewRow();
                    dr["NM"] = tbTable.Rows[i]["MenuName"].ToString();
                    dr["NUM"] = tbTable.Rows[i]["SPrice"].ToString() + "×" + tbTable.Rows[i]["Counts"].ToString();
                    dr["PC"] = (Convert.ToDecimal(tbTable.Rows[i]["Price"])).ToString("0.0");

                    tbInfo.Rows.Add(dr);

                    // The total is the signed sum of line prices; for example two lines of 12.5
                    // ordered (25.0) and one returned (-12.5) give 12.5.
                    totalPrice = totalPrice + Convert.ToDecimal(tbTable.Rows[i]["Price"]);

                }

                string[] msg = new string[7];

                // Rows[0] needs at least one consumption line; a bill with none throws here and
                // the failure reply overwrites the success reply.
                msg[0] = "账单号：" + tbTable.Rows[0]["InputID"].ToString();

                //顺序号
                if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                {
                    // With numbering by table (PRINTNUMTYPE "0") the bill shows the table's
                    // display name, looked up again by id.
                    msg[1] = "餐台号：" + SqlHelper.ExecuteScalar("select tableName0 from TBtableList where tableID='" + SqlText(strTableID) + "'");
                }
                else
                {
                    // Bill numbers are built as yyyyMMdd plus a four-digit daily counter, so
                    // characters 8 to 11 are the counter; for example "yyyyMMdd0007" shows "0007".
                    msg[1] = "顺序号：" + tbTable.Rows[0]["InputID"].ToString().Substring(8, 4);
                }

                msg[2] = "消费总额：" + totalPrice.ToString("0.0");
                // The amount-due and cashier labels are printed without values on this copy.
                msg[3] = "应付金额：";
                msg[4] = "收银员：";
                msg[5] = "打印时间：" + DateTime.Now.ToString();
                msg[6] = "";

                PrintTag pt = new PrintTag();
                // The seven message lines, the last one empty, go with the item table to the
                // checkout ticket layout.
                pt.PrintCheckOutTag(tbInfo, msg);

                #endregion
            }
            catch (Exception exc)
            {
                strMsg = "DYDC " + strPosID + "\r\n";
                strMsg = strMsg + "系统发生错误," + strTableID + "菜单打印失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 查询餐台帐单
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void PrintMemo(string sFileName, string strReadData)
        {
            string strPosID = "";   //操作员ID
            string strTableID = ""; //餐台号
            string strMemo = "";         //备注信息
            string strMsg = "";         //返回消息
            string strSQL = "";         //SQL语句

            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();
                // The remark is the raw text in characters 17 to 28, printed as sent; unlike the
                // DC handler it is not decoded as remark ids, and the request must be at least 29
                // characters.
                strMemo = strReadData.Substring(17, 12).Trim();

                //验证
                strSQL = "SELECT  InputID  FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND (TableState=2 OR TableState=5)";

                DataTable tbTable = SqlHelper.ExecuteTables(strSQL);

                // The remark is only printed for an open or pre-ordered table, checked the same
                // way as the other table commands.
                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "KHYQ " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台未开台\r\n";
                    strMsg = strMsg + "菜单打印失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // The success reply is written before printing, so a print failure later replaces
                // it with the failure reply from the catch.
                strMsg = "KHYQ " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "餐台\r\n";
                strMsg = strMsg + "整单备注打印成功！\r\n";
                SeveData(strMsg, sFileName);

                PrintTag pt = new PrintTag();
                // The empty third argument is the printer id; an empty id is also what the "本地打印"
                // setting is mapped to in the other print paths.
                pt.PrintMessageTag("整单备注打印" + "(" + strTableID + ")", "备注：" + strMemo + "\r\n\r\n打印时间：" + DateTime.Now.ToString(), "");
            }
            catch (Exception exc)
            {
                strMsg = "KHYQ " + strPosID + "\r\n";
                strMsg = strMsg + "系统发生错误," + strTableID + "整单备注打印失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }
        
        /// <summary>
        /// 退菜方法
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void BackMenu(string sFileName, string strReadData)
        {
            // Database time, not the local clock, is stamped on the return row, keeping BuyTime
            // consistent with bills opened from other terminals.
            DateTime dt = GetServerTime();

            string[] readData = strReadData.Split('\n');//通讯数据分解
            string cmd = "";                            //通讯代码
            string posId = "";                          //终端号

            string tableId = "";                        //台号
            string menuId = "";                         //菜品代码
            string menuNumber = "";                     //菜品数量
            string menuMemo = "";                       //备注代码                                
            string menuMemoText = "";                   //备注说明
            string backReason = "";                     //退菜理由

            string strSQL = "";                         //动态SQL
            DataRow[] drRemark;                         //查询备注DataRow[]

            string strMsg = "";                         //返回消息
            string inputID = "";

            try
            {
                // The command and terminal id come from the header line exactly as in the
                // single-line requests.
                cmd = readData[0].Substring(0, 4).Trim();
                posId = readData[0].Substring(5, 3).Trim();
                // Without a second line there is nothing to return, so the terminal gets an
                // invalid-request reply and nothing is written.
                if (readData.Length == 1)
                {
                    strMsg = "TC   " + posId + "\r\n";
                    strMsg += "退菜信息无效！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                //例   TC   016G0001T0001D0001R00 0
                tableId = readData[1].Substring(0, 7).Trim();
                // The item line holds the table in 0 to 6, the dish id in 8 to 12, the quantity in
                // 19 to 22, a remark code in 28 to 31 and return-reason ids in 33 to 42, so it
                // must be at least 43 characters; a shorter line throws and the reply carries the
                // exception message.
                menuId = readData[1].Substring(8, 5).Trim();
                menuNumber = readData[1].Substring(19, 4);
                if (menuNumber.Trim() != "")
                {
                    // Leading zeros are removed, for example "0002" becomes "2"; a blank quantity
                    // is kept blank and a non-numeric one throws into the outer catch.
                    menuNumber = Convert.ToInt32(menuNumber).ToString();
                }            
                menuMemo = readData[1].Substring(28, 4).Trim();
                menuMemoText = readData[1].Substring(33, 10).Trim();
                #region

                //验证台信息正确性
                strSQL = "SELECT InputID,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + SqlText(tableId) + "' AND (TableState=2 OR TableState=5)";
                // The table must be open or pre-ordered; the correlated subquery fetches the
                // payment mode of its table type together with the bill number.
                DataTable tbTable = SqlHelper.ExecuteTables(strSQL);
                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "TC   " + posId + "\r\n";
                    strMsg += "台号信息无效！\r\n";
                    strMsg += "退菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // OpenType "1" marks pay-first tables, and the reply text states that these cannot
                // take returns, so nothing is written for them.
                if (tbTable.Rows[0]["OpenType"].ToString().Trim() == "1")
                {
                    strMsg = "TC   " + posId + "\r\n";
                    strMsg += "先付款餐台不能退菜！\r\n";
                    strMsg += "退菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // All later queries and the return row use this bill number.
                inputID = tbTable.Rows[0]["InputID"].ToString();

                //取最大序号
                strSQL = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + inputID + "'";
                // The return row takes the next free OrderNo on the bill. MAX over no rows yields
                // DBNull, which becomes 0, so the first line of an empty bill gets number 1.
                object obj = SqlHelper.ExecuteScalar(strSQL);
                int orderNum = 0;
                if (obj is DBNull)
                {
                    orderNum = 0;
                }
                else
                {
                    orderNum = Convert.ToInt32(obj);
                }

                //获取退菜理由
                strSQL = "SELECT RemarkID,RemarkName0 FROM TBRemark";
                // All remark names are loaded once so the reason ids can be resolved in memory
                // with DataTable.Select.
                DataTable tbRemark = SqlHelper.ExecuteTables(strSQL);
                // Reason ids arrive as two-digit pairs; only the listed lengths are decoded, any
                // other length leaves the reason empty.
                if (menuMemoText.Trim().Length == 2 || menuMemoText.Trim().Length == 4 || menuMemoText.Trim().Length == 5 || menuMemoText.Trim().Length == 8 || menuMemoText.Trim().Length == 10)
                {
                    for (int i = 0; i < menuMemoText.Trim().Length; i = i + 2)
                    {
                        if (menuMemoText.Substring(i, 2).Trim() != "")
                        {
                            // Each pair is converted to an integer, so "03" matches RemarkID 3;
                            // for "0305" the names of ids 3 and 5 are collected, each followed by
                            // a comma, and unknown ids are skipped.
                            drRemark = tbRemark.Select("RemarkID=" + Convert.ToInt32(menuMemoText.Substring(i, 2)));
                            if (drRemark.Length > 0)
                            {
                                backReason = backReason + drRemark[0]["RemarkName0"].ToString() + ",";
                            }
                        }
                    }
                }
                //菜品信息
                strSQL = "SELECT InputID,OrderNo,MenuID, MenuName,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,(SELECT UnitName0 FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,UnitID,ClassID,"
                    + " (SELECT IsStock FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsStock FROM TBConsumList "
                    + " WHERE InputID='" + inputID + "' AND "
                    + " MenuID='" + SqlText(menuId) + "'";
                // Loads every line of this dish on the bill, orders and earlier returns alike,
                // together with unit name and stock flag, so the net quantity can be checked and
                // the first row used as a template.
                DataTable tbConsum = SqlHelper.ExecuteTables(strSQL);
                if (tbConsum.Rows.Count == 0)
                {
                    strMsg = "TC   " + posId + "\r\n";
                    strMsg += "菜品信息无效，\r\n";
                    strMsg += "退菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // The terminal's bound operator becomes Form1.USER_ID, which InsertDelConsum
                // writes as InUser; if the terminal has no binding, the previous operator is kept.
                Form1.POS_ID = posId;
                DataTable tbUser = SqlHelper.ExecuteTables("select * from tbPosUser where pid='" + SqlText(posId) + "'");
                if (tbUser.Rows.Count > 0)
                {
                    Form1.USER_ID = tbUser.Rows[0]["uid"].ToString();
                    Form1.USER_NAME = tbUser.Rows[0]["unm"].ToString();
                }

                decimal totalCounts = 0;

                for (int i = 0; i < tbConsum.Rows.Count; i++)
                {
                    // Net quantity over all lines; for example an order of 3 (CountFlag 1) and a
                    // return of 1 (CountFlag -1) give 2.
                    totalCounts = totalCounts + Convert.ToDecimal(tbConsum.Rows[i]["Counts"]) * Convert.ToDecimal(tbConsum.Rows[i]["CountFlag"]) ;
                    
                }
                // Returning more than the net quantity is refused before any transaction starts;
                // with a net of 2, a request for 3 is rejected.
                if (totalCounts < Convert.ToDecimal(menuNumber))
                {
                    strMsg = "TC   " + posId + "\r\n";
                    strMsg += "退菜失败，退单数量不能大于点单数量！\r\n";
                    
                    SeveData(strMsg, sFileName);
                    return;
                }

                //开启事务
                using (GPConnection dbConn = new GPConnection())
                {
                    // The return row, the stock changes and the table total are written in one
                    // transaction, so a failure in any step, including printing, rolls all of them
                    // back.
                    using (GPTransaction dbTrans = new GPTransaction(dbConn))
                    {
                        try
                        {
                            // The reason names replace Memos only on the in-memory row; that row
                            // then serves as the template for the new return row and for the
                            // printed ticket.
                            tbConsum.Rows[0]["Memos"] = backReason;
                            #region //退菜实现

                            //插入退菜记录
                            InsertDelConsum(dbTrans, tbConsum.Rows[0], orderNum + 1, Convert.ToDecimal(menuNumber), dt);

                            //计算库存
                            if (tbConsum.Rows[0]["MenuType"].ToString() == "1")
                            {
                                // A set meal (MenuType "1") returns stock through its components:
                                // each component gets Nums times the returned quantity, for
                                // example Nums 2 and a return of 3 give 6, and flag -1 makes
                                // SetStockInfo add that amount back.
                                strSQL = "SELECT SubMenuID,Nums,(SELECT IsStock FROM ViewMenuList WHERE MenuID=SubMenuID) IsStock FROM TBMenuCompose WHERE MenuID='" + tbConsum.Rows[0]["MenuID"].ToString() + "'";
                                DataTable tbSuit = SqlHelper.ExecuteTables(strSQL);
                                for (int t = 0; t < tbSuit.Rows.Count; t++)
                                {
                                    if (tbSuit.Rows[t]["IsStock"].ToString() == "1")
                                    {
                                        SetStockInfo(dbTrans, tbSuit.Rows[t]["SubMenuID"].ToString(), Convert.ToDecimal(tbSuit.Rows[t]["Nums"].ToString()) * Convert.ToDecimal(menuNumber), -1, 1);
                                    }
                                    else
                                    {
                                        SetStockInfo(dbTrans, tbSuit.Rows[t]["SubMenuID"].ToString(), Convert.ToDecimal(tbSuit.Rows[t]["Nums"].ToString()) * Convert.ToDecimal(menuNumber), -1, 0);
                                    }
                                }
                            }
                            else
                            {
                                // A single dish returns its own quantity; IsStock decides whether
                                // its TBMenuSpeck row is adjusted, while attached goods are
                                // handled inside SetStockInfo either way.
                                if (tbConsum.Rows[0]["IsStock"].ToString() == "1")
                                {
                                    SetStockInfo(dbTrans, tbConsum.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(menuNumber), -1, 1);
                                }
                                else
                                {
                                    SetStockInfo(dbTrans, tbConsum.Rows[0]["MenuID"].ToString(), Convert.ToDecimal(menuNumber), -1, 0);
                                }
                            }

                            //台消费
                            strSQL = "UPDATE TBTableList SET Amount=Amount-" + Convert.ToDecimal(Convert.ToDecimal(tbConsum.Rows[0]["SPrice"].ToString()) * Convert.ToDecimal(menuNumber)) + " WHERE TableID='" + SqlText(tableId) + "'";
                            // The table total drops by the stored unit price times the returned
                            // quantity, for example 12.5 times 2 lowers Amount by 25. SPrice comes
                            // from the first stored line, which already holds any discount applied
                            // when it was ordered.
                            SqlHelper.ExecuteNonQuery(dbTrans, strSQL);

                            // The success reply is written before printing and commit; if either
                            // throws, the transaction rolls back and the outer catch overwrites
                            // this reply with the failure text.
                            strMsg = "TC   " + posId + "\r\n";
                            strMsg += "退菜成功！\r\n";
                            SeveData(strMsg, sFileName);

                            //打印退菜
                            PrintBackMenuTag(tbConsum.Rows[0], tableId, backReason, menuNumber);

                            #endregion
                            // Commit happens only after the return ticket was sent to PrintTag.
                            dbTrans.Commit();
                        }
                        catch (Exception exc)
                        {
                            // The rollback undoes the return row, the stock and the table total
                            // before the exception reaches the outer handler.
                            dbTrans.Rollback();
                            throw exc;
                        }
                    }
                }
                #endregion
            }
            catch (Exception exc)
            {
                strMsg = "TC   " + posId + "\r\n";
                // The failure reply carries the exception message, so validation errors raised
                // while writing reach the terminal as text.
                strMsg = strMsg + exc.Message + "，退菜失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 退菜插入实现方法
        /// </summary>
        /// <param name="dbTrans">事务</param>
        /// <param name="dr">菜品信息</param>
        /// <param name="inputID">入账单号</param>
        /// <param name="orderNum">序号</param>
        /// <param name="inTime">插入时间</param>
        /// <param name="callFlag">叫起方式</param>
        /// <returns>执行结果</returns>
        private void DeleteConsum(GPTransaction dbTrans, DataRow dr, string inputID, int orderNum, DateTime inTime, string callFlag)
        {
            try
            {
                //执行插入
                GPParameter[] parm = new GPParameter[22];
                parm[0] = new GPParameter("@InputID", inputID);
                parm[1] = new GPParameter("@OrderNo", orderNum);
                parm[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                parm[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                parm[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                parm[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                parm[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                parm[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                parm[8] = new GPParameter("@BuyFlag", "1");
                parm[9] = new GPParameter("@TargetID", "");
                parm[10] = new GPParameter("@BuyType", callFlag); ;
                parm[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                parm[12] = new GPParameter("@CountFlag", "1");
                parm[13] = new GPParameter("@States", "1");
                parm[14] = new GPParameter("@InUser", Form1.USER_ID);
                parm[15] = new GPParameter("@TerminalID", "2");
                parm[16] = new GPParameter("@Memos", dr["Memos"].ToString()); ;
                parm[17] = new GPParameter("@PlaceID", dr["PlaceID"].ToString());
                parm[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                parm[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                parm[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                parm[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());

                strCom = "INSERT INTO TBConsumList ";
                strCom = strCom + "(InputID,";
                strCom = strCom + "OrderNo,";
                strCom = strCom + "MenuID,";
                strCom = strCom + "SPrice,";
                strCom = strCom + "CPrice,";
                strCom = strCom + "MPrice,";
                strCom = strCom + "Rate,";
                strCom = strCom + "BuyTime,";
                strCom = strCom + "BuyFlag,";
                strCom = strCom + "TargetID,";
                strCom = strCom + "BuyType,";
                strCom = strCom + "Counts,";
                strCom = strCom + "CountFlag,";
                strCom = strCom + "States,";
                strCom = strCom + "InUser,";
                strCom = strCom + "TerminalID,";
                strCom = strCom + "Memos,";
                strCom = strCom + "PlaceID,";
                strCom = strCom + "MenuType,";
                strCom = strCom + "UnitID,";
                strCom = strCom + "ClassID,";
                strCom = strCom + "MenuName)";
                strCom = strCom + "VALUES";
                strCom = strCom + "(@InputID,";
                strCom = strCom + "@OrderNo,";
                strCom = strCom + "@MenuID,";
                strCom = strCom + "@SPrice,";
                strCom = strCom + "@CPrice,";
                strCom = strCom + "@MPrice,";
                strCom = strCom + "@Rate,";
                strCom = strCom + "@BuyTime,";
                strCom = strCom + "@BuyFlag,";
                strCom = strCom + "@TargetID,";
                strCom = strCom + "@BuyType,";
                strCom = strCom + "@Counts,";
                strCom = strCom + "@CountFlag,";
                strCom = strCom + "@States,";
                strCom = strCom + "@InUser,";
                strCom = strCom + "@TerminalID,";
                strCom = strCom + "@Memos,";
                strCom = strCom + "@PlaceID,";
                strCom = strCom + "@MenuType,";
                strCom = strCom + "@UnitID,";
                strCom = strCom + "@ClassID,";
                strCom = strCom + "@MenuName)";

                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 退菜插入实现方法
        /// </summary>
        /// <param name="dbTrans">事务</param>
        /// <param name="dr">菜品信息</param>
        /// <param name="orderNum">序号</param>
        /// <param name="counts">退菜数量</param>
        /// <param name="inTime">插入时间</param>
        /// <returns>执行结果</returns>
        private void InsertDelConsum(GPTransaction dbTrans, DataRow dr, int orderNum, decimal counts, DateTime inTime)
        {
            try
            {
                //执行插入
                GPParameter[] parm = new GPParameter[22];
                // A return never edits the original line: it adds a new row with BuyFlag "2",
                // CountFlag -1 and a positive Counts, so every query that sums Counts*CountFlag
                // sees the net quantity.
                parm[0] = new GPParameter("@InputID", dr["InputID"].ToString());
                // The caller passes the bill's highest OrderNo plus one, giving the return row its
                // own sequence number.
                parm[1] = new GPParameter("@OrderNo", orderNum);
                parm[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                parm[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                parm[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                parm[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                parm[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                // The timestamp is stored as text in "yyyy-MM-dd HH:mm:ss" form, the same layout
                // used by every other insert in this class.
                parm[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                parm[8] = new GPParameter("@BuyFlag", "2");
                parm[9] = new GPParameter("@TargetID", "");
                parm[10] = new GPParameter("@BuyType", "0"); ;
                parm[11] = new GPParameter("@Counts", counts.ToString());
                parm[12] = new GPParameter("@CountFlag", "-1");
                parm[13] = new GPParameter("@States", "1");
                parm[14] = new GPParameter("@InUser", Form1.USER_ID);
                parm[15] = new GPParameter("@TerminalID", "2");
                parm[16] = new GPParameter("@Memos", dr["Memos"].ToString()); ;
                parm[17] = new GPParameter("@PlaceID", dr["PlaceID"].ToString());
                parm[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                parm[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                parm[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                parm[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());

                // The 22 columns and the 22 placeholders must stay in the same order as the
                // parameter array above; adding a column means changing the array size, the column
                // list and the value list together.
                strCom = "INSERT INTO TBConsumList ";
                strCom = strCom + "(InputID,";
                strCom = strCom + "OrderNo,";
                strCom = strCom + "MenuID,";
                strCom = strCom + "SPrice,";
                strCom = strCom + "CPrice,";
                strCom = strCom + "MPrice,";
                strCom = strCom + "Rate,";
                strCom = strCom + "BuyTime,";
                strCom = strCom + "BuyFlag,";
                strCom = strCom + "TargetID,";
                strCom = strCom + "BuyType,";
                strCom = strCom + "Counts,";
                strCom = strCom + "CountFlag,";
                strCom = strCom + "States,";
                strCom = strCom + "InUser,";
                strCom = strCom + "TerminalID,";
                strCom = strCom + "Memos,";
                strCom = strCom + "PlaceID,";
                strCom = strCom + "MenuType,";
                strCom = strCom + "UnitID,";
                strCom = strCom + "ClassID,";
                strCom = strCom + "MenuName)";
                strCom = strCom + "VALUES";
                strCom = strCom + "(@InputID,";
                strCom = strCom + "@OrderNo,";
                strCom = strCom + "@MenuID,";
                strCom = strCom + "@SPrice,";
                strCom = strCom + "@CPrice,";
                strCom = strCom + "@MPrice,";
                strCom = strCom + "@Rate,";
                strCom = strCom + "@BuyTime,";
                strCom = strCom + "@BuyFlag,";
                strCom = strCom + "@TargetID,";
                strCom = strCom + "@BuyType,";
                strCom = strCom + "@Counts,";
                strCom = strCom + "@CountFlag,";
                strCom = strCom + "@States,";
                strCom = strCom + "@InUser,";
                strCom = strCom + "@TerminalID,";
                strCom = strCom + "@Memos,";
                strCom = strCom + "@PlaceID,";
                strCom = strCom + "@MenuType,";
                strCom = strCom + "@UnitID,";
                strCom = strCom + "@ClassID,";
                strCom = strCom + "@MenuName)";

                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 退菜后打印工作函数
        /// </summary>
        /// <param name="drConsum">菜品信息行</param>
        /// <param name="tableID">餐台号</param>
        /// <param name="tableMemo">整单备注信息</param>
        /// <param name="nums">退菜数量</param>
        private void PrintBackMenuTag(DataRow drConsum, string tableID, string tableMemo, string nums)
        {
            DataTable tbInfoCai = SetTableInfo(2);
            DataTable tbInfoMenu = SetTableInfo(2);
            DataRow drInfo;
            string strPrintID = "";

            try
            {
                #region 查询部门

                // Looks up the kitchen printer (Print0) of the dish's place; Print1 is the
                // delivery printer, or the "不打印" marker when DeliveryID is 0.
                strCom = "SELECT Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1  FROM TBPlace WHERE PlaceID='" + drConsum["PlaceID"].ToString() + "'";
                DataTable tbPlace = SqlHelper.ExecuteTables(strCom);

                // This runs inside the return transaction, so a missing place aborts the whole
                // return and rolls it back.
                if (tbPlace.Rows.Count == 0)
                {
                    throw new Exception("部门信息有误！");
                }

                #endregion

                #region 菜品打印

                //初始化菜表格
                tbInfoCai = SetTableInfo(2);

                // When PRINT_CHUANCAI is "0", dishes of place "01" get no return ticket at all.
                if (Form1.PRINT_CHUANCAI == "0" && drConsum["PlaceID"].ToString() == "01")
                {
                }
                else
                {
                    drInfo = tbInfoCai.NewRow();
                    drInfo["NM"] = drConsum["MenuName"].ToString();
                    // The quantity is formatted without decimals and followed by the unit, for
                    // example "2/unit"; a fractional quantity is rounded for display.
                    drInfo["NUM"] = Convert.ToDecimal(nums).ToString("0") + "/" + drConsum["UnitName"].ToString();
                    drInfo["MSG"] = drConsum["Memos"].ToString();
                    // Return tickets carry sequence number "0" rather than the line's OrderNo.
                    drInfo["ORD"] = "0";

                    tbInfoCai.Rows.Add(drInfo);

                    //保存打印ID
                    if (tbPlace.Rows[0]["Print0"].ToString().Trim() == "")
                    {
                        // Printer setting mapping used in every print path: blank or "不打印" means
                        // no ticket, "本地打印" becomes an empty id, and anything else is used as the
                        // printer id.
                        strPrintID = "不打印";
                    }
                    else if (tbPlace.Rows[0]["Print0"].ToString().Trim() == "不打印")
                    {
                        strPrintID = "不打印";
                    }
                    else if (tbPlace.Rows[0]["Print0"].ToString().Trim() == "本地打印")
                    {
                        strPrintID = "";
                    }
                    else
                    {
                        strPrintID = tbPlace.Rows[0]["Print0"].ToString().Trim();
                    }


                    PrintTag pt = new PrintTag();
                    if (strPrintID != "不打印")
                    {
                        // PRINTTYPE1 only selects the last argument, 0 or 1, passed to
                        // PrintAddConsmumTag; everything else on the ticket is the same.
                        if (Form1.PRINTTYPE1 == "0")
                        {
                            pt.PrintAddConsmumTag("退菜单" + " (" + tableID + ")", drConsum["Memos"].ToString(), "", strPrintID, tbInfoCai, "", 0);
                        }
                        else
                        {
                            pt.PrintAddConsmumTag("退菜单" + " (" + tableID + ")", drConsum["Memos"].ToString(), "", strPrintID, tbInfoCai, "", 1);
                        }
                    }
                }

                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 整桌催菜
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void CuiCaiAll(string sFileName, string strReadData)
        {
            string strPosID = "";           //操作员ID
            string strTableID = "";         //餐台代码
            string strMsg = "";             //返回消息
            // These fields are read before the try block, so a request too short for them throws
            // straight back to StartIntepath, which logs and rethrows, and no reply file is
            // written.
            strPosID = strReadData.Substring(5, 3).Trim();
            strTableID = strReadData.Substring(9, 4).Trim();
            try
            {

                //验证
                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND (TableState=2 OR TableState=5)";

                // Only an open or pre-ordered table can be chased.
                DataTable tbTable = SqlHelper.ExecuteTables(strCom);

                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "ZZCC " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台未开台\r\n";
                    strMsg = strMsg + "催菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                //查询未打印菜品

                strCom = "SELECT (SELECT Print0 FROM TBPlace WHERE PlaceID=TBConsumList.PlaceID) Print0 FROM TBConsumList ";
                // One row per place that has lines on this bill, each carrying that place's
                // kitchen printer.
                strCom = strCom + "WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString() + "' ";
                strCom = strCom + "GROUP BY PlaceID";

                tbTable = SqlHelper.ExecuteTables(strCom);

                strMsg = "ZZCC " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "餐台催菜成功！\r\n";
                strMsg = strMsg + "已经通知厨房\r\n";
                // The success reply is written before any ticket is printed.
                SeveData(strMsg, sFileName);

                // Sorting by printer puts equal printers next to each other, so the loop sends one
                // ticket per distinct printer; places with printers K1, K1 and K2 give two
                // tickets. Because strPrintID starts empty, rows with a blank printer, which sort
                // first, never trigger a ticket.
                DataView dv = new DataView(tbTable, "", "Print0", DataViewRowState.CurrentRows);
                string strPrintID = "";
                PrintTag pt = new PrintTag();
                for (int i = 0; i < dv.Count; i++)
                {
                    if (strPrintID != dv[i]["Print0"].ToString())
                    {
                        strPrintID = dv[i]["Print0"].ToString();
                        // Printers configured as "不打印" are skipped.
                        if (strPrintID != "不打印")
                        {
                            // The ticket body is the table's display name, looked up by id for
                            // each ticket, followed by the print time.
                            pt.PrintMessageTag("整桌催菜单", SqlHelper.ExecuteScalar("select tableName0 from TBtableList where tableID='" + SqlText(strTableID) + "'") + "餐台整桌催菜！\r\n打印时间：" + DateTime.Now.ToString(), strPrintID);
                        }
                    }
                }
            }

            catch (Exception exc)
            {
                strMsg = "ZZCC " + strPosID + "\r\n";
                strMsg = strMsg + "系统发生错误," + strTableID + "餐台催菜失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 菜类催菜
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void CuiCaiType(string sFileName, string strReadData)
        {
            string strPosID = "";           //操作员ID
            string strTableID = "";         //餐台代码
            string strClassID = "";          //菜类代码
            string strMsg = "";             //返回消息
            strPosID = strReadData.Substring(5, 3).Trim();
            strTableID = strReadData.Substring(9, 4).Trim();
            // Class ids start at character 17 and run to the second-to-last character; the last
            // character is the "\n" that ReadData appends, so for "...0305\n" the class list is
            // "0305".
            strClassID = strReadData.Substring(17, strReadData.Length - 18).Trim();
            try
            {

                //验证
                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND (TableState=2 OR TableState=5)";

                DataTable tbTable = SqlHelper.ExecuteTables(strCom);

                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "CLCC " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台未开台\r\n";
                    strMsg = strMsg + "催菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                // An empty class list is refused before any query uses it.
                if (strClassID.Trim() == "")
                {
                    strMsg = "CLCC " + strPosID + "\r\n";
                    strMsg = strMsg + "因菜类信息不正确，\r\n" + strTableID + "餐台催菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                string strWhere = "";
                for (int i = 0; i < strClassID.Length; i = i + 2)
                {
                    // Each two-digit pair becomes an integer condition, for example "0305" gives "
                    // ClassID=3 OR  ClassID=5 OR "; the next line cuts the trailing "OR " so the
                    // clause can be wrapped in parentheses.
                    strWhere = strWhere + " ClassID=" + Convert.ToInt32(strClassID.Substring(i, 2)) + " OR ";
                }
                strWhere = strWhere.Substring(0, strWhere.Length - 3);
                //查询未打印菜品

                strCom = "SELECT (SELECT ClassName0 FROM TBMenuClass WHERE ClassID=TBConsumList.ClassID) ClassName,(SELECT Print0 FROM TBPlace WHERE PlaceID=TBConsumList.PlaceID) Print0 FROM TBConsumList ";
                // The query returns one row per place and class, ordered by printer, so each
                // printer's classes are consecutive.
                strCom = strCom + "WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString() + "' ";
                strCom = strCom + "AND (" + strWhere + ")";
                strCom = strCom + " GROUP BY PlaceID,ClassID ORDER BY  Print0,ClassID";
                tbTable = SqlHelper.ExecuteTables(strCom);

                // The success reply is written before any ticket is printed.
                strMsg = "CLCC " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "餐台催菜成功！\r\n";
                strMsg = strMsg + "已经通知厨房\r\n";
                SeveData(strMsg, sFileName);

                string strPrintID = "";
                string strMessage = "";
                PrintTag pt = new PrintTag();
                // Lines are gathered while the printer stays the same; when it changes, the
                // gathered lines are printed as one ticket and a new group starts. Rows (K1,
                // cold), (K1, hot), (K2, soup) give one two-line ticket for K1 here and a K2
                // ticket after the loop.
                for (int i = 0; i < tbTable.Rows.Count; i++)
                {
                    if (strPrintID.Trim() == "")
                    {
                        strPrintID = tbTable.Rows[i]["Print0"].ToString();
                        strMessage = "[" + tbTable.Rows[i]["ClassName"].ToString() + "]菜类催菜\r\n";
                    }
                    else if (strPrintID == tbTable.Rows[i]["Print0"].ToString())
                    {
                        strMessage = strMessage + "[" + tbTable.Rows[i]["ClassName"].ToString() + "]菜类催菜\r\n";
                    }
                    else
                    {

                        // A flushed ticket gets the table id as its first line and the print time
                        // as its last.
                        strMessage = strTableID + "餐台\r\n" + strMessage;
                        strMessage = strMessage + "打印时间：" + DateTime.Now.ToString();
                        if (strPrintID != "不打印")
                        {
                            pt.PrintMessageTag("菜类催菜单", strMessage, strPrintID);
                        }

                        strMessage = "[" + tbTable.Rows[i]["ClassName"].ToString() + "]菜类催菜\r\n";
                        strPrintID = tbTable.Rows[i]["Print0"].ToString();

                    }
                }
                // The last group is still pending when the loop ends and is printed here.
                if (strMessage.Trim().Length > 0)
                {
                    strMessage = strTableID + "餐台\r\n" + strMessage;
                    strMessage = strMessage + "打印时间：" + DateTime.Now.ToString();
                    if (strPrintID != "不打印")
                    {
                        pt.PrintMessageTag("菜类催菜单", strMessage, strPrintID);
                    }
                }
            }

            catch (Exception exc)
            {
                strMsg = "CLCC " + strPosID + "\r\n";
                strMsg = strMsg + "系统发生错误," + strTableID + "餐台催菜失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 菜品催菜
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void CuiCaiMenu(string sFileName, string strReadData)
        {
            string strPosID = "";           //操作员ID
            string strTableID = "";         //餐台代码
            string strMenuID = "";          //菜品代码
            string strMsg = "";             //返回消息
            strPosID = strReadData.Substring(5, 3).Trim();
            strTableID = strReadData.Substring(9, 4).Trim();
            // The dish id is characters 17 to 21; it is compared as text with the MenuID stored on
            // the bill lines.
            strMenuID = strReadData.Substring(17, 5).Trim();
            try
            {

                //验证
                strCom = "SELECT  InputID  FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND (TableState=2 OR TableState=5)";

                DataTable tbTable = SqlHelper.ExecuteTables(strCom);

                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "CPCC " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台未开台\r\n";
                    strMsg = strMsg + "催菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                if (strMenuID.Trim() == "")
                {
                    strMsg = "CPCC " + strPosID + "\r\n";
                    strMsg = strMsg + "因菜品信息不正确，\r\n" + strTableID + "餐台催菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                //查询未打印菜品

                strCom = "SELECT   MenuName,(SELECT Print0 FROM TBPlace WHERE PlaceID=TBConsumList.PlaceID) Print0 FROM TBConsumList ";
                strCom = strCom + "WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString() + "' ";
                strCom = strCom + "AND MenuID='" + SqlText(strMenuID) + "'";
                // Grouping by place and dish yields at most one row per place for this dish.
                strCom = strCom + " GROUP BY PlaceID,MenuID ORDER BY  Print0,MenuID";
                tbTable = SqlHelper.ExecuteTables(strCom);
                // Only the first row is used, so one ticket goes to the printer of the first place
                // in printer order; with no matching line the terminal gets a failure reply.
                if (tbTable.Rows.Count > 0)
                {
                    PrintTag pt = new PrintTag();
                    strMsg = "CPCC " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "餐台催菜成功！\r\n";
                    strMsg = strMsg + "已经通知厨房\r\n";
                    SeveData(strMsg, sFileName);
                    pt.PrintMessageTag("菜品催菜单", strTableID + "餐台\r\n[" + tbTable.Rows[0]["MenuName"].ToString() + "]菜品催菜\r\n", tbTable.Rows[0]["Print0"].ToString());
                }
                else
                {
                    strMsg = "CPCC " + strPosID + "\r\n";
                    strMsg = strMsg + "因菜品信息不正确，\r\n" + strTableID + "餐台催菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                }
            }

            catch (Exception exc)
            {
                strMsg = "CPCC " + strPosID + "\r\n";
                strMsg = strMsg + "系统发生错误," + strTableID + "餐台催菜失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 点菜方法
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void AddConsum(string sFileName, string strReadData)
        {
            // Database time drives the new bill number and every BuyTime written for this order.
            DateTime dt = GetServerTime();

            string inputID = "";            //单号
            string[] readData;              //通讯数据
            string cmd = "";                //通信指令
            string posId = "";              //终端号
            string guestCount = "";         //人数
            string tableNo = "";            //台号
            string strMsg = "";             //返回消息
            string strSQL = "";             //动态SQL
            string tableName = "";          //餐台名

            ArrayList alMethod = new ArrayList();
            string menuIDs = "";


            try
            {
                readData = strReadData.Split('\n');
                cmd = readData[0].Substring(0, 4);
                // Unlike the other handlers, the command and terminal id are not trimmed here, so
                // posId keeps its three raw characters in the reply and in the tbPosUser lookup.
                posId = readData[0].Substring(5, 3);
                // A request without a table line is refused and logged before any query runs.
                if (readData.Length == 1)
                {
                    strMsg = "DC   " + posId + "\r\n";
                    strMsg += "点菜信息无效！\r\n";
                    LogHelper.WriteLog("点菜信息无效！- readData.Length == 1");
                    SeveData(strMsg, sFileName);
                    return;
                }

                //验证台信息合法性
                tableNo = readData[1].Substring(0, 4).Trim();
                guestCount = readData[1].Substring(4, 3);
                // Characters 19 to 30 of the table line carry up to four three-digit remark ids
                // for the whole order.
                tableMemo = readData[1].Substring(19, 12).Trim();
                tableMemo = tableMemo.Trim();
                strSQL = "";
                // The remark ids become an OR filter; for example "003017" gives RemarkID 3 or 17.
                // Only lengths 3, 6, 9 and 12 are decoded; any other length leaves the order
                // remark empty.
                if (tableMemo.Length == 12)
                {
                    strSQL = " where  RemarkID=" + Convert.ToInt32(tableMemo.Substring(0, 3)).ToString() + " or RemarkID= ";
                    strSQL = strSQL + Convert.ToInt32(tableMemo.Substring(3, 3)).ToString() + " or RemarkID= ";
                    strSQL = strSQL + Convert.ToInt32(tableMemo.Substring(6, 3)).ToString() + " or RemarkID= ";
                    strSQL = strSQL + Convert.ToInt32(tableMemo.Substring(9, 3)).ToString();
                }
                else if (tableMemo.Length == 9)
                {
                    strSQL = " where  RemarkID=" + Convert.ToInt32(tableMemo.Substring(0, 3)).ToString() + " or RemarkID= ";
                    strSQL = strSQL + Convert.ToInt32(tableMemo.Substring(3, 3)).ToString() + " or RemarkID= ";
                    strSQL = strSQL + Convert.ToInt32(tableMemo.Trim().Substring(6, 3)).ToString();
                }
                else if (tableMemo.Length == 6)
                {
                    strSQL = " where  RemarkID=" + Convert.ToInt32(tableMemo.Substring(0, 3)).ToString() + " or RemarkID= ";
                    strSQL = strSQL + Convert.ToInt32(tableMemo.Substring(3, 3)).ToString();
                }
                else if (tableMemo.Length == 3)
                {
                    strSQL = " where  RemarkID=" + Convert.ToInt32(tableMemo.Substring(0, 3)).ToString();
                }
                if (strSQL.Trim().Length > 0)
                {
                    strCom = "SELECT RemarkName0 FROM TBRemark " + strSQL;
                    DataTable tbMemo = SqlHelper.ExecuteTables(strCom);
                    // The codes are replaced by the matching remark names, each followed by a
                    // comma, for example "A,B,"; this is the text PrintAddConsum prints on kitchen
                    // tickets.
                    tableMemo = "";
                    for (int i = 0; i < tbMemo.Rows.Count; i++)
                    {
                        tableMemo = tableMemo + tbMemo.Rows[i]["RemarkName0"].ToString() + ",";
                    }
                }
                else
                {
                    tableMemo = "";
                }

                // No state filter is applied here; the state and payment mode fetched now decide
                // the branch inside the transaction.
                strSQL = "SELECT InputID,TableState,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType,TableName0 FROM TBTableList WHERE TableID='" + SqlText(tableNo.Trim()) + "'";
                DataTable tbTable = SqlHelper.ExecuteTables(strSQL);
                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "DC   " + posId + "\r\n";
                    strMsg += "点菜信息无效！\r\n";
                    LogHelper.WriteLog("点菜信息无效！- tbTable.Rows.Count == 0");
                    SeveData(strMsg, sFileName);
                    return;
                }
                tableName = tbTable.Rows[0]["TableName0"].ToString();

                #region //创建菜表结构

                // The in-memory order table: MenuID, Counts, Memos and BuyType come from the
                // request, and the remaining columns are filled from ViewMenuList by matching
                // column names, so their names must equal the aliases in that query.
                DataTable tbMenu = new DataTable();
                DataColumn dc = new DataColumn("MenuID");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("Counts");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("Memos");
                tbMenu.Columns.Add(dc);

                dc = new DataColumn("MenuName");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("ClassID");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("PlaceID");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("UnitID");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("MenuType");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("SPrice");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("CPrice");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("Rate");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("MPrice");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("IsStock");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("UnitName");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("BuyType");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("OrderNo");
                tbMenu.Columns.Add(dc);
                dc = new DataColumn("IsTing");
                tbMenu.Columns.Add(dc);

                // Each dish line holds the dish id in 8 to 12, the count in 14 to 17, remark ids
                // in 19 to 30, a two-character code in 32 to 33 and the serving mode in 35, so it
                // must be at least 36 characters. Lines under five characters after trimming are
                // skipped.
                for (int i = 2; i < readData.Length - 1; i++)
                {
                    if (readData[i].Trim().Length < 5)
                    {
                        continue;
                    }
                    DataRow dr = tbMenu.NewRow();
                    // The id is stored without leading zeros, for example "00012" becomes "12",
                    // and the same form is used in the filter on the next line.
                    dr["MenuID"] = Convert.ToInt32(readData[i].Substring(8, 5)).ToString().Trim();
                    menuIDs = menuIDs + "MenuID='" + dr["MenuID"] + "' OR ";
                    dr["Counts"] = readData[i].Substring(14, 4).Trim();
                    dr["Memos"] = readData[i].Substring(19, 12).Trim();
                    alMethod.Add(readData[i].Substring(32, 2).Trim());
                    dr["BuyType"] = readData[i].Substring(35, 1).Trim();
                    tbMenu.Rows.Add(dr);
                }
                #endregion

                // "MenuID='1' OR " already trims to 13 characters, so any parsed dish passes this
                // check; the trailing "OR " is then removed. No dishes means a failure reply.
                if (menuIDs.Trim().Length > 10)
                {
                    menuIDs = menuIDs.Substring(0, menuIDs.Length - 3);
                }
                else
                {
                    strMsg = "DC   " + posId + "\r\n";
                    strMsg += "菜品信息有误，点菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // The aliases map the view's columns onto the order table, for example IsCompo
                // becomes MenuType and IsSale becomes IsTing.
                strSQL = "SELECT MenuID,MenuName0 MenuName,ClassID,PlaceID,UnitID,IsCompo MenuType,SPrice,CPrice,Rate,MPrice,IsStock,UnitName0 UnitName,IsSale IsTing FROM ViewMenuList WHERE " + menuIDs;
                DataTable tbMenu0 = SqlHelper.ExecuteTables(strSQL);
                if (tbMenu0.Rows.Count == 0)
                {
                    strMsg = "DC   " + posId + "\r\n";
                    strMsg += "菜品信息有误，点菜失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                string tempmsg = "";
                for (int k = 0; k < tbMenu0.Rows.Count; k++)
                {
                    // Dishes with IsTing "0" are off sale; all of their names are collected so one
                    // reply lists every blocked dish, and nothing is written.
                    if (tbMenu0.Rows[k]["IsTing"].ToString() == "0")
                    {
                        tempmsg = tempmsg + "\r\n" + tbMenu0.Rows[k]["MenuName"].ToString();
                    }
                }
                if (tempmsg.Trim() != "")
                {
                    strMsg = "DC   " + posId + "\r\n";
                    strMsg = strMsg + "因一下菜品被停售，点菜失败！\r\n" + tempmsg;
                    SeveData(strMsg, sFileName);
                    return;
                }

                //合并菜品信息
                for (int i = 0; i < tbMenu.Rows.Count; i++)
                {
                    // Every view column is copied into the same-named order column for the first
                    // matching view row; a requested dish missing from the view keeps only the
                    // request fields.
                    DataRow[] drMenu = tbMenu0.Select("MenuID='" + tbMenu.Rows[i]["MenuID"].ToString() + "'");
                    if (drMenu.Length > 0)
                    {
                        for (int j = 0; j < tbMenu0.Columns.Count; j++)
                        {
                            tbMenu.Rows[i][tbMenu0.Columns[j].ColumnName] = drMenu[0][tbMenu0.Columns[j].ColumnName].ToString();
                        }
                    }
                }

                //取单号
                if (tbTable.Rows[0]["OpenType"].ToString() == "0")
                {
                    // For a pay-later table (OpenType "0") new dishes join the bill already linked
                    // to the table.
                    inputID = tbTable.Rows[0]["InputID"].ToString();
                }
                else
                {
                    // Any other payment mode opens a new bill numbered yyyyMMdd plus a four-digit
                    // daily counter: the day's highest number plus one, for example "...0041"
                    // becomes "...0042", or "0001" when the day has none.
                    strSQL = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + dt.ToString("yyyyMMdd") + "'";
                    inputID = SqlHelper.ExecuteScalar(strSQL).ToString();
                    if (inputID == "")
                    {
                        inputID = dt.ToString("yyyyMMdd") + "0001";
                    }
                    else
                    {
                        inputID = dt.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(inputID.Substring(8, 4)) + 1)).ToString("0000");
                    }
                }

                #region //整理菜品

                //获取部门信息
                Form1.POS_ID = posId;
                strSQL = "SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1";
                DataTable tbPlace = SqlHelper.ExecuteTables(strSQL);
                // The terminal's bound operator becomes Form1.USER_ID, which InsertConsum writes
                // as InUser and the new-bill insert as the opening user; without a binding the
                // previous operator is kept.
                DataTable tbuser = SqlHelper.ExecuteTables("select * from tbPosUser where pid='" + SqlText(posId) + "'");
                if (tbuser.Rows.Count > 0)
                {
                    Form1.USER_ID = tbuser.Rows[0]["uid"].ToString();
                    Form1.USER_NAME = tbuser.Rows[0]["unm"].ToString();
                }
                // 0 means dishes were added to an existing bill and 1 that a new bill was created;
                // PrintAddConsum uses it for ticket titles and decides bill printing with it.
                int flag = 0;
                //账单打印用的菜品：InsertNewMenu 会把套餐行换成没有价格的明细行
                DataTable tbBill = tbMenu.Copy();
                #endregion

                // Bill creation, dish lines, stock changes and table totals share one transaction,
                // so a failure in any step rolls back the whole order.
                using (GPConnection dbConn = new GPConnection())
                {
                    using (GPTransaction dbTrans = new GPTransaction(dbConn))
                    {
                        try
                        {
                            // Decision table: an idle table (state 1) accepts an order only when
                            // it is not pay-later, and then gets a new bill. An open or
                            // pre-ordered table (2 or 5) adds to its bill when pay-later,
                            // otherwise gets a new bill. Booked or faulty tables (3 or 4) are
                            // refused; other states write nothing and the empty transaction is
                            // committed.
                            if (tbTable.Rows[0]["TableState"].ToString() == "1")
                            {
                                if (tbTable.Rows[0]["OpenType"].ToString() == "0")
                                {
                                    strMsg = "DC   " + posId + "\r\n";
                                    strMsg += "因未开台，点菜失败！\r\n";
                                    SeveData(strMsg, sFileName);
                                    // This return leaves the using blocks before Commit is called,
                                    // and no statement has been executed at this point.
                                    return;
                                }
                                else
                                {
                                    flag = 1;
                                    // The serving mode of the first dish is used for the whole
                                    // order and the guest count is fixed at "1".
                                    AddConsum(dbTrans, 1, inputID, tableNo, "1", tbMenu, dt, tbMenu.Rows[0]["BuyType"].ToString(), tableName);
                                }
                            }
                            else if (tbTable.Rows[0]["TableState"].ToString() == "2" || tbTable.Rows[0]["TableState"].ToString() == "5")
                            {
                                if (tbTable.Rows[0]["OpenType"].ToString() == "0")
                                {
                                    flag = 0;
                                    AddConsum(dbTrans, 0, inputID, tableNo, "1", tbMenu, dt, tbMenu.Rows[0]["BuyType"].ToString(), tableName);
                                }
                                else
                                {
                                    flag = 1;
                                    AddConsum(dbTrans, 1, inputID, tableNo, "1", tbMenu, dt, tbMenu.Rows[0]["BuyType"].ToString(), tableName);
                                }
                            }
                            else if (tbTable.Rows[0]["TableState"].ToString() == "3" || tbTable.Rows[0]["TableState"].ToString() == "4")
                            {
                                strMsg = "DC   " + posId + "\r\n";
                                strMsg += "点菜信息无效！\r\n";
                                LogHelper.WriteLog("点菜信息无效！-餐台状态不正确");
                                SeveData(strMsg, sFileName);
                                return;
                            }
                            // Commit only after the branch wrote everything; the refusal branches
                            // return before reaching it.
                            dbTrans.Commit();
                        }
                        catch (Exception exc)
                        {
                            dbTrans.Rollback();
                            throw exc;
                        }
                    }
                }
                // The success reply is written only after commit, so a failed write shows up as
                // the generic failure reply from the outer catch.
                strMsg = "DC   " + posId + "\r\n";
                strMsg += "点菜成功！\r\n";
                SeveData(strMsg, sFileName);

                #region 打印工作

                // Printing gets its own try: a print error is only logged and does not replace the
                // success reply already written.
                try
                {
                    // By now InsertNewMenu has replaced set-meal rows in tbMenu with their
                    // components and filled OrderNo, while tbBill still holds the priced rows as
                    // ordered, which the bill print needs.
                    PrintAddConsum(tbMenu, tbBill, tableNo, inputID, tbMenu.Rows[0]["BuyType"].ToString(), flag, tableName);
                }
                catch (Exception printExc)
                {
                    LogHelper.WriteLog(printExc.Message);
                }

                #endregion
            }
            catch (Exception exc)
            {
                strMsg = "DC   " + posId + "\r\n";
                strMsg += "点菜信息无效！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 点菜实现方法
        /// </summary>
        /// <param name="dbTrans">事务</param>
        /// <param name="flag">0-叫起；1-开台</param>
        /// <param name="inputID">入账单号</param>
        /// <param name="tableNo">餐台号</param>
        /// <param name="guestCount">人数</param>
        /// <param name="tbMenu">菜品信息</param>
        /// <param name="inTime">插入时间</param>
        /// <param name="buyType">叫起方式</param>
        /// <param name="tbName">餐台名</param>
        /// <returns>执行结果</returns>
        private void AddConsum(GPTransaction dbTrans, int flag, string inputID, string tableNo, string guestCount, DataTable tbMenu, DateTime inTime, string buyType, string tbName)
        {
            try
            {
                // An order without rows writes nothing, not even a bill header.
                if (tbMenu.Rows.Count == 0)
                {
                    return;
                }

                GPParameter[] parm;

                DataRow[] drs;

                decimal counts = 0;
                decimal consumPrice = 0;
                decimal SumShould = 0;
                #region //计算

                for (int i = 0; i < tbMenu.Rows.Count; i++)
                {
                    // Three totals over the order: cost price, member price and selling price,
                    // each times the count; for example 2 times 12.5 plus 1 times 8 gives a
                    // selling total of 33.
                    counts = counts + Convert.ToDecimal(tbMenu.Rows[i]["CPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]);
                    consumPrice = consumPrice + Convert.ToDecimal(tbMenu.Rows[i]["MPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]);
                    SumShould = SumShould + Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]) * Convert.ToDecimal(tbMenu.Rows[i]["Counts"]);
                }

                #endregion
                //打开餐台
                if (flag == 0)
                {
                    #region 叫起

                    //取最大序号
                    strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + inputID + "'";
                    // Adding to an existing bill continues its OrderNo sequence; MAX over no lines
                    // yields DBNull, which starts the sequence at 0.
                    object obj = SqlHelper.ExecuteScalar(strCom);
                    int orderNum = 0;
                    if (obj is DBNull)
                    {
                        orderNum = 0;
                    }
                    else
                    {
                        orderNum = Convert.ToInt32(obj);
                    }

                    // The table total grows by the undiscounted selling total. This branch passes
                    // isDisCount "1" to InsertNewMenu, so the stored line prices are undiscounted
                    // as well.
                    strCom = "UPDATE TBTableList SET Amount=Amount+" + SumShould + " WHERE TableID='" + SqlText(tableNo) + "'";
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                    //添加菜品
                    InsertNewMenu(dbTrans, tbMenu, inputID, orderNum, inTime, buyType, "1");

                    #endregion
                }
                else
                {
                    #region 开台

                    //插入账单明细
                    parm = new GPParameter[48];
                    // The 48 parameters follow the column order of GetInserTBCheckInQuery, which
                    // adds a literal 0 for UpState as the 49th column.
                    parm[0] = new GPParameter("@InputID", inputID);
                    parm[1] = new GPParameter("@CheckInFlag", "0");
                    parm[2] = new GPParameter("@TableID", tableNo);
                    parm[3] = new GPParameter("@GuestCount", guestCount);
                    parm[4] = new GPParameter("@GuestName", "");
                    parm[5] = new GPParameter("@StrTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                    string tempTime = SqlHelper.ExecuteScalar(strCom).ToString();
                    // An empty slot table means the business day is simply the order date.
                    if (tempTime.Trim() == "")
                    {
                        parm[6] = new GPParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        // StartTime is stored as HHmm text; orders placed before the earliest slot
                        // start belong to the previous business day, for example with an earliest
                        // start of 0600 an order at 0130 is dated yesterday.
                        if (Convert.ToInt32(inTime.ToString("HHmm")) < Convert.ToInt32(tempTime))
                        {
                            parm[6] = new GPParameter("@StrWorkTime", inTime.AddDays(-1).ToString("yyyyMMdd"));
                        }
                        else
                        {
                            parm[6] = new GPParameter("@StrWorkTime", inTime.ToString("yyyyMMdd"));
                        }
                    }
                    parm[7] = new GPParameter("@StrUserID", Form1.USER_ID);
                    parm[8] = new GPParameter("@StrPlaceID", Form1.PLACE_ID);
                    parm[9] = new GPParameter("@StrCounterID", Form1.COUNTER_ID);
                    parm[10] = new GPParameter("@StrOrderID", "1");

                    // Slots sorted by start decide StrOrderID; with none the default "1" stays,
                    // and with one its id is used.
                    strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                    DataTable tbTimeSolt = SqlHelper.ExecuteTables(strCom);
                    if (tbTimeSolt.Rows.Count == 0)
                    {
                        parm[10] = new GPParameter("@StrOrderID", "1");
                    }
                    else if (tbTimeSolt.Rows.Count == 1)
                    {
                        parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[0]["OrderID"].ToString());
                    }
                    else
                    {
                        // Each slot matches when its start today is at or before the order time
                        // and the next slot's start tomorrow is after it; later matches overwrite
                        // earlier ones, so the latest started slot wins. With slots 0600, 1100 and
                        // 1700, an order at 1230 gets the 1100 slot; an order at 0300 matches none
                        // of them and falls into the last slot through the else-if below.
                        for (int i = 0; i < tbTimeSolt.Rows.Count; i++)
                        {
                            if (i == tbTimeSolt.Rows.Count - 1)
                            {
                                // For the last slot the upper bound is the first slot's start
                                // tomorrow; the else-if also assigns it when the order time lies
                                // before today's first start.
                                if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && ((inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))))
                                {
                                    parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[i]["OrderID"].ToString());
                                }
                                else if (inTime < Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                {
                                    parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[i]["OrderID"].ToString());
                                }
                            }
                            else
                            {
                                if (Convert.ToDateTime(inTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= inTime && ((inTime < Convert.ToDateTime(inTime.AddDays(1).ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))))
                                {
                                    parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[i]["OrderID"].ToString());
                                }
                            }
                        }
                    }

                    parm[11] = new GPParameter("@GroupID", "");
                    // ConsumPrice and SumShould both receive the undiscounted selling total;
                    // service, rate and base consumption stay 0.
                    parm[12] = new GPParameter("@ConsumPrice", SumShould);
                    parm[13] = new GPParameter("@BaseConsume", "0");
                    parm[14] = new GPParameter("@Service", "0");
                    parm[15] = new GPParameter("@Rate", "0");
                    parm[16] = new GPParameter("@SumShould", SumShould);

                    #region //计算折扣
                    // The default discount scheme is the row with UseYn 0 and IsDefault '1'; only
                    // the first such row is used.
                    strCom = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                    DataTable tbDisType = SqlHelper.ExecuteTables(strCom);
                    //计算折扣
                    decimal ff = 0;
                    DataTable tbItemDis;
                    if (tbDisType.Rows.Count > 0)
                    {
                        // DiscountFlag "0" applies always, "1" applies when the column named after
                        // today's English weekday, such as "Monday", holds "1", and any other
                        // value applies when the current yyMM lies between StrDate and EndDate
                        // compared as integers.
                        if (tbDisType.Rows[0]["DiscountFlag"].ToString() == "0")
                        {
                            strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString() + "";
                            tbItemDis = SqlHelper.ExecuteTables(strCom);
                            for (int m = 0; m < tbItemDis.Rows.Count; m++)
                            {
                                drs = tbMenu.Select("ClassID=" + tbItemDis.Rows[m]["ClassID"].ToString());
                                for (int i = 0; i < drs.Length; i++)
                                {
                                    // The discount adds price times count times one minus the
                                    // class rate; for example two dishes of 50 at rate 0.8 add 20.
                                    // Dishes whose class has no range row add nothing.
                                    ff = ff + Convert.ToDecimal(drs[i]["SPrice"]) * Convert.ToDecimal(drs[i]["Counts"]) * (1 - Convert.ToDecimal(tbItemDis.Rows[m]["DiscountValue"]));
                                }
                            }
                        }
                        else if (tbDisType.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            // The weekday and month tests use the local clock, DateTime.Now, not
                            // the database time passed in as inTime.
                            if (tbDisType.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                            {
                                strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString() + "";
                                tbItemDis = SqlHelper.ExecuteTables(strCom);
                                for (int m = 0; m < tbItemDis.Rows.Count; m++)
                                {
                                    drs = tbMenu.Select("ClassID=" + tbItemDis.Rows[m]["ClassID"].ToString());
                                    for (int i = 0; i < drs.Length; i++)
                                    {
                                        ff = ff + Convert.ToDecimal(drs[i]["SPrice"]) * Convert.ToDecimal(drs[i]["Counts"]) * (1 - Convert.ToDecimal(tbItemDis.Rows[m]["DiscountValue"]));
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(tbDisType.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && (Convert.ToInt32(tbDisType.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM"))))
                            {
                                strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType.Rows[0]["DiscountID"].ToString() + "";
                                tbItemDis = SqlHelper.ExecuteTables(strCom);
                                for (int m = 0; m < tbItemDis.Rows.Count; m++)
                                {
                                    drs = tbMenu.Select("ClassID=" + tbItemDis.Rows[m]["ClassID"].ToString());
                                    for (int i = 0; i < drs.Length; i++)
                                    {
                                        ff = ff + Convert.ToDecimal(drs[i]["SPrice"]) * Convert.ToDecimal(drs[i]["Counts"]) * (1 - Convert.ToDecimal(tbItemDis.Rows[m]["DiscountValue"]));
                                    }
                                }
                            }
                        }
                        // CardDisCount holds the computed discount; DisCountType records the
                        // scheme id only when some discount actually applied.
                        parm[17] = new GPParameter("@CardDisCount", ff);
                        if (ff > 0)
                        {
                            parm[18] = new GPParameter("@DisCountType", tbDisType.Rows[0]["DiscountID"].ToString());
                        }
                        else
                        {
                            parm[18] = new GPParameter("@DisCountType", "");
                        }
                    }
                    else
                    {
                        parm[17] = new GPParameter("@CardDisCount", "0");
                        parm[18] = new GPParameter("@DisCountType", "");
                    }
                    #endregion

                    parm[19] = new GPParameter("@DisCountCard", "");
                    parm[20] = new GPParameter("@PointCard", "");
                    parm[21] = new GPParameter("@PointNum", "0");
                    parm[22] = new GPParameter("@SuiyiDisCount", "0");
                    parm[23] = new GPParameter("@DJDisCount", "0");
                    parm[24] = new GPParameter("@ReceivedCard", "0");
                    parm[25] = new GPParameter("@MenberID", "");
                    parm[26] = new GPParameter("@CardID", "");
                    parm[27] = new GPParameter("@ReceivedTicket", "0");
                    parm[28] = new GPParameter("@ReceivedIC", "0");
                    parm[29] = new GPParameter("@ICCardNO", "");

                    // The amount due is the total minus the discount, rounded per ISROUNDING: for
                    // 33 minus 6.6 = 26.4, mode 1 gives 27, mode 2 gives 26, mode 3 gives 26, and
                    // mode 4 keeps 26.4.
                    if (Form1.ISROUNDING == "1")//金额取整方式，（1-进位，2-去尾，3-四舍五入，4-按实收）
                    {
                        ssxj = decimal.Ceiling(Convert.ToDecimal(SumShould) - Convert.ToDecimal(parm[17].getVal().ToString()));
                    }
                    else if (Form1.ISROUNDING == "2")
                    {
                        ssxj = decimal.Floor(Convert.ToDecimal(SumShould) - Convert.ToDecimal(parm[17].getVal().ToString()));
                    }
                    else if (Form1.ISROUNDING == "3")
                    {
                        // decimal.Round with 0 decimals rounds halves to the even neighbour, so
                        // 26.5 becomes 26 and 27.5 becomes 28.
                        ssxj = decimal.Round(Convert.ToDecimal(SumShould) - Convert.ToDecimal(parm[17].getVal().ToString()), 0);
                    }
                    else
                    {
                        ssxj = Convert.ToDecimal(SumShould) - Convert.ToDecimal(parm[17].getVal().ToString());
                    }
                    parm[30] = new GPParameter("@ReceivedCredit", "0");
                    parm[31] = new GPParameter("@CompanyID", "");
                    parm[32] = new GPParameter("@IsSettle", "2");
                    parm[33] = new GPParameter("@SettleType", "4");
                    // A discount larger than the total would make the amount due negative, so it
                    // is clamped at 0 before it is stored.
                    if (ssxj < 0)
                    {
                        ssxj = 0;
                    }
                    // The new bill is written with the amount due as received cash and with end
                    // time, end user and end slot already filled, IsSettle "2" and SettleType "4",
                    // unlike the open bills CheckIn creates with IsSettle "0".
                    parm[34] = new GPParameter("@ReceivedCash", ssxj);
                    parm[35] = new GPParameter("@SumCost", counts);
                    parm[36] = new GPParameter("@MPrice", "0");
                    parm[37] = new GPParameter("@Memos", "点菜宝开台");
                    parm[38] = new GPParameter("@EndTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The closing business day and slot copy the values chosen for the opening
                    // fields.
                    parm[39] = new GPParameter("@EndWorkTime", parm[6].getVal().ToString());
                    parm[40] = new GPParameter("@EndUserID", Form1.USER_ID);
                    parm[41] = new GPParameter("@EndPlaceID", Form1.PLACE_ID);
                    parm[42] = new GPParameter("@EndCounterID", Form1.COUNTER_ID);
                    parm[43] = new GPParameter("@EndOrderID", parm[10].getVal().ToString());
                    parm[44] = new GPParameter("Invoice", "0");
                    parm[45] = new GPParameter("Deposit", "0");
                    parm[46] = new GPParameter("@FanDate", "1900-01-01");
                    parm[47] = new GPParameter("@InputIDP", inputID);

                    //插入入账单账单
                    SqlHelper.ExecuteNonQuery(dbTrans, GetInserTBCheckInQuery(), parm);

                    //插入菜品
                    InsertNewMenu(dbTrans, tbMenu, inputID, 0, inTime, buyType, Form1.ISDIRECTLY);

                    //更新台状态
                    strCom = "UPDATE TBTableList SET TableState=2,Amount=Amount+" + SumShould + ",CheckInTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TableID='" + SqlText(tableNo) + "'";

                    // The table becomes open (state 2), its total grows by the undiscounted
                    // selling total and CheckInTime gets the local clock. The dish lines were
                    // inserted just before with Form1.ISDIRECTLY as the discount switch.
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                    #endregion
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 增加退菜赠菜方法
        /// </summary>
        /// <param name="tbMenu">菜品信息</param>
        /// <param name="inputID">入账单号</param>
        /// <param name="orderNum">当前序号</param>
        /// <param name="inTime">入账时间</param>
        /// <param name="buyType">叫起方式</param>
        /// <param name="isDisCount">是否打折</param>
        private void InsertNewMenu(GPTransaction dbTrans, DataTable tbMenu, string inputID, int orderNum, DateTime inTime, string buyType, string isDisCount)
        {
            try
            {
                #region 套餐处理
                // Rows of class 2 are handled as set meals: each one is inserted as a priced line
                // and then replaced in the order table by its components.
                DataRow[] drs = tbMenu.Select("ClassID=2");
                DataTable tbMenu0 = new DataTable();
                if (drs.Length > 0)
                {
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // A set meal and all its components share this one OrderNo.
                        orderNum++;
                        //插入数据
                        InsertConsum(dbTrans, drs[i], inputID, orderNum, inTime, buyType, isDisCount);

                        strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID='" + drs[i]["MenuID"].ToString() + "'";
                        tbMenu0 = SqlHelper.ExecuteTables(strCom);

                        for (int k = 0; k < tbMenu0.Rows.Count; k++)
                        {
                            DataRow drms = tbMenu.NewRow();
                            drms["MenuID"] = tbMenu0.Rows[k]["SubMenuID"].ToString();
                            drms["MenuName"] = tbMenu0.Rows[k]["MenuName"].ToString();
                            drms["PlaceID"] = tbMenu0.Rows[k]["PlaceID"].ToString();
                            drms["IsStock"] = tbMenu0.Rows[k]["IsStock"].ToString();
                            drms["Memos"] = drs[i]["Memos"].ToString();
                            drms["UnitName"] = tbMenu0.Rows[k]["UnitName"].ToString();
                            drms["MenuType"] = "1";
                            // A component's count is its recipe quantity times the sets ordered,
                            // for example Nums 1.5 and 2 sets give 3; the component rows carry no
                            // price columns.
                            drms["Counts"] = Convert.ToDecimal(tbMenu0.Rows[k]["Nums"].ToString()) * Convert.ToDecimal(drs[i]["Counts"].ToString());
                            drms["OrderNo"] = orderNum.ToString();
                            tbMenu.Rows.Add(drms);
                        }
                        // drs is a separate array taken before the loop, so removing the set row
                        // from the table does not disturb the iteration.
                        tbMenu.Rows.Remove(drs[i]);
                    }
                }
                #endregion

                // The second pass walks every remaining row, including the appended components, to
                // assign OrderNo and adjust stock.
                for (int i = 0; i < tbMenu.Rows.Count; i++)
                {
                    // Only MenuType "0" rows are inserted here; component rows were given MenuType
                    // "1" above, so they change stock but get no line of their own.
                    if (tbMenu.Rows[i]["MenuType"].ToString().Trim() == "0")
                    {
                        orderNum++;
                        InsertConsum(dbTrans, tbMenu.Rows[i], inputID, orderNum, inTime, buyType, isDisCount);
                        tbMenu.Rows[i]["OrderNo"] = orderNum.ToString();
                    }
                    // Flag 1 makes SetStockInfo subtract the count; IsStock only decides whether
                    // the dish's own stock row is adjusted.
                    if (tbMenu.Rows[i]["IsStock"].ToString() == "1")
                    {
                        SetStockInfo(dbTrans, tbMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(tbMenu.Rows[i]["Counts"].ToString()), 1, 1);
                    }
                    else
                    {
                        SetStockInfo(dbTrans, tbMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(tbMenu.Rows[i]["Counts"].ToString()), 1, 0);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 打印菜品
        /// </summary>
        /// <param name="tbMenu">菜品信息</param>
        /// <param name="tbBill">账单菜品信息（套餐未展开）</param>
        /// <param name="tableNum">餐台号</param>
        /// <param name="inputID">入账单号</param>
        /// <param name="buyType">叫起方式</param>
        /// <param name="flag">流程</param>
        /// <param name="tbName">餐台名</param>
        private void PrintAddConsum(DataTable tbMenu, DataTable tbBill, string tableNum, string inputID, string buyType, int flag, string tbName)
        {
            DataTable tbInfoCai = SetTableInfo(2);
            DataTable tbInfoMenu = SetTableInfo(2);
            // Collects every kitchen line together with its place so the delivery tickets below
            // can regroup the same lines by delivery printer.
            DataTable tbPrintALL = SetTableInfo(4);
            DataRow[] drPrints;
            DataRow drCai;
            DataRow drMenu;
            string strPrintID = "";
            try
            {
                #region 打印厨房

                // Each consuming place gets its own kitchen ticket with the lines belonging to it.
                strCom = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1";
                DataTable tbPlace = SqlHelper.ExecuteTables(strCom);

                for (int m = 0; m < tbPlace.Rows.Count; m++)
                {
                    tbInfoCai = this.SetTableInfo(2);

                    // Places are matched by exact PlaceID text, so a dish whose PlaceID lists
                    // several places matches only a place row with that same text.
                    drPrints = tbMenu.Select("PlaceID='" + tbPlace.Rows[m]["PlaceID"].ToString() + "'");

                    for (int k = 0; k < drPrints.Length; k++)
                    {
                        // When PRINT_CHUANCAI is "0", dishes of place "01" are printed neither on
                        // kitchen nor on delivery tickets.
                        if (Form1.PRINT_CHUANCAI == "0" && drPrints[k]["PlaceID"].ToString() == "01")
                        {
                        }
                        else
                        {
                            drCai = tbInfoCai.NewRow();
                            drMenu = tbPrintALL.NewRow();
                            drCai["NM"] = drPrints[k]["MenuName"].ToString();
                            drMenu["NM"] = drCai["NM"];
                            // The count is shown without decimals followed by the unit, for
                            // example "3/unit"; component counts such as 1.5 are rounded for
                            // display.
                            drCai["NUM"] = (Convert.ToDecimal(drPrints[k]["Counts"].ToString())).ToString("0") + "/" + drPrints[k]["UnitName"].ToString();
                            drMenu["NUM"] = drCai["NUM"];
                            // Memos "0" or blank means no remark; otherwise it is decoded as
                            // three-digit remark ids, as the DC handler does for the order remark.
                            if (drPrints[k]["Memos"].ToString().Trim() == "0" || drPrints[k]["Memos"].ToString().Trim() == "")
                            {
                                drCai["MSG"] = "";
                            }
                            else
                            {
                                string strMemo = "";
                                if (drPrints[k]["Memos"].ToString().Trim().Length == 12)
                                {
                                    // Twelve digits give four remark ids joined with OR, for
                                    // example "001002003004" gives ids 1, 2, 3 and 4; only lengths
                                    // 3, 6, 9 and 12 are decoded.
                                    strMemo = " where  RemarkID=" + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(0, 3)).ToString() + " or RemarkID= ";
                                    strMemo = strMemo + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(3, 3)).ToString() + " or RemarkID= ";
                                    strMemo = strMemo + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(6, 3)).ToString() + " or RemarkID= ";
                                    strMemo = strMemo + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(9, 3)).ToString();
                                }
                                else if (drPrints[k]["Memos"].ToString().Trim().Length == 9)
                                {
                                    strMemo = " where  RemarkID=" + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(0, 3)).ToString() + " or RemarkID= ";
                                    strMemo = strMemo + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(3, 3)).ToString() + " or RemarkID= ";
                                    strMemo = strMemo + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(6, 3)).ToString();
                                }
                                else if (drPrints[k]["Memos"].ToString().Trim().Length == 6)
                                {
                                    strMemo = " where  RemarkID=" + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(0, 3)).ToString() + " or RemarkID= ";
                                    strMemo = strMemo + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(3, 3)).ToString();
                                }
                                else if (drPrints[k]["Memos"].ToString().Trim().Length == 3)
                                {
                                    strMemo = " where  RemarkID=" + Convert.ToInt32(drPrints[k]["Memos"].ToString().Trim().Substring(0, 3)).ToString();
                                }
                                if (strMemo.Trim().Length > 0)
                                {
                                    strCom = "SELECT RemarkName0 FROM TBRemark " + strMemo;
                                    DataTable tbMemo = SqlHelper.ExecuteTables(strCom);
                                    for (int i = 0; i < tbMemo.Rows.Count; i++)
                                    {
                                        // MSG starts as DBNull, which concatenates as an empty
                                        // string, so the result is the names each followed by a
                                        // comma.
                                        drCai["MSG"] = drCai["MSG"] + tbMemo.Rows[i]["RemarkName0"].ToString() + ",";
                                    }
                                }
                                else
                                {
                                    drCai["MSG"] = "";
                                }
                            }
                            drMenu["MSG"] = drCai["MSG"];
                            // The sequence number is the stored OrderNo, so components of a set
                            // meal show the number of their set.
                            drCai["ORD"] = drPrints[k]["OrderNo"].ToString();
                            drMenu["ORD"] = drCai["ORD"];
                            tbInfoCai.Rows.Add(drCai);
                            drMenu["PlaceID"] = drPrints[k]["PlaceID"].ToString();
                            tbPrintALL.Rows.Add(drMenu);
                        }
                    }
                    // A place without printable lines gets no ticket.
                    if (drPrints.Length > 0 && tbInfoCai.Rows.Count > 0)
                    {
                        // A place id containing a comma prints to the empty printer id instead of
                        // its configured printer.
                        if (tbPlace.Rows[m]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            strPrintID = "";
                        }
                        else
                        {
                            // Same printer mapping as for return tickets: blank or "不打印"
                            // suppresses the ticket, "本地打印" becomes an empty id.
                            if (tbPlace.Rows[m]["Print0"].ToString().Trim() == "")
                            {
                                strPrintID = "不打印";
                            }
                            else if (tbPlace.Rows[m]["Print0"].ToString().Trim() == "不打印")
                            {
                                strPrintID = "不打印";
                            }
                            else if (tbPlace.Rows[m]["Print0"].ToString().Trim() == "本地打印")
                            {
                                strPrintID = "";
                            }
                            else
                            {
                                strPrintID = tbPlace.Rows[m]["Print0"].ToString().Trim();
                            }
                        }

                        //叫起类型
                        string menuType = "";
                        // The serving-mode code from the first dish becomes the ticket label: 0,
                        // 1, 2 and 3 map to the four fixed labels, any other code to none.
                        if (buyType == "0")
                        {
                            menuType = "即起";
                        }
                        else if (buyType == "1")
                        {
                            menuType = "叫起";
                        }
                        else if (buyType == "2")
                        {
                            menuType = "急起";
                        }
                        else if (buyType == "3")
                        {
                            menuType = "起菜";
                        }
                        else
                        {
                            menuType = "";
                        }
                        if (strPrintID != "不打印")
                        {
                            // PRINTTYPE1 chooses the last PrintAddConsmumTag argument; the title
                            // shows the table name when adding to a bill, and for a new bill
                            // either the table name or the four-digit day counter, as PRINTNUMTYPE
                            // says.
                            if (Form1.PRINTTYPE1 == "0")
                            {
                                PrintTag pt = new PrintTag();
                                pt.inputID = inputID;
                                if (flag == 0)
                                {
                                    pt.PrintAddConsmumTag("点菜单" + " (" + tbName + ")", menuType, tableMemo, strPrintID, tbInfoCai, inputID, 0);
                                }
                                else
                                {
                                    if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                    {
                                        pt.PrintAddConsmumTag("点菜单" + " (" + tbName + ")", menuType, tableMemo, strPrintID, tbInfoCai, inputID, 0);
                                    }
                                    else
                                    {
                                        // Substring(8) drops the yyyyMMdd prefix, leaving the
                                        // daily counter, for example "0042".
                                        pt.PrintAddConsmumTag("点菜单" + " (" + inputID.Substring(8) + ")", menuType, tableMemo, strPrintID, tbInfoCai, inputID, 0);
                                    }
                                }
                            }
                            else
                            {
                                PrintTag pt = new PrintTag();
                                pt.inputID = inputID;
                                if (flag == 0)
                                {
                                    pt.PrintAddConsmumTag("点菜单" + " (" + tbName + ")", menuType, tableMemo, strPrintID, tbInfoCai, inputID, 1);
                                }
                                else
                                {
                                    if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                    {
                                        pt.PrintAddConsmumTag("点菜单" + " (" + tbName + ")", menuType, tableMemo, strPrintID, tbInfoCai, inputID, 1);
                                    }
                                    else
                                    {
                                        pt.PrintAddConsmumTag("点菜单" + " (" + inputID.Substring(8) + ")", menuType, tableMemo, strPrintID, tbInfoCai, inputID, 1);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region 传菜部分

                // A positive ISPRINTSEND enables delivery tickets; the setting must be numeric for
                // Convert.ToInt32.
                if (Convert.ToInt32(Form1.ISPRINTSEND) > 0)
                {
                    strCom = "";
                    // Places with a delivery station, ordered by that station's printer so equal
                    // printers are adjacent and their lines can be merged into one ticket.
                    strCom = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                    tbPlace = SqlHelper.ExecuteTables(strCom);
                    strPrintID = "";
                    tbInfoCai = this.SetTableInfo(2);
                    for (int m = 0; m < tbPlace.Rows.Count; m++)
                    {
                        // Lines are gathered while the printer stays the same; places A and B on
                        // printer D1 and C on D2 give one ticket for A and B and a second for C.
                        if (strPrintID == tbPlace.Rows[m]["Print0"].ToString().Trim() || strPrintID == "")
                        {
                            strPrintID = tbPlace.Rows[m]["Print0"].ToString().Trim();
                            drPrints = tbPrintALL.Select("PlaceID='" + tbPlace.Rows[m]["PlaceID"].ToString() + "'");
                            for (int k = 0; k < drPrints.Length; k++)
                            {
                                if (Form1.PRINT_CHUANCAI == "0" && drPrints[k]["PlaceID"].ToString() == "01")
                                {
                                }
                                else
                                {
                                    drCai = tbInfoCai.NewRow();
                                    drCai["NM"] = drPrints[k]["NM"].ToString();
                                    drCai["NUM"] = drPrints[k]["NUM"].ToString();
                                    drCai["MSG"] = drPrints[k]["MSG"].ToString();
                                    drCai["ORD"] = drPrints[k]["ORD"].ToString();
                                    tbInfoCai.Rows.Add(drCai);
                                }
                            }
                        }
                        else
                        {
                            // When the printer changes, the gathered lines are printed before the
                            // new group starts.
                            if (tbInfoCai.Rows.Count > 0)
                            {
                                PrintTag pt = new PrintTag();
                                if (Form1.PRINTTYPE2 == "0")
                                {
                                    pt.inputID = inputID;
                                    if (flag == 0)
                                    {
                                        pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                    }
                                    else
                                    {
                                        if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                        {
                                            pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                        }
                                        else
                                        {
                                            pt.PrintAddConsmumTag("传菜单" + " (" + inputID.Substring(8) + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                        }
                                    }
                                }
                                else
                                {
                                    if (flag == 0)
                                    {
                                        pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                    }
                                    else
                                    {
                                        if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                        {
                                            pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                        }
                                        else
                                        {
                                            pt.PrintAddConsmumTag("传菜单" + " (" + inputID.Substring(8) + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                        }
                                    }
                                }
                            }

                            // A fresh table starts the group of the new printer with the current
                            // place's lines.
                            tbInfoCai = this.SetTableInfo(2);

                            strPrintID = tbPlace.Rows[m]["Print0"].ToString().Trim();
                            drPrints = tbPrintALL.Select("PlaceID='" + tbPlace.Rows[m]["PlaceID"].ToString() + "'");
                            for (int k = 0; k < drPrints.Length; k++)
                            {
                                if (Form1.PRINT_CHUANCAI == "0" && drPrints[k]["PlaceID"].ToString() == "01")
                                {
                                }
                                else
                                {
                                    drCai = tbInfoCai.NewRow();
                                    drCai["NM"] = drPrints[k]["NM"].ToString();
                                    drCai["NUM"] = drPrints[k]["NUM"].ToString();
                                    drCai["MSG"] = drPrints[k]["MSG"].ToString();
                                    drCai["ORD"] = drPrints[k]["ORD"].ToString();
                                    tbInfoCai.Rows.Add(drCai);
                                }
                            }
                        }
                    }
                    // The last group is still pending after the loop and is printed here.
                    if (tbInfoCai.Rows.Count > 0)
                    {
                        PrintTag pt = new PrintTag();
                        if (Form1.PRINTTYPE2 == "0")
                        {
                            pt.inputID = inputID;
                            if (flag == 0)
                            {
                                pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                            }
                            else
                            {
                                if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                {
                                    pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                }
                                else
                                {
                                    pt.PrintAddConsmumTag("传菜单" + " (" + inputID.Substring(8) + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                }
                            }
                        }
                        else
                        {
                            if (flag == 0)
                            {
                                pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                            }
                            else
                            {
                                if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                {
                                    pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                }
                                else
                                {
                                    pt.PrintAddConsmumTag("传菜单" + " (" + inputID.Substring(8) + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                }
                            }
                        }
                    }

                    strCom = "";
                    // If the table's area has its own delivery station, its printer receives one
                    // more ticket listing every line of the order.
                    strCom = "SELECT B.Prints Print0 FROM TBTableArea A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.DeliveryID!='0' and  A.AreaID in (select AreaID from TBTableList where TableID='" + SqlText(tableNum) + "')";
                    tbPlace = SqlHelper.ExecuteTables(strCom);
                    tbInfoCai = this.SetTableInfo(2);
                    if (tbPlace.Rows.Count > 0)
                    {
                        // Only the first station row of the area is used.
                        strPrintID = tbPlace.Rows[0]["Print0"].ToString().Trim();
                        for (int k = 0; k < tbPrintALL.Rows.Count; k++)
                        {
                            if (Form1.PRINT_CHUANCAI == "0" && tbPrintALL.Rows[k]["PlaceID"].ToString() == "01")
                            {
                            }
                            else
                            {
                                drCai = tbInfoCai.NewRow();
                                drCai["NM"] = tbPrintALL.Rows[k]["NM"].ToString();
                                drCai["NUM"] = tbPrintALL.Rows[k]["NUM"].ToString();
                                drCai["MSG"] = tbPrintALL.Rows[k]["MSG"].ToString();
                                drCai["ORD"] = tbPrintALL.Rows[k]["ORD"].ToString();
                                tbInfoCai.Rows.Add(drCai);
                            }
                        }
                        if (tbInfoCai.Rows.Count > 0)
                        {
                            PrintTag pt = new PrintTag();
                            if (Form1.PRINTTYPE2 == "0")
                            {
                                pt.inputID = inputID;
                                if (flag == 0)
                                {
                                    pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                }
                                else
                                {
                                    if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                    {
                                        pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                    }
                                    else
                                    {
                                        pt.PrintAddConsmumTag("传菜单" + " (" + inputID.Substring(8) + ")", "", "", strPrintID, tbInfoCai, inputID, 0);
                                    }
                                }
                            }
                            else
                            {
                                if (flag == 0)
                                {
                                    pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                }
                                else
                                {
                                    if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                                    {
                                        pt.PrintAddConsmumTag("传菜单" + " (" + tbName + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                    }
                                    else
                                    {
                                        pt.PrintAddConsmumTag("传菜单" + " (" + inputID.Substring(8) + ")", "", "", strPrintID, tbInfoCai, inputID, 1);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region 打印账单

                // The bill is printed only when a new bill was created (flag 1) and PRINTPAGE0 is
                // not "0"; PRINTPAGE0 is also the number of copies.
                if (Form1.PRINTPAGE0 != "0" && flag == 1)
                {
                    decimal totalPrice = 0;
                    string strGrname = Form1.SHOP_NM + "(Tel:" + Form1.PHONE + ")";
                    DataTable tbInfo = this.SetTableInfo(1);
                    DataRow dr;
                    // tbBill keeps set meals as single priced rows, so the printed bill shows what
                    // was ordered at the view price, not the component lines.
                    for (int i = 0; i < tbBill.Rows.Count; i++)
                    {
                        dr = tbInfo.NewRow();
                        dr["NM"] = tbBill.Rows[i]["MenuName"].ToString();
                        dr["NUM"] = tbBill.Rows[i]["SPrice"].ToString() + "×" + tbBill.Rows[i]["Counts"].ToString();
                        // Each line amount is unit price times count with one decimal, for example
                        // 12.5 times 2 gives "25.0".
                        dr["PC"] = (Convert.ToDecimal(Convert.ToDecimal(tbBill.Rows[i]["SPrice"]) * Convert.ToDecimal(tbBill.Rows[i]["Counts"]))).ToString("0.0");

                        tbInfo.Rows.Add(dr);

                        totalPrice = totalPrice + Convert.ToDecimal(tbBill.Rows[i]["SPrice"]) * Convert.ToDecimal(tbBill.Rows[i]["Counts"]);
                    }
                    // Five lines are reserved; when no discount line is needed the fifth stays
                    // null.
                    string[] msg = new string[5];

                    msg[0] = "账单号：" + inputID;

                    //顺序号
                    if (Form1.PRINTNUMTYPE == "0")//编号获取方式：（0-台号,1-顺序号）
                    {
                        msg[1] = "餐台号：" + tbName;
                    }
                    else
                    {
                        // The sequence number is the four-digit daily counter of the bill number.
                        msg[1] = "顺序号：" + inputID.Trim().Substring(8, 4);
                    }

                    msg[2] = "消费总额：" + totalPrice.ToString("0.0");

                    // ssxj is the discounted and rounded amount from the same request; when it
                    // differs from the total, the difference is printed as the discount, for
                    // example 33.0 and 27 give "6.0".
                    if (totalPrice != ssxj)
                    {
                        msg[3] = "方案打折：" + Convert.ToDecimal(totalPrice - ssxj).ToString("0.0");
                        msg[4] = "应付金额：" + ssxj.ToString("0.0");
                    }
                    else
                    {
                        msg[3] = "应付金额：" + totalPrice.ToString("0.0");
                    }
                    PrintTag pt = new PrintTag();
                    // Each copy prints the same table and message lines.
                    for (int i = 0; i < Convert.ToInt32(Form1.PRINTPAGE0); i++)
                    {
                        pt.PrintCheckOutTag(tbInfo, msg);
                    }
                }

                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 点菜实现方法
        /// </summary>
        /// <param name="dbTrans">事务</param>
        /// <param name="dr">菜品信息</param>
        /// <param name="inputID">入账单号</param>
        /// <param name="orderNum">序号</param>
        /// <param name="inTime">插入时间</param>
        /// <param name="buyType">叫菜方式</param>
        /// <param name="isDicount">是否打折</param>
        /// <returns>执行结果</returns>
        private void InsertConsum(GPTransaction dbTrans, DataRow dr, string inputID, int orderNum, DateTime inTime, string buyType, string isDicount)
        {
            try
            {
                //执行插入
                GPParameter[] parm = new GPParameter[22];

                parm[0] = new GPParameter("@InputID", inputID);
                parm[1] = new GPParameter("@OrderNo", orderNum);
                parm[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                #region
                /////判断是否打折
                decimal cCount = 1;
                DataTable tbDisType2;
                // Only isDicount "0" applies the default scheme; any other value keeps cCount at 1
                // and stores the plain price.
                if (isDicount == "0")
                {

                    // The scheme is read again for every line, with the same three applicability
                    // rules as the bill-level discount.
                    strCom = "SELECT * FROM TBDiscountType WHERE UseYn=0 AND IsDefault='1'";
                    tbDisType2 = SqlHelper.ExecuteTables(strCom);

                    if (tbDisType2.Rows.Count > 0)
                    {
                        if (tbDisType2.Rows[0]["DiscountFlag"].ToString() == "0")
                        {
                            // The class id is placed unquoted into the filter, so it must be
                            // numeric; a class without a range row keeps cCount at 1.
                            strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType2.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString() + "";
                            DataTable tbDis = SqlHelper.ExecuteTables(strCom);
                            if (tbDis.Rows.Count > 0)
                            {
                                cCount = Convert.ToDecimal(tbDis.Rows[0]["DiscountValue"]);
                            }
                        }
                        else if (tbDisType2.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            if (tbDisType2.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "1")
                            {
                                strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType2.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString() + "";
                                DataTable tbDis = SqlHelper.ExecuteTables(strCom);
                                if (tbDis.Rows.Count > 0)
                                {
                                    cCount = Convert.ToDecimal(tbDis.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(tbDisType2.Rows[0]["StrDate"]) <= Convert.ToInt32(DateTime.Now.ToString("yyMM")) && (Convert.ToInt32(tbDisType2.Rows[0]["EndDate"]) >= Convert.ToInt32(DateTime.Now.ToString("yyMM"))))
                            {
                                strCom = "SELECT DiscountValue FROM TBDiscountRange WHERE DiscountID=" + tbDisType2.Rows[0]["DiscountID"].ToString() + " AND ClassID=" + dr["ClassID"].ToString() + "";
                                DataTable tbDis = SqlHelper.ExecuteTables(strCom);

                                if (tbDis.Rows.Count > 0)
                                {
                                    cCount = Convert.ToDecimal(tbDis.Rows[0]["DiscountValue"]);
                                }
                            }
                        }
                    }
                }
                #endregion
                // The stored unit price already includes the class rate, for example 50 at 0.8
                // stores 40; BackMenu later subtracts this stored price from the table total.
                parm[3] = new GPParameter("@SPrice", Convert.ToDecimal(dr["SPrice"].ToString()) * cCount);
                parm[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                parm[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                parm[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                parm[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                parm[8] = new GPParameter("@BuyFlag", "1");
                parm[9] = new GPParameter("@TargetID", "");
                parm[10] = new GPParameter("@BuyType", buyType);
                parm[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                parm[12] = new GPParameter("@CountFlag", "1");
                parm[13] = new GPParameter("@States", "1");
                parm[14] = new GPParameter("@InUser", Form1.USER_ID);
                // Order lines carry TerminalID "0", while return lines from InsertDelConsum carry
                // "2".
                parm[15] = new GPParameter("@TerminalID", "0");
                parm[16] = new GPParameter("@Memos", dr["Memos"].ToString());

                string strPlaces = dr["PlaceID"].ToString();
                string[] sRes = strPlaces.Split(',');
                string placeHH = "";
                // A dish assigned to several comma-separated places is stored with Form1.PLACE_ID;
                // a single place is stored as is, for example "03" stays "03" and "03,05" becomes
                // PLACE_ID.
                if (sRes.Length > 1)
                {
                    parm[17] = new GPParameter("@PlaceID", Form1.PLACE_ID);
                }
                else
                {
                    parm[17] = new GPParameter("@PlaceID", sRes[0]);
                }
                placeHH = parm[17].getVal().ToString();
                parm[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                parm[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                parm[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                parm[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());

                strCom = "INSERT INTO TBConsumList ";
                strCom = strCom + "(InputID,";
                strCom = strCom + "OrderNo,";
                strCom = strCom + "MenuID,";
                strCom = strCom + "SPrice,";
                strCom = strCom + "CPrice,";
                strCom = strCom + "MPrice,";
                strCom = strCom + "Rate,";
                strCom = strCom + "BuyTime,";
                strCom = strCom + "BuyFlag,";
                strCom = strCom + "TargetID,";
                strCom = strCom + "BuyType,";
                strCom = strCom + "Counts,";
                strCom = strCom + "CountFlag,";
                strCom = strCom + "States,";
                strCom = strCom + "InUser,";
                strCom = strCom + "TerminalID,";
                strCom = strCom + "Memos,";
                strCom = strCom + "PlaceID,";
                strCom = strCom + "MenuType,";
                strCom = strCom + "UnitID,";
                strCom = strCom + "ClassID,";
                strCom = strCom + "MenuName)";
                strCom = strCom + "VALUES";
                strCom = strCom + "(@InputID,";
                strCom = strCom + "@OrderNo,";
                strCom = strCom + "@MenuID,";
                strCom = strCom + "@SPrice,";
                strCom = strCom + "@CPrice,";
                strCom = strCom + "@MPrice,";
                strCom = strCom + "@Rate,";
                strCom = strCom + "@BuyTime,";
                strCom = strCom + "@BuyFlag,";
                strCom = strCom + "@TargetID,";
                strCom = strCom + "@BuyType,";
                strCom = strCom + "@Counts,";
                strCom = strCom + "@CountFlag,";
                strCom = strCom + "@States,";
                strCom = strCom + "@InUser,";
                strCom = strCom + "@TerminalID,";
                strCom = strCom + "@Memos,";
                strCom = strCom + "@PlaceID,";
                strCom = strCom + "@MenuType,";
                strCom = strCom + "@UnitID,";
                strCom = strCom + "@ClassID,";
                strCom = strCom + "@MenuName)";

                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 餐台合并
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void MergerTable(string sFileName, string strReadData)
        {
            string strPosID = "";   //操作员ID
            string strTableID = ""; //餐台号
            string rstTableID = ""; //餐台号
            string strTableName0 = "";  //餐台名
            string rstTableName0 = "";  //餐台名
            string strMsg = "";     //返回消息
            try
            {
                // Request layout: first table id 9 to 12 and its name 13 to 15, second table id 17
                // to 20 and its name 21 to 23; the names only appear in the reply text.
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();
                strTableName0 = strReadData.Substring(13, 3).Trim();
                rstTableID = strReadData.Substring(17, 4).Trim();
                rstTableName0 = strReadData.Substring(21, 3).Trim();

                #region

                // Both tables must be open (state 2 only); the subqueries fetch each bill's
                // trimmed GroupID and the payment mode of the table type.
                strCom = "SELECT  InputID,(SELECT RTRIM(LTRIM(GroupID)) FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND TableState=2";

                DataTable tbTable = SqlHelper.ExecuteTables(strCom);

                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "BT   " + strPosID + "\r\n";
                    strMsg += "并台失败！\r\n";
                    strMsg = strMsg + strTableID + "台号信息不正确！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                strCom = "SELECT  InputID,(SELECT RTRIM(LTRIM(GroupID)) FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType  FROM TBTableList WHERE TableID='" + SqlText(rstTableID) + "' AND TableState=2";

                DataTable rsTable = SqlHelper.ExecuteTables(strCom);

                if (rsTable.Rows.Count == 0)
                {
                    strMsg = "BT   " + strPosID + "\r\n";
                    strMsg += "并台失败！\r\n";
                    strMsg = strMsg + rstTableID + "台号信息不正确！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                using (GPConnection dbConn = new GPConnection())
                {

                    using (GPTransaction dbTrans = new GPTransaction(dbConn))
                    {
                        try
                        {
                            // Pay-first tables cannot be merged; this return happens before any
                            // statement in the transaction ran.
                            if (rsTable.Rows[0]["OpenType"].ToString().Trim() == "1" || tbTable.Rows[0]["OpenType"].ToString().Trim() == "1")
                            {
                                strMsg = "BT   " + strPosID + "\r\n";
                                strMsg += "并台失败！\r\n";
                                strMsg += "先付款餐台不能进学并台！\r\n";
                                SeveData(strMsg, sFileName);
                                return;
                            }

                            // Four cases follow: both grouped, only the first grouped, only the
                            // second grouped, or neither.
                            if (tbTable.Rows[0]["GroupID"].ToString().Trim() != "" && rsTable.Rows[0]["GroupID"].ToString().Trim() != "")
                            {
                                // Both tables already in the same group: nothing changes, and the
                                // success reply written here is written again after commit.
                                if (tbTable.Rows[0]["GroupID"].ToString().Trim() == rsTable.Rows[0]["GroupID"].ToString().Trim())
                                {
                                    strMsg = "BT   " + strPosID + "\r\n";
                                    strMsg = strMsg + strTableID + strTableName0 + "+" + rstTableID + rstTableName0 + "\r\n";
                                    strMsg = strMsg + "并台成功！\r\n";
                                    SeveData(strMsg, sFileName);

                                }
                                else
                                {
                                    // Different groups: every bill of the first table's group is
                                    // ungrouped, then only the first table's bill joins the second
                                    // group, so other members of the old group end up ungrouped.
                                    strCom = "UPDATE TBCheckIn SET GroupID='' WHERE  GroupID='" + tbTable.Rows[0]["GroupID"].ToString().Trim() + "'";
                                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                                    strCom = "UPDATE TBCheckIn SET GroupID='" + rsTable.Rows[0]["GroupID"].ToString().Trim() + "' WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString().Trim() + "'";
                                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                                    GPParameter[] parm = new GPParameter[5];
                                    parm[0] = new GPParameter("@FromTable", strTableID);
                                    parm[1] = new GPParameter("@ToTable", rstTableID);
                                    parm[2] = new GPParameter("@InputID", tbTable.Rows[0]["InputID"].ToString().Trim());
                                    parm[3] = new GPParameter("@UserID", Form1.USER_ID);
                                    parm[4] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                                    SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                                }
                            }
                            else if (tbTable.Rows[0]["GroupID"].ToString().Trim() != "")
                            {
                                // Only the first table is grouped: the second table's bill joins
                                // that group, and the move is logged from the second table to the
                                // first.
                                strCom = "UPDATE TBCheckIn SET GroupID='" + tbTable.Rows[0]["GroupID"].ToString().Trim() + "' WHERE InputID='" + rsTable.Rows[0]["InputID"].ToString().Trim() + "'";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                                GPParameter[] parm = new GPParameter[5];
                                parm[0] = new GPParameter("@FromTable", rstTableID);
                                parm[1] = new GPParameter("@ToTable", strTableID);
                                parm[2] = new GPParameter("@InputID", rsTable.Rows[0]["InputID"].ToString().Trim());
                                parm[3] = new GPParameter("@UserID", Form1.USER_ID);
                                parm[4] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                            }
                            else if (rsTable.Rows[0]["GroupID"].ToString().Trim() != "")
                            {
                                // Only the second table is grouped: the first table's bill joins
                                // it.
                                strCom = "UPDATE TBCheckIn SET GroupID='" + rsTable.Rows[0]["GroupID"].ToString().Trim() + "' WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString().Trim() + "'";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                                GPParameter[] parm = new GPParameter[5];
                                parm[0] = new GPParameter("@FromTable", strTableID);
                                parm[1] = new GPParameter("@ToTable", rstTableID);
                                parm[2] = new GPParameter("@InputID", tbTable.Rows[0]["InputID"].ToString().Trim());
                                parm[3] = new GPParameter("@UserID", Form1.USER_ID);
                                parm[4] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                            }
                            else
                            {
                                // Neither is grouped: both bills get the second bill's InputID as
                                // their new GroupID, which starts a new group.
                                strCom = "UPDATE TBCheckIn SET GroupID='" + rsTable.Rows[0]["InputID"].ToString().Trim() + "' WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString().Trim() + "' OR  InputID='" + rsTable.Rows[0]["InputID"].ToString().Trim() + "'";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                                GPParameter[] parm = new GPParameter[5];
                                parm[0] = new GPParameter("@FromTable", strTableID);
                                parm[1] = new GPParameter("@ToTable", rstTableID);
                                parm[2] = new GPParameter("@InputID", tbTable.Rows[0]["InputID"].ToString().Trim());
                                parm[3] = new GPParameter("@UserID", Form1.USER_ID);
                                parm[4] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                            }

                            dbTrans.Commit();
                        }
                        catch (Exception exc)
                        {
                            dbTrans.Rollback();
                            throw exc;
                        }
                    }
                }
                #endregion

                // The success reply is written after commit and names both tables, for example
                // "0001A+0002B".
                strMsg = "BT   " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + strTableName0 + "+" + rstTableID + rstTableName0 + "\r\n";
                strMsg = strMsg + "并台成功！\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "BT   " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + strTableName0 + "+" + rstTableID + rstTableName0 + "\r\n";
                strMsg = strMsg + "系统发生错误！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 餐台换台
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void ChangeTable(string sFileName, string strReadData)
        {
            string strPosID = "";   //操作员ID
            string strTableID = ""; //餐台号
            string rstTableID = ""; //餐台号
            string strMsg = "";     //返回消息
            try
            {
                // Request layout: source table 9 to 12 and target table 17 to 20.
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();
                rstTableID = strReadData.Substring(17, 4).Trim();
                string strName = strReadData.Substring(13, 3).Trim();
                #region
                // The source must be open (state 2); its bill, money and times are carried over to
                // the target.
                strCom = "SELECT InputID,UserID,BookingID,Amount,CheckInTime,Deposit,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "' AND TableState=2";

                DataTable tbTable = SqlHelper.ExecuteTables(strCom);
                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "HT   " + strPosID + "\r\n";
                    strMsg += "换台失败！\r\n";
                    strMsg = strMsg + strTableID + "台号信息不正确！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // The target must be idle (state 1).
                strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + SqlText(rstTableID) + "' AND TableState=1";

                DataTable rstTable = SqlHelper.ExecuteTables(strCom);

                if (rstTable.Rows.Count == 0)
                {
                    strMsg = "HT   " + strPosID + "\r\n";
                    strMsg += "换台失败！\r\n";
                    strMsg = strMsg + rstTableID + "台号信息不正确！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                // Both tables must share the same payment mode, otherwise nothing is moved.
                if (rstTable.Rows[0]["OpenType"].ToString().Trim() != tbTable.Rows[0]["OpenType"].ToString().Trim())
                {
                    strMsg = "HT   " + strPosID + "\r\n";
                    strMsg += "换台失败！\r\n";
                    strMsg += "2个餐台的付款方式不一致，不能进学转台！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                //设置操作员
                DataTable tbuser = SqlHelper.ExecuteTables("select * from tbPosUser where pid='" + SqlText(strPosID) + "'");
                if (tbuser.Rows.Count > 0)
                {
                    Form1.USER_ID = tbuser.Rows[0]["uid"].ToString();
                    Form1.USER_NAME = tbuser.Rows[0]["unm"].ToString();
                }
                string strBookID = "";
                using (GPConnection dbConn = new GPConnection())
                {

                    using (GPTransaction dbTrans = new GPTransaction(dbConn))
                    {
                        try
                        {
                            //判断是先付款还是后付款
                            if (rstTable.Rows[0]["OpenType"].ToString().Trim() == "0")
                            {
                                // Pay-later tables move their single linked bill to the target
                                // table id.
                                strCom = "UPDATE TBCheckIn SET TableID='" + SqlText(rstTableID) + "' WHERE InputID='" + tbTable.Rows[0]["InputID"].ToString() + "'";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                                strBookID = "SELECT PlaceID";
                            }
                            else
                            {
                                // Pay-first tables can hold several bills; every unsettled one
                                // (IsSettle other than 1) moves to the target.
                                strCom = "SELECT InputID FROM TBCheckIn WHERE TableID='" + SqlText(strTableID) + "' AND IsSettle<>1";
                                DataTable tbInputID = SqlHelper.ExecuteTables(strCom);
                                for (int i = 0; i < tbInputID.Rows.Count; i++)
                                {
                                    strCom = "UPDATE TBCheckIn SET TableID='" + SqlText(rstTableID) + "' WHERE InputID='" + tbInputID.Rows[i]["InputID"].ToString() + "'";
                                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);
                                }
                            }
                            GPParameter[] parm = new GPParameter[5];
                            parm[0] = new GPParameter("@FromTable", strTableID);
                            parm[1] = new GPParameter("@ToTable", rstTableID);
                            parm[2] = new GPParameter("@InputID", tbTable.Rows[0]["InputID"].ToString());
                            parm[3] = new GPParameter("@UserID", Form1.USER_ID);
                            parm[4] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                            // Each table change is logged in TBTableChange with source, target,
                            // bill and operator.
                            SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);

                            // The target becomes open and takes over the bill number, total,
                            // check-in time and deposit of the source.
                            parm = new GPParameter[7];
                            parm[0] = new GPParameter("@InputID", tbTable.Rows[0]["InputID"].ToString());
                            parm[1] = new GPParameter("@Amount", tbTable.Rows[0]["Amount"].ToString());
                            // CheckInTime must parse as a date; the source table's value is
                            // rewritten in the common text layout.
                            parm[2] = new GPParameter("@CheckInTime", Convert.ToDateTime(tbTable.Rows[0]["CheckInTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                            parm[3] = new GPParameter("@UserID", Form1.USER_ID);
                            parm[4] = new GPParameter("@TableState", "2");
                            parm[5] = new GPParameter("@TableID", rstTableID);
                            parm[6] = new GPParameter("@Deposit", tbTable.Rows[0]["Deposit"].ToString());
                            strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID,Deposit=@Deposit WHERE TableID=@TableID";
                            SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                            //餐台状态
                            strCom = "SELECT BookingID FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "'";
                            // A source without a booking becomes idle and cleared; SetBookingId
                            // with "1" may then mark it booked again if an active booking lists
                            // it.
                            if (SqlHelper.ExecuteScalar(strCom).ToString().Trim() == "")
                            {
                                parm = new GPParameter[6];
                                parm[0] = new GPParameter("@InputID", "");
                                parm[1] = new GPParameter("@BookingID", "");
                                parm[2] = new GPParameter("@Amount", "0");
                                parm[3] = new GPParameter("@TableState", "1");
                                parm[4] = new GPParameter("@TableID", strTableID);
                                parm[5] = new GPParameter("@Deposit", "0");
                                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                                SetBookingId(dbTrans, strTableID, "1");
                            }
                            else
                            {
                                // A source that still holds a booking is set to booked (state 3)
                                // with its bill, total and deposit cleared.
                                parm = new GPParameter[6];
                                parm[0] = new GPParameter("@TableID", strTableID);
                                parm[1] = new GPParameter("@TableState", 3);
                                parm[2] = new GPParameter("@InputID", "");
                                parm[3] = new GPParameter("@Amount", "0");
                                parm[4] = new GPParameter("@CheckInTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                parm[5] = new GPParameter("@Deposit", "0");
                                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                            }
                            dbTrans.Commit();
                        }
                        catch (Exception exc)
                        {
                            dbTrans.Rollback();
                            throw exc;
                        }
                    }
                }
                #endregion

                strMsg = "HT   " + strPosID + "\r\n";
                strMsg += "换台成功！\r\n";
                // Table ids are shown as numbers without leading zeros, for example "0012" becomes
                // 12.
                strMsg = strMsg + Convert.ToInt32(strTableID) + "台客人已经换到" + Convert.ToInt32(rstTableID) + "台！\r\n";
                SeveData(strMsg, sFileName);
            }

            catch (Exception exc)
            {
                strMsg = "HT   " + strPosID + "\r\n";
                strMsg += "换台失败！\r\n";
                strMsg = strMsg + exc.Message + "\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 获取预约信息
        /// </summary>
        /// <param name="dbTrans">事务</param>
        /// <param name="tabId">餐台号</param>
        /// <param name="state">餐台状态</param>
        public void SetBookingId(GPTransaction dbTrans, string tabId, string state)
        {
            // Looks for active bookings (BookingFlag 1) whose table list contains the id, keeping
            // those at the earliest StrTime among bookings whose list contains the id followed by
            // a comma.
            string bookCom = "select BookingID,tables,StrTime from TBBookingMain where BookingFlag=1 and  tables like '%" + SqlText(tabId) + "%' and StrTime in (select min(StrTime) from TBBookingMain where BookingFlag=1 and  tables like '%" + SqlText(tabId) + ",%')";
            DataTable dtBook = SqlHelper.ExecuteTables(bookCom);
            // With no matching booking, a booked table (state "3") returns to idle; for any other
            // state only the booking id is cleared.
            if(dtBook.Rows.Count==0)
            {
                if (state == "3")
                {
                    strCom = "UPDATE TBTableList SET TableState=1,BookingID='' WHERE TableID='" + SqlText(tabId) + "'";
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);
                }
                else
                {
                    strCom = "UPDATE TBTableList SET BookingID='' WHERE TableID='" + SqlText(tabId) + "'";
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);
                }
            }
            else
            {
                // With a booking, an idle table (state "1") becomes booked and takes the first
                // booking id; any other state only records the id.
                if (state == "1")
                {
                    strCom = "UPDATE TBTableList SET TableState=3,BookingID='" + dtBook.Rows[0]["BookingID"].ToString() + "' WHERE TableID='" + SqlText(tabId) + "'";
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);
                }
                else
                {
                    strCom = "UPDATE TBTableList SET BookingID='" + dtBook.Rows[0]["BookingID"].ToString() + "' WHERE TableID='" + SqlText(tabId) + "'";
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);
                }
            }
        }

        /// <summary>
        /// 开台
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void CheckIn(string sFileName, string strReadData)
        {
            string strPosID = "";        //操作员ID
            string strTableID = "";      //餐台号
            string strGuestCount = "";   //客人数量
            string strAmount = "";       //开台消费额
            string strMsg = "";          //返回消息
            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();
                // Guests are characters 14 to 15 and default to 1 when blank; the amount field in
                // 17 to 21 is normalized to an integer string.
                strGuestCount = strReadData.Substring(14, 2).Trim();
                if (strGuestCount.Trim() == "")
                {
                    strGuestCount = "1";
                }
                strAmount = strReadData.Substring(17, 5).Trim();
                if (strAmount.Trim() != "")
                {
                    strAmount = Convert.ToInt32(strAmount).ToString();
                }
                else
                {
                    strAmount = "0";
                }

                // Only used to check that the table exists and to read its state.
                strCom = "SELECT TableState,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "'";
                DataTable tbTable = SqlHelper.ExecuteTables(strCom);
                if (tbTable.Rows.Count == 0)
                {
                    strMsg = "KT   " + strPosID + "\r\n";
                    strMsg = strMsg + strTableID + "因台号不正确，开台失败！\r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }

                //设置操作员
                DataTable tbuser = SqlHelper.ExecuteTables("select * from tbPosUser where pid='" + SqlText(strPosID) + "'");
                if (tbuser.Rows.Count > 0)
                {
                    Form1.USER_ID = tbuser.Rows[0]["uid"].ToString();
                    Form1.USER_NAME = tbuser.Rows[0]["unm"].ToString();
                }

                //取服务器时间
                DateTime dtTime = GetServerTime();  //系统时间
                strCom = "SELECT OpenType FROM TBTableType WHERE TypeID IN (SELECT TableType FROM TBTableList WHERE TableID='" + SqlText(strTableID) + "')";
                // The payment mode decides whether a bill is created now (pay-later, "0") or only
                // the table is marked open.
                string strOpenType = SqlHelper.ExecuteScalar(strCom).ToString();
                //开启事务
                string inputID = "";
                using (GPConnection dbConn = new GPConnection())
                {
                    using (GPTransaction dbTrans = new GPTransaction(dbConn))
                    {
                        try
                        {
                            #region

                            if (strOpenType == "0")
                            {
                                // Pay-later tables that are open (2) or faulty (4) are refused;
                                // idle, booked and pre-ordered tables can be opened.
                                if (tbTable.Rows[0]["TableState"].ToString() == "2")
                                {
                                    strMsg = "KT   " + strPosID + "\r\n";
                                    strMsg = strMsg + strTableID + "因此餐台已经开台，开台失败！\r\n";
                                    SeveData(strMsg, sFileName);
                                    return;
                                }
                                else if (tbTable.Rows[0]["TableState"].ToString() == "4")
                                {
                                    strMsg = "KT   " + strPosID + "\r\n";
                                    strMsg = strMsg + strTableID + "因此餐台为故障，开台失败！\r\n";
                                    SeveData(strMsg, sFileName);
                                    return;
                                }

                                // Bill numbering matches the DC handler: the day's highest number
                                // plus one, or "0001" for the first bill of the day.
                                strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + dtTime.ToString("yyyyMMdd") + "'";
                                inputID = SqlHelper.ExecuteScalar(strCom).ToString();
                                GPParameter[] parm = new GPParameter[48];
                                if (inputID == "")
                                {
                                    parm[0] = new GPParameter("@InputID", dtTime.ToString("yyyyMMdd") + "0001");
                                }
                                else
                                {
                                    parm[0] = new GPParameter("@InputID", dtTime.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(inputID.Substring(8, 4)) + 1)).ToString("0000"));
                                }
                                inputID = parm[0].getVal().ToString();
                                parm[1] = new GPParameter("@CheckInFlag", "0");
                                parm[2] = new GPParameter("@TableID", strTableID);
                                parm[3] = new GPParameter("@GuestCount", strGuestCount);
                                parm[4] = new GPParameter("@GuestName", "");
                                parm[5] = new GPParameter("@StrTime", dtTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                // Business-day rule as in the DC handler: times before the
                                // earliest slot start count toward the previous day.
                                parm[6] = new GPParameter("@StrWorkTime", dtTime.ToString("yyyyMMdd"));
                                strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                                string tempTime = SqlHelper.ExecuteScalar(strCom).ToString();
                                if (tempTime.Trim() == "")
                                {
                                    parm[6] = new GPParameter("@StrWorkTime", dtTime.ToString("yyyyMMdd"));
                                }
                                else
                                {
                                    if (Convert.ToInt32(dtTime.ToString("HHmm")) < Convert.ToInt32(tempTime))
                                    {
                                        parm[6] = new GPParameter("@StrWorkTime", dtTime.AddDays(-1).ToString("yyyyMMdd"));
                                    }
                                    else
                                    {
                                        parm[6] = new GPParameter("@StrWorkTime", dtTime.ToString("yyyyMMdd"));
                                    }
                                }
                                parm[7] = new GPParameter("@StrUserID", Form1.USER_ID);
                                parm[8] = new GPParameter("@StrPlaceID", Form1.PLACE_ID);
                                parm[9] = new GPParameter("@StrCounterID", Form1.COUNTER_ID);
                                parm[10] = new GPParameter("@StrOrderID", "1");

                                // The slot choice follows the same rule as in the transactional
                                // AddConsum; the start test is simply written twice here.
                                strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                                DataTable tbTimeSolt = SqlHelper.ExecuteTables(strCom);
                                if (tbTimeSolt.Rows.Count == 0)
                                {
                                    parm[10] = new GPParameter("@StrOrderID", "1");
                                }
                                else if (tbTimeSolt.Rows.Count == 1)
                                {
                                    parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[0]["OrderID"].ToString());
                                }
                                else
                                {
                                    for (int i = 0; i < tbTimeSolt.Rows.Count; i++)
                                    {
                                        if (i == tbTimeSolt.Rows.Count - 1)
                                        {
                                            if (Convert.ToDateTime(dtTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtTime && Convert.ToDateTime(dtTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtTime && ((dtTime < Convert.ToDateTime(dtTime.AddDays(1).ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))))
                                            {
                                                parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[i]["OrderID"].ToString());
                                            }
                                            else if (dtTime < Convert.ToDateTime(dtTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[i]["OrderID"].ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (Convert.ToDateTime(dtTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtTime && Convert.ToDateTime(dtTime.ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= dtTime && ((dtTime < Convert.ToDateTime(dtTime.AddDays(1).ToString("yyyy-MM-dd ") + tbTimeSolt.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + tbTimeSolt.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00"))))
                                            {
                                                parm[10] = new GPParameter("@StrOrderID", tbTimeSolt.Rows[i]["OrderID"].ToString());
                                            }
                                        }
                                    }
                                }
                                // An open, unpaid bill: all money fields 0 and IsSettle "0",
                                // unlike the settled bill the prepay order path writes.
                                parm[11] = new GPParameter("@GroupID", "");
                                parm[12] = new GPParameter("@ConsumPrice", "0");
                                parm[13] = new GPParameter("@BaseConsume", "0");
                                parm[14] = new GPParameter("@Service", "0");
                                parm[15] = new GPParameter("@Rate", "0");
                                parm[16] = new GPParameter("@SumShould", "0");
                                parm[17] = new GPParameter("@CardDisCount", "0");
                                parm[18] = new GPParameter("@DisCountType", "");
                                parm[19] = new GPParameter("@DisCountCard", "");
                                parm[20] = new GPParameter("@PointCard", "");
                                parm[21] = new GPParameter("@PointNum", "0");
                                parm[22] = new GPParameter("@SuiyiDisCount", "0");
                                parm[23] = new GPParameter("@DJDisCount", "0");
                                parm[24] = new GPParameter("@ReceivedCard", "0");
                                parm[25] = new GPParameter("@MenberID", "");
                                parm[26] = new GPParameter("@CardID", "");
                                parm[27] = new GPParameter("@ReceivedTicket", "0");
                                parm[28] = new GPParameter("@ReceivedIC", "0");
                                parm[29] = new GPParameter("@ICCardNO", "");
                                parm[30] = new GPParameter("@ReceivedCredit", "0");
                                parm[31] = new GPParameter("@CompanyID", "");
                                parm[32] = new GPParameter("@IsSettle", "0");
                                parm[33] = new GPParameter("@SettleType", "0");
                                parm[34] = new GPParameter("@ReceivedCash", "0");
                                parm[35] = new GPParameter("@SumCost", "0");
                                parm[36] = new GPParameter("@MPrice", "0");
                                parm[37] = new GPParameter("@Memos", "");
                                parm[38] = new GPParameter("@EndTime", dtTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                parm[39] = new GPParameter("@EndWorkTime", "");
                                parm[40] = new GPParameter("@EndUserID", "");
                                parm[41] = new GPParameter("@EndPlaceID", "");
                                parm[42] = new GPParameter("@EndCounterID", "0");
                                parm[43] = new GPParameter("@EndOrderID", "0");
                                parm[44] = new GPParameter("Invoice", "0");
                                parm[45] = new GPParameter("Deposit", "0");
                                parm[46] = new GPParameter("@FanDate", "1900-01-01");
                                // InputIDP carries the bill's own number.
                                parm[47] = new GPParameter("@InputIDP", inputID);

                                //插入入账单账单
                                SqlHelper.ExecuteNonQuery(dbTrans, GetInserTBCheckInQuery(), parm);
                                decimal SumShould = 0;
                                //插入菜品
                                if (strGuestCount != "")
                                {
                                    // Every menu item flagged IsBixuan=1 is added once per guest,
                                    // with Counts equal to the guest count and States "4"; stock
                                    // is not adjusted for these lines.
                                    int orderNum = 0;
                                    DataTable tbMenu = SqlHelper.ExecuteTables("select * from ViewMenuList where IsBixuan=1");
                                    for (int i = 0; i < tbMenu.Rows.Count; i++)
                                    {
                                        orderNum++;
                                        //插入数据

                                        parm = new GPParameter[22];

                                        parm[0] = new GPParameter("@InputID", inputID);
                                        parm[1] = new GPParameter("@OrderNo", orderNum);
                                        parm[2] = new GPParameter("@MenuID", tbMenu.Rows[i]["MenuID"].ToString());
                                        parm[3] = new GPParameter("@SPrice", tbMenu.Rows[i]["SPrice"].ToString());
                                        parm[4] = new GPParameter("@CPrice", tbMenu.Rows[i]["CPrice"].ToString());
                                        parm[5] = new GPParameter("@MPrice", tbMenu.Rows[i]["MPrice"].ToString());
                                        parm[6] = new GPParameter("@Rate", tbMenu.Rows[i]["Rate"].ToString());
                                        parm[7] = new GPParameter("@BuyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        parm[8] = new GPParameter("@BuyFlag", "1");
                                        parm[9] = new GPParameter("@TargetID", "");
                                        parm[10] = new GPParameter("@BuyType", "0");
                                        parm[11] = new GPParameter("@Counts", strGuestCount);
                                        parm[12] = new GPParameter("@CountFlag", "1");
                                        parm[13] = new GPParameter("@States", "4");
                                        parm[14] = new GPParameter("@InUser", Form1.USER_ID);
                                        parm[15] = new GPParameter("@TerminalID", "0");
                                        parm[16] = new GPParameter("@Memos", "");
                                        parm[17] = new GPParameter("@PlaceID", Form1.PLACE_ID);
                                        parm[18] = new GPParameter("@MenuType", "0");
                                        parm[19] = new GPParameter("@UnitID", tbMenu.Rows[i]["UnitID"].ToString());
                                        parm[20] = new GPParameter("@ClassID", tbMenu.Rows[i]["ClassID"].ToString());
                                        parm[21] = new GPParameter("@MenuName", tbMenu.Rows[i]["MenuName0"].ToString());

                                        strCom = "INSERT INTO TBConsumList ";
                                        strCom = strCom + "(InputID,";
                                        strCom = strCom + "OrderNo,";
                                        strCom = strCom + "MenuID,";
                                        strCom = strCom + "SPrice,";
                                        strCom = strCom + "CPrice,";
                                        strCom = strCom + "MPrice,";
                                        strCom = strCom + "Rate,";
                                        strCom = strCom + "BuyTime,";
                                        strCom = strCom + "BuyFlag,";
                                        strCom = strCom + "TargetID,";
                                        strCom = strCom + "BuyType,";
                                        strCom = strCom + "Counts,";
                                        strCom = strCom + "CountFlag,";
                                        strCom = strCom + "States,";
                                        strCom = strCom + "InUser,";
                                        strCom = strCom + "TerminalID,";
                                        strCom = strCom + "Memos,";
                                        strCom = strCom + "PlaceID,";
                                        strCom = strCom + "MenuType,";
                                        strCom = strCom + "UnitID,";
                                        strCom = strCom + "ClassID,";
                                        strCom = strCom + "MenuName)";
                                        strCom = strCom + "VALUES";
                                        strCom = strCom + "(@InputID,";
                                        strCom = strCom + "@OrderNo,";
                                        strCom = strCom + "@MenuID,";
                                        strCom = strCom + "@SPrice,";
                                        strCom = strCom + "@CPrice,";
                                        strCom = strCom + "@MPrice,";
                                        strCom = strCom + "@Rate,";
                                        strCom = strCom + "@BuyTime,";
                                        strCom = strCom + "@BuyFlag,";
                                        strCom = strCom + "@TargetID,";
                                        strCom = strCom + "@BuyType,";
                                        strCom = strCom + "@Counts,";
                                        strCom = strCom + "@CountFlag,";
                                        strCom = strCom + "@States,";
                                        strCom = strCom + "@InUser,";
                                        strCom = strCom + "@TerminalID,";
                                        strCom = strCom + "@Memos,";
                                        strCom = strCom + "@PlaceID,";
                                        strCom = strCom + "@MenuType,";
                                        strCom = strCom + "@UnitID,";
                                        strCom = strCom + "@ClassID,";
                                        strCom = strCom + "@MenuName)";

                                        SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);

                                        // The opening total adds price times guests, for example
                                        // 2.0 times 4 guests gives 8.0.
                                        SumShould = SumShould + Convert.ToDecimal(tbMenu.Rows[i]["SPrice"]) * Convert.ToDecimal(strGuestCount);
                                    }
                                }
                                //更新台状态

                                parm = new GPParameter[7];

                                // The table becomes open, linked to the new bill, with the
                                // mandatory items' total as Amount.
                                parm[0] = new GPParameter("@TableID", strTableID);
                                parm[1] = new GPParameter("@TableState", 2);
                                parm[2] = new GPParameter("@InputID", inputID);
                                parm[3] = new GPParameter("@Amount", SumShould.ToString());
                                parm[4] = new GPParameter("@Deposit", "0");
                                parm[5] = new GPParameter("@CheckInTime", dtTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                parm[6] = new GPParameter("@UserID", "0");

                                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,Deposit=@Deposit,CheckInTime=@CheckInTime,UserID=@UserID WHERE TableID=@TableID";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                            }
                            else
                            {
                                // A pay-first table is only marked open without a bill; the DC
                                // handler creates its bill when dishes are ordered.
                                GPParameter[] parm = new GPParameter[6];

                                parm[0] = new GPParameter("@TableID", strTableID);
                                parm[1] = new GPParameter("@TableState", 2);
                                parm[2] = new GPParameter("@InputID", "");
                                parm[3] = new GPParameter("@Amount", "0");
                                parm[4] = new GPParameter("@CheckInTime", dtTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                parm[5] = new GPParameter("@UserID", Form1.USER_ID);

                                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID WHERE TableID=@TableID";
                                SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                            }
                            #endregion
                            dbTrans.Commit();
                        }
                        catch (Exception exc)
                        {
                            dbTrans.Rollback();
                            throw exc;
                        }
                    }
                }
                // The reply is written only after commit; a failure anywhere yields the failure
                // reply from the outer catch.
                strMsg = "KT   " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "台开成功！\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "KT   " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "发生系统错误，开台失败！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 验证登录
        /// </summary>
        /// <param name="strFileName">返回信息</param>
        /// <returns>验证结果</returns>
        public bool CheckLogin(string strFileName)
        {
            bool bResult = true;     //返回结果
            string readData = "";    //读取文件
            string posId = "";       //终端号

            try
            {
                // The reply goes into the request file itself, so the request is overwritten with
                // "1" or "0".
                readData = ReadData(strFileName);
                if (readData.Length > 0)
                {
                    // Only the first line counts and its first four characters are the user id;
                    // ReadData ends every line with "\n", so IndexOf always finds one when the
                    // text is not empty.
                    readData = readData.Substring(0, readData.IndexOf("\n"));
                    posId = readData.Substring(0, 4);
                    GPParameter[] parm = new GPParameter[0];
                    strCom = "SELECT UserName0 FROM TBUserInfo WHERE UserID='" + SqlText(posId.Trim()) + "'";

                    using (DataTable tb = SqlHelper.ExecuteTables(strCom))
                    {
                        //返回结果
                        if (tb.Rows.Count > 0)
                        {
                            SeveData("1", strFileName);
                        }
                        else
                        {
                            SeveData("0", strFileName);
                        }
                    }
                }
                else
                {
                    SeveData("0", strFileName);
                }
                return bResult;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 验证登录
        /// </summary>
        /// <param name="sFileName">返回信息</param>
        /// <param name="strReadData">传入信息</param>
        /// <returns>验证结果</returns>
        private void SetLogin(string sFileName, string strReadData)
        {
            string strPosID = "";    //通讯机编号
            string strUserID = "";   //操作员工号
            string strPassWord = ""; //操作员密码
            string retData = "";     //功能代码+POSID+返回内容
            string strMsg = "";      //提示信息

            try
            {
                // Request layout: terminal id 5 to 7, user id 20 to 23 and password 25 to 32, so
                // it must be at least 33 characters.
                strPosID = strReadData.Substring(5, 3).Trim();
                strUserID = strReadData.Substring(20, 4).Trim();
                strPassWord = strReadData.Substring(25, 8).Trim();


                // Both the user id and the password are matched, with quotes doubled by SqlText.
                strCom = "SELECT UserName0 FROM TBUserInfo WHERE UserID='" + SqlText(strUserID.Trim()) + "' AND PassWord='" + SqlText(strPassWord) + "'";

                using (DataTable tb = SqlHelper.ExecuteTables(strCom))
                {
                    if (tb.Rows.Count > 0)
                    {

                        retData = "DL   " + strPosID + "\r\n";
                        retData = retData + "1 ";
                        strMsg = "";
                        // The user name is right-aligned in eight GB2312 bytes; two Chinese
                        // characters take four bytes and get four spaces, while a name of eight
                        // bytes or more gets none.
                        for (int i = 0; i < 8 - System.Text.Encoding.GetEncoding("gb2312").GetByteCount(tb.Rows[0]["UserName0"].ToString().Trim()); i++)
                        {
                            strMsg = strMsg + " ";
                        }
                        retData = retData + strMsg + tb.Rows[0]["UserName0"].ToString().Trim() + "\r\n";

                        // The reply is written before the terminal binding is stored, and the
                        // binding write runs without a transaction.
                        SeveData(retData, sFileName);

                        //更新pos信息
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from tbPosUser where pid = '" + SqlText(strPosID) + "'")) == 0)
                        {
                            SqlHelper.ExecuteNonQuery("insert into tbPosUser (pid,uid,unm)values('" + SqlText(strPosID) + "','" + SqlText(strUserID) + "','" + SqlText(tb.Rows[0]["UserName0"].ToString().Trim()) + "')");
                        }
                        else
                        {
                            SqlHelper.ExecuteNonQuery("update tbPosUser set uid='" + SqlText(strUserID) + "',unm='" + SqlText(tb.Rows[0]["UserName0"].ToString().Trim()) + "' where pid='" + SqlText(strPosID) + "'");
                        }
                    }
                    else
                    {
                        retData = "DL   " + strPosID + "\r\n";
                        retData = retData + "0 ";
                        retData = retData + "密码错误";

                        SeveData(retData, sFileName);
                    }
                }
            }
            catch (Exception exc)
            {
                retData = "DL   " + strPosID + "\r\n";
                retData = retData + "0 ";
                retData = retData + "系统错误";

                SeveData(retData, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 密码修改依据
        /// </summary>
        /// <param name="sFileName">返回信息</param>
        /// <param name="strReadData">传入信息</param>
        /// <returns>操作结果</returns>
        private void ChangePassword(string sFileName, string strReadData)
        {
            string strPosID = "";        //终端ID
            string strPassWord = "";     //新密码
            string strPassWordN = "";    //确认密码
            string strMsg = "";          //返回信息

            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                // New password in 9 to 16 and confirmation in 18 to 25; a mismatch is refused with
                // "0" padded by spaces.
                strPassWord = strReadData.Substring(9, 8).Trim();
                strPassWordN = strReadData.Substring(18, 8).Trim();
                if (strPassWord.Trim() != strPassWordN)
                {
                    strMsg = "XGMM " + strPosID + "\r\n";
                    strMsg += "0     \r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                Form1.POS_ID = strPosID;
                strCom = "SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1";
                DataTable tbPlace = SqlHelper.ExecuteTables(strCom);
                // The user whose password changes is the one bound to the terminal; a terminal
                // without a binding is refused.
                DataTable tbuser = SqlHelper.ExecuteTables("select * from tbPosUser where pid='" + SqlText(strPosID) + "'");
                if (tbuser.Rows.Count > 0)
                {
                    Form1.USER_ID = tbuser.Rows[0]["uid"].ToString();
                    Form1.USER_NAME = tbuser.Rows[0]["unm"].ToString();
                }
                else
                {
                    strMsg = "XGMM " + strPosID + "\r\n";
                    strMsg += "0     \r\n";
                    SeveData(strMsg, sFileName);
                    return;
                }
                // The new password is stored for the bound user; the old password is not asked
                // for.
                strCom = "UPDATE TBUserInfo SET PassWord='" + SqlText(strPassWord) + "' WHERE UserID='" + SqlText(Form1.USER_ID) + "'";
                SqlHelper.ExecuteNonQuery(strCom);

                strMsg = "XGMM " + strPosID + "\r\n";
                // The success reply repeats the new password after "1 ".
                strMsg = strMsg + "1 " + strPassWord + "\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "XGMM " + strPosID + "\r\n";
                strMsg += "0     \r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 下载餐台及菜品信息
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <returns>执行结果</returns>
        public bool DataDown(string sFileName)
        {
            bool bResult = true;
            string strMsg = "";      //返回消息
            string fileName = "";    //文件名
            try
            {
                #region 备注表

                // Remarks are loaded once and used both to encode each dish's remark list and to
                // write the two remark files at the end.
                strCom = "SELECT RemarkID,RemarkType,RemarkName0,QueryID FROM TBRemark";
                DataTable tbremark = SqlHelper.ExecuteTables(strCom);

                fileName = sFileName + "菜品表.TXT";
                // Dishes of classes 1 and 3 are excluded, as are dishes not on sale or with UseYn
                // other than 0.
                strCom = "SELECT MenuID,ClassID,MenuName0,SPrice,(SELECT UnitName0 FROM TBUnit WHERE UnitID=ViewMenuList.UnitID) UnitID,RemarkName0,QueryID FROM ViewMenuList WHERE ClassID<>1 and ClassID<>3 and IsSale='1' AND UseYn=0 ORDER BY ClassID,OrderID";
                DataTable tbMENU = SqlHelper.ExecuteTables(strCom);


                #region 菜品信息

                strMsg = "";
                for (int i = 0; i < tbMENU.Rows.Count; i++)
                {
                    // Each dish line is fixed-width: five-digit id, two-digit class, name padded
                    // to 20 GB2312 bytes, price right-aligned in nine characters, unit padded to
                    // four bytes, the literal "    0", 45 characters of remark ids and a ten-byte
                    // query code.
                    strMsg = strMsg + Convert.ToInt32(tbMENU.Rows[i]["MenuID"]).ToString("00000");

                    strMsg = strMsg + Convert.ToInt32(tbMENU.Rows[i]["ClassID"]).ToString("00");

                    string strMsg2 = "";

                    int k = System.Text.Encoding.GetEncoding("gb2312").GetByteCount(tbMENU.Rows[i]["MenuName0"].ToString().Trim());
                    // A name over 20 bytes is cut to 10 characters, which fits because a GB2312
                    // character takes at most two bytes; 12 Chinese characters (24 bytes) become
                    // 10 (20 bytes).
                    if (k > 20)
                    {
                        tbMENU.Rows[i]["MenuName0"] = tbMENU.Rows[i]["MenuName0"].ToString().Substring(0, 10);
                    }
                    for (int j = 0; j < 20 - System.Text.Encoding.GetEncoding("gb2312").GetByteCount(tbMENU.Rows[i]["MenuName0"].ToString().Trim()); j++)
                    {
                        strMsg2 = strMsg2 + " ";
                    }
                    strMsg = strMsg + tbMENU.Rows[i]["MenuName0"].ToString().Trim() + strMsg2;

                    strMsg2 = "";
                    // Prices use two decimals right-aligned in nine characters, for example 12.5
                    // becomes "    12.50".
                    for (int j = 0; j < 9 - Convert.ToDecimal(tbMENU.Rows[i]["SPrice"]).ToString("0.00").Length; j++)
                    {
                        strMsg2 = strMsg2 + " ";
                    }
                    strMsg = strMsg + strMsg2 + Convert.ToDecimal(tbMENU.Rows[i]["SPrice"]).ToString("0.00");

                    strMsg2 = "";
                    for (int j = 0; j < 4 - System.Text.Encoding.GetEncoding("gb2312").GetByteCount(tbMENU.Rows[i]["UnitID"].ToString().Trim()); j++)
                    {
                        strMsg2 = strMsg2 + " ";
                    }
                    strMsg = strMsg + tbMENU.Rows[i]["UnitID"].ToString().Trim() + strMsg2 + "    0";

                    if (tbMENU.Rows[i]["RemarkName0"].ToString().Trim().Length > 0)
                    {
                        // The view lists remark names separated by '/'; each becomes its
                        // three-digit id, or three spaces when the name is not in TBRemark.
                        string[] Res = tbMENU.Rows[i]["RemarkName0"].ToString().Split('/');
                        DataRow[] drs;
                        for (int j = 0; j < Res.Length; j++)
                        {
                            drs = tbremark.Select("RemarkName0='" + Res[j] + "'");
                            if (drs.Length > 0)
                            {
                                strMsg = strMsg + Convert.ToInt32(drs[0]["RemarkID"].ToString()).ToString("000");
                            }
                            else
                            {
                                strMsg = strMsg + "   ";
                            }
                        }
                        // The remark field is padded to 45 characters, room for 15 ids; longer
                        // lists make the line longer instead of being cut.
                        for (int j = 0; j < 45 - Res.Length * 3; j++)
                        {
                            strMsg = strMsg + " ";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < 45; j++)
                        {
                            strMsg = strMsg + " ";
                        }
                    }
                    strMsg2 = "";
                    // The query code is cut to 10 characters, uppercased and padded to ten bytes.
                    if (tbMENU.Rows[i]["QueryID"].ToString().Trim().Length > 10)
                    {
                        tbMENU.Rows[i]["QueryID"] = tbMENU.Rows[i]["QueryID"].ToString().Substring(0, 10);
                    }
                    for (int j = 0; j < 10 - System.Text.Encoding.GetEncoding("gb2312").GetByteCount(tbMENU.Rows[i]["QueryID"].ToString().Trim()); j++)
                    {
                        strMsg2 = strMsg2 + " ";
                    }
                    strMsg = strMsg + tbMENU.Rows[i]["QueryID"].ToString().Trim().ToUpper() + strMsg2 + "\r\n";
                }
                SeveData(strMsg, fileName);
                #endregion

                #region 菜品种类

                fileName = sFileName + "菜品类别表.TXT";
                strCom = "SELECT ClassID,ClassName0 FROM TBMenuClass WHERE Flag=1 ORDER BY OrderID ";
                using (DataTable tbClass = SqlHelper.ExecuteTables(strCom))
                {
                    strMsg = "";
                    for (int i = 0; i < tbClass.Rows.Count; i++)
                    {
                        // Class lines are the two-digit class id followed by the name, for classes
                        // with Flag 1 in display order.
                        strMsg = strMsg + Convert.ToInt32(tbClass.Rows[i]["ClassID"]).ToString("00");
                        strMsg = strMsg + tbClass.Rows[i]["ClassName0"].ToString().Trim() + "\r\n";
                    }
                }

                SeveData(strMsg, fileName);

                #endregion

                #region 菜品套餐

                fileName = sFileName + "菜品套餐表.TXT";
                strCom = "SELECT MenuID,MenuName0 FROM ViewMenuList WHERE IsCompo='1' AND UseYn=0 ORDER BY OrderID";
                using (DataTable tbMenuPack = SqlHelper.ExecuteTables(strCom))
                {
                    strMsg = "";
                    for (int i = 0; i < tbMenuPack.Rows.Count; i++)
                    {
                        // Set-meal ids use the "00" format, so they have at least two digits and
                        // longer ids keep all of theirs.
                        strMsg = strMsg + Convert.ToInt32(tbMenuPack.Rows[i]["MenuID"]).ToString("00");
                        strMsg = strMsg + tbMenuPack.Rows[i]["MenuName0"].ToString().Trim() + "\r\n";
                    }
                }

                SeveData(strMsg, fileName);

                #endregion

                #region 菜品套餐内容

                fileName = sFileName + "菜品套餐内容表.TXT";
                strCom = "SELECT A.MenuID MenuID,A.SubMenuID SubMenuID,A.Nums Nums,B.SPrice SPrice,C.UnitName0 UnitID FROM TBMenuCompose AS A LEFT JOIN ViewMenuList AS B ON B.MenuID = A.SubMenuID LEFT JOIN TBUnit AS C ON B.UnitID=C.UnitID ORDER BY A.MenuID ";
                using (DataTable tbMenuPack = SqlHelper.ExecuteTables(strCom))
                {
                    strMsg = "";
                    for (int i = 0; i < tbMenuPack.Rows.Count; i++)
                    {
                        strMsg = strMsg + Convert.ToInt32(tbMenuPack.Rows[i]["MenuID"]).ToString("00");
                        strMsg = strMsg + Convert.ToInt32(tbMenuPack.Rows[i]["SubMenuID"]).ToString("00000");
                        // Quantities and prices go through Convert.ToInt32 before formatting, so
                        // 1.5 is shown as "2.0"; both are right-aligned in nine characters.
                        for (int j = 0; j < 9 - Convert.ToInt32(tbMenuPack.Rows[i]["Nums"]).ToString("0.0").Length; j++)
                        {
                            strMsg = strMsg + " ";
                        }
                        strMsg = strMsg + Convert.ToInt32(tbMenuPack.Rows[i]["Nums"]).ToString("0.0");

                        string strTemp = "";
                        for (int j = 0; j < 9 - Convert.ToInt32(tbMenuPack.Rows[i]["SPrice"]).ToString("0.0").Length; j++)
                        {
                            strTemp = strTemp + " ";
                        }
                        strMsg = strMsg + strTemp + Convert.ToInt32(tbMenuPack.Rows[i]["SPrice"]).ToString("0.0");

                        strTemp = "";
                        for (int j = 0; j < 4 - System.Text.Encoding.GetEncoding("gb2312").GetByteCount(tbMenuPack.Rows[i]["UnitID"].ToString().Trim()); j++)
                        {
                            strTemp = strTemp + " ";
                        }
                        // Each component line ends with its unit padded to four bytes and the
                        // fixed marker "101".
                        strMsg = strMsg + tbMenuPack.Rows[i]["UnitID"].ToString().Trim() + strTemp + "101" + "\r\n";
                    }
                }

                SeveData(strMsg, fileName);
                #endregion

                #endregion

                #region 附属信息
                DataRow[] drRemark;
                //客户要求
                drRemark = tbremark.Select("RemarkType=0");
                strMsg = "";
                fileName = sFileName + "客户要求表.TXT";
                for (int i = 0; i < drRemark.Length; i++)
                {
                    strMsg = strMsg + Convert.ToInt32(drRemark[i]["RemarkID"]).ToString("000");
                    string strMsg2 = "";
                    for (int j = 0; j < 16 - System.Text.Encoding.GetEncoding("gb2312").GetByteCount(drRemark[i]["RemarkName0"].ToString().Trim()); j++)
                    {
                        strMsg2 = strMsg2 + " ";
                    }
                    strMsg = strMsg + drRemark[i]["RemarkName0"].ToString().Trim() + strMsg2 + drRemark[i]["QueryID"].ToString().Trim() + "\r\n";
                }
                SeveData(strMsg, fileName);
                //退菜理由
                fileName = sFileName + "退菜理由表.TXT";
                // RemarkType 1 entries are return reasons with two-digit ids, the same pairs
                // BackMenu decodes from a return request.
                drRemark = tbremark.Select("RemarkType=1");
                strMsg = "";
                for (int i = 0; i < drRemark.Length; i++)
                {
                    strMsg = strMsg + Convert.ToInt32(drRemark[i]["RemarkID"]).ToString("00");
                    string strMsg2 = "";
                    for (int j = 0; j < 20 - System.Text.Encoding.GetEncoding("gb2312").GetByteCount(drRemark[i]["RemarkName0"].ToString().Trim()); j++)
                    {
                        strMsg2 = strMsg2 + " ";
                    }
                    strMsg = strMsg + drRemark[i]["RemarkName0"].ToString().Trim() + strMsg2 + "\r\n";
                }
                SeveData(strMsg, fileName);
                #endregion

                return bResult;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #region 暂不使用功能

        /// <summary>
        /// 转台功能
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void JinxingChetai(string sFileName, string strReadData)
        {
            string strPosID = "";   //操作员ID
            string strTableID = ""; //原始餐台代码
            string strTableN = "";    //现在餐台代码
            string strMsg = "";        //返回消息
            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();
                // The fields are only echoed in the reply; the command is answered as not
                // supported and nothing is changed.
                strTableN = strReadData.Substring(13, 3).Trim();
                strMsg = "CT   " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "台" + strTableN + "帐单\r\n";
                strMsg += "本系统暂不支持此功能！\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "CT   " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "台" + strTableN + "帐单\r\n";
                strMsg += "系统发生错误！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        /// <summary>
        /// 修台功能
        /// </summary>
        /// <param name="sFileName">返回文件</param>
        /// <param name="strReadData">传入信息</param>
        private void JinxingXiutai(string sFileName, string strReadData)
        {
            string strPosID = "";   //操作员ID
            string strTableID = ""; //原始餐台代码
            string strNumber = "";  //修改数量
            string strAmount = "";  //修改金额
            string strMsg = "";     //返回消息
            try
            {
                strPosID = strReadData.Substring(5, 3).Trim();
                strTableID = strReadData.Substring(9, 4).Trim();
                strNumber = strReadData.Substring(14, 2).Trim();
                strAmount = strReadData.Substring(17, 5).Trim();
                // The table, guest and amount fields are read but the reply only states that the
                // command is not supported.
                strMsg = "XGTT " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "本系统暂不支持此功能！\r\n";
                SeveData(strMsg, sFileName);
            }
            catch (Exception exc)
            {
                strMsg = "XGTT " + strPosID + "\r\n";
                strMsg = strMsg + strTableID + "系统发生错误！\r\n";
                SeveData(strMsg, sFileName);

                LogHelper.WriteLog(exc.Message);
            }
        }

        #endregion

        //公共方法

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns>转义后的字符串</returns>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 修改库存方法
        /// </summary>
        /// <param name="menuID">菜品代码</param>
        /// <param name="count">库存详细信息</param>
        /// <param name="flag">插入方式(1-收货入库;-1-退菜出库)</param>
        /// <returns></returns>
        private void SetStockInfo(GPTransaction dbTrans, string menuID, decimal count, int flag, int isStock)
        {
            try
            {
                GPParameter[] parm;
                // The stock row is adjusted only when the dish tracks stock: Stock minus count
                // times flag, so flag 1 (ordering) lowers it and flag -1 (returns) raises it, for
                // example 3 and -1 give "-3.00" and add 3.
                if (isStock == 1)
                {
                    parm = new GPParameter[2];
                    parm[0] = new GPParameter("@MenuID", menuID);
                    parm[1] = new GPParameter("@Stock", Convert.ToDecimal(count * flag).ToString("0.00"));

                    // The stock row is found by MenuID concatenated with SpeckID being equal to
                    // the given id.
                    strCom = "UPDATE TBMenuSpeck SET Stock=Stock-@Stock WHERE MenuID || SpeckID =@MenuID";
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                }
                //更新布菜信息
                strCom = "SELECT GoodsID,Nums,(SELECT IsStock FROM ViewMenuList WHERE MenuID=GoodsID) IsStock FROM TBMenuGoods WHERE MenuID='" + menuID + "'";
                DataTable tbMenu = SqlHelper.ExecuteTables(strCom);
                for (int i = 0; i < tbMenu.Rows.Count; i++)
                {
                    if (tbMenu.Rows[i]["IsStock"].ToString() == "1")
                    {
                        parm = new GPParameter[2];
                        parm[0] = new GPParameter("@MenuID", tbMenu.Rows[i]["GoodsID"].ToString());
                        parm[1] = new GPParameter("@Stock", Convert.ToDecimal(Convert.ToDecimal(tbMenu.Rows[i]["Nums"].ToString()) * count * flag).ToString("0.00"));

                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock-@Stock WHERE  MenuID || SpeckID=@MenuID";
                        SqlHelper.ExecuteNonQuery(dbTrans, strCom, parm);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 函数成功返回非 0 值 , 失败函数会返回 0
        /// </summary>
        /// <param name="strData">返回数据</param>
        /// <param name="strFileName">临时文件名</param>
        /// <returns>执行结果</returns>
        public IntPtr SeveData(string strData, string strFileName)
        {
            FileStream fs = null;
            StreamWriter sr = null;

            try
            {
                // FileMode.Create empties an existing file, which is why a later failure reply
                // fully replaces an earlier success reply at the same path.
                fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write);
                // Replies are written in GB2312, the encoding the padding code measures byte
                // widths in.
                sr = new StreamWriter(fs, System.Text.Encoding.GetEncoding("gb2312"));
                sr.Flush();
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                sr.Write(strData);

                // Returns IntPtr.Zero whenever the write succeeds; failures surface only as
                // exceptions.
                return IntPtr.Zero;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // Closing in finally flushes the text to disk even when the write threw.
                if (sr != null)
                {
                    sr.Flush();
                    sr.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="strFileName">文件名+路径</param>
        /// <returns>文件内容</returns>
        public string ReadData(string strFileName)
        {
            FileStream fs = null;
            StreamReader sr = null;
            string strRead = "";
            try
            {
                fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                // ReadLine strips both CRLF and LF endings, and every line, including the last, is
                // given back with "\n"; an empty file gives an empty string.
                string strLine = sr.ReadLine();
                while (strLine != null)
                {
                    strRead = strRead + strLine + "\n";
                    strLine = sr.ReadLine();
                }
                return strRead;
            }
            catch (IOException exc)
            {
                // Only IO errors pass through this catch; other exceptions go to the caller
                // directly.
                throw exc;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 系统设置系统时间
        /// </summary>
        public void SetLocalTime()
        {
            SYSTEMTIME st;
            DateTime tmDateTime = DateTime.Now;
            try
            {
                // The datetime(CURRENT_TIMESTAMP,'localtime') form is SQLite syntax, and the query
                // needs at least one row in TBProgram; otherwise the local clock is kept.
                string strSQL = "SELECT  datetime(CURRENT_TIMESTAMP,'localtime') dt FROM TBProgram ";

                using (DataTable dt = SqlHelper.ExecuteTables(strSQL))
                {

                    if (dt.Rows.Count > 0)
                    {
                        tmDateTime = Convert.ToDateTime(dt.Rows[0][0].ToString());
                    }
                }

                st.year = (System.Int16)tmDateTime.Year;
                st.month = (System.Int16)tmDateTime.Month;
                // DayOfWeek counts from Sunday as 0, the same numbering SYSTEMTIME uses.
                st.dayOfWeek = (System.Int16)tmDateTime.DayOfWeek;
                st.day = (System.Int16)tmDateTime.Day;
                st.hour = (System.Int16)tmDateTime.Hour;
                st.minute = (System.Int16)tmDateTime.Minute;
                st.second = (System.Int16)tmDateTime.Second;
                st.milliseconds = (System.Int16)tmDateTime.Millisecond;
                // Setting the Windows clock needs the matching system privilege; the Boolean
                // result of the call is not checked.
                SetLocalTime(ref st);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns>当前服务器时间</returns>
        public DateTime GetServerTime()
        {
            DateTime tmDateTime = DateTime.Now;
            try
            {
                string strSQL = "SELECT  datetime(CURRENT_TIMESTAMP,'localtime') dt FROM TBProgram ";
                // DB_TYPE "2" switches to GETDATE(), the SQL Server form; any other value uses the
                // SQLite query.
                if (Form1.DB_TYPE == "2")
                {
                    strSQL = "SELECT GETDATE() ";
                }
                DataTable dt = SqlHelper.ExecuteTables(strSQL);

                // With no row returned the local clock is used, so callers always receive a time.
                if (dt.Rows.Count > 0)
                {
                    tmDateTime = Convert.ToDateTime(dt.Rows[0][0].ToString());
                }
                return tmDateTime;

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 插入入账单结构
        /// </summary>
        /// <returns></returns>
        public string GetInserTBCheckInQuery()
        {
            // Builds the bill insert with 49 columns: 48 placeholders in the order of the
            // parameter arrays in CheckIn and AddConsum, and UpState fixed at 0. The text is also
            // left in strCom.
            strCom = "INSERT INTO TBCheckIn (";
            strCom = strCom + "InputID,";
            strCom = strCom + "CheckInFlag,";
            strCom = strCom + "TableID,";
            strCom = strCom + "GuestCount,";
            strCom = strCom + "GuestName,";
            strCom = strCom + "StrTime,";
            strCom = strCom + "StrWorkTime,";
            strCom = strCom + "StrUserID,";
            strCom = strCom + "StrPlaceID,";
            strCom = strCom + "StrCounterID,";
            strCom = strCom + "StrOrderID,";
            strCom = strCom + "GroupID,";
            strCom = strCom + "ConsumPrice,";
            strCom = strCom + "BaseConsume,";
            strCom = strCom + "Service,";
            strCom = strCom + "Rate,";
            strCom = strCom + "SumShould,";
            strCom = strCom + "CardDisCount,";
            strCom = strCom + "DisCountType,";
            strCom = strCom + "DisCountCard,";
            strCom = strCom + "PointCard,";
            strCom = strCom + "PointNum,";
            strCom = strCom + "SuiyiDisCount,";
            strCom = strCom + "DJDisCount,";
            strCom = strCom + "ReceivedCard,";
            strCom = strCom + "MenberID,";
            strCom = strCom + "CardID,";
            strCom = strCom + "ReceivedTicket,";
            strCom = strCom + "ReceivedIC,";
            strCom = strCom + "ICCardNO,";
            strCom = strCom + "ReceivedCredit,";
            strCom = strCom + "CompanyID,";
            strCom = strCom + "IsSettle,";
            strCom = strCom + "SettleType,";
            strCom = strCom + "ReceivedCash,";
            strCom = strCom + "SumCost,";
            strCom = strCom + "MPrice,";
            strCom = strCom + "Memos,";
            strCom = strCom + "EndTime,";
            strCom = strCom + "EndWorkTime,";
            strCom = strCom + "EndUserID,";
            strCom = strCom + "EndPlaceID,";
            strCom = strCom + "EndCounterID,";
            strCom = strCom + "EndOrderID,";
            strCom = strCom + "Invoice,";
            strCom = strCom + "Deposit,";
            strCom = strCom + "FanDate,";
            strCom = strCom + "InputIDP,";
            strCom = strCom + "UpState)";
            strCom = strCom + "VALUES";
            strCom = strCom + "(@InputID,";
            strCom = strCom + "@CheckInFlag,";
            strCom = strCom + "@TableID,";
            strCom = strCom + "@GuestCount,";
            strCom = strCom + "@GuestName,";
            strCom = strCom + "@StrTime,";
            strCom = strCom + "@StrWorkTime,";
            strCom = strCom + "@StrUserID,";
            strCom = strCom + "@StrPlaceID,";
            strCom = strCom + "@StrCounterID,";
            strCom = strCom + "@StrOrderID,";
            strCom = strCom + "@GroupID,";
            strCom = strCom + "@ConsumPrice,";
            strCom = strCom + "@BaseConsume,";
            strCom = strCom + "@Service,";
            strCom = strCom + "@Rate,";
            strCom = strCom + "@SumShould,";
            strCom = strCom + "@CardDisCount,";
            strCom = strCom + "@DisCountType,";
            strCom = strCom + "@DisCountCard,";
            strCom = strCom + "@PointCard,";
            strCom = strCom + "@PointNum,";
            strCom = strCom + "@SuiyiDisCount,";
            strCom = strCom + "@DJDisCount,";
            strCom = strCom + "@ReceivedCard,";
            strCom = strCom + "@MenberID,";
            strCom = strCom + "@CardID,";
            strCom = strCom + "@ReceivedTicket,";
            strCom = strCom + "@ReceivedIC,";
            strCom = strCom + "@ICCardNO,";
            strCom = strCom + "@ReceivedCredit,";
            strCom = strCom + "@CompanyID,";
            strCom = strCom + "@IsSettle,";
            strCom = strCom + "@SettleType,";
            strCom = strCom + "@ReceivedCash,";
            strCom = strCom + "@SumCost,";
            strCom = strCom + "@MPrice,";
            strCom = strCom + "@Memos,";
            strCom = strCom + "@EndTime,";
            strCom = strCom + "@EndWorkTime,";
            strCom = strCom + "@EndUserID,";
            strCom = strCom + "@EndPlaceID,";
            strCom = strCom + "@EndCounterID,";
            strCom = strCom + "@EndOrderID,";
            strCom = strCom + "@Invoice,";
            strCom = strCom + "@Deposit,";
            strCom = strCom + "@FanDate,";
            strCom = strCom + "@InputIDP,";
            strCom = strCom + "0)";
            return strCom;
        }

        /// <summary>
        /// 设置菜表结构
        /// </summary>
        /// <param name="flg">数据格式</param>
        /// <returns></returns>
        private DataTable SetTableInfo(int flg)
        {
            DataTable tbInfo = new DataTable();
            DataColumn dc;

            // Layout 1 (name, quantity and price) feeds checkout bills, layout 2 (name, quantity,
            // remark and sequence number) feeds kitchen, return and delivery tickets, and layout 4
            // adds PlaceID so lines can be regrouped by place.
            if (flg == 1)
            {
                dc = new DataColumn("NM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("NUM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("PC");
                tbInfo.Columns.Add(dc);
            }
            else if (flg == 2)
            {
                dc = new DataColumn("NM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("NUM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("MSG");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("ORD");
                tbInfo.Columns.Add(dc);
            }
            else if (flg == 3)
            {
                dc = new DataColumn("PostID");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("UserID");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("UserName");
                tbInfo.Columns.Add(dc);
            }
            else if (flg == 4)
            {
                dc = new DataColumn("NM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("NUM");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("MSG");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("ORD");
                tbInfo.Columns.Add(dc);
                dc = new DataColumn("PlaceID");
                tbInfo.Columns.Add(dc);
            }
            return tbInfo;
        }
    }
}
