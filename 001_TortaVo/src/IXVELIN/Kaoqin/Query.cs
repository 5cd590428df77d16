/*
 * Pulls punch records from a network time clock, turns them into per-shift attendance rows, and
 * reports per-employee counts over a date range. The fetch button starts backgroundWorker1, whose
 * DoWork connects to the device and copies every log entry into the staging table tbkaoqintmp.
 * RunWorkerCompleted then computes, per user and shift, three cut points with CountTime, feeds
 * each staged punch to GetKaoqin, which inserts or updates TBKaoqinList with a Gubum flag, and
 * finally deletes the staged rows and clears the device log. The query button counts those flags
 * per active user for the chosen range. axCZKEM1 is shared by Query_Load, the worker and the
 * completion handler, so it must be created in Query_Load before any fetch can run.
 */
using System.ComponentModel;
using System.Configuration;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System;
using System.Data;
using System.Windows.Forms;
using zkemkeeper;


namespace TortaVo.IXVELIN.Kaoqin
{
    public partial class Query : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Stays null unless Query_Load runs with ParamInfo.KAOQIN "2" or "3" and construction
        /// succeeds; only then is imageButton1 enabled, so the worker and completion handler rely
        /// on it being set.
        /// </summary>
        public CZKEMClass axCZKEM1;


        /// <summary>
        /// Machine number passed to every device call here (EnableDevice, ReadGeneralLogData,
        /// SSR_GetGeneralLogData, ClearGLog, RefreshData).
        /// </summary>
        private int iMachineNumber =1;

        OpaqueCommand cmd = new OpaqueCommand();

        public Query()
        {
            InitializeComponent();
        }

        private void Query_Load(object sender, EventArgs e)
        {
            // Going through a formatted date string drops the time of day, so both pickers start
            // at midnight: the first of the current month and today.
            strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
            endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

            // Only these two setting values create the device object; for any other value
            // imageButton1 keeps the disabled state set in the designer.
            if (ParamInfo.KAOQIN == "2" || ParamInfo.KAOQIN == "3")
            {
                try
                {
                    // If creation throws, axCZKEM1 stays null, the button is disabled and a
                    // message is shown instead of the form failing to load.
                    axCZKEM1 = new CZKEMClass();
                    imageButton1.Enabled = true;
                }
                catch (Exception ex)
                {
                    imageButton1.Enabled = false;
                    ShowMsg("考勤机设备连接失败！");
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread; any exception here, including the failed connection below, is
        /// not lost but reaches backgroundWorker1_RunWorkerCompleted as e.Error. The address comes
        /// from the KAOQIN_IP app setting and the port is 4370.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!axCZKEM1.Connect_Net(ConfigurationSettings.AppSettings.Get("KAOQIN_IP").ToString(), int.Parse("4370")))
            {
                throw new Exception("考勤机设备连接失败！");
            }

            string id = "";
            // Only id and the six date parts are used; v, v2 and v3 just receive the SDK call's
            // other out and ref values.
            int v = 0, v2 = 0, year = 0, month = 0, day = 0, hour = 0, minute = 0, second = 0, v3 = 0;


            this.Cursor = Cursors.WaitCursor;
            // The device is disabled for the read and enabled again after the loop; if the read
            // throws before that, it stays disabled until the completion handler's error branch
            // enables it.
            axCZKEM1.EnableDevice(iMachineNumber, false);
            // ReadGeneralLogData loads the device log; SSR_GetGeneralLogData then returns one
            // record per call and false once all have been returned.
            if (axCZKEM1.ReadGeneralLogData(iMachineNumber))
            {
                while (axCZKEM1.SSR_GetGeneralLogData(iMachineNumber, out id, out v, out v2,
                out year, out month, out day, out hour, out minute, out second, ref v3))
                {
                    // Each punch becomes one staged row. The time text is built from unpadded
                    // numbers, so month 3 and minute 7 appear as "3" and "7"; GetKaoqin later
                    // parses it with Convert.ToDateTime. Single quotes in the id are doubled for
                    // the SQL literal.
                    SqlHelper.ExecuteNonQuery("insert into tbkaoqintmp (user_id,io_time) values('" + (id ?? "").Replace("'", "''") + "','" + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + " " + hour.ToString() + ":" + minute.ToString() + ":" + second.ToString() + "')");
                }
            }
            axCZKEM1.EnableDevice(iMachineNumber, true);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Raised on the UI thread once DoWork ends, whether it succeeded or threw. On success it
        /// rebuilds the shift windows, applies every staged punch, then removes the staged rows and
        /// clears the device log.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A read that failed (no connection, or part-way) leaves the staged rows and the
                // device log for another run; the device, locked for the read, is unlocked again.
                if (e.Error != null)
                {
                    axCZKEM1.EnableDevice(iMachineNumber, true);
                    throw e.Error;
                }
                // Every staged row is processed, including rows left by an earlier run that failed
                // before its delete.
                DataTable table1 = SqlHelper.ExecuteTables("select * from tbkaoqintmp");
                DataTable tableUser = SqlHelper.ExecuteTables("select * from TBUserInfo");
                // Ordering by StartTime matters: the neighbour logic below treats the selected
                // shifts as consecutive in start order, with the first one following the last
                // across midnight.
                DataTable tableOrder = SqlHelper.ExecuteTables("select * from TBOrderList order by StartTime");
                // One row per user and shift, holding the shift's StartTime and EndTime plus the
                // cut points tm1, tm2 and tm3, all as "HHmm" text; GetKaoqin uses them to classify
                // punches.
                DataTable table = new DataTable();

                DataColumn dc = new DataColumn("UserID");
                table.Columns.Add(dc);
                dc = new DataColumn("OrderID");
                table.Columns.Add(dc);
                dc = new DataColumn("StartTime");
                table.Columns.Add(dc);
                dc = new DataColumn("EndTime");
                table.Columns.Add(dc);
                dc = new DataColumn("tm1");
                table.Columns.Add(dc);
                dc = new DataColumn("tm2");
                table.Columns.Add(dc);
                dc = new DataColumn("tm3");
                table.Columns.Add(dc);

                for (int i = 0; i < tableUser.Rows.Count; i++)
                {
                    // OrderInfo is a comma list of shift ids, and the loop stops before the last
                    // split element; for a value such as "3,5," that element is the empty string
                    // after the final comma, giving " OrderID=3 or  OrderID=5 or ". A value with a
                    // single element builds no filter and the user gets no shift rows.
                    string[] arrOrderID = tableUser.Rows[i]["OrderInfo"].ToString().Split(',');
                    string strWhere = "";
                    for (int j = 0; j < arrOrderID.Length - 1; j++)
                        strWhere += " OrderID=" + arrOrderID[j] + " or ";
                    if (strWhere.Length > 0)
                    {
                        // Removes the trailing "or " (three characters) so the text is a complete
                        // filter for DataTable.Select.
                        strWhere = strWhere.Substring(0, strWhere.Length - 3);
                        DataRow[] drOrder = tableOrder.Select(strWhere);
                        for (int j = 0; j < drOrder.Length; j++)
                        {
                            string tm1, tm2, tm3;
                            // Example with shifts 0800-1200 and 1330-1730: tm1 is the midpoint
                            // from 1730 round midnight to 0800, which is 0045; tm2 is the midpoint
                            // of 0800 and 1200, 1000; tm3 is the midpoint of 1200 and 1330, 1245.
                            if (j == 0)
                            {
                                CountTime(drOrder[drOrder.Length - 1]["EndTime"].ToString(), drOrder[0]["StartTime"].ToString(), out tm1);
                                CountTime(drOrder[0]["StartTime"].ToString(), drOrder[0]["EndTime"].ToString(), out tm2);
                                // With a single shift both neighbours are the shift itself, so the
                                // window before its start and the one after its end share the same
                                // cut point across midnight.
                                if (drOrder.Length > 1)
                                    CountTime(drOrder[0]["EndTime"].ToString(), drOrder[1]["StartTime"].ToString(), out tm3);
                                else
                                    tm3 = tm1;
                                DataRow dr = table.NewRow();
                                dr["UserID"] = tableUser.Rows[i]["UserID"].ToString();
                                dr["OrderID"] = drOrder[j]["OrderID"].ToString();
                                dr["StartTime"] = drOrder[j]["StartTime"].ToString();
                                dr["EndTime"] = drOrder[j]["EndTime"].ToString();
                                dr["tm1"] = tm1;
                                dr["tm2"] = tm2;
                                dr["tm3"] = tm3;
                                table.Rows.Add(dr);
                                continue;
                            }
                            else if (j == drOrder.Length - 1)
                            {
                                CountTime(drOrder[j - 1]["EndTime"].ToString(), drOrder[j]["StartTime"].ToString(), out tm1);
                                CountTime(drOrder[j]["StartTime"].ToString(), drOrder[j]["EndTime"].ToString(), out tm2);
                                CountTime(drOrder[j]["EndTime"].ToString(), drOrder[0]["StartTime"].ToString(), out tm3);
                                DataRow dr = table.NewRow();
                                dr["UserID"] = tableUser.Rows[i]["UserID"].ToString();
                                dr["OrderID"] = drOrder[j]["OrderID"].ToString();
                                dr["StartTime"] = drOrder[j]["StartTime"].ToString();
                                dr["EndTime"] = drOrder[j]["EndTime"].ToString();
                                dr["tm1"] = tm1;
                                dr["tm2"] = tm2;
                                dr["tm3"] = tm3;
                                table.Rows.Add(dr);
                                continue;
                            }
                            else
                            {

                                // A middle shift takes its cut points from the shift before and
                                // the shift after.
                                CountTime(drOrder[j - 1]["EndTime"].ToString(), drOrder[j]["StartTime"].ToString(), out tm1);
                                CountTime(drOrder[j]["StartTime"].ToString(), drOrder[j]["EndTime"].ToString(), out tm2);
                                CountTime(drOrder[j]["EndTime"].ToString(), drOrder[j + 1]["StartTime"].ToString(), out tm3);
                                DataRow dr = table.NewRow();
                                dr["UserID"] = tableUser.Rows[i]["UserID"].ToString();
                                dr["OrderID"] = drOrder[j]["OrderID"].ToString();
                                dr["StartTime"] = drOrder[j]["StartTime"].ToString();
                                dr["EndTime"] = drOrder[j]["EndTime"].ToString();
                                dr["tm1"] = tm1;
                                dr["tm2"] = tm2;
                                dr["tm3"] = tm3;
                                table.Rows.Add(dr);
                                continue;
                            }
                        }
                    }
                }


                // Collects the staged row ids into one OR filter so a single delete removes
                // exactly the rows processed here.
                string strDel = "";
                for (int i = 0; i < table1.Rows.Count; i++)
                {

                    // A punch whose user has no shift rows gives an empty array; GetKaoqin then
                    // writes nothing, but the staged row is still listed for deletion.
                    DataRow[] dr = table.Select("UserID='" + SqlText(table1.Rows[i]["user_id"]) + "'");
                    GetKaoqin(dr, table1.Rows[i]["io_time"].ToString());
                    strDel+=" id="+table1.Rows[i]["id"].ToString()+" or ";
                }
                // The delete and the log clear run only after every punch was applied; an
                // exception from GetKaoqin jumps to the catch, leaving both the staged rows and
                // the device log for another run.
                if (strDel.Length > 0)
                {
                    strDel = strDel.Substring(0, strDel.Length - 3);
                    SqlHelper.ExecuteNonQuery("delete from tbkaoqintmp where " + strDel);

                    // The device is disabled around ClearGLog and RefreshData is called only when
                    // the clear reports success.
                    axCZKEM1.EnableDevice(iMachineNumber, false);
                    if (axCZKEM1.ClearGLog(iMachineNumber))
                    {
                        axCZKEM1.RefreshData(iMachineNumber);
                    }
                    axCZKEM1.EnableDevice(iMachineNumber, true);
                }

                // Reached only on the success path; the error branches skip the disconnect.
                axCZKEM1.Disconnect();
                MessageBox.Show("考勤机考勤记录获取成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs after success or failure, undoing what imageButton1_Click did: the overlay is
            // hidden and the button text and enabled state are restored.
            loading.HideOpaqueLayer();
            imageButton1.Text = "获取考勤机考勤记录";
            imageButton1.Enabled = true;
        }

        private void Query_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ParamInfo.KAOQIN == "2" || ParamInfo.KAOQIN == "3")
            {
                try
                {
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Validates the range, then fills the grid with one row of counts per active user from
        /// TBKaoqinList.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (endDate.Value > DateTime.Now)
            {
                MessageBox.Show("结束日期不能大于当前日期！");
                return;
            }
            if (strDate.Value > endDate.Value)
            {
                MessageBox.Show("开始日期不能大于结束日期！");
                return;
            }

            // Number of calendar days in the range, inclusive: from the 1st to the 31st gives 30
            // whole days plus 1, so 31. Days truncates, so pickers holding different times of day
            // can lose a partial day.
            var ret = new TimeSpan(endDate.Value.Ticks - strDate.Value.Ticks).Days + 1;
            if (ret > 60)
            {
                MessageBox.Show("查询日期范围不能大于60天！");
                return;
            }


            string strBetween = "";
            // One equality term per day in the range, so three days give three terms; the trailing
            // "or " is removed afterwards.
            for (DateTime tmpDate = strDate.Value; tmpDate <= endDate.Value; tmpDate = tmpDate.AddDays(1))
                strBetween += " Dates = '" + tmpDate.ToString("yyyyMMdd") + "' or ";
            if (strBetween.Length > 3)
                strBetween = strBetween.Substring(0, strBetween.Length - 3);

            // Active users only (UserID not '0000', UseYN = 0); the count columns start as empty
            // strings and btn carries the link text shown in the grid.
            DataTable dt = SqlHelper.ExecuteTables("select UserID,UserName0 UserName,'' chidao,'' zaotui,'' kuanggong,'' qingjia,'详情' btn from TBUserInfo WHERE UserID<>'0000' and UseYN=0 ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string userId = SqlText(dt.Rows[i]["UserID"]);
                // With DB_TYPE "1" the queries compare trim(Dates); GetKaoqin writes Dates as
                // "yyyyMMdd " with a trailing space, and the other branch compares the stored
                // value as it is.
                if (ConfigurationSettings.AppSettings.Get("DB_TYPE").ToString() == "1")
                {
                    // Late days count Gubum 1 or 3, early-leave days Gubum 2 or 3, leave days
                    // Gubum 5; DISTINCT makes a day with several shift rows count once.
                    dt.Rows[i]["chidao"] = SqlHelper.ExecuteScalar("select count(DISTINCT(trim(Dates))) from TBKaoqinList where UserID='" + userId + "' and (Gubum=1 or Gubum=3) and trim(Dates)>='" + strDate.Value.ToString("yyyyMMdd") + "' and trim(Dates)<='" + endDate.Value.ToString("yyyyMMdd") + "'").ToString();
                    dt.Rows[i]["zaotui"] = SqlHelper.ExecuteScalar("select count(DISTINCT(trim(Dates))) from TBKaoqinList where UserID='" + userId + "' and (Gubum=2 or Gubum=3) and trim(Dates)>='" + strDate.Value.ToString("yyyyMMdd") + "' and trim(Dates)<='" + endDate.Value.ToString("yyyyMMdd") + "'").ToString();
                    dt.Rows[i]["qingjia"] = SqlHelper.ExecuteScalar("select count(DISTINCT(trim(Dates))) from TBKaoqinList where UserID='" + userId + "' and Gubum=5 and trim(Dates)>='" + strDate.Value.ToString("yyyyMMdd") + "' and trim(Dates)<='" + endDate.Value.ToString("yyyyMMdd") + "'").ToString();
                    // Absent days are the range's day count minus the days having any record at
                    // all, whatever its Gubum: a 31-day range with records on 22 days gives 9.
                    int tmpNum = Convert.ToInt32(SqlHelper.ExecuteScalar("select count(DISTINCT(trim(Dates))) from TBKaoqinList where UserID='" + userId + "' and ("+ strBetween.Replace(" Dates = ", " trim(Dates) = ") + ")"));
                    dt.Rows[i]["kuanggong"] = ret- tmpNum;
                }
                else 
                {
                    dt.Rows[i]["chidao"] = SqlHelper.ExecuteScalar("select count(DISTINCT(Dates)) from TBKaoqinList where UserID='" + userId + "' and (Gubum=1 or Gubum=3) and Dates>='" + strDate.Value.ToString("yyyyMMdd") + "' and Dates<='" + endDate.Value.ToString("yyyyMMdd") + "'").ToString();
                    dt.Rows[i]["zaotui"] = SqlHelper.ExecuteScalar("select count(DISTINCT(Dates)) from TBKaoqinList where UserID='" + userId + "' and (Gubum=2 or Gubum=3) and Dates>='" + strDate.Value.ToString("yyyyMMdd") + "' and Dates<='" + endDate.Value.ToString("yyyyMMdd") + "'").ToString();
                    dt.Rows[i]["qingjia"] = SqlHelper.ExecuteScalar("select count(DISTINCT(Dates)) from TBKaoqinList where UserID='" + userId + "' and Gubum=5 and Dates>='" + strDate.Value.ToString("yyyyMMdd") + "' and Dates<='" + endDate.Value.ToString("yyyyMMdd") + "'").ToString();
                    int tmpNum = Convert.ToInt32(SqlHelper.ExecuteScalar("select count(DISTINCT(Dates)) from TBKaoqinList where UserID='" + userId + "' and (" + strBetween + ")"));
                    dt.Rows[i]["kuanggong"] =ret- tmpNum;
                }
            }
            gvUser.DataSource = dt;
        }


        /// <summary>
        /// The button is disabled and the overlay shown before the worker starts, so a second click
        /// cannot call RunWorkerAsync while it is busy; the completion handler restores both.
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            if (ParamInfo.KAOQIN == "2" || ParamInfo.KAOQIN == "3")
            {

                imageButton1.Text = "获取考勤记录中。。。";
                imageButton1.Enabled = false;
                loading.ShowOpaqueLayer(this, "请稍候，信息同步考勤机中。。。");

                backgroundWorker1.RunWorkerAsync();
            }
        }



        /// <summary>
        /// For each of the user's shift rows the punch is tested against four consecutive windows,
        /// (tm1, StartTime], (StartTime, tm2], (tm2, EndTime] and (EndTime, tm3], and each window
        /// containing it inserts or updates the one TBKaoqinList row for user, punch date and
        /// OrderID. Gubum works as bits read by btnSave_Click: 1 and 3 count as late, 2 and 3 as
        /// early leave. Exceptions are rethrown to the completion handler, which stops processing
        /// the remaining punches.
        /// </summary>
        private void GetKaoqin(DataRow[] dr, string tm)
        {
            try
            {
                // Normalising first gives every stored StartTime and EndTime the same "yyyy-MM-dd
                // HH:mm:ss" form.
                tm = Convert.ToDateTime(tm).ToString("yyyy-MM-dd HH:mm:ss");
                DateTime tmStr, tmOne, tmTwo, orderStr,orderEnd;
                for (int i = 0; i < dr.Length; i++)
                {
                    string userId = SqlText(dr[i]["UserID"]);
                    string orderId = SqlText(dr[i]["OrderID"]);
                    // Each bound is the punch's own date joined to the row's "HHmm" text split
                    // into hours and minutes, so the text is expected to be four digits.
                    tmStr = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm1"].ToString().Substring(0, 2) + ":" + dr[i]["tm1"].ToString().Substring(2) + ":00");
                    tmOne = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm2"].ToString().Substring(0, 2) + ":" + dr[i]["tm2"].ToString().Substring(2) + ":00");
                    tmTwo = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm3"].ToString().Substring(0, 2) + ":" + dr[i]["tm3"].ToString().Substring(2) + ":00");
                    orderStr= Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["StartTime"].ToString().Substring(0, 2) + ":" + dr[i]["StartTime"].ToString().Substring(2) + ":00");
                    orderEnd= Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["EndTime"].ToString().Substring(0, 2) + ":" + dr[i]["EndTime"].ToString().Substring(2) + ":00");
                                                                        
                    // If the lower bound is later in the day than the upper, the window crosses
                    // midnight: a punch after the lower bound moves the upper bound on one day, any
                    // other moves the lower bound back one day. Each later window
                    // applies the same rule to its own lower bound after rebuilding its bounds
                    // from the row.
                    if (tmStr > orderStr)
                        if (Convert.ToDateTime(tm) > tmStr) orderStr = orderStr.AddDays(1); else tmStr = tmStr.AddDays(-1);
                    // On-time arrival window. A new row stores only the start with Gubum 2; on an
                    // existing row the earliest start is kept and the late part of the flag is
                    // cleared, 1 becoming 0 and 3 becoming 2.
                    if (Convert.ToDateTime(tm) > tmStr && Convert.ToDateTime(tm) <= orderStr)
                    {
                        // Rows are keyed by the punch's calendar date, written with the same
                        // trailing space as the insert, so a punch after midnight in a night shift
                        // is stored under the day it happened.
                        DataTable tmpdt = SqlHelper.ExecuteTables("select * from TBKaoqinList where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                        if (tmpdt.Rows.Count == 0)
                        {
                            SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)values('" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "','" + userId + "','" + orderId + "','" + tm + "','','2','考勤机')");
                        }
                        else
                        {
                            if (tmpdt.Rows[0]["Gubum"].ToString() == "0")
                            {
                                if (tmpdt.Rows[0]["StartTime"].ToString().Trim() == "" || Convert.ToDateTime(tmpdt.Rows[0]["StartTime"].ToString()) > Convert.ToDateTime(tm))
                                {
                                   SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" + tm + "' where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "1")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" + tm + "',Gubum=0 where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "2")
                            {
                                if (tmpdt.Rows[0]["StartTime"].ToString().Trim() == "" || Convert.ToDateTime(tmpdt.Rows[0]["StartTime"].ToString()) > Convert.ToDateTime(tm))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" + tm + "' where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "3")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" + tm + "',Gubum=2 where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                            }
                        }
                    }

                    tmOne = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm2"].ToString().Substring(0, 2) + ":" + dr[i]["tm2"].ToString().Substring(2) + ":00");
                    tmTwo = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm3"].ToString().Substring(0, 2) + ":" + dr[i]["tm3"].ToString().Substring(2) + ":00");
                    orderStr = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["StartTime"].ToString().Substring(0, 2) + ":" + dr[i]["StartTime"].ToString().Substring(2) + ":00");
                    orderEnd = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["EndTime"].ToString().Substring(0, 2) + ":" + dr[i]["EndTime"].ToString().Substring(2) + ":00");

                    // Example for a 2200-0600 shift with tm2 0200: a 23:30 punch moves the upper
                    // bound to 02:00 the next day; a 01:00 punch moves 22:00 back to the day
                    // before; either way the punch falls inside.
                    if (orderStr > tmOne)
                        if (Convert.ToDateTime(tm) > orderStr) tmOne = tmOne.AddDays(1); else orderStr = orderStr.AddDays(-1);
                    // Late arrival window. A new row gets Gubum 1; rows with 1 or 3 keep the
                    // earliest start, a row with 2 and no start gets this start and becomes 3, and
                    // a row with 0 is left as is.
                    if (Convert.ToDateTime(tm) > orderStr && Convert.ToDateTime(tm) <= tmOne)
                    {
                        DataTable tmpdt = SqlHelper.ExecuteTables("select * from TBKaoqinList where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                        if (tmpdt.Rows.Count == 0)
                        {
                            SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)values('" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "','" + userId + "','" + orderId + "','" + tm + "','','1','考勤机')");
                        }
                        else
                        {
                            if (tmpdt.Rows[0]["Gubum"].ToString() == "1")
                            {
                                if (tmpdt.Rows[0]["StartTime"].ToString().Trim() == "" || Convert.ToDateTime(tmpdt.Rows[0]["StartTime"].ToString()) > Convert.ToDateTime(tm))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" + tm + "' where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }

                            if (tmpdt.Rows[0]["Gubum"].ToString() == "2")
                            {
                                if (tmpdt.Rows[0]["StartTime"].ToString().Trim() == "")
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" + tm + "',Gubum=3 where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "3")
                            {
                                if (tmpdt.Rows[0]["StartTime"].ToString().Trim() == ""|| Convert.ToDateTime(tmpdt.Rows[0]["StartTime"].ToString()) > Convert.ToDateTime(tm))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" + tm + "' where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }
                        }
                    }

                    tmOne = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm2"].ToString().Substring(0, 2) + ":" + dr[i]["tm2"].ToString().Substring(2) + ":00");
                    tmTwo = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm3"].ToString().Substring(0, 2) + ":" + dr[i]["tm3"].ToString().Substring(2) + ":00");
                    orderEnd = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["EndTime"].ToString().Substring(0, 2) + ":" + dr[i]["EndTime"].ToString().Substring(2) + ":00");

                    if (tmOne > orderEnd)
                        if (Convert.ToDateTime(tm) > tmOne) orderEnd = orderEnd.AddDays(1); else tmOne = tmOne.AddDays(-1);
                    // Early departure window. A new row stores only the end with Gubum 3; a row
                    // with 1 and no end gets this end and becomes 3, rows with 2 or 3 keep the
                    // latest end, and a row with 0 is left as is.
                    if (Convert.ToDateTime(tm) > tmOne && Convert.ToDateTime(tm) <= orderEnd)
                    {
                        DataTable tmpdt = SqlHelper.ExecuteTables("select * from TBKaoqinList where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                        if (tmpdt.Rows.Count == 0)
                        {
                            SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)values('" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "','" + userId + "','" + orderId + "','','" + tm + "','3','考勤机')");
                        }
                        else
                        {
                            if (tmpdt.Rows[0]["Gubum"].ToString() == "1")
                            {
                                if (tmpdt.Rows[0]["EndTime"].ToString().Trim() == "")
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" + tm + "',Gubum=3 where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "2")
                            {
                                if (tmpdt.Rows[0]["EndTime"].ToString().Trim() == "" || Convert.ToDateTime(tmpdt.Rows[0]["EndTime"].ToString()) < Convert.ToDateTime(tm))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" + tm + "' where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "3")
                            {
                                if (tmpdt.Rows[0]["EndTime"].ToString().Trim() == ""|| Convert.ToDateTime(tmpdt.Rows[0]["EndTime"].ToString()) < Convert.ToDateTime(tm))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" + tm + "' where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                                }
                            }
                        }
                    }

                    tmTwo = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["tm3"].ToString().Substring(0, 2) + ":" + dr[i]["tm3"].ToString().Substring(2) + ":00");
                    orderEnd = Convert.ToDateTime(Convert.ToDateTime(tm).ToString("yyyy-MM-dd ") + dr[i]["EndTime"].ToString().Substring(0, 2) + ":" + dr[i]["EndTime"].ToString().Substring(2) + ":00");

                    if (orderEnd > tmTwo)
                        if (Convert.ToDateTime(tm) > orderEnd) tmTwo = tmTwo.AddDays(1); else orderEnd = orderEnd.AddDays(-1);
                    // On-time departure window. A new row gets Gubum 1 because no start was
                    // recorded; on existing rows the end is set and the early part is cleared, 2
                    // becoming 0 and 3 becoming 1, while a row with 1 just takes this end.
                    if (Convert.ToDateTime(tm) > orderEnd && Convert.ToDateTime(tm) <= tmTwo)
                    {
                        DataTable tmpdt = SqlHelper.ExecuteTables("select * from TBKaoqinList where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                        if (tmpdt.Rows.Count == 0)
                        {
                            SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)values('" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "','" + userId + "','" + orderId + "','','" + tm + "','1','考勤机')");
                        }
                        else
                        {
                            if (tmpdt.Rows[0]["Gubum"].ToString() == "1")
                            {                              
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" + tm + "' where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");                                
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "2")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" + tm + "',Gubum=0 where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                            }
                            else if (tmpdt.Rows[0]["Gubum"].ToString() == "3")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" + tm + "',Gubum=1 where UserID='" + userId + "' and Dates='" + Convert.ToDateTime(tm).ToString("yyyyMMdd ") + "' and OrderID='" + orderId + "'");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns null into an empty string and doubles single quotes so the value can sit inside a
        /// quoted SQL literal.
        /// </summary>
        private static string SqlText(object value)
        {
            return (value ?? "").ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns as "HHmm" the point halfway between two "HHmm" times. Example "0900", "1200":
        /// (09:00 - 12:00) / 2 is minus 1 hour 30, so Hours -1 and Minutes -30, and 12:00 moved by
        /// both gives "1030". Today's date only anchors the arithmetic and is dropped by the
        /// format.
        /// </summary>
        private void CountTime(string str, string end, out string tm)
        {
            try
            {
                int hour;
                int minute;
                // Four-digit "HHmm" values order like times, so an integer compare works; equal
                // values take the else branch, a full day, giving 12 hours before end.
                if (Convert.ToInt32(end) > Convert.ToInt32(str))
                {
                    hour = new TimeSpan((Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00").Ticks - Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00").Ticks) / 2).Hours;
                    minute = new TimeSpan((Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00").Ticks - Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00").Ticks) / 2).Minutes;
                    tm = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00").AddHours(hour).AddMinutes(minute).ToString("HHmm");
                }
                else
                {
                    // Here end is taken on the next day: "1800", "0800" gives minus 14 hours,
                    // halved to minus 7, and 08:00 minus 7 hours is "0100".
                    hour = new TimeSpan((Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00").Ticks - Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00").Ticks) / 2).Hours;
                    minute = new TimeSpan((Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00").Ticks - Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00").Ticks) / 2).Minutes;
                    tm = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00").AddHours(hour).AddMinutes(minute).ToString("HHmm");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// Header clicks (RowIndex -1) are ignored; a click in the link column opens QueryS modally
        /// with that row's id and name and the pickers' current range as yyyyMMdd, which may differ
        /// from the range last queried.
        /// </summary>
        private void gvUser_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (gvUser.Columns[e.ColumnIndex].Name == "btn")
            {

                QueryS obj = new QueryS(gvUser.Rows[e.RowIndex].Cells["UserID"].Value.ToString(), gvUser.Rows[e.RowIndex].Cells["UserName"].Value.ToString(), strDate.Value.ToString("yyyyMMdd"), endDate.Value.ToString("yyyyMMdd"));
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Exports what the grid currently shows, so it reflects the last query run with btnSave.
        /// </summary>
        private void imageButton2_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel.DataGridviewShowToExcel(gvUser, false);
        }
    }
}
