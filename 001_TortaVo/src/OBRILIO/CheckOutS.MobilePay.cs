/*
 * Handles the CheckOutS form's checkout panels: a coupon amount that can come from an electronic
 * coupon code, a credit company and credit amount, a hand-set unit price on a discounted grid row,
 * and WeChat or Alipay payment by fixed QR image, server-made QR code or scanned barcode. The
 * coupon, credit and price confirm handlers follow the same pattern: they check their panel's
 * boxes, copy the accepted value into a summary field (txtCoupon, txtGua, grid cells and txtSy),
 * call ZhaoLing, hide the panel and put focus back on txtPriceF. The credit-company lookup shares
 * two fields, strGZ and strCom. The three selection handlers set strGZ to 1 while they write
 * txtCompanyGZ.Text, which stops txtCompanyGZ_TextChanged from searching again, and then reset it
 * to 0. One payment panel, pnlWX, serves both WeChat and Alipay; the text of lbPayTitle decides
 * which server path and which GetCheckOut code is used, and scanner events reach BarcodePay only
 * while this form is active and pnlWX is showing.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Data.SqlClient;
using System.Web.Security;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using TortaVo.Common.Function;
using Newtonsoft.Json;
using TortaVo.Common.Controls;
using System.Web;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutS : BaseForm
    {
        /// <summary>
        /// When chkKaquan is checked, the trimmed code, prefixed with VPN_ID and the ≌ separator,
        /// is passed to LoadingYun with the price from txtYSDJJ and the GetDianziCoupon path. The
        /// reply is either an empty string, a status word or the amount to apply. Empty, "DT", "XF"
        /// and "MIN" each stop with their own message. Any other reply becomes txtZFDJJ, and the
        /// code is kept in dzkq. After that, the amount must pass the empty and "0" test whether it
        /// came from the server or was typed.
        /// </summary>
        private void btnOKDJJ_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.chkKaquan.Checked)
                {
                    if (this.txtKaquan.Text.Trim() == "")
                    {
                        ShowMsg("请输入要核销的电子卡券号码！");
                        return;
                    }
                    NameValueCollection oPost4 = new NameValueCollection();
                    oPost4.Add("var_data", ParamInfo.VPN_ID + "≌" + this.txtKaquan.Text.Trim());
                    oPost4.Add("price", this.txtYSDJJ.Text);
                    string strReturn7 = this.LoadingYun(oPost4, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetDianziCoupon/0");
                    if (strReturn7 == "")
                    {
                        MessageBox.Show("因电子卡券号码无效，核销失败！");
                        return;
                    }
                    else if (strReturn7 == "DT")
                    {
                        MessageBox.Show("因电子卡券有效期已过，核销失败！");
                        return;
                    }
                    else if (strReturn7 == "XF")
                    {
                        MessageBox.Show("因电子卡券已经消费，核销失败！");
                        return;
                    }
                    else if (strReturn7 == "MIN")
                    {
                        MessageBox.Show("因消费总额小于电子卡券最低消费额，核销失败！");
                        return;
                    }
                    // dzkq is set only after the server reply passed every status check, so a
                    // refused code leaves any earlier value untouched.
                    this.dzkq = this.txtKaquan.Text.Trim();
                    this.txtZFDJJ.Text = strReturn7;
                }
                // Only an empty value or exactly "0" after trimming is refused here; text such as
                // "0.0" passes this test.
                if (this.txtZFDJJ.Text.Trim() == "" || this.txtZFDJJ.Text.Trim() == "0")
                {
                    ShowMsg("请正确输入支付金额！");
                    lbMsgDJJ.Text = "请正确输入支付金额！";
                    this.txtZFDJJ.Focus();
                    this.txtZFDJJ.Select(0, this.txtZFDJJ.Text.Length);
                    return;
                }
                // The Tag keeps the payment type text from cmbZhifu next to the accepted amount.
                this.txtCoupon.Text = this.txtZFDJJ.Text;
                this.txtCoupon.Tag = cmbZhifu.Text;
                // ZhaoLing runs after txtCoupon is written, so it sees the new coupon amount.
                this.ZhaoLing();
                this.pnlDJJ.Visible = false;
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Enter in the amount box only moves focus to the confirm button; the next Enter then
        /// presses it.
        /// </summary>
        private void txtZFDJJ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOKDJJ.Select();
            }
        }
        /// <summary>
        /// The coupon code box can be edited only while chkKaquan is checked; focus is requested in
        /// both states.
        /// </summary>
        private void chkKaquan_CheckedChanged(object sender, EventArgs e)
        {
            this.txtKaquan.Enabled = this.chkKaquan.Checked;
            this.txtKaquan.Focus();
        }
        /// <summary>
        /// Every toggle clears the credit panel: company text and Tag, the suggestion list, contact
        /// and phone, limit and balance set to "0.0", and both amount boxes refilled from Zhifu().
        /// The panel is shown only while the box is checked. Unchecking also resets txtGua (Tag ""
        /// and text "0.0") and calls ZhaoLing, so an amount accepted earlier no longer counts.
        /// </summary>
        private void chkGua_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtCompanyGZ.Text = "";
                this.txtCompanyGZ.Tag = "";
                listGZ.Items.Clear();
                this.txtNameGZ.Text = "";
                this.txtTelGZ.Text = "";
                this.txtMaxGZ.Text = "0.0";
                this.txtMoneyGZ.Text = "0.0";
                this.txtYSGZ.Text = Zhifu();
                this.txtZFGZ.Text = Zhifu();
                this.lbMsgGZ.Text = "请选择要进行挂账的单位信息";
                this.pnlGZ.Visible = this.chkGua.Checked;
                if (this.chkGua.Checked)
                {
                    this.txtCompanyGZ.Focus();
                }
                else
                {
                    this.txtGua.Tag = "";
                    this.txtGua.Text = "0.0";
                    this.ZhaoLing();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Live search for credit companies. It returns at once while strGZ is 1, so writing a
        /// chosen name does not start a new search. Otherwise any change clears the Tag, which
        /// drops the CompanyID chosen before. Empty text hides the list.
        /// </summary>
        private void txtCompanyGZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.strGZ == 1)
                {
                    return;
                }
                this.txtCompanyGZ.Tag = "";
                if (this.txtCompanyGZ.Text.Trim() == "")
                {
                    this.listGZ.DataSource = null;
                    this.listGZ.Visible = false;
                    return;
                }
                // Single quotes are doubled so the typed text stays inside the SQL string literal;
                // for example A'B becomes A''B.
                string companyKey = this.txtCompanyGZ.Text.Replace("'", "''");
                // LANGUAGE_FLAG is appended to the name column, and the result is aliased back to
                // CompanyName, which DisplayMember relies on. Only rows with UseYn=0 match, and
                // the text may occur anywhere in CompanyID, QueryID or the name.
                this.strCom = "SELECT CompanyName" + ParamInfo.LANGUAGE_FLAG + " CompanyName,CompanyID FROM TBCreditCompany WHERE UseYn=0 AND (CompanyID LIKE '%" + companyKey + "%' OR  QueryID LIKE '%" + companyKey + "%' OR   CompanyName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + companyKey + "%')";
                DataTable dtList = SqlHelper.ExecuteTables(this.strCom);
                // Rows are bound with CompanyName shown and CompanyID as SelectedValue; no match
                // hides the list instead of showing it empty.
                if (dtList.Rows.Count > 0)
                {
                    listGZ.DataSource = dtList;
                    listGZ.DisplayMember = "CompanyName";
                    listGZ.ValueMember = "CompanyID";
                    listGZ.Visible = true;
                }
                else
                {
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clicking the panel background closes the suggestion list.
        /// </summary>
        private void pnlGZ_Click(object sender, EventArgs e)
        {
            listGZ.DataSource = null;
            listGZ.Visible = false;
        }
        /// <summary>
        /// Acts only while suggestions are shown. Key value 40 (down arrow) moves focus into
        /// listGZ. Key value 13 (Enter) with a selected item accepts it through the same steps used
        /// by listGZ_KeyDown and listGZ_MouseClick.
        /// </summary>
        private void txtCompanyGZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (listGZ.Visible)
            {
                if (e.KeyValue == 40)
                {
                    listGZ.Focus();
                }
                else if (e.KeyValue == 13)
                {
                    if (listGZ.SelectedItem == null)
                    {
                        return;
                    }
                    // strGZ is raised before Text is set because that assignment fires TextChanged
                    // at once; without it the handler would clear the Tag and search again.
                    this.strGZ = 1;
                    this.txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    this.txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    this.strGZ = 0;
                    // The lookup uses the chosen CompanyID with quotes doubled, and only row 0 of
                    // the result is read.
                    this.strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + this.txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dtList = SqlHelper.ExecuteTables(this.strCom);
                    if (dtList.Rows.Count > 0)
                    {
                        this.txtNameGZ.Text = dtList.Rows[0]["Contact"].ToString();
                        this.txtTelGZ.Text = dtList.Rows[0]["Tel"].ToString();
                        // Values go through decimal and are shown with one decimal place, for
                        // example 1500 shows as "1500.0"; btnOKGZ_Click parses these boxes back.
                        this.txtMaxGZ.Text = Convert.ToDecimal(dtList.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        this.txtMoneyGZ.Text = Convert.ToDecimal(dtList.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        this.lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        this.txtZFGZ.Focus();
                        this.txtZFGZ.Select(0, this.txtZFGZ.Text.Length);
                    }
                    else
                    {
                        // A cleared Tag is what btnOKGZ_Click treats as no company chosen.
                        this.txtCompanyGZ.Tag = "";
                        this.lbMsgGZ.Text = "挂账单位信息不正确";
                        this.txtCompanyGZ.Focus();
                        this.txtCompanyGZ.Select(0, this.txtCompanyGZ.Text.Length);
                    }
                    // In both outcomes the list is unbound and hidden, and strGZ returns to 0.
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    this.strGZ = 0;
                }
            }
        }
        /// <summary>
        /// Up and down arrows (38, 40) are left to the list's own movement. Enter accepts the
        /// current item with the same steps as txtCompanyGZ_KeyDown. Any other key sends focus back
        /// to txtCompanyGZ so typing goes on in the search box.
        /// </summary>
        private void listGZ_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 38 || e.KeyValue == 40)
                {
                    return;
                }
                else if (e.KeyValue == 13)
                {
                    this.strGZ = 1;
                    this.txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    this.txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    this.strGZ = 0;
                    this.strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + this.txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dtList = SqlHelper.ExecuteTables(this.strCom);
                    if (dtList.Rows.Count > 0)
                    {
                        this.txtNameGZ.Text = dtList.Rows[0]["Contact"].ToString();
                        this.txtTelGZ.Text = dtList.Rows[0]["Tel"].ToString();
                        this.txtMaxGZ.Text = Convert.ToDecimal(dtList.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        this.txtMoneyGZ.Text = Convert.ToDecimal(dtList.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        this.lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        this.txtZFGZ.Focus();
                        this.txtZFGZ.Select(0, this.txtZFGZ.Text.Length);
                    }
                    else
                    {
                        this.txtCompanyGZ.Tag = "";
                        this.lbMsgGZ.Text = "挂账单位信息不正确";
                        this.txtCompanyGZ.Focus();
                        this.txtCompanyGZ.Select(0, this.txtCompanyGZ.Text.Length);
                    }
                    listGZ.DataSource = null;
                    listGZ.Visible = false;
                    this.strGZ = 0;
                }
                else
                {
                    this.txtCompanyGZ.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Enter moves focus to the credit confirm button.
        /// </summary>
        private void txtZFGZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOKGZ.Select();
            }
        }
        /// <summary>
        /// Three checks must pass, and each failure resets txtGua to "0" with an empty Tag so no
        /// old credit stays in force. A company must be chosen (non-empty Tag). The amount must not
        /// be empty or "0". When a limit is set, the balance plus the new amount must not exceed
        /// it.
        /// </summary>
        private void btnOKGZ_Click(object sender, EventArgs e)
        {
            try
            {

                if (this.txtCompanyGZ.Tag.ToString().Trim() == "")
                {
                    ShowMsg("挂账单位信息不正确！");
                    this.txtGua.Text = "0";
                    this.txtGua.Tag = "";
                    return;
                }
                if (this.txtZFGZ.Text.Trim() == "" || this.txtZFGZ.Text.Trim() == "0")
                {
                    ShowMsg("请正确输入支付金额！");
                    lbMsgGZ.Text = "请正确输入支付金额！";
                    this.txtZFGZ.Focus();
                    this.txtZFGZ.Select(0, this.txtZFGZ.Text.Length);
                    this.txtGua.Text = "0";
                    this.txtGua.Tag = "";
                    return;
                }
                // A MaxMoney of 0 means no limit is checked. Example: limit 1000.0, balance 800.0
                // and amount 250 give 1050 > 1000, which is refused; an amount of 200 gives
                // exactly 1000, which is accepted.
                if (Convert.ToDecimal(this.txtMaxGZ.Text) != 0 && Convert.ToDecimal(this.txtMaxGZ.Text) < Convert.ToDecimal(this.txtMoneyGZ.Text) + Convert.ToDecimal(this.txtZFGZ.Text))
                {
                    ShowMsg("挂账金额超出最大挂账限额！");
                    lbMsgGZ.Text = "挂账金额超出最大挂账限额！";
                    this.txtZFGZ.Focus();
                    this.txtZFGZ.Select(0, this.txtZFGZ.Text.Length);
                    this.txtGua.Text = "0";
                    this.txtGua.Tag = "";
                    return;
                }
                // On success the amount goes to txtGua and the CompanyID to its Tag before
                // ZhaoLing runs.
                this.txtGua.Text = this.txtZFGZ.Text;
                this.txtGua.Tag = this.txtCompanyGZ.Tag;
                this.ZhaoLing();
                this.pnlGZ.Visible = false;
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// A mouse pick runs the same accept steps as Enter: write the name with strGZ at 1, store
        /// the ID, load contact, phone, limit and balance, and close the list.
        /// </summary>
        private void listGZ_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.strGZ = 1;
                this.txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                this.txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                this.strGZ = 0;
                this.strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + this.txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                DataTable dtList = SqlHelper.ExecuteTables(this.strCom);
                if (dtList.Rows.Count > 0)
                {
                    this.txtNameGZ.Text = dtList.Rows[0]["Contact"].ToString();
                    this.txtTelGZ.Text = dtList.Rows[0]["Tel"].ToString();
                    this.txtMaxGZ.Text = Convert.ToDecimal(dtList.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                    this.txtMoneyGZ.Text = Convert.ToDecimal(dtList.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                    this.lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                    this.txtZFGZ.Focus();
                    this.txtZFGZ.Select(0, this.txtZFGZ.Text.Length);
                }
                else
                {
                    this.txtCompanyGZ.Tag = "";
                    this.lbMsgGZ.Text = "挂账单位信息不正确";
                    this.txtCompanyGZ.Focus();
                    this.txtCompanyGZ.Select(0, this.txtCompanyGZ.Text.Length);
                }
                listGZ.DataSource = null;
                listGZ.Visible = false;
                this.strGZ = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens the price panel only when chkSY is checked; otherwise a prompt asks for the
        /// discount option. The selected row must also have IsDiscount true and BuyFlag "1" or "5".
        /// txtPriceSY gets the current ZPrice in both Text and Tag; the Tag keeps the price before
        /// editing so btnOKSY_Click can work out the difference.
        /// </summary>
        private void gvConsum_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!this.chkSY.Checked)
            {
                ShowMsg("请选择任意打折选项！");
            }
            else
            {
                if (this.gvConsum.SelectedRows.Count == 0)
                {
                    return;
                }
                if (Convert.ToBoolean(this.gvConsum.SelectedRows[0].Cells["IsDiscount"].Value) && (this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1" || this.gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5"))
                {
                    this.txtPriceSY.Text = this.gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                    this.txtPriceSY.Tag = this.gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                    this.pnlSY.Visible = true;
                    this.txtPriceSY.Focus();
                    this.txtPriceSY.Select(0, this.txtPriceSY.Text.Length);
                }
            }
        }
        /// <summary>
        /// Enter moves focus to the price confirm button.
        /// </summary>
        private void txtPriceSY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOKSY.Select();
            }
        }
        /// <summary>
        /// Writes the typed unit price into ZPrice of the selected row. It then sets Price to
        /// ZPrice × Counts × CountFlag and adds (old price in Tag − new ZPrice) × Counts ×
        /// CountFlag to txtSy. Example: old 20, new 15, Counts 2, CountFlag 1 gives Price 30 and
        /// adds 10 to txtSy. Raising the price adds a negative amount.
        /// </summary>
        private void btnOKSY_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtPriceSY.Text.Trim() == "")
                {
                    ShowMsg("请正确输入折后单价！");
                    return;
                }
                this.gvConsum.SelectedRows[0].Cells["ZPrice"].Value = this.txtPriceSY.Text;
                this.gvConsum.SelectedRows[0].Cells["Price"].Value = Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["ZPrice"].Value) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(this.gvConsum.SelectedRows[0].Cells["CountFlag"].Value);
                this.txtSy.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtSy.Text) + (Convert.ToDecimal(this.txtPriceSY.Tag) - Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["ZPrice"].Value)) * Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(this.gvConsum.SelectedRows[0].Cells["CountFlag"].Value)).ToString();
                this.ZhaoLing();
                // A fixed memo text is written after every accepted price change.
                this.txtMemo.Text = "因客人要求，进行任意打折";
                this.pnlSY.Visible = false;
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Two guards come first. If txtCard holds a non-zero amount, or txtPoint.Tag holds
        /// anything other than empty or "0", PING_YN must be "1", or the function is refused.
        /// </summary>
        private void btnWx_Click(object sender, EventArgs e)
        {
            if (Convert.ToDecimal(this.txtCard.Text) != 0)
            {
                if (ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，无法使用此功能！");
                    return;
                }
            }
            if (this.txtPoint.Tag != null && !(this.txtPoint.Tag.ToString().Trim() == "") && !(this.txtPoint.Tag.ToString().Trim() == "0"))
            {
                if (ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，无法使用此功能！");
                    return;
                }
            }
            // With JIEZHANG_QRCODE "1", the panel opens short (512×210) with the image hidden, so
            // the amount can be confirmed before WXOK_Click asks for a QR code. LOGIN_GUBUM must
            // be 3; otherwise the Register dialog is shown and nothing opens.
            if (ParamInfo.JIEZHANG_QRCODE == "1")
            {
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    MessageBox.Show("因未申请网络认证，不能使用此功能！");
                    Register registerForm = new Register();
                    registerForm.ShowDialog();
                    return;
                }
                this.WxImg.Visible = false;
                this.pnlWX.Size = new Size(512, 210);
                this.pnlWX.Visible = true;
                this.txtTM.Text = "";
                lbPayTitle.Text = "微信支付";
                // WXYS gets the amount due from Zhifu(), and WXZF starts equal to it; WXOK_Click
                // later uses WXYS − WXZF.
                this.WXYS.Text = Zhifu();
                this.WXZF.Text = this.WXYS.Text;
                this.WXZF.Enabled = true;
                this.WXZF.Focus();
                this.WXZF.Select(0, this.WXZF.Text.Length);
                return;
            }
            // The relative file name is resolved against the process's current directory.
            if (!File.Exists("WEIXIN_ZHIFU_QRCODE.jpg"))
            {
                ShowMsg("请设定微信支付二维码！");
                return;
            }
            btnQRPrint.Visible = true;
            lbPayTitle.Text = "微信支付";
            // lbPayTitle carries the WeChat title text. WXOK_Click and BarcodePay branch on this
            // exact string, so a change here must match those comparisons.
            this.WxImg.Load("WEIXIN_ZHIFU_QRCODE.jpg");
            this.WxImg.Visible = true;
            this.WXOK.Left = 14;
            this.WXOK.Top = 260;
            // The fixed-image layout uses the tall panel with WXOK moved to the lower left below
            // the image.
            this.pnlWX.Size = new Size(512, 320);
            this.pnlWX.Visible = true;
            this.txtTM.Text = "";
            lbPayTitle.Text = "微信支付";
            this.WXYS.Text = Zhifu();
            this.WXZF.Text = this.WXYS.Text;
            this.WXZF.Enabled = true;
            this.WXZF.Focus();
            this.WXZF.Select(0, this.WXZF.Text.Length);
        }

        /// <summary>
        /// Behaviour depends on JIEZHANG_QRCODE. When it is "1", the handler checks that WXZF
        /// parses as a decimal, enlarges the panel, locks the amount and fetches a QR code for that
        /// amount into WxImg. It then focuses txtTM for a barcode and returns without calling
        /// GetCheckOut. Otherwise it calls GetCheckOut with the code for the current title, then
        /// closes the panel.
        /// </summary>
        private void WXOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ParamInfo.JIEZHANG_QRCODE == "1")
                {
                    if (this.WXZF.Text == "")
                    {
                        MessageBox.Show("请正确输入实收金额！");
                        return;
                    }
                    decimal price = 0;
                    if (!decimal.TryParse(this.WXZF.Text, out price))
                    {
                        MessageBox.Show("请正确输入实收金额！");
                        return;
                    }
                    this.pnlWX.Size = new Size(512, 320);
                    this.WxImg.Visible = true;
                    this.WXZF.Enabled = false;
                    if (this.lbPayTitle.Text == "微信支付")
                    {
                        if (ParamInfo.WEIXIN_PAY != "")
                        {
                            this.WXMSG.Visible = false;
                            NameValueCollection oPost2 = new NameValueCollection();
                            // Fields joined with ≌: "2", VPN_ID, a yyyyMMddHHmmss timestamp with a
                            // random 1–9999 suffix, and the amount × 100 as an integer. For
                            // example 12.34 is sent as 1234; Convert.ToInt32 rounds a half to the
                            // even value, so 12.345 gives 1234.
                            oPost2.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + Convert.ToInt32(Convert.ToDecimal(this.WXZF.Text) * 100).ToString());
                            try
                            {
                                string strReturn5 = this.LoadingYun(oPost2, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/NativePay/GetWxPayQrCode/0");
                                // LoadingYun's reply is used as the image location; any failure
                                // there shows the NoPay image and a message with the configured
                                // service phone.
                                this.WxImg.Load(strReturn5);
                            }
                            catch (Exception)
                            {
                                this.WxImg.Image = Properties.Resources.NoPay;
                                this.WXMSG.Text = "因服务器连接失败，无法微信支付\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                            }
                        }
                        else
                        {
                            this.WxImg.Image = Properties.Resources.NoPay;
                            this.WXMSG.Text = "您的商户不支持微信支付业务\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                        }
                    }
                    else if (ParamInfo.ALI_PAY != "")
                    {
                        this.WXMSG.Visible = false;
                        NameValueCollection oPost3 = new NameValueCollection();
                        // The Alipay request sends WXZF.Text as typed, not multiplied by 100.
                        oPost3.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + this.WXZF.Text);
                        try
                        {
                            string strReturn6 = this.LoadingYun(oPost3, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/PreCreate/AliPayQrCode/0");
                            this.WxImg.Load(strReturn6);
                        }
                        catch (Exception)
                        {
                            this.WxImg.Image = Properties.Resources.NoPay;
                            this.WXMSG.Text = "因服务器连接失败，无法支付宝支付\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                        }
                    }
                    else
                    {
                        this.WxImg.Image = Properties.Resources.NoPay;
                        this.WXMSG.Text = "您的商户不支持支付宝支付业务\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                    }
                    // WXQX moves to the lower left and btnQRPrint is shown while the generated
                    // code is on screen.
                    this.WXQX.Left = 14;
                    this.WXQX.Top = 260;
                    btnQRPrint.Visible = true;
                    this.txtTM.Focus();
                    return;
                }
                // The code is 6 for the WeChat title and 7 for any other title. The second
                // argument is amount due minus amount entered; for example 100 due and 100 entered
                // gives 0.
                if (lbPayTitle.Text == "微信支付")
                {
                    GetCheckOut("6", Convert.ToDecimal(this.WXYS.Text) - Convert.ToDecimal(this.WXZF.Text));
                }
                else
                {
                    GetCheckOut("7", Convert.ToDecimal(this.WXYS.Text) - Convert.ToDecimal(this.WXZF.Text));
                }
                this.pnlWX.Visible = false;
            }
            catch (Exception)
            {
                // The outer catch shows the WeChat failure text whichever title is active.
                this.WxImg.Image = Properties.Resources.NoPay;
                this.WXMSG.Text = "因服务器连接失败，无法微信支付\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
            }
        }
        /// <summary>
        /// Same flow as btnWx_Click with the Alipay title and the ZHIFUBAO image file. The same
        /// card and points guards apply, and so do the LOGIN_GUBUM check and the short or tall
        /// panel layouts.
        /// </summary>
        private void btnAli_Click(object sender, EventArgs e)
        {
            if (Convert.ToDecimal(this.txtCard.Text) != 0)
            {
                if (ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，无法使用此功能！");
                    return;
                }
            }
            if (this.txtPoint.Tag != null && !(this.txtPoint.Tag.ToString().Trim() == "") && !(this.txtPoint.Tag.ToString().Trim() == "0"))
            {
                if (ParamInfo.PING_YN != "1")
                {
                    MessageBox.Show("因服务器无法连接，无法使用此功能！");
                    return;
                }
            }
            if (ParamInfo.JIEZHANG_QRCODE == "1")
            {
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    MessageBox.Show("因未申请网络认证，不能使用此功能！");
                    Register registerForm = new Register();
                    registerForm.ShowDialog();
                    return;
                }
                this.WxImg.Visible = false;
                this.pnlWX.Size = new Size(512, 210);
                this.pnlWX.Visible = true;
                this.txtTM.Text = "";
                lbPayTitle.Text = "支付宝支付";
                this.WXYS.Text = Zhifu();
                this.WXZF.Text = this.WXYS.Text;
                this.WXZF.Enabled = true;
                this.WXZF.Focus();
                this.WXZF.Select(0, this.WXZF.Text.Length);
                return;
            }
            if (!File.Exists("ZHIFUBAO_ZHIFU_QRCODE.jpg"))
            {
                ShowMsg("请设定支付宝支付二维码！");
                return;
            }
            btnQRPrint.Visible = true;
            lbPayTitle.Text = "支付宝支付";
            this.WxImg.Load("ZHIFUBAO_ZHIFU_QRCODE.jpg");
            this.WxImg.Visible = true;
            this.WXOK.Left = 14;
            this.WXOK.Top = 260;
            this.pnlWX.Size = new Size(512, 320);
            this.pnlWX.Visible = true;
            this.txtTM.Text = "";
            this.WXYS.Text = Zhifu();
            this.WXZF.Text = this.WXYS.Text;
            this.WXZF.Enabled = true;
            this.WXZF.Focus();
            this.WXZF.Select(0, this.WXZF.Text.Length);
        }
        /// <summary>
        /// Scanner input is ignored unless this form is the active form. When pnlWX is visible, any
        /// result longer than one character goes to BarcodePay. Only when pnlWX is hidden, pnlCC is
        /// visible and WRITECARDID is "1" is the result written to txtCardCC.
        /// </summary>
        private void Listener_ScanerEvent(ScanerHook.ScanerCodes codes)
        {
            if (!(this == Form.ActiveForm))
            {
                return;
            }
            if (pnlWX.Visible)
            {
                if (codes.Result.Length > 1)
                {
                    this.BarcodePay(codes.Result);
                }
            }
            else if (pnlCC.Visible && codes.Result.Length > 1 && ParamInfo.WRITECARDID == "1")
            {
                this.txtCardCC.Text = codes.Result;
            }
        }
        /// <summary>
        /// Runs only when txtTM is enabled and not blank; the scanned code passed in is what gets
        /// sent, not txtTM's text. The server reply goes to WexinPayOK. Missing merchant set-up and
        /// every exception also go to WexinPayOK as a string starting with "1错误：" for WeChat or
        /// "2错误：" for Alipay, so the result is always handled in that one place.
        /// </summary>
        private void BarcodePay(string code)
        {
            if (!(this.txtTM.Enabled && this.txtTM.Text.Trim() != ""))
            {
                return;
            }
            if (lbPayTitle.Text == "微信支付")
            {
                try
                {
                    if (ParamInfo.WEIXIN_PAY != "")
                    {
                        this.WXMSG.Visible = false;
                        string strReturn;
                        NameValueCollection oPost = new NameValueCollection();
                        // Same fields as the QR request, with the scanned code added as a fifth
                        // field; the WeChat amount is sent × 100.
                        oPost.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + Convert.ToInt32(Convert.ToDecimal(this.WXZF.Text) * 100).ToString() + "≌" + code);
                        try
                        {
                            strReturn = this.LoadingYun(oPost, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/MicroPay/Run/0");
                            this.WexinPayOK(strReturn);
                        }
                        catch (Exception ex2)
                        {
                            this.WexinPayOK("1错误：" + ex2.Message);
                        }
                    }
                    else
                    {
                        this.WexinPayOK("1错误：未开通微信支付");
                    }
                }
                catch (Exception ex3)
                {
                    this.WexinPayOK("1错误：" + ex3.Message);
                }
                // This return keeps the WeChat path from running into the Alipay code below.
                return;
            }
            try
            {
                if (ParamInfo.ALI_PAY != "")
                {
                    this.WXMSG.Visible = false;
                    string strReturn;
                    NameValueCollection oPost = new NameValueCollection();
                    // The Alipay barcode request sends WXZF.Text as typed, followed by the scanned
                    // code.
                    oPost.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + this.WXZF.Text + "≌" + code);
                    try
                    {
                        strReturn = this.LoadingYun(oPost, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/BarcodePay/AliPayBarCode/0");
                        this.WexinPayOK(strReturn);
                    }
                    catch (Exception ex4)
                    {
                        this.WexinPayOK("2错误：" + ex4.Message);
                    }
                }
                else
                {
                    this.WexinPayOK("2错误：未开通支付宝支付");
                }
            }
            catch (Exception ex5)
            {
                this.WexinPayOK("2错误：" + ex5.Message);
            }
        }
    }
}
