using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
    partial class GoodsS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsS));
            this.lbAlarmStock = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkIsService = new System.Windows.Forms.CheckBox();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.txtRemark1 = new System.Windows.Forms.TextBox();
            this.lbMenuID = new System.Windows.Forms.Label();
            this.lbRate = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbCPrice = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbOrderID = new System.Windows.Forms.Label();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbClass1 = new System.Windows.Forms.Label();
            this.cmbClass1 = new System.Windows.Forms.ComboBox();
            this.lbUnitID = new System.Windows.Forms.Label();
            this.cmbUnitID = new System.Windows.Forms.ComboBox();
            this.lbSPrice = new System.Windows.Forms.Label();
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.txtCPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtRate = new TortaVo.Common.Controls.NumTextBox();
            this.txtAlarmStock = new TortaVo.Common.Controls.NumTextBox();
            this.txtOrderID = new TortaVo.Common.Controls.NumTextBox();
            this.lbClass2 = new System.Windows.Forms.Label();
            this.cmbClass2 = new System.Windows.Forms.ComboBox();
            this.txtWPrice = new TortaVo.Common.Controls.NumTextBox();
            this.lbWPrice = new System.Windows.Forms.Label();
            this.chkIsShowClient = new System.Windows.Forms.CheckBox();
            this.chkIsDiscount = new System.Windows.Forms.CheckBox();
            this.chkIsStop = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.lbMsg = new System.Windows.Forms.Label();
            this.lbPlace = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnRemark = new System.Windows.Forms.Button();
            this.btnClass2 = new System.Windows.Forms.Button();
            this.btnClass1 = new System.Windows.Forms.Button();
            this.pbMenuPic = new System.Windows.Forms.PictureBox();
            this.txtTime1 = new TortaVo.Common.Controls.NumTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTime2 = new TortaVo.Common.Controls.NumTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIsMCount = new TortaVo.Common.Controls.NumTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMPrice = new TortaVo.Common.Controls.NumTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnPhone = new System.Windows.Forms.LinkLabel();
            this.pnlQR = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.cmbBixuan = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuPic)).BeginInit();
            this.pnlQR.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAlarmStock
            // 
            this.lbAlarmStock.Location = new System.Drawing.Point(2, 332);
            this.lbAlarmStock.Name = "lbAlarmStock";
            this.lbAlarmStock.Size = new System.Drawing.Size(100, 14);
            this.lbAlarmStock.TabIndex = 94;
            this.lbAlarmStock.Text = "报警库存";
            this.lbAlarmStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.White;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Location = new System.Drawing.Point(105, 431);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(373, 19);
            this.txtRemark.TabIndex = 14;
            this.txtRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(447, 518);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 92;
            this.label4.Text = "*";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(289, 37);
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
            this.label2.Location = new System.Drawing.Point(289, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 90;
            this.label2.Text = "*";

            // 
            // chkIsService
            // 
            this.chkIsService.AutoSize = true;
            this.chkIsService.Location = new System.Drawing.Point(287, 301);
            this.chkIsService.Name = "chkIsService";
            this.chkIsService.Size = new System.Drawing.Size(84, 16);
            this.chkIsService.TabIndex = 89;
            this.chkIsService.Text = "可收服务费";
            this.chkIsService.UseVisualStyleBackColor = true;
            this.chkIsService.CheckedChanged += new System.EventHandler(this.chkIsService_CheckedChanged);
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.Location = new System.Drawing.Point(287, 328);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Size = new System.Drawing.Size(96, 16);
            this.chkIsStock.TabIndex = 87;
            this.chkIsStock.Text = "是否库存管理";
            this.chkIsStock.UseVisualStyleBackColor = true;
            this.chkIsStock.CheckedChanged += new System.EventHandler(this.chkIsStock_CheckedChanged);
            // 
            // txtRemark1
            // 
            this.txtRemark1.Enabled = false;
            this.txtRemark1.Location = new System.Drawing.Point(104, 511);
            this.txtRemark1.Margin = new System.Windows.Forms.Padding(0);
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Size = new System.Drawing.Size(31, 21);
            this.txtRemark1.TabIndex = 70;
            this.txtRemark1.Visible = false;
            // 
            // lbMenuID
            // 
            this.lbMenuID.Location = new System.Drawing.Point(2, 13);
            this.lbMenuID.Name = "lbMenuID";
            this.lbMenuID.Size = new System.Drawing.Size(100, 14);
            this.lbMenuID.TabIndex = 71;
            this.lbMenuID.Text = "商品编号";
            this.lbMenuID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRate
            // 
            this.lbRate.Location = new System.Drawing.Point(2, 305);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(100, 14);
            this.lbRate.TabIndex = 81;
            this.lbRate.Text = "服务员提成";
            this.lbRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(2, 433);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(100, 14);
            this.lbRemark.TabIndex = 83;
            this.lbRemark.Text = "口味备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(2, 40);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 73;
            this.lbName0.Text = "商品名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCPrice
            // 
            this.lbCPrice.Location = new System.Drawing.Point(2, 171);
            this.lbCPrice.Name = "lbCPrice";
            this.lbCPrice.Size = new System.Drawing.Size(100, 14);
            this.lbCPrice.TabIndex = 79;
            this.lbCPrice.Text = "采购成本价";
            this.lbCPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(160, 520);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(100, 14);
            this.lbName1.TabIndex = 74;
            this.lbName1.Text = "商品名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(107, 33);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(174, 21);
            this.txtName0.TabIndex = 2;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(265, 514);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(174, 21);
            this.txtName1.TabIndex = 3;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbOrderID
            // 
            this.lbOrderID.Location = new System.Drawing.Point(2, 358);
            this.lbOrderID.Name = "lbOrderID";
            this.lbOrderID.Size = new System.Drawing.Size(100, 14);
            this.lbOrderID.TabIndex = 82;
            this.lbOrderID.Text = "顺序号";
            this.lbOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(2, 66);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(100, 14);
            this.lbQueryID.TabIndex = 75;
            this.lbQueryID.Text = "拼音码";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtQueryID.Location = new System.Drawing.Point(107, 60);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(174, 21);
            this.txtQueryID.TabIndex = 4;
            this.txtQueryID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQueryID_KeyPress);
            // 
            // lbClass1
            // 
            this.lbClass1.Location = new System.Drawing.Point(2, 90);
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
            this.cmbClass1.Location = new System.Drawing.Point(107, 87);
            this.cmbClass1.Name = "cmbClass1";
            this.cmbClass1.Size = new System.Drawing.Size(174, 20);
            this.cmbClass1.TabIndex = 5;
            this.cmbClass1.SelectedIndexChanged += new System.EventHandler(this.cmbClass1_SelectedIndexChanged);
            this.cmbClass1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbClass1_KeyPress);
            // 
            // lbUnitID
            // 
            this.lbUnitID.Location = new System.Drawing.Point(2, 142);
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
            this.cmbUnitID.Location = new System.Drawing.Point(107, 139);
            this.cmbUnitID.Name = "cmbUnitID";
            this.cmbUnitID.Size = new System.Drawing.Size(174, 20);
            this.cmbUnitID.TabIndex = 7;
            this.cmbUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUnitID_KeyPress);
            // 
            // lbSPrice
            // 
            this.lbSPrice.Location = new System.Drawing.Point(2, 198);
            this.lbSPrice.Name = "lbSPrice";
            this.lbSPrice.Size = new System.Drawing.Size(100, 14);
            this.lbSPrice.TabIndex = 78;
            this.lbSPrice.Text = "销售价";
            this.lbSPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(107, 6);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(174, 21);
            this.txtID.TabIndex = 1;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            
            // 
            // txtCPrice
            // 
            this.txtCPrice.Location = new System.Drawing.Point(107, 165);
            this.txtCPrice.Name = "txtCPrice";
            this.txtCPrice.Size = new System.Drawing.Size(174, 21);
            this.txtCPrice.TabIndex = 8;
            this.txtCPrice.TextChanged += new System.EventHandler(this.txtCPrice_TextChanged);
            this.txtCPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCPrice_KeyPress);
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(107, 191);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(174, 21);
            this.txtSPrice.TabIndex = 10;
            this.txtSPrice.TextChanged += new System.EventHandler(this.txtSPrice_TextChanged);
            this.txtSPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSPrice_KeyPress);
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(107, 299);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(174, 21);
            this.txtRate.TabIndex = 11;
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            // 
            // txtAlarmStock
            // 
            this.txtAlarmStock.Location = new System.Drawing.Point(107, 326);
            this.txtAlarmStock.Name = "txtAlarmStock";
            this.txtAlarmStock.Size = new System.Drawing.Size(174, 21);
            this.txtAlarmStock.TabIndex = 12;
            this.txtAlarmStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarmStock_KeyPress);
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(107, 352);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(174, 21);
            this.txtOrderID.TabIndex = 13;
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
            // 
            // lbClass2
            // 
            this.lbClass2.Location = new System.Drawing.Point(2, 116);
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
            this.cmbClass2.Location = new System.Drawing.Point(107, 113);
            this.cmbClass2.Name = "cmbClass2";
            this.cmbClass2.Size = new System.Drawing.Size(174, 20);
            this.cmbClass2.TabIndex = 6;
            this.cmbClass2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbClass2_KeyPress);
            // 
            // txtWPrice
            // 
            this.txtWPrice.Location = new System.Drawing.Point(107, 244);
            this.txtWPrice.Name = "txtWPrice";
            this.txtWPrice.Size = new System.Drawing.Size(173, 21);
            this.txtWPrice.TabIndex = 9;
            this.txtWPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWPrice_KeyPress);
            // 
            // lbWPrice
            // 
            this.lbWPrice.Location = new System.Drawing.Point(34, 532);
            this.lbWPrice.Name = "lbWPrice";
            this.lbWPrice.Size = new System.Drawing.Size(100, 14);
            this.lbWPrice.TabIndex = 107;
            this.lbWPrice.Text = "二次加工价";
            this.lbWPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbWPrice.Visible = false;
            // 
            // chkIsShowClient
            // 
            this.chkIsShowClient.AutoSize = true;
            this.chkIsShowClient.Checked = true;
            this.chkIsShowClient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsShowClient.Location = new System.Drawing.Point(286, 249);
            this.chkIsShowClient.Name = "chkIsShowClient";
            this.chkIsShowClient.Size = new System.Drawing.Size(96, 16);
            this.chkIsShowClient.TabIndex = 116;
            this.chkIsShowClient.Text = "是否云端显示";
            this.chkIsShowClient.UseVisualStyleBackColor = true;
            this.chkIsShowClient.CheckedChanged += new System.EventHandler(this.chkIsShowClient_CheckedChanged);
            // 
            // chkIsDiscount
            // 
            this.chkIsDiscount.AutoSize = true;
            this.chkIsDiscount.Checked = true;
            this.chkIsDiscount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsDiscount.Location = new System.Drawing.Point(287, 355);
            this.chkIsDiscount.Name = "chkIsDiscount";
            this.chkIsDiscount.Size = new System.Drawing.Size(72, 16);
            this.chkIsDiscount.TabIndex = 115;
            this.chkIsDiscount.Text = "可否打折";
            this.chkIsDiscount.UseVisualStyleBackColor = true;
            // 
            // chkIsStop
            // 
            this.chkIsStop.AutoSize = true;
            this.chkIsStop.Location = new System.Drawing.Point(484, 530);
            this.chkIsStop.Name = "chkIsStop";
            this.chkIsStop.Size = new System.Drawing.Size(72, 16);
            this.chkIsStop.TabIndex = 117;
            this.chkIsStop.Text = "是否停售";
            this.chkIsStop.UseVisualStyleBackColor = true;
            this.chkIsStop.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(452, 250);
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
            this.lbMsg.Location = new System.Drawing.Point(388, 307);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(300, 15);
            this.lbMsg.TabIndex = 120;
            this.lbMsg.Text = "单击图片更换图片(图片适合大小：300×270)";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPlace
            // 
            this.lbPlace.Location = new System.Drawing.Point(0, 381);
            this.lbPlace.Name = "lbPlace";
            this.lbPlace.Size = new System.Drawing.Size(100, 14);
            this.lbPlace.TabIndex = 124;
            this.lbPlace.Text = "所属部门";
            this.lbPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(560, 455);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 38);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnSave_Enter);
            // 
            // btnRemark
            // 
            this.btnRemark.BackColor = System.Drawing.Color.Transparent;
            this.btnRemark.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnRemark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemark.FlatAppearance.BorderSize = 0;
            this.btnRemark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemark.Location = new System.Drawing.Point(481, 434);
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.Size = new System.Drawing.Size(15, 15);
            this.btnRemark.TabIndex = 111;
            this.btnRemark.UseVisualStyleBackColor = false;
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            this.btnRemark.Enter += new System.EventHandler(this.btnRemark_Enter);
            this.btnRemark.MouseLeave += new System.EventHandler(this.btnRemark_MouseLeave);
            this.btnRemark.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRemark_MouseMove);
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
            this.btnClass2.Location = new System.Drawing.Point(289, 115);
            this.btnClass2.Name = "btnClass2";
            this.btnClass2.Size = new System.Drawing.Size(15, 15);
            this.btnClass2.TabIndex = 110;
            this.btnClass2.UseVisualStyleBackColor = false;
            this.btnClass2.Visible = false;
            this.btnClass2.Click += new System.EventHandler(this.btnClass2_Click);
            this.btnClass2.Enter += new System.EventHandler(this.btnClass2_Enter);
            this.btnClass2.MouseLeave += new System.EventHandler(this.btnClass2_MouseLeave);
            this.btnClass2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnClass2_MouseMove);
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
            this.btnClass1.Location = new System.Drawing.Point(289, 90);
            this.btnClass1.Name = "btnClass1";
            this.btnClass1.Size = new System.Drawing.Size(15, 15);
            this.btnClass1.TabIndex = 109;
            this.btnClass1.UseVisualStyleBackColor = false;
            this.btnClass1.Visible = false;
            this.btnClass1.Click += new System.EventHandler(this.btnClass1_Click);
            this.btnClass1.Enter += new System.EventHandler(this.btnClass1_Enter);
            this.btnClass1.MouseLeave += new System.EventHandler(this.btnClass1_MouseLeave);
            this.btnClass1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnClass1_MouseMove);
            // 
            // pbMenuPic
            // 
            this.pbMenuPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMenuPic.Image = global::TortaVo.Properties.Resources.NoPic;
            this.pbMenuPic.Location = new System.Drawing.Point(388, 33);
            this.pbMenuPic.Name = "pbMenuPic";
            this.pbMenuPic.Size = new System.Drawing.Size(300, 270);
            this.pbMenuPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMenuPic.TabIndex = 84;
            this.pbMenuPic.TabStop = false;
            this.pbMenuPic.Click += new System.EventHandler(this.pbMenuPic_Click);
            // 
            // txtTime1
            // 
            this.txtTime1.Location = new System.Drawing.Point(481, 323);
            this.txtTime1.Name = "txtTime1";
            this.txtTime1.Size = new System.Drawing.Size(174, 21);
            
            this.txtTime1.TabIndex = 129;
            this.txtTime1.Text = "0";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(376, 329);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 130;
            this.label1.Text = "标准制作时间";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTime2
            // 
            this.txtTime2.Location = new System.Drawing.Point(481, 350);
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(174, 21);
            
            this.txtTime2.TabIndex = 131;
            this.txtTime2.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(376, 356);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 14);
            this.label5.TabIndex = 132;
            this.label5.Text = "警告制作时间";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(659, 328);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 133;
            this.label6.Text = "分";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(659, 356);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 134;
            this.label7.Text = "分";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(2, 252);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 14);
            this.label8.TabIndex = 136;
            this.label8.Text = "外卖平台销售价";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIsMCount
            // 
            this.txtIsMCount.Location = new System.Drawing.Point(107, 272);
            this.txtIsMCount.Name = "txtIsMCount";
            this.txtIsMCount.Size = new System.Drawing.Size(173, 21);
            
            this.txtIsMCount.TabIndex = 137;
            this.txtIsMCount.Text = "0";
            this.txtIsMCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIsMCount_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(2, 279);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 14);
            this.label9.TabIndex = 138;
            this.label9.Text = "外卖餐盒费";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMPrice
            // 
            this.txtMPrice.Location = new System.Drawing.Point(107, 218);
            this.txtMPrice.Name = "txtMPrice";
            this.txtMPrice.Size = new System.Drawing.Size(174, 21);
            
            this.txtMPrice.TabIndex = 140;
            this.txtMPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMPrice_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(2, 225);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 14);
            this.label10.TabIndex = 141;
            this.label10.Text = "会员价";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(390, 14);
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
            this.btnPhone.Location = new System.Drawing.Point(603, 12);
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
            this.pnlQR.Controls.Add(this.button1);
            this.pnlQR.Location = new System.Drawing.Point(388, 33);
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
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(34, 185);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(19, 15);
            this.button1.TabIndex = 145;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // cmbPlace
            // 
            this.cmbPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.Location = new System.Drawing.Point(105, 379);
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Size = new System.Drawing.Size(174, 20);
            this.cmbPlace.TabIndex = 146;
            // 
            // cmbBixuan
            // 
            this.cmbBixuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBixuan.FormattingEnabled = true;
            this.cmbBixuan.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cmbBixuan.Location = new System.Drawing.Point(105, 405);
            this.cmbBixuan.Name = "cmbBixuan";
            this.cmbBixuan.Size = new System.Drawing.Size(174, 20);
            this.cmbBixuan.TabIndex = 148;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(0, 407);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 14);
            this.label11.TabIndex = 147;
            this.label11.Text = "是否必须";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(283, 401);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(134, 26);
            this.label12.TabIndex = 149;
            this.label12.Text = "按开台客人数自动加单";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GoodsS
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(692, 505);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbBixuan);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbPlace);
            this.Controls.Add(this.pnlQR);
            this.Controls.Add(this.btnPhone);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtMPrice);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtIsMCount);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTime2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTime1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPlace);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.chkIsStop);
            this.Controls.Add(this.chkIsShowClient);
            this.Controls.Add(this.chkIsDiscount);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRemark);
            this.Controls.Add(this.btnClass2);
            this.Controls.Add(this.btnClass1);
            this.Controls.Add(this.txtWPrice);
            this.Controls.Add(this.lbWPrice);
            this.Controls.Add(this.lbClass2);
            this.Controls.Add(this.cmbClass2);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.txtAlarmStock);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.txtCPrice);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbAlarmStock);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkIsService);
            this.Controls.Add(this.chkIsStock);
            this.Controls.Add(this.pbMenuPic);
            this.Controls.Add(this.txtRemark1);
            this.Controls.Add(this.lbMenuID);
            this.Controls.Add(this.lbRate);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbCPrice);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbOrderID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbClass1);
            this.Controls.Add(this.cmbClass1);
            this.Controls.Add(this.lbUnitID);
            this.Controls.Add(this.cmbUnitID);
            this.Controls.Add(this.lbSPrice);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodsS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品信息管理";
            this.Load += new System.EventHandler(this.GoodsS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuPic)).EndInit();
            this.pnlQR.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            

        }

        #endregion

        private System.Windows.Forms.Label lbAlarmStock;
        private System.Windows.Forms.Label txtRemark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkIsService;
        private System.Windows.Forms.CheckBox chkIsStock;
        private System.Windows.Forms.PictureBox pbMenuPic;
        private System.Windows.Forms.TextBox txtRemark1;
        private System.Windows.Forms.Label lbMenuID;
        private System.Windows.Forms.Label lbRate;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbCPrice;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lbOrderID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbClass1;
        private System.Windows.Forms.ComboBox cmbClass1;
        private System.Windows.Forms.Label lbUnitID;
        private System.Windows.Forms.ComboBox cmbUnitID;
        private System.Windows.Forms.Label lbSPrice;
        private Common.Controls.NumTextBox txtID;
        private Common.Controls.NumTextBox txtCPrice;
        private Common.Controls.NumTextBox txtSPrice;
        private Common.Controls.NumTextBox txtRate;
        private Common.Controls.NumTextBox txtAlarmStock;
        private Common.Controls.NumTextBox txtOrderID;
        private System.Windows.Forms.Label lbClass2;
        private System.Windows.Forms.ComboBox cmbClass2;
        private Common.Controls.NumTextBox txtWPrice;
        private System.Windows.Forms.Label lbWPrice;
        private System.Windows.Forms.Button btnClass1;
        private System.Windows.Forms.Button btnClass2;
        private System.Windows.Forms.Button btnRemark;
        private Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.CheckBox chkIsShowClient;
        private System.Windows.Forms.CheckBox chkIsDiscount;
        private System.Windows.Forms.CheckBox chkIsStop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label lbPlace;
        private Common.Controls.NumTextBox txtTime1;
        private System.Windows.Forms.Label label1;
        private Common.Controls.NumTextBox txtTime2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Common.Controls.NumTextBox txtIsMCount;
        private System.Windows.Forms.Label label9;
        private Common.Controls.NumTextBox txtMPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel btnPhone;
        private System.Windows.Forms.Panel pnlQR;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cmbPlace;
        private System.Windows.Forms.ComboBox cmbBixuan;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
    }
}
