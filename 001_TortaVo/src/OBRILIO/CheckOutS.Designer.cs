using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using TortaVo;
using TortaVo.Common.Controls;
using GPOC = TortaVo.Common.Controls;
using TortaVo.OBRILIO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace TortaVo.OBRILIO
{
    public partial class CheckOutS : GPOC.BaseForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The hidden payment panels are added before the grid so they draw on top; Escape presses
        /// button1 as CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckOutS));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtGuestCount = new System.Windows.Forms.Label();
            this.lbGuestCount = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.Label();
            this.lbTable = new System.Windows.Forms.Label();
            this.txtInputID = new System.Windows.Forms.Label();
            this.lbInputID = new System.Windows.Forms.Label();
            this.gbDisCount = new System.Windows.Forms.GroupBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtPoint = new System.Windows.Forms.Label();
            this.lbPoint = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.txtDisCount = new System.Windows.Forms.TextBox();
            this.lbCard = new System.Windows.Forms.Label();
            this.cmbDisCount = new System.Windows.Forms.ComboBox();
            this.lbDisCount = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDeposit = new System.Windows.Forms.Label();
            this.lbDeposit = new System.Windows.Forms.Label();
            this.txtPriceL = new System.Windows.Forms.Label();
            this.lbPriceL = new System.Windows.Forms.Label();
            this.txtPriceF = new TortaVo.Common.Controls.NumTextBox();
            this.lbPriceF = new System.Windows.Forms.Label();
            this.txtPriceY = new System.Windows.Forms.Label();
            this.lbPriceY = new System.Windows.Forms.Label();
            this.txtSale = new System.Windows.Forms.Label();
            this.lbSale = new System.Windows.Forms.Label();
            this.txtService = new System.Windows.Forms.Label();
            this.lbService = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.Label();
            this.lbMin = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnPrice = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnWx = new System.Windows.Forms.Button();
            this.btnAli = new System.Windows.Forms.Button();
            this.btnMian = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkZanshi = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtSy = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtGua = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtCoupon = new System.Windows.Forms.Label();
            this.lbMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.chkSY = new System.Windows.Forms.CheckBox();
            this.chkCoupon = new System.Windows.Forms.CheckBox();
            this.chkGua = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.Label();
            this.chkCard = new System.Windows.Forms.CheckBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.TableID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.pnlCC = new System.Windows.Forms.Panel();
            this.rdoJF = new System.Windows.Forms.RadioButton();
            this.rdoCC = new System.Windows.Forms.RadioButton();
            this.btnOKCC = new TortaVo.Common.Controls.ImageButton();
            this.lbMsgCC = new System.Windows.Forms.Label();
            this.txtZFCC = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFCC = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtYSCC = new System.Windows.Forms.Label();
            this.lbYSCC = new System.Windows.Forms.Label();
            this.txtPointCC = new System.Windows.Forms.Label();
            this.txtMoneyCC = new System.Windows.Forms.Label();
            this.txtTypeCC = new System.Windows.Forms.Label();
            this.lbTypeCC = new System.Windows.Forms.Label();
            this.txtNameCC = new System.Windows.Forms.Label();
            this.lbNameCC = new System.Windows.Forms.Label();
            this.txtPWCC = new System.Windows.Forms.TextBox();
            this.lbPW = new System.Windows.Forms.Label();
            this.txtCardCC = new System.Windows.Forms.TextBox();
            this.btnCC = new System.Windows.Forms.Button();
            this.lbCardNum = new System.Windows.Forms.Label();
            this.pnlDJJ = new System.Windows.Forms.Panel();
            this.txtKaquan = new TortaVo.Common.Controls.NumTextBox();
            this.chkKaquan = new System.Windows.Forms.CheckBox();
            this.cmbZhifu = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOKDJJ = new TortaVo.Common.Controls.ImageButton();
            this.lbMsgDJJ = new System.Windows.Forms.Label();
            this.txtZFDJJ = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFDJJ = new System.Windows.Forms.Label();
            this.txtYSDJJ = new System.Windows.Forms.Label();
            this.lbYSDJJ = new System.Windows.Forms.Label();
            this.pnlGZ = new System.Windows.Forms.Panel();
            this.listGZ = new System.Windows.Forms.ListBox();
            this.txtCompanyGZ = new System.Windows.Forms.TextBox();
            this.btnOKGZ = new TortaVo.Common.Controls.ImageButton();
            this.lbMsgGZ = new System.Windows.Forms.Label();
            this.txtZFGZ = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFGZ = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtYSGZ = new System.Windows.Forms.Label();
            this.lbYSGZ = new System.Windows.Forms.Label();
            this.txtMoneyGZ = new System.Windows.Forms.Label();
            this.lbMoneyGZ = new System.Windows.Forms.Label();
            this.txtMaxGZ = new System.Windows.Forms.Label();
            this.lbMaxGZ = new System.Windows.Forms.Label();
            this.txtTelGZ = new System.Windows.Forms.Label();
            this.lbTelGZ = new System.Windows.Forms.Label();
            this.txtNameGZ = new System.Windows.Forms.Label();
            this.lbNameGZ = new System.Windows.Forms.Label();
            this.lbCompanyGZ = new System.Windows.Forms.Label();
            this.pnlSY = new System.Windows.Forms.Panel();
            this.btnOKSY = new TortaVo.Common.Controls.ImageButton();
            this.txtPriceSY = new TortaVo.Common.Controls.NumTextBox();
            this.lbPriceSY = new System.Windows.Forms.Label();
            this.pnlDJ = new System.Windows.Forms.Panel();
            this.txtMemoDJ = new System.Windows.Forms.TextBox();
            this.lbMemoDJ = new System.Windows.Forms.Label();
            this.txtYSDJ = new System.Windows.Forms.Label();
            this.lbYSDJ = new System.Windows.Forms.Label();
            this.btnOKDJ = new TortaVo.Common.Controls.ImageButton();
            this.txtJEDJ = new TortaVo.Common.Controls.NumTextBox();
            this.lbJEDJ = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlWX = new System.Windows.Forms.Panel();
            this.btnBarCD = new System.Windows.Forms.Button();
            this.btnQRPrint = new TortaVo.Common.Controls.ImageButton();
            this.WxImg = new System.Windows.Forms.PictureBox();
            this.WXQX = new TortaVo.Common.Controls.ImageButton();
            this.WXOK = new TortaVo.Common.Controls.ImageButton();
            this.WXZF = new TortaVo.Common.Controls.NumTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.WXMSG = new System.Windows.Forms.Label();
            this.txtTM = new System.Windows.Forms.TextBox();
            this.lbPayTitle = new System.Windows.Forms.Label();
            this.WXYS = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tmAdd = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.gbDisCount.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.pnlCC.SuspendLayout();
            this.pnlDJJ.SuspendLayout();
            this.pnlGZ.SuspendLayout();
            this.pnlSY.SuspendLayout();
            this.pnlDJ.SuspendLayout();
            this.pnlWX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WxImg)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtGuestCount);
            this.groupBox1.Controls.Add(this.lbGuestCount);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.lbPrice);
            this.groupBox1.Controls.Add(this.txtTable);
            this.groupBox1.Controls.Add(this.lbTable);
            this.groupBox1.Controls.Add(this.txtInputID);
            this.groupBox1.Controls.Add(this.lbInputID);
            this.groupBox1.Location = new System.Drawing.Point(1, -5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(813, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtGuestCount
            // 
            this.txtGuestCount.AutoSize = true;
            this.txtGuestCount.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGuestCount.ForeColor = System.Drawing.Color.Red;
            this.txtGuestCount.Location = new System.Drawing.Point(482, 15);
            this.txtGuestCount.Name = "txtGuestCount";
            this.txtGuestCount.Size = new System.Drawing.Size(38, 27);
            this.txtGuestCount.TabIndex = 26;
            this.txtGuestCount.Text = "10";
            // 
            // lbGuestCount
            // 
            this.lbGuestCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGuestCount.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbGuestCount.Location = new System.Drawing.Point(396, 18);
            this.lbGuestCount.Name = "lbGuestCount";
            this.lbGuestCount.Size = new System.Drawing.Size(102, 23);
            this.lbGuestCount.TabIndex = 25;
            this.lbGuestCount.Text = "客人数：";
            this.lbGuestCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrice
            // 
            this.txtPrice.AutoSize = true;
            this.txtPrice.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.ForeColor = System.Drawing.Color.Red;
            this.txtPrice.Location = new System.Drawing.Point(669, 15);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 27);
            this.txtPrice.TabIndex = 24;
            this.txtPrice.Text = "347.0";
            this.txtPrice.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.Location = new System.Drawing.Point(584, 18);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(102, 23);
            this.lbPrice.TabIndex = 23;
            this.lbPrice.Text = "消费金额：";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPrice.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtTable
            // 
            this.txtTable.AutoSize = true;
            this.txtTable.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTable.ForeColor = System.Drawing.Color.Red;
            this.txtTable.Location = new System.Drawing.Point(308, 15);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(64, 27);
            this.txtTable.TabIndex = 22;
            this.txtTable.Text = "2001";
            this.txtTable.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbTable
            // 
            this.lbTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTable.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTable.Location = new System.Drawing.Point(227, 18);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(97, 23);
            this.lbTable.TabIndex = 21;
            this.lbTable.Text = "餐台号：";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTable.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtInputID
            // 
            this.txtInputID.AutoSize = true;
            this.txtInputID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInputID.ForeColor = System.Drawing.Color.Red;
            this.txtInputID.Location = new System.Drawing.Point(102, 20);
            this.txtInputID.Name = "txtInputID";
            this.txtInputID.Size = new System.Drawing.Size(116, 16);
            this.txtInputID.TabIndex = 20;
            this.txtInputID.Text = "201103150001";
            this.txtInputID.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbInputID
            // 
            this.lbInputID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInputID.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbInputID.Location = new System.Drawing.Point(6, 18);
            this.lbInputID.Name = "lbInputID";
            this.lbInputID.Size = new System.Drawing.Size(102, 23);
            this.lbInputID.TabIndex = 19;
            this.lbInputID.Text = "账单号：";
            this.lbInputID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInputID.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // gbDisCount
            // 
            this.gbDisCount.Controls.Add(this.btnFind);
            this.gbDisCount.Controls.Add(this.txtPoint);
            this.gbDisCount.Controls.Add(this.lbPoint);
            this.gbDisCount.Controls.Add(this.txtName);
            this.gbDisCount.Controls.Add(this.lbName);
            this.gbDisCount.Controls.Add(this.txtDisCount);
            this.gbDisCount.Controls.Add(this.lbCard);
            this.gbDisCount.Controls.Add(this.cmbDisCount);
            this.gbDisCount.Controls.Add(this.lbDisCount);
            this.gbDisCount.Location = new System.Drawing.Point(1, 51);
            this.gbDisCount.Name = "gbDisCount";
            this.gbDisCount.Size = new System.Drawing.Size(813, 47);
            this.gbDisCount.TabIndex = 1;
            this.gbDisCount.TabStop = false;
            this.gbDisCount.Text = "打折信息";
            this.gbDisCount.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind1;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Location = new System.Drawing.Point(456, 16);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(20, 20);
            this.btnFind.TabIndex = 10;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            this.btnFind.MouseHover += new System.EventHandler(this.btnFind_MouseHover);
            // 
            // txtPoint
            // 
            this.txtPoint.AutoSize = true;
            this.txtPoint.ForeColor = System.Drawing.Color.Red;
            this.txtPoint.Location = new System.Drawing.Point(712, 21);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(23, 12);
            this.txtPoint.TabIndex = 7;
            this.txtPoint.Text = "390";
            this.txtPoint.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPoint
            // 
            this.lbPoint.Location = new System.Drawing.Point(661, 17);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(53, 23);
            this.lbPoint.TabIndex = 6;
            this.lbPoint.Text = "积分：";
            this.lbPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPoint.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtName
            // 
            this.txtName.AllowDrop = true;
            this.txtName.AutoSize = true;
            this.txtName.ForeColor = System.Drawing.Color.Red;
            this.txtName.Location = new System.Drawing.Point(539, 21);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(41, 12);
            this.txtName.TabIndex = 5;
            this.txtName.Text = "李华";
            this.txtName.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(488, 17);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(53, 23);
            this.lbName.TabIndex = 4;
            this.lbName.Text = "名称：";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtDisCount
            // 
            this.txtDisCount.Location = new System.Drawing.Point(340, 16);
            this.txtDisCount.Name = "txtDisCount";
            this.txtDisCount.Size = new System.Drawing.Size(114, 21);
            this.txtDisCount.TabIndex = 111;
            // 
            // lbCard
            // 
            this.lbCard.Location = new System.Drawing.Point(248, 17);
            this.lbCard.Name = "lbCard";
            this.lbCard.Size = new System.Drawing.Size(85, 23);
            this.lbCard.TabIndex = 2;
            this.lbCard.Text = "手机/会员卡";
            this.lbCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCard.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // cmbDisCount
            // 
            this.cmbDisCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisCount.FormattingEnabled = true;
            this.cmbDisCount.Location = new System.Drawing.Point(78, 17);
            this.cmbDisCount.Name = "cmbDisCount";
            this.cmbDisCount.Size = new System.Drawing.Size(121, 20);
            this.cmbDisCount.TabIndex = 100;
            this.cmbDisCount.SelectedIndexChanged += new System.EventHandler(this.cmbDisCount_SelectedIndexChanged);
            // 
            // lbDisCount
            // 
            this.lbDisCount.Location = new System.Drawing.Point(7, 17);
            this.lbDisCount.Name = "lbDisCount";
            this.lbDisCount.Size = new System.Drawing.Size(65, 23);
            this.lbDisCount.TabIndex = 0;
            this.lbDisCount.Text = "打折方案";
            this.lbDisCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDisCount.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtDeposit);
            this.groupBox3.Controls.Add(this.lbDeposit);
            this.groupBox3.Controls.Add(this.txtPriceL);
            this.groupBox3.Controls.Add(this.lbPriceL);
            this.groupBox3.Controls.Add(this.txtPriceF);
            this.groupBox3.Controls.Add(this.lbPriceF);
            this.groupBox3.Controls.Add(this.txtPriceY);
            this.groupBox3.Controls.Add(this.lbPriceY);
            this.groupBox3.Controls.Add(this.txtSale);
            this.groupBox3.Controls.Add(this.lbSale);
            this.groupBox3.Controls.Add(this.txtService);
            this.groupBox3.Controls.Add(this.lbService);
            this.groupBox3.Controls.Add(this.txtMin);
            this.groupBox3.Controls.Add(this.lbMin);
            this.groupBox3.Location = new System.Drawing.Point(1, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(605, 91);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtDeposit
            // 
            this.txtDeposit.AutoSize = true;
            this.txtDeposit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeposit.ForeColor = System.Drawing.Color.Red;
            this.txtDeposit.Location = new System.Drawing.Point(417, 23);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.Size = new System.Drawing.Size(35, 12);
            this.txtDeposit.TabIndex = 33;
            this.txtDeposit.Text = "347.0";
            this.txtDeposit.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbDeposit
            // 
            this.lbDeposit.AllowDrop = true;
            this.lbDeposit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeposit.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDeposit.Location = new System.Drawing.Point(362, 18);
            this.lbDeposit.Name = "lbDeposit";
            this.lbDeposit.Size = new System.Drawing.Size(64, 23);
            this.lbDeposit.TabIndex = 32;
            this.lbDeposit.Text = "押金：";
            this.lbDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDeposit.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtPriceL
            // 
            this.txtPriceL.AutoSize = true;
            this.txtPriceL.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceL.ForeColor = System.Drawing.Color.Red;
            this.txtPriceL.Location = new System.Drawing.Point(512, 52);
            this.txtPriceL.Name = "txtPriceL";
            this.txtPriceL.Size = new System.Drawing.Size(70, 27);
            this.txtPriceL.TabIndex = 30;
            this.txtPriceL.Text = "347.0";
            this.txtPriceL.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPriceL
            // 
            this.lbPriceL.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceL.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceL.Location = new System.Drawing.Point(445, 57);
            this.lbPriceL.Name = "lbPriceL";
            this.lbPriceL.Size = new System.Drawing.Size(84, 23);
            this.lbPriceL.TabIndex = 29;
            this.lbPriceL.Text = "找零：";
            this.lbPriceL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceL.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtPriceF
            // 
            this.txtPriceF.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceF.ForeColor = System.Drawing.Color.Black;
            this.txtPriceF.Location = new System.Drawing.Point(312, 46);
            this.txtPriceF.Name = "txtPriceF";
            this.txtPriceF.Size = new System.Drawing.Size(98, 34);
            this.txtPriceF.TabIndex = 1;
            this.txtPriceF.Text = "32232";
            this.txtPriceF.TextChanged += new System.EventHandler(this.txtPriceF_TextChanged);
            this.txtPriceF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceF_KeyPress);
            // 
            // lbPriceF
            // 
            this.lbPriceF.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceF.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceF.Location = new System.Drawing.Point(202, 57);
            this.lbPriceF.Name = "lbPriceF";
            this.lbPriceF.Size = new System.Drawing.Size(116, 23);
            this.lbPriceF.TabIndex = 27;
            this.lbPriceF.Text = "宾客支付(F2)：";
            this.lbPriceF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceF.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtPriceY
            // 
            this.txtPriceY.AutoSize = true;
            this.txtPriceY.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceY.ForeColor = System.Drawing.Color.Red;
            this.txtPriceY.Location = new System.Drawing.Point(92, 53);
            this.txtPriceY.Name = "txtPriceY";
            this.txtPriceY.Size = new System.Drawing.Size(70, 27);
            this.txtPriceY.TabIndex = 26;
            this.txtPriceY.Text = "300.0";
            this.txtPriceY.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbPriceY
            // 
            this.lbPriceY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceY.Location = new System.Drawing.Point(7, 57);
            this.lbPriceY.Name = "lbPriceY";
            this.lbPriceY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceY.TabIndex = 25;
            this.lbPriceY.Text = "应收金额：";
            this.lbPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceY.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtSale
            // 
            this.txtSale.AutoSize = true;
            this.txtSale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSale.ForeColor = System.Drawing.Color.Red;
            this.txtSale.Location = new System.Drawing.Point(312, 23);
            this.txtSale.Name = "txtSale";
            this.txtSale.Size = new System.Drawing.Size(35, 12);
            this.txtSale.TabIndex = 24;
            this.txtSale.Text = "347.0";
            this.txtSale.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbSale
            // 
            this.lbSale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSale.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbSale.Location = new System.Drawing.Point(243, 18);
            this.lbSale.Name = "lbSale";
            this.lbSale.Size = new System.Drawing.Size(77, 23);
            this.lbSale.TabIndex = 23;
            this.lbSale.Text = "优惠金额：";
            this.lbSale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSale.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtService
            // 
            this.txtService.AutoSize = true;
            this.txtService.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtService.ForeColor = System.Drawing.Color.Red;
            this.txtService.Location = new System.Drawing.Point(192, 23);
            this.txtService.Name = "txtService";
            this.txtService.Size = new System.Drawing.Size(29, 12);
            this.txtService.TabIndex = 22;
            this.txtService.Text = "55.0";
            this.txtService.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbService
            // 
            this.lbService.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbService.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbService.Location = new System.Drawing.Point(140, 18);
            this.lbService.Name = "lbService";
            this.lbService.Size = new System.Drawing.Size(60, 23);
            this.lbService.TabIndex = 21;
            this.lbService.Text = "服务费：";
            this.lbService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbService.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // txtMin
            // 
            this.txtMin.AutoSize = true;
            this.txtMin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMin.ForeColor = System.Drawing.Color.Red;
            this.txtMin.Location = new System.Drawing.Point(78, 23);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(35, 12);
            this.txtMin.TabIndex = 20;
            this.txtMin.Text = "300.0";
            this.txtMin.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbMin
            // 
            this.lbMin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMin.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMin.Location = new System.Drawing.Point(6, 18);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(80, 23);
            this.lbMin.TabIndex = 19;
            this.lbMin.Text = "最低消费：";
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMin.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnPrice);
            this.groupBox4.Controls.Add(this.btnPrint);
            this.groupBox4.Controls.Add(this.btnWx);
            this.groupBox4.Controls.Add(this.btnAli);
            this.groupBox4.Controls.Add(this.btnMian);
            this.groupBox4.Controls.Add(this.btnBack);
            this.groupBox4.Controls.Add(this.btnOK);
            this.groupBox4.Controls.Add(this.chkZanshi);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.txtSy);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txtGua);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.txtCoupon);
            this.groupBox4.Controls.Add(this.lbMemo);
            this.groupBox4.Controls.Add(this.txtMemo);
            this.groupBox4.Controls.Add(this.chkSY);
            this.groupBox4.Controls.Add(this.chkCoupon);
            this.groupBox4.Controls.Add(this.chkGua);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.txtCard);
            this.groupBox4.Controls.Add(this.chkCard);
            this.groupBox4.Location = new System.Drawing.Point(611, 99);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(202, 415);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // btnPrice
            // 
            this.btnPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrice.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrice.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnPrice.Location = new System.Drawing.Point(9, 184);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(89, 29);
            this.btnPrice.TabIndex = 195;
            this.btnPrice.Text = "抹零结账";
            this.btnPrice.UseVisualStyleBackColor = false;
            this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.Location = new System.Drawing.Point(104, 184);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(89, 29);
            this.btnPrint.TabIndex = 194;
            this.btnPrint.Text = "打印客单(F5)";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnWx
            // 
            this.btnWx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnWx.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnWx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWx.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnWx.Location = new System.Drawing.Point(9, 219);
            this.btnWx.Name = "btnWx";
            this.btnWx.Size = new System.Drawing.Size(89, 29);
            this.btnWx.TabIndex = 193;
            this.btnWx.Text = "微信支付";
            this.btnWx.UseVisualStyleBackColor = false;
            this.btnWx.Click += new System.EventHandler(this.btnWx_Click);
            // 
            // btnAli
            // 
            this.btnAli.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAli.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnAli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAli.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnAli.Location = new System.Drawing.Point(104, 219);
            this.btnAli.Name = "btnAli";
            this.btnAli.Size = new System.Drawing.Size(89, 29);
            this.btnAli.TabIndex = 192;
            this.btnAli.Text = "支付宝支付";
            this.btnAli.UseVisualStyleBackColor = false;
            this.btnAli.Click += new System.EventHandler(this.btnAli_Click);
            // 
            // btnMian
            // 
            this.btnMian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnMian.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnMian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMian.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnMian.Location = new System.Drawing.Point(9, 253);
            this.btnMian.Name = "btnMian";
            this.btnMian.Size = new System.Drawing.Size(89, 29);
            this.btnMian.TabIndex = 191;
            this.btnMian.Text = "免 单";
            this.btnMian.UseVisualStyleBackColor = false;
            this.btnMian.Click += new System.EventHandler(this.btnMian_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnBack.Location = new System.Drawing.Point(104, 253);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(89, 29);
            this.btnBack.TabIndex = 190;
            this.btnBack.Text = "退 单";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.Location = new System.Drawing.Point(90, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 43);
            this.btnOK.TabIndex = 189;
            this.btnOK.Text = "结帐(回车)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkZanshi
            // 
            this.chkZanshi.AutoSize = true;
            this.chkZanshi.Location = new System.Drawing.Point(4, 152);
            this.chkZanshi.Name = "chkZanshi";
            this.chkZanshi.Size = new System.Drawing.Size(72, 16);
            this.chkZanshi.TabIndex = 43;
            this.chkZanshi.Text = "暂时结帐";
            this.chkZanshi.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label37.Location = new System.Drawing.Point(82, 133);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(96, 1);
            this.label37.TabIndex = 38;
            // 
            // txtSy
            // 
            this.txtSy.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSy.ForeColor = System.Drawing.Color.Red;
            this.txtSy.Location = new System.Drawing.Point(91, 113);
            this.txtSy.Name = "txtSy";
            this.txtSy.Size = new System.Drawing.Size(82, 34);
            this.txtSy.TabIndex = 37;
            this.txtSy.Text = "0";
            this.txtSy.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Location = new System.Drawing.Point(82, 99);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(96, 1);
            this.label31.TabIndex = 32;
            // 
            // txtGua
            // 
            this.txtGua.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGua.ForeColor = System.Drawing.Color.Red;
            this.txtGua.Location = new System.Drawing.Point(91, 78);
            this.txtGua.Name = "txtGua";
            this.txtGua.Size = new System.Drawing.Size(87, 32);
            this.txtGua.TabIndex = 31;
            this.txtGua.Text = "0";
            this.txtGua.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(82, 66);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(96, 1);
            this.label27.TabIndex = 28;
            // 
            // txtCoupon
            // 
            this.txtCoupon.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoupon.ForeColor = System.Drawing.Color.Red;
            this.txtCoupon.Location = new System.Drawing.Point(91, 45);
            this.txtCoupon.Name = "txtCoupon";
            this.txtCoupon.Size = new System.Drawing.Size(75, 27);
            this.txtCoupon.TabIndex = 27;
            this.txtCoupon.Text = "0";
            this.txtCoupon.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // lbMemo
            // 
            this.lbMemo.AutoSize = true;
            this.lbMemo.Location = new System.Drawing.Point(7, 291);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(29, 12);
            this.lbMemo.TabIndex = 25;
            this.lbMemo.Text = "备注";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(7, 306);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(189, 48);
            this.txtMemo.TabIndex = 24;
            // 
            // chkSY
            // 
            this.chkSY.AutoSize = true;
            this.chkSY.Location = new System.Drawing.Point(6, 119);
            this.chkSY.Name = "chkSY";
            this.chkSY.Size = new System.Drawing.Size(72, 16);
            this.chkSY.TabIndex = 10;
            this.chkSY.Text = "任意打折";
            this.chkSY.UseVisualStyleBackColor = true;
            this.chkSY.CheckedChanged += new System.EventHandler(this.chkSY_CheckedChanged);
            // 
            // chkCoupon
            // 
            this.chkCoupon.AutoSize = true;
            this.chkCoupon.Location = new System.Drawing.Point(6, 52);
            this.chkCoupon.Name = "chkCoupon";
            this.chkCoupon.Size = new System.Drawing.Size(72, 16);
            this.chkCoupon.TabIndex = 8;
            this.chkCoupon.Text = "其它支付";
            this.chkCoupon.UseVisualStyleBackColor = true;
            this.chkCoupon.CheckedChanged += new System.EventHandler(this.chkCoupon_CheckedChanged);
            // 
            // chkGua
            // 
            this.chkGua.AutoSize = true;
            this.chkGua.Location = new System.Drawing.Point(6, 85);
            this.chkGua.Name = "chkGua";
            this.chkGua.Size = new System.Drawing.Size(72, 16);
            this.chkGua.TabIndex = 5;
            this.chkGua.Text = "挂    账";
            this.chkGua.UseVisualStyleBackColor = true;
            this.chkGua.CheckedChanged += new System.EventHandler(this.chkGua_CheckedChanged);
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(82, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 1);
            this.label25.TabIndex = 4;
            // 
            // txtCard
            // 
            this.txtCard.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCard.ForeColor = System.Drawing.Color.Red;
            this.txtCard.Location = new System.Drawing.Point(91, 15);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(79, 22);
            this.txtCard.TabIndex = 3;
            this.txtCard.Text = "0";
            this.txtCard.Click += new System.EventHandler(this.groupBox_Click);
            // 
            // chkCard
            // 
            this.chkCard.AutoSize = true;
            this.chkCard.Location = new System.Drawing.Point(6, 20);
            this.chkCard.Name = "chkCard";
            this.chkCard.Size = new System.Drawing.Size(72, 16);
            this.chkCard.TabIndex = 2;
            this.chkCard.Text = "会员支付";
            this.chkCard.UseVisualStyleBackColor = true;
            this.chkCard.CheckedChanged += new System.EventHandler(this.chkCard_CheckedChanged);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TableID,
            this.MenuName,
            this.SPrice,
            this.ZPrice,
            this.Counts,
            this.UnitName,
            this.Price,
            this.BuyFlagName,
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvConsum.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(1, 197);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(605, 317);
            this.gvConsum.TabIndex = 17;
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDoubleClick);
            // 
            // TableID
            // 
            this.TableID.DataPropertyName = "TableID";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TableID.DefaultCellStyle = dataGridViewCellStyle7;
            this.TableID.HeaderText = "餐台信息";
            this.TableID.Name = "TableID";
            this.TableID.ReadOnly = true;
            this.TableID.Width = 80;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "消费项目";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 140;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N1";
            dataGridViewCellStyle8.NullValue = "0";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 60;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N1";
            dataGridViewCellStyle9.NullValue = "0";
            this.ZPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.ZPrice.HeaderText = "折后单价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            this.ZPrice.Width = 60;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N1";
            dataGridViewCellStyle10.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle10;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 60;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N1";
            dataGridViewCellStyle11.NullValue = "0";
            this.Price.DefaultCellStyle = dataGridViewCellStyle11;
            this.Price.HeaderText = "应收金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 80;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle12;
            this.BuyFlagName.HeaderText = "类型";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 60;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 80;
            // 
            // InTime
            // 
            this.InTime.DataPropertyName = "InTime";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "f";
            dataGridViewCellStyle13.NullValue = null;
            this.InTime.DefaultCellStyle = dataGridViewCellStyle13;
            this.InTime.HeaderText = "消费时间";
            this.InTime.Name = "InTime";
            this.InTime.ReadOnly = true;
            this.InTime.Width = 120;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "IsDiscount";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Visible = false;
            // 
            // BuyFlag
            // 
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "BuyFlag";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Visible = false;
            // 
            // CountFlag
            // 
            this.CountFlag.DataPropertyName = "CountFlag";
            this.CountFlag.HeaderText = "CountFlag";
            this.CountFlag.Name = "CountFlag";
            this.CountFlag.ReadOnly = true;
            this.CountFlag.Visible = false;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "CPrice";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Visible = false;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "MPrice";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Visible = false;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            this.InputID.HeaderText = "InputID";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Visible = false;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            // 
            // memPrices
            // 
            this.memPrices.DataPropertyName = "memPrices";
            this.memPrices.HeaderText = "memPricesn1";
            this.memPrices.Name = "memPrices";
            this.memPrices.ReadOnly = true;
            this.memPrices.Visible = false;
            // 
            // pnlCC
            // 
            this.pnlCC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCC.Controls.Add(this.rdoJF);
            this.pnlCC.Controls.Add(this.rdoCC);
            this.pnlCC.Controls.Add(this.btnOKCC);
            this.pnlCC.Controls.Add(this.lbMsgCC);
            this.pnlCC.Controls.Add(this.txtZFCC);
            this.pnlCC.Controls.Add(this.lbZFCC);
            this.pnlCC.Controls.Add(this.label3);
            this.pnlCC.Controls.Add(this.txtYSCC);
            this.pnlCC.Controls.Add(this.lbYSCC);
            this.pnlCC.Controls.Add(this.txtPointCC);
            this.pnlCC.Controls.Add(this.txtMoneyCC);
            this.pnlCC.Controls.Add(this.txtTypeCC);
            this.pnlCC.Controls.Add(this.lbTypeCC);
            this.pnlCC.Controls.Add(this.txtNameCC);
            this.pnlCC.Controls.Add(this.lbNameCC);
            this.pnlCC.Controls.Add(this.txtPWCC);
            this.pnlCC.Controls.Add(this.lbPW);
            this.pnlCC.Controls.Add(this.txtCardCC);
            this.pnlCC.Controls.Add(this.btnCC);
            this.pnlCC.Controls.Add(this.lbCardNum);
            this.pnlCC.Location = new System.Drawing.Point(195, 141);
            this.pnlCC.Name = "pnlCC";
            this.pnlCC.Size = new System.Drawing.Size(405, 232);
            this.pnlCC.TabIndex = 102;
            this.pnlCC.Visible = false;
            this.pnlCC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseMove);
            this.pnlCC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseDown);
            this.pnlCC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlCunCar_MouseUp);
            // 
            // rdoJF
            // 
            this.rdoJF.AutoSize = true;
            this.rdoJF.ForeColor = System.Drawing.Color.DarkGreen;
            this.rdoJF.Location = new System.Drawing.Point(216, 86);
            this.rdoJF.Name = "rdoJF";
            this.rdoJF.Size = new System.Drawing.Size(71, 16);
            this.rdoJF.TabIndex = 46;
            this.rdoJF.Text = "卡积分：";
            this.rdoJF.UseVisualStyleBackColor = true;
            // 
            // rdoCC
            // 
            this.rdoCC.AutoSize = true;
            this.rdoCC.Checked = true;
            this.rdoCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.rdoCC.Location = new System.Drawing.Point(39, 86);
            this.rdoCC.Name = "rdoCC";
            this.rdoCC.Size = new System.Drawing.Size(71, 16);
            this.rdoCC.TabIndex = 45;
            this.rdoCC.TabStop = true;
            this.rdoCC.Text = "卡余额：";
            this.rdoCC.UseVisualStyleBackColor = true;
            // 
            // btnOKCC
            // 
            this.btnOKCC.BackColor = System.Drawing.Color.Transparent;
            this.btnOKCC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKCC.BackgroundImage")));
            this.btnOKCC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKCC.FlatAppearance.BorderSize = 0;
            this.btnOKCC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKCC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKCC.ForeColor = System.Drawing.Color.White;
            this.btnOKCC.Location = new System.Drawing.Point(278, 180);
            this.btnOKCC.Name = "btnOKCC";
            this.btnOKCC.Size = new System.Drawing.Size(109, 38);
            this.btnOKCC.TabIndex = 43;
            this.btnOKCC.Text = "确  定";
            this.btnOKCC.UseVisualStyleBackColor = true;
            this.btnOKCC.Click += new System.EventHandler(this.btnOKCC_Click);
            // 
            // lbMsgCC
            // 
            this.lbMsgCC.AllowDrop = true;
            this.lbMsgCC.AutoSize = true;
            this.lbMsgCC.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgCC.ForeColor = System.Drawing.Color.Red;
            this.lbMsgCC.Location = new System.Drawing.Point(9, 192);
            this.lbMsgCC.Name = "lbMsgCC";
            this.lbMsgCC.Size = new System.Drawing.Size(52, 15);
            this.lbMsgCC.TabIndex = 44;
            this.lbMsgCC.Text = "李华";
            // 
            // txtZFCC
            // 
            this.txtZFCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFCC.ForeColor = System.Drawing.Color.Black;
            this.txtZFCC.Location = new System.Drawing.Point(276, 126);
            this.txtZFCC.Name = "txtZFCC";
            this.txtZFCC.Size = new System.Drawing.Size(111, 34);
            this.txtZFCC.TabIndex = 42;
            this.txtZFCC.Text = "32232";
            this.txtZFCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFCC_KeyPress);
            // 
            // lbZFCC
            // 
            this.lbZFCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFCC.Location = new System.Drawing.Point(185, 132);
            this.lbZFCC.Name = "lbZFCC";
            this.lbZFCC.Size = new System.Drawing.Size(102, 23);
            this.lbZFCC.TabIndex = 41;
            this.lbZFCC.Text = "支付金额：";
            this.lbZFCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(3, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(397, 1);
            this.label3.TabIndex = 40;
            // 
            // txtYSCC
            // 
            this.txtYSCC.AutoSize = true;
            this.txtYSCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSCC.ForeColor = System.Drawing.Color.Red;
            this.txtYSCC.Location = new System.Drawing.Point(87, 128);
            this.txtYSCC.Name = "txtYSCC";
            this.txtYSCC.Size = new System.Drawing.Size(70, 27);
            this.txtYSCC.TabIndex = 39;
            this.txtYSCC.Text = "300.0";
            // 
            // lbYSCC
            // 
            this.lbYSCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSCC.Location = new System.Drawing.Point(2, 132);
            this.lbYSCC.Name = "lbYSCC";
            this.lbYSCC.Size = new System.Drawing.Size(102, 23);
            this.lbYSCC.TabIndex = 38;
            this.lbYSCC.Text = "应收金额：";
            this.lbYSCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPointCC
            // 
            this.txtPointCC.AllowDrop = true;
            this.txtPointCC.AutoSize = true;
            this.txtPointCC.ForeColor = System.Drawing.Color.Red;
            this.txtPointCC.Location = new System.Drawing.Point(289, 89);
            this.txtPointCC.Name = "txtPointCC";
            this.txtPointCC.Size = new System.Drawing.Size(29, 12);
            this.txtPointCC.TabIndex = 37;
            this.txtPointCC.Text = "33.0";
            // 
            // txtMoneyCC
            // 
            this.txtMoneyCC.AllowDrop = true;
            this.txtMoneyCC.AutoSize = true;
            this.txtMoneyCC.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyCC.Location = new System.Drawing.Point(112, 88);
            this.txtMoneyCC.Name = "txtMoneyCC";
            this.txtMoneyCC.Size = new System.Drawing.Size(29, 12);
            this.txtMoneyCC.TabIndex = 35;
            this.txtMoneyCC.Text = "33.0";
            // 
            // txtTypeCC
            // 
            this.txtTypeCC.AllowDrop = true;
            this.txtTypeCC.AutoSize = true;
            this.txtTypeCC.ForeColor = System.Drawing.Color.Red;
            this.txtTypeCC.Location = new System.Drawing.Point(274, 57);
            this.txtTypeCC.Name = "txtTypeCC";
            this.txtTypeCC.Size = new System.Drawing.Size(41, 12);
            this.txtTypeCC.TabIndex = 33;
            this.txtTypeCC.Text = "存储卡";
            // 
            // lbTypeCC
            // 
            this.lbTypeCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTypeCC.Location = new System.Drawing.Point(211, 55);
            this.lbTypeCC.Name = "lbTypeCC";
            this.lbTypeCC.Size = new System.Drawing.Size(60, 18);
            this.lbTypeCC.TabIndex = 32;
            this.lbTypeCC.Text = "卡类型：";
            this.lbTypeCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNameCC
            // 
            this.txtNameCC.AllowDrop = true;
            this.txtNameCC.AutoSize = true;
            this.txtNameCC.ForeColor = System.Drawing.Color.Red;
            this.txtNameCC.Location = new System.Drawing.Point(89, 55);
            this.txtNameCC.Name = "txtNameCC";
            this.txtNameCC.Size = new System.Drawing.Size(41, 12);
            this.txtNameCC.TabIndex = 31;
            this.txtNameCC.Text = "李华";
            // 
            // lbNameCC
            // 
            this.lbNameCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNameCC.Location = new System.Drawing.Point(26, 54);
            this.lbNameCC.Name = "lbNameCC";
            this.lbNameCC.Size = new System.Drawing.Size(60, 18);
            this.lbNameCC.TabIndex = 30;
            this.lbNameCC.Text = "姓名：";
            this.lbNameCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPWCC
            // 
            this.txtPWCC.Location = new System.Drawing.Point(248, 10);
            this.txtPWCC.Name = "txtPWCC";
            this.txtPWCC.PasswordChar = '*';
            this.txtPWCC.Size = new System.Drawing.Size(83, 21);
            this.txtPWCC.TabIndex = 29;
            this.txtPWCC.Text = "000000";
            this.txtPWCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPWCC_KeyPress);
            // 
            // lbPW
            // 
            this.lbPW.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPW.Location = new System.Drawing.Point(186, 13);
            this.lbPW.Name = "lbPW";
            this.lbPW.Size = new System.Drawing.Size(59, 18);
            this.lbPW.TabIndex = 28;
            this.lbPW.Text = "密码";
            this.lbPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardCC
            // 
            this.txtCardCC.Location = new System.Drawing.Point(66, 10);
            this.txtCardCC.Name = "txtCardCC";
            this.txtCardCC.Size = new System.Drawing.Size(116, 21);
            this.txtCardCC.TabIndex = 27;
            this.txtCardCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardCC_KeyPress);
            // 
            // btnCC
            // 
            this.btnCC.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnCC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCC.FlatAppearance.BorderSize = 0;
            this.btnCC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnCC.Location = new System.Drawing.Point(337, 6);
            this.btnCC.Name = "btnCC";
            this.btnCC.Size = new System.Drawing.Size(50, 30);
            this.btnCC.TabIndex = 24;
            this.btnCC.Text = "查询";
            this.btnCC.UseVisualStyleBackColor = true;
            this.btnCC.Click += new System.EventHandler(this.btnCC_Click);
            // 
            // lbCardNum
            // 
            this.lbCardNum.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCardNum.Location = new System.Drawing.Point(9, 13);
            this.lbCardNum.Name = "lbCardNum";
            this.lbCardNum.Size = new System.Drawing.Size(60, 18);
            this.lbCardNum.TabIndex = 1;
            this.lbCardNum.Text = "手机/卡号";
            this.lbCardNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDJJ
            // 
            this.pnlDJJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDJJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlDJJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDJJ.Controls.Add(this.txtKaquan);
            this.pnlDJJ.Controls.Add(this.chkKaquan);
            this.pnlDJJ.Controls.Add(this.cmbZhifu);
            this.pnlDJJ.Controls.Add(this.label1);
            this.pnlDJJ.Controls.Add(this.btnOKDJJ);
            this.pnlDJJ.Controls.Add(this.lbMsgDJJ);
            this.pnlDJJ.Controls.Add(this.txtZFDJJ);
            this.pnlDJJ.Controls.Add(this.lbZFDJJ);
            this.pnlDJJ.Controls.Add(this.txtYSDJJ);
            this.pnlDJJ.Controls.Add(this.lbYSDJJ);
            this.pnlDJJ.Location = new System.Drawing.Point(195, 147);
            this.pnlDJJ.Name = "pnlDJJ";
            this.pnlDJJ.Size = new System.Drawing.Size(405, 214);
            this.pnlDJJ.TabIndex = 103;
            this.pnlDJJ.Visible = false;
            // 
            // txtKaquan
            // 
            this.txtKaquan.Enabled = false;
            this.txtKaquan.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.txtKaquan.ForeColor = System.Drawing.Color.Black;
            this.txtKaquan.Location = new System.Drawing.Point(114, 105);
            this.txtKaquan.Name = "txtKaquan";
            this.txtKaquan.Size = new System.Drawing.Size(280, 28);
            this.txtKaquan.TabIndex = 193;
            // 
            // chkKaquan
            // 
            this.chkKaquan.AutoSize = true;
            this.chkKaquan.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkKaquan.ForeColor = System.Drawing.Color.DarkGreen;
            this.chkKaquan.Location = new System.Drawing.Point(19, 112);
            this.chkKaquan.Name = "chkKaquan";
            this.chkKaquan.Size = new System.Drawing.Size(90, 19);
            this.chkKaquan.TabIndex = 192;
            this.chkKaquan.Text = "电子卡券";
            this.chkKaquan.UseVisualStyleBackColor = true;
            this.chkKaquan.CheckedChanged += new System.EventHandler(this.chkKaquan_CheckedChanged);
            // 
            // cmbZhifu
            // 
            this.cmbZhifu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZhifu.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbZhifu.FormattingEnabled = true;
            this.cmbZhifu.ItemHeight = 16;
            this.cmbZhifu.Items.AddRange(new object[] {
            "代金券",
            "团购平台",
            "微信/支付宝"});
            this.cmbZhifu.Location = new System.Drawing.Point(103, 19);
            this.cmbZhifu.Name = "cmbZhifu";
            this.cmbZhifu.Size = new System.Drawing.Size(167, 24);
            this.cmbZhifu.TabIndex = 116;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 23);
            this.label1.TabIndex = 117;
            this.label1.Text = "支付方式：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOKDJJ
            // 
            this.btnOKDJJ.BackColor = System.Drawing.Color.Transparent;
            this.btnOKDJJ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKDJJ.BackgroundImage")));
            this.btnOKDJJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKDJJ.FlatAppearance.BorderSize = 0;
            this.btnOKDJJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKDJJ.ForeColor = System.Drawing.Color.White;
            this.btnOKDJJ.Location = new System.Drawing.Point(284, 157);
            this.btnOKDJJ.Name = "btnOKDJJ";
            this.btnOKDJJ.Size = new System.Drawing.Size(109, 38);
            this.btnOKDJJ.TabIndex = 43;
            this.btnOKDJJ.Text = "确  定";
            this.btnOKDJJ.UseVisualStyleBackColor = true;
            this.btnOKDJJ.Click += new System.EventHandler(this.btnOKDJJ_Click);
            // 
            // lbMsgDJJ
            // 
            this.lbMsgDJJ.AllowDrop = true;
            this.lbMsgDJJ.AutoSize = true;
            this.lbMsgDJJ.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgDJJ.ForeColor = System.Drawing.Color.Red;
            this.lbMsgDJJ.Location = new System.Drawing.Point(11, 170);
            this.lbMsgDJJ.Name = "lbMsgDJJ";
            this.lbMsgDJJ.Size = new System.Drawing.Size(52, 15);
            this.lbMsgDJJ.TabIndex = 44;
            this.lbMsgDJJ.Text = "李华";
            // 
            // txtZFDJJ
            // 
            this.txtZFDJJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFDJJ.ForeColor = System.Drawing.Color.Black;
            this.txtZFDJJ.Location = new System.Drawing.Point(282, 57);
            this.txtZFDJJ.Name = "txtZFDJJ";
            this.txtZFDJJ.Size = new System.Drawing.Size(111, 34);
            this.txtZFDJJ.TabIndex = 42;
            this.txtZFDJJ.Text = "32232";
            this.txtZFDJJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFDJJ_KeyPress);
            // 
            // lbZFDJJ
            // 
            this.lbZFDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFDJJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFDJJ.Location = new System.Drawing.Point(191, 63);
            this.lbZFDJJ.Name = "lbZFDJJ";
            this.lbZFDJJ.Size = new System.Drawing.Size(102, 23);
            this.lbZFDJJ.TabIndex = 41;
            this.lbZFDJJ.Text = "支付金额：";
            this.lbZFDJJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYSDJJ
            // 
            this.txtYSDJJ.AutoSize = true;
            this.txtYSDJJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSDJJ.ForeColor = System.Drawing.Color.Red;
            this.txtYSDJJ.Location = new System.Drawing.Point(93, 59);
            this.txtYSDJJ.Name = "txtYSDJJ";
            this.txtYSDJJ.Size = new System.Drawing.Size(70, 27);
            this.txtYSDJJ.TabIndex = 39;
            this.txtYSDJJ.Text = "300.0";
            // 
            // lbYSDJJ
            // 
            this.lbYSDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSDJJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSDJJ.Location = new System.Drawing.Point(8, 63);
            this.lbYSDJJ.Name = "lbYSDJJ";
            this.lbYSDJJ.Size = new System.Drawing.Size(102, 23);
            this.lbYSDJJ.TabIndex = 38;
            this.lbYSDJJ.Text = "应收金额：";
            this.lbYSDJJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlGZ
            // 
            this.pnlGZ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlGZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlGZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGZ.Controls.Add(this.listGZ);
            this.pnlGZ.Controls.Add(this.txtCompanyGZ);
            this.pnlGZ.Controls.Add(this.btnOKGZ);
            this.pnlGZ.Controls.Add(this.lbMsgGZ);
            this.pnlGZ.Controls.Add(this.txtZFGZ);
            this.pnlGZ.Controls.Add(this.lbZFGZ);
            this.pnlGZ.Controls.Add(this.label4);
            this.pnlGZ.Controls.Add(this.txtYSGZ);
            this.pnlGZ.Controls.Add(this.lbYSGZ);
            this.pnlGZ.Controls.Add(this.txtMoneyGZ);
            this.pnlGZ.Controls.Add(this.lbMoneyGZ);
            this.pnlGZ.Controls.Add(this.txtMaxGZ);
            this.pnlGZ.Controls.Add(this.lbMaxGZ);
            this.pnlGZ.Controls.Add(this.txtTelGZ);
            this.pnlGZ.Controls.Add(this.lbTelGZ);
            this.pnlGZ.Controls.Add(this.txtNameGZ);
            this.pnlGZ.Controls.Add(this.lbNameGZ);
            this.pnlGZ.Controls.Add(this.lbCompanyGZ);
            this.pnlGZ.Location = new System.Drawing.Point(193, 131);
            this.pnlGZ.Name = "pnlGZ";
            this.pnlGZ.Size = new System.Drawing.Size(405, 232);
            this.pnlGZ.TabIndex = 105;
            this.pnlGZ.Visible = false;
            this.pnlGZ.Click += new System.EventHandler(this.pnlGZ_Click);
            // 
            // listGZ
            // 
            this.listGZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listGZ.FormattingEnabled = true;
            this.listGZ.ItemHeight = 14;
            this.listGZ.Location = new System.Drawing.Point(95, 36);
            this.listGZ.Name = "listGZ";
            this.listGZ.Size = new System.Drawing.Size(295, 172);
            this.listGZ.TabIndex = 46;
            this.listGZ.Visible = false;
            this.listGZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listGZ_MouseClick);
            this.listGZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listGZ_KeyDown);
            // 
            // txtCompanyGZ
            // 
            this.txtCompanyGZ.Font = new System.Drawing.Font("宋体", 12F);
            this.txtCompanyGZ.Location = new System.Drawing.Point(95, 10);
            this.txtCompanyGZ.Name = "txtCompanyGZ";
            this.txtCompanyGZ.Size = new System.Drawing.Size(295, 26);
            this.txtCompanyGZ.TabIndex = 45;
            this.txtCompanyGZ.TextChanged += new System.EventHandler(this.txtCompanyGZ_TextChanged);
            this.txtCompanyGZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCompanyGZ_KeyDown);
            // 
            // btnOKGZ
            // 
            this.btnOKGZ.BackColor = System.Drawing.Color.Transparent;
            this.btnOKGZ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKGZ.BackgroundImage")));
            this.btnOKGZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKGZ.FlatAppearance.BorderSize = 0;
            this.btnOKGZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKGZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKGZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKGZ.ForeColor = System.Drawing.Color.White;
            this.btnOKGZ.Location = new System.Drawing.Point(278, 180);
            this.btnOKGZ.Name = "btnOKGZ";
            this.btnOKGZ.Size = new System.Drawing.Size(109, 38);
            this.btnOKGZ.TabIndex = 43;
            this.btnOKGZ.Text = "确  定";
            this.btnOKGZ.UseVisualStyleBackColor = true;
            this.btnOKGZ.Click += new System.EventHandler(this.btnOKGZ_Click);
            // 
            // lbMsgGZ
            // 
            this.lbMsgGZ.AllowDrop = true;
            this.lbMsgGZ.AutoSize = true;
            this.lbMsgGZ.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgGZ.ForeColor = System.Drawing.Color.Red;
            this.lbMsgGZ.Location = new System.Drawing.Point(9, 192);
            this.lbMsgGZ.Name = "lbMsgGZ";
            this.lbMsgGZ.Size = new System.Drawing.Size(52, 15);
            this.lbMsgGZ.TabIndex = 44;
            this.lbMsgGZ.Text = "李华";
            // 
            // txtZFGZ
            // 
            this.txtZFGZ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFGZ.ForeColor = System.Drawing.Color.Black;
            this.txtZFGZ.Location = new System.Drawing.Point(276, 126);
            this.txtZFGZ.Name = "txtZFGZ";
            this.txtZFGZ.Size = new System.Drawing.Size(111, 34);
            this.txtZFGZ.TabIndex = 42;
            this.txtZFGZ.Text = "32232";
            this.txtZFGZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZFGZ_KeyPress);
            // 
            // lbZFGZ
            // 
            this.lbZFGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFGZ.Location = new System.Drawing.Point(185, 132);
            this.lbZFGZ.Name = "lbZFGZ";
            this.lbZFGZ.Size = new System.Drawing.Size(102, 23);
            this.lbZFGZ.TabIndex = 41;
            this.lbZFGZ.Text = "挂账金额：";
            this.lbZFGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(3, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(397, 1);
            this.label4.TabIndex = 40;
            // 
            // txtYSGZ
            // 
            this.txtYSGZ.AutoSize = true;
            this.txtYSGZ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSGZ.ForeColor = System.Drawing.Color.Red;
            this.txtYSGZ.Location = new System.Drawing.Point(87, 128);
            this.txtYSGZ.Name = "txtYSGZ";
            this.txtYSGZ.Size = new System.Drawing.Size(70, 27);
            this.txtYSGZ.TabIndex = 39;
            this.txtYSGZ.Text = "300.0";
            // 
            // lbYSGZ
            // 
            this.lbYSGZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSGZ.Location = new System.Drawing.Point(2, 132);
            this.lbYSGZ.Name = "lbYSGZ";
            this.lbYSGZ.Size = new System.Drawing.Size(102, 23);
            this.lbYSGZ.TabIndex = 38;
            this.lbYSGZ.Text = "应收金额：";
            this.lbYSGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoneyGZ
            // 
            this.txtMoneyGZ.AllowDrop = true;
            this.txtMoneyGZ.AutoSize = true;
            this.txtMoneyGZ.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyGZ.Location = new System.Drawing.Point(276, 89);
            this.txtMoneyGZ.Name = "txtMoneyGZ";
            this.txtMoneyGZ.Size = new System.Drawing.Size(29, 12);
            this.txtMoneyGZ.TabIndex = 37;
            this.txtMoneyGZ.Text = "33.0";
            // 
            // lbMoneyGZ
            // 
            this.lbMoneyGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyGZ.Location = new System.Drawing.Point(188, 87);
            this.lbMoneyGZ.Name = "lbMoneyGZ";
            this.lbMoneyGZ.Size = new System.Drawing.Size(85, 18);
            this.lbMoneyGZ.TabIndex = 36;
            this.lbMoneyGZ.Text = "已挂账金额：";
            this.lbMoneyGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxGZ
            // 
            this.txtMaxGZ.AllowDrop = true;
            this.txtMaxGZ.AutoSize = true;
            this.txtMaxGZ.ForeColor = System.Drawing.Color.Red;
            this.txtMaxGZ.Location = new System.Drawing.Point(98, 88);
            this.txtMaxGZ.Name = "txtMaxGZ";
            this.txtMaxGZ.Size = new System.Drawing.Size(29, 12);
            this.txtMaxGZ.TabIndex = 35;
            this.txtMaxGZ.Text = "33.0";
            // 
            // lbMaxGZ
            // 
            this.lbMaxGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMaxGZ.Location = new System.Drawing.Point(5, 86);
            this.lbMaxGZ.Name = "lbMaxGZ";
            this.lbMaxGZ.Size = new System.Drawing.Size(90, 18);
            this.lbMaxGZ.TabIndex = 34;
            this.lbMaxGZ.Text = "最大挂账金额：";
            this.lbMaxGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTelGZ
            // 
            this.txtTelGZ.AllowDrop = true;
            this.txtTelGZ.AutoSize = true;
            this.txtTelGZ.ForeColor = System.Drawing.Color.Red;
            this.txtTelGZ.Location = new System.Drawing.Point(276, 57);
            this.txtTelGZ.Name = "txtTelGZ";
            this.txtTelGZ.Size = new System.Drawing.Size(41, 12);
            this.txtTelGZ.TabIndex = 33;
            this.txtTelGZ.Text = "存储卡";
            // 
            // lbTelGZ
            // 
            this.lbTelGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTelGZ.Location = new System.Drawing.Point(213, 55);
            this.lbTelGZ.Name = "lbTelGZ";
            this.lbTelGZ.Size = new System.Drawing.Size(60, 18);
            this.lbTelGZ.TabIndex = 32;
            this.lbTelGZ.Text = "电话：";
            this.lbTelGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNameGZ
            // 
            this.txtNameGZ.AllowDrop = true;
            this.txtNameGZ.AutoSize = true;
            this.txtNameGZ.ForeColor = System.Drawing.Color.Red;
            this.txtNameGZ.Location = new System.Drawing.Point(97, 56);
            this.txtNameGZ.Name = "txtNameGZ";
            this.txtNameGZ.Size = new System.Drawing.Size(41, 12);
            this.txtNameGZ.TabIndex = 31;
            this.txtNameGZ.Text = "李华";
            // 
            // lbNameGZ
            // 
            this.lbNameGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNameGZ.Location = new System.Drawing.Point(34, 54);
            this.lbNameGZ.Name = "lbNameGZ";
            this.lbNameGZ.Size = new System.Drawing.Size(60, 18);
            this.lbNameGZ.TabIndex = 30;
            this.lbNameGZ.Text = "联系人：";
            this.lbNameGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCompanyGZ
            // 
            this.lbCompanyGZ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCompanyGZ.Location = new System.Drawing.Point(4, 13);
            this.lbCompanyGZ.Name = "lbCompanyGZ";
            this.lbCompanyGZ.Size = new System.Drawing.Size(91, 18);
            this.lbCompanyGZ.TabIndex = 1;
            this.lbCompanyGZ.Text = "单位名称/简码";
            this.lbCompanyGZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSY
            // 
            this.pnlSY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlSY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSY.Controls.Add(this.btnOKSY);
            this.pnlSY.Controls.Add(this.txtPriceSY);
            this.pnlSY.Controls.Add(this.lbPriceSY);
            this.pnlSY.Location = new System.Drawing.Point(239, 190);
            this.pnlSY.Name = "pnlSY";
            this.pnlSY.Size = new System.Drawing.Size(341, 57);
            this.pnlSY.TabIndex = 106;
            this.pnlSY.Visible = false;
            // 
            // btnOKSY
            // 
            this.btnOKSY.BackColor = System.Drawing.Color.Transparent;
            this.btnOKSY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKSY.BackgroundImage")));
            this.btnOKSY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKSY.FlatAppearance.BorderSize = 0;
            this.btnOKSY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKSY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKSY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKSY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKSY.ForeColor = System.Drawing.Color.White;
            this.btnOKSY.Location = new System.Drawing.Point(218, 8);
            this.btnOKSY.Name = "btnOKSY";
            this.btnOKSY.Size = new System.Drawing.Size(109, 38);
            this.btnOKSY.TabIndex = 43;
            this.btnOKSY.Text = "确  定";
            this.btnOKSY.UseVisualStyleBackColor = true;
            this.btnOKSY.Click += new System.EventHandler(this.btnOKSY_Click);
            // 
            // txtPriceSY
            // 
            this.txtPriceSY.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceSY.ForeColor = System.Drawing.Color.Black;
            this.txtPriceSY.Location = new System.Drawing.Point(100, 11);
            this.txtPriceSY.Name = "txtPriceSY";
            this.txtPriceSY.Size = new System.Drawing.Size(111, 34);
            this.txtPriceSY.TabIndex = 42;
            this.txtPriceSY.Text = "32232";
            this.txtPriceSY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceSY_KeyPress);
            // 
            // lbPriceSY
            // 
            this.lbPriceSY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceSY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceSY.Location = new System.Drawing.Point(9, 17);
            this.lbPriceSY.Name = "lbPriceSY";
            this.lbPriceSY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceSY.TabIndex = 41;
            this.lbPriceSY.Text = "折后单价：";
            this.lbPriceSY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDJ
            // 
            this.pnlDJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlDJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDJ.Controls.Add(this.txtMemoDJ);
            this.pnlDJ.Controls.Add(this.lbMemoDJ);
            this.pnlDJ.Controls.Add(this.txtYSDJ);
            this.pnlDJ.Controls.Add(this.lbYSDJ);
            this.pnlDJ.Controls.Add(this.btnOKDJ);
            this.pnlDJ.Controls.Add(this.txtJEDJ);
            this.pnlDJ.Controls.Add(this.lbJEDJ);
            this.pnlDJ.Location = new System.Drawing.Point(196, 120);
            this.pnlDJ.Name = "pnlDJ";
            this.pnlDJ.Size = new System.Drawing.Size(405, 232);
            this.pnlDJ.TabIndex = 107;
            this.pnlDJ.Visible = false;
            // 
            // txtMemoDJ
            // 
            this.txtMemoDJ.Location = new System.Drawing.Point(43, 53);
            this.txtMemoDJ.Multiline = true;
            this.txtMemoDJ.Name = "txtMemoDJ";
            this.txtMemoDJ.Size = new System.Drawing.Size(351, 114);
            this.txtMemoDJ.TabIndex = 47;
            this.txtMemoDJ.Text = "结账抹零";
            this.txtMemoDJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMemoDJ_KeyPress);
            // 
            // lbMemoDJ
            // 
            this.lbMemoDJ.AutoSize = true;
            this.lbMemoDJ.Location = new System.Drawing.Point(15, 57);
            this.lbMemoDJ.Name = "lbMemoDJ";
            this.lbMemoDJ.Size = new System.Drawing.Size(29, 12);
            this.lbMemoDJ.TabIndex = 48;
            this.lbMemoDJ.Text = "备注";
            // 
            // txtYSDJ
            // 
            this.txtYSDJ.AutoSize = true;
            this.txtYSDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSDJ.ForeColor = System.Drawing.Color.Red;
            this.txtYSDJ.Location = new System.Drawing.Point(89, 11);
            this.txtYSDJ.Name = "txtYSDJ";
            this.txtYSDJ.Size = new System.Drawing.Size(70, 27);
            this.txtYSDJ.TabIndex = 46;
            this.txtYSDJ.Text = "300.0";
            // 
            // lbYSDJ
            // 
            this.lbYSDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSDJ.Location = new System.Drawing.Point(4, 15);
            this.lbYSDJ.Name = "lbYSDJ";
            this.lbYSDJ.Size = new System.Drawing.Size(102, 23);
            this.lbYSDJ.TabIndex = 45;
            this.lbYSDJ.Text = "应收金额：";
            this.lbYSDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOKDJ
            // 
            this.btnOKDJ.BackColor = System.Drawing.Color.Transparent;
            this.btnOKDJ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOKDJ.BackgroundImage")));
            this.btnOKDJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOKDJ.FlatAppearance.BorderSize = 0;
            this.btnOKDJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOKDJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOKDJ.ForeColor = System.Drawing.Color.White;
            this.btnOKDJ.Location = new System.Drawing.Point(278, 180);
            this.btnOKDJ.Name = "btnOKDJ";
            this.btnOKDJ.Size = new System.Drawing.Size(109, 38);
            this.btnOKDJ.TabIndex = 43;
            this.btnOKDJ.Text = "确  定";
            this.btnOKDJ.UseVisualStyleBackColor = true;
            this.btnOKDJ.Click += new System.EventHandler(this.btnOKDJ_Click);
            // 
            // txtJEDJ
            // 
            this.txtJEDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJEDJ.ForeColor = System.Drawing.Color.Black;
            this.txtJEDJ.Location = new System.Drawing.Point(283, 6);
            this.txtJEDJ.Name = "txtJEDJ";
            this.txtJEDJ.Size = new System.Drawing.Size(111, 34);
            this.txtJEDJ.TabIndex = 42;
            this.txtJEDJ.Text = "32232";
            this.txtJEDJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJEDJ_KeyPress);
            // 
            // lbJEDJ
            // 
            this.lbJEDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbJEDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbJEDJ.Location = new System.Drawing.Point(192, 15);
            this.lbJEDJ.Name = "lbJEDJ";
            this.lbJEDJ.Size = new System.Drawing.Size(102, 23);
            this.lbJEDJ.TabIndex = 41;
            this.lbJEDJ.Text = "支付金额：";
            this.lbJEDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(55, 277);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 108;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnlWX
            // 
            this.pnlWX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlWX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlWX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWX.Controls.Add(this.btnBarCD);
            this.pnlWX.Controls.Add(this.btnQRPrint);
            this.pnlWX.Controls.Add(this.WxImg);
            this.pnlWX.Controls.Add(this.WXQX);
            this.pnlWX.Controls.Add(this.WXOK);
            this.pnlWX.Controls.Add(this.WXZF);
            this.pnlWX.Controls.Add(this.label2);
            this.pnlWX.Controls.Add(this.WXMSG);
            this.pnlWX.Controls.Add(this.txtTM);
            this.pnlWX.Controls.Add(this.lbPayTitle);
            this.pnlWX.Controls.Add(this.WXYS);
            this.pnlWX.Controls.Add(this.label7);
            this.pnlWX.Location = new System.Drawing.Point(132, 101);
            this.pnlWX.Name = "pnlWX";
            this.pnlWX.Size = new System.Drawing.Size(515, 325);
            this.pnlWX.TabIndex = 109;
            this.pnlWX.Visible = false;
            // 
            // btnBarCD
            // 
            this.btnBarCD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBarCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarCD.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnBarCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBarCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBarCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBarCD.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBarCD.ForeColor = System.Drawing.Color.Red;
            this.btnBarCD.Location = new System.Drawing.Point(154, 24);
            this.btnBarCD.Name = "btnBarCD";
            this.btnBarCD.Size = new System.Drawing.Size(33, 33);
            this.btnBarCD.TabIndex = 54;
            this.btnBarCD.Text = "╳";
            this.btnBarCD.UseVisualStyleBackColor = false;
            this.btnBarCD.Visible = false;
            this.btnBarCD.Click += new System.EventHandler(this.btnBarCD_Click);
            // 
            // btnQRPrint
            // 
            this.btnQRPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnQRPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQRPrint.BackgroundImage")));
            this.btnQRPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQRPrint.FlatAppearance.BorderSize = 0;
            this.btnQRPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnQRPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnQRPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQRPrint.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQRPrint.ForeColor = System.Drawing.Color.White;
            this.btnQRPrint.Location = new System.Drawing.Point(108, 259);
            this.btnQRPrint.Name = "btnQRPrint";
            this.btnQRPrint.Size = new System.Drawing.Size(90, 38);
            this.btnQRPrint.TabIndex = 61;
            this.btnQRPrint.Text = "打印支付码";
            this.btnQRPrint.UseVisualStyleBackColor = true;
            this.btnQRPrint.Visible = false;
            this.btnQRPrint.Click += new System.EventHandler(this.btnQRPrint_Click);
            // 
            // WxImg
            // 
            this.WxImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
            this.WxImg.Location = new System.Drawing.Point(206, 12);
            this.WxImg.Name = "WxImg";
            this.WxImg.Size = new System.Drawing.Size(300, 301);
            this.WxImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WxImg.TabIndex = 44;
            this.WxImg.TabStop = false;
            // 
            // WXQX
            // 
            this.WXQX.BackColor = System.Drawing.Color.Transparent;
            this.WXQX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WXQX.BackgroundImage")));
            this.WXQX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.WXQX.FlatAppearance.BorderSize = 0;
            this.WXQX.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WXQX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WXQX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WXQX.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WXQX.ForeColor = System.Drawing.Color.White;
            this.WXQX.Location = new System.Drawing.Point(264, 155);
            this.WXQX.Name = "WXQX";
            this.WXQX.Size = new System.Drawing.Size(90, 38);
            this.WXQX.TabIndex = 59;
            this.WXQX.Text = "取  消";
            this.WXQX.UseVisualStyleBackColor = true;
            this.WXQX.Click += new System.EventHandler(this.WXQX_Click);
            // 
            // WXOK
            // 
            this.WXOK.BackColor = System.Drawing.Color.Transparent;
            this.WXOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WXOK.BackgroundImage")));
            this.WXOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.WXOK.FlatAppearance.BorderSize = 0;
            this.WXOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WXOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WXOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WXOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WXOK.ForeColor = System.Drawing.Color.White;
            this.WXOK.Location = new System.Drawing.Point(397, 156);
            this.WXOK.Name = "WXOK";
            this.WXOK.Size = new System.Drawing.Size(90, 38);
            this.WXOK.TabIndex = 43;
            this.WXOK.Text = "确  定";
            this.WXOK.UseVisualStyleBackColor = true;
            this.WXOK.Click += new System.EventHandler(this.WXOK_Click);
            // 
            // WXZF
            // 
            this.WXZF.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.WXZF.ForeColor = System.Drawing.Color.Black;
            this.WXZF.Location = new System.Drawing.Point(96, 153);
            this.WXZF.Name = "WXZF";
            this.WXZF.Size = new System.Drawing.Size(98, 41);
            this.WXZF.TabIndex = 57;
            this.WXZF.Text = "32232";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(5, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 23);
            this.label2.TabIndex = 56;
            this.label2.Text = "实收金额：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WXMSG
            // 
            this.WXMSG.AutoSize = true;
            this.WXMSG.Font = new System.Drawing.Font("宋体", 12F);
            this.WXMSG.ForeColor = System.Drawing.Color.Red;
            this.WXMSG.Location = new System.Drawing.Point(21, 421);
            this.WXMSG.Name = "WXMSG";
            this.WXMSG.Size = new System.Drawing.Size(0, 16);
            this.WXMSG.TabIndex = 52;
            this.WXMSG.Visible = false;
            // 
            // txtTM
            // 
            this.txtTM.Location = new System.Drawing.Point(399, 162);
            this.txtTM.Name = "txtTM";
            this.txtTM.Size = new System.Drawing.Size(11, 21);
            this.txtTM.TabIndex = 51;
            // 
            // lbPayTitle
            // 
            this.lbPayTitle.AutoSize = true;
            this.lbPayTitle.Font = new System.Drawing.Font("隶书", 21F, System.Drawing.FontStyle.Bold);
            this.lbPayTitle.Location = new System.Drawing.Point(11, 35);
            this.lbPayTitle.Name = "lbPayTitle";
            this.lbPayTitle.Size = new System.Drawing.Size(128, 28);
            this.lbPayTitle.TabIndex = 46;
            this.lbPayTitle.Text = "微信支付";
            // 
            // WXYS
            // 
            this.WXYS.AutoSize = true;
            this.WXYS.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.WXYS.ForeColor = System.Drawing.Color.Red;
            this.WXYS.Location = new System.Drawing.Point(91, 85);
            this.WXYS.Name = "WXYS";
            this.WXYS.Size = new System.Drawing.Size(103, 33);
            this.WXYS.TabIndex = 39;
            this.WXYS.Text = "5300.0";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.DarkGreen;
            this.label7.Location = new System.Drawing.Point(5, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 23);
            this.label7.TabIndex = 38;
            this.label7.Text = "应收金额：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckOutS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(816, 520);
            this.Controls.Add(this.pnlWX);
            this.Controls.Add(this.pnlDJJ);
            this.Controls.Add(this.pnlCC);
            this.Controls.Add(this.pnlDJ);
            this.Controls.Add(this.pnlSY);
            this.Controls.Add(this.pnlGZ);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbDisCount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Name = "CheckOutS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "宾客结帐";
            this.Load += new System.EventHandler(this.CheckOutS_Load);
            this.Activated += new System.EventHandler(this.CheckOutS_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckOutS_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckOutS_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDisCount.ResumeLayout(false);
            this.gbDisCount.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.pnlCC.ResumeLayout(false);
            this.pnlCC.PerformLayout();
            this.pnlDJJ.ResumeLayout(false);
            this.pnlDJJ.PerformLayout();
            this.pnlGZ.ResumeLayout(false);
            this.pnlGZ.PerformLayout();
            this.pnlSY.ResumeLayout(false);
            this.pnlSY.PerformLayout();
            this.pnlDJ.ResumeLayout(false);
            this.pnlDJ.PerformLayout();
            this.pnlWX.ResumeLayout(false);
            this.pnlWX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WxImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
