/*
 * Handles editing and settling the current counter order. The order's rows are kept in dtConsum
 * and mirrored index-for-index by the items of gvConsum, whose columns are MenuName, SPrice,
 * PriceZ, Counts and Price. Most edits through the row context menu finish by calling
 * CheckDisCountInfo. Payment methods show pnlWX with either a QR code fetched from the server or a
 * local QR image file. Parked orders live as tables in dsGuadan; jdName and jdIndex record which
 * parked order was last resumed so it can be dropped or protected from being parked twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TortaVo.GPSkin.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Collections.Specialized;
using System.Configuration;


using System.Net.Sockets;
using System.IO;

using System.Data.OleDb;
using TortaVo.IXVELIN.Systems;
using System.Web.UI;

namespace TortaVo.OBRILIO {
	public partial class MainC: SkinForm {
		/// <summary>
		/// 微信支付-门市
		/// </summary>
		private void WeixinPay()
		{
			poupWinClose();

			// With no rows there is nothing to charge, so the panel is not shown and focus returns
			// to the entry box.
			if (dtConsum.Rows.Count == 0)
			{

				bf.ShowMsg("未发现新增的菜品信息！");
				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
			}
			else
			{
				// The value "1" selects the server-generated QR code; any other value falls
				// through to the static image file.
				if (ParamInfo.JIEZHANG_QRCODE == "1")
				{
					// Any login type other than 3 gets a message and the Register dialog instead
					// of the payment panel.
					if (ParamInfo.LOGIN_GUBUM != 3)
					{

						bf.ShowMsg("因未申请网络认证，不能使用此功能！");
						txtID.Focus();
						txtID.Select(0, txtID.Text.Trim().Length);
						Register reg = new Register();

						reg.ShowDialog();
					}
					else
					{
						lbPayTitle.Text = "微信支付";
						WxImg.Visible = false;

						// Centres the panel on the form, e.g. a form 1024 wide and a panel 512
						// wide gives x = 256.
						pnlWX.Location = new System.Drawing.Point((this.Width - pnlWX.Width) / 2, (this.Height - pnlWX.Height) / 2);
						pnlWX.Visible = true;

						txtTM.Text = "";
						// WXZF takes the order total and is locked, so the amount sent to the
						// server cannot be edited here.
						WXYS.Text = txtPrice.Text;
						WXZF.Text = txtPriceY.Text;
						WXZF.Enabled = false;


						try
						{
							if (WXZF.Text == "")
							{
								bf.ShowMsg("请正确输入实收金额！");
								txtID.Focus();
								txtID.Select(0, txtID.Text.Trim().Length);
								return;
							}

							decimal f = 0;

							if (!decimal.TryParse(WXZF.Text, out f))
							{
								bf.ShowMsg("请正确输入实收金额！");
								txtID.Focus();
								txtID.Select(0, txtID.Text.Trim().Length);
								return;
							}


							WxImg.Visible = true;

							// An empty merchant setting skips the server call and shows the NoPay
							// image with the service phone number.
							if (ParamInfo.WEIXIN_PAY != "")
							{
								WXMSG.Visible = false;
								////////////////////////////////
								///调用YUN获取二维码

								NameValueCollection nc = new NameValueCollection();
								// The fields are joined with ≌: the literal 2, VPN_ID, an order
								// number made of a 14-digit timestamp plus a random 1 to 9999, and
								// the amount times 100 as an integer, e.g. "12.5" becomes 1250.
								nc.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + (Convert.ToInt32(Convert.ToDecimal(WXZF.Text) * 100)).ToString());


								try
								{

									// The address is HTTPS plus the MSW_IP setting plus the path;
									// whatever string LoadingYun returns is loaded as the image
									// location.
									string imgUrl = bf.LoadingYun(nc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/NativePay/GetWxPayQrCode/0");
									WxImg.Load(imgUrl);
								}
								catch (Exception ex)
								{
									// Reached when either the request or the image load throws.
									WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
									WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
								}
							}
							else
							{
								WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
								WXMSG.Text = "您的商户不支持微信支付业务" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
							}

							txtTM.Focus();

						}
						catch (Exception ex)
						{
							WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
							WXMSG.Text = "因服务器连接失败，无法微信支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();

						}




					}
				}
				else
				{
					// The relative file name resolves against the process's current directory.
					if (!File.Exists("WEIXIN_ZHIFU_QRCODE.jpg"))
					{
						bf.ShowMsg("请设定微信支付二维码！");
						txtID.Focus();
						txtID.Select(0, txtID.Text.Trim().Length);
					}
					else
					{
						lbPayTitle.Text = "微信支付";
						WxImg.Load("WEIXIN_ZHIFU_QRCODE.jpg");
						WxImg.Visible = true;
						// The panel is resized before its centred position is computed, so the
						// position uses the new size.
						pnlWX.Size = new System.Drawing.Size(512, 320);
						pnlWX.Location = new System.Drawing.Point((this.Width - pnlWX.Width) / 2, (this.Height - pnlWX.Height) / 2);
						pnlWX.Visible = true;
						txtTM.Text = "";

						lbPayTitle.Text = "微信支付";
						// Unlike the server path, the amount is editable and pre-selected so the
						// cashier can type over it.
						WXYS.Text = txtPriceY.Text;
						WXZF.Text = WXYS.Text;
						WXZF.Enabled = true;
						WXZF.Focus();
						WXZF.Select(0, WXZF.Text.Length);
					}
				}
			}
		}

		/// <summary>
		/// 支付宝当面付-门市
		/// </summary>
		private void btnAli_Click(object sender, EventArgs e)
		{
			AliPay();
		}
		/// <summary>
		/// Follows WeixinPay's branches, except that the amount is sent as typed, the QR print
		/// button is shown, and the static image is also copied to a second screen.
		/// </summary>
		private void AliPay()
		{
			poupWinClose();
			if (dtConsum.Rows.Count == 0)
			{
				bf.ShowMsg("未发现新增的菜品信息！");
			}
			else
			{
				if (ParamInfo.JIEZHANG_QRCODE == "1")
				{
					if (ParamInfo.LOGIN_GUBUM != 3)
					{

						bf.ShowMsg("因未申请网络认证，不能使用此功能！");
						txtID.Focus();
						txtID.Select(0, txtID.Text.Trim().Length);
						Register reg = new Register();

						reg.ShowDialog();
					}
					else
					{
						lbPayTitle.Text = "支付宝支付";
						WxImg.Visible = false;

						pnlWX.Location = new System.Drawing.Point((this.Width - pnlWX.Width) / 2, (this.Height - pnlWX.Height) / 2);
						pnlWX.Visible = true;

						txtTM.Text = "";
						WXYS.Text = txtPrice.Text;
						WXZF.Text = txtPriceY.Text;
						WXZF.Enabled = false;


						try
						{
							if (WXZF.Text == "")
							{
								bf.ShowMsg("请正确输入实收金额！");
								txtID.Focus();
								txtID.Select(0, txtID.Text.Trim().Length);
								return;
							}

							decimal f = 0;

							if (!decimal.TryParse(WXZF.Text, out f))
							{
								bf.ShowMsg("请正确输入实收金额！");
								txtID.Focus();
								txtID.Select(0, txtID.Text.Trim().Length);
								return;
							}


							WxImg.Visible = true;

							if (ParamInfo.ALI_PAY != "")
							{
								WXMSG.Visible = false;
								////////////////////////////////
								///调用YUN获取二维码

								NameValueCollection nc = new NameValueCollection();



								// The amount is appended as entered text, e.g. "12.5" stays
								// "12.5", unlike the WeChat request, which scales it by 100.
								nc.Add("var_data", "2≌" + ParamInfo.VPN_ID + "≌" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString() + "≌" + WXZF.Text);


								try
								{
									string imgUrl = bf.LoadingYun(nc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/PreCreate/AliPayQrCode/0");
									WxImg.Load(imgUrl);
								}
								catch (Exception ex)
								{
									WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
									WXMSG.Text = "因服务器连接失败，无法支付宝支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
								}
							}
							else
							{
								WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
								WXMSG.Text = "您的商户不支持支付宝支付业务" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
							}

							btnQRPrint.Visible = true;
							txtTM.Focus();

						}
						catch (Exception ex)
						{
							WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
							WXMSG.Text = "因服务器连接失败，无法支付宝支付" + "\n\r" + "详情请咨询电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();

						}
					}
				}
				else
				{
					if (!File.Exists("ZHIFUBAO_ZHIFU_QRCODE.jpg"))
					{
						bf.ShowMsg("请设定支付宝支付二维码！");
						txtID.Focus();
						txtID.Select(0, txtID.Text.Trim().Length);
					}
					else
					{
						lbPayTitle.Text = "支付宝支付";
						WxImg.Load("ZHIFUBAO_ZHIFU_QRCODE.jpg");
						WxImg.Visible = true;

						btnQRPrint.Visible = true;
						pnlWX.Size = new System.Drawing.Size(574, 310);
						// This position uses fixed offsets of 200 and 150 from the form's centre
						// rather than the panel's size.
						pnlWX.Location = new System.Drawing.Point(this.Width / 2 - 200, this.Height / 2 - 150);
						pnlWX.Visible = true;
						txtTM.Text = "";


						Screen[] screen = Screen.AllScreens;  //检测双屏
						// With more than one screen, an open form named "AD" also shows the QR
						// image; without that form, nothing extra happens.
						if (screen.Length > 1)
						{
							AD ad = (AD)Application.OpenForms["AD"];
							if (ad != null)
							{
								ad.imgQR.Load("ZHIFUBAO_ZHIFU_QRCODE.jpg");
								ad.imgQR.Visible = true;
							}
						}

						WXYS.Text = txtPriceY.Text;
						WXZF.Text = WXYS.Text;
						WXZF.Enabled = true;
						WXZF.Focus();
						WXZF.Select(0, WXZF.Text.Length);
					}
				}

			}
		}

		/// <summary>
		/// 增加订单明细中的赠送标志
		/// </summary>
		private void ZengSong()
		{
			// Marks the selected row as a gift; it does nothing when no row is selected.
			if (gvConsum.SelectedItems.Count == 0)
			{
				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
			}
			else
			{
				// A row already marked as a gift is skipped, so the "(赠)" suffix is never appended
				// twice.
				if (dtConsum.Rows[gvConsum.SelectedItems[0].Index]["BuyFlagName"].ToString() == "赠送")
				{
					txtID.Focus();
					txtID.Select(0, txtID.Text.Trim().Length);
				}
				else
				{
					//带入赠送信息
					dtConsum.Rows[gvConsum.SelectedItems[0].Index]["BuyFlag"] = "3";
					dtConsum.Rows[gvConsum.SelectedItems[0].Index]["BuyFlagName"] = "赠送";
					// The row's price becomes 0 and CountFlag 0, while Counts is left unchanged.
					dtConsum.Rows[gvConsum.SelectedItems[0].Index]["Price"] = "0";
					dtConsum.Rows[gvConsum.SelectedItems[0].Index]["CountFlag"] = "0";



					gvConsum.SelectedItems[0].SubItems[0].Text = gvConsum.SelectedItems[0].SubItems[0].Text + "(赠)";

					CheckDisCountInfo();

					txtID.Focus();
					txtID.Select(txtID.Text.Length, txtID.Text.Length);
				}

			}
		}

		/// <summary>
		/// 电子秤称重
		/// </summary>
		private void ChengZhong()
		{
			// Replaces the selected row's quantity with a weight read from the scale dialog and
			// recomputes its price.
			if (gvConsum.SelectedItems.Count == 0)
			{
				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
			}
			else
			{
				// Port "0" is treated as no scale configured.
				if (ParamInfo.CHENG_PORT == "0")
				{
					bf.ShowMsg("未发现电子秤，请到正确设定电子秤的端口号");
					txtID.Focus();
					txtID.Select(0, txtID.Text.Trim().Length);
				}
				else
				{
					// The overlay stays up while the modal dialog runs and is hidden after either
					// an OK or a failed result.
					loading.ShowOpaqueLayer(this, "正在获取重量中....");

					if (new ChengZhong().ShowDialog() == DialogResult.OK)
					{
						dtConsum.Rows[gvConsum.SelectedItems[0].Index]["Counts"] = ParamInfo.ZHONG_LIANG; //菜品数量
						// Price is unit price times weight, formatted to one decimal, e.g. PriceZ
						// 20 and weight 1.25 gives "25.0".
						dtConsum.Rows[gvConsum.SelectedItems[0].Index]["Price"] = Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[gvConsum.SelectedItems[0].Index]["PriceZ"]) * Convert.ToDecimal(ParamInfo.ZHONG_LIANG)).ToString("0.0");

						//修改订单明细
						gvConsum.SelectedItems[0].SubItems[3].Text = ParamInfo.ZHONG_LIANG; //菜品数量
						// Columns 3 and 4 of the list are Counts and Price, matching the order the
						// rows are built in Jiedan.
						gvConsum.SelectedItems[0].SubItems[4].Text = dtConsum.Rows[gvConsum.SelectedItems[0].Index]["Price"].ToString();

						CheckDisCountInfo();
					}
					else
					{
						bf.ShowMsg("电子秤重量获取失败！");
					}

					loading.HideOpaqueLayer();

					txtID.Focus();
					txtID.Select(txtID.Text.Length, txtID.Text.Length);
				}
			}
		}

		private void panel3_MouseClick(object sender, MouseEventArgs e)
		{
			txtID.Focus();
			txtID.Select(0, txtID.Text.Trim().Length);
		}

		private void txtID_MouseClick(object sender, MouseEventArgs e)
		{
		}

		private void btnGD_Click(object sender, EventArgs e)
		{
			GuaDan();
		}

		/// <summary>
		/// 挂单
		/// </summary>
		private void GuaDan()
		{
			// Parks the current order in dsGuadan and starts an empty one.
			if (dtConsum.Rows.Count == 0)
			{
				bf.ShowMsg("未发现可挂单的订单信息！");
				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
			}
			else
			{
				// If the order on screen was resumed and its parked table still exists, parking is
				// refused so the same order is not stored twice.
				if (jdName != "")
				{
					if (dsGuadan.Tables[jdName] != null)
					{
						return; //从解单出来，不允许重复挂单
					}
				}
				// DataTableCollection.Add throws if the table already belongs to another DataSet,
				// so only a table not yet parked may be added.
				dsGuadan.Tables.Add(dtConsum);

				// The new name, a timestamp plus a random number, is what jdName later stores and
				// btnXD_Click removes by.
				dsGuadan.Tables[dsGuadan.Tables.Count - 1].TableName = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1, 10000).ToString();

				CreateConsumTable();

				gvConsum.Items.Clear();

				// The button caption shows how many orders are parked.
				btnGD.Text = "挂单(F11)-" + dsGuadan.Tables.Count.ToString();

				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
			}
		}

		private void btnJD_Click(object sender, EventArgs e)
		{
			Jiedan();
		}
		/// <summary>
		/// 解单
		/// </summary>
		private void Jiedan()
		{
			// Loads the next parked order into the editor, cycling through dsGuadan on repeated
			// calls.
			if (dsGuadan.Tables.Count == 0)
			{
				bf.ShowMsg("未发现可解单的订单信息！");
				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
			}
			else
			{
				// Wraps the cursor, so with three parked orders successive calls load tables 0, 1,
				// 2, 0.
				if (jdIndex >= dsGuadan.Tables.Count) jdIndex = 0;

				CreateConsumTable();
				gvConsum.Items.Clear();

				jdName = dsGuadan.Tables[jdIndex].TableName;
				// A copy is edited and the parked table stays in dsGuadan; btnXD_Click removes it
				// by jdName.
				dtConsum = dsGuadan.Tables[jdIndex].Copy();
				dtConsum.AcceptChanges();
				jdIndex++;

				// Rebuilds the list rows from the copied table in the same column order used
				// elsewhere.
				for (int i = 0; i < dtConsum.Rows.Count; i++)
				{
					ListViewItem lvi = new ListViewItem(new string[]{dtConsum.Rows[i]["MenuName"].ToString(),
															         dtConsum.Rows[i]["SPrice"].ToString(),
                                                                     dtConsum.Rows[i]["PriceZ"].ToString(), 
															         dtConsum.Rows[i]["Counts"].ToString(), 
                                                                     dtConsum.Rows[i]["Price"].ToString()});
					gvConsum.Items.Add(lvi);
				}

				// GuaDan refuses to park an empty order, so the resumed list has at least one item
				// to select.
				gvConsum.Items[gvConsum.Items.Count - 1].Selected = true;
				gvConsum.SelectedItems[0].Focused = true;

				CheckDisCountInfo();


				//客显信息部分
				if (ParamInfo.KEXIAN != "0")
				{
					try
					{
						// Opens the customer display on "COM" plus the configured port number at
						// 2400 baud, 8 data bits and one stop bit, then shows the total.
						disliay = new CustomerDisplay("COM" + ParamInfo.KEXIAN, Int32.Parse("2400"), StopBits.One.ToString(), 8);
						disliay.DispiayType = CustomerDispiayType.Total;
						disliay.DisplayData(txtPriceY.Text);
					}
					catch (Exception ex)
					{
						// Display errors are swallowed so a missing display does not stop the
						// resume.
						ex.ToString();
					}
				}

				if (dsGuadan.Tables.Count == 0)
				{
					btnGD.Text = "挂单(F11)";
				}
				else
				{
					btnGD.Text = "挂单(F11)-" + dsGuadan.Tables.Count.ToString();
				}

				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
			}
		}

		/// <summary>
		/// 取消订单
		/// </summary>
		private void btnXD_Click(object sender, EventArgs e)
		{
			// Discards the current order and, if it came from a parked order, deletes that parked
			// table too.
			CreateConsumTable();
			gvConsum.Items.Clear();

			//如果是解单状态
			if (jdName != "")
			{
				if (dsGuadan.Tables[jdName] != null)
				{
					dsGuadan.Tables.Remove(jdName);
                    dsGuadan.AcceptChanges();
				}
			}

			txtID.Focus();
			txtID.Select(0, txtID.Text.Trim().Length);
		}

		private void cMenu_Opening(object sender, CancelEventArgs e)
		{
			// Cancelling the menu when nothing is selected keeps the item handlers from running
			// without a selected row.
			if (gvConsum.SelectedItems.Count == 0)
			{
				txtID.Focus();
				txtID.Select(0, txtID.Text.Trim().Length);
				e.Cancel = true;
			}
		}

		private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Name == "tsDel")
			{
				if (gvConsum.Items.Count > 0)
				{
					if (gvConsum.SelectedItems.Count > 0)
					{
						// Row and list item share this index because both are kept in the same
						// order.
						int index = gvConsum.SelectedItems[0].Index;

						// Totals are reduced before the row is removed, e.g. a total of 30.0 minus
						// a row Price of 12.5 gives "17.5"; txtPrice drops by SPrice times Counts.
						txtPriceY.Text = Convert.ToDecimal(Convert.ToDecimal(txtPriceY.Text) - Convert.ToDecimal(dtConsum.Rows[index]["Price"])).ToString("0.0");
						txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(Convert.ToDecimal(dtConsum.Rows[index]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[index]["Counts"]))).ToString("0.0");


						dtConsum.Rows.RemoveAt(index);
						gvConsum.Items[index].Remove();

						// After removal, the item now at the same index is selected if one exists,
						// otherwise the previous one.
						if (gvConsum.Items.Count > index)
						{
							gvConsum.Items[index].Selected = true;
						}
						else
						{
							if (index > 0)
							{
								gvConsum.Items[index - 1].Selected = true;
							}
							else
							{
								if (gvConsum.Items.Count > 0)
								{
									gvConsum.Items[index].Selected = true;
								}
							}
						}

						CheckDisCountInfo();
					}
				}
			}
			else if (e.ClickedItem.Name == "tsNum")
			{
				if (dtConsum.Rows.Count == 0)
				{
					bf.ShowMsg("请选择商品商品信息！");
				}
				else
				{
					if (gvConsum.SelectedItems.Count == 0)
					{
						bf.ShowMsg("请选择商品商品信息！");
					}
					else
					{
						if (new ChangeNum().ShowDialog() == DialogResult.OK)
						{
							// The new quantity comes from ParamInfo.CHAN_NUM, which the ChangeNum
							// dialog is expected to set before returning OK.
							dtConsum.Rows[gvConsum.SelectedItems[0].Index]["Counts"] = ParamInfo.CHAN_NUM; //菜品数量
							//修改订单明细
							gvConsum.SelectedItems[0].SubItems[3].Text = Convert.ToDecimal(ParamInfo.CHAN_NUM).ToString("0.0"); //菜品数量
							// The list total is the PriceZ column times the new quantity,
							// formatted to one decimal.
							gvConsum.SelectedItems[0].SubItems[4].Text = Convert.ToDecimal(Convert.ToDecimal(gvConsum.SelectedItems[0].SubItems[2].Text) * Convert.ToDecimal(ParamInfo.CHAN_NUM)).ToString("0.0"); //总价

							CheckDisCountInfo();
						}
					}
				}
			}
			else if (e.ClickedItem.Name == "tsZeng")
			{
				ZengSong();
			}
			else if (e.ClickedItem.Name == "tsCheng")
			{
				ChengZhong();
			}
		}

		private void chkKaquan_CheckedChanged(object sender, EventArgs e)
		{
			// The voucher box is editable only while the checkbox is ticked.
			txtKaquan.Enabled = chkKaquan.Checked;
			txtKaquan.Focus();
		}

		private delegate string AddConsumScanDelegate(string menuId);
		private delegate int DelegateFunction(string TeleNo, string time, string DevID);
		private delegate void DisonnectedDelegate();
		private delegate void HeartbeatDelegate();
		private delegate void PacketReceivedDelegate(string data);
		public delegate void SetStateEventHandler(TransmitState state);
	}
}
