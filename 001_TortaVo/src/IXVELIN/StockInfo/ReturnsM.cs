/*
 * Runs a return-manifest browser: the upper grid lists manifests whose ID begins with 'TH',
 * filtered by the two date pickers and a supplier-name fragment, and the lower grid shows the item
 * lines of whichever manifest row is current. GetReturns fills the upper grid, then
 * GetManifestList reads gvManifest.CurrentRow to fill the lower one, so every refresh calls them
 * in that order. A supplier lookup popup and a date-preset panel feed the filters, and the
 * showGrid state decides when the popup opens, refreshes or closes. Add and edit go through the
 * ReturnsS dialog, delete returns item quantities to TBMenuSpeck stock, print passes the lines and
 * labels to PrintView, and export sends the upper grid to Excel.
 */
namespace TortaVo.IXVELIN.StockInfo
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

	using TortaVo.Common.Controls;
	using TortaVo.Common.Function;
    
	using TortaVo.Common.Reports;

    /// <summary>
    /// Every SQL statement is built as text in the shared strCom field and run through SqlHelper;
    /// string values pass through EscapeSql first.
    /// </summary>
    public class ReturnsM : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.ToolStrip tsBtn0;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private System.Windows.Forms.ToolStripButton btnPrint;
        /// <summary>
        /// Popup state for the supplier lookup: 0 means pnlSupplier is hidden and the next click or
        /// keystroke opens it, 1 means it is open and follows the typed text, 2 means the user is
        /// working inside gvSupplier, so focus changes and text changes must not close or requery
        /// it.
        /// </summary>
        private int showGrid = 0;
		/// <summary>
		/// Item lines of the current manifest; its Amount and Price cells are also read back by
		/// delete and print, so it must be reloaded for the current manifest before either uses it.
		/// </summary>
		private TortaVo.Common.Controls.GridViewSummary gvList;
		/// <summary>
		/// Manifest headers; its current row is the single source of the ManifestID used by the
		/// detail load, edit, delete and print.
		/// </summary>
		private TortaVo.Common.Controls.GridViewSummary gvManifest;
		private System.Windows.Forms.GroupBox gbGoods;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.Label lbQianDay;
        private System.Windows.Forms.Label lbMonth2;
        private System.Windows.Forms.Label lbWeek1;
        private System.Windows.Forms.Label lbMonth3;
        private System.Windows.Forms.Label lbYesterday;
        private System.Windows.Forms.Label lbToDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.TextBox txtSupplier;
        private System.Windows.Forms.Label lbEndDate;
        private System.Windows.Forms.Label lbSupplier;
        private System.Windows.Forms.Label lbStrDate;
        private System.Windows.Forms.DateTimePicker strDate;
        private System.Windows.Forms.DateTimePicker endDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn QueryID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contact;
        private System.Windows.Forms.DataGridViewTextBoxColumn OfficePhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn HandPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupplierName;
        private System.Windows.Forms.Panel pnlSupplier;
        /// <summary>
        /// Supplier lookup grid; the code reads the chosen name positionally from cell index 1, so
        /// its column order matters.
        /// </summary>
        private System.Windows.Forms.DataGridView gvSupplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupplierID;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ManifestID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Supplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn Receivables;
        private System.Windows.Forms.DataGridViewTextBoxColumn Receiving;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutDepot;
        private System.Windows.Forms.DataGridViewTextBoxColumn aoutoColumn;
        private System.ComponentModel.IContainer components = null;

        public ReturnsM()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. Null becomes an empty string, which inside LIKE '%…%'
            // matches every row.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 加载退货单信息
        private void ReturnsM_Load(object sender, System.EventArgs e)
        {
            try
            {
                // An empty filter makes the supplier LIKE '%%' match every name, so the first view
                // depends only on the date pickers, which start at the current date because the
                // designer gives them no value.
                GetReturns("");
                // Must follow GetReturns, since the detail load takes its ManifestID from the
                // freshly bound current row.
                GetManifestList();
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取退货单信息
        /// </summary>
        private void GetReturns(string param)
        {
            try
            {
                // With automatic column generation on, result columns are matched to the designer
                // columns by DataPropertyName, and any result column with no matching designer
                // column gets its own generated column.
                gvManifest.AutoGenerateColumns = true;
                // LANGUAGE_FLAG is appended to column names to pick the language variant, e.g. a
                // flag of "1" reads SupplierName1. InDate is cut to its first 10 characters and
                // compared as text, which orders correctly because both sides use yyyy-MM-dd.
                // Depot code '00' is shown as a fixed label instead of a TBPlace lookup. The
                // supplier filter goes through a subquery on the name, so a fragment matching
                // several suppliers returns all of their manifests.
                strCom = "SELECT ManifestID,(SELECT SupplierName" + ParamInfo.LANGUAGE_FLAG + " FROM TBSupplier WHERE SupplierID=TBManifest.SupplierID) Supplier,SUBSTR(InDate,1,10) InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser,Receivables,Receiving,CASE OutDepot WHEN '00' THEN '总仓库' ELSE (SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBManifest.OutDepot) END OutDepot FROM TBManifest WHERE SUBSTR(ManifestID,1,2)='TH' AND SUBSTR(InDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND SUBSTR(InDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "' AND  SupplierID IN (SELECT SupplierID FROM TBSupplier WHERE SupplierName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(param) + "%') ORDER BY InDate DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
                // Replaces the designer's summary column list for this grid with the two money
                // columns that the query actually returns.
                gvManifest.SummaryColumns = new string[] { "Receivables", "Receiving"};
                gvManifest.SummaryRowVisible = true;
                // Delete, edit and print all act on the current row, so they are disabled whenever
                // the query returns nothing.
                if (gvManifest.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                    btnPrint.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                    btnPrint.Enabled = true;
                }
            }
            catch (System.Exception theException)
            {
                // Rethrows to the caller; the event handlers that call this method catch the
                // exception and show its message.
                throw theException;
            }
        }

        /// <summary>
        /// 加载商品信息
        /// </summary>
        private void GetManifestList()
        {
            try
            {
                // Clears the rows of the existing table instead of dropping the data source, so
                // gvList keeps its bound columns and summary row. The cast holds because the only
                // source this code assigns is the table from ExecuteTables.
                if (gvManifest.Rows.Count == 0)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                // A grid can hold rows with no current row, e.g. before any selection; this check
                // guards the Cells access below.
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                // The item name comes from ViewMenuList by MenuID; the lines are keyed by the
                // manifest ID of the current upper row.
                strCom = "SELECT MenuID,(SELECT  MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,SPrice,Amount,Price FROM TBManifestList WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                gvList.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (System.Exception theException)
            {
                throw theException;
            }
        }
        #endregion

        #region 报表查询日期功能
        private void btnDate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Bringing the panel to the front matters because it sits at the same position as
                // the top of gvManifest and would otherwise be drawn behind it.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared by all seven preset labels: every label is reset to white, then the one under the
        /// mouse is shaded, so only one label is highlighted at a time. The sender must be a Label.
        /// </summary>
        private void label_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbToDay.BackColor = System.Drawing.Color.White;
            lbYesterday.BackColor = System.Drawing.Color.White;
            lbQianDay.BackColor = System.Drawing.Color.White;
            lbWeek1.BackColor = System.Drawing.Color.White;
            lbMonth1.BackColor = System.Drawing.Color.White;
            lbMonth2.BackColor = System.Drawing.Color.White;
            lbMonth3.BackColor = System.Drawing.Color.White;
            Label lb = (Label)sender;
            lb.BackColor = System.Drawing.Color.Gainsboro;
        }

        /// <summary>
        /// Hides the preset panel; it does not change the date range.
        /// </summary>
        private void pnlDate_Leave(object sender, System.EventArgs e)
        {
            pnlDate.Visible = false;
        }

        /// <summary>
        /// Picks the range by the clicked label's Name. Formatting to yyyy-MM-dd and parsing back
        /// drops the time part, so both pickers hold midnight values. Each branch sets both pickers
        /// before GetReturns runs, because the query reads them.
        /// </summary>
        private void label1_Click(object sender, System.EventArgs e)
        {
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                strDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);
            }
            else if (lb.Name == "lbYesterday")
            {
                strDate.Value = System.Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = System.Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);
            }
            else if (lb.Name == "lbQianDay")
            {
                strDate.Value = System.Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = System.Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);
            }
            else if (lb.Name == "lbWeek1")
            {
                // Today minus 7 through today covers 8 calendar days, both ends included by the >=
                // and <= comparisons.
                strDate.Value = System.Convert.ToDateTime(System.DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths keeps the day number when it can and otherwise clamps to the month's
                // last day, e.g. on the 31st the start becomes the 30th, 29th or 28th of the
                // previous month.
                strDate.Value = System.Convert.ToDateTime(System.DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);
            }
            else if (lb.Name == "lbMonth2")
            {
                // The yyyy-MM-01 format forces day 1, so the range runs from the first of this
                // month to today.
                strDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd"));
                GetReturns(txtSupplier.Text);
            }
            else if (lb.Name == "lbMonth3")
            {
                // Start is the first of the previous month; end is the first of this month minus
                // one day, i.e. the last day of the previous month. On the 15th of a month with a
                // 30-day predecessor this gives the 1st through the 30th of that month.
                strDate.Value = System.Convert.ToDateTime(System.DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                endDate.Value = System.Convert.ToDateTime(System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1));
                GetReturns(txtSupplier.Text);
            }
            // Runs for every label; a label matching no branch skips the header query but still
            // reloads the lines for the current row.
            pnlDate.Visible = false;
            GetManifestList();
        }
        #endregion
        #region 供货商信息选择功能
        /// <summary>
        /// Closes both popups and puts the lookup back in state 0, so the next click on the
        /// supplier box opens a fresh search.
        /// </summary>
        private void panel1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pnlDate.Visible = false;
            pnlSupplier.Visible = false;
            showGrid = 0;
        }

        /// <summary>
        /// Only state 0 opens the popup; once the state is 1, further clicks do not rerun the
        /// search. The text is matched as a substring against name, ID and QueryID, so an empty box
        /// lists every supplier.
        /// </summary>
        private void txtSupplier_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (showGrid == 0)
                {
                    strCom = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address FROM TBSupplier WHERE  SupplierName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR SupplierID LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR QueryID LIKE '%" + EscapeSql(txtSupplier.Text) + "%'";
                    gvSupplier.DataSource = SqlHelper.ExecuteTables(strCom);
                    pnlSupplier.Visible = true;
                    pnlSupplier.BringToFront();
                    showGrid = 1;
                }
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// State 0 opens the popup as a click would, state 1 refreshes it with the new text, and
        /// state 2 leaves it alone, so text written by a selection handler does not trigger a new
        /// search.
        /// </summary>
        private void txtSupplier_TextChanged(object sender, System.EventArgs e)
        {
            if (showGrid == 0)
            {
                strCom = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address FROM TBSupplier WHERE  SupplierName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR SupplierID LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR QueryID LIKE '%" + EscapeSql(txtSupplier.Text) + "%'";
                gvSupplier.DataSource = SqlHelper.ExecuteTables(strCom);
                pnlSupplier.Visible = true;
                pnlSupplier.BringToFront();
                showGrid = 1;
            }
            else if (showGrid == 1)
            {
                strCom = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName,QueryID,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address FROM TBSupplier WHERE  SupplierName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR SupplierID LIKE '%" + EscapeSql(txtSupplier.Text) + "%' OR QueryID LIKE '%" + EscapeSql(txtSupplier.Text) + "%'";
                gvSupplier.DataSource = SqlHelper.ExecuteTables(strCom);
            }
        }

        private void gvSupplier_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Switching to state 2 before writing the text makes the TextChanged handler skip its
            // query, so filling the box does not reopen the popup.
            showGrid = 2;
            if (gvSupplier.CurrentRow == null)
            {
                return;
            }
            // Index 1 is the SupplierName column in the designer's column order (SupplierID,
            // SupplierName, QueryID, ...), the column GetReturns filters on. The index is
            // positional and ignores the column names.
            txtSupplier.Text = gvSupplier.CurrentRow.Cells[1].Value.ToString();
            // The chosen name becomes the substring filter, so a name that is part of another
            // supplier's name also brings back that supplier's manifests.
            GetReturns(txtSupplier.Text);
            GetManifestList();
            pnlSupplier.Visible = false;
            showGrid = 0;
        }

        /// <summary>
        /// Up or Down moves focus into the list; state 2 is set first so txtSupplier_Leave keeps
        /// the popup open. Return runs the query with whatever text is typed and closes the popup.
        /// </summary>
        private void txtSupplier_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The non-short-circuit | evaluates both comparisons; the result is the same as with
            // ||.
            if (e.KeyCode == Keys.Up | e.KeyCode == Keys.Down)
            {
                showGrid = 2;
                gvSupplier.Select();
            }
            else if (e.KeyCode == Keys.Return)
            {
                GetReturns(txtSupplier.Text);
                GetManifestList();
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
        }

        /// <summary>
        /// Up and Down get no extra handling, so the grid moves its selection as usual. Return
        /// copies the selected name into the box but does not run the query; the user still presses
        /// Return in the box or clicks find.
        /// </summary>
        private void gvSupplier_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up | e.KeyCode == Keys.Down)
            {
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (gvSupplier.CurrentRow != null)
                {
                    // When the grid was entered with an arrow key the state is 2 here, so this
                    // assignment does not trigger a refresh of the popup.
                    txtSupplier.Text = gvSupplier.CurrentRow.Cells[1].Value.ToString();
                    // Tag receives the SupplierName cell (index 1) as well.
                    txtSupplier.Tag = gvSupplier.CurrentRow.Cells[1].Value.ToString();
                }
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
            else
            {
                // State 1 is set before focus moves, so gvSupplier_Leave sees 1 and keeps the
                // popup visible while typing resumes in the box.
                showGrid = 1;
                txtSupplier.Focus();
            }
        }

        /// <summary>
        /// The popup stays open when the state is 2 or the grid already holds focus, which covers
        /// focus moving from the box into the list. Any other destination closes it and resets the
        /// state.
        /// </summary>
        private void txtSupplier_Leave(object sender, System.EventArgs e)
        {
            if (showGrid != 2)
            {
                if (!gvSupplier.Focused)
                {
                    pnlSupplier.Visible = false;
                    showGrid = 0;
                }
            }
        }

        /// <summary>
        /// Leaving the list closes the popup unless the state is 1, which only the other-key branch
        /// of gvSupplier_KeyDown sets before sending focus back to the box.
        /// </summary>
        private void gvSupplier_Leave(object sender, System.EventArgs e)
        {
            if (showGrid != 1)
            {
                pnlSupplier.Visible = false;
                showGrid = 0;
            }
        }

        /// <summary>
        /// Marks that the user is working in the list, so a later focus change away from the box
        /// keeps the popup open.
        /// </summary>
        private void gvSupplier_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            showGrid = 2;
        }
        #endregion

        #region 事件处理函数
        #region 查询功能
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            try
            {
                GetReturns(txtSupplier.Text);
                GetManifestList();
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, System.EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// Keyboard focus that reaches the find button is sent straight back to the supplier box.
        /// </summary>
        private void btnFind_Enter(object sender, System.EventArgs e)
        {
            txtSupplier.Focus();
        }
        #endregion

        #region 退货单信息处理
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty ID opens the dialog for a new return manifest.
                ReturnsS frm = new ReturnsS("");
                // DialogResult.ToString returns an enum name such as OK or Cancel, which is never
                // blank, so the lists are reloaded after each close of the dialog.
                string strResult = frm.ShowDialog().ToString();
                if (strResult.Trim() != "")
                {
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvManifest_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                // Clicking a row makes it current, and the lines are reloaded for it.
                GetManifestList();
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvManifest_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                // Edit mode passes the current manifest's ID to the dialog; the reload below
                // follows the same DialogResult rule as add.
                ReturnsS frm = new ReturnsS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string strResult = frm.ShowDialog().ToString();
                if (strResult.Trim() != "")
                {
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same action as double-clicking a row; the designer hides this button, so double-clicking
        /// is the visible route.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                ReturnsS frm = new ReturnsS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string strResult = frm.ShowDialog().ToString();
                if (strResult.Trim() != "")
                {
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的退货单信息！");
                    return;
                }
                if (MessageBox.Show("您确实要删除此退货单信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Rechecks that the manifest still exists; if it is gone, the method returns
                    // without deleting anything or showing a message.
                    strCom = "SELECT * FROM TBManifest WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count == 0)
                    {
                        return;
                    }
                    // Reloads the lines for this manifest so that the stock loop below reads its
                    // quantities before TBManifestList is deleted. Moving the detail delete above
                    // the loop would leave nothing to add back.
                    GetManifestList();
                    strCom = "DELETE FROM TBManifest WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                    SqlHelper.ExecuteNonQuery(strCom);

                    for (int i = 0; i < gvList.Rows.Count; i++)
                    {
                        // Adds each line's quantity back to stock, e.g. an Amount of 3 gives
                        // Stock=Stock+3. The match concatenates MenuID and SpeckID and compares
                        // the result with the line's MenuID, so the MenuID stored on a line holds
                        // both parts joined. The raw cell value is used; the N2 format only
                        // affects display.
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + gvList.Rows[i].Cells["Amount"].Value.ToString() + " WHERE MenuID || SpeckID='" + EscapeSql(gvList.Rows[i].Cells["MenuID"].Value.ToString()) + "'";
                        SqlHelper.ExecuteNonQuery(strCom);

                    }
                    strCom = "DELETE FROM TBManifestList WHERE ManifestID='" + EscapeSql(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString()) + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    ShowMsg("退货单信息删除成功！");
                    // Refreshes both grids in the usual order, so the deleted manifest and its
                    // lines disappear.
                    GetReturns(txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 退货单打印
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    ShowMsg("请选择要进行打印的退货单信息！");
                    return;
                }
                // Reloads the lines so that the report data matches the current row even if the
                // lower grid was left showing another manifest.
                GetManifestList();
                // Each item line becomes one row of the report's Returns table, and the cell
                // values are copied as strings into Chinese-named columns.
                dsReport tbDataSet = new dsReport();
                for (int i = 0; i < gvList.Rows.Count; i++)
                {
                    DataRow theRow = tbDataSet.Returns.NewRow();
                    theRow["商品编码"] = gvList.Rows[i].Cells["MenuID"].Value.ToString();
                    theRow["商品名称"] = gvList.Rows[i].Cells["MenuName"].Value.ToString();
                    theRow["单价"] = gvList.Rows[i].Cells["SPrice"].Value.ToString();
                    theRow["数量"] = gvList.Rows[i].Cells["Amount"].Value.ToString();
                    theRow["金额"] = gvList.Rows[i].Cells["Price"].Value.ToString();
                    tbDataSet.Returns.Rows.Add(theRow);
                }
                // Fifteen name and text pairs are passed to the report: slot 0 holds the field
                // name and slot 1 holds the printed text.
                string[,] strParam = new string[15, 2];
                // For language flag "1", the labels come from TBLanguage in Indexs order. Fewer
                // than 15 rows makes dt.Rows[i] throw, which the catch shows as a message. The
                // values appended to slots 0–4 and 6 assume that rows in this order line up with
                // the fixed branch below: ID, supplier, receivable, received, depot, remark, date.
                if (ParamInfo.LANGUAGE_FLAG == "1")
                {
                    strCom = "SELECT * FROM TBLanguage WHERE FormID='Returns' AND ControlType='PrintParam' ORDER BY Indexs";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    for (int i = 0; i < 15; i++)
                    {
                        strParam[i, 0] = dt.Rows[i]["ControlName"].ToString();
                        strParam[i, 1] = dt.Rows[i]["ControlText"].ToString();
                    }
                    strParam[0, 1] = strParam[0, 1] + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    strParam[1, 1] = strParam[1, 1] + gvManifest.CurrentRow.Cells["Supplier"].Value.ToString();
                    strParam[2, 1] = strParam[2, 1] + gvManifest.CurrentRow.Cells["Receivables"].Value.ToString();
                    strParam[3, 1] = strParam[3, 1] + gvManifest.CurrentRow.Cells["Receiving"].Value.ToString();
                    strParam[4, 1] = strParam[4, 1] + gvManifest.CurrentRow.Cells["OutDepot"].Value.ToString();
                    strParam[6, 1] = strParam[6, 1] + gvManifest.CurrentRow.Cells["InDate"].Value.ToString();
                }
                else
                {
                    // Fixed Chinese labels: slots 0–6 hold header fields with their values
                    // appended, 7–10 and 14 hold column headings, 11 holds the title, and 12–13
                    // hold the signature captions.
                    strParam[0, 0] = "ManifestID";
                    strParam[0, 1] = "货单编号：" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    strParam[1, 0] = "Supplier";
                    strParam[1, 1] = "供货商：" + gvManifest.CurrentRow.Cells["Supplier"].Value.ToString();
                    strParam[2, 0] = "Receivables";
                    strParam[2, 1] = "应收款：" + gvManifest.CurrentRow.Cells["Receivables"].Value.ToString();
                    strParam[3, 0] = "Receiving";
                    strParam[3, 1] = "已收款：" + gvManifest.CurrentRow.Cells["Receiving"].Value.ToString();
                    strParam[4, 0] = "OutDepot";
                    strParam[4, 1] = "出库仓库：" + gvManifest.CurrentRow.Cells["OutDepot"].Value.ToString();
                    strParam[5, 0] = "Remark";
                    strParam[5, 1] = "备注：";
                    strParam[6, 0] = "InDate";
                    strParam[6, 1] = "采购日期：" + gvManifest.CurrentRow.Cells["InDate"].Value.ToString();
                    strParam[7, 0] = "MenuID";
                    strParam[7, 1] = "商品编号";
                    strParam[8, 0] = "SPrice";
                    strParam[8, 1] = "单价";
                    strParam[9, 0] = "Amount";
                    strParam[9, 1] = "数量";
                    strParam[10, 0] = "Price";
                    strParam[10, 1] = "金额";
                    strParam[11, 0] = "Title";
                    strParam[11, 1] = "退    货    单";
                    strParam[12, 0] = "ShenheRen";
                    strParam[12, 1] = "审核人";
                    strParam[13, 0] = "JinbanRen";
                    strParam[13, 1] = "经办人";
                    strParam[14, 0] = "MenuName";
                    strParam[14, 1] = "商品名称";
                }
                // The report is chosen by the name Returns and shown modally, so this handler
                // waits until the preview closes.
                PrintView frm = new PrintView("Returns", tbDataSet, strParam);
                frm.ShowDialog();
            }
            catch (System.Exception theException)
            {
                MessageBox.Show(theException.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 数据导出到excel
        private void btnExcel_MouseLeave(object sender, System.EventArgs e)
        {
            btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel0;
        }

        private void btnExcel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel1;
        }

        private void btnExcel_Click(object sender, System.EventArgs e)
        {
            // Exports only the upper manifest grid; the item lines are not included.
            DataGridViewToExcel.DataGridviewShowToExcel(gvManifest, false);
        }
        #endregion

        #endregion

        #region 释放资源
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is created in this code only when the designer needs it, so
            // it can still be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Builds and wires the controls. The upper grid's column DataPropertyNames match the
        /// aliases in the GetReturns query, and the lower grid's match the GetManifestList columns.
        /// gvSupplier starts with SupplierID at index 0 and SupplierName at index 1, the index the
        /// selection handlers read. Both popups start hidden over the upper grid, and btnEdit
        /// starts hidden. The upper grid's summary columns set here are replaced by GetReturns at
        /// runtime.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnsM));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tsBtn0 = new System.Windows.Forms.ToolStrip();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.btnEdit = new System.Windows.Forms.ToolStripButton();
			this.btnDel = new System.Windows.Forms.ToolStripButton();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.gvList = new TortaVo.Common.Controls.GridViewSummary();
			this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gvManifest = new TortaVo.Common.Controls.GridViewSummary();
			this.ManifestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Supplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Receivables = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Receiving = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OutDepot = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.aoutoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gbGoods = new System.Windows.Forms.GroupBox();
			this.btnFind = new System.Windows.Forms.Button();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlDate = new System.Windows.Forms.Panel();
			this.lbMonth1 = new System.Windows.Forms.Label();
			this.lbQianDay = new System.Windows.Forms.Label();
			this.lbMonth2 = new System.Windows.Forms.Label();
			this.lbWeek1 = new System.Windows.Forms.Label();
			this.lbMonth3 = new System.Windows.Forms.Label();
			this.lbYesterday = new System.Windows.Forms.Label();
			this.lbToDay = new System.Windows.Forms.Label();
			this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtSupplier = new System.Windows.Forms.TextBox();
			this.lbEndDate = new System.Windows.Forms.Label();
			this.lbSupplier = new System.Windows.Forms.Label();
			this.lbStrDate = new System.Windows.Forms.Label();
			this.strDate = new System.Windows.Forms.DateTimePicker();
			this.endDate = new System.Windows.Forms.DateTimePicker();
			this.QueryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Contact = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OfficePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HandPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlSupplier = new System.Windows.Forms.Panel();
			this.gvSupplier = new System.Windows.Forms.DataGridView();
			this.SupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnDate = new System.Windows.Forms.Button();
			this.btnExcel = new System.Windows.Forms.Button();
			this.tsBtn0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvManifest)).BeginInit();
			this.gbGoods.SuspendLayout();
			this.pnlDate.SuspendLayout();
			this.pnlSupplier.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvSupplier)).BeginInit();
			this.SuspendLayout();
			// 
			// tsBtn0
			// 
			this.tsBtn0.AutoSize = false;
			this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
			this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
			this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
			this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel,
            this.btnPrint});
			this.tsBtn0.Location = new System.Drawing.Point(1, 1);
			this.tsBtn0.Name = "tsBtn0";
			this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsBtn0.Size = new System.Drawing.Size(269, 70);
			this.tsBtn0.TabIndex = 134;
			// 
			// btnAdd
			// 
			this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
			this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(54, 49);
			this.btnAdd.Text = "新建退货单";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEdit.Image = TortaVo.Properties.Resources.btnEdit00;
			this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(54, 49);
			this.btnEdit.Text = "修改退货单";
			this.btnEdit.Visible = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDel
			// 
			this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDel.Image = TortaVo.Properties.Resources.btnDel00;
			this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(54, 49);
			this.btnDel.Text = "删除退货单";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPrint.Font = new System.Drawing.Font("宋体", 1F);
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(54, 49);
			this.btnPrint.Text = "打印退货单";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// gvList
			// 
			this.gvList.AllowUserToAddRows = false;
			this.gvList.AllowUserToDeleteRows = false;
			this.gvList.AllowUserToOrderColumns = true;
			this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.SPrice,
            this.Amount,
            this.Price,
            this.dataGridViewTextBoxColumn8});
			this.gvList.DisplaySumRowHeader = true;
			this.gvList.EnableHeadersVisualStyles = false;
			this.gvList.Location = new System.Drawing.Point(0, 16);
			this.gvList.MultiSelect = false;
			this.gvList.Name = "gvList";
			this.gvList.ReadOnly = true;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gvList.RowHeadersVisible = false;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.gvList.RowTemplate.Height = 23;
			this.gvList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvList.Size = new System.Drawing.Size(811, 194);
			this.gvList.SummaryColumns = new string[] {
        "Amount",
        "Price"};
			this.gvList.SummaryRowBackColor = System.Drawing.Color.Khaki;
			this.gvList.SummaryRowSpace = 0;
			this.gvList.SummaryRowVisible = true;
			this.gvList.SumRowHeaderText = "";
			this.gvList.SumRowHeaderTextBold = false;
			this.gvList.TabIndex = 132;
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
			this.MenuName.Width = 200;
			// 
			// SPrice
			// 
			this.SPrice.DataPropertyName = "SPrice";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "N2";
			this.SPrice.DefaultCellStyle = dataGridViewCellStyle4;
			this.SPrice.HeaderText = "单价";
			this.SPrice.Name = "SPrice";
			this.SPrice.ReadOnly = true;
			// 
			// Amount
			// 
			this.Amount.DataPropertyName = "Amount";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "N2";
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Honeydew;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.Amount.DefaultCellStyle = dataGridViewCellStyle5;
			this.Amount.HeaderText = "数量";
			this.Amount.Name = "Amount";
			this.Amount.ReadOnly = true;
			// 
			// Price
			// 
			this.Price.DataPropertyName = "Price";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.Format = "N2";
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Honeydew;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Price.DefaultCellStyle = dataGridViewCellStyle6;
			this.Price.HeaderText = "金额";
			this.Price.Name = "Price";
			this.Price.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn8
			// 
			this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn8.HeaderText = "";
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dataGridViewTextBoxColumn8.ReadOnly = true;
			// 
			// gvManifest
			// 
			this.gvManifest.AllowUserToAddRows = false;
			this.gvManifest.AllowUserToDeleteRows = false;
			this.gvManifest.AllowUserToOrderColumns = true;
			this.gvManifest.BackgroundColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.gvManifest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvManifest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ManifestID,
            this.Supplier,
            this.InDate,
            this.InUser,
            this.Receivables,
            this.Receiving,
            this.OutDepot,
            this.aoutoColumn});
			this.gvManifest.DisplaySumRowHeader = true;
			this.gvManifest.EnableHeadersVisualStyles = false;
			this.gvManifest.Location = new System.Drawing.Point(2, 60);
			this.gvManifest.MultiSelect = false;
			this.gvManifest.Name = "gvManifest";
			this.gvManifest.ReadOnly = true;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvManifest.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.gvManifest.RowHeadersVisible = false;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
			this.gvManifest.RowsDefaultCellStyle = dataGridViewCellStyle9;
			this.gvManifest.RowTemplate.Height = 23;
			this.gvManifest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gvManifest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvManifest.Size = new System.Drawing.Size(811, 233);
			this.gvManifest.SummaryColumns = new string[] {
        "Payables",
        "Paid"};
			this.gvManifest.SummaryRowBackColor = System.Drawing.Color.Khaki;
			this.gvManifest.SummaryRowSpace = 0;
			this.gvManifest.SummaryRowVisible = true;
			this.gvManifest.SumRowHeaderText = "合计";
			this.gvManifest.SumRowHeaderTextBold = true;
			this.gvManifest.TabIndex = 145;
			this.gvManifest.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseClick);
			this.gvManifest.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseDoubleClick);
			// 
			// ManifestID
			// 
			this.ManifestID.DataPropertyName = "ManifestID";
			this.ManifestID.HeaderText = "货单编号";
			this.ManifestID.Name = "ManifestID";
			this.ManifestID.ReadOnly = true;
			// 
			// Supplier
			// 
			this.Supplier.DataPropertyName = "Supplier";
			this.Supplier.HeaderText = "供货商";
			this.Supplier.Name = "Supplier";
			this.Supplier.ReadOnly = true;
			this.Supplier.Width = 160;
			// 
			// InDate
			// 
			this.InDate.DataPropertyName = "InDate";
			this.InDate.HeaderText = "退货日期";
			this.InDate.Name = "InDate";
			this.InDate.ReadOnly = true;
			// 
			// InUser
			// 
			this.InUser.DataPropertyName = "InUser";
			this.InUser.HeaderText = "退货职工";
			this.InUser.Name = "InUser";
			this.InUser.ReadOnly = true;
			// 
			// Receivables
			// 
			this.Receivables.DataPropertyName = "Receivables";
			dataGridViewCellStyle10.Format = "N2";
			this.Receivables.DefaultCellStyle = dataGridViewCellStyle10;
			this.Receivables.HeaderText = "应收款";
			this.Receivables.Name = "Receivables";
			this.Receivables.ReadOnly = true;
			// 
			// Receiving
			// 
			this.Receiving.DataPropertyName = "Receiving";
			dataGridViewCellStyle11.Format = "N2";
			this.Receiving.DefaultCellStyle = dataGridViewCellStyle11;
			this.Receiving.HeaderText = "已收款";
			this.Receiving.Name = "Receiving";
			this.Receiving.ReadOnly = true;
			// 
			// OutDepot
			// 
			this.OutDepot.DataPropertyName = "OutDepot";
			this.OutDepot.HeaderText = "出库仓库";
			this.OutDepot.Name = "OutDepot";
			this.OutDepot.ReadOnly = true;
			this.OutDepot.Width = 120;
			// 
			// aoutoColumn
			// 
			this.aoutoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.aoutoColumn.HeaderText = "";
			this.aoutoColumn.Name = "aoutoColumn";
			this.aoutoColumn.ReadOnly = true;
			// 
			// gbGoods
			// 
			this.gbGoods.Controls.Add(this.gvList);
			this.gbGoods.Location = new System.Drawing.Point(2, 300);
			this.gbGoods.Name = "gbGoods";
			this.gbGoods.Size = new System.Drawing.Size(811, 210);
			this.gbGoods.TabIndex = 146;
			this.gbGoods.TabStop = false;
			this.gbGoods.Text = "商品信息";
			// 
			// btnFind
			// 
			this.btnFind.BackColor = System.Drawing.Color.Transparent;
			this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
			this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnFind.FlatAppearance.BorderSize = 0;
			this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFind.ForeColor = System.Drawing.Color.Transparent;
			this.btnFind.Location = new System.Drawing.Point(700, 5);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(54, 49);
			this.btnFind.TabIndex = 142;
			this.btnFind.UseVisualStyleBackColor = false;
			this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
			this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
			this.btnFind.Click += new System.EventHandler(this.btnQuery_Click);
			this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn1.HeaderText = "";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// pnlDate
			// 
			this.pnlDate.BackColor = System.Drawing.Color.White;
			this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDate.Controls.Add(this.lbMonth1);
			this.pnlDate.Controls.Add(this.lbQianDay);
			this.pnlDate.Controls.Add(this.lbMonth2);
			this.pnlDate.Controls.Add(this.lbWeek1);
			this.pnlDate.Controls.Add(this.lbMonth3);
			this.pnlDate.Controls.Add(this.lbYesterday);
			this.pnlDate.Controls.Add(this.lbToDay);
			this.pnlDate.Location = new System.Drawing.Point(321, 55);
			this.pnlDate.Name = "pnlDate";
			this.pnlDate.Size = new System.Drawing.Size(108, 182);
			this.pnlDate.TabIndex = 143;
			this.pnlDate.Visible = false;
			// 
			// lbMonth1
			// 
			this.lbMonth1.Location = new System.Drawing.Point(2, 96);
			this.lbMonth1.Name = "lbMonth1";
			this.lbMonth1.Size = new System.Drawing.Size(100, 23);
			this.lbMonth1.TabIndex = 18;
			this.lbMonth1.Text = "最近一个月";
			this.lbMonth1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbMonth1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.lbMonth1.Click += new System.EventHandler(this.label1_Click);
			// 
			// lbQianDay
			// 
			this.lbQianDay.Location = new System.Drawing.Point(3, 50);
			this.lbQianDay.Name = "lbQianDay";
			this.lbQianDay.Size = new System.Drawing.Size(100, 23);
			this.lbQianDay.TabIndex = 3;
			this.lbQianDay.Text = "前天";
			this.lbQianDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbQianDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.lbQianDay.Click += new System.EventHandler(this.label1_Click);
			// 
			// lbMonth2
			// 
			this.lbMonth2.Location = new System.Drawing.Point(2, 119);
			this.lbMonth2.Name = "lbMonth2";
			this.lbMonth2.Size = new System.Drawing.Size(100, 23);
			this.lbMonth2.TabIndex = 17;
			this.lbMonth2.Text = "本月";
			this.lbMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbMonth2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.lbMonth2.Click += new System.EventHandler(this.label1_Click);
			// 
			// lbWeek1
			// 
			this.lbWeek1.Location = new System.Drawing.Point(3, 73);
			this.lbWeek1.Name = "lbWeek1";
			this.lbWeek1.Size = new System.Drawing.Size(100, 23);
			this.lbWeek1.TabIndex = 2;
			this.lbWeek1.Text = "最近7天";
			this.lbWeek1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbWeek1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.lbWeek1.Click += new System.EventHandler(this.label1_Click);
			// 
			// lbMonth3
			// 
			this.lbMonth3.Location = new System.Drawing.Point(3, 142);
			this.lbMonth3.Name = "lbMonth3";
			this.lbMonth3.Size = new System.Drawing.Size(100, 23);
			this.lbMonth3.TabIndex = 16;
			this.lbMonth3.Text = "上月";
			this.lbMonth3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbMonth3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.lbMonth3.Click += new System.EventHandler(this.label1_Click);
			// 
			// lbYesterday
			// 
			this.lbYesterday.Location = new System.Drawing.Point(4, 27);
			this.lbYesterday.Name = "lbYesterday";
			this.lbYesterday.Size = new System.Drawing.Size(100, 23);
			this.lbYesterday.TabIndex = 1;
			this.lbYesterday.Text = "昨天";
			this.lbYesterday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbYesterday.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.lbYesterday.Click += new System.EventHandler(this.label1_Click);
			// 
			// lbToDay
			// 
			this.lbToDay.BackColor = System.Drawing.Color.Gainsboro;
			this.lbToDay.Location = new System.Drawing.Point(4, 4);
			this.lbToDay.Name = "lbToDay";
			this.lbToDay.Size = new System.Drawing.Size(100, 23);
			this.lbToDay.TabIndex = 0;
			this.lbToDay.Text = "今天";
			this.lbToDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbToDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.lbToDay.Click += new System.EventHandler(this.label1_Click);
			// 
			// Address
			// 
			this.Address.DataPropertyName = "Address";
			this.Address.HeaderText = "地址";
			this.Address.Name = "Address";
			this.Address.ReadOnly = true;
			this.Address.Width = 200;
			// 
			// txtSupplier
			// 
			this.txtSupplier.Location = new System.Drawing.Point(505, 33);
			this.txtSupplier.Name = "txtSupplier";
			this.txtSupplier.Size = new System.Drawing.Size(189, 21);
			this.txtSupplier.TabIndex = 141;
			this.txtSupplier.TextChanged += new System.EventHandler(this.txtSupplier_TextChanged);
			this.txtSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSupplier_KeyDown);
			this.txtSupplier.Leave += new System.EventHandler(this.txtSupplier_Leave);
			this.txtSupplier.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSupplier_MouseClick);
			// 
			// lbEndDate
			// 
			this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
			this.lbEndDate.Location = new System.Drawing.Point(246, 33);
			this.lbEndDate.Name = "lbEndDate";
			this.lbEndDate.Size = new System.Drawing.Size(68, 24);
			this.lbEndDate.TabIndex = 137;
			this.lbEndDate.Text = "结束日期";
			this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbSupplier
			// 
			this.lbSupplier.BackColor = System.Drawing.Color.Transparent;
			this.lbSupplier.Location = new System.Drawing.Point(442, 33);
			this.lbSupplier.Name = "lbSupplier";
			this.lbSupplier.Size = new System.Drawing.Size(57, 24);
			this.lbSupplier.TabIndex = 140;
			this.lbSupplier.Text = "供货商";
			this.lbSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbStrDate
			// 
			this.lbStrDate.BackColor = System.Drawing.Color.Transparent;
			this.lbStrDate.Location = new System.Drawing.Point(247, 6);
			this.lbStrDate.Name = "lbStrDate";
			this.lbStrDate.Size = new System.Drawing.Size(68, 24);
			this.lbStrDate.TabIndex = 135;
			this.lbStrDate.Text = "开始日期";
			this.lbStrDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// strDate
			// 
			this.strDate.CustomFormat = "yyyy-MM-dd";
			this.strDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.strDate.Location = new System.Drawing.Point(321, 6);
			this.strDate.Name = "strDate";
			this.strDate.Size = new System.Drawing.Size(90, 21);
			this.strDate.TabIndex = 136;
			// 
			// endDate
			// 
			this.endDate.CustomFormat = "yyyy-MM-dd";
			this.endDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.endDate.Location = new System.Drawing.Point(321, 33);
			this.endDate.Name = "endDate";
			this.endDate.Size = new System.Drawing.Size(90, 21);
			this.endDate.TabIndex = 138;
			// 
			// QueryID
			// 
			this.QueryID.DataPropertyName = "QueryID";
			this.QueryID.HeaderText = "查询简拼";
			this.QueryID.Name = "QueryID";
			this.QueryID.ReadOnly = true;
			this.QueryID.Width = 80;
			// 
			// Contact
			// 
			this.Contact.DataPropertyName = "Contact";
			this.Contact.HeaderText = "联系人";
			this.Contact.Name = "Contact";
			this.Contact.ReadOnly = true;
			this.Contact.Width = 50;
			// 
			// OfficePhone
			// 
			this.OfficePhone.DataPropertyName = "OfficePhone";
			this.OfficePhone.HeaderText = "电话";
			this.OfficePhone.Name = "OfficePhone";
			this.OfficePhone.ReadOnly = true;
			this.OfficePhone.Width = 70;
			// 
			// HandPhone
			// 
			this.HandPhone.DataPropertyName = "HandPhone";
			this.HandPhone.HeaderText = "手机";
			this.HandPhone.Name = "HandPhone";
			this.HandPhone.ReadOnly = true;
			this.HandPhone.Width = 70;
			// 
			// SupplierName
			// 
			this.SupplierName.DataPropertyName = "SupplierName";
			this.SupplierName.HeaderText = "名称";
			this.SupplierName.Name = "SupplierName";
			this.SupplierName.ReadOnly = true;
			this.SupplierName.Width = 140;
			// 
			// pnlSupplier
			// 
			this.pnlSupplier.BackColor = System.Drawing.Color.White;
			this.pnlSupplier.Controls.Add(this.gvSupplier);
			this.pnlSupplier.Location = new System.Drawing.Point(311, 55);
			this.pnlSupplier.Name = "pnlSupplier";
			this.pnlSupplier.Size = new System.Drawing.Size(383, 172);
			this.pnlSupplier.TabIndex = 144;
			this.pnlSupplier.Visible = false;
			// 
			// gvSupplier
			// 
			this.gvSupplier.AllowUserToAddRows = false;
			this.gvSupplier.AllowUserToDeleteRows = false;
			this.gvSupplier.AllowUserToOrderColumns = true;
			this.gvSupplier.BackgroundColor = System.Drawing.Color.Khaki;
			this.gvSupplier.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.DarkOrange;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvSupplier.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.gvSupplier.ColumnHeadersHeight = 20;
			this.gvSupplier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvSupplier.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SupplierID,
            this.SupplierName,
            this.QueryID,
            this.Contact,
            this.OfficePhone,
            this.HandPhone,
            this.Address,
            this.dataGridViewTextBoxColumn1});
			this.gvSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gvSupplier.EnableHeadersVisualStyles = false;
			this.gvSupplier.Location = new System.Drawing.Point(0, 0);
			this.gvSupplier.MultiSelect = false;
			this.gvSupplier.Name = "gvSupplier";
			this.gvSupplier.ReadOnly = true;
			this.gvSupplier.RowHeadersVisible = false;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Linen;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
			this.gvSupplier.RowsDefaultCellStyle = dataGridViewCellStyle13;
			this.gvSupplier.RowTemplate.Height = 19;
			this.gvSupplier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvSupplier.Size = new System.Drawing.Size(383, 172);
			this.gvSupplier.TabIndex = 2;
			this.gvSupplier.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvSupplier_MouseClick);
			this.gvSupplier.Leave += new System.EventHandler(this.gvSupplier_Leave);
			this.gvSupplier.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSupplier_CellMouseDoubleClick);
			this.gvSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvSupplier_KeyDown);
			// 
			// SupplierID
			// 
			this.SupplierID.DataPropertyName = "SupplierID";
			this.SupplierID.HeaderText = "编号";
			this.SupplierID.Name = "SupplierID";
			this.SupplierID.ReadOnly = true;
			this.SupplierID.Width = 50;
			// 
			// btnDate
			// 
			this.btnDate.FlatAppearance.BorderSize = 0;
			this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDate.Image = TortaVo.Properties.Resources.ComboIcon;
			this.btnDate.Location = new System.Drawing.Point(409, 33);
			this.btnDate.Name = "btnDate";
			this.btnDate.Size = new System.Drawing.Size(20, 21);
			this.btnDate.TabIndex = 139;
			this.btnDate.UseVisualStyleBackColor = true;
			this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
			// 
			// btnExcel
			// 
			this.btnExcel.BackColor = System.Drawing.Color.Transparent;
			this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel0;
			this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnExcel.FlatAppearance.BorderSize = 0;
			this.btnExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExcel.ForeColor = System.Drawing.Color.Transparent;
			this.btnExcel.Location = new System.Drawing.Point(759, 5);
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new System.Drawing.Size(54, 49);
			this.btnExcel.TabIndex = 191;
			this.btnExcel.UseVisualStyleBackColor = false;
			this.btnExcel.MouseLeave += new System.EventHandler(this.btnExcel_MouseLeave);
			this.btnExcel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExcel_MouseMove);
			this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
			// 
			// ReturnsM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(814, 510);
			this.Controls.Add(this.btnExcel);
			this.Controls.Add(this.gvManifest);
			this.Controls.Add(this.tsBtn0);
			this.Controls.Add(this.gbGoods);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.pnlDate);
			this.Controls.Add(this.txtSupplier);
			this.Controls.Add(this.lbEndDate);
			this.Controls.Add(this.lbSupplier);
			this.Controls.Add(this.lbStrDate);
			this.Controls.Add(this.strDate);
			this.Controls.Add(this.endDate);
			this.Controls.Add(this.pnlSupplier);
			this.Controls.Add(this.btnDate);
			this.Name = "ReturnsM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ReturnsM";
			this.Load += new System.EventHandler(this.ReturnsM_Load);
			this.tsBtn0.ResumeLayout(false);
			this.tsBtn0.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvManifest)).EndInit();
			this.gbGoods.ResumeLayout(false);
			this.pnlDate.ResumeLayout(false);
			this.pnlSupplier.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gvSupplier)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
