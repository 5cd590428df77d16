/*
 * Lets the user create or edit one member tier row in TBMenberType. When the form loads, it binds
 * the discount list first and then fills the inputs from the row whose id was passed to the
 * constructor; an empty id means a new tier. Saving writes the row with an INSERT or an UPDATE. If
 * ParamInfo.CHAIN_MEM is set, it then reads the saved row back and sends it to the remote service.
 * The static fanwei carries the points-range text between this dialog, the PointRange dialog and
 * the MenberTypeName1 column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.BaseInfo;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.Menbers
{
    public class MenberTypeS : BaseForm
    {
        /// <summary>
        /// This is static, so every instance of the dialog shares it. It is filled from
        /// MenberTypeName1 when an existing tier loads and written back to that column on save.
        /// Opening a new tier empties it, so a new tier starts with no points range.
        /// </summary>
        public static string fanwei = "";

        private Label lbDefaultPoint;
        
        private TextBox txtName0;
        private Label lbName0;
        private Label lbIsPoint;
        private Label lbIsDiscount;
        /// <summary>
        /// Gift points for a new member, written to DefaultPoint; a new tier starts at 1, and a
        /// blank box is saved as 0.
        /// </summary>
        private NumTextBox txtDefaultPoint;
        /// <summary>
        /// Bound by GetDiscountInfo to DiscountID/DiscountName rows, so SelectedValue is a
        /// DiscountID string on save.
        /// </summary>
        private ComboBox cmbIsDiscount;
        private Button btnIsDiscount;
        private Label label2;
        private ImageButton btnSave;
        /// <summary>
        /// Own-spend points ratio stored in IsPoint; the designer limits it to 0 through 1 in 0.05
        /// steps with two decimals, as it does the two Fenxiao ratios.
        /// </summary>
        private NumericUpDown txtPoint;
        /// <summary>
        /// Item 0 is "否" and item 1 is "是"; SelectedIndex is stored as IsDefualt.
        /// </summary>
        private ComboBox cmbDefault;
        private Label label3;
        private Button btnArea;
        private ToolTip toolTip1;
        private NumericUpDown ErjiFenxiao;
        private Label label4;
        private NumericUpDown YijiFenxiao;
        private Label label5;
        private LinkLabel linkLabel1;
        /// <summary>
        /// Item 0 turns SMS off and item 1 turns it on; SelectedIndex is stored as smsyn and drives
        /// whether lbSMS and linkLabel2 are visible.
        /// </summary>
        private ComboBox cmbSMS;
        private Label label1;
        private LinkLabel linkLabel2;
        private System.ComponentModel.IContainer components = null;
        #region
        // 0: 新增，1：修改
        private int strFlag = 0;
        /// <summary>
        /// Key of the tier being edited; empty until a new tier is inserted, after which save sets
        /// it to the new row's id.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        public MenberTypeS(string id)
        {
            InitializeComponent();
            id_ = id;
        }
        private LinkLabel btnFanwei;

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenberTypeS_Load(object sender, EventArgs e)
        {
            try
            {
                // strFlag is held at 1 while the load steps run and set back to 0 after them; an
                // exception skips the reset and leaves it at 1.
                this.strFlag = 1;

                // 读取可发送的短信个数
                if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
                {
                    // The SMS balance is fetched only for login kinds 2, 3 and 4; otherwise lbSMS
                    // keeps its designer text.
                    System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
                    values.Add("shopID", ParamInfo.VPN_ID);
                    string smsCount = LoadingYun(values, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/GetSMSCount/0");
                    // The label stays hidden unless cmbSMS is on "发送短信", so this text only shows
                    // once SMS sending is chosen.
                    this.lbSMS.Text = "可发送的短信个数 " + smsCount + "个";
                }
                
                // 加载打折方式
                GetDiscountInfo();
                // 读取会员类型
                GetMemberType();

                this.strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private Button button1;
        // 读取会员类型
        private void GetMemberType()
        {
            // Must run after GetDiscountInfo, because setting cmbIsDiscount.SelectedValue only
            // finds a match once the discount rows are bound.
            try
            {
                //如果id为空说明是新增一个客户,只要清空基本框就行了
                if (this.id_.Trim() == "")
                {
                    // A new tier starts with fanwei cleared, ratios at 0 and gift points at 1.
                    fanwei = "";
                    this.txtName0.Text = "";
                    this.txtPoint.Text = "0";
                    this.YijiFenxiao.Text = "0";
                    this.ErjiFenxiao.Text = "0";
                    this.txtDefaultPoint.Text =  "1";
                    // When the table has no rows yet, the first tier is forced to be the default
                    // and the choice is locked. Otherwise it defaults to "否" and can be changed.
                    if (TortaVo.Common.Function.SqlHelper.ExecuteScalar("select count(*) from TBMenberType").ToString() == "0")
                    {
                        this.cmbDefault.SelectedIndex = 1;
                        this.cmbDefault.Enabled = false;
                    }
                    else
                    {
                        this.cmbDefault.SelectedIndex = 0;
                        this.cmbDefault.Enabled = true;
                    }

                    // Setting index 0 also fires cmbSMS_SelectedIndexChanged, which hides the same
                    // two controls.
                    cmbSMS.SelectedIndex = 0;
                    this.lbSMS.Visible = false;
                    this.linkLabel2.Visible = false;
                }
                //不为空则是通过选会员卡点选后进入修改
                else
                {
                    // Convert.ToInt64 throws on an id that is not numeric; the catch below
                    // rethrows it to the Load handler, which shows it in a message box.
                    this.strCom = "SELECT * FROM TBMenberType WHERE MenberTypeID=" + Convert.ToInt64(this.id_);
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        this.txtName0.Text = dt.Rows[0]["MenberTypeName0"].ToString();
                        fanwei = dt.Rows[0]["MenberTypeName1"].ToString();
                        this.txtPoint.Text = dt.Rows[0]["IsPoint"].ToString();
                        this.YijiFenxiao.Text = dt.Rows[0]["YijiFenxiao"].ToString();
                        this.ErjiFenxiao.Text = dt.Rows[0]["ErjiFenxiao"].ToString();
                        this.txtDefaultPoint.Text = dt.Rows[0]["DefaultPoint"].ToString();

                        // IsDiscount holds the DiscountID saved from SelectedValue: "0" is the
                        // "please choose" entry and "10" the member-price entry.
                        this.cmbIsDiscount.SelectedValue = dt.Rows[0]["IsDiscount"];
                        
                        // A tier that is already the default is shown as "是" and locked, so this
                        // dialog can only move the default by marking another tier as default.
                        if (dt.Rows[0]["IsDefualt"].ToString() == "0")
                        {
                            this.cmbDefault.SelectedIndex = 0;
                            this.cmbDefault.Enabled = true;
                        }
                        else
                        {
                            this.cmbDefault.SelectedIndex = 1;
                            this.cmbDefault.Enabled = false;
                        }

                        // An empty smsyn (for example a NULL column) is treated as SMS off; any
                        // other value is used directly as the combo index, so a value other than 0
                        // or 1 throws here.
                        if (dt.Rows[0]["smsyn"].ToString() == "")
                        {
                            cmbSMS.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbSMS.SelectedIndex = Convert.ToInt32(dt.Rows[0]["smsyn"].ToString());
                        }

                        if (dt.Rows[0]["smsyn"].ToString() == "0")
                        {
                            this.lbSMS.Visible = false;
                            this.linkLabel2.Visible=false;
                        }
                        else
                        {
                            this.lbSMS.Visible = true;
                            this.linkLabel2.Visible = true;
                        }
                    }
                    else
                    {
                        // No row matched the id. The inputs are reset as for a new tier, but id_
                        // keeps its value, so a later save takes the UPDATE branch.
                        this.txtName0.Text = "";
                        this.txtPoint.Text = "0";
                        this.YijiFenxiao.Text = "0";
                        this.ErjiFenxiao.Text = "0";
                        this.txtDefaultPoint.Text = "1";

                        cmbSMS.SelectedIndex = 0;
                        this.lbSMS.Visible = false;
                        this.linkLabel2.Visible = false;

                        if (TortaVo.Common.Function.SqlHelper.ExecuteScalar("select count(*) from TBMenberType").ToString() == "0")
                        {
                            this.cmbDefault.SelectedIndex = 1;
                            this.cmbDefault.Enabled = false;
                        }
                        else
                        {
                            this.cmbDefault.SelectedIndex = 0;
                            this.cmbDefault.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrown so the caller's handler (the Load handler or btnIsDiscount_Click) shows
                // the message.
                throw (ex);
            }
        }

        // 获取打折方式
        private void GetDiscountInfo()
        {
            try
            {
                // The name column is picked by the language suffix and aliased to DiscountName, so
                // DisplayMember stays the same in every language.
                this.strCom = "SELECT DiscountID, DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName FROM TBDiscountType WHERE DiscountFlag=0 AND UseYn=0";
                DataTable dt = SqlHelper.ExecuteTables(strCom);

                // The member-price entry with DiscountID "10" is appended after the rows from the
                // database.
                DataRow dr = dt.NewRow();
                dr["DiscountID"] = "10";
                dr["DiscountName"] = "按会员价打折";
                dt.Rows.Add(dr);

                DataRow dr1 = dt.NewRow();
                dr1["DiscountID"] = "0";
                dr1["DiscountName"] = "请选择打折类型";
                // The placeholder is inserted at position 0, so it is the first item listed and
                // the one a new tier starts on.
                dt.Rows.InsertAt(dr1,0);

                // Rebinding replaces the whole list, which is how btnIsDiscount_Click picks up
                // changes made in DiscountM.
                cmbIsDiscount.DataSource = dt;
                cmbIsDiscount.DisplayMember = "DiscountName";
                cmbIsDiscount.ValueMember = "DiscountID";
                
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        #endregion
        #region BUTTON

        private void btnIsDiscount_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove and MouseLeave swap the background image to give the button a hover state.
            btnIsDiscount.BackgroundImage = global::TortaVo.Properties.Resources.subAdd1;
        }

        private void btnIsDiscount_MouseLeave(object sender, EventArgs e)
        {
            btnIsDiscount.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
        }

        private void btnIsDiscount_Enter(object sender, EventArgs e)
        {
            // Focus passes straight on to the combo, so tabbing never leaves focus on the small
            // image button.
            cmbIsDiscount.Focus();
        }

        private void btnIsDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is reloaded for any result except DialogResult.No.
                if (!((new DiscountM()).ShowDialog() == DialogResult.No))
                {
                    GetDiscountInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        void updateServerBaseClass()
        {
            // Only chain-membership setups send the tier to the server; otherwise saving is local
            // only.
            if (ParamInfo.CHAIN_MEM)
            {
                // Reads the row back from the database rather than from the form, so it must run
                // after the INSERT or UPDATE has committed the values.
                DataTable dtbase = TortaVo.Common.Function.SqlHelper.ExecuteTables("select IsDiscount,IsDeposit,IsPoint,YijiFenxiao,ErjiFenxiao,IsDefualt from TBMenberType where MenberTypeID=" + Convert.ToInt64(id_));
                if (dtbase.Rows.Count > 0)
                {
                    System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
                    // Fields are joined with "≌" in this fixed order: VPN_ID, IsPoint, IsDiscount,
                    // IsDeposit, YijiFenxiao, ErjiFenxiao, IsDefualt, then the tier id. For
                    // example, stored values 1, 10, 1, 0.5, 0.2, 0 for tier 7 give
                    // VPN_ID≌1≌10≌1≌0.5≌0.2≌0≌7.
                    string var_data = TortaVo.Common.Function.ParamInfo.VPN_ID + "≌";

                    var_data += dtbase.Rows[0]["IsPoint"].ToString() + "≌";
                    var_data += dtbase.Rows[0]["IsDiscount"].ToString() + "≌";
                    var_data += dtbase.Rows[0]["IsDeposit"].ToString() + "≌";
                    var_data += dtbase.Rows[0]["YijiFenxiao"].ToString() + "≌";
                    var_data += dtbase.Rows[0]["ErjiFenxiao"].ToString() + "≌";
                    var_data += dtbase.Rows[0]["IsDefualt"].ToString() + "≌";
                    var_data += id_;
                    values.Add("var_data", var_data);
                    try
                    {
                        string sjs = LoadingYun(values, TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateMemberClassBase/0");
                        // An empty reply is treated as success; any other text is shown to the
                        // user as returned.
                        if (sjs.Trim() != "")
                        {
                            MessageBox.Show(sjs);
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // A failed call only shows the service phone number from the app settings.
                        // The local save has already happened and is kept.
                        MessageBox.Show("服务器连接失败，请与服务商联系， 电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 按钮事件-保存会员类型信息
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // 必须检查
                if (txtName0.Text.Trim() == "")
                {
                    // Only the name and the points ratio are required; the other numeric inputs
                    // fall back to 0 below.
                    this.ShowMsg("请输入会员类型名称！");
                    txtName0.Focus();
                    return;
                }
                
                if (txtPoint.Text.Trim() == "")
                {
                    this.ShowMsg("请正确输入消费本人返积分比例！");
                    txtPoint.Focus();
                    return;
                }

                // A NumericUpDown's Text can be blank after the user clears it, so blanks become
                // "0" before they are bound as parameters.
                if (this.ErjiFenxiao.Text.Trim() == "")
                {
                    ErjiFenxiao.Text = "0";
                }

                if (this.YijiFenxiao.Text.Trim() == "")
                {
                    YijiFenxiao.Text = "0";
                }
                

                if (this.txtDefaultPoint.Text == "")
                    this.txtDefaultPoint.Text = "0";

                // When this tier is marked as default, every row's IsDefualt is cleared first, so
                // once the INSERT or UPDATE below writes 1, this row is the only default.
                if (this.cmbDefault.SelectedIndex == 1)
                {
                    SqlHelper.ExecuteNonQuery("update TBMenberType set IsDefualt=0");
                }
                // 记录会员类型信息
                GPParameter[] paras;
                if (this.id_.Trim() == "")
                {
                    // In the new-tier path IsDeposit is always written as "1"; the UPDATE path
                    // leaves that column unchanged.
                    paras = new GPParameter[10];
                    paras[0] = new GPParameter("MenberTypeName0", this.txtName0.Text);
                    paras[1] = new GPParameter("MenberTypeName1", MenberTypeS.fanwei);
                    paras[2] = new GPParameter("IsPoint", this.txtPoint.Text);
                    paras[3] = new GPParameter("DefaultPoint", this.txtDefaultPoint.Text);
                    // When the discount combo is enabled, its SelectedValue is saved; when it is
                    // disabled, "0" (the placeholder) is saved instead.
                    if (cmbIsDiscount.Enabled == true)
                    {
                        paras[4] = new GPParameter("IsDiscount", this.cmbIsDiscount.SelectedValue.ToString());
                    }
                    else
                    {
                        paras[4] = new GPParameter("IsDiscount", "0");
                    }
                    paras[5] = new GPParameter("IsDeposit", "1");
                    paras[6] = new GPParameter("IsDefualt", this.cmbDefault.SelectedIndex.ToString());
                    paras[7] = new GPParameter("YijiFenxiao", this.YijiFenxiao.Text);
                    paras[8] = new GPParameter("ErjiFenxiao", this.ErjiFenxiao.Text);
                    paras[9] = new GPParameter("smsyn", this.cmbSMS.SelectedIndex.ToString());
                    this.strCom = "INSERT INTO TBMenberType (MenberTypeName0,MenberTypeName1,IsPoint,DefaultPoint,IsDiscount,IsDeposit,IsDefualt,YijiFenxiao,ErjiFenxiao,smsyn)VALUES(@MenberTypeName0,@MenberTypeName1,@IsPoint,@DefaultPoint,@IsDiscount,@IsDeposit,@IsDefualt,@YijiFenxiao,@ErjiFenxiao,@smsyn)";
                    SqlHelper.ExecuteNonQuery(strCom, paras);
                    // The new key is taken as the largest MenberTypeID. Storing it in id_ lets
                    // updateServerBaseClass find the row and makes a second save in the same
                    // dialog take the UPDATE branch.
                    id_ = TortaVo.Common.Function.SqlHelper.ExecuteScalar("select max(MenberTypeID) from TBMenberType").ToString();
                    // The dialog stays open after an insert; only the edit branch closes it.
                    updateServerBaseClass();
                    this.ShowMsg("会员类型信息保存成功！");
                }
                else
                {
                    paras = new GPParameter[10];
                    // The parameters are matched by name, so MenberTypeID comes first here only by
                    // convention. It feeds the WHERE clause.
                    paras[0] = new GPParameter("MenberTypeID", this.id_);
                    paras[1] = new GPParameter("MenberTypeName0", this.txtName0.Text);
                    paras[2] = new GPParameter("MenberTypeName1", MenberTypeS.fanwei);
                    paras[3] = new GPParameter("IsPoint", this.txtPoint.Text);
                    paras[4] = new GPParameter("DefaultPoint", this.txtDefaultPoint.Text);
                    if (cmbIsDiscount.Enabled == true)
                    {
                        paras[5] = new GPParameter("IsDiscount", this.cmbIsDiscount.SelectedValue.ToString());
                    }
                    else
                    {
                        paras[5] = new GPParameter("IsDiscount", "0");
                    }
                    paras[6] = new GPParameter("IsDefualt", this.cmbDefault.SelectedIndex.ToString());
                    paras[7] = new GPParameter("YijiFenxiao", this.YijiFenxiao.Text);
                    paras[8] = new GPParameter("ErjiFenxiao", this.ErjiFenxiao.Text);
                    paras[9] = new GPParameter("smsyn", this.cmbSMS.SelectedIndex.ToString());
                    this.strCom = "UPDATE TBMenberType SET MenberTypeName0=@MenberTypeName0,MenberTypeName1=@MenberTypeName1,IsPoint=@IsPoint,DefaultPoint=@DefaultPoint,IsDiscount=@IsDiscount,IsDefualt=@IsDefualt,YijiFenxiao=@YijiFenxiao,ErjiFenxiao=@ErjiFenxiao,smsyn=@smsyn WHERE MenberTypeID=@MenberTypeID";
                    SqlHelper.ExecuteNonQuery(strCom, paras);

                    updateServerBaseClass();
                    this.ShowMsg("会员类型信息保存成功！");
                    // The dialog closes only after an update. Local or server errors before this
                    // point leave it open.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the instructions page in the default browser, with the host taken from the
            // MSW_IP app setting.
            System.Diagnostics.Process.Start(TortaVo.Common.Function.ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + @"/Zalnotia/Instructions?menuflg=3012");
        }

        private void btnFanwei_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog's result is not read here. Save writes whatever MenberTypeS.fanwei holds
            // when it runs.
            PointRange pr = new PointRange();
            pr.ShowDialog();
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the SMS purchase form modally. lbSMS is not refreshed afterwards.
            TortaVo.IXVELIN.Systems.frmSMS sms = new TortaVo.IXVELIN.Systems.frmSMS();
            sms.ShowDialog();
        }

        private void cmbSMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "不发送短信": the SMS count and the purchase link are shown only while sending
            // is turned on.
            if (this.cmbSMS.SelectedIndex == 0)
            {
                this.lbSMS.Visible = false;
                this.linkLabel2.Visible = false;
            }
            else
            {
                this.lbSMS.Visible = true;
                this.linkLabel2.Visible = true;
            }
        }
        #region WINDOWS窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // In the designer code, components holds only toolTip1, so disposing it releases the
            // balloon tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenberTypeS));
            this.lbDefaultPoint = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbIsPoint = new System.Windows.Forms.Label();
            this.lbIsDiscount = new System.Windows.Forms.Label();
            this.txtDefaultPoint = new TortaVo.Common.Controls.NumTextBox();
            this.cmbIsDiscount = new System.Windows.Forms.ComboBox();
            this.btnIsDiscount = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtPoint = new System.Windows.Forms.NumericUpDown();
            this.cmbDefault = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnArea = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.ErjiFenxiao = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.YijiFenxiao = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnFanwei = new System.Windows.Forms.LinkLabel();
            this.cmbSMS = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.lbSMS = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErjiFenxiao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YijiFenxiao)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDefaultPoint
            // 
            this.lbDefaultPoint.Location = new System.Drawing.Point(-2, 38);
            this.lbDefaultPoint.Name = "lbDefaultPoint";
            this.lbDefaultPoint.Size = new System.Drawing.Size(145, 15);
            this.lbDefaultPoint.TabIndex = 22;
            this.lbDefaultPoint.Text = "加盟会员赠送积分";
            this.lbDefaultPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(149, 9);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 20;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(-2, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 18;
            this.lbName0.Text = "会员类型名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIsPoint
            // 
            this.lbIsPoint.Location = new System.Drawing.Point(-2, 67);
            this.lbIsPoint.Name = "lbIsPoint";
            this.lbIsPoint.Size = new System.Drawing.Size(145, 15);
            this.lbIsPoint.TabIndex = 24;
            this.lbIsPoint.Text = "消费本人返积分比例";
            this.lbIsPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIsDiscount
            // 
            this.lbIsDiscount.Location = new System.Drawing.Point(-2, 150);
            this.lbIsDiscount.Name = "lbIsDiscount";
            this.lbIsDiscount.Size = new System.Drawing.Size(145, 15);
            this.lbIsDiscount.TabIndex = 25;
            this.lbIsDiscount.Text = "打折方案选择";
            this.lbIsDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDefaultPoint
            // 
            this.txtDefaultPoint.Location = new System.Drawing.Point(149, 36);
            this.txtDefaultPoint.Name = "txtDefaultPoint";
            this.txtDefaultPoint.Size = new System.Drawing.Size(172, 21);
            this.txtDefaultPoint.TabIndex = 27;
            // 
            // cmbIsDiscount
            // 
            this.cmbIsDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsDiscount.FormattingEnabled = true;
            this.cmbIsDiscount.Location = new System.Drawing.Point(149, 144);
            this.cmbIsDiscount.Name = "cmbIsDiscount";
            this.cmbIsDiscount.Size = new System.Drawing.Size(172, 20);
            this.cmbIsDiscount.TabIndex = 28;
            // 
            // btnIsDiscount
            // 
            this.btnIsDiscount.BackColor = System.Drawing.Color.Transparent;
            this.btnIsDiscount.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnIsDiscount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIsDiscount.FlatAppearance.BorderSize = 0;
            this.btnIsDiscount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIsDiscount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIsDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIsDiscount.Location = new System.Drawing.Point(328, 148);
            this.btnIsDiscount.Name = "btnIsDiscount";
            this.btnIsDiscount.Size = new System.Drawing.Size(15, 15);
            this.btnIsDiscount.TabIndex = 111;
            this.btnIsDiscount.UseVisualStyleBackColor = false;
            this.btnIsDiscount.Click += new System.EventHandler(this.btnIsDiscount_Click);
            this.btnIsDiscount.Enter += new System.EventHandler(this.btnIsDiscount_Enter);
            this.btnIsDiscount.MouseLeave += new System.EventHandler(this.btnIsDiscount_MouseLeave);
            this.btnIsDiscount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnIsDiscount_MouseMove);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(331, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 112;
            this.label2.Text = "*";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(236, 263);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 29);
            this.btnSave.TabIndex = 114;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtPoint
            // 
            this.txtPoint.DecimalPlaces = 2;
            this.txtPoint.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtPoint.Location = new System.Drawing.Point(149, 63);
            this.txtPoint.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(173, 21);
            this.txtPoint.TabIndex = 115;
            this.txtPoint.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbDefault
            // 
            this.cmbDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefault.FormattingEnabled = true;
            this.cmbDefault.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cmbDefault.Location = new System.Drawing.Point(149, 170);
            this.cmbDefault.Name = "cmbDefault";
            this.cmbDefault.Size = new System.Drawing.Size(172, 20);
            this.cmbDefault.TabIndex = 117;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(-2, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(145, 15);
            this.label3.TabIndex = 116;
            this.label3.Text = "是否默认类型";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnArea
            // 
            this.btnArea.BackColor = System.Drawing.Color.Transparent;
            this.btnArea.BackgroundImage = global::TortaVo.Properties.Resources.wenhao;
            this.btnArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnArea.FlatAppearance.BorderSize = 0;
            this.btnArea.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArea.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArea.Location = new System.Drawing.Point(329, 172);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new System.Drawing.Size(15, 15);
            this.btnArea.TabIndex = 118;
            this.btnArea.Tag = "默认类型";
            this.toolTip1.SetToolTip(this.btnArea, "给不是本店注册的连锁店会员默认绑定会员类型");
            this.btnArea.UseVisualStyleBackColor = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ForeColor = System.Drawing.Color.Teal;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipTitle = "会员类型管理";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::TortaVo.Properties.Resources.wenhao;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(330, 198);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(15, 15);
            this.button1.TabIndex = 127;
            this.button1.Tag = "发送短信";
            this.toolTip1.SetToolTip(this.button1, "会员每次消费后通过短信发送会员卡余额和积分余额，会员生日祝福等信息");
            this.button1.UseVisualStyleBackColor = false;
            // 
            // ErjiFenxiao
            // 
            this.ErjiFenxiao.DecimalPlaces = 2;
            this.ErjiFenxiao.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.ErjiFenxiao.Location = new System.Drawing.Point(149, 90);
            this.ErjiFenxiao.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ErjiFenxiao.Name = "ErjiFenxiao";
            this.ErjiFenxiao.Size = new System.Drawing.Size(173, 21);
            this.ErjiFenxiao.TabIndex = 120;
            this.ErjiFenxiao.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(-2, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 15);
            this.label4.TabIndex = 119;
            this.label4.Text = "二级会员返积分比例";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YijiFenxiao
            // 
            this.YijiFenxiao.DecimalPlaces = 2;
            this.YijiFenxiao.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.YijiFenxiao.Location = new System.Drawing.Point(149, 117);
            this.YijiFenxiao.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YijiFenxiao.Name = "YijiFenxiao";
            this.YijiFenxiao.Size = new System.Drawing.Size(173, 21);
            this.YijiFenxiao.TabIndex = 122;
            this.YijiFenxiao.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(-2, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 15);
            this.label5.TabIndex = 121;
            this.label5.Text = "一级会员返积分比例";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(328, 95);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 123;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "三级分销是什么？";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btnFanwei
            // 
            this.btnFanwei.AutoSize = true;
            this.btnFanwei.Location = new System.Drawing.Point(332, 70);
            this.btnFanwei.Name = "btnFanwei";
            this.btnFanwei.Size = new System.Drawing.Size(89, 12);
            this.btnFanwei.TabIndex = 124;
            this.btnFanwei.TabStop = true;
            this.btnFanwei.Text = "设定返积分范围";
            this.btnFanwei.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnFanwei_LinkClicked);
            // 
            // cmbSMS
            // 
            this.cmbSMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSMS.FormattingEnabled = true;
            this.cmbSMS.Items.AddRange(new object[] {
            "不发送短信",
            "发送短信"});
            this.cmbSMS.Location = new System.Drawing.Point(150, 196);
            this.cmbSMS.Name = "cmbSMS";
            this.cmbSMS.Size = new System.Drawing.Size(172, 20);
            this.cmbSMS.TabIndex = 126;
            this.cmbSMS.SelectedIndexChanged += new System.EventHandler(this.cmbSMS_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-1, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 15);
            this.label1.TabIndex = 125;
            this.label1.Text = "是否给会员发送短信";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(326, 225);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(53, 12);
            this.linkLabel2.TabIndex = 183;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "购买短信";
            this.linkLabel2.Visible = false;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // lbSMS
            // 
            this.lbSMS.AutoSize = true;
            this.lbSMS.ForeColor = System.Drawing.Color.Red;
            this.lbSMS.Location = new System.Drawing.Point(147, 225);
            this.lbSMS.Name = "lbSMS";
            this.lbSMS.Size = new System.Drawing.Size(131, 12);
            this.lbSMS.TabIndex = 182;
            this.lbSMS.Text = "可发送的短信个数 0 个";
            this.lbSMS.Visible = false;
            // 
            // MenberTypeS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 304);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.lbSMS);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmbSMS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFanwei);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.YijiFenxiao);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ErjiFenxiao);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnArea);
            this.Controls.Add(this.cmbDefault);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPoint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnIsDiscount);
            this.Controls.Add(this.cmbIsDiscount);
            this.Controls.Add(this.txtDefaultPoint);
            this.Controls.Add(this.lbIsDiscount);
            this.Controls.Add(this.lbIsPoint);
            this.Controls.Add(this.lbDefaultPoint);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName0);
            this.Name = "MenberTypeS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员类型管理";
            this.Load += new System.EventHandler(this.MenberTypeS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErjiFenxiao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YijiFenxiao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// Shows the SMS balance text set in the Load handler; visible only while cmbSMS is on
        /// index 1.
        /// </summary>
        private Label lbSMS;
    }
}
