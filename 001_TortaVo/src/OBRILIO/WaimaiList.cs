namespace TortaVo.OBRILIO
{
    using TortaVo.Common.Function;
    using TortaVo.IXVELIN.Wang;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Collections.Specialized;
    using System.Web.Security;
    using Common.Controls;

    /// <summary>
    /// Form holding the three order tabs and every action on them. It relies on strCom, gf,
    /// LoadingYun, printCheckOutTagPT, PrintCheckOutTag, PrintAddConsmumTagByRow,
    /// PrintAddConsmumTagByPage, CreatePrintTable, SetStockInfo and the SQL text builders, none of
    /// which are declared here, so they come from BaseForm or its bases. Orders travel between
    /// methods as the TBWaimaiList guid, and each handler re-reads that row from the database
    /// instead of relying on what the clicked card displayed.
    /// </summary>
    public class WaimaiList : BaseForm
    {
        /// <summary>
        /// Tab 0 lists live orders in flp, tab 1 cancelled orders in flp1 and tab 2 settled orders
        /// in flp2; changing the tab disposes all three lists and rebuilds tab 0 or tab 1 straight
        /// away.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        /// <summary>
        /// Filter for state 3 orders plus state 4 orders whose memos hold a refund marker; it is
        /// the one checked when the form is built.
        /// </summary>
        private RadioButton rdoQueren;
        /// <summary>
        /// Filter for states 3, 4 and 6 together.
        /// </summary>
        private RadioButton rdoAll;
        /// <summary>
        /// Filter for state 4 only; AddConsums selects it after confirming an order automatically.
        /// </summary>
        private RadioButton rdoQueren1;
        /// <summary>
        /// Filter for state 6 only.
        /// </summary>
        private RadioButton rdoPeisong;
        private TabPage tabPage3;
        /// <summary>
        /// Receives the cards built by loadInfo; its height is set to the sum of the card heights
        /// so the AutoScroll panel1 around it can scroll to the last card.
        /// </summary>
        private FlowLayoutPanel flp;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Panel panel2;
        private Label label2;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Day whose cancelled orders tab 1 shows; only the yyyy-MM-dd part is used.
        /// </summary>
        private DateTimePicker dtp1;
        private Panel panel3;
        /// <summary>
        /// Receives the cards built by loadCancelOrder, sized the same way as flp.
        /// </summary>
        private FlowLayoutPanel flp1;
        private Panel panel4;
        /// <summary>
        /// Receives the cards built by loadLisghiOrder, sized the same way as flp.
        /// </summary>
        private FlowLayoutPanel flp2;
        private Button btnDel;
        private Button button1;
        /// <summary>
        /// Day whose settled orders tab 2 shows; only the yyyy-MM-dd part is used.
        /// </summary>
        private DateTimePicker dtp2;
        private Label label1;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Short status message over tab 0; making it visible starts timer1, whose first tick hides
        /// it again, so each message stays up for about one timer interval.
        /// </summary>
        private Label lbMsg;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public WaimaiList()
        {
            this.InitializeComponent();
        }

        public void AddConsums1(string order)
        {
        }

        /// <summary>
        /// Imports one incoming order string. Fields are read by position: 1 order time, 2 payment
        /// type, 3 guest name, 4 phone, 5 address, 6 platform order id, 7 and 8 the two amounts
        /// whose difference is charged, 9 remark, 10 guest count, 11 source, 12 items, 14 and 15
        /// the box-fee pair, 16 discounts, 17 total, 18 member card. All writes share one
        /// transaction, and any exception, including a missing field or a number that fails to
        /// convert, ends in a message box instead of reaching the caller.
        /// </summary>
        public void AddConsums(string order)
        {
            try
            {
                // The hex index literals below are plain positions: 0x0e is 14, 0x10 is 16, 0x11
                // is 17 and 0x12 is 18, so the string needs at least 18 fields, and 19 when the
                // payment type is one of the two card payments.
                string[] strArray = order.Split(new char[] { '≌' });
                // Items are ⊥-terminated entries of the form MenuID≡Counts, with an optional third
                // ≡ part used as the line memo; the trailing ⊥ leaves an empty last piece, which
                // the loops that stop at Length - 1 skip.
                string[] strArray2 = strArray[12].Split(new char[] { '⊥' });
                decimal num = 0M;
                string memos = "";
                if (strArray[0x10].Trim() != "")
                {
                    // Discounts use the same ⊥-terminated shape, amount≡name. For 5≡A⊥2≡B⊥ the
                    // loop totals 7 into num and builds memos as A,B, with a trailing comma; the
                    // two become CardDisCount and DisCountType.
                    string[] strArray3 = strArray[0x10].Split(new char[] { '⊥' });
                    for (int m = 0; m < (strArray3.Length - 1); m++)
                    {
                        num += Convert.ToDecimal(strArray3[m].Split(new char[] { '≡' })[0]);
                        memos = memos + strArray3[m].Split(new char[] { '≡' })[1] + ",";
                    }
                }
                decimal num3 = 0M;
                // The box fee is taken from field 15 only when fields 14 and 15 both differ from
                // the text 0, and it is stored as Service; loadInfo applies the same two-field
                // test before it shows the 餐盒费 line.
                if ((strArray[0x0e].Trim() != "0") && (strArray[15].Trim() != "0"))
                {
                    num3 = Convert.ToDecimal(strArray[15]);
                }
                string str3 = "";
                for (int n = 0; n < (strArray2.Length - 1); n++)
                {
                    // Builds an OR chain of quoted menu ids, each passed through SqlLiteral so an
                    // id containing a quote cannot close the literal early. Two items give
                    // MenuID='a' or  MenuID='b' or , and the Substring below cuts the last three
                    // characters, the word or and its space, to end the chain.
                    str3 = str3 + " MenuID='" + SqlLiteral(strArray2[n].Split(new char[] { '≡' })[0]) + "' or ";
                }
                // With an empty item list str3 stays empty and the condition placed in the query
                // below is an empty pair of parentheses.
                if (str3.Length > 0)
                {
                    str3 = str3.Substring(0, str3.Length - 3);
                }
                // Only sellable, active menu rows are read back: rows of ClassID 1 or 3, unsold,
                // stopped or with UseYn other than 0 drop out, so an ordered id failing these
                // tests gets no consumption line and adds nothing to SumCost. Counts starts at 0
                // and Memos empty in every row so the matching loop can fill them in. The text is
                // kept in the inherited strCom field.
                strCom = "SELECT MenuID,0 Counts,MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,UnitID,SPrice ,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,IsCompo,IsDiscount,'' Memos FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 AND (" + str3 + ") ORDER BY OrderID";
                DataTable dataTable = SqlHelper.ExecuteTables(strCom);
                // The order time from field 1 drives the InputID date, the business date and the
                // shift, and it is converted with the current culture's date rules.
                DateTime time = Convert.ToDateTime(strArray[1]);
                string inputID = "";
                // InputID is the order's date as yyyyMMdd followed by a four-digit sequence. The
                // highest id already used for that date is read, and its characters 8 to 11 are
                // parsed and incremented, so yyyyMMdd0007 yields yyyyMMdd0008, while a date with
                // no check-ins starts at 0001.
                strCom = "SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + time.ToString("yyyyMMdd") + "'";
                inputID = SqlHelper.ExecuteScalar(strCom).ToString();
                if (inputID == "")
                {
                    inputID = time.ToString("yyyyMMdd") + "0001";
                }
                else
                {
                    inputID = time.ToString("yyyyMMdd") + Convert.ToInt32((Convert.ToInt32(inputID.Substring(8, 4)) + 1)).ToString("0000");
                }
                // For 美食网 and 小程序 orders the new InputID is appended to field 6 after ⊥. Field 6
                // then reaches ICCardNO and memos field 0, the guid keeps only the part before ⊥,
                // and the list screens show the part after ⊥ as the order number.
                if ((strArray[11] == "美食网") || (strArray[11] == "小程序"))
                {
                    strArray[6] = strArray[6] + "⊥" + inputID;
                }
                // One connection and transaction for every write of the import; the menu lookup,
                // InputID lookup and shift reads use separate SqlHelper calls without this
                // transaction.
                using (GPConnection connection = new GPConnection())
                {
                    using (GPTransaction transaction = new GPTransaction(connection))
                    {
                        try
                        {
                            // 48 positional slots for the TBCheckIn insert text from
                            // GetInserTBCheckInQuery. Several slots are filled out of index order
                            // and some are later overwritten, so the slot number, not the order of
                            // the lines, decides what is sent. A source other than the five listed
                            // below leaves slot 1 null.
                            GPParameter[] parameterArray = new GPParameter[0x30];
                            parameterArray[0] = new GPParameter("@inputID", inputID);
                            // CheckInFlag records the source: 4 for 美食网 and 小程序, 5 for 美团, 6 for
                            // 百度, 7 for 饿了么 and 8 for 其它.
                            if ((strArray[11] == "美食网") || (strArray[11] == "小程序"))
                            {
                                parameterArray[1] = new GPParameter("@CheckInFlag", "4");
                            }
                            else if (strArray[11] == "美团")
                            {
                                parameterArray[1] = new GPParameter("@CheckInFlag", "5");
                            }
                            else if (strArray[11] == "百度")
                            {
                                parameterArray[1] = new GPParameter("@CheckInFlag", "6");
                            }
                            else if (strArray[11] == "饿了么")
                            {
                                parameterArray[1] = new GPParameter("@CheckInFlag", "7");
                            }
                            else if (strArray[11] == "其它")
                            {
                                parameterArray[1] = new GPParameter("@CheckInFlag", "8");
                            }
                            // Every imported order uses TableID 0000, and GuestCount comes
                            // straight from field 10.
                            parameterArray[2] = new GPParameter("@TableID", "0000");
                            parameterArray[3] = new GPParameter("@GuestCount", strArray[10]);
                            parameterArray[4] = new GPParameter("@GuestName", strArray[3]);
                            parameterArray[5] = new GPParameter("@StrTime", Convert.ToDateTime(strArray[1]).ToString("yyyy-MM-dd HH:mm:ss"));
                            // Business date: an order placed before the earliest shift start
                            // belongs to the previous day. StartTime is HHmm text, so with a
                            // minimum of 0600 an order at 02:30 compares 230 < 600 and is booked
                            // to the day before, while one at 07:15 keeps its own date; with no
                            // shift rows the order's own date is used.
                            strCom = "SELECT MIN(StartTime) FROM TBOrderList";
                            string str5 = SqlHelper.ExecuteScalar(strCom).ToString();
                            if (str5.Trim() == "")
                            {
                                parameterArray[6] = new GPParameter("@StrWorkTime", time.ToString("yyyyMMdd"));
                            }
                            else if (Convert.ToInt32(time.ToString("HHmm")) < Convert.ToInt32(str5))
                            {
                                parameterArray[6] = new GPParameter("@StrWorkTime", time.AddDays(-1.0).ToString("yyyyMMdd"));
                            }
                            else
                            {
                                parameterArray[6] = new GPParameter("@StrWorkTime", time.ToString("yyyyMMdd"));
                            }
                            // User, place and counter come from the running session's ParamInfo
                            // values, not from the order string.
                            parameterArray[7] = new GPParameter("@StrUserID", ParamInfo.USER_ID);
                            parameterArray[8] = new GPParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                            parameterArray[9] = new GPParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                            parameterArray[10] = new GPParameter("@StrOrderID", "1");
                            // Shift id: no shift rows gives 1 and a single row gives that row's
                            // OrderID; two or more rows go through the loop below.
                            strCom = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                            DataTable table2 = SqlHelper.ExecuteTables(strCom);
                            if (table2.Rows.Count == 0)
                            {
                                parameterArray[10] = new GPParameter("@StrOrderID", "1");
                            }
                            else if (table2.Rows.Count == 1)
                            {
                                parameterArray[10] = new GPParameter("@StrOrderID", table2.Rows[0]["OrderID"].ToString());
                            }
                            else
                            {
                                // With two or more rows, every non-last row whose start is at or
                                // before the order time matches, because its upper bound uses
                                // tomorrow's date. The last row matches from its own start until
                                // the first start tomorrow. The last match assigned wins, so the
                                // result is the latest shift starting at or before the order time.
                                // Example: starts 0600, 1100 and 1700 at 12:30 give the 1100 row.
                                // At 05:00 the last row, begun the day before, is taken.
                                for (int i = 0; i < table2.Rows.Count; i++)
                                {
                                    if (i == (table2.Rows.Count - 1))
                                    {
                                        if ((Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + table2.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + table2.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time) && (time < Convert.ToDateTime(time.AddDays(1.0).ToString("yyyy-MM-dd ") + table2.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + table2.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")) || time < Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + table2.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + table2.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                        {
                                            parameterArray[10] = new GPParameter("@StrOrderID", table2.Rows[i]["OrderID"].ToString());
                                        }
                                    }
                                    else if ((Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + table2.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + table2.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00") <= time) && (time < Convert.ToDateTime(time.AddDays(1.0).ToString("yyyy-MM-dd ") + table2.Rows[i + 1]["StartTime"].ToString().Substring(0, 2) + ":" + table2.Rows[i + 1]["StartTime"].ToString().Substring(2, 2) + ":00")))
                                    {
                                        parameterArray[10] = new GPParameter("@StrOrderID", table2.Rows[i]["OrderID"].ToString());
                                    }
                                }
                            }
                            parameterArray[11] = new GPParameter("@GroupID", "");
                            // ConsumPrice is field 17 minus field 8, while SumShould and, for
                            // non-card payments, ReceivedCash are field 7 minus field 8. With
                            // field 7 = 58, field 17 = 60 and field 8 = 5 the check-in gets
                            // ConsumPrice 55, SumShould 53 and ReceivedCash 53.
                            parameterArray[12] = new GPParameter("@ConsumPrice", Convert.ToDecimal(strArray[0x11]) - Convert.ToDecimal(strArray[8]));
                            parameterArray[13] = new GPParameter("@BaseConsume", "0");
                            parameterArray[14] = new GPParameter("@Service", num3);
                            parameterArray[15] = new GPParameter("@Rate", "0");
                            if ((strArray[11] == "美食网") || (strArray[11] == "小程序"))
                            {
                                parameterArray[0x10] = new GPParameter("@SumShould", Convert.ToDecimal(strArray[7]) - Convert.ToDecimal(strArray[8]));
                            }
                            else
                            {
                                parameterArray[0x10] = new GPParameter("@SumShould", Convert.ToDecimal(strArray[7]) - Convert.ToDecimal(strArray[8]));
                            }
                            parameterArray[0x11] = new GPParameter("@CardDisCount", num);
                            parameterArray[0x12] = new GPParameter("@DisCountType", memos);
                            parameterArray[0x13] = new GPParameter("@DisCountCard", "");
                            parameterArray[20] = new GPParameter("@PointCard", "");
                            parameterArray[0x15] = new GPParameter("@PointNum", "0");
                            parameterArray[0x16] = new GPParameter("@SuiyiDisCount", "0");
                            parameterArray[0x17] = new GPParameter("@DJDisCount", "0");
                            // Member and card slots get neutral defaults first; the branches below
                            // replace slots 24 to 27 for the two card payment types, using field
                            // 18 as both member id and card id.
                            parameterArray[0x19] = new GPParameter("@MenberID", "");
                            parameterArray[0x1a] = new GPParameter("@CardID", "");
                            parameterArray[0x18] = new GPParameter("@ReceivedCard", "0");
                            parameterArray[0x1b] = new GPParameter("@ReceivedTicket", "0");
                            // 卡余额支付 puts the charged amount into ReceivedCard and 卡积分支付 puts it
                            // into ReceivedTicket; every other payment type keeps both at 0.
                            if (strArray[2] == "卡余额支付")
                            {
                                parameterArray[0x19] = new GPParameter("@MenberID", strArray[0x12]);
                                parameterArray[0x1a] = new GPParameter("@CardID", strArray[0x12]);
                                parameterArray[0x18] = new GPParameter("@ReceivedCard", Convert.ToDecimal(strArray[7]) - Convert.ToDecimal(strArray[8]));
                                parameterArray[0x1b] = new GPParameter("@ReceivedTicket", "0");
                            }
                            else if (strArray[2] == "卡积分支付")
                            {
                                parameterArray[0x19] = new GPParameter("@MenberID", strArray[0x12]);
                                parameterArray[0x1a] = new GPParameter("@CardID", strArray[0x12]);
                                parameterArray[0x18] = new GPParameter("@ReceivedCard", "0");
                                parameterArray[0x1b] = new GPParameter("@ReceivedTicket", Convert.ToDecimal(strArray[7]) - Convert.ToDecimal(strArray[8]));
                            }
                            parameterArray[0x1c] = new GPParameter("@ReceivedIC", "0");
                            parameterArray[0x1d] = new GPParameter("@ICCardNO", strArray[6]);
                            parameterArray[30] = new GPParameter("@ReceivedCredit", "0");
                            parameterArray[0x1f] = new GPParameter("@CompanyID", "");
                            parameterArray[0x20] = new GPParameter("@IsSettle", "1");
                            // SettleType is 0 for 货到付款 and 5 for every other payment type.
                            if (strArray[2] == "货到付款")
                            {
                                parameterArray[0x21] = new GPParameter("@SettleType", "0");
                            }
                            else
                            {
                                parameterArray[0x21] = new GPParameter("@SettleType", "5");
                            }
                            // ReceivedCash is 0 for the two card payments, which already carry the
                            // amount in ReceivedCard or ReceivedTicket, and field 7 minus field 8
                            // otherwise.
                            if ((strArray[2] == "卡余额支付") || (strArray[2] == "卡积分支付"))
                            {
                                parameterArray[0x22] = new GPParameter("@ReceivedCash", "0");
                            }
                            else if ((strArray[11] == "美食网") || (strArray[11] == "小程序"))
                            {
                                parameterArray[0x22] = new GPParameter("@ReceivedCash", Convert.ToDecimal(strArray[7]) - Convert.ToDecimal(strArray[8]));
                            }
                            else
                            {
                                parameterArray[0x22] = new GPParameter("@ReceivedCash", Convert.ToDecimal(strArray[7]) - Convert.ToDecimal(strArray[8]));
                            }
                            // A negative cash amount is replaced by 0, so an order whose field 8
                            // exceeds field 7 records no cash; the test converts the stored value
                            // to an int before comparing.
                            if (Convert.ToInt32(parameterArray[0x22].getVal()) < 0)
                            {
                                parameterArray[0x22].setVal(0);
                            }
                            decimal num5 = 0M;
                            // For each menu row, copies the count and, when present, the memo from
                            // the first matching item entry, then adds CPrice × Counts to SumCost.
                            // Example: CPrice 4.5 with count 2 and CPrice 3 with count 1 give a
                            // SumCost of 12.
                            for (int j = 0; j < dataTable.Rows.Count; j++)
                            {
                                for (int k = 0; k < strArray2.Length; k++)
                                {
                                    if (strArray2[k].Split(new char[] { '≡' })[0] == dataTable.Rows[j]["MenuID"].ToString())
                                    {
                                        dataTable.Rows[j]["Counts"] = strArray2[k].Split(new char[] { '≡' })[1];
                                        if (strArray2[k].Split(new char[] { '≡' }).Length == 3)
                                        {
                                            dataTable.Rows[j]["Memos"] = strArray2[k].Split(new char[] { '≡' })[2];
                                        }
                                        break;
                                    }
                                }
                                num5 += Convert.ToDecimal(dataTable.Rows[j]["CPrice"]) * Convert.ToDecimal(dataTable.Rows[j]["Counts"]);
                            }
                            parameterArray[0x23] = new GPParameter("@SumCost", num5);
                            parameterArray[0x24] = new GPParameter("MPrice", "0");
                            // The check-in memo joins address (phone), remark, field 6 and field 8
                            // with ≌.
                            parameterArray[0x25] = new GPParameter("@Memos", strArray[5] + "(" + strArray[4] + ")≌" + strArray[9] + "≌" + strArray[6] + "≌" + strArray[8]);
                            parameterArray[0x26] = new GPParameter("@EndTime", time.ToString("yyyy-MM-dd HH:mm:ss"));
                            // The end fields copy the work date and shift already chosen for the
                            // start, so the check-in opens and closes on the same business day and
                            // shift.
                            parameterArray[0x27] = new GPParameter("@EndWorkTime", parameterArray[6].getVal().ToString());
                            parameterArray[40] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                            parameterArray[0x29] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                            parameterArray[0x2a] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                            parameterArray[0x2b] = new GPParameter("@EndOrderID", parameterArray[10].getVal().ToString());
                            parameterArray[0x2c] = new GPParameter("@Invoice", "0");
                            parameterArray[0x2d] = new GPParameter("@Deposit", "0");
                            parameterArray[0x2e] = new GPParameter("@FanDate", "1900-01-01");
                            parameterArray[0x2f] = new GPParameter("@InputIDP", inputID);
                            // The check-in insert, the TBWaimaiList insert, the consumption lines
                            // and the TBTakeAway write all run on this transaction, so an
                            // exception in any of them rolls back all of them.
                            SqlHelper.ExecuteNonQuery(transaction, GetInserTBCheckInQuery(), parameterArray);
                            parameterArray = new GPParameter[11];
                            // TBWaimaiList memos layout by position: 0 field 6, 1 field 8, 2 field
                            // 17, 3 field 0, 4 payment type, 5 remark, 6 guest count, 7 field 7, 8
                            // source, 9 field 13, 10 and 11 the box-fee pair, 12 the discount
                            // list. Every later reader and rewriter indexes these same 13
                            // positions, and a status code may be appended as field 13.
                            string str6 = strArray[6] + "≌" + strArray[8] + "≌" + strArray[0x11] + "≌" + strArray[0] + "≌" + strArray[2] + "≌" + strArray[9] + "≌" + strArray[10] + "≌" + strArray[7] + "≌" + strArray[11] + "≌" + strArray[13] + "≌" + strArray[14] + "≌" + strArray[15] + "≌" + strArray[0x10];
                            // The guid is field 6 without any ⊥ InputID suffix; it is the key held
                            // in every card button's Tag, passed to every public method, and sent
                            // as orderId to the Meituan and Eleme APIs.
                            parameterArray[0] = new GPParameter("guid", strArray[6].Split(new char[] { '⊥' })[0]);
                            parameterArray[1] = new GPParameter("InputID", inputID);
                            parameterArray[2] = new GPParameter("Tel", strArray[3] + " " + strArray[4]);
                            parameterArray[3] = new GPParameter("Adds", strArray[5]);
                            parameterArray[4] = new GPParameter("Memos", str6);
                            parameterArray[5] = new GPParameter("paotuiNM", "");
                            parameterArray[6] = new GPParameter("paotuiTel", "");
                            parameterArray[7] = new GPParameter("openID", "");
                            parameterArray[8] = new GPParameter("inDate", Convert.ToDateTime(strArray[1]).ToString("yyyy-MM-dd HH:mm:ss"));
                            parameterArray[9] = new GPParameter("udate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            // A new order always starts in state 3, the state the 未确认 filter and
                            // OrderConfirm both look for.
                            parameterArray[10] = new GPParameter("States", "3");
                            string cmdText = "insert into TBWaimaiList (guid,InputID,Tel,Adds,Memos,paotuiNM,paotuiTel,openID,inDate,udate,States)values(@guid,@InputID,@Tel,@Adds,@Memos,@paotuiNM,@paotuiTel,@openID,@inDate,@udate,@States)";
                            SqlHelper.ExecuteNonQuery(transaction, cmdText, parameterArray);
                            // Consumption lines are written with the same transaction and InputID
                            // and numbered 1, 2, 3 in menu-row order.
                            this.InsertNewMenu(transaction, inputID, dataTable, time);
                            // Per-phone takeaway totals: the first order from a phone inserts
                            // Price = field 7 and Counts = 1; later ones add field 7 to Price, add
                            // 1 to Counts and overwrite the address. Stored 100 and 3 plus an
                            // order of 40 become 140 and 4. An order with a blank phone skips this
                            // step.
                            if (strArray[4].Trim() != "")
                            {
                                strCom = "SELECT Price,Counts FROM TBTakeAway WHERE Tel='" + SqlLiteral(strArray[4].Trim()) + "'";
                                dataTable = SqlHelper.ExecuteTables(strCom);
                                if (dataTable.Rows.Count == 0)
                                {
                                    parameterArray = new GPParameter[] { new GPParameter("@Tel", strArray[4].Trim()), new GPParameter("@Adds", strArray[5]), new GPParameter("@Price", strArray[7]), new GPParameter("@Counts", "1") };
                                    strCom = "INSERT INTO TBTakeAway (Tel,Adds,Price,Counts)VALUES(@Tel,@Adds,@Price,@Counts)";
                                    SqlHelper.ExecuteNonQuery(transaction, strCom, parameterArray);
                                }
                                else
                                {
                                    parameterArray = new GPParameter[] { new GPParameter("@Tel", strArray[4].Trim()), new GPParameter("@Adds", strArray[5]), new GPParameter("@Price", Convert.ToDecimal(dataTable.Rows[0]["Price"].ToString()) + Convert.ToDecimal(strArray[7])), new GPParameter("@Counts", (Convert.ToInt32(dataTable.Rows[0]["Counts"].ToString()) + 1)) };
                                    strCom = "UPDATE TBTakeAway SET Adds=@Adds,Price=@Price,Counts=@Counts WHERE Tel=@Tel";
                                    SqlHelper.ExecuteNonQuery(transaction, strCom, parameterArray);
                                }
                            }
                            transaction.Commit();
                        }
                        catch (Exception exception)
                        {
                            Exception exception2 = exception;
                            // Rolls back every write above and rethrows, so the outer catch
                            // reports the error and the list is not reloaded.
                            transaction.Rollback();
                            throw exception2;
                        }
                    }
                }
                // With ISPOINTSETTLE at 0 the order waits in state 3 for a manual confirm; any
                // other value passes it straight to OrderConfirm, which prints it and moves it to
                // state 4, and then shows tab 0 with the 已确认 filter selected.
                if (ParamInfo.ISPOINTSETTLE == "0")
                {
                    this.loadInfo();
                    this.tabControl1.SelectedIndex = 0;
                }
                else
                {
                    // OrderConfirm is given the guid part of field 6, the same key that was just
                    // stored in TBWaimaiList.
                    this.OrderConfirm(strArray[6].Split(new char[] { '⊥' })[0]);
                    this.loadInfo();
                    this.tabControl1.SelectedIndex = 0;
                    this.rdoQueren1.Select();
                }
            }
            catch (Exception exception3)
            {
                Exception exception4 = exception3;
                MessageBox.Show(exception4.Message);
            }
        }

        /// <summary>
        /// Writes one TBConsumList row per menu row through GetInsertTBConsumList, inside the
        /// caller's transaction so the lines commit or roll back together with the check-in.
        /// OrderNo counts 1, 2, 3 in row order; SPrice and MPrice both take the menu's MPrice
        /// column, BuyTime is the order time and States is 1.
        /// </summary>
        private void InsertNewMenu(GPTransaction dbTrans, string inputID, DataTable dtConsum, DateTime inTime)
        {
            try
            {
                int num = 0;
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    num++;
                    // Slot 17 is left null in the initializer and receives PlaceID below.
                    GPParameter[] parameterArray = new GPParameter[] { new GPParameter("@InputID", inputID), new GPParameter("@OrderNo", num), new GPParameter("@MenuID", dtConsum.Rows[i]["MenuID"].ToString()), new GPParameter("@SPrice", dtConsum.Rows[i]["MPrice"].ToString()), new GPParameter("@CPrice", dtConsum.Rows[i]["CPrice"].ToString()), new GPParameter("@MPrice", dtConsum.Rows[i]["MPrice"].ToString()), new GPParameter("@Rate", dtConsum.Rows[i]["Rate"].ToString()), new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss")), new GPParameter("@BuyFlag", "1"), new GPParameter("@TargetID", ""), new GPParameter("@BuyType", "0"), new GPParameter("@Counts", dtConsum.Rows[i]["Counts"].ToString()), new GPParameter("@CountFlag", "1"), new GPParameter("@States", "1"), new GPParameter("@InUser", ParamInfo.USER_ID), new GPParameter("@TerminalID", "0"), new GPParameter("@Memos", dtConsum.Rows[i]["Memos"].ToString()), null, new GPParameter("@MenuType", "0"), new GPParameter("@UnitID", dtConsum.Rows[i]["UnitID"].ToString()), new GPParameter("@ClassID", dtConsum.Rows[i]["ClassID"].ToString()), new GPParameter("@MenuName", dtConsum.Rows[i]["MenuName"].ToString()) };
                    // A menu served from several places stores them comma-separated; such a line
                    // is booked to this terminal's ParamInfo.PLACE_ID, while a single place id is
                    // used as it is.
                    string[] strArray = dtConsum.Rows[i]["PlaceID"].ToString().Split(new char[] { ',' });
                    if (strArray.Length > 1)
                    {
                        parameterArray[0x11] = new GPParameter("@PlaceID", ParamInfo.PLACE_ID);
                    }
                    else
                    {
                        parameterArray[0x11] = new GPParameter("@PlaceID", strArray[0]);
                    }
                    SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), parameterArray);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs one parameterized statement on its own connection and transaction and commits it,
        /// so each call stands alone and a handler's later calls cannot undo it; a throwing
        /// statement reaches the caller without a commit.
        /// </summary>
        private void ExecuteWithParameters(string cmdText, GPParameter[] parameterArray)
        {
            using (GPConnection connection = new GPConnection())
            {
                using (GPTransaction transaction = new GPTransaction(connection))
                {
                    SqlHelper.ExecuteNonQuery(transaction, cmdText, parameterArray);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal: a'b becomes a''b,
        /// and null becomes an empty string.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Removes every control from the collection and disposes it.
        /// </summary>
        private static void ClearAndDispose(Control.ControlCollection controls)
        {
            // Copied out first because disposing a child control removes it from its parent's
            // collection, which would change the collection while it was being walked.
            Control[] items = new Control[controls.Count];
            controls.CopyTo(items, 0);
            controls.Clear();
            foreach (Control item in items)
            {
                item.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds tab 0 from the TBWaimaiList rows of the last three hours that match the checked
        /// filter, newest first, with one bordered card per row holding a header, item lines,
        /// totals, delivery status, remark and state-dependent buttons. When called from a thread
        /// other than the UI thread it re-invokes itself through Invoke and does nothing else.
        /// </summary>
        private void loadInfo()
        {
            string obj2;
            DataTable dataTable;
            Panel panel;
            int num3;
            Panel panel2;
            string[] strArray;
            Label label;
            Label label2;
            PictureBox box;
            PictureBox box2;
            Label label3;
            Label label4;
            Label label5;
            Label label6;
            Label label7;
            DataTable table2;
            Label label8;
            Label label9;
            Label label10;
            int num12;
            string str;
            string[] strArray2;
            Button button;
            string str2;
            CheckBox box3;
            MethodInvoker method = null;
            if (this.InvokeRequired)
            {
                if (method == null)
                {
                    method = () => this.loadInfo();
                }
                this.Invoke(method);
            }
            else
            {
                // inDate is compared as text; because both sides use yyyy-MM-dd HH:mm:ss, text
                // order equals time order. Orders older than three hours drop out of every filter.
                obj2 = " inDate > '" + DateTime.Now.AddHours(-3).ToString("yyyy-MM-dd HH:mm:ss") + "' and ";
                if (this.rdoAll.Checked)
                {
                    obj2 = obj2 + " (states=3 or states=4 or states=6) ";
                }
                else if (this.rdoQueren.Checked)
                {
                    // 未确认 also lists confirmed orders with an open refund request, found by a
                    // memos field that begins with 93 right after a ≌.
                    obj2 = obj2 + " (states=3 or ( states=4 and Memos like '%≌93%')) ";
                }
                else if (this.rdoQueren1.Checked)
                {
                    obj2 = obj2 + " states=4 ";
                }
                else if (this.rdoPeisong.Checked)
                {
                    obj2 = obj2 + " states=6 ";
                }
                dataTable = SqlHelper.ExecuteTables("select * from TBWaimaiList where " + obj2 + "  order by indate desc");
                // flp is hidden while it is rebuilt and shown again at the end, and the old cards
                // of all three tabs are disposed before new ones are made.
                this.flp.Visible = false;
                ClearAndDispose(this.flp.Controls);
                ClearAndDispose(this.flp1.Controls);
                ClearAndDispose(this.flp2.Controls);
                GC.Collect();
                num3 = 0;
                // Card layout: the header panel is 40 high; item rows start at y = 125 and take 15
                // each; totals sit 5 below the last item; a state 6 card adds 30 for the delivery
                // line; the final divider is at items end + 25, buttons at + 40, and the card is
                // items end + 85 high. Two items on a state 3 card give an items end of 155 and a
                // card 240 high.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {

                    panel2 = new Panel();
                    panel2.BorderStyle = BorderStyle.FixedSingle;

                    panel = new Panel();
                    panel.Size = new Size(850, 40);
                    panel.Location = new Point(0, 0);
                    // strArray is the card's memos, indexed as laid out in AddConsums: 3 is the
                    // bold heading, 4 the payment type, 8 the source, 9 the small green number,
                    // and 1 and 2 the two amounts in the totals row.
                    strArray = dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' });
                    label = new Label();
                    label.AutoSize = false;
                    label.Size = new Size(0x23, 30);
                    label.BackColor = Color.LightSeaGreen;
                    label.ForeColor = Color.White;
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
                    label.Location = new Point(5, 1);
                    label.Name = "lbNum";
                    label.Text = strArray[9];
                    panel.Controls.Add(label);
                    label2 = new Label();
                    label2.AutoSize = true;
                    label2.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
                    label2.Location = new Point(50, 10);
                    label2.Name = "lbSongda";
                    label2.Text = strArray[3];
                    panel.Controls.Add(label2);
                    label3 = new Label();
                    label3.AutoSize = true;
                    label3.Location = new Point(label2.Width + 50, 12);
                    label3.Name = "lbXD";
                    label3.Text = "(" + Convert.ToDateTime(dataTable.Rows[i]["inDate"].ToString()).ToString("MM:dd HH:mm") + "下单)";
                    panel.Controls.Add(label3);
                    box = new PictureBox();
                    box.Image = Properties.Resources.huodaofukuan;
                    // Icon x positions follow the widths of the labels before them, so a longer
                    // heading pushes both icons right.
                    box.Location = new Point(label2.Width + label3.Width + 0x37, 4);
                    box.Name = "pbFukan";
                    box.Size = new Size(0x41, 30);
                    if (strArray[4] == "货到付款")
                    {
                        box.Image = Properties.Resources.huodaofukuan;
                    }
                    else
                    {
                        box.Image = Properties.Resources.zaixianzhifu;
                    }
                    panel.Controls.Add(box);
                    box2 = new PictureBox();
                    box2.Image = Properties.Resources.huodaofukuan;
                    box2.Location = new Point((label2.Width + label3.Width) + box2.Width + 50, 4);
                    box2.Name = "pbFukan";
                    box2.Size = new Size(0x41, 30);
                    // Source icon; a source outside these checks keeps the image assigned when the
                    // box was created.
                    if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                    {
                        box2.Image = Properties.Resources.meishiwang;
                    }
                    else if (strArray[8] == "美团")
                    {
                        box2.Image = Properties.Resources.meituan;
                    }
                    else if (strArray[8] == "百度")
                    {
                        box2.Image = Properties.Resources.baidu;
                    }
                    else if (strArray[8] == "饿了么")
                    {
                        box2.Image = Properties.Resources.eleme;
                    }
                    else if (strArray[8] == "电话")
                    {
                        box2.Image = Properties.Resources.dianhua;
                    }
                    panel.Controls.Add(box2);
                    label4 = new Label();
                    label4.AutoSize = true;
                    label4.Location = new Point(10, 0x2d);
                    label4.Name = "lbGK";
                    label4.Text = dataTable.Rows[i]["Tel"].ToString();
                    panel2.Controls.Add(label4);
                    label5 = new Label();
                    label5.AutoSize = true;
                    label5.Location = new Point(10, 0x41);
                    label5.Name = "lbDZ";
                    label5.Text = dataTable.Rows[i]["Adds"].ToString();
                    panel2.Controls.Add(label5);
                    label6 = new Label();
                    label6.BackColor = Color.LightGray;
                    label6.Location = new Point(0, 0x55);
                    label6.Name = "lbXian1";
                    label6.Size = new Size(850, 2);
                    label6.Text = "";
                    panel2.Controls.Add(label6);
                    label7 = new Label();
                    label7.AutoSize = true;
                    label7.Location = new Point(10, 0x5f);
                    label7.Name = "lbSB";
                    label7.Text = "商品信息";
                    panel2.Controls.Add(label7);
                    label8 = new Label();
                    label8.BackColor = Color.LightGray;
                    label8.Location = new Point(5, 0x73);
                    label8.Name = "lbXian2";
                    label8.Size = new Size(830, 2);
                    label8.Text = "";
                    panel2.Controls.Add(label8);
                    // Item lines come from TBConsumList, so an order whose lines EndConsumList has
                    // already moved to TBEndConsumList shows no items here. Each line prints name
                    // [memo], unit price × count and the line total to one decimal.
                    table2 = SqlHelper.ExecuteTables("select   MenuName,SPrice,Counts,Memos from TBConsumList where InputID='" + dataTable.Rows[i]["InputID"].ToString() + "'");
                    num12 = 0x7d;
                    for (int j = 0; j < table2.Rows.Count; j++)
                    {
                        label9 = new Label();
                        label9.Size = new Size(500, 15);
                        label9.ForeColor = Color.DarkGray;
                        label9.Location = new Point(10, num12);
                        label9.Name = "lbGoods";
                        label9.Text = table2.Rows[j]["MenuName"].ToString() + " [" + table2.Rows[j]["Memos"].ToString() + "]";
                        panel2.Controls.Add(label9);
                        label10 = new Label();
                        label10.Size = new Size(150, 15);
                        label10.ForeColor = Color.DarkGray;
                        label10.TextAlign = ContentAlignment.MiddleRight;
                        label10.Location = new Point(500, num12);
                        label10.Name = "lbNum";
                        label10.Text = "￥" + Convert.ToDecimal(table2.Rows[j]["SPrice"].ToString()).ToString("0.0") + " * " + table2.Rows[j]["Counts"].ToString();
                        panel2.Controls.Add(label10);
                        label10 = new Label();
                        label10.Size = new Size(150, 15);
                        label10.ForeColor = Color.DarkGray;
                        label10.TextAlign = ContentAlignment.MiddleRight;
                        label10.Location = new Point(650, num12);
                        label10.Name = "lbPrice";
                        label10.Text = "￥" + Convert.ToDecimal(Convert.ToDecimal(table2.Rows[j]["SPrice"].ToString()) * Convert.ToDecimal(table2.Rows[j]["Counts"].ToString())).ToString("0.0");
                        panel2.Controls.Add(label10);
                        num12 += 15;
                    }
                    label9 = new Label();
                    label9.Size = new Size(200, 15);
                    label9.Location = new Point(10, num12 + 5);
                    label9.Name = "lbGoods";
                    // The order number shown is the part after ⊥ in memos field 0, the InputID
                    // added to 美食网 and 小程序 orders, whenever memos contains ⊥ anywhere; otherwise
                    // it is the whole field 0.
                    if (dataTable.Rows[i]["Memos"].ToString().IndexOf('⊥') > -1)
                    {
                        label9.Text = "订单号" + dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' })[0].Split(new char[] { '⊥' })[1];
                    }
                    else
                    {
                        label9.Text = "订单号" + dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' })[0];
                    }
                    panel2.Controls.Add(label9);
                    // Discount names from field 12, comma-joined in the same way AddConsums built
                    // DisCountType.
                    if (strArray[12].Trim() != "")
                    {
                        str = "";
                        strArray2 = strArray[12].Split(new char[] { '⊥' });
                        for (int j = 0; j < (strArray2.Length - 1); j++)
                        {
                            str = str + strArray2[j].Split(new char[] { '≡' })[1] + ",";
                        }
                        label10 = new Label();
                        label10.Size = new Size(150, 15);
                        label10.TextAlign = ContentAlignment.MiddleRight;
                        label10.Location = new Point(200, num12 + 5);
                        label10.Name = "lbYouhui";
                        label10.Text = str;
                        panel2.Controls.Add(label10);
                    }
                    // Box fee, shown only when fields 10 and 11 both differ from the text 0,
                    // matching the Service test in AddConsums.
                    if ((strArray[10].Trim() != "0") && (strArray[11].Trim() != "0"))
                    {
                        label10 = new Label();
                        label10.Size = new Size(150, 15);
                        label10.TextAlign = ContentAlignment.MiddleRight;
                        label10.Location = new Point(350, num12 + 5);
                        label10.Name = "lbCanhe";
                        label10.Text = "餐盒费：￥" + Convert.ToDecimal(strArray[11]).ToString("0.0");
                        panel2.Controls.Add(label10);
                    }
                    label10 = new Label();
                    label10.Size = new Size(150, 15);
                    label10.TextAlign = ContentAlignment.MiddleRight;
                    label10.Location = new Point(500, num12 + 5);
                    label10.Name = "lbSongcan";
                    label10.Text = "送餐费：￥" + Convert.ToDecimal(strArray[1]).ToString("0.0");
                    panel2.Controls.Add(label10);
                    label10 = new Label();
                    label10.Size = new Size(150, 15);
                    label10.TextAlign = ContentAlignment.MiddleRight;
                    label10.Location = new Point(650, num12 + 5);
                    label10.Name = "lbPrice";
                    label10.Text = "总计：￥" + Convert.ToDecimal(strArray[2]).ToString("0.0");
                    panel2.Controls.Add(label10);
                    // State 6 cards get a delivery line chosen by the code in field 13; 0, 10, 20,
                    // 40 and 100 are the codes OrderChangeStates stores, and any other value
                    // leaves the label empty.
                    if (dataTable.Rows[i]["States"].ToString() == "6")
                    {
                        label6 = new Label();
                        label6.BackColor = Color.LightGray;
                        label6.Location = new Point(0, num12 + 0x19);
                        label6.Name = "lbXian1";
                        label6.Size = new Size(850, 2);
                        label6.Text = "";
                        panel2.Controls.Add(label6);
                        label9 = new Label();
                        label9.Size = new Size(500, 15);
                        label9.ForeColor = Color.DarkGray;
                        label9.Location = new Point(10, num12 + 0x23);
                        label9.Name = "lbPeisong";
                        if (strArray[13] == "0")
                        {
                            label9.Text = "配送状态：配送单发往配送       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "10")
                        {
                            label9.Text = "配送状态：配送单已确认       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "20")
                        {
                            label9.Text = "骑手已取餐：配送单已确认       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "40")
                        {
                            label9.Text = "骑手已取餐：骑手已送达;       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "100")
                        {
                            label9.Text = "骑手已取餐：骑手取消配送单已;       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        panel2.Controls.Add(label9);
                        num12 += 30;
                    }
                    label6 = new Label();
                    label6.BackColor = Color.LightGray;
                    label6.Location = new Point(0, num12 + 0x19);
                    label6.Name = "lbXian1";
                    label6.Size = new Size(850, 2);
                    label6.Text = "";
                    panel2.Controls.Add(label6);
                    // Remark from field 5, hidden when blank or equal to the text 备注说明;
                    // OrderCancel and OrderRefund overwrite this field with their own message.
                    if ((strArray[5].Trim() != "") && ((strArray[5].Trim() != "备注说明")))
                    {
                        label9 = new Label();
                        label9.Size = new Size(500, 15);
                        label9.ForeColor = Color.DarkGray;
                        label9.Location = new Point(10, num12 + 50);
                        label9.Name = "lbGoods";
                        label9.Text = strArray[5].Trim();
                        panel2.Controls.Add(label9);
                    }
                    button = new Button();
                    str2 = "0";
                    // A field 13 containing 93 marks an open refund request: the card then offers
                    // print, agree and refuse, and str2 = 1 keeps the ordinary state buttons away.
                    if (strArray.Length > 13)
                    {
                        if (strArray[13].IndexOf("93") > -1)
                        {
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.dayin;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x310, num12 + 40);
                            button.Name = "btnDayin";
                            button.Size = new Size(0x38, 0x1f);
                            button.Text = "";
                            // Tag holds the guid, the part of memos field 0 before ⊥, which every
                            // click handler uses to re-read the order.
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnPrint_Click);
                            panel2.Controls.Add(button);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.tongyituikuan;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x2b2, num12 + 40);
                            button.Name = "btnTongyi";
                            button.Size = new Size(0x54, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnTongyi_Click);
                            panel2.Controls.Add(button);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.jujuetuikuan;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(594, num12 + 40);
                            button.Name = "btnJujue";
                            button.Size = new Size(0x54, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.thisbtnJujue_Click);
                            panel2.Controls.Add(button);
                            str2 = "1";
                        }
                    }
                    // Ordinary buttons by state: 3 gets print, cancel and confirm; 4 gets print
                    // and a button for btnMSW_Click; 6 or 7 gets print and a button for
                    // btnEnd_Click. Any other state gets no buttons.
                    if (str2 == "0")
                    {
                        if (dataTable.Rows[i]["States"].ToString() == "3")
                        {
                            box3 = new CheckBox();
                            box3.Name = "chkQD";
                            box3.Text = "参与跑腿抢单";
                            box3.Location = new Point(400, num12 + 40);
                            box3.ForeColor = Color.Blue;
                            box3.Font = new Font("宋体", 14f);
                            box3.Size = new Size(150, 40);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.dayin;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x310, num12 + 40);
                            button.Name = "btnDayin";
                            button.Size = new Size(0x38, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnPrint_Click);
                            panel2.Controls.Add(button);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.chexiao1;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x2b2, num12 + 40);
                            button.Name = "btnChexiao";
                            button.Size = new Size(0x54, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnCancel_Click);
                            panel2.Controls.Add(button);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.querendingdan1;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x244, num12 + 40);
                            button.Name = "btnQueren";
                            button.Size = new Size(0x62, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnOK_Click);
                            panel2.Controls.Add(button);
                        }
                        else if (dataTable.Rows[i]["States"].ToString() == "4")
                        {
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.dayin;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x310, num12 + 40);
                            button.Name = "btnDayin";
                            button.Size = new Size(0x38, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnPrint_Click);
                            panel2.Controls.Add(button);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.meituansongcan1;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x2b2, num12 + 40);
                            button.Name = "btnChexiao";
                            button.Size = new Size(0x54, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnMT_Click);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.zijisongcan1;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x2b2, num12 + 40);
                            button.Name = "btnQueren";
                            button.Size = new Size(0x54, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnMSW_Click);
                            panel2.Controls.Add(button);
                        }
                        else if ((dataTable.Rows[i]["States"].ToString() == "6") || (dataTable.Rows[i]["States"].ToString() == "7"))
                        {
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.dayin;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x310, num12 + 40);
                            button.Name = "btnDayin";
                            button.Size = new Size(0x38, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnPrint_Click);
                            panel2.Controls.Add(button);
                            button = new Button();
                            button.BackgroundImage = Properties.Resources.wancheng1;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                            button.FlatStyle = FlatStyle.Flat;
                            button.ForeColor = Color.DarkGreen;
                            button.Location = new Point(0x2b2, num12 + 40);
                            button.Name = "btnChexiao";
                            button.Size = new Size(0x54, 0x1f);
                            button.Text = "";
                            button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                            button.UseVisualStyleBackColor = true;
                            button.Click += new EventHandler(this.btnEnd_Click);
                            panel2.Controls.Add(button);
                        }
                    }
                    // The header panel is added after the body controls, and the card height is
                    // set only now that num12 is final.
                    panel2.Controls.Add(panel);
                    panel2.Size = new Size(850, num12 + 0x55);
                    // Adds 20 per card for spacing; the flow panel's height becomes this running
                    // total so the AutoScroll panel around it can reach the last card.
                    num3 += panel2.Height + 20;
                    this.flp.Controls.Add(panel2);
                }
                this.flp.Size = new System.Drawing.Size(0x357, num3);
                this.flp.Visible = true;
            }
        }

        /// <summary>
        /// Records a refund request pushed for an order. Memos field 5 becomes msg and field 13
        /// gets a 93 prefix, so a delivery code 10 becomes 9310 and a missing code becomes 93;
        /// fields after 13 are dropped. The state is unchanged: loadInfo recognises the request by
        /// the 93 and shows agree and refuse buttons, and thisbtnJujue_Click removes the prefix
        /// again.
        /// </summary>
        public void OrderRefund(string order, string msg)
        {
            ParamInfo.player.Stop();

            DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(order) + "'");
            string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
            string str = "";
            if (strArray.Length > 13)
            {
                str = strArray[0] + "≌" + strArray[1] + "≌" + strArray[2] + "≌" + strArray[3] + "≌" + strArray[4] + "≌" + msg + "≌" + strArray[6] + "≌" + strArray[7] + "≌" + strArray[8] + "≌" + strArray[9] + "≌" + strArray[10] + "≌" + strArray[11] + "≌" + strArray[12] + "≌93" + strArray[13];
            }
            else
            {
                str = strArray[0] + "≌" + strArray[1] + "≌" + strArray[2] + "≌" + strArray[3] + "≌" + strArray[4] + "≌" + msg + "≌" + strArray[6] + "≌" + strArray[7] + "≌" + strArray[8] + "≌" + strArray[9] + "≌" + strArray[10] + "≌" + strArray[11] + "≌" + strArray[12] + "≌93";
            }
            this.ExecuteWithParameters("UPDATE TBWaimaiList SET memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@memos", str), new GPParameter("@guid", order) });
            this.loadInfo();
            this.tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Accepts a refund request. Meituan and Eleme orders are sent to the platform first; 美食网
        /// and 小程序 orders succeed locally; any other source leaves str2 empty and nothing happens.
        /// On success the order is closed through OrderCancel with the 顾客申请退款： prefix, which
        /// chooses state 93.
        /// </summary>
        private void btnTongyi_Click(object sender, EventArgs e)
        {
            DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(((Button)sender).Tag.ToString()) + "'");
            string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
            string inputID = dataTable.Rows[0]["inputID"].ToString();
            string str2 = "";
            if (strArray[8] == "美团")
            {
                string timeStamp = this.GetTimeStamp();
                // Meituan signature: the key followed by each parameter name and value in
                // alphabetical name order (appAuthToken, charset, orderId, reason, timestamp),
                // hashed with SHA-1 and lowercased; the same values are then sent as the form
                // fields.
                string s = "" + ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8orderId" + ((Button)sender).Tag.ToString() + "reason同意退款timestamp" + timeStamp;
                string str6 = this.sha1s(s).ToLower();
                NameValueCollection param = new NameValueCollection();
                param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                param.Add("charset", "UTF-8");
                param.Add("timestamp", timeStamp);
                param.Add("sign", str6);
                param.Add("orderId", ((Button)sender).Tag.ToString());
                param.Add("reason", "同意退款");
                try
                {
                    // Only the exact text {"data":"ok"} counts as success; any other reply leaves
                    // str2 different from OK, so nothing is changed locally.
                    str2 = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/rejectRefund");
                    if (str2 == "{\"data\":\"ok\"}")
                    {
                        str2 = "OK";
                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
            else if (strArray[8] == "饿了么")
            {
                string str7 = this.GetTimeStamp();
                // Eleme signature: action, token, the name="value" pairs in name order, timestamp
                // and secret, hashed by HttpUtilsHelper.sha1s and uppercased. The JSON body below
                // is assembled by hand with the same token, key, timestamp and order id plus a
                // fresh request id.
                string str8 = HttpUtilsHelper.sha1s("eleme.order.agreeRefundLite" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"orderId=\"" + ((Button)sender).Tag.ToString() + "\"timestamp=" + str7 + ParamInfo.ELEME_SECRET).ToUpper();
                string str9 = "{";
                str9 = str9 + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
                str9 = str9 + "\"nop\":\"1.0.0\",";
                str9 = str9 + "\"metas\":{";
                str9 = str9 + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
                str9 = str9 + "\"timestamp\":" + str7 + "";
                str9 = str9 + " },";
                str9 = str9 + "\"params\":{";
                str9 = str9 + "\"orderId\":\"" + ((Button)sender).Tag.ToString() + "\"";
                str9 = str9 + " },";
                str9 = str9 + "\"action\":\"eleme.order.agreeRefundLite\",";
                str9 = str9 + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
                str9 = str9 + "\"signature\":\"" + str8 + "\"";
                str9 = str9 + " }";
                str2 = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", str9);
                // Success is an error member that renders as an empty string; any other reply
                // leaves str2 as the raw response text, so nothing is written.
                JObject obj2 = JObject.Parse(str2);
                if (obj2["error"].ToString() == "")
                {
                    str2 = "OK";
                }
            }
            else if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
            {
                str2 = "OK";
            }
            try
            {
                if (str2 == "OK")
                {
                    // OrderCancel runs first and sets state 93 inside its own transaction; the
                    // update after it also sets 93 for orders OrderCancel leaves alone, such as
                    // those without a check-in row or already in state 8.
                    this.OrderCancel(((Button)sender).Tag.ToString(), "顾客申请退款：" + strArray[5]);
                    this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='93' where guid=@guid", new GPParameter[] { new GPParameter("@guid", ((Button)sender).Tag.ToString()) });
                    this.loadInfo();
                    this.lbMsg.Text = "同意退款请求发送成功！";
                    this.lbMsg.Visible = true;
                }
            }
            catch (Exception exception2)
            {
                throw exception2;
            }
        }

        /// <summary>
        /// Refuses a refund request once the WaimaiTuikuan dialog returns anything but Cancel,
        /// sending ParamInfo.CHEDAN_NM to Meituan or Eleme as the reason. On success memos field 13
        /// loses its 93 prefix or, when it was only 93, the field is removed, so the card returns
        /// to its ordinary buttons. The state is not changed and field 5 keeps the refund message.
        /// </summary>
        private void thisbtnJujue_Click(object sender, EventArgs e)
        {
            if (new WaimaiTuikuan().ShowDialog() == DialogResult.Cancel)
            {
            }
            else
            {
                DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(((Button)sender).Tag.ToString()) + "'");
                string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
                string inputID = dataTable.Rows[0]["inputID"].ToString();
                string str2 = "";
                if (strArray[8] == "美团")
                {
                    string timeStamp = this.GetTimeStamp();
                    string s = "" + ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8orderId" + ((Button)sender).Tag.ToString() + "reason" + ParamInfo.CHEDAN_NM + "timestamp" + timeStamp;
                    string str6 = this.sha1s(s).ToLower();
                    NameValueCollection param = new NameValueCollection();
                    param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    param.Add("charset", "UTF-8");
                    param.Add("timestamp", timeStamp);
                    param.Add("sign", str6);
                    param.Add("orderId", ((Button)sender).Tag.ToString());
                    param.Add("reason", ParamInfo.CHEDAN_NM);
                    try
                    {
                        str2 = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/rejectRefund");
                        if (str2 == "{\"data\":\"ok\"}")
                        {
                            str2 = "OK";
                        }
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }
                }
                else if (strArray[8] == "饿了么")
                {
                    string str7 = this.GetTimeStamp();
                    string str8 = HttpUtilsHelper.sha1s("eleme.order.disagreeRefundLite" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"orderId=\"" + ((Button)sender).Tag.ToString() + "\"reason=\"" + ParamInfo.CHEDAN_NM + "\"timestamp=" + str7 + ParamInfo.ELEME_SECRET).ToUpper();
                    string str9 = "{";
                    str9 = str9 + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
                    str9 = str9 + "\"nop\":\"1.0.0\",";
                    str9 = str9 + "\"metas\":{";
                    str9 = str9 + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
                    str9 = str9 + "\"timestamp\":" + str7 + "";
                    str9 = str9 + " },";
                    str9 = str9 + "\"params\":{";
                    str9 = str9 + "\"orderId\":\"" + ((Button)sender).Tag.ToString() + "\",";
                    str9 = str9 + "\"reason\":\"" + ParamInfo.CHEDAN_NM + "\"";
                    str9 = str9 + " },";
                    str9 = str9 + "\"action\":\"eleme.order.disagreeRefundLite\",";
                    str9 = str9 + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
                    str9 = str9 + "\"signature\":\"" + str8 + "\"";
                    str9 = str9 + " }";
                    str2 = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", str9);
                    JObject obj2 = JObject.Parse(str2);
                    if (obj2["error"].ToString() == "")
                    {
                        str2 = "OK";
                    }
                }
                else if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                {
                    str2 = "OK";
                }
                try
                {
                    if (str2 == "OK")
                    {
                        string cmdText;
                        if (strArray[13].Length > 2)
                        {
                            // Substring(2) drops the 93 prefix, turning 9310 back into 10.
                            cmdText = string.Concat(new object[] { strArray[0], "≌", strArray[1], "≌", strArray[2], "≌", strArray[3], "≌", strArray[4], "≌", strArray[5], "≌", strArray[6], "≌", strArray[7], "≌", strArray[8], "≌", strArray[9], "≌", strArray[10], "≌", strArray[11], "≌", strArray[12], "≌", strArray[13].Substring(2) });
                            this.ExecuteWithParameters("UPDATE TBWaimaiList SET memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@memos", cmdText), new GPParameter("@guid", ((Button)sender).Tag.ToString()) });
                        }
                        else
                        {
                            cmdText = string.Concat(new object[] { strArray[0], "≌", strArray[1], "≌", strArray[2], "≌", strArray[3], "≌", strArray[4], "≌", strArray[5], "≌", strArray[6], "≌", strArray[7], "≌", strArray[8], "≌", strArray[9], "≌", strArray[10], "≌", strArray[11], "≌", strArray[12] });
                            this.ExecuteWithParameters("UPDATE TBWaimaiList SET memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@memos", cmdText), new GPParameter("@guid", ((Button)sender).Tag.ToString()) });
                        }
                        this.loadInfo();
                        this.lbMsg.Text = "拒绝退款请求发送成功！";
                        this.lbMsg.Visible = true;
                    }
                }
                catch (Exception exception2)
                {
                    throw exception2;
                }
            }
        }

        /// <summary>
        /// Prints the receipt of the clicked card's order with flag 0; the history tab's print
        /// button and the Meituan and Eleme confirm path pass 1 instead.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.printCheckOutTagPT(((Button)sender).Tag.ToString(), 0);
        }

        private void btnEndPrint_Click(object sender, EventArgs e)
        {
            this.printCheckOutTagPT(((Button)sender).Tag.ToString(), 1);
        }

        /// <summary>
        /// Merchant cancellation. For Meituan and Eleme a WaimaiMemo dialog runs first and Cancel
        /// aborts; ParamInfo.CHEDAN_NM and CHEDAN_CD then go to the platform as reason text and
        /// code. 美食网 and 小程序 orders skip the remote step. On success OrderCancel receives the 商家退单：
        /// prefix and so sets state 91.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ParamInfo.player.Stop();
                DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(((Button)sender).Tag.ToString()) + "'");
                string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
                string str2 = "";
                if (strArray[8] == "美团")
                {
                    // Dialog mode 1 is used for Meituan and 2 for Eleme; a Cancel result returns
                    // before anything is sent or stored.
                    if (new WaimaiMemo(1).ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    string timeStamp = this.GetTimeStamp();
                    string s = "" + ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8orderId" + ((Button)sender).Tag.ToString() + "reason" + ParamInfo.CHEDAN_NM + "reasonCode" + ParamInfo.CHEDAN_CD + "timestamp" + timeStamp;
                    string str6 = this.sha1s(s).ToLower();
                    NameValueCollection param = new NameValueCollection();
                    param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    param.Add("charset", "UTF-8");
                    param.Add("timestamp", timeStamp);
                    param.Add("sign", str6);
                    param.Add("orderId", ((Button)sender).Tag.ToString());
                    param.Add("reason", ParamInfo.CHEDAN_NM);
                    param.Add("reasonCode", ParamInfo.CHEDAN_CD);
                    try
                    {
                        str2 = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/cancel");
                        if (str2 == "{\"data\":\"ok\"}")
                        {
                            str2 = "OK";
                        }
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }
                }
                else if (strArray[8] == "饿了么")
                {
                    if (new WaimaiMemo(2).ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    string str7 = this.GetTimeStamp();
                    // type follows timestamp in the signed text because the pairs are in name
                    // order.
                    string str8 = HttpUtilsHelper.sha1s("eleme.order.cancelOrderLite" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"orderId=\"" + ((Button)sender).Tag.ToString() + "\"timestamp=" + str7 + "type=\"" + ParamInfo.CHEDAN_CD + "\"" + ParamInfo.ELEME_SECRET).ToUpper();
                    string str9 = "{";
                    str9 = str9 + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
                    str9 = str9 + "\"nop\":\"1.0.0\",";
                    str9 = str9 + "\"metas\":{";
                    str9 = str9 + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
                    str9 = str9 + "\"timestamp\":" + str7 + "";
                    str9 = str9 + " },";
                    str9 = str9 + "\"params\":{";
                    str9 = str9 + "\"orderId\":\"" + ((Button)sender).Tag.ToString() + "\",";
                    str9 = str9 + "\"type\":\"" + ParamInfo.CHEDAN_CD + "\"";
                    str9 = str9 + " },";
                    str9 = str9 + "\"action\":\"eleme.order.cancelOrderLite\",";
                    str9 = str9 + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
                    str9 = str9 + "\"signature\":\"" + str8 + "\"";
                    str9 = str9 + " }";
                    str2 = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", str9);
                    JObject obj2 = JObject.Parse(str2);
                    if (obj2["error"].ToString() == "")
                    {
                        str2 = "OK";
                    }
                }
                else if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                {
                    str2 = "OK";
                }
                if (str2 == "OK")
                {
                    this.OrderCancel(((Button)sender).Tag.ToString(), "商家退单：" + ParamInfo.CHEDAN_NM);
                    this.lbMsg.Text = "订单撤销申请成功！";
                    this.lbMsg.Visible = true;
                }
            }
            catch (Exception exception2)
            {
                throw exception2;
            }
        }

        /// <summary>
        /// Confirms from the card; unlike the other handlers, an exception here is shown in a
        /// message box instead of propagating.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.OrderConfirm(((Button)sender).Tag.ToString());
                this.lbMsg.Text = "确认订单请求发送成功！";
                this.lbMsg.Visible = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Confirms an order still in state 3; any other state only refreshes the list, so a second
        /// click or a manual confirm after an automatic one does nothing. The order lines are read
        /// before any state change, because for Meituan and Eleme EndConsumList moves them out of
        /// TBConsumList in the same pass and the kitchen print at the end still needs them.
        /// </summary>
        public void OrderConfirm(string id)
        {
            ParamInfo.player.Stop();
            DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID,states from TBWaimaiList where guid='" + SqlLiteral(id) + "'");
            if (dataTable.Rows[0]["states"].ToString().Trim() != "3")
            {
                this.loadInfo();
            }
            else
            {
                string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
                // A blank remark or the text 备注说明 is cleared in the local array; the stored memos
                // receives the cleared value only in the Meituan and Eleme branch, which rewrites
                // memos.
                if ((strArray[5].Trim() == "") || (strArray[5].Trim() == "备注说明"))
                {
                    strArray[5] = "";
                }
                string inputID = dataTable.Rows[0]["inputID"].ToString();
                // Loads the lines with a computed Price, the unit name and the menu's IsStock
                // flag; PrintCookMenu reads ClassID, PlaceID, OrderNo, MenuType, Memos and IsStock
                // from this shape.
                DataTable dataTable2 = SqlHelper.ExecuteTables("select inputID,OrderNo,MenuID, MenuName,SPrice,Counts,SPrice * Counts Price,(select UnitName0 from TBUnit where UnitID=TBConsumList.UnitID) UnitName,ClassID,PlaceID,Memos,MenuType,(select IsStock from ViewMenuList where MenuID=TBConsumList.MenuID) IsStock from TBConsumList where inputID='" + inputID + "'");
                string msg = "OK";
                try
                {
                    if (msg == "OK")
                    {
                        string cmdText;
                        // 美食网 and 小程序: state 4 and a receipt with flag 0; their lines stay open in
                        // TBConsumList until the order is finished.
                        if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                        {
                            this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='4' where guid=@guid", new GPParameter[] { new GPParameter("@guid", id) });
                            this.loadInfo();
                            this.printCheckOutTagPT(id, 0);
                        }
                        else if ((strArray[8] == "美团") || (strArray[8] == "饿了么"))
                        {
                            string[] objArray2 = new string[] { strArray[0], "≌", strArray[1], "≌", strArray[2], "≌", strArray[3], "≌", strArray[4], "≌", strArray[5], "≌", strArray[6], "≌", strArray[7], "≌", strArray[8], "≌", strArray[9], "≌", strArray[10], "≌", strArray[11], "≌", strArray[12], "≌0" };
                            cmdText = string.Concat(objArray2);
                            this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='4',memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@memos", cmdText), new GPParameter("@guid", id) });
                            this.EndConsumList(id);
                            this.loadInfo();
                            this.printCheckOutTagPT(id, 1);
                        }
                        // Kitchen print with flg 1, which also deducts stock; memos field 3 is
                        // passed as sdsj and field 9 as ord, both used in the ticket headings.
                        this.PrintCookMenu(dataTable2, "点菜单", inputID, "1", strArray[3], strArray[9]);
                    }
                    else
                    {
                        this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='4' where guid=@guid", new GPParameter[] { new GPParameter("@guid", id) });
                        this.loadInfo();
                        this.printCheckOutTagPT(id, 0);
                        this.PrintCookMenu(dataTable2, "点菜单", inputID, "1", strArray[3], strArray[9]);
                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                // Platform notification comes last: Meituan and Eleme are confirmed on a new
                // thread, whose retries run without blocking the form, and 美食网 and 小程序 are told
                // state 4 through LoadingYun.
                if (strArray[8] == "美团")
                {
                    Thread thread3 = new Thread(new ParameterizedThreadStart(this.meituan_thread));
                    thread3.Start(id);
                }
                else if (strArray[8] == "饿了么")
                {
                    Thread thread4 = new Thread(new ParameterizedThreadStart(this.eleme_thread));
                    thread4.Start(id);
                }
                else if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                {
                    NameValueCollection param = new NameValueCollection();
                    param.Add("id", id);
                    param.Add("st", "4");
                    LoadingYun(param, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateState/0");
                    msg = "OK";
                }
            }
        }

        /// <summary>
        /// Sends the Eleme confirm for order id p, retrying straight away after each exception for
        /// at most ten attempts in all; any reply that parses as JSON ends the loop, whatever its
        /// error member holds.
        /// </summary>
        private void eleme_thread(object p)
        {
            int num = 0;
            while (true)
            {
                try
                {
                    string str = p.ToString();
                    string timeStamp = this.GetTimeStamp();
                    string str3 = HttpUtilsHelper.sha1s("eleme.order.confirmOrderLite" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"orderId=\"" + str + "\"timestamp=" + timeStamp + ParamInfo.ELEME_SECRET).ToUpper();
                    string str4 = "{";
                    str4 = str4 + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
                    str4 = str4 + "\"nop\":\"1.0.0\",";
                    str4 = str4 + "\"metas\":{";
                    str4 = str4 + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
                    str4 = str4 + "\"timestamp\":" + timeStamp + "";
                    str4 = str4 + " },";
                    str4 = str4 + "\"params\":{";
                    str4 = str4 + "\"orderId\":\"" + str + "\"";
                    str4 = str4 + " },";
                    str4 = str4 + "\"action\":\"eleme.order.confirmOrderLite\",";
                    str4 = str4 + "\"id\":\"" + Guid.NewGuid().ToString() + "\",";
                    str4 = str4 + "\"signature\":\"" + str3 + "\"";
                    str4 = str4 + " }";
                    string str5 = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", str4);
                    JObject obj2 = JObject.Parse(str5);
                    if (obj2["error"].ToString() == "")
                    {
                        str5 = "OK";
                    }
                }
                catch (Exception)
                {
                    // num counts failures: the tenth failure falls through to the break, so at
                    // most ten requests are sent.
                    num++;
                    if (num < 10)
                    {
                        continue;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Confirms a Meituan order and, after an ok reply, asks for platform delivery through
        /// dispatchShip, reusing the same timestamp and signature because both calls send identical
        /// parameters. One failure counter serves both stages, ten in all, and a failure is retried
        /// only when its message contains the address of the call that failed; any other outcome
        /// ends the thread quietly.
        /// </summary>
        private void meituan_thread(object p)
        {
            int num = 0;
            while (true)
            {
                try
                {
                    string orderId = p.ToString();
                    string timeStamp = this.GetTimeStamp();
                    string s = "" + ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8orderId" + orderId + "timestamp" + timeStamp;
                    string sign = this.sha1s(s).ToLower();
                    NameValueCollection param = new NameValueCollection();
                    param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    param.Add("charset", "UTF-8");
                    param.Add("timestamp", timeStamp);
                    param.Add("sign", sign);
                    param.Add("orderId", orderId);
                    string str7 = this.LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/confirm");
                    if (str7 == "{\"data\":\"ok\"}")
                    {
                        // The inner loop exits by break after any reply; the outer loop then
                        // reaches its own break, so the thread ends.
                        while (true)
                        {
                            str7 = "OK";
                            param = new NameValueCollection();
                            param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                            param.Add("charset", "UTF-8");
                            param.Add("timestamp", timeStamp);
                            param.Add("sign", sign);
                            param.Add("orderId", orderId);
                            try
                            {
                                str7 = this.LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/dispatchShip");
                                if (str7 == "{\"data\":\"ok\"}")
                                {
                                    str7 = "OK";
                                }
                                else
                                {
                                    str7 = "OK-";
                                }
                                break;
                            }
                            catch (Exception exception)
                            {
                                Exception exception2 = exception;
                                num++;
                                // Retries only failures whose message names the dispatchShip
                                // address, counting them in the same num as the confirm stage.
                                if ((num < 10) && (exception2.Message.IndexOf("http://api.open.cater.meituan.com/waimai/order/dispatchShip") > -1))
                                {
                                    continue;
                                }
                                break;
                            }
                        }
                    }
                }
                catch (Exception exception3)
                {
                    Exception exception4 = exception3;
                    num++;
                    if ((num < 10) && (exception4.Message.IndexOf("http://api.open.cater.meituan.com/waimai/order/confirm") > -1))
                    {
                        continue;
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Requests Meituan platform delivery; on an ok reply, or at once for 美食网 and 小程序, the
        /// order moves to state 6 with delivery code 0 as field 13.
        /// </summary>
        private void btnMT_Click(object sender, EventArgs e)
        {
            DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(((Button)sender).Tag.ToString()) + "'");
            string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
            string str2 = "";
            if (strArray[8] == "美团")
            {
                string timeStamp = this.GetTimeStamp();
                string s = "" + ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8orderId" + ((Button)sender).Tag.ToString() + "timestamp" + timeStamp;
                string str6 = this.sha1s(s).ToLower();
                NameValueCollection param = new NameValueCollection();
                param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                param.Add("charset", "UTF-8");
                param.Add("timestamp", timeStamp);
                param.Add("sign", str6);
                param.Add("orderId", ((Button)sender).Tag.ToString());
                try
                {
                    str2 = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/dispatchShip");
                    if (str2 == "{\"data\":\"ok\"}")
                    {
                        str2 = "OK";
                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
            else if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
            {
                str2 = "OK";
            }
            if (str2 == "OK")
            {
                string[] strArray3 = new string[] { strArray[0], "≌", strArray[1], "≌", strArray[2], "≌", strArray[3], "≌", strArray[4], "≌", strArray[5], "≌", strArray[6], "≌", strArray[7], "≌", strArray[8], "≌", strArray[9], "≌", strArray[10], "≌", strArray[11], "≌", strArray[12], "≌0" };
                string cmdText = string.Concat(strArray3);
                this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='6',memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@memos", cmdText), new GPParameter("@guid", ((Button)sender).Tag.ToString()) });
                this.loadInfo();
                this.lbMsg.Text = "美团配送申请成功！";
                this.lbMsg.Visible = true;
            }
        }

        /// <summary>
        /// Assigns the courier held in ParamInfo.SONGCAN_NM and SONGCAN_TEL once the WaimaiPaotui
        /// dialog returns anything but Cancel. Meituan gets the name and phone through its
        /// delivering call, while 美食网 and 小程序 are notified with st 6. On success the order moves to
        /// state 6 with code 0 and the courier stored in paotuiNM and paotuiTel; Eleme and other
        /// sources change nothing.
        /// </summary>
        private void btnMSW_Click(object sender, EventArgs e)
        {
            if (new WaimaiPaotui().ShowDialog() == DialogResult.Cancel)
            {
            }
            else
            {
                DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(((Button)sender).Tag.ToString()) + "'");
                string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
                string str2 = "";
                if (strArray[8] == "美团")
                {
                    // A phone whose length is not 11 is replaced with a fixed 11-digit number
                    // before signing, and that number is also what is stored in paotuiTel below.
                    if (ParamInfo.SONGCAN_TEL.Length != 11)
                    {
                        ParamInfo.SONGCAN_TEL = "13900000000";
                    }
                    string timeStamp = this.GetTimeStamp();
                    // courierName and courierPhone sit between charset and orderId because the
                    // signed pairs are in name order.
                    string s = "" + ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8courierName" + ParamInfo.SONGCAN_NM + "courierPhone" + ParamInfo.SONGCAN_TEL + "orderId" + ((Button)sender).Tag.ToString() + "timestamp" + timeStamp;
                    string str6 = this.sha1s(s).ToLower();
                    NameValueCollection param = new NameValueCollection();
                    param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    param.Add("charset", "UTF-8");
                    param.Add("timestamp", timeStamp);
                    param.Add("sign", str6);
                    param.Add("orderId", ((Button)sender).Tag.ToString());
                    param.Add("courierPhone", ParamInfo.SONGCAN_TEL);
                    param.Add("courierName", ParamInfo.SONGCAN_NM);
                    try
                    {
                        str2 = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/delivering");
                        if (str2 == "{\"data\":\"ok\"}")
                        {
                            str2 = "OK";
                        }
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }
                }
                else if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                {
                    NameValueCollection values2 = new NameValueCollection();
                    values2.Add("id", ((Button)sender).Tag.ToString());
                    values2.Add("st", "6");
                    this.LoadingYun(values2, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateState/0");
                    str2 = "OK";
                }
                if (str2 == "OK")
                {
                    string[] objArray2 = new string[] { strArray[0], "≌", strArray[1], "≌", strArray[2], "≌", strArray[3], "≌", strArray[4], "≌", strArray[5], "≌", strArray[6], "≌", strArray[7], "≌", strArray[8], "≌", strArray[9], "≌", strArray[10], "≌", strArray[11], "≌", strArray[12], "≌0" };
                    string cmdText = string.Concat(objArray2);
                    this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='6',paotuiNM=@paotuiNM,paotuiTel=@paotuiTel,memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@paotuiNM", ParamInfo.SONGCAN_NM), new GPParameter("@paotuiTel", ParamInfo.SONGCAN_TEL), new GPParameter("@memos", cmdText), new GPParameter("@guid", ((Button)sender).Tag.ToString()) });
                    this.loadInfo();
                    this.lbMsg.Text = "订单状态变更为配送中成功！";
                    this.lbMsg.Visible = true;
                }
            }
        }

        /// <summary>
        /// Marks delivery done: Meituan through its delivered call, 美食网 and 小程序 by st 7. On success
        /// the order goes to state 7 and is settled by EndConsumList, so it leaves tab 0 and
        /// appears on tab 2 for its order date.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(((Button)sender).Tag.ToString()) + "'");
            string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
            string str2 = "";
            if (strArray[8] == "美团")
            {
                string timeStamp = this.GetTimeStamp();
                string s = "" + ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8orderId" + ((Button)sender).Tag.ToString() + "timestamp" + timeStamp;
                string str6 = this.sha1s(s).ToLower();
                NameValueCollection param = new NameValueCollection();
                param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                param.Add("charset", "UTF-8");
                param.Add("timestamp", timeStamp);
                param.Add("sign", str6);
                param.Add("orderId", ((Button)sender).Tag.ToString());
                try
                {
                    str2 = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/order/delivered");
                    if (str2 == "{\"data\":\"ok\"}")
                    {
                        str2 = "OK";
                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
            else if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
            {
                NameValueCollection values2 = new NameValueCollection();
                values2.Add("id", ((Button)sender).Tag.ToString());
                values2.Add("st", "7");
                this.LoadingYun(values2, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateState/0");
                str2 = "OK";
            }
            if (str2 == "OK")
            {
                this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='7' where guid=@guid", new GPParameter[] { new GPParameter("@guid", ((Button)sender).Tag.ToString()) });
                this.EndConsumList(((Button)sender).Tag.ToString());
                this.loadInfo();
                this.lbMsg.Text = "订单状态变更为订单已送达成功！";
                this.lbMsg.Visible = true;
            }
        }

        /// <summary>
        /// Applies a delivery status pushed for an order. The first ≌ part of states becomes memos
        /// field 13, dropping anything after it. Codes 0, 10 and 20 put the order in state 6 with
        /// the configured courier; 40 sets state 8 and settles it; 100 records the code and cancels
        /// through OrderCancel with the 骑手取消配送单 message, giving state 92. Any other code writes
        /// nothing.
        /// </summary>
        public void OrderChangeStates(string order, string states)
        {
            DataTable dataTable = SqlHelper.ExecuteTables("select Tel,memos,Adds,inputID from TBWaimaiList where guid='" + SqlLiteral(order) + "'");
            string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
            string[] strArray2 = states.Split(new char[] { '≌' });
            string str2 = "";
            str2 = strArray[0] + "≌" + strArray[1] + "≌" + strArray[2] + "≌" + strArray[3] + "≌" + strArray[4] + "≌" + strArray[5] + "≌" + strArray[6] + "≌" + strArray[7] + "≌" + strArray[8] + "≌" + strArray[9] + "≌" + strArray[10] + "≌" + strArray[11] + "≌" + strArray[12] + "≌" + strArray2[0];
            if ((strArray2[0] == "0") || ((strArray2[0] == "10") || (strArray2[0] == "20")))
            {
                this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='6',paotuiNM=@paotuiNM,paotuiTel=@paotuiTel,memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@paotuiNM", ParamInfo.SONGCAN_NM), new GPParameter("@paotuiTel", ParamInfo.SONGCAN_TEL), new GPParameter("@memos", str2), new GPParameter("@guid", order) });
                this.loadInfo();
                this.tabControl1.SelectedIndex = 0;
            }
            else if (strArray2[0] == "40")
            {
                // Code 40 settles the order directly in state 8 without passing through state 7.
                this.ExecuteWithParameters("UPDATE TBWaimaiList SET states='8',paotuiNM=@paotuiNM,paotuiTel=@paotuiTel,memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@paotuiNM", ParamInfo.SONGCAN_NM), new GPParameter("@paotuiTel", ParamInfo.SONGCAN_TEL), new GPParameter("@memos", str2), new GPParameter("@guid", order) });
                this.EndConsumList(order);
                this.loadInfo();
            }
            else if (strArray2[0] == "100")
            {
                this.ExecuteWithParameters("UPDATE TBWaimaiList SET paotuiNM=@paotuiNM,paotuiTel=@paotuiTel,memos=@memos where guid=@guid", new GPParameter[] { new GPParameter("@paotuiNM", ParamInfo.SONGCAN_NM), new GPParameter("@paotuiTel", ParamInfo.SONGCAN_TEL), new GPParameter("@memos", str2), new GPParameter("@guid", order) });
                this.OrderCancel(order, "骑手取消配送单");
                this.tabControl1.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Closes an order without payment. Nothing happens when the guid is unknown, when the
        /// order is already in state 8, 90, 91, 92 or 93, or when no TBCheckIn row exists for its
        /// InputID. Otherwise one transaction sets the cancel state from the message, copies every
        /// open line to TBEndConsumList with SettleType 3, returns stock for orders past state 3,
        /// deletes the lines and zeroes the check-in amounts; afterwards the new state is posted
        /// out, tab 1 is shown and a cancel slip may print.
        /// </summary>
        public void OrderCancel(string order, string msg)
        {
            ParamInfo.player.Stop();
            string inputID = "";
            string str6 = "";
            DataTable dataTable = SqlHelper.ExecuteTables("select * from TBWaimaiList where guid='" + SqlLiteral(order) + "'");
            if (dataTable.Rows.Count != 0)
            {
                inputID = dataTable.Rows[0]["InputID"].ToString();
                str6 = dataTable.Rows[0]["states"].ToString();
                if ((((str6 != "8") && (str6 != "90")) && ((str6 != "91") && (str6 != "92"))) && (str6 != "93"))
                {
                    string[] strArray = dataTable.Rows[0]["memos"].ToString().Split(new char[] { '≌' });
                    // The rewritten memos keeps fields 0 to 12, puts msg in field 5 and drops
                    // field 13, so any delivery code or refund marker is gone.
                    string[] strArray2 = new string[] { strArray[0], "≌", strArray[1], "≌", strArray[2], "≌", strArray[3], "≌", strArray[4], "≌", msg, "≌", strArray[6], "≌", strArray[7], "≌", strArray[8], "≌", strArray[9], "≌", strArray[10], "≌", strArray[11], "≌", strArray[12] };
                    string str7 = string.Concat(strArray2);
                    string str9 = "SELECT * FROM TBCheckIn WHERE InputID='" + inputID + "'";
                    DataTable table = SqlHelper.ExecuteTables(str9);
                    if (table.Rows.Count != 0)
                    {
                        // Lines are read before the transaction opens and then copied and deleted
                        // inside it.
                        str9 = "SELECT InputID,MenuName,OrderNo,MenuID, MenuName,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsStock  FROM TBConsumList WHERE InputID='" + inputID + "'";
                        string cmdText = "DELETE FROM TBConsumList WHERE InputID='" + inputID + "'";
                        DataTable table2 = SqlHelper.ExecuteTables(str9);
                        // gf.GetServerTime supplies the time used for EndTime, the business date
                        // and the shift.
                        DateTime serverTime = this.gf.GetServerTime();
                        using (GPConnection connection = new GPConnection())
                        {
                            using (GPTransaction transaction = new GPTransaction(connection))
                            {
                                try
                                {
                                    GPParameter[] memoParameters = new GPParameter[] { new GPParameter("@memos", str7), new GPParameter("@guid", order) };
                                    // State from the message: 商家退单： gives 91, 骑手取消配送单 gives 92,
                                    // 顾客申请退款： gives 93, anything else 90. The same test is
                                    // repeated after the commit to choose the st value posted out,
                                    // so the two lists have to stay in step.
                                    if (msg.IndexOf("商家退单：") > -1)
                                    {
                                        SqlHelper.ExecuteNonQuery(transaction, "UPDATE TBWaimaiList SET states='91',memos=@memos where guid=@guid", memoParameters);
                                    }
                                    else if (msg.IndexOf("骑手取消配送单") > -1)
                                    {
                                        SqlHelper.ExecuteNonQuery(transaction, "UPDATE TBWaimaiList SET states='92',memos=@memos where guid=@guid", memoParameters);
                                    }
                                    else if (msg.IndexOf("顾客申请退款：") > -1)
                                    {
                                        SqlHelper.ExecuteNonQuery(transaction, "UPDATE TBWaimaiList SET states='93',memos=@memos where guid=@guid", memoParameters);
                                    }
                                    else
                                    {
                                        SqlHelper.ExecuteNonQuery(transaction, "UPDATE TBWaimaiList SET states='90',memos=@memos where guid=@guid", memoParameters);
                                    }
                                    GPParameter[] parameterArray;
                                    for (int i = 0; i < table2.Rows.Count; i++)
                                    {
                                        parameterArray = new GPParameter[] { new GPParameter("@InputID", table2.Rows[i]["InputID"].ToString()), new GPParameter("@OrderNo", table2.Rows[i]["OrderNo"].ToString()), new GPParameter("@MenuID", table2.Rows[i]["MenuID"].ToString()), new GPParameter("@SPrice", table2.Rows[i]["SPrice"].ToString()), new GPParameter("@ZPrice", table2.Rows[i]["SPrice"].ToString()), new GPParameter("@CPrice", table2.Rows[i]["CPrice"].ToString()), new GPParameter("@MPrice", table2.Rows[i]["MPrice"].ToString()), new GPParameter("@Rate", table2.Rows[i]["Rate"].ToString()), new GPParameter("@BuyTime", Convert.ToDateTime(table2.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")), new GPParameter("@BuyFlag", table2.Rows[i]["BuyFlag"].ToString()), new GPParameter("@TargetID", table2.Rows[i]["TargetID"].ToString()), new GPParameter("@BuyType", table2.Rows[i]["BuyType"].ToString()), new GPParameter("@Counts", table2.Rows[i]["Counts"].ToString()), new GPParameter("@CountFlag", table2.Rows[i]["CountFlag"].ToString()), new GPParameter("@InUser", table2.Rows[i]["InUser"].ToString()), new GPParameter("@TerminalID", table2.Rows[i]["TerminalID"].ToString()), new GPParameter("@Memos", table2.Rows[i]["Memos"].ToString()), new GPParameter("@PlaceID", table2.Rows[i]["PlaceID"].ToString()), new GPParameter("@MenuType", table2.Rows[i]["MenuType"].ToString()), new GPParameter("@UnitID", table2.Rows[i]["UnitID"].ToString()), new GPParameter("@ClassID", table2.Rows[i]["ClassID"].ToString()), new GPParameter("@SettleType", "3"), new GPParameter("@MenuName", table2.Rows[i]["MenuName"].ToString()) };
                                        SqlHelper.ExecuteNonQuery(transaction, this.GetInsertTBEndConsumList(), parameterArray);
                                        // Stock is returned only for orders that had left state 3,
                                        // matching OrderConfirm, which deducts stock through
                                        // PrintCookMenu only while moving an order out of state 3;
                                        // the direction argument is -1 here and 1 in
                                        // PrintCookMenu.
                                        if (str6 != "3")
                                        {
                                            // Combos (MenuType 1) return each component as Nums ×
                                            // Counts × CountFlag, so a component used twice per
                                            // combo, on a line of 3 with CountFlag 1, returns 6.
                                            if (table2.Rows[i]["MenuType"].ToString() == "1")
                                            {
                                                str9 = "SELECT SubMenuID,Nums,(SELECT IsStock FROM ViewMenuList WHERE MenuID=SubMenuID) IsStock FROM TBMenuCompose WHERE MenuID='" + table2.Rows[i]["MenuID"].ToString() + "'";
                                                DataTable table3 = SqlHelper.ExecuteTables(str9);
                                                for (int j = 0; j < table3.Rows.Count; j++)
                                                {
                                                    if (table3.Rows[j]["IsStock"].ToString() == "1")
                                                    {
                                                        this.SetStockInfo(transaction, table3.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(table3.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(table2.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(table2.Rows[i]["CountFlag"].ToString()), -1, 1);
                                                    }
                                                    else
                                                    {
                                                        this.SetStockInfo(transaction, table3.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(table3.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(table2.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(table2.Rows[i]["CountFlag"].ToString()), -1, 0);
                                                    }
                                                }
                                            }
                                            else if (table2.Rows[i]["IsStock"].ToString() == "1")
                                            {
                                                this.SetStockInfo(transaction, table2.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(table2.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(table2.Rows[i]["CountFlag"].ToString()), -1, 1);
                                            }
                                            else
                                            {
                                                this.SetStockInfo(transaction, table2.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(table2.Rows[i]["Counts"].ToString()) * Convert.ToDecimal(table2.Rows[i]["CountFlag"].ToString()), -1, 0);
                                            }
                                        }
                                    }
                                    SqlHelper.ExecuteNonQuery(transaction, cmdText);
                                    // Check-in update: amounts are zeroed except ConsumPrice,
                                    // which keeps the stored value, SettleType is 3 and Memos is
                                    // msg. Slots 27 to 32 are left null here and receive end work
                                    // date, user, place, counter, shift and Invoice below.
                                    parameterArray = new GPParameter[] { new GPParameter("InputID", inputID), new GPParameter("@ConsumPrice", table.Rows[0]["ConsumPrice"].ToString()), new GPParameter("@BaseConsume", "0"), new GPParameter("@Service", "0"), new GPParameter("@SumShould", "0"), new GPParameter("@CardDisCount", "0"), new GPParameter("@DisCountType", "0"), new GPParameter("@DisCountCard", ""), new GPParameter("@PointCard", ""), new GPParameter("@PointNum", "0"), new GPParameter("@SuiyiDisCount", "0"), new GPParameter("@DJDisCount", "0"), new GPParameter("@ReceivedCard", "0"), new GPParameter("@MenberID", ""), new GPParameter("@CardID", ""), new GPParameter("@ReceivedTicket", "0"), new GPParameter("@ReceivedIC", "0"), new GPParameter("@ICCardNO", ""), new GPParameter("@ReceivedCredit", "0"), new GPParameter("@CompanyID", ""), new GPParameter("@IsSettle", "1"), new GPParameter("@SettleType", "3"), new GPParameter("@ReceivedCash", "0"), new GPParameter("@SumCost", "0"), new GPParameter("@MPrice", "0"), new GPParameter("@Memos", msg), new GPParameter("@EndTime", serverTime.ToString("yyyy-MM-dd HH:mm:ss")), null, null, null, null, null, null };
                                    // Same business-date rule as in AddConsums, applied to the
                                    // server time of the cancellation.
                                    str9 = "SELECT MIN(StartTime) FROM TBOrderList";
                                    string str11 = SqlHelper.ExecuteScalar(str9).ToString();
                                    if (str11.Trim() == "")
                                    {
                                        parameterArray[0x1b] = new GPParameter("@EndWorkTime", serverTime.ToString("yyyyMMdd"));
                                    }
                                    else if (Convert.ToInt32(serverTime.ToString("HHmm")) < Convert.ToInt32(str11))
                                    {
                                        parameterArray[0x1b] = new GPParameter("@EndWorkTime", serverTime.AddDays(-1.0).ToString("yyyyMMdd"));
                                    }
                                    else
                                    {
                                        parameterArray[0x1b] = new GPParameter("@EndWorkTime", serverTime.ToString("yyyyMMdd"));
                                    }
                                    parameterArray[0x1c] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                                    parameterArray[0x1d] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                                    parameterArray[30] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                                    str9 = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                                    DataTable table4 = SqlHelper.ExecuteTables(str9);
                                    if (table4.Rows.Count == 0)
                                    {
                                        parameterArray[0x1f] = new GPParameter("@EndOrderID", "1");
                                    }
                                    else if (table4.Rows.Count == 1)
                                    {
                                        parameterArray[0x1f] = new GPParameter("@EndOrderID", table4.Rows[0]["OrderID"].ToString());
                                    }
                                    else
                                    {
                                        // Shift lookup on the server time. Here a non-last row
                                        // matches only from its start up to the next row's start
                                        // on the same day, and the last row covers its start to
                                        // tomorrow's first start plus the hours before today's
                                        // first start. With starts 0600, 1100 and 1700: 12:30
                                        // gives 1100, 18:00 gives 1700 and 05:00 gives 1700.
                                        for (int k = 0; k < table4.Rows.Count; k++)
                                        {
                                            if (k == (table4.Rows.Count - 1))
                                            {
                                                if ((Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[k]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[k]["StartTime"].ToString().Substring(2, 2) + ":00") <= serverTime) && (serverTime < Convert.ToDateTime(serverTime.AddDays(1.0).ToString("yyyy-MM-dd ") + table4.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")) || serverTime < Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                                {
                                                    parameterArray[0x1f] = new GPParameter("@EndOrderID", table4.Rows[k]["OrderID"].ToString());
                                                }
                                            }
                                            else if ((Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[k]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[k]["StartTime"].ToString().Substring(2, 2) + ":00") <= serverTime) && (serverTime < Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[k + 1]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[k + 1]["StartTime"].ToString().Substring(2, 2) + ":00")))
                                            {
                                                parameterArray[0x1f] = new GPParameter("@EndOrderID", table4.Rows[k]["OrderID"].ToString());
                                            }
                                        }
                                    }
                                    parameterArray[0x20] = new GPParameter("Invoice", "0");
                                    SqlHelper.ExecuteNonQuery(transaction, this.GetUpdateTBCheckInQuery(), parameterArray);
                                    transaction.Commit();
                                }
                                catch (Exception exception)
                                {
                                    transaction.Rollback();
                                    throw exception;
                                }
                            }
                        }
                        string str14 = "9";
                        if (msg.IndexOf("商家退单：") > -1)
                        {
                            str14 = "91";
                        }
                        else if (msg.IndexOf("骑手取消配送单") > -1)
                        {
                            str14 = "92";
                        }
                        else if (msg.IndexOf("顾客申请退款：") > -1)
                        {
                            str14 = "93";
                        }
                        else
                        {
                            str14 = "90";
                        }
                        // The new state and message are posted to the MSW_IP UpdateState address
                        // for every source, after the commit, so the local cancel is already
                        // stored whatever this call does.
                        NameValueCollection param = new NameValueCollection();
                        param.Add("id", order);
                        param.Add("st", str14);
                        param.Add("msg", msg);
                        this.LoadingYun(param, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateState/0");
                        this.loadCancelOrder();
                        this.tabControl1.SelectedIndex = 1;
                        // A cancel slip prints only for orders that had left state 3, only when
                        // PRINTPAGE0 is not 0 and the order had lines; PRINTPAGE0 is the number of
                        // copies, and each row shows name, price × count and the line total.
                        if (str6 != "3")
                        {
                            if ((ParamInfo.PRINTPAGE0 != "0") && (table2.Rows.Count > 0))
                            {
                                string[] content = new string[] { "账单号：" + inputID, "美团订单号：" + order, "消费总额：" + table.Rows[0]["ConsumPrice"].ToString(), "外卖退单：" + msg };
                                DataTable tablePrint = this.CreatePrintTable(1);
                                for (int m = 0; m < table2.Rows.Count; m++)
                                {
                                    DataRow row = tablePrint.NewRow();
                                    row["NM"] = table2.Rows[m]["MenuName"].ToString();
                                    row["NUM"] = table2.Rows[m]["SPrice"].ToString() + "×" + table2.Rows[m]["Counts"].ToString();
                                    row["PC"] = Convert.ToDecimal((Convert.ToDecimal(table2.Rows[m]["SPrice"].ToString()) * Convert.ToDecimal(table2.Rows[m]["Counts"].ToString()))).ToString("0.0");
                                    tablePrint.Rows.Add(row);
                                }
                                for (int n = 0; n < Convert.ToInt32(ParamInfo.PRINTPAGE0); n++)
                                {
                                    this.PrintCheckOutTag(tablePrint, content);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Settles an order's check-in: copies each open line to TBEndConsumList with SettleType 4,
        /// deletes the lines and rewrites the TBCheckIn row with end time, end business date and
        /// shift from the server clock. It does nothing when the guid or the check-in row is
        /// missing, and it changes no stock; callers set the TBWaimaiList state themselves.
        /// </summary>
        public void EndConsumList(string order)
        {
            string inputID = "";
            DataTable dataTable = SqlHelper.ExecuteTables("select * from TBWaimaiList where guid='" + SqlLiteral(order) + "'");
            if (dataTable.Rows.Count != 0)
            {
                inputID = dataTable.Rows[0]["InputID"].ToString();
                DataTable table2 = SqlHelper.ExecuteTables("select * from TBCheckIn where InputID='" + inputID + "'");
                if (table2.Rows.Count != 0)
                {
                    string str4 = "SELECT InputID,MenuName,OrderNo,MenuID, MenuName,SPrice,CPrice,MPrice,Rate,BuyTime,BuyFlag,TargetID,BuyType,Counts,CountFlag,States,InUser,TerminalID,Memos,PlaceID,MenuType,UnitID,ClassID,(SELECT IsStock FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsStock  FROM TBConsumList WHERE InputID='" + inputID + "'";
                    string cmdText = "DELETE FROM TBConsumList WHERE InputID='" + inputID + "'";
                    DataTable table3 = SqlHelper.ExecuteTables(str4);
                    DateTime serverTime = this.gf.GetServerTime();
                    using (GPConnection connection = new GPConnection())
                    {
                        using (GPTransaction transaction = new GPTransaction(connection))
                        {
                            try
                            {
                                for (int i = 0; i < table3.Rows.Count; i++)
                                {
                                    GPParameter[] parameterArray = new GPParameter[] { new GPParameter("@InputID", table3.Rows[i]["InputID"].ToString()), new GPParameter("@OrderNo", table3.Rows[i]["OrderNo"].ToString()), new GPParameter("@MenuID", table3.Rows[i]["MenuID"].ToString()), new GPParameter("@SPrice", table3.Rows[i]["SPrice"].ToString()), new GPParameter("@ZPrice", table3.Rows[i]["SPrice"].ToString()), new GPParameter("@CPrice", table3.Rows[i]["CPrice"].ToString()), new GPParameter("@MPrice", table3.Rows[i]["MPrice"].ToString()), new GPParameter("@Rate", table3.Rows[i]["Rate"].ToString()), new GPParameter("@BuyTime", Convert.ToDateTime(table3.Rows[i]["BuyTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")), new GPParameter("@BuyFlag", table3.Rows[i]["BuyFlag"].ToString()), new GPParameter("@TargetID", table3.Rows[i]["TargetID"].ToString()), new GPParameter("@BuyType", table3.Rows[i]["BuyType"].ToString()), new GPParameter("@Counts", table3.Rows[i]["Counts"].ToString()), new GPParameter("@CountFlag", table3.Rows[i]["CountFlag"].ToString()), new GPParameter("@InUser", table3.Rows[i]["InUser"].ToString()), new GPParameter("@TerminalID", table3.Rows[i]["TerminalID"].ToString()), new GPParameter("@Memos", table3.Rows[i]["Memos"].ToString()), new GPParameter("@PlaceID", table3.Rows[i]["PlaceID"].ToString()), new GPParameter("@MenuType", table3.Rows[i]["MenuType"].ToString()), new GPParameter("@UnitID", table3.Rows[i]["UnitID"].ToString()), new GPParameter("@ClassID", table3.Rows[i]["ClassID"].ToString()), new GPParameter("@SettleType", "4"), new GPParameter("@MenuName", table3.Rows[i]["MenuName"].ToString()) };
                                    SqlHelper.ExecuteNonQuery(transaction, this.GetInsertTBEndConsumList(), parameterArray);
                                }
                                SqlHelper.ExecuteNonQuery(transaction, cmdText);

                                // Unlike OrderCancel, this keeps the check-in's own Service,
                                // SumShould, CardDisCount, SettleType, ReceivedCash, SumCost,
                                // MPrice, Memos and Invoice, so the settled record carries the
                                // amounts AddConsums wrote.
                                GPParameter[] parameterArray2 = new GPParameter[] { new GPParameter("InputID", inputID), new GPParameter("@ConsumPrice", table2.Rows[0]["ConsumPrice"].ToString()), new GPParameter("@BaseConsume", "0"), new GPParameter("@Service", table2.Rows[0]["Service"].ToString()), new GPParameter("@SumShould", table2.Rows[0]["SumShould"].ToString()), new GPParameter("@CardDisCount", table2.Rows[0]["CardDisCount"].ToString()), new GPParameter("@DisCountType", "0"), new GPParameter("@DisCountCard", ""), new GPParameter("@PointCard", ""), new GPParameter("@PointNum", "0"), new GPParameter("@SuiyiDisCount", "0"), new GPParameter("@DJDisCount", "0"), new GPParameter("@ReceivedCard", "0"), new GPParameter("@MenberID", ""), new GPParameter("@CardID", ""), new GPParameter("@ReceivedTicket", "0"), new GPParameter("@ReceivedIC", "0"), new GPParameter("@ICCardNO", ""), new GPParameter("@ReceivedCredit", "0"), new GPParameter("@CompanyID", ""), new GPParameter("@IsSettle", "1"), new GPParameter("@SettleType", table2.Rows[0]["SettleType"].ToString()), new GPParameter("@ReceivedCash", table2.Rows[0]["ReceivedCash"].ToString()), new GPParameter("@SumCost", table2.Rows[0]["SumCost"].ToString()), new GPParameter("@MPrice", table2.Rows[0]["MPrice"].ToString()), new GPParameter("@Memos", table2.Rows[0]["Memos"].ToString()), new GPParameter("@EndTime", serverTime.ToString("yyyy-MM-dd HH:mm:ss")), null, null, null, null, null, null };
                                string str6 = "SELECT MIN(StartTime) FROM TBOrderList";
                                string str7 = SqlHelper.ExecuteScalar(str6).ToString();
                                if (str7.Trim() == "")
                                {
                                    parameterArray2[0x1b] = new GPParameter("@EndWorkTime", serverTime.ToString("yyyyMMdd"));
                                }
                                else if (Convert.ToInt32(serverTime.ToString("HHmm")) < Convert.ToInt32(str7))
                                {
                                    parameterArray2[0x1b] = new GPParameter("@EndWorkTime", serverTime.AddDays(-1.0).ToString("yyyyMMdd"));
                                }
                                else
                                {
                                    parameterArray2[0x1b] = new GPParameter("@EndWorkTime", serverTime.ToString("yyyyMMdd"));
                                }
                                parameterArray2[0x1c] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                                parameterArray2[0x1d] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                                parameterArray2[30] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                                str6 = "SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime";
                                DataTable table4 = SqlHelper.ExecuteTables(str6);
                                if (table4.Rows.Count == 0)
                                {
                                    parameterArray2[0x1f] = new GPParameter("@EndOrderID", "1");
                                }
                                else if (table4.Rows.Count == 1)
                                {
                                    parameterArray2[0x1f] = new GPParameter("@EndOrderID", table4.Rows[0]["OrderID"].ToString());
                                }
                                else
                                {
                                    // Same shift lookup as in OrderCancel: a row covers its start
                                    // up to the next row's start today, and the last row also
                                    // covers the hours before the first start.
                                    for (int j = 0; j < table4.Rows.Count; j++)
                                    {
                                        if (j == (table4.Rows.Count - 1))
                                        {
                                            if ((Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= serverTime) && (serverTime < Convert.ToDateTime(serverTime.AddDays(1.0).ToString("yyyy-MM-dd ") + table4.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00")) || serverTime < Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[0]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[0]["StartTime"].ToString().Substring(2, 2) + ":00"))
                                            {
                                                parameterArray2[0x1f] = new GPParameter("@EndOrderID", table4.Rows[j]["OrderID"].ToString());
                                            }
                                        }
                                        else if ((Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[j]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[j]["StartTime"].ToString().Substring(2, 2) + ":00") <= serverTime) && (serverTime < Convert.ToDateTime(serverTime.ToString("yyyy-MM-dd ") + table4.Rows[j + 1]["StartTime"].ToString().Substring(0, 2) + ":" + table4.Rows[j + 1]["StartTime"].ToString().Substring(2, 2) + ":00")))
                                        {
                                            parameterArray2[0x1f] = new GPParameter("@EndOrderID", table4.Rows[j]["OrderID"].ToString());
                                        }
                                    }
                                }
                                parameterArray2[0x20] = new GPParameter("Invoice", table2.Rows[0]["Invoice"].ToString());
                                SqlHelper.ExecuteNonQuery(transaction, this.GetUpdateTBCheckInQuery(), parameterArray2);
                                transaction.Commit();
                            }
                            catch (Exception exception)
                            {
                                transaction.Rollback();
                                throw exception;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks an order state 8, settles its check-in and refreshes tab 0.
        /// </summary>
        public void OrderEnd(string order)
        {
            this.ExecuteWithParameters("update TBWaimaiList set states=8 where guid=@guid", new GPParameter[] { new GPParameter("@guid", order) });
            this.EndConsumList(order);
            this.loadInfo();
        }

        /// <summary>
        /// Builds tab 1 from the orders of the day in dtp1 whose state is 9, 90, 91, 92 or 93,
        /// reading their lines from TBEndConsumList, where OrderCancel moved them. Cards follow the
        /// loadInfo layout without buttons, and the last text line gives a reason text per state
        /// followed by the remark.
        /// </summary>
        private void loadCancelOrder()
        {
            MethodInvoker method = null;
            if (this.InvokeRequired)
            {
                if (method == null)
                {
                    method = () => this.loadCancelOrder();
                }
                this.Invoke(method);
            }
            else
            {
                Panel panel;
                // substr(indate,1,10) compares the yyyy-MM-dd part of the stored text with the
                // chosen day.
                string cmdText = "select * from TBWaimaiList where substr(indate,1,10)='" + this.dtp1.Value.ToString("yyyy-MM-dd") + "' and (States='9' or States='90' or States='91' or States='92' or States='93') order by indate desc";
                DataTable dataTable = SqlHelper.ExecuteTables(cmdText);
                this.flp1.Visible = false;
                ClearAndDispose(this.flp.Controls);
                ClearAndDispose(this.flp1.Controls);
                ClearAndDispose(this.flp2.Controls);
                GC.Collect();
                int num = 0;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {

                    panel = new Panel();
                    panel.BorderStyle = BorderStyle.FixedSingle;

                    Panel panel2 = new Panel();
                    panel2.Size = new Size(850, 40);
                    panel2.Location = new Point(0, 0);
                    panel2.BackColor = Color.Azure;
                    string[] strArray = dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' });
                    Label label = new Label();
                    label.AutoSize = true;
                    label.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
                    label.Location = new Point(10, 10);
                    label.Name = "lbSongda";
                    label.Text = strArray[3];
                    panel2.Controls.Add(label);
                    Label label2 = new Label();
                    label2.AutoSize = true;
                    label2.Location = new Point(label.Width + 10, 12);
                    label2.Name = "lbXD";
                    label2.Text = "(" + Convert.ToDateTime(dataTable.Rows[i]["inDate"].ToString()).ToString("MM:dd HH:mm") + "下单)";
                    panel2.Controls.Add(label2);
                    PictureBox box = new PictureBox();
                    box.Image = Properties.Resources.huodaofukuan;
                    box.Location = new Point(label.Width + label2.Width + 15, 4);
                    box.Name = "pbFukan";
                    box.Size = new Size(0x41, 30);
                    if (strArray[4] == "货到付款")
                    {
                        box.Image = Properties.Resources.huodaofukuan;
                    }
                    else
                    {
                        box.Image = Properties.Resources.zaixianzhifu;
                    }
                    panel2.Controls.Add(box);
                    PictureBox box2 = new PictureBox();
                    box2.Image = Properties.Resources.huodaofukuan;
                    box2.Location = new Point((label.Width + label2.Width) + box2.Width, 4);
                    box2.Name = "pbFukan";
                    box2.Size = new Size(0x41, 30);
                    if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                    {
                        box2.Image = Properties.Resources.meishiwang;
                    }
                    else if (strArray[8] == "美团")
                    {
                        box2.Image = Properties.Resources.meituan;
                    }
                    else if (strArray[8] == "百度")
                    {
                        box2.Image = Properties.Resources.baidu;
                    }
                    else if (strArray[8] == "饿了么")
                    {
                        box2.Image = Properties.Resources.eleme;
                    }
                    else if (strArray[8] == "电话")
                    {
                        box2.Image = Properties.Resources.dianhua;
                    }
                    panel2.Controls.Add(box2);
                    Label label3 = new Label();
                    label3.AutoSize = true;
                    label3.Location = new Point(10, 0x2d);
                    label3.Name = "lbGK";
                    label3.Text = dataTable.Rows[i]["Tel"].ToString();
                    panel.Controls.Add(label3);
                    Label label4 = new Label();
                    label4.AutoSize = true;
                    label4.Location = new Point(10, 0x41);
                    label4.Name = "lbDZ";
                    label4.Text = dataTable.Rows[i]["Adds"].ToString();
                    panel.Controls.Add(label4);
                    Label label5 = new Label();
                    label5.BackColor = Color.LightGray;
                    label5.Location = new Point(0, 0x55);
                    label5.Name = "lbXian1";
                    label5.Size = new Size(850, 2);
                    label5.Text = "";
                    panel.Controls.Add(label5);
                    Label label6 = new Label();
                    label6.AutoSize = true;
                    label6.Location = new Point(10, 0x5f);
                    label6.Name = "lbSB";
                    label6.Text = "商品信息";
                    panel.Controls.Add(label6);
                    Label label7 = new Label();
                    label7.BackColor = Color.LightGray;
                    label7.Location = new Point(5, 0x73);
                    label7.Name = "lbXian2";
                    label7.Size = new Size(830, 2);
                    label7.Text = "";
                    panel.Controls.Add(label7);
                    DataTable table2 = SqlHelper.ExecuteTables("select   MenuName,SPrice,Counts,Memos from TBEndConsumList where InputID='" + dataTable.Rows[i]["InputID"].ToString() + "'");
                    int num3 = 0x7d;
                    Label label8;
                    for (int j = 0; j < table2.Rows.Count; j++)
                    {
                        label8 = new Label();
                        label8.Size = new Size(500, 15);
                        label8.ForeColor = Color.DarkGray;
                        label8.Location = new Point(10, num3);
                        label8.Name = "lbGoods";
                        label8.Text = table2.Rows[j]["MenuName"].ToString() + " [" + table2.Rows[j]["Memos"].ToString() + "]";
                        panel.Controls.Add(label8);
                        Label label9 = new Label();
                        label9.Size = new Size(150, 15);
                        label9.ForeColor = Color.DarkGray;
                        label9.TextAlign = ContentAlignment.MiddleRight;
                        label9.Location = new Point(500, num3);
                        label9.Name = "lbNum";
                        label9.Text = "￥" + Convert.ToDecimal(table2.Rows[j]["SPrice"].ToString()).ToString("0.0") + " * " + table2.Rows[j]["Counts"].ToString();
                        panel.Controls.Add(label9);
                        label9 = new Label();
                        label9.Size = new Size(150, 15);
                        label9.ForeColor = Color.DarkGray;
                        label9.TextAlign = ContentAlignment.MiddleRight;
                        label9.Location = new Point(650, num3);
                        label9.Name = "lbPrice";
                        label9.Text = "￥" + Convert.ToDecimal(Convert.ToDecimal(table2.Rows[j]["SPrice"].ToString()) * Convert.ToDecimal(table2.Rows[j]["Counts"].ToString())).ToString("0.0");
                        panel.Controls.Add(label9);
                        num3 += 15;
                    }
                    label8 = new Label();
                    label8.Size = new Size(500, 15);
                    label8.Location = new Point(10, num3 + 5);
                    label8.Name = "lbGoods";
                    if (dataTable.Rows[i]["Memos"].ToString().IndexOf('⊥') > -1)
                    {
                        label8.Text = "订单号" + dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' })[0].Split(new char[] { '⊥' })[1];
                    }
                    else
                    {
                        label8.Text = "订单号" + dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' })[0];
                    }
                    panel.Controls.Add(label8);
                    Label label10 = new Label();
                    label10.Size = new Size(150, 15);
                    label10.TextAlign = ContentAlignment.MiddleRight;
                    label10.Location = new Point(450, num3 + 5);
                    label10.Name = "lbSongcan";
                    label10.Text = "送餐费：￥" + Convert.ToDecimal(strArray[1]).ToString("0.0");
                    panel.Controls.Add(label10);
                    label10 = new Label();
                    label10.Size = new Size(150, 15);
                    label10.TextAlign = ContentAlignment.MiddleRight;
                    label10.Location = new Point(650, num3 + 5);
                    label10.Name = "lbPrice";
                    label10.Text = "总计：￥" + Convert.ToDecimal(strArray[2]).ToString("0.0");
                    panel.Controls.Add(label10);
                    if (dataTable.Rows[i]["States"].ToString() == "6")
                    {
                        label5 = new Label();
                        label5.BackColor = Color.LightGray;
                        label5.Location = new Point(0, num3 + 0x19);
                        label5.Name = "lbXian1";
                        label5.Size = new Size(850, 2);
                        label5.Text = "";
                        panel.Controls.Add(label5);
                        label8 = new Label();
                        label8.Size = new Size(500, 15);
                        label8.ForeColor = Color.DarkGray;
                        label8.Location = new Point(10, num3 + 0x23);
                        label8.Name = "lbPeisong";
                        if (strArray[13] == "0")
                        {
                            label8.Text = "配送状态：配送单发往配送       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "10")
                        {
                            label8.Text = "配送状态：配送单已确认       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "20")
                        {
                            label8.Text = "骑手已取餐：配送单已确认       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "40")
                        {
                            label8.Text = "骑手已取餐：骑手已送达;       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "100")
                        {
                            label8.Text = "骑手已取餐：骑手取消配送单已;       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        panel.Controls.Add(label8);
                        num3 += 30;
                    }
                    label5 = new Label();
                    label5.BackColor = Color.LightGray;
                    label5.Location = new Point(0, num3 + 0x19);
                    label5.Name = "lbXian1";
                    label5.Size = new Size(850, 2);
                    label5.Text = "";
                    panel.Controls.Add(label5);
                    label8 = new Label();
                    label8.Size = new Size(500, 15);
                    label8.ForeColor = Color.DarkGray;
                    label8.Location = new Point(10, num3 + 50);
                    label8.Name = "lbGoods";
                    // The reason text follows the state written by OrderCancel; state 9 gets no
                    // text, only the remark.
                    if (dataTable.Rows[i]["States"].ToString() == "90")
                    {
                        label8.Text = "顾客取消订单，";
                    }
                    else if (dataTable.Rows[i]["States"].ToString() == "91")
                    {
                        label8.Text = "饭店取消订单，";
                    }
                    else if (dataTable.Rows[i]["States"].ToString() == "92")
                    {
                        label8.Text = "骑手取消订单，";
                    }
                    else if (dataTable.Rows[i]["States"].ToString() == "93")
                    {
                        label8.Text = "顾客申请退款，";
                    }
                    panel.Controls.Add(label8);
                    if ((strArray[5].Trim() != "") && ((strArray[5].Trim() != "备注说明")))
                    {
                        label8.Text = label8.Text + strArray[5].Trim();
                    }
                    panel.Controls.Add(panel2);
                    panel.Size = new Size(850, num3 + 0x55);
                    num += panel.Height + 20;
                    this.flp1.Controls.Add(panel);
                }
                this.flp1.Size = new System.Drawing.Size(0x357, num);
                this.flp1.Visible = true;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            this.loadCancelOrder();
        }

        /// <summary>
        /// Builds tab 2 from the orders of the day in dtp2 in state 7 or 8, reading their lines
        /// from TBEndConsumList, where EndConsumList moved them; each card has one print button.
        /// </summary>
        private void loadLisghiOrder()
        {
            MethodInvoker method = null;
            if (this.InvokeRequired)
            {
                if (method == null)
                {
                    method = () => this.loadLisghiOrder();
                }
                this.Invoke(method);
            }
            else
            {
                Panel panel2;
                string cmdText = "select * from TBWaimaiList where substr(indate,1,10)='" + this.dtp2.Value.ToString("yyyy-MM-dd") + "' and (States='7' or States='8') order by indate desc";
                DataTable dataTable = SqlHelper.ExecuteTables(cmdText);
                this.flp2.Visible = false;
                ClearAndDispose(this.flp.Controls);
                ClearAndDispose(this.flp1.Controls);
                ClearAndDispose(this.flp2.Controls);
                GC.Collect();
                int num = 0;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {

                    panel2 = new Panel();
                    panel2.BorderStyle = BorderStyle.FixedSingle;

                    Panel panel = new Panel();
                    panel.Size = new Size(850, 40);
                    panel.Location = new Point(0, 0);
                    panel.BackColor = Color.Azure;
                    string[] strArray = dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' });
                    Label label = new Label();
                    label.AutoSize = true;
                    label.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
                    label.Location = new Point(10, 10);
                    label.Name = "lbSongda";
                    label.Text = strArray[3];
                    panel.Controls.Add(label);
                    Label label2 = new Label();
                    label2.AutoSize = true;
                    label2.Location = new Point(label.Width + 10, 12);
                    label2.Name = "lbXD";
                    label2.Text = "(" + Convert.ToDateTime(dataTable.Rows[i]["inDate"].ToString()).ToString("MM:dd HH:mm") + "下单)";
                    panel.Controls.Add(label2);
                    PictureBox box = new PictureBox();
                    box.Image = Properties.Resources.huodaofukuan;
                    box.Location = new Point(label.Width + label2.Width + 15, 4);
                    box.Name = "pbFukan";
                    box.Size = new Size(0x41, 30);
                    if (strArray[4] == "货到付款")
                    {
                        box.Image = Properties.Resources.huodaofukuan;
                    }
                    else
                    {
                        box.Image = Properties.Resources.zaixianzhifu;
                    }
                    panel.Controls.Add(box);
                    PictureBox box2 = new PictureBox();
                    box2.Image = Properties.Resources.huodaofukuan;
                    box2.Location = new Point((label.Width + label2.Width) + box2.Width, 4);
                    box2.Name = "pbFukan";
                    box2.Size = new Size(0x41, 30);
                    if ((strArray[8] == "美食网") || (strArray[8] == "小程序"))
                    {
                        box2.Image = Properties.Resources.meishiwang;
                    }
                    else if (strArray[8] == "美团")
                    {
                        box2.Image = Properties.Resources.meituan;
                    }
                    else if (strArray[8] == "百度")
                    {
                        box2.Image = Properties.Resources.baidu;
                    }
                    else if (strArray[8] == "饿了么")
                    {
                        box2.Image = Properties.Resources.eleme;
                    }
                    else if (strArray[8] == "电话")
                    {
                        box2.Image = Properties.Resources.dianhua;
                    }
                    panel.Controls.Add(box2);
                    Label label3 = new Label();
                    label3.AutoSize = true;
                    label3.Location = new Point(10, 0x2d);
                    label3.Name = "lbGK";
                    label3.Text = dataTable.Rows[i]["Tel"].ToString();
                    panel2.Controls.Add(label3);
                    Label label4 = new Label();
                    label4.AutoSize = true;
                    label4.Location = new Point(10, 0x41);
                    label4.Name = "lbDZ";
                    label4.Text = dataTable.Rows[i]["Adds"].ToString();
                    panel2.Controls.Add(label4);
                    Label label5 = new Label();
                    label5.BackColor = Color.LightGray;
                    label5.Location = new Point(0, 0x55);
                    label5.Name = "lbXian1";
                    label5.Size = new Size(850, 2);
                    label5.Text = "";
                    panel2.Controls.Add(label5);
                    Label label6 = new Label();
                    label6.AutoSize = true;
                    label6.Location = new Point(10, 0x5f);
                    label6.Name = "lbSB";
                    label6.Text = "商品信息";
                    panel2.Controls.Add(label6);
                    Label label7 = new Label();
                    label7.BackColor = Color.LightGray;
                    label7.Location = new Point(5, 0x73);
                    label7.Name = "lbXian2";
                    label7.Size = new Size(830, 2);
                    label7.Text = "";
                    panel2.Controls.Add(label7);
                    DataTable table2 = SqlHelper.ExecuteTables("select   MenuName,SPrice,Counts,Memos from TBEndConsumList where InputID='" + dataTable.Rows[i]["InputID"].ToString() + "'");
                    int num3 = 0x7d;
                    Label label8;
                    for (int j = 0; j < table2.Rows.Count; j++)
                    {
                        label8 = new Label();
                        label8.Size = new Size(500, 15);
                        label8.ForeColor = Color.DarkGray;
                        label8.Location = new Point(10, num3);
                        label8.Name = "lbGoods";
                        label8.Text = table2.Rows[j]["MenuName"].ToString() + " [" + table2.Rows[j]["Memos"].ToString() + "]";
                        panel2.Controls.Add(label8);
                        Label label9 = new Label();
                        label9.Size = new Size(150, 15);
                        label9.ForeColor = Color.DarkGray;
                        label9.TextAlign = ContentAlignment.MiddleRight;
                        label9.Location = new Point(500, num3);
                        label9.Name = "lbNum";
                        label9.Text = "￥" + Convert.ToDecimal(table2.Rows[j]["SPrice"].ToString()).ToString("0.0") + " * " + table2.Rows[j]["Counts"].ToString();
                        panel2.Controls.Add(label9);
                        label9 = new Label();
                        label9.Size = new Size(150, 15);
                        label9.ForeColor = Color.DarkGray;
                        label9.TextAlign = ContentAlignment.MiddleRight;
                        label9.Location = new Point(650, num3);
                        label9.Name = "lbPrice";
                        label9.Text = "￥" + Convert.ToDecimal(Convert.ToDecimal(table2.Rows[j]["SPrice"].ToString()) * Convert.ToDecimal(table2.Rows[j]["Counts"].ToString())).ToString("0.0");
                        panel2.Controls.Add(label9);
                        num3 += 15;
                    }
                    label8 = new Label();
                    label8.Size = new Size(500, 15);
                    label8.Location = new Point(10, num3 + 5);
                    label8.Name = "lbGoods";
                    if (dataTable.Rows[i]["Memos"].ToString().IndexOf('⊥') > -1)
                    {
                        label8.Text = "订单号" + dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' })[0].Split(new char[] { '⊥' })[1];
                    }
                    else
                    {
                        label8.Text = "订单号" + dataTable.Rows[i]["Memos"].ToString().Split(new char[] { '≌' })[0];
                    }
                    panel2.Controls.Add(label8);
                    Label label10 = new Label();
                    label10.Size = new Size(150, 15);
                    label10.TextAlign = ContentAlignment.MiddleRight;
                    label10.Location = new Point(450, num3 + 5);
                    label10.Name = "lbSongcan";
                    label10.Text = "送餐费：￥" + Convert.ToDecimal(strArray[1]).ToString("0.0");
                    panel2.Controls.Add(label10);
                    label10 = new Label();
                    label10.Size = new Size(150, 15);
                    label10.TextAlign = ContentAlignment.MiddleRight;
                    label10.Location = new Point(650, num3 + 5);
                    label10.Name = "lbPrice";
                    label10.Text = "总计：￥" + Convert.ToDecimal(strArray[2]).ToString("0.0");
                    panel2.Controls.Add(label10);
                    if (dataTable.Rows[i]["States"].ToString() == "6")
                    {
                        label5 = new Label();
                        label5.BackColor = Color.LightGray;
                        label5.Location = new Point(0, num3 + 0x19);
                        label5.Name = "lbXian1";
                        label5.Size = new Size(850, 2);
                        label5.Text = "";
                        panel2.Controls.Add(label5);
                        label8 = new Label();
                        label8.Size = new Size(500, 15);
                        label8.ForeColor = Color.DarkGray;
                        label8.Location = new Point(10, num3 + 0x23);
                        label8.Name = "lbPeisong";
                        if (strArray[13] == "0")
                        {
                            label8.Text = "配送状态：配送单发往配送       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "10")
                        {
                            label8.Text = "配送状态：配送单已确认       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "20")
                        {
                            label8.Text = "骑手已取餐：配送单已确认       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "40")
                        {
                            label8.Text = "骑手已取餐：骑手已送达;       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        else if (strArray[13] == "100")
                        {
                            label8.Text = "骑手已取餐：骑手取消配送单已;       骑手：" + dataTable.Rows[i]["paotuiNM"].ToString() + "(" + dataTable.Rows[i]["paotuiTel"].ToString() + ")";
                        }
                        panel2.Controls.Add(label8);
                        num3 += 30;
                    }
                    label5 = new Label();
                    label5.BackColor = Color.LightGray;
                    label5.Location = new Point(0, num3 + 0x19);
                    label5.Name = "lbXian1";
                    label5.Size = new Size(850, 2);
                    label5.Text = "";
                    panel2.Controls.Add(label5);
                    label8 = new Label();
                    label8.Size = new Size(500, 15);
                    label8.ForeColor = Color.DarkGray;
                    label8.Location = new Point(10, num3 + 50);
                    label8.Name = "lbGoods";
                    if (dataTable.Rows[i]["States"].ToString() == "90")
                    {
                        label8.Text = "顾客取消订单，";
                    }
                    else if (dataTable.Rows[i]["States"].ToString() == "91")
                    {
                        label8.Text = "饭店取消订单，";
                    }
                    else if (dataTable.Rows[i]["States"].ToString() == "92")
                    {
                        label8.Text = "骑手取消订单，";
                    }
                    else if (dataTable.Rows[i]["States"].ToString() == "93")
                    {
                        label8.Text = "顾客申请退款，";
                    }
                    panel2.Controls.Add(label8);
                    if ((strArray[5].Trim() != "") && ((strArray[5].Trim() != "备注说明")))
                    {
                        label8.Text = label8.Text + strArray[5].Trim();
                    }
                    Button button = new Button();
                    button = new Button();
                    button.BackgroundImage = Properties.Resources.dayin;
                    button.BackgroundImageLayout = ImageLayout.Stretch;
                    button.FlatAppearance.BorderSize = 0;
                    button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                    button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    button.FlatStyle = FlatStyle.Flat;
                    button.ForeColor = Color.DarkGreen;
                    button.Location = new Point(0x310, num3 + 40);
                    button.Name = "btnDayin";
                    button.Size = new Size(0x38, 0x1f);
                    button.Text = "";
                    // The reprint button's handler passes flag 1 to printCheckOutTagPT.
                    button.Tag = strArray[0].Split(new char[] { '⊥' })[0];
                    button.UseVisualStyleBackColor = true;
                    button.Click += new EventHandler(this.btnEndPrint_Click);
                    panel2.Controls.Add(button);
                    panel2.Controls.Add(panel);
                    panel2.Size = new Size(850, num3 + 0x55);
                    num += panel2.Height + 20;
                    this.flp2.Controls.Add(panel2);
                }
                this.flp2.Size = new System.Drawing.Size(0x357, num);
                this.flp2.Visible = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.loadLisghiOrder();
        }

        /// <summary>
        /// Prints kitchen tickets for an order's lines grouped by production place and, when flg is
        /// 1, deducts stock for every line printed per place. With tagNM 点菜单 and ISPRINTSEND above
        /// 0 it also prints pass tickets grouped by delivery printer. sdsj and ord go into the
        /// ticket headings. dtConsum is changed in place: combo rows are replaced by their
        /// components.
        /// </summary>
        public void PrintCookMenu(DataTable dtConsum, string tagNM, string inputID, string flg, string sdsj, string ord)
        {
            // Places that consume menu items, with their kitchen printer Print0 and the delivery
            // printer, which reads 不打印 when DeliveryID is 0.
            DataTable dataTable = SqlHelper.ExecuteTables("SELECT PlaceID,Print0,CASE DeliveryID WHEN 0 THEN '不打印' ELSE (SELECT Prints FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace WHERE IsConsume=1");
            DataTable tablePrint = this.CreatePrintTable(2);
            DataTable table4 = this.CreatePrintTable(2);
            try
            {
                // Combos (ClassID 2) become component rows: count = Nums × combo Counts, memo
                // copied from the combo, MenuType 1, place taken from the component; the combo row
                // is then removed. A combo of 1 rice and 2 soups ordered twice adds rows of 2 and
                // 4. The new rows carry no IsStock or OrderNo value.
                DataRow[] dataRow = dtConsum.Select("ClassID=2");
                DataTable table3 = new DataTable();
                if (dataRow.Length > 0)
                {
                    for (int j = 0; j < dataRow.Length; j++)
                    {
                        this.strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID  WHERE A.MenuID='" + dataRow[j]["MenuID"].ToString() + "'";
                        table3 = SqlHelper.ExecuteTables(this.strCom);
                        for (int i = 0; i < table3.Rows.Count; i++)
                        {
                            DataRow row = dtConsum.NewRow();
                            row["MenuID"] = table3.Rows[i]["SubMenuID"].ToString();
                            row["MenuName"] = table3.Rows[i]["MenuName"].ToString();
                            row["PlaceID"] = table3.Rows[i]["PlaceID"].ToString();
                            row["Memos"] = dataRow[j]["Memos"].ToString();
                            row["UnitName"] = table3.Rows[i]["UnitName"].ToString();
                            row["MenuType"] = "1";
                            row["Counts"] = Convert.ToDecimal(table3.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(dataRow[j]["Counts"].ToString());
                            dtConsum.Rows.Add(row);
                        }
                        dtConsum.Rows.Remove(dataRow[j]);
                    }
                }
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    tablePrint = this.CreatePrintTable(2);
                    // Each place gets its own transaction for its stock changes; a row whose
                    // PlaceID matches no consuming place is neither deducted nor printed.
                    DataRow[] rounMenulist = dtConsum.Select("PlaceID='" + dataTable.Rows[i]["PlaceID"].ToString() + "'");
                    using (GPConnection connection = new GPConnection())
                    {
                        using (GPTransaction transaction = new GPTransaction(connection))
                        {
                            try
                            {
                                for (int j = 0; j < rounMenulist.Length; j++)
                                {
                                    if (flg == "1")
                                    {
                                        // IsStock chooses the last SetStockInfo argument; an empty
                                        // IsStock, as on expanded combo rows, takes the 0 branch.
                                        if (rounMenulist[j]["IsStock"].ToString() == "1")
                                        {
                                            this.SetStockInfo(transaction, rounMenulist[j]["MenuID"].ToString(), Convert.ToDecimal(rounMenulist[j]["Counts"].ToString()), 1, 1);
                                        }
                                        else
                                        {
                                            this.SetStockInfo(transaction, rounMenulist[j]["MenuID"].ToString(), Convert.ToDecimal(rounMenulist[j]["Counts"].ToString()), 1, 0);
                                        }
                                    }
                                    // Ticket row: NM is the name, NUM the count to one decimal
                                    // then / and the unit, MSG the memo, ORD the line's OrderNo.
                                    DataRow row = tablePrint.NewRow();
                                    row["NM"] = rounMenulist[j]["MenuName"].ToString();
                                    row["NUM"] = Convert.ToDecimal(rounMenulist[j]["Counts"].ToString()).ToString("0.0") + "/" + rounMenulist[j]["UnitName"].ToString();
                                    row["MSG"] = rounMenulist[j]["Memos"].ToString();
                                    row["ORD"] = rounMenulist[j]["OrderNo"].ToString();
                                    tablePrint.Rows.Add(row);
                                }
                                transaction.Commit();
                            }
                            catch (Exception exception2)
                            {
                                transaction.Rollback();
                                throw exception2;
                            }
                        }
                    }
                    if (rounMenulist.Length > 0)
                    {
                        // Printer choice: a place id containing a comma prints nothing; a blank or
                        // 不打印 Print0 means no ticket; 本地打印 becomes an empty printer name; any
                        // other text is the printer. A ticket also needs PRINTCOOK = 1.
                        string print;
                        if (dataTable.Rows[i]["PlaceID"].ToString().IndexOf(',') > -1)
                        {
                            print = "";
                        }
                        else
                        {
                            if (dataTable.Rows[i]["Print0"].ToString().Trim() == "")
                            {
                                print = "不打印";
                            }
                            else if (dataTable.Rows[i]["Print0"].ToString().Trim() == "不打印")
                            {
                                print = "不打印";
                            }
                            else if (dataTable.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                            {
                                print = "";
                            }
                            else
                            {
                                print = dataTable.Rows[i]["Print0"].ToString().Trim();
                            }
                            if ((ParamInfo.PRINTCOOK == "1") && (print != "不打印"))
                            {
                                this.PrintAddConsmumTagByRow(tagNM + " (外卖_" + ord + ")", sdsj, "", print, tablePrint, inputID);
                            }
                        }
                    }
                }
                // Pass tickets: consuming places with a delivery printer, sorted by printer name
                // so places sharing a printer are adjacent. Rows collect while the printer stays
                // the same; when it changes, the collected rows print to the previous printer and
                // a new table starts. Places A and B on P1 and C on P2 give one P1 ticket for A
                // and B and one P2 ticket for C. Lines at place 01 are left out when
                // PRINT_CHUANCAI is 0.
                if (tagNM == "点菜单")
                {
                    if (Convert.ToInt32(ParamInfo.ISPRINTSEND) > 0)
                    {
                        this.strCom = "SELECT A.PlaceID PlaceID,B.Prints Print0 FROM TBPlace A INNER JOIN TBDelivery B ON A.DeliveryID=B.DeliveryID WHERE A.IsConsume=1 AND A.DeliveryID<>0 ORDER BY B.Prints";
                        dataTable = SqlHelper.ExecuteTables(this.strCom);
                        string str2 = "";
                        tablePrint = this.CreatePrintTable(2);
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            if ((str2 == dataTable.Rows[i]["Print0"].ToString().Trim()) || (str2 == ""))
                            {
                                str2 = dataTable.Rows[i]["Print0"].ToString().Trim();
                                DataRow[] rounMenulist = dtConsum.Select("PlaceID='" + dataTable.Rows[i]["PlaceID"].ToString() + "'");
                                for (int j = 0; j < rounMenulist.Length; j++)
                                {
                                    if ((ParamInfo.PRINT_CHUANCAI != "0") || (rounMenulist[j]["PlaceID"].ToString() != "01"))
                                    {
                                        DataRow row = tablePrint.NewRow();
                                        row["NM"] = rounMenulist[j]["MenuName"].ToString();
                                        row["NUM"] = Convert.ToDecimal(rounMenulist[j]["Counts"].ToString()).ToString("0.0") + "/" + rounMenulist[j]["UnitName"].ToString();
                                        row["MSG"] = rounMenulist[j]["Memos"].ToString();
                                        row["ORD"] = "0";
                                        tablePrint.Rows.Add(row);
                                    }
                                }
                            }
                            else
                            {
                                if (tablePrint.Rows.Count > 0)
                                {
                                    this.PrintAddConsmumTagByRow("传菜单 (外卖_" + ord + ")", sdsj, "", str2, tablePrint, inputID);
                                }
                                tablePrint = this.CreatePrintTable(2);
                                str2 = dataTable.Rows[i]["Print0"].ToString().Trim();
                                DataRow[] rounMenulist = dtConsum.Select("PlaceID='" + dataTable.Rows[i]["PlaceID"].ToString() + "'");
                                for (int j = 0; j < rounMenulist.Length; j++)
                                {
                                    if ((ParamInfo.PRINT_CHUANCAI != "0") || (rounMenulist[j]["PlaceID"].ToString() != "01"))
                                    {
                                        DataRow row = tablePrint.NewRow();
                                        row["NM"] = rounMenulist[j]["MenuName"].ToString();
                                        row["NUM"] = Convert.ToDecimal(rounMenulist[j]["Counts"].ToString()).ToString("0.0") + "/" + rounMenulist[j]["UnitName"].ToString();
                                        row["MSG"] = rounMenulist[j]["Memos"].ToString();
                                        row["ORD"] = "0";
                                        tablePrint.Rows.Add(row);
                                    }
                                }
                            }
                        }
                        // The last group prints through the page variant, the earlier groups
                        // through the row variant.
                        if (tablePrint.Rows.Count > 0)
                        {
                            this.PrintAddConsmumTagByPage("传菜单 (外卖_" + ord + ")", sdsj, "", str2, tablePrint, inputID);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Each assignment that changes SelectedIndex raises tabControl1_SelectedIndexChanged, so
        /// stepping through 2, 1 and 0 clears the lists, builds tab 1 and then tab 0 before
        /// loadInfo runs once more.
        /// </summary>
        private void WaimaiList_Load(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 2;
            this.tabControl1.SelectedIndex = 1;
            this.tabControl1.SelectedIndex = 0;
            this.loadInfo();
        }

        protected override bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        /// <summary>
        /// Shared by all four filter buttons. CheckedChanged fires for the button losing the check
        /// as well as the one gaining it, so a switch rebuilds the list twice, and the second build
        /// reads the final filter.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            this.loadInfo();
        }

        /// <summary>
        /// SHA-1 of the text as 40 uppercase hex characters; the Meituan callers lowercase the
        /// result before sending it.
        /// </summary>
        public string sha1s(string str)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToUpper();
        }

        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, as decimal text; Convert.ToInt64 rounds the
        /// fractional second to the nearest value instead of truncating it.
        /// </summary>
        public string GetTimeStamp()
        {
            TimeSpan span = (TimeSpan)(DateTime.UtcNow - new DateTime(0x7b2, 1, 1));
            return Convert.ToInt64(span.TotalSeconds).ToString();
        }

        /// <summary>
        /// Every tab change disposes the cards of all three lists and forces a collection; tab 0
        /// and tab 1 rebuild at once, while tab 2 stays empty until its query button is pressed.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearAndDispose(this.flp.Controls);
            ClearAndDispose(this.flp1.Controls);
            ClearAndDispose(this.flp2.Controls);
            GC.Collect();
            if (this.tabControl1.SelectedIndex == 0)
            {
                this.loadInfo();
            }
            else if (this.tabControl1.SelectedIndex == 1)
            {
                this.loadCancelOrder();
            }
        }

        private void WaimaiList_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Starts the hide timer whenever the message appears; setting Visible to true while the
        /// label is already shown raises no event, so a running timer is not restarted.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            if (this.lbMsg.Visible)
            {
                this.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Stops itself and hides the message, so each message is shown for a single 1000 ms
        /// interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.lbMsg.Visible = false;
        }

        /// <summary>
        /// Disposing the designer container also disposes timer1, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three tabs, each with an auto-scrolling panel around its flow panel;
        /// the four filter radios on tab 0 share rdoAll_CheckedChanged, with 未确认 checked at start;
        /// tabs 1 and 2 each have a date picker and a query button; timer1 ticks every 1000 ms and
        /// belongs to components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoPeisong = new System.Windows.Forms.RadioButton();
            this.rdoQueren1 = new System.Windows.Forms.RadioButton();
            this.rdoQueren = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flp = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.dtp1 = new System.Windows.Forms.DateTimePicker();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.dtp2 = new System.Windows.Forms.DateTimePicker();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flp2 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.ItemSize = new System.Drawing.Size(60, 30);
            this.tabControl1.Location = new System.Drawing.Point(7, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(898, 563);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.lbMsg);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.rdoPeisong);
            this.tabPage1.Controls.Add(this.rdoQueren1);
            this.tabPage1.Controls.Add(this.rdoQueren);
            this.tabPage1.Controls.Add(this.rdoAll);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 0x22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(890, 0x205);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  预订单  ";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.lbMsg.BackColor = System.Drawing.Color.Khaki;
            this.lbMsg.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lbMsg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbMsg.Location = new System.Drawing.Point(280, 200);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(300, 50);
            this.lbMsg.TabIndex = 8;
            this.lbMsg.Text = "label5";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMsg.Visible = false;
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            this.label1.BackColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(3, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x373, 2);
            this.label1.TabIndex = 7;
            this.rdoPeisong.AutoSize = true;
            this.rdoPeisong.Location = new System.Drawing.Point(0xd1, 0x11);
            this.rdoPeisong.Name = "rdoPeisong";
            this.rdoPeisong.Size = new System.Drawing.Size(0x3b, 0x10);
            this.rdoPeisong.TabIndex = 5;
            this.rdoPeisong.Text = "配送中";
            this.rdoPeisong.UseVisualStyleBackColor = true;
            this.rdoPeisong.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            this.rdoQueren1.AutoSize = true;
            this.rdoQueren1.Location = new System.Drawing.Point(0x73, 0x11);
            this.rdoQueren1.Name = "rdoQueren1";
            this.rdoQueren1.Size = new System.Drawing.Size(0x3b, 0x10);
            this.rdoQueren1.TabIndex = 4;
            this.rdoQueren1.Text = "已确认";
            this.rdoQueren1.UseVisualStyleBackColor = true;
            this.rdoQueren1.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            this.rdoQueren.AutoSize = true;
            this.rdoQueren.Checked = true;
            this.rdoQueren.Location = new System.Drawing.Point(0x11, 0x11);
            this.rdoQueren.Name = "rdoQueren";
            this.rdoQueren.Size = new System.Drawing.Size(0x3b, 0x10);
            this.rdoQueren.TabIndex = 3;
            this.rdoQueren.TabStop = true;
            this.rdoQueren.Text = "未确认";
            this.rdoQueren.UseVisualStyleBackColor = true;
            this.rdoQueren.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(0x126, 0x11);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(0x2f, 0x10);
            this.rdoAll.TabIndex = 2;
            this.rdoAll.Text = "全部";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.flp);
            this.panel1.Location = new System.Drawing.Point(4, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x373, 0x1db);
            this.panel1.TabIndex = 1;
            this.flp.Location = new System.Drawing.Point(3, 3);
            this.flp.Name = "flp";
            this.flp.Size = new System.Drawing.Size(0x361, 0x1d4);
            this.flp.TabIndex = 0;
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.btnDel);
            this.tabPage2.Controls.Add(this.dtp1);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 0x22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(890, 0x205);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = " 查看退单 ";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label3.BackColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(3, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x373, 2);
            this.label3.TabIndex = 0x1a;
            this.btnDel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnDel.BackgroundImage = Properties.Resources.btnMin1;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnDel.Location = new System.Drawing.Point(0x31d, 13);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(0x45, 0x1f);
            this.btnDel.TabIndex = 0x19;
            this.btnDel.Text = "查  询";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.dtp1.Location = new System.Drawing.Point(660, 0x11);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new System.Drawing.Size(0x68, 0x15);
            this.dtp1.TabIndex = 3;
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.flp1);
            this.panel3.Location = new System.Drawing.Point(4, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0x373, 0x1db);
            this.panel3.TabIndex = 2;
            this.flp1.Location = new System.Drawing.Point(3, 3);
            this.flp1.Name = "flp1";
            this.flp1.Size = new System.Drawing.Size(0x361, 0x1d2);
            this.flp1.TabIndex = 0;
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.dtp2);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 0x22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(890, 0x205);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = " 历史订单 ";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.label4.BackColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(3, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x373, 2);
            this.label4.TabIndex = 0x1c;
            this.button1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button1.BackgroundImage = Properties.Resources.btnMin1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.DarkGreen;
            this.button1.Location = new System.Drawing.Point(0x31d, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0x45, 0x1f);
            this.button1.TabIndex = 0x1b;
            this.button1.Text = "查  询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.dtp2.Location = new System.Drawing.Point(660, 0x11);
            this.dtp2.Name = "dtp2";
            this.dtp2.Size = new System.Drawing.Size(0x68, 0x15);
            this.dtp2.TabIndex = 0x1a;
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.flp2);
            this.panel4.Location = new System.Drawing.Point(4, 50);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(0x373, 0x1db);
            this.panel4.TabIndex = 2;
            this.flp2.Location = new System.Drawing.Point(3, 3);
            this.flp2.Name = "flp2";
            this.flp2.Size = new System.Drawing.Size(0x361, 0x1d4);
            this.flp2.TabIndex = 0;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(0x123, 0x12);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(0x3b, 0x10);
            this.radioButton1.TabIndex = 5;
            this.radioButton1.Text = "配送中";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(0xc5, 0x12);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(0x3b, 0x10);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.Text = "已确认";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(0x63, 0x12);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(0x3b, 0x10);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "未确认";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(0x1b, 0x12);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(0x2f, 0x10);
            this.radioButton4.TabIndex = 2;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "全部";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(4, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0x373, 0x1bc);
            this.panel2.TabIndex = 1;
            this.label2.BackColor = System.Drawing.Color.DimGray;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x373, 2);
            this.label2.TabIndex = 6;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(0x361, 0x1b6);
            this.flowLayoutPanel1.TabIndex = 0;
            this.timer1.Interval = 0x3e8;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0x38d, 570);
            base.Controls.Add(this.tabControl1);
            base.Name = "WaimaiList";
            base.ShowInTaskbar = true;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外卖订单管理";
            base.Load += new System.EventHandler(this.WaimaiList_Load);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaimaiList_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
