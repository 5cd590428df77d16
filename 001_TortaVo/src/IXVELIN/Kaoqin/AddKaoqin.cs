/*
 * A dialog that writes one employee's leave or a manually entered attendance punch into
 * TBKaoqinList. The constructor stores the user ID, display name and mode flag, which
 * AddKaoqin_Load reads to relabel the form and choose between the shift combo and the time picker.
 * On save in leave mode, rows with Gubum 5 are inserted or overwritten. In attendance mode, the
 * shift's start and end are read and two dividing times, tm1 and tm2, are derived from them.
 * checkGubum classifies the punch against these four times, and the handler merges that class into
 * any existing row for the date.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Kaoqin
{
    /// <summary>
    /// A form bound to one employee: every query it runs filters on the id given to the
    /// constructor, and gb switches all behaviour between the leave path and the attendance path.
    /// </summary>
    public class AddKaoqin : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label lbDate;
        /// <summary>
        /// Supplies the yyyyMMdd value used as the Dates key in every WHERE clause and as the date
        /// half of every stored punch stamp.
        /// </summary>
        private System.Windows.Forms.DateTimePicker Dates;
        private System.Windows.Forms.Label lbTime;
        private TortaVo.Common.Controls.ImageButton btnSave;
        /// <summary>
        /// Supplies the HHmmss half of the punch stamp. It is only read on the attendance path and
        /// is hidden in leave mode.
        /// </summary>
        private System.Windows.Forms.DateTimePicker Times;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRemark;
        /// <summary>
        /// Lists every TBOrderList row plus an extra first entry whose OrderID is "0". Its value is
        /// only read on the leave path.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOrder;
        /// <summary>
        /// The user ID spliced into every query. It is also the key for the tbkaoqintmp delete that
        /// runs when a new attendance row is inserted.
        /// </summary>
        private string id = "";
        private string nm = "";
        /// <summary>
        /// Only the value "1" selects leave mode; any other value, including the empty default,
        /// runs the attendance path.
        /// </summary>
        private string gb = "";        
        /// <summary>
        /// Holds no components in this form, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The three arguments are only read by the Load and save handlers, so they are already in
        /// place before either handler can run.
        /// </summary>
        public AddKaoqin(string _id, string _nm, string _gb)
        {
            id = _id;
            nm = _nm;
            gb = _gb;
            InitializeComponent();
        }

        private void AddKaoqin_Load(object sender, EventArgs e)
        {
            // Reads every shift. The row inserted next keeps the list non-empty, so setting
            // SelectedIndex to 0 below succeeds even when TBOrderList has no rows.
            DataTable dt = SqlHelper.ExecuteTables("select OrderID,OrderName0 from TBOrderList");
            DataRow dr = dt.NewRow();
            dr["OrderID"] = "0";
            dr["OrderName0"] = "全天";
            // Inserting at position 0 puts the OrderID "0" entry first, which is what the
            // SelectedIndex == 0 test in btnSave_Click relies on to pick the whole-day branch.
            dt.Rows.InsertAt(dr, 0);
            cmbOrder.DataSource = dt;
            cmbOrder.DisplayMember = "OrderName0";
            cmbOrder.ValueMember = "OrderID";
            cmbOrder.SelectedIndex = 0;
            
            //gb=1请假记录 gb=0是考勤记录
            if (gb == "1")
            {
                // In leave mode the shift combo replaces the time picker. Both controls are placed
                // at (293,69), so each mode hides one of them to keep only one visible.
                this.Text = "申请请假管理";
                lbDate.Text = "请假日期";
                lbTime.Text = "请假班次";
                Times.Visible = false;
            }
            else
            {
                this.Text = "手动考勤管理"; 
                // Attendance mode keeps the time picker at the shared position and hides the
                // combo.
                cmbOrder.Visible = false;
            }
            // The display name is only shown here and never written to the database.
            lbMsg.Text = "员工名称：" + nm;
        }

        /// <summary>
        /// Leave mode either writes leave rows for the selected date or overwrites existing ones.
        /// Attendance mode classifies the picked date and time with checkGubum and then inserts or
        /// updates the single attendance row for that date.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Doubles single quotes so the remark stays one SQL string literal, for example it's
            // becomes it''s inside the quoted value.
            string remark = txtRemark.Text.Replace("'", "''");
            // Row 0 of this table is read for OrderInfo on the whole-day leave path and for
            // OrderID on the attendance path, so both paths expect the user row to exist.
            DataTable dtuser = SqlHelper.ExecuteTables("select * from TBUserInfo where UserID='" + id + "'");
            if (gb == "1")
            {
                // Index 0 is the extra OrderID "0" entry added in Load. Choosing it replaces
                // everything recorded for that date with one leave row per shift listed in the
                // user's OrderInfo.
                if (cmbOrder.SelectedIndex == 0)
                {
                    // Deletes all of the user's rows for the date first, whatever their Gubum, so
                    // the inserts below do not sit beside earlier attendance or leave rows.
                    SqlHelper.ExecuteNonQuery("delete from TBKaoqinList where userid='" + id + "' and dates='" + Dates.Value.ToString("yyyyMMdd") + "'");
                    string[] wk = dtuser.Rows[0]["OrderInfo"].ToString().Split(',');
                    // The loop stops one piece short of the split. For an OrderInfo of "3,5," the
                    // pieces are "3", "5" and "", so rows are written for 3 and 5 and the empty
                    // piece after the trailing comma is skipped.
                    for (int i = 0; i < wk.Length - 1; i++)
                    {
                        // Leave rows carry Gubum 5 and empty start and end times. The attendance
                        // merge has no branch for a stored 5, so a later manual punch on this date
                        // changes nothing.
                        SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)" +
                                                  "values('" + Dates.Value.ToString("yyyyMMdd") + "','" + id + "','" + wk[i] + "','','','5','" + remark + "')");
                    }
                }
                else
                {
                    // A single-shift leave first counts the user's rows for the date, whatever
                    // their shift, to decide between overwriting and inserting.
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBKaoqinList where userid='" + id + "' and dates='" + Dates.Value.ToString("yyyyMMdd") + "'")) > 0)
                    {
                        // Answering No writes nothing, but the success message below is still
                        // shown because it follows the whole branch.
                        if (MessageBox.Show("当前日期已经存在考勤记录，是否要覆盖原记录？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The update hits every row of the user for that date: it clears both
                            // times, sets Gubum 5 and the remark, and keeps each row's existing
                            // OrderID, so the shift picked in the combo is not stored here.
                            SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='',EndTime='',Gubum='5',Remark='"+remark+"' where  userid='" + id + "' and dates='" + Dates.Value.ToString("yyyyMMdd") + "'");
                        }
                    }
                    else
                    {
                        // With no row for the date, one leave row is inserted for the selected
                        // shift.
                        SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)" +
                                              "values('" + Dates.Value.ToString("yyyyMMdd") + "','" + id + "','" + cmbOrder.SelectedValue.ToString() + "','','','5','" + remark + "')");
                    }
                }
                MessageBox.Show("请假申请成功！");
            }
            else
            {
                // A KAOQIN setting of "2" stops the attendance path before any query or write.
                if (ParamInfo.KAOQIN == "2")
                {
                    MessageBox.Show("不支持手动考勤！");
                    return;
                }
                this.Text = "手动考勤管理";                
                // Fetches the user's shift by its OrderID, which is spliced in without quotes. The
                // two empty columns tm1 and tm2 are placeholders that the loop below fills with
                // HHmm strings.
                DataTable dtorder =
                        SqlHelper.ExecuteTables("select OrderID,StartTime,EndTime,'' tm1,'' tm2 from TBOrderList where OrderID=" +
                                                dtuser.Rows[0]["OrderID"].ToString());
                // Without a matching shift row there is nothing to classify against, so nothing is
                // written.
                if (dtorder.Rows.Count == 0)
                {
                    MessageBox.Show("因当前员工的班次信息不正确，不能进行手动考勤！");
                    return;
                }
                // Every returned row gets its tm1 and tm2, but only row 0 is passed on to
                // checkGubum.
                for (int i = 0; i < dtorder.Rows.Count; i++)
                {
                    // Compares StartTime and EndTime as integers, so both must be four-digit HHmm
                    // strings; the Substring calls below also split them as HH and mm. A greater
                    // end means the shift lies within one day.
                    if (Convert.ToInt32(dtorder.Rows[i]["EndTime"]) > Convert.ToInt32(dtorder.Rows[i]["StartTime"]))
                    {
                        long tick1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").Ticks;
                        long tick2 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").Ticks;
                        // Half of the shift length. For 0900 to 1800 the difference is 9 hours, so
                        // m is 4h30m.
                        TimeSpan m = new TimeSpan((tick1 - tick2) / 2);
                        // Only the hour and minute components are kept. Half of a span under a day
                        // has no day part, and any seconds are dropped; for 0900 to 1731 the half
                        // is 4h15m30s, giving h=4 and s=15.
                        int h = m.Hours;
                        long tick3 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").Ticks;
                        long tick4 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").Ticks;
                        TimeSpan m1 = new TimeSpan((tick3 - tick4) / 2);
                        int s = m1.Minutes;
                        // tm1 becomes the middle of the shift: 0900 plus 4h30m gives "1330".
                        dtorder.Rows[i]["tm1"] = (Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").AddHours(h).AddMinutes(s)).ToString("HHmm");
                        // Start moved to the next day minus today's end gives the off-duty gap.
                        // For 0900 and 1800 that is 15 hours, so the half is 7h30m.
                        long tick5 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").AddDays(1).Ticks;
                        long tick6 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").Ticks;
                        h = new TimeSpan((tick5 - tick6) / 2).Hours;
                        long tick7 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").AddDays(1).Ticks;
                        long tick8 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").Ticks;
                        s = new TimeSpan((tick7 - tick8) / 2).Minutes;
                        // tm2 becomes the middle of the off-duty gap. 1800 plus 7h30m crosses
                        // midnight, and the HHmm format keeps only the time, giving "0130".
                        dtorder.Rows[i]["tm2"] = (Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").AddHours(h).AddMinutes(s)).ToString("HHmm");
                    }
                    else
                    {
                        // Here the end is not after the start, as with a shift that crosses
                        // midnight, and the roles swap. Half of start minus end is half the
                        // daytime off-duty gap: 2200 and 0600 give 16 hours, half 8 hours.
                        long tick1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").Ticks;
                        long tick2 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").Ticks;
                        TimeSpan m = new TimeSpan((tick1 - tick2) / 2);
                        int h = m.Hours;
                        long tick3 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").Ticks;
                        long tick4 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").Ticks;
                        TimeSpan m1 = new TimeSpan((tick3 - tick4) / 2);
                        int s = m1.Minutes;
                        // tm1 becomes the middle of the off-duty gap: 0600 plus 8 hours gives
                        // "1400".
                        dtorder.Rows[i]["tm1"] = (Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").AddHours(h).AddMinutes(s)).ToString("HHmm");

                        // End moved to the next day minus start gives the shift length: 0600 next
                        // day minus 2200 is 8 hours, half 4 hours, so tm2 is 2200 plus 4 hours,
                        // "0200". When start equals end, tm1 equals the end and tm2 lies 12 hours
                        // after the start.
                        long tick5 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").AddDays(1).Ticks;
                        long tick6 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").Ticks;
                        h = new TimeSpan((tick5 - tick6) / 2).Hours;
                        long tick7 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["EndTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["EndTime"].ToString().Substring(2) + ":00").AddDays(1).Ticks;
                        long tick8 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").Ticks;
                        s = new TimeSpan((tick7 - tick8) / 2).Minutes;
                        dtorder.Rows[i]["tm2"] = (Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd ") + dtorder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtorder.Rows[i]["StartTime"].ToString().Substring(2) + ":00").AddHours(h).AddMinutes(s)).ToString("HHmm");
                    }
                }
                string str = dtorder.Rows[0]["StartTime"].ToString();
                string end = dtorder.Rows[0]["EndTime"].ToString();
                string tm1 = dtorder.Rows[0]["tm1"].ToString();
                string tm2 = dtorder.Rows[0]["tm2"].ToString();
                // A 14-character stamp, yyyyMMdd followed by HHmmss, such as the chosen date
                // followed by "083000". It is stored as is, and checkGubum reads characters 8 to
                // 11 as HHmm.
                string tm = Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss");
                //checkgubum()返回结果--0,1,2,3
                string gubum = checkGubum(str, end, tm1, tm2, tm);

                // Only the first returned row is examined below, and every update targets all of
                // the user's rows for that date.
                DataTable dt =
                    SqlHelper.ExecuteTables("select * from TBKaoqinList where UserID='" + id + "' and Dates='" +
                                            Dates.Value.ToString("yyyyMMdd") + "' ");
                // t1 to t6 hold the year, month, day, hour, minute and second of a stored stamp,
                // and dt1 to dt6 the same parts of the new one. Both sets are reassembled as
                // "yyyy-MM-dd HH:mm:ss" so Convert.ToDateTime can compare them.
                string t1 = "", t2 = "", t3 = "", t4 = "", t5 = "", t6 = "";
                string dt1 = "", dt2 = "", dt3 = "", dt4 = "", dt5 = "", dt6 = "";
                // With no row for the date, codes 0 and 1 store the punch as StartTime, and codes
                // 2 and 3 store it as EndTime. The code itself goes into Gubum.
                if (dt.Rows.Count == 0)
                {
                    if (gubum == "0")
                    {
                        // The same command string also deletes the user's tbkaoqintmp rows, sent
                        // as one batch with the insert. The update branches further down do not
                        // run this delete.
                        SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)" +
                                                  "values('" + Dates.Value.ToString("yyyyMMdd") + "','" + id + "','" +
                                                  dtuser.Rows[0]["OrderID"] + "','" +
                                                  Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") + "','','0','" + remark + "');" +
                                                  "delete from tbkaoqintmp where id=" + id);
                    }
                    else if (gubum == "3")
                    {
                        // Code 3 fills only EndTime and leaves StartTime empty for a later punch
                        // to complete.
                        SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)" +
                                                  "values('" + Dates.Value.ToString("yyyyMMdd") + "','" + id + "','" +
                                                  dtuser.Rows[0]["OrderID"] + "','','" +
                                                  Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") + "','3','" + remark + "');" +
                                                  "delete from tbkaoqintmp where id=" + id);
                    }
                    else if (gubum == "1")
                    {
                        // Code 1 is stored like code 0, in StartTime, but keeps its own Gubum
                        // value.
                        SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)" +
                                                  "values('" + Dates.Value.ToString("yyyyMMdd") + "','" + id + "','" +
                                                  dtuser.Rows[0]["OrderID"] + "','" +
                                                  Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") + "','','1','" + remark + "');" +
                                                  "delete from tbkaoqintmp where id=" + id);
                    }
                    else if (gubum == "2")
                    {
                        // checkGubum only returns "0" to "3", so one of these four inserts runs
                        // whenever no row exists.
                        SqlHelper.ExecuteNonQuery("insert into TBKaoqinList (Dates,UserID,OrderID,StartTime,EndTime,Gubum,Remark)" +
                                                  "values('" + Dates.Value.ToString("yyyyMMdd") + "','" + id + "','" +
                                                  dtuser.Rows[0]["OrderID"] + "','','" +
                                                  Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") + "','2','" + remark + "');" +
                                                  "delete from tbkaoqintmp where id=" + id);
                    }
                }
                else
                {
                    //1、gubum='0'
                    if (dt.Rows[0]["gubum"].ToString() == "0")
                    {
                        // For a stored Gubum of 0, a code 0 or 3 punch only adjusts the times. A
                        // code 1 or 2 punch fills an empty slot and changes Gubum to the new code.
                        if (gubum == "0")
                        {
                            // An empty StartTime is filled directly without comparison.
                            if (dt.Rows[0]["StartTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                            else
                            {
                                // Splitting by fixed offsets requires the stored StartTime to be
                                // the full 14-character stamp.
                                t1 = dt.Rows[0]["StartTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["StartTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["StartTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["StartTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["StartTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["StartTime"].ToString().Substring(12, 2);
                                dt1 =(Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                // Replaces StartTime only when the stored one is later, which
                                // keeps the earliest clock-in. A stored 083500 against a new
                                // 082000 is replaced; against a new 084000 it stays.
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) >Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " +dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                            }
                        }
                        else if (gubum == "1")
                        {                            
                            // A code 1 punch only writes when StartTime is empty, and then also
                            // sets Gubum to 1. An existing start time is left as it is.
                            if (dt.Rows[0]["StartTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "',gubum=1 where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                        }
                        else if (gubum == "2")
                        {                            
                            // A code 2 punch fills an empty EndTime and sets Gubum to 2. Otherwise
                            // it writes nothing.
                            if (dt.Rows[0]["EndTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "',gubum=2 where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                        }
                        else if (gubum == "3")
                        {                            
                            // An empty EndTime is filled directly; otherwise the comparison below
                            // decides.
                            if (dt.Rows[0]["EndTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                            else
                            {
                                t1 = dt.Rows[0]["EndTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["EndTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["EndTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["EndTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["EndTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["EndTime"].ToString().Substring(12, 2);
                                dt1 =
                                    (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 =
                                    (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 =
                                    (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 =
                                    (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                // Replaces EndTime only when the stored one is earlier, which
                                // keeps the latest clock-out. A stored 180500 against a new 183000
                                // is replaced.
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) <Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " + dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                              Dates.Value.ToString("yyyyMMdd") +
                                                              Times.Value.ToString("HHmmss") + "' where UserID='" + id +
                                                              "' and Dates='" + Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                            }
                        }
                        
                    }

                    else if (dt.Rows[0]["gubum"].ToString() == "1")
                    {
                        // For a stored Gubum of 1, a code 0 punch overwrites StartTime without
                        // comparing and moves Gubum to 0.
                        if (gubum == "0")
                        {
                            SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                      Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                      "',gubum=0 where UserID='" + id + "' and Dates='" +
                                                      Dates.Value.ToString("yyyyMMdd") + "'");
                        }
                        else if (gubum == "1")
                        {
                            if (dt.Rows[0]["StartTime"].ToString() == "")
                            {
                                // Same effect as the quoted updates elsewhere, but the values are
                                // passed as parameters. The row's Gubum stays 1.
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime=@StartTime where UserID=@UserID and Dates=@Dates",
                                                          new GPParameter("@StartTime", Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")),
                                                          new GPParameter("@UserID", id),
                                                          new GPParameter("@Dates", Dates.Value.ToString("yyyyMMdd")));
                            }
                            else
                            {
                                t1 = dt.Rows[0]["StartTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["StartTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["StartTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["StartTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["StartTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["StartTime"].ToString().Substring(12, 2);
                                dt1 =(Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                // Keeps the earlier of the stored and new start times, as in the
                                // stored-0 branch.
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) >Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " +dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                            }
                        }
                        else if (gubum == "2")
                        {
                            // A code 2 punch on a stored-1 row fills an empty EndTime and moves
                            // Gubum to 3.
                            if (dt.Rows[0]["EndTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "',gubum=3 where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                        }
                        else if (gubum == "3")
                        {
                            // A code 3 punch fills an empty EndTime, or else replaces it only with
                            // a later time, and leaves Gubum at 1.
                            if (dt.Rows[0]["EndTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                            else
                            {
                                t1 = dt.Rows[0]["EndTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["EndTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["EndTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["EndTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["EndTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["EndTime"].ToString().Substring(12, 2);
                                dt1 =
                                    (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 =
                                    (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 =
                                    (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                // Keeps the later of the stored and new end times.
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) <Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " + dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                              Dates.Value.ToString("yyyyMMdd") +
                                                              Times.Value.ToString("HHmmss") + "' where UserID='" + id +
                                                              "' and Dates='" + Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                            }
                        }
                    }


                    else if (dt.Rows[0]["gubum"].ToString() == "2")
                    {
                        // For a stored Gubum of 2, a code 0 punch fills or moves StartTime earlier
                        // and leaves Gubum unchanged.
                        if (gubum == "0")
                        {
                            if (dt.Rows[0]["StartTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                            else
                            {
                                t1 = dt.Rows[0]["StartTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["StartTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["StartTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["StartTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["StartTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["StartTime"].ToString().Substring(12, 2);
                                dt1 =(Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) > Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " + dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                            }
                        }
                        else if (gubum == "1")
                        {
                            // A code 1 punch fills an empty StartTime and moves Gubum to 3.
                            // Otherwise it writes nothing.
                            if (dt.Rows[0]["StartTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "',gubum=3 where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                            }
                        }
                        else if (gubum == "2")
                        {
                                // This branch compares with the stored EndTime directly and so
                                // expects it to hold a 14-character stamp. It keeps the later of
                                // the two end times.
                                t1 = dt.Rows[0]["EndTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["EndTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["EndTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["EndTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["EndTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["EndTime"].ToString().Substring(12, 2);
                                dt1 =(Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) <Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " + dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                              Dates.Value.ToString("yyyyMMdd") +
                                                              Times.Value.ToString("HHmmss") + "' where UserID='" + id +
                                                              "' and Dates='" + Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                        }
                        else if (gubum == "3")
                        {
                                // A code 3 punch overwrites EndTime without comparing and moves
                                // Gubum to 0.
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "',gubum=0 where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                        }
                    }
                    //3
                    else if (dt.Rows[0]["gubum"].ToString() == "3")
                    {
                        // For a stored Gubum of 3, a code 0 punch overwrites StartTime without
                        // comparing and moves Gubum to 2.
                        if (gubum == "0")
                        {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "',gubum=2 where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");                         
                        }
                        else if (gubum == "1")
                        {
                            // A code 1 punch fills an empty StartTime through parameters, or else
                            // keeps the earlier start.
                            if (dt.Rows[0]["StartTime"].ToString() == "")
                            {
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime=@StartTime where UserID=@UserID and Dates=@Dates",
                                                          new GPParameter("@StartTime", Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")),
                                                          new GPParameter("@UserID", id),
                                                          new GPParameter("@Dates", Dates.Value.ToString("yyyyMMdd")));
                            }
                            else
                            {
                                t1 = dt.Rows[0]["StartTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["StartTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["StartTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["StartTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["StartTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["StartTime"].ToString().Substring(12, 2);
                                dt1 =(Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) > Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " + dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set StartTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "' where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                            }
                        }
                        else if (gubum == "2")
                        {
                                // As in the stored-2 branch, the stored EndTime is parsed directly
                                // and replaced only by a later punch.
                                t1 = dt.Rows[0]["EndTime"].ToString().Substring(0, 4);
                                t2 = dt.Rows[0]["EndTime"].ToString().Substring(4, 2);
                                t3 = dt.Rows[0]["EndTime"].ToString().Substring(6, 2);
                                t4 = dt.Rows[0]["EndTime"].ToString().Substring(8, 2);
                                t5 = dt.Rows[0]["EndTime"].ToString().Substring(10, 2);
                                t6 = dt.Rows[0]["EndTime"].ToString().Substring(12, 2);
                                dt1 =(Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(0, 4);
                                dt2 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(4, 2);
                                dt3 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(6, 2);
                                dt4 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(8, 2);
                                dt5 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(10, 2);
                                dt6 = (Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss")).Substring(12, 2);
                                if (Convert.ToDateTime(t1 + "-" + t2 + "-" + t3 + " " + t4 + ":" + t5 + ":" + t6) <Convert.ToDateTime(dt1 + "-" + dt2 + "-" + dt3 + " " + dt4 + ":" + dt5 + ":" + dt6))
                                {
                                    SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                              Dates.Value.ToString("yyyyMMdd") +
                                                              Times.Value.ToString("HHmmss") + "' where UserID='" + id +
                                                              "' and Dates='" + Dates.Value.ToString("yyyyMMdd") + "'");
                                }
                        }
                        else if (gubum == "3")
                        {
                                // A code 3 punch overwrites EndTime without comparing and moves
                                // Gubum to 1.
                                SqlHelper.ExecuteNonQuery("update TBKaoqinList set EndTime='" +
                                                          Dates.Value.ToString("yyyyMMdd") + Times.Value.ToString("HHmmss") +
                                                          "',gubum=1 where UserID='" + id + "' and Dates='" +
                                                          Dates.Value.ToString("yyyyMMdd") + "'");
                        }
                    }

                    else if (dt.Rows[0]["gubum"].ToString() == "4")
                    {
                    }
                }
                // Shown at the end of every path that got past the shift checks. That includes a
                // stored Gubum such as 4 or 5 that has no matching branch, where nothing was
                // written.
                MessageBox.Show("考勤申请成功！");
            }
        }
        /// <summary>
        /// 0:上班，1:上班未打卡，2:下班未打卡，3:下班
        /// </summary>
        /// <param name="str">上班时间</param>
        /// <param name="end">下班时间</param>
        /// <param name="tm1">上班区间结束时间</param>
        /// <param name="tm2">下班区间开始时间</param>
        /// <param name="tm">打卡时间</param>
        /// <returns></returns>
        private string checkGubum(string str, string end, string tm1, string tm2, string tm)
        {
            // Every branch below assigns only "0" to "3", so those are the only return values. "0"
            // is also what comes back when a punch matches no window, for example one that lands
            // exactly on tm2 in the date comparisons.
            string gubum = "0";
            // An end at or before the start means the shift crosses midnight (or lasts 24 hours).
            // In that case the caller has made tm1 the middle of the off-duty gap and tm2 the
            // middle of the shift.
            if (Convert.ToInt32(end) <= Convert.ToInt32(str))
            {
                //a)tm2<end
                if (Convert.ToInt32(tm2) < Convert.ToInt32(end))
                {
                    // Characters 8 to 11 of tm are the punch's HHmm. For 2200 to 0600, tm1 is 1400
                    // and tm2 is 0200; a punch at 1500 lies from tm1 up to the start, giving code
                    // 0.
                    if (Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(tm1) &&
                        Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(str))
                    {
                        gubum = "0";
                    }
                    else if (Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(tm1) &&
                             Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(end))
                    {
                        // A punch at 0700 lies from the end up to tm1, giving code 3. A punch
                        // exactly at 1400 was already caught by the first test.
                        gubum = "3";
                    }
                    else
                    {
                        // What remains lies inside the shift. A punch earlier than the end falls
                        // after midnight, so the shift began the previous day.
                        if (Convert.ToInt32(end) > Convert.ToInt32(tm.Substring(8, 4)))
                        {
                            // The start goes on the previous day, and the end and tm2 on the
                            // punch's day. For a punch at 0300 that gives 22:00 the day before,
                            // 06:00 and 02:00.
                            str = (Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(-1)).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";
                        }
                        else
                        {
                            // A punch after the start lies before midnight, so the end and tm2
                            // move to the next day.
                            str = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(1).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(1).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";
                        }
                        // The punch is rebuilt with its seconds replaced by 00, so an entry of
                        // 23:30:45 is compared as 23:30:00.
                        tm = tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2) +" " + tm.Substring(8, 2) + ":" + tm.Substring(10, 2) + ":00"; 
                        
                        // A punch at 2330 lies between 22:00 and 02:00 the next day, giving code
                        // 1. A punch at 0300 lies between 02:00 and 06:00, giving code 2.
                        if (Convert.ToDateTime(tm) > Convert.ToDateTime(str) &&
                            Convert.ToDateTime(tm) < Convert.ToDateTime(tm2))
                        {
                            gubum = "1";
                        }
                        else if (Convert.ToDateTime(tm) > Convert.ToDateTime(tm2) &&
                                 Convert.ToDateTime(tm) < Convert.ToDateTime(end))
                            gubum = "2";
                    }
                }
                    //b)tm2>=end
                else
                {
                    // Here tm2 falls on or after the end, as with 1800 to 0200, where tm1 is 1000
                    // and tm2 is 2200. The window tests are the same as in case a.
                    if (Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(tm1) &&
                        Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(str))
                    {
                        gubum = "0";
                    }
                    else if (Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(tm1) &&
                             Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(end))
                    {
                        gubum = "3";
                    }
                    else
                    {
                        // For a punch before the end, both the start and tm2 belong to the
                        // previous day. A punch at 0100 then lies between 22:00 the day before and
                        // 02:00, giving code 2.
                        if (Convert.ToInt32(end) > Convert.ToInt32(tm.Substring(8, 4)))
                        {
                            str = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(-1).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(-1).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";
                        }
                        else
                        {
                            // For a punch after the start, the start and tm2 stay on the same day
                            // and only the end moves forward. A punch at 2000 lies between 18:00
                            // and 22:00, giving code 1.
                            str = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(1).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";

                        }
                        tm = tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2) + " " +
                             tm.Substring(8, 2) + ":" + tm.Substring(10, 2) + ":00"; 

                        if (Convert.ToDateTime(tm) > Convert.ToDateTime(str) &&
                            Convert.ToDateTime(tm) < Convert.ToDateTime(tm2))
                        {
                            gubum = "1";
                        }
                        else if (Convert.ToDateTime(tm) > Convert.ToDateTime(tm2) &&
                                 Convert.ToDateTime(tm) < Convert.ToDateTime(end))
                            gubum = "2";
                    }
                }
            }

            else
            {
                //a)tm2<str
                if (Convert.ToInt32(tm2) < Convert.ToInt32(str))
                {
                    // Here the shift lies within one day, tm1 is its middle and tm2 is the middle
                    // of the off-duty gap. For 0900 to 1800, tm1 is 1330 and tm2 is 0130, and a
                    // punch at 1500 lies from tm1 to the end, giving code 2.
                    if (Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(tm1) &&
                        Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(end))
                    {
                        gubum = "2";
                    }
                    else if (Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(tm1) &&
                             Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(str))
                    {
                        // A punch at 1000 lies from the start to tm1, giving code 1.
                        gubum = "1";
                    }
                    else
                    {
                        // A punch before the start is matched against that day's start and the
                        // previous day's end. The start itself never reaches here, because the
                        // code 1 test already accepts it.
                        if (Convert.ToInt32(str) >= Convert.ToInt32(tm.Substring(8, 4)))
                        {
                            str = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(-1).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";
                        }
                        else
                        {
                            // A punch after the end is matched against the next day's start and
                            // tm2. A punch at 1900 lies between 18:00 and 01:30 the next day,
                            // giving code 3.
                            str = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(1).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(1).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";
                        }
                        tm = tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2) + " " +
                             tm.Substring(8, 2) + ":" + tm.Substring(10, 2) + ":00";
                        
                        // A punch at 0830 lies between 01:30 and 09:00, giving code 0. A punch at
                        // 0100 lies between 18:00 the day before and 01:30, giving code 3.
                        if (Convert.ToDateTime(tm) > Convert.ToDateTime(tm2) &&
                            Convert.ToDateTime(tm) < Convert.ToDateTime(str))
                        {
                            gubum = "0";
                        }
                        else if (Convert.ToDateTime(tm) < Convert.ToDateTime(tm2) &&
                                 Convert.ToDateTime(tm) > Convert.ToDateTime(end))
                            gubum = "3";
                    }
                }
                else
                {
                    // Here tm2 falls on or after the start, as with 0100 to 0900, where tm1 is
                    // 0500 and tm2 is 1700.
                    if (Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(tm1) &&
                        Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(end))
                    {
                        gubum = "2";
                    }
                    else if (Convert.ToInt32(tm.Substring(8, 4)) <= Convert.ToInt32(tm1) &&
                             Convert.ToInt32(tm.Substring(8, 4)) >= Convert.ToInt32(str))
                    {
                        gubum = "1";
                    }
                    else
                    {
                        // For a punch at 0030, the start is 01:00 the same day, while the end and
                        // tm2 are the previous day's 09:00 and 17:00. The punch lies between tm2
                        // and the start, giving code 0.
                        if (Convert.ToInt32(str) > Convert.ToInt32(tm.Substring(8, 4)))
                        {
                            str = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(-1).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(-1).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";
                        }
                        else
                        {
                            // For a punch at 2000, the start moves to the next day, and it lies
                            // between 17:00 and 01:00, giving code 0. A punch at 1200 lies between
                            // 09:00 and 17:00, giving code 3.
                            str = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).AddDays(1).ToString("yyyy-MM-dd ") + str.Substring(0, 2) + ":" + str.Substring(2) + ":00";
                            end = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + end.Substring(0, 2) + ":" + end.Substring(2) + ":00";
                            tm2 = Convert.ToDateTime(tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2)).ToString("yyyy-MM-dd ") + tm2.Substring(0, 2) + ":" + tm2.Substring(2) + ":00";
                        }
                        tm = tm.Substring(0, 4) + "-" + tm.Substring(4, 2) + "-" + tm.Substring(6, 2) + " " +
                             tm.Substring(8, 2) + ":" + tm.Substring(10, 2) + ":00";
                        
                        if (Convert.ToDateTime(tm) > Convert.ToDateTime(tm2) &&
                            Convert.ToDateTime(tm) < Convert.ToDateTime(str))
                        {
                            gubum = "0";
                        }
                        else if (Convert.ToDateTime(tm) < Convert.ToDateTime(tm2) &&
                                 Convert.ToDateTime(tm) > Convert.ToDateTime(end))
                            gubum = "3";
                    }
                }
            }
            // The caller maps this code to the StartTime or EndTime column and merges it with any
            // stored Gubum.
            return gubum;
        }

        /// <summary>
        /// Releases the component container when present, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. The date picker shows yyyy-MM-dd, and the time picker
        /// and shift combo share one position. The Load and Click handlers are hooked up here, so
        /// they cannot fire before construction finishes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddKaoqin));
            this.lbMsg = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.Dates = new System.Windows.Forms.DateTimePicker();
            this.lbTime = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.Times = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.cmbOrder = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Location = new System.Drawing.Point(25, 30);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(41, 12);
            this.lbMsg.TabIndex = 0;
            this.lbMsg.Text = "label1";
            // 
            // lbDate
            // 
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.Location = new System.Drawing.Point(12, 66);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(68, 24);
            this.lbDate.TabIndex = 154;
            this.lbDate.Text = "考勤日期";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Dates
            // 
            this.Dates.CustomFormat = "yyyy-MM-dd";
            this.Dates.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dates.Location = new System.Drawing.Point(86, 69);
            this.Dates.Name = "Dates";
            this.Dates.Size = new System.Drawing.Size(105, 21);
            this.Dates.TabIndex = 155;
            // 
            // lbTime
            // 
            this.lbTime.BackColor = System.Drawing.Color.Transparent;
            this.lbTime.Location = new System.Drawing.Point(219, 69);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(68, 24);
            this.lbTime.TabIndex = 156;
            this.lbTime.Text = "考勤时间";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(311, 159);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 157;
            this.btnSave.Text = "确  定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Times
            // 
            this.Times.CustomFormat = "";
            this.Times.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.Times.Location = new System.Drawing.Point(293, 69);
            this.Times.Name = "Times";
            this.Times.Size = new System.Drawing.Size(105, 21);
            this.Times.TabIndex = 158;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 24);
            this.label1.TabIndex = 159;
            this.label1.Text = "备注";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(86, 113);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(312, 21);
            this.txtRemark.TabIndex = 160;
            // 
            // cmbOrder
            // 
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.FormattingEnabled = true;
            this.cmbOrder.Location = new System.Drawing.Point(293, 69);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(105, 20);
            this.cmbOrder.TabIndex = 161;
            // 
            // AddKaoqin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 210);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Times);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.Dates);
            this.Controls.Add(this.lbMsg);
            this.Name = "AddKaoqin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddKaoqin";
            this.Load += new System.EventHandler(this.AddKaoqin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
