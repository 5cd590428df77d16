/*
 * Windows Forms dialog that creates or edits one row of TBCreditCompany. The id passed to the
 * constructor decides the mode. An empty id makes Load work out the next CompanyID for the current
 * shop and blank the fields; any other id loads that row for editing. Typing in txtName0 refills
 * txtName1 and the query code, which GetPYString builds one letter per character through
 * GetPYChar. Saving either inserts and then resets the form for the next entry, or updates and
 * closes, and Enter in each field moves focus along a fixed chain that ends at the save button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Menbers
{
    public class CreditCompanyS : BaseForm
    {
        private IContainer components = null;
        /// <summary>
        /// CompanyID of the record being edited; blank or whitespace-only means new-record mode,
        /// checked with Trim() both when loading and when saving.
        /// </summary>
        private string id_ = "";

        /// <summary>
        /// id_ is stored after InitializeComponent, but the Load handler that reads it runs later,
        /// so the mode is already known when the fields are filled.
        /// </summary>
        public CreditCompanyS(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler the rest of the class relies on.
        /// txtCompanyID is a Label, so the ID is shown but never typed. The text set here for lbMsg
        /// is replaced in Load. label1 starts hidden and is shown only by the login check in Load.
        /// Tab order does not match the Enter chain: txtMaxMoney has TabIndex 104, while Enter
        /// reaches it right after txtContact1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreditCompanyS));
            this.txtCompanyID = new Label();
            this.lbCompanyID = new Label();
            this.txtName1 = new TextBox();
            this.txtName0 = new TextBox();
            this.lbName1 = new Label();
            this.lbName0 = new Label();
            this.txtQueryID = new TextBox();
            this.lbQueryID = new Label();
            this.txtTel = new TextBox();
            this.lbTel = new Label();
            this.txtContact0 = new TextBox();
            this.lbContact0 = new Label();
            this.txtContact1 = new TextBox();
            this.lbContact1 = new Label();
            this.lbMaxMoney = new Label();
            this.txtHandPhone = new TextBox();
            this.lbHandPhone = new Label();
            this.txtAddress = new TextBox();
            this.lbAddress = new Label();
            this.cmbIsUse = new ComboBox();
            this.lbIsUse = new Label();
            this.btnSave = new ImageButton();
            this.txtMaxMoney = new NumTextBox();
            this.lbMsg = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // txtCompanyID
            this.txtCompanyID.BackColor = Color.White;
            this.txtCompanyID.BorderStyle = BorderStyle.FixedSingle;
            this.txtCompanyID.Location = new Point(152, 9);
            this.txtCompanyID.Name = "txtCompanyID";
            this.txtCompanyID.Size = new Size(172, 21);
            this.txtCompanyID.TabIndex = 87;
            this.txtCompanyID.TextAlign = ContentAlignment.MiddleLeft;
            // lbCompanyID
            this.lbCompanyID.Location = new Point(1, 15);
            this.lbCompanyID.Name = "lbCompanyID";
            this.lbCompanyID.Size = new Size(145, 15);
            this.lbCompanyID.TabIndex = 86;
            this.lbCompanyID.Text = "单位编号";
            this.lbCompanyID.TextAlign = ContentAlignment.MiddleRight;
            // txtName1
            this.txtName1.Location = new Point(152, 69);
            this.txtName1.MaxLength = 20;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new Size(338, 21);
            this.txtName1.TabIndex = 2;
            this.txtName1.KeyPress += new KeyPressEventHandler(this.txtName1_KeyPress);
            // txtName0
            this.txtName0.Location = new Point(152, 39);
            this.txtName0.MaxLength = 20;
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new Size(338, 21);
            this.txtName0.TabIndex = 1;
            this.txtName0.TextChanged += new EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new KeyPressEventHandler(this.txtName0_KeyPress);
            // lbName1
            this.lbName1.Location = new Point(1, 75);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new Size(145, 15);
            this.lbName1.TabIndex = 85;
            this.lbName1.Text = "单位名称(外)";
            this.lbName1.TextAlign = ContentAlignment.MiddleRight;
            // lbName0
            this.lbName0.Location = new Point(1, 45);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new Size(145, 15);
            this.lbName0.TabIndex = 84;
            this.lbName0.Text = "单位名称(中)";
            this.lbName0.TextAlign = ContentAlignment.MiddleRight;
            // txtQueryID
            this.txtQueryID.Location = new Point(152, 99);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new Size(172, 21);
            this.txtQueryID.TabIndex = 3;
            this.txtQueryID.KeyPress += new KeyPressEventHandler(this.txtQueryID_KeyPress);
            // lbQueryID
            this.lbQueryID.Location = new Point(1, 105);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new Size(145, 15);
            this.lbQueryID.TabIndex = 89;
            this.lbQueryID.Text = "拼音码";
            this.lbQueryID.TextAlign = ContentAlignment.MiddleRight;
            // txtTel
            this.txtTel.Location = new Point(152, 129);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(172, 21);
            this.txtTel.TabIndex = 4;
            this.txtTel.KeyPress += new KeyPressEventHandler(this.txtTel_KeyPress);
            // lbTel
            this.lbTel.Location = new Point(1, 135);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new Size(145, 15);
            this.lbTel.TabIndex = 91;
            this.lbTel.Text = "电话";
            this.lbTel.TextAlign = ContentAlignment.MiddleRight;
            // txtContact0
            this.txtContact0.Location = new Point(152, 159);
            this.txtContact0.Name = "txtContact0";
            this.txtContact0.Size = new Size(172, 21);
            this.txtContact0.TabIndex = 5;
            this.txtContact0.KeyPress += new KeyPressEventHandler(this.txtContact0_KeyPress);
            // lbContact0
            this.lbContact0.Location = new Point(1, 165);
            this.lbContact0.Name = "lbContact0";
            this.lbContact0.Size = new Size(145, 15);
            this.lbContact0.TabIndex = 93;
            this.lbContact0.Text = "联系人(中)";
            this.lbContact0.TextAlign = ContentAlignment.MiddleRight;
            // txtContact1
            this.txtContact1.Location = new Point(152, 189);
            this.txtContact1.Name = "txtContact1";
            this.txtContact1.Size = new Size(172, 21);
            this.txtContact1.TabIndex = 6;
            this.txtContact1.KeyPress += new KeyPressEventHandler(this.txtContact1_KeyPress);
            // lbContact1
            this.lbContact1.Location = new Point(1, 195);
            this.lbContact1.Name = "lbContact1";
            this.lbContact1.Size = new Size(145, 15);
            this.lbContact1.TabIndex = 95;
            this.lbContact1.Text = "联系人(外)";
            this.lbContact1.TextAlign = ContentAlignment.MiddleRight;
            // lbMaxMoney
            this.lbMaxMoney.Location = new Point(1, 225);
            this.lbMaxMoney.Name = "lbMaxMoney";
            this.lbMaxMoney.Size = new Size(145, 15);
            this.lbMaxMoney.TabIndex = 97;
            this.lbMaxMoney.Text = "最大挂账金额";
            this.lbMaxMoney.TextAlign = ContentAlignment.MiddleRight;
            // txtHandPhone
            this.txtHandPhone.Location = new Point(152, 249);
            this.txtHandPhone.Name = "txtHandPhone";
            this.txtHandPhone.Size = new Size(172, 21);
            this.txtHandPhone.TabIndex = 8;
            this.txtHandPhone.KeyPress += new KeyPressEventHandler(this.txtHandPhone_KeyPress);
            // lbHandPhone
            this.lbHandPhone.Location = new Point(1, 255);
            this.lbHandPhone.Name = "lbHandPhone";
            this.lbHandPhone.Size = new Size(145, 15);
            this.lbHandPhone.TabIndex = 99;
            this.lbHandPhone.Text = "手机";
            this.lbHandPhone.TextAlign = ContentAlignment.MiddleRight;
            // txtAddress
            this.txtAddress.Location = new Point(152, 279);
            this.txtAddress.MaxLength = 20;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(338, 21);
            this.txtAddress.TabIndex = 9;
            this.txtAddress.KeyPress += new KeyPressEventHandler(this.txtAddress_KeyPress);
            // lbAddress
            this.lbAddress.Location = new Point(1, 285);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new Size(145, 15);
            this.lbAddress.TabIndex = 101;
            this.lbAddress.Text = "地址";
            this.lbAddress.TextAlign = ContentAlignment.MiddleRight;
            // cmbIsUse
            this.cmbIsUse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsUse.FormattingEnabled = true;
            this.cmbIsUse.Location = new Point(152, 310);
            this.cmbIsUse.Name = "cmbIsUse";
            this.cmbIsUse.Size = new Size(172, 20);
            this.cmbIsUse.TabIndex = 10;
            this.cmbIsUse.KeyPress += new KeyPressEventHandler(this.cmbIsUse_KeyPress);
            // lbIsUse
            this.lbIsUse.Location = new Point(1, 315);
            this.lbIsUse.Name = "lbIsUse";
            this.lbIsUse.Size = new Size(145, 15);
            this.lbIsUse.TabIndex = 103;
            this.lbIsUse.Text = "当前状态";
            this.lbIsUse.TextAlign = ContentAlignment.MiddleRight;
            // btnSave
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = (Image)resources.GetObject("btnSave.BackgroundImage");
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(403, 352);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 29);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // txtMaxMoney
            this.txtMaxMoney.AcceptsReturn = true;
            this.txtMaxMoney.Location = new Point(152, 219);
            this.txtMaxMoney.Name = "txtMaxMoney";
            this.txtMaxMoney.Size = new Size(172, 21);
            this.txtMaxMoney.TabIndex = 104;
            this.txtMaxMoney.Text = "0";
            this.txtMaxMoney.KeyPress += new KeyPressEventHandler(this.txtMaxMoney_KeyPress);
            // lbMsg
            this.lbMsg.AutoSize = true;
            this.lbMsg.ForeColor = Color.Red;
            this.lbMsg.Location = new Point(331, 226);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new Size(71, 12);
            this.lbMsg.TabIndex = 105;
            this.lbMsg.Text = "0代表不限制";
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12F);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(12, 365);
            this.label1.Name = "label1";
            this.label1.Size = new Size(360, 16);
            this.label1.TabIndex = 145;
            this.label1.Text = "因未申请网络认证，不能使用此功能！";
            this.label1.Visible = false;
            // CreditCompanyS
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(511, 408);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.txtMaxMoney);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbIsUse);
            this.Controls.Add(this.lbIsUse);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.txtHandPhone);
            this.Controls.Add(this.lbHandPhone);
            this.Controls.Add(this.lbMaxMoney);
            this.Controls.Add(this.txtContact1);
            this.Controls.Add(this.lbContact1);
            this.Controls.Add(this.txtContact0);
            this.Controls.Add(this.lbContact0);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtCompanyID);
            this.Controls.Add(this.lbCompanyID);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "CreditCompanyS";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "挂账单位管理";
            this.Load += new EventHandler(this.CreditCompanyS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the fields first, then reads the hint text beside the amount box from TBComboList.
        /// When LOGIN_GUBUM is 0 or 2, the form stays readable but saving is switched off and
        /// label1 explains why; any error goes to a message box.
        /// </summary>
        private void CreditCompanyS_Load(object sender, EventArgs e)
        {
            try
            {
                GetCompanyInfo();
                // ParamInfo.LANGUAGE_FLAG is appended to the column name so the query picks the
                // ItemText column for the current language, aliased back to ItemText.
                this.strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='ZDSZJE'";
                this.lbMsg.Text = SqlHelper.ExecuteScalar(this.strCom).ToString();
                if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                {
                    btnSave.Enabled = false;
                    this.label1.Text = "因未申请网络认证，不能使用此功能！";
                    this.label1.Visible = true;
                    return;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Called from Load and again after each insert. The combo is bound only once, guarded by
        /// its item count, so repeated calls keep the same data source.
        /// </summary>
        private void GetCompanyInfo()
        {
            try
            {
                //cmbIsUse:是否使用
                if (this.cmbIsUse.Items.Count == 0)
                {
                    this.strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
                    this.cmbIsUse.DataSource = SqlHelper.ExecuteTables(this.strCom);
                    this.cmbIsUse.DisplayMember = "ItemText";
                    this.cmbIsUse.ValueMember = "ItemValue";
                }
                // New-record path: works out the next ID and blanks every field. The combo is
                // forced to index 0 and disabled, because the insert always writes UseYn "0"
                // whatever the combo shows.
                if (id_.Trim() == "")
                {
                    /**获取信息编号**/
                    this.strCom = "SELECT MAX(CompanyID) FROM TBCreditCompany WHERE SUBSTR(CompanyID,1," + ParamInfo.SHOP_ID.Length + ")='" + ParamInfo.SHOP_ID + "'";
                    string text1 = SqlHelper.ExecuteScalar(strCom).ToString();
                    // An empty result is taken to mean the shop has no credit company yet, so
                    // numbering starts at 0000001.
                    if (text1.Trim() == "")
                    {
                        text1 = ParamInfo.SHOP_ID + "0000001";
                    }
                    else
                    {
                        // The last four characters of the current maximum are parsed, incremented
                        // and padded to seven digits after SHOP_ID. Example: with SHOP_ID "01" and
                        // maximum "010000012", "0012" becomes 12, then 13, giving "010000013".
                        text1 = ParamInfo.SHOP_ID + (Convert.ToInt32(Convert.ToInt32(text1.Substring(text1.Length - 4)) + 1)).ToString("0000000");
                    }
                    this.txtCompanyID.Text = text1;
                    this.txtName0.Text = "";
                    this.txtName1.Text = "";
                    this.txtQueryID.Text = "";
                    this.txtTel.Text = "";
                    this.txtContact0.Text = "";
                    this.txtContact1.Text = "";
                    this.txtMaxMoney.Text = "0";
                    this.txtHandPhone.Text = "";
                    this.txtAddress.Text = "";
                    this.cmbIsUse.SelectedIndex = 0;
                    this.cmbIsUse.Enabled = false;
                }
                else
                {
                    // Edit path. The id is escaped by doubling quotes before being placed in the
                    // SQL text.
                    this.txtCompanyID.Text = id_;
                    this.strCom = "SELECT * FROM TBCreditCompany WHERE CompanyID='" + id_.Replace("'", "''") + "'";
                    DataTable table1 = SqlHelper.ExecuteTables(this.strCom);

                    if (table1.Rows.Count > 0)
                    {
                        // txtName0 must be filled before txtName1 and txtQueryID. Assigning it
                        // raises TextChanged, which overwrites both fields; writing them
                        // afterwards keeps the stored values.
                        this.txtName0.Text = table1.Rows[0]["CompanyName0"].ToString();//单位名称
                        this.txtName1.Text = table1.Rows[0]["CompanyName1"].ToString();//单位名称
                        this.txtQueryID.Text = table1.Rows[0]["QueryID"].ToString();//拼音码
                        this.txtTel.Text = table1.Rows[0]["Tel"].ToString();//电话
                        this.txtContact0.Text = table1.Rows[0]["Contact0"].ToString();//联系人1
                        this.txtContact1.Text = table1.Rows[0]["Contact1"].ToString();//联系人2
                        this.txtMaxMoney.Text = table1.Rows[0]["MaxMoney"].ToString();//最大挂账金额
                        this.txtHandPhone.Text = table1.Rows[0]["HandPhone"].ToString();//手机号码
                        this.txtAddress.Text = table1.Rows[0]["Address"].ToString();//地址
                        this.cmbIsUse.SelectedValue = table1.Rows[0]["UseYn"];//当前状态
                        this.cmbIsUse.Enabled = true; //cmbIsUse:是否使用
                    }
                    else
                    {
                        this.txtName0.Text = "";
                        this.txtName1.Text = "";
                        this.txtQueryID.Text = "";
                        this.txtTel.Text = "";
                        this.txtContact0.Text = "";
                        this.txtContact1.Text = "";
                        this.txtMaxMoney.Text = "0";
                        this.txtHandPhone.Text = "";
                        this.txtAddress.Text = "";
                        this.cmbIsUse.SelectedIndex = 0;
                        this.cmbIsUse.Enabled = true;
                    }
                }
                this.txtName0.Select();
            }
            catch
            {
                // Any failure here reaches the caller as a new Exception in place of the original
                // one, and Load's catch shows it.
                throw new Exception();
            }
        }

        /// <summary>
        /// Validation runs before any SQL. A blank Chinese name stops the save, a blank second name
        /// is copied from the first, and a blank amount becomes "0".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName0.Text == "")
                {
                    this.ShowMsg("请输入中文单位名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                if (txtMaxMoney.Text == "")
                {
                    txtMaxMoney.Text = "0";
                }
                if (id_.Trim() == "")
                {
                    // Insert fills all 14 columns. Amount and CreditAmount start at "0", States is
                    // "N" and UseYn is "0", whatever the combo shows.
                    GPParameter[] parameterArray1 = new GPParameter[14];
                    //0-挂账单位编号
                    parameterArray1[0] = new GPParameter("@CompanyID", this.txtCompanyID.Text);
                    //1-单位名称(中文)
                    parameterArray1[1] = new GPParameter("@CompanyName0", this.txtName0.Text);
                    //2-单位名称(英文)
                    parameterArray1[2] = new GPParameter("@CompanyName1", this.txtName1.Text);
                    //3-拼音码
                    parameterArray1[3] = new GPParameter("@QueryID", txtQueryID.Text.ToUpper());
                    //4-电话
                    parameterArray1[4] = new GPParameter("@Tel", this.txtTel.Text);
                    //5-联系人(中文)
                    parameterArray1[5] = new GPParameter("@Contact0", this.txtContact0.Text);
                    //6-联系人(英文)
                    parameterArray1[6] = new GPParameter("@Contact1", this.txtContact1.Text);
                    //7-手机
                    parameterArray1[7] = new GPParameter("@HandPhone", this.txtHandPhone.Text);
                    //8-地址
                    parameterArray1[8] = new GPParameter("@Address", this.txtAddress.Text);
                    //9-最大挂账金额
                    parameterArray1[9] = new GPParameter("@MaxMoney", this.txtMaxMoney.Text);
                    // 10 - 欠款金额
                    parameterArray1[10] = new GPParameter("@Amount", "0");
                    // 11 - 已申请挂账金额
                    parameterArray1[11] = new GPParameter("@CreditAmount", "0");
                    //12-状态
                    parameterArray1[12] = new GPParameter("@States", "N");
                    //13-是否使用
                    parameterArray1[13] = new GPParameter("@UseYn", "0");
                    this.strCom = "INSERT INTO TBCreditCompany (CompanyID,CompanyName0,CompanyName1,QueryID,Tel,Contact0,Contact1,HandPhone,Address,MaxMoney,Amount,CreditAmount,States,UseYn)VALUES(@CompanyID,@CompanyName0,@CompanyName1,@QueryID,@Tel,@Contact0,@Contact1,@HandPhone,@Address,@MaxMoney,@Amount,@CreditAmount,@States,@UseYn)";
                    SqlHelper.ExecuteNonQuery(this.strCom, parameterArray1);
                    this.ShowMsg("挂账单位信息保存成功！");
                    // id_ is still blank here, so GetCompanyInfo computes the following ID and
                    // clears the form for another entry instead of closing.
                    GetCompanyInfo();
                }
                else
                {
                    // Update sets 11 columns keyed by id_. CompanyID itself is never changed,
                    // States becomes "U", and UseYn comes from the combo's bound ItemValue.
                    GPParameter[] parameterArray1 = new GPParameter[12];
                    //0-挂账单位编号
                    parameterArray1[0] = new GPParameter("@CompanyID", id_);
                    //1-单位名称(中文)
                    parameterArray1[1] = new GPParameter("@CompanyName0", this.txtName0.Text);
                    //2-单位名称(英文)
                    parameterArray1[2] = new GPParameter("@CompanyName1", this.txtName1.Text);
                    //3-拼音码
                    parameterArray1[3] = new GPParameter("@QueryID", txtQueryID.Text.ToUpper());
                    //4-电话
                    parameterArray1[4] = new GPParameter("@Tel", this.txtTel.Text);
                    //5-联系人(中文)
                    parameterArray1[5] = new GPParameter("@Contact0", this.txtContact0.Text);
                    //6-联系人(英文)
                    parameterArray1[6] = new GPParameter("@Contact1", this.txtContact1.Text);
                    //7-手机
                    parameterArray1[7] = new GPParameter("@HandPhone", this.txtHandPhone.Text);
                    //8-地址
                    parameterArray1[8] = new GPParameter("@Address", this.txtAddress.Text);
                    //9-最大挂账金额
                    parameterArray1[9] = new GPParameter("@MaxMoney", this.txtMaxMoney.Text);
                    // 10-状态
                    parameterArray1[10] = new GPParameter("@States", "U");
                    // 11-是否使用
                    parameterArray1[11] = new GPParameter("@UseYn", this.cmbIsUse.SelectedValue.ToString());
                    this.strCom = "UPDATE TBCreditCompany SET CompanyName0=@CompanyName0,CompanyName1=@CompanyName1,QueryID=@QueryID,Tel=@Tel,Contact0=@Contact0,Contact1=@Contact1,HandPhone=@HandPhone,Address=@Address,MaxMoney=@MaxMoney,States=@States,UseYn=@UseYn WHERE CompanyID=@CompanyID";
                    SqlHelper.ExecuteNonQuery(this.strCom, parameterArray1);
                    this.ShowMsg("挂账单位信息保存成功！");
                    this.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Each KeyPress handler reacts only to Enter (character 13) and moves focus one step:
        /// name0, name1, query code, phone, contact0, contact1, max amount, handphone, address,
        /// then the combo or save.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtQueryID.Select();
            }
        }

        private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtTel.Select();
            }
        }

        private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtContact0.Select();
            }
        }

        private void txtContact0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtContact1.Select();
            }
        }

        private void txtContact1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtMaxMoney.Select();
            }
        }

        private void txtMaxMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtHandPhone.Select();
            }
        }

        private void txtHandPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtAddress.Select();
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // In new-record mode the combo is disabled, so Enter from the address goes
                // straight to the save button.
                if (this.cmbIsUse.Enabled)
                {
                    this.cmbIsUse.Select();
                }
                else
                {
                    this.btnSave.Select();
                }
            }
        }

        private void cmbIsUse_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSave.Select();
            }
        }

        /// <summary>
        /// Any change to the first name overwrites whatever the user typed in txtName1 and
        /// txtQueryID, so those two must be edited after the first name is final.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            this.txtName1.Text = this.txtName0.Text;
            this.txtQueryID.Text = this.GetPYString(this.txtName0.Text);
        }

        /// <summary>
        /// 返回指定字符串的拼音
        /// </summary>
        /// <param name="str">输入要转换为拼音的字符串</param>
        /// <returns>返回汉字的拼音</returns>
        public string GetPYString(string str)
        {
            // Each input character adds exactly one character to the result. A 20-character name
            // therefore yields a 20-character query code.
            string tempStr = "";
            foreach (char c in str)
            {
                // Printable ASCII from 33 to 126 and the three listed full-width code points skip
                // the pinyin lookup. Everything else, including the ordinary space (32), goes to
                // GetPYChar.
                if ((int)c >= 33 && (int)c <= 126 || (int)c == 12288 || (int)c == 65289 || (int)c == 65288)
                //半角符号、全角空格及全角括号原样保留
                {
                    // The two full-width brackets are written as their half-width forms, while the
                    // full-width space is appended unchanged.
                    if ((int)c == 65289 || (int)c == 65288)
                    {
                        if ((int)c == 65288) tempStr += "(";
                        if ((int)c == 65289) tempStr += ")";
                    }
                    else
                    {
                        tempStr += c.ToString();
                    }
                }
                else
                {
                    tempStr += GetPYChar(c.ToString());
                }
            }

            return tempStr;
        }

        /// <summary>
        /// 取单个字符的拼音声母
        /// </summary>
        /// <param name="c">要转换的单个汉字</param>
        /// <returns>拼音声母</returns>
        public string GetPYChar(string c)
        {
            // The GB2312 code page (936) orders the characters by their pinyin.
            byte[] array = new byte[2];
            // Characters outside the code page's double-byte range encode to fewer than two bytes
            // and yield "*".
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            if (array.Length < 2)
            {
                return "*";
            }
            // The two bytes form one integer, high byte times 256 plus low byte, which the checks
            // below compare.
            int i = array[0] * 256 + array[1];
            // These four exact values are tested before the ranges, so their fixed letters
            // override whatever range they would otherwise fall into.
            if (i == 58557)
            {
                return "H";
            }
            else if (i == 63182)
            {
                return "X";
            }
            else if (i == 60105)
            {
                return "S";
            }
            else if (i == 59627)
            {
                return "H";
            }
            else if (i < 45217)
            {
                return "*";
            }
            else if (i < 45253)
            {
                return "A";
            }
            else if (i < 45761)
            {
                return "B";
            }
            else if (i < 46318)
            {
                return "C";
            }
            else if (i < 46826)
            {
                return "D";
            }
            else if (i < 47010)
            {
                return "E";
            }
            else if (i < 47297)
            {
                return "F";
            }
            else if (i < 47614)
            {
                return "G";
            }
            else if (i < 48119)
            {
                return "H";
            }
            else if (i < 49062)
            {
                return "J";
            }
            else if (i < 49324)
            {
                return "K";
            }
            else if (i < 49896)
            {
                return "L";
            }
            else if (i < 50371)
            {
                return "M";
            }
            else if (i < 50614)
            {
                return "N";
            }
            else if (i < 50622)
            {
                return "O";
            }
            else if (i < 50906)
            {
                return "P";
            }
            else if (i < 51387)
            {
                return "Q";
            }
            else if (i < 51446)
            {
                return "R";
            }
            else if (i < 52218)
            {
                return "S";
            }
            else if (i < 52698)
            {
                return "T";
            }
            else if (i < 52980)
            {
                return "W";
            }
            else if (i < 53689)
            {
                return "X";
            }
            else if (i < 54481)
            {
                return "Y";
            }
            else if (i < 55290)
            {
                return "Z";
            }
            else
                return "*";

        }

        private Label lbCompanyID;
        private TextBox txtName1;
        private TextBox txtName0;
        private Label lbName1;
        private Label lbName0;
        private TextBox txtQueryID;
        private Label lbQueryID;
        private TextBox txtTel;
        private Label lbTel;
        private TextBox txtContact0;
        private Label lbContact0;
        private TextBox txtContact1;
        private Label lbContact1;
        private Label lbMaxMoney;
        private TextBox txtHandPhone;
        private Label lbHandPhone;
        private TextBox txtAddress;
        private Label lbAddress;
        private ComboBox cmbIsUse;
        private Label lbIsUse;
        private ImageButton btnSave;
        private NumTextBox txtMaxMoney;
        private Label lbMsg;
        private Label label1;
        /// <summary>
        /// Declared as a Label, matching InitializeComponent, so the ID can only be changed in
        /// code.
        /// </summary>
        private Label txtCompanyID;
    }
}
