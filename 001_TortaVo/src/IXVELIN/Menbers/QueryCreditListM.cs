/*
 * Shows credit (on-account) records in a date and company filter, with the items of the chosen
 * record below. GetConsumMain fills the upper grid from TBCreditList, and GetConsumList fills the
 * lower grid for that grid's current row. Both run on load and on search, and GetConsumList always
 * runs after GetConsumMain so the detail grid follows the refreshed master rows. The quick-range
 * labels on the pop-up panel set the two date pickers and then re-run both queries.
 */
using System;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Drawing;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class QueryCreditListM : TortaVo.Common.Controls.BaseForm
    {


        //构造函数
        public QueryCreditListM()
        {
            InitializeComponent();
        }

        private void QueryCreditListM_Load(object sender, EventArgs e)
        {
            try
            {
                // The start is set to midnight today by formatting the date without its time and
                // parsing it back.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;
                GetConsumMain();
                GetConsumList();
                // An ISUSETOUCH of "2" or "3" hides the table number column in the item grid.
                if (ParamInfo.ISUSETOUCH == "2" || ParamInfo.ISUSETOUCH == "3")
                {
                    gvConsum.Columns["TableID1"].Visible = false;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

  

        #region GetConsumMain 查询主记录
        private void GetConsumMain()
        {
            try
            {
                // An empty filter becomes LIKE '%%', which matches every company.
                string filter = EscapeLiteral(txtID.Text.Replace("\\", "\\\\"));
                // LANGUAGE_FLAG is appended to column names to pick the language variant of each
                // name. InDate's first 13 characters (date plus hour), with dashes and spaces
                // removed, give a yyyyMMddHH string. The pickers are formatted the same way, so
                // comparing the two strings as text matches comparing them in time, at hour
                // precision.
                strCom = " SELECT (SELECT CompanyName" + ParamInfo.LANGUAGE_FLAG + " FROM TBCreditCompany WHERE CompanyID=TBCreditList.CompanyID) CompanyID,InputID, " +
                         " Amount,CreditAmount,BalanceAmount,InDate InDates " +
                         " FROM TBCreditList WHERE " +
                         " CompanyID IN (SELECT CompanyID FROM TBCreditCompany  WHERE QueryID LIKE '%" + filter + "%' OR CompanyName0 LIKE '%" + filter + "%' OR CompanyName1 LIKE '%" + filter + "%') " +
                         " AND REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "' AND  REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "' ORDER BY InDate DESC ";
                // The new table replaces the grid's rows, and the grid's summary row totals the
                // three amount columns.
                gvMain.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion

        #region GetConsumList 查询子记录
        private void GetConsumList()
        {
            try
            {
                // With no selected master row, the item grid is cleared rather than left showing
                // an earlier record's items.
                if (gvMain.SelectedRows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }

                // Price is computed in SQL as discounted price times count times CountFlag.
                // BuyFlagName looks up only the first character of BuyFlag in the 'BuyFlag' combo
                // list.
                strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1, MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price," +
                         "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                         "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,"+
                         "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,"+
                         "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser "+
                         "FROM TBEndConsumList WHERE InputID='"+EscapeLiteral(gvMain.CurrentRow.Cells["InputID"].Value.ToString())+"' ORDER BY OrderNo";
                gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception err)
            {
                // Errors here are shown in a message box instead of being passed to the caller.
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        #endregion

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a single-quoted SQL
        /// literal. A null value throws.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region btnFind_MouseLeave 回复查询按钮状态
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }
        #endregion

        #region btnFind_MouseMove 更改查询按钮状态
        private void btnFind_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }
        #endregion

        #region btnFind_Enter 跳转到单位过滤
        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Focus jumps to the company filter whenever the search button gains focus, for
            // example by tabbing.
            txtID.Focus();
        }
        #endregion

        #region btnDate_Click 选择日期范围
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        #endregion

        #region label_MouseMove 鼠标移动到标签上
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // Every range label is reset to white before the hovered one turns grey, so only one
            // label is highlighted at a time.
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }
        #endregion

        #region label_Click 选择日期段并设置
        private void label_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // End times use hour 23 because the query compares at hour precision, so 23
                // includes the whole last hour of the day.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }

            if (lb.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }

            if (lb.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }

            if (lb.Name == "lbWeek1")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }

            if (lb.Name == "lbMonth1")
            {
                // AddMonths clamps to the last valid day, so from the 31st of a month the range
                // starts on the 30th when the month before has only 30 days.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }

            if (lb.Name == "lbMonth2")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }

            if (lb.Name == "lbMonth3")
            {
                // Last month runs from its first day to the day before this month's first day, at
                // 23:00.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1));
                GetConsumMain();
            }

            // This runs for any label, including one that matches no branch. In that case the
            // panel just hides and the items are re-read without a new master query.
            pnlDate.Visible = false;
            GetConsumList();
        }
        #endregion
        #region btnFind_Click 开始搜寻数据
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception err)
            { throw err; }
        }
        #endregion
        #region gvMain_CellMouseClick 改变主记录选择进行指定
        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click that leaves no row selected keeps the current item list.
                if (gvMain.SelectedRows.Count == 0)
                {
                    return;
                }
                GetConsumList();
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion
    }
}
