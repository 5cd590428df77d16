/*
 * Shows a dialog that adds a new member or edits an existing one, depending on the ID given to the
 * constructor: an empty ID means add, and any other value means edit that MenberID. On load the
 * form either generates the next member ID and clears the fields through CreateControls, or fills
 * the fields from TBMenberInfo through GetMenberType. Both paths fill the type, sex and status
 * lists only while those lists are still empty. Saving can start from the button or from the
 * Enter-key chain through the fields. It validates the input, checks the card number and phone for
 * duplicates and, in chain mode, uploads a separator-joined record to a remote service before
 * writing the local row. The strFlg field keeps phone-to-card copying switched off while Load
 * fills the fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using System.Collections.Specialized;
namespace TortaVo.IXVELIN.Menbers
{
	public class MenberInfoS : TortaVo.Common.Controls.BaseForm
	{
        /// <summary>
        /// Stays 0 while Load runs and is set to 1 at the end of Load. While it is 0,
        /// txtphone_TextChanged copies nothing, so filling txtphone during load does not overwrite
        /// the card number. Load's early return for LOGIN_GUBUM 0 or 2 leaves it at 0 for the life
        /// of the form.
        /// </summary>
        int strFlg = 0;
        private CheckBox chkEndDate;
        private DateTimePicker dtpEndDate;
        private ComboBox cmbIsUse;
        private TextBox txtphone;
        private DateTimePicker dtpBirthday;
        private ComboBox cmbSex;
        private ComboBox cmbMenberType;
        private TextBox txtCardID;
        private Label txtMenberID;
        private Label lbIsUse;
        private Label lbphone;
        private Label lbBirthday;
        private Label lbSex;
        private Label lbMenberTypeID;
        private Label lbMenberID;
        private Label lbCardID;
        /// <summary>
        /// Hidden secondary name. txtName0_TextChanged keeps it equal to txtName0, and
        /// SaveMenberInfo copies txtName0 into it when it is blank.
        /// </summary>
        private TextBox txtName1;
        private TextBox txtName0;
        private Label lbName1;
        private Label lbName0;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private LinkLabel linkLabel2;
        private Label lbMsg;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Empty means the form adds a new member. Any other value is the MenberID of the row to
        /// edit and sends SaveMenberInfo down the UPDATE branch instead of the INSERT branch.
        /// </summary>
        string menberID_="";
		/// <summary>
		/// Only stores the ID. No data is read until the Load event runs.
		/// </summary>
		public MenberInfoS(string menberID)
		{
			InitializeComponent();
			menberID_ = menberID;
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
		/// Builds and lays out the controls and wires their events. cmbIsUse's KeyPress is wired to
		/// chkEndDate_KeyPress, so Enter in the status list acts like Enter on the end-date
		/// checkbox. txtName1, txtMenberID, lbMenberID, lbName1, lbMsg and linkLabel2 all start
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenberInfoS));
			this.chkEndDate = new System.Windows.Forms.CheckBox();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.cmbIsUse = new System.Windows.Forms.ComboBox();
			this.txtphone = new System.Windows.Forms.TextBox();
			this.dtpBirthday = new System.Windows.Forms.DateTimePicker();
			this.cmbSex = new System.Windows.Forms.ComboBox();
			this.cmbMenberType = new System.Windows.Forms.ComboBox();
			this.txtCardID = new System.Windows.Forms.TextBox();
			this.txtMenberID = new System.Windows.Forms.Label();
			this.lbIsUse = new System.Windows.Forms.Label();
			this.lbphone = new System.Windows.Forms.Label();
			this.lbBirthday = new System.Windows.Forms.Label();
			this.lbSex = new System.Windows.Forms.Label();
			this.lbMenberTypeID = new System.Windows.Forms.Label();
			this.lbMenberID = new System.Windows.Forms.Label();
			this.lbCardID = new System.Windows.Forms.Label();
			this.txtName1 = new System.Windows.Forms.TextBox();
			this.txtName0 = new System.Windows.Forms.TextBox();
			this.lbName1 = new System.Windows.Forms.Label();
			this.lbName0 = new System.Windows.Forms.Label();
			this.btnSave = new TortaVo.Common.Controls.ImageButton();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.lbMsg = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// chkEndDate
			// 
			this.chkEndDate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkEndDate.Location = new System.Drawing.Point(1, 226);
			this.chkEndDate.Name = "chkEndDate";
			this.chkEndDate.Size = new System.Drawing.Size(145, 15);
			this.chkEndDate.TabIndex = 9;
			this.chkEndDate.Text = "有效期至";
			this.chkEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkEndDate.UseVisualStyleBackColor = true;
			this.chkEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkEndDate_KeyPress);
			this.chkEndDate.CheckedChanged += new System.EventHandler(this.chkEndDate_CheckedChanged);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(152, 220);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(172, 21);
			this.dtpEndDate.TabIndex = 10;
			this.dtpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpEndDate_KeyPress);
			// 
			// cmbIsUse
			// 
			this.cmbIsUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIsUse.FormattingEnabled = true;
			this.cmbIsUse.Location = new System.Drawing.Point(152, 191);
			this.cmbIsUse.Name = "cmbIsUse";
			this.cmbIsUse.Size = new System.Drawing.Size(172, 20);
			this.cmbIsUse.TabIndex = 8;
			this.cmbIsUse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkEndDate_KeyPress);
			// 
			// txtphone
			// 
			this.txtphone.Location = new System.Drawing.Point(152, 39);
			this.txtphone.Name = "txtphone";
			this.txtphone.Size = new System.Drawing.Size(172, 21);
			this.txtphone.TabIndex = 7;
			this.txtphone.TextChanged += new System.EventHandler(this.txtphone_TextChanged);
			this.txtphone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtphone_KeyPress);
			// 
			// dtpBirthday
			// 
			this.dtpBirthday.Location = new System.Drawing.Point(152, 162);
			this.dtpBirthday.Name = "dtpBirthday";
			this.dtpBirthday.Size = new System.Drawing.Size(172, 21);
			this.dtpBirthday.TabIndex = 6;
			this.dtpBirthday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBirthday_KeyPress);
			// 
			// cmbSex
			// 
			this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSex.FormattingEnabled = true;
			this.cmbSex.Location = new System.Drawing.Point(152, 133);
			this.cmbSex.Name = "cmbSex";
			this.cmbSex.Size = new System.Drawing.Size(172, 20);
			this.cmbSex.TabIndex = 5;
			this.cmbSex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSex_KeyPress);
			// 
			// cmbMenberType
			// 
			this.cmbMenberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMenberType.FormattingEnabled = true;
			this.cmbMenberType.Location = new System.Drawing.Point(152, 103);
			this.cmbMenberType.Name = "cmbMenberType";
			this.cmbMenberType.Size = new System.Drawing.Size(172, 20);
			this.cmbMenberType.TabIndex = 4;
			this.cmbMenberType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMenberType_KeyPress);
			// 
			// txtCardID
			// 
			this.txtCardID.Location = new System.Drawing.Point(152, 72);
			this.txtCardID.Name = "txtCardID";
			this.txtCardID.Size = new System.Drawing.Size(172, 21);
			this.txtCardID.TabIndex = 3;
			this.txtCardID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardID_KeyPress);
			// 
			// txtMenberID
			// 
			this.txtMenberID.BackColor = System.Drawing.Color.White;
			this.txtMenberID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMenberID.Location = new System.Drawing.Point(338, 18);
			this.txtMenberID.Name = "txtMenberID";
			this.txtMenberID.Size = new System.Drawing.Size(10, 21);
			this.txtMenberID.TabIndex = 81;
			this.txtMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMenberID.Visible = false;
			// 
			// lbIsUse
			// 
			this.lbIsUse.Location = new System.Drawing.Point(1, 196);
			this.lbIsUse.Name = "lbIsUse";
			this.lbIsUse.Size = new System.Drawing.Size(145, 15);
			this.lbIsUse.TabIndex = 80;
			this.lbIsUse.Text = "当前状态";
			this.lbIsUse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbphone
			// 
			this.lbphone.Location = new System.Drawing.Point(1, 45);
			this.lbphone.Name = "lbphone";
			this.lbphone.Size = new System.Drawing.Size(145, 15);
			this.lbphone.TabIndex = 79;
			this.lbphone.Text = "手机号码";
			this.lbphone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbBirthday
			// 
			this.lbBirthday.Location = new System.Drawing.Point(1, 168);
			this.lbBirthday.Name = "lbBirthday";
			this.lbBirthday.Size = new System.Drawing.Size(145, 15);
			this.lbBirthday.TabIndex = 78;
			this.lbBirthday.Text = "生日";
			this.lbBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbSex
			// 
			this.lbSex.Location = new System.Drawing.Point(1, 138);
			this.lbSex.Name = "lbSex";
			this.lbSex.Size = new System.Drawing.Size(145, 15);
			this.lbSex.TabIndex = 77;
			this.lbSex.Text = "性别";
			this.lbSex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbMenberTypeID
			// 
			this.lbMenberTypeID.Location = new System.Drawing.Point(1, 108);
			this.lbMenberTypeID.Name = "lbMenberTypeID";
			this.lbMenberTypeID.Size = new System.Drawing.Size(145, 15);
			this.lbMenberTypeID.TabIndex = 76;
			this.lbMenberTypeID.Text = "会员类型";
			this.lbMenberTypeID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbMenberID
			// 
			this.lbMenberID.Location = new System.Drawing.Point(343, 18);
			this.lbMenberID.Name = "lbMenberID";
			this.lbMenberID.Size = new System.Drawing.Size(10, 15);
			this.lbMenberID.TabIndex = 75;
			this.lbMenberID.Text = "会员编号";
			this.lbMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbMenberID.Visible = false;
			// 
			// lbCardID
			// 
			this.lbCardID.Location = new System.Drawing.Point(1, 78);
			this.lbCardID.Name = "lbCardID";
			this.lbCardID.Size = new System.Drawing.Size(145, 15);
			this.lbCardID.TabIndex = 73;
			this.lbCardID.Text = "会员卡号";
			this.lbCardID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtName1
			// 
			this.txtName1.Location = new System.Drawing.Point(338, 12);
			this.txtName1.Name = "txtName1";
			this.txtName1.Size = new System.Drawing.Size(10, 21);
			this.txtName1.TabIndex = 2;
			this.txtName1.Visible = false;
			this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
			// 
			// txtName0
			// 
			this.txtName0.Location = new System.Drawing.Point(152, 12);
			this.txtName0.Name = "txtName0";
			this.txtName0.Size = new System.Drawing.Size(172, 21);
			this.txtName0.TabIndex = 1;
			this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
			this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
			// 
			// lbName1
			// 
			this.lbName1.Location = new System.Drawing.Point(343, 74);
			this.lbName1.Name = "lbName1";
			this.lbName1.Size = new System.Drawing.Size(10, 15);
			this.lbName1.TabIndex = 70;
			this.lbName1.Text = "会员名称(外)";
			this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbName1.Visible = false;
			// 
			// lbName0
			// 
			this.lbName0.Location = new System.Drawing.Point(1, 18);
			this.lbName0.Name = "lbName0";
			this.lbName0.Size = new System.Drawing.Size(145, 15);
			this.lbName0.TabIndex = 69;
			this.lbName0.Text = "会员名称";
			this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.btnSave.Location = new System.Drawing.Point(237, 264);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(87, 29);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "保  存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// linkLabel2
			// 
			this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.linkLabel2.Location = new System.Drawing.Point(12, 272);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(70, 12);
			this.linkLabel2.TabIndex = 83;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "怎么申请？";
			this.linkLabel2.Visible = false;
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// lbMsg
			// 
			this.lbMsg.AutoSize = true;
			this.lbMsg.Font = new System.Drawing.Font("宋体", 10F);
			this.lbMsg.ForeColor = System.Drawing.Color.Red;
			this.lbMsg.Location = new System.Drawing.Point(11, 299);
			this.lbMsg.Name = "lbMsg";
			this.lbMsg.Size = new System.Drawing.Size(49, 14);
			this.lbMsg.TabIndex = 82;
			this.lbMsg.Text = "label2";
			this.lbMsg.Visible = false;
			// 
			// MenberInfoS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(365, 319);
			this.Controls.Add(this.linkLabel2);
			this.Controls.Add(this.lbMsg);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.chkEndDate);
			this.Controls.Add(this.dtpEndDate);
			this.Controls.Add(this.cmbIsUse);
			this.Controls.Add(this.txtphone);
			this.Controls.Add(this.dtpBirthday);
			this.Controls.Add(this.cmbSex);
			this.Controls.Add(this.cmbMenberType);
			this.Controls.Add(this.txtCardID);
			this.Controls.Add(this.txtMenberID);
			this.Controls.Add(this.lbIsUse);
			this.Controls.Add(this.lbphone);
			this.Controls.Add(this.lbBirthday);
			this.Controls.Add(this.lbSex);
			this.Controls.Add(this.lbMenberTypeID);
			this.Controls.Add(this.lbMenberID);
			this.Controls.Add(this.lbCardID);
			this.Controls.Add(this.txtName1);
			this.Controls.Add(this.txtName0);
			this.Controls.Add(this.lbName1);
			this.Controls.Add(this.lbName0);
			this.Name = "MenberInfoS";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "会员信息管理";
			this.Load += new System.EventHandler(this.MenberInfoS_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Chooses add or edit by whether menberID_ is empty, then applies the login-mode gate.
		/// Errors from the loaders are shown in a message box, and execution then continues past
		/// the catch, so strFlg still becomes 1.
		/// </summary>
		private void MenberInfoS_Load(object sender, System.EventArgs e)
		{
			try
			{
                strFlg = 0;
                linkLabel2.Visible = false;
				if (menberID_ == "")
				{
					CreateControls();				
				}
				else
				{
					GetMenberType();
				}
				txtName0.Select();
                // LOGIN_GUBUM 0 or 2 disables Save and shows lbMsg. The return skips the lines
                // after the catch, so strFlg stays 0 and phone-to-card copying never switches on.
                if (TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 0 || TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 2)
                {
                    btnSave.Enabled = false;
                    lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                    lbMsg.Visible = true;
                    return;
                }
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
            if (TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 2 ||
                TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 3 ||
                TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 4)
            {
                linkLabel2.Text = "申请认证";
            }
            else
            {
                linkLabel2.Text = "申请认证";
            }
            // From here on, edits to txtphone can be copied into txtCardID.
            strFlg = 1;
		}

		/// <summary>
		/// Resets the form for a new member. It generates the next MenberID, clears the text
		/// fields, enables card entry and fills the three lists if they are empty. SaveMenberInfo
		/// calls it again after each insert, so the next ID is computed from a table that already
		/// holds the row just written.
		/// </summary>
		private void CreateControls()
		{

			// With no shop ID, only 7-character IDs are counted; with a shop ID, only IDs that
			// start with it are counted. MAX compares strings, which matches numeric order here
			// because the line below zero-pads the number to seven digits.
			if(TortaVo.Common.Function.ParamInfo.SHOP_ID.Trim()=="")
			{
				strCom = "SELECT MAX(MenberID) FROM TBMenberInfo WHERE Length(MenberID) = 7";
			}
			else
			{
				strCom = "SELECT MAX(MenberID) FROM TBMenberInfo WHERE MenberID like '" + TortaVo.Common.Function.ParamInfo.SHOP_ID + "%'";
			}
			string shopID = SqlHelper.ExecuteScalar(strCom).ToString();
			// A result that prints as empty, such as when no row matches, starts the numbering at
			// 1 after the shop prefix.
			if(shopID.Trim()=="")
			{
				shopID=TortaVo.Common.Function.ParamInfo.SHOP_ID+"0000001";
			}
			else
			{
				// Removes the shop prefix, adds one and pads back to seven digits. Example:
				// SHOP_ID "S1" and max "S10000041" give suffix "0000041", then 41 + 1 = 42, so the
				// new ID is "S10000042". With an empty SHOP_ID, "0000041" becomes "0000042". A
				// suffix that is not numeric makes Convert.ToInt32 throw, and Load reports the
				// error.
				shopID = TortaVo.Common.Function.ParamInfo.SHOP_ID+Convert.ToInt32(Convert.ToInt32(shopID.Substring(TortaVo.Common.Function.ParamInfo.SHOP_ID.Length)) + 1).ToString("0000000");
			}
			txtMenberID.Text = shopID;
			txtName0.Text = "";
			txtName1.Text = "";
			txtCardID.Text = "";
			// New members get an editable card number. GetMenberType disables the box for existing
			// members.
			txtCardID.Enabled=true;

			// Each list is filled only once per form. The query appends LANGUAGE_FLAG to the name
			// column and aliases the result back to MenberTypeName, so DisplayMember stays the
			// same whatever the language.
			if( cmbMenberType.Items.Count == 0 )
			{
				strCom = "SELECT MenberTypeID,MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType";
				cmbMenberType.DataSource = SqlHelper.ExecuteTables(strCom);
				cmbMenberType.DisplayMember = "MenberTypeName";
				cmbMenberType.ValueMember = "MenberTypeID";
			}

			// Same pattern for sex: the rows of TBComboList named Sex, in ItemSort order.
			if( cmbSex.Items.Count == 0 )
			{
				strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='Sex' ORDER BY ItemSort";
				cmbSex.DataSource = SqlHelper.ExecuteTables(strCom);
				cmbSex.DisplayMember = "ItemText";
				cmbSex.ValueMember = "ItemValue";				
			}
			txtphone.Text = "";

			// Same pattern for the status list, using the UseYn rows.
			if( cmbIsUse.Items.Count == 0 )
			{
				strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
				cmbIsUse.DataSource = SqlHelper.ExecuteTables(strCom);
				cmbIsUse.DisplayMember = "ItemText";
				cmbIsUse.ValueMember = "ItemValue";
			}
			// No end date by default, so a save stores 00000000 unless the box is ticked.
			chkEndDate.Checked=false;
			dtpEndDate.Enabled=false;
            txtName0.Select();
		}

		/// <summary>
		/// Loads an existing member into the form. The lists are filled before the row is read
		/// because SelectedValue can only select an item that is already in the bound list.
		/// </summary>
		private void GetMenberType()
		{
			try
			{

				// Repeats Load's add/edit check, so this method also handles an empty ID by
				// resetting the form.
				if (menberID_ == "")
				{
					CreateControls();				
				}
				else
				{
					if(cmbMenberType.Items.Count == 0)
					{
						strCom = "SELECT MenberTypeID,MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType";
						cmbMenberType.DataSource = SqlHelper.ExecuteTables(strCom);
						cmbMenberType.DisplayMember = "MenberTypeName";
						cmbMenberType.ValueMember = "MenberTypeID";			
					}

					if(cmbSex.Items.Count == 0)
					{
						strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='Sex' ORDER BY ItemSort";
						cmbSex.DataSource = SqlHelper.ExecuteTables(strCom);
						cmbSex.DisplayMember = "ItemText";
						cmbSex.ValueMember = "ItemValue";				
					}

					if( cmbIsUse.Items.Count == 0 )
					{
						strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='UseYn' ORDER BY ItemSort";
						cmbIsUse.DataSource = SqlHelper.ExecuteTables(strCom);
						cmbIsUse.DisplayMember = "ItemText";
						cmbIsUse.ValueMember = "ItemValue";
					}

					// Quotes in the ID are doubled so the SQL literal stays valid.
					strCom = "SELECT * FROM TBMenberInfo WHERE MenberID='" + menberID_.ToString().Replace("'", "''") + "'";
					using (DataTable data = SqlHelper.ExecuteTables(strCom))
					{
						if(data.Rows.Count>0)
						{
							txtMenberID.Text = data.Rows[0]["MenberID"].ToString();
							txtName0.Text = data.Rows[0]["MenberName0"].ToString();
							txtName1.Text = data.Rows[0]["MenberName1"].ToString();
							txtCardID.Text = data.Rows[0]["CardID"].ToString();
							// The card number of an existing member cannot be changed here. The
							// UPDATE in SaveMenberInfo does not touch CardID, and
							// txtphone_TextChanged stops copying into the box while it is
							// disabled.
							txtCardID.Enabled=false;
							cmbMenberType.SelectedValue = data.Rows[0]["MenberTypeID"]; 
							cmbSex.SelectedValue = data.Rows[0]["Sex"]; 
							// Convert.ToDateTime throws if Birthday is empty or not a date. The
							// catch below rethrows, and Load shows the message.
							dtpBirthday.Value = Convert.ToDateTime(data.Rows[0]["Birthday"].ToString());
							txtphone.Text = data.Rows[0]["phone"].ToString(); 
							cmbIsUse.SelectedValue = data.Rows[0]["IsUse"]; 
							// EndDate is an 8-character yyyyMMdd string, and 00000000 means no end
							// date. Any other value is cut into year, month and day, rejoined with
							// dashes and then parsed. A value shorter than 8 characters makes
							// Substring throw.
							if(data.Rows[0]["EndDate"].ToString()=="00000000")
							{
								chkEndDate.Checked=false;
								dtpEndDate.Enabled=false;
							}
							else
							{
								chkEndDate.Checked=true;
								dtpEndDate.Enabled=true;
								dtpEndDate.Value = Convert.ToDateTime(data.Rows[0]["EndDate"].ToString().Substring(0,4) + "-" + data.Rows[0]["EndDate"].ToString().Substring(4,2) + "-" + data.Rows[0]["EndDate"].ToString().Substring(6,2));							
							}
						}
						else
						{
							// No row exists for this ID, so the fields are reset as for a new
							// member. menberID_ still holds the ID, however, so a save would take
							// the UPDATE branch; disabling Save blocks that path from the button.
							CreateControls();
							btnSave.Enabled=false;
						}
					}
				}
				txtName0.Focus();
			}
			catch
			{
				// Rethrows unchanged so the caller's handler reports the error.
				throw;
			}
		}

		/// <summary>
		/// Enter moves focus through the fields in entry order: names, card, type, sex, birthday,
		/// phone, status, then end date. Each KeyPress handler below performs one step of that
		/// chain.
		/// </summary>
		private void txtName0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				txtName1.Select();
			}
		}

		private void txtName1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// The card box is skipped when it is disabled, as it is when editing an existing
				// member.
				if(txtCardID.Enabled)
				{
					txtCardID.Select();
				}
				else
				{
					cmbMenberType.Select();
				}
			}
		}

		private void txtCardID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cmbMenberType.Select();
			}
		}

		private void cmbMenberType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cmbSex.Select();
			}
		}

		private void cmbSex_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
					dtpBirthday.Select();
			}
		}

		private void dtpBirthday_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				txtphone.Select();
			}
		}

		private void txtphone_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cmbIsUse.Select();
			}
		}

		private void cmbIsUse_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				chkEndDate.Select();
			}
		}

		/// <summary>
		/// Enter here moves to the end-date picker when the box is ticked, and otherwise saves at
		/// once. This handler is also wired to cmbIsUse, so Enter in the status list saves directly
		/// when the box is unticked.
		/// </summary>
		private void chkEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if(chkEndDate.Checked)
				{
					dtpEndDate.Select();				
				}
				else
				{					
					try
					{
						SaveMenberInfo();
					}
					catch (System.Exception ex)
					{
						MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		private void dtpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter on the end date is the last step of the chain and triggers the save. Errors
			// are shown in a message box, not thrown.
			if (e.KeyChar == '\r')
			{				
				try
				{
					SaveMenberInfo();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// The picker is usable only while the box is ticked. The save also reads the picker only
		/// when the box is ticked.
		/// </summary>
		private void chkEndDate_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkEndDate.Checked)
			{
				dtpEndDate.Enabled=true;
			}
			else
			{
				dtpEndDate.Enabled=false;
			}
		}

		/// <summary>
		/// Validates the form and writes the member. An empty menberID_ inserts a new row, and any
		/// other value updates the existing row. In chain mode (CHAIN_MEM), the record is first
		/// sent to the remote service through LoadingYun. The local write runs only if that call
		/// returns an empty string without throwing. Each failed check shows a message and returns
		/// without writing anything.
		/// </summary>
		private void SaveMenberInfo()
		{
            // In chain mode, a PING_YN other than "1" disables Save and stops the save before any
            // validation.
            if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
            {
                lbMsg.Text = "因服务器无法连接，不能使用此功能！";
                btnSave.Enabled = false;
                lbMsg.Visible = true;
                return;
            }
            // Set to 1 only on the chain-mode insert path, where the duplicate checks have already
            // run. It then makes the code skip the local duplicate checks further down. The update
            // path never sets it.
            int YunYn = 0;
			try
			{
				if(txtName0.Text.Trim()=="")
				{
					ShowMsg("请输入中文会员名称！");
					txtName0.Focus();
					return;
				}
				if(txtName1.Text.Trim()=="")
				{
					// An empty secondary name falls back to the primary name.
					txtName1.Text=txtName0.Text;
				}
                if (txtphone.Text.Trim() == "")
                {
                    ShowMsg("请输入会员手机号码！");
                    txtphone.Focus();
                    return;
                }
                if (txtCardID.Text.Trim() == "")
                {
                    ShowMsg("请输入会员卡号！");
                    txtCardID.Focus();
                    return;
                }
				// With no member type to choose, there is nothing to save a type ID from, so the
				// save stops here.
				if(cmbMenberType.Items.Count == 0)
				{
					ShowMsg("请设定会员类型信息！");
					cmbMenberType.Select();
					return ;
				}

                // Reads the type's IsPoint, IsDiscount, IsDeposit, YijiFenxiao and ErjiFenxiao
                // values once. The upload strings and the local INSERT and UPDATE all copy them
                // from row 0, so a type ID with no row makes Rows[0] throw.
                DataTable data1 = SqlHelper.ExecuteTables("select IsPoint,IsDiscount,IsDeposit,YijiFenxiao,ErjiFenxiao from TBMenberType where MenberTypeID=" + cmbMenberType.SelectedValue.ToString());


				if(menberID_ == "")
				{
                    if (ParamInfo.WRITECARDID == "2")
                    {
                        string tt;
                        M1Card m1 = new M1Card();
                        // The card is written with the card number plus "|0|0". A non-empty return
                        // means the write failed, and the save stops. This happens before the
                        // duplicate checks, so a later rejection still leaves the card written.
                        tt = m1.Write(txtCardID.Text + "|0|0");
                        if (tt != "")
                        {
                            ShowMsg("写入会员卡发生错误，请核实会员卡设备操作正确！");
                            return;
                        }
                    }

					// A new member's starting points come from the type's DefaultPoint. An empty
					// value is stored as 0.
					strCom = "SELECT DefaultPoint FROM TBMenberType WHERE MenberTypeID=" + cmbMenberType.SelectedValue.ToString();
					string dPoint=SqlHelper.ExecuteScalar(strCom).ToString();

					if(ParamInfo.CHAIN_MEM)
					{
                        YunYn = 1;
                        // In chain mode, the duplicate checks compare the upper-cased card number
                        // and phone, which are the forms that get uploaded and inserted.
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where CardID='" + txtCardID.Text.ToUpper().Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("当前会员卡号已经存在，请使用其它会员卡号!");
                            return;
                        }
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where phone='" + txtphone.Text.ToUpper().Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("当前会员手机号已经存在，请使用其它会员手机号!");
                            return;
                        }

                        // Builds one string of fields joined by the ≌ separator, with no separator
                        // after the last field. The fields carry no names, so their meaning rests
                        // on position alone. VPN_ID comes first, followed by the same 21 values,
                        // in the same order, as the local INSERT below. Adding or moving a field
                        // here shifts every field after it.
                        NameValueCollection parameters_ = new NameValueCollection();
                        string csValus = "";
                        #region 数据初始化..
                        csValus = ParamInfo.VPN_ID + "≌";
                        csValus += txtMenberID.Text + "≌";
                        csValus += txtName0.Text + "≌";
                        csValus += txtName1.Text + "≌";
                        csValus += txtCardID.Text.ToUpper() + "≌";
                        csValus += cmbMenberType.SelectedValue.ToString() + "≌";
                        csValus += "000000≌";
                        csValus += cmbSex.SelectedValue.ToString() + "≌";
                        csValus += dtpBirthday.Value.ToString("yyyy-MM-dd") + "≌";
                        csValus += txtphone.Text.ToUpper() + "≌";
                        if (dPoint.Trim() == "")
                        {
                            csValus += "0" + "≌";
                        }
                        else
                        {
                            csValus += dPoint + "≌";
                        }
                        csValus += "0" + "≌";
                        csValus += cmbIsUse.SelectedValue.ToString() + "≌";

                        if (chkEndDate.Checked)
                        {
                            csValus += dtpEndDate.Value.ToString("yyyyMMdd") + "≌";
                        }
                        else
                        {
                            csValus += "00000000" + "≌";
                        }
                        csValus += "N" + "≌";
                        csValus += gf.GetServerTime().ToString("yyyy-MM-dd HH:mm:ss") + "≌";
                        csValus += ParamInfo.USER_ID + "≌";
                        csValus += data1.Rows[0]["IsPoint"].ToString() + "≌";
                        csValus += data1.Rows[0]["IsDiscount"].ToString() + "≌";
                        csValus += data1.Rows[0]["IsDeposit"].ToString() + "≌";
                        csValus += data1.Rows[0]["YijiFenxiao"].ToString() + "≌";
                        csValus += data1.Rows[0]["ErjiFenxiao"].ToString();

                        #endregion
                        parameters_.Add("var_data", csValus);
                        try
                        {
                            #region 会员信息上传
                            // The endpoint is the HTTPS prefix plus the MSW_IP app setting. A
                            // non-empty reply is treated as an error text and shown, and the save
                            // returns, so a refused upload leaves no local row.
                            string Msg = LoadingYun(parameters_, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/AddMemberInfo/0");

                            if (Msg.Trim() != "")
                            {
                                MessageBox.Show(Msg);
                                return;
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                            return;
                        }

					}
					// Outside chain mode, the duplicate checks run only against the local table.
					if(YunYn==0)
					{
						if(Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where CardID='" + txtCardID.Text.Replace("'", "''") + "'"))>0)
						{
							MessageBox.Show("当前会员卡号已经存在，请使用其它会员卡号!");
							return;
						}
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where phone='" + txtphone.Text.Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("当前会员手机号已经存在，请使用其它会员手机号!");
                            return;
                        }
					}
					// The parameters follow the same order as the column list below. The password
					// starts as 000000, the amount as 0 and States as N.
					GPParameter[] parms = new GPParameter[21];
					parms[0] = new GPParameter("@MenberID",txtMenberID.Text);
					parms[1] = new GPParameter("@MenberName0", txtName0.Text);
					parms[2] = new GPParameter("@MenberName1", txtName1.Text);
					parms[3] = new GPParameter("@CardID", txtCardID.Text.ToUpper());
					parms[4] = new GPParameter("@MenberTypeID", cmbMenberType.SelectedValue.ToString());
					parms[5] = new GPParameter("@PassWord", "000000");
					parms[6] = new GPParameter("@Sex", cmbSex.SelectedValue.ToString());
					parms[7] = new GPParameter("@Birthday", dtpBirthday.Value.ToString("yyyy-MM-dd"));
					parms[8] = new GPParameter("@phone", txtphone.Text.ToUpper());
					if(dPoint.Trim()=="")
					{
						parms[9] = new GPParameter("@Point", "0");
					}
					else
					{
						parms[9] = new GPParameter("@Point", dPoint);
					}
					parms[10] = new GPParameter("@Amount", "0");
					parms[11] = new GPParameter("@IsUse", cmbIsUse.SelectedValue.ToString());
					if(chkEndDate.Checked)
					{
						parms[12] = new GPParameter("@EndDate", dtpEndDate.Value.ToString("yyyyMMdd"));
					}
					else
					{
						parms[12] = new GPParameter("@EndDate", "00000000");
					}
					parms[13] = new GPParameter("@States", "N");
					parms[14] = new GPParameter("@InDate", gf.GetServerTime().ToString("yyyy-MM-dd HH:mm:ss"));
					parms[15] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    parms[16] = new GPParameter("@IsPoint", data1.Rows[0]["IsPoint"].ToString());
                    parms[17] = new GPParameter("@IsDiscount", data1.Rows[0]["IsDiscount"].ToString());
                    parms[18] = new GPParameter("@IsDeposit", data1.Rows[0]["IsDeposit"].ToString());
                    parms[19] = new GPParameter("@YijiFenxiao", data1.Rows[0]["YijiFenxiao"].ToString());
                    parms[20] = new GPParameter("@ErjiFenxiao", data1.Rows[0]["ErjiFenxiao"].ToString());

                    strCom = "INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,Sex,Birthday,phone,Point,Amount,IsUse,EndDate,States,InDate,InUser,IsPoint,IsDiscount,IsDeposit,YijiFenxiao,ErjiFenxiao)";
					strCom += "VALUES(@MenberID,@MenberName0,@MenberName1,@CardID,@MenberTypeID,@PassWord,@Sex,@Birthday,@phone,@Point,@Amount,@IsUse,@EndDate,@States,@InDate,@InUser,@IsPoint,@IsDiscount,@IsDeposit,@YijiFenxiao,@ErjiFenxiao)";
					SqlHelper.ExecuteNonQuery(strCom, parms);
					ShowMsg("会员信息保存成功！");
					// After a successful insert, the form stays open and resets for the next
					// member with a freshly generated ID.
					CreateControls();				
				}
				else
				{
					//修改
					if(ParamInfo.CHAIN_MEM)
					{
						// Edit-mode duplicate checks exclude the member's own row by MenberID, so
						// keeping the same card number or phone is allowed.
						if(Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where MenberID!='" + txtMenberID.Text.Replace("'", "''") + "' and CardID='" + txtCardID.Text.ToUpper().Replace("'", "''") + "'"))>0)
						{
							MessageBox.Show("当前会员卡号已经存在，请使用其它会员卡号!");
							return;
						}
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where MenberID!='" + txtMenberID.Text.Replace("'", "''") + "' and  phone='" + txtphone.Text.ToUpper().Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("当前电话号码已经存在，请使用其它电话号码!");
                            return;
                        }

                        // The update record has 18 ≌-separated fields: VPN_ID, the card number in
                        // place of MenberID, the editable values, the end date, the state U, time
                        // and user, and the five type flags. It carries no password, points or
                        // amount.
                        NameValueCollection parameters_ = new NameValueCollection();
                        string csValus = "";
                        #region 数据初始化..
                        csValus = ParamInfo.VPN_ID + "≌";
                        csValus += txtCardID.Text + "≌";
                        csValus += txtName0.Text + "≌";
                        csValus += txtName1.Text + "≌";
                        csValus += cmbMenberType.SelectedValue.ToString() + "≌";
                        csValus += cmbSex.SelectedValue.ToString() + "≌";
                        csValus += dtpBirthday.Value.ToString("yyyy-MM-dd") + "≌";
                        csValus += txtphone.Text.ToUpper() + "≌";
                        csValus += cmbIsUse.SelectedValue.ToString() + "≌";

                        if (chkEndDate.Checked)
                        {
                            csValus += dtpEndDate.Value.ToString("yyyyMMdd") + "≌";
                        }
                        else
                        {
                            csValus += "00000000" + "≌";
                        }
                        csValus += "U" + "≌";
                        csValus += gf.GetServerTime().ToString("yyyy-MM-dd HH:mm:ss") + "≌";
                        csValus += ParamInfo.USER_ID + "≌";
                        csValus += data1.Rows[0]["IsPoint"].ToString() + "≌";
                        csValus += data1.Rows[0]["IsDiscount"].ToString() + "≌";
                        csValus += data1.Rows[0]["IsDeposit"].ToString() + "≌";
                        csValus += data1.Rows[0]["YijiFenxiao"].ToString() + "≌";
                        csValus += data1.Rows[0]["ErjiFenxiao"].ToString();

                        #endregion
                        parameters_.Add("var_data", csValus);
                        try
                        {
                            #region 会员信息上传
                            string Msg = LoadingYun(parameters_, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/UpdateMemberInfo/0");
                            if (Msg.Trim() != "")
                            {
                                MessageBox.Show(Msg);
                                return;
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                            return;
                        }

					}
                    // YunYn is still 0 on this path, so these local checks also run in chain mode,
                    // after the upload has already succeeded.
                    if (YunYn == 0)
                    {
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where MenberID!='" + txtMenberID.Text.Replace("'", "''") + "' and CardID='" + txtCardID.Text.ToUpper().Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("当前会员卡号已经存在，请使用其它会员卡号!");
                            return;
                        }
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where MenberID!='" + txtMenberID.Text.Replace("'", "''") + "' and phone='" + txtphone.Text.ToUpper().Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("当前手机号码已经存在，请使用其它手机号码!");
                            return;
                        }
                    }
					// Only the columns in the SET list change. CardID, PassWord, Point and Amount
					// keep their stored values.
					GPParameter[] parms = new GPParameter[17];
					parms[0] = new GPParameter("@MenberID",txtMenberID.Text);
					parms[1] = new GPParameter("@MenberName0", txtName0.Text);
					parms[2] = new GPParameter("@MenberName1", txtName1.Text);
					parms[3] = new GPParameter("@MenberTypeID", cmbMenberType.SelectedValue.ToString());
					parms[4] = new GPParameter("@Sex", cmbSex.SelectedValue.ToString());
					parms[5] = new GPParameter("@Birthday", dtpBirthday.Value.ToString("yyyy-MM-dd"));
					parms[6] = new GPParameter("@phone", txtphone.Text);
					parms[7] = new GPParameter("@IsUse", cmbIsUse.SelectedValue.ToString());
					if(chkEndDate.Checked)
					{
						parms[8] = new GPParameter("@EndDate", dtpEndDate.Value.ToString("yyyyMMdd"));
					}
					else
					{
						parms[8] = new GPParameter("@EndDate", "00000000");
					}
					parms[9] = new GPParameter("@States", "U");
					parms[10] = new GPParameter("@InDate", gf.GetServerTime().ToString("yyyy-MM-dd HH:mm:ss"));
					parms[11] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    parms[12] = new GPParameter("@IsPoint", data1.Rows[0]["IsPoint"].ToString());
                    parms[13] = new GPParameter("@IsDiscount", data1.Rows[0]["IsDiscount"].ToString());
                    parms[14] = new GPParameter("@IsDeposit", data1.Rows[0]["IsDeposit"].ToString());
                    parms[15] = new GPParameter("@YijiFenxiao", data1.Rows[0]["YijiFenxiao"].ToString());
                    parms[16] = new GPParameter("@ErjiFenxiao", data1.Rows[0]["ErjiFenxiao"].ToString());
                    strCom = "UPDATE TBMenberInfo SET MenberName0=@MenberName0,MenberName1=@MenberName1,MenberTypeID=@MenberTypeID,Sex=@Sex,Birthday=@Birthday,phone=@phone,IsUse=@IsUse,EndDate=@EndDate,States=@States,IsPoint=@IsPoint,IsDiscount=@IsDiscount,IsDeposit=@IsDeposit,YijiFenxiao=@YijiFenxiao,ErjiFenxiao=@ErjiFenxiao WHERE MenberID=@MenberID";
					SqlHelper.ExecuteNonQuery(strCom, parms);
					// Unlike an insert, an edit closes the form after the update.
					this.Close();
				    ShowMsg("会员信息保存成功！");					
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// The button runs the same save as the Enter chain. Errors appear in a message box.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				SaveMenberInfo();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void txtName0_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps the hidden secondary name equal to the primary name on every keystroke.
			txtName1.Text = txtName0.Text;
		}

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LOGIN_GUBUM 2, 3 or 4 opens BuyService, and any other value opens Register. Both are
            // shown modally.
            if (TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 2 || TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 3 || TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 4)
            {
                BuyService gf = new BuyService();
                gf.ShowDialog();
            }
            else
            {
                Register gf = new Register();
                gf.ShowDialog();
             }
        }

        /// <summary>
        /// Copies the phone number into the card number, so the phone serves as the default card
        /// number. It does nothing during Load (strFlg 0), when WRITECARDID is not "0", or when the
        /// card box is disabled for an existing member. For a new member, each phone edit
        /// overwrites any card number typed before it.
        /// </summary>
        private void txtphone_TextChanged(object sender, EventArgs e)
        {
            if (strFlg == 0) return;
            if (TortaVo.Common.Function.ParamInfo.WRITECARDID != "0") return;
            if (!txtCardID.Enabled) return;
            txtCardID.Text = txtphone.Text;
        }
	}
}
