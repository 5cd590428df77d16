/*
 * Moves an occupied table's open check-ins to a free table. On load, the combo box is filled with
 * free tables other than the source, and the source's name is shown. On OK, the code checks that
 * the source is occupied and that both tables share the same OpenType. It then repoints the
 * TBCheckIn rows and logs the move in TBTableChange. Next it copies the source's check-in data
 * onto the target, and finally frees or reserves the source depending on whether it holds a
 * BookingID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO {
    /// <summary>
    /// 更换餐台
    /// </summary>
    public partial class ChangeTable : BaseForm {
        private ImageButton btnOK;
        private Label lbTable2;
        private Label lbTable1;
        private CheckBox chkPrint;
        private ComboBox cmbTable2;
        private TextBox txtTable1;

        /// <summary>
        /// Source table ID passed to the constructor; it is escaped or parameterised into every
        /// query below.
        /// </summary>
        private string id_ = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">原餐台Id</param>
        public ChangeTable(string id) {
            InitializeComponent();
            id_ = id;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal (O'Neil becomes
        /// O''Neil); null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void ChangeTable_Load(object sender, EventArgs e) {
            try {
                // 加载可用餐台
                strCom = @"SELECT tableID,tableName0 tableName FROM TBTableList WHERE TableID<>'" + EscapeSql(id_) + "' and TableState=1";
                // Only tables in state 1 other than the source are listed. The tableID ValueMember
                // is what btnOK_Click later reads through SelectedValue.
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                cmbTable2.DataSource = dt;
                cmbTable2.ValueMember = "tableID";
                cmbTable2.DisplayMember = "tableName";

                // 加载原餐台
                txtTable1.Text = SqlHelper.ExecuteScalar("select tableName0 tableName from tbTableList where tableID='" + EscapeSql(id_) + "'").ToString();
            }
            catch (Exception ex) {
                // A failure in either query is only reported, and the form stays open with
                // whatever loaded.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Returns before any database access when LOGIN_GUBUM is 0 or 2.
            if (ParamInfo.LOGIN_GUBUM == 0 || (ParamInfo.LOGIN_GUBUM == 2)) {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                return;
            }

            try {
                // 检查换台
                if (cmbTable2.Items.Count == 0) {
                    // An empty list means the load query found no free table.
                    ShowMsg("请选择目标餐台！");
                    return;
                }
                // 检查当前餐台
                strCom = "SELECT InputID,UserID,BookingID,Amount,CheckInTime,Deposit,(SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + EscapeSql(id_) + "' AND TableState=2";
                // The source must still be in state 2. Its row supplies the InputID, UserID,
                // Amount, CheckInTime and Deposit used in every later step, and its OpenType comes
                // from TBTableType through TableType.
                DataTable dtInTam = SqlHelper.ExecuteTables(strCom);
                if (dtInTam.Rows.Count == 0) {
                    ShowMsg("餐台信息有误！");
                    return;
                }
                // The target is re-read with the state 1 condition, so its OpenType reflects the
                // database at click time, not at load time.
                strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + EscapeSql(cmbTable2.SelectedValue.ToString()) + "' AND TableState=1";
                DataTable dtOutTam = SqlHelper.ExecuteTables(strCom);

                // 检查目标餐台付款方式
                if (dtOutTam.Rows[0]["OpenType"].ToString().Trim() != dtInTam.Rows[0]["OpenType"].ToString().Trim()) {
                    // Reached when the trimmed OpenType values differ, for example "0" against
                    // "1"; nothing has been written yet.
                    ShowMsg("因2个餐台的付款方式不一致，不能进学转台！");
                    txtTable1.Focus();
                    return;
                }

                // 更换转台
                if (dtOutTam.Rows[0]["OpenType"].ToString().Trim() == "0") {
                    // For OpenType "0", only the check-in whose InputID is on the source table row
                    // is moved. UpState is reset to 0 on it.
                    strCom = "UPDATE TBCheckIn SET TableID='" + EscapeSql(cmbTable2.SelectedValue.ToString()) + "',UpState=0 WHERE InputID='" + EscapeSql(dtInTam.Rows[0]["InputID"].ToString()) + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                }
                else {
                    // For other OpenTypes, every unsettled (IsSettle not 1) check-in on the source
                    // is moved one row at a time, each with UpState reset to 0.
                    strCom = "SELECT InputID FROM TBCheckIn WHERE TableID='" + EscapeSql(id_) + "' AND IsSettle<>1";
                    DataTable dtColl = SqlHelper.ExecuteTables(strCom);
                    for (int i = 0; i < dtColl.Rows.Count; i++) {
                        strCom = "UPDATE TBCheckIn SET TableID='" + EscapeSql(cmbTable2.SelectedValue.ToString()) + "',UpState=0 WHERE InputID='" + EscapeSql(dtColl.Rows[i]["InputID"].ToString()) + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                    }
                }

                // 写入转台纲要表
                GPParameter[] ps = new GPParameter[5];
                // The log row uses the source row's InputID and UserID and the current local time
                // as text.
                ps[0] = new GPParameter("@FromTable", id_);
                ps[1] = new GPParameter("@ToTable", cmbTable2.SelectedValue.ToString());
                ps[2] = new GPParameter("@InputID", dtInTam.Rows[0]["InputID"].ToString());
                ps[3] = new GPParameter("@UserID", dtInTam.Rows[0]["UserID"].ToString());
                ps[4] = new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                strCom = "INSERT INTO TBTableChange (FromTable,ToTable,InputID,UserID,InDate)VALUES(@FromTable,@ToTable,@InputID,@UserID,@InDate)";
                SqlHelper.ExecuteNonQuery(strCom, ps);

                // 更改目标餐台信息
                ps = new GPParameter[7];
                ps[0] = new GPParameter("@InputID", dtInTam.Rows[0]["InputID"].ToString());
                ps[1] = new GPParameter("@Amount", dtInTam.Rows[0]["Amount"].ToString());
                // CheckInTime is parsed and reformatted to yyyy-MM-dd HH:mm:ss. A value that
                // cannot be parsed throws, and the exception is caught below after the earlier
                // updates have already run.
                ps[2] = new GPParameter("@CheckInTime", Convert.ToDateTime(dtInTam.Rows[0]["CheckInTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                ps[3] = new GPParameter("@UserID", dtInTam.Rows[0]["UserID"].ToString());
                ps[4] = new GPParameter("@TableState", "2");
                ps[5] = new GPParameter("@TableID", cmbTable2.SelectedValue.ToString());
                ps[6] = new GPParameter("@Deposit", dtInTam.Rows[0]["Deposit"].ToString());
                strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,UserID=@UserID,Deposit=@Deposit WHERE TableID=@TableID";
                SqlHelper.ExecuteNonQuery(strCom, ps);

                // 更改原餐台信息
                strCom = "SELECT BookingID FROM TBTableList WHERE TableID='" + EscapeSql(id_) + "'";
                // BookingID is read from the source row, which the target update has not touched.
                // A blank or whitespace value takes the free path.
                if (SqlHelper.ExecuteScalar(strCom).ToString().Trim() == "") {
                    // 没有预约更改餐台空闲
                    ps = new GPParameter[6];
                    ps[0] = new GPParameter("@InputID", "");
                    ps[1] = new GPParameter("@BookingID", "");
                    ps[2] = new GPParameter("@Amount", "0");
                    ps[3] = new GPParameter("@TableState", "1");
                    ps[4] = new GPParameter("@TableID", id_);
                    ps[5] = new GPParameter("@Deposit", "0");
                    // The source goes back to state 1 with InputID, BookingID, Amount and Deposit
                    // cleared; CheckInTime is left as it was.
                    strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,BookingID=@BookingID,Amount=@Amount,Deposit=@Deposit WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(strCom, ps);

                    // 更改预约表状态
                    gf.SetBookingId(id_, "1");
                }
                else {
                    ps = new GPParameter[6];
                    ps[0] = new GPParameter("@TableID", id_);
                    // A source with a booking goes to state 3, keeps its BookingID, and gets
                    // CheckInTime set to now.
                    ps[1] = new GPParameter("@TableState", 3);
                    ps[2] = new GPParameter("@InputID", "");
                    ps[3] = new GPParameter("@Amount", "0");
                    ps[4] = new GPParameter("@CheckInTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    ps[5] = new GPParameter("@Deposit", "0");
                    strCom = "UPDATE TBTableList SET TableState=@TableState,InputID=@InputID,Amount=@Amount,CheckInTime=@CheckInTime,Deposit=@Deposit WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(strCom, ps);
                }

                // The form closes only when every step succeeded. On an exception, the message is
                // shown and the form stays open.
                ShowMsg("餐台更换成功！");
                Close();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
