/*
 * Handles the mobile-payment and manual-discount parts of the checkout form. The WeChat and Alipay
 * buttons open one shared panel, pnlWX, in one of two ways. Normally it shows a fixed QR image
 * read from the working directory. When ParamInfo.JIEZHANG_QRCODE is "1" it asks for an amount
 * instead, and the confirm button then requests a payment QR code from the server named by the
 * MSW_IP setting. A scanned customer code goes from the scanner hook through BarcodePay to the
 * server, then to WexinPayOK, which checks out with payment type "6" or "7". The handlers read
 * lbPayTitle's text to tell WeChat from Alipay, and WXYS and WXZF carry the receivable and entered
 * amounts between the open, confirm and scan steps.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.IXVELIN.Systems;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutST : TortaVo.Common.Controls.BaseForm
    {
        #region 会员卡支付二维码
        /// <summary>
        /// Opens the payment panel for WeChat. A nonzero stored-value card amount, or a points tag
        /// that is neither blank nor "0", first requires ParamInfo.PING_YN to be "1"; otherwise a
        /// message is shown and nothing opens.
        /// </summary>
        private void btnWx_Click(object sender, EventArgs e)
        {
            poupWinClose();
            if (Convert.ToDecimal(txtCard.Text) != 0)
            {
                if (ParamInfo.PING_YN != "1")
                {
                    ShowMsg("因未申请网络认证，不能使用此功能！");
                    return;
                }
            }
            // A blank or "0" points tag needs no check, so the empty branch simply lets those
            // cases through.
            if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
            {
            }
            else
            {
                if (ParamInfo.PING_YN != "1")
                {
                    ShowMsg("因未申请网络认证，不能使用此功能！");
                    return;
                }
            }
            // Server QR mode: the panel opens without an image and only asks for the amount, and
            // WXOK_Click fetches the QR code later. Without LOGIN_GUBUM 3 the Register dialog is
            // shown instead and the panel stays closed.
            if (ParamInfo.JIEZHANG_QRCODE == "1")
            {
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    MessageBox.Show("因未申请网络认证，不能使用此功能！");
                    new Register().ShowDialog();
                }
                else
                {
                    WxImg.Visible = false;
                    pnlNumKey.Visible = false;
                    btnPayFH.Visible = false;
                    // The cancel button sits at 268,123 on the short 210-pixel panel; WXOK_Click
                    // moves it and WXQX_Click puts it back here.
                    WXQX.Location = new Point(268, 123);
                    pnlWX.Size = new Size(574, 210);
                    pnlWX.Visible = true;
                    txtTM.Text = "";
                    lbPayTitle.Text = "微信支付";
                    // WXYS keeps the receivable from Zhifu() and WXZF starts with the same value;
                    // their difference is what GetCheckOut later receives. Selecting all the text
                    // lets the cashier type over the amount.
                    WXYS.Text = Zhifu();
                    WXZF.Text = WXYS.Text;
                    WXZF.Enabled = true;
                    WXZF.Focus();
                    WXZF.Select(0, WXZF.Text.Length);
                    pnlNumKey.BringToFront();
                }
            }
            else
            {
                // Static mode: a fixed QR image is looked up by relative path, so in the process's
                // current directory. It is shown at once, and the confirm button is relabelled and
                // moved to act as a plain checkout button.
                if (!File.Exists("WEIXIN_ZHIFU_QRCODE.jpg"))
                {
                    ShowMsg("请设定微信支付二维码！");
                }
                else
                {
                    btnQRPrint.Visible = true;
                    lbPayTitle.Text = "微信支付";
                    WxImg.Load("WEIXIN_ZHIFU_QRCODE.jpg");
                    WxImg.Visible = true;
                    WXOK.Left = 85; WXOK.Text = "结  账"; WXOK.Top = 215; btnQRPrint.Visible = true;
                    pnlWX.Size = new Size(574, 310);
                    pnlWX.Visible = true;
                    txtTM.Text = "";
                    // With more than one screen, an open form registered under the name AD gets
                    // the same QR image in its imgQR box. If no such form is open, nothing else
                    // happens.
                    Screen[] screens = Screen.AllScreens;//获取当前设备支持的所有显示屏幕.
                    if (screens.Length > 1)
                    {
                        AD AD = (AD)Application.OpenForms["AD"];
                        if (AD != null)
                        {
                            AD.imgQR.Load("WEIXIN_ZHIFU_QRCODE.jpg");
                            AD.imgQR.Visible = true;
                        }
                    }
                    WXYS.Text = Zhifu();
                    WXZF.Text = WXYS.Text;
                    WXZF.Enabled = true;
                    WXZF.Focus();
                    WXZF.Select(0, WXZF.Text.Length);
                }
            }
        }

        /// <summary>
        /// 打印微信/支付宝支付二维码
        /// </summary>
        private void btnQRPrint_Click(object sender, EventArgs e)
        {
            // Builds a receipt listing the bill, its items and the amount due, then prints it
            // together with the QR image currently shown.
            try
            {
                // Fixed slots: each index holds one summary line and stays null when its condition
                // fails. For example, slot 3 is set only when the total is below the minimum
                // charge.
                string[] remark = new string[13];
                remark[0] = "账单号：" + txtInputID.Text.Trim();
                remark[1] = "餐台号：" + txtTable.Text + "   [" + txtGuestCount.Text + "位]";
                decimal pri = Convert.ToDecimal(txtPriceY.Text);
                remark[2] = "消费 总 额：" + txtPrice.Text;
                if (Convert.ToDecimal(txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                {
                    remark[3] = "最低 消 费：" + txtMin.Text;
                }
                if (Convert.ToDecimal(txtDeposit.Text) > 0)
                {
                    remark[4] = "押金 金 额：" + txtDeposit.Text;
                }
                if (Convert.ToDecimal(txtService.Text) > 0)
                {
                    remark[5] = "服  务  费：" + txtService.Text;
                }
                if (Convert.ToDecimal(txtSale.Text) > 0)
                {
                    // A cmbDisCount.Tag of "0" labels the discount as a member-card discount;
                    // otherwise the label depends on whether txtName.Tag is blank.
                    if (cmbDisCount.Tag.ToString() == "0")
                    {
                        remark[6] = "会员卡打折：" + txtSale.Text;
                    }
                    else
                    {
                        if (txtName.Tag.ToString().Trim() == "")
                        {
                            remark[6] = "方案 打 折：" + txtSale.Text;
                        }
                        else
                        {
                            remark[6] = "打折方案/会员卡打折：" + txtSale.Text;
                        }
                    }
                }
                if (Convert.ToDecimal(txtCard.Text) > 0)
                {
                    remark[7] = "存储卡支付：" + txtCard.Text;
                    pri = pri - Convert.ToDecimal(txtCard.Text);
                }
                if (Convert.ToDecimal(txtCoupon.Text) > 0)
                {
                    remark[8] = "代金券卡支付：" + txtCoupon.Text;
                    pri = pri - Convert.ToDecimal(txtCoupon.Text);
                }
                if (Convert.ToDecimal(txtGua.Text) > 0)
                {
                    remark[10] = "单位 挂 账：" + txtGua.Text;
                    pri = pri - Convert.ToDecimal(txtGua.Text);
                }
                if (Convert.ToDecimal(txtSy.Text) > 0)
                {
                    remark[11] = "任意 打 折：" + txtSy.Text;
                    pri = pri - Convert.ToDecimal(txtSy.Text);
                }

                // The printed amount due is the amount entered in WXZF, formatted with one
                // decimal, so 95 prints as 95.0.
                remark[12] = "应付 金 额：" + Convert.ToDecimal(WXZF.Text).ToString("0.0");

                DataTable dtMain = CreatePrintTable(1);
                DataRow dr;
                // PRINTBACK "0" or "2" prints one line per grid row, chosen by BuyFlag. Flags 1
                // and 5 print normally, 2 prints with the (退) mark and a line total multiplied by
                // CountFlag, and 4 and 3 print with zero line totals. Rows with any other BuyFlag
                // are left off.
                if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")//退菜普通显示或红色显示
                {
                    for (int i = 0; i < gvConsum.Rows.Count; i++)
                    {
                        if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                        {
                            dr = dtMain.NewRow();
                            dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                            dr["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            dr["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                            dtMain.Rows.Add(dr);
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                        {
                            dr = dtMain.NewRow();
                            dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            dr["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            // With SPrice 12, Counts 2 and CountFlag -1, the line total is -24.0.
                            dr["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                            dtMain.Rows.Add(dr);
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                        {
                            dr = dtMain.NewRow();
                            dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                            dr["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            dr["PC"] = "0.0";
                            dtMain.Rows.Add(dr);
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                        {
                            dr = dtMain.NewRow();
                            dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(赠)";
                            dr["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            dr["PC"] = "0.0";
                            dtMain.Rows.Add(dr);
                        }
                    }
                }
                else
                {
                    // Any other PRINTBACK merges items: each MenuID prints once with its net
                    // quantity, summed over a copy of the bound table. Gift rows (BuyFlag 3) still
                    // print on their own lines.
                    DataTable dt = ((DataTable)gvConsum.DataSource).Copy();
                    for (int i = 0; i < gvConsum.Rows.Count; i++)//循环菜品
                    {
                        dr = dtMain.NewRow();
                        if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                        {
                            dr = dtMain.NewRow();
                            dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(赠)";
                            dr["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            dr["PC"] = "0.0";
                            dtMain.Rows.Add(dr);

                        }
                        else
                        {
                            dr["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                            dr["NUM"] = "0";
                            bool printed = false;
                            // A row counts as already printed when an earlier non-gift row has the
                            // same MenuID, so only the first occurrence produces a line.
                            for (int k = 0; k < i; k++)
                            {
                                if (gvConsum.Rows[k].Cells["BuyFlag"].Value.ToString() != "3" && gvConsum.Rows[k].Cells["MenuID"].Value.ToString() == gvConsum.Rows[i].Cells["MenuID"].Value.ToString())
                                {
                                    printed = true;
                                }
                            }
                            // The net quantity adds CountFlag × Counts for every row of the table
                            // with this MenuID. Rows with CountFlag 1, Counts 3 and CountFlag -1,
                            // Counts 1 give 2.0; at SPrice 10 the line reads 10×2.0 with a total
                            // of 20.0.
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                if (gvConsum.Rows[i].Cells["MenuID"].Value.ToString() == dt.Rows[j]["MenuID"].ToString())
                                {
                                    dr["NUM"] = Convert.ToDecimal(Convert.ToDecimal(dr["NUM"]) + Convert.ToDecimal(dt.Rows[j]["CountFlag"]) * Convert.ToDecimal(dt.Rows[j]["Counts"])).ToString("0.0");
                                }
                            }

                            // A zero or negative net quantity prints nothing, so an item that is
                            // fully offset in the table is left off the receipt.
                            if (!printed && Convert.ToDecimal(dr["NUM"]) > 0)
                            {
                                dr["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(dr["NUM"])).ToString("0.0");
                                dr["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + dr["NUM"];
                                dtMain.Rows.Add(dr);
                            }

                        }
                    }

                }
                // PrintWeixinPayTag gets tag type "1" for WeChat and "2" for anything else. The
                // image is cloned so the printout works on its own copy rather than the picture
                // box's image.
                if (lbPayTitle.Text == "微信支付")
                {
                    PrintWeixinPayTag(dtMain, remark, (Image)WxImg.Image.Clone(), "1");
                }
                else
                {
                    PrintWeixinPayTag(dtMain, remark, (Image)WxImg.Image.Clone(), "2");
                }
            }
            catch (Exception exp)
            {

                throw exp;
            }
        }

        //摇码支付
        private void WXOK_Click(object sender, EventArgs e)
        {
            // In server QR mode this validates the amount, locks it and requests a QR image for
            // the chosen channel; in static mode it checks out straight away. Any exception
            // reaching the outer catch, such as a bad amount in static mode, shows the failure
            // image and message instead of checking out.
            try
            {
                if (ParamInfo.JIEZHANG_QRCODE == "1")
                {
                    if (WXZF.Text == "")
                    {
                        MessageBox.Show("请正确输入实收金额！");
                        return;
                    }
                    decimal intA = 0;
                    // An empty or unparsable amount stops here, before the panel changes, so the
                    // cashier can correct it.
                    if (!decimal.TryParse(WXZF.Text, out intA))
                    {
                        MessageBox.Show("请正确输入实收金额！");
                        return;
                    }
                    pnlWX.Size = new Size(574, 310);
                    WxImg.Visible = true;
                    // Locking WXZF keeps the amount fixed once a QR code has been requested for
                    // it.
                    WXZF.Enabled = false;
                    if (lbPayTitle.Text == "微信支付")
                    {
                        if (ParamInfo.WEIXIN_PAY != "")
                        {
                            WXMSG.Visible = false;
                            pnlNumKey.Visible = false;
                            NameValueCollection nvc = new NameValueCollection();
                            // var_data packs fields separated by ≌: a leading 2, VPN_ID, the bill
                            // number from txtInputID, and the amount in the smallest unit. So
                            // 12.34 becomes 1234, and because Convert.ToInt32 rounds half-values
                            // to even, 12.345 becomes 1234.
                            nvc.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + txtInputID.Text.Trim() + "≌" + Convert.ToInt32(Convert.ToDecimal(WXZF.Text) * 100).ToString());
                            try
                            {
                                // The string LoadingYun returns is used directly as WxImg's image
                                // location. A failure in the request or the load falls to the
                                // inner catch, which shows the NoPay image and a message with the
                                // SEVICE_TEL number.
                                string url = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/NativePay/GetWxPayQrCode/0");

                                WxImg.Load(url);
                                Screen[] screens = Screen.AllScreens;//获取当前设备支持的所有显示屏幕.
                                if (screens.Length > 1)
                                {
                                    AD AD = (AD)Application.OpenForms["AD"];
                                    if (AD != null)
                                    {
                                        AD.imgQR.Image = WxImg.Image;
                                        AD.imgQR.Visible = true;
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WxImg.Image = Properties.Resources.NoPay;//二维码
                                WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                            }
                        }
                        else
                        {
                            WxImg.Image = Properties.Resources.NoPay;//二维码
                            WXMSG.Text = "您的商户不支持微信支付业务" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                        }
                    }
                    else
                    {
                        // The Alipay branch is also gated on ParamInfo.WEIXIN_PAY. Its order
                        // number is a timestamp to the second plus a random number from 1 to 9999,
                        // not the bill number, and the amount is sent as typed.
                        if (ParamInfo.WEIXIN_PAY != "")
                        {
                            WXMSG.Visible = false;
                            NameValueCollection nvc = new NameValueCollection();
                            nvc.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000) + "≌" + WXZF.Text);
                            try
                            {
                                string url = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/PreCreate/AliPayQrCode/0");
                                WxImg.Load(url);
                                Screen[] screens = Screen.AllScreens;//获取当前设备支持的所有显示屏幕.
                                if (screens.Length > 1)
                                {
                                    AD AD = (AD)Application.OpenForms["AD"];
                                    if (AD != null)
                                    {
                                        AD.imgQR.Image = WxImg.Image;
                                        AD.imgQR.Visible = true;
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                WxImg.Image = Properties.Resources.NoPay;//二维码
                                WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                            }
                        }
                        else
                        {
                            WxImg.Image = Properties.Resources.NoPay;//二维码
                            WXMSG.Text = "您的商户不支持微信支付业务" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                        }
                    }
                    // Moves cancel to 70,215 beside the image and shows the print button. Focus
                    // goes to txtTM, which BarcodePay requires to be enabled and non-blank before
                    // it sends a scanned code.
                    WXQX.Left = 70; WXQX.Top = 215; btnQRPrint.Visible = true;
                    txtTM.Focus();
                }
                else
                {
                    // Static mode has no server confirmation. The checkout records type "6" for
                    // WeChat or "7" otherwise and passes receivable minus entered amount, so WXYS
                    // 100 and WXZF 95 pass 5.
                    if (lbPayTitle.Text == "微信支付")
                    {
                        GetCheckOut("6", Convert.ToDecimal(WXYS.Text) - Convert.ToDecimal(WXZF.Text));//微信无实收金额
                    }
                    else
                    {
                        GetCheckOut("7", Convert.ToDecimal(WXYS.Text) - Convert.ToDecimal(WXZF.Text));//微信无实收金额
                    }
                    pnlWX.Visible = false;
                }
            }
            catch (Exception exp)
            {
                WxImg.Image = Properties.Resources.NoPay;//二维码
                WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
            }
        }

        /// <summary>
        /// Closes the payment panel, the number pad and the print button, restores the cancel
        /// button's position, and hides the QR on the second-screen form.
        /// </summary>
        private void WXQX_Click(object sender, EventArgs e)
        {
            WXQX.Left = 268; WXQX.Top = 123;
            pnlWX.Visible = false;
            pnlNumKey.Visible = false;
            btnQRPrint.Visible = false;
            Screen[] screens = Screen.AllScreens;//获取当前设备支持的所有显示屏幕.
            if (screens.Length > 1)
            {
                AD AD = (AD)Application.OpenForms["AD"];
                if (AD != null)
                {
                    AD.imgQR.Visible = false;
                }
            }
        }

        /// <summary>
        /// Alipay counterpart of btnWx_Click. Here the card and points checks require LOGIN_GUBUM 3
        /// and open the Register dialog when it is missing; the rest follows the WeChat flow with
        /// the Alipay title and image file.
        /// </summary>
        private void btnAli_Click(object sender, EventArgs e)
        {
            poupWinClose();
            if (Convert.ToDecimal(txtCard.Text) != 0)
            {
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    ShowMsg("因未申请网络认证，不能使用此功能！");
                    new Register().ShowDialog();
                    return;
                }
            }
            if (txtPoint.Tag == null || txtPoint.Tag.ToString().Trim() == "" || txtPoint.Tag.ToString().Trim() == "0")
            {
            }
            else
            {
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    ShowMsg("因未申请网络认证，不能使用此功能！");
                    new Register().ShowDialog();
                    return;
                }
            }
            if (ParamInfo.JIEZHANG_QRCODE == "1")
            {
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    MessageBox.Show("因未申请网络认证，不能使用此功能！");
                    new Register().ShowDialog();
                }
                else
                {
                    WxImg.Visible = false;
                    pnlNumKey.Visible = false;
                    btnPayFH.Visible = false;
                    WXQX.Location = new Point(268, 123);
                    pnlWX.Size = new Size(574, 210);
                    pnlWX.Visible = true;
                    txtTM.Text = "";
                    lbPayTitle.Text = "支付宝支付";
                    WXYS.Text = Zhifu();
                    WXZF.Text = WXYS.Text;
                    WXZF.Enabled = true;
                    WXZF.Focus();
                    WXZF.Select(0, WXZF.Text.Length);
                    pnlNumKey.BringToFront();
                }
            }
            else
            {
                if (!File.Exists("ZHIFUBAO_ZHIFU_QRCODE.jpg"))
                {
                    ShowMsg("请设定支付宝支付二维码！");
                }
                else
                {
                    btnQRPrint.Visible = true;
                    lbPayTitle.Text = "支付宝支付";
                    WxImg.Load("ZHIFUBAO_ZHIFU_QRCODE.jpg");
                    WxImg.Visible = true;
                    WXOK.Left = 85; WXOK.Text = "结  账"; WXOK.Top = 215; btnQRPrint.Visible = true;
                    pnlWX.Size = new Size(574, 310);
                    pnlWX.Visible = true;
                    txtTM.Text = "";
                    Screen[] screens = Screen.AllScreens;//获取当前设备支持的所有显示屏幕.
                    if (screens.Length > 1)
                    {
                        AD AD = (AD)Application.OpenForms["AD"];
                        if (AD != null)
                        {
                            AD.imgQR.Load("ZHIFUBAO_ZHIFU_QRCODE.jpg");
                            AD.imgQR.Visible = true;
                        }
                    }
                    WXYS.Text = Zhifu();
                    WXZF.Text = WXYS.Text;
                    WXZF.Enabled = true;
                    WXZF.Focus();
                    WXZF.Select(0, WXZF.Text.Length);
                }
            }
        }
        #endregion

        #region 扫枪事件
        /// <summary>
        /// Scanner hook callback. Scans are ignored while another form is active; otherwise the
        /// visible panel decides the target, and pnlWX takes precedence over pnlCC. Results of
        /// length 0 or 1 are dropped.
        /// </summary>
        void Listener_ScanerEvent(TortaVo.Common.Function.ScanerHook.ScanerCodes codes)
        {
            if (this != Form.ActiveForm)
            {
                return;
            }
            if (pnlWX.Visible)
            {
                if (codes.Result.Length > 1)
                {
                    BarcodePay(codes.Result);
                }
            }
            else if (pnlCC.Visible)
            {
                // A scan fills the card number only when ParamInfo.WRITECARDID is "1".
                if (codes.Result.Length > 1 && ParamInfo.WRITECARDID == "1")
                {
                    this.txtCardCC.Text = codes.Result;
                }
            }
        }

        /// <summary>
        /// Sends a scanned payment code, but only when txtTM is enabled and holds non-blank text.
        /// Every outcome ends in WexinPayOK. Errors become strings that start with the channel
        /// digit (1 WeChat, 2 Alipay) followed by the error marker.
        /// </summary>
        private void BarcodePay(string code)
        {
            if (txtTM.Enabled && txtTM.Text.Trim() != "")
            {
                NameValueCollection nvc;
                string url;
                if (lbPayTitle.Text == "微信支付")
                {
                    try
                    {

                        if (ParamInfo.WEIXIN_PAY != "")
                        {
                            WXMSG.Visible = false;
                            pnlNumKey.Visible = false;
                            nvc = new NameValueCollection();
                            // Same var_data layout as the QR request in WXOK_Click, with the
                            // scanned code as a fifth field; the amount is again in the smallest
                            // unit, so 8.5 is sent as 850.
                            nvc.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + txtInputID.Text.Trim() + "≌" + Convert.ToInt32(Convert.ToDecimal(WXZF.Text) * 100).ToString() + "≌" + code);
                            try
                            {
                                url = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/MicroPay/Run/0");
                                WexinPayOK(url);
                            }
                            catch (Exception ex)
                            {
                                WexinPayOK("1错误：" + ex.Message);
                            }
                        }
                        else
                        {
                            WexinPayOK("1错误：" + "未开通微信支付");
                        }
                    }
                    catch (Exception ex)
                    {
                        WexinPayOK("1错误：" + ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        if (ParamInfo.ALI_PAY != "")
                        {
                            WXMSG.Visible = false;
                            nvc = new NameValueCollection();
                            // Alipay uses its own ALI_PAY check, a timestamp-plus-random order
                            // number, and the amount as typed.
                            nvc.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000) + "≌" + WXZF.Text + "≌" + code);
                            try
                            {
                                url = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/BarcodePay/AliPayBarCode/0");
                                WexinPayOK(url);
                            }
                            catch (Exception ex)
                            {
                                WexinPayOK("2错误：" + ex.Message);
                            }
                        }
                        else
                        {
                            WexinPayOK("2错误：" + "未开通支付宝支付");
                        }
                    }
                    catch (Exception ex)
                    {
                        WexinPayOK("2错误：" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a payment result string into screen feedback and a checkout. Any string containing
        /// the error marker shows the NoPay image and a message chosen by its first character; any
        /// other string counts as paid. An empty string makes Substring throw, and this method does
        /// not catch that.
        /// </summary>
        public void WexinPayOK(string data)
        {
            if (data.IndexOf("错误：") > -1)
            {
                WxImg.Image = Properties.Resources.NoPay;//二维码
                if (data.Substring(0, 1) == "1")
                {
                    WXMSG.Text = "微信支付失败" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                }
                else
                {
                    WXMSG.Text = "支付宝支付失败" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                }
            }
            else
            {
                // On success, the first character of the reply picks the payment type: "1" checks
                // out as "6" and anything else as "7", with receivable minus entered amount as the
                // second argument.
                WxImg.Image = Properties.Resources.OKPay;//二维码
                if (data.Substring(0, 1) == "1")
                {
                    GetCheckOut("6", Convert.ToDecimal(WXYS.Text) - Convert.ToDecimal(WXZF.Text));
                }
                else
                {
                    GetCheckOut("7", Convert.ToDecimal(WXYS.Text) - Convert.ToDecimal(WXZF.Text));
                }
            }
        }

        #endregion

        #region 客人要求任意打折
        /// <summary>
        /// Applies a guest-requested price to the selected grid row and adds the resulting
        /// reduction to txtSy. A row must be selected; otherwise SelectedRows[0] throws and the
        /// catch shows the message.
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
                this.gvConsum.SelectedRows[0].Cells["ZPrice"].Value = this.txtPriceSY.Text;  //折扣价
                // The row's Price is recomputed as ZPrice × Counts × CountFlag, so the grid total
                // reflects the new unit price.
                this.gvConsum.SelectedRows[0].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["ZPrice"].Value) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(gvConsum.SelectedRows[0].Cells["CountFlag"].Value));
                // The reduction uses the original unit price kept in txtPriceSY.Tag. With Tag 30,
                // a new price of 25, Counts 2 and CountFlag 1, 10 is added to txtSy.
                this.txtSy.Text = Convert.ToDecimal(Convert.ToDecimal(txtSy.Text) + (Convert.ToDecimal(txtPriceSY.Tag) - Convert.ToDecimal(this.gvConsum.SelectedRows[0].Cells["ZPrice"].Value)) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value) * Convert.ToInt32(gvConsum.SelectedRows[0].Cells["CountFlag"].Value)).ToString();  //决定显示打折价
                // Rounding applies to the accumulated total, not just this reduction. A total of
                // 10.4 becomes 11.0 under mode 1 and 10.0 under modes 2 and 3; mode 3 uses
                // Math.Round, which sends midpoints to even, so 10.5 also becomes 10.0.
                if (ParamInfo.ISROUNDING == "1")//1是2否3四舍五入
                {
                    this.txtSy.Text = Math.Ceiling(Convert.ToDecimal(txtSy.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "2")
                {
                    this.txtSy.Text = Math.Floor(Convert.ToDecimal(txtSy.Text)).ToString("0.0");
                }
                else if (ParamInfo.ISROUNDING == "3")
                {
                    this.txtSy.Text = Math.Round(Convert.ToDecimal(txtSy.Text), 0).ToString("0.0");
                }
                ZhaoLing();
                this.txtMemo.Text = "因客人要求，进行任意打折";
                this.pnlSY.Visible = false;
                pnlNumKey.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
                // txt tracks the currently highlighted input: the old one goes back to white
                // before the highlight moves to txtPriceF.
                txt.BackColor = Color.White;
                txt = txtPriceF;
                txt.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        
        /// <summary>
        /// Plain checkout: calls GetCheckOut with type "0" and a zero second argument after
        /// poupWinClose, and shows any error in a message box.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                poupWinClose();
                GetCheckOut("0", 0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
    }
}
