/*
 * Edits one record of TBOrderList, which holds a name in two languages plus a start time and an
 * end time. An empty id opens the form for a new record; any other id loads that row by OrderID.
 * Times are stored in the table as four-character HHmm strings and shown in up/down pickers set to
 * today's date, so only hours and minutes matter. Before inserting or updating, saving checks that
 * no other record already uses the same start time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Kaoqin
{
    public partial class OrderS : BaseForm
    {
        /// <summary>
        /// Record key passed in by the caller; a blank or whitespace-only value means a new record.
        /// </summary>
        private string id_ = "";

        #region 构造与析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public OrderS(string id)
        {
            InitializeComponent();

            id_ = id;
        }

        #endregion

        #region 基础方法

        /// <summary>
        /// 加载窗口，并进行可见性处理
        /// </summary>
        private void OrderS_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before the login check, so that check has the last word on btnSave and
                // overrides the Enabled=true that GetOrderInfo sets for a found record.
                GetOrderInfo();

                // LOGIN_GUBUM values 0 and 2 disable saving and show the red notice; any other
                // value leaves the button as GetOrderInfo set it.
                if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                {
                    btnSave.Enabled = false;
                    lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                    lbMsg.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取市别信息
        /// </summary>
        private void GetOrderInfo()
        {
            try
            {
                if (id_.Trim() == "")
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                    // A new record defaults to today at 09:30 and 20:30; the date is built as text
                    // and parsed back with Convert.ToDateTime.
                    dtpStrTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 09:30"));
                    dtpEndTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 20:30"));
                }
                else
                {
                    strCom = "SELECT * FROM TBOrderList WHERE OrderID=" + id_;

                    using (DataTable dt1 = SqlHelper.ExecuteTables(strCom))
                    {
                        if (dt1.Rows.Count > 0)
                        {
                            // txtName0 is filled first because its TextChanged handler copies its
                            // text into txtName1; setting txtName1 afterwards keeps the stored
                            // second name instead of that copy.
                            txtName0.Text = dt1.Rows[0]["OrderName0"].ToString();
                            txtName1.Text = dt1.Rows[0]["OrderName1"].ToString();
                            // Only a four-character value is parsed. For "0930", Substring(0, 2)
                            // gives "09" and Substring(2, 2) gives "30", so the picker becomes
                            // today at 09:30; any other length falls back to the default.
                            if (dt1.Rows[0]["StartTime"].ToString().Trim().Length == 4)
                            {
                                dtpStrTime.Value =
                                    Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd " + dt1.Rows[0]["StartTime"].ToString().Trim().Substring(0, 2) +
                                                                             ":" + dt1.Rows[0]["StartTime"].ToString().Trim().Substring(2, 2)));
                            }
                            else
                            {
                                dtpStrTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 09:30"));
                            }
                            if (dt1.Rows[0]["EndTime"].ToString().Trim().Length == 4)
                            {
                                dtpEndTime.Value =
                                    Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd " + dt1.Rows[0]["EndTime"].ToString().Trim().Substring(0, 2) +
                                                                             ":" + dt1.Rows[0]["EndTime"].ToString().Trim().Substring(2, 2)));
                            }
                            else
                                dtpEndTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 20:30"));
                            btnSave.Enabled = true;
                        }
                        else
                        {
                            // The id matched no row, so the fields get defaults and saving is
                            // disabled; the form cannot create a record under that id.
                            txtName0.Text = "";
                            txtName1.Text = "";
                            dtpStrTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 09:30"));
                            dtpEndTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 20:30"));
                            btnSave.Enabled = false;
                        }
                    }
                }

                txtName0.Focus();
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入市别中文名称！");
                    txtName0.Focus();
                    return;
                }
                // Both pickers carry today's date, so this compares times of day. An end time
                // equal to the start, such as 09:30 and 09:30, is rejected too.
                if (dtpEndTime.Value <= dtpStrTime.Value)
                {
                    ShowMsg("上班时间不能大于下班时间！");
                    return;
                }
                // A blank second name falls back to the Chinese name, so both name columns are
                // always filled.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                if (id_.Trim() == "")
                {
                    // Start times must be unique. "HHmm" turns 09:30 into "0930", the same text
                    // that is stored in StartTime.
                    strCom = "SELECT COUNT(*) FROM TBOrderList WHERE StartTime='"+ dtpStrTime.Value.ToString("HHmm") + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom).ToString()) > 0)
                    {
                        ShowMsg("当前设定的开始时间已经使用！");
                        return;
                    }

                    GPParameter[] parameters = new GPParameter[4];
                    parameters[0] = new GPParameter("@OrderName0", txtName0.Text);
                    parameters[1] = new GPParameter("@OrderName1", txtName1.Text);
                    parameters[2] = new GPParameter("@StartTime", dtpStrTime.Value.ToString("HHmm"));
                    parameters[3] = new GPParameter("@EndTime", dtpEndTime.Value.ToString("HHmm"));

                    strCom = "INSERT INTO TBOrderList (OrderName0,OrderName1,StartTime,EndTime)" +
                             "VALUES(@OrderName0,@OrderName1,@StartTime,@EndTime)";
                    SqlHelper.ExecuteNonQuery(strCom, parameters);
                }
                else
                {
                    // Same check as for a new record, but this record's own OrderID is skipped, so
                    // saving without changing the start time passes.
                    strCom = "SELECT COUNT(*) FROM TBOrderList WHERE OrderID<>'"+ id_ + "' AND StartTime='" + dtpStrTime.Value.ToString("HHmm") + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom).ToString()) > 0)
                    {
                        ShowMsg("当前设定的开始时间已经使用！");
                        return;
                    }

                    GPParameter[] parameters = new GPParameter[5];
                    parameters[0] = new GPParameter("@OrderID", id_);
                    parameters[1] = new GPParameter("@OrderName0", txtName0.Text);
                    parameters[2] = new GPParameter("@OrderName1", txtName1.Text);
                    parameters[3] = new GPParameter("@StartTime", dtpStrTime.Value.ToString("HHmm"));
                    parameters[4] = new GPParameter("@EndTime", dtpEndTime.Value.ToString("HHmm"));

                    strCom = "UPDATE TBOrderList SET OrderName0=@OrderName0,OrderName1=@OrderName1,StartTime=@StartTime,EndTime=@EndTime" +
                                    " WHERE OrderID=@OrderID";
                    SqlHelper.ExecuteNonQuery(strCom, parameters);
                    // Only the update path sets OK and closes the form; after an insert the form
                    // stays open. The success message below is shown on both paths.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                ShowMsg("市别信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 中文市别名称
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus along the chain: name, second name, start time, save button. The
            // end time picker is not part of it.
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        /// <summary>
        /// 英文市别名称
        /// </summary>
        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dtpStrTime.Select();
            }
        }

        /// <summary>
        /// 市别段
        /// </summary>
        private void dtpStrTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }

        /// <summary>
        /// 文本变动
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the first name overwrites the second, keeping the hidden txtName1 in
            // step with txtName0.
            txtName1.Text = txtName0.Text;
        }
        #endregion

    }
}
