/*
 * Shows a list of recorded consumption rows for a chosen time range, order type and user, grouped
 * by item with subtotals and a grand total. On load the date pickers are set to today, the user
 * combo is filled from TBUserInfo with an "all" entry first, and GetConsumList runs once.
 * GetConsumList builds the SQL from the pickers and both combos, sorts by GoodsName, then inserts
 * summary rows into the result before binding it. The quick-range labels in pnlDate set both
 * pickers and re-run the query. The grid's CellPainting handler makes repeated GoodsName cells
 * look merged, and DataBindingComplete colours the summary rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace TortaVo.IXVELIN.TotalCount
{
    public partial class QueryConsumM : TortaVo.Common.Controls.BaseForm
    {
        public QueryConsumM()
        {
            InitializeComponent();
        }

        private void QueryConsumM_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting now as a midnight string and parsing it back drops the time, so the
                // default range runs from 00:00 today to the current moment.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;
                cmbType.SelectedIndex = 0;
                // Only users with UseYN=0 are listed; a row with a blank UserID labelled "全部" is
                // inserted at index 0, so index 0 means no user filter.
                DataTable dtUser = TortaVo.Common.Function.SqlHelper.ExecuteTables("select UserID,UserName0 from TBUserInfo where UseYN=0 ");
                DataRow drUser = dtUser.NewRow();
                drUser["UserID"] = "";
                drUser["UserName0"] = "全部";
                dtUser.Rows.InsertAt(drUser, 0);

                cmbUser.DataSource = dtUser;
                cmbUser.DisplayMember = "UserName0";
                cmbUser.ValueMember = "UserID";
                // GetConsumList treats SelectedIndex 0 as this placeholder row and adds no InUser
                // condition for it.
                cmbUser.SelectedIndex = 0;
                GetConsumList();
                // For ISUSETOUCH "2" or "3" the type combo is hidden but keeps index 0, so later
                // queries still include every flag in the index-0 list.
                if (TortaVo.Common.Function.ParamInfo.ISUSETOUCH == "2"  || TortaVo.Common.Function.ParamInfo.ISUSETOUCH == "3")//掌上点单、CPOS
                {
                    gvList.Columns["TableID"].Visible = false;
                    lbCount.Visible = false;
                    cmbType.Visible = false;
                    label2.Text = "销售人";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void GetConsumList()
        {
            try
            {
                // Amounts are worked out in SQL as price × count × CountFlag, rounded to one
                // decimal. BuyFlag is replaced by the text matching its first character in
                // TBComboList, in the column chosen by LANGUAGE_FLAG. The start bound is exclusive
                // at second :00 and the end bound is inclusive through :59. For example, 08:30 to
                // 09:15 gives BuyTime > '… 08:30:00' and <= '… 09:15:59'.
                strCom = @"SELECT  MenuName GoodsName,CAST(SPrice AS decimal(18, 1)) SPrice,CAST(Counts AS decimal(18, 1)) Counts,CAST(SPrice*Counts*CountFlag AS decimal(18, 1)) Amount,CAST(ZPrice AS decimal(18, 1)) ZPrice,CAST(ZPrice*Counts*CountFlag AS decimal(18, 1)) Amount1,(SELECT ItemText" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,(SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID,InputID,BuyTime,(SELECT UserName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + @" FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser,Memos FROM TBEndConsumList WHERE  BuyTime>'" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:00") + "' AND  BuyTime<='" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:59") + "' ";

                #region 消费方式
                // Index 0 allows flags 1, 2, 3, 5, 12 and 52; the other three indexes narrow to a
                // subset. The combo holds only these four items, so one branch always applies.
                if (cmbType.SelectedIndex == 0)//全部
                {
                    strCom += " AND (BuyFlag=1 OR BuyFlag=2 OR BuyFlag=3 OR BuyFlag=5 OR BuyFlag=12 OR BuyFlag=52)";
                }
                else if (cmbType.SelectedIndex == 1)//点单
                {
                    strCom += " AND (BuyFlag=1 OR BuyFlag=5)";
                }
                else if (cmbType.SelectedIndex == 2)//赠送
                {
                    strCom += " AND (BuyFlag=3)";
                }
                else if (cmbType.SelectedIndex == 3)//退单
                {
                    strCom += " AND (BuyFlag=2)";
                }
                #endregion

                if (cmbUser.SelectedIndex > 0)
                {
                    // The value comes from TBUserInfo.UserID; single quotes are doubled before it
                    // goes into the literal.
                    strCom += " AND InUser ='" + cmbUser.SelectedValue.ToString().Replace("'", "''") + "' ";
                }

                // The subtotal loop below finds groups by a change in GoodsName, and the grid
                // painting merges equal neighbouring names. Without this sort, each run of one
                // name would get its own subtotal.
                strCom += " ORDER BY GoodsName";

                DataTable dt = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);

                // With no rows, no summary rows are added and the empty table is still bound.
                if (dt.Rows.Count > 0)
                {
                    decimal decItemCounts = 0;
                    decimal decItemAmount = 0;
                    decimal decItemAmount1 = 0;

                    decimal decCounts = 0;
                    decimal decAmount = 0;
                    decimal decAmount1 = 0;
                    // It starts empty, so the first row opens a group, and the i > 0 check stops a
                    // subtotal being inserted before it.
                    string strGoodsName = "";

                    DataRow drTemp = dt.NewRow();

                    // dt.Rows.Count is read again on each pass, because the inserted subtotal rows
                    // make the table longer while it is walked.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (strGoodsName != dt.Rows[i]["GoodsName"].ToString())
                        {
                            strGoodsName = dt.Rows[i]["GoodsName"].ToString();
                            // Rows A(2), A(3), B(1): at i=2 the name changes, so a subtotal of 5
                            // is inserted at index 2 and i moves to 3, where B's count seeds the
                            // new group. After the loop, B's subtotal of 1 and a total of 6 are
                            // appended.
                            if (i > 0)
                            {
                                drTemp = dt.NewRow();
                                drTemp["GoodsName"] = "小计：";
                                drTemp["Counts"] = decItemCounts;
                                drTemp["Amount"] = decItemAmount;
                                // DataTable name lookup falls back to a case-insensitive match, so
                                // "amount1" reaches the Amount1 column.
                                drTemp["amount1"] = decItemAmount1;
                                dt.Rows.InsertAt(drTemp, i);
                                decCounts += decItemCounts;
                                decAmount += decItemAmount;
                                decAmount1 += decItemAmount1;
                                // The insert pushed the current row to i+1; the increment moves
                                // back onto it so its values seed the next group.
                                i++;
                            }

                            // A DBNull value gives an empty string and the conversion throws,
                            // which ends up in the catch below with the grid left unchanged.
                            decItemCounts = Convert.ToDecimal(dt.Rows[i]["Counts"].ToString());
                            decItemAmount = Convert.ToDecimal(dt.Rows[i]["Amount"].ToString());
                            decItemAmount1 = Convert.ToDecimal(dt.Rows[i]["amount1"].ToString());
                        }
                        else
                        {
                            decItemCounts += Convert.ToDecimal(dt.Rows[i]["Counts"].ToString());
                            decItemAmount += Convert.ToDecimal(dt.Rows[i]["Amount"].ToString());
                            decItemAmount1 += Convert.ToDecimal(dt.Rows[i]["amount1"].ToString());
                        }
                    }

                    #region //最后一行小结和合计
                    // No name change follows the last group, so its subtotal is added here. The
                    // grand total is the sum of all group subtotals.
                    drTemp = dt.NewRow();
                    drTemp["GoodsName"] = "小计：";
                    drTemp["Counts"] = decItemCounts;
                    drTemp["Amount"] = decItemAmount;
                    drTemp["amount1"] = decItemAmount1;
                    dt.Rows.Add(drTemp);

                    decCounts += decItemCounts;
                    decAmount += decItemAmount;
                    decAmount1 += decItemAmount1;

                    drTemp = dt.NewRow();
                    drTemp["GoodsName"] = "合计：";
                    drTemp["Counts"] = decCounts;
                    drTemp["Amount"] = decAmount;
                    drTemp["amount1"] = decAmount1;
                    dt.Rows.Add(drTemp);
                    #endregion
                }

                // Binding raises DataBindingComplete, which colours the summary rows. SPrice and
                // ZPrice stay empty on those rows.
                gvList.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            // The button image switches while the pointer is over the button, and MouseLeave puts
            // the normal image back.
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Whenever the find button gets focus, focus is passed straight on to the type combo.
            cmbType.Select();
        }

        #region 日期选择

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The panel is shown above the other controls; label_Click hides it again after a
                // choice.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// All seven labels are reset first, so only the label under the pointer stays highlighted.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            //将所有的Label的颜色先设置为背景色
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;

            Label lbNow = (Label)sender;
            lbNow.BackColor = Color.Gainsboro;
        }
        /// <summary>
        /// Each branch matches the sender's Name, sets both pickers and runs the query again. The
        /// panel is hidden whichever label was clicked.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lbNow = (Label)sender;
            if (lbNow.Name == "lbToDay")
            {
                //今天
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // Quick ranges end at 23:59, and with the query's :59 end bound they include times
                // up to 23:59:59.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumList();
            }
            else if (lbNow.Name == "lbYesterday")
            {
                //昨天
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumList();
            }
            else if (lbNow.Name == "lbQianDay")
            {
                //前天
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumList();
            }
            else if (lbNow.Name == "lbWeek1")
            {
                //最近1周
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                // The start is midnight seven days back, so the range covers eight calendar days
                // including today, e.g. from the 3rd 00:00 to the 10th 23:59.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumList();
            }
            else if (lbNow.Name == "lbMonth1")
            {
                //最近一月
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                // AddMonths keeps the day of the month, or the last day when that day does not
                // exist. For example, on 31 March the range starts at the end of February.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumList();
            }
            else if (lbNow.Name == "lbMonth2")
            {
                //本月
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                // The literal "01" in the format sets the start to the first of the current month.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumList();
            }
            else if (lbNow.Name == "lbMonth3")
            {
                //上月
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // The first of this month minus one day gives the last day of last month, e.g. on
                // 15 March the range ends on the last day of February at 23:59.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:00")).AddDays(-1);
                // The start uses the "01" format after AddMonths(-1), which gives the first day of
                // the previous month at 00:00.
                GetConsumList();
            }

            pnlDate.Visible = false;
        }
        #endregion

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void gvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex > 0 skips the header (-1) and the first row, which is painted normally.
            // From row 1 onward, the custom drawing replaces the default painting of the GoodsName
            // cell.
            if (gvList.Columns["GoodsName"].Index == e.ColumnIndex && e.RowIndex > 0)
            {
                using (Brush gridBrush = new SolidBrush(this.gvList.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    using (Pen gridLinePen = new Pen(gridBrush))
                    {
                        // Erase the cell.
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        // Draw the bottom border at the row boundary.
                        if (e.RowIndex < gvList.Rows.Count - 1 && (gvList.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString() != e.Value.ToString()))
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                        // The right border is drawn on every cell. The bottom border is drawn only
                        // where the next name differs, so a run of equal names looks like one tall
                        // cell. Each group is closed off because its subtotal row has a different
                        // name.
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                        #region //Draw the cell content
                        if (e.Value != null)
                        {
                            // The text is drawn only in the first row of a run. Rows A, A, "小计："
                            // show "A" once, with one line under the second A.
                            if (e.RowIndex > 0 && gvList.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value.ToString() == e.Value.ToString())
                            {
                            }
                            else
                            {
                                // The value is cast to string; the text is offset 2 pixels from
                                // the left and 5 pixels from the top of the cell.
                                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, (int)(e.CellBounds.Y + 5), StringFormat.GenericDefault);
                            }
                        }
                        #endregion

                        // Handled stops the grid from painting the cell over this drawing.
                        e.Handled = true;
                    }
                }
            }
        }

        private void gvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This relies on the exact marker texts written in GetConsumList, so changing one of
            // them means changing both places.
            for (int i = 0; i < gvList.Rows.Count; i++)
            {
                if (gvList.Rows[i].Cells["GoodsName"].Value.ToString() == "小计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
                else if (gvList.Rows[i].Cells["GoodsName"].Value.ToString() == "合计：")
                {
                    gvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                    // Only the grand total row gets a bold font; subtotals get just a background
                    // colour.
                    gvList.Rows[i].DefaultCellStyle.Font = new Font("宋体", 9, FontStyle.Bold);
                }
            }
        }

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
            // The grid as shown is handed to the export helper, including the summary rows and the
            // current column order.
            TortaVo.Common.Function.DataGridViewToExcel.DataGridviewShowToExcel(gvList, false);
        }
    }
}
