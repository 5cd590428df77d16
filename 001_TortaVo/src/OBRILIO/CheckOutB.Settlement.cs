using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutB : BaseForm
    {
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 会员卡流水（TBCardBusiness），返回上传会员服务器用的“≡”串
        /// </summary>
        private string InsertCardBusiness(GPTransaction tran, string menberID, string cardID, string flag, string inputID, object amountConsum, string amountMoney, string amountPoint, decimal minusPoint, decimal balance, decimal pointBalance, ref string orderID, DateTime time)
        {
            if (orderID == "")
            {
                strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + SqlText(menberID) + "' AND UPPER(SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + "))='" + ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1) + ",6)='" + time.ToString("yyyyMM") + "'";
                orderID = SqlHelper.ExecuteScalar(strCom).ToString();
            }
            if (orderID.Trim() == "")
            {
                orderID = ParamInfo.SHOP_ID + time.ToString("yyyyMM") + "0001";
            }
            else
            {
                orderID = ParamInfo.SHOP_ID + time.ToString("yyyyMM") + (Convert.ToInt32(orderID.Substring(orderID.Length - 4)) + 1).ToString("0000");
            }
            orderID = orderID.ToUpper();
            object[] values = new object[] { menberID, orderID, cardID, ParamInfo.SHOP_NM, flag, "0", "0", inputID, amountConsum, amountMoney, amountPoint, "", "0", minusPoint, "", "", "0", balance.ToString(), pointBalance.ToString(), "", time.ToString("yyyy-MM-dd HH:mm:ss"), ParamInfo.USER_ID, ParamInfo.USER_NAME, ParamInfo.USER_NAME, time.ToString("yyyyMMddHHmmss") };
            string[] names = new string[] { "MenberID", "OrderID", "CardID", "ShopName", "Flag", "AmountInOut", "AmountService", "InputID", "AmountConsum", "AmountMoney", "AmountPoint", "GoodsID", "GoodsNum", "MinusPoint", "MenberIDMobile", "CardIDMobile", "AmountMobile", "AmountBalance", "PointBalance", "NewCardID", "InDate", "InUser", "UserName0", "UserName1", "DownDate" };
            GPParameter[] paramArr = new GPParameter[25];
            string line = "";
            for (int i = 0; i < 25; i++)
            {
                paramArr[i] = new GPParameter("@" + names[i], values[i]);
                line += (i == 0 ? "" : "≡") + Convert.ToString(values[i]);
            }
            strCom = "INSERT INTO TBCardBusiness (" + string.Join(",", names) + ")VALUES(@" + string.Join(",@", names) + ")";
            SqlHelper.ExecuteNonQuery(tran, strCom, paramArr);
            return line;
        }

        /// <summary>
        /// 结算：为快餐台新开一张已付款的消费单（type 0正常结账，1抹零结账，moling为抹零金额）
        /// </summary>
        private void GetCheckOut(string type, decimal moling)
        {
            string cardTag = txtCard.Tag == null ? "" : txtCard.Tag.ToString().Trim();
            string pointTag = txtPoint.Tag == null ? "" : txtPoint.Tag.ToString().Trim();
            string memberTag = txtName.Tag == null ? "" : txtName.Tag.ToString().Trim();
            string creditTag = txtGua.Tag == null ? "" : txtGua.Tag.ToString().Trim();
            if ((Convert.ToDecimal(txtCard.Text) != 0 || (pointTag != "" && pointTag != "0")) && ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用会员卡功能！");
                return;
            }
            if (txtPriceF.Text.Trim() == "")
            {
                txtPriceF.Text = "0";
            }
            if (txtSy.Text.Trim() != "" && Convert.ToDecimal(txtSy.Text) > 0 && txtMemo.Text.Trim() == "")
            {
                ShowMsg("请输入进行任意打折的备注信息！");
                return;
            }
            string menberType = "";
            if (memberTag != "")
            {
                try
                {
                    menberType = SqlHelper.ExecuteScalar("select MenberTypeName1 from TBMenberType where MenberTypeID in (select MenberTypeID from TBMenberInfo where MenberID='" + SqlText(memberTag) + "')").ToString();
                }
                catch (Exception ex)
                {
                }
            }

            DateTime time = gf.GetServerTime();
            string strID = SqlHelper.ExecuteScalar("SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)='" + time.ToString("yyyyMMdd") + "'").ToString();
            txtInputID.Text = strID == "" ? time.ToString("yyyyMMdd") + "0001" : time.ToString("yyyyMMdd") + (Convert.ToInt32(strID.Substring(8, 4)) + 1).ToString("0000");
            string inputID = txtInputID.Text;

            //工作日、班次
            string workDay = time.ToString("yyyyMMdd");
            string strMin = SqlHelper.ExecuteScalar("SELECT MIN(StartTime) FROM TBOrderList").ToString();
            if (strMin.Trim() != "" && Convert.ToInt32(time.ToString("HHmm")) < Convert.ToInt32(strMin))
            {
                workDay = time.AddDays(-1).ToString("yyyyMMdd");
            }
            string orderNoID = "1";
            DataTable dtOrder = SqlHelper.ExecuteTables("SELECT OrderID,StartTime,EndTime FROM TBOrderList ORDER BY StartTime");
            if (dtOrder.Rows.Count == 1)
            {
                orderNoID = dtOrder.Rows[0]["OrderID"].ToString();
            }
            else
            {
                for (int i = 0; i < dtOrder.Rows.Count; i++)
                {
                    DateTime start = Convert.ToDateTime(time.ToString("yyyy-MM-dd ") + dtOrder.Rows[i]["StartTime"].ToString().Substring(0, 2) + ":" + dtOrder.Rows[i]["StartTime"].ToString().Substring(2, 2) + ":00");
                    DataRow next = i == dtOrder.Rows.Count - 1 ? dtOrder.Rows[0] : dtOrder.Rows[i + 1];
                    DateTime end = Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd ") + next["StartTime"].ToString().Substring(0, 2) + ":" + next["StartTime"].ToString().Substring(2, 2) + ":00");
                    if (start <= time && time < end || i == dtOrder.Rows.Count - 1 && time < end.AddDays(-1))
                    {
                        orderNoID = dtOrder.Rows[i]["OrderID"].ToString();
                    }
                }
            }

            DataTable dtMenu = ds.Tables["TBConsumList"].Copy();
            DataRow[] drDanPin = dtMenu.Select("ClassID=2 AND InFlag=1");
            string menberID = "";
            string array0 = "";
            decimal balance0 = 0;
            decimal pointBalance0 = 0;
            GPParameter[] param = new GPParameter[48];
            using (GPConnection gpconn = new GPConnection())
            {
                using (GPTransaction t = new GPTransaction(gpconn))
                {
                    try
                    {
                        //消费明细（套餐按子菜扣库存）
                        int OrderNo = 0;
                        for (int i = 0; i < drDanPin.Length; i++)
                        {
                            OrderNo++;
                            this.InsertConsum(t, drDanPin[i], inputID, OrderNo, time, drDanPin[i]["BuyFlag"].ToString().Trim() == "3" ? 0 : 1);
                            DataTable dtSub = SqlHelper.ExecuteTables("SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID  WHERE A.MenuID='" + SqlText(drDanPin[i]["MenuID"]) + "'");
                            for (int j = 0; j < dtSub.Rows.Count; j++)
                            {
                                DataRow drNew = dtMenu.NewRow();
                                drNew["MenuID"] = dtSub.Rows[j]["SubMenuID"].ToString();
                                drNew["MenuName"] = dtSub.Rows[j]["MenuName"].ToString();
                                drNew["PlaceID"] = dtSub.Rows[j]["PlaceID"].ToString();
                                drNew["IsStock"] = dtSub.Rows[j]["IsStock"].ToString();
                                drNew["BuyFlag"] = drDanPin[i]["BuyFlag"].ToString();
                                drNew["MenuType"] = "1";
                                drNew["InFlag"] = drDanPin[i]["InFlag"].ToString();
                                drNew["Counts"] = Convert.ToDecimal(dtSub.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drDanPin[i]["Counts"].ToString());
                                dtMenu.Rows.Add(drNew);
                            }
                            dtMenu.Rows.Remove(drDanPin[i]);
                        }
                        for (int i = 0; i < dtMenu.Rows.Count; i++)
                        {
                            if (dtMenu.Rows[i]["MenuType"].ToString().Trim() == "0")
                            {
                                OrderNo++;
                                this.InsertConsum(t, dtMenu.Rows[i], inputID, OrderNo, time, dtMenu.Rows[i]["BuyFlag"].ToString().Trim() == "3" ? 0 : 1);
                            }
                            this.SetStockInfo(t, dtMenu.Rows[i]["MenuID"].ToString(), Convert.ToDecimal(dtMenu.Rows[i]["Counts"].ToString()), 1, dtMenu.Rows[i]["IsStock"].ToString() == "1" ? 1 : 0);
                        }

                        decimal dcj = 0;
                        decimal dxj = 0;
                        DataTable dtShow = (DataTable)gvConsum.DataSource;
                        for (int i = 0; i < dtShow.Rows.Count; i++)
                        {
                            dxj += Convert.ToDecimal(dtShow.Rows[i]["CPrice"]) * Convert.ToDecimal(dtShow.Rows[i]["Counts"]);
                            if (dtShow.Rows[i]["BuyFlag"].ToString() == "3")
                            {
                                dcj += Convert.ToDecimal(dtShow.Rows[i]["SPrice"]) * Convert.ToDecimal(dtShow.Rows[i]["Counts"]);
                            }
                        }
                        decimal sumShould = Convert.ToDecimal(txtPriceY.Text) > Convert.ToDecimal(txtMin.Text) ? Convert.ToDecimal(txtPriceY.Text) + Convert.ToDecimal(txtService.Text) : Convert.ToDecimal(txtMin.Text) + Convert.ToDecimal(txtService.Text);

                        //打折、积分
                        string disCountType = "";
                        string disCountCard = "";
                        string pointCard = "";
                        decimal pointNum = 0;
                        string cardMenberID = "";
                        string orderID = "";
                        if (Convert.ToDecimal(txtSale.Text) > 0 && cmbDisCount.SelectedValue.ToString().Trim() != "0")
                        {
                            disCountType = cmbDisCount.SelectedValue.ToString();
                        }
                        if (Convert.ToDecimal(txtSale.Text) > 0 && btnFind.Tag.ToString().Trim() != "" && txtDisCount.Tag.ToString().Trim() != "" && txtDisCount.Tag.ToString().Trim() != "0")
                        {
                            disCountCard = btnFind.Tag.ToString().Trim();
                            cardMenberID = memberTag;
                        }
                        if (pointTag != "" && pointTag != "0")
                        {
                            cardMenberID = memberTag;
                            if (menberType == "")
                            {
                                pointNum = Convert.ToDecimal(txtPriceY.Text);
                            }
                            else
                            {
                                for (int i = 0; i < gvConsum.Rows.Count; i++)
                                {
                                    if (menberType.IndexOf(gvConsum.Rows[i].Cells["ClassID"].Value.ToString() + "|") > -1)
                                    {
                                        pointNum += Convert.ToDecimal(gvConsum.Rows[i].Cells["Price"].Value);
                                    }
                                }
                            }
                            //优惠券、抹零金额不享受积分
                            pointNum = (pointNum - Convert.ToDecimal(txtCoupon.Text) - Convert.ToDecimal(txtSy.Text) - moling) * Convert.ToDecimal(pointTag);
                            if (pointNum < 0) pointNum = 0;
                            DataTable dtM = SqlHelper.ExecuteTables("SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + SqlText(memberTag) + "'");
                            if (dtM.Rows.Count > 0)
                            {
                                pointBalance0 = Convert.ToDecimal(dtM.Rows[0]["Point"]);
                                balance0 = Convert.ToDecimal(dtM.Rows[0]["Amount"]);
                            }
                            SqlHelper.ExecuteNonQuery(t, "UPDATE TBMenberInfo SET Point=Point+@Point,States='U' WHERE MenberID=@MenberID", new GPParameter[] { new GPParameter("@Point", pointNum), new GPParameter("@MenberID", memberTag) });
                            pointBalance0 += pointNum;
                            menberID = memberTag;
                            pointCard = memberTag;
                            array0 = InsertCardBusiness(t, memberTag, memberTag, "9", inputID, sumShould, "0", "0", pointNum, balance0, pointBalance0, ref orderID, time);
                        }

                        //会员卡支付
                        string receivedCard = "0";
                        string receivedTicket = "0";
                        string cardID = "";
                        if (Convert.ToDecimal(txtCard.Text) != 0)
                        {
                            cardMenberID = cardTag;
                            cardID = chkCard.Tag == null ? "" : chkCard.Tag.ToString();
                            if (menberID == "")
                            {
                                DataTable dtM = SqlHelper.ExecuteTables("SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + SqlText(cardTag) + "'");
                                if (dtM.Rows.Count > 0)
                                {
                                    pointBalance0 = Convert.ToDecimal(dtM.Rows[0]["Point"]);
                                    balance0 = Convert.ToDecimal(dtM.Rows[0]["Amount"]);
                                }
                            }
                            if (rdoCC.Checked)
                            {
                                receivedCard = txtCard.Text;
                                SqlHelper.ExecuteNonQuery(t, "UPDATE TBMenberInfo SET Amount=Amount-@Amount,States='U' WHERE MenberID=@MenberID", new GPParameter[] { new GPParameter("@MenberID", cardTag), new GPParameter("@Amount", txtCard.Text) });
                                balance0 -= Convert.ToDecimal(txtCard.Text);
                            }
                            else
                            {
                                receivedTicket = txtCard.Text;
                                SqlHelper.ExecuteNonQuery(t, "UPDATE TBMenberInfo SET Point=Point-@Point,States='U' WHERE MenberID=@MenberID", new GPParameter[] { new GPParameter("@MenberID", cardTag), new GPParameter("@Point", txtCard.Text) });
                                pointBalance0 -= Convert.ToDecimal(txtCard.Text);
                            }
                            menberID = cardTag;
                            array0 = InsertCardBusiness(t, cardTag, cardID, rdoCC.Checked ? "3" : "5", inputID, sumShould, rdoCC.Checked ? txtCard.Text : "0", rdoCC.Checked ? "0" : txtCard.Text, pointNum, balance0, pointBalance0, ref orderID, time);
                        }

                        //挂账
                        if (creditTag != "")
                        {
                            decimal balance = Convert.ToDecimal(SqlHelper.ExecuteScalar("SELECT CreditAmount FROM TBCreditCompany WHERE CompanyID='" + SqlText(creditTag) + "'"));
                            string creditOrder = SqlHelper.ExecuteScalar("SELECT MAX(OrderID) OrderID FROM TBCreditList WHERE CompanyID='" + SqlText(creditTag) + "' AND UPPER(SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + "))='" + ParamInfo.SHOP_ID + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1) + ",4)='" + time.ToString("yyMM") + "'").ToString();
                            creditOrder = (creditOrder.Trim() == "" ? ParamInfo.SHOP_ID + time.ToString("yyMM") + "0001" : ParamInfo.SHOP_ID + time.ToString("yyMM") + (Convert.ToInt32(creditOrder.Substring(creditOrder.Length - 4)) + 1).ToString("0000")).ToUpper();
                            GPParameter[] paramArr = new GPParameter[11];
                            paramArr[0] = new GPParameter("@CompanyID", creditTag);
                            paramArr[1] = new GPParameter("@OrderID", creditOrder);
                            paramArr[2] = new GPParameter("@InputID", inputID);
                            paramArr[3] = new GPParameter("@Amount", sumShould);
                            paramArr[4] = new GPParameter("@CreditAmount", txtGua.Text);
                            paramArr[5] = new GPParameter("@BalanceAmount", balance + Convert.ToDecimal(txtGua.Text));
                            paramArr[6] = new GPParameter("@InDate", time.ToString("yyyy-MM-dd HH:mm:ss"));
                            paramArr[7] = new GPParameter("@InUser", ParamInfo.USER_ID);
                            paramArr[8] = new GPParameter("@UserName0", ParamInfo.USER_NAME);
                            paramArr[9] = new GPParameter("@UserName1", ParamInfo.USER_NAME);
                            paramArr[10] = new GPParameter("@DownDate", time.ToString("yyyyMMddHHmmss"));
                            SqlHelper.ExecuteNonQuery(t, "INSERT INTO TBCreditList (CompanyID,OrderID,InputID,Amount,CreditAmount,BalanceAmount,InDate,InUser,UserName0,UserName1,DownDate)VALUES(@CompanyID,@OrderID,@InputID,@Amount,@CreditAmount,@BalanceAmount,@InDate,@InUser,@UserName0,@UserName1,@DownDate)", paramArr);
                            SqlHelper.ExecuteNonQuery(t, "UPDATE TBCreditCompany SET Amount=Amount+@Amount,CreditAmount=@CreditAmount WHERE CompanyID=@CompanyID", new GPParameter[] { new GPParameter("@Amount", sumShould), new GPParameter("@CreditAmount", balance + Convert.ToDecimal(txtGua.Text)), new GPParameter("@CompanyID", creditTag) });
                        }

                        //现金
                        decimal cash = 0;
                        if (type == "0")
                        {
                            cash = Convert.ToDecimal(txtDeposit.Text) + (Convert.ToDecimal(txtPriceF.Text) - Convert.ToDecimal(txtPriceL.Text));
                        }
                        else if (type == "1")
                        {
                            cash = Convert.ToDecimal(txtJEDJ.Text);
                        }
                        if (cash < 0) cash = 0;

                        object[] values = new object[] { inputID, "3", id_, ds.Tables["tbCheckIn"].Rows[0]["GuestCount"].ToString(), "", time.ToString("yyyy-MM-dd HH:mm:ss"), workDay, ParamInfo.USER_ID, ParamInfo.PLACE_ID, ParamInfo.COUNTER_ID, orderNoID, "",
                            txtPrice.Text, txtMin.Text, txtService.Text, "0", sumShould, Convert.ToDecimal(txtSale.Text) - dcj, disCountType, disCountCard, pointCard, pointNum, Convert.ToDecimal(txtSy.Text) + dcj, moling,
                            receivedCard, cardMenberID, cardID, receivedTicket, chkCoupon.Checked ? txtCoupon.Text.Trim() : "0", "", txtGua.Text, creditTag, "2", type, cash, dxj, "0", txtMemo.Text,
                            time.ToString("yyyy-MM-dd HH:mm:ss"), workDay, ParamInfo.USER_ID, ParamInfo.PLACE_ID, ParamInfo.COUNTER_ID, orderNoID, "0", "0", "1900-01-01", inputID };
                        string[] names = new string[] { "InputID", "CheckInFlag", "TableID", "GuestCount", "GuestName", "StrTime", "StrWorkTime", "StrUserID", "StrPlaceID", "StrCounterID", "StrOrderID", "GroupID", "ConsumPrice", "BaseConsume", "Service", "Rate", "SumShould", "CardDisCount", "DisCountType", "DisCountCard", "PointCard", "PointNum", "SuiyiDisCount", "DJDisCount", "ReceivedCard", "MenberID", "CardID", "ReceivedTicket", "ReceivedIC", "ICCardNO", "ReceivedCredit", "CompanyID", "IsSettle", "SettleType", "ReceivedCash", "SumCost", "MPrice", "Memos", "EndTime", "EndWorkTime", "EndUserID", "EndPlaceID", "EndCounterID", "EndOrderID", "Invoice", "Deposit", "FanDate", "InputIDP" };
                        for (int i = 0; i < 48; i++)
                        {
                            param[i] = new GPParameter("@" + names[i], values[i]);
                        }
                        SqlHelper.ExecuteNonQuery(t, GetInserTBCheckInQuery(), param);
                        SqlHelper.ExecuteNonQuery(t, "UPDATE TBTableList SET TableState=2,Amount=Amount+@Amount,CheckInTime=@CheckInTime WHERE TableID=@TableID", new GPParameter[] {
                            new GPParameter("@Amount", Convert.ToDecimal(txtPriceY.Text)),
                            new GPParameter("@CheckInTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            new GPParameter("@TableID", id_) });
                        t.Commit();
                    }
                    catch (Exception ef)
                    {
                        t.Rollback();
                        throw (ef);
                    }
                }
            }

            //会员消费上传、写卡
            if (menberID != "" && (rdoCC.Checked || rdoJF.Checked || (pointTag != "" && pointTag != "0")))
            {
                DataTable dtTemp = SqlHelper.ExecuteTables("select Point,Amount,phone,CardId from TBMenberInfo where MenberID='" + SqlText(menberID) + "'");
                if (dtTemp.Rows.Count > 0)
                {
                    gf.addServerMemberConsum(ParamInfo.VPN_ID + "≡" + menberID + "≡" + dtTemp.Rows[0]["Point"].ToString() + "≡" + dtTemp.Rows[0]["Amount"].ToString() + "≌" + array0 + "≌" + dtTemp.Rows[0]["phone"].ToString());
                    if (ParamInfo.WRITECARDID == "2")
                    {
                        M1Card m1 = new M1Card();
                        m1.Write(dtTemp.Rows[0]["CardId"].ToString() + "|" + dtTemp.Rows[0]["Amount"].ToString() + "|" + dtTemp.Rows[0]["Point"].ToString());
                    }
                }
            }
            //结账单、厨打、钱箱
            if (ParamInfo.PRINTPAGE0 != "0" && gvConsum.Rows.Count > 0)
            {
                this.PrintTag();
            }
            this.PrintCookTag();
            if (ParamInfo.QIANXIANG == "1")
            {
                PrintDocument PD = new PrintDocument();
                RawPrinterHelper.SendStringToPrinter(PD.PrinterSettings.PrinterName, "" + (char)27 + "p" + (char)0 + (char)60 + (char)255);
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
