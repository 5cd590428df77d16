/*
 * Runs the member-card, e-coupon, credit-account (挂账) and arbitrary-discount payment panels of the
 * checkout form. Each panel checks its input against the database through SqlHelper. The card and
 * credit panels then copy the accepted amount and key into a summary control on the main form
 * (txtCard, txtGua) and call ZhaoLing to recompute change, with Zhifu supplying the amount due.
 * Hidden state rides in control Tag properties: txtCardCC.Tag holds the member ID and
 * txtCompanyGZ.Tag the company ID. The shared field txt marks the highlighted input box, and strGZ
 * pauses the company search while a pick writes into the search box. The card lookup in
 * btnCC_Click must run before btnOKCC_Click, which refuses to go on until that lookup has filled
 * txtCardCC.Tag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;


using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutST : TortaVo.Common.Controls.BaseForm
    {
        #region 会员卡
        /// <summary>
        /// Reads or takes the card number, finds the member row, rejects cards that fail the checks
        /// below, and fills the card panel. How the number is obtained depends on
        /// ParamInfo.WRITECARDID: "0" needs a typed card number and password, "1" a swiped number,
        /// and "2" reads the number from an M1Card. Hiding the loading layer is not in a finally
        /// block, so every return path hides it itself.
        /// </summary>
        private void btnCC_Click(object sender, EventArgs e)
        {
            pnlNumKey.Visible = false;
            // With chain membership on, member data depends on the server, so a PING_YN other than
            // "1" blocks the feature before the loading layer appears.
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                return;
            }
            try
            {
                // The opaque layer stays up until HideOpaqueLayer is called; any new return path
                // added below must call it too.
                loading.ShowOpaqueLayer(this, "会员卡信息读取中....");
                // Mode "0" is manual entry; the typed password is compared later with the PassWord
                // column.
                if (ParamInfo.WRITECARDID == "0")
                {
                    if (txtCardCC.Text.Trim() == "")
                    {
                        ShowMsg("请输入会员卡号！");
                        lbMsgCC.Text = "请输入会员卡号！";

                        // Clears any earlier member data and resets the due and pay amounts from
                        // Zhifu, so no stale member stays loaded after an empty card number.
                        ReSetControl();
                        txtCardCC.Focus();
                        loading.HideOpaqueLayer();
                        return;
                    }
                    if (txtPWCC.Text.Trim() == "")
                    {
                        ShowMsg("请输入会员存储卡密码！");
                        lbMsgCC.Text = "请输入会员存储卡密码！";

                        // Unlike the empty-card case, ReSetControl is not called here, so the
                        // typed card number is kept while the password is asked for.
                        loading.HideOpaqueLayer();
                        txtPWCC.Focus();
                        return;
                    }
                }
                else if (ParamInfo.WRITECARDID == "1")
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
                else if (ParamInfo.WRITECARDID == "2")//M1式CPU卡
                {
                    // Only the text before the first '|' in the value returned by Read(20) is
                    // taken as the card number; with no '|' the whole string is used.
                    TortaVo.Common.Function.M1Card m = new TortaVo.Common.Function.M1Card();
                    txtCardCC.Text = m.Read(20).Split('|')[0];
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
                    // A zero result from the server lookup rejects the card before any local query
                    // runs.
                    if (gf.getServerMemberInfoByCard(txtCardCC.Text) == 0)
                    {
                        loading.HideOpaqueLayer();
                        MessageBox.Show("会员卡号不正确！"); return;
                    }
                }

                // Matches on CardID or phone, so a phone number works in place of a card number;
                // quotes are doubled before the text goes into the SQL. LANGUAGE_FLAG picks the
                // language-specific column and the alias maps it back to the plain name, so the
                // rows are read by the same names whichever language is set. The type flags come
                // from TBMenberType subqueries.
                strCom = "SELECT MenberID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG
                    + " MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG
                    + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) MenberTypeName" +
                    ",(SELECT IsPoint FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsPoint" +
                    ",(SELECT IsDiscount FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDiscount" +
                    ", (SELECT IsDeposit FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) IsDeposit" +
                    ",Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + txtCardCC.Text.Replace("'", "''") + "' or  phone='" + txtCardCC.Text.Replace("'", "''") + "')";
                DataTable tb = SqlHelper.ExecuteTables(strCom);
                if (tb.Rows.Count == 0)
                {
                    // With no local row, the server lookup decides: zero means the number is
                    // wrong; otherwise the member table is queried again. The second query reads
                    // IsPoint, IsDiscount and IsDeposit straight from TBMenberInfo rather than
                    // from the type table.
                    if (gf.getServerMemberInfoByCard(txtCardCC.Text) == 0)
                    {
                        ShowMsg("会员存储卡号不正确！");
                        lbMsgCC.Text = "会员存储卡号不正确！";

                        txtCardCC.Focus();
                        txtCardCC.Select(0, txtCardCC.Text.Length);
                        // Highlight pattern used throughout: the previous box in txt goes back to
                        // white, then txt points at the new box, which is painted light yellow.
                        txt.BackColor = Color.White;
                        txt = txtCardCC;
                        txt.BackColor = Color.LightYellow;
                        loading.HideOpaqueLayer();
                        return;
                    }

                    strCom = "SELECT MenberID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG
                   + " MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG
                   + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID) MenberTypeName" +
                   ", IsPoint, IsDiscount" +
                   ",IsDeposit" +
                   ",Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + txtCardCC.Text.Replace("'", "''") + "' or phone='" + txtCardCC.Text.Replace("'", "''") + "')";
                    tb = SqlHelper.ExecuteTables(strCom);
                }
                // Empty flags become "0" because the Convert.ToDecimal call on both flags further
                // down would throw a FormatException on an empty string. IsDeposit is not
                // normalized.
                if (tb.Rows[0]["IsDiscount"].ToString() == "")
                    tb.Rows[0]["IsDiscount"] = "0";
                if (tb.Rows[0]["IsPoint"].ToString() == "")
                    tb.Rows[0]["IsPoint"] = "0";

                if (ParamInfo.WRITECARDID == "0")
                {
                    // Compared case-insensitively; only the typed password is trimmed.
                    if (tb.Rows[0]["PassWord"].ToString().ToUpper() != txtPWCC.Text.Trim().ToUpper())
                    {
                        ShowMsg("会员存储卡密码不正确！");
                        lbMsgCC.Text = "会员存储卡密码不正确！";

                        txtPWCC.Focus();
                        txtPWCC.Select(0, txtPWCC.Text.Length);
                        txt.BackColor = Color.White;
                        txt = txtPWCC;
                        txt.BackColor = Color.LightYellow;
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                //当前充值卡积分卡
                if (tb.Rows[0]["IsDeposit"].ToString().ToUpper() == "0" && tb.Rows[0]["IsPoint"].ToString().ToUpper() == "0")
                {
                    ShowMsg("只有会员卡类型为存储卡或积分卡支持结账！");
                    lbMsgCC.Text = "只有会员卡类型为存储卡或积分卡支持结账！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtCardCC;
                    txt.BackColor = Color.LightYellow;
                    loading.HideOpaqueLayer();
                    return;
                }

                // An IsUse of "1" blocks checkout with the card.
                if (tb.Rows[0]["IsUse"].ToString() == "1")
                {
                    ShowMsg("因当前会员卡已被停用，不能进行结帐！");
                    lbMsgCC.Text = "因当前会员卡已被停用，不能进行结帐！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtCardCC;
                    txt.BackColor = Color.LightYellow;
                    loading.HideOpaqueLayer();
                    return;
                }
                // EndDate is stored as yyyyMMdd text and "00000000" means no end date. Read as
                // integers, yyyyMMdd values sort in date order, so a plain integer compare works.
                // A card stays valid on its end date itself, because only a strictly smaller value
                // fails.
                if (tb.Rows[0]["EndDate"].ToString() != "00000000")
                {
                    if (Convert.ToInt32(tb.Rows[0]["EndDate"].ToString()) < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        ShowMsg("因当前会员卡已被过期，不能进行结帐！");
                        lbMsgCC.Text = "因当前会员卡已被过期，不能进行结帐！";
                        txtCardCC.Focus();
                        txtCardCC.Select(0, txtCardCC.Text.Length);
                        txt.BackColor = Color.White;
                        txt = txtCardCC;
                        txt.BackColor = Color.LightYellow;
                        loading.HideOpaqueLayer();
                        return;
                    }
                }
                txtNameCC.Text = tb.Rows[0]["MenberName"].ToString();
                // The member ID in txtCardCC.Tag is what btnOKCC_Click checks to know a lookup
                // succeeded.
                txtCardCC.Tag = tb.Rows[0]["MenberID"].ToString();
                txtTypeCC.Text = tb.Rows[0]["MenberTypeName"].ToString();
                txtMoneyCC.Text = Convert.ToDecimal(tb.Rows[0]["Amount"].ToString()).ToString("0.0");
                // txtMoneyCC.Tag and txtPointCC.Tag keep the discount and point flags beside the
                // shown balance and points.
                txtMoneyCC.Tag = tb.Rows[0]["IsDiscount"].ToString();
                txtPointCC.Text = Convert.ToDecimal(tb.Rows[0]["Point"].ToString()).ToString("0.0");
                txtPointCC.Tag = tb.Rows[0]["IsPoint"].ToString();
                if (Convert.ToDecimal(txtMoneyCC.Text) < Convert.ToDecimal(txtYSCC.Text))
                    txtZFCC.Text = Convert.ToDecimal(txtMoneyCC.Text).ToString("0.0");
                txtZFCC.Focus();

                txtZFCC.Select(0, txtZFCC.Text.Length);
                txt.BackColor = Color.White;
                // The member's discount ID goes into cmbDisCount.Tag. A nonzero ID also shows its
                // DiscountName0 from TBDiscountType. CheckDosCoutInfo then reprices with this
                // discount, and only after that does Zhifu give the discounted amount due, so this
                // order must be kept.
                cmbDisCount.Tag = tb.Rows[0]["IsDiscount"].ToString();//设置会员折扣
                if (tb.Rows[0]["IsDiscount"].ToString() != "0" && tb.Rows[0]["IsDiscount"].ToString() != "")
                    cmbDisCount.Text = SqlHelper.ExecuteScalar("select DiscountName0 from TBDiscountType where DiscountId=" + tb.Rows[0]["IsDiscount"].ToString()).ToString();
                CheckDosCoutInfo();
                txtYSCC.Text = Zhifu();
                // The pay amount is set to the full discounted amount due; the cashier may lower
                // it before confirming.
                txtZFCC.Text = txtYSCC.Text;
                txt = txtZFCC;
                txt.BackColor = Color.LightYellow;

                // When the card carries points or a discount, the member's ID, name, points and
                // discount are copied into the main form's member fields (btnFind.Tag, txtName,
                // txtPoint, txtDisCount.Tag).
                if (Convert.ToDecimal(tb.Rows[0]["IsPoint"].ToString()) != 0 || Convert.ToDecimal(tb.Rows[0]["IsDiscount"].ToString()) != 0)
                {
                    btnFind.Tag = txtCardCC.Text;
                    txtDisCount.Tag = tb.Rows[0]["IsDiscount"].ToString();
                    txtDisCount.Text = "";
                    txtName.Text = tb.Rows[0]["MenberName"].ToString();
                    txtName.Tag = tb.Rows[0]["MenberID"].ToString();
                    txtPoint.Text = tb.Rows[0]["Point"].ToString();
                    txtPoint.Tag = tb.Rows[0]["IsPoint"].ToString();
                }
                lbMsgCC.Text = "请输入支付金额后单击确定按钮进行存储卡结帐！";
                pnlNumKey.Visible = false;
                loading.HideOpaqueLayer();
            }
            catch (Exception ex)
            {
                // Hides the layer before rethrowing so a failed lookup does not leave the form
                // covered.
                loading.HideOpaqueLayer();
                throw ex;
            }
        }
        /// <summary>
        /// 恢复会员卡信息
        /// </summary>
        private void ReSetControl()
        {
            // Clears every card-panel field. The emptied Tag is what btnOKCC_Click treats as "no
            // card loaded". The due and pay amounts are recomputed from Zhifu rather than zeroed.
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
        /// Confirms the card payment. It checks that a lookup succeeded, that an amount was given,
        /// and that the amount stays within the balance or the points. It then writes the amount
        /// into txtCard and recomputes change.
        /// </summary>
        private void btnOKCC_Click(object sender, EventArgs e)
        {
            try
            {
                pnlNumKey.Visible = false;
                // The Tag is set only by a successful btnCC_Click and emptied by ReSetControl.
                if (txtCardCC.Tag.ToString().Trim() == "")
                {
                    ShowMsg("请正确设定会员卡信息！");
                    lbMsgCC.Text = "请正确设定会员卡信息！";
                    ReSetControl();
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtCardCC;
                    txt.BackColor = Color.LightYellow;
                    return;
                }
                // Empty or zero amounts are refused. Non-numeric text makes Convert.ToDecimal
                // throw, and the catch block rethrows it.
                if (txtZFCC.Text.Trim() == "" || Convert.ToDecimal(txtZFCC.Text.Trim()) == 0)
                {
                    ShowMsg("请正确输入支付金额！");
                    lbMsgCC.Text = "请正确输入支付金额！";
                    txtZFCC.Focus();
                    txtZFCC.Select(0, txtZFCC.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtZFCC;
                    txt.BackColor = Color.LightYellow;
                    return;
                }

                // rdoCC pays from the stored balance and rdoJF from points, so each is capped by
                // its own figure. For example, a balance of 50.0 with 60 entered is refused.
                if (rdoCC.Checked && Convert.ToDecimal(txtZFCC.Text) > Convert.ToDecimal(txtMoneyCC.Text))
                {
                    ShowMsg("支付金额不能大于卡余额！");
                    lbMsgCC.Text = "支付金额不能大于卡余额！";
                    txtZFCC.Focus();
                    txtZFCC.Select(0, txtZFCC.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtZFCC;
                    txt.BackColor = Color.LightYellow;
                    return;
                }
                if (rdoJF.Checked && Convert.ToDecimal(txtZFCC.Text) > Convert.ToDecimal(txtPointCC.Text))
                {
                    ShowMsg("支付金额不能大于卡积分！");
                    lbMsgCC.Text = "支付金额不能大于卡积分！";
                    txtZFCC.Focus();
                    txtZFCC.Select(0, txtZFCC.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtZFCC;
                    txt.BackColor = Color.LightYellow;
                    return;
                }
                // txtCard receives the amount and member ID; chkCard.Tag starts as the typed text
                // and is replaced below by the real CardID, so a phone number entry ends up as the
                // card number.
                txtCard.Text = txtZFCC.Text;
                txtCard.Tag = txtCardCC.Tag;
                chkCard.Tag = txtCardCC.Text;

                strCom = "SELECT CardID FROM TBMenberInfo WHERE (CardID='" + txtCardCC.Text.Replace("'", "''") + "' or  phone='" + txtCardCC.Text.Replace("'", "''") + "')";
                DataTable tb = SqlHelper.ExecuteTables(strCom);
                if (tb.Rows.Count > 0)
                {
                    chkCard.Tag = tb.Rows[0]["CardID"].ToString();
                }
                // Change is recomputed now that the card amount is part of the payment.
                ZhaoLing();
                // When member lookup is enabled on the main form, the discount and coupon choices
                // are unlocked again and prices recomputed.
                if (btnFind.Enabled)
                {
                    cmbDisCount.Enabled = true;
                    chkCoupon.Enabled = true;
                    CheckDosCoutInfo();
                }
                // Paying with points empties the main form's member fields that btnCC_Click
                // filled.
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
                pnlCC.Visible = false;
                pnlNumKey.Visible = false;
                txtPriceF.Focus();

                txtPriceF.Select(0, txtPriceF.Text.Length);
                txt.BackColor = Color.White;
                txt = txtPriceF;
                txt.BackColor = Color.LightYellow;

                poupWinClose();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 会员电子券
        /// <summary>
        /// Checking opens the shared DJ panel for a coupon payment. Unchecking clears the coupon
        /// amount and recomputes change.
        /// </summary>
        private void chkCoupon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                poupWinClose();
                // Clears any earlier payment-type choice before the panel is shown again.
                payTxt = "";
                payId = "";
                if (chkCoupon.Checked)
                {
                    // Repaints every button in txtType as unselected; the cast expects every child
                    // control there to be a Button.
                    for (int i = 0; i < txtType.Controls.Count; i++)
                    {
                        ((Button)txtType.Controls[i]).BackColor = Color.White;
                        ((Button)txtType.Controls[i]).ForeColor = SystemColors.Highlight;
                    }
                    // The discount is reset to "0" (普通消费) and prices are recomputed, so the coupon
                    // applies to the undiscounted total.
                    cmbDisCount.Tag = "0";
                    cmbDisCount.Text = "普通消费";
                    CheckDosCoutInfo();
                    txtYSDJ.Text = Zhifu();
                    txtDJ.Text = "";
                    xjDJ.Text = Zhifu();
                    xjDJ.Visible = true;
                    lbXJ.Visible = true;
                    txtMemoDJ.Visible = false;
                    txtType.Visible = true;
                    lbType.Text = "支付方式：";
                    // The DJ panel is shared; here its OK button gets Tag "5", the memo box is
                    // hidden and the payment-type buttons are shown.
                    btnOKDJ.Tag = "5";
                    pnlDJ.Visible = true;
                    txtDJ.Focus();
                }
                else
                {
                    // Clears the coupon state and the coupon amount so ZhaoLing no longer counts
                    // it.
                    dzkq = "";
                    pnlDJ.Visible = false;
                    txtCoupon.Tag = "";
                    txtCoupon.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, unlike the card handlers above.
                ShowMsg(ex.Message);
            }
        }

        #endregion
        #region 挂账
        /// <summary>
        /// Toggling either way resets the whole credit panel. Checking shows it with focus on the
        /// company search. Unchecking also removes the credit amount and recomputes change.
        /// </summary>
        private void chkGua_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                poupWinClose();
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
                pnlGZ.Visible = chkGua.Checked;
                if (chkGua.Checked)
                    txtCompanyGZ.Focus();
                else
                {
                    // The emptied Tag and zero amount take the credit payment out before ZhaoLing
                    // recomputes.
                    txtGua.Tag = "";
                    txtGua.Text = "0.0";
                    ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Searches credit companies as the text changes and fills the suggestion list.
        /// </summary>
        private void txtCompanyGZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // strGZ is 1 while a pick from the list writes into this box; skipping here keeps
                // the chosen ID in the Tag and stops a fresh search.
                if (strGZ == 1) return;
                // Any typed edit drops the chosen company, so btnOKGZ refuses until one is picked
                // again.
                txtCompanyGZ.Tag = "";
                if (txtCompanyGZ.Text.Trim() == "")
                {
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    pnlNumKey.Visible = false;
                    return;
                }
                // Substring LIKE match on CompanyID, QueryID or the language-specific name,
                // limited to rows with UseYn=0. For example, typing "12" would match an ID "A120".
                strCom = "SELECT CompanyName" + ParamInfo.LANGUAGE_FLAG + " CompanyName,CompanyID FROM TBCreditCompany WHERE UseYn=0 AND (CompanyID LIKE '%" + txtCompanyGZ.Text.Replace("'", "''") + "%' OR  QueryID LIKE '%" + txtCompanyGZ.Text.Replace("'", "''") + "%' OR   CompanyName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + txtCompanyGZ.Text.Replace("'", "''") + "%')";
                DataTable tb = SqlHelper.ExecuteTables(strCom);
                if (tb.Rows.Count > 0)
                {
                    listGZ.DataSource = tb;
                    listGZ.DisplayMember = "CompanyName";
                    listGZ.ValueMember = "CompanyID";
                    listGZ.Visible = true;
                }
                else
                {
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    pnlNumKey.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clicking the panel background dismisses the suggestion list.
        /// </summary>
        private void pnlGZ_Click(object sender, EventArgs e)
        {
            listGZ.DataSource = null;
            listGZ.Visible = false;
            pnlNumKey.Visible = false;
        }
        /// <summary>
        /// Down arrow (40) moves focus into the list; Enter (13) accepts the selected item. The
        /// same accept logic also appears in listGZ_KeyDown and listGZ_MouseClick, so a change must
        /// be made in all three.
        /// </summary>
        private void txtCompanyGZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (listGZ.Visible)
            {
                if (e.KeyValue == 40) listGZ.Focus();
                else if (e.KeyValue == 13)
                {
                    if (listGZ.SelectedItem == null) return;
                    // strGZ is raised around the text assignment so the TextChanged search is
                    // skipped for it.
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;
                    // Loads the chosen company's contact, phone, credit limit (MaxMoney) and
                    // current credit (CreditAmount), which btnOKGZ_Click checks against.
                    strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable tb = SqlHelper.ExecuteTables(strCom);
                    if (tb.Rows.Count > 0)
                    {
                        txtNameGZ.Text = tb.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = tb.Rows[0]["Tel"].ToString();
                        txtMaxGZ.Text = Convert.ToDecimal(tb.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(tb.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                        txt.BackColor = Color.White;
                        txt = txtZFGZ;
                        txt.BackColor = Color.LightYellow;
                    }
                    else
                    {
                        // No row found: the Tag is cleared so the confirm button refuses this
                        // company.
                        txtCompanyGZ.Tag = "";
                        lbMsgGZ.Text = "挂账单位信息不正确";
                        txtCompanyGZ.Focus();
                        txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                        txt.BackColor = Color.White;
                        txt = txtCompanyGZ;
                        txt.BackColor = Color.LightYellow;
                    }
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    pnlNumKey.Visible = false;
                    strGZ = 0;
                }
            }
        }
        /// <summary>
        /// Handles keys while the suggestion list has focus.
        /// </summary>
        private void listGZ_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and down are left to the list's own navigation.
                if (e.KeyValue == 38 || e.KeyValue == 40)
                {//上下
                }
                else if (e.KeyValue == 13)
                {
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;
                    strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable tb = SqlHelper.ExecuteTables(strCom);
                    if (tb.Rows.Count > 0)
                    {
                        txtNameGZ.Text = tb.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = tb.Rows[0]["Tel"].ToString();
                        txtMaxGZ.Text = Convert.ToDecimal(tb.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(tb.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                        txt.BackColor = Color.White;
                        txt = txtZFGZ;
                        txt.BackColor = Color.LightYellow;
                    }
                    else
                    {
                        txtCompanyGZ.Tag = "";
                        lbMsgGZ.Text = "挂账单位信息不正确";
                        txtCompanyGZ.Focus();
                        txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                        txt.BackColor = Color.White;
                        txt = txtCompanyGZ;
                        txt.BackColor = Color.LightYellow;
                    }
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    pnlNumKey.Visible = false;
                    strGZ = 0;
                }
                else
                {
                    // Any other key returns focus to the search box with its text selected, so
                    // typing carries on there.
                    txtCompanyGZ.Focus();
                    txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtCompanyGZ;
                    txt.BackColor = Color.LightYellow;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void txtZFGZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the OK button rather than clicking it.
            if (e.KeyChar == 13)
            {
                btnOKGZ.Select();
            }
        }
        /// <summary>
        /// Confirms the credit payment after checking the company, the amount and the credit limit,
        /// then records it in txtGua and recomputes change.
        /// </summary>
        private void btnOKGZ_Click(object sender, EventArgs e)
        {
            try
            {
                pnlNumKey.Visible = false;
                // An empty Tag means no valid company was picked; the summary amount is zeroed as
                // well.
                if (txtCompanyGZ.Tag.ToString().Trim() == "")
                {
                    ShowMsg("挂账单位信息不正确！");
                    txtGua.Text = "0";
                    txtGua.Tag = "";
                    return;
                }

                // Empty text or the literal "0" is refused.
                if (txtZFGZ.Text.Trim() == "" || txtZFGZ.Text.Trim() == "0")
                {
                    ShowMsg("请正确输入支付金额！");
                    lbMsgGZ.Text = "请正确输入支付金额！";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtZFGZ;
                    txt.BackColor = Color.LightYellow;
                    txtGua.Text = "0";
                    txtGua.Tag = "";
                    return;
                }

                // A MaxMoney of 0 means no limit. Otherwise existing credit plus the new amount
                // may reach the limit but not exceed it. For example, limit 1000.0 with 800.0
                // owed: 200 is accepted, 250 is refused.
                if (Convert.ToDecimal(txtMaxGZ.Text) != 0)
                {
                    if (Convert.ToDecimal(txtMaxGZ.Text) < Convert.ToDecimal(txtMoneyGZ.Text) + Convert.ToDecimal(txtZFGZ.Text))
                    {
                        ShowMsg("挂账金额超出最大挂账限额！");
                        lbMsgGZ.Text = "挂账金额超出最大挂账限额！";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                        txt.BackColor = Color.White;
                        txt = txtZFGZ;
                        txt.BackColor = Color.LightYellow;
                        txtGua.Text = "0";
                        txtGua.Tag = "";
                        return;
                    }
                }
                // The amount and company ID go into txtGua for the main form, and ZhaoLing then
                // counts them in the change.
                txtGua.Text = txtZFGZ.Text;
                txtGua.Tag = txtCompanyGZ.Tag;
                ZhaoLing();
                pnlGZ.Visible = false;
                pnlNumKey.Visible = false;
                txtPriceF.Focus();

                txtPriceF.Select(0, txtPriceF.Text.Length);
                txt.BackColor = Color.White;
                txt = txtPriceF;
                txt.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// A mouse pick runs the same accept logic as pressing Enter in the search box.
        /// </summary>
        private void listGZ_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                strGZ = 1;
                txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                strGZ = 0;
                strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                DataTable tb = SqlHelper.ExecuteTables(strCom);
                if (tb.Rows.Count > 0)
                {
                    txtNameGZ.Text = tb.Rows[0]["Contact"].ToString();
                    txtTelGZ.Text = tb.Rows[0]["Tel"].ToString();
                    txtMaxGZ.Text = Convert.ToDecimal(tb.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                    txtMoneyGZ.Text = Convert.ToDecimal(tb.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                    lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtZFGZ;
                    txt.BackColor = Color.LightYellow;
                }
                else
                {
                    txtCompanyGZ.Tag = "";
                    lbMsgGZ.Text = "挂账单位信息不正确";
                    txtCompanyGZ.Focus();
                    txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                    txt.BackColor = Color.White;
                    txt = txtCompanyGZ;
                    txt.BackColor = Color.LightYellow;
                }
                listGZ.DataSource = null;
                listGZ.Visible = false;
                pnlNumKey.Visible = false;
                strGZ = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region 折扣
        /// <summary>
        /// Unchecking the arbitrary discount clears its amount and memo and reprices the bill.
        /// </summary>
        private void chkSY_CheckedChanged(object sender, EventArgs e)
        {
            poupWinClose();
            if (!chkSY.Checked)
            {
                txtSy.Text = "0.0";
                txtMemo.Text = "";
                CheckDosCoutInfo();
            }
        }
        /// <summary>
        /// Opens the price-edit panel for the selected row. This happens only when chkSY is
        /// checked, the item allows discount and its BuyFlag is "1" or "5".
        /// </summary>
        private void gvConsum_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!chkSY.Checked)
            {
                ShowMsg("请选择任意打折选项！");
                return;
            }
            if (gvConsum.SelectedRows.Count == 0) return;
            if (Convert.ToBoolean(gvConsum.SelectedRows[0].Cells["IsDiscount"].Value) &&
                (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5"))
            {
                txtPriceSY.Text = gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                // The Tag keeps the price as loaded while the Text is edited.
                txtPriceSY.Tag = gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                pnlSY.Visible = true;
                txtPriceSY.Focus();

                txtPriceSY.Select(0, txtPriceSY.Text.Length);
                txt.BackColor = Color.White;
                txt = txtPriceSY;
                txt.BackColor = Color.LightYellow;
            }
        }
        private void txtPriceSY_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the OK button rather than clicking it.
            if (e.KeyChar == 13) btnOKSY.Select();
        }
        #endregion
    }
}
