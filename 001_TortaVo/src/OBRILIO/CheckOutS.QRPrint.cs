/*
 * Builds and prints a QR payment slip for the open bill, takes the result of a WeChat or Alipay
 * payment, and handles a few panel and button events on the checkout form. btnQRPrint_Click
 * gathers bill summary lines and item rows from the consumption grid into a table from
 * CreatePrintTable, then passes both to PrintWeixinPayTag with a copy of the QR image and a
 * channel code. WexinPayOK reads the payment result string and either shows a failure message or
 * calls GetCheckOut with a channel-specific code. btnOK_Click calls GetCheckOut for an ordinary
 * checkout.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Windows.Forms; 

using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using Newtonsoft.Json.Linq;
namespace TortaVo.OBRILIO
{
    /// <summary>
    /// CheckOutS 的摘要说明。
    /// </summary>
    public partial class CheckOutS : TortaVo.Common.Controls.BaseForm
    {
        private void btnQRPrint_Click(object sender, EventArgs e)
        {
            try {

                // Each summary line has a fixed slot by kind, so the printed order stays the same;
                // slots whose condition fails are left null.
                string[] strmsg = new String[13];
                strmsg[0] = "账单号：" + txtInputID.Text.Trim();
                strmsg[1] = "餐台号：" + txtTable.Text + "   [" + txtGuestCount.Text + "位]";
                // ypjz starts from txtPriceY and is reduced by each non-cash payment below, e.g.
                // 100 minus card 20 minus coupon 10 gives 70.
                decimal ypjz = Convert.ToDecimal(txtPriceY.Text);

                strmsg[2] = "消费 总 额：" + txtPrice.Text;

                // The minimum-spend line appears only when the total is below the minimum; any
                // non-numeric amount box makes Convert.ToDecimal throw, which reaches the catch
                // below.
                if (Convert.ToDecimal(txtPrice.Text) < Convert.ToDecimal(Convert.ToDecimal(txtMin.Text)))
                {
                    strmsg[3] = "最低 消 费：" + txtMin.Text;
                }
                if (Convert.ToDecimal(txtDeposit.Text) > 0)
                {
                    strmsg[4] = "押金 金 额：" + txtDeposit.Text;
                }
                if (Convert.ToDecimal(txtService.Text) > 0)
                {
                    strmsg[5] = "服  务  费：" + txtService.Text;
                }
                if (Convert.ToDecimal(txtSale.Text) > 0)
                {
                    // A selected discount value of "0" labels the discount as member card;
                    // otherwise an empty txtName.Tag means scheme only, and a non-empty one means
                    // scheme plus member card.
                    if (cmbDisCount.SelectedValue.ToString() == "0")
                    {
                        strmsg[6] = "会员卡打折：" + txtSale.Text;
                    }
                    else
                    {
                        if (txtName.Tag.ToString().Trim() == "")
                        {
                            strmsg[6] = "方案 打 折：" + txtSale.Text;
                        }
                        else
                        {
                            strmsg[6] = "打折方案/会员卡打折：" + txtSale.Text;
                        }
                    }
                }
                if (Convert.ToDecimal(txtCard.Text) > 0)
                {
                    strmsg[7] = "存储卡支付：" + txtCard.Text;
                    ypjz = ypjz - Convert.ToDecimal(txtCard.Text);
                }
                if (Convert.ToDecimal(txtCoupon.Text) > 0)
                {
                    strmsg[8] = "代金券卡支付：" + txtCoupon.Text;
                    ypjz = ypjz - Convert.ToDecimal(txtCoupon.Text);
                }
                if (Convert.ToDecimal(txtGua.Text) > 0)
                {
                    strmsg[10] = "单位 挂 账：" + txtGua.Text;
                    ypjz = ypjz - Convert.ToDecimal(txtGua.Text);
                }
                if (Convert.ToDecimal(txtSy.Text) > 0)
                {
                    strmsg[11] = "任意 打 折：" + txtSy.Text;
                    ypjz = ypjz - Convert.ToDecimal(txtSy.Text);
                }
  
                // The payable line is WXZF rounded to one decimal, e.g. 58.35 prints as 58.4.
                strmsg[12] = "应付 金 额：" + Convert.ToDecimal(WXZF.Text).ToString("0.0");

                System.Data.DataTable dtPrint = CreatePrintTable(1);
                System.Data.DataRow drCur;
                // PRINTBACK "0" or "2" prints every grid row as its own line; any other value
                // merges rows of the same MenuID into one net line.
                if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
                {
                    for (int i = 0; i < gvConsum.Rows.Count; i++)
                    {
                        // BuyFlag "1" or "5" prints a plain line whose amount is price times
                        // count, e.g. 12.5 × 2 gives "25.0".
                        if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "5")
                        {
                            drCur = dtPrint.NewRow();
                            drCur["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                            drCur["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            drCur["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value)).ToString("0.0");
                            dtPrint.Rows.Add(drCur);
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "2")
                        {
                            // Returned items are marked and their amount is also multiplied by
                            // CountFlag, e.g. price 12.5, count 2, CountFlag -1 gives "-25.0".
                            drCur = dtPrint.NewRow();
                            drCur["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(退)";
                            drCur["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            drCur["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["Counts"].Value) * Convert.ToDecimal(gvConsum.Rows[i].Cells["CountFlag"].Value.ToString())).ToString("0.0");
                            dtPrint.Rows.Add(drCur);
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "4")
                        {
                            // Items with BuyFlag "4" are marked as transferred and printed with a
                            // zero amount.
                            drCur = dtPrint.NewRow();
                            drCur["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(转)";
                            drCur["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            drCur["PC"] ="0.0";
                            dtPrint.Rows.Add(drCur);
                        }
                        else if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                        {
                            // Gift items are marked and printed with a zero amount.
                            drCur = dtPrint.NewRow();
                            drCur["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(赠)";
                            drCur["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            drCur["PC"] = "0.0";
                            dtPrint.Rows.Add(drCur);
                        }

                    }

                }
                else
                {
                    // The grid's data source must be a DataTable; the copy is what the counts are
                    // summed from.
                    System.Data.DataTable dttemp = ((System.Data.DataTable)gvConsum.DataSource).Copy();
                    for (int i = 0; i < gvConsum.Rows.Count; i++)
                    {
                        drCur = dtPrint.NewRow();
                        // Gifts are never merged and each prints as its own zero-amount line.
                        if (gvConsum.Rows[i].Cells["BuyFlag"].Value.ToString() == "3")
                        {
                            drCur = dtPrint.NewRow();
                            drCur["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString() + "(赠)";
                            drCur["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + gvConsum.Rows[i].Cells["Counts"].Value.ToString();
                            drCur["PC"] = "0.0";
                            dtPrint.Rows.Add(drCur);
                        }
                        else
                        {
                            drCur["NM"] = gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
                            drCur["NUM"] = "0";
                            // NUM sums CountFlag × Counts over every row of the copy with the same
                            // MenuID, e.g. rows of 2 and 1 with CountFlag 1 plus a row of 1 with
                            // CountFlag -1 give 2.0.
                            for (int j = 0; j < dttemp.Rows.Count; j++)
                            {
                                if (gvConsum.Rows[i].Cells["MenuID"].Value.ToString() == dttemp.Rows[j]["MenuID"].ToString())
                                {
                                    drCur["NUM"] = Convert.ToDecimal(Convert.ToDecimal(drCur["NUM"]) + Convert.ToDecimal(dttemp.Rows[j]["CountFlag"]) * Convert.ToDecimal(dttemp.Rows[j]["Counts"])).ToString("0.0");
                                }
                            }
                            // An earlier non-gift row with the same MenuID means the merged line
                            // was already printed, so each item appears once, at its first
                            // occurrence.
                            bool listed = false;
                            for (int k = 0; k < i; k++)
                            {
                                if (gvConsum.Rows[k].Cells["BuyFlag"].Value.ToString() != "3" && gvConsum.Rows[k].Cells["MenuID"].Value.ToString() == gvConsum.Rows[i].Cells["MenuID"].Value.ToString())
                                {
                                    listed = true;
                                }
                            }
                            // Items whose net count is zero or less are left out; the amount is
                            // computed before NUM is rewritten as "price×count", e.g. "12.5×2.0"
                            // with amount "25.0".
                            if (!listed && Convert.ToDecimal(drCur["NUM"]) > 0)
                            {
                                drCur["PC"] = Convert.ToDecimal(Convert.ToDecimal(gvConsum.Rows[i].Cells["SPrice"].Value) * Convert.ToDecimal(drCur["NUM"])).ToString("0.0");
                                drCur["NUM"] = gvConsum.Rows[i].Cells["SPrice"].Value.ToString() + "×" + drCur["NUM"];
                                dtPrint.Rows.Add(drCur); ;
                            }
                        }


                    }
                }
                // A pay title of "微信支付" selects channel "1", any other title channel "2"; the
                // image is cloned so the print call gets its own copy of the displayed QR image.
                if (lbPayTitle.Text== "微信支付")
                {
                    this.PrintWeixinPayTag(dtPrint, strmsg, (System.Drawing.Image)WxImg.Image.Clone(), "1");
                }
                else
                {
                    this.PrintWeixinPayTag(dtPrint, strmsg, (System.Drawing.Image)WxImg.Image.Clone(), "2");
                }
               
                                  
            }
            catch (Exception error)
            {
                 // Any error is passed on to the caller of the click handler.
                 throw error;
            }
        }
        /// <summary>
        /// The result string's first character is the channel, "1" for WeChat and anything else for
        /// Alipay, and containing "错误：" marks a failure; an empty string makes Substring throw.
        /// </summary>
        public void WexinPayOK(string data)
        {
            if (data.IndexOf("错误：")> -1)
            {
                WxImg.Image = TortaVo.Properties.Resources.NoPay;
                if (data.Substring(0,1)=="1")
                {
                    // The support number comes from the SEVICE_TEL app setting; if that key is
                    // absent, Get returns null and ToString throws.
                    WXMSG.Text = "微信支付失败\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                }
                else
                {
                    WXMSG.Text = "支付宝支付失败\n\r详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                }
                 
            }
            else
            {
                WxImg.Image = TortaVo.Properties.Resources.OKPay;
                if (data.Substring(0, 1) == "1")
                {
                    // On success, checkout runs with code "6" for WeChat or "7" for Alipay,
                    // passing WXYS minus WXZF, e.g. 100 − 95 passes 5.
                    GetCheckOut("6", Convert.ToDecimal(this.WXYS.Text) - Convert.ToDecimal(this.WXZF.Text));
                }
                else
                {
                    GetCheckOut("7", Convert.ToDecimal(this.WXYS.Text) - Convert.ToDecimal(this.WXZF.Text));
                }
               
            }  
            
        }
        /// <summary>
        /// Only unchecking acts: the arbitrary-discount amount and memo are cleared before
        /// CheckDosCoutInfo runs, so it sees the zeroed amount.
        /// </summary>
        private void chkSY_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkSY.Checked)
            {
                txtSy.Text = "0.0";
                txtMemo.Text = "";
                CheckDosCoutInfo();
            }
        }

        private void WXQX_Click(object sender, EventArgs e)
        {
            // The cancel button is put back at a fixed position, and the panel and print button
            // are hidden together.
            WXQX.Left = 259;
            WXQX.Top = 156;
            pnlWX.Visible = false;
            btnQRPrint.Visible = false;
        }

        private void btnBarCD_Click(object sender, EventArgs e)
        {
            // Only the panel is hidden; the print button's visibility is left as it is.
            pnlWX.Visible = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            try
            {            
                // An ordinary checkout passes code "0" and zero; errors are shown in a message box
                // instead of being passed on.
                GetCheckOut("0",0);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

        }

       
    }
}
