/*
 * Shows a member's card-payment records in the upper grid, filtered by card number or phone text
 * and an hour-level date range, and the item lines of the chosen record in the lower grid.
 * GetConsumMain fills gvMain, and GetConsumList then fills gvConsum from gvMain's current row.
 * Load, the find button, the quick-range labels and row clicks all run this pair in that order.
 * Both methods build their query text in the shared strCom field before running it.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.IO.Ports;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class MemberConsumM : TortaVo.Common.Controls.BaseForm
    {
        public MemberConsumM()
        {
            InitializeComponent();
        }

        #region 事件

        private void MemberConsumM_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting with a fixed "00:00:00" time and parsing it back sets the start to
                // midnight today, while the end stays at the current time.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;

                // GetConsumMain must run first because GetConsumList reads the selection of the
                // freshly bound gvMain. Errors rethrown by GetConsumMain reach the catch below.
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetConsumMain()
        {
            try
            {
                // Each single quote is doubled so the text stays inside the quoted LIKE literal.
                string strID = txtID.Text.Replace("'", "''");
                // Only rows with Flag 3 or 5 are kept. A member matches when their card ID or
                // phone contains the text, so an empty box gives '%%', which matches any non-null
                // value. The first 13 characters of InDate ("yyyy-MM-dd HH") with dashes and
                // spaces removed become "yyyyMMddHH". That string is compared with the pickers
                // formatted the same way, inclusive at both ends. For example, a record at 23:45
                // gives the hour key "…23". This equals an end picker set to 23:00, so the record
                // is included. Results come newest first.
                strCom = "SELECT (select MenberName0 from TBMenberInfo where TBMenberInfo.MenberID=TBCardBusiness.MenberID) MenberName,CardID, (select phone from TBMenberInfo where TBMenberInfo.MenberID=TBCardBusiness.MenberID) phone,ShopName,InputID,AmountConsum,AmountMoney,AmountPoint,InDate InDates FROM TBCardBusiness WHERE (Flag=3 or Flag=5) AND (MenberID in (select MenberID from TBMenberInfo where CardID LIKE '%" + strID + "%') or MenberID in (select MenberID from TBMenberInfo where phone LIKE '%" + strID + "%')) AND REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "' AND  REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "' ORDER BY InDate DESC";
                // Rebinding replaces the grid's rows. The sum row totals the three amount columns
                // named in the designer.
                gvMain.DataSource = SqlHelper.ExecuteTables(strCom);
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
                // With no selected row, the query asks for InputID '0' instead of a real record,
                // so the lower grid keeps its bound columns.
                if (gvMain.SelectedRows.Count == 0)
                {
                    // ParamInfo.LANGUAGE_FLAG is appended to each text column name, so the suffix
                    // chooses which column is read. Price is ZPrice × Counts × CountFlag.
                    // BuyFlagName is looked up using only the first character of BuyFlag.
                    strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1, MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,"
                        + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,"
                        + "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,"
                        + "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,"
                        + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser "
                        + "FROM TBEndConsumList WHERE InputID='0' ORDER BY OrderNo";
                }
                else
                {
                    // This query is the same as above, except that it filters on the InputID cell
                    // of gvMain's current row, with quotes doubled.
                    strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1, MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,"
                        + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,"
                        + "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,"
                        + "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,"
                        + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser "
                        + "FROM TBEndConsumList WHERE InputID='" + gvMain.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''") + "' ORDER BY OrderNo";
                }

                gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception ex)
            {
                // Errors are shown here rather than rethrown, so callers carry on after a failed
                // detail load.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores the normal find-button image when the pointer leaves; the handler below swaps
        /// in the hover image.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// Focus that lands on the find button is sent straight back to the ID box.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // BringToFront keeps the quick-range panel above the grids, which overlap its
                // area.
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
            // All seven range labels are reset to white, and only the hovered one is shaded,
            // matching the initial shade on lbToDay.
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
            Label lbls = (Label)sender;

            if (lbls.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // End times use 23:00 because the query compares whole hours, so 23:00 still
                // includes the full last hour of the day.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lbls.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lbls.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lbls.Name == "lbWeek1")
            {
                // The range starts at midnight seven days back and runs through today.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lbls.Name == "lbMonth1")
            {
                // The range starts on the same day number one month back. AddMonths clamps that
                // day to the last day of a shorter month.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lbls.Name == "lbMonth2")
            {
                // The range starts on day 01 of the current month.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lbls.Name == "lbMonth3")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // Midnight-to-23:00 on the first of this month, minus one day, gives the last day
                // of the previous month at 23:00, whatever that month's length.
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                GetConsumMain();
            }

            // The panel is hidden and the details reloaded for any clicked label. GetConsumMain
            // runs only for the seven known names.
            pnlDate.Visible = false;
            GetConsumList();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click that leaves no selected row does not reload the item grid.
                if (gvMain.SelectedRows.Count == 0)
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

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any LOGIN_GUBUM value other than 3 shows the notice, opens the register dialog
            // modally and stops.
            if (ParamInfo.LOGIN_GUBUM != 3)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                new OBRILIO.Register().ShowDialog();
                return;
            }

            try
            {
                // The address joins ParamInfo.HTTPS, the MSW_IP app setting, a fixed path and the
                // shop ID. It is opened through the shell, and any failure shows the connection
                // message.
                Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Member/systemLogin/0?c_uid=" + ParamInfo.SHOP_ID);
            }
            catch (Exception)
            {
                MessageBox.Show("云端服务器连接失败！");
            }
        }

     
        #endregion
    }
}
