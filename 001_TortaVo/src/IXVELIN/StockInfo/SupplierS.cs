/*
 * Shows a dialog for creating or editing one supplier row in TBSupplier. The constructor stores an
 * id string. On load, GeSupplierInfo either clears the boxes (empty id) or reads the matching row
 * into them. Save then inserts or updates depending on that same id. Typing the first name copies
 * it to the second name and fills the query box with a letter code built by GetPYString, which
 * maps characters through GetPYChar; Enter moves focus box by box down to the save button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
namespace TortaVo.IXVELIN.StockInfo
{
	public class SupplierS : BaseForm
	{
		private Label lbAddress;
		private TextBox txtAddress;
		private Label lbHandPhone;
		private TextBox txtHandPhone;
		private Label lbContact1;
		private TextBox txtContact1;
		private Label lbContact0;
		private TextBox txtContact0;
		private Label lbFax;
		private TextBox txtFax;
		private Label lbOfficePhone;
		private TextBox txtOfficePhone;
		private Label lbQueryID;
		private TextBox txtQueryID;
		private Label label4;
		private Label label3;
		private Label lbName0;
		private Label lbName1;
		private TextBox txtName0;
		private TextBox txtName1;
		private ImageButton btnSave;
		private Label lbMsg;
		private string id_ = "";
		private System.ComponentModel.IContainer components = null;
		public SupplierS(string id)
		{
			this.InitializeComponent();
			this.id_ = id;
		}
		private void SupplierS_Load(object sender, EventArgs e)
		{
			try
			{
				this.GeSupplierInfo();
				this.txtName0.Select();
				// When ParamInfo.LOGIN_GUBUM is 0 or 2, the data still loads but saving is
				// disabled and the red notice, hidden by default, is shown.
				if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
				{
					this.btnSave.Enabled = false;
					this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
					this.lbMsg.Visible = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				
			}
		}
		/// <summary>
		/// An empty id clears all nine boxes. A non-numeric id returns early and leaves them as
		/// they are, and so does a numeric id with no matching row. Exceptions are rethrown, and
		/// the Load handler shows them.
		/// </summary>
		private void GeSupplierInfo()
		{
			try
			{
				if (this.id_ == "")
				{
					this.txtName0.Text = "";
					this.txtName1.Text = "";
					this.txtQueryID.Text = "";
					this.txtContact0.Text = "";
					this.txtContact1.Text = "";
					this.txtOfficePhone.Text = "";
					this.txtFax.Text = "";
					this.txtHandPhone.Text = "";
					this.txtAddress.Text = "";
				}
				else
				{
					long supplierId;
					// Only an id that parses as a long reaches the query, e.g. "12" yields the
					// condition SupplierID =12.
					if (!long.TryParse(this.id_, out supplierId))
					{
						return;
					}
					this.strCom = "SELECT * FROM TBSupplier WHERE SupplierID =" + supplierId;
					DataTable dataTable = SqlHelper.ExecuteTables(this.strCom);
					if (dataTable.Rows.Count > 0)
					{
						// Only the first row is read; a DBNull column becomes an empty string
						// through ToString.
						this.txtName0.Text = dataTable.Rows[0]["SupplierName0"].ToString();
						this.txtName1.Text = dataTable.Rows[0]["SupplierName1"].ToString();
						this.txtQueryID.Text = dataTable.Rows[0]["QueryID"].ToString();
						this.txtContact0.Text = dataTable.Rows[0]["Contact0"].ToString();
						this.txtContact1.Text = dataTable.Rows[0]["Contact1"].ToString();
						this.txtOfficePhone.Text = dataTable.Rows[0]["OfficePhone"].ToString();
						this.txtFax.Text = dataTable.Rows[0]["Fax"].ToString();
						this.txtHandPhone.Text = dataTable.Rows[0]["HandPhone"].ToString();
						this.txtAddress.Text = dataTable.Rows[0]["Address"].ToString();
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// A blank first name stops the save with a message; a blank second name is filled from the
		/// first. QueryID is stored upper-cased in both branches.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.txtName0.Text.Trim() == "")
				{
					this.ShowMsg("请输供货商中文名称！");
					this.txtName0.Focus();
				}
				else
				{
					if (this.txtName1.Text.Trim() == "")
					{
						this.txtName1.Text = this.txtName0.Text;
					}
					if (this.id_ == "")
					{
						GPParameter[] arrPara = new GPParameter[]
						{
							new GPParameter("@SupplierName0", this.txtName0.Text),
							new GPParameter("@SupplierName1", this.txtName1.Text),
							new GPParameter("@QueryID", this.txtQueryID.Text.ToUpper()),
							new GPParameter("@Contact0", this.txtContact0.Text),
							new GPParameter("@Contact1", this.txtContact1.Text),
							new GPParameter("@OfficePhone", this.txtOfficePhone.Text),
							new GPParameter("@Fax", this.txtFax.Text),
							new GPParameter("@HandPhone", this.txtHandPhone.Text),
							new GPParameter("@Address", this.txtAddress.Text)
						};
						this.strCom = "INSERT INTO TBSupplier (SupplierName0,SupplierName1,QueryID,Contact0,Contact1,OfficePhone,Fax,HandPhone,Address)VALUES(@SupplierName0,@SupplierName1,@QueryID,@Contact0,@Contact1,@OfficePhone,@Fax,@HandPhone,@Address)";
						SqlHelper.ExecuteNonQuery(this.strCom, arrPara);
						// id_ is still empty here, so this reload clears every box for the next
						// entry and the form stays open.
						this.GeSupplierInfo();
					}
					else
					{
						GPParameter[] arrPara = new GPParameter[]
						{
							new GPParameter("@SupplierID", this.id_),
							new GPParameter("@SupplierName0", this.txtName0.Text),
							new GPParameter("@SupplierName1", this.txtName1.Text),
							new GPParameter("@QueryID", this.txtQueryID.Text.ToUpper()),
							new GPParameter("@Contact0", this.txtContact0.Text),
							new GPParameter("@Contact1", this.txtContact1.Text),
							new GPParameter("@OfficePhone", this.txtOfficePhone.Text),
							new GPParameter("@Fax", this.txtFax.Text),
							new GPParameter("@HandPhone", this.txtHandPhone.Text),
							new GPParameter("@Address", this.txtAddress.Text)
						};
						this.strCom = "UPDATE TBSupplier SET SupplierName0=@SupplierName0,SupplierName1=@SupplierName1,QueryID=@QueryID,Contact0=@Contact0,Contact1=@Contact1,OfficePhone=@OfficePhone,Fax=@Fax,HandPhone=@HandPhone,Address=@Address WHERE SupplierID=@SupplierID";
						SqlHelper.ExecuteNonQuery(this.strCom, arrPara);
						// An update hands OK back to whoever opened the dialog and closes it.
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						this.Close();
					}
					this.ShowMsg("供货商信息保存成功！");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Each change to the first name overwrites the second name and the query code. It also
		/// fires when GeSupplierInfo sets txtName0, but that method sets txtName1 and txtQueryID
		/// afterwards, so the stored values win.
		/// </summary>
		private void txtName0_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.txtName1.Text = this.txtName0.Text;
				this.txtQueryID.Text = this.GetPYString(this.txtName0.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Builds the code one character at a time. Printable ASCII from '!' to '~' and the space
		/// pass through unchanged, full-width parentheses become ASCII ones, and every other
		/// character becomes GetPYChar's result. Example: "A（b" gives "A(b". Letters are not
		/// upper-cased here.
		/// </summary>
		public string GetPYString(string str)
		{
			string text = "";
			string text2 = str;
			for (int i = 0; i < text2.Length; i++)
			{
				char c = text2[i];
				if (((c >= '!' && c <= '~') || c == ' ' || c == '）' || c == '（') && c != '（' && c != '）')
				{
					text += c.ToString();
				}
				else if (c == '）' || c == '（')
				{
					if (c == '（')
					{
						text += "(";
					}
					if (c == '）')
					{
						text += ")";
					}
				}
				else
				{
					text += this.GetPYChar(c.ToString());
				}
			}
			return text;
		}
		public string GetPYChar(string c)
		{
			byte[] array = new byte[2];
			array = Encoding.GetEncoding(936).GetBytes(c);
			// Treats the first two bytes in the GB2312 code page (936) as one big-endian number. A
			// character that encodes to a single byte gives "*".
			if (array.Length < 2)
			{
				return "*";
			}
			int num = (int)(array[0] * 256 + array[1]);
			// These four exact values are checked before the ranges and override whatever letter
			// their range would give.
			if (num == 58557)
			{
				return "H";
			}
			if (num == 63182)
			{
				return "X";
			}
			if (num == 60105)
			{
				return "S";
			}
			if (num == 59627)
			{
				return "H";
			}
			// The remaining checks are ascending upper bounds, and the first bound above num picks
			// the letter. For example, 45300 is not below 45217 or 45253 but is below 45761, so it
			// gives "B". Values below 45217 or at 55290 and above give "*", and no bound returns
			// I, U or V.
			if (num < 45217)
			{
				return "*";
			}
			if (num < 45253)
			{
				return "A";
			}
			if (num < 45761)
			{
				return "B";
			}
			if (num < 46318)
			{
				return "C";
			}
			if (num < 46826)
			{
				return "D";
			}
			if (num < 47010)
			{
				return "E";
			}
			if (num < 47297)
			{
				return "F";
			}
			if (num < 47614)
			{
				return "G";
			}
			if (num < 48119)
			{
				return "H";
			}
			if (num < 49062)
			{
				return "J";
			}
			if (num < 49324)
			{
				return "K";
			}
			if (num < 49896)
			{
				return "L";
			}
			if (num < 50371)
			{
				return "M";
			}
			if (num < 50614)
			{
				return "N";
			}
			if (num < 50622)
			{
				return "O";
			}
			if (num < 50906)
			{
				return "P";
			}
			if (num < 51387)
			{
				return "Q";
			}
			if (num < 51446)
			{
				return "R";
			}
			if (num < 52218)
			{
				return "S";
			}
			if (num < 52698)
			{
				return "T";
			}
			if (num < 52980)
			{
				return "W";
			}
			if (num < 53689)
			{
				return "X";
			}
			if (num < 54481)
			{
				return "Y";
			}
			if (num < 55290)
			{
				return "Z";
			}
			return "*";
		}
		/// <summary>
		/// Enter ('\r') moves focus to the next box. The handlers chain Name0, Name1, QueryID,
		/// Contact0, Contact1, OfficePhone, Fax, HandPhone, Address and then the save button,
		/// matching TabIndex 1 to 10.
		/// </summary>
		private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtName1.Select();
			}
		}
		private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtQueryID.Select();
			}
		}
		private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtContact0.Select();
			}
		}
		private void txtContact0_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtContact1.Select();
			}
		}
		private void txtContact1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtOfficePhone.Select();
			}
		}
		private void txtOfficePhone_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtFax.Select();
			}
		}
		private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtHandPhone.Select();
			}
		}
		private void txtHandPhone_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtAddress.Select();
			}
		}
		private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.btnSave.Select();
			}
		}
		/// <summary>
		/// Mirrors the first contact into the second on every change. During loading Contact0 is
		/// set before Contact1, so the stored Contact1 value wins.
		/// </summary>
		private void txtContact0_TextChanged(object sender, EventArgs e)
		{
			this.txtContact1.Text = this.txtContact0.Text;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the controls and wires every TextChanged, KeyPress, Click and Load handler used
		/// above; lbMsg starts hidden and only the load check shows it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierS));
			this.lbAddress = new Label();
			this.txtAddress = new TextBox();
			this.lbHandPhone = new Label();
			this.txtHandPhone = new TextBox();
			this.lbContact1 = new Label();
			this.txtContact1 = new TextBox();
			this.lbContact0 = new Label();
			this.txtContact0 = new TextBox();
			this.lbFax = new Label();
			this.txtFax = new TextBox();
			this.lbOfficePhone = new Label();
			this.txtOfficePhone = new TextBox();
			this.lbQueryID = new Label();
			this.txtQueryID = new TextBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.lbName0 = new Label();
			this.lbName1 = new Label();
			this.txtName0 = new TextBox();
			this.txtName1 = new TextBox();
			this.btnSave = new ImageButton();
			this.lbMsg = new Label();
			this.SuspendLayout();
			this.lbAddress.Location = new Point(1, 255);
			this.lbAddress.Name = "lbAddress";
			this.lbAddress.Size = new Size(145, 15);
			this.lbAddress.TabIndex = 108;
			this.lbAddress.Text = "地址";
			this.lbAddress.TextAlign = ContentAlignment.MiddleRight;
			this.txtAddress.Location = new Point(152, 253);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new Size(292, 21);
			this.txtAddress.TabIndex = 9;
			this.txtAddress.KeyPress += new KeyPressEventHandler(this.txtAddress_KeyPress);
			this.lbHandPhone.Location = new Point(1, 225);
			this.lbHandPhone.Name = "lbHandPhone";
			this.lbHandPhone.Size = new Size(145, 15);
			this.lbHandPhone.TabIndex = 106;
			this.lbHandPhone.Text = "手机";
			this.lbHandPhone.TextAlign = ContentAlignment.MiddleRight;
			this.txtHandPhone.Location = new Point(152, 223);
			this.txtHandPhone.Name = "txtHandPhone";
			this.txtHandPhone.Size = new Size(196, 21);
			this.txtHandPhone.TabIndex = 8;
			this.txtHandPhone.KeyPress += new KeyPressEventHandler(this.txtHandPhone_KeyPress);
			this.lbContact1.Location = new Point(1, 135);
			this.lbContact1.Name = "lbContact1";
			this.lbContact1.Size = new Size(145, 15);
			this.lbContact1.TabIndex = 104;
			this.lbContact1.Text = "联系人(外)";
			this.lbContact1.TextAlign = ContentAlignment.MiddleRight;
			this.txtContact1.Location = new Point(152, 133);
			this.txtContact1.Name = "txtContact1";
			this.txtContact1.Size = new Size(196, 21);
			this.txtContact1.TabIndex = 5;
			this.txtContact1.KeyPress += new KeyPressEventHandler(this.txtContact1_KeyPress);
			this.lbContact0.Location = new Point(1, 105);
			this.lbContact0.Name = "lbContact0";
			this.lbContact0.Size = new Size(145, 15);
			this.lbContact0.TabIndex = 102;
			this.lbContact0.Text = "联系人(中)";
			this.lbContact0.TextAlign = ContentAlignment.MiddleRight;
			this.txtContact0.Location = new Point(152, 103);
			this.txtContact0.Name = "txtContact0";
			this.txtContact0.Size = new Size(196, 21);
			this.txtContact0.TabIndex = 4;
			this.txtContact0.TextChanged += new EventHandler(this.txtContact0_TextChanged);
			this.txtContact0.KeyPress += new KeyPressEventHandler(this.txtContact0_KeyPress);
			this.lbFax.Location = new Point(1, 195);
			this.lbFax.Name = "lbFax";
			this.lbFax.Size = new Size(145, 15);
			this.lbFax.TabIndex = 100;
			this.lbFax.Text = "传真";
			this.lbFax.TextAlign = ContentAlignment.MiddleRight;
			this.txtFax.Location = new Point(152, 193);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new Size(196, 21);
			this.txtFax.TabIndex = 7;
			this.txtFax.KeyPress += new KeyPressEventHandler(this.txtFax_KeyPress);
			this.lbOfficePhone.Location = new Point(1, 165);
			this.lbOfficePhone.Name = "lbOfficePhone";
			this.lbOfficePhone.Size = new Size(145, 15);
			this.lbOfficePhone.TabIndex = 98;
			this.lbOfficePhone.Text = "办公电话";
			this.lbOfficePhone.TextAlign = ContentAlignment.MiddleRight;
			this.txtOfficePhone.Location = new Point(152, 163);
			this.txtOfficePhone.Name = "txtOfficePhone";
			this.txtOfficePhone.Size = new Size(196, 21);
			this.txtOfficePhone.TabIndex = 6;
			this.txtOfficePhone.KeyPress += new KeyPressEventHandler(this.txtOfficePhone_KeyPress);
			this.lbQueryID.Location = new Point(1, 75);
			this.lbQueryID.Name = "lbQueryID";
			this.lbQueryID.Size = new Size(145, 15);
			this.lbQueryID.TabIndex = 96;
			this.lbQueryID.Text = "查询简拼";
			this.lbQueryID.TextAlign = ContentAlignment.MiddleRight;
			this.txtQueryID.Location = new Point(152, 73);
			this.txtQueryID.Name = "txtQueryID";
			this.txtQueryID.Size = new Size(196, 21);
			this.txtQueryID.TabIndex = 3;
			this.txtQueryID.KeyPress += new KeyPressEventHandler(this.txtQueryID_KeyPress);
			this.label4.AutoSize = true;
			this.label4.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.ForeColor = Color.Red;
			this.label4.Location = new Point(450, 42);
			this.label4.Name = "label4";
			this.label4.Size = new Size(14, 14);
			this.label4.TabIndex = 94;
			this.label4.Text = "*";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label3.ForeColor = Color.Red;
			this.label3.Location = new Point(450, 11);
			this.label3.Name = "label3";
			this.label3.Size = new Size(14, 14);
			this.label3.TabIndex = 93;
			this.label3.Text = "*";
			this.lbName0.Location = new Point(1, 15);
			this.lbName0.Name = "lbName0";
			this.lbName0.Size = new Size(145, 15);
			this.lbName0.TabIndex = 91;
			this.lbName0.Text = "商品名称(中)";
			this.lbName0.TextAlign = ContentAlignment.MiddleRight;
			this.lbName1.Location = new Point(1, 45);
			this.lbName1.Name = "lbName1";
			this.lbName1.Size = new Size(145, 15);
			this.lbName1.TabIndex = 92;
			this.lbName1.Text = "商品名称(韩)";
			this.lbName1.TextAlign = ContentAlignment.MiddleRight;
			this.txtName0.Location = new Point(152, 10);
			this.txtName0.Name = "txtName0";
			this.txtName0.Size = new Size(292, 21);
			this.txtName0.TabIndex = 1;
			this.txtName0.TextChanged += new EventHandler(this.txtName0_TextChanged);
			this.txtName0.KeyPress += new KeyPressEventHandler(this.txtName0_KeyPress);
			this.txtName1.Location = new Point(152, 41);
			this.txtName1.Name = "txtName1";
			this.txtName1.Size = new Size(292, 21);
			this.txtName1.TabIndex = 2;
			this.txtName1.KeyPress += new KeyPressEventHandler(this.txtName1_KeyPress);
			this.btnSave.BackColor = Color.Transparent;
			this.btnSave.BackgroundImage = (Image)resources.GetObject("btnSave.BackgroundImage");
			this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSave.FlatStyle = FlatStyle.Flat;
			this.btnSave.ForeColor = Color.White;
			this.btnSave.Location = new Point(357, 290);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(87, 29);
			this.btnSave.TabIndex = 10;
			this.btnSave.Text = "保  存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.lbMsg.AutoSize = true;
			this.lbMsg.Font = new Font("宋体", 10f);
			this.lbMsg.ForeColor = Color.Red;
			this.lbMsg.Location = new Point(12, 300);
			this.lbMsg.Name = "lbMsg";
			this.lbMsg.Size = new Size(315, 14);
			this.lbMsg.TabIndex = 145;
			this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
			this.lbMsg.Visible = false;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(474, 346);
			this.Controls.Add(this.lbMsg);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lbAddress);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.lbHandPhone);
			this.Controls.Add(this.txtHandPhone);
			this.Controls.Add(this.lbContact1);
			this.Controls.Add(this.txtContact1);
			this.Controls.Add(this.lbContact0);
			this.Controls.Add(this.txtContact0);
			this.Controls.Add(this.lbFax);
			this.Controls.Add(this.txtFax);
			this.Controls.Add(this.lbOfficePhone);
			this.Controls.Add(this.txtOfficePhone);
			this.Controls.Add(this.lbQueryID);
			this.Controls.Add(this.txtQueryID);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbName0);
			this.Controls.Add(this.lbName1);
			this.Controls.Add(this.txtName0);
			this.Controls.Add(this.txtName1);
			this.Name = "SupplierS";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "供货商信息管理";
			this.Load += new EventHandler(this.SupplierS_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
