/*
 * Runs the parts of the checkout form that deal with member cards and extra payments: hot keys,
 * looking up a member by card or phone, repricing the bill's grid rows under a discount, dragging
 * pnlCC, and the panels that enter stored-card, coupon, bank-card and GZ amounts. Member and
 * discount lookups run SQL built in the shared strCom field, and their results are kept in control
 * Tag properties, such as the card number in btnFind.Tag, the discount ID in txtDisCount.Tag and
 * the member ID in txtName.Tag. CheckDosCoutInfo recomputes the amount due from those values,
 * calling GetDiscoutInfo when a discount is selected. Each payment panel copies its confirmed
 * amount into a summary box (txtCard, txtCoupon, txtBank or txtGua) and then calls ZhaoLing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GPCY_Library;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutB : BaseForm
    {
        /// <summary>
        /// Handles keys at form level before the focused control sees them: F2 puts the cursor in
        /// txtPriceF with its text selected, F5 calls PrintTag, Enter may start the checkout, and
        /// Escape closes the form. Each of these four keys returns true, so it is consumed even
        /// when nothing else happens.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F2:
                    this.txtPriceF.Focus();
                    this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
                    return true;
                case Keys.F5:
                    this.PrintTag();
                    return true;
                case Keys.Return:
                    // Checkout runs only when all five payment panels (pnlYH, pnlGZ, pnlDJ, pnlCC,
                    // pnlDJJ) are hidden and the member-number box does not have focus; otherwise
                    // Enter is swallowed and does nothing.
                    if (!this.pnlYH.Visible && !this.pnlGZ.Visible && !this.pnlDJ.Visible && !this.pnlCC.Visible && !this.pnlDJJ.Visible && !this.txtDisCount.Focused)
                    {
                        this.GetCheckOut("0",0);
                    }
                    return true;
                case Keys.Escape:
                    // Setting DialogResult to Cancel before Close tells the caller that the form
                    // was left without a checkout.
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return true;
            }
            // Any key not listed above goes to the default handling, so normal typing and
            // navigation keep working.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When strFlag is 1, changes to the discount combo are ignored, so code that sets
                // strFlag can change the selection without repricing the bill.
                if (this.strFlag == 1)
                {
                    return;
                }
                this.CheckDosCoutInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 会员查询
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // In chain mode (CHAIN_MEM) with PING_YN not equal to "1", member lookup is
                // refused before any query runs.
                if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
                {
                    this.ShowMsg("因服务器无法连接，不能使用会员卡功能！");
                    return;
                }
                // An empty member number clears every member field and Tag, enables the discount
                // combo and the coupon box again, and reprices the bill without a member.
                if (txtDisCount.Text.Trim() == "")
                {
                    btnFind.Tag = "";
                    txtDisCount.Tag = "";
                    txtName.Text = "";
                    txtPoint.Text = "0.0";
                    txtPoint.Tag = "";
                    cmbDisCount.Enabled = true;
                    chkCoupon.Enabled = true;
                    this.CheckDosCoutInfo();
                    return;
                }
                loading.ShowOpaqueLayer(this, "会员卡信息读取中....");
                if (ParamInfo.CHAIN_MEM)
                {
                    // In chain mode the card must first be accepted by
                    // gf.getServerMemberInfoByCard. A result of 0 rejects it before the local
                    // database is searched.
                    if (gf.getServerMemberInfoByCard(txtDisCount.Text) == 0)
                    {
                        ShowMsg("会员卡号不正确！");
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                // The input is matched against either the phone or the CardID column, with single
                // quotes doubled so the text stays inside the SQL literal. LANGUAGE_FLAG is
                // appended to the name column, and the result is aliased back to MenberName.
                strCom = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName ,Point,Amount,IsPoint, IsDiscount,IsDeposit FROM TBMenberInfo WHERE (phone='" + txtDisCount.Text.Replace("'", "''") + "' or CardID='" + txtDisCount.Text.Replace("'", "''") + "')";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count == 0)
                {
                    this.ShowMsg("会员卡号不正确！");
                    loading.HideOpaqueLayer();
                    return;
                }
                // A member whose IsPoint and IsDiscount are both 0 is refused, because neither
                // points nor a discount could apply to this bill.
                if (Convert.ToDecimal(dt.Rows[0]["IsPoint"].ToString()) == 0 && Convert.ToDecimal(dt.Rows[0]["IsDiscount"].ToString()) == 0)
                {
                    this.ShowMsg("只有积分卡或打折卡才能使用！");
                    loading.HideOpaqueLayer();
                    return;
                }
                
                // Any stored-card payment already applied is cleared, so it cannot remain on the
                // bill next to a different member.
                chkCard.Checked = false;
                txtCard.Text = "0.0";
                txtCard.Tag = "";

                // The typed card number moves into btnFind.Tag and the input box is emptied. The
                // discount ID, member ID and point flag are kept in the Tags of txtDisCount,
                // txtName and txtPoint for later steps.
                btnFind.Tag = txtDisCount.Text;
                txtDisCount.Tag = dt.Rows[0]["IsDiscount"].ToString();
                txtDisCount.Text = "";
                // Setting SelectedValue can raise cmbDisCount_SelectedIndexChanged, which also
                // reprices unless strFlag is 1. The explicit call below makes sure a repricing
                // happens either way.
                cmbDisCount.SelectedValue = dt.Rows[0]["IsDiscount"];
                txtName.Text = dt.Rows[0]["MenberName"].ToString();
                txtName.Tag = dt.Rows[0]["MenberID"].ToString();
                txtPoint.Text = dt.Rows[0]["Point"].ToString();
                txtPoint.Tag = dt.Rows[0]["IsPoint"].ToString();
                this.CheckDosCoutInfo();
                loading.HideOpaqueLayer();
            }
            catch (Exception ex)
            {
                // The loading overlay is hidden on every exit path, including errors, so the form
                // does not stay blocked.
                loading.HideOpaqueLayer();
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 计算会员价格信息
        /// </summary>
        private void CheckDosCoutInfo()
        {
            try
            {
                // Rebuilds the amount due from scratch: first each row goes back to its standard
                // price, then any discount is applied, then the minimum charge, service charge and
                // rounding are applied.
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
                chkCoupon.Enabled = true;
                // txtSale is reset here and only grows inside GetDiscoutInfo, so calling this
                // method repeatedly does not stack up discounts.
                txtSale.Text = "0.0";
                decimal xf = 0;
                // Each row's ZPrice is reset to SPrice and its Price to SPrice times Counts. Rows
                // whose BuyFlag is "3" are summed into xf, which is later taken off the amount
                // due.
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString())).ToString("0.0");
                    gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString())).ToString("0.0");
                    if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString().Trim() == "3")
                    {
                        xf += Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value.ToString().Trim());
                    }
                }
                // A discount value of "0" means no discount, so the grid keeps the standard prices
                // set above.
                if (cmbDisCount.SelectedValue.ToString() != "0")
                {
                    this.GetDiscoutInfo(cmbDisCount.SelectedValue.ToString());
                }
                if (txtPriceF.Text.Trim() == "")
                {
                    txtPriceF.Text = "0.0";
                }
                // The bill is charged at no less than txtMin. For example, txtPrice 95, txtMin
                // 100, service 10, sale 5 and xf 20 give 100 + 10 - 5 - 20 = 85.0.
                if (Convert.ToDecimal(txtPrice.Text) > Convert.ToDecimal(txtMin.Text))
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - xf).ToString("0.0");

                }
                else
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text) - xf).ToString("0.0");
                }

                // sswrY first holds the unrounded amount and, after the rounding step, the
                // unrounded minus the rounded value. For example, 85.4 with ISROUNDING "1" becomes
                // 86.0 and sswrY becomes -0.6.
                sswrY = Convert.ToDecimal(txtPriceY.Text);
                if (ParamInfo.ISROUNDING == "1")
                {
                    txtPriceY.Text = decimal.Ceiling(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    txtPriceY.Text = decimal.Floor(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    // decimal.Round with no mode rounds halves to the even number, so 85.5 becomes
                    // 86 but 84.5 becomes 84. Any ISROUNDING value other than "1", "2" or "3"
                    // leaves the amount unrounded.
                    txtPriceY.Text = decimal.Round(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                sswrY -= Convert.ToDecimal(txtPriceY.Text);
                // ZhaoLing runs after txtPriceY is final, so it works from the rounded amount due.
                this.ZhaoLing();
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                // Errors are passed up to the calling event handler, which decides whether to show
                // them.
                throw ex;
            }
        }
        /// <summary>
        /// 获取当前打折信息
        /// </summary>
        /// <param name="discountID">执行打折ID</param>
        private void GetDiscoutInfo(string discountID)
        {
            try
            {
                int m;
                // Discount ID "10" uses each row's MPrice instead of a rate table. For a row with
                // SPrice 30, MPrice 25, Counts 2 and CountFlag 1, Price becomes 50.0 and txtSale
                // grows by 10.0. Only rows with IsDiscount "1" change.
                if (discountID == "10")
                {
                    for (m = 0; m < gvConsum.Rows.Count; m++)
                    {
                        if (gvConsum.Rows[m].Cells["IsDiscount"].Value.ToString() == "1")
                        {
                            gvConsum.Rows[m].Cells["ZPrice"].Value = gvConsum.Rows[m].Cells["MPrice"].Value.ToString();
                            gvConsum.Rows[m].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[m].Cells["MPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[m].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[m].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                            txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + (Convert.ToDecimal(gvConsum.Rows[m].Cells["SPrice"].Value.ToString()) - Convert.ToDecimal(gvConsum.Rows[m].Cells["MPrice"].Value.ToString())) * Convert.ToDecimal(gvConsum.Rows[m].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[m].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                        }
                    }
                    // The member-price case ends here without looking at TBDiscountType.
                    return;
                }
                // Only discount types with UseYn 0 are read. If the ID is not found, nothing
                // changes and the grid keeps the standard prices.
                strCom = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + discountID;
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count > 0)
                {
                    // DiscountFlag 0 applies on any day, 1 applies only on weekdays whose column
                    // is not "0", and 2 applies only within a month-day range. Any other flag
                    // gives no discount.
                    if (dt.Rows[0]["DiscountFlag"].ToString() == "0")
                    {
                    }
                    else if (dt.Rows[0]["DiscountFlag"].ToString() == "1")
                    {
                        // DayOfWeek.ToString() gives the English day name, such as "Monday", which
                        // is used directly as the column name in the row.
                        if (dt.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                        {
                            return;
                        }
                    }
                    else if (dt.Rows[0]["DiscountFlag"].ToString() == "2")
                    {
                        // Today is compared as an MMdd integer. For example, the 15th of March
                        // becomes 315 and falls inside a range of 301 to 331. Both tests must
                        // pass, so a range whose StrDate is larger than its EndDate matches no
                        // day.
                        if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dt.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // Each class of item can have its own multiplier in TBDiscountRange. Rows
                    // whose ClassID has no entry keep the undiscounted values set by
                    // CheckDosCoutInfo.
                    strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + discountID;
                    DataTable dt1 = SqlHelper.ExecuteTables(strCom);
                    for (m = 0; m < gvConsum.Rows.Count; m++)
                    {
                        if (gvConsum.Rows[m].Cells["IsDiscount"].Value.ToString() == "1")
                        {
                            DataRow[] sw = dt1.Select("ClassID=" + gvConsum.Rows[m].Cells["ClassID"].Value.ToString());
                            if (sw.Length > 0)
                            {
                                // The first matching rate is used. With SPrice 40, Counts 1,
                                // CountFlag 1 and DiscountValue 0.8, ZPrice and Price both become
                                // 32.0 and txtSale grows by 40 × (1 - 0.8) = 8.0.
                                gvConsum.Rows[m].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[m].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(sw[0]["DiscountValue"].ToString())).ToString("0.0");
                                gvConsum.Rows[m].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[m].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[m].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[m].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(sw[0]["DiscountValue"].ToString())).ToString("0.0");
                                // txtSale is rewritten with one decimal after each row, and the
                                // next row adds to that formatted value.
                                txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + Convert.ToDecimal(gvConsum.Rows[m].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[m].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[m].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(sw[0]["DiscountValue"].ToString()))).ToString("0.0");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go back to CheckDosCoutInfo, which passes them on again.
                throw ex;
            }
        }
        #region mouse 拖拽
        /// <summary>
        /// A left-button press saves the grab point in pnlCC's own coordinates and the panel's
        /// current bounds as the starting drag rectangle.
        /// </summary>
        private void pnlCunCar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
                rect = pnlCC.Bounds;
            }
        }

        /// <summary>
        /// While dragging, only rect moves, not the panel. Because pnlCC stays still, its
        /// coordinates stay stable, and the offset from the grab point can be turned into a form
        /// position.
        /// </summary>
        private void pnlCunCar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDrag = true;
                // For example, with pnlCC at (100,50), a grab at (10,5) and the mouse now at
                // (30,15), the offset (20,10) maps to form point (120,60), which becomes the new
                // top-left corner.
                rect.Location = this.getPointToForm(new Point(e.Location.X - mouseDownPoint.X,
                    e.Location.Y - mouseDownPoint.Y));
                this.Refresh();
            }
        }

        private void pnlCunCar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The panel is moved to the last computed position only if a drag actually took
                // place, so a simple click leaves it where it is.
                if (isDrag)
                {
                    isDrag = false;
                    pnlCC.Location = rect.Location;
                    this.Refresh();
                }
                // Clears the grab point, rectangle and drag flag, so the next press starts a new
                // drag.
                reset();
            }
        }
        private void reset()
        {
            this.mouseDownPoint = Point.Empty;
            this.rect = Rectangle.Empty;
            this.isDrag = false;
        }
        private Point getPointToForm(Point p)
        {
            // Converts a point from pnlCC client coordinates to form client coordinates by going
            // through screen coordinates.
            return this.PointToClient(pnlCC.PointToScreen(p));
        }

        #endregion
        /// <summary>
        /// 显示存储卡
        /// </summary>
        private void chkCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Toggling the stored-card box first drops any member found through btnFind_Click
                // and reprices, so discounts start again from the card the panel will load.
                btnFind.Tag = "";
                txtDisCount.Tag = "";
                txtName.Text = "";
                txtPoint.Text = "0.0";
                txtPoint.Tag = "";
                cmbDisCount.Enabled = true;
                chkCoupon.Enabled = true;
                this.CheckDosCoutInfo();
                
                txtCardCC.Text = "";
                txtCardCC.Tag = "";
                txtNameCC.Text = "";
                txtTypeCC.Text = "";
                txtPointCC.Text = "0.0";
                txtMoneyCC.Text = "0.0";
                // The due and pay boxes both start at the value from Zhifu.
                txtYSCC.Text = Zhifu(); 
                txtZFCC.Text = Zhifu();
                lbMsgCC.Text = "请输入存储卡号和密码后单击查询按钮";
                btnOKCC.Enabled = true;

                if (btnFind.Tag != null)
                {
                    txtCardCC.Text = btnFind.Tag.ToString();
                }
                // The panel's visibility follows the check box. Unchecking it also removes any
                // stored-card payment and updates ZhaoLing.
                pnlCC.Visible = chkCard.Checked;
                if (chkCard.Checked)
                {
                    // If chain mode is on and the server is unreachable, a message is shown and
                    // the card field does not get focus.
                    if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
                    {
                        this.ShowMsg("因服务器无法连接，不能使用会员卡功能！");
                        return;
                    }
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                }
                else
                {
                    txtCard.Tag = "";
                    txtCard.Text = "0.0";
                    this.ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void txtCardCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter moves the cursor from the card number to the password and then to the
                // query button, so a card can be looked up from the keyboard alone.
                this.txtPWCC.Select();
            }
        }

        private void txtPWCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnCC.Select();
            }
        }

        private void txtZFCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the pay amount moves to the confirm button and does not confirm
                // straight away.
                this.btnOKCC.Select();
            }
        }
        /// <summary>
        /// 查询存储卡
        /// </summary>
        private void btnCC_Click(object sender, EventArgs e)
        {
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                this.ShowMsg("因服务器无法连接，不能使用会员卡功能！");
                return;
            }
            try
            {
                loading.ShowOpaqueLayer(this, "会员卡信息读取中....");
                // WRITECARDID decides how the card is entered. "0" needs a typed card number and a
                // password, "1" needs only a card number, and "2" reads the number from M1Card.
                if (ParamInfo.WRITECARDID == "0")
                {
                    if (this.txtCardCC.Text.Trim() == "")
                    {
                        this.ShowMsg("请输入会员卡号！");
                        lbMsgCC.Text = "请输入会员卡号！";
                        this.ReSetControl();
                        this.txtCardCC.Focus();
                        loading.HideOpaqueLayer();
                        return;
                    }
                    if (this.txtPWCC.Text.Trim() == "")
                    {
                        this.ShowMsg("请输入会员存储卡密码！");
                        lbMsgCC.Text = "请输入会员存储卡密码！";
                        loading.HideOpaqueLayer();
                        this.txtPWCC.Focus();
                        return;
                    }
                }
                else if (ParamInfo.WRITECARDID == "1")
                {
                    if (this.txtCardCC.Text.Trim() == "")
                    {
                        this.ShowMsg("请刷会员卡！");
                        lbMsgCC.Text = "请刷会员卡！";
                        this.ReSetControl();
                        this.txtCardCC.Focus();
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                else if (ParamInfo.WRITECARDID == "2")
                {
                    M1Card xm = new M1Card();
                    // Only the text before the first '|' returned by Read(20) is used as the card
                    // number. An empty result is refused.
                    txtCardCC.Text = xm.Read(20).Split('|')[0];
                    if (this.txtCardCC.Text.Trim() == "")
                    {
                        this.ShowMsg("请刷会员卡！");
                        lbMsgCC.Text = "请刷会员卡！";
                        this.ReSetControl();
                        this.txtCardCC.Focus();
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                // In chain mode the server check must pass before the local lookup, just as in
                // btnFind_Click.
                if (ParamInfo.CHAIN_MEM)
                {
                    if (gf.getServerMemberInfoByCard(txtCardCC.Text) == 0)
                    {
                        loading.HideOpaqueLayer();
                        this.ShowMsg("会员卡号不正确！");
                        return;
                    }
                }
                this.strCom = "SELECT MenberID,CardID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName,IsPoint, IsDiscount,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + txtCardCC.Text.Replace("'", "''") + "' or  phone='" + txtCardCC.Text.Replace("'", "''") + "')";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // When no local row exists, the card is rejected if gf.getServerMemberInfoByCard
                // returns 0. Otherwise the same query is run again, and its result is used below.
                if (dt.Rows.Count == 0)
                {
                    if (gf.getServerMemberInfoByCard(txtCardCC.Text) == 0)
                    {
                        this.ShowMsg("会员存储卡号不正确！");
                        lbMsgCC.Text = "会员存储卡号不正确！";
                        this.txtCardCC.Focus();
                        this.txtCardCC.Select(0, txtCardCC.Text.Length);
                        loading.HideOpaqueLayer();
                        return;
                    }
                    else
                    {
                        this.strCom = "SELECT MenberID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName, IsPoint, IsDiscount,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + txtCardCC.Text.Replace("'", "''") + "' or  phone='" + txtCardCC.Text.Replace("'", "''") + "')";
                        dt = SqlHelper.ExecuteTables(strCom);
                    }
                }
                // The password is checked only in mode "0". Both sides are upper-cased and the
                // input is trimmed, so the comparison ignores case.
                if (ParamInfo.WRITECARDID == "0")
                {
                    if (dt.Rows[0]["PassWord"].ToString().ToUpper() != this.txtPWCC.Text.Trim().ToUpper())
                    {
                        this.ShowMsg("会员存储卡密码不正确！");
                        lbMsgCC.Text = "会员存储卡密码不正确！";
                        this.txtPWCC.Focus();
                        this.txtPWCC.Select(0, txtPWCC.Text.Length);
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                // The card must allow either a stored balance (IsDeposit) or points (IsPoint),
                // since those are the two ways the panel can pay.
                if (dt.Rows[0]["IsDeposit"].ToString().ToUpper() == "0" && dt.Rows[0]["IsPoint"].ToString().ToUpper() == "0")
                {
                    this.ShowMsg("只有会员卡类型为存储卡或积分卡支持结账！");
                    lbMsgCC.Text = "只有会员卡类型为存储卡或积分卡支持结账！";
                    this.txtCardCC.Focus();
                    this.txtCardCC.Select(0, txtCardCC.Text.Length);
                    loading.HideOpaqueLayer();
                    return;
                }
                // IsUse "1" marks a suspended card, which cannot pay.
                if (dt.Rows[0]["IsUse"].ToString() == "1")
                {
                    this.ShowMsg("因当前会员卡已被停用，不能进行结帐！");
                    lbMsgCC.Text = "因当前会员卡已被停用，不能进行结帐！";
                    this.txtCardCC.Focus();
                    this.txtCardCC.Select(0, txtCardCC.Text.Length);
                    loading.HideOpaqueLayer();
                    return;
                }
                // "00000000" means the card never expires. Otherwise the yyyyMMdd values are
                // compared as integers, and a card that ends today is still accepted.
                if (dt.Rows[0]["EndDate"].ToString() != "00000000")
                {
                    if (Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()) < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        this.ShowMsg("因当前会员卡已被过期，不能进行结帐！");
                        lbMsgCC.Text = "因当前会员卡已被过期，不能进行结帐！";
                        this.txtCardCC.Focus();
                        this.txtCardCC.Select(0, txtCardCC.Text.Length);
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                // txtCardCC.Tag receives the member ID, and btnOKCC_Click checks it to know that a
                // valid card was loaded. The balance and point Tags keep the card's discount and
                // point flags.
                txtNameCC.Text = dt.Rows[0]["MenberName"].ToString();
                txtCardCC.Tag = dt.Rows[0]["MenberID"].ToString();
                txtTypeCC.Text = dt.Rows[0]["MenberTypeName"].ToString();
                txtMoneyCC.Text = Convert.ToDecimal(dt.Rows[0]["Amount"].ToString()).ToString("0.0");
                txtMoneyCC.Tag = dt.Rows[0]["IsDiscount"].ToString();
                txtPointCC.Text = Convert.ToDecimal(dt.Rows[0]["Point"].ToString()).ToString("0.0");
                txtPointCC.Tag = dt.Rows[0]["IsPoint"].ToString();
                if (Convert.ToDecimal(txtMoneyCC.Text) < Convert.ToDecimal(txtYSCC.Text))
                {
                    txtZFCC.Text = Convert.ToDecimal(txtMoneyCC.Text).ToString("0.0");
                }
                // Selecting the card's discount can reprice the bill, so the due amount is read
                // again from Zhifu afterwards, and the pay amount starts at the full due amount.
                cmbDisCount.SelectedValue = dt.Rows[0]["IsDiscount"];
                txtYSCC.Text = this.Zhifu();
                txtZFCC.Text = txtYSCC.Text;

                // A card that earns points or gives a discount also becomes the bill's member,
                // filling the same fields and Tags that btnFind_Click fills.
                if (Convert.ToDecimal(dt.Rows[0]["IsPoint"].ToString()) != 0 || Convert.ToDecimal(dt.Rows[0]["IsDiscount"].ToString()) != 0)
                {
                    btnFind.Tag = txtCardCC.Text;
                    txtDisCount.Tag = dt.Rows[0]["IsDiscount"].ToString();
                    txtDisCount.Text = "";
                    cmbDisCount.SelectedValue = dt.Rows[0]["IsDiscount"];
                    txtName.Text = dt.Rows[0]["MenberName"].ToString();
                    txtName.Tag = dt.Rows[0]["MenberID"].ToString();
                    txtPoint.Text = dt.Rows[0]["Point"].ToString();
                    txtPoint.Tag = dt.Rows[0]["IsPoint"].ToString();
                }
                txtZFCC.Focus();
                txtZFCC.Select(0, txtZFCC.Text.Length);
                lbMsgCC.Text = "请输入支付金额后单击确定按钮进行存储卡结帐！";
                loading.HideOpaqueLayer();
            }
            catch (Exception ex)
            {
                // The overlay is hidden before the error is passed on, so the form is not left
                // blocked.
                loading.HideOpaqueLayer();
                throw ex;
            }
        }
        /// <summary>
        /// Empties the stored-card panel and its Tags and resets due and pay from Zhifu. A cleared
        /// txtCardCC.Tag makes btnOKCC_Click refuse to confirm until a new query succeeds.
        /// </summary>
        private void ReSetControl()
        {
            txtCardCC.Text = "";
            txtCardCC.Tag = "";
            txtNameCC.Text = "";
            txtTypeCC.Text = "";
            txtPointCC.Text = "0.0";
            txtPointCC.Tag = "";
            txtMoneyCC.Text = "0.0";
            txtMoneyCC.Tag = "";
            txtYSCC.Text = this.Zhifu();
            txtZFCC.Text = this.Zhifu(); 
        }
        /// <summary>
        /// 确定存储卡结帐
        /// </summary>
        private void btnOKCC_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty member ID in the Tag means no successful card query, so the panel is
                // reset.
                if (txtCardCC.Tag.ToString().Trim() == "")
                {
                    this.ShowMsg("请正确设定会员卡信息！");
                    lbMsgCC.Text = "请正确设定会员卡信息！";
                    this.ReSetControl();
                    this.txtCardCC.Focus();
                    return;
                }
                if (txtZFCC.Text.Trim() == "" || Convert.ToDecimal(txtZFCC.Text.Trim()) == 0)
                {
                    this.ShowMsg("请正确输入支付金额！");
                    lbMsgCC.Text = "请正确输入支付金额！";
                    this.txtZFCC.Focus();
                    this.txtZFCC.Select(0, txtZFCC.Text.Length);
                    return;
                }
                // rdoCC limits the payment to the card balance and rdoJF limits it to the card
                // points. For example, a balance of 50.0 with a payment of 60 is refused.
                if (this.rdoCC.Checked && Convert.ToDecimal(txtZFCC.Text) > Convert.ToDecimal(txtMoneyCC.Text))
                {
                    this.ShowMsg("支付金额不能大于卡余额！");
                    lbMsgCC.Text = "支付金额不能大于卡余额！";
                    this.txtZFCC.Focus();
                    this.txtZFCC.Select(0, txtZFCC.Text.Length);
                    return;
                }
                if (this.rdoJF.Checked && Convert.ToDecimal(txtZFCC.Text) > Convert.ToDecimal(txtPointCC.Text))
                {
                    this.ShowMsg("支付金额不能大于卡积分！");
                    lbMsgCC.Text = "支付金额不能大于卡积分！";
                    this.txtZFCC.Focus();
                    this.txtZFCC.Select(0, txtZFCC.Text.Length);
                    return;
                }

                // The confirmed amount goes to txtCard and the member ID to its Tag. chkCard.Tag
                // keeps the card number, which is replaced by the stored CardID when the input
                // matched a phone number.
                txtCard.Text = txtZFCC.Text;
                txtCard.Tag = txtCardCC.Tag;
                chkCard.Tag = txtCardCC.Text; 
                strCom = "SELECT CardID FROM TBMenberInfo WHERE (CardID='" + txtCardCC.Text.Replace("'", "''") + "' or  phone='" + txtCardCC.Text.Replace("'", "''") + "')";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count > 0)
                {
                    chkCard.Tag = dt.Rows[0]["CardID"].ToString();
                }
                this.ZhaoLing();
                // If member lookup is still enabled, the discount combo and coupon box are enabled
                // again and the bill is repriced with the card's member settings.
                if (btnFind.Enabled)
                {
                    cmbDisCount.Enabled = true;
                    chkCoupon.Enabled = true;
                    this.CheckDosCoutInfo();
                }
                // When paying with points, the member fields and Tags filled by the card query are
                // cleared again.
                if (rdoJF.Checked)
                {
                    btnFind.Tag = "";
                    txtDisCount.Tag = "";
                    txtDisCount.Text = "";
                    txtName.Text = "";
                    txtName.Tag = "";
                    txtPoint.Text = "0.0";
                    txtPoint.Tag = "";
                }
                this.pnlCC.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 代金券
        /// </summary>
        private void chkCoupon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Opening or closing the coupon panel resets its due and pay boxes from Zhifu.
                // Unchecking also removes any coupon amount already applied and updates ZhaoLing.
                txtYSDJJ.Text = Zhifu();
                txtZFDJJ.Text = Zhifu();
                lbMsgDJJ.Text = "请输入代金券支付金额后单击确定按钮";
                this.pnlDJJ.Visible = chkCoupon.Checked;
                if (chkCoupon.Checked)
                {   
                    this.txtZFDJJ.Focus();
                    this.txtZFDJJ.Select(0, txtZFDJJ.Text.Length);
                }
                else
                {
                    txtCoupon.Tag = "";
                    txtCoupon.Text = "0.0";
                    this.ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void btnOKDJJ_Click(object sender, EventArgs e)
        {
            try
            {
                // The check compares text, so only a blank entry or exactly "0" is refused. The
                // amount is not parsed before it is copied to txtCoupon.
                if (txtZFDJJ.Text.Trim() == "" || txtZFDJJ.Text.Trim() == "0")
                {
                    this.ShowMsg("请正确输入支付金额！");
                    lbMsgDJJ.Text = "请正确输入支付金额！";
                    this.txtZFDJJ.Focus();
                    this.txtZFDJJ.Select(0, txtZFDJJ.Text.Length);
                    return;
                }
                txtCoupon.Text = txtZFDJJ.Text;
                this.ZhaoLing();
                this.pnlDJJ.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                // Errors here are shown directly instead of being passed on.
                MessageBox.Show(ex.Message);
            }
        }

        private void txtZFDJJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOKDJJ.Select();
            }
        }
        /// <summary>
        /// 银行卡启用变化
        /// </summary>
        private void chkBank_CheckedChanged(object sender, EventArgs e)
        {
            // The bank panel always opens with an empty card number and with due and pay from
            // Zhifu. Unchecking clears the bank amount and its Tag.
            try
            {
                txtNunYH.Text = "";
                txtYSYH.Text = Zhifu();
                txtZFYH.Text = Zhifu(); 
                lbMsgYH.Text = "请输入银行卡号和支付金额后单击确定按钮";
                this.pnlYH.Visible = chkBank.Checked;
                if (chkBank.Checked)
                {
                    txtNunYH.Focus();
                }
                else
                {
                    txtBank.Tag = "";
                    txtBank.Text = "0.0";
                    this.ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void txtNunYH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtZFYH.Select();
            }
        }

        private void txtZFYH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOKYH.Select();
            }
        }
        /// <summary>
        /// 确定银行卡结帐
        /// </summary>
        private void btnOKYH_Click(object sender, EventArgs e)
        {
            try
            {
                // As with the coupon, only a blank entry or the exact text "0" is refused.
                if (txtZFYH.Text.Trim() == "" || txtZFYH.Text.Trim() == "0")
                {
                    this.ShowMsg("请正确输入支付金额！");
                    lbMsgYH.Text = "请正确输入支付金额！";
                    this.txtZFYH.Focus();
                    this.txtZFYH.Select(0, txtZFYH.Text.Length);
                    return;
                }
                // The amount goes into txtBank and the typed card number into its Tag, and then
                // ZhaoLing runs with the new amount.
                txtBank.Text = txtZFYH.Text;
                txtBank.Tag = this.txtNunYH.Text;
                this.ZhaoLing();
                this.pnlYH.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 挂帐启动变化
        /// </summary>
        private void chkGua_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Every toggle clears the selected company, its Tag, the company list and the
                // limit and amount fields, so no earlier choice remains. Unchecking also removes
                // the GZ amount from txtGua and updates ZhaoLing.
                txtCompanyGZ.Text = "";
                txtCompanyGZ.Tag = "";
                listGZ.Items.Clear();
                txtNameGZ.Text = "";
                txtTelGZ.Text = "";
                txtMaxGZ.Text = "0.0";
                txtMoneyGZ.Text = "0.0";
                txtYSGZ.Text = Zhifu();
                txtZFGZ.Text = Zhifu();
                lbMsgGZ.Text = "请选择要进行挂账的单位信息";
                this.pnlGZ.Visible = chkGua.Checked;
                if (chkGua.Checked)
                {
                    txtCompanyGZ.Focus();
                }
                else
                {
                    txtGua.Tag = "";
                    txtGua.Text = "0.0";
                    this.ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
