namespace TortaVo.IXVELIN.BaseInfo
{
    partial class GoodsCS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsCS));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbMenuID = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbCPrice = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbClass1 = new System.Windows.Forms.Label();
            this.cmbClass1 = new System.Windows.Forms.ComboBox();
            this.lbUnitID = new System.Windows.Forms.Label();
            this.cmbUnitID = new System.Windows.Forms.ComboBox();
            this.lbSPrice = new System.Windows.Forms.Label();
            this.lbClass2 = new System.Windows.Forms.Label();
            this.cmbClass2 = new System.Windows.Forms.ComboBox();
            this.chkIsShowClient = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.lbMsg = new System.Windows.Forms.Label();
            this.btnClass2 = new System.Windows.Forms.Button();
            this.btnClass1 = new System.Windows.Forms.Button();
            this.pbMenuPic = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnPhone = new System.Windows.Forms.LinkLabel();
            this.pnlQR = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.lbAlarmStock = new System.Windows.Forms.Label();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.chkCZ = new System.Windows.Forms.CheckBox();
            this.gj1 = new System.Windows.Forms.Label();
            this.gj2 = new System.Windows.Forms.Label();
            this.gj3 = new System.Windows.Forms.Label();
            this.txtAlarmStock = new TortaVo.Common.Controls.NumTextBox();
            this.txtMPrice = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtWPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtCPrice = new TortaVo.Common.Controls.NumTextBox();
            this.btnBarcode = new TortaVo.Common.Controls.ImageButton();
            this.txtID = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuPic)).BeginInit();
            this.pnlQR.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(287, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 91;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(389, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 90;
            this.label2.Text = "*";
            // 
            // lbMenuID
            // 
            this.lbMenuID.Location = new System.Drawing.Point(2, 13);
            this.lbMenuID.Name = "lbMenuID";
            this.lbMenuID.Size = new System.Drawing.Size(100, 14);
            this.lbMenuID.TabIndex = 71;
            this.lbMenuID.Text = "商品编号/条形码";
            this.lbMenuID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(2, 59);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 73;
            this.lbName0.Text = "商品名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCPrice
            // 
            this.lbCPrice.Location = new System.Drawing.Point(2, 209);
            this.lbCPrice.Name = "lbCPrice";
            this.lbCPrice.Size = new System.Drawing.Size(100, 14);
            this.lbCPrice.TabIndex = 79;
            this.lbCPrice.Text = "采购成本价";
            this.lbCPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(107, 53);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(174, 21);
            this.txtName0.TabIndex = 2;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(2, 89);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(100, 14);
            this.lbQueryID.TabIndex = 75;
            this.lbQueryID.Text = "拼音码";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtQueryID.Location = new System.Drawing.Point(107, 84);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(174, 21);
            this.txtQueryID.TabIndex = 4;
            this.txtQueryID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQueryID_KeyPress);
            // 
            // lbClass1
            // 
            this.lbClass1.Location = new System.Drawing.Point(2, 119);
            this.lbClass1.Name = "lbClass1";
            this.lbClass1.Size = new System.Drawing.Size(100, 14);
            this.lbClass1.TabIndex = 76;
            this.lbClass1.Text = "商品大类";
            this.lbClass1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbClass1
            // 
            this.cmbClass1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass1.FormattingEnabled = true;
            this.cmbClass1.Location = new System.Drawing.Point(107, 115);
            this.cmbClass1.Name = "cmbClass1";
            this.cmbClass1.Size = new System.Drawing.Size(174, 20);
            this.cmbClass1.TabIndex = 5;
            this.cmbClass1.SelectedIndexChanged += new System.EventHandler(this.cmbClass1_SelectedIndexChanged);
            this.cmbClass1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbClass1_KeyPress);
            // 
            // lbUnitID
            // 
            this.lbUnitID.Location = new System.Drawing.Point(2, 179);
            this.lbUnitID.Name = "lbUnitID";
            this.lbUnitID.Size = new System.Drawing.Size(100, 14);
            this.lbUnitID.TabIndex = 77;
            this.lbUnitID.Text = "计量单位";
            this.lbUnitID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUnitID
            // 
            this.cmbUnitID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitID.FormattingEnabled = true;
            this.cmbUnitID.Location = new System.Drawing.Point(107, 175);
            this.cmbUnitID.Name = "cmbUnitID";
            this.cmbUnitID.Size = new System.Drawing.Size(174, 20);
            this.cmbUnitID.TabIndex = 7;
            this.cmbUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUnitID_KeyPress);
            // 
            // lbSPrice
            // 
            this.lbSPrice.Location = new System.Drawing.Point(2, 239);
            this.lbSPrice.Name = "lbSPrice";
            this.lbSPrice.Size = new System.Drawing.Size(100, 14);
            this.lbSPrice.TabIndex = 78;
            this.lbSPrice.Text = "销售价";
            this.lbSPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbClass2
            // 
            this.lbClass2.Location = new System.Drawing.Point(2, 149);
            this.lbClass2.Name = "lbClass2";
            this.lbClass2.Size = new System.Drawing.Size(100, 14);
            this.lbClass2.TabIndex = 106;
            this.lbClass2.Text = "商品小类";
            this.lbClass2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbClass2
            // 
            this.cmbClass2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass2.FormattingEnabled = true;
            this.cmbClass2.Location = new System.Drawing.Point(107, 145);
            this.cmbClass2.Name = "cmbClass2";
            this.cmbClass2.Size = new System.Drawing.Size(174, 20);
            this.cmbClass2.TabIndex = 6;
            this.cmbClass2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbClass2_KeyPress);
            // 
            // chkIsShowClient
            // 
            this.chkIsShowClient.AutoSize = true;
            this.chkIsShowClient.Checked = true;
            this.chkIsShowClient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsShowClient.Location = new System.Drawing.Point(287, 300);
            this.chkIsShowClient.Name = "chkIsShowClient";
            this.chkIsShowClient.Size = new System.Drawing.Size(96, 16);
            this.chkIsShowClient.TabIndex = 116;
            this.chkIsShowClient.Text = "是否云端显示";
            this.chkIsShowClient.UseVisualStyleBackColor = true;
            this.chkIsShowClient.CheckedChanged += new System.EventHandler(this.chkIsShowClient_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(503, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(19, 15);
            this.btnCancel.TabIndex = 119;
            this.btnCancel.Text = "button1";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ofd
            // 
            this.ofd.Filter = "图片文件(*.jpg,*.gif,*.bmp)|*.jpg;*.gif;*.bmp";
            this.ofd.RestoreDirectory = true;
            // 
            // lbMsg
            // 
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(439, 307);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(300, 15);
            this.lbMsg.TabIndex = 120;
            this.lbMsg.Text = "单击图片更换图片(图片适合大小：300×270)";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnClass2
            // 
            this.btnClass2.BackColor = System.Drawing.Color.Transparent;
            this.btnClass2.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnClass2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClass2.FlatAppearance.BorderSize = 0;
            this.btnClass2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClass2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClass2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClass2.Location = new System.Drawing.Point(289, 150);
            this.btnClass2.Name = "btnClass2";
            this.btnClass2.Size = new System.Drawing.Size(15, 15);
            this.btnClass2.TabIndex = 110;
            this.btnClass2.UseVisualStyleBackColor = false;
            this.btnClass2.Visible = false;
            this.btnClass2.MouseLeave += new System.EventHandler(this.btnClass2_MouseLeave);
            this.btnClass2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnClass2_MouseMove);
            this.btnClass2.Click += new System.EventHandler(this.btnClass2_Click);
            this.btnClass2.Enter += new System.EventHandler(this.btnClass2_Enter);
            // 
            // btnClass1
            // 
            this.btnClass1.BackColor = System.Drawing.Color.Transparent;
            this.btnClass1.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnClass1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClass1.FlatAppearance.BorderSize = 0;
            this.btnClass1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClass1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClass1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClass1.Location = new System.Drawing.Point(290, 120);
            this.btnClass1.Name = "btnClass1";
            this.btnClass1.Size = new System.Drawing.Size(15, 15);
            this.btnClass1.TabIndex = 109;
            this.btnClass1.UseVisualStyleBackColor = false;
            this.btnClass1.Visible = false;
            this.btnClass1.MouseLeave += new System.EventHandler(this.btnClass1_MouseLeave);
            this.btnClass1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnClass1_MouseMove);
            this.btnClass1.Click += new System.EventHandler(this.btnClass1_Click);
            this.btnClass1.Enter += new System.EventHandler(this.btnClass1_Enter);
            // 
            // pbMenuPic
            // 
            this.pbMenuPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMenuPic.Image = global::TortaVo.Properties.Resources.NoPic;
            this.pbMenuPic.Location = new System.Drawing.Point(439, 33);
            this.pbMenuPic.Name = "pbMenuPic";
            this.pbMenuPic.Size = new System.Drawing.Size(300, 270);
            this.pbMenuPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMenuPic.TabIndex = 84;
            this.pbMenuPic.TabStop = false;
            this.pbMenuPic.Click += new System.EventHandler(this.pbMenuPic_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 299);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 14);
            this.label8.TabIndex = 136;
            this.label8.Text = "外卖平台销售价";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(2, 269);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 14);
            this.label10.TabIndex = 141;
            this.label10.Text = "会员价";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(441, 14);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(77, 12);
            this.linkLabel1.TabIndex = 142;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "选择本地图片";
            this.linkLabel1.Click += new System.EventHandler(this.pbMenuPic_Click);
            // 
            // btnPhone
            // 
            this.btnPhone.AutoSize = true;
            this.btnPhone.Location = new System.Drawing.Point(654, 12);
            this.btnPhone.Name = "btnPhone";
            this.btnPhone.Size = new System.Drawing.Size(77, 12);
            this.btnPhone.TabIndex = 143;
            this.btnPhone.TabStop = true;
            this.btnPhone.Text = "手机拍照图片";
            this.btnPhone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // pnlQR
            // 
            this.pnlQR.Controls.Add(this.webBrowser1);
            this.pnlQR.Location = new System.Drawing.Point(439, 33);
            this.pnlQR.Name = "pnlQR";
            this.pnlQR.Size = new System.Drawing.Size(300, 270);
            this.pnlQR.TabIndex = 144;
            this.pnlQR.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(300, 270);
            this.webBrowser1.TabIndex = 1;
            // 
            // lbAlarmStock
            // 
            this.lbAlarmStock.Location = new System.Drawing.Point(2, 331);
            this.lbAlarmStock.Name = "lbAlarmStock";
            this.lbAlarmStock.Size = new System.Drawing.Size(100, 14);
            this.lbAlarmStock.TabIndex = 147;
            this.lbAlarmStock.Text = "报警库存";
            this.lbAlarmStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.Location = new System.Drawing.Point(287, 329);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Size = new System.Drawing.Size(96, 16);
            this.chkIsStock.TabIndex = 146;
            this.chkIsStock.Text = "是否库存管理";
            this.chkIsStock.UseVisualStyleBackColor = true;
            // 
            // chkCZ
            // 
            this.chkCZ.AutoSize = true;
            this.chkCZ.Location = new System.Drawing.Point(108, 33);
            this.chkCZ.Name = "chkCZ";
            this.chkCZ.Size = new System.Drawing.Size(168, 16);
            this.chkCZ.TabIndex = 148;
            this.chkCZ.Text = "是否电子秤打印价格签商品";
            this.chkCZ.UseVisualStyleBackColor = true;
            this.chkCZ.CheckedChanged += new System.EventHandler(this.chkCZ_CheckedChanged);
            // 
            // gj1
            // 
            this.gj1.AutoSize = true;
            this.gj1.Location = new System.Drawing.Point(288, 209);
            this.gj1.Name = "gj1";
            this.gj1.Size = new System.Drawing.Size(23, 12);
            this.gj1.TabIndex = 149;
            this.gj1.Text = "/kg";
            this.gj1.Visible = false;
            // 
            // gj2
            // 
            this.gj2.AutoSize = true;
            this.gj2.Location = new System.Drawing.Point(288, 241);
            this.gj2.Name = "gj2";
            this.gj2.Size = new System.Drawing.Size(23, 12);
            this.gj2.TabIndex = 150;
            this.gj2.Text = "/kg";
            this.gj2.Visible = false;
            // 
            // gj3
            // 
            this.gj3.AutoSize = true;
            this.gj3.Location = new System.Drawing.Point(288, 272);
            this.gj3.Name = "gj3";
            this.gj3.Size = new System.Drawing.Size(23, 12);
            this.gj3.TabIndex = 151;
            this.gj3.Text = "/kg";
            this.gj3.Visible = false;
            // 
            // txtAlarmStock
            // 
            this.txtAlarmStock.Location = new System.Drawing.Point(107, 327);
            this.txtAlarmStock.Name = "txtAlarmStock";
            this.txtAlarmStock.Size = new System.Drawing.Size(174, 21);
            this.txtAlarmStock.TabIndex = 145;
            // 
            // txtMPrice
            // 
            this.txtMPrice.Location = new System.Drawing.Point(107, 267);
            this.txtMPrice.Name = "txtMPrice";
            this.txtMPrice.Size = new System.Drawing.Size(174, 21);
            this.txtMPrice.TabIndex = 140;
            this.txtMPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMPrice_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(654, 355);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 29);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnSave_Enter);
            // 
            // txtWPrice
            // 
            this.txtWPrice.Location = new System.Drawing.Point(108, 298);
            this.txtWPrice.Name = "txtWPrice";
            this.txtWPrice.Size = new System.Drawing.Size(173, 21);
            this.txtWPrice.TabIndex = 9;
            this.txtWPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWPrice_KeyPress);
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(107, 236);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(174, 21);
            this.txtSPrice.TabIndex = 10;
            this.txtSPrice.TextChanged += new System.EventHandler(this.txtSPrice_TextChanged);
            this.txtSPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSPrice_KeyPress);
            // 
            // txtCPrice
            // 
            this.txtCPrice.Location = new System.Drawing.Point(107, 205);
            this.txtCPrice.Name = "txtCPrice";
            this.txtCPrice.Size = new System.Drawing.Size(174, 21);
            this.txtCPrice.TabIndex = 8;
            this.txtCPrice.TextChanged += new System.EventHandler(this.txtCPrice_TextChanged);
            this.txtCPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCPrice_KeyPress);
            // 
            // btnBarcode
            // 
            this.btnBarcode.BackColor = System.Drawing.Color.Transparent;
            this.btnBarcode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBarcode.BackgroundImage")));
            this.btnBarcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarcode.FlatAppearance.BorderSize = 0;
            this.btnBarcode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBarcode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBarcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBarcode.ForeColor = System.Drawing.Color.White;
            this.btnBarcode.Location = new System.Drawing.Point(546, 355);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(85, 29);
            this.btnBarcode.TabIndex = 152;
            this.btnBarcode.Text = "打印条形码";
            this.btnBarcode.UseVisualStyleBackColor = true;
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(108, 9);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(275, 21);
            this.txtID.TabIndex = 153;
            // 
            // GoodsCS
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(752, 394);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.btnBarcode);
            this.Controls.Add(this.gj3);
            this.Controls.Add(this.gj2);
            this.Controls.Add(this.gj1);
            this.Controls.Add(this.chkCZ);
            this.Controls.Add(this.txtAlarmStock);
            this.Controls.Add(this.lbAlarmStock);
            this.Controls.Add(this.chkIsStock);
            this.Controls.Add(this.pnlQR);
            this.Controls.Add(this.btnPhone);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtMPrice);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.chkIsShowClient);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClass2);
            this.Controls.Add(this.btnClass1);
            this.Controls.Add(this.txtWPrice);
            this.Controls.Add(this.lbClass2);
            this.Controls.Add(this.cmbClass2);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.txtCPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pbMenuPic);
            this.Controls.Add(this.lbMenuID);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbCPrice);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbClass1);
            this.Controls.Add(this.cmbClass1);
            this.Controls.Add(this.lbUnitID);
            this.Controls.Add(this.cmbUnitID);
            this.Controls.Add(this.lbSPrice);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodsCS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品信息管理";
            this.Load += new System.EventHandler(this.GoodsCS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuPic)).EndInit();
            this.pnlQR.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pbMenuPic;

        private System.Windows.Forms.Label lbMenuID;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbCPrice;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbClass1;
        private System.Windows.Forms.ComboBox cmbClass1;
        private System.Windows.Forms.Label lbUnitID;
        private System.Windows.Forms.ComboBox cmbUnitID;
        private System.Windows.Forms.Label lbSPrice;
        private TortaVo.Common.Controls.NumTextBox txtCPrice;
        private TortaVo.Common.Controls.NumTextBox txtSPrice;
        private System.Windows.Forms.Label lbClass2;
        private System.Windows.Forms.ComboBox cmbClass2;
        private TortaVo.Common.Controls.NumTextBox txtWPrice;
        private System.Windows.Forms.Button btnClass1;
        private System.Windows.Forms.Button btnClass2;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.CheckBox chkIsShowClient;
        private System.Windows.Forms.Button btnCancel;

        private TortaVo.Common.Controls.BaseForm bsForm = new Common.Controls.BaseForm();
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label label8;
        private TortaVo.Common.Controls.NumTextBox txtMPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel btnPhone;
        private System.Windows.Forms.Panel pnlQR;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private TortaVo.Common.Controls.NumTextBox txtAlarmStock;
        private System.Windows.Forms.Label lbAlarmStock;
        private System.Windows.Forms.CheckBox chkIsStock;
        private System.Windows.Forms.CheckBox chkCZ;
        private System.Windows.Forms.Label gj1;
        private System.Windows.Forms.Label gj2;
        private System.Windows.Forms.Label gj3;
        private TortaVo.Common.Controls.ImageButton btnBarcode;
        private System.Windows.Forms.TextBox txtID;
    }
}
