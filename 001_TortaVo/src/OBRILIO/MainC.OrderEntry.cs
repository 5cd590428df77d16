using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Wang;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 收银台：商品录入、快捷键、折扣计算
    /// </summary>
    public partial class MainC : TortaVo.GPSkin.Forms.SkinForm
    {
        /// <summary>
        /// 建立当前订单的明细表
        /// </summary>
        private void CreateConsumTable()
        {
            dtConsum = new DataTable();
            string[] cols = new string[] { "MenuID", "MenuName", "UnitName", "UnitID", "ClassID", "ClassName", "BuyFlag", "BuyFlagName", "CountFlag", "Rate", "PlaceID", "InFlag", "Memos", "TargetID", "OrderNo", "IsStock", "MenuType", "IsDiscount" };
            foreach (string col in cols)
            {
                dtConsum.Columns.Add(col, typeof(string));
            }
            dtConsum.Columns.Add("SPrice", typeof(decimal));
            dtConsum.Columns.Add("PriceZ", typeof(decimal));
            dtConsum.Columns.Add("Counts", typeof(decimal));
            dtConsum.Columns.Add("Price", typeof(decimal));
            dtConsum.Columns.Add("CPrice", typeof(decimal));
            dtConsum.Columns.Add("MPrice", typeof(decimal));
        }

        /// <summary>
        /// 按编码/简拼查询商品
        /// </summary>
        private void GetMenuList(string menuId)
        {
            string queryId = menuId.Replace("'", "''");
            string cols = "SELECT MenuID MenuID0,MenuName0,UnitName0,SPrice SPrice0,Stock Stock0,IsSale IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,ClassName0 ClassName0,COrderID,OrderID OrderID0,IsCompo IsCompo0,IsDiscount IsDiscount0 " +
                " FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 ";
            strCom = "select * from (";
            strCom += cols + "AND (MenuID = '" + queryId + "' OR QueryID = '" + queryId + "')";
            strCom += " union all ";
            strCom += cols + "AND (MenuID <> '" + queryId + "' AND QueryID <> '" + queryId + "') AND (MenuID LIKE '%" + queryId + "%' OR QueryID LIKE '%" + queryId + "%')";
            strCom += ") ts order by ts.COrderID,ts.OrderID0";
            gvList.DataSource = SqlHelper.ExecuteTables(strCom);
            gvList.Visible = gvList.Rows.Count > 0 && menuId.Trim() != "";
            if (gvList.Rows.Count > 0)
            {
                gvList.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// 把查询到的商品加入订单
        /// </summary>
        private void AddConsum(DataGridViewRow row)
        {
            if (row.Cells["IsGuqing0"].Value.ToString() == "0")
            {
                bf.ShowMsg("因此产品已沽清，暂停销售！");
                return;
            }
            if (row.Cells["IsStock0"].Value.ToString() == "1" && Convert.ToDecimal(row.Cells["Stock0"].Value.ToString()) <= 0)
            {
                if (MessageBox.Show("库存不足，是否要进行销售？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            DataRow rDR = dtConsum.NewRow();
            rDR["MenuID"] = row.Cells["MenuID0"].Value.ToString();
            rDR["MenuName"] = row.Cells["MenuName0"].Value.ToString();
            rDR["SPrice"] = row.Cells["SPrice0"].Value.ToString();
            rDR["PriceZ"] = row.Cells["SPrice0"].Value.ToString();
            rDR["Counts"] = "1";
            rDR["Price"] = row.Cells["SPrice0"].Value.ToString();
            rDR["BuyFlag"] = "1";
            rDR["BuyFlagName"] = "点单";
            rDR["CountFlag"] = "1";
            rDR["UnitName"] = row.Cells["UnitName0"].Value.ToString();
            rDR["UnitID"] = row.Cells["UnitID0"].Value.ToString();
            rDR["ClassID"] = row.Cells["ClassID0"].Value.ToString();
            rDR["ClassName"] = row.Cells["ClassName0"].Value.ToString();
            rDR["CPrice"] = row.Cells["CPrice0"].Value.ToString();
            rDR["MPrice"] = row.Cells["MPrice0"].Value.ToString();
            rDR["Rate"] = row.Cells["Rate0"].Value.ToString();
            string[] placeIDs = row.Cells["PlaceID0"].Value.ToString().Split(',');
            rDR["PlaceID"] = placeIDs.Length > 1 ? ParamInfo.PLACE_ID : placeIDs[0];
            rDR["InFlag"] = "1";
            rDR["Memos"] = "";
            rDR["TargetID"] = "";
            rDR["OrderNo"] = "0";
            rDR["IsStock"] = row.Cells["IsStock0"].Value.ToString();
            rDR["MenuType"] = row.Cells["IsCompo0"].Value.ToString();
            rDR["IsDiscount"] = row.Cells["IsDiscount0"].Value.ToString();
            dtConsum.Rows.Add(rDR);

            ListViewItem lvi = new ListViewItem(new string[]{rDR["MenuName"].ToString(),
                                                             Convert.ToDecimal(rDR["SPrice"]).ToString("0.0"),
                                                             Convert.ToDecimal(rDR["PriceZ"]).ToString("0.0"),
                                                             Convert.ToDecimal(rDR["Counts"]).ToString("0.0"),
                                                             Convert.ToDecimal(rDR["Price"]).ToString("0.0"),
                                                             rDR["UnitName"].ToString()});
            gvConsum.Items.Add(lvi);
            gvConsum.Items[gvConsum.Items.Count - 1].Selected = true;
            gvConsum.Items[gvConsum.Items.Count - 1].EnsureVisible();

            CheckDisCountInfo();

            if (ParamInfo.KEXIAN != "0")
            {
                try
                {
                    disliay = new CustomerDisplay("COM" + ParamInfo.KEXIAN, Int32.Parse("2400"), StopBits.One.ToString(), 8);
                    disliay.DispiayType = CustomerDispiayType.Total;
                    disliay.DisplayData(txtPriceY.Text);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        /// <summary>
        /// 扫码枪录入的商品
        /// </summary>
        private string AddConsumScan(string menuId)
        {
            GetMenuList(menuId);
            gvList.Visible = false;
            if (gvList.Rows.Count == 0)
            {
                bf.ShowMsg("未发现此条码的商品信息！");
                return "";
            }
            AddConsum(gvList.Rows[0]);
            return gvList.Rows[0].Cells["MenuName0"].Value.ToString();
        }

        /// <summary>
        /// 重新计算菜品价格、优惠和应收金额
        /// </summary>
        private void CheckDisCountInfo()
        {
            if (dtConsum == null) return;
            decimal sumPrice = 0;
            decimal sumPriceY = 0;
            decimal sumCount = 0;
            salePrice = 0;
            DataTable dtDIS1 = null;
            bool useDis = false;
            if (cmbDisCount.SelectedValue != null && cmbDisCount.SelectedValue.ToString() != "0" && cmbDisCount.SelectedValue.ToString() != "10")
            {
                long discountID;
                long.TryParse(cmbDisCount.SelectedValue.ToString(), out discountID);
                DataTable dtDIS = SqlHelper.ExecuteTables("SELECT DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate FROM TBDiscountType WHERE UseYn=0 AND DiscountID=" + discountID.ToString());
                if (dtDIS.Rows.Count > 0)
                {
                    //优惠类型(0总折，1周折，2期间折)
                    if (dtDIS.Rows[0]["DiscountFlag"].ToString() == "0")
                    {
                        useDis = true;
                    }
                    else if (dtDIS.Rows[0]["DiscountFlag"].ToString() == "1")
                    {
                        useDis = dtDIS.Rows[0][DateTime.Now.DayOfWeek.ToString()].ToString() != "0";
                    }
                    else if (dtDIS.Rows[0]["DiscountFlag"].ToString() == "2")
                    {
                        useDis = Convert.ToInt32(DateTime.Now.ToString("MMdd")) >= Convert.ToInt32(dtDIS.Rows[0]["StrDate"].ToString()) &&
                            Convert.ToInt32(DateTime.Now.ToString("MMdd")) <= Convert.ToInt32(dtDIS.Rows[0]["EndDate"].ToString());
                    }
                    if (useDis)
                    {
                        dtDIS1 = SqlHelper.ExecuteTables("SELECT ClassID,DiscountValue FROM TBDiscountRange WHERE DiscountID=" + discountID.ToString());
                    }
                }
            }
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
                DataRow dr = dtConsum.Rows[i];
                decimal sPrice = Convert.ToDecimal(dr["SPrice"]);
                decimal counts = Convert.ToDecimal(dr["Counts"]);
                decimal countFlag = Convert.ToDecimal(dr["CountFlag"]);
                decimal priceZ = sPrice;
                if (dr["IsDiscount"].ToString() == "1")
                {
                    if (cmbDisCount.SelectedValue != null && cmbDisCount.SelectedValue.ToString() == "10")
                    {
                        //会员价
                        priceZ = Convert.ToDecimal(dr["MPrice"]);
                    }
                    else if (dtDIS1 != null)
                    {
                        DataRow[] drDis = dtDIS1.Select("ClassID=" + dr["ClassID"].ToString());
                        if (drDis.Length > 0)
                        {
                            priceZ = sPrice * Convert.ToDecimal(drDis[0]["DiscountValue"].ToString());
                        }
                    }
                }
                dr["PriceZ"] = priceZ;
                dr["Price"] = (priceZ * counts * countFlag).ToString("0.0");
                salePrice += (sPrice - priceZ) * counts * countFlag;
                sumPrice += sPrice * counts;
                sumPriceY += Convert.ToDecimal(dr["Price"]);
                sumCount += counts;
                if (i < gvConsum.Items.Count)
                {
                    gvConsum.Items[i].SubItems[2].Text = priceZ.ToString("0.0");
                    gvConsum.Items[i].SubItems[3].Text = counts.ToString("0.0");
                    gvConsum.Items[i].SubItems[4].Text = Convert.ToDecimal(dr["Price"]).ToString("0.0");
                }
            }
            // ISROUNDING 1向上取整，2向下取整，3四舍五入
            if (ParamInfo.ISROUNDING == "1")
            {
                sumPriceY = Math.Ceiling(sumPriceY);
            }
            else if (ParamInfo.ISROUNDING == "2")
            {
                sumPriceY = Math.Floor(sumPriceY);
            }
            else if (ParamInfo.ISROUNDING == "3")
            {
                sumPriceY = Math.Round(sumPriceY, 0, MidpointRounding.AwayFromZero);
            }
            txtPrice.Text = sumPrice.ToString("0.0");
            txtPriceY.Text = sumPriceY.ToString("0.0");
            lbYouhui.Text = (sumPrice - sumPriceY).ToString("0.0");
            lbCount.Text = sumCount.ToString("0.0");
        }

        private void cmbDisCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (strFlag == 1) return;
                CheckDisCountInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtZhifu_TextChanged(object sender, EventArgs e)
        {
            decimal zhifu;
            decimal priceY;
            if (decimal.TryParse(txtZhifu.Text, out zhifu) && decimal.TryParse(txtPriceY.Text, out priceY))
            {
                lbZhaoling.Text = (zhifu - priceY).ToString("0.0");
            }
            if (ParamInfo.KEXIAN != "0" && disliay != null)
            {
                disliay.DispiayType = CustomerDispiayType.Recive;
                disliay.DisplayData(txtZhifu.Text);
            }
        }

        /// <summary>
        /// 快捷键（条码框和订单列表共用）
        /// </summary>
        private bool DoFunctionKey(Keys key)
        {
            switch (key)
            {
                case Keys.F2:
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                    return true;
                case Keys.F3:
                    txtPriceY.Focus();
                    txtPriceY.Select(0, txtPriceY.Text.Length);
                    return true;
                case Keys.F4:
                    txtZhifu.Focus();
                    txtZhifu.Select(0, txtZhifu.Text.Length);
                    return true;
                case Keys.F5:
                    QitaZhifu();
                    return true;
                case Keys.F6:
                    AliPay();
                    return true;
                case Keys.F7:
                    WeixinPay();
                    return true;
                case Keys.F8:
                    MemberCheckOut();
                    return true;
                case Keys.F9:
                    ZengSong();
                    return true;
                case Keys.F10:
                    //钱箱
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, "" + (char)27 + 'p' + (char)0 + '<' + (char)255);
                    return true;
                case Keys.F11:
                    GuaDan();
                    return true;
                case Keys.F12:
                    Jiedan();
                    return true;
                case Keys.Space:
                    CheckoutInfo(0, "");
                    return true;
                case Keys.Escape:
                    poupWinClose();
                    return true;
            }
            return false;
        }

        private void txtID_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    txtID.Text = txtID.Text.Trim();
                }
                if (DoFunctionKey(e.KeyCode)) return;
                if (e.KeyCode == Keys.Up)
                {
                    if (gvList.Visible && gvList.SelectedRows.Count > 0 && gvList.SelectedRows[0].Index > 0)
                    {
                        gvList.Rows[gvList.SelectedRows[0].Index - 1].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (gvList.Visible && gvList.SelectedRows.Count > 0 && gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                    {
                        gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                    }
                    else if (!gvList.Visible && gvConsum.Items.Count > 0)
                    {
                        gvConsum.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    if (txtID.Text.Trim() == "") return;
                    if (!gvList.Visible || gvList.SelectedRows.Count == 0)
                    {
                        GetMenuList(txtID.Text.Trim());
                    }
                    if (gvList.SelectedRows.Count == 0)
                    {
                        bf.ShowMsg("未发现此条码的商品信息！");
                    }
                    else
                    {
                        AddConsum(gvList.SelectedRows[0]);
                    }
                    gvList.Visible = false;
                    txtID.Text = "";
                    txtID.Focus();
                }
                else if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    GetMenuList(txtID.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gvConsum_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (DoFunctionKey(e.KeyCode)) return;
                if (e.KeyCode == Keys.Delete)
                {
                    cMenu_ItemClicked(cMenu, new ToolStripItemClickedEventArgs(tsDel));
                }
                else if (e.KeyCode == Keys.Left)
                {
                    ChengZhong();
                }
                else if (e.KeyCode == Keys.Right)
                {
                    cMenu_ItemClicked(cMenu, new ToolStripItemClickedEventArgs(tsNum));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Listener_ScanerEvent(ScanerHook.ScanerCodes codes)
        {
            if (this != ActiveForm) return;
            if (codes.Result.Length <= 1) return;
            if (pnlWX.Visible)
            {
                txtTM.Text = codes.Result;
                BarcodePay(codes.Result);
            }
            else if (pnlCC.Visible)
            {
                if (ParamInfo.WRITECARDID == "1")
                {
                    txtCardCC.Text = codes.Result;
                }
            }
            else if (!txtID.Focused)
            {
                this.Invoke(new AddConsumScanDelegate(AddConsumScan), new object[] { codes.Result });
            }
        }

        /// <summary>
        /// 打开后台功能窗口
        /// </summary>
        private void ShowSubForm(object sender, EventArgs e)
        {
            try
            {
                TortaVo.GPSkin.Buttons.GPButton btn = (TortaVo.GPSkin.Buttons.GPButton)sender;
                string tag = btn.Tag.ToString().Trim();
                if (tag == string.Empty) return;
                string key = tag.Substring(tag.LastIndexOf(".") + 1);
                if (key == "CouponM")
                {
                    if (ParamInfo.LOGIN_GUBUM != 3)
                    {
                        System.Diagnostics.Process.Start(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Coupon");
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Coupons/systemLogin/0?c_uid=" + ParamInfo.SHOP_ID);
                    }
                    return;
                }
                else if (key == "JopM")
                {
                    System.Diagnostics.Process.Start(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Job");
                    return;
                }
                else if (key == "Guanggao")
                {
                    System.Diagnostics.Process.Start(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/About?flg=01");
                    return;
                }
                else if (key == "Tuangou")
                {
                    if (ParamInfo.LOGIN_GUBUM != 3)
                    {
                        MessageBox.Show("因未申请网络认证,不能使用此功能！", "网络认证");
                        new Register().ShowDialog();
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Malls/systemLogin/0?shopId=" + ParamInfo.SHOP_ID);
                    }
                    return;
                }
                else if (key == "MenuInfoM")
                {
                    MenuInfoM oForm = new MenuInfoM();
                    oForm.SendMenuInfo += new MenuInfoM.SendMsgEventHandler((e1) => { SendMessageToServer(e1); });
                    oForm.DonwLoadDB += new MenuInfoM.DownLoadDBEventHandler((e1) => { timer1.Enabled = e1; });
                    oForm.Text = btn.Text;
                    oForm.StartPosition = FormStartPosition.CenterScreen;
                    oForm.ShowDialog(this);
                    return;
                }
                Type type = System.Reflection.Assembly.GetExecutingAssembly().GetType(tag);
                Form form = (Form)Activator.CreateInstance(type);
                form.Text = btn.Text;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
