/*
 * A Windows Forms screen that lists table bookings in a chosen date and time window, filtered by
 * state and by table text, and shows the dish lines of the selected booking. Loading the form sets
 * the window to the current day and calls GetBooking. GetBooking queries TBBookingMain, binds the
 * upper grid, then loads the first row's dishes through GetBookingMenuInfo and enables cancelling
 * only when that row is still booked. The quick-range labels, the find button and the new/edit
 * dialogs all refresh through GetBooking. Every query is built in the strCom field, which holds
 * whichever statement ran last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    public class Booking : TortaVo.Common.Controls.BaseForm
    {
        private ToolStrip toolStrip1;
        private ToolStripButton btnNew;
        private ToolStripButton btnCancel;
        private TextBox txtID;
        private Label lbState;
        private Button btnFind;
        private Panel pnlDate;
        private Label lbMonth1;
        private Label lbQianDay;
        private Label lbMonth2;
        private Label lbWeek1;
        private Label lbMonth3;
        private Label lbYesterday;
        private Label lbToDay;
        private Label lbEndDate;
        private Label lbStrDate;
        /// <summary>
        /// Only the date part of strDate is used; GetBooking joins it with the time of day from
        /// strTime1 to form the lower bound.
        /// </summary>
        private DateTimePicker strDate;
        private DateTimePicker endDate;
        private Button btnDate;
        private DataGridView gvManifest;
        private GroupBox gbGoods;
        private DataGridView gvMenu;
        private ComboBox cmbState;
        private Label lbID;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Remark1;
        /// <summary>
        /// An unbound column with Fill sizing that takes up the leftover width of the dish grid.
        /// </summary>
        private DataGridViewTextBoxColumn AutoCol;
        /// <summary>
        /// The Name values of these columns are the keys used in Cells["..."] lookups, and each
        /// DataPropertyName must match an alias in the GetBooking query.
        /// </summary>
        private DataGridViewTextBoxColumn BookingID;
        private DataGridViewTextBoxColumn GuestName;
        private DataGridViewTextBoxColumn Tel;
        private DataGridViewTextBoxColumn StrTime;
        private DataGridViewTextBoxColumn Deposit;
        private DataGridViewTextBoxColumn Tables;
        private DataGridViewTextBoxColumn BookingFlag;
        private DataGridViewTextBoxColumn GuestCount;
        private DataGridViewTextBoxColumn Remark;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn InDate;
        /// <summary>
        /// Supplies only the hour and minute of the lower bound, and endTime does the same for the
        /// upper bound.
        /// </summary>
        private DateTimePicker strTime1;
        private DateTimePicker endTime;
        private System.ComponentModel.IContainer components = null;

        public Booking()
        {
            this.InitializeComponent();
        }
        #region 事件处理

        /// <summary>
        /// Starts with state index 0 ("全部"), so no state filter is applied. The search text is
        /// emptied, so the table filter becomes "%%", and the window is set to the whole current
        /// day before the first query. Any error is shown in a message box.
        /// </summary>
        private void Booking_Load(object sender, EventArgs e)
        {
            try
            {
                this.cmbState.SelectedIndex = 0;
                this.txtID.Text = "";
                // Formatting Now with a fixed time and parsing it back sets the time to midnight.
                // This relies on Convert.ToDateTime reading the "yyyy-MM-dd HH:mm:ss" text under
                // the current culture.
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty ID opens the booking dialog for a new booking. Any result other than
                // No, including Cancel, reloads the list.
                BookingS booking = new BookingS("");
                if (booking.ShowDialog() != DialogResult.No)
                {
                    GetBooking();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // BringToFront is needed because the popup panel overlaps the top of the booking
                // grid.
                this.pnlDate.Visible = true;
                this.pnlDate.BringToFront();
                this.pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets all seven range labels to white and then shades only the label under the mouse,
        /// so just one stays highlighted.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbToDay.BackColor = Color.White;
            this.lbYesterday.BackColor = Color.White;
            this.lbQianDay.BackColor = Color.White;
            this.lbWeek1.BackColor = Color.White;
            this.lbMonth1.BackColor = Color.White;
            this.lbMonth2.BackColor = Color.White;
            this.lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Sets both date pickers and both time pickers for the chosen range, then queries. For
        /// lbWeek1, if today is the 20th, the range runs from the 13th at 00:00:00 to the 20th at
        /// 23:59:59, which covers eight calendar days. lbMonth1 starts on the same day one month
        /// back. lbMonth2 starts on the 1st of the current month.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label s = (Label)sender;
            if (s.Name == "lbToDay")
            {
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (s.Name == "lbYesterday")
            {
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:59"));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (s.Name == "lbQianDay")
            {
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:59"));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (s.Name == "lbWeek1")
            {
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (s.Name == "lbMonth1")
            {
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (s.Name == "lbMonth2")
            {
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                GetBooking();
            }
            else if (s.Name == "lbMonth3")
            {
                // Shows the previous calendar month. The start is the 1st of last month. The end
                // takes the 1st of this month at 23:59:59 and subtracts one day, which gives the
                // last day of last month at 23:59:59 whatever its length.
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                this.endDate.Value = Convert.ToDateTime(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:59")).AddDays(-1));
                this.strTime1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                this.endTime.Value = Convert.ToDateTime(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:59")).AddDays(-1));
                GetBooking();
            }
            // Runs for every label clicked: it hides the popup and queries again with the values
            // now in the pickers.
            this.pnlDate.Visible = false;
            GetBooking();
        }

        private void GetBooking()
        {
            try
            {
                // The CASE turns the codes 1, 2 and 3 into display text. The grid code compares
                // that text ("预定") to decide whether a row can be cancelled or edited, so both
                // places must change together. LANGUAGE_FLAG is appended to the column name to
                // pick the localized user name.
                strCom = @"SELECT BookingID,GuestName,Tel,StrTime
                            ,CASE BookingFlag WHEN 1 THEN '预定' WHEN 2 THEN '抵达' WHEN 3 THEN '取消' END BookingFlag ,
GuestCount,Deposit,Tables, Remark
                            ,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + @" UserName FROM TBUserInfo WHERE UserID=InUser) InUser
                            ,InDate FROM TBBookingMain WHERE CheckInFlag=1 AND StrTime>=@StrTime1 AND StrTime<=@StrTime2 AND Tables LIKE @TableID ";
                // The combo index is used directly as the BookingFlag code: index 1 filters on 1
                // and index 2 on 2. The order of the combo items must therefore match the codes.
                // The combo has three items, so code 3 can never be chosen as a filter.
                if (cmbState.SelectedIndex != 0)
                {
                    strCom = strCom + " AND BookingFlag=" + cmbState.SelectedIndex.ToString();
                }
                strCom += " ORDER BY InDate DESC";
                // The date and time pickers are joined, and the seconds are forced to 00. With an
                // end time of 23:59, the upper bound becomes 23:59:00, so a booking at 23:59:30 is
                // left out. The table text is wrapped in % for a substring match, so an empty box
                // matches any non-null Tables value.
                GPParameter[] parms = new GPParameter[]{new GPParameter("@StrTime1",Convert.ToDateTime(strDate.Value.ToString("yyyy-MM-dd")+" "+strTime1.Value.ToString("HH:mm:00"))),
                new GPParameter("@StrTime2",Convert.ToDateTime(endDate.Value.ToString("yyyy-MM-dd")+" "+endTime.Value.ToString("HH:mm:00"))),
                new GPParameter("@TableID","%" + this.txtID.Text + "%")
                };
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom, parms);
                // The first row drives both the dish grid and the cancel button. This mirrors what
                // a click on a row does in gvManifest_CellMouseClick.
                if (gvManifest.Rows.Count > 0)
                {
                    GetBookingMenuInfo(gvManifest.Rows[0].Cells["BookingID"].Value.ToString());
                    if (gvManifest.Rows[0].Cells["BookingFlag"].Value.ToString().Trim() == "预定")
                    {
                        this.btnCancel.Enabled = true;
                    }
                    else
                    {
                        this.btnCancel.Enabled = false;
                    }
                }
                else
                {
                    // When nothing matched, the dish grid is re-bound using a fixed ID, so it no
                    // longer shows the dishes of the previous booking. Cancel is turned off.
                    GetBookingMenuInfo("0.0");
                    this.btnCancel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The error goes back to the caller. Booking_Load, btnNew_Click and
                // btnCancel_Click show it in a message box, while btnFind_Click, label_Click and
                // the grid handlers have no catch of their own.
                throw ex;
            }
        }

        private void GetBookingMenuInfo(string id)
        {
            try
            {
                // Dish names use the language suffix, and the price is SPrice from ViewMenuList. A
                // remark of '0' is shown as "无备注"; any other value is looked up as a RemarkID in
                // TBRemark.
                strCom = @"SELECT MenuID
                        ,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + @" MenuName FROM ViewMenuList WHERE MenuID=TBBookingList.MenuID) MenuName
                        ,Counts
                        ,(SELECT SPrice FROM ViewMenuList WHERE MenuID=TBBookingList.MenuID) Price
                        ,CASE Remark WHEN '0' THEN '无备注' 
                                            ELSE (SELECT RemarkName"+ParamInfo.LANGUAGE_FLAG+@" RemarkName FROM TBRemark WHERE RemarkID=Remark) END Remark1 
                        FROM TBBookingList WHERE BookingID= @BookingID ";
                GPParameter[] parms = new GPParameter[] { new GPParameter("@BookingID", id) };
                gvMenu.DataSource = SqlHelper.ExecuteTables(strCom, parms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnQuery0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnQuery1;
        }

        /// <summary>
        /// Whenever the find button gains focus, focus is moved to the table-number box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            this.txtID.Focus();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            GetBooking();
        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. Only rows still in the booked state open
        /// the edit dialog, which gets the row's BookingID. A result other than No reloads the
        /// list.
        /// </summary>
        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            else
            {
                if(gvManifest.CurrentRow.Cells["BookingFlag"].Value.ToString().Trim()!="预定")
                {
                    return;
                }
                BookingS booking = new BookingS(gvManifest.CurrentRow.Cells["BookingID"].Value.ToString());
                if (booking.ShowDialog() != DialogResult.No)
                {
                    GetBooking();
                }

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns silently when the grid has no current row.
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                if (MessageBox.Show("您确定要删除当前预订信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The booking is deleted from both TBBookingMain and TBBookingList, with its
                    // ID quoted through SqlText.
                    strCom = "DELETE FROM TBBookingMain WHERE BookingID='" + SqlText(gvManifest.CurrentRow.Cells["BookingID"].Value.ToString()) + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    strCom = "DELETE FROM TBBookingList WHERE BookingID='" + SqlText(gvManifest.CurrentRow.Cells["BookingID"].Value.ToString()) + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    object BookingId;
                    // Tables is read from the grid row after the deletes. This works because the
                    // grid keeps its data until GetBooking re-binds it below. A value such as
                    // "A1,A2" gives two lookups, one for each table.
                    string[] ids = gvManifest.CurrentRow.Cells["Tables"].Value.ToString().Split(',');
                    for (int i = 0; i < ids.Length; i++)
                    {
                        strCom = "SELECT TableState FROM TBTableList WHERE TableID='" + SqlText(ids[i]) + "'";
                        BookingId = SqlHelper.ExecuteScalar(strCom);
                        // A table with no row or a null state is skipped. Otherwise the table ID
                        // and its current TableState are passed to gf.SetBookingId.
                        if (BookingId is DBNull || BookingId == null)
                        {
                            continue;
                        }
                        else
                            gf.SetBookingId(ids[i], BookingId.ToString());
                    }
                    GetBooking();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// A single click on a data row loads that row's dishes and enables cancel only if the row
        /// is still booked. Clicks with RowIndex -1 are ignored.
        /// </summary>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            else
            {
                GetBookingMenuInfo(gvManifest.CurrentRow.Cells["BookingID"].Value.ToString());
                if (gvManifest.CurrentRow.Cells["BookingFlag"].Value.ToString().Trim() == "预定")
                {
                    this.btnCancel.Enabled = true;
                }
                else
                {
                    this.btnCancel.Enabled = false;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places all controls and wires the event handlers. The cmbState items are
        /// added in the order that the GetBooking filter relies on, and lbToDay starts shaded to
        /// match the default range of today.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Booking));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.btnNew = new ToolStripButton();
            this.btnCancel = new ToolStripButton();
            this.txtID = new TextBox();
            this.lbState = new Label();
            this.btnFind = new Button();
            this.pnlDate = new Panel();
            this.lbMonth1 = new Label();
            this.lbQianDay = new Label();
            this.lbMonth2 = new Label();
            this.lbWeek1 = new Label();
            this.lbMonth3 = new Label();
            this.lbYesterday = new Label();
            this.lbToDay = new Label();
            this.lbEndDate = new Label();
            this.lbStrDate = new Label();
            this.strDate = new DateTimePicker();
            this.endDate = new DateTimePicker();
            this.btnDate = new Button();
            this.gvManifest = new DataGridView();
            this.BookingID = new DataGridViewTextBoxColumn();
            this.GuestName = new DataGridViewTextBoxColumn();
            this.Tel = new DataGridViewTextBoxColumn();
            this.StrTime = new DataGridViewTextBoxColumn();
            this.Deposit = new DataGridViewTextBoxColumn();
            this.Tables = new DataGridViewTextBoxColumn();
            this.BookingFlag = new DataGridViewTextBoxColumn();
            this.GuestCount = new DataGridViewTextBoxColumn();
            this.Remark = new DataGridViewTextBoxColumn();
            this.InUser = new DataGridViewTextBoxColumn();
            this.InDate = new DataGridViewTextBoxColumn();
            this.gbGoods = new GroupBox();
            this.gvMenu = new DataGridView();
            this.MenuID = new DataGridViewTextBoxColumn();
            this.MenuName = new DataGridViewTextBoxColumn();
            this.Counts = new DataGridViewTextBoxColumn();
            this.Price = new DataGridViewTextBoxColumn();
            this.Remark1 = new DataGridViewTextBoxColumn();
            this.AutoCol = new DataGridViewTextBoxColumn();
            this.cmbState = new ComboBox();
            this.lbID = new Label();
            this.strTime1 = new DateTimePicker();
            this.endTime = new DateTimePicker();
            this.toolStrip1.SuspendLayout();
            this.pnlDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).BeginInit();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(60, 60);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnNew,
            this.btnCancel});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(807, 67);
            this.toolStrip1.TabIndex = 156;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNew
            // 
            this.btnNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnNew.Image = TortaVo.Properties.Resources.NewBooking1;
            this.btnNew.ImageTransparentColor = Color.Magenta;
            this.btnNew.Margin = new Padding(5, 1, 5, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(64, 64);
            this.btnNew.Text = "预订新建";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnCancel.Image = TortaVo.Properties.Resources.CancelBooking1;
            this.btnCancel.ImageTransparentColor = Color.Magenta;
            this.btnCancel.Margin = new Padding(0, 1, 5, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(64, 64);
            this.btnCancel.Text = "预订取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtID
            // 
            this.txtID.Location = new Point(573, 8);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(162, 21);
            this.txtID.TabIndex = 157;
            // 
            // lbState
            // 
            this.lbState.BackColor = Color.Transparent;
            this.lbState.Location = new Point(285, 8);
            this.lbState.Name = "lbState";
            this.lbState.Size = new Size(66, 24);
            this.lbState.TabIndex = 165;
            this.lbState.Text = "预订状态";
            this.lbState.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = Color.Transparent;
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnQuery0;
            this.btnFind.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.ForeColor = Color.Transparent;
            this.btnFind.Location = new Point(743, 3);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(60, 60);
            this.btnFind.TabIndex = 163;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new EventHandler(this.btnFind_Enter);
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = Color.White;
            this.pnlDate.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lbMonth1);
            this.pnlDate.Controls.Add(this.lbQianDay);
            this.pnlDate.Controls.Add(this.lbMonth2);
            this.pnlDate.Controls.Add(this.lbWeek1);
            this.pnlDate.Controls.Add(this.lbMonth3);
            this.pnlDate.Controls.Add(this.lbYesterday);
            this.pnlDate.Controls.Add(this.lbToDay);
            this.pnlDate.Location = new Point(627, 57);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new Size(108, 182);
            this.pnlDate.TabIndex = 164;
            this.pnlDate.Visible = false;
            // 
            // lbMonth1
            // 
            this.lbMonth1.Location = new Point(2, 96);
            this.lbMonth1.Name = "lbMonth1";
            this.lbMonth1.Size = new Size(100, 23);
            this.lbMonth1.TabIndex = 18;
            this.lbMonth1.Text = "最近一个月";
            this.lbMonth1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMonth1.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbMonth1.Click += new EventHandler(this.label_Click);
            // 
            // lbQianDay
            // 
            this.lbQianDay.Location = new Point(3, 50);
            this.lbQianDay.Name = "lbQianDay";
            this.lbQianDay.Size = new Size(100, 23);
            this.lbQianDay.TabIndex = 3;
            this.lbQianDay.Text = "前天";
            this.lbQianDay.TextAlign = ContentAlignment.MiddleLeft;
            this.lbQianDay.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbQianDay.Click += new EventHandler(this.label_Click);
            // 
            // lbMonth2
            // 
            this.lbMonth2.Location = new Point(2, 119);
            this.lbMonth2.Name = "lbMonth2";
            this.lbMonth2.Size = new Size(100, 23);
            this.lbMonth2.TabIndex = 17;
            this.lbMonth2.Text = "本月";
            this.lbMonth2.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMonth2.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbMonth2.Click += new EventHandler(this.label_Click);
            // 
            // lbWeek1
            // 
            this.lbWeek1.Location = new Point(3, 73);
            this.lbWeek1.Name = "lbWeek1";
            this.lbWeek1.Size = new Size(100, 23);
            this.lbWeek1.TabIndex = 2;
            this.lbWeek1.Text = "最近7天";
            this.lbWeek1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbWeek1.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbWeek1.Click += new EventHandler(this.label_Click);
            // 
            // lbMonth3
            // 
            this.lbMonth3.Location = new Point(3, 142);
            this.lbMonth3.Name = "lbMonth3";
            this.lbMonth3.Size = new Size(100, 23);
            this.lbMonth3.TabIndex = 16;
            this.lbMonth3.Text = "上月";
            this.lbMonth3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMonth3.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbMonth3.Click += new EventHandler(this.label_Click);
            // 
            // lbYesterday
            // 
            this.lbYesterday.Location = new Point(4, 27);
            this.lbYesterday.Name = "lbYesterday";
            this.lbYesterday.Size = new Size(100, 23);
            this.lbYesterday.TabIndex = 1;
            this.lbYesterday.Text = "昨天";
            this.lbYesterday.TextAlign = ContentAlignment.MiddleLeft;
            this.lbYesterday.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbYesterday.Click += new EventHandler(this.label_Click);
            // 
            // lbToDay
            // 
            this.lbToDay.BackColor = Color.Gainsboro;
            this.lbToDay.Location = new Point(4, 4);
            this.lbToDay.Name = "lbToDay";
            this.lbToDay.Size = new Size(100, 23);
            this.lbToDay.TabIndex = 0;
            this.lbToDay.Text = "今天";
            this.lbToDay.TextAlign = ContentAlignment.MiddleLeft;
            this.lbToDay.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbToDay.Click += new EventHandler(this.label_Click);
            // 
            // lbEndDate
            // 
            this.lbEndDate.BackColor = Color.Transparent;
            this.lbEndDate.Location = new Point(498, 35);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new Size(68, 24);
            this.lbEndDate.TabIndex = 160;
            this.lbEndDate.Text = "结束日期";
            this.lbEndDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbStrDate
            // 
            this.lbStrDate.BackColor = Color.Transparent;
            this.lbStrDate.Location = new Point(283, 35);
            this.lbStrDate.Name = "lbStrDate";
            this.lbStrDate.Size = new Size(68, 24);
            this.lbStrDate.TabIndex = 158;
            this.lbStrDate.Text = "开始日期";
            this.lbStrDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // strDate
            // 
            this.strDate.CustomFormat = "yyyy-MM-dd";
            this.strDate.Format = DateTimePickerFormat.Custom;
            this.strDate.Location = new Point(357, 35);
            this.strDate.Name = "strDate";
            this.strDate.Size = new Size(83, 21);
            this.strDate.TabIndex = 159;
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "yyyy-MM-dd";
            this.endDate.Format = DateTimePickerFormat.Custom;
            this.endDate.Location = new Point(573, 35);
            this.endDate.Name = "endDate";
            this.endDate.Size = new Size(84, 21);
            this.endDate.TabIndex = 161;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDate.FlatStyle = FlatStyle.Popup;
            this.btnDate.Image = ((Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new Point(715, 35);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new Size(20, 21);
            this.btnDate.TabIndex = 162;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new EventHandler(this.btnDate_Click);
            // 
            // gvManifest
            // 
            this.gvManifest.AllowUserToAddRows = false;
            this.gvManifest.AllowUserToDeleteRows = false;
            this.gvManifest.BackgroundColor = Color.AliceBlue;
            this.gvManifest.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvManifest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvManifest.Columns.AddRange(new DataGridViewColumn[] {
            this.BookingID,
            this.GuestName,
            this.Tel,
            this.StrTime,
            this.Deposit,
            this.Tables,
            this.BookingFlag,
            this.GuestCount,
            this.Remark,
            this.InUser,
            this.InDate});
            this.gvManifest.EnableHeadersVisualStyles = false;
            this.gvManifest.Location = new Point(3, 69);
            this.gvManifest.MultiSelect = false;
            this.gvManifest.Name = "gvManifest";
            this.gvManifest.ReadOnly = true;
            this.gvManifest.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvManifest.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvManifest.RowTemplate.Height = 23;
            this.gvManifest.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvManifest.Size = new Size(800, 169);
            this.gvManifest.TabIndex = 167;
            this.gvManifest.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseClick);
            this.gvManifest.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseDoubleClick);
            // 
            // BookingID
            // 
            this.BookingID.DataPropertyName = "BookingID";
            this.BookingID.HeaderText = "BookingID";
            this.BookingID.Name = "BookingID";
            this.BookingID.ReadOnly = true;
            this.BookingID.Visible = false;
            // 
            // GuestName
            // 
            this.GuestName.DataPropertyName = "GuestName";
            this.GuestName.HeaderText = "客人名称";
            this.GuestName.Name = "GuestName";
            this.GuestName.ReadOnly = true;
            // 
            // Tel
            // 
            this.Tel.DataPropertyName = "Tel";
            this.Tel.HeaderText = "联系电话";
            this.Tel.Name = "Tel";
            this.Tel.ReadOnly = true;
            this.Tel.Width = 120;
            // 
            // StrTime
            // 
            this.StrTime.DataPropertyName = "StrTime";
            this.StrTime.HeaderText = "抵达时间";
            this.StrTime.Name = "StrTime";
            this.StrTime.ReadOnly = true;
            this.StrTime.Width = 120;
            // 
            // Deposit
            // 
            this.Deposit.DataPropertyName = "Deposit";
            this.Deposit.HeaderText = "押金";
            this.Deposit.Name = "Deposit";
            this.Deposit.ReadOnly = true;
            this.Deposit.Width = 80;
            // 
            // Tables
            // 
            this.Tables.DataPropertyName = "Tables";
            this.Tables.HeaderText = "预订餐台";
            this.Tables.Name = "Tables";
            this.Tables.ReadOnly = true;
            this.Tables.Width = 150;
            // 
            // BookingFlag
            // 
            this.BookingFlag.DataPropertyName = "BookingFlag";
            this.BookingFlag.HeaderText = "状态";
            this.BookingFlag.Name = "BookingFlag";
            this.BookingFlag.ReadOnly = true;
            this.BookingFlag.Width = 80;
            // 
            // GuestCount
            // 
            this.GuestCount.DataPropertyName = "GuestCount";
            this.GuestCount.HeaderText = "人数";
            this.GuestCount.Name = "GuestCount";
            this.GuestCount.ReadOnly = true;
            this.GuestCount.Width = 60;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 150;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "输入日期";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.gvMenu);
            this.gbGoods.Location = new Point(3, 244);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new Size(800, 254);
            this.gbGoods.TabIndex = 166;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "预订菜品";
            // 
            // gvMenu
            // 
            this.gvMenu.AllowUserToAddRows = false;
            this.gvMenu.AllowUserToDeleteRows = false;
            this.gvMenu.BackgroundColor = Color.AliceBlue;
            this.gvMenu.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gvMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvMenu.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenu.Columns.AddRange(new DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.Counts,
            this.Price,
            this.Remark1,
            this.AutoCol});
            this.gvMenu.EnableHeadersVisualStyles = false;
            this.gvMenu.Location = new Point(0, 17);
            this.gvMenu.MultiSelect = false;
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.ReadOnly = true;
            this.gvMenu.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.gvMenu.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMenu.RowTemplate.Height = 23;
            this.gvMenu.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMenu.Size = new Size(800, 237);
            this.gvMenu.TabIndex = 17;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "菜品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 150;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 80;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "单价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 110;
            // 
            // Remark1
            // 
            this.Remark1.DataPropertyName = "Remark1";
            this.Remark1.HeaderText = "备注";
            this.Remark1.Name = "Remark1";
            this.Remark1.ReadOnly = true;
            this.Remark1.Width = 330;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Items.AddRange(new object[] {
            "全部",
            "预订",
            "抵达"});
            this.cmbState.Location = new Point(357, 8);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new Size(141, 20);
            this.cmbState.TabIndex = 168;
            // 
            // lbID
            // 
            this.lbID.BackColor = Color.Transparent;
            this.lbID.Location = new Point(500, 8);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(66, 24);
            this.lbID.TabIndex = 169;
            this.lbID.Text = "餐台号码";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // strTime1
            // 
            this.strTime1.CustomFormat = "HH:mm";
            this.strTime1.Format = DateTimePickerFormat.Custom;
            this.strTime1.Location = new Point(440, 35);
            this.strTime1.Name = "strTime1";
            this.strTime1.ShowUpDown = true;
            this.strTime1.Size = new Size(58, 21);
            this.strTime1.TabIndex = 170;
            // 
            // endTime
            // 
            this.endTime.CustomFormat = "HH:mm";
            this.endTime.Format = DateTimePickerFormat.Custom;
            this.endTime.Location = new Point(657, 35);
            this.endTime.Name = "endTime";
            this.endTime.ShowUpDown = true;
            this.endTime.Size = new Size(58, 21);
            this.endTime.TabIndex = 171;
            // 
            // Booking
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(807, 505);
            this.Controls.Add(this.endTime);
            this.Controls.Add(this.strTime1);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.gvManifest);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.lbStrDate);
            this.Controls.Add(this.strDate);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Booking";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预订管理";
            this.Load += new EventHandler(this.Booking_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).EndInit();
            this.gbGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
