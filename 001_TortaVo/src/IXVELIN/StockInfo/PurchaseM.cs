/*
 * Lists stock-in manifests whose IDs start with JH for a date range and a supplier filter, shows
 * the selected manifest's lines below, and offers create, edit, delete, print and export actions.
 * Each refresh calls GetPurchase, which rebinds gvManifest, and then GetManifestList, which reads
 * gvManifest.CurrentRow to load gvList, so the two run in that order. A popup of quick date ranges
 * and a supplier popup grid both feed the same filters. The supplier popup's visibility is
 * coordinated through the showGrid state, which the text box and grid focus and key handlers
 * share. Deletion and printing read row data straight out of the two grids, so they reload gvList
 * first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace TortaVo.IXVELIN.StockInfo
{
    public partial class PurchaseM : TortaVo.Common.Controls.BaseForm
    {
        #region 初始化
        /// <summary>
        /// Besides visibility, state 2 marks that focus is moving into gvSupplier on purpose. While
        /// it holds, txtSupplier_Leave keeps the panel open and txtSupplier_TextChanged runs no
        /// query, which lets the grid write a picked name into the text box without reopening the
        /// list.
        /// </summary>
        int showGrid = 0;//0隐藏，1显示供应，2离开
        public PurchaseM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pickers start at the control default of the current date and time, so the first list
        /// covers today's manifests for any supplier. GetPurchase runs first because
        /// GetManifestList reads the row it leaves current.
        /// </summary>
        private void PurchaseM_Load(object sender, EventArgs e)
        {
            try
            {
                GetPurchase("");
                GetManifestList();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal; for example
        /// a'b becomes a''b. Null becomes an empty string, which inside LIKE '%...%' matches any
        /// non-null name.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 查询采购记录
        /// <summary>
        /// Reruns the list with the typed text as a substring filter on supplier name, then reloads
        /// the detail grid for whatever row becomes current.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            GetPurchase(this.txtSupplier.Text);
            GetManifestList();
        }
        /// <summary>
        /// 获取采购记录
        /// </summary>
        private void GetPurchase(string param)
        {
            try
            {
                // InDate is compared as its first ten characters against yyyy-MM-dd strings, so
                // the fixed-width text orders like a date and both ends are inclusive; a range
                // from one day to the same day keeps every manifest stamped that day. Supplier,
                // user and depot names are looked up per row, and depot code 00 gets a fixed label
                // instead of a TBPlace lookup. LANGUAGE_FLAG is appended to each name column, so
                // every query reads the column variant it selects.
                this.strCom = "SELECT ManifestID,(SELECT SupplierName" + 
                    TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + 
                    " FROM TBSupplier WHERE SupplierID=TBManifest.SupplierID) Supplier,"
                + "SUBSTR(InDate,1,10) InDate,(SELECT UserName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + 
                " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser,"
                + "Payables,Paid,"
                + "CASE InDepot WHEN '00' THEN '总仓库' ELSE "
                + "(SELECT PlaceName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG +
                " FROM TBPlace WHERE PlaceID=TBManifest.InDepot) END InDepot FROM TBManifest"
                + " WHERE SUBSTR(ManifestID,1,2)='JH'" +
                " AND SUBSTR(InDate,1,10)>='" + this.strDate.Value.ToString("yyyy-MM-dd") + "'" +
                " AND SUBSTR(InDate,1,10)<='" + this.endDate.Value.ToString("yyyy-MM-dd") + "'" +
                " AND  SupplierID IN (SELECT SupplierID FROM TBSupplier WHERE SupplierName" +
                TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(param) + "%')"
                + " ORDER BY InDate DESC";
                // Rebinding resets the current row, and GetManifestList relies on that row to pick
                // which manifest's lines to show.
                this.gvManifest.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
                
                
                // Delete, edit and print act on the current manifest, so they are disabled while
                // the list is empty and turned back on by the next non-empty load.
                if (this.gvManifest.Rows.Count == 0)
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.btnPrint.Enabled = false;
                }
                else
                {
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.btnPrint.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                // Rethrows so that callers which catch, such as PurchaseM_Load, show the message.
                throw exp;
            }
        }
        private void GetManifestList()
        {
            try
            {
                // With nothing selected, the detail table's rows are cleared rather than the
                // DataSource replaced, so gvList keeps its binding and columns. The cast holds
                // because this form binds gvList only to the DataTable returned by ExecuteTables.
                if ((this.gvManifest.Rows.Count == 0 )
                    || (this.gvManifest.CurrentRow == null))
                {
                    if (this.gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)this.gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                // Loads the lines of the current manifest by its ManifestID cell. MenuName comes
                // from ViewMenuList per line, and Amount and Price are the columns gvList totals
                // in its summary row.
                this.strCom = "SELECT MenuID,(SELECT "
                    + "  MenuName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + 
                    " FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID)"
                    + " MenuName,SPrice,Amount,Price FROM TBManifestList WHERE "
                    + "ManifestID='" + this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString() + "'";
                this.gvList.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region 查询条件设置
        /// <summary>
        /// This handler and the MouseMove one below swap between the normal and hover images of the
        /// find button.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// Whenever the find button takes focus, focus is handed straight back to the supplier box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            this.txtSupplier.Focus();
        }

        /// <summary>
        /// Only one popup is open at a time: the supplier list is hidden and its state reset to 0
        /// before the date panel is shown on top of the grids.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                this.pnlSupplier.Visible = false;
                this.showGrid = 0;
                this.pnlDate.Visible = true;
                this.pnlDate.BringToFront();
                this.pnlDate.Focus();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pnlDate_Leave(object sender, EventArgs e)
        {
            this.pnlDate.Visible = false;
        }

        /// <summary>
        /// Hover highlight for the quick-range labels. All seven are reset to white, then the one
        /// under the pointer turns Gainsboro, the same color lbToDay starts with.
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
            Label lb = (Label)sender;
            lb.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Every quick-range label shares this handler and is told apart by its Name. Each date is
        /// formatted to yyyy-MM-dd and parsed back, which drops the time of day so the pickers hold
        /// midnight values.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetPurchase(this.txtSupplier.Text);
            }
            else if (lb.Name == "lbYesterday")
            {
                this.strDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-1)).ToString("yyyy-MM-dd"));
                this.endDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-1)).ToString("yyyy-MM-dd"));
                GetPurchase(this.txtSupplier.Text);
            }
            else if (lb.Name == "lbQianDay")
            {
                this.strDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-2)).ToString("yyyy-MM-dd"));
                this.endDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-2)).ToString("yyyy-MM-dd"));
                GetPurchase(this.txtSupplier.Text);
            }
            else if (lb.Name == "lbWeek1")
            {
                // Runs from seven days back through today; opened on the 10th, it covers the 3rd
                // to the 10th, eight calendar days inclusive.
                this.strDate.Value = Convert.ToDateTime((DateTime.Now.AddDays(-7)).ToString("yyyy-MM-dd"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetPurchase(this.txtSupplier.Text);
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths clamps to the last valid day, so opened on the 31st of a month that
                // follows a 30-day month, the range starts on the 30th.
                this.strDate.Value = Convert.ToDateTime((DateTime.Now.AddMonths(-1)).ToString("yyyy-MM-dd"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetPurchase(this.txtSupplier.Text);
            }
            else if (lb.Name == "lbMonth2")
            {
                // Formatting with a literal 01 as the day gives the first of the current month.
                this.strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                this.endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetPurchase(this.txtSupplier.Text);
            }
            else if (lb.Name == "lbMonth3")
            {
                // Start is the first of the previous month. End is one day before the first of
                // this month, which is the previous month's last day whether that month has 28,
                // 29, 30 or 31 days.
                this.strDate.Value = Convert.ToDateTime((DateTime.Now.AddMonths(-1)).ToString("yyyy-MM-01"));
                this.endDate.Value = Convert.ToDateTime(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1));
                GetPurchase(this.txtSupplier.Text);
            }
            // The panel closes and the details follow the new current row after whichever branch
            // ran. A sender with no matching name only closes the panel and reloads details.
            this.pnlDate.Visible = false;
            GetManifestList();
        }

        /// <summary>
        /// Clicking the form background, or the manifest grid below, closes both popups and returns
        /// the supplier state to 0.
        /// </summary>
        private void PurchaseM_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlDate.Visible = false;
            this.pnlSupplier.Visible = false;
            this.showGrid = 0;
        }

        private void gvManifest_MouseClick(object sender, MouseEventArgs e)
        {
            this.pnlDate.Visible = false;
            this.pnlSupplier.Visible = false;
            this.showGrid = 0;
        }

        /// <summary>
        /// Loads the clicked manifest's lines. If no row is current, the detail rows are cleared
        /// the same way GetManifestList clears them.
        /// </summary>
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvManifest.CurrentRow == null)
                {
                    if (this.gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)this.gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                GetManifestList();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the supplier popup only from state 0; when the popup is already open, a click
        /// leaves it as it is. The query matches the typed text as a substring of the name, the ID
        /// or QueryID.
        /// </summary>
        private void txtSupplier_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.pnlDate.Visible = false;
                if (this.showGrid == 0)
                {
                    this.strCom = "SELECT SupplierID,SupplierName" +TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG+" SupplierName,"
                    + "QueryID,Contact" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address"
                    + " FROM TBSupplier WHERE "
                    + " SupplierName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'"
                    + " OR SupplierID LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'"
                    + " OR QueryID LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'";
                    this.gvSupplier.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
                    this.pnlSupplier.Visible = true;
                    this.pnlSupplier.BringToFront();
                    this.showGrid = 1;
                }
                
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Typing in state 0 opens the popup with fresh matches, and in state 1 it only refreshes
        /// them. In state 2 it does nothing, which keeps a name copied in from the grid from
        /// reopening the list.
        /// </summary>
        private void txtSupplier_TextChanged(object sender, EventArgs e)
        {
            if (this.showGrid == 0)
            {
                this.strCom = "SELECT SupplierID,SupplierName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " SupplierName,"
                + "QueryID,Contact" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address"
                + " FROM TBSupplier WHERE "
                + " SupplierName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'"
                + " OR SupplierID LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'"
                + " OR QueryID LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'";
                this.gvSupplier.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
                this.pnlSupplier.Visible = true;
                this.pnlSupplier.BringToFront();
                this.showGrid = 1;
            }
            else if (this.showGrid == 1)
            {
                this.strCom = "SELECT SupplierID,SupplierName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " SupplierName,"
                + "QueryID,Contact" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " Contact,OfficePhone,HandPhone,Address"
                + " FROM TBSupplier WHERE "
                + " SupplierName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'"
                + " OR SupplierID LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'"
                + " OR QueryID LIKE '%" + EscapeSql(this.txtSupplier.Text) + "%'";
                this.gvSupplier.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
            }
        }

        /// <summary>
        /// Arrow keys hand focus to the supplier grid, setting state 2 first so this box's Leave
        /// handler does not hide the panel. Return runs the search with the current text and closes
        /// the popup.
        /// </summary>
        private void txtSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                this.showGrid = 2;
                this.gvSupplier.Select();

            }
            else if (e.KeyCode == Keys.Return)
            {
                GetPurchase(this.txtSupplier.Text);
                GetManifestList();
                this.pnlSupplier.Visible = false;
                this.showGrid = 0;
            }
        }

        /// <summary>
        /// Hides the popup when focus goes anywhere other than the supplier grid, unless state 2
        /// says the move into the grid was deliberate.
        /// </summary>
        private void txtSupplier_Leave(object sender, EventArgs e)
        {
            if (this.showGrid != 2)
            {
                if (!this.gvSupplier.Focused)
                {
                    this.pnlSupplier.Visible = false;
                    this.showGrid = 0;
                }
            }
        }

        /// <summary>
        /// State 2 is set before the name is written, so the TextChanged fired by that write runs
        /// no query. The filter then runs and the state returns to 0.
        /// </summary>
        private void gvSupplier_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.showGrid = 2;
            if (this.gvSupplier.CurrentRow == null)
            {
                return;
            }
            // Column index 1 is SupplierName in the designer's column order, the column
            // GetPurchase filters on. Reordering those columns changes which value is copied
            // into the filter box.
            this.txtSupplier.Text = this.gvSupplier.CurrentRow.Cells[1].Value.ToString();
            GetPurchase(this.txtSupplier.Text);
            GetManifestList();
            this.pnlSupplier.Visible = false;
            this.showGrid = 0;
        }

        /// <summary>
        /// Arrow keys are left to the grid's own row navigation. Return copies the chosen name
        /// while the state is normally still 2 from the arrow-key or click hand-off, so TextChanged
        /// stays quiet, and then closes the popup. Any other key sets state 1 and returns focus to
        /// the text box so filtering continues there.
        /// </summary>
        private void gvSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Index 1 (SupplierName) goes to the text box and to Tag. No search is run here.
                this.txtSupplier.Text = this.gvSupplier.CurrentRow.Cells[1].Value.ToString();
                this.txtSupplier.Tag = this.gvSupplier.CurrentRow.Cells[1].Value.ToString();
                this.pnlSupplier.Visible = false;
                this.showGrid = 0;
            }
            else
            {
                this.showGrid = 1;
                this.txtSupplier.Focus();
            }
        }

        /// <summary>
        /// Hides the popup when the grid loses focus, except in state 1, which the other-key branch
        /// above sets just before sending focus back to the text box.
        /// </summary>
        private void gvSupplier_Leave(object sender, EventArgs e)
        {
            if (this.showGrid != 1)
            {
                this.pnlSupplier.Visible = false;
                this.showGrid = 0;
            }
        }

        /// <summary>
        /// A click inside the list sets state 2 so txtSupplier_Leave keeps the panel open.
        /// </summary>
        private void gvSupplier_MouseClick(object sender, MouseEventArgs e)
        {
            this.showGrid = 2;
        }
        #endregion

        #region 采购操作
        /// <summary>
        /// Opens the purchase form with an empty ID. A No result skips the reload; any other result
        /// refreshes both grids.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                PurchaseS puchaseform=new PurchaseS("");
                DialogResult dr = puchaseform.ShowDialog();
                if (dr == DialogResult.No)
                {
                    return;
                }
                GetPurchase(this.txtSupplier.Text);
                GetManifestList();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the same form with the current ManifestID and reloads both grids after the dialog
        /// closes.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvManifest.CurrentRow == null)
                {
                    return;
                }
                PurchaseS puchaseform = new PurchaseS(this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string backstr=puchaseform.ShowDialog().ToString();
                if (backstr.Trim() == "")
                {
                    return;
                }
                GetPurchase(this.txtSupplier.Text);
                GetManifestList();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Asks for confirmation, then checks that the manifest still exists in TBManifest and
        /// returns without a message if it does not.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvManifest.CurrentRow == null)
                {
                    this.ShowMsg("请选择要进行删除的采购单信息！");
                    return;
                }
                DialogResult dr = MessageBox.Show("您确实要删除此采购单信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    #region 判断是否已发生操作
                    this.strCom = "SELECT * FROM TBManifest"
                    + " WHERE ManifestID='" + this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString() + "'";
                    DataTable dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
                    if (dt.Rows.Count == 0)
                    {
                        return;
                    }
                    // Reloads gvList for this manifest before anything is deleted, because the
                    // stock loop below takes its amounts from gvList rows.
                    GetManifestList();
                    #endregion
                    // The header row goes first. Its lines are still held in gvList, and
                    // TBManifestList is cleared only after stock has been adjusted.
                    this.strCom = "DELETE FROM TBManifest WHERE ManifestID='" + this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString() + "'";
                    TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(this.strCom);
                    // Each line lowers stock by its Amount on the TBMenuSpeck row whose MenuID and
                    // SpeckID, joined together, equal the line's MenuID; a line with Amount 5
                    // turns Stock 12 into 7.
                    for (int i = 0; i < this.gvList.Rows.Count; i++)
                    {
                        this.strCom = "UPDATE TBMenuSpeck SET Stock=Stock-" + this.gvList.Rows[i].Cells["Amount"].Value.ToString()
                            + " WHERE MenuID || SpeckID='" + this.gvList.Rows[i].Cells["MenuID"].Value.ToString() + "'";
                        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(this.strCom);
                    }
                    this.strCom = "DELETE FROM TBManifestList WHERE ManifestID='" + this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString() + "'";
                    TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(this.strCom);
                    // After the message, the list is reloaded, so the deleted manifest drops out
                    // and the details follow the new current row.
                    this.ShowMsg("采购单信息删除成功！");
                    GetPurchase(this.txtSupplier.Text);
                    GetManifestList();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a manifest behaves like the edit button.
        /// </summary>
        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvManifest.CurrentRow == null)
                {
                    return;
                }
                PurchaseS puchaseform = new PurchaseS(this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string backstr = puchaseform.ShowDialog().ToString();
                if (backstr.Trim() == "")
                {
                    return;
                }
                GetPurchase(this.txtSupplier.Text);
                GetManifestList();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reloads gvList so the report lines belong to the current manifest, then copies each line
        /// into the Purchase table of the report dataset under its report column names.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvManifest.CurrentRow == null)
                {
                    this.ShowMsg("请选择要进行打印的采购单信息！");
                    return;
                }
                GetManifestList();
                TortaVo.Common.Reports.dsReport myDS = new TortaVo.Common.Reports.dsReport();
                DataRow row;
                for (int i = 0; i < this.gvList.Rows.Count; i++)
                {
                    row = myDS.Purchase.NewRow();
                    row["商品编码"] = this.gvList.Rows[i].Cells["MenuID"].Value.ToString();
                    row["商品名称"] = this.gvList.Rows[i].Cells["MenuName"].Value.ToString();
                    row["单价"] = this.gvList.Rows[i].Cells["SPrice"].Value.ToString();
                    row["数量"] = this.gvList.Rows[i].Cells["Amount"].Value.ToString();
                    row["金额"] = this.gvList.Rows[i].Cells["Price"].Value.ToString();
                    myDS.Purchase.Rows.Add(row);
                }
                #region 打印参数
                // ParamList holds fifteen pairs of a field name and its printed text, and is
                // passed to PrintView together with the dataset.
                string[,] ParamList = new string[15, 2];
                // When LANGUAGE_FLAG is 1, the labels come from TBLanguage ordered by Indexs; at
                // least fifteen rows must exist, otherwise indexing a missing row throws and the
                // catch below reports it. Entries 0 to 4 and 6 then get the manifest values
                // appended, and entry 5 keeps its label alone.
                if (TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG == "1")
                {
                    this.strCom = "SELECT * FROM TBLanguage WHERE FormID='Purchase'"
                       + " AND ControlType='PrintParam' ORDER BY Indexs";
                    DataTable dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(this.strCom);
                    for (int i = 0; i < 15; i++)
                    {
                         ParamList[i, 0] = dt.Rows[i]["ControlName"].ToString();
                         ParamList[i, 1] = dt.Rows[i]["ControlText"].ToString();
                    }
                    ParamList[0, 1] = ParamList[0, 1] + this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    ParamList[1, 1] = ParamList[1, 1] + this.gvManifest.CurrentRow.Cells["Supplier"].Value.ToString(); ;
                    ParamList[2, 1] = ParamList[2, 1] + this.gvManifest.CurrentRow.Cells["Payables"].Value.ToString();
                    ParamList[3, 1] = ParamList[3, 1] + this.gvManifest.CurrentRow.Cells["Paid"].Value.ToString();
                    ParamList[4, 1] = ParamList[4, 1] + this.gvManifest.CurrentRow.Cells["InDepot"].Value.ToString();
                    ParamList[6, 1] = ParamList[6, 1] + this.gvManifest.CurrentRow.Cells["InDate"].Value.ToString();
                }
                else
                {
                    // Otherwise the fifteen pairs are fixed here in the same order. Only the
                    // header entries carry manifest values, taken from the current row's cell
                    // values.
                    ParamList[0, 0] = "ManifestID"; ParamList[0, 1] = "货单编号：" + this.gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString();
                    ParamList[1, 0] = "Supplier"; ParamList[1, 1] = "供货商：" + this.gvManifest.CurrentRow.Cells["Supplier"].Value.ToString(); ;
                    ParamList[2, 0] = "Payables"; ParamList[2, 1] = "应付款：" + this.gvManifest.CurrentRow.Cells["Payables"].Value.ToString();
                    ParamList[3, 0] = "Paid"; ParamList[3, 1] = "已付款：" + this.gvManifest.CurrentRow.Cells["Paid"].Value.ToString();
                    ParamList[4, 0] = "InDepot"; ParamList[4, 1] = "入库仓库：" + this.gvManifest.CurrentRow.Cells["InDepot"].Value.ToString();
                    ParamList[5, 0] = "Remark"; ParamList[5, 1] = "备注：" ;
                    ParamList[6, 0] = "InDate"; ParamList[6, 1] = "采购日期：" + this.gvManifest.CurrentRow.Cells["InDate"].Value.ToString(); 
                    ParamList[7, 0] = "MenuID"; ParamList[7, 1] = "商品编号";
                    ParamList[8, 0] = "SPrice"; ParamList[8, 1] = "单价";
                    ParamList[9, 0] = "Amount"; ParamList[9, 1] = "数量";
                    ParamList[10, 0] = "Price"; ParamList[10, 1] = "金额";
                    ParamList[11, 0] = "Title"; ParamList[11, 1] = "入    库    单";
                    ParamList[12, 0] = "ShenheRen"; ParamList[12, 1] = "审核人";
                    ParamList[13, 0] = "JinbanRen"; ParamList[13, 1] = "经办人";
                    ParamList[14, 0] = "MenuName"; ParamList[14, 1] = "商品名称";
                }
                #endregion
                TortaVo.Common.Reports.PrintView priview = new TortaVo.Common.Reports.PrintView("Purchase", myDS, ParamList);
                priview.ShowDialog();
                
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       #endregion

        /// <summary>
        /// Hover image swap for the export button, in the same way as the find button.
        /// </summary>
        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnPrint0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnPrint11;
        }

        /// <summary>
        /// Builds a four-column table of supplier, date, payable and paid for every listed
        /// manifest, with amounts rounded to one decimal, and keeps running totals.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataTable pt = new DataTable();
            DataColumn dc = new DataColumn("nm");
            pt.Columns.Add(dc);
            dc = new DataColumn("dt");
            pt.Columns.Add(dc);
            dc = new DataColumn("ze");
            pt.Columns.Add(dc);
            dc = new DataColumn("yf");
            pt.Columns.Add(dc);
            DataRow row;
            // Only the first two of the twelve slots are filled: the payable and paid totals.
            string[] backStr = new string[12];
            decimal j1 = 0, j2 = 0;
            for (int i = 0; i < this.gvManifest.Rows.Count; i++)
            {
                row = pt.NewRow();
                row[0] = this.gvManifest.Rows[i].Cells["Supplier"].Value.ToString();
                row[1] = this.gvManifest.Rows[i].Cells["InDate"].Value.ToString();
                row[2] = Convert.ToDecimal(this.gvManifest.Rows[i].Cells["Payables"].Value.ToString()).ToString("0.0");
                row[3] = Convert.ToDecimal(this.gvManifest.Rows[i].Cells["Paid"].Value.ToString()).ToString("0.0");
                pt.Rows.Add(row);
                // Totals add the unrounded cell values and are rounded once at the end; payables
                // of 12.34 and 5.66 print as 12.3 and 5.7 per row and 18.0 as the total.
                j1 = j1 + Convert.ToDecimal(this.gvManifest.Rows[i].Cells["Payables"].Value);
                j2 = j2 + Convert.ToDecimal(this.gvManifest.Rows[i].Cells["Paid"].Value);
            }
            backStr[0] = j1.ToString("0.0");
            backStr[1] = j2.ToString("0.0");
            // The table and the totals array are handed to PrintCaigouListTag, with the table
            // passed first.
            this.PrintCaigouListTag(pt, backStr);
        }
    }
}
