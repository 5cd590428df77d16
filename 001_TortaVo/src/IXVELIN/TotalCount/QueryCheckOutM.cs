/*
 * Lists settled bills from a chosen time window in the upper grid and the consumed items of the
 * selected bill in the lower grid. GetConsumMain builds the bill query from the two date pickers,
 * the ID box and the type combo, then binds the result to gvManifest. GetConsumList reads
 * gvManifest's current row, so it has to run after GetConsumMain has bound data. Both methods
 * build their SQL in the shared strCom string and run it through SqlHelper.ExecuteTables. Form
 * load, the search button, the quick-range labels and row clicks all lead into these two methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.TotalCount
{
    public partial class QueryCheckOutM : TortaVo.Common.Controls.BaseForm
    {
        public QueryCheckOutM()
        {
            InitializeComponent();
        }

        private void QueryCheckOutM_Load(object sender, EventArgs e)
        {
            try
            {
                // The start is today's midnight: the date is formatted with a zero time and parsed
                // back. The end is the current moment.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value =  DateTime.Now;

                // Index 0 adds no CheckInFlag condition, so the first query returns every type. It
                // must be set before GetConsumMain, which reads SelectedIndex.
                cmbType.SelectedIndex = 0;

                GetConsumMain();
                GetConsumList();

                // For ISUSETOUCH "2" or "3", the table columns and the type filter are hidden and
                // the ID box moves up into the freed space. The combo stays at index 0, so the
                // query is unchanged.
                if (ParamInfo.ISUSETOUCH == "2" || ParamInfo.ISUSETOUCH == "3")
                {
                    this.gvManifest.Columns["TableName"].Visible = false;
                    this.gvManifest.Columns["StrTime"].Visible = false;
                    this.gvManifest.Columns["CheckInFlag"].Visible = false;

                    this.lbCount.Visible = false;
                    this.cmbType.Visible = false;
                    this.lbID.Text = "帐单号";
                    this.lbID.Location = new System.Drawing.Point(478, 19);
                    this.txtID.Location = new System.Drawing.Point(568, 19);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region "Private"
        private void GetConsumMain()
        {
            try
            {
                // Single quotes are doubled so the typed text stays inside the quoted LIKE
                // patterns.
                string id = txtID.Text.Replace("'", "''");
                // Only settled bills (IsSettle=1) whose InputID or TableID contains the text are
                // listed. An empty box gives '%%', which matches any non-null value. ConsumPrice
                // sums every TBCheckIn row that shares the same InputIDP. The window excludes its
                // start and includes its end: picking 08:00 to 17:30 yields EndTime > 08:00:00 and
                // <= 17:30:59.
                strCom = "SELECT InputID,TableID,(select TableName0  from tbtableList where tableID=TBCheckIn.tableID) TableName,StrTime,(select sum(M.ConsumPrice) from TBCheckIn M where M.InputIDP=TBCheckIn.InputIDP) ConsumPrice,case CheckInFlag when 0 then '正常开台' when 1 then '预定开台' when 2 then '电话外卖' when 3 then '快餐开台' when 4 then '美食网外卖' when 5 then '美团外卖' when 6 then '百度外卖' when 7 then '饿了么外卖' else '其它' end CheckInFlag,CASE SettleType WHEN 0 THEN '正常结账' WHEN 1 THEN '抹零结账' WHEN 2 THEN '免单结账' WHEN 3 THEN '退单结账' WHEN 4 THEN '正常结账' WHEN 5 THEN '外卖平台结账' WHEN 6 THEN '微信支付宝结账' END SettleType1,EndTime,Memos,GroupID FROM TBCheckIn WHERE IsSettle=1 AND (InputID LIKE '%" + id + "%' OR TableID LIKE '%" + id + "%') AND   EndTime>'" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:00") + "' AND  EndTime<='" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:59") + "' ";
                // Combo indexes 1 to 4 map to CheckInFlag 0 to 3. Index 5 groups flags 4 through 8
                // together.
                if (this.cmbType.SelectedIndex == 1)
                {
                    strCom += " AND CheckInFlag=0 ";
                }
                else if (this.cmbType.SelectedIndex == 2)
                {
                    strCom += " AND CheckInFlag=1 ";
                }
                else if (this.cmbType.SelectedIndex == 3)
                {
                    strCom += " AND CheckInFlag=2 ";
                }
                else if (this.cmbType.SelectedIndex == 4)
                {
                    strCom += " AND CheckInFlag=3 ";
                }
                else if (this.cmbType.SelectedIndex == 5)
                {
                    strCom += " AND (CheckInFlag=4 or CheckInFlag=5 or CheckInFlag=6 or CheckInFlag=7 or CheckInFlag=8)";
                }
                // Only rows that are their own parent remain, so child rows do not appear on their
                // own. Their amounts are already included in the parent's summed ConsumPrice.
                strCom += " AND InputID=InputIDP ";
                strCom += " ORDER BY EndTime DESC";
                // Newest settlement first. The current row after binding is the one GetConsumList
                // reads.
                this.gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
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
                // With no selected row the item grid is cleared, so it does not keep showing the
                // previous bill's items.
                if (this.gvManifest.SelectedRows.Count == 0)
                {
                    this.gvConsum.DataSource = null;
                    return;
                }
                // A DBNull GroupID also converts to an empty string here. In that case, items come
                // from every TBCheckIn row whose InputIDP equals the selected InputID. Each line's
                // Price is ZPrice times Counts times CountFlag.
                if (this.gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                {
                    strCom = "SELECT  MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,Memos,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE InputID in (select InputID from TBCheckIn where InputIDP='" + this.gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''") + "') ORDER BY OrderNo";
                }
                else
                {
                    // For a grouped bill, every InputID in the group is fetched first and then
                    // joined with OR in the item query.
                    strCom = "SELECT InputID FROM TBCheckIn WHERE GroupID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim().Replace("'", "''") + "'";
                    DataTable dtCom = SqlHelper.ExecuteTables(strCom);

                    strCom = "SELECT  MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,Memos,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE ";
                    for (int i = 0; i < dtCom.Rows.Count; i++)
                    {
                        strCom += "InputID='" + dtCom.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                    }
                    // Strips the trailing "OR " of three characters left by the loop. For example,
                    // "InputID='A' OR InputID='B' OR " ends as "...InputID='B' ".
                    strCom = strCom.Substring(0, strCom.Length - 3);
                    strCom += " ORDER BY OrderNo";
                }
                // Failures in this method are shown in a message box instead of being thrown, so
                // the bill grid stays in place.
                this.gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region "事件"
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the pointer leaves; MouseMove swaps in the hover
            // image.
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {

            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }
        //Focus
        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Focus that lands on the search button is passed straight to the ID box.
            this.txtID.Focus();
        }
        //Click
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The quick-range panel starts hidden. It is brought to the front so it draws over
                // the bill grid.
                this.pnlDate.Visible = true;
                this.pnlDate.BringToFront();
                this.pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // All seven labels go back to white and only the hovered one is shaded.
            this.lbToDay.BackColor =
            this.lbYesterday.BackColor =
            this.lbQianDay.BackColor =
            this.lbWeek1.BackColor =
            this.lbMonth1.BackColor =
            this.lbMonth2.BackColor =
            this.lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;

        }
        private void label_Click(object sender, EventArgs e)
        {
            // The branch is chosen by the control's Name, so each label's Name must match one of
            // these strings for its range to apply.
            Label label = (Label)sender;
            if (label.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // With the query's :59 padding, this end bound becomes 23:59:59.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                // Each branch reloads the bills only. The item grid is refreshed once, after the
                // panel closes.
                GetConsumMain();
            }
            else if (label.Name == "lbYesterday")
            {
                // Covers the whole of yesterday. The branch below does the same for the day
                // before.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (label.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (label.Name == "lbWeek1")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                // The range covers eight calendar days. On the 10th it runs from the 3rd 00:00 to
                // the 10th 23:59.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (label.Name == "lbMonth1")
            {
                // Runs from the same day last month at 00:00. On 31 March, AddMonths(-1) gives the
                // last day of February.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (label.Name == "lbMonth2")
            {
                // Uses the first day of the current month, from the format's literal 01.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (label.Name == "lbMonth3")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // On 15 March the range is 1 Feb 00:00 to the last day of February at 23:59. The
                // day-01 date is built first and then stepped back one day, so month length never
                // matters.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:00")).AddDays(-1);
                GetConsumMain();
            }
            // Always runs, even if no branch matched. The item grid then follows whatever row is
            // current after the reload.
            this.pnlDate.Visible = false;
            GetConsumList();
        }
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Bills are loaded first so that GetConsumList reads a row from the new results.
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicks that leave no row selected do nothing, so the item grid keeps its
                // contents.
                if (this.gvManifest.SelectedRows.Count == 0)
                {
                    return;
                }
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal export image; MouseMove shows the hover version.
            this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel1;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Only the bill grid is exported; the item grid is not.
            TortaVo.Common.Function.DataGridViewToExcel.DataGridviewShowToExcel(this.gvManifest, false);
        }
       


    }
}
