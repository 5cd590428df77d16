namespace TortaVo.IXVELIN.Talretec
{
    partial class ElemeGoods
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElemeGoods));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvZalnotia = new System.Windows.Forms.DataGridView();
            this.MenuID10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNew = new TortaVo.Common.Controls.ImageButton();
            this.cmbClassE = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbClassE1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gvMeituan = new System.Windows.Forms.DataGridView();
            this.MenuName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbClassH = new System.Windows.Forms.ComboBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbClassH1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.bar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.gvZalnotia)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMeituan)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "cup.png");
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 160;
            // 
            // gvZalnotia
            // 
            this.gvZalnotia.AllowUserToAddRows = false;
            this.gvZalnotia.AllowUserToDeleteRows = false;
            this.gvZalnotia.AllowUserToOrderColumns = true;
            this.gvZalnotia.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvZalnotia.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvZalnotia.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvZalnotia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvZalnotia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuName,
            this.MenuID10,
            this.MenuID11,
            this.MenuID12,
            this.dataGridViewTextBoxColumn6});
            this.gvZalnotia.EnableHeadersVisualStyles = false;
            this.gvZalnotia.Location = new System.Drawing.Point(6, 98);
            this.gvZalnotia.MultiSelect = false;
            this.gvZalnotia.Name = "gvZalnotia";
            this.gvZalnotia.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvZalnotia.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvZalnotia.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvZalnotia.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvZalnotia.RowTemplate.Height = 23;
            this.gvZalnotia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvZalnotia.Size = new System.Drawing.Size(391, 453);
            this.gvZalnotia.TabIndex = 117;
            // 
            // MenuID10
            // 
            this.MenuID10.DataPropertyName = "MenuID10";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID10.DefaultCellStyle = dataGridViewCellStyle4;
            this.MenuID10.HeaderText = "星河收银编号";
            this.MenuID10.Name = "MenuID10";
            this.MenuID10.ReadOnly = true;
            // 
            // MenuID11
            // 
            this.MenuID11.DataPropertyName = "MenuID11";
            this.MenuID11.HeaderText = "饿了么编号";
            this.MenuID11.Name = "MenuID11";
            this.MenuID11.ReadOnly = true;
            // 
            // MenuID12
            // 
            this.MenuID12.DataPropertyName = "MenuID12";
            this.MenuID12.HeaderText = "MenuID12";
            this.MenuID12.Name = "MenuID12";
            this.MenuID12.ReadOnly = true;
            this.MenuID12.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNew.BackgroundImage")));
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.ForeColor = System.Drawing.Color.Cyan;
            this.btnNew.Location = new System.Drawing.Point(419, 178);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(82, 29);
            this.btnNew.TabIndex = 210;
            this.btnNew.Text = "> 新建 >";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // cmbClassE
            // 
            this.cmbClassE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassE.FormattingEnabled = true;
            this.cmbClassE.Location = new System.Drawing.Point(88, 26);
            this.cmbClassE.Name = "cmbClassE";
            this.cmbClassE.Size = new System.Drawing.Size(158, 20);
            this.cmbClassE.TabIndex = 121;
            this.cmbClassE.SelectedIndexChanged += new System.EventHandler(this.cmbClassE_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 17);
            this.label3.TabIndex = 120;
            this.label3.Text = "商品大类";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbClassE1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmbClassE);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.gvMeituan);
            this.groupBox2.Location = new System.Drawing.Point(507, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(402, 553);
            this.groupBox2.TabIndex = 201;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "未映射的饿了么菜品分类";
            // 
            // cmbClassE1
            // 
            this.cmbClassE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassE1.FormattingEnabled = true;
            this.cmbClassE1.Location = new System.Drawing.Point(88, 59);
            this.cmbClassE1.Name = "cmbClassE1";
            this.cmbClassE1.Size = new System.Drawing.Size(158, 20);
            this.cmbClassE1.TabIndex = 125;
            this.cmbClassE1.SelectedIndexChanged += new System.EventHandler(this.cmbClassE1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(13, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 17);
            this.label5.TabIndex = 124;
            this.label5.Text = "商品小类";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gvMeituan
            // 
            this.gvMeituan.AllowUserToAddRows = false;
            this.gvMeituan.AllowUserToDeleteRows = false;
            this.gvMeituan.AllowUserToOrderColumns = true;
            this.gvMeituan.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMeituan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMeituan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvMeituan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMeituan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuName2,
            this.MenuID21,
            this.MenuID20,
            this.MenuID22,
            this.del,
            this.dataGridViewTextBoxColumn5});
            this.gvMeituan.EnableHeadersVisualStyles = false;
            this.gvMeituan.Location = new System.Drawing.Point(6, 94);
            this.gvMeituan.MultiSelect = false;
            this.gvMeituan.Name = "gvMeituan";
            this.gvMeituan.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMeituan.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvMeituan.RowHeadersVisible = false;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMeituan.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gvMeituan.RowTemplate.Height = 23;
            this.gvMeituan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMeituan.Size = new System.Drawing.Size(390, 453);
            this.gvMeituan.TabIndex = 118;
            this.gvMeituan.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMeituan_CellContentClick);
            // 
            // MenuName2
            // 
            this.MenuName2.DataPropertyName = "MenuName2";
            this.MenuName2.HeaderText = "名称";
            this.MenuName2.Name = "MenuName2";
            this.MenuName2.ReadOnly = true;
            this.MenuName2.Width = 180;
            // 
            // MenuID21
            // 
            this.MenuID21.DataPropertyName = "MenuID21";
            this.MenuID21.HeaderText = "饿了么编码";
            this.MenuID21.Name = "MenuID21";
            this.MenuID21.ReadOnly = true;
            // 
            // MenuID20
            // 
            this.MenuID20.DataPropertyName = "MenuID20";
            this.MenuID20.HeaderText = "MenuID20";
            this.MenuID20.Name = "MenuID20";
            this.MenuID20.ReadOnly = true;
            this.MenuID20.Visible = false;
            // 
            // MenuID22
            // 
            this.MenuID22.DataPropertyName = "MenuID22";
            this.MenuID22.HeaderText = "MenuID22";
            this.MenuID22.Name = "MenuID22";
            this.MenuID22.ReadOnly = true;
            this.MenuID22.Visible = false;
            // 
            // del
            // 
            this.del.HeaderText = "删除";
            this.del.LinkColor = System.Drawing.Color.Red;
            this.del.Name = "del";
            this.del.ReadOnly = true;
            this.del.Text = "删除";
            this.del.UseColumnTextForLinkValue = true;
            this.del.Width = 70;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // cmbClassH
            // 
            this.cmbClassH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassH.FormattingEnabled = true;
            this.cmbClassH.Location = new System.Drawing.Point(81, 26);
            this.cmbClassH.Name = "cmbClassH";
            this.cmbClassH.Size = new System.Drawing.Size(158, 20);
            this.cmbClassH.TabIndex = 119;
            this.cmbClassH.SelectedIndexChanged += new System.EventHandler(this.cmbClassH_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(719, 584);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 35);
            this.btnOK.TabIndex = 202;
            this.btnOK.Text = "确认映射";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbClassH1);
            this.groupBox1.Controls.Add(this.cmbClassH);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gvZalnotia);
            this.groupBox1.Location = new System.Drawing.Point(9, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 557);
            this.groupBox1.TabIndex = 200;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "星河收银菜品映射状态";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 17);
            this.label4.TabIndex = 123;
            this.label4.Text = "商品小类";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbClassH1
            // 
            this.cmbClassH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassH1.FormattingEnabled = true;
            this.cmbClassH1.Location = new System.Drawing.Point(81, 63);
            this.cmbClassH1.Name = "cmbClassH1";
            this.cmbClassH1.Size = new System.Drawing.Size(158, 20);
            this.cmbClassH1.TabIndex = 122;
            this.cmbClassH1.SelectedIndexChanged += new System.EventHandler(this.cmbClassH1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 17);
            this.label1.TabIndex = 118;
            this.label1.Text = "商品大类";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(25, 584);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 12);
            this.lblTime.TabIndex = 209;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(542, 585);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(0, 12);
            this.lblSize.TabIndex = 208;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(397, 585);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(0, 12);
            this.lblState.TabIndex = 207;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(186, 585);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(0, 12);
            this.lblSpeed.TabIndex = 206;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 584);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 12);
            this.label2.TabIndex = 205;
            this.label2.Text = "把星河收银的菜品分类和饿了么方的菜品分类建立了一一对应关系，实现了菜品数据的双向打通";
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
            this.btnDel.Location = new System.Drawing.Point(419, 317);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 204;
            this.btnDel.Text = "> 取消 >";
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
            this.btnAdd.Location = new System.Drawing.Point(419, 249);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 203;
            this.btnAdd.Text = "< 映射 <";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // bar
            // 
            this.bar.Location = new System.Drawing.Point(9, 605);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(698, 14);
            this.bar.TabIndex = 211;
            this.bar.Visible = false;
            // 
            // ElemeGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 632);
            this.Controls.Add(this.bar);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Name = "ElemeGoods";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "饿了么商品映射";
            this.Load += new System.EventHandler(this.ElemeGoods_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvZalnotia)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMeituan)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridView gvZalnotia;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID10;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID11;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private TortaVo.Common.Controls.ImageButton btnNew;
        private System.Windows.Forms.ComboBox cmbClassE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView gvMeituan;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID21;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID20;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID22;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.ComboBox cmbClassH;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label label2;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private System.Windows.Forms.ProgressBar bar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbClassH1;
        private System.Windows.Forms.ComboBox cmbClassE1;
        private System.Windows.Forms.Label label5;
    }
}
