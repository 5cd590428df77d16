/*
 * Replaces a member's card number. On load it fills the read-only labels with the member's ID,
 * name and current card from TBMenberInfo. On save it checks the new number, optionally writes it
 * to an M1 card, and in chain mode sends the member's row to a remote server. It then inserts a
 * TBCardBusiness record and updates the member's CardID. Both handlers share the menberID_ given
 * to the constructor, plus strCom, gf, ShowMsg and LoadingYun inherited from BaseForm. Each save
 * check returns early, so a failed step stops the later ones.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Menbers
{
    /// <summary>
    /// 会员换卡页面
    /// </summary>
    public partial class CardChangeS :TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Member key passed to the constructor; every member query in both handlers filters on it,
        /// with single quotes doubled before it is spliced into SQL.
        /// </summary>
        string menberID_ = "";
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public CardChangeS(string menberID)
        {
            InitializeComponent();
            // The Load handler wired in InitializeComponent reads this field later, when the form
            // is shown, so it is already set by then.
            this.menberID_ = menberID;
        }

        #region--事件部分----
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void CardChangeS_Load(object sender, EventArgs e)
        {
            try
            {
                // In chain-member mode the server check runs with the member ID before the local
                // lookup below.
                if (ParamInfo.CHAIN_MEM)
                {
                    string r = gf.checkServerMemberInfo(this.menberID_);
                }
                // The name column is picked by appending LANGUAGE_FLAG, so a flag of "0" reads
                // MenberName0 and aliases it as MenberName; only the first returned row is used.
                strCom = "SELECT MenberName"+ParamInfo.LANGUAGE_FLAG+" MenberName,CardID FROM TBMenberInfo WHERE MenberID='" + this.menberID_.Replace("'", "''") + "'";
                DataTable dtRtn = SqlHelper.ExecuteTables(strCom);
                // With no matching member the labels stay blank and saving is disabled, so
                // btnSave_Click cannot run for an unknown ID.
                if (dtRtn.Rows.Count == 0)
                {
                    this.btnSave.Enabled = false;
                    return;
                }
                this.txtMenberID.Text = this.menberID_;
                this.txtName.Text = dtRtn.Rows[0]["MenberName"].ToString();
                this.txtCardID0.Text = dtRtn.Rows[0]["CardID"].ToString();
                // The new-number box starts empty, so the empty-input check on save fires until
                // something is typed.
                this.txtCardID1.Text = "";
                // 设定焦点
                this.txtCardID1.Select();
                // 设定焦点
                this.txtCardID1.Select();
            }
            catch (Exception ex)
            {
                // Errors are only reported; the form stays open with whatever fields were filled
                // before the failure.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 点击保存按钮
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In chain mode the change is refused unless PING_YN is "1"; this runs before any
            // input check or write.
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
                return;
            }

            try
            {
                #region--取得数据----
                // 1.验证输入
                if (this.txtCardID1.Text.Trim() == "")
                {
                    // Whitespace-only input counts as empty because the text is trimmed before
                    // comparing.
                    ShowMsg("请输入新会员卡号码！");
                    this.txtCardID1.Focus();
                    return;
                }
                // Uniqueness is checked across all members, so a number already used by anyone,
                // this member included, is rejected.
                strCom = "SELECT COUNT(*) FROM TBMenberInfo WHERE CardID='" + this.txtCardID1.Text.Trim().Replace("'", "''") + "'";
                if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom)) > 0)
                {
                    ShowMsg("系统中已经存在当前的会员卡号，请输入其它卡号！");
                    this.txtCardID1.Focus();
                    return;
                }

                // When WRITECARDID is "2" the bare new number is written to the card before any
                // database change; a non-empty return string is treated as an error and stops the
                // save.
                if (ParamInfo.WRITECARDID == "2")
                {
                    TortaVo.Common.Function.M1Card m1Card = new TortaVo.Common.Function.M1Card();
                    String retStr = m1Card.Write(this.txtCardID1.Text + "");
                    if (retStr != "")
                    {
                        ShowMsg("写入会员卡发生错误，请核实会员卡设备操作正确！");
                        return;
                    }
                }

                if (ParamInfo.CHAIN_MEM)
                {
                    NameValueCollection lc_col = new NameValueCollection();
                    // The payload is VPN_ID, then each selected column value, with "≌" after each
                    // one, and finally the new number uppercased. For VPN_ID "AB" it begins "AB≌",
                    // followed by the 21 column values.
                    String var_data = ParamInfo.VPN_ID + "≌";

                    // The row is looked up by the old card number shown in txtCardID0, not by
                    // member ID. If nothing matches, only VPN_ID and "≌" are sent.
                    strCom = "select MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,Sex,Birthday,phone,Point,Amount,IsUse,EndDate,States,InDate,InUser,IsPoint,IsDiscount,IsDeposit,YijiFenxiao,ErjiFenxiao from TBMenberInfo where  CardID='" + this.txtCardID0.Text.Replace("'", "''") + "'";
                    DataTable dt_data = SqlHelper.ExecuteTables(strCom);
                    if (dt_data.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_data.Columns.Count; i++)
                        {
                            var_data = var_data + dt_data.Rows[0][i].ToString() + "≌";
                        }
                        var_data = var_data + txtCardID1.Text.ToUpper();
                    }
                    
                    lc_col.Add("var_data", var_data);
                    string loadingS;
                    try
                    {
                        // The URL is HTTPS plus the MSW_IP app setting plus a fixed path. Any
                        // non-blank reply is shown as an error and ends the save before local
                        // writes.
                        loadingS = LoadingYun(lc_col, ParamInfo.HTTPS+
                                        System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() +
                                        "/Shops/Haocanyin/ChangeMemberCard/0");

                        if (loadingS.Trim() != "")
                        {
                            MessageBox.Show(loadingS);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A connection exception shows this message and stops the change before
                        // anything local is written.
                        MessageBox.Show("服务器连接失败，请与开发商联系， 电话："+ System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                        return;
                    }
                }

                // Finds the highest order ID for this member whose first VPN_ID.Length characters
                // equal the uppercased VPN_ID and whose next six characters equal the current
                // yyyyMM. SUBSTR positions are 1-based, so the month starts at VPN_ID.Length + 1.
                strCom = "SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE MenberID='" + this.menberID_.Replace("'", "''") + "' AND SUBSTR(OrderID,1," + ParamInfo.VPN_ID.Length + ")='" + ParamInfo.VPN_ID.ToUpper() + "' AND SUBSTR(OrderID," + (ParamInfo.VPN_ID.Length + 1).ToString() + ",6)='" + DateTime.Now.ToString("yyyyMM") + "'";
                String OrderID = SqlHelper.ExecuteScalar(strCom).ToString();
                if (OrderID.Trim() == "")
                {
                    // The first order of the month for this member gets sequence 0001.
                    OrderID = ParamInfo.VPN_ID.ToUpper() + DateTime.Now.ToString("yyyyMM") + "0001";
                }
                else
                {
                    // The last four characters are parsed and incremented. For example, a maximum
                    // ending in "0007" yields "0008" under the same prefix and month. Sequences
                    // are per member per month because the query filters on MenberID.
                    OrderID = ParamInfo.VPN_ID.ToUpper() + DateTime.Now.ToString("yyyyMM") + (Convert.ToInt32(Convert.ToInt32(OrderID.Substring(OrderID.Length - 4)) + 1)).ToString("0000");
                }
                OrderID = OrderID.ToUpper();

                // The 25 parameters are bound by name to the INSERT columns below. CardID holds
                // the old number, NewCardID holds the new one, Flag is fixed at "8", and the
                // amount fields are zero.
                TortaVo.Common.Function.GPParameter[] arParms = new TortaVo.Common.Function.GPParameter[25];
                arParms[0] = new TortaVo.Common.Function.GPParameter("@MenberID", txtMenberID.Text);
                arParms[1] = new TortaVo.Common.Function.GPParameter("@OrderID", OrderID);
                arParms[2] = new TortaVo.Common.Function.GPParameter("@CardID", this.txtCardID0.Text.ToUpper());
                arParms[3] = new TortaVo.Common.Function.GPParameter("@ShopName", ParamInfo.SHOP_NM);
                arParms[4] = new TortaVo.Common.Function.GPParameter("@Flag", "8");
                arParms[5] = new TortaVo.Common.Function.GPParameter("@AmountInOut", "0");
                arParms[6] = new TortaVo.Common.Function.GPParameter("@AmountService", "0");
                arParms[7] = new TortaVo.Common.Function.GPParameter("@InputID", "");
                arParms[8] = new TortaVo.Common.Function.GPParameter("@AmountConsum", "0");
                arParms[9] = new TortaVo.Common.Function.GPParameter("@AmountMoney", "0");
                arParms[10] = new TortaVo.Common.Function.GPParameter("@AmountPoint", "0");
                arParms[11] = new TortaVo.Common.Function.GPParameter("@GoodsID", "");
                arParms[12] = new TortaVo.Common.Function.GPParameter("@GoodsNum", "0");
                arParms[13] = new TortaVo.Common.Function.GPParameter("@MinusPoint", "0");
                arParms[14] = new TortaVo.Common.Function.GPParameter("@MenberIDMobile", "");
                arParms[15] = new TortaVo.Common.Function.GPParameter("@CardIDMobile", "");
                arParms[16] = new TortaVo.Common.Function.GPParameter("@AmountMobile", "0");
                // 余额
                strCom = "SELECT Point,Amount FROM TBMenberInfo WHERE MenberID='" + this.menberID_.Replace("'", "''") + "'";
                DataTable dtRtn = SqlHelper.ExecuteTables(strCom);
                // Balances are read before the member row is updated; a missing member row records
                // zero for both.
                if (dtRtn.Rows.Count == 0)
                {
                    arParms[17] = new TortaVo.Common.Function.GPParameter("@AmountBalance", "0");
                    arParms[18] = new TortaVo.Common.Function.GPParameter("@PointBalance", "0");
                }
                else
                {
                    arParms[17] = new TortaVo.Common.Function.GPParameter("@AmountBalance", dtRtn.Rows[0]["Amount"].ToString());
                    arParms[18] = new TortaVo.Common.Function.GPParameter("@PointBalance", dtRtn.Rows[0]["Point"].ToString());
                }
                // The new number is stored as typed, without the trimming used in the uniqueness
                // check.
                arParms[19] = new TortaVo.Common.Function.GPParameter("@NewCardID", this.txtCardID1.Text);
                arParms[20] = new TortaVo.Common.Function.GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                arParms[21] = new TortaVo.Common.Function.GPParameter("@InUser", ParamInfo.USER_ID);
                arParms[22] = new TortaVo.Common.Function.GPParameter("@UserName0", ParamInfo.USER_NAME);
                arParms[23] = new TortaVo.Common.Function.GPParameter("@UserName1", ParamInfo.USER_NAME);
                arParms[24] = new TortaVo.Common.Function.GPParameter("@DownDate", DateTime.Now.ToString("yyyyMMddHHmmss"));

                // 保存会员信息
                strCom = "INSERT INTO TBCardBusiness ";
                strCom += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                strCom += "VALUES";
                strCom += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                SqlHelper.ExecuteNonQuery(strCom, arParms);

                // 保存会员换卡信息
                TortaVo.Common.Function.GPParameter[] updParms = new TortaVo.Common.Function.GPParameter[2];
                updParms[0] = new TortaVo.Common.Function.GPParameter("@CardID", this.txtCardID1.Text);
                updParms[1] = new TortaVo.Common.Function.GPParameter("@MenberID", this.menberID_);
                // The new card number and States 'U' are written to the member row, keyed by
                // menberID_.
                strCom = "UPDATE TBMenberInfo SET CardID=@CardID,States='U' WHERE MenberID=@MenberID";
                SqlHelper.ExecuteNonQuery(strCom, updParms);

                // With card writing enabled, the card is written a second time as
                // "newCard|Amount|Point", using balances read after the update. In chain mode
                // gf.getServerMemberInfoByCard is called with the new number before those balances
                // are read.
                if (ParamInfo.WRITECARDID == "2")
                {
                    if (ParamInfo.CHAIN_MEM)
                    {
                        int r = gf.getServerMemberInfoByCard(this.txtCardID1.Text);
                    }

                    dtRtn = SqlHelper.ExecuteTables("select Point,Amount from TBMenberInfo where MenberID='"+this.menberID_.Replace("'", "''")+"'");
                    TortaVo.Common.Function.M1Card m1Card = new TortaVo.Common.Function.M1Card();
                    String retStr = m1Card.Write(this.txtCardID1.Text + "|" + dtRtn.Rows[0]["Amount"].ToString() + "|" + dtRtn.Rows[0]["Point"].ToString());
                    if (retStr != "")
                    {
                        // At this point both database writes have already run; a card failure only
                        // skips the success message and leaves the form open.
                        ShowMsg("写入会员卡发生错误，请核实会员卡设备操作正确！");
                        return;
                    }
                }
                

                #endregion

                // The form closes only when every step above completes without an early return.
                ShowMsg("会员换卡成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception, including an invalid sequence suffix in Convert.ToInt32, is shown
                // here. Statements that already executed are not undone in this method.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
