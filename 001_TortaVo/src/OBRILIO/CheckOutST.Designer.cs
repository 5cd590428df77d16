using System;
using System.Windows.Forms;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutST : TortaVo.Common.Controls.BaseForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Touch layout: bill grid on the left, discount, payment options and amounts on the right,
        /// action buttons along the bottom; the payment panels, the scheme list and the number pad
        /// start hidden and are shown by the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbInputID = new System.Windows.Forms.Label();
            this.txtInputID = new System.Windows.Forms.Label();
            this.lbTable = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.Label();
            this.lbGuestCount = new System.Windows.Forms.Label();
            this.txtGuestCount = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.gpPanel2 = new TortaVo.Common.Controls.GpPanel();
            this.lbDisCount = new System.Windows.Forms.Label();
            this.cmbDisCount = new System.Windows.Forms.Label();
            this.lbCard = new System.Windows.Forms.Label();
            this.txtDisCount = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.lbPoint = new System.Windows.Forms.Label();
            this.txtPoint = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkCard = new System.Windows.Forms.CheckBox();
            this.txtCard = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.chkCoupon = new System.Windows.Forms.CheckBox();
            this.txtCoupon = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.chkGua = new System.Windows.Forms.CheckBox();
            this.txtGua = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.chkSY = new System.Windows.Forms.CheckBox();
            this.txtSy = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lbMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.chkZanshi = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbMin = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.Label();
            this.lbService = new System.Windows.Forms.Label();
            this.txtService = new System.Windows.Forms.Label();
            this.lbSale = new System.Windows.Forms.Label();
            this.txtSale = new System.Windows.Forms.Label();
            this.lbDeposit = new System.Windows.Forms.Label();
            this.txtDeposit = new System.Windows.Forms.Label();
            this.lbPriceY = new System.Windows.Forms.Label();
            this.txtPriceY = new System.Windows.Forms.Label();
            this.lbPriceF = new System.Windows.Forms.Label();
            this.txtPriceF = new TortaVo.Common.Controls.NumTextBox();
            this.lbPriceL = new System.Windows.Forms.Label();
            this.txtPriceL = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrice = new System.Windows.Forms.Button();
            this.btnMian = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnWx = new System.Windows.Forms.Button();
            this.btnAli = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlCC = new System.Windows.Forms.Panel();
            this.lbCardNum = new System.Windows.Forms.Label();
            this.txtCardCC = new System.Windows.Forms.TextBox();
            this.btnCC = new System.Windows.Forms.Button();
            this.lbPW = new System.Windows.Forms.Label();
            this.txtPWCC = new System.Windows.Forms.TextBox();
            this.lbNameCC = new System.Windows.Forms.Label();
            this.txtNameCC = new System.Windows.Forms.Label();
            this.lbTypeCC = new System.Windows.Forms.Label();
            this.txtTypeCC = new System.Windows.Forms.Label();
            this.rdoJF = new System.Windows.Forms.RadioButton();
            this.txtPointCC = new System.Windows.Forms.Label();
            this.rdoCC = new System.Windows.Forms.RadioButton();
            this.txtMoneyCC = new System.Windows.Forms.Label();
            this.lbYSCC = new System.Windows.Forms.Label();
            this.txtYSCC = new System.Windows.Forms.Label();
            this.lbZFCC = new System.Windows.Forms.Label();
            this.txtZFCC = new TortaVo.Common.Controls.NumTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbMsgCC = new System.Windows.Forms.Label();
            this.btnOKCC = new System.Windows.Forms.Button();
            this.pnlGZ = new System.Windows.Forms.Panel();
            this.lbCompanyGZ = new System.Windows.Forms.Label();
            this.txtCompanyGZ = new System.Windows.Forms.TextBox();
            this.listGZ = new System.Windows.Forms.ListBox();
            this.lbNameGZ = new System.Windows.Forms.Label();
            this.txtNameGZ = new System.Windows.Forms.Label();
            this.lbTelGZ = new System.Windows.Forms.Label();
            this.txtTelGZ = new System.Windows.Forms.Label();
            this.lbMaxGZ = new System.Windows.Forms.Label();
            this.txtMaxGZ = new System.Windows.Forms.Label();
            this.lbMoneyGZ = new System.Windows.Forms.Label();
            this.txtMoneyGZ = new System.Windows.Forms.Label();
            this.lbYSGZ = new System.Windows.Forms.Label();
            this.txtYSGZ = new System.Windows.Forms.Label();
            this.lbZFGZ = new System.Windows.Forms.Label();
            this.txtZFGZ = new TortaVo.Common.Controls.NumTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbMsgGZ = new System.Windows.Forms.Label();
            this.btnOKGZ = new System.Windows.Forms.Button();
            this.pnlSY = new System.Windows.Forms.Panel();
            this.lbPriceSY = new System.Windows.Forms.Label();
            this.txtPriceSY = new TortaVo.Common.Controls.NumTextBox();
            this.btnOKSY = new TortaVo.Common.Controls.ImageButton();
            this.pnlDJ = new System.Windows.Forms.Panel();
            this.lbYSDJ = new System.Windows.Forms.Label();
            this.txtYSDJ = new System.Windows.Forms.Label();
            this.lbXJ = new System.Windows.Forms.Label();
            this.xjDJ = new System.Windows.Forms.Label();
            this.lbDJ = new System.Windows.Forms.Label();
            this.txtDJ = new TortaVo.Common.Controls.NumTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKaquan = new TortaVo.Common.Controls.NumTextBox();
            this.lbType = new System.Windows.Forms.Label();
            this.txtMemoDJ = new System.Windows.Forms.TextBox();
            this.txtType = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOKDJ = new System.Windows.Forms.Button();
            this.btnOKFH = new System.Windows.Forms.Button();
            this.pnlWX = new System.Windows.Forms.Panel();
            this.lbPayTitle = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.WXYS = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.WXZF = new TortaVo.Common.Controls.NumTextBox();
            this.txtTM = new System.Windows.Forms.TextBox();
            this.WXMSG = new System.Windows.Forms.Label();
            this.btnBarCD = new System.Windows.Forms.Button();
            this.WxImg = new System.Windows.Forms.PictureBox();
            this.WXQX = new System.Windows.Forms.Button();
            this.WXOK = new System.Windows.Forms.Button();
            this.btnQRPrint = new System.Windows.Forms.Button();
            this.btnPayFH = new System.Windows.Forms.Button();
            this.pnlItems = new System.Windows.Forms.Panel();
            this.pnlItem = new System.Windows.Forms.FlowLayoutPanel();
            this.btnItemCancel = new System.Windows.Forms.Button();
            this.pnlNumKey = new System.Windows.Forms.Panel();
            this.button44 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.button48 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.button50 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button42 = new System.Windows.Forms.Button();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TableID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memPrices = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmAdd = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.gpPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlCC.SuspendLayout();
            this.pnlGZ.SuspendLayout();
            this.pnlSY.SuspendLayout();
            this.pnlDJ.SuspendLayout();
            this.txtType.SuspendLayout();
            this.pnlWX.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.pnlNumKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WxImg)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbInputID);
            this.groupBox1.Controls.Add(this.txtInputID);
            this.groupBox1.Controls.Add(this.lbTable);
            this.groupBox1.Controls.Add(this.txtTable);
            this.groupBox1.Controls.Add(this.lbGuestCount);
            this.groupBox1.Controls.Add(this.txtGuestCount);
            this.groupBox1.Controls.Add(this.lbPrice);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Location = new System.Drawing.Point(0, -5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1018, 57);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbInputID
            // 
            this.lbInputID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInputID.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbInputID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInputID.Location = new System.Drawing.Point(6, 20);
            this.lbInputID.Name = "lbInputID";
            this.lbInputID.Size = new System.Drawing.Size(90, 23);
            this.lbInputID.TabIndex = 1;
            this.lbInputID.Text = "账单号：";
            this.lbInputID.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtInputID
            // 
            this.txtInputID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInputID.ForeColor = System.Drawing.Color.Red;
            this.txtInputID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtInputID.Location = new System.Drawing.Point(96, 20);
            this.txtInputID.Name = "txtInputID";
            this.txtInputID.Size = new System.Drawing.Size(140, 20);
            this.txtInputID.TabIndex = 2;
            this.txtInputID.Text = "";
            this.txtInputID.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbTable
            // 
            this.lbTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTable.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTable.Location = new System.Drawing.Point(240, 20);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(90, 23);
            this.lbTable.TabIndex = 3;
            this.lbTable.Text = "餐台号：";
            this.lbTable.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtTable
            // 
            this.txtTable.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTable.ForeColor = System.Drawing.Color.Red;
            this.txtTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTable.Location = new System.Drawing.Point(330, 16);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(110, 27);
            this.txtTable.TabIndex = 4;
            this.txtTable.Text = "";
            this.txtTable.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbGuestCount
            // 
            this.lbGuestCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGuestCount.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbGuestCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbGuestCount.Location = new System.Drawing.Point(450, 20);
            this.lbGuestCount.Name = "lbGuestCount";
            this.lbGuestCount.Size = new System.Drawing.Size(90, 23);
            this.lbGuestCount.TabIndex = 5;
            this.lbGuestCount.Text = "客人数：";
            this.lbGuestCount.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtGuestCount
            // 
            this.txtGuestCount.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGuestCount.ForeColor = System.Drawing.Color.Red;
            this.txtGuestCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGuestCount.Location = new System.Drawing.Point(540, 16);
            this.txtGuestCount.Name = "txtGuestCount";
            this.txtGuestCount.Size = new System.Drawing.Size(60, 27);
            this.txtGuestCount.TabIndex = 6;
            this.txtGuestCount.Text = "0";
            this.txtGuestCount.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPrice.Location = new System.Drawing.Point(610, 20);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(100, 23);
            this.lbPrice.TabIndex = 7;
            this.lbPrice.Text = "消费金额：";
            this.lbPrice.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.ForeColor = System.Drawing.Color.Red;
            this.txtPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPrice.Location = new System.Drawing.Point(710, 16);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(120, 27);
            this.txtPrice.TabIndex = 8;
            this.txtPrice.Text = "0.0";
            this.txtPrice.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.AllowUserToResizeRows = false;
            this.gvConsum.AutoGenerateColumns = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.White;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BuyFlagName,
            this.MenuName,
            this.SPrice,
            this.ZPrice,
            this.Counts,
            this.Price,
            this.UnitName,
            this.TableID,
            this.InUser,
            this.InTime,
            this.MenuID,
            this.ClassID,
            this.IsDiscount,
            this.BuyFlag,
            this.CountFlag,
            this.CPrice,
            this.MPrice,
            this.InputID,
            this.OrderNo,
            this.memPrices});
            this.gvConsum.MultiSelect = false;
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            this.gvConsum.RowTemplate.Height = 30;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Location = new System.Drawing.Point(3, 56);
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.Size = new System.Drawing.Size(610, 468);
            this.gvConsum.TabIndex = 9;
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDoubleClick);
            // 
            // gpPanel2
            // 
            this.gpPanel2.Controls.Add(this.lbDisCount);
            this.gpPanel2.Controls.Add(this.cmbDisCount);
            this.gpPanel2.Controls.Add(this.lbCard);
            this.gpPanel2.Controls.Add(this.txtDisCount);
            this.gpPanel2.Controls.Add(this.btnFind);
            this.gpPanel2.Controls.Add(this.lbName);
            this.gpPanel2.Controls.Add(this.txtName);
            this.gpPanel2.Controls.Add(this.lbPoint);
            this.gpPanel2.Controls.Add(this.txtPoint);
            this.gpPanel2.BackColor = System.Drawing.Color.White;
            this.gpPanel2.Location = new System.Drawing.Point(618, 56);
            this.gpPanel2.Name = "gpPanel2";
            this.gpPanel2.Size = new System.Drawing.Size(400, 125);
            this.gpPanel2.TabIndex = 10;
            // 
            // lbDisCount
            // 
            this.lbDisCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDisCount.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDisCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDisCount.Location = new System.Drawing.Point(5, 12);
            this.lbDisCount.Name = "lbDisCount";
            this.lbDisCount.Size = new System.Drawing.Size(100, 30);
            this.lbDisCount.TabIndex = 11;
            this.lbDisCount.Text = "打折方案";
            // 
            // cmbDisCount
            // 
            this.cmbDisCount.BackColor = System.Drawing.Color.White;
            this.cmbDisCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbDisCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbDisCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbDisCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbDisCount.Location = new System.Drawing.Point(110, 10);
            this.cmbDisCount.Name = "cmbDisCount";
            this.cmbDisCount.Size = new System.Drawing.Size(180, 32);
            this.cmbDisCount.TabIndex = 12;
            this.cmbDisCount.Text = "普通消费";
            this.cmbDisCount.Click += new System.EventHandler(this.cmbDisCount_Click);
            // 
            // lbCard
            // 
            this.lbCard.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCard.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCard.Location = new System.Drawing.Point(5, 50);
            this.lbCard.Name = "lbCard";
            this.lbCard.Size = new System.Drawing.Size(100, 30);
            this.lbCard.TabIndex = 13;
            this.lbCard.Text = "手机/会员卡";
            // 
            // txtDisCount
            // 
            this.txtDisCount.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDisCount.Location = new System.Drawing.Point(110, 48);
            this.txtDisCount.Name = "txtDisCount";
            this.txtDisCount.Size = new System.Drawing.Size(180, 30);
            this.txtDisCount.TabIndex = 14;
            this.txtDisCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.White;
            this.btnFind.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnFind.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Location = new System.Drawing.Point(296, 44);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(96, 38);
            this.btnFind.TabIndex = 15;
            this.btnFind.Text = "查询";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.MouseHover += new System.EventHandler(this.btnFind_MouseHover);
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.Location = new System.Drawing.Point(5, 90);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(60, 25);
            this.lbName.TabIndex = 16;
            this.lbName.Text = "名称：";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.ForeColor = System.Drawing.Color.Red;
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.Location = new System.Drawing.Point(65, 90);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(130, 25);
            this.txtName.TabIndex = 17;
            this.txtName.Text = "";
            // 
            // lbPoint
            // 
            this.lbPoint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPoint.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPoint.Location = new System.Drawing.Point(200, 90);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(60, 25);
            this.lbPoint.TabIndex = 18;
            this.lbPoint.Text = "积分：";
            // 
            // txtPoint
            // 
            this.txtPoint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPoint.ForeColor = System.Drawing.Color.Red;
            this.txtPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPoint.Location = new System.Drawing.Point(260, 90);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(120, 25);
            this.txtPoint.TabIndex = 19;
            this.txtPoint.Text = "0.0";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkCard);
            this.groupBox4.Controls.Add(this.txtCard);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.chkCoupon);
            this.groupBox4.Controls.Add(this.txtCoupon);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.chkGua);
            this.groupBox4.Controls.Add(this.txtGua);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.chkSY);
            this.groupBox4.Controls.Add(this.txtSy);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.lbMemo);
            this.groupBox4.Controls.Add(this.txtMemo);
            this.groupBox4.Controls.Add(this.chkZanshi);
            this.groupBox4.Location = new System.Drawing.Point(618, 184);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 118);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // chkCard
            // 
            this.chkCard.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCard.Location = new System.Drawing.Point(6, 16);
            this.chkCard.Name = "chkCard";
            this.chkCard.Size = new System.Drawing.Size(100, 26);
            this.chkCard.TabIndex = 21;
            this.chkCard.Text = "会员支付";
            this.chkCard.CheckedChanged += new System.EventHandler(this.chkCard_CheckedChanged);
            // 
            // txtCard
            // 
            this.txtCard.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCard.ForeColor = System.Drawing.Color.Red;
            this.txtCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCard.Location = new System.Drawing.Point(106, 15);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(75, 26);
            this.txtCard.TabIndex = 22;
            this.txtCard.Text = "0.0";
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(181, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(20, 26);
            this.label25.TabIndex = 23;
            this.label25.Text = "元";
            // 
            // chkCoupon
            // 
            this.chkCoupon.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCoupon.Location = new System.Drawing.Point(200, 16);
            this.chkCoupon.Name = "chkCoupon";
            this.chkCoupon.Size = new System.Drawing.Size(100, 26);
            this.chkCoupon.TabIndex = 24;
            this.chkCoupon.Text = "其它支付";
            this.chkCoupon.CheckedChanged += new System.EventHandler(this.chkCoupon_CheckedChanged);
            // 
            // txtCoupon
            // 
            this.txtCoupon.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCoupon.ForeColor = System.Drawing.Color.Red;
            this.txtCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCoupon.Location = new System.Drawing.Point(300, 15);
            this.txtCoupon.Name = "txtCoupon";
            this.txtCoupon.Size = new System.Drawing.Size(75, 26);
            this.txtCoupon.TabIndex = 25;
            this.txtCoupon.Text = "0.0";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(375, 16);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(20, 26);
            this.label27.TabIndex = 26;
            this.label27.Text = "元";
            // 
            // chkGua
            // 
            this.chkGua.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkGua.Location = new System.Drawing.Point(6, 48);
            this.chkGua.Name = "chkGua";
            this.chkGua.Size = new System.Drawing.Size(100, 26);
            this.chkGua.TabIndex = 27;
            this.chkGua.Text = "挂    账";
            this.chkGua.CheckedChanged += new System.EventHandler(this.chkGua_CheckedChanged);
            // 
            // txtGua
            // 
            this.txtGua.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGua.ForeColor = System.Drawing.Color.Red;
            this.txtGua.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGua.Location = new System.Drawing.Point(106, 47);
            this.txtGua.Name = "txtGua";
            this.txtGua.Size = new System.Drawing.Size(75, 26);
            this.txtGua.TabIndex = 28;
            this.txtGua.Text = "0.0";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(181, 48);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(20, 26);
            this.label31.TabIndex = 29;
            this.label31.Text = "元";
            // 
            // chkSY
            // 
            this.chkSY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSY.Location = new System.Drawing.Point(200, 48);
            this.chkSY.Name = "chkSY";
            this.chkSY.Size = new System.Drawing.Size(100, 26);
            this.chkSY.TabIndex = 30;
            this.chkSY.Text = "任意打折";
            this.chkSY.CheckedChanged += new System.EventHandler(this.chkSY_CheckedChanged);
            // 
            // txtSy
            // 
            this.txtSy.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSy.ForeColor = System.Drawing.Color.Red;
            this.txtSy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSy.Location = new System.Drawing.Point(300, 47);
            this.txtSy.Name = "txtSy";
            this.txtSy.Size = new System.Drawing.Size(75, 26);
            this.txtSy.TabIndex = 31;
            this.txtSy.Text = "0.0";
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(375, 48);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(20, 26);
            this.label37.TabIndex = 32;
            this.label37.Text = "元";
            // 
            // lbMemo
            // 
            this.lbMemo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMemo.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMemo.Location = new System.Drawing.Point(6, 82);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(50, 26);
            this.lbMemo.TabIndex = 33;
            this.lbMemo.Text = "备注";
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(60, 80);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(220, 28);
            this.txtMemo.TabIndex = 34;
            this.txtMemo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // chkZanshi
            // 
            this.chkZanshi.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkZanshi.Location = new System.Drawing.Point(290, 82);
            this.chkZanshi.Name = "chkZanshi";
            this.chkZanshi.Size = new System.Drawing.Size(105, 26);
            this.chkZanshi.TabIndex = 35;
            this.chkZanshi.Text = "暂时结帐";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbMin);
            this.groupBox3.Controls.Add(this.txtMin);
            this.groupBox3.Controls.Add(this.lbService);
            this.groupBox3.Controls.Add(this.txtService);
            this.groupBox3.Controls.Add(this.lbSale);
            this.groupBox3.Controls.Add(this.txtSale);
            this.groupBox3.Controls.Add(this.lbDeposit);
            this.groupBox3.Controls.Add(this.txtDeposit);
            this.groupBox3.Controls.Add(this.lbPriceY);
            this.groupBox3.Controls.Add(this.txtPriceY);
            this.groupBox3.Controls.Add(this.lbPriceF);
            this.groupBox3.Controls.Add(this.txtPriceF);
            this.groupBox3.Controls.Add(this.lbPriceL);
            this.groupBox3.Controls.Add(this.txtPriceL);
            this.groupBox3.Location = new System.Drawing.Point(618, 305);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 219);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            this.groupBox3.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbMin
            // 
            this.lbMin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMin.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMin.Location = new System.Drawing.Point(2, 18);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(95, 23);
            this.lbMin.TabIndex = 37;
            this.lbMin.Text = "最低消费：";
            // 
            // txtMin
            // 
            this.txtMin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMin.ForeColor = System.Drawing.Color.Red;
            this.txtMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMin.Location = new System.Drawing.Point(97, 16);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(100, 27);
            this.txtMin.TabIndex = 38;
            this.txtMin.Text = "0.0";
            // 
            // lbService
            // 
            this.lbService.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbService.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbService.Location = new System.Drawing.Point(200, 18);
            this.lbService.Name = "lbService";
            this.lbService.Size = new System.Drawing.Size(95, 23);
            this.lbService.TabIndex = 39;
            this.lbService.Text = "服务费：";
            // 
            // txtService
            // 
            this.txtService.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtService.ForeColor = System.Drawing.Color.Red;
            this.txtService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtService.Location = new System.Drawing.Point(295, 16);
            this.txtService.Name = "txtService";
            this.txtService.Size = new System.Drawing.Size(100, 27);
            this.txtService.TabIndex = 40;
            this.txtService.Text = "0.0";
            // 
            // lbSale
            // 
            this.lbSale.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSale.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbSale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSale.Location = new System.Drawing.Point(2, 48);
            this.lbSale.Name = "lbSale";
            this.lbSale.Size = new System.Drawing.Size(95, 23);
            this.lbSale.TabIndex = 41;
            this.lbSale.Text = "优惠金额：";
            // 
            // txtSale
            // 
            this.txtSale.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSale.ForeColor = System.Drawing.Color.Red;
            this.txtSale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSale.Location = new System.Drawing.Point(97, 46);
            this.txtSale.Name = "txtSale";
            this.txtSale.Size = new System.Drawing.Size(100, 27);
            this.txtSale.TabIndex = 42;
            this.txtSale.Text = "0.0";
            // 
            // lbDeposit
            // 
            this.lbDeposit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeposit.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDeposit.Location = new System.Drawing.Point(200, 48);
            this.lbDeposit.Name = "lbDeposit";
            this.lbDeposit.Size = new System.Drawing.Size(95, 23);
            this.lbDeposit.TabIndex = 43;
            this.lbDeposit.Text = "押金：";
            // 
            // txtDeposit
            // 
            this.txtDeposit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeposit.ForeColor = System.Drawing.Color.Red;
            this.txtDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDeposit.Location = new System.Drawing.Point(295, 46);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.Size = new System.Drawing.Size(100, 27);
            this.txtDeposit.TabIndex = 44;
            this.txtDeposit.Text = "0.0";
            // 
            // lbPriceY
            // 
            this.lbPriceY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceY.Location = new System.Drawing.Point(2, 84);
            this.lbPriceY.Name = "lbPriceY";
            this.lbPriceY.Size = new System.Drawing.Size(120, 30);
            this.lbPriceY.TabIndex = 45;
            this.lbPriceY.Text = "应收金额：";
            // 
            // txtPriceY
            // 
            this.txtPriceY.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceY.ForeColor = System.Drawing.Color.Red;
            this.txtPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPriceY.Location = new System.Drawing.Point(125, 80);
            this.txtPriceY.Name = "txtPriceY";
            this.txtPriceY.Size = new System.Drawing.Size(260, 32);
            this.txtPriceY.TabIndex = 46;
            this.txtPriceY.Text = "0.0";
            // 
            // lbPriceF
            // 
            this.lbPriceF.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceF.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceF.Location = new System.Drawing.Point(2, 127);
            this.lbPriceF.Name = "lbPriceF";
            this.lbPriceF.Size = new System.Drawing.Size(120, 30);
            this.lbPriceF.TabIndex = 47;
            this.lbPriceF.Text = "宾客支付：";
            // 
            // txtPriceF
            // 
            this.txtPriceF.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceF.ForeColor = System.Drawing.Color.Blue;
            this.txtPriceF.Location = new System.Drawing.Point(125, 122);
            this.txtPriceF.Name = "txtPriceF";
            this.txtPriceF.Size = new System.Drawing.Size(200, 38);
            this.txtPriceF.TabIndex = 48;
            this.txtPriceF.TextChanged += new System.EventHandler(this.txtPriceF_TextChanged);
            this.txtPriceF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceF_KeyPress);
            this.txtPriceF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // lbPriceL
            // 
            this.lbPriceL.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceL.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceL.Location = new System.Drawing.Point(2, 174);
            this.lbPriceL.Name = "lbPriceL";
            this.lbPriceL.Size = new System.Drawing.Size(120, 30);
            this.lbPriceL.TabIndex = 49;
            this.lbPriceL.Text = "找零：";
            // 
            // txtPriceL
            // 
            this.txtPriceL.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceL.ForeColor = System.Drawing.Color.Red;
            this.txtPriceL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPriceL.Location = new System.Drawing.Point(125, 170);
            this.txtPriceL.Name = "txtPriceL";
            this.txtPriceL.Size = new System.Drawing.Size(260, 32);
            this.txtPriceL.TabIndex = 50;
            this.txtPriceL.Text = "0.0";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.BackColor = System.Drawing.Color.ForestGreen;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(3, 530);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 62);
            this.btnOK.TabIndex = 51;
            this.btnOK.Text = "结帐(回车)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPrice
            // 
            this.btnPrice.BackColor = System.Drawing.Color.White;
            this.btnPrice.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrice.UseVisualStyleBackColor = false;
            this.btnPrice.BackColor = System.Drawing.Color.White;
            this.btnPrice.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnPrice.Location = new System.Drawing.Point(130, 530);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(121, 62);
            this.btnPrice.TabIndex = 52;
            this.btnPrice.Text = "抹零结账";
            this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
            this.btnPrice.MouseHover += new System.EventHandler(this.btnPrice_MouseHover);
            this.btnPrice.MouseLeave += new System.EventHandler(this.btnPrice_MouseLeave);
            // 
            // btnMian
            // 
            this.btnMian.BackColor = System.Drawing.Color.White;
            this.btnMian.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnMian.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMian.UseVisualStyleBackColor = false;
            this.btnMian.BackColor = System.Drawing.Color.White;
            this.btnMian.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnMian.Location = new System.Drawing.Point(257, 530);
            this.btnMian.Name = "btnMian";
            this.btnMian.Size = new System.Drawing.Size(121, 62);
            this.btnMian.TabIndex = 53;
            this.btnMian.Text = "免 单";
            this.btnMian.Click += new System.EventHandler(this.btnMian_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnBack.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnBack.Location = new System.Drawing.Point(384, 530);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(121, 62);
            this.btnBack.TabIndex = 54;
            this.btnBack.Text = "退 单";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnWx
            // 
            this.btnWx.BackColor = System.Drawing.Color.White;
            this.btnWx.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnWx.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWx.UseVisualStyleBackColor = false;
            this.btnWx.BackColor = System.Drawing.Color.White;
            this.btnWx.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnWx.Location = new System.Drawing.Point(511, 530);
            this.btnWx.Name = "btnWx";
            this.btnWx.Size = new System.Drawing.Size(121, 62);
            this.btnWx.TabIndex = 55;
            this.btnWx.Text = "微信支付";
            this.btnWx.Click += new System.EventHandler(this.btnWx_Click);
            // 
            // btnAli
            // 
            this.btnAli.BackColor = System.Drawing.Color.White;
            this.btnAli.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnAli.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAli.UseVisualStyleBackColor = false;
            this.btnAli.BackColor = System.Drawing.Color.White;
            this.btnAli.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnAli.Location = new System.Drawing.Point(638, 530);
            this.btnAli.Name = "btnAli";
            this.btnAli.Size = new System.Drawing.Size(121, 62);
            this.btnAli.TabIndex = 56;
            this.btnAli.Text = "支付宝支付";
            this.btnAli.Click += new System.EventHandler(this.btnAli_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.Location = new System.Drawing.Point(765, 530);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(121, 62);
            this.btnPrint.TabIndex = 57;
            this.btnPrint.Text = "打印客单";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPrint_MouseMove);
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnClose.Location = new System.Drawing.Point(892, 530);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 62);
            this.btnClose.TabIndex = 58;
            this.btnClose.Text = "关 闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlCC
            // 
            this.pnlCC.Controls.Add(this.lbCardNum);
            this.pnlCC.Controls.Add(this.txtCardCC);
            this.pnlCC.Controls.Add(this.btnCC);
            this.pnlCC.Controls.Add(this.lbPW);
            this.pnlCC.Controls.Add(this.txtPWCC);
            this.pnlCC.Controls.Add(this.lbNameCC);
            this.pnlCC.Controls.Add(this.txtNameCC);
            this.pnlCC.Controls.Add(this.lbTypeCC);
            this.pnlCC.Controls.Add(this.txtTypeCC);
            this.pnlCC.Controls.Add(this.rdoJF);
            this.pnlCC.Controls.Add(this.txtPointCC);
            this.pnlCC.Controls.Add(this.rdoCC);
            this.pnlCC.Controls.Add(this.txtMoneyCC);
            this.pnlCC.Controls.Add(this.lbYSCC);
            this.pnlCC.Controls.Add(this.txtYSCC);
            this.pnlCC.Controls.Add(this.lbZFCC);
            this.pnlCC.Controls.Add(this.txtZFCC);
            this.pnlCC.Controls.Add(this.label3);
            this.pnlCC.Controls.Add(this.lbMsgCC);
            this.pnlCC.Controls.Add(this.btnOKCC);
            this.pnlCC.BackColor = System.Drawing.Color.Honeydew;
            this.pnlCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCC.Location = new System.Drawing.Point(200, 300);
            this.pnlCC.Name = "pnlCC";
            this.pnlCC.Size = new System.Drawing.Size(420, 292);
            this.pnlCC.TabIndex = 59;
            this.pnlCC.Visible = false;
            this.pnlCC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseDown);
            this.pnlCC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseMove);
            this.pnlCC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseUp);
            // 
            // lbCardNum
            // 
            this.lbCardNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCardNum.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCardNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCardNum.Location = new System.Drawing.Point(5, 14);
            this.lbCardNum.Name = "lbCardNum";
            this.lbCardNum.Size = new System.Drawing.Size(95, 30);
            this.lbCardNum.TabIndex = 60;
            this.lbCardNum.Text = "手机/卡号";
            // 
            // txtCardCC
            // 
            this.txtCardCC.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardCC.Location = new System.Drawing.Point(100, 12);
            this.txtCardCC.Name = "txtCardCC";
            this.txtCardCC.Size = new System.Drawing.Size(180, 30);
            this.txtCardCC.TabIndex = 61;
            this.txtCardCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardCC_KeyPress);
            this.txtCardCC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // btnCC
            // 
            this.btnCC.BackColor = System.Drawing.Color.White;
            this.btnCC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCC.UseVisualStyleBackColor = false;
            this.btnCC.Location = new System.Drawing.Point(290, 8);
            this.btnCC.Name = "btnCC";
            this.btnCC.Size = new System.Drawing.Size(110, 38);
            this.btnCC.TabIndex = 62;
            this.btnCC.Text = "查询";
            this.btnCC.Click += new System.EventHandler(this.btnCC_Click);
            // 
            // lbPW
            // 
            this.lbPW.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPW.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPW.Location = new System.Drawing.Point(5, 52);
            this.lbPW.Name = "lbPW";
            this.lbPW.Size = new System.Drawing.Size(95, 30);
            this.lbPW.TabIndex = 63;
            this.lbPW.Text = "密码";
            // 
            // txtPWCC
            // 
            this.txtPWCC.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPWCC.PasswordChar = '*';
            this.txtPWCC.Location = new System.Drawing.Point(100, 50);
            this.txtPWCC.Name = "txtPWCC";
            this.txtPWCC.Size = new System.Drawing.Size(180, 30);
            this.txtPWCC.TabIndex = 64;
            this.txtPWCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPWCC_KeyPress);
            this.txtPWCC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // lbNameCC
            // 
            this.lbNameCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNameCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNameCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNameCC.Location = new System.Drawing.Point(5, 90);
            this.lbNameCC.Name = "lbNameCC";
            this.lbNameCC.Size = new System.Drawing.Size(95, 23);
            this.lbNameCC.TabIndex = 65;
            this.lbNameCC.Text = "姓名：";
            // 
            // txtNameCC
            // 
            this.txtNameCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNameCC.ForeColor = System.Drawing.Color.Red;
            this.txtNameCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNameCC.Location = new System.Drawing.Point(100, 90);
            this.txtNameCC.Name = "txtNameCC";
            this.txtNameCC.Size = new System.Drawing.Size(110, 23);
            this.txtNameCC.TabIndex = 66;
            this.txtNameCC.Text = "";
            // 
            // lbTypeCC
            // 
            this.lbTypeCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTypeCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTypeCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTypeCC.Location = new System.Drawing.Point(210, 90);
            this.lbTypeCC.Name = "lbTypeCC";
            this.lbTypeCC.Size = new System.Drawing.Size(85, 23);
            this.lbTypeCC.TabIndex = 67;
            this.lbTypeCC.Text = "卡类型：";
            // 
            // txtTypeCC
            // 
            this.txtTypeCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTypeCC.ForeColor = System.Drawing.Color.Red;
            this.txtTypeCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTypeCC.Location = new System.Drawing.Point(295, 90);
            this.txtTypeCC.Name = "txtTypeCC";
            this.txtTypeCC.Size = new System.Drawing.Size(110, 23);
            this.txtTypeCC.TabIndex = 68;
            this.txtTypeCC.Text = "";
            // 
            // rdoJF
            // 
            this.rdoJF.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoJF.Location = new System.Drawing.Point(10, 120);
            this.rdoJF.Name = "rdoJF";
            this.rdoJF.Size = new System.Drawing.Size(90, 24);
            this.rdoJF.TabIndex = 69;
            this.rdoJF.Text = "卡积分：";
            // 
            // txtPointCC
            // 
            this.txtPointCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPointCC.ForeColor = System.Drawing.Color.Red;
            this.txtPointCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPointCC.Location = new System.Drawing.Point(100, 120);
            this.txtPointCC.Name = "txtPointCC";
            this.txtPointCC.Size = new System.Drawing.Size(100, 23);
            this.txtPointCC.TabIndex = 70;
            this.txtPointCC.Text = "0.0";
            // 
            // rdoCC
            // 
            this.rdoCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCC.Checked = true;
            this.rdoCC.Location = new System.Drawing.Point(210, 120);
            this.rdoCC.Name = "rdoCC";
            this.rdoCC.Size = new System.Drawing.Size(90, 24);
            this.rdoCC.TabIndex = 71;
            this.rdoCC.Text = "卡余额：";
            // 
            // txtMoneyCC
            // 
            this.txtMoneyCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoneyCC.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMoneyCC.Location = new System.Drawing.Point(300, 120);
            this.txtMoneyCC.Name = "txtMoneyCC";
            this.txtMoneyCC.Size = new System.Drawing.Size(100, 23);
            this.txtMoneyCC.TabIndex = 72;
            this.txtMoneyCC.Text = "0.0";
            // 
            // lbYSCC
            // 
            this.lbYSCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbYSCC.Location = new System.Drawing.Point(5, 152);
            this.lbYSCC.Name = "lbYSCC";
            this.lbYSCC.Size = new System.Drawing.Size(95, 23);
            this.lbYSCC.TabIndex = 73;
            this.lbYSCC.Text = "应收金额：";
            // 
            // txtYSCC
            // 
            this.txtYSCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSCC.ForeColor = System.Drawing.Color.Red;
            this.txtYSCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtYSCC.Location = new System.Drawing.Point(100, 150);
            this.txtYSCC.Name = "txtYSCC";
            this.txtYSCC.Size = new System.Drawing.Size(150, 27);
            this.txtYSCC.TabIndex = 74;
            this.txtYSCC.Text = "0.0";
            // 
            // lbZFCC
            // 
            this.lbZFCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbZFCC.Location = new System.Drawing.Point(5, 190);
            this.lbZFCC.Name = "lbZFCC";
            this.lbZFCC.Size = new System.Drawing.Size(95, 23);
            this.lbZFCC.TabIndex = 75;
            this.lbZFCC.Text = "支付金额：";
            // 
            // txtZFCC
            // 
            this.txtZFCC.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZFCC.Location = new System.Drawing.Point(100, 185);
            this.txtZFCC.Name = "txtZFCC";
            this.txtZFCC.Size = new System.Drawing.Size(150, 32);
            this.txtZFCC.TabIndex = 76;
            this.txtZFCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFCC_KeyPress);
            this.txtZFCC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(255, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 23);
            this.label3.TabIndex = 77;
            this.label3.Text = "元";
            // 
            // lbMsgCC
            // 
            this.lbMsgCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsgCC.ForeColor = System.Drawing.Color.Red;
            this.lbMsgCC.Location = new System.Drawing.Point(5, 228);
            this.lbMsgCC.Name = "lbMsgCC";
            this.lbMsgCC.Size = new System.Drawing.Size(290, 50);
            this.lbMsgCC.TabIndex = 78;
            this.lbMsgCC.Text = "";
            // 
            // btnOKCC
            // 
            this.btnOKCC.BackColor = System.Drawing.Color.White;
            this.btnOKCC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKCC.UseVisualStyleBackColor = false;
            this.btnOKCC.Location = new System.Drawing.Point(300, 232);
            this.btnOKCC.Name = "btnOKCC";
            this.btnOKCC.Size = new System.Drawing.Size(110, 45);
            this.btnOKCC.TabIndex = 79;
            this.btnOKCC.Text = "确  定";
            this.btnOKCC.Click += new System.EventHandler(this.btnOKCC_Click);
            // 
            // pnlGZ
            // 
            this.pnlGZ.Controls.Add(this.lbCompanyGZ);
            this.pnlGZ.Controls.Add(this.txtCompanyGZ);
            this.pnlGZ.Controls.Add(this.listGZ);
            this.pnlGZ.Controls.Add(this.lbNameGZ);
            this.pnlGZ.Controls.Add(this.txtNameGZ);
            this.pnlGZ.Controls.Add(this.lbTelGZ);
            this.pnlGZ.Controls.Add(this.txtTelGZ);
            this.pnlGZ.Controls.Add(this.lbMaxGZ);
            this.pnlGZ.Controls.Add(this.txtMaxGZ);
            this.pnlGZ.Controls.Add(this.lbMoneyGZ);
            this.pnlGZ.Controls.Add(this.txtMoneyGZ);
            this.pnlGZ.Controls.Add(this.lbYSGZ);
            this.pnlGZ.Controls.Add(this.txtYSGZ);
            this.pnlGZ.Controls.Add(this.lbZFGZ);
            this.pnlGZ.Controls.Add(this.txtZFGZ);
            this.pnlGZ.Controls.Add(this.label4);
            this.pnlGZ.Controls.Add(this.lbMsgGZ);
            this.pnlGZ.Controls.Add(this.btnOKGZ);
            this.pnlGZ.BackColor = System.Drawing.Color.Honeydew;
            this.pnlGZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGZ.Location = new System.Drawing.Point(560, 280);
            this.pnlGZ.Name = "pnlGZ";
            this.pnlGZ.Size = new System.Drawing.Size(440, 310);
            this.pnlGZ.TabIndex = 80;
            this.pnlGZ.Visible = false;
            this.pnlGZ.Click += new System.EventHandler(this.pnlGZ_Click);
            // 
            // lbCompanyGZ
            // 
            this.lbCompanyGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCompanyGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCompanyGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCompanyGZ.Location = new System.Drawing.Point(5, 14);
            this.lbCompanyGZ.Name = "lbCompanyGZ";
            this.lbCompanyGZ.Size = new System.Drawing.Size(125, 28);
            this.lbCompanyGZ.TabIndex = 81;
            this.lbCompanyGZ.Text = "单位名称/简码";
            // 
            // txtCompanyGZ
            // 
            this.txtCompanyGZ.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCompanyGZ.Location = new System.Drawing.Point(130, 12);
            this.txtCompanyGZ.Name = "txtCompanyGZ";
            this.txtCompanyGZ.Size = new System.Drawing.Size(220, 28);
            this.txtCompanyGZ.TabIndex = 82;
            this.txtCompanyGZ.TextChanged += new System.EventHandler(this.txtCompanyGZ_TextChanged);
            this.txtCompanyGZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCompanyGZ_KeyDown);
            // 
            // listGZ
            // 
            this.listGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listGZ.Location = new System.Drawing.Point(130, 42);
            this.listGZ.Name = "listGZ";
            this.listGZ.Size = new System.Drawing.Size(220, 124);
            this.listGZ.TabIndex = 83;
            this.listGZ.Visible = false;
            this.listGZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listGZ_KeyDown);
            this.listGZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listGZ_MouseClick);
            // 
            // lbNameGZ
            // 
            this.lbNameGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNameGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNameGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNameGZ.Location = new System.Drawing.Point(5, 50);
            this.lbNameGZ.Name = "lbNameGZ";
            this.lbNameGZ.Size = new System.Drawing.Size(125, 23);
            this.lbNameGZ.TabIndex = 84;
            this.lbNameGZ.Text = "联系人：";
            // 
            // txtNameGZ
            // 
            this.txtNameGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNameGZ.ForeColor = System.Drawing.Color.Red;
            this.txtNameGZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNameGZ.Location = new System.Drawing.Point(130, 50);
            this.txtNameGZ.Name = "txtNameGZ";
            this.txtNameGZ.Size = new System.Drawing.Size(200, 23);
            this.txtNameGZ.TabIndex = 85;
            this.txtNameGZ.Text = "";
            // 
            // lbTelGZ
            // 
            this.lbTelGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTelGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTelGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTelGZ.Location = new System.Drawing.Point(5, 80);
            this.lbTelGZ.Name = "lbTelGZ";
            this.lbTelGZ.Size = new System.Drawing.Size(125, 23);
            this.lbTelGZ.TabIndex = 86;
            this.lbTelGZ.Text = "电话：";
            // 
            // txtTelGZ
            // 
            this.txtTelGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTelGZ.ForeColor = System.Drawing.Color.Red;
            this.txtTelGZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTelGZ.Location = new System.Drawing.Point(130, 80);
            this.txtTelGZ.Name = "txtTelGZ";
            this.txtTelGZ.Size = new System.Drawing.Size(200, 23);
            this.txtTelGZ.TabIndex = 87;
            this.txtTelGZ.Text = "";
            // 
            // lbMaxGZ
            // 
            this.lbMaxGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMaxGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMaxGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMaxGZ.Location = new System.Drawing.Point(5, 110);
            this.lbMaxGZ.Name = "lbMaxGZ";
            this.lbMaxGZ.Size = new System.Drawing.Size(125, 23);
            this.lbMaxGZ.TabIndex = 88;
            this.lbMaxGZ.Text = "最大挂账金额：";
            // 
            // txtMaxGZ
            // 
            this.txtMaxGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMaxGZ.ForeColor = System.Drawing.Color.Red;
            this.txtMaxGZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMaxGZ.Location = new System.Drawing.Point(130, 110);
            this.txtMaxGZ.Name = "txtMaxGZ";
            this.txtMaxGZ.Size = new System.Drawing.Size(200, 23);
            this.txtMaxGZ.TabIndex = 89;
            this.txtMaxGZ.Text = "0.0";
            // 
            // lbMoneyGZ
            // 
            this.lbMoneyGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoneyGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMoneyGZ.Location = new System.Drawing.Point(5, 140);
            this.lbMoneyGZ.Name = "lbMoneyGZ";
            this.lbMoneyGZ.Size = new System.Drawing.Size(125, 23);
            this.lbMoneyGZ.TabIndex = 90;
            this.lbMoneyGZ.Text = "已挂账金额：";
            // 
            // txtMoneyGZ
            // 
            this.txtMoneyGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoneyGZ.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyGZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMoneyGZ.Location = new System.Drawing.Point(130, 140);
            this.txtMoneyGZ.Name = "txtMoneyGZ";
            this.txtMoneyGZ.Size = new System.Drawing.Size(200, 23);
            this.txtMoneyGZ.TabIndex = 91;
            this.txtMoneyGZ.Text = "0.0";
            // 
            // lbYSGZ
            // 
            this.lbYSGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbYSGZ.Location = new System.Drawing.Point(5, 172);
            this.lbYSGZ.Name = "lbYSGZ";
            this.lbYSGZ.Size = new System.Drawing.Size(125, 23);
            this.lbYSGZ.TabIndex = 92;
            this.lbYSGZ.Text = "应收金额：";
            // 
            // txtYSGZ
            // 
            this.txtYSGZ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSGZ.ForeColor = System.Drawing.Color.Red;
            this.txtYSGZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtYSGZ.Location = new System.Drawing.Point(130, 170);
            this.txtYSGZ.Name = "txtYSGZ";
            this.txtYSGZ.Size = new System.Drawing.Size(150, 27);
            this.txtYSGZ.TabIndex = 93;
            this.txtYSGZ.Text = "0.0";
            // 
            // lbZFGZ
            // 
            this.lbZFGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbZFGZ.Location = new System.Drawing.Point(5, 210);
            this.lbZFGZ.Name = "lbZFGZ";
            this.lbZFGZ.Size = new System.Drawing.Size(125, 23);
            this.lbZFGZ.TabIndex = 94;
            this.lbZFGZ.Text = "挂账金额：";
            // 
            // txtZFGZ
            // 
            this.txtZFGZ.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZFGZ.Location = new System.Drawing.Point(130, 205);
            this.txtZFGZ.Name = "txtZFGZ";
            this.txtZFGZ.Size = new System.Drawing.Size(150, 32);
            this.txtZFGZ.TabIndex = 95;
            this.txtZFGZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFGZ_KeyPress);
            this.txtZFGZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtZFGZ_MouseDown);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(285, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 23);
            this.label4.TabIndex = 96;
            this.label4.Text = "元";
            // 
            // lbMsgGZ
            // 
            this.lbMsgGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsgGZ.ForeColor = System.Drawing.Color.Red;
            this.lbMsgGZ.Location = new System.Drawing.Point(5, 248);
            this.lbMsgGZ.Name = "lbMsgGZ";
            this.lbMsgGZ.Size = new System.Drawing.Size(300, 50);
            this.lbMsgGZ.TabIndex = 97;
            this.lbMsgGZ.Text = "";
            // 
            // btnOKGZ
            // 
            this.btnOKGZ.BackColor = System.Drawing.Color.White;
            this.btnOKGZ.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKGZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKGZ.UseVisualStyleBackColor = false;
            this.btnOKGZ.Location = new System.Drawing.Point(320, 250);
            this.btnOKGZ.Name = "btnOKGZ";
            this.btnOKGZ.Size = new System.Drawing.Size(110, 45);
            this.btnOKGZ.TabIndex = 98;
            this.btnOKGZ.Text = "确  定";
            this.btnOKGZ.Click += new System.EventHandler(this.btnOKGZ_Click);
            // 
            // pnlSY
            // 
            this.pnlSY.Controls.Add(this.lbPriceSY);
            this.pnlSY.Controls.Add(this.txtPriceSY);
            this.pnlSY.Controls.Add(this.btnOKSY);
            this.pnlSY.BackColor = System.Drawing.Color.Honeydew;
            this.pnlSY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSY.Location = new System.Drawing.Point(330, 250);
            this.pnlSY.Name = "pnlSY";
            this.pnlSY.Size = new System.Drawing.Size(320, 130);
            this.pnlSY.TabIndex = 99;
            this.pnlSY.Visible = false;
            // 
            // lbPriceSY
            // 
            this.lbPriceSY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceSY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceSY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceSY.Location = new System.Drawing.Point(5, 22);
            this.lbPriceSY.Name = "lbPriceSY";
            this.lbPriceSY.Size = new System.Drawing.Size(105, 23);
            this.lbPriceSY.TabIndex = 100;
            this.lbPriceSY.Text = "折后单价：";
            // 
            // txtPriceSY
            // 
            this.txtPriceSY.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPriceSY.Location = new System.Drawing.Point(110, 17);
            this.txtPriceSY.Name = "txtPriceSY";
            this.txtPriceSY.Size = new System.Drawing.Size(150, 32);
            this.txtPriceSY.TabIndex = 101;
            this.txtPriceSY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceSY_KeyPress);
            this.txtPriceSY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // btnOKSY
            // 
            this.btnOKSY.BackColor = System.Drawing.Color.White;
            this.btnOKSY.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKSY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKSY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKSY.UseVisualStyleBackColor = false;
            this.btnOKSY.Location = new System.Drawing.Point(170, 70);
            this.btnOKSY.Name = "btnOKSY";
            this.btnOKSY.Size = new System.Drawing.Size(110, 42);
            this.btnOKSY.TabIndex = 102;
            this.btnOKSY.Text = "确  定";
            this.btnOKSY.Click += new System.EventHandler(this.btnOKSY_Click);
            // 
            // pnlDJ
            // 
            this.pnlDJ.Controls.Add(this.lbYSDJ);
            this.pnlDJ.Controls.Add(this.txtYSDJ);
            this.pnlDJ.Controls.Add(this.lbXJ);
            this.pnlDJ.Controls.Add(this.xjDJ);
            this.pnlDJ.Controls.Add(this.lbDJ);
            this.pnlDJ.Controls.Add(this.txtDJ);
            this.pnlDJ.Controls.Add(this.label5);
            this.pnlDJ.Controls.Add(this.txtKaquan);
            this.pnlDJ.Controls.Add(this.lbType);
            this.pnlDJ.Controls.Add(this.txtMemoDJ);
            this.pnlDJ.Controls.Add(this.txtType);
            this.pnlDJ.Controls.Add(this.btnOKDJ);
            this.pnlDJ.Controls.Add(this.btnOKFH);
            this.pnlDJ.BackColor = System.Drawing.Color.Honeydew;
            this.pnlDJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDJ.Location = new System.Drawing.Point(200, 120);
            this.pnlDJ.Name = "pnlDJ";
            this.pnlDJ.Size = new System.Drawing.Size(580, 340);
            this.pnlDJ.TabIndex = 103;
            this.pnlDJ.Visible = false;
            // 
            // lbYSDJ
            // 
            this.lbYSDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbYSDJ.Location = new System.Drawing.Point(5, 16);
            this.lbYSDJ.Name = "lbYSDJ";
            this.lbYSDJ.Size = new System.Drawing.Size(105, 23);
            this.lbYSDJ.TabIndex = 104;
            this.lbYSDJ.Text = "应收金额：";
            // 
            // txtYSDJ
            // 
            this.txtYSDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSDJ.ForeColor = System.Drawing.Color.Red;
            this.txtYSDJ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtYSDJ.Location = new System.Drawing.Point(110, 14);
            this.txtYSDJ.Name = "txtYSDJ";
            this.txtYSDJ.Size = new System.Drawing.Size(150, 27);
            this.txtYSDJ.TabIndex = 105;
            this.txtYSDJ.Text = "0.0";
            // 
            // lbXJ
            // 
            this.lbXJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbXJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbXJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbXJ.Location = new System.Drawing.Point(290, 16);
            this.lbXJ.Name = "lbXJ";
            this.lbXJ.Size = new System.Drawing.Size(80, 23);
            this.lbXJ.TabIndex = 106;
            this.lbXJ.Text = "现金：";
            // 
            // xjDJ
            // 
            this.xjDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xjDJ.ForeColor = System.Drawing.Color.Red;
            this.xjDJ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xjDJ.Location = new System.Drawing.Point(370, 14);
            this.xjDJ.Name = "xjDJ";
            this.xjDJ.Size = new System.Drawing.Size(150, 27);
            this.xjDJ.TabIndex = 107;
            this.xjDJ.Text = "0.0";
            // 
            // lbDJ
            // 
            this.lbDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDJ.Location = new System.Drawing.Point(5, 56);
            this.lbDJ.Name = "lbDJ";
            this.lbDJ.Size = new System.Drawing.Size(105, 23);
            this.lbDJ.TabIndex = 108;
            this.lbDJ.Text = "支付金额：";
            // 
            // txtDJ
            // 
            this.txtDJ.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDJ.Location = new System.Drawing.Point(110, 50);
            this.txtDJ.Name = "txtDJ";
            this.txtDJ.Size = new System.Drawing.Size(150, 32);
            this.txtDJ.TabIndex = 109;
            this.txtDJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDJ_KeyPress);
            this.txtDJ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtDJ_MouseDown);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DarkGreen;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(270, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 110;
            this.label5.Text = "电子卡券：";
            // 
            // txtKaquan
            // 
            this.txtKaquan.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKaquan.Enabled = false;
            this.txtKaquan.Location = new System.Drawing.Point(370, 50);
            this.txtKaquan.Name = "txtKaquan";
            this.txtKaquan.Size = new System.Drawing.Size(190, 32);
            this.txtKaquan.TabIndex = 111;
            this.txtKaquan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtKaquan_MouseDown);
            // 
            // lbType
            // 
            this.lbType.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbType.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbType.Location = new System.Drawing.Point(5, 96);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(105, 23);
            this.lbType.TabIndex = 112;
            this.lbType.Text = "备注：";
            // 
            // txtMemoDJ
            // 
            this.txtMemoDJ.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemoDJ.Location = new System.Drawing.Point(110, 92);
            this.txtMemoDJ.Name = "txtMemoDJ";
            this.txtMemoDJ.Size = new System.Drawing.Size(450, 30);
            this.txtMemoDJ.TabIndex = 113;
            this.txtMemoDJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMemoDJ_KeyPress);
            this.txtMemoDJ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // txtType
            // 
            this.txtType.AutoScroll = true;
            this.txtType.Location = new System.Drawing.Point(110, 92);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(450, 180);
            this.txtType.TabIndex = 114;
            this.txtType.Visible = false;
            // 
            // btnOKDJ
            // 
            this.btnOKDJ.BackColor = System.Drawing.Color.White;
            this.btnOKDJ.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKDJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKDJ.UseVisualStyleBackColor = false;
            this.btnOKDJ.Location = new System.Drawing.Point(340, 282);
            this.btnOKDJ.Name = "btnOKDJ";
            this.btnOKDJ.Size = new System.Drawing.Size(105, 45);
            this.btnOKDJ.TabIndex = 115;
            this.btnOKDJ.Text = "确  定";
            this.btnOKDJ.Click += new System.EventHandler(this.btnOKDJ_Click);
            // 
            // btnOKFH
            // 
            this.btnOKFH.BackColor = System.Drawing.Color.White;
            this.btnOKFH.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKFH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKFH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKFH.UseVisualStyleBackColor = false;
            this.btnOKFH.Location = new System.Drawing.Point(455, 282);
            this.btnOKFH.Name = "btnOKFH";
            this.btnOKFH.Size = new System.Drawing.Size(105, 45);
            this.btnOKFH.TabIndex = 116;
            this.btnOKFH.Text = "返  回";
            this.btnOKFH.Click += new System.EventHandler(this.btnOKFH_Click);
            // 
            // pnlWX
            // 
            this.pnlWX.Controls.Add(this.lbPayTitle);
            this.pnlWX.Controls.Add(this.label7);
            this.pnlWX.Controls.Add(this.WXYS);
            this.pnlWX.Controls.Add(this.label2);
            this.pnlWX.Controls.Add(this.WXZF);
            this.pnlWX.Controls.Add(this.txtTM);
            this.pnlWX.Controls.Add(this.WXMSG);
            this.pnlWX.Controls.Add(this.btnBarCD);
            this.pnlWX.Controls.Add(this.WxImg);
            this.pnlWX.Controls.Add(this.WXQX);
            this.pnlWX.Controls.Add(this.WXOK);
            this.pnlWX.Controls.Add(this.btnQRPrint);
            this.pnlWX.Controls.Add(this.btnPayFH);
            this.pnlWX.BackColor = System.Drawing.Color.Honeydew;
            this.pnlWX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWX.Location = new System.Drawing.Point(220, 120);
            this.pnlWX.Name = "pnlWX";
            this.pnlWX.Size = new System.Drawing.Size(574, 310);
            this.pnlWX.TabIndex = 117;
            this.pnlWX.Visible = false;
            // 
            // lbPayTitle
            // 
            this.lbPayTitle.AutoSize = true;
            this.lbPayTitle.Font = new System.Drawing.Font("隶书", 21F, System.Drawing.FontStyle.Bold);
            this.lbPayTitle.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPayTitle.Location = new System.Drawing.Point(11, 35);
            this.lbPayTitle.Name = "lbPayTitle";
            this.lbPayTitle.Size = new System.Drawing.Size(128, 28);
            this.lbPayTitle.TabIndex = 118;
            this.lbPayTitle.Text = "微信支付";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.DarkGreen;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Location = new System.Drawing.Point(5, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 119;
            this.label7.Text = "应收金额：";
            // 
            // WXYS
            // 
            this.WXYS.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WXYS.ForeColor = System.Drawing.Color.Red;
            this.WXYS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.WXYS.Location = new System.Drawing.Point(95, 85);
            this.WXYS.Name = "WXYS";
            this.WXYS.Size = new System.Drawing.Size(160, 33);
            this.WXYS.TabIndex = 120;
            this.WXYS.Text = "0.0";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Location = new System.Drawing.Point(5, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 23);
            this.label2.TabIndex = 121;
            this.label2.Text = "实收金额：";
            // 
            // WXZF
            // 
            this.WXZF.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.WXZF.Location = new System.Drawing.Point(96, 153);
            this.WXZF.Name = "WXZF";
            this.WXZF.Size = new System.Drawing.Size(120, 41);
            this.WXZF.TabIndex = 122;
            this.WXZF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDown);
            // 
            // txtTM
            // 
            this.txtTM.Location = new System.Drawing.Point(399, 162);
            this.txtTM.Name = "txtTM";
            this.txtTM.Size = new System.Drawing.Size(11, 21);
            this.txtTM.TabIndex = 123;
            // 
            // WXMSG
            // 
            this.WXMSG.AutoSize = true;
            this.WXMSG.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WXMSG.ForeColor = System.Drawing.Color.Red;
            this.WXMSG.Location = new System.Drawing.Point(21, 250);
            this.WXMSG.Name = "WXMSG";
            this.WXMSG.Size = new System.Drawing.Size(0, 16);
            this.WXMSG.TabIndex = 124;
            this.WXMSG.Text = "";
            this.WXMSG.Visible = false;
            // 
            // btnBarCD
            // 
            this.btnBarCD.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBarCD.Location = new System.Drawing.Point(224, 24);
            this.btnBarCD.Name = "btnBarCD";
            this.btnBarCD.Size = new System.Drawing.Size(33, 33);
            this.btnBarCD.TabIndex = 125;
            this.btnBarCD.Text = "╳";
            this.btnBarCD.Visible = false;
            // 
            // WxImg
            // 
            this.WxImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WxImg.Location = new System.Drawing.Point(266, 5);
            this.WxImg.Name = "WxImg";
            this.WxImg.Size = new System.Drawing.Size(300, 300);
            this.WxImg.TabIndex = 126;
            this.WxImg.Visible = false;
            // 
            // WXQX
            // 
            this.WXQX.BackColor = System.Drawing.Color.White;
            this.WXQX.ForeColor = System.Drawing.SystemColors.Highlight;
            this.WXQX.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WXQX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WXQX.UseVisualStyleBackColor = false;
            this.WXQX.Location = new System.Drawing.Point(268, 123);
            this.WXQX.Name = "WXQX";
            this.WXQX.Size = new System.Drawing.Size(100, 42);
            this.WXQX.TabIndex = 127;
            this.WXQX.Text = "取  消";
            this.WXQX.Click += new System.EventHandler(this.WXQX_Click);
            // 
            // WXOK
            // 
            this.WXOK.BackColor = System.Drawing.Color.White;
            this.WXOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.WXOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WXOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WXOK.UseVisualStyleBackColor = false;
            this.WXOK.Location = new System.Drawing.Point(397, 123);
            this.WXOK.Name = "WXOK";
            this.WXOK.Size = new System.Drawing.Size(100, 42);
            this.WXOK.TabIndex = 128;
            this.WXOK.Text = "确  定";
            this.WXOK.Click += new System.EventHandler(this.WXOK_Click);
            // 
            // btnQRPrint
            // 
            this.btnQRPrint.BackColor = System.Drawing.Color.White;
            this.btnQRPrint.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnQRPrint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQRPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQRPrint.UseVisualStyleBackColor = false;
            this.btnQRPrint.Location = new System.Drawing.Point(108, 259);
            this.btnQRPrint.Name = "btnQRPrint";
            this.btnQRPrint.Size = new System.Drawing.Size(100, 40);
            this.btnQRPrint.TabIndex = 129;
            this.btnQRPrint.Text = "打印支付码";
            this.btnQRPrint.Visible = false;
            this.btnQRPrint.Click += new System.EventHandler(this.btnQRPrint_Click);
            // 
            // btnPayFH
            // 
            this.btnPayFH.BackColor = System.Drawing.Color.White;
            this.btnPayFH.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnPayFH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPayFH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPayFH.UseVisualStyleBackColor = false;
            this.btnPayFH.Location = new System.Drawing.Point(5, 259);
            this.btnPayFH.Name = "btnPayFH";
            this.btnPayFH.Size = new System.Drawing.Size(95, 40);
            this.btnPayFH.TabIndex = 130;
            this.btnPayFH.Text = "返  回";
            this.btnPayFH.Click += new System.EventHandler(this.btnPayFH_Click);
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.pnlItem);
            this.pnlItems.Controls.Add(this.btnItemCancel);
            this.pnlItems.BackColor = System.Drawing.Color.Honeydew;
            this.pnlItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlItems.Location = new System.Drawing.Point(232, 120);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(560, 400);
            this.pnlItems.TabIndex = 131;
            this.pnlItems.Visible = false;
            // 
            // pnlItem
            // 
            this.pnlItem.AutoScroll = true;
            this.pnlItem.Location = new System.Drawing.Point(5, 5);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(548, 330);
            this.pnlItem.TabIndex = 132;
            // 
            // btnItemCancel
            // 
            this.btnItemCancel.BackColor = System.Drawing.Color.White;
            this.btnItemCancel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnItemCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnItemCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItemCancel.UseVisualStyleBackColor = false;
            this.btnItemCancel.Location = new System.Drawing.Point(448, 345);
            this.btnItemCancel.Name = "btnItemCancel";
            this.btnItemCancel.Size = new System.Drawing.Size(105, 45);
            this.btnItemCancel.TabIndex = 133;
            this.btnItemCancel.Text = "取  消";
            this.btnItemCancel.Click += new System.EventHandler(this.btnItemCancel_Click);
            // 
            // pnlNumKey
            // 
            this.pnlNumKey.Controls.Add(this.button44);
            this.pnlNumKey.Controls.Add(this.button45);
            this.pnlNumKey.Controls.Add(this.button46);
            this.pnlNumKey.Controls.Add(this.button47);
            this.pnlNumKey.Controls.Add(this.button48);
            this.pnlNumKey.Controls.Add(this.button49);
            this.pnlNumKey.Controls.Add(this.button50);
            this.pnlNumKey.Controls.Add(this.button51);
            this.pnlNumKey.Controls.Add(this.button52);
            this.pnlNumKey.Controls.Add(this.button53);
            this.pnlNumKey.Controls.Add(this.button54);
            this.pnlNumKey.Controls.Add(this.button41);
            this.pnlNumKey.Controls.Add(this.button1);
            this.pnlNumKey.Controls.Add(this.button42);
            this.pnlNumKey.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlNumKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNumKey.Location = new System.Drawing.Point(618, 105);
            this.pnlNumKey.Name = "pnlNumKey";
            this.pnlNumKey.Size = new System.Drawing.Size(252, 200);
            this.pnlNumKey.TabIndex = 134;
            this.pnlNumKey.Visible = false;
            // 
            // button44
            // 
            this.button44.BackColor = System.Drawing.Color.White;
            this.button44.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button44.UseVisualStyleBackColor = false;
            this.button44.Location = new System.Drawing.Point(2, 2);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(60, 47);
            this.button44.TabIndex = 135;
            this.button44.Text = "7";
            this.button44.Click += new System.EventHandler(this.btn_Click);
            // 
            // button45
            // 
            this.button45.BackColor = System.Drawing.Color.White;
            this.button45.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button45.UseVisualStyleBackColor = false;
            this.button45.Location = new System.Drawing.Point(64, 2);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(60, 47);
            this.button45.TabIndex = 136;
            this.button45.Text = "8";
            this.button45.Click += new System.EventHandler(this.btn_Click);
            // 
            // button46
            // 
            this.button46.BackColor = System.Drawing.Color.White;
            this.button46.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button46.UseVisualStyleBackColor = false;
            this.button46.Location = new System.Drawing.Point(126, 2);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(60, 47);
            this.button46.TabIndex = 137;
            this.button46.Text = "9";
            this.button46.Click += new System.EventHandler(this.btn_Click);
            // 
            // button47
            // 
            this.button47.BackColor = System.Drawing.Color.White;
            this.button47.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button47.UseVisualStyleBackColor = false;
            this.button47.Location = new System.Drawing.Point(2, 51);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(60, 47);
            this.button47.TabIndex = 138;
            this.button47.Text = "4";
            this.button47.Click += new System.EventHandler(this.btn_Click);
            // 
            // button48
            // 
            this.button48.BackColor = System.Drawing.Color.White;
            this.button48.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button48.UseVisualStyleBackColor = false;
            this.button48.Location = new System.Drawing.Point(64, 51);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(60, 47);
            this.button48.TabIndex = 139;
            this.button48.Text = "5";
            this.button48.Click += new System.EventHandler(this.btn_Click);
            // 
            // button49
            // 
            this.button49.BackColor = System.Drawing.Color.White;
            this.button49.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button49.UseVisualStyleBackColor = false;
            this.button49.Location = new System.Drawing.Point(126, 51);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(60, 47);
            this.button49.TabIndex = 140;
            this.button49.Text = "6";
            this.button49.Click += new System.EventHandler(this.btn_Click);
            // 
            // button50
            // 
            this.button50.BackColor = System.Drawing.Color.White;
            this.button50.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button50.UseVisualStyleBackColor = false;
            this.button50.Location = new System.Drawing.Point(2, 100);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(60, 47);
            this.button50.TabIndex = 141;
            this.button50.Text = "1";
            this.button50.Click += new System.EventHandler(this.btn_Click);
            // 
            // button51
            // 
            this.button51.BackColor = System.Drawing.Color.White;
            this.button51.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button51.UseVisualStyleBackColor = false;
            this.button51.Location = new System.Drawing.Point(64, 100);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(60, 47);
            this.button51.TabIndex = 142;
            this.button51.Text = "2";
            this.button51.Click += new System.EventHandler(this.btn_Click);
            // 
            // button52
            // 
            this.button52.BackColor = System.Drawing.Color.White;
            this.button52.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button52.UseVisualStyleBackColor = false;
            this.button52.Location = new System.Drawing.Point(126, 100);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(60, 47);
            this.button52.TabIndex = 143;
            this.button52.Text = "3";
            this.button52.Click += new System.EventHandler(this.btn_Click);
            // 
            // button53
            // 
            this.button53.BackColor = System.Drawing.Color.White;
            this.button53.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button53.UseVisualStyleBackColor = false;
            this.button53.Location = new System.Drawing.Point(2, 149);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(122, 47);
            this.button53.TabIndex = 144;
            this.button53.Text = "0";
            this.button53.Click += new System.EventHandler(this.btn_Click);
            // 
            // button54
            // 
            this.button54.BackColor = System.Drawing.Color.White;
            this.button54.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button54.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button54.UseVisualStyleBackColor = false;
            this.button54.Location = new System.Drawing.Point(126, 149);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(60, 47);
            this.button54.TabIndex = 145;
            this.button54.Text = ".";
            this.button54.Click += new System.EventHandler(this.btn_Click);
            // 
            // button41
            // 
            this.button41.BackColor = System.Drawing.Color.White;
            this.button41.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button41.UseVisualStyleBackColor = false;
            this.button41.Location = new System.Drawing.Point(188, 2);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(60, 47);
            this.button41.TabIndex = 146;
            this.button41.Text = "←";
            this.button41.Click += new System.EventHandler(this.button28_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Location = new System.Drawing.Point(188, 51);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 47);
            this.button1.TabIndex = 147;
            this.button1.Text = "清空";
            this.button1.Click += new System.EventHandler(this.button25_Click);
            // 
            // button42
            // 
            this.button42.BackColor = System.Drawing.Color.White;
            this.button42.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button42.UseVisualStyleBackColor = false;
            this.button42.Location = new System.Drawing.Point(188, 100);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(60, 96);
            this.button42.TabIndex = 148;
            this.button42.Text = "关闭";
            this.button42.Click += new System.EventHandler(this.button42_Click);
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            this.BuyFlagName.HeaderText = "类型";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 60;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 150;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "原价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 60;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            this.ZPrice.HeaderText = "折后价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            this.ZPrice.Width = 65;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 55;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 70;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 50;
            // 
            // TableID
            // 
            this.TableID.DataPropertyName = "TableID";
            this.TableID.HeaderText = "餐台";
            this.TableID.Name = "TableID";
            this.TableID.ReadOnly = true;
            this.TableID.Width = 55;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "点菜员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 70;
            // 
            // InTime
            // 
            this.InTime.DataPropertyName = "InTime";
            this.InTime.HeaderText = "点菜时间";
            this.InTime.Name = "InTime";
            this.InTime.ReadOnly = true;
            this.InTime.Width = 130;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            this.MenuID.Width = 60;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            this.ClassID.Width = 60;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "IsDiscount";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Visible = false;
            this.IsDiscount.Width = 60;
            // 
            // BuyFlag
            // 
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "BuyFlag";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Visible = false;
            this.BuyFlag.Width = 60;
            // 
            // CountFlag
            // 
            this.CountFlag.DataPropertyName = "CountFlag";
            this.CountFlag.HeaderText = "CountFlag";
            this.CountFlag.Name = "CountFlag";
            this.CountFlag.ReadOnly = true;
            this.CountFlag.Visible = false;
            this.CountFlag.Width = 60;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "CPrice";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Visible = false;
            this.CPrice.Width = 60;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "MPrice";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Visible = false;
            this.MPrice.Width = 60;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            this.InputID.HeaderText = "InputID";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Visible = false;
            this.InputID.Width = 60;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            this.OrderNo.Width = 60;
            // 
            // memPrices
            // 
            this.memPrices.DataPropertyName = "memPrices";
            this.memPrices.HeaderText = "memPrices";
            this.memPrices.Name = "memPrices";
            this.memPrices.ReadOnly = true;
            this.memPrices.Visible = false;
            this.memPrices.Width = 60;
            // 
            // CheckOutST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1021, 598);
            this.Controls.Add(this.pnlNumKey);
            this.Controls.Add(this.pnlItems);
            this.Controls.Add(this.pnlWX);
            this.Controls.Add(this.pnlDJ);
            this.Controls.Add(this.pnlSY);
            this.Controls.Add(this.pnlGZ);
            this.Controls.Add(this.pnlCC);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.gpPanel2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPrice);
            this.Controls.Add(this.btnMian);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnWx);
            this.Controls.Add(this.btnAli);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckOutST";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "宾客结帐";
            this.Activated += new System.EventHandler(this.CheckOutST_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckOutST_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckOutST_FormClosed);
            this.Load += new System.EventHandler(this.CheckOutST_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WxImg)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpPanel2.ResumeLayout(false);
            this.gpPanel2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnlCC.ResumeLayout(false);
            this.pnlCC.PerformLayout();
            this.pnlGZ.ResumeLayout(false);
            this.pnlGZ.PerformLayout();
            this.pnlSY.ResumeLayout(false);
            this.pnlSY.PerformLayout();
            this.pnlDJ.ResumeLayout(false);
            this.pnlDJ.PerformLayout();
            this.txtType.ResumeLayout(false);
            this.pnlWX.ResumeLayout(false);
            this.pnlWX.PerformLayout();
            this.pnlItems.ResumeLayout(false);
            this.pnlItems.PerformLayout();
            this.pnlItem.ResumeLayout(false);
            this.pnlNumKey.ResumeLayout(false);
            this.pnlNumKey.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
