/*
 * Records one deposit or withdrawal on a single member's stored-value card. On load it fills the
 * in/out choice from a combo-list table, and fills the member's name, card number and balance from
 * the member table; the Enter key then moves focus through the fields to the save button. Saving
 * validates the input and checks the password and balance for withdrawals. In mode "2" it also
 * rewrites the M1 card. It then builds a new order number, posts the change to the chain server
 * when chain membership is on, inserts a business row, updates the balance and can print a
 * receipt. If the card was rewritten but the database writes did not finish, the old card contents
 * are written back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Collections.Specialized;

namespace TortaVo.IXVELIN.Menbers
{
    public class CardMoneyS : BaseForm
    {
        private TextBox txtPassWord;
        private Label lbPassWord;
        private Label lbService;
        private Label lbAmount;
        private ComboBox ddlFlag;
        private Label lbFlag;
        private Label txtName;
        private Label txtMenberID;
        private Label lbMenberID;
        private Label lbCardID;
        private Label lbName;
        private NumTextBox txtAmount;
        private NumTextBox txtService;
        private ImageButton btnSave;
        private CheckBox chkPrint;
        private Label txtAmount0;
        private Label label2;
        private NumTextBox txtCardID;
        /// <summary>
        /// The scanner hook is subscribed in the constructor and started in Load only when
        /// WRITECARDID is "1". It is stopped on closing under the same condition.
        /// </summary>
        ScanerHook listener = new ScanerHook();
        /// <summary>
        /// Member key passed to the constructor; every query in this form filters on it after
        /// doubling its quotes.
        /// </summary>
        private string menberID_ = "";
        /// <summary>
        /// Card number read from the member row in CreateControls. Scanned codes are compared
        /// against it.
        /// </summary>
        private string scd = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the event subscription happens here; the hook is started in the Load handler after
        /// CreateControls has set scd.
        /// </summary>
        public CardMoneyS(string menberID)
        {
            InitializeComponent();
            menberID_ = menberID;
            if (ParamInfo.WRITECARDID == "1")
            {
                listener.ScanerEvent += Listener_ScanerEvent;
            }
        }

        private void CardMoneyS_Load(object sender, EventArgs e)
        {
            try
            {
                // In chain mode the server member check runs before the local member row is read.
                if (ParamInfo.CHAIN_MEM)
                {
                    string s = gf.checkServerMemberInfo(menberID_);
                }
                CreateControls();
                txtAmount.Select();
                // In scanner mode the card field takes focus after the amount field, so the card
                // field is the one left focused.
                if (ParamInfo.WRITECARDID == "1")
                {
                    listener.Start();
                    txtCardID.Select();
                }
            }
            catch (Exception ex)
            {
                // A failing query is reported in an error box and the form stays open.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the in/out combo and the member fields. The item text column name has
        /// ParamInfo.LANGUAGE_FLAG appended and is aliased back to ItemText, so DisplayMember stays
        /// fixed whatever that setting is.
        /// </summary>
        private void CreateControls()
        {
            //存取款区分
            strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue"
                   + " FROM TBComboList WHERE ListName='InOutFlag'";
            ddlFlag.DataSource = SqlHelper.ExecuteTables(strCom);
            ddlFlag.DisplayMember = "ItemText";
            ddlFlag.ValueMember = "ItemValue";
            // Changing the selected index can raise SelectedIndexChanged, whose handler resets the
            // service and password boxes. The member block below sets them again once the row is
            // known.
            ddlFlag.SelectedIndex = 0;
            //会员信息
            strCom = "SELECT MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,CardID,Amount"
                    + " FROM TBMenberInfo WHERE MenberID='" + SqlText(menberID_) + "'";
            DataTable dt = SqlHelper.ExecuteTables(strCom);
            // With no member row the save button is disabled and every member field is left empty.
            if (dt.Rows.Count == 0)
            {
                btnSave.Enabled = false;
            }
            else
            {
                txtMenberID.Text = menberID_;
                txtName.Text = dt.Rows[0]["MenberName"].ToString();
                // In modes "0" and "2" the stored card number is shown. In mode "1" the field
                // stays empty and read-only, so only the scanner handler can fill it.
                if (ParamInfo.WRITECARDID == "0" || ParamInfo.WRITECARDID == "2")
                {
                    txtCardID.Text = dt.Rows[0]["CardID"].ToString();
                }
                else if (ParamInfo.WRITECARDID == "1")
                {
                    txtCardID.Enabled = true;
                    txtCardID.ReadOnly = true;
                }
                // scd is kept in every mode, but only the scanner handler reads it.
                scd = dt.Rows[0]["CardID"].ToString();
                // The balance is shown with one decimal and a currency suffix; for example, 12.34
                // becomes "12.3元".
                txtAmount0.Text = Convert.ToDecimal(dt.Rows[0]["Amount"].ToString()).ToString("0.0元");
                txtAmount.Text = "";
                txtService.Enabled = true;
                txtService.Text = "0";
                txtPassWord.Text = "";
                // Value "1" disables the password box. Any other value enables it here, whatever
                // WRITECARDID is.
                if (ddlFlag.SelectedValue.ToString() == "1")
                {
                    txtPassWord.Enabled = false;
                }
                else
                {
                    txtPassWord.Enabled = true;
                }
                txtAmount.Focus();
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and turns null
        /// into an empty string; for example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private void ddlFlag_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtAmount.Select();
            }
        }

        /// <summary>
        /// Enter moves focus to the next enabled field in the order amount, service, password,
        /// save, skipping disabled boxes.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtService.Enabled)
                {
                    txtService.Select();
                }
                else
                {
                    if (txtPassWord.Enabled)
                    {
                        txtPassWord.Select();
                    }
                    else
                    {
                        btnSave.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Same chain as the amount box, starting from the service box.
        /// </summary>
        private void txtService_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtPassWord.Enabled)
                {
                    txtPassWord.Select();
                }
                else
                {
                    btnSave.Select();
                }
            }
        }

        private void txtPassWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }


        /// <summary>
        /// Returns early with a message and focus on the first failing check. mcOld and saved let
        /// the finally block undo a card write when the database part did not complete.
        /// </summary>
        private void SaveInfo()
        {
            // Chain mode needs PING_YN to be "1"; this is checked before any card or database
            // work.
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
                return;
            }
            //新建单据编号
            string strOrderIDNew = "";
            // mcOld is set only after a card write succeeds, so a failed write is never
            // "restored".
            M1Card mcOld = null;
            string cardOld = "";
            bool saved = false;
            try
            {
                //会员卡
                if (txtCardID.Text.Trim() == "")
                {
                    ShowMsg("请输入会员卡号！");
                    txtCardID.Focus();
                    return;
                }
                //存取款金额
                if (txtAmount.Text.Trim() == "")
                {
                    ShowMsg("请输入存取款金额！");
                    txtAmount.Focus();
                    return;
                }
                // Zero and negative amounts are rejected. Non-numeric text makes Convert.ToDecimal
                // throw, and the catch below reports it.
                if (Convert.ToDecimal(txtAmount.Text) <= 0)
                {
                    ShowMsg("存取款金额不能小于零！");
                    txtAmount.Focus();
                    return;
                }
                //赠送金额
                if (txtService.Enabled)
                {
                    if (txtService.Text.Trim() == "")
                    {
                        txtService.Text = "0";
                    }
                    if (Convert.ToInt32(txtService.Text) < 0)
                    {
                        ShowMsg("赠送金额不能小于零！");
                        txtAmount.Focus();
                        return;
                    }
                }
                // Withdrawal checks. The password is checked only in mode "0", as trimmed text
                // compared with the stored value. The balance is re-read from the table: with 50
                // on the account, withdrawing 60 is refused and withdrawing 50 is allowed.
                if (ddlFlag.SelectedValue.ToString() == "2")
                {
                    //密码验证
                    if (ParamInfo.WRITECARDID == "0")
                    {
                        if (txtPassWord.Text.Trim() == "")
                        {
                            ShowMsg("请输入会员卡密码！");
                            txtPassWord.Focus();
                            return;
                        }
                        strCom = "SELECT PassWord FROM TBMenberInfo WHERE MenberID='" + SqlText(menberID_) + "'";
                        if (txtPassWord.Text.Trim() != SqlHelper.ExecuteScalar(strCom).ToString())
                        {
                            ShowMsg("会员卡密码不正确，请重新输入！");
                            txtPassWord.Focus();
                            return;
                        }
                    }
                    //对金额进行验证
                    strCom = "SELECT Amount FROM TBMenberInfo WHERE MenberID='" + SqlText(menberID_) + "'";
                    if (Convert.ToDecimal(SqlHelper.ExecuteScalar(strCom)) < Convert.ToDecimal(txtAmount.Text))
                    {
                        ShowMsg("因取款金额大于会员卡余额，不能进行取款！");
                        txtAmount.Select(0, txtAmount.Text.Length);
                        return;
                    }
                }
                //取得会员的资料
                strCom = "SELECT Point,Amount,phone FROM TBMenberInfo WHERE MenberID='" + SqlText(menberID_) + "'";
                DataTable dt3 = SqlHelper.ExecuteTables(strCom);
                //M1卡有效
                if (ParamInfo.WRITECARDID == "2")
                {
                    //判断卡号是否正确
                    M1Card mc = new M1Card();
                    string cardid = mc.Read(20).Split('|')[0];
                    if (cardid != txtCardID.Text)
                    {
                        ShowMsg("卡号不正确！");
                        return;
                    }
                    //写入正确的信息
                    string write_val = txtCardID.Text;
                    if (ddlFlag.SelectedValue.ToString() == "1")
                    {
                        write_val += "|" + Convert.ToDecimal(
                            Convert.ToDecimal(dt3.Rows[0]["Amount"].ToString()) +
                            Convert.ToDecimal(txtAmount.Text) +
                            Convert.ToDecimal(txtService.Text)).ToString();
                    }
                    else
                    {
                        write_val += "|" + Convert.ToDecimal(
                            Convert.ToDecimal(dt3.Rows[0]["Amount"].ToString()) -
                            Convert.ToDecimal(txtAmount.Text)).ToString();
                    }
                    write_val += "|" + dt3.Rows[0]["Point"].ToString();
                    //写入
                    string info_write = mc.Write(write_val);
                    // A non-empty return means the write failed. Nothing has been saved yet, so
                    // returning is enough.
                    if (info_write != "")
                    {
                        ShowMsg("写入会员卡发生错误，请核实会员卡设备操作正确！");
                        return;
                    }
                    mcOld = mc;
                    // Pre-transaction card content, in the same card|balance|point layout, for the
                    // finally block to write back.
                    cardOld = txtCardID.Text + "|" + Convert.ToDecimal(dt3.Rows[0]["Amount"].ToString()).ToString()
                            + "|" + dt3.Rows[0]["Point"].ToString();
                }
                //新单号
                strCom = @"SELECT MAX(OrderID) OrderID FROM TBCardBusiness WHERE UPPER(MenberID)='"
                       + SqlText(menberID_.ToUpper()) + @"' AND SUBSTR(UPPER(OrderID),1," + ParamInfo.VPN_ID.Length.ToString() + @")='"
                       + ParamInfo.VPN_ID.ToUpper() + @"' AND SUBSTR(UPPER(OrderID)," + (ParamInfo.VPN_ID.Length + 1).ToString() + @",6)='"
                       + DateTime.Now.ToString("yyyyMM") + @"'";
                strOrderIDNew = SqlHelper.ExecuteScalar(strCom).ToString();
                if (strOrderIDNew.Trim() == "")
                {
                    strOrderIDNew = ParamInfo.VPN_ID.ToUpper() + DateTime.Now.ToString("yyyyMM") + "0001";
                }
                else
                {
                    strOrderIDNew = ParamInfo.VPN_ID.ToUpper() + DateTime.Now.ToString("yyyyMM")
                                  + Convert.ToInt32(Convert.ToInt32(strOrderIDNew.Substring(strOrderIDNew.Length - 4)) + 1).ToString("0000");
                }
                strOrderIDNew = strOrderIDNew.ToUpper();

                // The 25 parameters follow the INSERT column order. strUp collects 13 of the
                // values joined by "≌": member, order, card, shop, flag, amount, service, balance,
                // point, date, user id, user name and compact date.
                GPParameter[] parameter = new GPParameter[25];
                //上传语句用
                string strUp = txtMenberID.Text;
                parameter[0] = new GPParameter("@MenberID", txtMenberID.Text);

                strUp += "≌" + strOrderIDNew;
                parameter[1] = new GPParameter("@OrderID", strOrderIDNew);

                strUp += "≌" + txtCardID.Text;
                parameter[2] = new GPParameter("@CardID", txtCardID.Text);

                strUp += "≌" + ParamInfo.SHOP_NM;
                parameter[3] = new GPParameter("@ShopName", ParamInfo.SHOP_NM);

                strUp += "≌" + ddlFlag.SelectedValue.ToString();
                parameter[4] = new GPParameter("@Flag", ddlFlag.SelectedValue.ToString());

                strUp += "≌" + txtAmount.Text;
                parameter[5] = new GPParameter("@AmountInOut", txtAmount.Text);

                strUp += "≌" + txtService.Text;
                parameter[6] = new GPParameter("@AmountService", txtService.Text);

                // Columns not used by a deposit or withdrawal are set to empty or "0".
                parameter[7] = new GPParameter("@InputID", "");

                parameter[8] = new GPParameter("@AmountConsum", "0");

                parameter[9] = new GPParameter("@AmountMoney", "0");

                parameter[10] = new GPParameter("@AmountPoint", "0");

                parameter[11] = new GPParameter("@GoodsID", "");

                parameter[12] = new GPParameter("@GoodsNum", "0");

                parameter[13] = new GPParameter("@MinusPoint", "0");

                parameter[14] = new GPParameter("@MenberIDMobile", "");

                parameter[15] = new GPParameter("@CardIDMobile", "");

                parameter[16] = new GPParameter("@AmountMobile", "0");

                // The new balance for a deposit is old + amount + service; for a withdrawal it is
                // old − amount, and service is not counted. With a balance of 100, a deposit of 50
                // with 10 service gives 160, and a withdrawal of 30 gives 70. With no member row,
                // both balance and point are "0".
                if (dt3.Rows.Count == 0)
                {
                    strUp += "≌0";
                    parameter[17] = new GPParameter("@AmountBalance", "0");

                    strUp += "≌0";
                    parameter[18] = new GPParameter("@PointBalance", "0");
                }
                else
                {
                    if (ddlFlag.SelectedValue.ToString() == "1")
                    {
                        strUp += "≌" + Convert.ToDecimal(
                            Convert.ToDecimal(dt3.Rows[0]["Amount"].ToString()) +
                            Convert.ToDecimal(txtAmount.Text) +
                            Convert.ToDecimal(txtService.Text)).ToString();
                        parameter[17] = new GPParameter("@AmountBalance", Convert.ToDecimal(
                            Convert.ToDecimal(dt3.Rows[0]["Amount"].ToString()) +
                            Convert.ToDecimal(txtAmount.Text) +
                            Convert.ToDecimal(txtService.Text)).ToString());
                    }
                    else
                    {
                        strUp += "≌" + Convert.ToDecimal(
                            Convert.ToDecimal(dt3.Rows[0]["Amount"].ToString()) -
                            Convert.ToDecimal(txtAmount.Text)).ToString();
                        parameter[17] = new GPParameter("@AmountBalance", Convert.ToDecimal(
                            Convert.ToDecimal(dt3.Rows[0]["Amount"].ToString()) -
                            Convert.ToDecimal(txtAmount.Text)).ToString());
                    }
                    strUp += "≌" + dt3.Rows[0]["Point"].ToString();
                    parameter[18] = new GPParameter("@PointBalance", dt3.Rows[0]["Point"].ToString());
                }

                parameter[19] = new GPParameter("@NewCardID", "");


                // The current time is formatted in two styles: a readable one for InDate and a
                // digits-only one for DownDate.
                strUp += "≌" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                parameter[20] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                strUp += "≌" + ParamInfo.USER_ID;
                parameter[21] = new GPParameter("@InUser", ParamInfo.USER_ID);
                strUp += "≌" + ParamInfo.USER_NAME;
                parameter[22] = new GPParameter("@UserName0", ParamInfo.USER_NAME);
                // Both user name columns receive the same logged-in user name.
                parameter[23] = new GPParameter("@UserName1", ParamInfo.USER_NAME);
                strUp += "≌" + DateTime.Now.ToString("yyyyMMddHHmmss");
                parameter[24] = new GPParameter("@DownDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
                //连锁会员卡的存取款执行
                if (ParamInfo.CHAIN_MEM)
                {
                    NameValueCollection postValues = new NameValueCollection();
                    string data1 = ParamInfo.VPN_ID + "≌";
                    data1 += txtCardID.Text.ToUpper() + "≌";
                    if (ddlFlag.SelectedValue.ToString() == "2")
                    {
                        data1 += System.Convert.ToString(Convert.ToDecimal(txtAmount.Text) * -1) + "≌";
                    }
                    else
                    {
                        data1 += System.Convert.ToString(Convert.ToDecimal(txtAmount.Text) + Convert.ToDecimal(txtService.Text)) + "≌";
                    }

                    data1 += dt3.Rows[0]["phone"].ToString();

                    postValues.Add("var_data", data1);
                    postValues.Add("strUp", strUp);
                    try
                    {
                        string str = LoadingYun(postValues, ParamInfo.HTTPS
                            + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString()
                            + "/Shops/Zalnotia/ChangeMemberMoney/0");
                        if (str.Trim() != "")
                        {
                            MessageBox.Show(str);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("服务器连接失败，请与开发商联系， 电话："
                            + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                        return;
                    }
                }

                //添加会员存取款金额记录
                strCom = "INSERT INTO TBCardBusiness ";
                strCom += "(MenberID,OrderID,CardID,ShopName,Flag,AmountInOut,AmountService,InputID,AmountConsum,AmountMoney,AmountPoint,GoodsID,GoodsNum,MinusPoint,MenberIDMobile,CardIDMobile,AmountMobile,AmountBalance,PointBalance,NewCardID,InDate,InUser,UserName0,UserName1,DownDate)";
                strCom += "VALUES";
                strCom += "(@MenberID,@OrderID,@CardID,@ShopName,@Flag,@AmountInOut,@AmountService,@InputID,@AmountConsum,@AmountMoney,@AmountPoint,@GoodsID,@GoodsNum,@MinusPoint,@MenberIDMobile,@CardIDMobile,@AmountMobile,@AmountBalance,@PointBalance,@NewCardID,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                SqlHelper.ExecuteNonQuery(strCom, parameter);
                //修改会员信息中的会员存取款金额
                strCom = "UPDATE TBMenberInfo SET Amount=@Amount,States='U' WHERE MenberID=@MenberID";
                SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] {
                    new GPParameter("@Amount", parameter[17].getVal().ToString()),
                    new GPParameter("@MenberID", menberID_) });
                // Set only after both writes, so an exception from printing onward no longer
                // restores the card.
                saved = true;
                //打印
                if (chkPrint.Checked)
                {
                    string prt_str = "";
                    string[] prt_info = new string[] { };
                    if (ddlFlag.SelectedValue.ToString() == "2")
                    {
                        prt_str = "会员取款凭证";
                        prt_info = new string[3];
                        prt_info[0] = txtName.Text + "(" + txtCardID.Text + ")";
                        prt_info[1] = "取款金额：" + Convert.ToDecimal(txtAmount.Text).ToString("0.0") + "元";
                        prt_info[2] = "会员余额：" + Convert.ToDecimal(parameter[17].getVal().ToString()).ToString("0.0") + "元";
                    }
                    else
                    {
                        prt_str = "会员存款凭证";
                        prt_info = new string[5];
                        prt_info[0] = txtName.Text + "(" + txtCardID.Text + ")";
                        prt_info[1] = "存款金额：" + Convert.ToDecimal(txtAmount.Text).ToString("0.0") + "元";
                        prt_info[2] = "赠送金额：" + Convert.ToDecimal(txtService.Text).ToString("0.0") + "元";
                        prt_info[3] = "发生总额：" + Convert.ToDecimal(
                            Convert.ToDecimal(txtAmount.Text) + Convert.ToDecimal(txtService.Text)).ToString("0.0") + "元";
                        prt_info[4] = "会员余额：" + Convert.ToDecimal(parameter[17].getVal().ToString()).ToString("0.0") + "元";
                    }
                    PrintMemberMoney(prt_str, prt_info);
                }
                ShowMsg("存取款业务操作成功！");
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Writes back the card content from before the transaction whenever the card was
                // rewritten but saved is still false. This covers exceptions and the early returns
                // after the card write.
                if (mcOld != null && !saved)
                {
                    mcOld.Write(cardOld);
                }
            }
        }

        /// <summary>
        /// Any change of flag resets service to "0" and clears the password. A deposit enables
        /// service and disables the password. A withdrawal disables service, and enables the
        /// password only in mode "0"; in other modes the password box keeps its current state.
        /// </summary>
        private void ddlFlag_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtService.Text = "0";
            txtPassWord.Text = "";
            if (ddlFlag.SelectedValue.ToString() == "1")
            {
                txtPassWord.Enabled = false;
                txtService.Enabled = true;
            }
            else
            {
                if (ParamInfo.WRITECARDID == "0")
                {
                    txtPassWord.Enabled = true;
                }
                txtService.Enabled = false;
            }
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SaveInfo reports its own errors; this catch covers anything raised outside its try
        /// block.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets DialogResult to OK for the code that opened the form, then closes it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shows the scanned code, then clears it with a message if it differs from scd. With scd
        /// "1001", scanning "1002" leaves the card field empty.
        /// </summary>
        void Listener_ScanerEvent(ScanerHook.ScanerCodes codes)
        {
            txtCardID.Text = codes.Result;
            if (scd != codes.Result)
            {
                ShowMsg("卡号不正确！");
                txtCardID.Text = "";
            }
        }

        /// <summary>
        /// The hook is stopped only in mode "1", the only mode in which Load started it.
        /// </summary>
        private void CardMoneyS_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ParamInfo.WRITECARDID == "1")
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The card field starts disabled and CreateControls
        /// enables it in mode "1". The print box starts checked, and the amount box starts at "0"
        /// until CreateControls clears it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardMoneyS));
            this.txtPassWord = new TextBox();
            this.lbPassWord = new Label();
            this.lbService = new Label();
            this.lbAmount = new Label();
            this.ddlFlag = new ComboBox();
            this.lbFlag = new Label();
            this.txtName = new Label();
            this.txtMenberID = new Label();
            this.lbMenberID = new Label();
            this.lbCardID = new Label();
            this.lbName = new Label();
            this.btnSave = new ImageButton();
            this.txtService = new NumTextBox();
            this.txtAmount = new NumTextBox();
            this.chkPrint = new CheckBox();
            this.txtAmount0 = new Label();
            this.label2 = new Label();
            this.txtCardID = new NumTextBox();
            this.SuspendLayout();
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new Point(152, 219);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new Size(171, 21);
            this.txtPassWord.TabIndex = 144;
            this.txtPassWord.KeyPress += new KeyPressEventHandler(this.txtPassWord_KeyPress);
            // 
            // lbPassWord
            // 
            this.lbPassWord.Location = new Point(1, 225);
            this.lbPassWord.Name = "lbPassWord";
            this.lbPassWord.Size = new Size(145, 15);
            this.lbPassWord.TabIndex = 143;
            this.lbPassWord.Text = "会员卡密码";
            this.lbPassWord.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbService
            // 
            this.lbService.Location = new Point(1, 195);
            this.lbService.Name = "lbService";
            this.lbService.Size = new Size(145, 15);
            this.lbService.TabIndex = 142;
            this.lbService.Text = "赠送金额";
            this.lbService.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new Point(1, 165);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new Size(145, 15);
            this.lbAmount.TabIndex = 141;
            this.lbAmount.Text = "发生金额";
            this.lbAmount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ddlFlag
            // 
            this.ddlFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlFlag.FormattingEnabled = true;
            this.ddlFlag.Location = new Point(152, 130);
            this.ddlFlag.Name = "ddlFlag";
            this.ddlFlag.Size = new Size(172, 20);
            this.ddlFlag.TabIndex = 140;
            this.ddlFlag.SelectedIndexChanged += new EventHandler(this.ddlFlag_SelectedIndexChanged);
            this.ddlFlag.KeyPress += new KeyPressEventHandler(this.ddlFlag_KeyPress);
            // 
            // lbFlag
            // 
            this.lbFlag.Location = new Point(1, 135);
            this.lbFlag.Name = "lbFlag";
            this.lbFlag.Size = new Size(145, 15);
            this.lbFlag.TabIndex = 139;
            this.lbFlag.Text = "存取款区分";
            this.lbFlag.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.BackColor = Color.White;
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Location = new Point(152, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(172, 21);
            this.txtName.TabIndex = 137;
            this.txtName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMenberID
            // 
            this.txtMenberID.BackColor = Color.White;
            this.txtMenberID.BorderStyle = BorderStyle.FixedSingle;
            this.txtMenberID.Location = new Point(152, 9);
            this.txtMenberID.Name = "txtMenberID";
            this.txtMenberID.Size = new Size(172, 21);
            this.txtMenberID.TabIndex = 136;
            this.txtMenberID.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbMenberID
            // 
            this.lbMenberID.Location = new Point(1, 15);
            this.lbMenberID.Name = "lbMenberID";
            this.lbMenberID.Size = new Size(145, 15);
            this.lbMenberID.TabIndex = 135;
            this.lbMenberID.Text = "会员编号";
            this.lbMenberID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCardID
            // 
            this.lbCardID.Location = new Point(1, 75);
            this.lbCardID.Name = "lbCardID";
            this.lbCardID.Size = new Size(145, 15);
            this.lbCardID.TabIndex = 134;
            this.lbCardID.Text = "会员卡号";
            this.lbCardID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.Location = new Point(1, 45);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(145, 15);
            this.lbName.TabIndex = 133;
            this.lbName.Text = "会员名称";
            this.lbName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = ((Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(236, 255);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 29);
            this.btnSave.TabIndex = 147;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // txtService
            // 
            this.txtService.Location = new Point(152, 189);
            this.txtService.Name = "txtService";
            this.txtService.Size = new Size(171, 21);
            this.txtService.TabIndex = 146;
            this.txtService.KeyPress += new KeyPressEventHandler(this.txtService_KeyPress);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(152, 159);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(171, 21);
            this.txtAmount.TabIndex = 145;
            this.txtAmount.Text = "0";
            this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Checked = true;
            this.chkPrint.CheckState = CheckState.Checked;
            this.chkPrint.Location = new Point(36, 262);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new Size(72, 16);
            this.chkPrint.TabIndex = 148;
            this.chkPrint.Text = "打印凭证";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // txtAmount0
            // 
            this.txtAmount0.BackColor = Color.White;
            this.txtAmount0.BorderStyle = BorderStyle.FixedSingle;
            this.txtAmount0.Location = new Point(152, 99);
            this.txtAmount0.Name = "txtAmount0";
            this.txtAmount0.Size = new Size(172, 21);
            this.txtAmount0.TabIndex = 150;
            this.txtAmount0.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new Point(1, 105);
            this.label2.Name = "label2";
            this.label2.Size = new Size(145, 15);
            this.label2.TabIndex = 149;
            this.label2.Text = "账户余额";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCardID
            // 
            this.txtCardID.BorderStyle = BorderStyle.FixedSingle;
            this.txtCardID.Enabled = false;
            this.txtCardID.Location = new Point(152, 69);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new Size(171, 21);
            this.txtCardID.TabIndex = 151;
            // 
            // CardMoneyS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(359, 328);
            this.Controls.Add(this.txtCardID);
            this.Controls.Add(this.txtAmount0);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtService);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.lbPassWord);
            this.Controls.Add(this.lbService);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.ddlFlag);
            this.Controls.Add(this.lbFlag);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtMenberID);
            this.Controls.Add(this.lbMenberID);
            this.Controls.Add(this.lbCardID);
            this.Controls.Add(this.lbName);
            this.Name = "CardMoneyS";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员存取款管理";
            this.Load += new EventHandler(this.CardMoneyS_Load);
            this.FormClosing += new FormClosingEventHandler(this.CardMoneyS_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
