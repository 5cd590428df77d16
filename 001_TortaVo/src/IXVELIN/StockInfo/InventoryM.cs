/*
 * Lists stocktake slips from TBManifest whose ID starts with "PD" and whose date falls in the
 * chosen range, and shows the item lines of the selected slip from TBManifestList in a lower grid.
 * GetInventory fills the upper grid and GetManifestList reads that grid's current row, so every
 * refresh calls them in that order. The shared strCom field holds the SQL text of the latest
 * query. Date presets, the query button, new, edit, double-click and delete all end by reloading
 * both grids, and delete also subtracts each line's amount from TBMenuSpeck.Stock.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.StockInfo
{
    public partial class InventoryM : TortaVo.Common.Controls.BaseForm
    {
        public InventoryM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The date pickers are not given a value in the designer, so they keep their default of
        /// the current moment and the first load lists only today's slips.
        /// </summary>
        private void InventoryM_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before GetManifestList, which reads gvManifest's rows and current row
                // to choose which lines to load.
                GetInventory();
                GetManifestList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 获取盘点信息
        private void GetInventory()
        {
            try
            {
                gvManifest.AutoGenerateColumns = true;
                // Dates are compared as the first ten characters of InDate against "yyyy-MM-dd"
                // strings, so time of day is ignored and both ends are inclusive. LANGUAGE_FLAG is
                // appended to the name column names to pick the column variant. Depot code '00' is
                // shown as the main warehouse text instead of a TBPlace lookup. Newest slips come
                // first.
                strCom = "SELECT ManifestID," +
                                " SUBSTR(InDate,1,10) InDate," +
                                " (SELECT UserName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG +
                                " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser," +
                                " CASE OutDepot WHEN '00' THEN '总仓库' ELSE " +
                                " (SELECT PlaceName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + 
                                " FROM TBPlace WHERE PlaceID=TBManifest.OutDepot) END OutDepot,Remark" +
                                " FROM TBManifest" +
                                " WHERE SUBSTR(ManifestID,1,2)='PD' AND SUBSTR(InDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "'" +
                                " AND SUBSTR(InDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "'" +
                                " ORDER BY InDate DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
                // Delete and edit are enabled only when at least one slip is listed; a range with
                // no slips disables both.
                if (gvManifest.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获取盘点菜单
        private void GetManifestList()
        {
            try
            {
                // With no slips or no selected row, the existing table's rows are cleared instead
                // of replacing DataSource, so the grid keeps its columns and summary row. The cast
                // assumes DataSource was set earlier from ExecuteTables.
                if (gvManifest.Rows.Count == 0)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                // Single quotes in the ID are doubled so the value stays one SQL string literal.
                // Each line's name comes from ViewMenuList by MenuID.
                strCom = "SELECT MenuID," +
                                " (SELECT  MenuName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + 
                                " FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID) MenuName," +
                                " Amount" +
                                " FROM TBManifestList" +
                                " WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                gvList.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 控件事件
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // BringToFront keeps the preset list drawn above the grid it overlaps, since the
                // panel sits over gvManifest's area.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // All seven preset labels are reset to white first so only the hovered one stays
            // highlighted in Gainsboro, the same colour lbToDay starts with.
            lbToDay.BackColor = System.Drawing.Color.White;
            lbYesterday.BackColor = System.Drawing.Color.White;
            lbQianDay.BackColor = System.Drawing.Color.White;
            lbWeek1.BackColor = System.Drawing.Color.White;
            lbMonth1.BackColor = System.Drawing.Color.White;
            lbMonth2.BackColor = System.Drawing.Color.White;
            lbMonth3.BackColor = System.Drawing.Color.White;
            ((Label)sender).BackColor = System.Drawing.Color.Gainsboro;
        }

        private void label_Click(object sender, EventArgs e)
        {
            // Labels are matched by their Name, so renaming a preset label in the designer drops
            // it from this chain silently.
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                // Formatting to "yyyy-MM-dd" and parsing back drops the time part, leaving
                // midnight of that day.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetInventory();
            }
            else if (lb.Name == "lbYesterday")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                GetInventory();
            }
            else if (lb.Name == "lbQianDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                GetInventory();
            }
            else if (lb.Name == "lbWeek1")
            {
                // The week preset spans eight calendar days: seven days ago through today, both
                // ends inclusive in the query.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetInventory();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths clamps to the last valid day, so on the 31st, when the previous month
                // has 30 days, the start becomes the 30th of that month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetInventory();
            }
            else if (lb.Name == "lbMonth2")
            {
                // The format string fixes the day to "01", giving the first day of the current
                // month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetInventory();
            }
            else if (lb.Name == "lbMonth3")
            {
                // On the 15th of a month, start is the 1st of the previous month, and end is the
                // 1st of this month minus one day, which is the last day of the previous month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1));
                GetInventory();
            }
            // Runs for every label, so the panel closes and the detail grid follows the newly
            // loaded slips even when no preset matched.
            pnlDate.Visible = false;
            GetManifestList();
        }

        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            pnlDate.Visible = false;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses whatever dates are in the pickers, so a manual edit of either picker takes
                // effect here.
                pnlDate.Visible = false;
                GetInventory();
                GetManifestList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty ID opens InventoryS to create a slip; edit and double-click pass the
                // selected ManifestID instead.
                InventoryS frm = new InventoryS("");
                // ShowDialog returns a DialogResult, and its name, such as "OK" or "Cancel", is a
                // non-empty string, so both grids reload whenever the dialog closes.
                string strReturnID = frm.ShowDialog().ToString();
                if (strReturnID.Trim() != "")
                {
                    GetInventory();
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                InventoryS frm = new InventoryS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string strReturnID = frm.ShowDialog().ToString();
                if (strReturnID.Trim() != "")
                {
                    GetInventory();
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click on a cell of another row moves CurrentRow first, so the detail grid
                // shows the clicked slip.
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvList.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }
                GetManifestList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }
                InventoryS frm = new InventoryS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string strReturnID = frm.ShowDialog().ToString();

                if (strReturnID.Trim() != "")
                {
                    GetInventory();
                    GetManifestList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow can be set even though the toolbar button is disabled when no slips
                // are listed.
                if (gvManifest.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的盘点信息！");
                    return;
                }
                if (MessageBox.Show("您确实要删除此盘点单信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    #region 控制盘点单是否存在
                    // If the slip is no longer in TBManifest, the method returns without deleting
                    // anything or refreshing the grids.
                    strCom = "SELECT * FROM TBManifest WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    DataTable myDt = SqlHelper.ExecuteTables(strCom);
                    if (myDt.Rows.Count == 0)
                    {
                        return;
                    }
                    // Reloads gvList for the current slip before anything is deleted, because the
                    // stock loop below reads amounts and IDs from this grid, not from the
                    // database.
                    GetManifestList();
                    #endregion

                    #region 删除盘点单
                    // Deletes the header row first, then adjusts stock, then removes the lines; if
                    // a later statement throws, the earlier ones stay applied.
                    strCom = "DELETE FROM TBManifest WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    #endregion

                    #region 更新菜肴总库存
                    for (int i = 0 ; i < gvList.Rows.Count; i++)
                    {
                        // The grid's MenuID is matched against MenuID and SpeckID concatenated.
                        // The invariant culture keeps a dot as decimal separator, so an amount of
                        // 3.5 becomes "Stock=Stock-(3.5)" whatever the system locale.
                        strCom= "UPDATE TBMenuSpeck SET Stock=Stock-(" + Convert.ToDecimal(gvList.Rows[i].Cells["Amount"].Value).ToString(System.Globalization.CultureInfo.InvariantCulture) + ") WHERE MenuID || SpeckID='" +gvList.Rows[i].Cells["MenuID"].Value.ToString().Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                    }
                    #endregion

                    #region 删除菜单
                    strCom = "DELETE FROM TBManifestList WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    #endregion

                    ShowMsg("盘点信息删除成功！");

                    // Reloading shows the remaining slips, and GetManifestList then shows the
                    // lines of the new current row, or clears the grid if none remain.
                    GetInventory();
                    GetManifestList();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 查询按钮
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Mouse leave and mouse move swap the background image to give the button a hover
            // look.
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When the button receives focus, focus is passed on to the start-date picker.
            strDate.Focus();
        }
        #endregion

        #region 导出EXCEL
        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            btnExcel.BackgroundImage = global::TortaVo.Properties.Resources.btnExcel0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            btnExcel.BackgroundImage = global::TortaVo.Properties.Resources.btnExcel1;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports only the slip list in gvManifest, not the item lines in gvList.
            DataGridViewToExcel.DataGridviewShowToExcel(gvManifest, false);
        }
        #endregion
    }
}
