namespace TortaVo.IXVELIN.StockInfo
{
    partial class PurchaseS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chkPrice = new System.Windows.Forms.CheckBox();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lbSprice = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbPaid = new System.Windows.Forms.Label();
            this.txtPayables = new System.Windows.Forms.Label();
            this.lbPayables = new System.Windows.Forms.Label();
            this.lbManifestID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.lbSupplier = new System.Windows.Forms.Label();
            this.txtManifestID = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.gvGoods0 = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvGoods1 = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPaid = new TortaVo.Common.Controls.NumTextBox();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtAmount = new TortaVo.Common.Controls.NumTextBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.lbStrDate = new System.Windows.Forms.Label();
            this.strDate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.Location = new System.Drawing.Point(699, 75);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(84, 16);
            this.chkPrice.TabIndex = 89;
            this.chkPrice.Text = "调整成本价";
            this.chkPrice.UseVisualStyleBackColor = true;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.Location = new System.Drawing.Point(80, 39);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(269, 20);
            this.cmbSupplier.TabIndex = 88;
            // 
            // lbSprice
            // 
            this.lbSprice.Location = new System.Drawing.Point(351, 170);
            this.lbSprice.Name = "lbSprice";
            this.lbSprice.Size = new System.Drawing.Size(31, 18);
            this.lbSprice.TabIndex = 85;
            this.lbSprice.Text = "单价";
            this.lbSprice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(351, 206);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(33, 18);
            this.lbAmount.TabIndex = 84;
            this.lbAmount.Text = "数量";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPaid
            // 
            this.lbPaid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPaid.ForeColor = System.Drawing.Color.Red;
            this.lbPaid.Location = new System.Drawing.Point(424, 130);
            this.lbPaid.Name = "lbPaid";
            this.lbPaid.Size = new System.Drawing.Size(72, 23);
            this.lbPaid.TabIndex = 82;
            this.lbPaid.Text = "实付帐款";
            this.lbPaid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPayables
            // 
            this.txtPayables.BackColor = System.Drawing.Color.White;
            this.txtPayables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPayables.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayables.ForeColor = System.Drawing.Color.Blue;
            this.txtPayables.Location = new System.Drawing.Point(503, 99);
            this.txtPayables.Name = "txtPayables";
            this.txtPayables.Size = new System.Drawing.Size(105, 21);
            this.txtPayables.TabIndex = 81;
            this.txtPayables.Text = "0";
            this.txtPayables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPayables
            // 
            this.lbPayables.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPayables.ForeColor = System.Drawing.Color.Blue;
            this.lbPayables.Location = new System.Drawing.Point(428, 99);
            this.lbPayables.Name = "lbPayables";
            this.lbPayables.Size = new System.Drawing.Size(72, 23);
            this.lbPayables.TabIndex = 80;
            this.lbPayables.Text = "应付帐款";
            this.lbPayables.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbManifestID
            // 
            this.lbManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbManifestID.ForeColor = System.Drawing.Color.Red;
            this.lbManifestID.Location = new System.Drawing.Point(596, 6);
            this.lbManifestID.Name = "lbManifestID";
            this.lbManifestID.Size = new System.Drawing.Size(87, 19);
            this.lbManifestID.TabIndex = 79;
            this.lbManifestID.Text = "货单编号：";
            this.lbManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(275, 72);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(74, 21);
            this.txtQueryID.TabIndex = 78;
            this.txtQueryID.TextChanged += new System.EventHandler(this.txtQueryID_TextChanged);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(205, 72);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(64, 23);
            this.lbQueryID.TabIndex = 77;
            this.lbQueryID.Text = "编码/简拼";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(438, 41);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(345, 21);
            this.txtRemark.TabIndex = 76;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(391, 39);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(41, 23);
            this.lbRemark.TabIndex = 75;
            this.lbRemark.Text = "备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSupplier
            // 
            this.lbSupplier.Location = new System.Drawing.Point(9, 39);
            this.lbSupplier.Name = "lbSupplier";
            this.lbSupplier.Size = new System.Drawing.Size(64, 23);
            this.lbSupplier.TabIndex = 72;
            this.lbSupplier.Text = "供货商";
            this.lbSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManifestID
            // 
            this.txtManifestID.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtManifestID.ForeColor = System.Drawing.Color.Red;
            this.txtManifestID.Location = new System.Drawing.Point(682, 6);
            this.txtManifestID.Name = "txtManifestID";
            this.txtManifestID.Size = new System.Drawing.Size(101, 19);
            this.txtManifestID.TabIndex = 71;
            this.txtManifestID.Text = "JH20100919001";
            this.txtManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnSave.Location = new System.Drawing.Point(674, 99);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(109, 53);
            this.btnSave.TabIndex = 90;
            this.btnSave.Text = "采购确认";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.Red;
            this.btnDel.Location = new System.Drawing.Point(353, 313);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 92;
            this.btnDel.Text = "< 删除 <";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(353, 243);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 91;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gvGoods0
            // 
            this.gvGoods0.AllowUserToAddRows = false;
            this.gvGoods0.AllowUserToDeleteRows = false;
            this.gvGoods0.AllowUserToOrderColumns = true;
            this.gvGoods0.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods0.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.CPrice,
            this.Stock,
            this.dataGridViewTextBoxColumn6});
            this.gvGoods0.EnableHeadersVisualStyles = false;
            this.gvGoods0.Location = new System.Drawing.Point(12, 99);
            this.gvGoods0.MultiSelect = false;
            this.gvGoods0.Name = "gvGoods0";
            this.gvGoods0.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods0.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods0.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvGoods0.RowTemplate.Height = 23;
            this.gvGoods0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods0.Size = new System.Drawing.Size(337, 389);
            this.gvGoods0.TabIndex = 93;
            this.gvGoods0.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvGoods0_CellMouseClick);
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID.DefaultCellStyle = dataGridViewCellStyle4;
            this.MenuID.HeaderText = "编码";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 60;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 130;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "单价";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Width = 60;
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            this.Stock.HeaderText = "库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 60;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // gvGoods1
            // 
            this.gvGoods1.AllowUserToAddRows = false;
            this.gvGoods1.AllowUserToDeleteRows = false;
            this.gvGoods1.AllowUserToOrderColumns = true;
            this.gvGoods1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvGoods1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.CPrice0,
            this.Amount,
            this.Price,
            this.GoodsID,
            this.dataGridViewTextBoxColumn5});
            this.gvGoods1.EnableHeadersVisualStyles = false;
            this.gvGoods1.Location = new System.Drawing.Point(441, 158);
            this.gvGoods1.MultiSelect = false;
            this.gvGoods1.Name = "gvGoods1";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvGoods1.RowHeadersVisible = false;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods1.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gvGoods1.RowTemplate.Height = 23;
            this.gvGoods1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods1.Size = new System.Drawing.Size(342, 328);
            this.gvGoods1.TabIndex = 94;
            this.gvGoods1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvGoods1_CellValueChanged);
            this.gvGoods1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gvGoods1_CellValidating);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.Width = 130;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice";
            this.CPrice0.HeaderText = "单价";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.Width = 60;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.Width = 70;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.Visible = false;
            this.GoodsID.Width = 5;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // txtPaid
            // 
            this.txtPaid.Location = new System.Drawing.Point(503, 131);
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Size = new System.Drawing.Size(105, 21);
            this.txtPaid.TabIndex = 95;
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(385, 170);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(47, 21);
            this.txtSPrice.TabIndex = 96;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(385, 203);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(47, 21);
            this.txtAmount.TabIndex = 97;
            this.txtAmount.Text = "1";
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("宋体", 12F);
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(12, 9);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(280, 16);
            this.lbMsg.TabIndex = 145;
            this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
            this.lbMsg.Visible = false;
            // 
            // lbStrDate
            // 
            this.lbStrDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStrDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStrDate.Location = new System.Drawing.Point(6, 71);
            this.lbStrDate.Name = "lbStrDate";
            this.lbStrDate.Size = new System.Drawing.Size(68, 24);
            this.lbStrDate.TabIndex = 146;
            this.lbStrDate.Text = "采购日期";
            this.lbStrDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // strDate
            // 
            this.strDate.CustomFormat = "yyyy-MM-dd";
            this.strDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.strDate.Location = new System.Drawing.Point(80, 71);
            this.strDate.Name = "strDate";
            this.strDate.Size = new System.Drawing.Size(105, 21);
            this.strDate.TabIndex = 147;
            // 
            // PurchaseS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 500);
            this.Controls.Add(this.lbStrDate);
            this.Controls.Add(this.strDate);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.txtPaid);
            this.Controls.Add(this.gvGoods1);
            this.Controls.Add(this.gvGoods0);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.cmbSupplier);
            this.Controls.Add(this.lbSprice);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.lbPaid);
            this.Controls.Add(this.txtPayables);
            this.Controls.Add(this.lbPayables);
            this.Controls.Add(this.lbManifestID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.lbSupplier);
            this.Controls.Add(this.txtManifestID);
            this.Name = "PurchaseS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "采购进货管理";
            this.Load += new System.EventHandler(this.PurchaseS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkPrice;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private System.Windows.Forms.Label lbSprice;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label lbPaid;
        private System.Windows.Forms.Label txtPayables;
        private System.Windows.Forms.Label lbPayables;
        private System.Windows.Forms.Label lbManifestID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbSupplier;
        private System.Windows.Forms.Label txtManifestID;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private System.Windows.Forms.DataGridView gvGoods0;
        private System.Windows.Forms.DataGridView gvGoods1;
        private TortaVo.Common.Controls.NumTextBox txtPaid;
        private TortaVo.Common.Controls.NumTextBox txtSPrice;
        private TortaVo.Common.Controls.NumTextBox txtAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label lbStrDate;
        private System.Windows.Forms.DateTimePicker strDate;
    }
}
