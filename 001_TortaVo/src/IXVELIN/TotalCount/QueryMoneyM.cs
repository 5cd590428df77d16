/*
 * Lists settled bills (IsSettle=1) from TBCheckIn for a time range, a bill/table text and an
 * opening type, with amount columns per settle type, a two-line totals summary and the item lines
 * of the chosen bill. GetConsumMain fills gvManifest and the labels lbMsg and lbMsg1.
 * GetConsumList then reads gvManifest's current row to fill gvConsum, so it has to run after
 * GetConsumMain whenever the bill list changes. The date presets, the find button and grid clicks
 * all drive these two methods. Both methods build SQL in the shared strCom field and run it
 * through SqlHelper.ExecuteTables. btnExcel_Click sums whatever rows gvManifest holds and passes
 * them to PrintCountListTag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.TotalCount
{
    //收款查询
    public partial class QueryMoneyM : BaseForm
    {
        public QueryMoneyM()
        {
            InitializeComponent();
        }

        private void QueryMoneyM_Load(object sender, EventArgs e)//加载
        {
            try
            {

                // Formatting with a fixed 00:00:00 time and parsing the text back gives today at
                // midnight. The default range therefore runs from the start of today to the
                // current minute.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;
                // Index 0 adds no CheckInFlag condition, so every opening type is listed on first
                // load.
                cmbType.SelectedIndex = 0;

                GetConsumMain();
                GetConsumList();
                // For ISUSETOUCH "2" or "3", the table and opening-type columns and the type
                // filter are hidden. The bill-number box moves up to the first row. The query
                // itself is unchanged, so the hidden combo stays at index 0 and applies no type
                // filter.
                if (ParamInfo.ISUSETOUCH == "2" || ParamInfo.ISUSETOUCH == "3")
                {

                    gvManifest.Columns["TableName"].Visible = false;
                    gvManifest.Columns["CheckInFlag"].Visible = false;
                    lbCount.Visible = false;
                    cmbType.Visible = false;
                    lbID.Text = "帐单号";
                    lbID.Location = new Point(478, 19);
                    txtID.Location = new Point(568, 19);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs two queries with the same WHERE clause. The first returns one row per bill for
        /// gvManifest. The second sums the same expressions into one row for the labels. A change
        /// to any per-bill expression has to be repeated in the sum query, or the labels stop
        /// matching the grid.
        /// </summary>
        void GetConsumMain()
        {
            try
            {
                //统计收款
                string strID = txtID.Text.Replace("'", "''");
                // strID is placed inside LIKE '%...%' on both InputID and TableID, so a partial
                // number matches. An empty box gives '%%', which matches every bill.
                strCom = "SELECT InputIDP,(select TableName0  from tbtableList where tableID=TBCheckIn.tableID) TableName,";
                strCom += "case CheckInFlag when 0 then '正常开台' when 1 then '预定开台' when 2 then '电话外卖' when 3 then '快餐开台' when 4 then '美食网外卖' when 5 then '美团外卖' when 6 then '百度外卖' when 7 then '饿了么外卖' else '其它' end CheckInFlag,";
                strCom += "EndTime,CASE SettleType WHEN 0 THEN '正常结账' WHEN 1 THEN '抹零结账' WHEN 2 THEN '免单结账' WHEN 3 THEN '退单结账' WHEN 4 THEN '正常结账' WHEN 5 THEN '外卖平台结账' WHEN 6 THEN '微信结账'  WHEN 7 THEN '支付宝结账' END SettleType1,ConsumPrice,";
                // ReceivedCash is shown as 0 for SettleType 2, 3, 5, 6 and 7. For 5, 6 and 7 the
                // same cash amount moves to the waimai, weixin and zhifubao columns below.
                // Example: SettleType 6 with ReceivedCash 50 shows 0 here and 50 under weixin.
                strCom += "CASE  WHEN SettleType=2 or SettleType=3 or SettleType=5 or SettleType=6 or SettleType=7 THEN 0 ELSE ReceivedCash+0 END ReceivedCash,receivedticket+ReceivedCard ReceivedCard,ReceivedIC,CardDisCount+SuiyiDisCount+DJDisCount CardDisCount,";
                // Builds a note from DisCountType: blank adds nothing, '10' adds fixed text, 1 to
                // 9 add the name from TBDiscountType plus a comma, and any other value adds itself
                // plus a comma. ICCardNO is then appended after it.
                strCom += "case when DisCountType='' then '' when DisCountType='10' then '会员价优惠,' when DisCountType=1 or DisCountType=2 or DisCountType=3 or DisCountType=4 or DisCountType=5 or DisCountType=6 or DisCountType=7 or DisCountType=8 or DisCountType=9 then (select DiscountName0 || ',' from TBDiscountType where TBDiscountType.DiscountID=TBCheckIn.DisCountType) else DisCountType || ',' end || ICCardNO ICCardNO,";
                strCom += "CASE SettleType WHEN 2 THEN ConsumPrice ELSE 0 END FreeMoney,CASE SettleType WHEN 6 THEN ReceivedCash+0.0 ELSE 0 END weixin,CASE SettleType WHEN 7 THEN ReceivedCash+0.0 ELSE 0 END zhifubao,CASE SettleType WHEN 5 THEN ReceivedCash+0.0 ELSE 0 END waimai,";
                // lirun uses the raw ReceivedCash, not the zeroed column, so the weixin, zhifubao
                // and waimai money still counts. ReceivedCredit counts only for SettleType 0 or 1.
                // Example: cash 50, card 20, credit 10 with SettleType 0 and SumCost 30 gives 50
                // more, that is 50+20+10-30.
                strCom += "ReceivedCredit,ReceivedCash+receivedticket+ReceivedCard+ReceivedIC+0.0+CASE  WHEN SettleType=0 or SettleType=1 THEN ReceivedCredit ELSE 0 END -SumCost lirun,Memos,TableID,GroupID,GuestCount,InputID  ";//与收银明细要统一
                // The start is strict and cut to the minute, and the end is inclusive and padded
                // to :59. With a start of 08:30, a bill ending at 08:30:00 is left out and one at
                // 08:30:01 is kept. With an end of 21:15, bills up to 21:15:59 are kept.
                strCom += "FROM TBCheckIn WHERE IsSettle=1 AND (InputID LIKE '%" + strID + "%' OR TableID LIKE '%" + strID + "%') AND  EndTime>'" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:00") + "' AND  EndTime<='" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:59") + "'";
                // Combo index to CheckInFlag: 1→0, 2→1, 3→2, 4→3, and 5 takes flags 4 to 8
                // together. Index 0 adds nothing.
                if (cmbType.SelectedIndex == 1)
                    strCom += " AND CheckInFlag=0 ";
                else if (cmbType.SelectedIndex == 2)
                    strCom += " AND CheckInFlag=1 ";
                else if (cmbType.SelectedIndex == 3)
                    strCom += " AND CheckInFlag=2 ";
                else if (cmbType.SelectedIndex == 4)
                    strCom += " AND CheckInFlag=3 ";
                else if (cmbType.SelectedIndex == 5)
                    strCom += " AND (CheckInFlag=4 or CheckInFlag=5 or CheckInFlag=6 or CheckInFlag=7 or CheckInFlag=8)";

                // Newest bill number first. After binding, the grid's first row is usually
                // current, which GetConsumList relies on.
                strCom += " ORDER BY InputIDP DESC,EndTime DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
                // The profit sum is aliased SumCost, and that alias is what the 利润 label reads
                // below. It is the summed income minus SUM(SumCost), not the cost itself.
                strCom = "SELECT SUM(ConsumPrice) ConsumPrice,SUM(CASE  WHEN SettleType=2 or SettleType=3 or SettleType=5 or SettleType=6 or SettleType=7 THEN 0 ELSE ReceivedCash+0.0 END) ReceivedCash,SUM(receivedticket+ReceivedCard) ReceivedCard,SUM(ReceivedIC) ReceivedIC,SUM(ReceivedCredit) ReceivedCredit,SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount,SUM(CASE SettleType WHEN 2 THEN ConsumPrice ELSE 0 END) FreeMoney,SUM(CASE SettleType WHEN 6 THEN ReceivedCash+0.0 ELSE 0 END) weixin,SUM(CASE SettleType WHEN 7 THEN ReceivedCash+0.0 ELSE 0 END) zhifubao,SUM(CASE SettleType WHEN 5 THEN ReceivedCash+0.0 ELSE 0 END) waimai, sum(ReceivedCash+receivedticket+ReceivedCard+ReceivedIC+0.0+CASE  WHEN SettleType=0 or SettleType=1 THEN ReceivedCredit ELSE 0 END)-SUM(SumCost) SumCost FROM TBCheckIn WHERE IsSettle=1 AND (InputID LIKE '%" + strID + "%' OR TableID LIKE '%" + strID + "%') AND   EndTime>'" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:00") + "' AND  EndTime<='" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:59") + "'";//与收银明细要统一
                if (cmbType.SelectedIndex == 1)
                    strCom += " AND CheckInFlag=0 ";
                else if (cmbType.SelectedIndex == 2)
                    strCom += " AND CheckInFlag=1 ";
                else if (cmbType.SelectedIndex == 3)
                    strCom += " AND CheckInFlag=2 ";
                else if (cmbType.SelectedIndex == 4)
                    strCom += " AND CheckInFlag=3 ";
                else if (cmbType.SelectedIndex == 5)
                    strCom += " AND (CheckInFlag=4 or CheckInFlag=5 or CheckInFlag=6 or CheckInFlag=7 or CheckInFlag=8)";
                DataTable dtConsum = SqlHelper.ExecuteTables(strCom);
                // A SUM query with no GROUP BY returns one row even when no bill matches. The sums
                // in that row are NULL, and the empty-ConsumPrice check below catches it.
                if (dtConsum.Rows.Count == 0)
                {
                    lbMsg.Text = "消费总额：0.0         实收现金：0.0          会员卡：0.0         其它收款：0.0         挂账金额：0.0";
                    lbMsg1.Text = "优惠金额：0.0        免单金额：0.0        微信金额：0.0        支付宝金额：0.0        外卖平台：0.0        利润：0.0";
                }
                else
                {
                    if (dtConsum.Rows[0]["ConsumPrice"].ToString().Trim() == "")
                    {
                        lbMsg.Text = "消费总额：0.0         实收现金：0.0         会员卡：0.0         其它收款：0.0         挂账金额：0.0";
                        lbMsg1.Text = "优惠金额：0.0        免单金额：0.0        微信金额：0.0        支付宝金额：0.0        外卖平台：0.0        利润：0.0";
                    }
                    else
                    {
                        // Each sum is printed with one decimal place. The other income
                        // (ReceivedIC) comes last on this line, after the credit amount.
                        lbMsg.Text = "消费总额：" + Convert.ToDecimal(dtConsum.Rows[0]["ConsumPrice"].ToString()).ToString("0.0") + "         实收现金：" + Convert.ToDecimal(dtConsum.Rows[0]["ReceivedCash"].ToString()).ToString("0.0") + "         会员卡：" + Convert.ToDecimal(dtConsum.Rows[0]["ReceivedCard"].ToString()).ToString("0.0") + "         挂账金额：" + Convert.ToDecimal(dtConsum.Rows[0]["ReceivedCredit"].ToString()).ToString("0.0") + "         其它：" + (Convert.ToDecimal(dtConsum.Rows[0]["ReceivedIC"].ToString())).ToString("0.0");
                        lbMsg1.Text = "优惠金额：" + Convert.ToDecimal(dtConsum.Rows[0]["CardDisCount"].ToString()).ToString("0.0") + "         免单金额：" + Convert.ToDecimal(dtConsum.Rows[0]["FreeMoney"].ToString()).ToString("0.0") + "          微信金额：" + Convert.ToDecimal(dtConsum.Rows[0]["weixin"].ToString()).ToString("0.0") + "          支付宝金额：" + Convert.ToDecimal(dtConsum.Rows[0]["zhifubao"].ToString()).ToString("0.0") + "          外卖平台：" + Convert.ToDecimal(dtConsum.Rows[0]["waimai"].ToString()).ToString("0.0") + "          利润：" + Convert.ToDecimal(dtConsum.Rows[0]["SumCost"].ToString()).ToString("0.0");
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses gvManifest.CurrentRow for the bill, so it reads the hidden GroupID and InputID
        /// columns. Those columns must stay bound even though they are not visible.
        /// </summary>
        void GetConsumList()
        {
            try
            {
                //菜品明细
                if (gvManifest.SelectedRows.Count == 0)
                {
                    // With no bill selected, the item grid is emptied so that it does not show
                    // lines from a bill that is no longer listed.
                    gvConsum.DataSource = null;
                    return;
                }
                // Blank GroupID means a single bill, so its items are read by its own InputID in
                // OrderNo order. Price is worked out as ZPrice*Counts*CountFlag.
                // ParamInfo.LANGUAGE_FLAG is added as a suffix to the name columns read from the
                // lookup tables.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                    strCom = "SELECT  MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,Memos,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE InputID='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''") + "' ORDER BY OrderNo";
                else
                {
                    //并台查梢
                    strCom = "SELECT InputID FROM TBCheckIn WHERE GroupID='" + gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim().Replace("'", "''") + "'";
                    // Collects every bill that shares this GroupID, so the item list covers all
                    // the merged bills.
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    strCom = "SELECT  MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName,BuyTime InDate,Memos,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE ";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each bill adds one OR term. For bills A and B the text ends with
                        // "InputID='A' OR InputID='B' OR ".
                        strCom += "InputID='" + dt.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                    }
                    // Cutting the last three characters removes the trailing "OR ", so the clause
                    // is ready for ORDER BY.
                    strCom = strCom.Substring(0, strCom.Length - 3);
                    strCom += " ORDER BY OrderNo";
                }
                gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, errors here are shown in a message box instead of
                // being rethrown.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 查询
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When the find button gets focus, for example by Tab, focus goes on to the bill
            // number box.
            txtID.Focus();
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // pnlDate sits over the grids, so BringToFront keeps the preset list on top while
                // it is open.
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
        /// Resets all seven preset labels to White, then marks the one under the mouse. Only one
        /// label is highlighted at a time, in the same Gainsboro that lbToDay starts with.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// The preset ends are set to 23:59. With the :59 padding in the query, this keeps bills up
        /// to 23:59:59 of the end day.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lbTemp = (Label)sender;
            if (lbTemp.Name == "lbToDay")
            {
                // Each preset sets both pickers and then reruns the bill query. The item list is
                // refreshed once, after the branches.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lbTemp.Name == "lbYesterday")
            {
                dtDate1.Value =  Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value =  Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lbTemp.Name == "lbQianDay")
            {
                dtDate1.Value =  Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lbTemp.Name == "lbWeek1")
            {
                // The range starts at midnight seven days back and ends today at 23:59, so it
                // covers eight calendar days. Today is included.
                dtDate1.Value =  Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value =  Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lbTemp.Name == "lbMonth1")
            {
                // AddMonths keeps the day number but caps it at the end of a shorter month. From
                // the 31st into a 30-day month, it starts on the 30th.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lbTemp.Name == "lbMonth2")
            {
                // The literal 01 in the format fixes the start to the first day of the current
                // month.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lbTemp.Name == "lbMonth3")
            {
                // AddMonths(-1) with day 01 gives the first of the previous month. In January this
                // falls in December of the year before.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // The end is the first of the current month at 23:59, minus one day. In March this
                // gives the last day of February at 23:59.
                dtDate2.Value =  Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:00")).AddDays(-1);
                GetConsumMain();
            }
            // The panel closes on any click, and the item grid is reloaded for the new bill list.
            pnlDate.Visible = false;
            GetConsumList();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Picks up the current pickers, bill text and type filter, then reloads the items
                // for the new current row.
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
                // With nothing selected there is no bill to look up, so the item grid is left as
                // it is.
                if (gvManifest.SelectedRows.Count == 0)
                    return;
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 导出
        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnPrint0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnPrint11;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // The columns cz, je and sj hold, for each bill, the table name, the consumption total
            // and the end time as day plus hour:minute.
            DataTable dt = new DataTable();
            DataColumn dcName = new DataColumn("cz");
            dt.Columns.Add(dcName);
            dcName = new DataColumn("je");
            dt.Columns.Add(dcName);
            dcName = new DataColumn("sj");
            dt.Columns.Add(dcName);
            string[] strArray = new string[12];
            DataRow dr;
            decimal decShishou = 0, decShiji = 0, decKa = 0, decQT = 0, decGZ = 0, decYH = 0, decMD = 0, decWX = 0, decWM = 0;
            int j = 0;
            for (int i = 0; i < gvManifest.Rows.Count; i++)
            {
                dr = dt.NewRow();
                dr[0] = gvManifest.Rows[i].Cells["TableName"].Value.ToString();
                dr[1] = gvManifest.Rows[i].Cells["ConsumPrice"].Value.ToString();
                dr[2] = Convert.ToDateTime(gvManifest.Rows[i].Cells["EndTime"].Value.ToString()).ToString("dd日HH:mm");
                dt.Rows.Add(dr);

                // The totals come from the cells as shown. The cash total therefore already leaves
                // out SettleType 2, 3, 5, 6 and 7, as the query zeroed them.
                decShishou += Convert.ToDecimal(gvManifest.Rows[i].Cells["ConsumPrice"].Value);
                decShiji += Convert.ToDecimal(gvManifest.Rows[i].Cells["ReceivedCash"].Value);
                decKa += Convert.ToDecimal(gvManifest.Rows[i].Cells["ReceivedCard"].Value);
                decQT += Convert.ToDecimal(gvManifest.Rows[i].Cells["ReceivedIC"].Value);
                decGZ += Convert.ToDecimal(gvManifest.Rows[i].Cells["ReceivedCredit"].Value);
                decYH += Convert.ToDecimal(gvManifest.Rows[i].Cells["CardDisCount"].Value);
                decMD += Convert.ToDecimal(gvManifest.Rows[i].Cells["FreeMoney"].Value);
                decWX += Convert.ToDecimal(gvManifest.Rows[i].Cells["weixin"].Value) + Convert.ToDecimal(gvManifest.Rows[i].Cells["zhifubao"].Value);
                decWM += Convert.ToDecimal(gvManifest.Rows[i].Cells["waimai"].Value);
                // The guest count comes from the hidden GuestCount column, so that column has to
                // stay bound to the grid.
                j += Convert.ToInt32(gvManifest.Rows[i].Cells["GuestCount"].Value);
            }
            // Slots 0 and 1 hold the bill count and guest count; slots 2 to 10 hold the money
            // totals in the order summed above, with WeChat and Alipay together in slot 9.
            strArray[0] = gvManifest.Rows.Count.ToString();
            strArray[1] = j.ToString();
            strArray[2] = decShishou.ToString("0.0");
            strArray[3] = decShiji.ToString("0.0");
            strArray[4] = decKa.ToString("0.0");
            strArray[5] = decQT.ToString("0.0");
            strArray[6] = decGZ.ToString("0.0");
            strArray[7] = decYH.ToString("0.0");
            strArray[8] = decMD.ToString("0.0");
            strArray[9] = decWX.ToString("0.0");
            strArray[10] = decWM.ToString("0.0");
            PrintCountListTag(dt, strArray);
        }

        #endregion
    }
}
