/*
 * Shows one employee's attendance for each day in a date range, one row per day per assigned
 * shift, and lets the grid be exported to Excel. The constructor stores the employee key, display
 * name and start and end strings, and the Load handler reads them later. Load queries the
 * attendance records, the employee's shift list and the shift definitions, then fills a DataTable
 * whose column names match the grid columns' DataPropertyName values. KaoqinTime formats the
 * stored punch times for display.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Kaoqin
{
    /// <summary>
    /// 考勤详细显示界
    /// </summary>
    public partial class QueryS : Common.Controls.BaseForm
    {
        /// <summary>
        /// The start and end strings are read as yyyyMMdd: Load takes characters 0-3, 4-5 and 6-7
        /// as year, month and day, so a string shorter than 8 characters makes Substring throw.
        /// </summary>
        string id = "";
        string str = "";
        string end = "";
        string name = "";
        public QueryS(string _id, string _nm, string _s, string _e)
        {
            id = _id;
            name = _nm;
            str = _s;
            end = _e;
            InitializeComponent();
        }        

        private void QueryS_Load(object sender, EventArgs e)        {
            lbMsg.Text = "员工姓名：" + name + "     开始日期：" + str.Substring(0, 4) + "年" + str.Substring(4, 2) + "月" + str.Substring(6, 2) + "日     结束日期：" + end.Substring(0, 4) + "年" + end.Substring(4, 2) + "月" + end.Substring(6, 2) + "日";
            //初始化DataGridView的数据项
            DataTable dt_view = new DataTable();
            DataColumn dc_view = new DataColumn("Dates");
            dt_view.Columns.Add(dc_view);
            dc_view = new DataColumn("Orders");
            dt_view.Columns.Add(dc_view);
            dc_view = new DataColumn("StartTime");
            dt_view.Columns.Add(dc_view);
            dc_view = new DataColumn("EndTime");
            dt_view.Columns.Add(dc_view);
            dc_view = new DataColumn("Gubum");
            dt_view.Columns.Add(dc_view);
            dc_view = new DataColumn("Remark");
            dt_view.Columns.Add(dc_view);

            // Doubling single quotes lets these values sit inside the quoted SQL literals built
            // below.
            string safeId = id.Replace("'", "''");
            string safeStr = str.Replace("'", "''");
            string safeEnd = end.Replace("'", "''");

            DataTable kaoqinBaseTable = new DataTable();            
            // Only when DB_TYPE is "1" are Dates trimmed in SQL before comparing. Both branches
            // compare strings, which follows date order for yyyyMMdd values.
            if (System.Configuration.ConfigurationSettings.AppSettings.Get("DB_TYPE").ToString() == "1")
            {
                kaoqinBaseTable = SqlHelper.ExecuteTables("select * from TBKaoqinList where UserID='" + safeId + "' and trim(Dates)>='" + safeStr + "' and trim(Dates)<='" + safeEnd + "'");
            }
            else
            {
                kaoqinBaseTable = SqlHelper.ExecuteTables("select * from TBKaoqinList where UserID='" + safeId + "' and Dates>='" + safeStr + "' and Dates<='" + safeEnd + "'");
            }

            // OrderInfo holds a comma-separated list of shift IDs; pieces that do not parse as
            // whole numbers are skipped.
            string[] orders = SqlHelper.ExecuteScalar("select OrderInfo from TBUserInfo where  UserID='" + safeId + "'").ToString().Split(',');
            string sql_but_w = "";
            // The last split piece is never read: "3,7," splits into "3", "7" and "", and only 3
            // and 7 are used.
            for (int k = 0; k < orders.Length - 1; k++)
            {
                long orderId;
                if (long.TryParse(orders[k], out orderId))
                {
                    sql_but_w += " orderID=" + orderId.ToString() + " or ";
                }
            }
            if (sql_but_w.Length > 0)
            {
                // Cuts the trailing "or " left by the loop, so " orderID=3 or  orderID=7 or "
                // becomes " orderID=3 or  orderID=7 ".
                sql_but_w = sql_but_w.Substring(0, sql_but_w.Length - 3);
            }
            else
            {
                // With no usable shift IDs this condition matches nothing, so orderDt is empty and
                // the grid gets no rows.
                sql_but_w = " 1<>1";
            }

            DataTable orderDt = SqlHelper.ExecuteTables("select * from TBOrderList where " + sql_but_w);
            DateTime ii = Convert.ToDateTime(str.Substring(0, 4) + "-" + str.Substring(4, 2) + "-" + str.Substring(6, 2));
            // The end date is inclusive: a two-day range with three shifts yields six rows.
            while (ii <= Convert.ToDateTime(end.Substring(0, 4) + "-" + end.Substring(4, 2) + "-" + end.Substring(6, 2)))
            {
                for (int j = 0; j < orderDt.Rows.Count; j++)                   
                {
                    DataRow dr = dt_view.NewRow();
                    dr["Dates"] = ii.ToString("yyyy-MM-dd");
                    dr["Orders"] = orderDt.Rows[j]["OrderName0"].ToString();

                    // Matches the stored yyyyMMdd date and this shift's ID. If several records
                    // match, only the first is shown.
                    DataRow[] pk = kaoqinBaseTable.Select("Dates='" + ii.ToString("yyyyMMdd") + "' and OrderID=" + orderDt.Rows[j]["OrderID"].ToString());
                    if (pk.Length > 0)
                    {
                        if (pk[0]["StartTime"].ToString().Trim() == "")
                        {
                            dr["StartTime"] = "";
                        }
                        else
                        {
                            dr["StartTime"] = KaoqinTime(pk[0]["StartTime"].ToString());
                        }

                        if (pk[0]["EndTime"].ToString().Trim() == "")
                        {
                            dr["EndTime"] = "";
                        }
                        else
                        {
                            dr["EndTime"] = KaoqinTime(pk[0]["EndTime"].ToString());
                        }

                        // Codes 0 to 5 map to labels. Any other code leaves the type cell empty,
                        // while Remark is still filled.
                        if (pk[0]["Gubum"].ToString().Trim() == "0")
                        {
                            dr["Gubum"] = "正常";
                        }
                        else if (pk[0]["Gubum"].ToString().Trim() == "1")
                        {
                            dr["Gubum"] = "迟到";
                        }
                        else if (pk[0]["Gubum"].ToString().Trim() == "2")
                        {
                            dr["Gubum"] = "早退";
                        }
                        else if (pk[0]["Gubum"].ToString().Trim() == "3")
                        {
                            dr["Gubum"] = "迟到+早退";
                        }
                        else if (pk[0]["Gubum"].ToString().Trim() == "4")
                        {
                            dr["Gubum"] = "加班";
                        }
                        else if (pk[0]["Gubum"].ToString().Trim() == "5")
                        {
                            dr["Gubum"] = "请假";
                        }

                        dr["Remark"] = pk[0]["Remark"].ToString();
                    }
                    else
                    {
                        // A day and shift with no record is labelled as absence, and its times and
                        // remark stay empty.
                        dr["Gubum"] = "旷工";
                    }
                    dt_view.Rows.Add(dr);
                }
                ii = ii.AddDays(1);
            }

            gvList.DataSource = dt_view;
        }

        /// <summary>
        /// 考勤时间显示为 HH:mm:ss。手动考勤写入 yyyyMMddHHmmss，考勤机下载写入 yyyy-MM-dd HH:mm:ss。
        /// </summary>
        private static string KaoqinTime(string v)
        {
            // A dash marks the machine format, which is parsed as a date. Otherwise characters
            // 8-13 are read as HHmmss, so a value ending in 083015 shows as 08:30:15.
            if (v.Contains("-"))
            {
                return Convert.ToDateTime(v).ToString("HH:mm:ss");
            }
            return v.Substring(8, 2) + ":" + v.Substring(10, 2) + ":" + v.Substring(12, 2);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Works from gvList, so the export holds the rows that Load bound from dt_view.
            DataGridViewToExcel.DataGridviewShowToExcel(gvList, false);
        }

    }
}
