namespace TortaVo.IXVELIN.Menbers
{
    partial class MemberConsumM
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.Label lbQianDay;
        private System.Windows.Forms.Label lbMonth2;
        private System.Windows.Forms.Label lbWeek1;
        private System.Windows.Forms.Label lbMonth3;
        private System.Windows.Forms.Label lbYesterday;
        private System.Windows.Forms.Label lbToDay;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtDate2;
        private System.Windows.Forms.DateTimePicker dtDate1;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.GroupBox gbGoods;
        private System.Windows.Forms.DataGridView gvConsum;
        private TortaVo.Common.Controls.GridViewSummary gvMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn aoutoColumn;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenberName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountConsum;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDates;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberConsumM));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtDate1 = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            this.btnDate = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.TableID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoutoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvMain = new TortaVo.Common.Controls.GridViewSummary();
            this.MenberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountConsum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtID = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnlDate.SuspendLayout();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.SuspendLayout();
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
            this.pnlDate.Location = new System.Drawing.Point(286, 41);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 165;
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
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(403, 21);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(84, 18);
            this.lbID.TabIndex = 162;
            this.lbID.Text = "卡号/手机号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(220, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 159;
            this.label1.Text = "～";
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate2.Location = new System.Drawing.Point(244, 19);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new System.Drawing.Size(130, 21);
            this.dtDate2.TabIndex = 158;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate1.Location = new System.Drawing.Point(82, 19);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new System.Drawing.Size(132, 21);
            this.dtDate1.TabIndex = 157;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(4, 21);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(76, 16);
            this.lbDate.TabIndex = 156;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = ((System.Drawing.Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new System.Drawing.Point(375, 19);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 164;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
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
            this.btnFind.Location = new System.Drawing.Point(659, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 155;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.gvConsum);
            this.gbGoods.Location = new System.Drawing.Point(-3, 295);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(912, 210);
            this.gbGoods.TabIndex = 167;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.AllowUserToOrderColumns = true;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TableID1,
            this.MenuName,
            this.SPrice,
            this.ZPrice,
            this.Counts,
            this.Price,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InDate,
            this.InUser,
            this.aoutoColumn});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(7, 20);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(896, 190);
            this.gvConsum.TabIndex = 13;
            // 
            // TableID1
            // 
            this.TableID1.DataPropertyName = "TableID1";
            this.TableID1.HeaderText = "餐台号";
            this.TableID1.Name = "TableID1";
            this.TableID1.ReadOnly = true;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "商品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 120;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 70;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            this.ZPrice.HeaderText = "折后单价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            this.ZPrice.Width = 70;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle4.Format = "N2";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle4;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 70;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle5.Format = "N2";
            this.Price.DefaultCellStyle = dataGridViewCellStyle5;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 80;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 120;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 120;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // aoutoColumn
            // 
            this.aoutoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.aoutoColumn.HeaderText = "";
            this.aoutoColumn.Name = "aoutoColumn";
            this.aoutoColumn.ReadOnly = true;
            // 
            // gvMain
            // 
            this.gvMain.AllowUserToAddRows = false;
            this.gvMain.AllowUserToDeleteRows = false;
            this.gvMain.AllowUserToOrderColumns = true;
            this.gvMain.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenberName,
            this.CardID,
            this.phone,
            this.ShopName,
            this.InputID,
            this.AmountConsum,
            this.AmountMoney,
            this.AmountPoint,
            this.InDates});
            this.gvMain.DisplaySumRowHeader = true;
            this.gvMain.EnableHeadersVisualStyles = false;
            this.gvMain.Location = new System.Drawing.Point(4, 59);
            this.gvMain.MultiSelect = false;
            this.gvMain.Name = "gvMain";
            this.gvMain.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvMain.RowHeadersVisible = false;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMain.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.gvMain.RowTemplate.Height = 23;
            this.gvMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMain.Size = new System.Drawing.Size(896, 230);
            this.gvMain.SummaryColumns = new string[] {
        "AmountConsum",
        "AmountMoney",
        "AmountPoint"};
            this.gvMain.SummaryRowBackColor = System.Drawing.Color.Khaki;
            this.gvMain.SummaryRowSpace = 0;
            this.gvMain.SummaryRowVisible = true;
            this.gvMain.SumRowHeaderText = "合计";
            this.gvMain.SumRowHeaderTextBold = true;
            this.gvMain.TabIndex = 168;
            this.gvMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMain_CellMouseClick);
            // 
            // MenberName
            // 
            this.MenberName.DataPropertyName = "MenberName";
            this.MenberName.HeaderText = "会员名称";
            this.MenberName.Name = "MenberName";
            this.MenberName.ReadOnly = true;
            this.MenberName.Width = 80;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CardID.DefaultCellStyle = dataGridViewCellStyle9;
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 90;
            // 
            // phone
            // 
            this.phone.DataPropertyName = "phone";
            this.phone.HeaderText = "手机号";
            this.phone.Name = "phone";
            this.phone.ReadOnly = true;
            this.phone.Width = 90;
            // 
            // ShopName
            // 
            this.ShopName.DataPropertyName = "ShopName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ShopName.DefaultCellStyle = dataGridViewCellStyle10;
            this.ShopName.HeaderText = "营业店名称";
            this.ShopName.Name = "ShopName";
            this.ShopName.ReadOnly = true;
            this.ShopName.Width = 150;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputID.DefaultCellStyle = dataGridViewCellStyle11;
            this.InputID.HeaderText = "消费流水号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            // 
            // AmountConsum
            // 
            this.AmountConsum.DataPropertyName = "AmountConsum";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.AmountConsum.DefaultCellStyle = dataGridViewCellStyle12;
            this.AmountConsum.HeaderText = "消费金额";
            this.AmountConsum.Name = "AmountConsum";
            this.AmountConsum.ReadOnly = true;
            this.AmountConsum.Width = 80;
            // 
            // AmountMoney
            // 
            this.AmountMoney.DataPropertyName = "AmountMoney";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.AmountMoney.DefaultCellStyle = dataGridViewCellStyle13;
            this.AmountMoney.HeaderText = "存储卡支付";
            this.AmountMoney.Name = "AmountMoney";
            this.AmountMoney.ReadOnly = true;
            this.AmountMoney.Width = 80;
            // 
            // AmountPoint
            // 
            this.AmountPoint.DataPropertyName = "AmountPoint";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.AmountPoint.DefaultCellStyle = dataGridViewCellStyle14;
            this.AmountPoint.HeaderText = "积分卡支付";
            this.AmountPoint.Name = "AmountPoint";
            this.AmountPoint.ReadOnly = true;
            this.AmountPoint.Width = 80;
            // 
            // InDates
            // 
            this.InDates.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.InDates.DataPropertyName = "InDates";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InDates.DefaultCellStyle = dataGridViewCellStyle15;
            this.InDates.HeaderText = "消费时间";
            this.InDates.Name = "InDates";
            this.InDates.ReadOnly = true;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(493, 19);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(148, 21);
            this.txtID.TabIndex = 169;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(781, 25);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(113, 12);
            this.linkLabel1.TabIndex = 170;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "连锁店会员消费查询";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // MemberConsumM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 508);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnFind);
            this.Name = "MemberConsumM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员消费查询";
            this.Load += new System.EventHandler(this.MemberConsumM_Load);
            this.pnlDate.ResumeLayout(false);
            this.gbGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
