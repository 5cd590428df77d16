/*
 * Runs a member points screen where an operator looks up a member by card number, builds a list of
 * goods to exchange for points, and then saves that exchange or grants a typed number of bonus
 * points. The card number is typed, comes from a scanner hook, or is read by an M1Card reader,
 * depending on ParamInfo.WRITECARDID. dtSet holds the pending selection that the add, remove and
 * save handlers share. lbName1.Tag holds the looked-up MenberID and is empty when no usable member
 * is loaded. A save writes TBCardBusiness rows, updates Point in TBMenberInfo, rewrites the card
 * in mode "2", and posts to a remote endpoint when ParamInfo.CHAIN_MEM is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Menbers
{
    /// <summary>
    /// GetPointM_Load must run before any button or grid handler, because SetTable creates dtSet
    /// there and the add, remove and save handlers all read it without a null check.
    /// </summary>
    public class GetPointM : BaseForm
    {
        /// <summary>
        /// Holds the pending exchange list bound to gvPoint1, with one row per goods ID. Num1 is
        /// the count and MinusPoint1 is the count times that item's unit points. It is created once
        /// in SetTable and later cleared, not replaced, so the grid binding stays on the same
        /// table.
        /// </summary>
        private DataTable dtSet;
        /// <summary>
        /// The hook's event is subscribed only in mode "1", it is started in Load and it is stopped
        /// in FormClosing under the same mode test, so the three mode checks must stay in step.
        /// </summary>
        private ScanerHook listener = new ScanerHook();
        public GetPointM()
        {
            InitializeComponent();

            // Subscribing in the constructor attaches the handler once per form instance. Load
            // only starts the hook.
            if (ParamInfo.WRITECARDID == "1")
            {
                listener.ScanerEvent += new ScanerHook.ScanerDelegate(Listener_ScanerEvent);
            }
        }

        /// <summary>
        /// Clears the member labels, loads the goods list, builds dtSet, and then sets how txtID
        /// can be edited for the card mode. Mode "0" is typed input. Mode "1" is read-only, so only
        /// the scanner event fills it. Mode "2" is disabled because GetMenberInfo reads the number
        /// from the card. Any other mode value leaves txtID as the designer set it.
        /// </summary>
        private void GetPointM_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty Tag is the marker for "no member loaded" that later handlers test with
                // Tag.ToString(). The designer never sets Tag, so it must be given a value here
                // before those calls run.
                lbName1.Tag = "";
                lbName1.Text = "";
                lbPoint1.Text = "";

                // If GetPointGoodsInfo throws, the catch below shows the message and the remaining
                // steps are skipped, including SetTable.
                GetPointGoodsInfo();
                SetTable();
                txtID.Focus();
                if (ParamInfo.WRITECARDID == "0")
                {
                    txtID.Enabled = true;
                    txtID.ReadOnly = false;
                }
                else if (ParamInfo.WRITECARDID == "1") //扫描
                {
                    listener.Start();
                    txtID.Enabled = true;
                    txtID.ReadOnly = true;
                }
                else if (ParamInfo.WRITECARDID == "2")
                {
                    txtID.Enabled = false;
                    txtID.ReadOnly = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置已选赠送物品DataTable
        /// </summary>
        private void SetTable()
        {
            // The columns get no DataType, so every cell is stored as a string and the handlers
            // convert with Convert.ToInt32 or ToDecimal on each read. The column names match the
            // DataPropertyName of gvPoint1's columns, which is how the grid shows them.
            dtSet = new DataTable();
            DataColumn cl = new DataColumn("GoodsID1");
            dtSet.Columns.Add(cl);

            cl = new DataColumn("GoodsName1");
            dtSet.Columns.Add(cl);

            cl = new DataColumn("Num1");
            dtSet.Columns.Add(cl);

            cl = new DataColumn("MinusPoint1");
            dtSet.Columns.Add(cl);

            gvPoint1.DataSource = dtSet;
        }

        /// <summary>
        /// 获取可赠送物品表
        /// </summary>
        private void GetPointGoodsInfo()
        {
            try
            {
                // The name column is chosen per language by appending ParamInfo.LANGUAGE_FLAG and
                // is aliased back to GoodsName. That alias is both the grid column's
                // DataPropertyName and the cell name the add handlers read.
                strCom = "SELECT GoodsID,GoodsName" + ParamInfo.LANGUAGE_FLAG + " GoodsName,MinusPoint,MaxNum FROM TBGetPoint";

                gvPointGoods.DataSource = SqlHelper.ExecuteTables(strCom);

                // With no goods rows the add button is disabled, because there would be nothing
                // for it to take from the grid.
                if (gvPointGoods.Rows.Count > 0)
                {
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }
            }
            catch
            {
                // Rethrows so that the caller's catch shows the error. Both Load and
                // btnNewPoint_Click wrap this call.
                throw;
            }
        }

        /// <summary>
        /// 新建兑分物品
        /// </summary>
        private void btnNewPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Any dialog result other than No, Cancel included, reloads the goods list so that
                // goods defined in the dialog appear.
                if (new GetPointS().ShowDialog() == DialogResult.No)
                {
                    //退出不修改
                }
                else
                {
                    GetPointGoodsInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// These four handlers swap the Add and Del button images between the ...0 resource when
        /// the pointer leaves and the ...1 resource while it moves over the button.
        /// </summary>
        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd1;
        }

        private void btnDel_MouseLeave(object sender, EventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
        }

        private void btnDel_MouseMove(object sender, MouseEventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel1;
        }

        /// <summary>
        /// 增加兑分物品
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the goods grid is empty or has no selection.
                if (gvPointGoods.CurrentRow == null)
                {
                    return;
                }

                // Cells are read by column name, so these strings must match the designer column
                // names GoodsID, GoodsName, MinusPoint and MaxNum.
                string strGoodsID = gvPointGoods.CurrentRow.Cells["GoodsID"].Value.ToString();
                string strGoodsName = gvPointGoods.CurrentRow.Cells["GoodsName"].Value.ToString();
                string strMinusPoint = gvPointGoods.CurrentRow.Cells["MinusPoint"].Value.ToString();
                string strMaxNum = gvPointGoods.CurrentRow.Cells["MaxNum"].Value.ToString();

                // Finds an existing pending row with a DataTable filter expression. Every add
                // either increments that row or inserts a new one, so at most one row per goods ID
                // exists and drfind[0] is that row.
                DataRow[] drfind = dtSet.Select("GoodsID1=" + strGoodsID);
                if (drfind.Length > 0)
                {
                    // A MaxNum of 0 skips the limit entirely. Otherwise adding stops once Num1
                    // reaches MaxNum. Example: with MaxNum 3 and Num1 already 3, the message is
                    // shown and the row is left unchanged.
                    if (Convert.ToInt32(strMaxNum) != 0)
                    {
                        if (Convert.ToInt32(strMaxNum) <= Convert.ToInt32(drfind[0]["Num1"].ToString()))
                        {
                            ShowMsg("赠送物品数量不能大于最大赠送数量！");
                            return;
                        }
                    }

                    // MinusPoint1 is recomputed as unit points times the new count rather than
                    // accumulated. Example: with unit 25 and Num1 going from 2 to 3, MinusPoint1
                    // becomes 75.
                    drfind[0]["Num1"] = Convert.ToInt32(drfind[0]["Num1"]) + 1;
                    drfind[0]["MinusPoint1"] = Convert.ToDecimal(strMinusPoint) * Convert.ToInt32(drfind[0]["Num1"]);
                }
                else
                {
                    // A new row starts at count 1, with MinusPoint1 equal to one unit's points.
                    // The first add is allowed whatever MaxNum is.
                    DataRow dr = dtSet.NewRow();
                    dr["GoodsID1"] = strGoodsID;
                    dr["GoodsName1"] = strGoodsName;
                    dr["Num1"] = 1;
                    dr["MinusPoint1"] = strMinusPoint;
                    dtSet.Rows.Add(dr);
                }
                gvPoint1.DataSource = dtSet;

                // Save is enabled only when a member is loaded. A selection built before the
                // lookup gets Save enabled later by GetMenberInfo.
                if (lbName1.Tag.ToString().Trim() != "")
                {
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 减少兑分物品
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Save is disabled first and turned back on at the end only if rows remain and a
                // member is loaded, so emptying the list leaves Save off.
                btnSave.Enabled = false;

                if (gvPoint1.CurrentRow == null)
                {
                    return;
                }

                string strGoodsID = gvPoint1.CurrentRow.Cells["GoodsID1"].Value.ToString();

                DataRow[] drfind = dtSet.Select("GoodsID1=" + strGoodsID);
                if (drfind.Length > 0)
                {
                    // Unit points are recovered from the row itself as total divided by count.
                    // Example: MinusPoint1 90 over Num1 3 gives 30, so removing one leaves 2 items
                    // worth 60.
                    decimal m1 = Convert.ToDecimal(drfind[0]["MinusPoint1"]) / Convert.ToInt32(drfind[0]["Num1"]);

                    drfind[0]["Num1"] = Convert.ToInt32(drfind[0]["Num1"]) - 1;
                    drfind[0]["MinusPoint1"] = Convert.ToDecimal(drfind[0]["MinusPoint1"]) - m1;

                    // Num1 is compared as text. The int written above is stored as the string "0"
                    // in the untyped column, and at that value the row is removed.
                    if (drfind[0]["Num1"].ToString() == "0")
                    {
                        dtSet.Rows.Remove(drfind[0]);
                    }
                }

                gvPoint1.DataSource = dtSet;

                if (dtSet.Rows.Count > 0)
                {
                    if (lbName1.Tag.ToString().Trim() != "")
                    {
                        btnSave.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds one of the double-clicked goods like btnAdd_Click does, with a different limit
        /// test. An existing row grows only while MaxNum is greater than its count, so with MaxNum
        /// 0 the row stays at 1 here. btnAdd_Click instead treats 0 as having no limit.
        /// </summary>
        private void gvPointGoods_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvPointGoods.CurrentRow == null)
                {
                    return;
                }

                string strGoodsID = gvPointGoods.CurrentRow.Cells["GoodsID"].Value.ToString();
                string strGoodsName = gvPointGoods.CurrentRow.Cells["GoodsName"].Value.ToString();
                string strMinusPoint = gvPointGoods.CurrentRow.Cells["MinusPoint"].Value.ToString();
                string strMaxNum = gvPointGoods.CurrentRow.Cells["MaxNum"].Value.ToString();

                DataRow[] drfind = dtSet.Select("GoodsID1=" + strGoodsID);
                if (drfind.Length > 0)
                {
                    if (Convert.ToInt32(strMaxNum) > Convert.ToInt32(drfind[0]["Num1"].ToString()))
                    {
                        drfind[0]["Num1"] = Convert.ToInt32(drfind[0]["Num1"]) + 1;
                        drfind[0]["MinusPoint1"] = Convert.ToDecimal(strMinusPoint) * Convert.ToInt32(drfind[0]["Num1"]);
                    }
                    else
                    {
                        ShowMsg("赠送物品数量不能大于最大赠送数量！");
                        return;
                    }
                }
                else
                {
                    DataRow dr = dtSet.NewRow();
                    dr["GoodsID1"] = strGoodsID;
                    dr["GoodsName1"] = strGoodsName;
                    dr["Num1"] = 1;
                    dr["MinusPoint1"] = strMinusPoint;
                    dtSet.Rows.Add(dr);
                }
                gvPoint1.DataSource = dtSet;

                if (lbName1.Tag.ToString().Trim() != "")
                {
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes one item from the double-clicked pending row using the same steps as
        /// btnDel_Click, including keeping Save disabled unless rows remain and a member is loaded.
        /// </summary>
        private void gvPoint1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                btnSave.Enabled = false;

                if (gvPoint1.CurrentRow == null)
                {
                    return;
                }

                string strGoodsID = gvPoint1.CurrentRow.Cells["GoodsID1"].Value.ToString();

                DataRow[] drfind = dtSet.Select("GoodsID1=" + strGoodsID);
                if (drfind.Length > 0)
                {
                    decimal m1 = Convert.ToDecimal(drfind[0]["MinusPoint1"]) / Convert.ToInt32(drfind[0]["Num1"]);

                    drfind[0]["Num1"] = Convert.ToInt32(drfind[0]["Num1"]) - 1;
                    drfind[0]["MinusPoint1"] = Convert.ToDecimal(drfind[0]["MinusPoint1"]) - m1;

                    if (drfind[0]["Num1"].ToString() == "0")
                    {
                        dtSet.Rows.Remove(drfind[0]);
                    }
                }

                gvPoint1.DataSource = dtSet;

                if (dtSet.Rows.Count > 0)
                {
                    if (lbName1.Tag.ToString().Trim() != "")
                    {
                        btnSave.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存兑分物品
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // When CHAIN_MEM is set, the save is refused unless PING_YN is "1". Without CHAIN_MEM
            // the save runs locally only.
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
            }
            else
            {
                string strBusinessID = "";
                GPParameter[] parms;
                // mcOld and cardOld record a successful card write so that the finally block can
                // write the earlier contents back. saved turns true once the member update has
                // run, and from then on no restore happens.
                M1Card mcOld = null;
                string cardOld = "";
                bool saved = false;

                try
                {
                    if (lbName1.Tag.ToString().Trim() == "")
                    {
                        ShowMsg("请选择要赠送物品的会员信息！");
                        txtID.Focus();
                        return;
                    }
                    if (dtSet.Rows.Count == 0)
                    {
                        ShowMsg("未发现已选赠送物品信息！");
                        return;
                    }

                    decimal MenberAmount = 0,MenberPoint=0;
                    // The balance is read again from TBMenberInfo rather than taken from lbPoint1.
                    // If no row exists for the MenberID, both balances stay 0, so any positive
                    // total fails the check below.
                    strCom = "SELECT Point,Amount,CardID,phone FROM TBMenberInfo WHERE MenberID='" + lbName1.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dtmem = SqlHelper.ExecuteTables(strCom);

                    if (dtmem.Rows.Count > 0)
                    {
                        MenberAmount = Convert.ToDecimal(dtmem.Rows[0]["Amount"].ToString());
                        MenberPoint = Convert.ToDecimal(dtmem.Rows[0]["Point"].ToString());
                    }

                    decimal MinusPoint = 0;
                    for (int i = 0; i < dtSet.Rows.Count; i++)
                    {
                        MinusPoint += Convert.ToDecimal(dtSet.Rows[i]["MinusPoint1"].ToString());
                    }

                    // Example: a balance of 100 with pending rows of 30 and 80 totals 110 and is
                    // refused. A total equal to the balance passes.
                    if (MinusPoint > MenberPoint)
                    {
                        ShowMsg("因当前会员卡的积分不够，不能进行赠送商品！");
                        return;
                    }

                    // In mode "2" the card is rewritten with the reduced balance, as
                    // cardID|amount|points, before any database work. A non-empty return from
                    // Write is treated as failure, and the method returns with nothing saved.
                    if (ParamInfo.WRITECARDID == "2")
                    {
                        M1Card m1 = new M1Card();
                        string stringcard = txtID.Text + "|" + MenberAmount + "|" +
                                           Convert.ToDecimal(Convert.ToDecimal(MenberPoint) -
                                                             Convert.ToDecimal(MinusPoint));
                        if (m1.Write(stringcard) != "")
                        {
                            ShowMsg("写入会员卡发生错误，请核实会员卡设备操作正确！");
                            return;
                        }
                        // mcOld is set only after a successful write, so a failed write is never
                        // rolled back. cardOld rebuilds the earlier contents in the same layout.
                        mcOld = m1;
                        cardOld = txtID.Text + "|" + MenberAmount + "|" + MenberPoint;
                    }

                    // Takes the highest OrderID of this member that starts with the shop ID
                    // followed by the current yyyyMM. Order numbers therefore run per member, shop
                    // and month.
                    strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString().Replace("'", "''") + "' AND SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + ")='" + ParamInfo.SHOP_ID.Replace("'", "''") + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length+1) + ",6)='" + System.DateTime.Now.ToString("yyyyMM") + "'";

                    strBusinessID = SqlHelper.ExecuteScalar(strCom).ToString();

                    // An empty result starts the month's sequence at 0001.
                    if (strBusinessID.Trim() == "")
                    {
                        strBusinessID = ParamInfo.SHOP_ID + System.DateTime.Now.ToString("yyyyMM") + "0001";
                    }
                    else
                    {
                        // Otherwise the digits after the shop ID and month are incremented.
                        // Example: shop ID A01 and last ID A01yyyyMM0041 give Substring(9) =
                        // "0041", which becomes 42 and is formatted as 0042. A count above 9999
                        // formats with five digits.
                        strBusinessID = ParamInfo.SHOP_ID + System.DateTime.Now.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(strBusinessID.Substring(ParamInfo.SHOP_ID.Length + 6)) + 1).ToString("0000"));
                    }

                    //因为保存的时候以大写存储。所以这次也以大写。
                    strBusinessID = strBusinessID.ToUpper();

                    // Each pending row becomes its own TBCardBusiness record with Flag 4 and its
                    // own OrderID.
                    for (int i = 0; i < dtSet.Rows.Count; i++)
                    {
                        // @PointBalance uses a compound subtraction, so MenberPoint drops row by
                        // row and each record stores the running balance. Example: a balance of
                        // 100 with rows of 30 and 20 stores 70, then 50, and MenberPoint ends at
                        // 50 for the member update. @MenberIDMobile carries the goods name, which
                        // the history query after the save reads back.
                        parms = new GPParameter[25]
                            {
                                new GPParameter("@MenberID",lbName1.Tag.ToString()), //会员卡ID
                                new GPParameter("@OrderID",strBusinessID), //业务描述ID
                                new GPParameter("@CardID",txtID.Tag),    //会员卡号
                                new GPParameter("@ShopName", ParamInfo.SHOP_NM), //店铺名称
                                new GPParameter("@Flag", "4"), //业务类型  "1"充值 "2"消费 "3"退菜 "4"积分兑换商品 "5"积分直接 "8"充值卡转让 "9"退卡
                                new GPParameter("@AmountInOut", "0"), //充值金额
                                new GPParameter("@AmountService","0"), //赠送金额    
                                new GPParameter("@InputID",""),   //卡类型
                                new GPParameter("@AmountConsum","0"), //消费额
                                new GPParameter("@AmountMoney","0"),   //[减扣金额]
                                new GPParameter("@AmountPoint","0"), //赠送积分 

                                new GPParameter("@GoodsID", dtSet.Rows[i]["GoodsID1"].ToString()), //物品ID
                                new GPParameter("@GoodsNum",dtSet.Rows[i]["Num1"].ToString()), //物品数量
                                new GPParameter("@MinusPoint",dtSet.Rows[i]["MinusPoint1"].ToString()), //减扣积分
                                new GPParameter("@MenberIDMobile", dtSet.Rows[i]["GoodsName1"].ToString()), //[物品名称]--用作物品名称，加减操作使用

                                new GPParameter("@CardIDMobile",""),
                                new GPParameter("@AmountMobile","0"),
                                new GPParameter("@AmountBalance",MenberAmount),
                                
                                new GPParameter("@PointBalance",MenberPoint-=Convert.ToDecimal(dtSet.Rows[i]["MinusPoint1"].ToString())),
                                new GPParameter("@NewCardID",""), //[转让卡号]

                                new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), //登录时间
                                new GPParameter("@InUser",ParamInfo.USER_ID), //登录账号
                                new GPParameter("@UserName0",ParamInfo.USER_NAME),
                                new GPParameter("@UserName1",ParamInfo.USER_NAME),
                                new GPParameter("@DownDate", System.DateTime.Now.ToString("yyyyMMddHHmmss")) 
                            };


                        strCom = "INSERT INTO TBCardBusiness ";
                        strCom += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                        strCom += "VALUES";
                        strCom += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                        SqlHelper.ExecuteNonQuery(strCom, parms);

                        // The sequence is advanced after each insert but the last, so the next item
                        // gets the following number and, after the loop, strBusinessID is the last
                        // ID actually used.
                        if (i < dtSet.Rows.Count - 1)
                        {
                            strBusinessID = ParamInfo.SHOP_ID + System.DateTime.Now.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(strBusinessID.Substring(ParamInfo.SHOP_ID.Length + 6)) + 1).ToString("0000"));
                        }
                    }

                    //更新会员信息表
                    parms = new GPParameter[2]
                        {
                            new GPParameter("@Point", MenberPoint),
                            new GPParameter("@MenberID", lbName1.Tag.ToString())
                        };
                    // Writes the final running balance, so the stored Point falls by exactly the
                    // summed MinusPoint.
                    strCom = "UPDATE TBMenberInfo SET Point=@Point,States='U' WHERE MenberID=@MenberID";
                    SqlHelper.ExecuteNonQuery(strCom, parms);
                    // From this point on the card is not restored, even if the upload or the
                    // history refresh below throws.
                    saved = true;

                    // 业务数据同步上传 
                    if (ParamInfo.CHAIN_MEM)
                    {

                        // The upload is built only after the local save. var_data joins the VPN
                        // ID, the card ID from TBMenberInfo, the point change and the phone with
                        // the ≌ separator. The change is sent as a negative whole number: a total
                        // of 30 sends -30, and fractions are rounded by Convert.ToInt32.
                        NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                        string wstrCom = ParamInfo.VPN_ID + "≌";
                        wstrCom += dtmem.Rows[0]["CardID"].ToString() + "≌";
                        wstrCom += (Convert.ToInt32(MinusPoint*-1)).ToString() + "≌";
                        wstrCom += dtmem.Rows[0]["phone"].ToString();
                        nvc.Add("var_data", wstrCom);

                        // strUp lists the fields in a fixed order joined by ≌. It carries only the
                        // first pending row's goods name and count, together with the total
                        // MinusPoint and the final balance.
                        string strUp = lbName1.Tag.ToString();   //会员表ID
                        strUp += "≌" + strBusinessID + "";   //业务描述ID
                        strUp += "≌" + txtID.Tag + "";   //会员卡号
                        strUp += "≌" + ParamInfo.SHOP_NM;  //店铺名称
                        strUp += "≌" + "4";    //业务类型 "1"充值 "2"消费 "3"退菜 "4"积分兑换商品 "5"积分直接 "8"充值卡转让 "9"退卡
                        strUp += "≌" + dtSet.Rows[0]["GoodsName1"].ToString();  //物品名称
                        strUp += "≌" + dtSet.Rows[0]["Num1"].ToString();  //数量
                        strUp += "≌" + MinusPoint.ToString();           //减扣积分
                        strUp += "≌" + MenberAmount.ToString(); //余额
                        strUp += "≌" + MenberPoint.ToString();                 //积分
                        strUp += "≌" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); //登录时间
                        strUp += "≌" + ParamInfo.USER_ID;//登录账号
                        strUp += "≌" + ParamInfo.USER_NAME;
                        strUp += "≌" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        nvc.Add("strUp", strUp);

                        try
                        {
                            // The endpoint is ParamInfo.HTTPS followed by the MSW_IP app setting
                            // and a fixed path.
                            string sresult = LoadingYun(nvc, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateMemberPoint/0");
                            // Any non-empty reply is shown as an error. The local save has
                            // already happened, so the history and pending list are still
                            // refreshed below, as after a connection failure.
                            if (sresult.Trim() != "")                      
                            {
                                MessageBox.Show(sresult);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A connection failure only shows the support number from the
                            // SEVICE_TEL setting. The local save stands and execution continues.
                            MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                        }
                    }

                    // Reloads the history, taking names from MenberIDMobile, where this save
                    // stored them. Records with GoodsID '0', written by btnAddPoint_Click, show
                    // the fixed bonus-points label instead.
                    strCom = "SELECT OrderID OrderID2, case GoodsID when '0' then '赠送积分' else MenberIDMobile end GoodsName2,GoodsNum Num2,MinusPoint MinusPoint2,SUBSTR(InDate,1,10) InDate2,UserName" + ParamInfo.LANGUAGE_FLAG + " UserName2 FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString().Replace("'", "''") + "' AND Flag=4";

                    gvPoint2.DataSource = SqlHelper.ExecuteTables(strCom);

                    // Clearing the rows keeps the same table bound, so the next selection starts
                    // empty.
                    dtSet.Rows.Clear();
                    gvPoint1.DataSource = dtSet;
                    btnSave.Enabled = false;
                    ShowMsg("兑分物品赠送成功！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs after both success and exception. It restores the card when the card
                    // was rewritten but the member update was not reached.
                    if (mcOld != null && !saved)
                    {
                        mcOld.Write(cardOld);
                    }
                }
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// Moves focus back to txtID whenever btnFind gains focus, for example after txtID_KeyPress
        /// selects it on Enter.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
            }
            else
            {
                GetMenberInfo();
            }
        }

        /// <summary>
        /// 获取会员信息
        /// </summary>
        private void GetMenberInfo()
        {
            try
            {
                // All member state is reset first, so a failed lookup leaves no earlier member
                // usable for saving or granting points.
                btnAddPoint.Enabled = false;
                btnSave.Enabled = false;

                lbName1.Tag = "";
                lbName1.Text = "";
                lbPoint1.Text = "";
                // txtID.Tag holds the confirmed card number that the saves send as @CardID. It is
                // cleared so a failed lookup leaves no stale number.
                txtID.Tag = "";

                // Modes "0" and "1" both need a number already in txtID, whether typed or filled
                // by the scanner.
                if (ParamInfo.WRITECARDID == "0")
                {
                    if (txtID.Text.Trim() == "")
                    {
                        ShowMsg("请输入要查询的会员卡号！");
                        txtID.Focus();
                        return;
                    }
                }
                else if (ParamInfo.WRITECARDID == "1")
                {
                    if (txtID.Text.Trim() == "")
                    {
                        ShowMsg("请输入要查询的会员卡号！");
                        txtID.Focus();
                        return;
                    }
                }
                else if (ParamInfo.WRITECARDID == "2")
                {
                    // In mode "2" the card is read, and the text before the first | becomes the
                    // card number, matching the cardID|amount|points layout written on save.
                    M1Card m1 = new M1Card();
                    txtID.Text = m1.Read(20).Split('|')[0];
                }
                if (ParamInfo.CHAIN_MEM)
                {
                    string awstrCom = gf.checkServerMemberInfo(txtID.Text);
                }

                // IsUse 0 is shown as 使用 and any other value as 停用. The text is tested again
                // further down.
                strCom = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,MenberTypeID,PassWord,Point,CASE IsUse WHEN 0 THEN '使用' ELSE '停用' END IsUse FROM TBMenberInfo WHERE CardID='" + txtID.Text.Replace("'", "''") + "'";

                DataTable dt = SqlHelper.ExecuteTables(strCom);

                // With no local member row, getServerMemberInfo is asked. A result of 0 means not
                // found. Any other result reruns this method so the lookup is repeated against the
                // local table.
                if (dt.Rows.Count == 0)
                {
                    GlovalFunction gl = new GlovalFunction();
                    if (gl.getServerMemberInfo(txtID.Text) == 0)
                    {
                        ShowMsg("所输入的会员卡号不正确！");
                        txtID.Focus();
                        return;
                    }
                    else
                    {
                        GetMenberInfo(); 
                        return;
                    }
                }

                // The labels are filled before the status check, so a stopped member's name and
                // points stay visible even though Tag is cleared.
                lbName1.Tag = dt.Rows[0]["MenberID"].ToString();
                lbName1.Text = dt.Rows[0]["MenberName"].ToString();
                lbPoint1.Text = dt.Rows[0]["Point"].ToString();
                txtID.Tag = txtID.Text;

                // The history names come from TBGetPoint through a subquery in the current
                // language. Rows with GoodsID '0' show the bonus-points label.
                strCom = "SELECT OrderID OrderID2, case GoodsID when '0' then '赠送积分' else (SELECT GoodsName" + ParamInfo.LANGUAGE_FLAG + " FROM TBGetPoint WHERE GoodsID=TBCardBusiness.GoodsID) end GoodsName2,GoodsNum Num2,MinusPoint MinusPoint2,SUBSTR(InDate,1,10) InDate2,UserName" + ParamInfo.LANGUAGE_FLAG + " UserName2 FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString().Replace("'", "''") + "' AND Flag=4";

                gvPoint2.DataSource = SqlHelper.ExecuteTables(strCom);

                // A stopped member has Tag cleared, which keeps the add and save paths from
                // enabling Save. The method returns before btnAddPoint is enabled.
                if (dt.Rows[0]["IsUse"].ToString() == "停用")
                {
                    ShowMsg("因当前会员状态为停用，不能享受赠送物品！");
                    lbName1.Tag = "";
                    return;
                }

                btnAddPoint.Enabled = true;

                // A selection built before the lookup can be saved right away.
                if (dtSet.Rows.Count > 0)
                {
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvPoint2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (lbName1.Tag.ToString().Trim() == "")
                {
                    return;
                }

                if (gvPoint2.Rows.Count == 0)
                {
                    return;
                }

                if (gvPoint2.CurrentRow == null)
                {
                    return;
                }

               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnFind.Select();
            }
        }

        /// <summary>
        /// 积分赠送
        /// </summary>
        private void btnAddPoint_Click(object sender, EventArgs e)
        {
            // Uses the same server-reachability guard as btnSave_Click and btnFind_Click.
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
            }
            else
            {
                decimal addPoint;
                // Rejects empty or non-decimal text before anything is written to the card or the
                // database.
                if (txtPoint.Text.Trim() == "" || !decimal.TryParse(txtPoint.Text, out addPoint))
                {
                    ShowMsg("请正确输入赠送积分额！");
                    txtPoint.Focus();
                }
                else
                {
                    string strBusinessID = "";
                    GPParameter[] parms;

                    // Reads the current balance again. A missing member row leaves both balances
                    // at 0.
                    decimal MenberAmount = 0, MenberPoint = 0;
                    strCom = "SELECT Point,Amount,CardID,phone FROM TBMenberInfo WHERE MenberID='" + lbName1.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dtmem = SqlHelper.ExecuteTables(strCom);

                    if (dtmem.Rows.Count > 0)
                    {
                        MenberAmount = Convert.ToDecimal(dtmem.Rows[0]["Amount"].ToString());
                        MenberPoint = Convert.ToDecimal(dtmem.Rows[0]["Point"].ToString());
                    }

                    // In mode "2" the card gets the raised balance first. If the write fails,
                    // nothing is written to the database.
                    if (ParamInfo.WRITECARDID == "2")
                    {
                        M1Card m1 = new M1Card();
                        string stringcard = txtID.Text + "|" + MenberAmount + "|" +
                                           Convert.ToDecimal(Convert.ToDecimal(MenberPoint) +
                                                             Convert.ToDecimal(txtPoint.Text));
                        if (m1.Write(stringcard) != "")
                        {
                            ShowMsg("写入会员卡发生错误，请核实会员卡设备操作正确！");
                            return;
                        }
                    }

                    // Uses the same per-member, per-shop, per-month OrderID numbering as
                    // btnSave_Click.
                    strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString().Replace("'", "''") + "' AND SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + ")='" + ParamInfo.SHOP_ID.Replace("'", "''") + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1) + ",6)='" + System.DateTime.Now.ToString("yyyyMM") + "'";

                    strBusinessID = SqlHelper.ExecuteScalar(strCom).ToString();

                    if (strBusinessID.Trim() == "")
                    {
                        strBusinessID = ParamInfo.SHOP_ID + System.DateTime.Now.ToString("yyyyMM") + "0001";
                    }
                    else
                    {
                        strBusinessID = ParamInfo.SHOP_ID + System.DateTime.Now.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(strBusinessID.Substring(ParamInfo.SHOP_ID.Length + 6)) + 1).ToString("0000"));
                    }

                    strBusinessID = strBusinessID.ToUpper();

                    string strUp = "";
                    // GoodsID "0" and GoodsNum "0" mark a bonus-points record, and @MinusPoint
                    // carries the granted points. @PointBalance raises MenberPoint in place.
                    // Example: 100 plus 25 stores 125, and the member update below writes the same
                    // 125.
                    parms = new GPParameter[25]
                        {
                            new GPParameter("@MenberID",lbName1.Tag.ToString()),
                            new GPParameter("@OrderID",strBusinessID),
                            new GPParameter("@CardID",txtID.Tag),
                            new GPParameter("@ShopName", ParamInfo.SHOP_NM),
                            new GPParameter("@Flag", "4"),
                            new GPParameter("@AmountInOut", "0"),
                            new GPParameter("@AmountService","0"), 
                            new GPParameter("@InputID",""), 
                            new GPParameter("@AmountConsum","0"), 
                            new GPParameter("@AmountMoney","0"), 
                            new GPParameter("@AmountPoint","0"), 
                            new GPParameter("@GoodsID", "0"), 
                            new GPParameter("@GoodsNum","0"), 
                            new GPParameter("@MinusPoint",txtPoint.Text), 
                            new GPParameter("@MenberIDMobile", ""), 
                            new GPParameter("@CardIDMobile",""), 
                            new GPParameter("@AmountMobile","0"), 
                            new GPParameter("@AmountBalance",MenberAmount),
                            new GPParameter("@PointBalance",MenberPoint+=Convert.ToDecimal(txtPoint.Text)),
                            new GPParameter("@NewCardID",""), 
                            new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            new GPParameter("@InUser",ParamInfo.USER_ID),
                            new GPParameter("@UserName0",ParamInfo.USER_NAME),
                            new GPParameter("@UserName1",ParamInfo.USER_NAME),
                            new GPParameter("@DownDate", System.DateTime.Now.ToString("yyyyMMddHHmmss"))                        
                        };

                    // Built after the parameter array, so MenberPoint here already includes the
                    // granted points.
                    strUp = lbName1.Tag.ToString();  //会员表ID
                    strUp += "≌" + strBusinessID + "";   //业务描述ID
                    strUp += "≌" + txtID.Tag + "";   //会员卡号
                    strUp += "≌" + ParamInfo.SHOP_NM;  //店铺名称
                    strUp += "≌" + "4";    //业务类型  
                    strUp += "≌" + "0"; //物品ID
                    strUp += "≌" + "0"; //物品数量
                    strUp += "≌" + txtPoint.Text;          //赠送积分
                    strUp += "≌" + MenberAmount;  //余额
                    strUp += "≌" + MenberPoint;                 //积分
                    strUp += "≌" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); //登录时间
                    strUp += "≌" + ParamInfo.USER_ID;//登录账号
                    strUp += "≌" + ParamInfo.USER_NAME;
                    strUp += "≌" + System.DateTime.Now.ToString("yyyyMMddHHmmss");

                    strCom = "INSERT INTO TBCardBusiness ";
                    strCom += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                    strCom += "VALUES";
                    strCom += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";

                    // Order matters here: the history record is inserted, then the member balance
                    // is updated, then the history grid is reloaded so it shows the new record.
                    SqlHelper.ExecuteNonQuery(strCom, parms);

                    parms = new GPParameter[2]
                        {
                            new GPParameter("@Point", MenberPoint),
                            new GPParameter("@MenberID", lbName1.Tag.ToString())
                        };
                    strCom = "UPDATE TBMenberInfo SET Point=@Point,States='U' WHERE MenberID=@MenberID";

                    SqlHelper.ExecuteNonQuery(strCom, parms);

                    strCom = "SELECT OrderID OrderID2, case GoodsID when '0' then '赠送积分' else (SELECT GoodsName" + ParamInfo.LANGUAGE_FLAG + " FROM TBGetPoint WHERE GoodsID=TBCardBusiness.GoodsID) end GoodsName2,GoodsNum Num2,MinusPoint MinusPoint2,SUBSTR(InDate,1,10) InDate2,UserName" + ParamInfo.LANGUAGE_FLAG + " UserName2 FROM TBCardBusiness WHERE MenberID='" + lbName1.Tag.ToString().Replace("'", "''") + "' AND Flag=4";

                    gvPoint2.DataSource = SqlHelper.ExecuteTables(strCom);

                    // The upload mirrors btnSave_Click's, except that the point change is sent as
                    // the typed text with a positive sign.
                    if (ParamInfo.CHAIN_MEM)
                    {
                        
                        NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                        string wstrCom = ParamInfo.VPN_ID + "≌";
                        wstrCom += dtmem.Rows[0]["CardID"].ToString() + "≌";
                        wstrCom += txtPoint.Text + "≌";
                        wstrCom += dtmem.Rows[0]["phone"].ToString();
                        nvc.Add("var_data", wstrCom);
                        nvc.Add("strUp", strUp);

                        try
                        {
                            string sresult = LoadingYun(nvc, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateMemberPoint/0");
                            // A non-empty reply is shown, and the method returns before the
                            // selection is cleared and btnAddPoint is disabled. The database rows
                            // are already written at this point.
                            if (sresult.Trim() != "")
                            {
                                MessageBox.Show(sresult);
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                        }
                    }

                    // Clears the pending goods selection too, and disables btnAddPoint until the
                    // next successful lookup.
                    dtSet.Rows.Clear();
                    gvPoint1.DataSource = dtSet;
                    btnAddPoint.Enabled = false;

                    ShowMsg("积分赠送成功！");
                }
            }
        }

        private void GetPointM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the hook only in the mode where Load started it.
            if (ParamInfo.WRITECARDID == "1")
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Fills txtID with the scanned code. The member lookup still runs only through
        /// btnFind_Click.
        /// </summary>
        private void Listener_ScanerEvent(ScanerHook.ScanerCodes codes)
        {
            txtID.Text = codes.Result;
        }

        /// <summary>
        /// Designer component container that Dispose releases along with the base form's resources.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Each grid column's DataPropertyName matches a dtSet column or an
        /// SQL alias, and each column Name matches the Cells keys the handlers read, so renaming
        /// one side leaves the column empty or makes the lookup throw. All three grids are
        /// read-only with single, full-row selection, so CurrentRow is the row the handlers act on.
        /// btnSave and btnAddPoint start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetPointM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.gbPoint = new System.Windows.Forms.GroupBox();
            this.gvPointGoods = new System.Windows.Forms.DataGridView();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinusPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNewPoint = new TortaVo.Common.Controls.ImageButton();
            this.gpPoint1 = new System.Windows.Forms.GroupBox();
            this.gvPoint1 = new System.Windows.Forms.DataGridView();
            this.GoodsID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Num1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinusPoint1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.gbPoint3 = new System.Windows.Forms.GroupBox();
            this.gvPoint2 = new System.Windows.Forms.DataGridView();
            this.GoodsName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Num2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinusPoint2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbName = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbPoint1 = new System.Windows.Forms.Label();
            this.lbPoint = new System.Windows.Forms.Label();
            this.btnAddPoint = new TortaVo.Common.Controls.ImageButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPoint = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPointGoods)).BeginInit();
            this.gpPoint1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPoint1)).BeginInit();
            this.gbPoint3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPoint2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(454, 24);
            this.txtID.MaxLength = 20;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(117, 21);
            this.txtID.TabIndex = 134;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(365, 30);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(83, 15);
            this.lbID.TabIndex = 135;
            this.lbID.Text = "会员卡号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbPoint
            // 
            this.gbPoint.Controls.Add(this.gvPointGoods);
            this.gbPoint.Controls.Add(this.btnNewPoint);
            this.gbPoint.Location = new System.Drawing.Point(12, 118);
            this.gbPoint.Name = "gbPoint";
            this.gbPoint.Size = new System.Drawing.Size(286, 275);
            this.gbPoint.TabIndex = 136;
            this.gbPoint.TabStop = false;
            this.gbPoint.Text = "可选赠送物品列表";
            // 
            // gvPointGoods
            // 
            this.gvPointGoods.AllowUserToAddRows = false;
            this.gvPointGoods.AllowUserToDeleteRows = false;
            this.gvPointGoods.AllowUserToOrderColumns = true;
            this.gvPointGoods.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvPointGoods.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPointGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvPointGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPointGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsID,
            this.GoodsName,
            this.MinusPoint,
            this.MaxNum,
            this.dataGridViewTextBoxColumn5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvPointGoods.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvPointGoods.EnableHeadersVisualStyles = false;
            this.gvPointGoods.Location = new System.Drawing.Point(6, 55);
            this.gvPointGoods.MultiSelect = false;
            this.gvPointGoods.Name = "gvPointGoods";
            this.gvPointGoods.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPointGoods.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvPointGoods.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvPointGoods.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvPointGoods.RowTemplate.Height = 23;
            this.gvPointGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPointGoods.Size = new System.Drawing.Size(272, 214);
            this.gvPointGoods.TabIndex = 18;
            this.gvPointGoods.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvPointGoods_CellMouseDoubleClick);
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "GoodsID";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Visible = false;
            this.GoodsID.Width = 5;
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "物品名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 120;
            // 
            // MinusPoint
            // 
            this.MinusPoint.DataPropertyName = "MinusPoint";
            dataGridViewCellStyle5.Format = "N2";
            this.MinusPoint.DefaultCellStyle = dataGridViewCellStyle5;
            this.MinusPoint.HeaderText = "减扣积分";
            this.MinusPoint.Name = "MinusPoint";
            this.MinusPoint.ReadOnly = true;
            this.MinusPoint.Width = 60;
            // 
            // MaxNum
            // 
            this.MaxNum.DataPropertyName = "MaxNum";
            dataGridViewCellStyle6.Format = "N2";
            this.MaxNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.MaxNum.HeaderText = "最大数量";
            this.MaxNum.Name = "MaxNum";
            this.MaxNum.ReadOnly = true;
            this.MaxNum.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // btnNewPoint
            // 
            this.btnNewPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnNewPoint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewPoint.BackgroundImage")));
            this.btnNewPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewPoint.FlatAppearance.BorderSize = 0;
            this.btnNewPoint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNewPoint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNewPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewPoint.ForeColor = System.Drawing.Color.White;
            this.btnNewPoint.Location = new System.Drawing.Point(6, 20);
            this.btnNewPoint.Name = "btnNewPoint";
            this.btnNewPoint.Size = new System.Drawing.Size(105, 29);
            this.btnNewPoint.TabIndex = 17;
            this.btnNewPoint.Text = "新建兑分物品";
            this.btnNewPoint.UseVisualStyleBackColor = true;
            this.btnNewPoint.Click += new System.EventHandler(this.btnNewPoint_Click);
            // 
            // gpPoint1
            // 
            this.gpPoint1.Controls.Add(this.gvPoint1);
            this.gpPoint1.Controls.Add(this.btnSave);
            this.gpPoint1.Location = new System.Drawing.Point(349, 118);
            this.gpPoint1.Name = "gpPoint1";
            this.gpPoint1.Size = new System.Drawing.Size(282, 275);
            this.gpPoint1.TabIndex = 137;
            this.gpPoint1.TabStop = false;
            this.gpPoint1.Text = "已选赠送物品列表";
            // 
            // gvPoint1
            // 
            this.gvPoint1.AllowUserToAddRows = false;
            this.gvPoint1.AllowUserToDeleteRows = false;
            this.gvPoint1.AllowUserToOrderColumns = true;
            this.gvPoint1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvPoint1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPoint1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvPoint1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPoint1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsID1,
            this.GoodsName1,
            this.Num1,
            this.MinusPoint1,
            this.dataGridViewTextBoxColumn7});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvPoint1.DefaultCellStyle = dataGridViewCellStyle8;
            this.gvPoint1.EnableHeadersVisualStyles = false;
            this.gvPoint1.Location = new System.Drawing.Point(6, 55);
            this.gvPoint1.MultiSelect = false;
            this.gvPoint1.Name = "gvPoint1";
            this.gvPoint1.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPoint1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gvPoint1.RowHeadersVisible = false;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.gvPoint1.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.gvPoint1.RowTemplate.Height = 23;
            this.gvPoint1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPoint1.Size = new System.Drawing.Size(270, 214);
            this.gvPoint1.TabIndex = 19;
            this.gvPoint1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvPoint1_CellMouseDoubleClick);
            // 
            // GoodsID1
            // 
            this.GoodsID1.DataPropertyName = "GoodsID1";
            this.GoodsID1.HeaderText = "GoodsID1";
            this.GoodsID1.Name = "GoodsID1";
            this.GoodsID1.ReadOnly = true;
            this.GoodsID1.Visible = false;
            this.GoodsID1.Width = 5;
            // 
            // GoodsName1
            // 
            this.GoodsName1.DataPropertyName = "GoodsName1";
            this.GoodsName1.HeaderText = "物品名称";
            this.GoodsName1.Name = "GoodsName1";
            this.GoodsName1.ReadOnly = true;
            this.GoodsName1.Width = 120;
            // 
            // Num1
            // 
            this.Num1.DataPropertyName = "Num1";
            dataGridViewCellStyle11.Format = "N2";
            this.Num1.DefaultCellStyle = dataGridViewCellStyle11;
            this.Num1.HeaderText = "数量";
            this.Num1.Name = "Num1";
            this.Num1.ReadOnly = true;
            this.Num1.Width = 50;
            // 
            // MinusPoint1
            // 
            this.MinusPoint1.DataPropertyName = "MinusPoint1";
            dataGridViewCellStyle12.Format = "N2";
            this.MinusPoint1.DefaultCellStyle = dataGridViewCellStyle12;
            this.MinusPoint1.HeaderText = "减扣积分";
            this.MinusPoint1.Name = "MinusPoint1";
            this.MinusPoint1.ReadOnly = true;
            this.MinusPoint1.Width = 70;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.HeaderText = "";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(144, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(132, 29);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "保存当前赠送物品";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbPoint3
            // 
            this.gbPoint3.Controls.Add(this.gvPoint2);
            this.gbPoint3.Location = new System.Drawing.Point(12, 401);
            this.gbPoint3.Name = "gbPoint3";
            this.gbPoint3.Size = new System.Drawing.Size(619, 178);
            this.gbPoint3.TabIndex = 138;
            this.gbPoint3.TabStop = false;
            this.gbPoint3.Text = "历时赠送物品列表";
            // 
            // gvPoint2
            // 
            this.gvPoint2.AllowUserToAddRows = false;
            this.gvPoint2.AllowUserToDeleteRows = false;
            this.gvPoint2.AllowUserToOrderColumns = true;
            this.gvPoint2.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvPoint2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPoint2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.gvPoint2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPoint2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName2,
            this.Num2,
            this.MinusPoint2,
            this.InDate2,
            this.UserName2,
            this.OrderID2,
            this.dataGridViewTextBoxColumn13});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvPoint2.DefaultCellStyle = dataGridViewCellStyle14;
            this.gvPoint2.EnableHeadersVisualStyles = false;
            this.gvPoint2.Location = new System.Drawing.Point(6, 20);
            this.gvPoint2.MultiSelect = false;
            this.gvPoint2.Name = "gvPoint2";
            this.gvPoint2.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPoint2.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.gvPoint2.RowHeadersVisible = false;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            this.gvPoint2.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.gvPoint2.RowTemplate.Height = 23;
            this.gvPoint2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPoint2.Size = new System.Drawing.Size(607, 152);
            this.gvPoint2.TabIndex = 19;
            // 
            // GoodsName2
            // 
            this.GoodsName2.DataPropertyName = "GoodsName2";
            this.GoodsName2.HeaderText = "物品名称";
            this.GoodsName2.Name = "GoodsName2";
            this.GoodsName2.ReadOnly = true;
            this.GoodsName2.Width = 150;
            // 
            // Num2
            // 
            this.Num2.DataPropertyName = "Num2";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.Num2.DefaultCellStyle = dataGridViewCellStyle17;
            this.Num2.HeaderText = "数量";
            this.Num2.Name = "Num2";
            this.Num2.ReadOnly = true;
            this.Num2.Width = 60;
            // 
            // MinusPoint2
            // 
            this.MinusPoint2.DataPropertyName = "MinusPoint2";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.MinusPoint2.DefaultCellStyle = dataGridViewCellStyle18;
            this.MinusPoint2.HeaderText = "减扣积分";
            this.MinusPoint2.Name = "MinusPoint2";
            this.MinusPoint2.ReadOnly = true;
            // 
            // InDate2
            // 
            this.InDate2.DataPropertyName = "InDate2";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InDate2.DefaultCellStyle = dataGridViewCellStyle19;
            this.InDate2.HeaderText = "兑分日期";
            this.InDate2.Name = "InDate2";
            this.InDate2.ReadOnly = true;
            // 
            // UserName2
            // 
            this.UserName2.DataPropertyName = "UserName2";
            this.UserName2.HeaderText = "经办人";
            this.UserName2.Name = "UserName2";
            this.UserName2.ReadOnly = true;
            // 
            // OrderID2
            // 
            this.OrderID2.DataPropertyName = "OrderID2";
            this.OrderID2.HeaderText = "OrderID";
            this.OrderID2.Name = "OrderID2";
            this.OrderID2.ReadOnly = true;
            this.OrderID2.Visible = false;
            this.OrderID2.Width = 5;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn13.HeaderText = "";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(12, 25);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(66, 18);
            this.lbName.TabIndex = 141;
            this.lbName.Text = "会员名称：";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(304, 295);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(39, 25);
            this.btnDel.TabIndex = 140;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.MouseLeave += new System.EventHandler(this.btnDel_MouseLeave);
            this.btnDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDel_MouseMove);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(304, 225);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(39, 25);
            this.btnAdd.TabIndex = 139;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(577, 9);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 133;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // lbName1
            // 
            this.lbName1.AutoSize = true;
            this.lbName1.ForeColor = System.Drawing.Color.Red;
            this.lbName1.Location = new System.Drawing.Point(76, 27);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(41, 12);
            this.lbName1.TabIndex = 144;
            this.lbName1.Text = "label1";
            // 
            // lbPoint1
            // 
            this.lbPoint1.AutoSize = true;
            this.lbPoint1.ForeColor = System.Drawing.Color.Red;
            this.lbPoint1.Location = new System.Drawing.Point(278, 27);
            this.lbPoint1.Name = "lbPoint1";
            this.lbPoint1.Size = new System.Drawing.Size(41, 12);
            this.lbPoint1.TabIndex = 148;
            this.lbPoint1.Text = "label1";
            // 
            // lbPoint
            // 
            this.lbPoint.Location = new System.Drawing.Point(200, 25);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(80, 18);
            this.lbPoint.TabIndex = 147;
            this.lbPoint.Text = "当前积分：";
            this.lbPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddPoint
            // 
            this.btnAddPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnAddPoint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddPoint.BackgroundImage")));
            this.btnAddPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddPoint.Enabled = false;
            this.btnAddPoint.FlatAppearance.BorderSize = 0;
            this.btnAddPoint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddPoint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPoint.ForeColor = System.Drawing.Color.White;
            this.btnAddPoint.Location = new System.Drawing.Point(526, 13);
            this.btnAddPoint.Name = "btnAddPoint";
            this.btnAddPoint.Size = new System.Drawing.Size(87, 29);
            this.btnAddPoint.TabIndex = 151;
            this.btnAddPoint.Text = "赠送积分";
            this.btnAddPoint.UseVisualStyleBackColor = true;
            this.btnAddPoint.Click += new System.EventHandler(this.btnAddPoint_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPoint);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnAddPoint);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(619, 48);
            this.groupBox1.TabIndex = 152;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "赠送积分";
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(403, 18);
            this.txtPoint.MaxLength = 20;
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(117, 21);
            this.txtPoint.TabIndex = 152;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(314, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 15);
            this.label1.TabIndex = 153;
            this.label1.Text = "赠送积分数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GetPointM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 581);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbPoint1);
            this.Controls.Add(this.lbPoint);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gbPoint3);
            this.Controls.Add(this.gpPoint1);
            this.Controls.Add(this.gbPoint);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btnFind);
            this.Name = "GetPointM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GetPointM";
            this.Load += new System.EventHandler(this.GetPointM_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetPointM_FormClosing);
            this.gbPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPointGoods)).EndInit();
            this.gpPoint1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPoint1)).EndInit();
            this.gbPoint3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPoint2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Text is the card number being entered. Tag holds the number confirmed by the last
        /// successful lookup.
        /// </summary>
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.GroupBox gbPoint;
        private System.Windows.Forms.GroupBox gpPoint1;
        private System.Windows.Forms.GroupBox gbPoint3;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private TortaVo.Common.Controls.ImageButton btnNewPoint;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.DataGridView gvPointGoods;
        private System.Windows.Forms.DataGridView gvPoint1;
        private System.Windows.Forms.DataGridView gvPoint2;
        private System.Windows.Forms.Label lbName;
        /// <summary>
        /// Tag holds the loaded MenberID and is empty when no usable member is loaded.
        /// </summary>
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbPoint1;
        private System.Windows.Forms.Label lbPoint;
        private TortaVo.Common.Controls.ImageButton btnAddPoint;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Bonus points to grant, parsed only when btnAddPoint is clicked.
        /// </summary>
        private System.Windows.Forms.TextBox txtPoint;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// These column names are the Cells keys read by btnAdd_Click and the goods double-click
        /// handler.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinusPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        /// <summary>
        /// GoodsID1 is hidden but read as a Cells key by both remove handlers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinusPoint1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        /// <summary>
        /// These columns bind to the GoodsName2 to OrderID2 aliases of the history queries.
        /// OrderID2 is hidden.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinusPoint2;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate2;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
    }
}
