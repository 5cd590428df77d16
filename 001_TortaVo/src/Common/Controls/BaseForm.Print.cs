using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using TortaVo.Common.Function;

namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 单据打印：准备 PrintTag 的内容，建立 PrintDocument，由 PrintTag 的页面处理方法绘制
    /// </summary>
    public partial class BaseForm
    {
        #region 打印公共部分
        /// <summary>
        /// 收银台打印机的纸宽（COUNTERPRINTWIDTH "0"：58mm，其它：80mm）
        /// </summary>
        private static int CounterWidth()
        {
            return ParamInfo.COUNTERPRINTWIDTH == "0" ? 228 : 307;
        }

        /// <summary>
        /// 厨房单的纸宽：指定打印机时传菜单按 CHUANPRINTWIDTH，其它按 COOKPRINTWIDTH；本地打印按收银台
        /// </summary>
        private static int TagWidth(string title, string printName)
        {
            if (printName == null || printName.Trim() == "")
            {
                return CounterWidth();
            }
            if (title.IndexOf("传菜单") > -1)
            {
                return ParamInfo.CHUANPRINTWIDTH == "0" ? 228 : 307;
            }
            return ParamInfo.COOKPRINTWIDTH == "0" ? 228 : 307;
        }

        /// <summary>
        /// 份数设定（空或非数字时 1 份）
        /// </summary>
        private static int Copies(string setting)
        {
            int n;
            if (!int.TryParse(setting, out n) || n < 1)
            {
                n = 1;
            }
            return n;
        }

        /// <summary>
        /// 建立 PrintDocument 并打印。printName 为空时用系统默认打印机。
        /// 打印失败（没有打印机等）只记录日志，不影响业务。
        /// </summary>
        private void PrintDoc(PrintTag pt, string printName, int width, PrintPageEventHandler handler, int copies)
        {
            try
            {
                using (PrintDocument pd = new PrintDocument())
                {
                    if (printName != null && printName.Trim() != "")
                    {
                        pd.PrinterSettings.PrinterName = printName.Trim();
                    }
                    pt.printName = printName;
                    // 页面处理方法按 pw 决定线长、字体和列位置
                    pt.pw = width;

                    pd.PrintController = new StandardPrintController();
                    for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                    {
                        string paperName = pd.PrinterSettings.PaperSizes[i].PaperName;
                        if (paperName.IndexOf("3276") > -1
                            && ((width == 228 && paperName.IndexOf("58") > -1)
                            || (width != 228 && (paperName.IndexOf("80") > -1 || paperName.IndexOf("76") > -1))))
                        {
                            pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                            break;
                        }
                    }
                    pd.DefaultPageSettings.Landscape = false;
                    pd.PrintPage += handler;
                    for (int i = 0; i < copies; i++)
                    {
                        pd.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper1.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 结账单上的二维码：已保存的 PRINT_TAGE_QR.JPG，网络认证的店铺从云端取得，其它用系统自带的图片
        /// </summary>
        private Image GetPrintQRImage()
        {
            if (File.Exists("PRINT_TAGE_QR.JPG"))
            {
                return convertImg1("PRINT_TAGE_QR.JPG");
            }
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3)
            {
                try
                {
                    using (WebResponse response = WebRequest.Create(ParamInfo.HTTPS + System.Configuration.ConfigurationManager.AppSettings["MSW_IP"] + "/uploads/shops/" + ParamInfo.VPN_ID + "/QR_WEIXIN.JPG").GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    {
                        Image image = Image.FromStream(stream);
                        image.Save("PRINT_TAGE_QR.JPG");
                    }
                    return convertImg1("PRINT_TAGE_QR.JPG");
                }
                catch (Exception ex)
                {
                    LogHelper1.WriteLine(ex.Message);
                }
            }
            return (Image)global::TortaVo.Properties.Resources.QR_WEIXIN.Clone();
        }

        /// <summary>
        /// 结账单打印（PrintTag.PrintConsumListTag）
        /// </summary>
        private void PrintBill(DataTable dtPrint, string[] rp, int copies)
        {
            PrintTag pt = new PrintTag();
            pt.title = "结 帐 单";
            pt.titleS = "";
            pt.memo = "";
            pt.inputID = "";
            pt.rp = rp;
            pt.dt = dtPrint;
            if (ParamInfo.PRINT_QRCODE == "1")
            {
                pt.img = GetPrintQRImage();
            }
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintConsumListTag), copies);
        }

        private static decimal Dec(object value)
        {
            decimal d;
            if (value == null || value == DBNull.Value || !decimal.TryParse(value.ToString(), out d))
            {
                return 0;
            }
            return d;
        }

        private static string Cell(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
            {
                return "";
            }
            return row[column].ToString();
        }

        /// <summary>
        /// 把消费明细（MenuName, SPrice, Counts, BuyFlag, CountFlag, MenuID）转成结账单的打印表。
        /// PRINTBACK "0"/"2" 时逐行打印并标出退、转、赠，其它时按菜品合计净数量。
        /// </summary>
        private DataTable CreateBillRows(DataTable dtConsum)
        {
            DataTable dtPrint = CreatePrintTable(1);
            DataRow drCur;
            if (dtConsum == null)
            {
                return dtPrint;
            }
            if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
            {
                foreach (DataRow r in dtConsum.Rows)
                {
                    if (r.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    string flag = Cell(r, "BuyFlag");
                    string price = Cell(r, "SPrice");
                    string counts = Cell(r, "Counts");
                    string name = Cell(r, "MenuName");
                    drCur = dtPrint.NewRow();
                    drCur["NUM"] = price + "×" + counts;
                    if (flag == "2")
                    {
                        drCur["NM"] = name + "(退)";
                        decimal countFlag = r.Table.Columns.Contains("CountFlag") ? Dec(r["CountFlag"]) : -1;
                        drCur["PC"] = (Dec(price) * Dec(counts) * countFlag).ToString("0.0");
                    }
                    else if (flag == "4")
                    {
                        drCur["NM"] = name + "(转)";
                        drCur["PC"] = "0.0";
                    }
                    else if (flag == "3")
                    {
                        drCur["NM"] = name + "(赠)";
                        drCur["PC"] = "0.0";
                    }
                    else
                    {
                        drCur["NM"] = name;
                        drCur["PC"] = (Dec(price) * Dec(counts)).ToString("0.0");
                    }
                    dtPrint.Rows.Add(drCur);
                }
            }
            else
            {
                List<string> done = new List<string>();
                foreach (DataRow r in dtConsum.Rows)
                {
                    if (r.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    string flag = Cell(r, "BuyFlag");
                    string price = Cell(r, "SPrice");
                    if (flag == "3")
                    {
                        drCur = dtPrint.NewRow();
                        drCur["NM"] = Cell(r, "MenuName") + "(赠)";
                        drCur["NUM"] = price + "×" + Cell(r, "Counts");
                        drCur["PC"] = "0.0";
                        dtPrint.Rows.Add(drCur);
                        continue;
                    }
                    string key = Cell(r, "MenuID") + "|" + Cell(r, "MenuName") + "|" + price;
                    if (done.Contains(key))
                    {
                        continue;
                    }
                    done.Add(key);
                    // 同一菜品的净数量：CountFlag × Counts 的合计（退菜的 CountFlag 为 -1）
                    decimal num = 0;
                    foreach (DataRow r2 in dtConsum.Rows)
                    {
                        if (r2.RowState == DataRowState.Deleted || Cell(r2, "BuyFlag") == "3")
                        {
                            continue;
                        }
                        if (Cell(r2, "MenuID") + "|" + Cell(r2, "MenuName") + "|" + Cell(r2, "SPrice") == key)
                        {
                            decimal countFlag = r2.Table.Columns.Contains("CountFlag") ? Dec(r2["CountFlag"]) : (Cell(r2, "BuyFlag") == "2" ? -1 : 1);
                            num += countFlag * Dec(r2["Counts"]);
                        }
                    }
                    if (num > 0)
                    {
                        drCur = dtPrint.NewRow();
                        drCur["NM"] = Cell(r, "MenuName");
                        drCur["NUM"] = price + "×" + num.ToString("0.0");
                        drCur["PC"] = (Dec(price) * num).ToString("0.0");
                        dtPrint.Rows.Add(drCur);
                    }
                }
            }
            return dtPrint;
        }

        /// <summary>
        /// 会员信息行：“电话≡积分≡余额” 或会员代码
        /// </summary>
        private void AddMemberLines(List<string> lines, string memberInfo)
        {
            if (memberInfo == null || memberInfo.Trim() == "")
            {
                return;
            }
            string phone, point, amount;
            string[] info = memberInfo.Split('≡');
            if (info.Length >= 3)
            {
                phone = info[0];
                point = info[1];
                amount = info[2];
            }
            else
            {
                DataTable dtM = SqlHelper.ExecuteTables("SELECT Point,Amount,phone FROM TBMenberInfo WHERE MenberID=@MenberID", new GPParameter("@MenberID", info[0]));
                if (dtM.Rows.Count == 0)
                {
                    return;
                }
                phone = dtM.Rows[0]["phone"].ToString();
                point = dtM.Rows[0]["Point"].ToString();
                amount = dtM.Rows[0]["Amount"].ToString();
            }
            lines.Add("会员 电 话：" + phone);
            lines.Add("会员 积 分：" + Dec(point).ToString("0.0"));
            lines.Add("卡内 余 额：" + Dec(amount).ToString("0.0"));
        }

        private static void AddAmountLine(List<string> lines, string label, decimal value)
        {
            if (value != 0)
            {
                lines.Add(label + value.ToString("0.0"));
            }
        }

        private static string GetVal(GPParameter[] param, int index)
        {
            if (param == null || index >= param.Length || param[index] == null || param[index].getVal() == null)
            {
                return "";
            }
            return param[index].getVal().ToString();
        }
        #endregion

        #region 点菜单、传菜单
        /// <summary>
        /// 点菜单（所有菜品一张）
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="titleS">子标题（叫起方式等）</param>
        /// <param name="memo">整单备注</param>
        /// <param name="printName">打印机名（空：本地默认打印机）</param>
        /// <param name="dt">CreatePrintTable(2) 的表</param>
        /// <param name="inputID">账单号（条码用）</param>
        public void PrintAddConsmumTagByPage(string title, string titleS, string memo, string printName, DataTable dt, string inputID)
        {
            PrintTag pt = new PrintTag();
            pt.title = title;
            pt.titleS = titleS;
            pt.memo = memo;
            pt.dt = dt;
            pt.inputID = inputID;
            PrintDoc(pt, printName, TagWidth(title, printName), new PrintPageEventHandler(pt.PrintAddConsmumTagByPage), Copies(ParamInfo.PRINTPAGE1));
        }

        /// <summary>
        /// 点菜单（每个菜品一张）
        /// </summary>
        public void PrintAddConsmumTagByRow(string title, string titleS, string memo, string printName, DataTable dt, string inputID)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PrintTag pt = new PrintTag();
                pt.title = title;
                pt.titleS = titleS;
                pt.memo = memo;
                pt.dt = dt;
                pt.inputID = inputID;
                // 页面处理方法打印 dt.Rows[pageIdx]
                pt.pageIdx = i;
                PrintDoc(pt, printName, TagWidth(title, printName), new PrintPageEventHandler(pt.PrintAddConsmumTagByRow), Copies(ParamInfo.PRINTPAGE1));
            }
        }

        /// <summary>
        /// 打印机名：部门的 Print0（空或“不打印”：不打印，“本地打印”：默认打印机），多个部门合用时默认打印机
        /// </summary>
        private static string PlacePrinter(string placeID, string print0)
        {
            if (placeID.IndexOf(',') > -1)
            {
                return "";
            }
            print0 = print0.Trim();
            if (print0 == "" || print0 == "不打印")
            {
                return "不打印";
            }
            if (print0 == "本地打印")
            {
                return "";
            }
            return print0;
        }

        private void PrintTagByType(bool byPage, string title, string titleS, string memo, string printName, DataTable dt, string inputID)
        {
            if (byPage)
            {
                PrintAddConsmumTagByPage(title, titleS, memo, printName, dt, inputID);
            }
            else
            {
                PrintAddConsmumTagByRow(title, titleS, memo, printName, dt, inputID);
            }
        }

        /// <summary>
        /// 单号：PRINTNUMTYPE "0" 为台名，其它为账单顺序号
        /// </summary>
        private static string TagNumber(string tableName, string inputID)
        {
            if (ParamInfo.PRINTNUMTYPE == "0" || inputID == null || inputID.Length <= 8)
            {
                return tableName;
            }
            return inputID.Substring(8);
        }

        private DataRow NewTagRow(DataTable dtPrint, DataRow r, bool withOrder)
        {
            DataRow drNew = dtPrint.NewRow();
            string name = Cell(r, "MenuName");
            if (Cell(r, "BuyFlag") == "3")
            {
                name = name + "<赠送>";
            }
            drNew["NM"] = name;
            drNew["NUM"] = Math.Abs(Dec(Cell(r, "Counts"))).ToString("0.0") + "/" + Cell(r, "UnitName");
            drNew["MSG"] = Cell(r, "Memos");
            drNew["ORD"] = withOrder && Cell(r, "OrderNo") != "" ? Cell(r, "OrderNo") : "0";
            return drNew;
        }

        /// <summary>
        /// 厨房点菜单和传菜单。dt 有 InFlag 列时只打印新点的菜(InFlag=1)。
        /// </summary>
        /// <param name="dt">消费明细(MenuName, Counts, UnitName, Memos, PlaceID, OrderNo, BuyFlag)</param>
        /// <param name="noPrint">不厨打</param>
        /// <param name="tableName">台名</param>
        /// <param name="tableID">台号</param>
        /// <param name="inputID">账单号</param>
        /// <param name="type">叫起方式</param>
        /// <param name="memo">整单备注</param>
        public void PrintCookAddConsumTag(DataTable dt, bool noPrint, string tableName, string tableID, string inputID, string type, string memo)
        {
            DataTable dtConsum = dt;
            if (dt.Columns.Contains("InFlag"))
            {
                dtConsum = dt.Clone();
                foreach (DataRow r in dt.Select("InFlag=1"))
                {
                    dtConsum.ImportRow(r);
                }
            }
            if (dtConsum.Rows.Count == 0)
            {
                return;
            }
            string number = TagNumber(tableName, inputID);
            DataTable dtPrint;
            DataRow[] drs;

            // 厨房（各部门的打印机）
            if (!noPrint)
            {
                DataTable dtPlace = SqlHelper.ExecuteTables("SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1");
                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    string placeID = dtPlace.Rows[i]["PlaceID"].ToString();
                    drs = dtConsum.Select("PlaceID='" + placeID.Replace("'", "''") + "'");
                    if (drs.Length == 0)
                    {
                        continue;
                    }
                    dtPrint = CreatePrintTable(2);
                    foreach (DataRow r in drs)
                    {
                        dtPrint.Rows.Add(NewTagRow(dtPrint, r, true));
                    }
                    string printName = PlacePrinter(placeID, dtPlace.Rows[i]["Print0"].ToString());
                    if (printName != "不打印")
                    {
                        PrintTagByType(ParamInfo.PRINTTYPE1 == "0", "点菜单 (" + number + ")", type, memo, printName, dtPrint, inputID);
                    }
                }
            }

            // 传菜单（按传菜部的打印机分组）
            if (Dec(ParamInfo.ISPRINTSEND) > 0)
            {
                DataTable dtPlace = SqlHelper.ExecuteTables("SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID "
                    + " WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints");
                string printName = "";
                dtPrint = CreatePrintTable(2);
                for (int i = 0; i < dtPlace.Rows.Count; i++)
                {
                    string print0 = dtPlace.Rows[i]["Print0"].ToString().Trim();
                    if (printName != print0 && printName != "")
                    {
                        if (dtPrint.Rows.Count > 0)
                        {
                            PrintTagByType(ParamInfo.PRINTTYPE2 == "0", "传菜单 (" + number + ")", type, memo, printName, dtPrint, inputID);
                        }
                        dtPrint = CreatePrintTable(2);
                    }
                    printName = print0;
                    drs = dtConsum.Select("PlaceID='" + dtPlace.Rows[i]["PlaceID"].ToString().Replace("'", "''") + "'");
                    foreach (DataRow r in drs)
                    {
                        //不打印蒸菜的传菜单
                        if (ParamInfo.PRINT_CHUANCAI == "0" && Cell(r, "PlaceID") == "01")
                        {
                            continue;
                        }
                        dtPrint.Rows.Add(NewTagRow(dtPrint, r, false));
                    }
                }
                if (dtPrint.Rows.Count > 0)
                {
                    PrintTagByType(ParamInfo.PRINTTYPE2 == "0", "传菜单 (" + number + ")", type, memo, printName, dtPrint, inputID);
                }

                // 餐台所在区域的传菜打印机
                if (tableID != null && tableID.Trim() != "")
                {
                    DataTable dtArea = SqlHelper.ExecuteTables("SELECT B.Prints Print0 FROM TBTableArea A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.DeliveryID<>'0' AND A.AreaID IN (SELECT AreaID FROM TBTableList WHERE TableID=@TableID)",
                        new GPParameter("@TableID", tableID));
                    if (dtArea.Rows.Count > 0)
                    {
                        dtPrint = CreatePrintTable(2);
                        foreach (DataRow r in dtConsum.Rows)
                        {
                            if (ParamInfo.PRINT_CHUANCAI == "0" && Cell(r, "PlaceID") == "01")
                            {
                                continue;
                            }
                            dtPrint.Rows.Add(NewTagRow(dtPrint, r, false));
                        }
                        if (dtPrint.Rows.Count > 0)
                        {
                            PrintTagByType(ParamInfo.PRINTTYPE2 == "0", "传菜单 (" + number + ")", type, memo, dtArea.Rows[0]["Print0"].ToString().Trim(), dtPrint, inputID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 厨房退菜单。dt 有 InFlag 列时只打印退菜(InFlag=2)。
        /// </summary>
        public void PrintCookDelConsumTag(DataTable dt, bool noPrint, string tableName, string tableID, string inputID, string type, string memo)
        {
            if (noPrint)
            {
                return;
            }
            DataRow[] rows = dt.Columns.Contains("InFlag") ? dt.Select("InFlag=2") : dt.Select();
            if (rows.Length == 0)
            {
                return;
            }
            string number = TagNumber(tableName, inputID);
            DataTable dtPlace = SqlHelper.ExecuteTables("SELECT PlaceID,Print0 FROM TBPlace WHERE IsConsume=1");
            for (int i = 0; i < dtPlace.Rows.Count; i++)
            {
                string placeID = dtPlace.Rows[i]["PlaceID"].ToString();
                DataTable dtPrint = CreatePrintTable(2);
                foreach (DataRow r in rows)
                {
                    if (Cell(r, "PlaceID") == placeID)
                    {
                        dtPrint.Rows.Add(NewTagRow(dtPrint, r, false));
                    }
                }
                if (dtPrint.Rows.Count == 0)
                {
                    continue;
                }
                string printName = PlacePrinter(placeID, dtPlace.Rows[i]["Print0"].ToString());
                if (printName != "不打印")
                {
                    PrintTagByType(ParamInfo.PRINTTYPE1 == "0", "退菜单 (" + number + ")", type, memo, printName, dtPrint, "");
                }
            }
        }
        #endregion

        #region 结账单
        /// <summary>
        /// 结账单（内容已准备好）
        /// </summary>
        /// <param name="dt">CreatePrintTable(1) 的表</param>
        /// <param name="rp">rp[0]、rp[1] 表头，rp[2] 以后是合计行</param>
        public void PrintCheckOutTag(DataTable dt, string[] rp)
        {
            PrintBill(dt, rp, 1);
        }

        /// <summary>
        /// 餐台结账单。param 是结账时 TBCheckIn 的更新参数（GetUpdateTBCheckInQuery 的顺序）。
        /// </summary>
        /// <param name="flag">1:结账 2:结账前的账单（没有收款）</param>
        /// <param name="tables">餐台：“InputID,TableID,UserID,Service,TableName”</param>
        /// <param name="guestCount">人数</param>
        /// <param name="param">结账参数</param>
        /// <param name="dtConsum">消费明细</param>
        /// <param name="prepay">找零（现金结账时）</param>
        /// <param name="memo">备注</param>
        /// <param name="memberInfo">会员（“电话≡积分≡余额”或会员代码）</param>
        public void PrintCheckOutTagS(string flag, ArrayList tables, string guestCount, GPParameter[] param, DataTable dtConsum, string prepay, string memo, string memberInfo)
        {
            List<string> lines = new List<string>();
            string tableNames = "";
            for (int i = 0; i < tables.Count; i++)
            {
                string[] t = tables[i].ToString().Split(',');
                tableNames += (tableNames == "" ? "" : ",") + (t.Length > 4 ? t[4] : t[1]);
            }
            lines.Add("账单号：" + GetVal(param, 0));
            lines.Add("餐台号：" + tableNames + "   [" + guestCount + "位]");
            decimal consum = Dec(GetVal(param, 1));
            lines.Add("消费 总 额：" + consum.ToString("0.0"));
            if (consum < Dec(GetVal(param, 2)))
            {
                lines.Add("最低 消 费：" + Dec(GetVal(param, 2)).ToString("0.0"));
            }
            AddAmountLine(lines, "服  务  费：", Dec(GetVal(param, 3)));
            lines.Add("应收 金 额：" + Dec(GetVal(param, 4)).ToString("0.0"));
            AddAmountLine(lines, "打折 金 额：", Dec(GetVal(param, 5)));
            AddAmountLine(lines, "任意 打 折：", Dec(GetVal(param, 10)));
            AddAmountLine(lines, "抹零 免 单：", Dec(GetVal(param, 11)));
            if (flag == "1")
            {
                AddAmountLine(lines, "存储卡支付：", Dec(GetVal(param, 12)));
                AddAmountLine(lines, "积分 支 付：", Dec(GetVal(param, 15)));
                if (Dec(GetVal(param, 16)) != 0)
                {
                    lines.Add(GetVal(param, 17) + "支付：" + Dec(GetVal(param, 16)).ToString("0.0"));
                }
                AddAmountLine(lines, "单位 挂 账：", Dec(GetVal(param, 18)));
                // 实收现金（param[22]）是扣除找零后的金额；单据上印顾客付的金额和找零
                lines.Add("实收 现 金：" + Math.Max(0, Dec(GetVal(param, 22)) + Dec(prepay)).ToString("0.0"));
                AddAmountLine(lines, "找      零：", Dec(prepay));
                AddAmountLine(lines, "本次 积 分：", Dec(GetVal(param, 9)));
                AddMemberLines(lines, memberInfo);
            }
            if (memo != null && memo.Trim() != "")
            {
                lines.Add("备注：" + memo.Trim());
            }
            PrintBill(CreateBillRows(dtConsum), lines.ToArray(), Copies(ParamInfo.PRINTPAGE0));
        }

        /// <summary>
        /// 快餐结账单
        /// </summary>
        /// <param name="dtConsum">消费明细</param>
        /// <param name="inputID">账单号</param>
        /// <param name="tableName">台号/牌号</param>
        /// <param name="consumPrice">消费总额</param>
        /// <param name="discount">优惠金额</param>
        /// <param name="paid">实收（会员卡、微信、支付宝等）</param>
        /// <param name="payType">支付方式 0:现金 1:会员卡 2:代金券（快餐台：抹零结账） 3:微信 4:支付宝 5:其它（代金券面板）</param>
        /// <param name="isMember">会员卡或积分支付</param>
        /// <param name="djPay">代金券金额（只在 payType 5 时有效）</param>
        /// <param name="cash">现金（只在 payType 5、2 时有效）</param>
        /// <param name="memo">备注（只在 payType 5、2 时有效）</param>
        /// <param name="memberInfo">会员（“电话≡积分≡余额”或会员代码）</param>
        public void PrintCheckOutTagB(DataTable dtConsum, string inputID, string tableName, string consumPrice, decimal discount, string paid, int payType, bool isMember, string djPay, string cash, string memo, string memberInfo)
        {
            // 调用方不论支付方式都传代金券面板（5）的金额、现金和备注，别的支付方式不印它们（抹零结账 2 的现金和备注是它自己的，现金支付的实收是 paid）
            if (payType != 5)
            {
                djPay = "0";
                if (payType != 2)
                {
                    cash = payType == 0 ? paid : "0";
                    memo = "";
                }
            }
            List<string> lines = new List<string>();
            lines.Add("账单号：" + inputID);
            lines.Add("牌  号：" + tableName);
            decimal consum = Dec(consumPrice);
            lines.Add("消费 总 额：" + consum.ToString("0.0"));
            AddAmountLine(lines, "优惠 金 额：", discount);
            lines.Add("应付 金 额：" + (consum - discount).ToString("0.0"));
            AddAmountLine(lines, "代  金  券：", Dec(djPay));
            string[] payNames = new string[] { "现金", "会员卡", "代金券", "微信", "支付宝", "其它" };
            string payName = payType >= 0 && payType < payNames.Length ? payNames[payType] : payNames[0];
            if (payType == 0)
            {
                lines.Add("实收 现 金：" + Math.Max(0, Dec(cash)).ToString("0.0"));
            }
            else
            {
                if (payType != 2) // 抹零结账：实收现金和备注就是全部，没有代金券支付
                {
                    AddAmountLine(lines, payName + "支付：", Dec(paid));
                }
                AddAmountLine(lines, "实收 现 金：", Math.Max(0, Dec(cash)));
            }
            if (isMember)
            {
                AddMemberLines(lines, memberInfo);
            }
            if (memo != null && memo.Trim() != "")
            {
                lines.Add("备注：" + memo.Trim());
            }
            PrintBill(CreateBillRows(dtConsum), lines.ToArray(), Copies(ParamInfo.PRINTPAGE0));
        }

        /// <summary>
        /// 电话外卖结账单
        /// </summary>
        public void PrintCheckOutTagW(string inputID, string contact, string address, decimal consumPrice, decimal sumShould, decimal receivedCash, decimal suiyiDisCount, decimal cardDisCount, decimal djDisCount, int isXiaofei, int isUseIC, string icName, DataTable dtConsum)
        {
            List<string> lines = new List<string>();
            lines.Add("账单号：" + inputID);
            lines.Add("联系人：" + contact);
            lines.Add("送餐地址：" + address);
            lines.Add("消费 总 额：" + consumPrice.ToString("0.0"));
            lines.Add("应付 金 额：" + sumShould.ToString("0.0"));
            AddAmountLine(lines, "打折 金 额：", cardDisCount);
            AddAmountLine(lines, "任意 打 折：", suiyiDisCount);
            if (isXiaofei == 1)
            {
                AddAmountLine(lines, "代金券消费：", djDisCount);
            }
            if (isUseIC == 1)
            {
                lines.Add(icName + "支付：" + receivedCash.ToString("0.0"));
            }
            else
            {
                lines.Add("实收 现 金：" + Math.Max(0, receivedCash).ToString("0.0"));
            }
            PrintBill(CreateBillRows(dtConsum), lines.ToArray(), Copies(ParamInfo.PRINTPAGE0));
        }

        /// <summary>
        /// 手机点餐（小程序）结账单
        /// </summary>
        /// <param name="orderType">0:堂食 2:外卖 3:退货</param>
        public void PrintCheckOutTagAPP(DataTable dtConsum, string inputID, string tableName, string consumPrice, decimal discount, string cashPay, bool isMember, string memberPay, string memberInfo, string wxPay, string aliPay, string icPay, string icName, decimal deliveryFee, string contactName, string tel, string address, decimal orderType)
        {
            List<string> lines = new List<string>();
            lines.Add("账单号：" + inputID);
            if (orderType == 0)
            {
                lines.Add("餐台号：" + tableName);
            }
            else if (orderType == 3)
            {
                lines.Add("退  货");
            }
            else
            {
                lines.Add("外  卖");
            }
            lines.Add("消费 总 额：" + Dec(consumPrice).ToString("0.0"));
            AddAmountLine(lines, "优惠 金 额：", discount);
            AddAmountLine(lines, "送  餐  费：", deliveryFee);
            AddAmountLine(lines, "现金 支 付：", Dec(cashPay));
            AddAmountLine(lines, "微信 支 付：", Dec(wxPay));
            AddAmountLine(lines, "支付宝支付：", Dec(aliPay));
            if (Dec(icPay) != 0)
            {
                lines.Add(icName + "支付：" + Dec(icPay).ToString("0.0"));
            }
            if (isMember)
            {
                AddAmountLine(lines, "会员卡支付：", Dec(memberPay));
                AddMemberLines(lines, memberInfo);
            }
            if (orderType != 0 && orderType != 3)
            {
                if (contactName != null && contactName.Trim() != "")
                {
                    lines.Add("联系人：" + contactName);
                }
                if (tel != null && tel.Trim() != "")
                {
                    lines.Add("联系电话：" + tel);
                }
                if (address != null && address.Trim() != "")
                {
                    lines.Add("送餐地址：" + address);
                }
            }
            PrintBill(CreateBillRows(dtConsum), lines.ToArray(), Copies(ParamInfo.PRINTPAGE0));
        }

        /// <summary>
        /// 外卖订单（TBWaimaiList）的结账单
        /// </summary>
        /// <param name="guid">外卖订单号</param>
        /// <param name="flg">0:未结账（TBConsumList） 1:已结账（TBEndConsumList）</param>
        public void printCheckOutTagPT(string guid, int flg)
        {
            DataTable dtW = SqlHelper.ExecuteTables("SELECT InputID,Tel,Adds,Memos FROM TBWaimaiList WHERE guid=@guid", new GPParameter("@guid", guid));
            if (dtW.Rows.Count == 0)
            {
                return;
            }
            string inputID = dtW.Rows[0]["InputID"].ToString();
            // Memos：[0]订单号 [1]送餐费 [2]总计 [3]送达时间 [4]支付方式 [5]备注 [8]渠道 [9]序号 [10]餐盒数 [11]餐盒费
            string[] m = dtW.Rows[0]["Memos"].ToString().Split('≌');
            string table = flg == 0 ? "TBConsumList" : "TBEndConsumList";
            DataTable dtConsum = SqlHelper.ExecuteTables("SELECT MenuID,MenuName,SPrice,Counts,BuyFlag,CountFlag FROM " + table + " WHERE InputID=@InputID ORDER BY OrderNo",
                new GPParameter("@InputID", inputID));

            List<string> lines = new List<string>();
            lines.Add("账单号：" + inputID + (m.Length > 9 ? "  " + m[8] + " #" + m[9] : ""));
            lines.Add("送达时间：" + (m.Length > 3 ? m[3] : ""));
            lines.Add("联系电话：" + dtW.Rows[0]["Tel"].ToString());
            lines.Add("送餐地址：" + dtW.Rows[0]["Adds"].ToString());
            if (m.Length > 4)
            {
                lines.Add("支付方式：" + m[4]);
            }
            if (m.Length > 5 && m[5].Trim() != "" && m[5].Trim() != "备注说明")
            {
                lines.Add("备注：" + m[5].Trim());
            }
            if (m.Length > 1)
            {
                AddAmountLine(lines, "送  餐  费：", Dec(m[1]));
            }
            if (m.Length > 11 && m[10].Trim() != "0")
            {
                AddAmountLine(lines, "餐  盒  费：", Dec(m[11]));
            }
            if (m.Length > 2)
            {
                lines.Add("总      计：" + Dec(m[2]).ToString("0.0"));
            }
            PrintBill(CreateBillRows(dtConsum), lines.ToArray(), 1);
        }

        /// <summary>
        /// 微信/支付宝付款单
        /// </summary>
        /// <param name="payFlg">1:微信 其它:支付宝</param>
        public void PrintWeixinPayTag(DataTable dt, string[] rp, Image img, string payFlg)
        {
            PrintTag pt = new PrintTag();
            pt.title = ParamInfo.SHOP_NM;
            pt.dt = dt;
            pt.rp = rp;
            pt.img = img;
            pt.payFlg = payFlg;
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintWeixinPayTag), 1);
        }
        #endregion

        #region 其它单据
        /// <summary>
        /// 消息单（标题、子标题、内容）
        /// </summary>
        public void PrintMessageTag(string title, string titleS, string message, string printName)
        {
            PrintTag pt = new PrintTag();
            pt.title = title;
            pt.titleS = titleS;
            pt.memo = message;
            PrintDoc(pt, printName, TagWidth(title, printName), new PrintPageEventHandler(pt.PrintMessageTag1), 1);
        }

        /// <summary>
        /// 交款证（交班）
        /// </summary>
        public void PrintEndWorkTag(string[] rp)
        {
            PrintTag pt = new PrintTag();
            pt.rp = rp;
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintEndWorkTag), 1);
        }

        /// <summary>
        /// 结账单查询的合计单
        /// </summary>
        public void PrintCountListTag(DataTable dt, string[] rp)
        {
            PrintTag pt = new PrintTag();
            pt.title = "结帐单查询";
            pt.dt = dt;
            pt.rp = rp;
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintCountListTag), 1);
        }

        /// <summary>
        /// 会员存款、取款、转账凭证
        /// </summary>
        public void PrintMemberMoney(string title, string[] rp)
        {
            PrintTag pt = new PrintTag();
            pt.title = title;
            pt.rp = rp;
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintMemberMoney), 1);
        }

        /// <summary>
        /// 采购明细表
        /// </summary>
        public void PrintCaigouListTag(DataTable dt, string[] rp)
        {
            PrintTag pt = new PrintTag();
            pt.title = "采购明细表";
            pt.dt = dt;
            pt.rp = rp;
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintCaigouListTag), 1);
        }

        /// <summary>
        /// 商品销售统计
        /// </summary>
        public void PrintGoodsConsumListTag(DataTable dt, string[] rp)
        {
            PrintTag pt = new PrintTag();
            pt.dt = dt;
            pt.rp = rp;
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintGoodsConsumListTag), 1);
        }

        /// <summary>
        /// 价签
        /// </summary>
        public void PrintPriceTag(string name, string price)
        {
            PrintTag pt = new PrintTag();
            pt.title = name;
            pt.titleS = price;
            PrintDoc(pt, "", CounterWidth(), new PrintPageEventHandler(pt.PrintPriceTag), 1);
        }
        #endregion
    }
}
