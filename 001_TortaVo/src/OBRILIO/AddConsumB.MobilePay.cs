/*
 * Takes WeChat and Alipay payment for an order and recalculates the order's totals after a
 * discount is chosen. When JIEZHANG_QRCODE is "1", the amount in WXZF goes to a server that
 * returns a QR image or charges a scanned payment code, and each server reply goes through
 * WexinPayOK into CheckoutInfo with type 3 for WeChat or 4 for Alipay. With any other setting, a
 * QR image stored on disk is shown and confirming calls CheckoutInfo directly. The caption in
 * lbPayTitle is shared state that picks the provider in WXOK_Click, BarcodePay and
 * btnQRPrint_Click. CheckDosCoutInfo rewrites grid prices and the txtPrice, txtPriceY and
 * txtPriceL totals, and the payment panels take their amount from txtPriceY.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TortaVo.Common.Function;
using System.Configuration;
using System.IO;
using TortaVo.Common.Controls;
using System.Drawing;

namespace TortaVo.OBRILIO
{
    public partial class AddConsumB : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Runs when the payment panel is confirmed. In online QR mode it checks the amount,
        /// enlarges the panel and asks the server for a QR image. In offline mode it completes the
        /// checkout at once, because the customer has already paid against a fixed image.
        /// </summary>
        private void WXOK_Click(object sender, EventArgs e)
        {
            try
            {
                // "1" means the QR code is generated per order by the server. Any other value
                // falls through to the offline branch.
                if (ParamInfo.JIEZHANG_QRCODE == "1")
                {
                    if (WXZF.Text == "")
                    {
                        MessageBox.Show("请正确输入实收金额！");
                        return;
                    }
                    decimal num = 0;
                    // The empty-text check above and this parse show the same message, so input
                    // such as "12a" is rejected the same way as a blank box.
                    if (!decimal.TryParse(WXZF.Text, out num))
                    {
                        MessageBox.Show("请正确输入实收金额！");
                        return;
                    }
                    else
                    {
                        // Grows the panel from the 210-pixel height set by btnAli_Click to 320
                        // pixels so the QR picture fits.
                        this.pnlWX.Size = new System.Drawing.Size(512, 320);
                        this.WxImg.Visible = true;
                        // Locks the amount after the QR request because BarcodePay and
                        // btnQRPrint_Click read WXZF.Text again later.
                        WXZF.Enabled = false;
                        if (lbPayTitle.Text == "微信支付")
                        {
                            if (ParamInfo.WEIXIN_PAY != "")
                            {
                                this.WXMSG.Visible = false;
                                NameValueCollection postData = new NameValueCollection();
                                // The payload is '≌'-separated: "2", VPN_ID, a timestamp and the
                                // amount in fen. For example, 12.34 is sent as 1234;
                                // Convert.ToInt32 rounds half values to even.
                                postData.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + "≌" + Convert.ToInt32((Convert.ToDecimal(WXZF.Text) * 100)));
                                try
                                {
                                    // LoadingYun's reply is used as an image location for
                                    // WxImg.Load. A failure in the request or in loading the image
                                    // shows the NoPay picture and a message with the SEVICE_TEL
                                    // number.
                                    string result = LoadingYun(postData, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/NativePay/GetWxPayQrCode/0");
                                    WxImg.Load(result);
                                }
                                catch (Exception ex)
                                {
                                    WxImg.Image = TortaVo.Properties.Resources.NoPay;
                                    WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                                }
                            }
                            else
                            {
                                WxImg.Image = TortaVo.Properties.Resources.NoPay;
                                WXMSG.Text = "您的商户不支持微信支付业务" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                            }
                        }
                        else
                        {
                            if (ParamInfo.ALI_PAY != "")
                            {
                                if (ParamInfo.WEIXIN_PAY != "")
                                {
                                    this.WXMSG.Visible = false;
                                    NameValueCollection postData = new NameValueCollection();
                                    // The Alipay payload differs from the WeChat one. A random
                                    // 1–9999 suffix is appended to the timestamp with no
                                    // separator, and the amount is sent as the typed text in yuan,
                                    // so "12.5" goes out unchanged.
                                    postData.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + WXZF.Text);
                                    try
                                    {
                                        string result = LoadingYun(postData, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/PreCreate/AliPayQrCode/0");
                                        WxImg.Load(result);
                                    }
                                    catch (Exception ex)
                                    {
                                        WxImg.Image = TortaVo.Properties.Resources.NoPay;
                                        WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                                    }
                                }
                                else
                                {
                                    WxImg.Image = TortaVo.Properties.Resources.NoPay;
                                    WXMSG.Text = "您的商户不支持微信支付业务" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                                }
                            }
                            else
                            {
                                WxImg.Image = TortaVo.Properties.Resources.NoPay;
                                WXMSG.Text = "您的商户不支持支付宝支付业务" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                            }
                        }
                        // Moves the cancel button into the enlarged panel beside the image.
                        // WXQX_Click and a finished WexinPayOK put it back at 259,156.
                        WXQX.Left = 14; WXQX.Top = 260;
                        btnQRPrint.Visible = true;
                        // Focuses txtTM because BarcodePay does nothing unless txtTM is enabled
                        // and holds text.
                        txtTM.Focus();
                    }
                }
                else
                {
                    // Offline mode uses the same type codes as WexinPayOK: 4 for Alipay, 3 for
                    // everything else.
                    if (lbPayTitle.Text == "支付宝支付")
                    {
                        CheckoutInfo(4, "");
                        this.pnlWX.Visible = false;
                    }
                    else
                    {
                        CheckoutInfo(3, "");
                        this.pnlWX.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure in the handler, including configuration lookups, ends on the
                // NoPay picture and the connection-failure message.
                WxImg.Image = TortaVo.Properties.Resources.NoPay;
                WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
            }
        }
        /// <summary>
        /// Closes the payment panel and restores the cancel button to its default spot. The print
        /// button is hidden because the QR image it prints is no longer shown.
        /// </summary>
        private void WXQX_Click(object sender, EventArgs e)
        {
            WXQX.Left = 259;
            WXQX.Top = 156;
            this.pnlWX.Visible = false;
            btnQRPrint.Visible = false;
        }
        /// <summary>
        /// Opens the payment panel for Alipay, but only when the grid has rows. The WeChat caption
        /// is set elsewhere, and this caption decides the provider in every later step.
        /// </summary>
        private void btnAli_Click(object sender, EventArgs e)
        {
            if (gvConsum.Rows.Count == 0)
            {
                ShowMsg("未发现新增的菜品信息！");
                return;
            }
            else
            {
                if (ParamInfo.JIEZHANG_QRCODE == "1")
                {
                    // Online QR payment requires LOGIN_GUBUM to equal 3. Otherwise the Register
                    // dialog opens and the panel stays closed.
                    if (ParamInfo.LOGIN_GUBUM != 3)
                    {
                        ShowMsg("因未申请网络认证，不能使用此功能！");
                        Register reg = new Register(); reg.ShowDialog();
                        return;
                    }
                    else
                    {
                        lbPayTitle.Text = "支付宝支付";
                        WxImg.Visible = false;
                        // The panel opens short and without an image; WXOK_Click fetches the QR
                        // code after the amount is confirmed.
                        this.pnlWX.Size = new System.Drawing.Size(512, 210);
                        this.pnlWX.Visible = true;
                        txtTM.Text = "";
                        // The amount is prefilled from txtPriceY, the payable total after discount
                        // and rounding, and is selected so typing replaces it.
                        WXYS.Text = txtPriceY.Text;
                        WXZF.Text = WXYS.Text;
                        WXZF.Enabled = true;
                        WXZF.Focus();
                        this.WXZF.Select(0, this.WXZF.Text.Length);
                    }
                }
                else
                {
                    // The relative file name resolves against the process's current directory.
                    if (!File.Exists("ZHIFUBAO_ZHIFU_QRCODE.jpg"))
                    {
                        ShowMsg("请设定支付宝支付二维码！");
                        return;
                    }
                    else
                    {
                        lbPayTitle.Text = "支付宝支付";
                        WxImg.Load("ZHIFUBAO_ZHIFU_QRCODE.jpg");
                        WxImg.Visible = true;
                        // The OK button moves under the image because the fixed QR is already
                        // visible; confirming then checks out without a server call.
                        WXOK.Left = 14; WXOK.Top = 260;
                        this.pnlWX.Size = new System.Drawing.Size(512, 320);
                        this.pnlWX.Visible = true;
                        txtTM.Text = "";
                        WXYS.Text = txtPriceY.Text;
                        WXZF.Text = WXYS.Text;
                        WXZF.Enabled = true;
                        WXZF.Focus();
                        this.WXZF.Select(0, this.WXZF.Text.Length);
                    }
                }
            }
        }
        /// <summary>
        /// Scanner input is ignored unless this form is active. The payment panel takes priority
        /// over the member-card panel.
        /// </summary>
        private void Listener_ScanerEvent(ScanerHook.ScanerCodes codes)
        {
            if (this != ActiveForm) return;

            if (pnlWX.Visible == true)
            {
                // Scan results of zero or one character are dropped.
                if (codes.Result.Length > 1)
                {
                    BarcodePay(codes.Result);
                }
            }
            else if (pnlCC.Visible == true)
            {
                // A scan fills the card number only when WRITECARDID is "1".
                if (codes.Result.Length > 1 && ParamInfo.WRITECARDID == "1")
                {
                    txtCardCC.Text = codes.Result;
                }
            }
         }
        /// <summary>
        /// Charges a scanned customer payment code for the amount in WXZF and passes the server
        /// reply, or a built error string, to WexinPayOK.
        /// </summary>
        private void BarcodePay(string code)
        {
            // The guard checks txtTM rather than the code parameter, so a scan is ignored while
            // txtTM is empty or disabled.
            if (txtTM.Enabled == false || txtTM.Text.Trim() == "") return;
            if (lbPayTitle.Text == "微信支付")
            {
                try
                {
                    if (ParamInfo.WEIXIN_PAY != "")
                    {
                        this.WXMSG.Visible = false;
                        NameValueCollection postData = new NameValueCollection();
                        // WeChat barcode payload: the timestamp with a random suffix, the amount
                        // in fen, then the scanned code as the last '≌' field.
                        postData.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + Convert.ToInt32((Convert.ToDecimal(WXZF.Text) * 100)) + "≌" + code);
                        try
                        {
                            string result = LoadingYun(postData, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/MicroPay/Run/0");
                            WexinPayOK(result);
                        }
                        catch (Exception ex)
                        {
                            // Error strings start with "1" so that WexinPayOK reports a WeChat
                            // failure. The "错误：" marker inside them routes WexinPayOK to its
                            // failure path.
                            this.WexinPayOK("1" + "错误：" + ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        this.WexinPayOK("1" + "错误：未开通微信支付");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    this.WexinPayOK("1" + "错误：" + ex.Message);
                    return;
                }
            }
            else
            {
                try
                {
                    if (ParamInfo.ALI_PAY != "")
                    {
                        this.WXMSG.Visible = false;
                        NameValueCollection postData = new NameValueCollection();
                        // The Alipay amount again goes out as yuan text, not fen, and errors on
                        // this path start with "2".
                        postData.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + WXZF.Text + "≌" + code);
                        try
                        {
                            string result = LoadingYun(postData, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/BarcodePay/AliPayBarCode/0");
                            WexinPayOK(result);
                        }
                        catch (Exception ex)
                        {
                            WexinPayOK("2" + "错误：" + ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        WexinPayOK("2" + "错误：未开通支付宝支付");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    WexinPayOK("2" + "错误：" + ex.Message);
                    return;
                }
            }
        }
        /// <summary>
        /// Prints a slip listing the order lines from dtConsum together with a copy of the QR image
        /// currently shown.
        /// </summary>
        private void btnQRPrint_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtSale = CreatePrintTable(1);
                DataRow drSale;
                decimal payYS = 0;
                for(int i=0; i<dtConsum.Rows.Count;i++)
                {
                    // BuyFlag handling: 1, 5 and 6 print at Price and add Price to the total. 2
                    // (returned) and 4 (transferred) print at 0.0 only when PRINTBACK is 0 or 2
                    // and never count. 3 (gift) prints 0.0 but adds its full value. Other flags
                    // are skipped.
                    if (dtConsum.Rows[i]["BuyFlag"].ToString() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString() == "5")
                    {
                        drSale = dtSale.NewRow();
                        drSale["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                        drSale["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
                        drSale["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0.0");
                        dtSale.Rows.Add(drSale);
                        payYS += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
                    }
                    else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "2")
                    {
                        if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
                        {
                            drSale = dtSale.NewRow();
                            drSale["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(退)";
                            drSale["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
                            drSale["PC"] = "0.0";
                            dtSale.Rows.Add(drSale);
                        }
                    }
                    else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "4")
                    {
                        if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
                        {
                            drSale = dtSale.NewRow();
                            drSale["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(转)";
                            drSale["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
                            drSale["PC"] = "0.0";
                            dtSale.Rows.Add(drSale);
                        }
                    }
                    else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "3")
                    {
                        drSale = dtSale.NewRow();
                        drSale["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(赠)";
                        drSale["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
                        drSale["PC"] = "0.0";
                        dtSale.Rows.Add(drSale);
                        // Gifts count at full value so the gap to txtPriceY shows up as the
                        // discount line. For example, SPrice 8 × Counts 2 adds 16.
                        payYS += Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                    }
                    // This is a separate if rather than else-if, but flag 6 cannot match the
                    // earlier branches, so each row is still handled once.
                    if (dtConsum.Rows[i]["BuyFlag"].ToString() == "6")
                    {
                        drSale = dtSale.NewRow();
                        drSale["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(外)";
                        drSale["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
                        drSale["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0.0");
                        dtSale.Rows.Add(drSale);
                        payYS += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
                    }
                }
                // The first of the five lines carries only a label. When there is no discount, the
                // fifth slot stays null.
                string[] fillSaleMsg = new string[5];
                fillSaleMsg[0] = "账单号：";
                fillSaleMsg[1] = "餐台号：" + txtTable.Text;
                fillSaleMsg[2] = "消费总额：" + payYS.ToString("0.0");
                // Example: payYS 100 and txtPriceY 85 print a discount of 15.0, followed by the
                // payable amount taken from WXZF.
                if (payYS != Convert.ToDecimal(txtPriceY.Text))
                {
                    fillSaleMsg[3] = "优惠金额：" + Convert.ToDecimal(payYS - Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                    fillSaleMsg[4] = "应付金额：" + Convert.ToDecimal(WXZF.Text).ToString("0.0");
                }
                else
                {
                    fillSaleMsg[3] = "应付金额：" + Convert.ToDecimal(WXZF.Text).ToString("0.0");
                }
                if (lbPayTitle.Text == "微信支付")
                {
                    // The image is cloned so the print routine gets its own copy, separate from
                    // the picture box. "1" marks WeChat and "2" marks Alipay.
                    PrintWeixinPayTag(dtSale, fillSaleMsg, (Image)WxImg.Image.Clone(), "1");
                }
                else
                {
                    PrintWeixinPayTag(dtSale, fillSaleMsg, (Image)WxImg.Image.Clone(), "2");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
        /// <summary>
        /// Handles a payment reply. A "错误：" anywhere in it means failure, and its first character
        /// picks the provider for the message. On success the whole reply goes to CheckoutInfo as
        /// type 3 or 4.
        /// </summary>
        public void WexinPayOK(string data)
        {
            if (data.IndexOf("错误：") > -1)
            {
                WxImg.Image = TortaVo.Properties.Resources.NoPay;
                if (data.Substring(0, 1) == "1") WXMSG.Text = "微信支付失败" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                else WXMSG.Text = "支付宝支付失败" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
            }
            else
            {
                // A successful reply whose first character is neither "1" nor "2" triggers no
                // checkout, but the cancel button is still moved back.
                if (data.Substring(0, 1) == "1")
                {
                    CheckoutInfo(3, data);
                }
                else if(data.Substring(0, 1) == "2") 
                {
                    CheckoutInfo(4, data);
                }

                WXQX.Left = 259;
                WXQX.Top = 156;
            }
        }

        private void chkSY_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
              
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// While strFlag is 1, selection changes do not recompute. Errors appear in a message box
        /// instead of propagating.
        /// </summary>
        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (strFlag == 1) return;
                CheckDosCoutInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds prices from the grid. txtPrice is the sum of SPrice×Counts, txtPriceY is the
        /// sum of SPrice×Counts×CountFlag less the discount and then rounded, and txtPriceL is the
        /// amount paid minus txtPriceY.
        /// </summary>
        private void CheckDosCoutInfo()
        {
            try
            {
                this.txtPrice.Text = "0.0";
                // A blank paid amount becomes "0.0" so the change calculation at the end can parse
                // it.
                if (this.txtPriceF.Text.Trim() == "") this.txtPriceF.Text = "0.0";
                this.txtPriceY.Text = "0.0";
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
                this.chkCoupon.Enabled = true;
                // 初始化菜品价格和消费总额
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    //应付金额为原价,菜品价格为原价
                    gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                    // The running totals go through "0.0" text on every row, so each step is
                    // rounded to one decimal. For example, 3.33 then 3.33 gives "3.3", then 6.63,
                    // stored as "6.6".
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString())).ToString("0.0");
                    txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                }
                // salePrice collects the whole discount so it can be subtracted from txtPriceY
                // once, after the loops.
                this.salePrice = 0;
                // 处理优惠方式
                if (cmbDisCount.SelectedValue.ToString() != "0")
                {
                    // "10" means member pricing: discountable rows are charged at MPrice. For
                    // example, SPrice 20, MPrice 18, Counts 2 and CountFlag 1 give Price 36.0 and
                    // add 4 to salePrice.
                    if (cmbDisCount.SelectedValue.ToString() == "10")
                    {
                        for (int i = 0; i < gvConsum.Rows.Count; i++)
                        {
                            //优惠菜品,菜品价格为会员价
                            if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                            {
                                gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                                this.salePrice += (Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) - Convert.ToDecimal(gvConsum.Rows[i].Cells["MPrice"].Value.ToString())) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString());
                            }
                        }
                    }
                    else
                    {
                        long discountID;
                        long.TryParse(cmbDisCount.SelectedValue.ToString(), out discountID);
                        // Any other value is a DiscountID looked up in TBDiscountType, limited to
                        // UseYn=0. If the value does not parse, discountID stays 0.
                        strCom = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + discountID.ToString();
                        DataTable dtDIS = SqlHelper.ExecuteTables(strCom);
                        // When no discount row is found, no discount is applied and salePrice
                        // stays 0.
                        if (dtDIS.Rows.Count > 0)
                        {
                            bool isValid = true;
                            //优惠类型(0总折，1周折，2期间折,...)
                            if (dtDIS.Rows[0]["DiscountFlag"].ToString() == "0")
                            {
                                // 总折
                            }
                            else if (dtDIS.Rows[0]["DiscountFlag"].ToString() == "1")
                            {
                                // 周折
                                if (dtDIS.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() == "0") isValid = false;
                            }
                            else if (dtDIS.Rows[0]["DiscountFlag"].ToString() == "2")
                            {
                                // 期间折
                                if (Convert.ToInt32(DateTime.Now.ToString("MMdd")) < Convert.ToInt32(dtDIS.Rows[0]["StrDate"].ToString()) ||
                                   Convert.ToInt32(DateTime.Now.ToString("MMdd")) > Convert.ToInt32(dtDIS.Rows[0]["EndDate"].ToString()))
                                    isValid = false;
                            }
                            else
                            {
                                // Unknown discount kinds also leave the undiscounted totals.
                                isValid = false;
                            }
                            //优惠类型为(0总折，1周折，2期间折)
                            strCom = "SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + discountID.ToString();
                            // TBDiscountRange holds a DiscountValue multiplier for each ClassID.
                            DataTable dtDIS1 = SqlHelper.ExecuteTables(strCom);
                            DataRow[] drDis;
                            // When isValid is false the loop never runs, so totals stay
                            // undiscounted. The weekly kind reads the column named by the English
                            // DayOfWeek. The period kind compares MMdd numbers, so March 15
                            // becomes 315 and must lie between StrDate and EndDate.
                            for (int i = 0; isValid && i < gvConsum.Rows.Count; i++)
                            {
                                //优惠菜品，菜品价格为折扣价
                                if (gvConsum.Rows[i].Cells["IsDiscount"].Value.ToString() == "1")
                                {
                                    // Rows whose ClassID has no range entry keep their base price.
                                    drDis = dtDIS1.Select("ClassID=" + gvConsum.Rows[i].Cells["ClassID"].Value.ToString());
                                    if (drDis.Length > 0)
                                    {
                                        // Example: multiplier 0.8, SPrice 50, Counts 1, CountFlag
                                        // 1 give Price 40.0, and 10 is added to salePrice.
                                        gvConsum.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * Convert.ToDecimal(drDis[0]["DiscountValue"].ToString())).ToString("0.0");
                                        this.salePrice += Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value.ToString()) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString()) * (1 - Convert.ToDecimal(drDis[0]["DiscountValue"].ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
                txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - this.salePrice).ToString("0.0");
                // sswrY first holds the payable amount before rounding. After the rounding step it
                // holds that amount minus the rounded one.
                this.sswrY = Convert.ToDecimal(txtPriceY.Text);
                if (ParamInfo.ISROUNDING == "1")  //向上取整
                {
                    // Example: 87.4 rounds up to 88.0, leaving sswrY at −0.6. Rounding down gives
                    // 87.0 and sswrY 0.4. Mode 3 rounds 87.5 away from zero to 88.0.
                    txtPriceY.Text = Math.Ceiling(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "2")  //向下取整
                {
                    txtPriceY.Text = Math.Floor(Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "3")  //四舍五入
                {
                    txtPriceY.Text = Math.Round(Convert.ToDecimal(txtPriceY.Text), 0, MidpointRounding.AwayFromZero).ToString("0.0");
                }
                sswrY = this.sswrY - Convert.ToDecimal(txtPriceY.Text);
                // Change is paid minus payable; for example, 100 against 88 gives 12.0.
                txtPriceL.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceF.Text) - Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
                this.txtPriceF.Focus();
                this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region
        
        
        #region 修改私有成员
        /// <summary>
        /// Hides all four popup panels so that clicking the form, the group box or the grid
        /// dismisses whichever one is open.
        /// </summary>
        private void poupWinClose()
        {
            pnlWX.Visible = false;
            pnlCC.Visible = false;
            pnlDJJ.Visible = false;
            pnlDJ.Visible = false;
        }
        private void AddConsumB_Click(object sender, EventArgs e)
        {
            poupWinClose();
        }

        private void groupBox1_Enter_1(object sender, EventArgs e)
        {
            poupWinClose();
        }

        private void gvMain_MouseClick(object sender, MouseEventArgs e)
        {
            poupWinClose();
        }

        /// <summary>
        /// Opens the member-card panel for an order that has lines; it checks dtConsum rather than
        /// the grid. Card fields are cleared, the password box is prefilled, and the original and
        /// payable totals are copied in, with payable used for both due and paid.
        /// </summary>
        private void chkCard_Click(object sender, EventArgs e)
        {
            poupWinClose();
            if (this.dtConsum.Rows.Count == 0)
            {
                ShowMsg("未发现新增的菜品信息！");
                return;
            }
            tbMember = new DataTable();
            cmbZhifu.SelectedIndex = 0;
            this.txtCardCC.Text = "";
            this.txtPWCC.Text = "000000";
            this.txtNameCC.Text = "";
            this.txtTypeCC.Text = "";
            this.txtMoneyCC.Text = "0.0";
            this.txtPointCC.Text = "0.0";
            this.txtFXCC.Text = this.txtPrice.Text;
            this.txtYSCC.Text = this.txtPriceY.Text;
            this.txtSSCC.Text = this.txtPriceY.Text;
            this.pnlCC.Visible = true;
            rdoCC.Checked = false;
            rdoJF.Checked = false;
            this.txtCardCC.Focus();
        }
        #endregion
        #endregion

    }
}
