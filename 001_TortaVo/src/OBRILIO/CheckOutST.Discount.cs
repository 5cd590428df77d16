/*
 * Prices the ordered items in gvConsum, applies a member or selected discount, and keeps the
 * checkout form's amount-due, discount-total and balance boxes in step. Member lookup in
 * btnFind_Click, a new discount selection and the stored-value card checkbox all end in
 * CheckDosCoutInfo. That method rebuilds txtPrice and txtSale from the grid and then calls
 * ZhaoLing. ZhaoLing also runs on every edit of the cash box. It sets the tendered amounts against
 * txtPriceY, rounds the balance per ParamInfo.ISROUNDING, and folds the rounding residual into
 * txtSale, keeping it in sswrL so the next call can undo it first. Amounts live as one-decimal
 * strings in text boxes and are re-parsed with Convert.ToDecimal at each step; the txt field
 * tracks which box is highlighted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO 
{
	public partial class CheckOutST : TortaVo.Common.Controls.BaseForm
    {
        #region 初始处理
        /// <summary>
        /// Resets the form for a new checkout. The amount boxes are set to "0.0" rather than left
        /// empty because later code parses them with Convert.ToDecimal, which throws on an empty
        /// string.
        /// </summary>
        private void FomartControl()
        {
            txtInputID.Text = "";
            // The column name is built by appending ParamInfo.LANGUAGE_FLAG, so the table label
            // comes from the language-specific column. A null id_ is queried as an empty ID, and
            // single quotes are doubled before it is put into the SQL text.
            txtTable.Text = SqlHelper.ExecuteScalar("SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName FROM TBTableList WHERE TableID='" + (id_ ?? "").Replace("'", "''") + "'").ToString();
            txtPrice.Text = "0.0";
            txtDisCount.Text = "";
            // When ParamInfo.WRITECARDID is "0", the member number can be typed into txtDisCount;
            // any other value leaves that box read-only.
            if (ParamInfo.WRITECARDID == "0")
            {
                txtDisCount.Enabled = true;
            }
            else
            {
                txtDisCount.Enabled = false;
            }
            


            btnFind.Tag = "";
            txtDisCount.Tag = "";
            txtName.Text = "";
            txtName.Tag = "";
            txtPoint.Text = "0.0";
            txtMin.Text = "0.0";
            txtService.Text = "0.0";
            txtSale.Text = "0.0";
            // Clearing sswrL keeps the first ZhaoLing call from subtracting a rounding residual
            // left over from an earlier checkout.
            sswrL = 0;
            txtDeposit.Text = "0.0";
            txtPriceY.Text = "0.0";
            txtPriceF.Text = "0.0";
            txtPriceL.Text = "0.0";
            txtCard.Text = "0.0";
            txtCoupon.Text = "0.0";
            txtGua.Text = "0.0";
            txtGua.Tag = "";
            txtSy.Text = "0.0";
            txtMemo.Text = "";
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Pressing Enter in the cash box moves focus to btnOK, so the amount can be confirmed from
        /// the keyboard.
        /// </summary>
        private void txtPriceF_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                btnOK.Select();
            }
        }

        #region 图片处理

        /// <summary>
        /// The hover and leave handlers only swap each button between its two background images.
        /// </summary>
        private void btnFind_MouseHover(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind2;
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind1;
        }

        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.btnPrint1;
        }

        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.btnPrint2;
        }

        private void btnPrice_MouseHover(object sender, EventArgs e)
        {
            btnPrice.BackgroundImage = global::TortaVo.Properties.Resources.btnPrice2;
        }

        private void btnPrice_MouseLeave(object sender, EventArgs e)
        {
            btnPrice.BackgroundImage = global::TortaVo.Properties.Resources.btnPrice1;
        }

        #endregion

        #region 找零区域获得焦点
        /// <summary>
        /// When btnFind takes focus, focus is sent back to the cash box with its text selected. The
        /// highlight moves there: the previous box in txt goes white and the cash box becomes light
        /// yellow.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtPriceF.Focus();
            txtPriceF.Select(0, txtPriceF.Text.Length);
            txt.BackColor = System.Drawing.Color.White;
            txt = txtPriceF;
            txt.BackColor = System.Drawing.Color.LightYellow;

        }
        #endregion

        #region 用户输入金额改变时
        /// <summary>
        /// Every edit of the cash amount recomputes the balance at once, so txtPriceL always
        /// reflects the current text.
        /// </summary>
        private void txtPriceF_TextChanged(object sender, EventArgs e)
        {
            ZhaoLing();
            // The customer display is updated only when ParamInfo.KEXIAN is not "0" and strFlag is
            // 0.
            if (ParamInfo.KEXIAN != "0" && strFlag == 0)
            {
                disliay.DispiayType = CustomerDispiayType.Recive;
                disliay.DisplayData(txtPriceF.Text);
            }
        }
        #endregion

        #region 隐藏现金卡片
        /// <summary>
        /// Clicking the group box hides every popup panel. Payment options that were checked but
        /// never given an amount are also unchecked.
        /// </summary>
        private void groupBox_Click(object sender, EventArgs e)
        {
            pnlCC.Visible = false;
            pnlNumKey.Visible = false;
            // This compares text, so only an amount that reads exactly "0.0" counts as unused; "0"
            // or "0.00" would leave the box checked.
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
            }
            pnlDJ.Visible = false;
            pnlSY.Visible = false;
            pnlWX.Visible = false;
        }
        /// <summary>
        /// Does the same as groupBox_Click for clicks on the grid, and also clears txtGua.Tag when
        /// no amount was entered.
        /// </summary>
        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            pnlCC.Visible = false;
            pnlNumKey.Visible = false;
            if (txtCard.Text == "0.0")
            {
                chkCard.Checked = false;
                txtCard.Tag = "";
            }
            if (txtCoupon.Text == "0.0")
            {
                chkCoupon.Checked = false;
            }
            pnlGZ.Visible = false;
            if (txtGua.Text == "0.0")
            {
                chkGua.Checked = false;
                txtGua.Tag = "";
            }
            pnlSY.Visible = false;
            pnlDJ.Visible = false;
            pnlWX.Visible = false;
        }
        #endregion

        #region 折扣类型下拉选择时
        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While strFlag is 1, changing the selection does not recompute prices.
                if (strFlag == 1)
                {
                    return;
                }
                CheckDosCoutInfo();
            }
            catch (Exception errMsg)
            {

                throw errMsg;
            }
        }
        #endregion

        #region 会员卡查找按钮
        /// <summary>
        /// Looks up a member by card number or phone and applies that member's discount to the
        /// order. The overlay is hidden on every exit path, including the catch block.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // With ParamInfo.CHAIN_MEM set, member lookup is refused unless ParamInfo.PING_YN
                // is "1".
                if (ParamInfo.CHAIN_MEM)
                {
                    if (ParamInfo.PING_YN != "1")
                    {
                        MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                        return;
                    }
                }

                // An empty card box removes any member from the order: member fields are cleared,
                // the discount list and coupon option are re-enabled, and prices are recomputed.
                if (txtDisCount.Text.Trim() == "")
                {
                    btnFind.Tag = "";
                    txtDisCount.Tag = "";
                    txtName.Text = "";
                    txtPoint.Text = "0.0";
                    txtPoint.Tag = "";
                    cmbDisCount.Enabled = true;
                    chkCoupon.Enabled = true;
                    CheckDosCoutInfo();
                    return;
                }
                loading.ShowOpaqueLayer(this, "会员卡信息读取中....");
                if (ParamInfo.CHAIN_MEM)
                {
                    // For chain members the card is first checked through
                    // gf.getServerMemberInfoByCard; a result of 0 rejects it before the local
                    // table is queried.
                    if (gf.getServerMemberInfoByCard(txtDisCount.Text) == 0)
                    {
                        loading.HideOpaqueLayer();
                        ShowMsg("会员卡号不正确！");
                        return;
                    }
                }
                // The value is matched against both phone and CardID. Only the first returned row
                // is used if several match.
                string cardKey = txtDisCount.Text.Replace("'", "''");
                // When IsDiscount is 0, DiscountName comes back as the literal '普通消费', the same
                // label chkCard_CheckedChanged writes into cmbDisCount.Text.
                strCom = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName ,Point,Amount,IsPoint,case IsDiscount when 0 then '普通消费' else (select DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName FROM TBDiscountType WHERE DiscountID=IsDiscount) end  DiscountName, IsDiscount,IsDeposit "
                        + "FROM TBMenberInfo WHERE (phone='" + cardKey + "' or CardID='" + cardKey + "')";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count == 0)
                {
                    loading.HideOpaqueLayer();
                    ShowMsg("会员卡号不正确！");
                    return;
                }
                // A member whose IsPoint and IsDiscount are both 0 is rejected. A null in either
                // column becomes an empty string, fails Convert.ToDecimal, and ends in the catch
                // block's message box.
                if (Convert.ToDecimal(dt.Rows[0]["IsPoint"].ToString()) == 0 && Convert.ToDecimal(dt.Rows[0]["IsDiscount"].ToString()) == 0)
                {
                    loading.HideOpaqueLayer();
                    ShowMsg("只有积分卡或打折卡才能使用！");
                    return;
                }
                // Any stored-value card payment already entered is dropped, so a member card and a
                // stored-value card are not both applied.
                chkCard.Checked = false;
                txtCard.Text = "0.0";
                txtCard.Tag = "";
                btnFind.Tag = txtDisCount.Text;

                // CheckDosCoutInfo reads the discount ID from cmbDisCount.Tag, so the ID must be
                // stored here before that call. txtName.Tag and txtPoint.Tag keep the member ID
                // and IsPoint for later use.
                cmbDisCount.Tag = dt.Rows[0]["IsDiscount"].ToString();
                cmbDisCount.Text = dt.Rows[0]["DiscountName"].ToString();
                txtName.Text = dt.Rows[0]["MenberName"].ToString();
                txtName.Tag = dt.Rows[0]["MenberID"].ToString();
                txtPoint.Text = dt.Rows[0]["Point"].ToString();
                txtPoint.Tag = dt.Rows[0]["IsPoint"].ToString();
                CheckDosCoutInfo();
                poupWinClose();
                loading.HideOpaqueLayer();

            }
            catch (Exception err)
            {
                // The overlay is hidden before the message, so an error never leaves the form
                // covered.
                loading.HideOpaqueLayer();
                MessageBox.Show(err.Message);
            }
        }
        #endregion

        #region 检测折扣信息
        /// <summary>
        /// Rebuilds every row price, the undiscounted total txtPrice, the discount total txtSale
        /// and the amount due txtPriceY from the grid. It then calls ZhaoLing to refresh the
        /// balance. Totals are recomputed from scratch, so calling it repeatedly gives the same
        /// result.
        /// </summary>
        private void CheckDosCoutInfo()
        {
            try
            {
                txtPrice.Text = "0.0";
                // An empty cash box is set to "0.0" first, because ZhaoLing and Zhifu read it as a
                // number.
                if (txtPriceF.Text.Trim() == "")
                {
                    txtPriceF.Text = "0.0";
                }
                txtPriceY.Text = "0.0";
                txtSale.Text = "0.0";
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
                chkCoupon.Enabled = true;
                decimal memPrices = 0;
                decimal sale = 0;
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {

                    // Price starts as SPrice × Counts × CountFlag and memPrices as MPrice × Counts
                    // × CountFlag. For example, SPrice 12, Counts 2 and CountFlag 1 give "24.0".
                    gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                    gvConsum.Rows[i].Cells["memPrices"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                    // BuyFlag picks the row colour and how the row counts toward txtPrice. Rows
                    // with 1 or 5 add SPrice × Counts without CountFlag; rows with any flag other
                    // than 1, 3 or 5 include CountFlag.
                    if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString().Trim() == "1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString().Trim() == "5")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString())).ToString("0.0");
                    }
                    else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString().Trim() == "3")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                        // A BuyFlag 3 row is added to both txtPrice and the discount total. For
                        // example, 2 × 8 adds 16 to each, so the row contributes nothing to the
                        // amount due.
                        sale += Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString());
                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString())).ToString("0.0");
                    }
                    else
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                    }
                    memPrices += Convert.ToDecimal(gvConsum.Rows[i].Cells["memPrices"].Value.ToString().Trim());
                }
                //如果选择了打折类型
                if (cmbDisCount.Tag.ToString() != "0")
                {
                    // Discount ID "10" uses each discountable row's MPrice and needs no table
                    // lookup. For example, SPrice 20, MPrice 15, Counts 2 and CountFlag 1 add (20
                    // − 15) × 2 = 10 to the discount.
                    if (cmbDisCount.Tag.ToString() == "10")
                    {
                        for (int i = 0; i < gvConsum.Rows.Count; i++)
                        {
                            if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                            {
                                gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                                sale += (Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) - Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value.ToString())) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString());
                            }
                        }
                    }
                    else if (cmbDisCount.Tag.ToString() != "0" && cmbDisCount.Tag.ToString() != "")
                    {
                        // Only discount types with UseYn=0 are found. If there is no such row, no
                        // discount is applied and the discount total keeps only the BuyFlag 3
                        // amounts.
                        strCom="SELECT DiscountID,DiscountName"+ParamInfo.LANGUAGE_FLAG+" DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault "
                                + "FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + cmbDisCount.Tag.ToString();
                        DataTable dt= SqlHelper.ExecuteTables(strCom);
                        if (dt.Rows.Count > 0)
                        {
                            bool validDiscount = true;
                            // DiscountFlag 0 is always valid, 1 depends on today's weekday column,
                            // and 2 depends on a month-day range. Any other value disables the
                            // discount.
                            if (dt.Rows[0]["DiscountFlag"].ToString() == "0")
                            {

                            }
                            else if (dt.Rows[0]["DiscountFlag"].ToString() == "1")
                            {
                                // DayOfWeek.ToString() gives the English day name, such as
                                // "Monday", which is used directly as the column name; a stored
                                // "0" means no discount that day.
                                if (dt.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                                {
                                    validDiscount = false;
                                }
                            }
                            else if (dt.Rows[0]["DiscountFlag"].ToString() == "2")
                            {
                                // Dates are compared as month-day integers: 15 March becomes
                                // "0315", which is 315. It is valid only when StrDate ≤ 315 ≤
                                // EndDate.
                                if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dt.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()))
                                {
                                    validDiscount = false;
                                }
                            }
                            else
                            {
                                validDiscount = false;
                            }
                            strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + cmbDisCount.Tag.ToString() + "";
                            DataTable dt1 = SqlHelper.ExecuteTables(strCom);
                            // The loop condition stops at once when validDiscount is false, so an
                            // inactive discount leaves every row at its full price.
                            for (int i = 0; validDiscount && i < gvConsum.Rows.Count; i++)
                            {
                                if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                                {
                                    // Rows are matched to a discount rate by ClassID, and only the
                                    // first matching range row is used. Rows with IsDiscount other
                                    // than "1", or with no range row for their class, keep their
                                    // full price.
                                    DataRow[] dr = dt1.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                                    if (dr.Length > 0)
                                    {
                                        // With SPrice 20, Counts 2, CountFlag 1 and DiscountValue
                                        // 0.8, ZPrice becomes "16.0", Price "32.0", and the
                                        // discount grows by 20 × 2 × 0.2 = 8.
                                        gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(dr[0]["DiscountValue"].ToString())).ToString("0.0");
                                        gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(dr[0]["DiscountValue"].ToString())).ToString("0.0");
                                        sale += Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(dr[0]["DiscountValue"].ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
                txtSale.Text = sale.ToString("0.0");
                // The discount total was just rebuilt without any rounding residual, so sswrL must
                // be zeroed; otherwise ZhaoLing would subtract an old residual from a fresh total.
                sswrL = 0;
                memPrice = memPrices.ToString("0.0");
                //消费金额
                if (Convert.ToDecimal(txtPrice.Text) > Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                {
                    // The amount due is the larger of txtPrice and txtMin, plus service, minus the
                    // discount. For example, price 80, minimum 100, service 5 and discount 10 give
                    // 100 + 5 − 10 = 95.0.
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text)).ToString("0.0");
                }
                else
                {
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text)).ToString("0.0");
                }
                ZhaoLing();
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);

            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion

        #region 计算找零
        /// <summary>
        /// Computes the balance and applies the configured rounding. The residual is moved into the
        /// discount total so that amount due, discount and balance stay consistent. Because sswrL
        /// holds the previous residual and is undone first, repeated calls do not compound.
        /// </summary>
        private void ZhaoLing()
        {
            // Removes the residual added on the last call: the discount goes down by sswrL and the
            // amount due goes up by it.
            txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) - sswrL).ToString("0.0");
            txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + sswrL).ToString("0.0");
            decimal zf = 0;
            // TryParse makes non-numeric cash text count as 0. The other tender boxes go through
            // Convert.ToDecimal and must hold numbers.
            decimal.TryParse(txtPriceF.Text, out zf);
            // The balance is all tenders minus the amount due. It is negated so that a positive
            // value means an amount still owed while rounding is applied.
            txtPriceL.Text = Convert.ToDecimal(zf + Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text) - Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
            txtPriceL.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceL.Text) * -1).ToString("0.0");
            sswrL = Convert.ToDecimal(txtPriceL.Text);
            // ISROUNDING 1 rounds the owed amount up, 2 rounds it down, and 3 uses Decimal.Round
            // to 0 places, which rounds midpoints to the even integer. Any other value leaves it
            // unrounded.
            if (ParamInfo.ISROUNDING == "1")
            {
                txtPriceL.Text = Decimal.Ceiling(Convert.ToDecimal(txtPriceL.Text)).ToString("0.0");
            }
            else if (ParamInfo.ISROUNDING == "2")
            {
                txtPriceL.Text = Decimal.Floor(Convert.ToDecimal(txtPriceL.Text)).ToString("0.0");
            }
            else if (ParamInfo.ISROUNDING == "3")
            {
                txtPriceL.Text = Decimal.Round(Convert.ToDecimal(txtPriceL.Text), 0).ToString("0.0");
            }
            // For example, 10.3 owed with mode 2 floors to 10.0, so sswrL becomes 0.3. The display
            // shows −10.0, the discount grows by 0.3, and the amount due drops from 10.3 to 10.0.
            sswrL = sswrL - Convert.ToDecimal(txtPriceL.Text);
            txtPriceL.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceL.Text) * -1).ToString("0.0");
            txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + sswrL).ToString("0.0");


            // The amount due is recomputed from the adjusted discount with the same minimum-charge
            // rule CheckDosCoutInfo uses.
            if (Convert.ToDecimal(txtPrice.Text) > Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
            {
                txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text)).ToString("0.0");
            }
            else
            {
                txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text) - Convert.ToDecimal(txtSale.Text)).ToString("0.0");
            }
            setKexian();
        }
        #endregion

        #region 找付
        /// <summary>
        /// Returns the amount still owed before rounding: amount due minus cash, deposit, card,
        /// coupon, Gua and Sy. For example, due 95, cash 50 and coupon 20 give "25.0".
        /// </summary>
        private string Zhifu()
        {
            decimal zf = 0;
            if (txtPriceF.Text.Trim() != "")
            {
                zf = Convert.ToDecimal(txtPriceF.Text);
            }
            return Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - (zf + Convert.ToDecimal(txtDeposit.Text) + Convert.ToDecimal(txtCard.Text) + Convert.ToDecimal(txtCoupon.Text) + Convert.ToDecimal(txtGua.Text) + Convert.ToDecimal(txtSy.Text))).ToString("0.0");
        }
        #endregion

        #region 取得折扣信息
        /// <summary>
        /// Applies the discount rules for discountID directly onto txtSale without resetting it
        /// first, so the caller must clear txtSale beforehand to avoid counting the discount twice.
        /// Rows are repriced the same way as in CheckDosCoutInfo.
        /// </summary>
        private void GetDiscoutInfo(string discountID)
        {

            try
            {
                // For ID "10", ZPrice becomes the row's MPrice text as stored, and each
                // discountable row adds (SPrice − MPrice) × Counts × CountFlag to txtSale.
                if (discountID == "10")
                {
                    for (int i = 0; i < gvConsum.Rows.Count; i++)
                    {
                        if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                        {
                            gvConsum.Rows[i].Cells["ZPrice"].Value = gvConsum.Rows[i].Cells["MPrice"].Value.ToString();
                            gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                            txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + (Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) - Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value.ToString())) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                        }
                    }
                }
                else
                {
                    strCom = "SELECT DiscountID,DiscountName"+ParamInfo.LANGUAGE_FLAG+" DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault "
                            +"FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + discountID;
                    DataTable dt= SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        // Unlike CheckDosCoutInfo, an inactive discount leaves the method
                        // immediately, so no row is repriced.
                        if (dt.Rows[0]["DiscountFlag"].ToString() == "0")
                        {

                        }
                        else if (dt.Rows[0]["DiscountFlag"].ToString() == "1")
                        {
                            if (dt.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                            {
                                return;
                            }
                        }
                        else if (dt.Rows[0]["DiscountFlag"].ToString() == "2")
                        {
                            if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dt.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()))
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                        strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + discountID;
                        DataTable dt1= SqlHelper.ExecuteTables(strCom);
                        for (int i = 0; i < gvConsum.Rows.Count; i++)
                        {
                            if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                            {
                                DataRow[] dr = dt1.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                                if (dr.Length > 0)
                                {
                                    gvConsum.Rows[i].Cells["ZPrice"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(dr[0]["DiscountValue"].ToString())).ToString("0.0");
                                    gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(dr[0]["DiscountValue"].ToString())).ToString("0.0");
                                    // txtSale is rewritten after each row, rounded to one decimal
                                    // place at each step.
                                    txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(txtSale.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(dr[0]["DiscountValue"].ToString()))).ToString("0.0");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {

                throw err;
            }

        }
        #endregion

        #region 鼠标单击移动处理
        /// <summary>
        /// Dragging pnlCC: the press point and the panel's bounds are recorded, and the panel is
        /// moved only when the button is released.
        /// </summary>
        private void pnlCunCar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
                rect = this.pnlCC.Bounds;
            }
        }

        private void pnlCunCar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDrag = true;
                // e.Location is relative to pnlCC, which does not move during the drag, so the
                // offset from the press point stays valid. Press at (10,5) and move to (30,15)
                // gives offset (20,10); for a panel at (200,100), the new location is (220,110).
                rect.Location = this.getPointToForm(new Point(e.Location.X - this.mouseDownPoint.X, e.Location.Y - this.mouseDownPoint.Y));
                this.Refresh();
            }
        }

        private void pnlCunCar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The stored location is applied only if a move happened; a plain click leaves the
                // panel where it is.
                if (this.isDrag)
                {
                    isDrag = false;
                    //保存拖动位置
                    this.pnlCC.Location = this.rect.Location;
                    this.Refresh();

                }
                reset();
            }
        }

        /// <summary>
        /// Clears the drag state so the next press starts fresh.
        /// </summary>
        private void reset()
        {
            mouseDownPoint = Point.Empty;
            rect = Rectangle.Empty;
            isDrag = false;
        }

        /// <summary>
        /// Converts a point from pnlCC's coordinates to the form's client coordinates by way of
        /// screen coordinates.
        /// </summary>
        private Point getPointToForm(Point p)
        {
            return this.PointToClient(this.pnlCC.PointToScreen(p));
        }
        #endregion

        #region 现金卡窗口使用处理
        /// <summary>
        /// Checking or unchecking the stored-value card box clears the member lookup and the card
        /// popup's fields, and switches back to no discount. It then recomputes prices and fills
        /// the popup's due boxes from Zhifu.
        /// </summary>
        private void chkCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                poupWinClose();
                btnFind.Tag = "";
                txtDisCount.Tag = "";
                txtName.Text = "";
                txtPoint.Text = "0.0";
                txtPoint.Tag = "";
                txtCardCC.Text = "";
                txtCardCC.Tag = "";
                txtNameCC.Text = "";
                txtTypeCC.Text = "";
                txtPointCC.Text = "0.0";
                txtMoneyCC.Text = "0.0";
                lbMsgCC.Text = "请输入存储卡号和密码后单击查询按钮";
                btnOKCC.Enabled = true;
                if (btnFind.Tag != null)
                {
                    txtCardCC.Text = btnFind.Tag.ToString();
                }
                pnlCC.Visible = chkCard.Checked;
                // Tag "0" makes CheckDosCoutInfo skip all discount logic, so the card is charged
                // at normal prices.
                cmbDisCount.Tag = "0";
                cmbDisCount.Text = "普通消费";
                CheckDosCoutInfo();
                txtYSCC.Text = Zhifu();
                txtZFCC.Text = Zhifu();

                if (chkCard.Checked)
                {
                    // When the chain server is unreachable, focus is not moved to the card box.
                    if (ParamInfo.CHAIN_MEM)
                    {
                        if (ParamInfo.PING_YN != "1")
                        {
                            MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                            return;
                        }
                    }
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    txt.BackColor = System.Drawing.Color.White;
                    txt = txtCardCC;
                    txt.BackColor = System.Drawing.Color.LightYellow;
                }
                else
                {
                    // When unchecked, the card amount is cleared and the balance recomputed so the
                    // card no longer counts as tender.
                    pnlNumKey.Visible = false;
                    txtCard.Tag = "";
                    txtCard.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion

        #region 卡号处理
        /// <summary>
        /// Enter moves through the card popup in order: card number, password, then the lookup
        /// button; in the pay box it moves to the confirm button.
        /// </summary>
        private void txtCardCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtPWCC.Select();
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
                btnOKCC.Select();
            }
        }
        #endregion
        #endregion
    }
}
