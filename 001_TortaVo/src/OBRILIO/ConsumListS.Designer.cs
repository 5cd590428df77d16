namespace TortaVo.OBRILIO
{
    partial class ConsumListS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsumListS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnFind = new System.Windows.Forms.Button();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.lbStrDate = new System.Windows.Forms.Label();
            this.strDate = new System.Windows.Forms.DateTimePicker();
            this.endDate = new System.Windows.Forms.DateTimePicker();
            this.btnDate = new System.Windows.Forms.Button();
            this.lbInputID = new System.Windows.Forms.Label();
            this.txtInputID = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnback = new System.Windows.Forms.ToolStripButton();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvManifest = new System.Windows.Forms.DataGridView();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StrTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConsumPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckInFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SettleType1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Memos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SettleType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckInFlag1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.MenuName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDate.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnQuery0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(864, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(60, 60);
            this.btnFind.TabIndex = 151;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = System.Drawing.Color.White;
            this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lbMonth1);
            this.pnlDate.Controls.Add(this.lbQianDay);
            this.pnlDate.Controls.Add(this.lbMonth2);
            this.pnlDate.Controls.Add(this.lbWeek1);
            this.pnlDate.Controls.Add(this.lbMonth3);
            this.pnlDate.Controls.Add(this.lbYesterday);
            this.pnlDate.Controls.Add(this.lbToDay);
            this.pnlDate.Location = new System.Drawing.Point(704, 57);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 152;
            this.pnlDate.Visible = false;
            // 
            // lbMonth1
            // 
            this.lbMonth1.Location = new System.Drawing.Point(2, 96);
            this.lbMonth1.Name = "lbMonth1";
            this.lbMonth1.Size = new System.Drawing.Size(100, 23);
            this.lbMonth1.TabIndex = 18;
            this.lbMonth1.Text = "最近一个月";
            this.lbMonth1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth1.Click += new System.EventHandler(this.label_Click);
            // 
            // lbQianDay
            // 
            this.lbQianDay.Location = new System.Drawing.Point(3, 50);
            this.lbQianDay.Name = "lbQianDay";
            this.lbQianDay.Size = new System.Drawing.Size(100, 23);
            this.lbQianDay.TabIndex = 3;
            this.lbQianDay.Text = "前天";
            this.lbQianDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbQianDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbQianDay.Click += new System.EventHandler(this.label_Click);
            // 
            // lbMonth2
            // 
            this.lbMonth2.Location = new System.Drawing.Point(2, 119);
            this.lbMonth2.Name = "lbMonth2";
            this.lbMonth2.Size = new System.Drawing.Size(100, 23);
            this.lbMonth2.TabIndex = 17;
            this.lbMonth2.Text = "本月";
            this.lbMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth2.Click += new System.EventHandler(this.label_Click);
            // 
            // lbWeek1
            // 
            this.lbWeek1.Location = new System.Drawing.Point(3, 73);
            this.lbWeek1.Name = "lbWeek1";
            this.lbWeek1.Size = new System.Drawing.Size(100, 23);
            this.lbWeek1.TabIndex = 2;
            this.lbWeek1.Text = "最近7天";
            this.lbWeek1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbWeek1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbWeek1.Click += new System.EventHandler(this.label_Click);
            // 
            // lbMonth3
            // 
            this.lbMonth3.Location = new System.Drawing.Point(3, 142);
            this.lbMonth3.Name = "lbMonth3";
            this.lbMonth3.Size = new System.Drawing.Size(100, 23);
            this.lbMonth3.TabIndex = 16;
            this.lbMonth3.Text = "上月";
            this.lbMonth3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth3.Click += new System.EventHandler(this.label_Click);
            // 
            // lbYesterday
            // 
            this.lbYesterday.Location = new System.Drawing.Point(4, 27);
            this.lbYesterday.Name = "lbYesterday";
            this.lbYesterday.Size = new System.Drawing.Size(100, 23);
            this.lbYesterday.TabIndex = 1;
            this.lbYesterday.Text = "昨天";
            this.lbYesterday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbYesterday.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbYesterday.Click += new System.EventHandler(this.label_Click);
            // 
            // lbToDay
            // 
            this.lbToDay.BackColor = System.Drawing.Color.Gainsboro;
            this.lbToDay.Location = new System.Drawing.Point(4, 4);
            this.lbToDay.Name = "lbToDay";
            this.lbToDay.Size = new System.Drawing.Size(100, 23);
            this.lbToDay.TabIndex = 0;
            this.lbToDay.Text = "今天";
            this.lbToDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbToDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbToDay.Click += new System.EventHandler(this.label_Click);
            // 
            // lbEndDate
            // 
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.Location = new System.Drawing.Point(629, 35);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(68, 24);
            this.lbEndDate.TabIndex = 148;
            this.lbEndDate.Text = "结束日期";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStrDate
            // 
            this.lbStrDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStrDate.Location = new System.Drawing.Point(459, 35);
            this.lbStrDate.Name = "lbStrDate";
            this.lbStrDate.Size = new System.Drawing.Size(68, 24);
            this.lbStrDate.TabIndex = 146;
            this.lbStrDate.Text = "开始日期";
            this.lbStrDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // strDate
            // 
            this.strDate.CustomFormat = "yyyy-MM-dd";
            this.strDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.strDate.Location = new System.Drawing.Point(533, 35);
            this.strDate.Name = "strDate";
            this.strDate.Size = new System.Drawing.Size(90, 21);
            this.strDate.TabIndex = 147;
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "yyyy-MM-dd";
            this.endDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDate.Location = new System.Drawing.Point(704, 35);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(90, 21);
            this.endDate.TabIndex = 149;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = ((System.Drawing.Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new System.Drawing.Point(792, 35);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 150;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // lbInputID
            // 
            this.lbInputID.BackColor = System.Drawing.Color.Transparent;
            this.lbInputID.Location = new System.Drawing.Point(410, 8);
            this.lbInputID.Name = "lbInputID";
            this.lbInputID.Size = new System.Drawing.Size(117, 24);
            this.lbInputID.TabIndex = 153;
            this.lbInputID.Text = "餐台/账单号";
            this.lbInputID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInputID
            // 
            this.txtInputID.Location = new System.Drawing.Point(534, 8);
            this.txtInputID.Name = "txtInputID";
            this.txtInputID.Size = new System.Drawing.Size(278, 21);
            this.txtInputID.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(60, 60);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnback});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(932, 67);
            this.toolStrip1.TabIndex = 155;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.Image = global::TortaVo.Properties.Resources.btnTagPrint0;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(64, 64);
            this.btnPrint.Text = "顾客开单";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnback
            // 
            this.btnback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnback.Image = global::TortaVo.Properties.Resources.btnBack0;
            this.btnback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnback.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.btnback.Name = "btnback";
            this.btnback.Size = new System.Drawing.Size(64, 64);
            this.btnback.Text = "增加消费";
            this.btnback.Click += new System.EventHandler(this.btnback_Click);
            // 
            // gbGoods
            // 
            this.gbGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGoods.Controls.Add(this.gvConsum);
            this.gbGoods.Location = new System.Drawing.Point(2, 286);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(923, 212);
            this.gbGoods.TabIndex = 157;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.MenuName1,
            this.SPrice1,
            this.ZPrice,
            this.Counts,
            this.dataGridViewTextBoxColumn4,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InDate,
            this.InUser,
            this.BuyFlag,
            this.CountFlag,
            this.MenuID,
            this.InputID1});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(0, 20);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(923, 188);
            this.gvConsum.TabIndex = 17;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 200;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // gvManifest
            // 
            this.gvManifest.AllowUserToAddRows = false;
            this.gvManifest.AllowUserToDeleteRows = false;
            this.gvManifest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvManifest.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvManifest.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvManifest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvManifest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputID,
            this.tableID,
            this.TableName,
            this.StrTime,
            this.ConsumPrice,
            this.CheckInFlag,
            this.SettleType1,
            this.EndTime,
            this.Memos,
            this.GroupID,
            this.SettleType,
            this.CompanyID,
            this.CheckInFlag1,
            this.AutoCol});
            this.gvManifest.EnableHeadersVisualStyles = false;
            this.gvManifest.Location = new System.Drawing.Point(2, 70);
            this.gvManifest.MultiSelect = false;
            this.gvManifest.Name = "gvManifest";
            this.gvManifest.ReadOnly = true;
            this.gvManifest.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvManifest.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvManifest.RowTemplate.Height = 23;
            this.gvManifest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvManifest.Size = new System.Drawing.Size(923, 210);
            this.gvManifest.TabIndex = 158;
            this.gvManifest.SelectionChanged += new System.EventHandler(this.gvManifest_SelectionChanged);
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputID.DefaultCellStyle = dataGridViewCellStyle5;
            this.InputID.HeaderText = "账单号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Width = 120;
            // 
            // tableID
            // 
            this.tableID.DataPropertyName = "tableID";
            this.tableID.HeaderText = "tableID";
            this.tableID.Name = "tableID";
            this.tableID.ReadOnly = true;
            this.tableID.Visible = false;
            // 
            // TableName
            // 
            this.TableName.DataPropertyName = "TableName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TableName.DefaultCellStyle = dataGridViewCellStyle6;
            this.TableName.HeaderText = "餐台号";
            this.TableName.Name = "TableName";
            this.TableName.ReadOnly = true;
            this.TableName.Width = 90;
            // 
            // StrTime
            // 
            this.StrTime.DataPropertyName = "StrTime";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "f";
            dataGridViewCellStyle7.NullValue = null;
            this.StrTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.StrTime.HeaderText = "开台时间";
            this.StrTime.Name = "StrTime";
            this.StrTime.ReadOnly = true;
            this.StrTime.Width = 140;
            // 
            // ConsumPrice
            // 
            this.ConsumPrice.DataPropertyName = "ConsumPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.ConsumPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.ConsumPrice.HeaderText = "消费金额";
            this.ConsumPrice.Name = "ConsumPrice";
            this.ConsumPrice.ReadOnly = true;
            // 
            // CheckInFlag
            // 
            this.CheckInFlag.DataPropertyName = "CheckInFlag";
            this.CheckInFlag.HeaderText = "开台方式";
            this.CheckInFlag.Name = "CheckInFlag";
            this.CheckInFlag.ReadOnly = true;
            // 
            // SettleType1
            // 
            this.SettleType1.DataPropertyName = "SettleType1";
            this.SettleType1.HeaderText = "结账方式";
            this.SettleType1.Name = "SettleType1";
            this.SettleType1.ReadOnly = true;
            // 
            // EndTime
            // 
            this.EndTime.DataPropertyName = "EndTime";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "f";
            dataGridViewCellStyle9.NullValue = null;
            this.EndTime.DefaultCellStyle = dataGridViewCellStyle9;
            this.EndTime.HeaderText = "结账时间";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.Width = 140;
            // 
            // Memos
            // 
            this.Memos.DataPropertyName = "Memos";
            this.Memos.HeaderText = "备注";
            this.Memos.Name = "Memos";
            this.Memos.ReadOnly = true;
            this.Memos.Width = 200;
            // 
            // GroupID
            // 
            this.GroupID.DataPropertyName = "GroupID";
            this.GroupID.HeaderText = "GroupID";
            this.GroupID.Name = "GroupID";
            this.GroupID.ReadOnly = true;
            this.GroupID.Visible = false;
            // 
            // SettleType
            // 
            this.SettleType.DataPropertyName = "SettleType";
            this.SettleType.HeaderText = "SettleType";
            this.SettleType.Name = "SettleType";
            this.SettleType.ReadOnly = true;
            this.SettleType.Visible = false;
            // 
            // CompanyID
            // 
            this.CompanyID.DataPropertyName = "CompanyID";
            this.CompanyID.HeaderText = "CompanyID";
            this.CompanyID.Name = "CompanyID";
            this.CompanyID.ReadOnly = true;
            this.CompanyID.Visible = false;
            // 
            // CheckInFlag1
            // 
            this.CheckInFlag1.DataPropertyName = "CheckInFlag1";
            this.CheckInFlag1.HeaderText = "CheckInFlag1";
            this.CheckInFlag1.Name = "CheckInFlag1";
            this.CheckInFlag1.ReadOnly = true;
            this.CheckInFlag1.Visible = false;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(219, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 24);
            this.label1.TabIndex = 159;
            this.label1.Text = "开台方式";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "全部",
            "正常开台",
            "预定开台",
            "电话外卖",
            "快餐开台",
            "外卖平台"});
            this.cmbType.Location = new System.Drawing.Point(293, 38);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(125, 20);
            this.cmbType.TabIndex = 160;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(12, 85);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(41, 12);
            this.lbMsg.TabIndex = 170;
            this.lbMsg.Text = "label2";
            this.lbMsg.Visible = false;
            // 
            // MenuName1
            // 
            this.MenuName1.DataPropertyName = "MenuName";
            this.MenuName1.HeaderText = "名称";
            this.MenuName1.Name = "MenuName1";
            this.MenuName1.ReadOnly = true;
            this.MenuName1.Width = 150;
            // 
            // SPrice1
            // 
            this.SPrice1.DataPropertyName = "SPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N1";
            dataGridViewCellStyle10.NullValue = "0";
            this.SPrice1.DefaultCellStyle = dataGridViewCellStyle10;
            this.SPrice1.HeaderText = "单价";
            this.SPrice1.Name = "SPrice1";
            this.SPrice1.ReadOnly = true;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ZPrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.ZPrice.HeaderText = "折后单价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N1";
            dataGridViewCellStyle12.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle12;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Price";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N1";
            dataGridViewCellStyle13.NullValue = "0";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn4.HeaderText = "金额";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle14;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 80;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 60;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 130;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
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
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            // 
            // InputID1
            // 
            this.InputID1.DataPropertyName = "InputID";
            this.InputID1.HeaderText = "InputID1";
            this.InputID1.Name = "InputID1";
            this.InputID1.ReadOnly = true;
            this.InputID1.Visible = false;
            // 
            // ConsumListS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 504);
            this.Controls.Add(this.gvManifest);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.txtInputID);
            this.Controls.Add(this.lbInputID);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.lbStrDate);
            this.Controls.Add(this.strDate);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "ConsumListS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看当前班次结帐信息";
            this.Load += new System.EventHandler(this.ConsumListS_Load);
            this.pnlDate.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.Label lbQianDay;
        private System.Windows.Forms.Label lbMonth2;
        private System.Windows.Forms.Label lbWeek1;
        private System.Windows.Forms.Label lbMonth3;
        private System.Windows.Forms.Label lbYesterday;
        private System.Windows.Forms.Label lbToDay;
        private System.Windows.Forms.Label lbEndDate;
        private System.Windows.Forms.Label lbStrDate;
        private System.Windows.Forms.DateTimePicker strDate;
        private System.Windows.Forms.DateTimePicker endDate;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Label lbInputID;
        private System.Windows.Forms.TextBox txtInputID;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnback;
        private System.Windows.Forms.GroupBox gbGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridView gvManifest;
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputID;
        private System.Windows.Forms.DataGridViewTextBoxColumn tableID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConsumPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckInFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn SettleType1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Memos;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SettleType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckInFlag1;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputID1;
    }
}
