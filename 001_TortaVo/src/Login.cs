/*
 * Login dialog that validates the configured place and counter, loads the selectable users into a
 * combo box, and checks the entered password against TBUserInfo. Login_Load runs CheckPlace first,
 * because GetUserInfo filters users by the ParamInfo.PLACE_ID that CheckPlace stores. The password
 * comes from the keyboard or from the on-screen digit, backspace and clear buttons, and LoginCheck
 * runs on the OK button or the Enter key. A successful check fills ParamInfo and sets closeFlag
 * before setting DialogResult, so Login_FormClosing lets the form close instead of ending the
 * process.
 */
#region

using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.GPSkin.Buttons;
using TortaVo.GPSkin.Forms;

#endregion

namespace TortaVo {
    public class Login : SkinForm {
        private Label lbPW;
        private Label lbName;
        private PictureBox pictureBox1;
        private Label lbDP;
        private Button btn0;
        private Button btnClear;
        private Button btnBak;
        private Button btn9;
        private Button btn6;
        private Button btn3;
        private Button btn8;
        private Button btn5;
        private Button btn2;
        private Button btn7;
        private Button btn4;
        private Button btn1;
        private GpComboBox cmbName;
        private TextBox txtPW;
        private GPButton btnOK;
        private Panel panel1;
        private IContainer components = null;

        /// <summary>
        /// Stays 0 until LoginCheck succeeds. While it is 0, closing the form exits the whole
        /// application.
        /// </summary>
        private int closeFlag = 0;

        public Login() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Login));
            this.lbPW = new Label();
            this.lbName = new Label();
            this.lbDP = new Label();
            this.pictureBox1 = new PictureBox();
            this.btn0 = new Button();
            this.btnClear = new Button();
            this.btnBak = new Button();
            this.btn9 = new Button();
            this.btn6 = new Button();
            this.btn3 = new Button();
            this.btn8 = new Button();
            this.btn5 = new Button();
            this.btn2 = new Button();
            this.btn7 = new Button();
            this.btn4 = new Button();
            this.btn1 = new Button();
            this.txtPW = new TextBox();
            this.btnOK = new GPButton();
            this.panel1 = new Panel();
            this.cmbName = new GpComboBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPW
            // 
            this.lbPW.Font = new Font("宋体", 12F);
            this.lbPW.Location = new Point(353, 148);
            this.lbPW.Name = "lbPW";
            this.lbPW.Size = new Size(77, 25);
            this.lbPW.TabIndex = 13;
            this.lbPW.Text = "用户密码";
            this.lbPW.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.Font = new Font("宋体", 12F);
            this.lbName.Location = new Point(45, 147);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(77, 25);
            this.lbName.TabIndex = 11;
            this.lbName.Text = "用户名称";
            this.lbName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbDP
            // 
            this.lbDP.AutoSize = true;
            this.lbDP.Location = new Point(431, 187);
            this.lbDP.Name = "lbDP";
            this.lbDP.Size = new Size(41, 12);
            this.lbDP.TabIndex = 25;
            this.lbDP.Text = "label2";
            this.lbDP.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.caption1;
            this.pictureBox1.Location = new Point(68, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(522, 100);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // btn0
            // 
            this.btn0.BackColor = Color.DarkGreen;
            this.btn0.FlatStyle = FlatStyle.Flat;
            this.btn0.ForeColor = Color.White;
            this.btn0.Location = new Point(424, 391);
            this.btn0.Name = "btn0";
            this.btn0.Size = new Size(80, 75);
            this.btn0.TabIndex = 50;
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = false;
            this.btn0.Click += new EventHandler(this.btn_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.DarkGreen;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(510, 391);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(80, 75);
            this.btnClear.TabIndex = 49;
            this.btnClear.Text = "清 除";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnBak
            // 
            this.btnBak.BackColor = Color.DarkGreen;
            this.btnBak.FlatStyle = FlatStyle.Flat;
            this.btnBak.ForeColor = Color.White;
            this.btnBak.Location = new Point(510, 310);
            this.btnBak.Name = "btnBak";
            this.btnBak.Size = new Size(80, 75);
            this.btnBak.TabIndex = 48;
            this.btnBak.Text = "<-";
            this.btnBak.UseVisualStyleBackColor = false;
            this.btnBak.Click += new EventHandler(this.btnBak_Click);
            // 
            // btn9
            // 
            this.btn9.BackColor = Color.DarkGreen;
            this.btn9.FlatStyle = FlatStyle.Flat;
            this.btn9.ForeColor = Color.White;
            this.btn9.Location = new Point(338, 391);
            this.btn9.Name = "btn9";
            this.btn9.Size = new Size(80, 75);
            this.btn9.TabIndex = 47;
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.Click += new EventHandler(this.btn_Click);
            // 
            // btn6
            // 
            this.btn6.BackColor = Color.DarkGreen;
            this.btn6.FlatStyle = FlatStyle.Flat;
            this.btn6.ForeColor = Color.White;
            this.btn6.Location = new Point(80, 391);
            this.btn6.Name = "btn6";
            this.btn6.Size = new Size(80, 75);
            this.btn6.TabIndex = 46;
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.Click += new EventHandler(this.btn_Click);
            // 
            // btn3
            // 
            this.btn3.BackColor = Color.DarkGreen;
            this.btn3.FlatStyle = FlatStyle.Flat;
            this.btn3.ForeColor = Color.White;
            this.btn3.Location = new Point(252, 310);
            this.btn3.Name = "btn3";
            this.btn3.Size = new Size(80, 75);
            this.btn3.TabIndex = 45;
            this.btn3.Text = "3";
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.Click += new EventHandler(this.btn_Click);
            // 
            // btn8
            // 
            this.btn8.BackColor = Color.DarkGreen;
            this.btn8.FlatStyle = FlatStyle.Flat;
            this.btn8.ForeColor = Color.White;
            this.btn8.Location = new Point(252, 391);
            this.btn8.Name = "btn8";
            this.btn8.Size = new Size(80, 75);
            this.btn8.TabIndex = 44;
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.Click += new EventHandler(this.btn_Click);
            // 
            // btn5
            // 
            this.btn5.BackColor = Color.DarkGreen;
            this.btn5.FlatStyle = FlatStyle.Flat;
            this.btn5.ForeColor = Color.White;
            this.btn5.Location = new Point(424, 310);
            this.btn5.Name = "btn5";
            this.btn5.Size = new Size(80, 75);
            this.btn5.TabIndex = 43;
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new EventHandler(this.btn_Click);
            // 
            // btn2
            // 
            this.btn2.BackColor = Color.DarkGreen;
            this.btn2.FlatStyle = FlatStyle.Flat;
            this.btn2.ForeColor = Color.White;
            this.btn2.Location = new Point(166, 310);
            this.btn2.Name = "btn2";
            this.btn2.Size = new Size(80, 75);
            this.btn2.TabIndex = 42;
            this.btn2.Text = "2";
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.Click += new EventHandler(this.btn_Click);
            // 
            // btn7
            // 
            this.btn7.BackColor = Color.DarkGreen;
            this.btn7.FlatStyle = FlatStyle.Flat;
            this.btn7.ForeColor = Color.White;
            this.btn7.Location = new Point(166, 391);
            this.btn7.Name = "btn7";
            this.btn7.Size = new Size(80, 75);
            this.btn7.TabIndex = 41;
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new EventHandler(this.btn_Click);
            // 
            // btn4
            // 
            this.btn4.BackColor = Color.DarkGreen;
            this.btn4.FlatStyle = FlatStyle.Flat;
            this.btn4.ForeColor = Color.White;
            this.btn4.Location = new Point(338, 310);
            this.btn4.Name = "btn4";
            this.btn4.Size = new Size(80, 75);
            this.btn4.TabIndex = 40;
            this.btn4.Text = "4";
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new EventHandler(this.btn_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = Color.DarkGreen;
            this.btn1.FlatStyle = FlatStyle.Flat;
            this.btn1.ForeColor = Color.White;
            this.btn1.Location = new Point(80, 310);
            this.btn1.Name = "btn1";
            this.btn1.Size = new Size(80, 75);
            this.btn1.TabIndex = 39;
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new EventHandler(this.btn_Click);
            // 
            // txtPW
            // 
            this.txtPW.BorderStyle = BorderStyle.FixedSingle;
            this.txtPW.Font = new Font("宋体", 20F);
            this.txtPW.Location = new Point(433, 137);
            this.txtPW.Name = "txtPW";
            this.txtPW.PasswordChar = '*';
            this.txtPW.Size = new Size(169, 38);
            this.txtPW.TabIndex = 53;
            this.txtPW.KeyDown += new KeyEventHandler(this.txtPW_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackStyle = BackStyle.Normal;
            this.btnOK.BaseColor = Color.DarkGreen;
            this.btnOK.BasePosition = 0F;
            this.btnOK.Font = new Font("宋体", 12F);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.IsGlass = false;
            this.btnOK.Location = new Point(255, 229);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 20;
            this.btnOK.Size = new Size(175, 48);
            this.btnOK.TabIndex = 54;
            this.btnOK.Text = "登  录";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(84, 199, 31);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lbName);
            this.panel1.Controls.Add(this.txtPW);
            this.panel1.Controls.Add(this.lbPW);
            this.panel1.Controls.Add(this.cmbName);
            this.panel1.Controls.Add(this.lbDP);
            this.panel1.Controls.Add(this.btn0);
            this.panel1.Controls.Add(this.btn1);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btn4);
            this.panel1.Controls.Add(this.btnBak);
            this.panel1.Controls.Add(this.btn7);
            this.panel1.Controls.Add(this.btn9);
            this.panel1.Controls.Add(this.btn2);
            this.panel1.Controls.Add(this.btn6);
            this.panel1.Controls.Add(this.btn5);
            this.panel1.Controls.Add(this.btn3);
            this.panel1.Controls.Add(this.btn8);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(667, 505);
            this.panel1.TabIndex = 55;
            // 
            // cmbName
            // 
            this.cmbName.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbName.FlatStyle = FlatStyle.Flat;
            this.cmbName.FormattingEnabled = true;
            this.cmbName.ItemHeight = 30;
            this.cmbName.Location = new Point(125, 141);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new Size(152, 36);
            this.cmbName.TabIndex = 51;
            // 
            // Login
            // 
            this.BackColor = Color.FromArgb(84, 199, 31);
            this.CanResize = false;
            this.ClientSize = new Size(673, 568);
            this.Controls.Add(this.panel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "禾丰收银登录";
            this.Load += new EventHandler(this.Login_Load);
            this.FormClosing += new FormClosingEventHandler(this.Login_FormClosing);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private void Login_Load(object sender, EventArgs e) {
            try {
                // If CheckPlace fails, the user list is never loaded, so the combo box stays
                // empty.
                if (!CheckPlace()) {
                    return;
                }
                SetListControl();
                GetUserInfo();
                // When the built-in user '0000' still has the password "0000", a hint label
                // showing that password is made visible.
                if (SqlHelper.ExecuteScalar("select PassWord from TBUserInfo where UserID='0000'").ToString() == "0000") {
                    lbDP.Text = "默认密码：0000";
                    lbDP.Visible = true;
                }
                GlovalFunction.DeleteConsumDate();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 从配置文件中检查部门，吧台编号是否正确
        /// </summary>
        /// <returns></returns>
        private bool CheckPlace() {
            try {
                // NameValueCollection.Get returns null for a missing key, so ToString throws here
                // and the catch turns it into a plain Exception. Login_Load then shows that
                // exception's message.
                string strPlaceID = System.Configuration.ConfigurationSettings.AppSettings.Get("PlaceID").ToString();
                if (strPlaceID.Trim() == "") {
                    MessageBox.Show("请设定配置文件中的当前吧台的部门编号信息！");
                    return false;
                }
                string strCounterID = System.Configuration.ConfigurationSettings.AppSettings.Get("CounterID").ToString();
                if (strCounterID.Trim() == "") {
                    MessageBox.Show("请设定配置文件中的当前吧台的编号信息！");
                    return false;
                }

                // Only places flagged IsFront=1 are accepted. Both IDs are stored in ParamInfo
                // only after this lookup finds a row.
                string sql = "SELECT * FROM TBPlace WHERE PlaceID='" + SqlEscape(strPlaceID) + "' AND IsFront=1";
                DataTable dt = SqlHelper.ExecuteTables(sql);
                if (dt.Rows.Count == 0) {
                    MessageBox.Show("配置文件中设定的部门编号信息不正确！");
                    return false;
                }
                ParamInfo.PLACE_ID = strPlaceID;
                ParamInfo.COUNTER_ID = strCounterID;
                return true;
            } catch {
                throw new Exception();
            }
        }

        private void SetListControl() {
        }

        private void btnOK_Click(object sender, EventArgs e) {
            LoginCheck();
        }

        /// <summary>
        /// 登录核对
        /// </summary>
        private void LoginCheck() {
            try {
                // A password made only of spaces counts as empty, because the text is trimmed
                // first.
                if (txtPW.Text.Trim() == "") {
                    MessageBox.Show("请输入密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPW.Select();
                    return;
                }
                // The user must be the one selected in the combo box (by UserID), the trimmed
                // password must match, and UseYN must be 0.
                string sql = "SELECT * FROM TBUserInfo WHERE UserID='" + SqlEscape(cmbName.SelectedValue.ToString()) + "' AND PassWord='" + SqlEscape(txtPW.Text.Trim()) + "' AND UseYN=0";
                DataTable dt = SqlHelper.ExecuteTables(sql);
                if (dt.Rows.Count == 0) {
                    MessageBox.Show("密码错误！");
                    return;
                }
                ParamInfo.USER_ID = dt.Rows[0]["UserID"].ToString();
                ParamInfo.USER_NAME = dt.Rows[0]["UserName0"].ToString();
                // Replaces the PLACE_ID taken from the config file with the place stored on the
                // user's own record.
                ParamInfo.PLACE_ID = dt.Rows[0]["PlaceID"].ToString();
                ParamInfo.LANGUAGE_FLAG = "0";
                // closeFlag must be set before DialogResult. Setting DialogResult closes a modal
                // form, and FormClosing would otherwise exit the process.
                closeFlag = 1;
                this.DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取用户字典信息到下拉框
        /// </summary>
        private void GetUserInfo() {
            try {
                // Lists active users with BusinessRange=0 at the current place, plus user '0000'
                // whatever its place or flags. The query is also kept in ParamInfo.STR_COM.
                ParamInfo.STR_COM = "SELECT * FROM TBUserInfo WHERE (BusinessRange=0 AND UseYN=0 AND PlaceID='" + SqlEscape(ParamInfo.PLACE_ID) + "') or userid='0000'";
                DataTable dtCom = SqlHelper.ExecuteTables(ParamInfo.STR_COM);
                cmbName.DataSource = dtCom;
                cmbName.DisplayMember = "UserName0";
                cmbName.ValueMember = "UserID";
                if (cmbName.Items.Count > 0) {
                    cmbName.SelectedIndex = 0;
                }
                // With no users to choose from, the OK button is disabled.
                if (cmbName.Items.Count == 0) {
                    btnOK.Enabled = false;
                }
                txtPW.Select();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private static string SqlEscape(string value) {
            // Doubles each single quote, so O'Neil becomes O''Neil. A null value becomes an empty
            // string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void txtPW_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                LoginCheck();
            }
        }

        private void Login_FormClosing(object sender, FormClosingEventArgs e) {
            if (closeFlag == 0) {
                Environment.Exit(0);
            }
        }

        private void btn_Click(object sender, EventArgs e) {
            // All ten digit buttons share this handler and append their own caption, so "12"
            // followed by the 3 button gives "123".
            txtPW.Text = txtPW.Text + ((Button)sender).Text;
        }

        private void btnClear_Click(object sender, EventArgs e) {
            txtPW.Text = "";
        }

        private void btnBak_Click(object sender, EventArgs e) {
            // Removes the last character ("123" becomes "12"). Does nothing when the box is empty.
            if (txtPW.Text.Length > 0) {
                txtPW.Text = txtPW.Text.Substring(0, txtPW.Text.Length - 1);
            }
        }

        #region 进入系统

        private void txtPW_KeyDown(object sender, KeyEventArgs e) {
            // Key value 13 is Enter, so pressing Enter in the password box submits the login just
            // like the OK button.
            if (e.KeyValue == 13) {
                LoginCheck();
            }
        }
        #endregion
    }
}
