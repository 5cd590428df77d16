/*
 * Shows and saves one user record in a WinForms dialog: a blank user id puts it in create mode,
 * otherwise the row is read from TBUserInfo and edited. Load binds the lookup lists first, then
 * fills the user fields, then builds the menu tree from TBProgram and ticks the menus stored for
 * the user in TBUserPower. When ParamInfo.KAOQIN is "2" or "3" it also opens a zkemkeeper device
 * connection. Saving writes the user row and its permission rows in one database transaction, then
 * pushes the id and name to the device; device failures are reported but do not undo the database
 * work. The strFlg guard, the shared axCZKEM1 connection and the shift list passed through
 * ParamInfo.ORDERS and lbOrder tie these steps together.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.Properties;
using zkemkeeper;

#endregion

namespace TortaVo.IXVELIN.Kaoqin
{
    /// <summary>
    /// Dialog for a single user. The id given to the constructor decides between INSERT and UPDATE,
    /// and the device connection opened in Load stays in axCZKEM1 until FormClosing.
    /// </summary>
    public class UserS : BaseForm
    {
        #region 控件

        private GroupBox gbPower;
        /// <summary>
        /// Two-level menu tree. Each child node's Name holds the MenuTire code that is read from
        /// and written to TBUserPower; top-level nodes only group their children.
        /// </summary>
        private TreeView tvPower;
        private Label lbUseYN;
        private ComboBox cmbUseYN;
        /// <summary>
        /// Hidden but checked by default. Its Checked state gates building the menu tree, loading
        /// the user's permissions and inserting permission rows on save.
        /// </summary>
        private CheckBox chkRange2;
        private Label lbBusinessRange;
        private CheckBox chkRange1;
        private Label lbWeges;
        private Label lbPlaceID;
        private ComboBox cmbPlaceID;
        private Label lbAddress;
        private TextBox txtAddress;
        private Label lbTelephone;
        private TextBox txtTelephone;
        private Label lbIdentityCard;
        private TextBox txtIdentityCard;
        private Label lbBirthDay;
        private TextBox txtBirthDay;
        private Label lbSex;
        private ComboBox cmbSex;
        private Label label3;
        private Label lbName0;
        private Label lbName1;
        private TextBox txtName0;
        private TextBox txtName1;
        private Label label2;
        private Label lbUserID;
        /// <summary>
        /// Four characters at most; create mode insists on exactly four before it inserts. It is
        /// disabled when an existing user is loaded, so the key cannot be edited.
        /// </summary>
        private NumTextBox txtUserID;
        private NumTextBox txtWeges;
        private ImageButton btnSave;
        /// <summary>
        /// Its selected index (0, 1 or 2) is saved as BusinessRange. Index 0 shows pnlYW and makes
        /// a shift list mandatory in SaveInfo.
        /// </summary>
        private ComboBox cmbFuwu;
        /// <summary>
        /// Hidden until Load finds a ParamInfo.LOGIN_GUBUM value that blocks saving; it then shows
        /// the reason.
        /// </summary>
        private Label lbMsg;
        private Label label1;
        /// <summary>
        /// Despite its Tag text, clicking it opens the OrderG shift dialog and refreshes lbOrder.
        /// </summary>
        private Button btnPrint;
        /// <summary>
        /// Text lists the shift names for display. Tag keeps the raw OrderInfo string read from the
        /// database, which the update path saves back when ParamInfo.ORDERS is blank.
        /// </summary>
        private Label lbOrder;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Holds the fields that only apply when cmbFuwu is at index 0: shifts, department, wages,
        /// APP settlement and exit status.
        /// </summary>
        private Panel pnlYW;
        /// <summary>
        /// An empty or whitespace value means a new user. GetUserInfo, GetUserPower, SaveInfo and
        /// the OrderG dialog all branch on it.
        /// </summary>
        private string userID_ = "";
        /// <summary>
        /// The selected index is saved as QueryID: index 0 is the "can settle" item and index 1 is
        /// the "cannot settle" item.
        /// </summary>
        private ComboBox cmbAPP;
        private Label label4;

        /// <summary>
        /// Created only in Load when ParamInfo.KAOQIN is "2" or "3". It stays null otherwise, and
        /// SaveInfo skips device sync when it is null.
        /// </summary>
        public CZKEMClass axCZKEM1;
        /// <summary>
        /// Machine number passed to every EnableDevice, SSR_SetUserInfo and RefreshData call.
        /// </summary>
        private int iMachineNumber = 1;

        /// <summary>
        /// 创建一个Command对象并赋给类变量cmd
        /// </summary>
        private OpaqueCommand cmd = new OpaqueCommand();

        /// <summary>
        /// Set to 1 while Load fills the controls, so cmbFuwu_SelectedIndexChanged ignores the
        /// index changes GetUserInfo makes; GetUserInfo sets pnlYW visibility itself.
        /// </summary>
        private int strFlg = 0;//窗体是否正在加载
        /// <summary>
        /// Only stores the id; no data is read until the Load event runs.
        /// </summary>
        public UserS(string userID)
        {
            InitializeComponent();
            userID_ = userID;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls. chkRange1 and chkRange2 start checked but hidden, the two red
        /// asterisks mark the id and name as required, and the shift, department, wage, APP and
        /// exit controls are grouped in pnlYW so one Visible switch covers them all.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserS));
            gbPower = new GroupBox();
            tvPower = new TreeView();
            lbUseYN = new Label();
            cmbUseYN = new ComboBox();
            chkRange2 = new CheckBox();
            lbBusinessRange = new Label();
            chkRange1 = new CheckBox();
            lbWeges = new Label();
            lbPlaceID = new Label();
            cmbPlaceID = new ComboBox();
            lbAddress = new Label();
            txtAddress = new TextBox();
            lbTelephone = new Label();
            txtTelephone = new TextBox();
            lbIdentityCard = new Label();
            txtIdentityCard = new TextBox();
            lbBirthDay = new Label();
            txtBirthDay = new TextBox();
            lbSex = new Label();
            cmbSex = new ComboBox();
            label3 = new Label();
            lbName0 = new Label();
            lbName1 = new Label();
            txtName0 = new TextBox();
            txtName1 = new TextBox();
            label2 = new Label();
            lbUserID = new Label();
            txtUserID = new NumTextBox();
            txtWeges = new NumTextBox();
            btnSave = new ImageButton();
            cmbFuwu = new ComboBox();
            lbMsg = new Label();
            label1 = new Label();
            btnPrint = new Button();
            lbOrder = new Label();
            pnlYW = new Panel();
            cmbAPP = new ComboBox();
            label4 = new Label();
            gbPower.SuspendLayout();
            pnlYW.SuspendLayout();
            SuspendLayout();
            // 
            // gbPower
            // 
            gbPower.Controls.Add(tvPower);
            gbPower.Location = new Point(337, 10);
            gbPower.Name = "gbPower";
            gbPower.Size = new Size(207, 385);
            gbPower.TabIndex = 113;
            gbPower.TabStop = false;
            gbPower.Text = "权限信息";
            // 
            // tvPower
            // 
            tvPower.CheckBoxes = true;
            tvPower.ItemHeight = 30;
            tvPower.Location = new Point(6, 20);
            tvPower.Name = "tvPower";
            tvPower.Size = new Size(194, 359);
            tvPower.TabIndex = 85;
            tvPower.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvPower_NodeMouseClick);
            // 
            // lbUseYN
            // 
            lbUseYN.Location = new Point(-26, 126);
            lbUseYN.Name = "lbUseYN";
            lbUseYN.Size = new Size(100, 14);
            lbUseYN.TabIndex = 112;
            lbUseYN.Text = "退社与否";
            lbUseYN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbUseYN
            // 
            cmbUseYN.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUseYN.FormattingEnabled = true;
            cmbUseYN.Location = new Point(79, 121);
            cmbUseYN.Name = "cmbUseYN";
            cmbUseYN.Size = new Size(174, 20);
            cmbUseYN.TabIndex = 12;
            cmbUseYN.KeyPress += new KeyPressEventHandler(cmbUseYN_KeyPress);
            // 
            // chkRange2
            // 
            chkRange2.AutoSize = true;
            chkRange2.Checked = true;
            chkRange2.CheckState = CheckState.Checked;
            chkRange2.Location = new Point(186, 393);
            chkRange2.Name = "chkRange2";
            chkRange2.Size = new Size(72, 16);
            chkRange2.TabIndex = 11;
            chkRange2.Text = "后台管理";
            chkRange2.UseVisualStyleBackColor = true;
            chkRange2.Visible = false;
            chkRange2.CheckedChanged += new EventHandler(chkRange2_CheckedChanged);
            // 
            // lbBusinessRange
            // 
            lbBusinessRange.Location = new Point(2, 219);
            lbBusinessRange.Name = "lbBusinessRange";
            lbBusinessRange.Size = new Size(100, 14);
            lbBusinessRange.TabIndex = 109;
            lbBusinessRange.Text = "业务范围";
            lbBusinessRange.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkRange1
            // 
            chkRange1.AutoSize = true;
            chkRange1.Checked = true;
            chkRange1.CheckState = CheckState.Checked;
            chkRange1.Location = new Point(79, 393);
            chkRange1.Name = "chkRange1";
            chkRange1.Size = new Size(72, 16);
            chkRange1.TabIndex = 10;
            chkRange1.Text = "前台管理";
            chkRange1.UseVisualStyleBackColor = true;
            chkRange1.Visible = false;
            // 
            // lbWeges
            // 
            lbWeges.Location = new Point(-24, 66);
            lbWeges.Name = "lbWeges";
            lbWeges.Size = new Size(100, 14);
            lbWeges.TabIndex = 107;
            lbWeges.Text = "基本工资";
            lbWeges.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbPlaceID
            // 
            lbPlaceID.Location = new Point(-24, 36);
            lbPlaceID.Name = "lbPlaceID";
            lbPlaceID.Size = new Size(100, 14);
            lbPlaceID.TabIndex = 106;
            lbPlaceID.Text = "所属部门";
            lbPlaceID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbPlaceID
            // 
            cmbPlaceID.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPlaceID.FormattingEnabled = true;
            cmbPlaceID.Location = new Point(81, 31);
            cmbPlaceID.Name = "cmbPlaceID";
            cmbPlaceID.Size = new Size(172, 20);
            cmbPlaceID.TabIndex = 8;
            cmbPlaceID.KeyPress += new KeyPressEventHandler(cmbPlaceID_KeyPress);
            // 
            // lbAddress
            // 
            lbAddress.Location = new Point(4, 189);
            lbAddress.Name = "lbAddress";
            lbAddress.Size = new Size(100, 14);
            lbAddress.TabIndex = 104;
            lbAddress.Text = "住址";
            lbAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtAddress
            // 
            txtAddress.Location = new Point(110, 187);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(173, 21);
            txtAddress.TabIndex = 7;
            txtAddress.KeyPress += new KeyPressEventHandler(txtAddress_KeyPress);
            // 
            // lbTelephone
            // 
            lbTelephone.Location = new Point(4, 159);
            lbTelephone.Name = "lbTelephone";
            lbTelephone.Size = new Size(100, 14);
            lbTelephone.TabIndex = 102;
            lbTelephone.Text = "电话";
            lbTelephone.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtTelephone
            // 
            txtTelephone.Location = new Point(110, 157);
            txtTelephone.Name = "txtTelephone";
            txtTelephone.Size = new Size(173, 21);
            txtTelephone.TabIndex = 6;
            txtTelephone.KeyPress += new KeyPressEventHandler(txtTelephone_KeyPress);
            // 
            // lbIdentityCard
            // 
            lbIdentityCard.Location = new Point(4, 129);
            lbIdentityCard.Name = "lbIdentityCard";
            lbIdentityCard.Size = new Size(100, 14);
            lbIdentityCard.TabIndex = 100;
            lbIdentityCard.Text = "身份证号";
            lbIdentityCard.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtIdentityCard
            // 
            txtIdentityCard.Location = new Point(110, 127);
            txtIdentityCard.Name = "txtIdentityCard";
            txtIdentityCard.Size = new Size(173, 21);
            txtIdentityCard.TabIndex = 5;
            txtIdentityCard.KeyPress += new KeyPressEventHandler(txtIdentityCard_KeyPress);
            // 
            // lbBirthDay
            // 
            lbBirthDay.Location = new Point(4, 99);
            lbBirthDay.Name = "lbBirthDay";
            lbBirthDay.Size = new Size(100, 14);
            lbBirthDay.TabIndex = 98;
            lbBirthDay.Text = "出生日期";
            lbBirthDay.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtBirthDay
            // 
            txtBirthDay.Location = new Point(110, 97);
            txtBirthDay.Name = "txtBirthDay";
            txtBirthDay.Size = new Size(173, 21);
            txtBirthDay.TabIndex = 4;
            txtBirthDay.KeyPress += new KeyPressEventHandler(txtBirthDay_KeyPress);
            // 
            // lbSex
            // 
            lbSex.Location = new Point(4, 69);
            lbSex.Name = "lbSex";
            lbSex.Size = new Size(100, 14);
            lbSex.TabIndex = 96;
            lbSex.Text = "性别";
            lbSex.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbSex
            // 
            cmbSex.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSex.FormattingEnabled = true;
            cmbSex.Location = new Point(110, 67);
            cmbSex.Name = "cmbSex";
            cmbSex.Size = new Size(172, 20);
            cmbSex.TabIndex = 3;
            cmbSex.KeyPress += new KeyPressEventHandler(cmbSex_KeyPress);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label3.ForeColor = Color.Red;
            label3.Location = new Point(290, 44);
            label3.Name = "label3";
            label3.Size = new Size(14, 14);
            label3.TabIndex = 93;
            label3.Text = "*";
            // 
            // lbName0
            // 
            lbName0.Location = new Point(5, 45);
            lbName0.Name = "lbName0";
            lbName0.Size = new Size(100, 14);
            lbName0.TabIndex = 91;
            lbName0.Text = "用户名称";
            lbName0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            lbName1.Location = new Point(117, 420);
            lbName1.Name = "lbName1";
            lbName1.Size = new Size(100, 14);
            lbName1.TabIndex = 92;
            lbName1.Text = "员工名称(外)";
            lbName1.TextAlign = ContentAlignment.MiddleRight;
            lbName1.Visible = false;
            // 
            // txtName0
            // 
            txtName0.Location = new Point(110, 40);
            txtName0.MaxLength = 10;
            txtName0.Name = "txtName0";
            txtName0.Size = new Size(173, 21);
            txtName0.TabIndex = 1;
            txtName0.TextChanged += new EventHandler(txtName0_TextChanged);
            txtName0.KeyPress += new KeyPressEventHandler(txtName0_KeyPress);
            // 
            // txtName1
            // 
            txtName1.Location = new Point(222, 415);
            txtName1.MaxLength = 10;
            txtName1.Name = "txtName1";
            txtName1.Size = new Size(173, 21);
            txtName1.TabIndex = 2;
            txtName1.Visible = false;
            txtName1.KeyPress += new KeyPressEventHandler(txtName1_KeyPress);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = Color.Red;
            label2.Location = new Point(290, 14);
            label2.Name = "label2";
            label2.Size = new Size(14, 14);
            label2.TabIndex = 88;
            label2.Text = "*";
            // 
            // lbUserID
            // 
            lbUserID.Location = new Point(5, 15);
            lbUserID.Name = "lbUserID";
            lbUserID.Size = new Size(100, 14);
            lbUserID.TabIndex = 87;
            lbUserID.Text = "用户编号";
            lbUserID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUserID
            // 
            txtUserID.Location = new Point(110, 10);
            txtUserID.MaxLength = 4;
            txtUserID.Name = "txtUserID";
            txtUserID.Size = new Size(172, 21);
            txtUserID.TabIndex = 0;
            txtUserID.KeyPress += new KeyPressEventHandler(txtUserID_KeyPress);
            // 
            // txtWeges
            // 
            txtWeges.Location = new Point(81, 61);
            txtWeges.Name = "txtWeges";
            txtWeges.Size = new Size(172, 21);
            txtWeges.TabIndex = 9;
            txtWeges.KeyPress += new KeyPressEventHandler(txtWeges_KeyPress);
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.Transparent;
            btnSave.BackgroundImage = ((Image)(resources.GetObject("btnSave.BackgroundImage")));
            btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.ForeColor = Color.White;
            btnSave.Location = new Point(457, 410);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(87, 29);
            btnSave.TabIndex = 13;
            btnSave.Text = "保  存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // cmbFuwu
            // 
            cmbFuwu.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFuwu.FormattingEnabled = true;
            cmbFuwu.Items.AddRange(new object[] {
            "员工",
            "股东",
            "跑腿"});
            cmbFuwu.Location = new Point(108, 217);
            cmbFuwu.Name = "cmbFuwu";
            cmbFuwu.Size = new Size(174, 20);
            cmbFuwu.TabIndex = 115;
            cmbFuwu.SelectedIndexChanged += new EventHandler(cmbFuwu_SelectedIndexChanged);
            // 
            // lbMsg
            // 
            lbMsg.AutoSize = true;
            lbMsg.Font = new Font("宋体", 12F);
            lbMsg.ForeColor = Color.Red;
            lbMsg.Location = new Point(95, 390);
            lbMsg.Name = "lbMsg";
            lbMsg.Size = new Size(56, 16);
            lbMsg.TabIndex = 145;
            lbMsg.Text = "label2";
            lbMsg.Visible = false;
            // 
            // label1
            // 
            label1.Location = new Point(-25, 8);
            label1.Name = "label1";
            label1.Size = new Size(100, 14);
            label1.TabIndex = 147;
            label1.Text = "所属班次";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnPrint
            // 
            btnPrint.BackColor = Color.Transparent;
            btnPrint.BackgroundImage = Resources.subAdd0;
            btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
            btnPrint.FlatAppearance.BorderSize = 0;
            btnPrint.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnPrint.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.Location = new Point(259, 5);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(15, 15);
            btnPrint.TabIndex = 148;
            btnPrint.Tag = "添加打印机";
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.MouseLeave += new EventHandler(btnPrint_MouseLeave);
            btnPrint.MouseMove += new MouseEventHandler(btnPrint_MouseMove);
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // lbOrder
            // 
            lbOrder.AutoSize = true;
            lbOrder.ForeColor = Color.Blue;
            lbOrder.Location = new Point(79, 9);
            lbOrder.Name = "lbOrder";
            lbOrder.Size = new Size(0, 12);
            lbOrder.TabIndex = 149;
            // 
            // pnlYW
            // 
            pnlYW.Controls.Add(cmbAPP);
            pnlYW.Controls.Add(label4);
            pnlYW.Controls.Add(lbOrder);
            pnlYW.Controls.Add(cmbPlaceID);
            pnlYW.Controls.Add(btnPrint);
            pnlYW.Controls.Add(lbPlaceID);
            pnlYW.Controls.Add(label1);
            pnlYW.Controls.Add(lbWeges);
            pnlYW.Controls.Add(cmbUseYN);
            pnlYW.Controls.Add(lbUseYN);
            pnlYW.Controls.Add(txtWeges);
            pnlYW.Location = new Point(26, 239);
            pnlYW.Name = "pnlYW";
            pnlYW.Size = new Size(305, 156);
            pnlYW.TabIndex = 150;
            // 
            // cmbAPP
            // 
            cmbAPP.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAPP.FormattingEnabled = true;
            cmbAPP.Items.AddRange(new object[] {
            "可以结账",
            "不能结账"});
            cmbAPP.Location = new Point(79, 90);
            cmbAPP.Name = "cmbAPP";
            cmbAPP.Size = new Size(174, 20);
            cmbAPP.TabIndex = 150;
            // 
            // label4
            // 
            label4.Location = new Point(-26, 95);
            label4.Name = "label4";
            label4.Size = new Size(100, 14);
            label4.TabIndex = 151;
            label4.Text = "APP可否结账";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // UserS
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(564, 455);
            Controls.Add(cmbFuwu);
            Controls.Add(pnlYW);
            Controls.Add(lbMsg);
            Controls.Add(btnSave);
            Controls.Add(txtUserID);
            Controls.Add(gbPower);
            Controls.Add(chkRange2);
            Controls.Add(lbBusinessRange);
            Controls.Add(chkRange1);
            Controls.Add(lbAddress);
            Controls.Add(txtAddress);
            Controls.Add(lbTelephone);
            Controls.Add(txtTelephone);
            Controls.Add(lbIdentityCard);
            Controls.Add(txtIdentityCard);
            Controls.Add(lbBirthDay);
            Controls.Add(txtBirthDay);
            Controls.Add(lbSex);
            Controls.Add(cmbSex);
            Controls.Add(label3);
            Controls.Add(lbName0);
            Controls.Add(lbName1);
            Controls.Add(txtName0);
            Controls.Add(txtName1);
            Controls.Add(label2);
            Controls.Add(lbUserID);
            Name = "UserS";
            StartPosition = FormStartPosition.CenterParent;
            Text = "用户信息管理";
            Load += new EventHandler(UserS_Load);
            FormClosing += new FormClosingEventHandler(UserS_FormClosing);
            gbPower.ResumeLayout(false);
            pnlYW.ResumeLayout(false);
            pnlYW.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region 窗体初始化事件

        /// <summary>
        /// 窗体初始化事件
        /// </summary>
        private void UserS_Load(object sender, EventArgs e)
        {
            try
            {
                // Raised before any control is filled, so the cmbFuwu changes made by GetUserInfo
                // do not toggle pnlYW.
                strFlg = 1;
                // Must run before GetUserInfo. cmbSex, cmbPlaceID and cmbUseYN need their
                // DataSource bound before SelectedValue can match a stored value.
                GetListInfo();
                GetUserInfo();
                // The menu tree has to exist before GetUserPower, which only ticks nodes that are
                // already in tvPower.
                GetMenuInfo();
                GetUserPower();

                // For an existing user GetUserInfo has disabled txtUserID, so focus starts at the
                // name instead.
                if (txtUserID.Enabled)
                {
                    txtUserID.Select();
                }
                else
                {
                    txtName0.Select();
                }
                // Cleared before the login check, so later changes to cmbFuwu update the panel
                // even when saving is blocked.
                strFlg = 0;
                // For LOGIN_GUBUM 0 or 2 the form stays read-only. The early return also skips the
                // device connection, leaving axCZKEM1 null.
                if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                {
                    btnSave.Enabled = false;
                    lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                    lbMsg.Visible = true;
                    return;
                }
                // Only KAOQIN "2" and "3" use the device. FormClosing tests the same two values
                // before it disconnects.
                if (ParamInfo.KAOQIN == "2" || ParamInfo.KAOQIN == "3")
                {
                    try
                    {
                        //建立联接
                        axCZKEM1 = new CZKEMClass();
                        // The address comes from the KAOQIN_IP app setting and the port from the
                        // literal converted here. A false return and a thrown exception both lead
                        // to the same message, and axCZKEM1 stays set even after a failed connect.
                        if (!axCZKEM1.Connect_Net(ConfigurationSettings.AppSettings.Get("KAOQIN_IP").ToString(),
                            Convert.ToInt32("4370")))
                        {
                            ShowMsg("考勤机设备连接失败！");
                        }
                    }
                    catch (Exception)
                    {
                        ShowMsg("考勤机设备连接失败！");
                    }
                }
            }
            catch (Exception er)
            {
                // Errors rethrown by GetListInfo, GetUserInfo, GetMenuInfo and GetUserPower end up
                // here.
                MessageBox.Show(er.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 获得用户信息

        /// <summary>
        /// 加载用户资料信息
        /// </summary>
        private void GetUserInfo()
        {
            try
            {
                // Create mode: the text fields are blanked and both combos start at index 0. With
                // cmbFuwu at 0, pnlYW keeps its designer visibility, which is shown.
                if (userID_.Trim() == "")
                {
                    txtUserID.Text = "";
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtBirthDay.Text = "";
                    txtIdentityCard.Text = "";
                    txtTelephone.Text = "";
                    txtAddress.Text = "";
                    cmbFuwu.SelectedIndex = 0;
                    cmbAPP.SelectedIndex = 0;
                }
                else
                {
                    //基本查询条件
                    strCom = "SELECT * FROM TBUserInfo WHERE UserID=" + QuoteText(userID_);
                    // The id goes into the SQL text through QuoteText. If no row is found, the
                    // controls keep whatever they held.
                    System.Data.DataTable sTable = SqlHelper.ExecuteTables(strCom);
                    if (sTable.Rows.Count > 0)
                    {
                        txtUserID.Text = sTable.Rows[0]["UserID"].ToString();
                        // Locking the id makes SaveInfo's update path use the loaded key
                        // unchanged.
                        txtUserID.Enabled = false;
                        txtName0.Text = sTable.Rows[0]["UserName0"].ToString();
                        txtName1.Text = sTable.Rows[0]["UserName1"].ToString();
                        // The raw column value is matched against ValueMember ItemValue of the
                        // list bound in GetListInfo.
                        cmbSex.SelectedValue = sTable.Rows[0]["Sex"];
                        txtBirthDay.Text = sTable.Rows[0]["BirthDay"].ToString();
                        txtIdentityCard.Text = sTable.Rows[0]["IdentityCard"].ToString();
                        txtTelephone.Text = sTable.Rows[0]["Telephone"].ToString();
                        txtAddress.Text = sTable.Rows[0]["Address"].ToString();
                        cmbPlaceID.SelectedValue = sTable.Rows[0]["PlaceID"].ToString();
                        // OrderInfo is a comma list of shift ids. The loop stops one piece short,
                        // so "3,5," gives "OrderID=3 or OrderID=5 or ", and dropping the last
                        // three characters leaves "OrderID=3 or OrderID=5 ". Pieces that are not
                        // numbers are skipped, so only parsed longs reach the SQL text.
                        string[] orders = sTable.Rows[0]["OrderInfo"].ToString().Split(',');
                        // Kept unchanged so SaveInfo can write it back when no new shift choice is
                        // made.
                        lbOrder.Tag = sTable.Rows[0]["OrderInfo"].ToString();
                        string strOrders = "";
                        for (int j = 0; j < orders.Length - 1; j++)
                        {
                            long orderID;
                            if (!long.TryParse(orders[j].Trim(), out orderID))
                            {
                                continue;
                            }
                            strOrders += "OrderID=" + orderID + " or ";
                        }
                        if (strOrders.Length > 0)
                        {
                            strOrders = strOrders.Substring(0, strOrders.Length - 3);
                        }
                        // With no stored shift id no name is shown, as in btnPrint_Click, so
                        // SaveInfo asks for the shifts of an index-0 record.
                        if (strOrders.Trim() != "")
                        {
                            strOrders = " where " + strOrders;
                            System.Data.DataTable dt =
                                TortaVo.Common.Function.SqlHelper.ExecuteTables("select OrderName0 from TBOrderList " +
                                                                               strOrders);
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                lbOrder.Text += dt.Rows[j]["OrderName0"].ToString() + "  ";
                            }
                        }
                        // BusinessRange "0" gives index 0 with the panel shown, "1" gives index 1
                        // with the panel hidden, and any other value, including empty, gives index
                        // 2 with the panel hidden.
                        txtWeges.Text = sTable.Rows[0]["Weges"].ToString();
                        if (sTable.Rows[0]["BusinessRange"].ToString() == "0")
                        {
                            cmbFuwu.SelectedIndex = 0;
                            pnlYW.Visible = true;
                        }
                        else if (sTable.Rows[0]["BusinessRange"].ToString() == "1")
                        {
                            cmbFuwu.SelectedIndex = 1;
                            pnlYW.Visible = false;
                        }
                        else
                        {
                            cmbFuwu.SelectedIndex = 2;
                            pnlYW.Visible = false;
                        }
                        // Only "1" selects the "cannot settle" item; every other stored value
                        // selects index 0.
                        if (sTable.Rows[0]["QueryID"].ToString() == "1")
                        {
                            cmbAPP.SelectedIndex = 1;
                        }
                        else
                        {
                            cmbAPP.SelectedIndex = 0;
                        }
                        cmbUseYN.SelectedValue = sTable.Rows[0]["UseYN"];
                    }
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// 加载用户权限信息
        /// </summary>
        private void GetUserPower()
        {
            try
            {
                // New users have no stored permissions, so the tree is left as GetMenuInfo built
                // it.
                if (userID_.Trim() == "")
                {
                    return;
                }
                // With chkRange2 unchecked, GetMenuInfo has cleared the tree, so there is nothing
                // to tick.
                if (!chkRange2.Checked)
                {
                    return;
                }
                // All child ticks are cleared first, so only the stored rows end up checked.
                // Top-level nodes are neither cleared nor set here.
                for (int i = 0; i < tvPower.Nodes.Count; i++)
                {
                    for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)
                    {
                        tvPower.Nodes[i].Nodes[j].Checked = false;
                    }
                }
                //基本查询条件
                strCom = "SELECT MenuTire FROM TBUserPower WHERE UserID=" + QuoteText(userID_);
                System.Data.DataTable sTable = SqlHelper.ExecuteTables(strCom);
                for (int i = 0; i < sTable.Rows.Count; i++)
                {
                    for (int j = 0; j < tvPower.Nodes.Count; j++)
                    {
                        for (int k = 0; k < tvPower.Nodes[j].Nodes.Count; k++)
                        {
                            // Each stored MenuTire is compared, trimmed, with every child node's
                            // Name. For R rows this is R times the number of children; duplicate
                            // rows just tick the same node again.
                            if (sTable.Rows[i]["MenuTire"].ToString().Trim() ==
                                tvPower.Nodes[j].Nodes[k].Name.Trim())
                            {
                                tvPower.Nodes[j].Nodes[k].Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        #endregion

        #region 获得下来列表信息

        /// <summary>
        /// 获得下来列表信息
        /// </summary>
        private void GetListInfo()
        {
            // Each of the three queries appends ParamInfo.LANGUAGE_FLAG to the text column name
            // and aliases the result back to ItemText or PlaceName, so DisplayMember stays the
            // same for every language.
            try
            {
                //性别
                strCom = "SELECT ItemValue,ItemText" + ParamInfo.LANGUAGE_FLAG +
                         " ItemText FROM TBComboList WHERE ListName='Sex' ORDER BY ItemSort";
                cmbSex.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbSex.DisplayMember = "ItemText";
                cmbSex.ValueMember = "ItemValue";

                //部门信息
                strCom = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG +
                         " PlaceName FROM TBPlace ORDER BY OrderID";
                cmbPlaceID.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbPlaceID.DisplayMember = "PlaceName";
                cmbPlaceID.ValueMember = "PlaceID";

                //退社与否
                strCom = "SELECT ItemValue,ItemText" + ParamInfo.LANGUAGE_FLAG +
                         " ItemText FROM TBComboList WHERE ListName='ExitYn' ORDER BY ItemSort";
                cmbUseYN.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbUseYN.DisplayMember = "ItemText";
                cmbUseYN.ValueMember = "ItemValue";
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        #endregion

        #region 获得菜单信息

        /// <summary>
        /// 获得菜单信息
        /// </summary>
        private void GetMenuInfo()
        {
            // Rebuilds tvPower from scratch each time, so ticks made by hand are lost when
            // chkRange2 changes.
            try
            {
                if (chkRange2.Checked)
                {
                    tvPower.Nodes.Clear();
                    //基本查询条件
                    strCom = "SELECT MenuTire,MenuTitle" + ParamInfo.LANGUAGE_FLAG +
                             " MenuTitle FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 ORDER BY MenuTire";
                    System.Data.DataTable sTable = SqlHelper.ExecuteTables(strCom);
                    // node1 starts as a blank placeholder. The first top-level row replaces it
                    // without adding it, so only real top-level nodes go into the tree.
                    TreeNode node1 = new TreeNode();
                    TreeNode node2 = new TreeNode();
                    for (int i = 0; i < sTable.Rows.Count; i++)
                    {
                        // For ISUSETOUCH "2" or "3" the listed menu codes are left out of the
                        // tree, so they can never be granted from this form.
                        if ((ParamInfo.ISUSETOUCH == "2" || ParamInfo.ISUSETOUCH == "3") &&
                            (sTable.Rows[i]["MenuTire"].ToString() == "060600" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "060300" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "010900" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "010800" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "010700" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "031100" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "031200" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "071000" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "010100" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "010200" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "010300" ||
                             sTable.Rows[i]["MenuTire"].ToString() == "010500"))
                        {
                            continue;
                        }
                        // MenuTire is treated as a six-character code, and characters 2–5 equal to
                        // "0000" mark a top-level entry. For rows 010000, 010100, 020000, 020300
                        // this gives 010000 with child 010100 and 020000 with child 020300. A code
                        // shorter than six characters makes Substring throw, and the exception is
                        // rethrown.
                        if (sTable.Rows[i]["MenuTire"].ToString().Substring(2, 4) == "0000")
                        {
                            if (node1.Text.Trim() == "")
                            {
                                node1 = new TreeNode(sTable.Rows[i]["MenuTitle"].ToString());
                                node1.Name = sTable.Rows[i]["MenuTire"].ToString();
                            }
                            else
                            {
                                // A top-level node is only added when the next one starts, because
                                // its children arrive between the two rows in MenuTire order.
                                tvPower.Nodes.Add(node1);
                                node1 = new TreeNode(sTable.Rows[i]["MenuTitle"].ToString());
                                node1.Name = sTable.Rows[i]["MenuTire"].ToString();
                            }
                        }
                        else
                        {
                            // Children attach to whichever node1 is current. A child row that
                            // comes before any top-level row attaches to the blank placeholder,
                            // which is discarded when the first top-level row arrives.
                            node2 = new TreeNode(sTable.Rows[i]["MenuTitle"].ToString());
                            node2.Name = sTable.Rows[i]["MenuTire"].ToString();
                            node1.Nodes.Add(node2);
                        }
                    }
                    // Adds the last open group. With no rows at all, this adds the blank
                    // placeholder node.
                    tvPower.Nodes.Add(node1);
                    tvPower.ExpandAll();
                }
                else
                {
                    tvPower.Nodes.Clear();
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        #endregion

        #region 保存信息

        /// <summary>
        /// 保存信息
        /// </summary>
        private void SaveInfo()
        {
            try
            {
                // An index-0 record needs a shift. For a loaded user lbOrder.Text comes from
                // GetUserInfo; otherwise it comes from btnPrint_Click.
                if (lbOrder.Text.Trim() == "" && cmbFuwu.SelectedIndex == 0)
                {
                    MessageBox.Show("请设定班次信息！");
                    return;
                }
                // Create and update are separate branches with their own validation and their own
                // transaction.
                if (userID_.Trim() == "")
                {
                    // The id must be exactly four characters; together with MaxLength 4 this
                    // rejects anything shorter.
                    if (txtUserID.Text.Trim().Length != 4)
                    {
                        ShowMsg("请输入长度为4位的用户编号(只能输入4位的数字)！");
                        txtUserID.Focus();
                        return;
                    }
                    if (txtName0.Text.Trim() == "")
                    {
                        ShowMsg("请输入用户中文名称！");
                        txtName0.Focus();
                        return;
                    }
                    // txtName0_TextChanged already mirrors the name, so this fallback only matters
                    // if the hidden field is still empty.
                    if (txtName1.Text.Trim() == "")
                    {
                        txtName1.Text = txtName0.Text;
                    }
                    // The duplicate check runs outside the transaction, before any INSERT is
                    // attempted.
                    strCom = "SELECT * FROM TBUserInfo WHERE UserID=" + QuoteText(txtUserID.Text.Trim());
                    if (SqlHelper.ExecuteTables(strCom).Rows.Count > 0)
                    {
                        ShowMsg("当前用户编号已经存在，请输入其它用户编号！");
                        txtUserID.Focus();
                        return;
                    }
                    // The user row, the permission rows and the device sync share this
                    // transaction. Commit happens only after all of them; any database exception
                    // rolls everything back.
                    using (GPConnection conn = new GPConnection())
                    {
                        using (GPTransaction tran = new GPTransaction(conn))
                        {
                            try
                            {
                                GPParameter[] parms;
                                //用户信息
                                parms = new GPParameter[18];
                                parms[0] = new GPParameter("@UserID", txtUserID.Text);
                                parms[1] = new GPParameter("@UserName0", txtName0.Text);
                                parms[2] = new GPParameter("@UserName1", txtName1.Text);
                                // New users get a fixed password literal, and the same literal is
                                // sent to the device below.
                                parms[3] = new GPParameter("@PassWord", "0000");
                                parms[4] = new GPParameter("@Sex", cmbSex.SelectedValue.ToString());
                                parms[5] = new GPParameter("@BirthDay", txtBirthDay.Text);
                                parms[6] = new GPParameter("@IdentityCard", txtIdentityCard.Text);
                                parms[7] = new GPParameter("@Telephone", txtTelephone.Text);
                                // Combo indexes are stored as strings: QueryID 0 or 1 and
                                // BusinessRange 0, 1 or 2. GetUserInfo reads them back the same
                                // way.
                                parms[8] = new GPParameter("@QueryID", cmbAPP.SelectedIndex.ToString());
                                parms[9] = new GPParameter("@Address", txtAddress.Text);
                                parms[10] = new GPParameter("@PlaceID", cmbPlaceID.SelectedValue.ToString());
                                // A blank wage is stored as "0" rather than an empty string.
                                if (txtWeges.Text.Trim() == "")
                                {
                                    parms[11] = new GPParameter("@Weges", "0");
                                }
                                else
                                {
                                    parms[11] = new GPParameter("@Weges", txtWeges.Text);
                                }
                                parms[12] = new GPParameter("@BusinessRange", cmbFuwu.SelectedIndex.ToString());
                                parms[13] = new GPParameter("@UseYN", cmbUseYN.SelectedValue.ToString());
                                parms[14] = new GPParameter("@Indate",
                                    Convert.ToDateTime("2010-01-01").ToString("yyyy-MM-dd HH:mm:ss"));
                                parms[15] = new GPParameter("@InUserID", "0000");
                                parms[16] = new GPParameter("@OrderID", "1");
                                // The shift list goes in exactly as OrderG left it in
                                // ParamInfo.ORDERS, with no fallback like the one in the update
                                // path.
                                parms[17] = new GPParameter("@OrderInfo", ParamInfo.ORDERS);
                                strCom =
                                    "INSERT INTO TBUserInfo (UserID,UserName0,UserName1,PassWord,Sex,BirthDay,IdentityCard,Telephone,QueryID,Address,PlaceID,Weges,BusinessRange,UseYN,Indate,InUserID,OrderID,OrderInfo)"
                                    +
                                    "VALUES(@UserID,@UserName0,@UserName1,@PassWord,@Sex,@BirthDay,@IdentityCard,@Telephone,@QueryID,@Address,@PlaceID,@Weges,@BusinessRange,@UseYN,@Indate,@InUserID,@OrderID,@OrderInfo)";
                                SqlHelper.ExecuteNonQuery(tran, strCom, parms);
                                // Permission rows are only written while chkRange2 is checked.
                                if (chkRange2.Checked)
                                {
                                    for (int i = 0; i < tvPower.Nodes.Count; i++)
                                    {
                                        // A checked parent grants every child whether or not the
                                        // child is ticked; otherwise only ticked children are
                                        // inserted. Only child names are stored, never the
                                        // parent's own code.
                                        if (tvPower.Nodes[i].Checked)
                                        {
                                            for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)
                                            {
                                                parms = new GPParameter[]
                                                {
                                                    new GPParameter("@UserID", txtUserID.Text),
                                                    new GPParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name)
                                                };
                                                strCom =
                                                    "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";
                                                SqlHelper.ExecuteNonQuery(tran, strCom, parms);
                                            }
                                        }
                                        else
                                        {
                                            for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)
                                            {
                                                if (tvPower.Nodes[i].Nodes[j].Checked)
                                                {
                                                    parms = new GPParameter[]
                                                    {
                                                        new GPParameter("@UserID", txtUserID.Text),
                                                        new GPParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name)
                                                    };
                                                    strCom =
                                                        "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";
                                                    SqlHelper.ExecuteNonQuery(tran, strCom, parms);
                                                }
                                            }
                                        }
                                    }
                                }
                                // 员工资料----------------------------------------

                                bool sCardNoEnable = true;
                                bool bEnabled;
                                string sUid;
                                string sName;
                                string sPassword;
                                int iPrivilege;
                                string sCardNumber;
                                try
                                {
                                    // A null axCZKEM1, as when KAOQIN is not "2" or "3", skips the
                                    // device step without any message.
                                    if (axCZKEM1 != null)
                                    {
                                        bEnabled = sCardNoEnable;

                                        sUid = (txtUserID.Text.Trim());

                                        sName = txtName0.Text.Trim();

                                        sPassword = "0000";

                                        iPrivilege = Convert.ToInt32("0");

                                        // The device card number is set to the trimmed name text,
                                        // the same value as sName.
                                        sCardNumber = txtName0.Text.Trim();
                                        Cursor = Cursors.WaitCursor;
                                        // The device is disabled while the user record is written
                                        // and enabled again after RefreshData. A false return from
                                        // SSR_SetUserInfo only shows a message, and the refresh
                                        // still runs.
                                        axCZKEM1.EnableDevice(iMachineNumber, false);
                                        axCZKEM1.SetStrCardNumber(sCardNumber);
                                        if (!axCZKEM1.SSR_SetUserInfo(iMachineNumber, sUid, sName, sPassword,
                                            iPrivilege, bEnabled))
                                        {
                                            MessageBox.Show("考勤机同步失败！");
                                        }
                                        axCZKEM1.RefreshData(iMachineNumber);
                                        axCZKEM1.EnableDevice(iMachineNumber, true);
                                        Cursor = Cursors.Default;
                                    }
                                }
                                catch (Exception)
                                {
                                    // Device exceptions are caught inside the transaction try, so
                                    // they never trigger the rollback below.
                                    ShowMsg("考勤机同步失败！");
                                }
                                // Reached even when the device sync failed, so the database keeps
                                // the new user.
                                tran.Commit();
                                ShowMsg("用户信息新建成功！");
                            }
                            catch (Exception er)
                            {
                                // Any database error here undoes the user row and all permission
                                // rows written so far.
                                tran.Rollback();
                                MessageBox.Show(er.Message);
                            }
                        }
                    }
                }
                else
                {
                    // The update path skips the id checks; the id field was loaded and locked by
                    // GetUserInfo.
                    if (txtName0.Text.Trim() == "")
                    {
                        ShowMsg("请输入用户中文名称！");
                        txtName0.Focus();
                        return;
                    }
                    if (txtName1.Text.Trim() == "")
                    {
                        txtName1.Text = txtName0.Text;
                    }
                    using (GPConnection conn = new GPConnection())
                    {
                        using (GPTransaction tran = new GPTransaction(conn))
                        {
                            try
                            {
                                GPParameter[] parms;
                                //用户信息
                                parms = new GPParameter[14];
                                parms[0] = new GPParameter("@UserID", txtUserID.Text);
                                parms[1] = new GPParameter("@UserName0", txtName0.Text);
                                parms[2] = new GPParameter("@UserName1", txtName1.Text);
                                parms[3] = new GPParameter("@Sex", cmbSex.SelectedValue.ToString());
                                parms[4] = new GPParameter("@BirthDay", txtBirthDay.Text);
                                parms[5] = new GPParameter("@IdentityCard", txtIdentityCard.Text);
                                parms[6] = new GPParameter("@Telephone", txtTelephone.Text);
                                parms[7] = new GPParameter("@QueryID", cmbAPP.SelectedIndex.ToString());
                                parms[8] = new GPParameter("@Address", txtAddress.Text);
                                parms[9] = new GPParameter("@PlaceID", cmbPlaceID.SelectedValue.ToString());
                                if (txtWeges.Text.Trim() == "")
                                {
                                    parms[10] = new GPParameter("@Weges", "0");
                                }
                                else
                                {
                                    parms[10] = new GPParameter("@Weges", txtWeges.Text);
                                }
                                parms[11] = new GPParameter("@BusinessRange", cmbFuwu.SelectedIndex.ToString());
                                parms[12] = new GPParameter("@UseYN", cmbUseYN.SelectedValue.ToString());
                                // A non-blank ParamInfo.ORDERS means shifts were chosen in OrderG.
                                // Otherwise the OrderInfo string loaded into lbOrder.Tag is
                                // written back unchanged.
                                if (ParamInfo.ORDERS.Trim() != "")
                                {
                                    parms[13] = new GPParameter("@OrderInfo", ParamInfo.ORDERS.Trim());
                                }
                                else
                                {
                                    parms[13] = new GPParameter("@OrderInfo", lbOrder.Tag);
                                }
                                strCom =
                                    "UPDATE TBUserInfo SET UserName0=@UserName0,UserName1=@UserName1,Sex=@Sex,BirthDay=@BirthDay,IdentityCard=@IdentityCard,Telephone=@Telephone,QueryID=@QueryID,Address=@Address,PlaceID=@PlaceID,Weges=@Weges,BusinessRange=@BusinessRange,UseYN=@UseYN,OrderInfo=@OrderInfo WHERE UserID=@UserID";
                                SqlHelper.ExecuteNonQuery(tran, strCom, parms);
                                // All permission rows for the user are deleted and rebuilt. If
                                // chkRange2 is unchecked, the user ends up with none.
                                strCom = "DELETE FROM TBUserPower WHERE UserID=@UserID";
                                parms = new GPParameter[]
                                {
                                    new GPParameter("@UserID", txtUserID.Text.Trim())
                                };
                                SqlHelper.ExecuteNonQuery(tran, strCom, parms);
                                // Same grant rule as in create mode: a checked parent grants all
                                // of its children.
                                if (chkRange2.Checked)
                                {
                                    for (int i = 0; i < tvPower.Nodes.Count; i++)
                                    {
                                        if (tvPower.Nodes[i].Checked)
                                        {
                                            for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)
                                            {
                                                parms = new GPParameter[]
                                                {
                                                    new GPParameter("@UserID", txtUserID.Text),
                                                    new GPParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name)
                                                };
                                                strCom =
                                                    "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";
                                                SqlHelper.ExecuteNonQuery(tran, strCom, parms);
                                            }
                                        }
                                        else
                                        {
                                            for (int j = 0; j < tvPower.Nodes[i].Nodes.Count; j++)
                                            {
                                                if (tvPower.Nodes[i].Nodes[j].Checked)
                                                {
                                                    parms = new GPParameter[]
                                                    {
                                                        new GPParameter("@UserID", txtUserID.Text),
                                                        new GPParameter("@MenuTire", tvPower.Nodes[i].Nodes[j].Name)
                                                    };
                                                    strCom =
                                                        "INSERT INTO TBUserPower (UserID,MenuTire)VALUES(@UserID,@MenuTire)";
                                                    SqlHelper.ExecuteNonQuery(tran, strCom, parms);
                                                }
                                            }
                                        }
                                    }
                                }
                                // 员工资料----------------------------------------

                                bool sCardNoEnable = true;
                                bool bEnabled;
                                string sUid;
                                string sName;
                                string sPassword;
                                int iPrivilege;
                                string sCardNumber;
                                try
                                {
                                    // Same device push as in create mode: the id is the key and
                                    // the name is written as both name and card number.
                                    if (axCZKEM1 != null)
                                    {
                                        bEnabled = sCardNoEnable;

                                        sUid = (txtUserID.Text.Trim());

                                        sName = txtName0.Text.Trim();

                                        sPassword = "0000";

                                        iPrivilege = Convert.ToInt32("0");

                                        sCardNumber = txtName0.Text.Trim();
                                        Cursor = Cursors.WaitCursor;
                                        axCZKEM1.EnableDevice(iMachineNumber, false);
                                        axCZKEM1.SetStrCardNumber(sCardNumber);
                                        if (!axCZKEM1.SSR_SetUserInfo(iMachineNumber, sUid, sName, sPassword,
                                            iPrivilege, bEnabled))
                                        {
                                            MessageBox.Show("考勤机同步失败！");
                                        }
                                        axCZKEM1.RefreshData(iMachineNumber);
                                        axCZKEM1.EnableDevice(iMachineNumber, true);
                                        Cursor = Cursors.Default;
                                    }
                                }
                                catch (Exception)
                                {
                                    ShowMsg("考勤机同步失败！");
                                }
                                // As in create mode, the database changes are committed even if
                                // the device sync failed.
                                tran.Commit();
                                MessageBox.Show("用户信息修改成功！");
                            }
                            catch (Exception er)
                            {
                                tran.Rollback();
                                MessageBox.Show(er.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Catches errors raised before the transactions start, such as in the first
                // validation steps.
                MessageBox.Show(er.Message);
            }
        }

        #endregion

        #region 页面事件

        /// <summary>
        /// Rebuilds the tree, or clears it when unchecked. Existing ticks are not reloaded, because
        /// only Load calls GetUserPower.
        /// </summary>
        private void chkRange2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GetMenuInfo();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tvPower_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Clicks on leaf nodes change nothing else.
                if (e.Node.Nodes.Count == 0)
                {
                    return;
                }
                // Copies the parent's current Checked value to every child, so the whole group is
                // granted or removed together.
                if (e.Node.Checked)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        e.Node.Nodes[i].Checked = true;
                    }
                }
                else
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        e.Node.Nodes[i].Checked = false;
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveInfo();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the hidden second name equal to the first, so UserName1 always saves the same text
        /// as UserName0.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            txtName1.Text = txtName0.Text;
        }

        #endregion

        /// <summary>
        /// The KeyPress handlers chain Enter through id, both names, sex, birthday, ID card, phone,
        /// address, department, wages and exit status to the save button.
        /// </summary>
        private void txtUserID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbSex.Select();
            }
        }

        private void cmbSex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtBirthDay.Select();
            }
        }

        private void txtBirthDay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtIdentityCard.Select();
            }
        }

        private void txtIdentityCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtTelephone.Select();
            }
        }

        private void txtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtAddress.Select();
            }
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbPlaceID.Select();
            }
        }

        private void cmbPlaceID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtWeges.Select();
            }
        }

        private void txtWeges_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbUseYN.Select();
            }
        }

        private void cmbUseYN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSave.Select();
            }
        }

        /// <summary>
        /// Uses the same KAOQIN test as Load. The empty catch absorbs the exception when axCZKEM1
        /// was never created, for example after the LOGIN_GUBUM early return.
        /// </summary>
        private void UserS_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ParamInfo.KAOQIN == "2" || ParamInfo.KAOQIN == "3")
            {
                try
                {
                    axCZKEM1.Disconnect();
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // OrderG receives the same id, which is empty in create mode. After OK the form reads
            // the comma list from ParamInfo.ORDERS.
            OrderG orderG = new OrderG(userID_);
            if (orderG.ShowDialog() == DialogResult.OK)
            {
                lbOrder.Text = "";
                // Parsed the same way as in GetUserInfo: the piece after the last comma is not
                // read, and non-numeric pieces are dropped.
                string[] orders = ParamInfo.ORDERS.Split(',');
                string strOrders = "";
                for (int j = 0; j < orders.Length - 1; j++)
                {
                    long orderID;
                    if (!long.TryParse(orders[j].Trim(), out orderID))
                    {
                        continue;
                    }
                    strOrders += "OrderID=" + orderID + " or ";
                }
                if (strOrders.Length > 0)
                {
                    strOrders = strOrders.Substring(0, strOrders.Length - 3);
                }
                // lbOrder stays empty when no id parsed, so SaveInfo still blocks an index-0
                // record.
                if (strOrders.Trim() == "")
                {
                    return;
                }
                System.Data.DataTable dt =
                    TortaVo.Common.Function.SqlHelper.ExecuteTables("select OrderName0 from TBOrderList where " +
                                                                   strOrders);
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    lbOrder.Text += dt.Rows[j]["OrderName0"].ToString() + "  ";
                }
            }
        }

        /// <summary>
        /// Together with btnPrint_MouseMove, swaps between the subAdd0 and subAdd1 images as a
        /// hover effect.
        /// </summary>
        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            btnPrint.BackgroundImage = Resources.subAdd0;
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any inner quote, so O'Neil becomes
        /// 'O''Neil'. Null is treated as empty and gives ''.
        /// </summary>
        private static string QuoteText(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            btnPrint.BackgroundImage = Resources.subAdd1;
        }

        /// <summary>
        /// Outside of Load, index 0 shows the pnlYW fields and indexes 1 and 2 hide them, matching
        /// the mapping in GetUserInfo.
        /// </summary>
        private void cmbFuwu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (strFlg == 1)
            {
                return;
            }
            if (cmbFuwu.SelectedIndex == 0)
            {
                pnlYW.Visible = true;
            }
            else
            {
                pnlYW.Visible = false;
            }
        }
    }
}
