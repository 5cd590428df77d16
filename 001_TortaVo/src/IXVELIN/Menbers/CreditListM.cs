/*
 * A Windows form for credit accounts: it lists the credit companies, shows the selected company's
 * balance and its ledger, and records a payment against that balance. On load and on each row
 * click, GetCompanyInfo reloads the company grid from TBCreditCompany, selects a row, copies that
 * row's ID, name and balance into the labels and calls GetCreditList to fill the lower grid. The
 * year checkbox only re-runs GetCreditList. A payment lowers the company's CreditAmount, inserts a
 * TBCreditList row with a new order ID, and then calls GetCompanyInfo again at the same row index
 * so the grid, labels and ledger show the new balance.
 */
using TortaVo.Common.Function;
namespace TortaVo.IXVELIN.Menbers
{
    using TortaVo.Common.Controls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class CreditListM : BaseForm
    {
        private IContainer components = null;
        private Label lbBalance;
        private Label lbCompanyName;
        private Label lbPay;
        private ImageButton btnSave;
        private DataGridView gvCompany;
        private GroupBox groupBox1;
        private DataGridView gvList;
        private CheckBox chkYear;
        private NumTextBox txtPay;
        private DataGridViewTextBoxColumn CompanyID;
        private DataGridViewTextBoxColumn CompanyName;
        private DataGridViewTextBoxColumn CreditAmount;
        private DataGridViewTextBoxColumn Contact;
        private DataGridViewTextBoxColumn Tel;
        private DataGridViewTextBoxColumn HandPhone;
        private DataGridViewTextBoxColumn colAuto;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn InDate1;
        private DataGridViewTextBoxColumn Flag1;
        private DataGridViewTextBoxColumn CreditAmount1;
        private DataGridViewTextBoxColumn BalanceAmount1;
        private DataGridViewTextBoxColumn UserName1;
        /// <summary>
        /// Its Tag carries the selected company's CompanyID, set in GetCompanyInfo; btnSave_Click
        /// reads the ID from here, not from the grid.
        /// </summary>
        private Label txtCompanyName;
        /// <summary>
        /// Shows the balance as text; btnSave_Click parses it with Convert.ToDecimal to work out
        /// the balance written to the ledger row.
        /// </summary>
        private Label txtBalance;

        public CreditListM()
        {
            this.InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtCompanyName.Tag.ToString().Trim() == "")
                {
                    this.ShowMsg("请选择要付款的挂账单位！");
                }
                else
                {
                    // Only an empty box or the exact text "0" is rejected, so input such as "0.00"
                    // passes this check.
                    if ((this.txtPay.Text.Trim() == "") || (this.txtPay.Text.Trim() == "0"))
                    {
                        this.ShowMsg("请正确输入付款金额！");
                        this.txtPay.Focus();
                    }
                    else
                    {
                        // The company balance is lowered before the log row is written, in one
                        // transaction: if anything in between fails, the balance is left as it was.
                        using (GPConnection conn = new GPConnection())
                        {
                            using (GPTransaction tran = new GPTransaction(conn))
                            {
                                this.strCom = "UPDATE TBCreditCompany SET CreditAmount=CreditAmount-@Pay  WHERE CompanyID=@CompanyID";
                                GPParameter[] payParam = new GPParameter[] { new GPParameter("@Pay", Convert.ToDecimal(this.txtPay.Text)), new GPParameter("@CompanyID", this.txtCompanyName.Tag.ToString()) };
                                SqlHelper.ExecuteNonQuery(tran, this.strCom, payParam);
                                // Order IDs are the shop ID, then the current yyMM, then a
                                // four-digit sequence. For a shop ID "AB" (length 2), this query
                                // takes the highest ID for this company whose characters 1–2 equal
                                // "AB" and whose characters 3–6 equal this month's yyMM.
                                this.strCom = "SELECT MAX(OrderID) OrderID FROM TBCreditList WHERE CompanyID='" + QuoteLiteral(this.txtCompanyName.Tag.ToString()) + "' AND SUBSTR(OrderID,1," + ParamInfo.SHOP_ID.Length + ")='" + QuoteLiteral(ParamInfo.SHOP_ID.ToUpper()) + "' AND SUBSTR(OrderID," + (ParamInfo.SHOP_ID.Length + 1) + ",4)='" + DateTime.Now.ToString("yyMM") + "'";
                                string orderid = SqlHelper.ExecuteScalar(this.strCom).ToString();
                                // An empty result means no order yet this month, so the sequence
                                // starts at 0001.
                                if (orderid.Trim() == "")
                                {
                                    orderid = ParamInfo.SHOP_ID + DateTime.Now.ToString("yyMM") + "0001";
                                }
                                else
                                {
                                    // Adds one to the last four digits, so a maximum ending in
                                    // 0041 gives a new ID ending in 0042. Past 9999, the "0000"
                                    // format gives five digits.
                                    orderid = ParamInfo.SHOP_ID + DateTime.Now.ToString("yyMM") + Convert.ToInt32((Convert.ToInt32(orderid.Substring(orderid.Length - 4)) + 1)).ToString("0000");
                                }
                                // The lookup above compares the prefix with SHOP_ID.ToUpper(), so
                                // IDs are stored in upper case so that the next payment finds this
                                // one.
                                orderid = orderid.ToUpper();
                                // An empty InputID marks the row as a payment; GetCreditList
                                // labels such rows 付款. With a balance of 500 and a payment of 120,
                                // CreditAmount is written as -120 and BalanceAmount as 380. InDate
                                // is stored as "yyyy-MM-dd HH:mm:ss" because GetCreditList cuts
                                // its first 10 characters.
                                GPParameter[] param = new GPParameter[] { new GPParameter("@CompanyID", this.txtCompanyName.Tag.ToString()), new GPParameter("@OrderID", orderid), new GPParameter("@InputID", ""), new GPParameter("@Amount", "0"), new GPParameter("@CreditAmount", ((-Convert.ToDecimal(this.txtPay.Text)))), new GPParameter("@BalanceAmount", (Convert.ToDecimal(this.txtBalance.Text) - Convert.ToDecimal(this.txtPay.Text))), 
                                    new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new GPParameter("@InUser", ParamInfo.USER_ID), new GPParameter("@UserName0", ParamInfo.USER_NAME), new GPParameter("@UserName1", ParamInfo.USER_NAME), new GPParameter("@DownDate", DateTime.Now.ToString("yyyyMMddHHmmss"))};
                                this.strCom = "INSERT INTO TBCreditList (CompanyID,OrderID,InputID,Amount,CreditAmount,BalanceAmount,InDate,InUser,UserName0,UserName1,DownDate)VALUES(@CompanyID,@OrderID,@InputID,@Amount,@CreditAmount,@BalanceAmount,@InDate,@InUser,@UserName0,@UserName1,@DownDate)";
                                SqlHelper.ExecuteNonQuery(tran, this.strCom, param);
                                tran.Commit();
                            }
                        }
                        // Runs after the commit so the reloaded grid shows the lowered
                        // CreditAmount. It also resets the pay box to "0".
                        this.GetCompanyInfo(this.gvCompany.SelectedRows[0].Index);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads only the ledger for the current company and leaves the company grid and labels
        /// as they are.
        /// </summary>
        private void chkYear_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.gvCompany.CurrentRow != null)
                {
                    this.GetCreditList(this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString());
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Selects the first company. The Select call highlights the "0" in the pay box so typing
        /// replaces it.
        /// </summary>
        private void CreditListM_Load(object sender, EventArgs e)
        {
            try
            {
                this.GetCompanyInfo(0);
                this.txtPay.Select(0, this.txtPay.Text.Length);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// GetCompanyInfo re-reads every company from the database and then selects the clicked
        /// index, so the balance label shows the stored value, not a cached one.
        /// </summary>
        private void gvCompany_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvCompany.CurrentRow != null)
                {
                    this.GetCompanyInfo(this.gvCompany.CurrentRow.Index);
                    this.GetCreditList(this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString());
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the labels and disables payment first, so the button is enabled only when a row
        /// is actually selected. LANGUAGE_FLAG picks a language variant of the name and contact
        /// columns, and aliases keep them bound to the grid columns of the same name. rowIdx must
        /// be a valid index for the reloaded grid. Errors are rethrown to the calling handler,
        /// which shows them.
        /// </summary>
        private void GetCompanyInfo(int rowIdx)
        {
            try
            {
                this.btnSave.Enabled = false;
                this.txtBalance.Text = "0";
                this.txtCompanyName.Text = "";
                this.txtPay.Text = "0";
                this.strCom = "SELECT CompanyID,CompanyName" + ParamInfo.LANGUAGE_FLAG + " CompanyName,CreditAmount,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,Tel,HandPhone FROM TBCreditCompany";
                this.gvCompany.DataSource = SqlHelper.ExecuteTables(this.strCom);
                if (this.gvCompany.Rows.Count > 0)
                {
                    // When no row is current, the empty ID passed here makes the ledger show only
                    // rows with an empty CompanyID.
                    if (this.gvCompany.CurrentRow == null)
                    {
                        this.GetCreditList("");
                    }
                    else
                    {
                        this.gvCompany.CurrentCell = this.gvCompany.Rows[rowIdx].Cells["CompanyName"];
                        this.gvCompany.Rows[rowIdx].Selected = true;
                        this.txtCompanyName.Tag = this.gvCompany.SelectedRows[0].Cells["CompanyID"].Value.ToString();
                        this.txtCompanyName.Text = this.gvCompany.SelectedRows[0].Cells["CompanyName"].Value.ToString();
                        this.txtBalance.Text = this.gvCompany.SelectedRows[0].Cells["CreditAmount"].Value.ToString();
                        this.btnSave.Enabled = true;
                        this.GetCreditList(this.gvCompany.SelectedRows[0].Cells["CompanyID"].Value.ToString());
                    }
                }
                else
                {
                    this.GetCreditList("");
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Fills the ledger for one company. Rows with an empty InputID are labelled 付款, and every
        /// other row 收银挂账.
        /// </summary>
        private void GetCreditList(string id)
        {
            try
            {
                this.strCom = "SELECT SUBSTR(InDate,1,10) InDate1,CASE InputID WHEN '' THEN '付款' ELSE '收银挂账' END Flag1,CreditAmount CreditAmount1,BalanceAmount BalanceAmount1,UserName" + ParamInfo.LANGUAGE_FLAG + " UserName1 FROM TBCreditList WHERE CompanyID='" + QuoteLiteral(id) + "'";
                if (this.chkYear.Checked)
                {
                    // InDate begins with a yyyy-MM-dd string, and that format sorts the same as
                    // dates, so a text comparison against the date one year back keeps the last
                    // year's rows.
                    this.strCom = this.strCom + " AND SUBSTR(InDate,1,10)>='" + DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd") + "'";
                }
                this.gvList.DataSource = SqlHelper.ExecuteTables(this.strCom);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Makes a value safe to embed between single quotes in the concatenated SQL by doubling
        /// each quote: a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Designer layout. The column Name values here are the keys used by Cells["..."] in the
        /// handlers. The DataPropertyName values must match the aliases in the two SELECT
        /// statements, or the grids stay empty. colAuto and dataGridViewTextBoxColumn12 only fill
        /// the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreditListM));
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style10 = new DataGridViewCellStyle();
            DataGridViewCellStyle style11 = new DataGridViewCellStyle();
            DataGridViewCellStyle style12 = new DataGridViewCellStyle();
            DataGridViewCellStyle style13 = new DataGridViewCellStyle();
            DataGridViewCellStyle style14 = new DataGridViewCellStyle();
            this.gvCompany = new DataGridView();
            this.CompanyID = new DataGridViewTextBoxColumn();
            this.CompanyName = new DataGridViewTextBoxColumn();
            this.CreditAmount = new DataGridViewTextBoxColumn();
            this.Contact = new DataGridViewTextBoxColumn();
            this.Tel = new DataGridViewTextBoxColumn();
            this.HandPhone = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.lbCompanyName = new Label();
            this.btnSave = new ImageButton();
            this.txtPay = new NumTextBox();
            this.lbPay = new Label();
            this.lbBalance = new Label();
            this.txtCompanyName = new Label();
            this.txtBalance = new Label();
            this.groupBox1 = new GroupBox();
            this.chkYear = new CheckBox();
            this.gvList = new DataGridView();
            this.InDate1 = new DataGridViewTextBoxColumn();
            this.Flag1 = new DataGridViewTextBoxColumn();
            this.CreditAmount1 = new DataGridViewTextBoxColumn();
            this.BalanceAmount1 = new DataGridViewTextBoxColumn();
            this.UserName1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.gvCompany)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.gvList)).BeginInit();
            base.SuspendLayout();
            this.gvCompany.AllowUserToAddRows = false;
            this.gvCompany.AllowUserToDeleteRows = false;
            this.gvCompany.AllowUserToOrderColumns = true;
            this.gvCompany.BackgroundColor = Color.AliceBlue;
            this.gvCompany.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.WhiteSmoke;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.gvCompany.ColumnHeadersDefaultCellStyle = style;
            this.gvCompany.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCompany.Columns.AddRange(new DataGridViewColumn[] { this.CompanyID, this.CompanyName, this.CreditAmount, this.Contact, this.Tel, this.HandPhone, this.colAuto });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = Color.Lime;
            style2.SelectionForeColor = SystemColors.ControlText;
            style2.WrapMode = DataGridViewTriState.False;
            this.gvCompany.DefaultCellStyle = style2;
            this.gvCompany.EnableHeadersVisualStyles = false;
            this.gvCompany.Location = new Point(7, 0x33);
            this.gvCompany.MultiSelect = false;
            this.gvCompany.Name = "gvCompany";
            this.gvCompany.ReadOnly = true;
            style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style3.BackColor = SystemColors.Control;
            style3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.gvCompany.RowHeadersDefaultCellStyle = style3;
            this.gvCompany.RowHeadersVisible = false;
            style4.SelectionBackColor = Color.Lime;
            style4.SelectionForeColor = Color.Black;
            this.gvCompany.RowsDefaultCellStyle = style4;
            this.gvCompany.RowTemplate.Height = 0x17;
            this.gvCompany.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCompany.Size = new Size(0x2b1, 0xef);
            this.gvCompany.TabIndex = 0x89;
            this.gvCompany.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvCompany_CellMouseClick);
            this.CompanyID.DataPropertyName = "CompanyID";
            this.CompanyID.HeaderText = "CompanyID";
            this.CompanyID.Name = "CompanyID";
            this.CompanyID.ReadOnly = true;
            this.CompanyID.Visible = false;
            this.CompanyID.Width = 5;
            this.CompanyName.DataPropertyName = "CompanyName";
            this.CompanyName.HeaderText = "单位名称";
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.ReadOnly = true;
            this.CompanyName.Width = 260;
            this.CreditAmount.DataPropertyName = "CreditAmount";
            style5.Alignment = DataGridViewContentAlignment.MiddleRight;
            style5.Format = "N2";
            this.CreditAmount.DefaultCellStyle = style5;
            this.CreditAmount.HeaderText = "挂账金额";
            this.CreditAmount.Name = "CreditAmount";
            this.CreditAmount.ReadOnly = true;
            this.Contact.DataPropertyName = "Contact";
            this.Contact.HeaderText = "联系人";
            this.Contact.Name = "Contact";
            this.Contact.ReadOnly = true;
            this.Tel.DataPropertyName = "Tel";
            this.Tel.HeaderText = "电话";
            this.Tel.Name = "Tel";
            this.Tel.ReadOnly = true;
            this.HandPhone.DataPropertyName = "HandPhone";
            this.HandPhone.HeaderText = "手机";
            this.HandPhone.Name = "HandPhone";
            this.HandPhone.ReadOnly = true;
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            this.lbCompanyName.Location = new Point(5, 20);
            this.lbCompanyName.Name = "lbCompanyName";
            this.lbCompanyName.Size = new Size(82, 15);
            this.lbCompanyName.TabIndex = 0x8a;
            this.lbCompanyName.Text = "单位名称：";
            this.lbCompanyName.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = (Image)resources.GetObject("btnSave.BackgroundImage");
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(0x261, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x57, 0x1d);
            this.btnSave.TabIndex = 140;
            this.btnSave.Text = "付  款";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.txtPay.AcceptsReturn = true;
            this.txtPay.Location = new Point(0x21a, 14);
            this.txtPay.Name = "txtPay";
            this.txtPay.Size = new Size(0x3d, 0x15);
            this.txtPay.TabIndex = 0;
            this.txtPay.Text = "0";
            this.lbPay.Location = new Point(0x1c8, 20);
            this.lbPay.Name = "lbPay";
            this.lbPay.Size = new Size(80, 15);
            this.lbPay.TabIndex = 0x8d;
            this.lbPay.Text = "付款金额：";
            this.lbPay.TextAlign = ContentAlignment.MiddleRight;
            this.lbBalance.Location = new Point(0x130, 20);
            this.lbBalance.Name = "lbBalance";
            this.lbBalance.Size = new Size(82, 15);
            this.lbBalance.TabIndex = 143;
            this.lbBalance.Text = "结余：";
            this.lbBalance.TextAlign = ContentAlignment.MiddleRight;
            this.txtCompanyName.AutoSize = true;
            this.txtCompanyName.Location = new Point(0x54, 20);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(0x29, 12);
            this.txtCompanyName.TabIndex = 0x90;
            this.txtCompanyName.Text = "label1";
            this.txtBalance.AutoSize = true;
            this.txtBalance.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtBalance.ForeColor = Color.Red;
            this.txtBalance.Location = new Point(0x17e, 20);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new Size(0x2f, 12);
            this.txtBalance.TabIndex = 0x91;
            this.txtBalance.Text = "label3";
            this.groupBox1.Controls.Add(this.chkYear);
            this.groupBox1.Controls.Add(this.gvList);
            this.groupBox1.Location = new Point(7, 0x129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2b1, 220);
            this.groupBox1.TabIndex = 146;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "挂账/付款明细";
            this.chkYear.AutoSize = true;
            this.chkYear.Checked = true;
            this.chkYear.CheckState = CheckState.Checked;
            this.chkYear.ForeColor = SystemColors.ActiveCaption;
            this.chkYear.Location = new Point(0x21f, 0);
            this.chkYear.Name = "chkYear";
            this.chkYear.Size = new Size(120, 0x10);
            this.chkYear.TabIndex = 0x8b;
            this.chkYear.Text = "只显示近一年信息";
            this.chkYear.UseVisualStyleBackColor = true;
            this.chkYear.CheckedChanged += new EventHandler(this.chkYear_CheckedChanged);
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.AllowUserToOrderColumns = true;
            this.gvList.BackgroundColor = Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style6.BackColor = Color.WhiteSmoke;
            style6.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style6.ForeColor = SystemColors.WindowText;
            style6.SelectionBackColor = SystemColors.Highlight;
            style6.SelectionForeColor = SystemColors.HighlightText;
            style6.WrapMode = DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = style6;
            this.gvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new DataGridViewColumn[] { this.InDate1, this.Flag1, this.CreditAmount1, this.BalanceAmount1, this.UserName1, this.dataGridViewTextBoxColumn12 });
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.BackColor = SystemColors.Window;
            style8.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style8.ForeColor = SystemColors.ControlText;
            style8.SelectionBackColor = Color.Lime;
            style8.SelectionForeColor = SystemColors.ControlText;
            style8.WrapMode = DataGridViewTriState.False;
            this.gvList.DefaultCellStyle = style8;
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new Point(0, 0x14);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            style10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style10.BackColor = SystemColors.Control;
            style10.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style10.ForeColor = SystemColors.WindowText;
            style10.SelectionBackColor = SystemColors.Highlight;
            style10.SelectionForeColor = SystemColors.HighlightText;
            style10.WrapMode = DataGridViewTriState.True;
            this.gvList.RowHeadersDefaultCellStyle = style10;
            this.gvList.RowHeadersVisible = false;
            style11.SelectionBackColor = Color.Lime;
            style11.SelectionForeColor = Color.Black;
            this.gvList.RowsDefaultCellStyle = style11;
            this.gvList.RowTemplate.Height = 0x17;
            this.gvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new Size(0x2b1, 200);
            this.gvList.TabIndex = 0x8a;
            this.InDate1.DataPropertyName = "InDate1";
            style12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.InDate1.DefaultCellStyle = style12;
            this.InDate1.HeaderText = "发生日期";
            this.InDate1.Name = "InDate1";
            this.InDate1.ReadOnly = true;
            this.Flag1.DataPropertyName = "Flag1";
            this.Flag1.HeaderText = "区分";
            this.Flag1.Name = "Flag1";
            this.Flag1.ReadOnly = true;
            this.CreditAmount1.DataPropertyName = "CreditAmount1";
            style13.Alignment = DataGridViewContentAlignment.MiddleRight;
            style13.Format = "N2";
            this.CreditAmount1.DefaultCellStyle = style13;
            this.CreditAmount1.HeaderText = "发生金额";
            this.CreditAmount1.Name = "CreditAmount1";
            this.CreditAmount1.ReadOnly = true;
            this.BalanceAmount1.DataPropertyName = "BalanceAmount1";
            style14.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.BalanceAmount1.DefaultCellStyle = style14;
            this.BalanceAmount1.HeaderText = "结余";
            this.BalanceAmount1.Name = "BalanceAmount1";
            this.BalanceAmount1.ReadOnly = true;
            this.UserName1.DataPropertyName = "UserName1";
            this.UserName1.HeaderText = "经办员工";
            this.UserName1.Name = "UserName1";
            this.UserName1.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn12.HeaderText = "";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2c2, 0x20a);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.txtBalance);
            base.Controls.Add(this.txtCompanyName);
            base.Controls.Add(this.lbBalance);
            base.Controls.Add(this.txtPay);
            base.Controls.Add(this.lbPay);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.lbCompanyName);
            base.Controls.Add(this.gvCompany);
            base.Name = "CreditListM";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CreditListM";
            base.Load += new EventHandler(this.CreditListM_Load);
            ((ISupportInitialize)(this.gvCompany)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.gvList)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
