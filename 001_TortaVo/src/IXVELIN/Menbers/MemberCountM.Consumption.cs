/*
 * Shows member transaction totals and details for an hour-granular date range. GetConsumMain binds
 * per-member totals from TBCardBusiness to gvMain and fills the summary labels. GetConsumList
 * binds the transactions of gvMain's current member to gvConsum. Both read the range from dtDate1
 * and dtDate2 and write their SQL into the shared strCom before binding. The load, search and
 * quick-range handlers call GetConsumMain before GetConsumList, so the detail query reads the
 * newly bound member grid. The DB_TYPE app setting picks the string-concatenation syntax of each
 * query.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Configuration;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class MemberCountM : BaseForm
    {
        public MemberCountM()
        {
            InitializeComponent();
        }

        private void MemberCountM_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting to a "00:00:00" string and parsing it back removes the time of day,
                // so the default range starts at midnight of the previous day and ends now.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = System.DateTime.Now;
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取会员消费情况
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                // Doubling single quotes keeps a typed apostrophe inside the quoted LIKE literal.
                // An empty box gives LIKE '%%', which lists every member whose CardID or phone is
                // non-null.
                string strID = txtID.Text.Replace("'", "''");
                // SUBSTR(InDate,1,13) takes "yyyy-MM-dd HH", and removing '-' and ' ' gives
                // "yyyyMMddHH", which is compared as text with the pickers' values in the same
                // format. The comparison only orders correctly when InDate text starts with
                // zero-padded year, month, day and hour. Minutes are ignored, so an upper bound at
                // hour 23 also includes rows up to 23:59.
                string strDate = " AND REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "'";
                strDate = strDate + " AND  REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "'";
                // Each of these strings is a correlated subquery evaluated per TBMenberInfo row,
                // with the same date filter appended. ifnull turns the NULL that sum returns over
                // no rows into 0.
                string cnt = "(select ifnull(count(*),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID " + strDate + ")";
                string cunkuan = "(select ifnull(sum(AmountInOut),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and Flag=1 " + strDate + ")";
                string zengsong = "(select ifnull(sum(AmountService),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and Flag=1 " + strDate + ")";
                // Flag 4 with GoodsID '0' and Flag 9 are the rows the detail CASE labels as given
                // points and consumption rebate. Both add MinusPoint to the gift-points side of
                // Zengsong.
                string zengsongjf = "(select ifnull(sum(MinusPoint),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and ((Flag=4 and GoodsID='0') or Flag=9) " + strDate + ")";
                string xiaofei = "(select ifnull(sum(AmountConsum),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and Flag=3 " + strDate + ")";
                // Point spending is Flag 5 (AmountPoint) plus Flag 4 with a real GoodsID
                // (MinusPoint). Adding both columns in one sum requires the unused one to be
                // non-NULL on those rows.
                string xiaofeijf = "(select ifnull(sum(AmountPoint+MinusPoint),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and (Flag=5 or (Flag=4 and GoodsID<>'0')) " + strDate + ")";
                string qukuan = "(select ifnull(sum(AmountInOut),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and Flag=2 " + strDate + ")";
                string zhuanchu = "(select ifnull(sum(AmountMobile),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and Flag=6 " + strDate + ")";
                string zhuanru = "(select ifnull(sum(AmountMobile),0) from TBCardBusiness where TBCardBusiness.MenberID=TBMenberInfo.MenberID and Flag=7 " + strDate + ")";
                // Column aliases match the DataPropertyName of gvMain's columns. Paired values are
                // joined as text, for example a Cunkuan-side service of 50 and 120 points shows
                // "50 / 120". MenberID is selected for the hidden column that GetConsumList reads.
                strCom = "select MenberName0 MemName,CardID,phone Tel," + cnt + " Cnt," + cunkuan + " Cunkuan," + zengsong + " || ' / ' || " + zengsongjf + " Zengsong," + xiaofei + " || ' / ' || " + xiaofeijf + " Xiaofei," + qukuan + " Qukuan," + zhuanru + " || ' / ' || " + zhuanchu + " Zhuanru," + "Amount || '/ ' || Point Yue,MenberID from TBMenberInfo where CardID LIKE '%" + strID + "%' or phone LIKE '%" + strID + "%'";
                if (ConfigurationSettings.AppSettings.Get("DB_TYPE").ToString() == "2")//SQL
                {
                    // For DB_TYPE "2", the text pairs are built with convert(varchar, …) and '+'
                    // instead of '||'.
                    strCom = "select MenberName0 MemName,CardID,phone Tel," + cnt + " Cnt," + cunkuan + " Cunkuan,convert(varchar," + zengsong + ") + ' / ' + convert(varchar," + zengsongjf + ") Zengsong," + "convert(varchar," + xiaofei + ") + ' / ' + convert(varchar," + xiaofeijf + ") Xiaofei," + qukuan + " Qukuan," + "convert(varchar," + zhuanru + ") + ' / ' + convert(varchar," + zhuanchu + ") Zhuanru, " + "convert(varchar,Amount) + '/ ' + convert(varchar,Point) Yue,MenberID from TBMenberInfo where CardID LIKE '%" + strID + "%' or phone LIKE '%" + strID + "%'";
                }

                gvMain.DataSource = SqlHelper.ExecuteTables(strCom);

                // These totals cover every TBCardBusiness row in the range. The txtID filter does
                // not restrict them, unlike the grid and lbYue.
                lbDanshu.Text = SqlHelper.ExecuteScalar("select ifnull(count(*),0) from TBCardBusiness where 1=1 " + strDate).ToString();
                lbCun.Text = SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where  Flag=1 " + strDate).ToString();
                lbZeng.Text = SqlHelper.ExecuteScalar("select ifnull(sum(AmountService),0) from TBCardBusiness where Flag=1 " + strDate).ToString() + " / " + SqlHelper.ExecuteScalar("select ifnull(sum(MinusPoint),0) from TBCardBusiness where ((Flag=4 and GoodsID='0') or Flag=9) " + strDate).ToString();
                lbXiaofei.Text = SqlHelper.ExecuteScalar("select ifnull(sum(AmountConsum),0) from TBCardBusiness where Flag=3 " + strDate).ToString() + " / " + SqlHelper.ExecuteScalar("select ifnull(sum(AmountPoint+MinusPoint),0) from TBCardBusiness where (Flag=5 or (Flag=4 and GoodsID<>'0')) " + strDate).ToString();
                lbQukuan.Text = SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=2 " + strDate).ToString();
                lbZhuan.Text = SqlHelper.ExecuteScalar("select ifnull(sum(AmountMobile),0) from TBCardBusiness where Flag=6 " + strDate).ToString() + " / " + SqlHelper.ExecuteScalar("select ifnull(sum(AmountMobile),0) from TBCardBusiness where Flag=7 " + strDate).ToString();

                // Balance totals are summed only over the members matched by txtID. Here any
                // DB_TYPE other than "1" takes the convert/'+' form.
                if (ConfigurationSettings.AppSettings.Get("DB_TYPE").ToString() == "1")//Access
                {
                    this.lbYue.Text = SqlHelper.ExecuteScalar("select ifnull(sum(Amount),0) || ' / ' || ifnull(sum(Point),0) Yue from TBMenberInfo where CardID LIKE '%" + strID + "%' or phone LIKE '%" + strID + "%'").ToString();
                }
                else//SQL
                {
                    this.lbYue.Text = SqlHelper.ExecuteScalar("select convert(varchar,ifnull(sum(Amount),0)) + ' / ' + convert(varchar,ifnull(sum(Point),0)) Yue from TBMenberInfo where CardID LIKE '%" + strID + "%' or phone LIKE '%" + strID + "%'").ToString();
                }
            }
            catch (Exception err)
            {
                // Errors go to the caller. The load handler shows them in a message box.
                throw err;
            }
        }

        /// <summary>
        /// 获取会员消费明细
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // With no member selected, a TBEndConsumList query filtered on InputID '0' is
                // bound instead. ParamInfo.LANGUAGE_FLAG is appended to each lookup column name to
                // choose which variant is read.
                if (gvMain.SelectedRows.Count == 0)
                {
                    strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1, MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price," +
                "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName," +
                "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate," +
                 "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser " +
                 "FROM TBEndConsumList WHERE InputID='0' ORDER BY OrderNo";
                }
                else
                {
                    // The member comes from gvMain.CurrentRow's hidden MenberID cell, and Flag 8
                    // rows are excluded. This uses the same hour-granular date comparison as
                    // GetConsumMain.
                    string strDate = " Flag<>8 and MenberID='" + gvMain.CurrentRow.Cells["MenberID"].Value.ToString().Replace("'", "''") + "' AND REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "'";
                    strDate = strDate + " AND  REPLACE(REPLACE(SUBSTR(InDate,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "'";
                    // Maps each Flag value, and Flag 4 split by GoodsID, to a display label for
                    // the Flag column. A flag not listed yields NULL.
                    strCom = "select case when Flag=1 then '存款' when Flag=2 then '取款' when Flag=3 then '现金结账' when Flag=4 and GoodsID='0' then '赠送积分' when Flag=4 and GoodsID<>'0' then '积分购物' when Flag=5 then '积分结账' when Flag=6 then '现金转出' when Flag=7 then '现金转入' when Flag=9 then '消费返点' end Flag,";
                    // Jine takes the amount column that matches the flag, for example AmountConsum
                    // for Flag 3 and MinusPoint for Flags 4 and 9.
                    strCom += " case when Flag=1 then AmountInOut when Flag=2 then AmountInOut when Flag=3 then AmountConsum when Flag=4 and GoodsID='0' then MinusPoint when Flag=4 and GoodsID<>'0' then MinusPoint when Flag=5 then AmountPoint when Flag=6 then AmountMobile when Flag=7 then AmountMobile when Flag=9 then MinusPoint end  Jine,";
                    strCom += " case when Flag=1 then AmountService else 0 end Service, InDate Dates,";
                    if (ConfigurationSettings.AppSettings.Get("DB_TYPE").ToString() == "1")//Access
                    {
                        // The memo prefixes the serial number or the counterpart card ID. Flag 4
                        // shows MenberIDMobile unprefixed.
                        strCom = strCom + " case when Flag=3 then '流水号：'|| InputID when Flag=4 then MenberIDMobile when Flag=5 then  '流水号：'|| InputID when Flag=6 then '转入卡号：'|| CardIDMobile when Flag=7 then '转出卡号：'|| CardIDMobile when Flag=9 then  '流水号：'|| InputID end memo from TBCardBusiness where " + strDate;
                    }
                    else
                    {
                        strCom = strCom + " case when Flag=3 then '流水号：'+ InputID when Flag=4 then MenberIDMobile when Flag=5 then  '流水号：'+ InputID when Flag=6 then '转入卡号：'+ CardIDMobile when Flag=7 then '转出卡号：'+ CardIDMobile when Flag=9 then  '流水号：'+ InputID end memo from TBCardBusiness where " + strDate;
                    }
                }
                gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);

            }
            catch (Exception err)
            {
                // Unlike GetConsumMain, errors here are shown and not passed on, so a failing
                // detail query leaves the totals bound.
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When the button receives focus, focus is moved to the search box.
            this.txtID.Focus();
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                this.pnlDate.Visible = true;
                // pnlDate is added to the form after gvMain, so it lies behind the grid until
                // brought to front.
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets all seven range labels, then highlights only the hovered one. This gives a single
        /// hover highlight that persists after the mouse leaves.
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
        /// The sender's Name chooses the range. Each branch reloads the totals. Ranges end at hour
        /// 23 because the hour-level filter then includes the whole last day.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbWeek1")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths(-1) keeps the day and clamps to the shorter month, so on a 31st the
                // range starts on the previous month's last day.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth2")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth3")
            {
                // Last calendar month: the start is day 1 of the previous month, and the end is
                // day 1 of this month at 23:00 minus one day, which is the previous month's last
                // day at 23:00.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                GetConsumMain();
            }
            this.pnlDate.Visible = false;
            // Runs for any label, after GetConsumMain when a branch matched, so the detail follows
            // the new member grid.
            GetConsumList();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception err)
            {
                // Exceptions from either query step leave this handler unhandled.
                throw err;
            }
        }

        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click that leaves nothing selected keeps the current detail rows.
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

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Without LOGIN_GUBUM 3, the user is told so and the modal Register dialog is shown
            // instead of opening the web page.
            if (ParamInfo.LOGIN_GUBUM != 3)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                new TortaVo.OBRILIO.Register().ShowDialog();
                return;
            }
            try
            {
                // Process.Start opens the built address with the system's default handler. The
                // shop ID is passed as the c_uid query value.
                System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Member/systemLogin/0?c_uid=" + ParamInfo.SHOP_ID);
            }
            catch (Exception)
            {
                MessageBox.Show("云端服务器连接失败！");
            }
        }
    }
}
