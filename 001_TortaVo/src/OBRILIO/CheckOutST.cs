/*
 * Loads and shows a table's bill at checkout. Load reads the table's current check-in from
 * TBTableList. For a single check-in it uses that row; for a group it sums amount, minimum spend,
 * service charge and guest count over the group's occupied tables. It then fills gvConsum with the
 * matching consumption lines, builds one tap button per discount type and per payment method,
 * totals deposits, calls CheckDosCoutInfo, opens a serial customer display when configured, starts
 * the scanner hook and sets the card-entry fields from ParamInfo.WRITECARDID. The field txt always
 * points at the input box that is currently highlighted in light yellow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Systems;
using DataTable = System.Data.DataTable;
namespace TortaVo.OBRILIO
{
	public partial class CheckOutST : Common.Controls.BaseForm
	{
		/// <summary>
		/// Currently highlighted input box; Activated and Load both point it at txtPriceF and
		/// colour it light yellow.
		/// </summary>
		private System.Windows.Forms.TextBox txt;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label txtInputID;
		private System.Windows.Forms.Label lbInputID;
		private System.Windows.Forms.Label txtPrice;
		private System.Windows.Forms.Label lbPrice;
		private System.Windows.Forms.Label txtTable;
		private System.Windows.Forms.Label lbTable;
		private System.Windows.Forms.Label txtPoint;
		private System.Windows.Forms.Label lbPoint;
		private System.Windows.Forms.Label txtName;
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox txtDisCount;
		private System.Windows.Forms.Label lbCard;
		private System.Windows.Forms.Label lbDisCount;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lbPriceF;
		private System.Windows.Forms.Label txtPriceY;
		private System.Windows.Forms.Label lbPriceY;
		private System.Windows.Forms.Label txtSale;
		private System.Windows.Forms.Label lbSale;
		private System.Windows.Forms.Label txtService;
		private System.Windows.Forms.Label lbService;
		private System.Windows.Forms.Label txtMin;
		private System.Windows.Forms.Label lbMin;
		private System.Windows.Forms.Label txtPriceL;
		private System.Windows.Forms.Label lbPriceL;
		private TortaVo.Common.Controls.NumTextBox txtPriceF;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chkCard;
		private System.Windows.Forms.Label txtCard;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.CheckBox chkSY;
		private System.Windows.Forms.CheckBox chkCoupon;
		private System.Windows.Forms.CheckBox chkGua;
		private System.Windows.Forms.DataGridView gvConsum;
		private System.Windows.Forms.TextBox txtMemo;
		private System.Windows.Forms.Label lbMemo;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label txtSy;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label txtGua;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label txtCoupon;
		private System.Windows.Forms.Label txtDeposit;
		private System.Windows.Forms.Label lbDeposit;
		private System.Windows.Forms.Panel pnlCC;
		private System.Windows.Forms.Label lbCardNum;
		private System.Windows.Forms.TextBox txtPWCC;
		private System.Windows.Forms.Label lbPW;
		private System.Windows.Forms.TextBox txtCardCC;
		private System.Windows.Forms.Label lbNameCC;
		private System.Windows.Forms.Label txtTypeCC;
		private System.Windows.Forms.Label lbTypeCC;
		private System.Windows.Forms.Label txtNameCC;
		private System.Windows.Forms.Label lbZFCC;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label txtYSCC;
		private System.Windows.Forms.Label lbYSCC;
		private System.Windows.Forms.Label lbMsgCC;
		private TortaVo.Common.Controls.NumTextBox txtZFCC;
		private System.Windows.Forms.Panel pnlGZ;
		private System.Windows.Forms.Label lbMsgGZ;
		private TortaVo.Common.Controls.NumTextBox txtZFGZ;
		private System.Windows.Forms.Label lbZFGZ;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label txtYSGZ;
		private System.Windows.Forms.Label lbYSGZ;
		private System.Windows.Forms.Label txtMoneyGZ;
		private System.Windows.Forms.Label lbMoneyGZ;
		private System.Windows.Forms.Label txtMaxGZ;
		private System.Windows.Forms.Label lbMaxGZ;
		private System.Windows.Forms.Label txtTelGZ;
		private System.Windows.Forms.Label lbTelGZ;
		private System.Windows.Forms.Label txtNameGZ;
		private System.Windows.Forms.Label lbNameGZ;
		private System.Windows.Forms.Label lbCompanyGZ;
		private System.Windows.Forms.TextBox txtCompanyGZ;
		private System.Windows.Forms.ListBox listGZ;
		private System.Windows.Forms.Panel pnlSY;
		private TortaVo.Common.Controls.ImageButton btnOKSY;
		private TortaVo.Common.Controls.NumTextBox txtPriceSY;
		private System.Windows.Forms.Label lbPriceSY;
		private System.Windows.Forms.Panel pnlNumKey;
		private System.Windows.Forms.Label lbGuestCount;
		private System.Windows.Forms.Label txtGuestCount;
		private System.Windows.Forms.RadioButton rdoJF;
		private System.Windows.Forms.RadioButton rdoCC;
		private System.Windows.Forms.Label txtPointCC;
		private System.Windows.Forms.Label txtMoneyCC;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button41;
		private System.Windows.Forms.Button button42;
		private System.Windows.Forms.Button button44;
		private System.Windows.Forms.Button button45;
		private System.Windows.Forms.Button button46;
		private System.Windows.Forms.Button button47;
		private System.Windows.Forms.Button button48;
		private System.Windows.Forms.Button button49;
		private System.Windows.Forms.Button button50;
		private System.Windows.Forms.Button button51;
		private System.Windows.Forms.Button button52;
		private System.Windows.Forms.Button button53;
		private System.Windows.Forms.Button button54;
		private System.Windows.Forms.Panel pnlWX;
		private System.Windows.Forms.PictureBox WxImg;
		private TortaVo.Common.Controls.NumTextBox WXZF;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnBarCD;
		private System.Windows.Forms.Label WXMSG;
		private System.Windows.Forms.TextBox txtTM;
		private System.Windows.Forms.Label lbPayTitle;
		private System.Windows.Forms.Label WXYS;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Timer tmAdd;
		private System.Windows.Forms.CheckBox chkZanshi;
		private TortaVo.Common.Controls.GpPanel gpPanel2;
		private System.Windows.Forms.Label cmbDisCount;
		private System.Windows.Forms.Panel pnlItems;
		private System.Windows.Forms.FlowLayoutPanel pnlItem;
		private System.Windows.Forms.Button btnItemCancel;
		private System.Windows.Forms.Panel pnlDJ;
		private System.Windows.Forms.FlowLayoutPanel txtType;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.Button btnOKFH;
		private System.Windows.Forms.Label xjDJ;
		private System.Windows.Forms.Label lbXJ;
		private System.Windows.Forms.Button btnOKDJ;
		private System.Windows.Forms.TextBox txtMemoDJ;
		private System.Windows.Forms.Label txtYSDJ;
		private System.Windows.Forms.Label lbYSDJ;
		private TortaVo.Common.Controls.NumTextBox txtDJ;
		private System.Windows.Forms.Label lbDJ;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnPrice;
		private System.Windows.Forms.Button btnWx;
		private System.Windows.Forms.Button btnMian;
		private System.Windows.Forms.Button btnAli;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnCC;
		private System.Windows.Forms.Button btnOKCC;
		private System.Windows.Forms.Button btnOKGZ;
		private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
		private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
		private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn ZPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
		private System.Windows.Forms.DataGridViewTextBoxColumn Price;
		private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
		private System.Windows.Forms.DataGridViewTextBoxColumn TableID;
		private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
		private System.Windows.Forms.DataGridViewTextBoxColumn InTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
		private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount;
		private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlag;
		private System.Windows.Forms.DataGridViewTextBoxColumn CountFlag;
		private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn InputID;
		private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn memPrices;
		private TortaVo.Common.Controls.NumTextBox txtKaquan;
		private System.Windows.Forms.Button btnPayFH;
		private System.Windows.Forms.Button btnQRPrint;
		private System.Windows.Forms.Button WXOK;
		private System.Windows.Forms.Button WXQX;
		private System.Windows.Forms.Label label1;
		private IContainer components = null;
		/// <summary>
		/// Table ID passed to the constructor; Load uses it to find the table's current check-in in
		/// TBTableList.
		/// </summary>
		private string id_ = "";
		/// <summary>
		/// Serial customer display, created in Load only when ParamInfo.KEXIAN is not "0";
		/// otherwise it stays null.
		/// </summary>
		private CustomerDisplay disliay;
		/// <summary>
		/// Set to 1 when Load starts and back to 0 only at the end of a load that found the table
		/// and threw nothing, so it stays 1 after an empty table or an exception.
		/// </summary>
		private int strFlag = 0;
		/// <summary>
		/// TableState of the loaded table; the value "5" makes Load take oInputID from the
		/// check-in's memos column instead of the input ID.
		/// </summary>
		private string tabState = "2";
		/// <summary>
		/// Input ID shown in txtInputID, or for table state "5" the check-in's memos value.
		/// </summary>
		private string oInputID = "";
		private string memPrice = "0.0";
		private decimal sswrL = decimal.Zero;
		private string dzkq = "";
		/// <summary>
		/// Name of the payment button last clicked in txtType: "chkDZKQ" or a RingID from
		/// TBServiceRing.
		/// </summary>
		private string payId = "";
		/// <summary>
		/// Caption of the payment button last clicked, stored together with payId.
		/// </summary>
		private string payTxt = "";
		/// <summary>
		/// Barcode scanner hook; its event is wired in the constructor, but Start is only called
		/// near the end of a successful Load.
		/// </summary>
		private ScanerHook listener = new ScanerHook();
		private Point mouseDownPoint = Point.Empty;
		private Rectangle rect = Rectangle.Empty;
		private bool isDrag = false;
		private int strGZ = 0;
		/// <summary>
		/// Stores the table ID for Load and subscribes to scanner events; nothing is read from the
		/// database until the form loads.
		/// </summary>
		public CheckOutST(string id)
		{
			this.InitializeComponent();
			this.id_ = id;
			this.listener.ScanerEvent += new ScanerHook.ScanerDelegate(this.Listener_ScanerEvent);
		}
		/// <summary>
		/// Runs every time the form is activated, not only the first time, so focus and the
		/// highlight go back to txtPriceF after each return to this form.
		/// </summary>
		private void CheckOutST_Activated(object sender, EventArgs e)
		{
			this.txtPriceF.Focus();
			// Selects the whole current text so the next keystroke replaces the amount instead of
			// appending to it.
			this.txtPriceF.Select(0, this.txtPriceF.Text.Length);
			this.txt = this.txtPriceF;
			this.txt.BackColor = Color.LightYellow;
		}
		/// <summary>
		/// Builds the whole checkout view from the database; any exception is shown as a message
		/// box and the remaining steps are skipped.
		/// </summary>
		private void CheckOutST_Load(object sender, EventArgs e)
		{
			try
			{
				// Group running totals: d sums Amount, d2 sums BaseConsume, d3 sums per-table
				// service charge and num sums GuestCount.
				decimal d = new decimal(0);
				decimal d2 = new decimal(0);
				decimal d3 = new decimal(0);
				int num = 0;
				this.strFlag = 1;
				this.FomartControl();
				// A null id_ becomes an empty string and single quotes are doubled before the ID
				// is placed in the SQL literal; the subqueries pull minimum spend and service rate
				// from the table type, and group, guests and memos from the check-in.
				this.strCom = "SELECT InputID,Amount,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TableType) BaseConsume,(SELECT Service FROM TBTableType WHERE TypeID=TableType) Service,(SELECT GroupID FROM TBCheckIn WHERE InputID=TBTableList.InputID) GroupID,(SELECT GuestCount FROM TBCheckIn WHERE InputID=TBTableList.InputID) GuestCount,(SELECT memos FROM TBCheckIn WHERE InputID=TBTableList.InputID) oInputID,TableState  FROM TBTableList WHERE TableID='" + (this.id_ ?? "").Replace("'", "''") + "'";
				DataTable dataTable = SqlHelper.ExecuteTables(this.strCom);
				// No row means the table has no current check-in, so checkout, find and print are
				// disabled and nothing else is loaded.
				if (dataTable.Rows.Count == 0)
				{
					this.btnOK.Enabled = false;
					this.btnFind.Enabled = false;
					this.btnPrint.Enabled = false;
				}
				else
				{
					// DataRow lookup by column name falls back to a case-insensitive match, so
					// "InputId" finds the InputID column.
					this.txtInputID.Text = dataTable.Rows[0]["InputId"].ToString().Trim();
					this.tabState = dataTable.Rows[0]["TableState"].ToString().Trim();
					this.oInputID = this.txtInputID.Text;
					if (this.tabState == "5")
					{
						this.oInputID = dataTable.Rows[0]["oInputID"].ToString().Trim();
					}
					// GroupID is kept on btnOK.Tag; an empty value means a single-table checkout,
					// and the deposit step further down tests it again.
					this.btnOK.Tag = dataTable.Rows[0]["GroupID"].ToString().Trim();
					if (dataTable.Rows[0]["GroupID"].ToString().Trim() == "")
					{
						// Amounts are shown rounded to one decimal, e.g. 12.34 becomes "12.3".
						this.txtPrice.Text = Convert.ToDecimal(dataTable.Rows[0]["Amount"].ToString()).ToString("0.0");
						this.txtGuestCount.Text = dataTable.Rows[0]["GuestCount"].ToString().Trim();
						this.txtMin.Text = Convert.ToDecimal(dataTable.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
						// Service is charged on whichever is larger, the spend or the minimum
						// spend: Amount 300, BaseConsume 200, Service 0.1 gives 30.0, while Amount
						// 150 gives 200 × 0.1 = 20.0.
						if (Convert.ToDecimal(dataTable.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(dataTable.Rows[0]["BaseConsume"].ToString()))
						{
							this.txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dataTable.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(dataTable.Rows[0]["Service"].ToString())).ToString("0.0");
						}
						else
						{
							this.txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dataTable.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(dataTable.Rows[0]["Service"].ToString())).ToString("0.0");
						}
						// LANGUAGE_FLAG is appended to column names to pick the localized text
						// column. BuyFlagName comes from the first character of BuyFlag, ZPrice
						// starts equal to SPrice, and Price is SPrice × Counts × CountFlag, e.g.
						// 18 × 2 × 1 = 36.0; the ×1.0 factors make the results non-integer.
						this.strCom = string.Concat(new string[]
						{
							"SELECT  (SELECT ItemText",
							ParamInfo.LANGUAGE_FLAG,
							" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,MenuName,SPrice*1.0 SPrice,SPrice*1.0 ZPrice, Counts*1.0 Counts,SPrice*Counts*CountFlag*1.0 Price,MPrice*Counts*CountFlag*1.0  memPrices,(SELECT UnitName",
							ParamInfo.LANGUAGE_FLAG,
							" FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,(SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT UserName",
							ParamInfo.LANGUAGE_FLAG,
							" FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='",
							this.txtInputID.Text.Trim().Replace("'", "''"),
							"' ORDER BY OrderNo"
						});
					}
					else
					{
						// Group checkout hides chkZanshi, and its totals come from every group
						// table whose check-in has TableState 2.
						this.chkZanshi.Visible = false;
						this.strCom = "SELECT InputID,Amount,(SELECT BaseConsume FROM TBTableType WHERE TypeID=TableType) BaseConsume,(SELECT GuestCount FROM TBCheckIn WHERE InputID=TBTableList.InputID) GuestCount,(SELECT Service FROM TBTableType WHERE TypeID=TableType) Service FROM TBTableList WHERE TableID IN (SELECT TableID FROM TBCheckIn WHERE TableState=2 AND GroupID='" + dataTable.Rows[0]["GroupID"].ToString().Trim().Replace("'", "''") + "')";
						DataTable dataTable2 = SqlHelper.ExecuteTables(this.strCom);
						// When no group table is in state 2, the else branch falls back to this
						// table's own figures and its own consumption lines.
						if (dataTable2.Rows.Count > 0)
						{
							// The WHERE clause is left open here; the loop below appends one
							// InputID condition per group table.
							this.strCom = string.Concat(new string[]
							{
								"SELECT (SELECT ItemText",
								ParamInfo.LANGUAGE_FLAG,
								" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,  MenuName,SPrice*1.0 SPrice,SPrice*1.0 ZPrice, Counts*1.0 Counts,SPrice*Counts*CountFlag*1.0 Price,MPrice*Counts*CountFlag*1.0  memPrices,(SELECT UnitName",
								ParamInfo.LANGUAGE_FLAG,
								" FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,(SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT UserName",
								ParamInfo.LANGUAGE_FLAG,
								" FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE "
							});
							for (int i = 0; i < dataTable2.Rows.Count; i++)
							{
								d += Convert.ToDecimal(dataTable2.Rows[i]["Amount"].ToString());
								d2 += Convert.ToDecimal(dataTable2.Rows[i]["BaseConsume"].ToString());
								num += Convert.ToInt32(dataTable2.Rows[i]["GuestCount"].ToString());
								// Each table's service charge uses its own larger value of Amount
								// or BaseConsume before it is added to d3, so the sum can differ
								// from applying the rule once to the group totals.
								if (Convert.ToDecimal(dataTable2.Rows[i]["Amount"].ToString()) > Convert.ToDecimal(dataTable2.Rows[i]["BaseConsume"].ToString()))
								{
									d3 += Convert.ToDecimal(Convert.ToDecimal(dataTable2.Rows[i]["Amount"].ToString()) * Convert.ToDecimal(dataTable2.Rows[i]["Service"].ToString()));
								}
								else
								{
									d3 += Convert.ToDecimal(Convert.ToDecimal(dataTable2.Rows[i]["BaseConsume"].ToString()) * Convert.ToDecimal(dataTable2.Rows[i]["Service"].ToString()));
								}
								// Each check-in adds "InputID='…' OR ", and the quote doubling
								// keeps IDs that contain quotes inside their literal.
								this.strCom = this.strCom + "InputID='" + dataTable2.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
							}
							// Dropping the last three characters removes the trailing "OR ", e.g.
							// for A and B the clause ends "InputID='A' OR InputID='B'  ORDER BY
							// InputID,OrderNo", grouping lines by check-in.
							this.strCom = this.strCom.Substring(0, this.strCom.Length - 3) + " ORDER BY InputID,OrderNo";
							this.txtPrice.Text = d.ToString("0.0");
							this.txtService.Text = d3.ToString("0.0");
							this.txtMin.Text = d2.ToString("0.0");
							this.txtGuestCount.Text = num.ToString();
						}
						else
						{
							// Fallback for a group with no table in state 2: the same single-table
							// formulas as the non-group path.
							this.txtPrice.Text = Convert.ToDecimal(dataTable.Rows[0]["Amount"].ToString()).ToString("0.0");
							this.txtMin.Text = Convert.ToDecimal(dataTable.Rows[0]["BaseConsume"].ToString()).ToString("0.0");
							this.txtGuestCount.Text = dataTable.Rows[0]["GuestCount"].ToString();
							if (Convert.ToDecimal(dataTable.Rows[0]["Amount"].ToString()) > Convert.ToDecimal(dataTable.Rows[0]["BaseConsume"].ToString()))
							{
								this.txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dataTable.Rows[0]["Amount"].ToString()) * Convert.ToDecimal(dataTable.Rows[0]["Service"].ToString())).ToString("0.0");
							}
							else
							{
								this.txtService.Text = Convert.ToDecimal(Convert.ToDecimal(dataTable.Rows[0]["BaseConsume"].ToString()) * Convert.ToDecimal(dataTable.Rows[0]["Service"].ToString())).ToString("0.0");
							}
							// Same consumption query as the single-table path but without the
							// memPrices column.
							this.strCom = string.Concat(new string[]
							{
								"SELECT (SELECT ItemText",
								ParamInfo.LANGUAGE_FLAG,
								" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName, MenuName,SPrice*1.0 SPrice,SPrice*1.0 ZPrice, Counts*1.0 Counts,SPrice*Counts*CountFlag*1.0 Price,(SELECT UnitName",
								ParamInfo.LANGUAGE_FLAG,
								" FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,(SELECT TableID FROM TBCheckIn WHERE InputID=TBConsumList.InputID) TableID,(SELECT UserName",
								ParamInfo.LANGUAGE_FLAG,
								" FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,BuyTime InTime,MenuID,ClassID,(SELECT IsDiscount FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsDiscount,BuyFlag,CountFlag,CPrice,MPrice,InputID,OrderNo FROM TBConsumList WHERE InputID='",
								this.txtInputID.Text.Trim().Replace("'", "''"),
								"' ORDER BY OrderNo"
							});
						}
					}
					// Runs whichever consumption query the branch above built and binds the result
					// to the grid.
					DataTable dataTable3 = SqlHelper.ExecuteTables(this.strCom);
					this.gvConsum.DataSource = dataTable3;
					// Only discount types with UseYn=0 are offered; weekday flags, date range and
					// DiscountFlag are loaded with each row.
					this.strCom = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,StrDate,EndDate,IsDefault FROM TBDiscountType WHERE UseYn=0";
					DataTable dataTable4 = SqlHelper.ExecuteTables(this.strCom);
					// A fixed entry with DiscountID "0" is put first; it is also the fallback
					// choice when no row is marked as default.
					DataRow dataRow = dataTable4.NewRow();
					dataRow["DiscountID"] = "0";
					dataRow["DiscountName"] = "普通消费";
					dataRow["IsDefault"] = "0";
					dataTable4.Rows.InsertAt(dataRow, 0);
					// A second fixed entry, DiscountID "10", is appended last; both fixed rows
					// have IsDefault "0", so neither can be picked by the default lookup.
					dataRow = dataTable4.NewRow();
					dataRow["DiscountID"] = "10";
					dataRow["DiscountName"] = "按会员价打折";
					dataRow["IsDefault"] = "0";
					dataTable4.Rows.Add(dataRow);
					// When several rows have IsDefault '1', the first in table order becomes the
					// starting discount.
					DataRow[] array = dataTable4.Select("IsDefault='1'");
					if (array.Length > 0)
					{
						this.cmbDisCount.Tag = array[0]["DiscountID"].ToString();
						this.cmbDisCount.Text = array[0]["DiscountName"].ToString();
					}
					else
					{
						this.cmbDisCount.Tag = "0";
						this.cmbDisCount.Text = "普通消费";
					}
					// One button per discount row; Name and Tag both carry the DiscountID, which
					// btnItem_Click copies into cmbDisCount.Tag.
					for (int i = 0; i < dataTable4.Rows.Count; i++)
					{
						Button button = new Button();
						button.Name = dataTable4.Rows[i]["DiscountID"].ToString();
						button.Text = dataTable4.Rows[i]["DiscountName"].ToString();
						button.Tag = dataTable4.Rows[i]["DiscountID"].ToString();
						button.Width = 100;
						button.Height = 70;
						button.BackColor = Color.White;
						button.ForeColor = SystemColors.Highlight;
						button.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
						button.FlatStyle = FlatStyle.Flat;
						button.UseVisualStyleBackColor = false;
						button.Click += new EventHandler(this.btnItem_Click);
						this.pnlItem.Controls.Add(button);
					}
					// The deposit source follows the GroupID on btnOK.Tag: one check-in's deposit,
					// or the sum over all check-ins in the group.
					if (this.btnOK.Tag.ToString().Trim() == "")
					{
						this.strCom = "SELECT Deposit FROM TBCheckIn WHERE InputID='" + this.txtInputID.Text.Replace("'", "''") + "'";
						DataTable dataTable5 = SqlHelper.ExecuteTables(this.strCom);
						if (dataTable5.Rows.Count > 0)
						{
							this.txtDeposit.Text = Convert.ToDecimal(dataTable5.Rows[0]["Deposit"].ToString()).ToString("0.0");
						}
						else
						{
							this.txtDeposit.Text = "0.0";
						}
					}
					else
					{
						this.txtDeposit.Text = "0.0";
						// The group deposit query filters only by GroupID, unlike the totals
						// query, which also requires TableState 2.
						this.strCom = "SELECT Deposit FROM TBCheckIn WHERE GroupID='" + this.btnOK.Tag.ToString().Trim().Replace("'", "''") + "'";
						DataTable dataTable5 = SqlHelper.ExecuteTables(this.strCom);
						for (int i = 0; i < dataTable5.Rows.Count; i++)
						{
							// Running total kept as text and rounded to one decimal on each step,
							// e.g. deposits 100 and 50.5 give "100.0" and then "150.5".
							this.txtDeposit.Text = Convert.ToDecimal(Convert.ToDecimal(this.txtDeposit.Text) + Convert.ToDecimal(dataTable5.Rows[i]["Deposit"].ToString())).ToString("0.0");
						}
					}
					this.txt = this.txtPriceF;
					this.txt.BackColor = Color.LightYellow;
					// CheckDosCoutInfo runs only after the grid, discount choice and deposit are
					// filled, and before the customer display is opened.
					this.CheckDosCoutInfo();
					if (ParamInfo.KEXIAN != "0")
					{
						// The KEXIAN setting is the COM port number; the port is opened at 2400
						// baud with one stop bit and 8 data bits, then shows the total.
						this.disliay = new CustomerDisplay("COM" + ParamInfo.KEXIAN, int.Parse("2400"), StopBits.One.ToString(), 8);
						this.disliay.DispiayType = CustomerDispiayType.Total;
						// Shows whatever txtPriceY holds after CheckDosCoutInfo has run.
						this.disliay.DisplayData(this.txtPriceY.Text);
					}
					DataTable dataTable6 = SqlHelper.ExecuteTables("SELECT RingID,RingName0 FROM TBServiceRing");
					// Clearing first ensures txtType holds only the buttons added here, which
					// btnPay_Click relies on when it casts every child to Button.
					this.txtType.Controls.Clear();
					Button button2 = new Button();
					// The fixed first payment button is named "chkDZKQ"; btnPay_Click tests that
					// name to enable or disable txtKaquan.
					button2.Name = "chkDZKQ";
					button2.Text = "电子卡券";
					button2.Tag = "0";
					button2.Width = 100;
					button2.Height = 70;
					button2.BackColor = Color.White;
					button2.ForeColor = SystemColors.Highlight;
					button2.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
					button2.FlatStyle = FlatStyle.Flat;
					button2.UseVisualStyleBackColor = false;
					button2.Click += new EventHandler(this.btnPay_Click);
					// That fixed button can be clicked only when ParamInfo.LOGIN_GUBUM is 3.
					if (ParamInfo.LOGIN_GUBUM != 3)
					{
						button2.Enabled = false;
					}
					this.txtType.Controls.Add(button2);
					// One payment button per TBServiceRing row, named and tagged by RingID; the
					// caption always comes from RingName0, with no LANGUAGE_FLAG suffix.
					for (int i = 0; i < dataTable6.Rows.Count; i++)
					{
						button2 = new Button();
						button2.Name = dataTable6.Rows[i]["RingID"].ToString();
						button2.Text = dataTable6.Rows[i]["RingName0"].ToString();
						button2.Tag = dataTable6.Rows[i]["RingID"].ToString();
						button2.Width = 100;
						button2.Height = 70;
						button2.BackColor = Color.White;
						button2.ForeColor = SystemColors.Highlight;
						button2.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
						button2.FlatStyle = FlatStyle.Flat;
						button2.UseVisualStyleBackColor = false;
						button2.Click += new EventHandler(this.btnPay_Click);
						this.txtType.Controls.Add(button2);
					}
					// The scanner hook starts only once the table was found and every earlier step
					// succeeded.
					this.listener.Start();
					// WRITECARDID "0" allows typing the card number and password. "1" leaves the
					// card box enabled but read-only and clears and disables the password. "2"
					// disables the card box and also clears and disables the password. Any other
					// value keeps the designer settings.
					if (ParamInfo.WRITECARDID == "0")
					{
						this.txtCardCC.Enabled = true;
						this.txtCardCC.ReadOnly = false;
						this.txtPWCC.Enabled = true;
					}
					else if (ParamInfo.WRITECARDID == "1")
					{
						this.txtCardCC.Enabled = true;
						this.txtCardCC.ReadOnly = true;
						this.txtPWCC.Text = "";
						this.txtPWCC.Enabled = false;
					}
					else if (ParamInfo.WRITECARDID == "2")
					{
						this.txtCardCC.Enabled = false;
						this.txtCardCC.ReadOnly = false;
						this.txtPWCC.Text = "";
						this.txtPWCC.Enabled = false;
					}
					// Clearing strFlag here marks that the load is complete.
					this.strFlag = 0;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Applies the tapped discount: its caption and DiscountID go into cmbDisCount, the amounts
		/// are recomputed and the choice panel is closed.
		/// </summary>
		private void btnItem_Click(object sender, EventArgs e)
		{
			this.cmbDisCount.Text = ((Button)sender).Text;
			this.cmbDisCount.Tag = ((Button)sender).Name;
			this.CheckDosCoutInfo();
			this.pnlItems.Visible = false;
		}
		/// <summary>
		/// Records the chosen payment method and highlights only its button green, putting every
		/// other button back to white.
		/// </summary>
		private void btnPay_Click(object sender, EventArgs e)
		{
			this.payTxt = ((Button)sender).Text;
			this.payId = ((Button)sender).Name;
			for (int i = 0; i < this.txtType.Controls.Count; i++)
			{
				if (((Button)this.txtType.Controls[i]).Name == ((Button)sender).Name)
				{
					((Button)this.txtType.Controls[i]).BackColor = Color.ForestGreen;
					((Button)this.txtType.Controls[i]).ForeColor = Color.White;
					// txtKaquan is enabled only while "chkDZKQ" is the selected button; picking
					// any other button disables it again.
					if (((Button)this.txtType.Controls[i]).Name == "chkDZKQ")
					{
						this.txtKaquan.Enabled = true;
					}
				}
				else
				{
					((Button)this.txtType.Controls[i]).BackColor = Color.White;
					((Button)this.txtType.Controls[i]).ForeColor = SystemColors.Highlight;
					if (((Button)this.txtType.Controls[i]).Name == "chkDZKQ")
					{
						this.txtKaquan.Enabled = false;
					}
				}
			}
		}
		/// <summary>
		/// Runs only when more than one screen is attached and a form named "AD" is open; otherwise
		/// it returns without doing anything.
		/// </summary>
		private void setKexian()
		{
			Screen[] allScreens = Screen.AllScreens;
			if (allScreens.Length > 1)
			{
				AD aD = (AD)Application.OpenForms["AD"];
				if (aD != null)
				{
					// Copies the input ID, table and total into the "AD" form and hides its imgQR
					// picture.
					aD.imgQR.Visible = false;
					aD.lbID.Text = this.txtInputID.Text;
					aD.lbTable.Text = this.txtTable.Text;
					aD.lbMoney.Text = this.txtPriceY.Text;
					// Builds a three-column table (nm, num, price) with one row per grid line,
					// taken from MenuName, Counts and ZPrice, and passes it to setList.
					DataTable dataTable = new DataTable();
					DataColumn column = new DataColumn("nm");
					dataTable.Columns.Add(column);
					column = new DataColumn("num");
					dataTable.Columns.Add(column);
					column = new DataColumn("price");
					dataTable.Columns.Add(column);
					for (int i = 0; i < this.gvConsum.Rows.Count; i++)
					{
						DataRow dataRow = dataTable.NewRow();
						dataRow["nm"] = this.gvConsum.Rows[i].Cells["MenuName"].Value.ToString();
						dataRow["num"] = this.gvConsum.Rows[i].Cells["Counts"].Value.ToString();
						dataRow["price"] = this.gvConsum.Rows[i].Cells["ZPrice"].Value.ToString();
						dataTable.Rows.Add(dataRow);
					}
					aD.setList(dataTable);
				}
			}
		}
	}
}
