namespace TortaVo.IXVELIN.BaseInfo
{
    partial class GoodsM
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbType = new System.Windows.Forms.GroupBox();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSubAdd = new TortaVo.Common.Controls.ImageButton();
            this.gvMenu = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QueryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsSale = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsCompo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsStock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsDiscount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsStop = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsService = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsShowClient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RemarkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChainMenu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.gvSubMenu = new System.Windows.Forms.DataGridView();
            this.SpeckName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pbMenuImg = new System.Windows.Forms.PictureBox();
            this.gbType.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuImg)).BeginInit();
            this.SuspendLayout();
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.tvClass);
            this.gbType.Controls.Add(this.toolStrip1);
            this.gbType.Location = new System.Drawing.Point(2, 2);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(220, 564);
            this.gbType.TabIndex = 0;
            this.gbType.TabStop = false;
            this.gbType.Text = "商品类信息";
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(6, 75);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new System.Drawing.Size(207, 483);
            this.tvClass.TabIndex = 1;
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "folder.png");
            this.imageList1.Images.SetKeyName(2, "page.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStrip1.Location = new System.Drawing.Point(17, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(200, 70);
            this.toolStrip1.TabIndex = 35;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Font = new System.Drawing.Font("宋体", 1F);
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(54, 49);
            this.toolStripButton1.Text = "新建商品类";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(54, 49);
            this.toolStripButton2.Text = "修改商品类";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(54, 49);
            this.toolStripButton3.Text = "删除商品类";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.txtID);
            this.gbGoods.Controls.Add(this.lbID);
            this.gbGoods.Controls.Add(this.btnFind);
            this.gbGoods.Controls.Add(this.btnSubAdd);
            this.gbGoods.Controls.Add(this.gvMenu);
            this.gbGoods.Controls.Add(this.tsBtn0);
            this.gbGoods.Controls.Add(this.gvSubMenu);
            this.gbGoods.Controls.Add(this.pbMenuImg);
            this.gbGoods.Location = new System.Drawing.Point(228, 2);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(714, 564);
            this.gbGoods.TabIndex = 13;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(572, 32);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(75, 21);
            this.txtID.TabIndex = 127;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(419, 38);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(147, 15);
            this.lbID.TabIndex = 128;
            this.lbID.Text = "商品代码/拼音码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(654, 17);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 126;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            // 
            // btnSubAdd
            // 
            this.btnSubAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSubAdd.BackgroundImage")));
            this.btnSubAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubAdd.FlatAppearance.BorderSize = 0;
            this.btnSubAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubAdd.ForeColor = System.Drawing.Color.White;
            this.btnSubAdd.Location = new System.Drawing.Point(220, 376);
            this.btnSubAdd.Name = "btnSubAdd";
            this.btnSubAdd.Size = new System.Drawing.Size(95, 22);
            this.btnSubAdd.TabIndex = 35;
            this.btnSubAdd.Text = "规格管理";
            this.btnSubAdd.UseVisualStyleBackColor = true;
            this.btnSubAdd.Click += new System.EventHandler(this.btnSubAdd_Click);
            // 
            // gvMenu
            // 
            this.gvMenu.AllowUserToAddRows = false;
            this.gvMenu.AllowUserToDeleteRows = false;
            this.gvMenu.AllowUserToOrderColumns = true;
            this.gvMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName0,
            this.MenuName1,
            this.QueryID,
            this.ClassName,
            this.UnitName,
            this.Rate,
            this.IsSale,
            this.IsCompo,
            this.IsStock,
            this.IsDiscount,
            this.IsStop,
            this.IsService,
            this.IsShowClient,
            this.RemarkName,
            this.colAuto,
            this.IsChainMenu});
            this.gvMenu.EnableHeadersVisualStyles = false;
            this.gvMenu.Location = new System.Drawing.Point(6, 75);
            this.gvMenu.MultiSelect = false;
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.ReadOnly = true;
            this.gvMenu.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenu.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenu.RowTemplate.Height = 23;
            this.gvMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenu.Size = new System.Drawing.Size(702, 291);
            this.gvMenu.TabIndex = 14;
            this.gvMenu.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseClick);
            this.gvMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseDoubleClick);
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "菜品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "菜品名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.Width = 150;
            // 
            // MenuName1
            // 
            this.MenuName1.DataPropertyName = "MenuName1";
            this.MenuName1.HeaderText = "菜品名称(外)";
            this.MenuName1.Name = "MenuName1";
            this.MenuName1.ReadOnly = true;
            this.MenuName1.Visible = false;
            this.MenuName1.Width = 150;
            // 
            // QueryID
            // 
            this.QueryID.DataPropertyName = "QueryID";
            this.QueryID.HeaderText = "拼音码";
            this.QueryID.Name = "QueryID";
            this.QueryID.ReadOnly = true;
            this.QueryID.Width = 120;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品分类";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 150;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "计量单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "Rate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.Rate.DefaultCellStyle = dataGridViewCellStyle3;
            this.Rate.HeaderText = "提成";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Width = 70;
            // 
            // IsSale
            // 
            this.IsSale.DataPropertyName = "IsSale";
            this.IsSale.HeaderText = "原材料";
            this.IsSale.Name = "IsSale";
            this.IsSale.ReadOnly = true;
            this.IsSale.Width = 60;
            // 
            // IsCompo
            // 
            this.IsCompo.DataPropertyName = "IsCompo";
            this.IsCompo.HeaderText = "套餐";
            this.IsCompo.Name = "IsCompo";
            this.IsCompo.ReadOnly = true;
            this.IsCompo.Width = 60;
            // 
            // IsStock
            // 
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "库存";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Width = 60;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "打折";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Width = 60;
            // 
            // IsStop
            // 
            this.IsStop.DataPropertyName = "IsStop";
            this.IsStop.HeaderText = "停售";
            this.IsStop.Name = "IsStop";
            this.IsStop.ReadOnly = true;
            this.IsStop.Width = 60;
            // 
            // IsService
            // 
            this.IsService.DataPropertyName = "IsService";
            this.IsService.HeaderText = "服务费";
            this.IsService.Name = "IsService";
            this.IsService.ReadOnly = true;
            this.IsService.Width = 60;
            // 
            // IsShowClient
            // 
            this.IsShowClient.DataPropertyName = "IsShowClient";
            this.IsShowClient.HeaderText = "终端显示";
            this.IsShowClient.Name = "IsShowClient";
            this.IsShowClient.ReadOnly = true;
            this.IsShowClient.Width = 60;
            // 
            // RemarkName
            // 
            this.RemarkName.DataPropertyName = "RemarkName";
            this.RemarkName.HeaderText = "口味备注";
            this.RemarkName.Name = "RemarkName";
            this.RemarkName.ReadOnly = true;
            this.RemarkName.Width = 200;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "Column1";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // IsChainMenu
            // 
            this.IsChainMenu.DataPropertyName = "IsChainMenu";
            this.IsChainMenu.HeaderText = "IsChainMenu";
            this.IsChainMenu.Name = "IsChainMenu";
            this.IsChainMenu.ReadOnly = true;
            this.IsChainMenu.Visible = false;
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new System.Drawing.Point(7, 17);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(250, 70);
            this.tsBtn0.TabIndex = 34;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建商品类";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改商品类";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除商品类";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvSubMenu
            // 
            this.gvSubMenu.AllowUserToAddRows = false;
            this.gvSubMenu.AllowUserToDeleteRows = false;
            this.gvSubMenu.AllowUserToOrderColumns = true;
            this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SpeckName,
            this.SPrice,
            this.CPrice,
            this.MPrice,
            this.dataGridViewTextBoxColumn5});
            this.gvSubMenu.EnableHeadersVisualStyles = false;
            this.gvSubMenu.Location = new System.Drawing.Point(220, 404);
            this.gvSubMenu.MultiSelect = false;
            this.gvSubMenu.Name = "gvSubMenu";
            this.gvSubMenu.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvSubMenu.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvSubMenu.RowTemplate.Height = 23;
            this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSubMenu.Size = new System.Drawing.Size(488, 154);
            this.gvSubMenu.TabIndex = 15;
            // 
            // SpeckName
            // 
            this.SpeckName.DataPropertyName = "SpeckName";
            this.SpeckName.HeaderText = "规格名称";
            this.SpeckName.Name = "SpeckName";
            this.SpeckName.ReadOnly = true;
            this.SpeckName.Width = 150;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.SPrice.HeaderText = "销售价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.CPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.CPrice.HeaderText = "成本价";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.MPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.MPrice.HeaderText = "外卖价";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // pbMenuImg
            // 
            this.pbMenuImg.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbMenuImg.ErrorImage")));
            this.pbMenuImg.Image = global::TortaVo.Properties.Resources.NoPic;
            this.pbMenuImg.Location = new System.Drawing.Point(7, 372);
            this.pbMenuImg.Name = "pbMenuImg";
            this.pbMenuImg.Size = new System.Drawing.Size(207, 186);
            this.pbMenuImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMenuImg.TabIndex = 13;
            this.pbMenuImg.TabStop = false;
            // 
            // GoodsM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(944, 568);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.gbType);
            this.Name = "GoodsM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品信息管理";
            this.Load += new System.EventHandler(this.GoodsM_Load);
            this.gbType.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbGoods.ResumeLayout(false);
            this.gbGoods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.TreeView tvClass;
        private System.Windows.Forms.GroupBox gbGoods;
        private System.Windows.Forms.PictureBox pbMenuImg;
        private System.Windows.Forms.DataGridView gvMenu;
        private System.Windows.Forms.DataGridView gvSubMenu;
        private System.Windows.Forms.ToolStrip tsBtn0;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnSubAdd;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpeckName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn QueryID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsSale;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsCompo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsStock;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsDiscount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsStop;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsService;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsShowClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsChainMenu;
    }
}
