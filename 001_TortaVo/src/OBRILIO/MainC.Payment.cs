/*
 * Handles the payment side of the checkout form: writing newly added dishes to TBEndConsumList,
 * and the popup panels for other payment, member card payment and scanned-code payment.
 * InsertNewMenu runs inside a transaction that the caller passes in. It replaces each ClassID=2
 * dish with its component dishes, inserts rows through InsertConsum, and adjusts stock through
 * bf.SetStockInfo. Each payment path ends in CheckoutInfo with a numeric code and a data string.
 * The paths share the fields dtConsum, tbMember, dzkq and strCom. poupWinClose hides every panel
 * before one opens, and btnCC must fill tbMember before btnOKCC will check out.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace TortaVo.OBRILIO
{

	/// <summary>
	/// MainC 的摘要说明。
	/// </summary>
	public partial class MainC : TortaVo.GPSkin.Forms.SkinForm
  {
    /// <summary>
    /// Returns the last order number used. Each inserted row first increments orderNum, so a caller
    /// passing 5 gets rows numbered 6, 7 and so on, and gets back the last of them. Rows are read
    /// from a copy of dtConsum, so dtConsum itself is never changed. Only rows with InFlag=1 are
    /// handled.
    /// </summary>
    private int InsertNewMenu(TortaVo.Common.Function.GPTransaction dbTrans, string inputID, int orderNum,DateTime inTime,string type)
    {
      DataTable dtPrintCK =bf.CreatePrintTable(2);
      DataTable dtPrintWG = bf.CreatePrintTable(2);

      try
      {
        // 计算出新增的菜品数量
        DataTable tbNew   = dtConsum.Copy();
        // First pass: each ClassID=2 row is inserted as it stands. It is then swapped, in the copy
        // only, for one row per component listed in TBMenuCompose. Select returns a fixed array,
        // so the rows added and removed below do not change which rows this loop visits.
        DataRow[] drNew = tbNew.Select("ClassID=2 AND InFlag=1");
        
        if (drNew.Length > 0)
        {
          for (int i = 0; i < drNew.Length; i++)
          {
            orderNum++;
            // A BuyFlag of "3" writes CountFlag 0. Every other flag writes CountFlag 1. The second
            // pass applies the same rule.
            if (drNew[i]["BuyFlag"].ToString().Trim() == "3")
            {
              this.InsertConsum(dbTrans, drNew[i], inputID, orderNum, inTime, 0, type);
            }
            else
            {
              this.InsertConsum(dbTrans, drNew[i], inputID, orderNum, inTime, 1, type);
            }
            // Reads each component's quantity, name, place, stock flag and unit name. Single
            // quotes in the MenuID are doubled inside the SQL literal.
            strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID='" + drNew[i]["MenuID"].ToString().Replace("'", "''") + "'";
            DataTable tbSubM = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
            for (int n = 0; n < tbSubM.Rows.Count;n++)
            {
              // A component row takes BuyFlag, BuyFlagName, Memos, InFlag and OrderNo from its
              // parent dish, and the rest from the component query.
              DataRow drTemp = tbNew.NewRow();
              drTemp["MenuID"] = tbSubM.Rows[n]["SubMenuID"].ToString();
              drTemp["MenuName"] = tbSubM.Rows[n]["MenuName"].ToString();
              drTemp["PlaceID"] = tbSubM.Rows[n]["PlaceID"].ToString();
              drTemp["IsStock"] = tbSubM.Rows[n]["IsStock"].ToString();
              drTemp["BuyFlagName"] = drNew[i]["BuyFlagName"].ToString();
              drTemp["BuyFlag"] = drNew[i]["BuyFlag"].ToString();
              drTemp["Memos"] = drNew[i]["Memos"].ToString();

              drTemp["UnitName"] = tbSubM.Rows[n]["UnitName"].ToString();
              // MenuType "1" keeps the second pass from inserting the component as a consumption
              // row, but the second pass still adjusts its stock.
              drTemp["MenuType"] = "1";
              drTemp["InFlag"] = drNew[i]["InFlag"].ToString();
              // Component quantity is the quantity per set times the number of sets ordered, e.g.
              // 2 × 3 = 6.
              drTemp["Counts"] = Convert.ToDecimal(tbSubM.Rows[n]["Nums"].ToString()) * Convert.ToDecimal(drNew[i]["Counts"].ToString());
              drTemp["OrderNo"] = drNew[i]["OrderNo"].ToString();
              tbNew.Rows.Add(drTemp);
            }
            // The parent row was already inserted above. Removing it from the copy stops the
            // second pass from inserting it again or adjusting stock for it.
            tbNew.Rows.Remove(drNew[i]);
          }          
        }
        // Second pass over every InFlag=1 row left in the copy, including the component rows just
        // added.
        drNew = tbNew.Select("InFlag=1");

        for (int i = 0; i < drNew.Length; i++)
        {
          // Only MenuType "0" rows are inserted here. Every row in this pass, whatever its
          // MenuType, updates stock.
          if (drNew[i]["MenuType"].ToString().Trim() == "0")
          {
            orderNum++;
            if (drNew[i]["BuyFlag"].ToString().Trim() == "3")
            {
              this.InsertConsum(dbTrans, drNew[i], inputID, orderNum, inTime, 0, type);
            }
            else
            {
              this.InsertConsum(dbTrans, drNew[i], inputID, orderNum, inTime, 1, type);
            }
          }
          // The last argument to SetStockInfo is 1 when IsStock is "1" and 0 otherwise. The
          // quantity passed is the row's Counts.
          if (drNew[i]["IsStock"].ToString() == "1")
            this.bf.SetStockInfo(dbTrans,drNew[i]["MenuID"].ToString(),Convert.ToDecimal(drNew[i]["Counts"].ToString()),1,1);
          else
            this.bf.SetStockInfo(dbTrans, drNew[i]["MenuID"].ToString(), Convert.ToDecimal(drNew[i]["Counts"].ToString()), 1, 0);
               
        }
       
        return orderNum;
      }
      catch (Exception ex)
      {
        // The exception is thrown again, so the caller that owns dbTrans sees the failure.
        throw ex;
      }
    }

    /// <summary>
    /// Inserts one row into TBEndConsumList through dbTrans. The price, flag, target, count, memo,
    /// menu, unit and class values come from dr. Order number, time, CountFlag and SettleType come
    /// from the arguments. The user ID and place come from ParamInfo.
    /// </summary>
    private void InsertConsum(TortaVo.Common.Function.GPTransaction dbTrans, DataRow dr, string inputID, int orderNum,DateTime inTime,int countFlag,string type)
    {
      try
      {
        // All 23 slots, index 0 to 22, are filled below. The column list in the SQL must name a
        // parameter for each slot.
        TortaVo.Common.Function.GPParameter[] prams = new TortaVo.Common.Function.GPParameter[23];
        prams[0] = new TortaVo.Common.Function.GPParameter("@InputID",inputID);
        prams[1] = new TortaVo.Common.Function.GPParameter("@OrderNo", orderNum);
        prams[2] = new TortaVo.Common.Function.GPParameter("@MenuID",dr["MenuID"].ToString());
        prams[3] = new TortaVo.Common.Function.GPParameter("@SPrice", dr["SPrice"].ToString());
        // ZPrice is written from the SPrice column, so the two columns start out equal.
        prams[4] = new TortaVo.Common.Function.GPParameter("@ZPrice",dr["SPrice"].ToString());
        prams[5] = new TortaVo.Common.Function.GPParameter("@CPrice", dr["CPrice"].ToString());
        prams[6] = new TortaVo.Common.Function.GPParameter("@MPrice", dr["MPrice"].ToString());
        prams[7] = new TortaVo.Common.Function.GPParameter("@Rate", dr["Rate"].ToString());
        // The time is passed as a "yyyy-MM-dd HH:mm:ss" string, not as a DateTime.
        prams[8] = new TortaVo.Common.Function.GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
        prams[9] = new TortaVo.Common.Function.GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
        prams[10] = new TortaVo.Common.Function.GPParameter("@TargetID", dr["TargetID"].ToString());
        prams[11] = new TortaVo.Common.Function.GPParameter("@BuyType", "0");
        prams[12] = new TortaVo.Common.Function.GPParameter("@Counts", dr["Counts"].ToString());
        prams[13] = new TortaVo.Common.Function.GPParameter("@CountFlag", countFlag);
        prams[14] = new TortaVo.Common.Function.GPParameter("@InUser", TortaVo.Common.Function.ParamInfo.USER_ID);
        prams[15] = new TortaVo.Common.Function.GPParameter("@TerminalID", "0");
        prams[16] = new TortaVo.Common.Function.GPParameter("@Memos", dr["Memos"].ToString());

        // A PlaceID holding more than one comma-separated value is replaced by the terminal's
        // ParamInfo.PLACE_ID. A single value is used as given. For example, "3,5" becomes
        // PLACE_ID, and "3" stays "3". An empty PlaceID splits into one empty entry, so an empty
        // place is written.
        string[] placeIDs = dr["PlaceID"].ToString().Split(',');
        string placeIDSString = "";   // 消费点
        if (placeIDs.Length > 1)
        {
          prams[17] = new TortaVo.Common.Function.GPParameter("@PlaceID",TortaVo.Common.Function.ParamInfo.PLACE_ID);
        }
        else
        {
          prams[17] = new TortaVo.Common.Function.GPParameter("@PlaceID",placeIDs[0]);
        }
       placeIDSString= prams[17].getVal().ToString();

        prams[18] = new TortaVo.Common.Function.GPParameter("@MenuType", dr["MenuType"].ToString());
        prams[19] = new TortaVo.Common.Function.GPParameter("@UnitID", dr["UnitID"].ToString());
        prams[20] = new TortaVo.Common.Function.GPParameter("@ClassID", dr["ClassID"].ToString());

        prams[21] = new TortaVo.Common.Function.GPParameter("@SettleType",type);
        prams[22] = new TortaVo.Common.Function.GPParameter("@MenuName", dr["MenuName"].ToString());

        // The columns and the VALUES list must stay in the same order. UpState is written as the
        // literal 0, not as a parameter.
        strCom = "INSERT INTO TBEndConsumList ";
        strCom += "(InputID,";
        strCom += "OrderNo,";
        strCom += "MenuID,";
        strCom += "SPrice,";
        strCom += "ZPrice,";
        strCom += "CPrice,";
        strCom += "MPrice,";
        strCom += "Rate,";
        strCom += "BuyTime,";
        strCom += "BuyFlag,";
        strCom += "TargetID,";
        strCom += "BuyType,";
        strCom += "Counts,";
        strCom += "CountFlag,";
        strCom += "InUser,";
        strCom += "TerminalID,";
        strCom += "Memos,";
        strCom += "PlaceID,";
        strCom += "MenuType,";
        strCom += "UnitID,";
        strCom += "ClassID,";
        strCom += "SettleType,";
        strCom += "MenuName,";
        strCom += "UpState)";
        strCom += "VALUES";
        strCom += "(@InputID,";
        strCom += "@OrderNo,";
        strCom += "@MenuID,";
        strCom += "@SPrice,";
        strCom += "@ZPrice,";
        strCom += "@CPrice,";
        strCom += "@MPrice,";
        strCom += "@Rate,";
        strCom += "@BuyTime,";
        strCom += "@BuyFlag,";
        strCom += "@TargetID,";
        strCom += "@BuyType,";
        strCom += "@Counts,";
        strCom += "@CountFlag,";
        strCom += "@InUser,";
        strCom += "@TerminalID,";
        strCom += "@Memos,";
        strCom += "@PlaceID,";
        strCom += "@MenuType,";
        strCom += "@UnitID,";
        strCom += "@ClassID,";
        strCom += "@SettleType,";
        strCom += "@MenuName,";
        strCom += "0)";
        TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(dbTrans, strCom, prams);
      }
      catch (Exception ex)
      {
        throw ex;
      }      
    }


    /// <summary>
    /// The plain OK button checks out with code 0 and no payment data.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      CheckoutInfo(0,"");
    }

    #region  其它支付

    /// <summary>
    /// 初始化弹出窗口
    /// </summary>
    private void poupWinClose()
    {
      // Hides the WeChat, member card and other payment panels, then puts the caret at the end of
      // txtID.
      pnlWX.Visible = false;
      pnlCC.Visible = false;
      pnlDJ.Visible = false;
      txtID.Focus();
      txtID.Select(txtID.Text.Length, 0);
      
    }

    private void chkCoupon_Click(object sender, System.EventArgs e)
    {
      QitaZhifu();
    }
     /// <summary>
    /// 其它支付
    /// </summary>
    private void QitaZhifu()
    {
      // Panels are hidden first. Nothing opens when dtConsum has no rows.
      poupWinClose();
      if (dtConsum.Rows.Count == 0)
      {
        bf.ShowMsg("未发现新增的菜品信息！");
        return;
      }
      // Clears the coupon number and any member looked up in an earlier attempt, so neither
      // carries into this payment.
      dzkq = "";
      tbMember = new DataTable();

      lbType.Visible = true;
      cmbType.Visible = true;
      cmbType.SelectedIndex = 0;
      // The amount due and the remainder both start at the current payable amount, and the
      // discount starts blank.
      txtYSDJ.Text = txtPriceY.Text;
      txtDJ.Text = "";
      xjDJ.Text = txtPriceY.Text;
      txtMemoDJ.Text = "其它支付";
      xjDJ.Visible = true;
      lbXJ.Visible = true;
      // btnOKDJ_Click passes this Tag to CheckoutInfo, so "5" is the code for other payment.
      btnOKDJ.Tag = "5";
      // Centres the panel on the form, e.g. (1024 − 400) / 2 = 312 for the x position.
      pnlDJ.Location = new System.Drawing.Point((this.Width - pnlDJ.Width) / 2, (this.Height - pnlDJ.Height) / 2);
      pnlDJ.Visible = true;
      txtDJ.Focus();
    }

    /// <summary>
    /// 现金支付确认
    /// </summary>
    private void btnOKDJ_Click(object sender, System.EventArgs e)
    {

      //核算电子卡券余额
      #region 电子卡券余额核销
      if (chkKaquan.Checked)
      {
        // When the coupon option is ticked, a coupon number is required. The server then checks
        // the coupon before any checkout happens.
        if (txtKaquan.Text.Trim() == "")
        {
          bf.ShowMsg("请输入要核销的电子卡券号码！");
          return;
        }

        System.Collections.Specialized.NameValueCollection postParams = new System.Collections.Specialized.NameValueCollection();
        // var_data joins the terminal's VPN_ID and the coupon number with "≌". The amount due is
        // sent in a separate field.
        postParams.Add("var_data", TortaVo.Common.Function.ParamInfo.VPN_ID + "≌" + txtKaquan.Text.Trim());
        postParams.Add("price", txtYSDJ.Text);

        string strRet = bf.LoadingYun(postParams, TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetDianziCoupon/0");
        // An empty reply, "DT", "XF" and "MIN" each stop the checkout with their own message. Any
        // other reply is taken as the coupon amount.
        if (strRet == "")
        {
          System.Windows.Forms.MessageBox.Show("因电子卡券号码无效，核销失败！");
          return;
        }

        if (strRet == "DT")
        {
          System.Windows.Forms.MessageBox.Show("因电子卡券有效期已过，核销失败！");
          return;
        }
        if (strRet == "XF")
        {
          System.Windows.Forms.MessageBox.Show("因电子卡券已经消费，核销失败！");
          return;
        }
        if (strRet == "MIN")
        {
          System.Windows.Forms.MessageBox.Show("因消费总额小于电子卡券最低消费额，核销失败！");
          return;
        }
        // Keeps the accepted coupon number for checkout. Setting txtDJ raises txtDJ_TextChanged,
        // which recalculates the remainder.
        dzkq = txtKaquan.Text.Trim();
        txtDJ.Text = strRet;
      }
      #endregion

      // Uses the Tag set when the panel opened, so the code depends on which path opened it.
      CheckoutInfo(Convert.ToInt32(btnOKDJ.Tag),"");
    }


    /// <summary>
    /// Keeps xjDJ equal to the amount due minus the discount. txtYSDJ must hold a number, or
    /// Convert.ToDecimal throws.
    /// </summary>
    private void txtDJ_TextChanged(object sender, System.EventArgs e)
    {
      decimal dj;
      // A blank or partly typed discount, such as "-" or ".", counts as zero.
      if (!decimal.TryParse(txtDJ.Text.Trim(), out dj))
      {
        xjDJ.Text = txtYSDJ.Text;
      }
      else
      {
        // Remainder = due − discount, shown to one decimal place, e.g. 128.5 − 20 = 108.5.
        xjDJ.Text = Convert.ToDecimal(Convert.ToDecimal(txtYSDJ.Text) - dj).ToString("0.0");
      }
    }

    #endregion

    private void txtPriceY_TextChanged(object sender, System.EventArgs e)
    {
      // A blank payable amount shows zero change and skips the calculation.
      if(txtPriceY.Text=="")
      {
        lbZhaoling.Text = "0.0";
        return;
      }
      // Change = amount paid − amount due, e.g. 100 − 86.5 = 13.5. The result is negative when the
      // payment is short. A blank or partly typed amount paid counts as zero.
      decimal zhifu;
      decimal.TryParse(txtZhifu.Text, out zhifu);
      lbZhaoling.Text=Convert.ToDecimal(zhifu-Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
    }

    #region  会员卡支付

    private void chkCard_Click(object sender, System.EventArgs e)
    {
      MemberCheckOut();
    }

    /// <summary>
    /// 会员支付
    /// </summary>
    private void MemberCheckOut()
    {

      // Hides any open panel, then refuses to continue when dtConsum has no rows.
      poupWinClose();

      if (dtConsum.Rows.Count == 0)
      {
        bf.ShowMsg("未发现新增的菜品信息！");
        return;
      }
      // Clearing tbMember means btnOKCC refuses to check out until btnCC has accepted a card.
      tbMember = new DataTable();

      cmbType.SelectedIndex = 0;
      txtCardCC.Text = "";
      // The password box starts at "000000". The card balance and points start at 0.0 until a card
      // is read.
      txtPWCC.Text = "000000";
      txtNameCC.Text = "";
      txtTypeCC.Text = "";
      txtMoneyCC.Text = "0.0";
      txtPointCC.Text = "0.0";
      // txtFXCC takes txtPrice, and the amount due takes txtPriceY, the value the balance checks
      // are made against.
      txtFXCC.Text = txtPrice.Text;
      txtYSCC.Text = txtPriceY.Text;

      pnlCC.Location = new System.Drawing.Point((this.Width - pnlCC.Width) / 2, (this.Height - pnlCC.Height) / 2);
      pnlCC.Visible = true;
      // Both payment modes start unchecked. btnCC later enables them, or sets them, to match the
      // card.
      rdoCC.Checked = false;
      rdoJF.Checked = false;
      txtCardCC.Focus();
    }

    /// <summary>
    /// 存值卡结账变化事件
    /// </summary>
    private void rdoCC_CheckedChanged(object sender, System.EventArgs e)
    {
      // Unchecking the other button keeps the two modes exclusive in code, whatever containers the
      // buttons sit in.
      if (rdoCC.Checked)
      {
        rdoJF.Checked = false;
      }
    }
    /// <summary>
    /// 返积分或积分结账变化事件
    /// </summary>
    private void rdoJF_CheckedChanged(object sender, System.EventArgs e)
    {
      if (rdoJF.Checked)
      {
        rdoCC.Checked = false;
      }

    }
    /// <summary>
    /// 显示会员卡结账的基本信息
    /// </summary>
    private void btnCC_Click(object sender, System.EventArgs e)
    {

      // In chain member mode, cards can be used only while PING_YN is "1".
      if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM)
      {
        if (TortaVo.Common.Function.ParamInfo.PING_YN != "1")
        {
          bf.ShowMsg("因服务器无法连接，不能使用会员卡功能！");
          return;
        }
      }

      try
      {
        // Every early return below hides the loading layer first. Any new exit path must do the
        // same, or the form stays covered.
        loading.ShowOpaqueLayer(this, "会员卡信息读取中....");

        // WRITECARDID "0" needs a typed card number and password. "1" needs a swiped number only.
        // "2" reads the card through M1Card and keeps the text before the first '|'. The password
        // is checked only in mode "0".
        if (TortaVo.Common.Function.ParamInfo.WRITECARDID == "0")
        {
          if (txtCardCC.Text.Trim() == "")
          {
            bf.ShowMsg("请输入会员卡号！");
            lbMsgCC.Text = "请输入会员卡号！";
            txtCardCC.Focus();
            loading.HideOpaqueLayer();
            return;
          }
          if (txtPWCC.Text.Trim() == "")
          {
            bf.ShowMsg("请输入会员存储卡密码！");
            lbMsgCC.Text = "请输入会员存储卡密码！";
            loading.HideOpaqueLayer();
            txtPWCC.Focus();
            return;
          }
        }else if (TortaVo.Common.Function.ParamInfo.WRITECARDID == "1")
        {
          if (txtCardCC.Text.Trim() == "")
          {
            bf.ShowMsg("请刷会员卡！");
            lbMsgCC.Text = "请刷会员卡！";
            txtCardCC.Focus();
            loading.HideOpaqueLayer();
            return;
          }
        }
        else if (TortaVo.Common.Function.ParamInfo.WRITECARDID == "2")
        {
          TortaVo.Common.Function.M1Card mcard = new TortaVo.Common.Function.M1Card();
          txtCardCC.Text = mcard.Read(20).Split('|')[0];
          
          if (txtCardCC.Text.Trim() == "")
          {
            bf.ShowMsg("请刷会员卡！");
            lbMsgCC.Text = "请刷会员卡！";
            txtCardCC.Focus();
            loading.HideOpaqueLayer();
            return;
          }
        }

        // In chain member mode, the member record is refreshed from the server before the local
        // lookup. A result of 0 rejects the card.
        if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM)
        {
          // 更新会员信息
          if (gf.getServerMemberInfoByCard(this.txtCardCC.Text) == 0)
          {
            loading.HideOpaqueLayer();
            bf.ShowMsg("会员卡号不正确！");
            return;
          }
        }

        // The value typed or read can match either CardID or phone. Single quotes are doubled for
        // the SQL literal, and LANGUAGE_FLAG picks the name columns for the current language.
        string cardKey = this.txtCardCC.Text.Replace("'", "''");

        strCom = "SELECT MenberID,CardID,PassWord,MenberName"+TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG+" MenberName,(SELECT MenberTypeName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName,IsPoint, IsDiscount,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + cardKey + "' or  phone='" + cardKey + "')";
        tbMember = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);


        // When nothing matches locally, the member is fetched from the server and the same lookup
        // runs again.
        if (tbMember.Rows.Count == 0)
        {
          //在服务器端查找会员信息
          if (gf.getServerMemberInfoByCard(txtCardCC.Text) == 0)
          {
            bf.ShowMsg("会员卡号不正确！");
            lbMsgCC.Text = "会员卡号不正确！";
            txtCardCC.Focus();
            txtCardCC.Select(0, this.txtCardCC.Text.Length);
            loading.HideOpaqueLayer();
            return;
          }

          cardKey = this.txtCardCC.Text.Replace("'", "''");
          strCom = "SELECT MenberID,CardID,PassWord,MenberName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " MenberName,(SELECT MenberTypeName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName, IsPoint, IsDiscount,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + cardKey + "' or  phone='" + cardKey + "')";
          tbMember = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
  
          
        }

        if (TortaVo.Common.Function.ParamInfo.WRITECARDID == "0")
        {
          // Mode "0" compares the passwords without regard to case. A failed check clears
          // tbMember, so btnOKCC will refuse to check out.
          if (tbMember.Rows[0]["PassWord"].ToString().ToUpper() != txtPWCC.Text.Trim().ToUpper())
          {
            tbMember = new DataTable();
            bf.ShowMsg("会员卡密码不正确！");
            lbMsgCC.Text = "会员卡密码不正确！";
            txtPWCC.Focus();
            txtPWCC.Select(0, this.txtPWCC.Text.Length);
            loading.HideOpaqueLayer();
            return;
          }
        }

        // A card is refused when both IsDeposit and IsPoint are "0".
        if (tbMember.Rows[0]["IsDeposit"].ToString().ToUpper() == "0" && tbMember.Rows[0]["IsPoint"].ToString().ToUpper() == "0")
        {
          tbMember = new DataTable();
          bf.ShowMsg("只有会员卡类型为存储卡或积分卡支持结账！");
          lbMsgCC.Text = "只有会员卡类型为存储卡或积分卡支持结账！";
          txtCardCC.Focus();
          txtCardCC.Select(0, this.txtCardCC.Text.Length);
          loading.HideOpaqueLayer();
          return;
        }
        // An IsUse value of "1" refuses the card.
        if (tbMember.Rows[0]["IsUse"].ToString() == "1")
        {
          tbMember = new DataTable();
          bf.ShowMsg("因当前会员卡已被停用，不能进行结帐！");
          lbMsgCC.Text = "因当前会员卡已被停用，不能进行结帐！";
          txtCardCC.Focus();
          txtCardCC.Select(0, this.txtCardCC.Text.Length);
          loading.HideOpaqueLayer();
          return;
        }
        // EndDate is a yyyyMMdd number, and "00000000" means no expiry. A card is refused once its
        // EndDate is smaller than today's yyyyMMdd value.
        if (tbMember.Rows[0]["EndDate"].ToString() != "00000000")
        {
          if (Convert.ToInt32(tbMember.Rows[0]["EndDate"].ToString()) < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
          {
            tbMember = new DataTable();
            bf.ShowMsg("因当前会员卡已被停用，不能进行结帐！");
            lbMsgCC.Text = "因当前会员卡已被过期，不能进行结帐！";
            txtCardCC.Focus();
            txtCardCC.Select(0, this.txtCardCC.Text.Length);
            loading.HideOpaqueLayer();

            return;
          }
        }


        this.txtNameCC.Text = tbMember.Rows[0]["MenberName"].ToString();
        // The Tags keep MenberID, IsDiscount and IsPoint with the displayed fields for the
        // checkout step.
        this.txtCardCC.Tag = tbMember.Rows[0]["MenberID"].ToString();

        this.txtTypeCC.Text = tbMember.Rows[0]["MenberTypeName"].ToString();
        this.txtMoneyCC.Text = Convert.ToDecimal(tbMember.Rows[0]["Amount"].ToString()).ToString("0.0");
        this.txtMoneyCC.Tag = tbMember.Rows[0]["IsDiscount"].ToString();
        this.txtPointCC.Text = Convert.ToDecimal(tbMember.Rows[0]["Point"].ToString()).ToString("0.0");
        this.txtPointCC.Tag = tbMember.Rows[0]["IsPoint"].ToString();
        this.cmbDisCount.SelectedValue = tbMember.Rows[0]["IsDiscount"];
        this.txtYSCC.Text = txtPriceY.Text;

        string strMsg = "";
        // Stored-value mode is enabled only for cards with a nonzero IsDeposit. Points mode is
        // enabled in both branches below.
        if (Convert.ToDecimal(tbMember.Rows[0]["IsDeposit"].ToString()) == 0)
        {
          this.rdoCC.Checked = false;
          this.rdoCC.Enabled = false;
          strMsg = "";
        }
        else
        {
          this.rdoCC.Enabled = true;
          strMsg = "存值卡结账";
        }

        if (strMsg == "")
        {
         

          this.rdoJF.Enabled = true;
          strMsg = "返积分或积分结账";
        }
        else
        {
          
          this.rdoJF.Enabled = true;
          strMsg = strMsg + ",返积分或积分结账";
        }

        // The message lists what the card offers, e.g. a stored-value card with a discount gives
        // "存值卡结账,返积分或积分结账,打折".
        if (Convert.ToDecimal(tbMember.Rows[0]["IsDiscount"].ToString()) != 0)
        {
          if (strMsg == "")
          {
            strMsg = "打折";
          }
          else
          {
            strMsg = strMsg + ",打折";
          }
        }

        // With both IsPoint and IsDiscount zero, the card is put in stored-value mode and both
        // choices are locked.
        if (Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()) == 0 && Convert.ToDecimal(tbMember.Rows[0]["IsDiscount"].ToString()) == 0)
        {
          this.rdoCC.Checked = true;
          this.rdoCC.Enabled = false;
          this.rdoJF.Checked = false;
          this.rdoJF.Enabled = false;
        }

        if (strMsg != "")
        {
          this.lbMsgCC.Text = "此卡可享受" + strMsg;
        }
        loading.HideOpaqueLayer();

      }
      catch (Exception ex)
      {
        loading.HideOpaqueLayer();
        throw ex;
      }
    }


    private void btnOKCC_Click(object sender, System.EventArgs e)
    {
      // The member table is reset when the panel opens and when btnCC refuses a card, so checkout
      // needs a card that btnCC accepted.
      if (tbMember.Rows.Count == 0)
      {
        bf.ShowMsg("请选择会员信息！");
        return;
      }

      // Stored-value mode needs a balance at least equal to the amount due.
      if (rdoCC.Checked == true)
      {
        if (Convert.ToDecimal(txtMoneyCC.Text) < Convert.ToDecimal(txtYSCC.Text))
        {
          bf.ShowMsg("存值卡余额不足，不能结账！");
          return;
        }
      }
      // Points mode compares the point total directly with the amount due, one point per unit.
      // With neither mode checked, no balance check is made.
      if (rdoJF.Checked == true)
      {
        if (Convert.ToDecimal(txtPointCC.Text) < Convert.ToDecimal(txtYSCC.Text))
        {
          bf.ShowMsg("存值卡余额不足，不能结账！");
          return;
        }
      }

      // Code 1 is member card checkout.
      CheckoutInfo(1,"");
    }

    #endregion

    #region 微信支付

    private void WXQX_Click(object sender, System.EventArgs e)
    {
      // Closing the QR panel only hides it and does not change any payment state.
      pnlWX.Visible = false;
    }

    /// 打印二维码
    private void btnQRPrint_Click(object sender, System.EventArgs e)
    {
      // Builds a receipt from dtConsum by BuyFlag. Flags "1", "5" and "6" print their Price and
      // add it to the total. Flags "2" and "4" print at 0.0, only when PRINTBACK is "0" or "2",
      // and add nothing. Flag "3" prints at 0.0 but adds SPrice × Counts.
      try
      {
        DataTable dtPrintCK = bf.CreatePrintTable(1);

        DataRow dr;
        decimal dclCounts = 0.0m;
        for (int i = 0; i < dtConsum.Rows.Count; i++)
        {
          if (dtConsum.Rows[i]["BuyFlag"].ToString() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString() == "5")
          {
            dr = dtPrintCK.NewRow();
            dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
            dr["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
            dr["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0.0");
            dtPrintCK.Rows.Add(dr);
            dclCounts += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
          }
          else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "2")
          {
            if (TortaVo.Common.Function.ParamInfo.PRINTBACK == "0" || TortaVo.Common.Function.ParamInfo.PRINTBACK == "2")
            {
              dr = dtPrintCK.NewRow();
              dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(退)";
              dr["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
              dr["PC"] = "0.0";
              dtPrintCK.Rows.Add(dr);
            }
          }
          else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "4")
          {
            if (TortaVo.Common.Function.ParamInfo.PRINTBACK == "0" || TortaVo.Common.Function.ParamInfo.PRINTBACK == "2")
            {
              dr = dtPrintCK.NewRow();
              dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(转)";
              dr["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
              dr["PC"] = "0.0";
              dtPrintCK.Rows.Add(dr);
            }

          }
          else if (dtConsum.Rows[i]["BuyFlag"].ToString() == "3")
          {
            dr = dtPrintCK.NewRow();
            dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "(赠)";
            dr["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
            dr["PC"] = "0.0";
            dtPrintCK.Rows.Add(dr);
            // The "(赠)" line prints as 0.0 but still raises the total, e.g. 12 × 2 adds 24.
            dclCounts += Convert.ToDecimal(dtConsum.Rows[i]["SPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
          }


          // This is a separate if, not part of the chain above, but a "6" row matches none of the
          // earlier flags, so no row is counted twice.
          if (dtConsum.Rows[i]["BuyFlag"].ToString() == "6")
          {
            dr = dtPrintCK.NewRow();
            dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString()+"(外)";
            dr["NUM"] = dtConsum.Rows[i]["SPrice"].ToString() + "×" + dtConsum.Rows[i]["Counts"].ToString();
            dr["PC"] = Convert.ToDecimal(dtConsum.Rows[i]["Price"]).ToString("0.0");
            dtPrintCK.Rows.Add(dr);
            dclCounts += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
          }

        }

        string[] strPrint = new string[5];
        strPrint[0] = "账单号：";
        strPrint[1] = "";
        strPrint[2] = "消费总额：" + dclCounts.ToString("0.0");
        // When the total differs from the payable amount, the difference is printed as a discount,
        // e.g. 150 − 128 = 22. The amount to pay always comes from WXZF. Only the differing case
        // fills all five lines.
        if (dclCounts != Convert.ToDecimal(txtPriceY.Text))
        {
          strPrint[3] = "优惠金额：" + Convert.ToDecimal(dclCounts - Convert.ToDecimal(txtPriceY.Text)).ToString("0.0");
          strPrint[4] = "应付金额：" + Convert.ToDecimal(WXZF.Text).ToString("0.0");
        }
        else
        {
          strPrint[3] = "应付金额：" + Convert.ToDecimal(WXZF.Text).ToString("0.0");
        }

        //打印小票
        if (lbPayTitle.Text == "微信支付")
        {
          bf.PrintWeixinPayTag(dtPrintCK, strPrint, (System.Drawing.Image)WxImg.Image.Clone(), "1");
        }
        else
        {
          bf.PrintWeixinPayTag(dtPrintCK, strPrint, (System.Drawing.Image)WxImg.Image.Clone(), "2");
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }


    /// <summary>
    /// 扫码结帐
    /// </summary>
    private void BarcodePay(string code)
    {
      // The panel title chooses between WeChat and Alipay. Every outcome, including a disabled
      // channel and any exception, goes to WexinPayOK. Failures start with "1错误：" for WeChat or
      // "2错误：" for Alipay.
      if (lbPayTitle.Text == "微信支付")
      {
        try
        {
          if (TortaVo.Common.Function.ParamInfo.WEIXIN_PAY != "")
          {
            WXMSG.Visible = false;
            System.Collections.Specialized.NameValueCollection postParams = new System.Collections.Specialized.NameValueCollection();
            // var_data joins "2", VPN_ID, a trade number, the amount and the scanned code with
            // "≌". The trade number is a yyyyMMddHHmmss time followed by a random value from 1 to
            // 9999, with no padding. WeChat gets the amount in cents, e.g. 86.5 becomes 8650.
            postParams.Add("var_data", "2≌" + TortaVo.Common.Function.ParamInfo.VPN_ID + "≌" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + new System.Random().Next(1, 10000).ToString() + "≌" + Convert.ToInt32(Convert.ToDecimal(this.WXZF.Text)*100).ToString() + "≌" + code);
            string strRet = "";
            try
            {
              strRet = bf.LoadingYun(postParams, TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/MicroPay/Run/0");
              WexinPayOK(strRet);
            }
            catch (Exception ex)
            {
              WexinPayOK("1错误：" + ex.Message);
            }
          }
          else
          {
            WexinPayOK("1错误：未开通微信支付");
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
          if (TortaVo.Common.Function.ParamInfo.ALI_PAY != "")
          {
            WXMSG.Visible = false;
            System.Collections.Specialized.NameValueCollection postParams = new System.Collections.Specialized.NameValueCollection();
            // Alipay gets the WXZF text as it stands, not converted to cents.
            postParams.Add("var_data", "2≌" + TortaVo.Common.Function.ParamInfo.VPN_ID + "≌" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + new System.Random().Next(1, 10000).ToString() + "≌" + this.WXZF.Text + "≌" + code);
            string strRet = "";
            try
            {
              strRet = bf.LoadingYun(postParams, TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/BarcodePay/AliPayBarCode/0");
              WexinPayOK(strRet);
            }
            catch (Exception ex)
            {
              WexinPayOK("2错误：" + ex.Message);
            }
          }
          else
          {
            WexinPayOK("2错误：未开通支付宝支付");
          }
        }
        catch (Exception ex)
        {
          WexinPayOK("2错误：" + ex.Message);
        }
      }      
             
    }


    /// <summary>
    /// Any reply containing "错误：" shows the NoPay image and a failure message with the SEVICE_TEL
    /// number from configuration. The first character picks the WeChat or Alipay wording.
    /// </summary>
    public void WexinPayOK(string data)
    {
      if (data.IndexOf("错误：") > -1)
      {
        this.WxImg.Image = TortaVo.Properties.Resources.NoPay;
        if (data.Substring(0, 1) == "1")
        {
          WXMSG.Text = "微信支付失败\n\r详情请咨询电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
        }
        else
        {
          WXMSG.Text = "支付宝支付失败\n\r详情请咨询电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
        }
      }
      else
      {
        // On success, a first character of "1" checks out with code 3 and "2" with code 4, passing
        // the whole reply. Any other first character does nothing.
        if (data.Substring(0, 1) == "1")
        {
          CheckoutInfo(3,data);
        }
        else if(data.Substring(0, 1) == "2")
        {
          CheckoutInfo(4,data);
        }
      }    
    }


    private void btnWX_Click(object sender, System.EventArgs e)
    {
      WeixinPay();
    }
    #endregion



    
  }
}
