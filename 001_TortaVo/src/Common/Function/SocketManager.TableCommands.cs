/*
 * Two table-service operations that return "OK" on success or a message string instead of
 * throwing. Cuicai turns a list of menu IDs and counts into one query, groups the dishes by place
 * and prints one kitchen slip per place through PrintAddConsmumTagByPage. zhuantai moves an
 * occupied table's check-ins to a free table, logs the move, copies the source table's state to
 * the target and then releases the source. Both reuse the shared strCom field for every statement.
 * Both refuse to run when ParamInfo.LOGIN_GUBUM is 0 or 2.
 */
using System;
using System.Net.Sockets;
using System.Data;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;

using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    public partial class SocketManager : BaseForm
    {
        /// <summary>
        /// tbs goes into the slip title and msg into its bracketed second line; the result is "OK",
        /// the refusal text, or the message of any exception from the queries or printing.
        /// </summary>
        private string Cuicai(string tbs, string msg, string ids)
        {
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                return "因未申请网络认证，不能使用此功能！";

            try
            {
                // Only places with IsFront '0' and IsConsume '1' can receive a slip; Print0 holds
                // each place's printer setting.
                strCom = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsFront='0' AND IsConsume='1'";
                DataTable dt = SqlHelper.ExecuteTables(strCom);

                DataTable dtPrintTemp = this.CreatePrintTable(2);
                // ids holds "menuid=count" entries, each followed by '↓'; for example "M1=2↓M2=1↓"
                // splits into "M1=2", "M2=1" and an empty last element, which the loop skips by
                // stopping at Length - 1.
                string[] strIds = ids.Split('↓');
                strCom = "";
                for (int i = 0; i < strIds.Length - 1; i++)
                {
                    // Each entry becomes one SELECT carrying the count as a literal column cnt,
                    // with quotes doubled; chaining them with union all returns every dish with
                    // its PlaceID in one query.
                    strCom += "select MenuName0,'" + strIds[i].Split('=')[1].Replace("'", "''") + "' cnt,PlaceID from ViewMenuList where menuid='" + strIds[i].Split('=')[0].Replace("'", "''") + "' union all ";
                }
                if (strCom != "")
                {
                    // Cutting the last 10 characters removes the "union all" that trails the final
                    // select.
                    strCom = strCom.Substring(0, strCom.Length - 10);
                }
                DataTable dt7 = SqlHelper.ExecuteTables(strCom);

                // dt7 is filtered per place, so a dish whose PlaceID matches none of the selected
                // places is never printed.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow[] drs = dt7.Select(" PlaceID='" + dt.Rows[i]["PlaceID"].ToString().Replace("'", "''") + "'");
                    if (drs.Length > 0)
                    {
                        // A fresh table per place keeps one place's dishes off another place's
                        // slip.
                        dtPrintTemp = this.CreatePrintTable(2);
                        for (int j = 0; j < drs.Length; j++)
                        {
                            DataRow dr1 = dtPrintTemp.NewRow();
                            dr1["NM"] = drs[j]["MenuName0"].ToString();
                            dr1["NUM"] = drs[j]["cnt"].ToString();
                            dr1["MSG"] = "";
                            dr1["ORD"] = "0";
                            dtPrintTemp.Rows.Add(dr1);
                        }

                        string s_pntName = "";
                        // An empty setting is treated like "不打印"; "本地打印" maps to an empty printer
                        // name, and any other value is passed on as the printer name.
                        if (dt.Rows[i]["Print0"].ToString().Trim() == "")
                        {
                            s_pntName = "不打印";
                        }
                        else if (dt.Rows[i]["Print0"].ToString().Trim() == "不打印")
                        {
                            s_pntName = "不打印";
                        }
                        else if (dt.Rows[i]["Print0"].ToString().Trim() == "本地打印")
                        {
                            s_pntName = "";
                        }
                        else
                        {
                            s_pntName = dt.Rows[i]["Print0"].ToString().Trim();
                        }

                        this.PrintAddConsmumTagByPage("厨房知会单 (" + tbs + ")", "[" + msg + "]", "", s_pntName, dtPrintTemp, "");
                    }
                }
                return "OK";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Moves the guests of table id1 to table id2 and returns "OK", the refusal text, or an
        /// error message.
        /// </summary>
        private string zhuantai(string id1, string id2)
        {
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                return "因未申请网络认证，不能使用此功能！";

            try
            {
                // The source must be in TableState 2; its InputID, UserID, Amount, CheckInTime and
                // Deposit are copied to the target further down.
                strCom = "SELECT InputID,UserID,BookingID,Amount,CheckInTime,Deposit,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + id1.Replace("'", "''") + "' AND TableState=2";
                DataTable dt1 = SqlHelper.ExecuteTables(strCom);
                if (dt1.Rows.Count == 0)
                    return "餐台信息有误！";

                // The target must be in TableState 1; otherwise dtss1 has no rows, Rows[0] throws
                // and the catch returns the exception message.
                strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + id2.Replace("'", "''") + "' AND TableState=1";
                DataTable dtss1 = SqlHelper.ExecuteTables(strCom);
                if (dtss1.Rows[0]["OpenType"].ToString().Trim() != dt1.Rows[0]["OpenType"].ToString().Trim())
                {
                    return "因2个餐台的付款方式不一致，不能进学转台！";
                }

                // With OpenType "0" only the check-in linked from the source row moves; otherwise
                // every check-in on the source with IsSettle not 1 is re-pointed, each getting
                // UpState 0.
                if (dtss1.Rows[0]["OpenType"].ToString().Trim() == "0")
                {
                    strCom = "UPDATE TBCheckIn SET TableID=@TableID,UpState=0 WHERE InputID=@InputID";
                    SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] { new GPParameter("@TableID", id2), new GPParameter("@InputID", dt1.Rows[0]["InputID"].ToString()) });
                }
                else
                {
                    strCom = "SELECT InputID FROM TBCheckIn WHERE TableID='" + id1.Replace("'", "''") + "' AND IsSettle<>1";
                    DataTable dts = SqlHelper.ExecuteTables(strCom);
                    for (int ii = 0; ii < dts.Rows.Count; ii++)
                    {
                        strCom = "UPDATE TBCheckIn SET TableID=@TableID,UpState=0 WHERE InputID=@InputID";
                        SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] { new GPParameter("@TableID", id2), new GPParameter("@InputID", dts.Rows[ii]["InputID"].ToString()) });
                    }
                }

                // The log row records both table IDs, the source's InputID and UserID, and the
                // current local time.
                GPParameter[] prams = new GPParameter[5];
                prams[0] = new GPParameter("@FromTable", id1);
                prams[1] = new GPParameter("@ToTable", id2);
                prams[2] = new GPParameter("@InputID", dt1.Rows[0]["InputID"].ToString());
                prams[3] = new GPParameter("@UserID", dt1.Rows[0]["UserID"].ToString());
                prams[4] = new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                SqlHelper.ExecuteNonQuery(strCom, prams);

                // The target takes over the source's check-in data and becomes TableState 2;
                // BookingID is not copied.
                prams = new GPParameter[7];
                prams[0] = new GPParameter("@InputID", dt1.Rows[0]["InputID"].ToString());
                prams[1] = new GPParameter("@Amount", dt1.Rows[0]["Amount"].ToString());
                prams[2] = new GPParameter("@CheckInTime", Convert.ToDateTime(dt1.Rows[0]["CheckInTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                prams[3] = new GPParameter("@UserID", dt1.Rows[0]["UserID"].ToString());
                prams[4] = new GPParameter("@TableState", "2");
                prams[5] = new GPParameter("@TableID", id2);
                prams[6] = new GPParameter("@Deposit", dt1.Rows[0]["Deposit"].ToString());
                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(strCom, prams);

                // The source's BookingID is read before any update to id1 and decides how the
                // source is released.
                strCom = "SELECT BookingID FROM TBTableList WHERE TableID='" + id1.Replace("'", "''") + "'";
                if (SqlHelper.ExecuteScalar(strCom).ToString().Trim() == "")
                {
                    // Without a booking the source goes back to TableState 1 with InputID,
                    // BookingID, Amount and Deposit cleared.
                    prams = new GPParameter[6];
                    prams[0] = new GPParameter("@InputID", "");
                    prams[1] = new GPParameter("@BookingID", "");
                    prams[2] = new GPParameter("@Amount", "0");
                    prams[3] = new GPParameter("@TableState", "1");
                    prams[4] = new GPParameter("@TableID", id1);
                    prams[5] = new GPParameter("@Deposit", "0");
                    strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(strCom, prams);
                    gf.SetBookingId(id1, "1");
                }
                else
                {
                    // With a booking the source goes to TableState 3, keeps its BookingID, and
                    // gets CheckInTime set to now with Amount and Deposit cleared.
                    prams = new GPParameter[6];
                    prams[0] = new GPParameter("@TableID", id1);
                    prams[1] = new GPParameter("@TableState", 3);
                    prams[2] = new GPParameter("@InputID", "");
                    prams[3] = new GPParameter("@Amount", "0");
                    prams[4] = new GPParameter("@CheckInTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    prams[5] = new GPParameter("@Deposit", "0");
                    strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(strCom, prams);
                }
                return "OK";
            }
            catch (Exception e)
            {
                // The statements run one by one, so changes made before an exception stay in place
                // and only the message is returned.
                return e.Message;
            }
        }
    }
}
