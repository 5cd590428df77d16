/*
 * Builds a per-item sales report for a time range, grouped by product class, with subtotal and
 * grand-total rows added in code and shown in a styled grid. Load fills the class list and runs
 * the first query. After that, the date-preset labels and the find button both set the two pickers
 * and rerun GetConsumList, which rebuilds the strCom field and rebinds gvList. Each binding
 * triggers DataBindingComplete, which colours the summary rows, and CellPainting then merges
 * repeated class names. Export hands the grid to DataGridViewToExcel, and print reads the grid
 * rows back into a three-column table for PrintGoodsConsumListTag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
namespace TortaVo.IXVELIN.TotalCount {
    public partial class CountConsumM :BaseForm {
        public CountConsumM() {
            InitializeComponent();
        }

        /// <summary>
        /// Sets defaults before the first query: index 0 of cmbType applies no SettleType filter,
        /// and the range runs from today's midnight to now. The type controls are hidden only after
        /// the first query, so every later query still runs with index 0.
        /// </summary>
        private void CountConsumM_Load(object sender, EventArgs e) {
            try {
                this.cmbType.SelectedIndex = 0;
                // Formatting with a literal 00:00:00 time and parsing back drops the time of day,
                // giving midnight today.
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = DateTime.Now;
                //选择商品类
                this.strCom = " SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ClassID FROM TBMenuClass WHERE Flag=1";
                DataTable dtMenuClass = SqlHelper.ExecuteTables(this.strCom);
                // A row with ClassID "0" is inserted at index 0, so it is selected by default;
                // GetConsumList reads "0" as "no class filter".
                DataRow drNew = dtMenuClass.NewRow();
                drNew["ClassName"] = "全部类";
                drNew["ClassID"] = "0";
                dtMenuClass.Rows.InsertAt(drNew, 0);
                this.cmbClass.DataSource = dtMenuClass;
                cmbClass.DisplayMember = "ClassName";
                cmbClass.ValueMember = "ClassID";
                this.GetConsumList();
                this.lbType.Visible = false;
                this.cmbType.Visible = false;
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Queries grouped totals per class and item, inserts a subtotal row after each class and a
        /// grand-total row at the end, then binds the table to gvList. Any failure is reported in a
        /// dialog, and the grid keeps its previous data.
        /// </summary>
        private void GetConsumList() {
            try {
                decimal ConsumNum =0;
                decimal ConsumAmount=0;
                decimal ConsumAmount1=0;
                decimal allConsumNum=0;
                decimal allConsumAmount=0;
                decimal allConsumAmount1 = 0;
                string strTxt = "";
                // Nums treats a CountFlag of 0 as 1, but Amount and Amount1 multiply by CountFlag
                // as it is. A row with Counts 2 and CountFlag 0 therefore adds 2 to Nums and 0 to
                // both amounts. The end bound is formatted with seconds 59 and the start with
                // seconds 00, so a minute-precision range includes its whole last minute.
                this.strCom = "SELECT (SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName, MenuName," +
                    " CAST(AVG(SPrice) AS decimal(18, 1)) Price," +
                    " CAST(SUM(Counts*case CountFlag when 0 then 1 else CountFlag end) AS decimal(18, 1)) Nums,CAST(SUM(SPrice * Counts*CountFlag) AS decimal(18, 1)) Amount," +
                    " CAST(AVG(ZPrice) AS decimal(18, 1)) Price1,CAST(SUM(ZPrice * Counts*CountFlag) AS decimal(18, 1)) Amount1 " +
                    " FROM TBEndConsumList WHERE " +
                    " BuyTime>='" + this.dtDate1.Value.ToString("yyyy-MM-dd HH:mm:00") + "' AND " +
                    " BuyTime<='" + this.dtDate2.Value.ToString("yyyy-MM-dd HH:mm:59") + "' AND " +
                    " (BuyFlag=1 OR BuyFlag=2 OR BuyFlag=3 OR BuyFlag=5 OR BuyFlag=12 OR BuyFlag=52) ";
                // The "0" sentinel from Load skips the filter; any other value must parse as an
                // int, or the dialog reports the error.
                if (cmbClass.SelectedValue.ToString() != "0") {
                    strCom = strCom + " AND ClassID=" + Convert.ToInt32(cmbClass.SelectedValue.ToString()).ToString();
                }
                // Index 1 maps to SettleType 0, 1, 4 and 5, index 2 to 2 and index 3 to 3; index 0
                // adds no condition.
                if (cmbType.SelectedIndex == 1) {
                    this.strCom += " AND (SettleType=0 OR SettleType=1 OR SettleType=4 OR SettleType=5)";

                } else if (cmbType.SelectedIndex == 2) {
                    this.strCom += " AND (SettleType=2)";

                } else if (cmbType.SelectedIndex == 3) {
                    this.strCom += " AND (SettleType=3)";
                }
                // Ordering by ClassID keeps each class's rows together, which the subtotal loop
                // needs because it only notices a change of ClassName between neighbouring rows.
                this.strCom += " GROUP BY ClassID,MenuName ORDER BY ClassID,MenuName";
                DataTable dtConsum = SqlHelper.ExecuteTables(this.strCom);
                // On an empty result no summary rows are added, and an empty table is bound.
                if (dtConsum.Rows.Count > 0) {
                    ConsumNum = 0;
                    ConsumAmount = 0;
                    ConsumAmount1 = 0;
                    allConsumNum = 0;
                    allConsumAmount = 0;
                    allConsumAmount1 = 0;
                    strTxt = "";
                    DataRow drCounts = dtConsum.NewRow();
                    // Trace with rows A1 (2), A2 (3), B1 (1): i=0 starts A with 2, i=1 adds to 5,
                    // i=2 sees B, inserts a subtotal of 5 at 2 and moves i to 3 (B1) with 1, then
                    // the code after the loop adds subtotal 1 and total 6.
                    for (int i = 0; i < dtConsum.Rows.Count; i++) {
                        // Convert.ToInt32 rounds the decimal Nums, so a value such as 0.4 also
                        // counts as zero. Delete only marks the row, so indexes stay put until
                        // AcceptChanges removes it.
                        if (Convert.ToInt32( dtConsum.Rows[i]["Nums"])==0) {
                            dtConsum.Rows[i].Delete();
                        } else if (strTxt != dtConsum.Rows[i]["ClassName"].ToString()) {

                            strTxt = dtConsum.Rows[i]["ClassName"].ToString();
                            // No subtotal is inserted before the first group. Incrementing i after
                            // InsertAt points it back at the row that started the new class.
                            if (i > 0) {
                                drCounts = dtConsum.NewRow();
                                drCounts["ClassName"] = "小计：";
                                drCounts["MenuName"] = "";
                                drCounts["Price"] = "0";
                                drCounts["Price1"] = "0";
                                drCounts["Nums"] = ConsumNum;
                                // Lookup by column name ignores case here, so "amount" reaches the
                                // Amount column from the query.
                                drCounts["amount"] = ConsumAmount;
                                drCounts["amount1"] = ConsumAmount1;
                                dtConsum.Rows.InsertAt(drCounts, i);
                                allConsumNum = allConsumNum + ConsumNum;
                                allConsumAmount = allConsumAmount + ConsumAmount;
                                allConsumAmount1 = allConsumAmount1 + ConsumAmount1;
                                i = i + 1;
                            }
                            ConsumNum = Convert.ToDecimal(dtConsum.Rows[i]["Nums"].ToString());
                            ConsumAmount = Convert.ToDecimal(dtConsum.Rows[i]["amount"].ToString());
                            ConsumAmount1 = Convert.ToDecimal(dtConsum.Rows[i]["amount1"].ToString());

                        } else {
                            ConsumNum = ConsumNum + Convert.ToDecimal(dtConsum.Rows[i]["Nums"].ToString());
                            ConsumAmount = ConsumAmount + Convert.ToDecimal(dtConsum.Rows[i]["amount"].ToString());
                            ConsumAmount1 = ConsumAmount1 + Convert.ToDecimal(dtConsum.Rows[i]["amount1"].ToString());
                        }
                    }

                    // The loop adds a subtotal only when a class changes, so the last class gets
                    // its subtotal here; the grand total is then the sum of all subtotals.
                    drCounts = dtConsum.NewRow();
                    drCounts["ClassName"] = "小计：";
                    drCounts["MenuName"] = "";
                    drCounts["Price"] = "0";
                    drCounts["Price1"] = "0";
                    drCounts["Nums"] = ConsumNum;
                    drCounts["amount"] = ConsumAmount;
                    drCounts["amount1"] = ConsumAmount1;
                    dtConsum.Rows.Add(drCounts);
                    allConsumNum = allConsumNum + ConsumNum;
                    allConsumAmount = allConsumAmount + ConsumAmount;
                    allConsumAmount1 = allConsumAmount1 + ConsumAmount1;
                    drCounts = dtConsum.NewRow();
                    drCounts["ClassName"] = "合计：";
                    drCounts["MenuName"] = "";
                    drCounts["Price"] = "0";
                    drCounts["Price1"] = "0";
                    drCounts["Nums"] = allConsumNum;
                    drCounts["amount"] = allConsumAmount;
                    drCounts["amount1"] = allConsumAmount1;
                    dtConsum.Rows.Add(drCounts);
                }
                // Removes the rows marked by Delete and commits the inserted rows before the table
                // is bound.
                dtConsum.AcceptChanges();
                gvList.DataSource = dtConsum;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #region 控件事件
        private void btnFind_MouseLeave(object sender, EventArgs e) {
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e) {
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e) {
            cmbClass.Select();
        }

        /// <summary>
        /// Opens the preset panel above the other controls; label_Click hides it again.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e) {
            try {
                this.pnlDate.Visible = true;
                this.pnlDate.BringToFront();
                this.pnlDate.Focus();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the highlight on all seven preset labels, then highlights the one under the
        /// mouse, matching the Gainsboro the designer gives lbToDay at start.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e) {
            this.lbToDay.BackColor = Color.White;
            this.lbYesterday.BackColor = Color.White;
            this.lbQianDay.BackColor = Color.White;
            this.lbWeek1.BackColor = Color.White;
            this.lbMonth1.BackColor = Color.White;
            this.lbMonth2.BackColor = Color.White;
            this.lbMonth3.BackColor = Color.White;
            (sender as Label).BackColor = Color.Gainsboro;

        }

        /// <summary>
        /// Chooses the preset by the label's Name, sets both pickers and requeries. The panel is
        /// hidden even when no name matches.
        /// </summary>
        private void label_Click(object sender, EventArgs e) {
            Label lbDay = (Label)sender;

            if (lbDay.Name == "lbToDay") {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // Preset ranges end at 23:59. With the 59-second widening the query stops at
                // 23:59:59.
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                this.GetConsumList();
            } else if (lbDay.Name == "lbYesterday") {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:00"));
                this.GetConsumList();
            } else if (lbDay.Name == "lbQianDay") {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:00"));
                this.GetConsumList();
            } else if (lbDay.Name == "lbWeek1") {
                // The start is seven days before today, so the range covers eight calendar days:
                // on the 10th it runs from the 3rd 00:00 to the 10th 23:59.
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                this.GetConsumList();
            } else if (lbDay.Name == "lbMonth1") {
                // AddMonths keeps the day number and clamps it to the shorter month, so March 31
                // starts from the last day of February.
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                this.GetConsumList();
            } else if (lbDay.Name == "lbMonth2") {
                // The literal 01 in the format string fixes the day, giving the first of the
                // current month.
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                this.GetConsumList();
            } else if (lbDay.Name == "lbMonth3") {
                this.dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // Taking 23:59 on the first of this month and going back one day gives 23:59 on
                // the last day of the previous month, whatever its length.
                this.dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:00")).AddDays(-1);
                this.GetConsumList();
            }
            this.pnlDate.Visible = false;
        }

        /// <summary>
        /// GetConsumList catches its own exceptions, so this handler only sees errors raised
        /// outside that method.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e) {
            try {
                this.GetConsumList();
            } catch (Exception ex) {
                throw ex;
            }
        }
        //表格单元格在重绘
        private void gvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if ((gvList.Columns["ClassName"].Index == e.ColumnIndex) && e.RowIndex > 0) {
                using (Brush backColorBrush = new SolidBrush(gvList.GridColor)) {
                    // Paint the custom background. 
                    using (Brush backgroundBrush = new SolidBrush(e.CellStyle.BackColor)) {
                        using (Pen gridLinePen = new Pen(backColorBrush)) {
                            // Erase the cell. 
                            e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                            //Draw the grid lines (only the right and bottom lines; 
                            //DataGridView takes care of the others). 


                            if (e.RowIndex < gvList.Rows.Count - 1 && 
                                gvList.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString() != e.Value.ToString())
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                                e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                                e.CellBounds.Bottom - 1);

                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
                                e.CellBounds.Top, e.CellBounds.Right - 1,
                                e.CellBounds.Bottom);


                            // Draw the text content of the cell. 
                            if (e.Value != null && !(e.Value is DBNull)) {
                                if (e.RowIndex > 0 && gvList.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value.ToString() == e.Value.ToString())
                                { } else {
                                    // The cast to string assumes the column holds strings, as the
                                    // query and the summary rows supply.
                                    e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, Brushes.Black, (float)e.CellBounds.X + 2, (float)e.CellBounds.Y + 5, StringFormat.GenericDefault);
                                }
                            }
                            // Marks the cell as painted so the grid does not draw its default
                            // content over the custom drawing.
                            e.Handled = true;

                        }
                    }
                }
            }

        }
        //重绘表行的背景
        private void gvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            // Finds summary rows by the exact marker text GetConsumList writes into ClassName, so
            // those strings must stay in step.
            for (int i = 0; i < gvList.Rows.Count; i++) {
                
                    if (gvList.Rows[i].Cells["ClassName"].Value.ToString() == "小计：") {
                        gvList.Rows[i].DefaultCellStyle.BackColor = Color.LemonChiffon;
                    } else if (gvList.Rows[i].Cells["ClassName"].Value.ToString() == "合计：") {
                        gvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                        gvList.Rows[i].DefaultCellStyle.Font = new Font("宋体", 9, FontStyle.Bold);
                    }
            }
        }
        #endregion

        private void btnExcel_MouseLeave(object sender, EventArgs e) {
            this.btnExcel.BackgroundImage = global::TortaVo.Properties.Resources.btnExcel0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e) {
            this.btnExcel.BackgroundImage = global::TortaVo.Properties.Resources.btnExcel1;
        }

        private void btnExcel_Click(object sender, EventArgs e) {
            DataGridViewToExcel.DataGridviewShowToExcel(this.gvList, false);
        }

        /// <summary>
        /// Copies the grid into a name/num/price table for printing. Item rows get "Nums*Price1"
        /// and Amount1. A row with an empty MenuName is a summary row: the last row is labelled as
        /// the grand total and the others as subtotals, and each summary row is followed by a blank
        /// spacer row.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            DataTable table1 = new DataTable();
            DataColumn dc = new DataColumn("name");
            table1.Columns.Add(dc);
            dc = new DataColumn("num");
            table1.Columns.Add(dc);
            dc = new DataColumn("price");
            table1.Columns.Add(dc);
            string strTem="";
            for(int i =0 ;i<gvList.Rows.Count;i++){
                DataRow dr1 = table1.NewRow();
                if (gvList.Rows[i].Cells["MenuName"].Value.ToString().Trim() == "") {
                    if (i+1 == gvList.Rows.Count) {
                        dr1[0] = "合计：";
                        dr1[1] = Convert.ToDecimal(gvList.Rows[i].Cells["Nums"].Value).ToString("0.0");
                        dr1[2] = Convert.ToDecimal(gvList.Rows[i].Cells["Amount1"].Value).ToString("0.0");
                    } else {
                        // strTem still holds the class of the previous item row, so a subtotal is
                        // labelled with that class name, for example "Drinks小计：".
                        dr1[0] = strTem + "小计：";
                        dr1[1] = Convert.ToDecimal(gvList.Rows[i].Cells["Nums"].Value).ToString("0.0");
                        dr1[2] = Convert.ToDecimal(gvList.Rows[i].Cells["Amount1"].Value).ToString("0.0");
                    }
                    table1.Rows.Add(dr1);
                    dr1 = table1.NewRow();
                    dr1[0] = "";
                    dr1[1] = "";
                    dr1[2] = "";
                    table1.Rows.Add(dr1);
                } else {
                    dr1[0] = gvList.Rows[i].Cells["MenuName"].Value.ToString();
                    dr1[1] = Convert.ToDecimal(gvList.Rows[i].Cells["Nums"].Value).ToString("0.0") + "*" + Convert.ToDecimal(gvList.Rows[i].Cells["Price1"].Value).ToString("0.0");
                    dr1[2] = Convert.ToDecimal(gvList.Rows[i].Cells["Amount1"].Value).ToString("0.0");
                    table1.Rows.Add(dr1);
                }
                // Runs for every row, so after a subtotal row strTem holds the marker until the
                // next item row replaces it with its class.
                if (gvList.Rows[i].Cells["ClassName"].Value.ToString() != "") { 
                    strTem = gvList.Rows[i].Cells["ClassName"].Value.ToString();
                }
            }
            string[] strTag = new string[2];
            // The dates use the default DateTime.ToString format of the current culture.
            strTag[0] = "开始日期：" + this.dtDate1.Value.ToString();
            strTag[1] = "结束日期：" + this.dtDate2.Value.ToString();
            this.PrintGoodsConsumListTag(table1, strTag);
        }
    }
}
