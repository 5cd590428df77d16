/*
 * Edits one discount scheme row in TBDiscountType. The constructor takes the scheme ID, where an
 * empty string means a new scheme. Load fills the two lookup combos from TBComboList, then fills
 * the controls from the stored row or from blank defaults. The chosen type decides which panel
 * shows: neither, the weekday checkboxes, or the start and end month/day pickers, whose day lists
 * are rebuilt to the chosen month's length. The strFlag field, shared by the type handler and both
 * month handlers, stops the month handlers from rebuilding while the type handler sets the months
 * itself. Saving checks the inputs, inserts or updates the row and writes the scheme's rate for
 * every menu class into TBDiscountRange.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
    public partial class DiscountS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// The id is kept as text: an empty string puts the form in new-scheme mode, and any other
        /// value is read as a DiscountID by the load and save code.
        /// </summary>
        public DiscountS(string id)
        {
            this.InitializeComponent();
            this.id_ = id;
        }

        /// <summary>
        /// Any exception from either step is shown in a system-error message box instead of
        /// stopping the form from opening.
        /// </summary>
        private void DiscountS_Load(object sender, EventArgs e)
        {
            try
            {
                // The lookups must be bound first, because GetDiscountInfo then sets SelectedIndex
                // on cmbUseYn and cmbType, which needs their items to exist.
                this.GetListInfo();
                this.GetDiscountInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the controls either with defaults for a new scheme or from the single
        /// TBDiscountType row for id_, and shows the panel that matches the stored type.
        /// </summary>
        private void GetDiscountInfo()
        {
            try
            {
                // New scheme: both names are cleared, the order number starts at 1, the first
                // entry of each lookup is chosen, and both the weekday and date panels are hidden.
                bool flag = this.id_ == "";
                if (flag)
                {
                    this.txtName0.Text = "";
                    this.txtName1.Text = "";
                    this.txtDiscount.Text = "100";
                    this.txtOrderID.Text = "1";
                    this.cmbUseYn.SelectedIndex = 0;
                    this.cmbType.SelectedIndex = 0;
                    this.chkDefault.Checked = false;
                    this.pnlDay.Visible = false;
                    this.pnlWeek.Visible = false;
                    this.chkDefault.Checked = false;
                }
                else
                {
                    // id_ goes through Convert.ToInt64 before it is joined into the query. A value
                    // that is not a number throws and is shown by the catch below.
                    this.strCom = "SELECT * FROM TBDiscountType WHERE DiscountID=" + Convert.ToInt64(this.id_);
                    DataTable dataTable = SqlHelper.ExecuteTables(this.strCom);
                    // No matching row only shows a message. The controls keep whatever they held
                    // before.
                    bool flag2 = dataTable.Rows.Count == 0;
                    if (flag2)
                    {
                        this.ShowMsg("当前打折方案信息有误！");
                    }
                    else
                    {
                        // Setting txtName0 fires txtName0_TextChanged, which copies the text into
                        // txtName1. The stored DiscountName1 must be assigned after this line, or
                        // it would be replaced by the first name.
                        this.txtName0.Text = dataTable.Rows[0]["DiscountName0"].ToString();
                        this.txtName1.Text = dataTable.Rows[0]["DiscountName1"].ToString();
                        this.txtDiscount.Text = dataTable.Rows[0]["DiscountValue"].ToString();
                        this.txtOrderID.Text = dataTable.Rows[0]["OrderID"].ToString();
                        // The stored UseYn and DiscountFlag numbers are used directly as list
                        // positions, so they match the TBComboList rows in ItemSort order. Saving
                        // writes the positions back the same way.
                        this.cmbUseYn.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["UseYn"].ToString());
                        this.cmbType.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["DiscountFlag"].ToString());
                        this.chkDefault.Checked = Convert.ToBoolean(dataTable.Rows[0]["IsDefault"]);
                        // DiscountFlag "0" means no time limit, "1" means weekdays, and any other
                        // value is read as a date range in the two MMDD columns.
                        bool flag3 = dataTable.Rows[0]["DiscountFlag"].ToString() == "0";
                        if (flag3)
                        {
                            this.pnlDay.Visible = false;
                            this.pnlWeek.Visible = false;
                        }
                        else
                        {
                            bool flag4 = dataTable.Rows[0]["DiscountFlag"].ToString() == "1";
                            if (flag4)
                            {
                                this.pnlDay.Visible = false;
                                this.chkMonday.Checked = Convert.ToBoolean(dataTable.Rows[0]["Monday"]);
                                this.chkTuesday.Checked = Convert.ToBoolean(dataTable.Rows[0]["Tuesday"]);
                                this.chkWednesday.Checked = Convert.ToBoolean(dataTable.Rows[0]["Wednesday"]);
                                this.chkThursday.Checked = Convert.ToBoolean(dataTable.Rows[0]["Thursday"]);
                                this.chkFriday.Checked = Convert.ToBoolean(dataTable.Rows[0]["Friday"]);
                                this.chkSaturday.Checked = Convert.ToBoolean(dataTable.Rows[0]["Saturday"]);
                                this.chkSunday.Checked = Convert.ToBoolean(dataTable.Rows[0]["Sunday"]);
                                this.pnlWeek.Visible = true;
                            }
                            else
                            {
                                // StrDate holds month and day as four digits. For example, "0315"
                                // gives month "03", so index 2, and day "15", so index 14. Setting
                                // the month index can fire cmbMonth0_SelectedIndexChanged, which
                                // fills the day list; the list is then cleared and rebuilt here.
                                this.cmbMonth0.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["StrDate"].ToString().Substring(0, 2)) - 1;
                                this.cmbDay0.Items.Clear();
                                // The day list is rebuilt for the loaded month before the day is
                                // selected; otherwise the stored day index could fall outside
                                // whatever list was there before. The last day comes from the
                                // first of the next month minus one day, in the current year, so
                                // February gives 29 days in a leap year and 28 otherwise; the list
                                // is extended to the stored day if that is later.
                                for (int i = 1; i <= Math.Max(Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + this.cmbMonth0.SelectedItem + "-1").AddMonths(1).AddDays(-1.0).Day, Convert.ToInt32(dataTable.Rows[0]["StrDate"].ToString().Substring(2, 2))); i++)
                                {
                                    this.cmbDay0.Items.Add(i.ToString());
                                }
                                this.cmbDay0.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["StrDate"].ToString().Substring(2, 2)) - 1;
                                // EndDate is read and shown the same way as StrDate, using the
                                // second pair of month and day combos.
                                this.cmbMonth1.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["EndDate"].ToString().Substring(0, 2)) - 1;
                                this.cmbDay1.Items.Clear();
                                for (int j = 1; j <= Math.Max(Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + this.cmbMonth1.SelectedItem + "-1").AddMonths(1).AddDays(-1.0).Day, Convert.ToInt32(dataTable.Rows[0]["EndDate"].ToString().Substring(2, 2))); j++)
                                {
                                    this.cmbDay1.Items.Add(j.ToString());
                                }
                                this.cmbDay1.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["EndDate"].ToString().Substring(2, 2)) - 1;
                                this.pnlDay.Visible = true;
                                this.pnlWeek.Visible = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Binds cmbUseYn and cmbType to rows from TBComboList, picked by ListName and ordered by
        /// ItemSort. Item order therefore decides the index stored for each choice.
        /// </summary>
        private void GetListInfo()
        {
            try
            {
                this.strCom = "SELECT * FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
                this.cmbUseYn.DataSource = SqlHelper.ExecuteTables(this.strCom);
                // The display column name is "ItemText" followed by ParamInfo.LANGUAGE_FLAG, so
                // the table needs a column with that exact name. ValueMember is set, but the load
                // and save code work only with SelectedIndex.
                this.cmbUseYn.DisplayMember = "ItemText" + ParamInfo.LANGUAGE_FLAG;
                this.cmbUseYn.ValueMember = "ItemValue";
                this.strCom = "SELECT * FROM TBComboList WHERE ListName='DiscountFlag' ORDER BY ItemSort";
                this.cmbType.DataSource = SqlHelper.ExecuteTables(this.strCom);
                this.cmbType.DisplayMember = "ItemText" + ParamInfo.LANGUAGE_FLAG;
                this.cmbType.ValueMember = "ItemValue";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the panel for the chosen type. Index 0 hides both panels and index 1 shows the
        /// weekdays. Index 2 resets the date range so that it starts and ends today.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // strFlag is set to 1 while this handler runs, so the month handlers skip their
                // rebuild when the months are set below. It goes back to 0 at the end.
                this.strFlag = 1;
                bool flag = this.cmbType.SelectedIndex == 0;
                if (flag)
                {
                    this.pnlDay.Visible = false;
                    this.pnlWeek.Visible = false;
                }
                else
                {
                    bool flag2 = this.cmbType.SelectedIndex == 1;
                    if (flag2)
                    {
                        this.pnlDay.Visible = false;
                        this.pnlWeek.Visible = true;
                    }
                    else
                    {
                        bool flag3 = this.cmbType.SelectedIndex == 2;
                        if (flag3)
                        {
                            this.cmbDay0.Items.Clear();
                            this.cmbDay1.Items.Clear();
                            // Both months are set to the current month, so one loop can fill both
                            // day lists with the same length.
                            this.cmbMonth0.SelectedIndex = DateTime.Now.Month - 1;
                            this.cmbMonth1.SelectedIndex = DateTime.Now.Month - 1;
                            // "yyyy-MM-1" gives the first of the current month. Moving one month
                            // on and one day back gives the last day, so 30 items are added in
                            // April.
                            for (int i = 1; i <= Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-1")).AddMonths(1).AddDays(-1.0).Day; i++)
                            {
                                this.cmbDay0.Items.Add(i.ToString());
                                this.cmbDay1.Items.Add(i.ToString());
                            }
                            // Both day pickers go to today's date. On the 17th, for example, both
                            // get index 16.
                            this.cmbDay0.SelectedIndex = DateTime.Now.Day - 1;
                            this.cmbDay1.SelectedIndex = DateTime.Now.Day - 1;
                            this.pnlDay.Visible = true;
                            this.pnlWeek.Visible = false;
                        }
                    }
                }
                this.strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// When the user picks a start month, the start-day list is rebuilt to that month's length.
        /// The month is taken in the current year, and the day is reset to the first.
        /// </summary>
        private void cmbMonth0_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This is skipped while cmbType_SelectedIndexChanged runs, because that handler
                // fills the day lists itself.
                bool flag = this.strFlag == 1;
                if (!flag)
                {
                    this.cmbDay0.Items.Clear();
                    // Example: month "2" in a leap year gives the first of March minus one day,
                    // which is the 29th, so 29 days are listed.
                    for (int i = 1; i <= Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + this.cmbMonth0.SelectedItem + "-1").AddMonths(1).AddDays(-1.0).Day; i++)
                    {
                        this.cmbDay0.Items.Add(i.ToString());
                    }
                    // The earlier day choice is dropped, so changing the month always resets the
                    // day to 1.
                    this.cmbDay0.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Does the same for the end date as cmbMonth0_SelectedIndexChanged does for the start
        /// date, using cmbMonth1 and cmbDay1.
        /// </summary>
        private void cmbMonth1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bool flag = this.strFlag == 1;
                if (!flag)
                {
                    this.cmbDay1.Items.Clear();
                    for (int i = 1; i <= Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + this.cmbMonth1.SelectedItem + "-1").AddMonths(1).AddDays(-1.0).Day; i++)
                    {
                        this.cmbDay1.Items.Add(i.ToString());
                    }
                    this.cmbDay1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Checks the inputs, then inserts a new scheme or updates the existing one, and writes its
        /// rate to every menu class. A failed check shows a message and writes nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // When ParamInfo.LOGIN_GUBUM is 0 or 2, saving is refused with a message and nothing
            // is checked or written.
            bool flag = ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2;
            if (flag)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
            }
            else
            {
                try
                {
                    // Only the first name is required. Saving stops here with focus on that box if
                    // it is empty.
                    bool flag2 = this.txtName0.Text == "";
                    if (flag2)
                    {
                        this.ShowMsg("请输入中文打折方案名称！");
                        this.txtName0.Focus();
                    }
                    else
                    {
                        // An empty second name takes the first name's value before saving.
                        bool flag3 = this.txtName1.Text == "";
                        if (flag3)
                        {
                            this.txtName1.Text = this.txtName0.Text;
                        }
                        // An empty discount text stops the save. An empty order number is replaced
                        // with 1 instead.
                        bool flag4 = this.txtDiscount.Text == "";
                        if (flag4)
                        {
                            this.ShowMsg("请输入默认折扣率！");
                            this.txtDiscount.Focus();
                        }
                        else
                        {
                            bool flag5 = this.txtOrderID.Text == "";
                            if (flag5)
                            {
                                this.txtOrderID.Text = "1";
                            }
                            // Type 0 skips the weekday and date checks. Every type still stores
                            // all weekday and date values below.
                            bool flag6 = this.cmbType.SelectedIndex == 0;
                            if (!flag6)
                            {
                                bool flag7 = this.cmbType.SelectedIndex == 1;
                                if (flag7)
                                {
                                    // At least one weekday must be ticked. If none is ticked, the
                                    // message is shown and the method returns before any database
                                    // write.
                                    bool flag8 = false;
                                    bool @checked = this.chkMonday.Checked;
                                    if (@checked)
                                    {
                                        flag8 = true;
                                    }
                                    bool checked2 = this.chkTuesday.Checked;
                                    if (checked2)
                                    {
                                        flag8 = true;
                                    }
                                    bool checked3 = this.chkWednesday.Checked;
                                    if (checked3)
                                    {
                                        flag8 = true;
                                    }
                                    bool checked4 = this.chkThursday.Checked;
                                    if (checked4)
                                    {
                                        flag8 = true;
                                    }
                                    bool checked5 = this.chkFriday.Checked;
                                    if (checked5)
                                    {
                                        flag8 = true;
                                    }
                                    bool checked6 = this.chkSaturday.Checked;
                                    if (checked6)
                                    {
                                        flag8 = true;
                                    }
                                    bool checked7 = this.chkSunday.Checked;
                                    if (checked7)
                                    {
                                        flag8 = true;
                                    }
                                    bool flag9 = !flag8;
                                    if (flag9)
                                    {
                                        this.ShowMsg("请选择要进行折扣的星期信息！");
                                        return;
                                    }
                                }
                                else
                                {
                                    // Each date becomes an MMDD number and the two are compared.
                                    // For example, 12-25 to 01-05 gives 1225 > 105, so a range
                                    // that runs past the end of the year is refused.
                                    bool flag10 = Convert.ToInt32(Convert.ToInt32(this.cmbMonth0.SelectedItem.ToString()).ToString("00") + Convert.ToInt32(this.cmbDay0.SelectedItem.ToString()).ToString("00")) > Convert.ToInt32(Convert.ToInt32(this.cmbMonth1.SelectedItem.ToString()).ToString("00") + Convert.ToInt32(this.cmbDay1.SelectedItem.ToString()).ToString("00"));
                                    if (flag10)
                                    {
                                        this.ShowMsg("打折开始日期不能大于结束日期！");
                                        return;
                                    }
                                }
                            }
                            // When this scheme is marked as default, IsDefault is first cleared on
                            // every row. The insert or update below then sets it on this row only.
                            bool checked8 = this.chkDefault.Checked;
                            if (checked8)
                            {
                                this.strCom = "UPDATE TBDiscountType SET IsDefault='0'";
                                SqlHelper.ExecuteNonQuery(this.strCom);
                            }
                            bool flag11 = this.id_ == "";
                            if (flag11)
                            {
                                // The dates are built from positions, not from the item text.
                                // Month index 2 and day index 14 give "03" + "15" = "0315". With
                                // no selection, the index -1 gives "00".
                                GPParameter[] cmdParms = new GPParameter[]
                                {
                                        new GPParameter("@DiscountName0", this.txtName0.Text),
                                        new GPParameter("@DiscountName1", this.txtName1.Text),
                                        new GPParameter("@DiscountValue", this.txtDiscount.Text),
                                        new GPParameter("@DiscountFlag", this.cmbType.SelectedIndex),
                                        new GPParameter("@Monday", this.chkMonday.Checked),
                                        new GPParameter("@Tuesday", this.chkTuesday.Checked),
                                        new GPParameter("@Wednesday", this.chkWednesday.Checked),
                                        new GPParameter("@Thursday", this.chkThursday.Checked),
                                        new GPParameter("@Friday", this.chkFriday.Checked),
                                        new GPParameter("@Saturday", this.chkSaturday.Checked),
                                        new GPParameter("@Sunday", this.chkSunday.Checked),
                                        new GPParameter("@StrDate", Convert.ToInt32(this.cmbMonth0.SelectedIndex + 1).ToString("00") + Convert.ToInt32(this.cmbDay0.SelectedIndex + 1).ToString("00")),
                                        new GPParameter("@EndDate", Convert.ToInt32(this.cmbMonth1.SelectedIndex + 1).ToString("00") + Convert.ToInt32(this.cmbDay1.SelectedIndex + 1).ToString("00")),
                                        new GPParameter("@OrderID", this.txtOrderID.Text),
                                        new GPParameter("@IsDefault", this.chkDefault.Checked),
                                        new GPParameter("@UseYn", this.cmbUseYn.SelectedIndex)
                                };
                                this.strCom = "INSERT INTO TBDiscountType (DiscountName0,DiscountName1,DiscountValue,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,OrderID,IsDefault,UseYn)VALUES(@DiscountName0,@DiscountName1,@DiscountValue,@DiscountFlag,@Monday,@Tuesday,@Wednesday,@Thursday,@Friday,@Saturday,@Sunday,@StrDate,@EndDate,@OrderID,@IsDefault,@UseYn)";
                                // The same parameter array is passed to the next statement, which
                                // reads only @DiscountValue from it.
                                SqlHelper.ExecuteNonQuery(this.strCom, cmdParms);
                                // The checkouts read the rate per dish class from TBDiscountRange: the new
                                // scheme (the highest ID) gets its rate for every class.
                                SqlHelper.ExecuteNonQuery("INSERT OR REPLACE INTO TBDiscountRange (DiscountID,ClassID,DiscountValue) SELECT (SELECT max(DiscountID) FROM TBDiscountType),ClassID,@DiscountValue FROM TBMenuClass", cmdParms);
                                // Unlike the edit branch, the form stays open after a new scheme
                                // is saved.
                                this.ShowMsg("打折方案信息新建成功！");
                            }
                            else
                            {
                                // This holds the same values as the insert branch, plus
                                // @DiscountID taken from id_ to pick the row to update.
                                GPParameter[] cmdParms2 = new GPParameter[]
                                {
                                        new GPParameter("@DiscountID", this.id_),
                                        new GPParameter("@DiscountName0", this.txtName0.Text),
                                        new GPParameter("@DiscountName1", this.txtName1.Text),
                                        new GPParameter("@DiscountValue", this.txtDiscount.Text),
                                        new GPParameter("@DiscountFlag", this.cmbType.SelectedIndex),
                                        new GPParameter("@Monday", this.chkMonday.Checked),
                                        new GPParameter("@Tuesday", this.chkTuesday.Checked),
                                        new GPParameter("@Wednesday", this.chkWednesday.Checked),
                                        new GPParameter("@Thursday", this.chkThursday.Checked),
                                        new GPParameter("@Friday", this.chkFriday.Checked),
                                        new GPParameter("@Saturday", this.chkSaturday.Checked),
                                        new GPParameter("@Sunday", this.chkSunday.Checked),
                                        new GPParameter("@StrDate", Convert.ToInt32(this.cmbMonth0.SelectedIndex + 1).ToString("00") + Convert.ToInt32(this.cmbDay0.SelectedIndex + 1).ToString("00")),
                                        new GPParameter("@EndDate", Convert.ToInt32(this.cmbMonth1.SelectedIndex + 1).ToString("00") + Convert.ToInt32(this.cmbDay1.SelectedIndex + 1).ToString("00")),
                                        new GPParameter("@OrderID", this.txtOrderID.Text),
                                        new GPParameter("@IsDefault", this.chkDefault.Checked),
                                        new GPParameter("@UseYn", this.cmbUseYn.SelectedIndex)
                                };
                                this.strCom = "UPDATE TBDiscountType SET DiscountName0=@DiscountName0,DiscountName1=@DiscountName1,DiscountValue=@DiscountValue,DiscountFlag=@DiscountFlag,Monday=@Monday,Tuesday=@Tuesday,Wednesday=@Wednesday,Thursday=@Thursday,Friday=@Friday,Saturday=@Saturday,Sunday=@Sunday,StrDate=@StrDate,EndDate=@EndDate,OrderID=@OrderID,UseYn=@UseYn,IsDefault=@IsDefault WHERE DiscountID=@DiscountID";
                                SqlHelper.ExecuteNonQuery(this.strCom, cmdParms2);
                                // This writes the scheme's rate for every TBMenuClass row. With
                                // SQLite's INSERT OR REPLACE, a row that clashes with a unique key
                                // is replaced rather than causing an error.
                                SqlHelper.ExecuteNonQuery("INSERT OR REPLACE INTO TBDiscountRange (DiscountID,ClassID,DiscountValue) SELECT @DiscountID,ClassID,@DiscountValue FROM TBMenuClass", cmdParms2);
                                this.ShowMsg("打折方案信息修改成功！");
                                // The form closes only after both statements succeed. An exception
                                // leaves it open and shows the error.
                                base.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// The Enter-key handlers move focus along a fixed chain: first name, second name, order
        /// number, use choice, type, then the save button.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.txtDiscount.Select();
            }
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.txtOrderID.Select();
            }
        }

        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.cmbUseYn.Select();
            }
        }

        private void cmbUseYn_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.cmbType.Select();
            }
        }

        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.btnSave.Select();
            }
        }

        /// <summary>
        /// Every edit of the first name overwrites the second name. A separate second name survives
        /// only when it is set after this runs, as GetDiscountInfo does.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            this.txtName1.Text = this.txtName0.Text;
        }
    }
}
