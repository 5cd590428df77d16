/*
 * Runs the member-card side of checkout: a discount or points card lookup, a stored-value or
 * points payment panel, and a coupon panel, all writing into the form's amount text boxes. Every
 * total is kept as "0.0"-formatted text in those boxes and re-read with Convert.ToDecimal, so each
 * box that is read must hold a parsable number. CheckDosCoutInfo rebuilds line prices and the
 * discount from the grid and then calls ZhaoLing, which rounds the amount still owed. Zhifu gives
 * the unpaid amount that the payment panels start from. Member identity is carried between
 * handlers in control Tag values, such as btnFind.Tag for the card number, txtName.Tag for the
 * member ID and txtCardCC.Tag for the stored-value member ID.
 */
using System;
using System.Data;

using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using System.Windows.Forms;


using System.Drawing;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutS : BaseForm
    {
        /// <summary>
        /// Looks up the number typed in txtDisCount as a discount or points card and applies its
        /// discount; an empty box clears the current member and recalculates without a member
        /// discount.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // With chain membership on, card features need the server, and PING_YN other than
                // "1" blocks them before any lookup.
                if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                    return;
                }
                if (this.txtDisCount.Text.Trim() == "")
                {
                    this.btnFind.Tag = "";
                    this.txtDisCount.Tag = "";
                    this.txtName.Text = "";
                    this.txtPoint.Text = "0.0";
                    this.txtPoint.Tag = "";
                    this.cmbDisCount.Enabled = true;
                    this.chkCoupon.Enabled = true;
                    this.CheckDosCoutInfo();
                    return;
                }
                // Every return after this point hides the overlay first, and so does the catch
                // block; a new exit path must do the same or the form stays covered.
                this.loading.ShowOpaqueLayer(this, "会员卡信息读取中....");
                if (ParamInfo.CHAIN_MEM)
                {
                    // A zero from gf.getServerMemberInfoByCard rejects the card before the local
                    // table is queried.
                    if (gf.getServerMemberInfoByCard(this.txtDisCount.Text) == 0)
                    {
                        this.ShowMsg("会员卡号不正确！");
                        this.loading.HideOpaqueLayer();
                        return;
                    }
                }
                string cardNo = this.txtDisCount.Text.Replace("'", "''");
                // LANGUAGE_FLAG is appended to the name column to pick a column variant, and the
                // alias keeps the result column called MenberName for the code below. The number
                // matches either the phone or the CardID column.
                strCom = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName " +
                ",Point,Amount,IsPoint, IsDiscount,IsDeposit FROM TBMenberInfo WHERE (phone='" + cardNo + "' or CardID='" + cardNo + "')";
                DataTable dt = SqlHelper.ExecuteTables(this.strCom);
                if (dt.Rows.Count == 0)
                {
                    this.ShowMsg("会员卡号不正确！");
                    this.loading.HideOpaqueLayer();
                    return;
                }
                // A card qualifies only if IsPoint or IsDiscount is non-zero, so a card that is
                // only stored-value is refused here and has to go through the stored-value panel.
                if (Convert.ToDecimal(dt.Rows[0]["IsPoint"].ToString()) == 0 && Convert.ToDecimal(dt.Rows[0]["IsDiscount"].ToString()) == 0)
                {
                    this.ShowMsg("只有积分卡或打折卡才能使用！");
                    this.loading.HideOpaqueLayer();
                    return;
                }
                // Unchecking chkCard can raise chkCard_CheckedChanged, which clears btnFind.Tag,
                // the member fields and the discount choice. The member values are therefore
                // written after this line so that reset does not wipe them.
                this.chkCard.Checked = false;
                this.txtCard.Text = "0.0";
                this.txtCard.Tag = "";
                this.btnFind.Tag = this.txtDisCount.Text;
                // IsDiscount is used as the discount combo's value: "0" means no discount, "10"
                // means member pricing, and any other value is a TBDiscountType ID.
                this.txtDisCount.Tag = dt.Rows[0]["IsDiscount"].ToString();
                // The input box is emptied once the card is accepted; the card number is kept in
                // btnFind.Tag instead.
                this.txtDisCount.Text = "";
                this.cmbDisCount.SelectedValue = dt.Rows[0]["IsDiscount"];
                this.txtName.Text = dt.Rows[0]["MenberName"].ToString();
                this.txtName.Tag = dt.Rows[0]["MenberID"].ToString();
                this.txtPoint.Text = dt.Rows[0]["Point"].ToString();
                this.txtPoint.Tag = dt.Rows[0]["IsPoint"].ToString();
                this.CheckDosCoutInfo();
                this.loading.HideOpaqueLayer();
            }
            catch (Exception error)
            {
                this.loading.HideOpaqueLayer();
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Rebuilds txtPrice, txtSale and txtPriceY from the grid rows and the selected discount,
        /// then calls ZhaoLing. Exceptions are rethrown to the caller; btnFind_Click catches them
        /// and shows the message.
        /// </summary>
        private void CheckDosCoutInfo()
        {
            try
            {
                // The totals are reset here and accumulated below. The cash box keeps its value
                // and only defaults to "0.0" when blank.
                this.txtPrice.Text = "0.0";
                if (this.txtPriceF.Text.Trim() == "")
                {
                    this.txtPriceF.Text = "0.0";
                }
                this.txtPriceY.Text = "0.0";
                this.txtSale.Text = "0.0";
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
                this.chkCoupon.Enabled = true;
                decimal memPrice = 0;
                decimal zkPrice = 0;
                for (int j = 0; j < this.gvConsum.Rows.Count; j++)
                {
                    // Each row's Price is first reset to the undiscounted SPrice × Counts ×
                    // CountFlag, and memPrices to the same product at MPrice. A discount chosen
                    // earlier never carries over into a new calculation.
                    gvConsum.Rows[j].Cells["Price"].Value = (Convert.ToDecimal(this.gvConsum.Rows[j].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString())
                    * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                    gvConsum.Rows[j].Cells["memPrices"].Value = (Convert.ToDecimal(this.gvConsum.Rows[j].Cells["MPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString())
                    * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                    // BuyFlag "1" or "5" rows are shown black and add SPrice × Counts to txtPrice
                    // without the CountFlag factor.
                    if (gvConsum.Rows[j].Cells["BuyFlag"].Value.ToString().Trim() == "1" || gvConsum.Rows[j].Cells["BuyFlag"].Value.ToString().Trim() == "5")
                    {
                        gvConsum.Rows[j].DefaultCellStyle.ForeColor = Color.Black;
                        this.txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPrice.Text) + Convert.ToDecimal(this.gvConsum.Rows[j].Cells["SPrice"].Value.ToString())
                            * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString())).ToString("0.0");
                    }
                    else if (gvConsum.Rows[j].Cells["BuyFlag"].Value.ToString().Trim() == "3")
                    {
                        this.gvConsum.Rows[j].DefaultCellStyle.ForeColor = Color.Blue;
                        // A BuyFlag "3" row is shown blue and its full SPrice × Counts is added to
                        // both txtPrice and the discount. Its net effect on the amount due is
                        // zero. For example, 2 × 15 adds 30 to the price and 30 to the sale.
                        zkPrice += Convert.ToDecimal(this.gvConsum.Rows[j].Cells["SPrice"].Value.ToString())
                    * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString());
                        this.txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPrice.Text) + Convert.ToDecimal(this.gvConsum.Rows[j].Cells["SPrice"].Value.ToString())
                            * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString())).ToString("0.0");
                    }
                    else
                    {
                        this.gvConsum.Rows[j].DefaultCellStyle.ForeColor = Color.Red;
                        // Rows with any other BuyFlag are shown red and, unlike the black rows,
                        // include CountFlag in the amount added.
                        this.txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPrice.Text) + Convert.ToDecimal(this.gvConsum.Rows[j].Cells["SPrice"].Value.ToString())
                            * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                    }
                    // memPrice sums every row at member price whatever its BuyFlag and is stored
                    // in the memPrice field below; the discount itself does not use it.
                    memPrice += Convert.ToDecimal(this.gvConsum.Rows[j].Cells["memPrices"].Value.ToString().Trim());
                }
                if (this.cmbDisCount.SelectedValue.ToString() != "0")
                {
                    DataTable dt;
                    // Member pricing applies only to rows whose IsDiscount is "1". For example,
                    // SPrice 20, MPrice 16, Counts 2, CountFlag 1 gives Price 32.0 and adds (20 −
                    // 16) × 2 = 8 to the discount.
                    if (this.cmbDisCount.SelectedValue.ToString() == "10")
                    {
                        for (int j = 0; j < this.gvConsum.Rows.Count; j++)
                        {
                            if (gvConsum.Rows[j].Cells["IsDiscount"].Value.ToString() == "1")
                            {
                                this.gvConsum.Rows[j].Cells["Price"].Value = (Convert.ToDecimal(this.gvConsum.Rows[j].Cells["MPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString())
                                    * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                                zkPrice += (Convert.ToDecimal(this.gvConsum.Rows[j].Cells["SPrice"].Value.ToString()) - Convert.ToDecimal(this.gvConsum.Rows[j].Cells["MPrice"].Value.ToString())) * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["Counts"].Value.ToString())
                                     * Convert.ToDecimal(this.gvConsum.Rows[j].Cells["CountFlag"].Value.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Only discount types with UseYn=0 are found. If no row matches, no
                        // discount is applied and the loop below is not reached.
                        this.strCom = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + this.cmbDisCount.SelectedValue.ToString();
                        dt = SqlHelper.ExecuteTables(this.strCom);
                        if (dt.Rows.Count > 0)
                        {
                            bool valid = true;
                            // DiscountFlag "0" is valid on any day, "1" depends on the weekday
                            // columns and "2" on a month-day range; any other flag makes the
                            // discount inactive.
                            if (dt.Rows[0]["DiscountFlag"].ToString() == "0")
                            {
                            }
                            else if (dt.Rows[0]["DiscountFlag"].ToString() == "1")
                            {
                                // DayOfWeek.ToString() gives the English day name, which is used
                                // directly as the column name. A "0" in today's column disables
                                // the discount.
                                if (dt.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0")
                                {
                                    valid = false;
                                }
                            }
                            else if (dt.Rows[0]["DiscountFlag"].ToString() == "2")
                            {
                                // Today and the bounds are compared as MMdd integers, and the
                                // bounds count as inside the range. For example, today as 315 lies
                                // within StrDate 301 to EndDate 331.
                                if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dt.Rows[0]["StrDate"].ToString()) || Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()))
                                {
                                    valid = false;
                                }
                            }
                            else
                            {
                                valid = false;
                            }
                            this.strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + this.cmbDisCount.SelectedValue.ToString();
                            DataTable mydt = SqlHelper.ExecuteTables(this.strCom);
                            // Because valid is part of the loop condition, an inactive discount
                            // skips all rows, leaving the undiscounted prices set above.
                            for (int i = 0; valid && i < this.gvConsum.Rows.Count; i++)
                            {
                                if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                                {
                                    // The discount rate comes from TBDiscountRange by the row's
                                    // ClassID. A class with no range row is left at full price,
                                    // and the first match is used if there are several.
                                    DataRow[] drs = mydt.Select("ClassID=" + this.gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                                    if (drs.Length > 0)
                                    {
                                        // For example, SPrice 50, Counts 2, CountFlag 1 and
                                        // DiscountValue 0.8 give ZPrice 40.0 and Price 80.0, and
                                        // add 50 × 2 × 1 × 0.2 = 20 to the discount.
                                        this.gvConsum.Rows[i].Cells["ZPrice"].Value = (Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(drs[0]["DiscountValue"].ToString())).ToString("0.0");
                                        this.gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(drs[0]["DiscountValue"].ToString())).ToString("0.0");
                                        zkPrice += Convert.ToDecimal(this.gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(this.gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(drs[0]["DiscountValue"].ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
                this.txtSale.Text = zkPrice.ToString("0.0");
                // txtSale was just rebuilt from scratch, so the previous rounding adjustment is
                // dropped here. Otherwise ZhaoLing would subtract it from a discount that no
                // longer contains it.
                sswrL = 0;
                this.memPrice = memPrice.ToString("0.0");
                // txtMin acts as a floor on the charge. For example, price 80, min 100, service 10
                // and sale 5 give 100 + 10 − 5 = 105.0 due.
                if (Convert.ToDecimal(this.txtPrice.Text) > Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
                {
                    this.txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPrice.Text) + Convert.ToDecimal(this.txtService.Text) - Convert.ToDecimal(this.txtSale.Text)).ToString("0.0");
                }
                else
                {
                    this.txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text) + Convert.ToDecimal(this.txtService.Text) - Convert.ToDecimal(this.txtSale.Text)).ToString("0.0");
                }
                this.ZhaoLing();
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// Rounds the amount still owed according to ISROUNDING and moves the fraction it removes
        /// into the discount. The remainder is kept in sswrL so the next call can undo it first,
        /// which means repeated calls do not pile up adjustments.
        /// </summary>
        private void ZhaoLing()
        {
            // Undoes the previous call's rounding, restoring the discount and amount due to their
            // unrounded values.
            this.txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtSale.Text) - sswrL).ToString("0.0");
            this.txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPriceY.Text) + sswrL).ToString("0.0");
            decimal priceF = 0;
            // The cash box is parsed with TryParse, so a blank or invalid value counts as 0. The
            // other payment boxes use Convert.ToDecimal and must hold numbers.
            decimal.TryParse(this.txtPriceF.Text, out priceF);
            // The total paid from cash, deposit, card, coupon, Gua and Sy minus the amount due,
            // negated, gives the amount still owed. It is positive when underpaid and negative
            // when change is due.
            this.txtPriceL.Text = Convert.ToDecimal(priceF + Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtCard.Text) + Convert.ToDecimal(this.txtCoupon.Text)+ Convert.ToDecimal(this.txtGua.Text) + Convert.ToDecimal(this.txtSy.Text)-Convert.ToDecimal(this.txtPriceY.Text)).ToString("0.0");
            this.txtPriceL.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPriceL.Text) * -1).ToString("0.0");
            sswrL = Convert.ToDecimal(this.txtPriceL.Text);
            if (ParamInfo.ISROUNDING == "1")
            {
                // Modes: "1" rounds the owed amount up, "2" rounds it down, and "3" uses
                // Math.Round, which for decimal rounds halves to even. Any other value leaves it
                // unrounded and sswrL ends at 0.
                this.txtPriceL.Text = Math.Ceiling(Convert.ToDecimal(this.txtPriceL.Text)).ToString("0.0");
            }
            else if (ParamInfo.ISROUNDING == "2")
            {
                this.txtPriceL.Text = Math.Floor(Convert.ToDecimal(this.txtPriceL.Text)).ToString("0.0");
            }
            else if (ParamInfo.ISROUNDING == "3")
            {
                this.txtPriceL.Text = Math.Round(Convert.ToDecimal(this.txtPriceL.Text)).ToString("0.0");
            }
            // Whatever rounding removed is left in sswrL. For example, 100 due and 87.6 paid give
            // 12.4 owed; mode "2" floors this to 12, leaving sswrL = 0.4.
            sswrL -= Convert.ToDecimal(this.txtPriceL.Text);
            // txtPriceL is shown negated, so it reads -12.0 in the example, and positive values
            // are change to give.
            this.txtPriceL.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPriceL.Text) * -1).ToString("0.0");
            // The rounding difference is booked as discount and the amount due is recomputed with
            // the same min-charge rule. In the example the sale rises by 0.4 and the amount due
            // falls from 100.0 to 99.6.
            this.txtSale.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtSale.Text) + sswrL).ToString("0.0");

            if (Convert.ToDecimal(this.txtPrice.Text) > Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text)))
            {
                this.txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtPrice.Text) + Convert.ToDecimal(this.txtService.Text) - Convert.ToDecimal(this.txtSale.Text)).ToString("0.0");
            }
            else
            {
                this.txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtMin.Text) + Convert.ToDecimal(this.txtService.Text) - Convert.ToDecimal(this.txtSale.Text)).ToString("0.0");
            }
        }

        /// <summary>
        /// Returns the unpaid balance as text. For example, amount due 105, cash blank, deposit 20
        /// and coupon 10 give 105 − 30 = 75.0. This is the same difference ZhaoLing starts from,
        /// without rounding, and a negative result means overpaid.
        /// </summary>
        private string Zhifu()
        {
            decimal priceF = 0;
            if (this.txtPriceF.Text.Trim() != "")
            {
                priceF = Convert.ToDecimal(this.txtPriceF.Text);
            }
            return Convert.ToDecimal(Convert.ToDecimal(this.txtPriceY.Text) - (priceF + Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(this.txtCard.Text) + Convert.ToDecimal(this.txtCoupon.Text) + Convert.ToDecimal(this.txtGua.Text) + Convert.ToDecimal(this.txtSy.Text))).ToString("0.0");
        }

        /// <summary>
        /// Dragging the stored-value panel starts here. The press point is in pnlCC coordinates and
        /// the panel's current bounds are kept in rect.
        /// </summary>
        private void pnlCunCar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
                rect = pnlCC.Bounds;
            }
        }

        private void pnlCunCar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDrag = true;
                // The pointer's offset from the press point is added to the panel's origin and
                // turned into form client coordinates. For example, pressed at (10,10) and moved
                // to (30,15) shifts a panel at (100,200) to (120,205). Only rect moves here; the
                // panel itself stays put until release.
                rect.Location = getPointToForm(new Point(
                    e.Location.X - mouseDownPoint.X, e.Location.Y - mouseDownPoint.Y));
                Refresh();
            }
        }

        private void pnlCunCar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Any move with the left button down sets isDrag, so a press and release with no
                // movement just resets the state.
                if (isDrag)
                {
                    isDrag = false;
                    pnlCC.Location = rect.Location;
                    Refresh();
                }
                reset();
            }
        }

        private void reset()
        {
            mouseDownPoint = Point.Empty;
            rect = Rectangle.Empty;
            isDrag = false;
        }

        private Point getPointToForm(Point p)
        {
            return this.PointToClient(pnlCC.PointToScreen(p));
        }

        #region chkCard
        /// <summary>
        /// Opening the stored-value panel drops the current discount-card member and the panel's
        /// previous lookup, and preloads the payment boxes with the unpaid balance. Closing it
        /// removes the card payment and recalculates.
        /// </summary>
        private void chkCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.btnFind.Tag = "";
                this.txtDisCount.Tag = "";
                this.txtName.Text = "";
                this.txtPoint.Text = "0.0";
                this.txtPoint.Tag = "";
                this.txtCardCC.Text = "";
                this.txtCardCC.Tag = "";
                this.txtNameCC.Text = "";
                this.txtTypeCC.Text = "";
                this.txtPointCC.Text = "0.0";
                this.txtMoneyCC.Text = "0.0";
                this.lbMsgCC.Text = "请输入存储卡号和密码后单击查询按钮";
                this.btnOKCC.Enabled = true;
                if (this.btnFind.Tag != null)
                {
                    this.txtCardCC.Text = this.btnFind.Tag.ToString();
                }
                this.pnlCC.Visible = this.chkCard.Checked;
                //打折卡和储值卡不能同时存在,打开存储卡界面时候关闭打折卡选项，同时进入存储卡支付金额计算
                this.cmbDisCount.SelectedIndex = 0;
                // These use the balance as it stands when the handler runs; btnCC_Click recomputes
                // it after a card is found.
                this.txtYSCC.Text = Zhifu();
                this.txtZFCC.Text = Zhifu();
                if (this.chkCard.Checked)
                {
                    // The panel is already visible when this check returns, so the message is
                    // shown over the open panel.
                    if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
                    {
                        MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                        return;
                    }
                    this.txtCardCC.Focus();
                    this.txtCardCC.Select(0, this.txtCardCC.Text.Length);
                }
                else
                {
                    this.txtCard.Tag = "";
                    this.txtCard.Text = "0.0";
                    // CheckDosCoutInfo already ends with a ZhaoLing call, so this second call
                    // first undoes the rounding just applied using sswrL and then rounds the same
                    // owed amount again.
                    CheckDosCoutInfo();
                    ZhaoLing();
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        private void txtCardCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus along the panel: card number, then password, then the lookup
            // button, and from the payment box to the confirm button.
            if (e.KeyChar == '\r')
            {
                this.txtPWCC.Select();
            }
        }

        private void txtPWCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnCC.Select();
            }
        }

        private void txtZFCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOKCC.Select();
            }
        }

        /// <summary>
        /// Reads and checks a stored-value or points card and fills the panel with its balance and
        /// points. How the card number is obtained depends on WRITECARDID; other values skip the
        /// input checks.
        /// </summary>
        private void btnCC_Click(object sender, EventArgs e)
        {
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                return;
            }
            try
            {
                this.loading.ShowOpaqueLayer(this, "会员卡信息读取中....");
                // Mode "0" is a typed card number with a required password. Only this mode checks
                // the password below.
                if (ParamInfo.WRITECARDID == "0")
                {
                    if (txtCardCC.Text.Trim() == "")
                    {
                        ShowMsg("请输入会员卡号！");
                        lbMsgCC.Text = "请输入会员卡号！";
                        ReSetControl();
                        txtCardCC.Focus();
                        loading.HideOpaqueLayer();
                        return;
                    }
                    if (this.txtPWCC.Text.Trim() == "")
                    {
                        this.ShowMsg("请输入会员存储卡密码！");
                        this.lbMsgCC.Text = "请输入会员存储卡密码！";
                        this.loading.HideOpaqueLayer();
                        this.txtPWCC.Focus();
                        return;
                    }
                }
                else if (ParamInfo.WRITECARDID == "1")//会员卡
                {
                    if (txtCardCC.Text.Trim() == "")
                    {
                        ShowMsg("请刷会员卡！");
                        lbMsgCC.Text = "请刷会员卡！";
                        ReSetControl();
                        txtCardCC.Focus();
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                else if (ParamInfo.WRITECARDID == "2")//M1IC卡
                {
                    M1Card m1Card = new M1Card();
                    // Mode "2" reads the card through M1Card.Read(20) and takes the text before
                    // the first '|' as the card number, overwriting what was typed.
                    txtCardCC.Text = m1Card.Read(20).Split('|')[0];
                    if (txtCardCC.Text.Trim() == "")
                    {
                        ShowMsg("请刷会员卡！");
                        lbMsgCC.Text = "请刷会员卡！";
                        ReSetControl();
                        txtCardCC.Focus();
                        loading.HideOpaqueLayer();
                        return;
                    }
                }

                if (ParamInfo.CHAIN_MEM)
                {
                    if (gf.getServerMemberInfoByCard(this.txtCardCC.Text) == 0)
                    {
                        this.loading.HideOpaqueLayer();
                        this.ShowMsg("会员卡号不正确！");
                        return;
                    }
                }
                string cardNo = this.txtCardCC.Text.Replace("'", "''");
                this.strCom = "SELECT MenberID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName" +
                    ",(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG +
                    " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName,IsPoint, " +
                    "IsDiscount,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + cardNo + "' " +
                    "or  phone='" + cardNo + "')";
                DataTable dt = SqlHelper.ExecuteTables(this.strCom);
                if (dt.Rows.Count == 0)
                {
                    // When the local table has no row, a second server check decides: a zero
                    // result rejects the card, otherwise the same query is run again.
                    if (gf.getServerMemberInfoByCard(this.txtCardCC.Text) == 0)
                    {
                        this.ShowMsg("会员卡号不正确！");
                        this.lbMsgCC.Text = "会员卡号不正确！";
                        this.txtCardCC.Focus();
                        this.txtCardCC.Select(0, this.txtCardCC.Text.Length);
                        this.loading.HideOpaqueLayer();
                        return;
                    }
                    this.strCom = "SELECT MenberID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName" +
                        ",(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG +
                        " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)" +
                        "MenberTypeName, IsPoint, IsDiscount,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE  " +
                        "(CardID='" + cardNo + "' or  phone='" + cardNo + "')";
                    dt = SqlHelper.ExecuteTables(this.strCom);
                }
                if (ParamInfo.WRITECARDID == "0")
                {
                    // The password comparison ignores case and surrounding spaces in the typed
                    // value.
                    if (dt.Rows[0]["PassWord"].ToString().ToUpper() != this.txtPWCC.Text.Trim().ToUpper())
                    {
                        this.ShowMsg("会员卡密码不正确！");
                        this.lbMsgCC.Text = "会员卡密码不正确！";
                        this.txtPWCC.Focus();
                        this.txtPWCC.Select(0, this.txtPWCC.Text.Length);
                        this.loading.HideOpaqueLayer();
                        return;
                    }
                }
                // A card with both IsDeposit and IsPoint equal to "0" cannot pay, even if it is a
                // discount card.
                if (dt.Rows[0]["IsDeposit"].ToString().ToUpper() == "0" && dt.Rows[0]["IsPoint"].ToString().ToUpper() == "0")
                {
                    this.ShowMsg("只有会员卡类型为存储卡或积分卡支持结账！");
                    this.lbMsgCC.Text = "只有会员卡类型为存储卡或积分卡支持结账！";
                    this.txtCardCC.Focus();
                    this.txtCardCC.Select(0, this.txtCardCC.Text.Length);
                    this.loading.HideOpaqueLayer();
                    return;
                }
                if (dt.Rows[0]["IsUse"].ToString() == "1")
                {
                    this.ShowMsg("因当前会员卡已被停用，不能进行结帐！");
                    this.lbMsgCC.Text = "因当前会员卡已被停用，不能进行结帐！";
                    this.txtCardCC.Focus();
                    this.txtCardCC.Select(0, this.txtCardCC.Text.Length);
                    this.loading.HideOpaqueLayer();
                    return;
                }
                // "00000000" marks a card without expiry. Otherwise EndDate is read as a yyyyMMdd
                // integer and is expired once it is lower than today's.
                if (dt.Rows[0]["EndDate"].ToString() != "00000000")
                {
                    if (Convert.ToInt32(dt.Rows[0]["EndDate"].ToString()) < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        this.ShowMsg("因当前会员卡已被过期，不能进行结帐！");
                        this.lbMsgCC.Text = "因当前会员卡已被过期，不能进行结帐！";
                        this.txtCardCC.Focus();
                        this.txtCardCC.Select(0, this.txtCardCC.Text.Length);
                        this.loading.HideOpaqueLayer();
                        return;
                    }
                }
                this.txtNameCC.Text = dt.Rows[0]["MenberName"].ToString();
                // txtCardCC.Tag holds the member ID. btnOKCC_Click checks it to confirm that a
                // lookup succeeded, and ReSetControl and chkCard_CheckedChanged clear it.
                this.txtCardCC.Tag = dt.Rows[0]["MenberID"].ToString();
                this.txtTypeCC.Text = dt.Rows[0]["MenberTypeName"].ToString();
                this.txtMoneyCC.Text = Convert.ToDecimal(dt.Rows[0]["Amount"].ToString()).ToString("0.0");
                // The Tags of the money and points boxes keep the card's IsDiscount and IsPoint
                // values next to the displayed balance and points.
                this.txtMoneyCC.Tag = dt.Rows[0]["IsDiscount"].ToString();
                this.txtPointCC.Text = Convert.ToDecimal(dt.Rows[0]["Point"].ToString()).ToString("0.0");
                this.txtPointCC.Tag = dt.Rows[0]["IsPoint"].ToString();
                if (Convert.ToDecimal(this.txtMoneyCC.Text) < Convert.ToDecimal(this.txtYSCC.Text))
                {
                    this.txtZFCC.Text = Convert.ToDecimal(this.txtMoneyCC.Text).ToString("0.0");
                }
                this.cmbDisCount.SelectedValue = dt.Rows[0]["IsDiscount"];
                // The card's discount is selected first and the unpaid balance is read afterwards,
                // and the payment box is set to that balance.
                this.txtYSCC.Text = Zhifu();
                this.txtZFCC.Text = this.txtYSCC.Text;
                // A points or discount card also becomes the checkout's discount member, filling
                // the same fields btnFind_Click fills.
                if (Convert.ToDecimal(dt.Rows[0]["IsPoint"].ToString()) != 0 || Convert.ToDecimal(dt.Rows[0]["IsDiscount"].ToString()) != 0)
                {
                    this.btnFind.Tag = this.txtCardCC.Text;
                    this.txtDisCount.Tag = dt.Rows[0]["IsDiscount"].ToString();
                    this.txtDisCount.Text = "";
                    this.cmbDisCount.SelectedValue = dt.Rows[0]["IsDiscount"];
                    this.txtName.Text = dt.Rows[0]["MenberName"].ToString();
                    this.txtName.Tag = dt.Rows[0]["MenberID"].ToString();
                    this.txtPoint.Text = dt.Rows[0]["Point"].ToString();
                    this.txtPoint.Tag = dt.Rows[0]["IsPoint"].ToString();
                }
                this.txtZFCC.Focus();
                this.txtZFCC.Select(0, this.txtZFCC.Text.Length);
                this.lbMsgCC.Text = "请输入支付金额后单击确定按钮进行存储卡结帐！";
                this.loading.HideOpaqueLayer();
            }
            catch (Exception error)
            {
                this.loading.HideOpaqueLayer();
                throw error;
            }
        }

        /// <summary>
        /// Clears the looked-up card from the panel after a failed lookup or confirm and resets
        /// both payment boxes to the unpaid balance.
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
            txtYSCC.Text = Zhifu();
            txtZFCC.Text = Zhifu();
        }

        /// <summary>
        /// Applies the panel's payment to the checkout. The amount goes into txtCard, which Zhifu
        /// and ZhaoLing count as paid, and then everything is recalculated.
        /// </summary>
        private void btnOKCC_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtCardCC.Tag.ToString().Trim() == "")
                {
                    this.ShowMsg("请正确设定会员卡信息！");
                    this.lbMsgCC.Text = "请正确设定会员卡信息！";
                    this.ReSetControl();
                    this.txtCardCC.Focus();
                    return;
                }
                // A blank or zero amount is refused. A non-numeric value reaches Convert.ToDecimal
                // and its exception is rethrown to the caller.
                if (this.txtZFCC.Text.Trim() == "" || Convert.ToDecimal(this.txtZFCC.Text.Trim()) == 0)
                {
                    this.ShowMsg("请正确输入支付金额！");
                    this.lbMsgCC.Text = "请正确输入支付金额！";
                    this.txtZFCC.Focus();
                    this.txtZFCC.Select(0, this.txtZFCC.Text.Length);
                    return;
                }
                // rdoCC pays from the money balance and rdoJF pays from points, and each is capped
                // by its own figure.
                if (this.rdoCC.Checked && Convert.ToDecimal(this.txtZFCC.Text) > Convert.ToDecimal(this.txtMoneyCC.Text))
                {
                    this.ShowMsg("支付金额不能大于卡余额！");
                    this.lbMsgCC.Text = "支付金额不能大于卡余额！";
                    this.txtZFCC.Focus();
                    this.txtZFCC.Select(0, this.txtZFCC.Text.Length);
                    return;
                }
                if (this.rdoJF.Checked && Convert.ToDecimal(this.txtZFCC.Text) > Convert.ToDecimal(this.txtPointCC.Text))
                {
                    this.ShowMsg("支付金额不能大于卡积分！");
                    this.lbMsgCC.Text = "支付金额不能大于卡积分！";
                    this.txtZFCC.Focus();
                    this.txtZFCC.Select(0, this.txtZFCC.Text.Length);
                    return;
                }
                this.txtCard.Text = this.txtZFCC.Text;
                this.txtCard.Tag = this.txtCardCC.Tag;
                // chkCard.Tag first holds the number as entered, which may be a phone number. It
                // is then replaced with the card's CardID when the local table has a match.
                this.chkCard.Tag = this.txtCardCC.Text;
                string cardNo = txtCardCC.Text.Replace("'", "''");
                this.strCom = "SELECT CardID FROM TBMenberInfo WHERE (CardID='" + cardNo + "' or  phone='" + cardNo + "')";
                DataTable dt = SqlHelper.ExecuteTables(this.strCom);
                if (dt.Rows.Count > 0)
                {
                    this.chkCard.Tag = dt.Rows[0]["CardID"].ToString();
                }
                // Both the discount combo and the coupon option are re-enabled only while card
                // lookup through btnFind is itself enabled.
                if (this.btnFind.Enabled)
                {
                    this.cmbDisCount.Enabled = true;
                    this.chkCoupon.Enabled = true;
                }
                // Paying with points removes the member's discount-card details, so the
                // recalculation below runs without a member discount.
                if (rdoJF.Checked)
                {
                    this.btnFind.Tag = "";
                    this.txtDisCount.Tag = "";
                    this.txtDisCount.Text = "";
                    this.txtName.Text = "";
                    this.txtName.Tag = "";
                    this.txtPoint.Text = "0.0";
                    this.txtPoint.Tag = "";
                }
                this.pnlCC.Visible = false;
                this.CheckDosCoutInfo();
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
            }
            catch (Exception error)
            {
                throw error;
            }
        }
        #endregion

        #region chkCoupon
        /// <summary>
        /// Shows or hides the coupon panel. On open it preloads the unpaid balance; on close it
        /// removes the coupon payment and only re-runs ZhaoLing, because item prices and discounts
        /// do not depend on the coupon.
        /// </summary>
        private void chkCoupon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.dzkq = "";
                this.txtYSDJJ.Text = Zhifu();
                this.txtZFDJJ.Text = Zhifu();
                this.lbMsgDJJ.Text = "请输入代金券支付金额后单击确定按钮";
                //打折卡和代金券可以同时存在,所以打开代金券界面不会关闭打折卡选项。
                this.pnlDJJ.Visible = this.chkCoupon.Checked;
                if (this.chkCoupon.Checked)
                {
                    this.txtZFDJJ.Focus();
                    this.txtZFDJJ.Select(0, this.txtZFDJJ.Text.Length);
                }
                else
                {
                    this.dzkq = "";
                    this.txtCoupon.Tag = "";
                    this.txtCoupon.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }
        #endregion
    }
}
