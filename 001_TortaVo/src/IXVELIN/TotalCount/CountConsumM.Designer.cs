namespace TortaVo.IXVELIN.TotalCount {
    partial class CountConsumM {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountConsumM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.lbClass = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtDate1 = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.gvList = new System.Windows.Forms.DataGridView();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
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
            this.pnlDate.Location = new System.Drawing.Point(317, 40);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 185;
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
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(506, 9);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(123, 20);
            this.cmbClass.TabIndex = 183;
            // 
            // lbClass
            // 
            this.lbClass.Location = new System.Drawing.Point(446, 11);
            this.lbClass.Name = "lbClass";
            this.lbClass.Size = new System.Drawing.Size(61, 18);
            this.lbClass.TabIndex = 182;
            this.lbClass.Text = "商品类";
            this.lbClass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(220, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 181;
            this.label1.Text = "～";
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate2.Location = new System.Drawing.Point(244, 18);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new System.Drawing.Size(157, 21);
            this.dtDate2.TabIndex = 180;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate1.Location = new System.Drawing.Point(56, 18);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new System.Drawing.Size(158, 21);
            this.dtDate1.TabIndex = 179;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(4, 20);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(54, 16);
            this.lbDate.TabIndex = 178;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(446, 38);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(61, 18);
            this.lbType.TabIndex = 187;
            this.lbType.Text = "结账方式";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "全部",
            "正常结账",
            "免单结账",
            "退单结账"});
            this.cmbType.Location = new System.Drawing.Point(506, 35);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(86, 20);
            this.cmbType.TabIndex = 188;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = ((System.Drawing.Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new System.Drawing.Point(406, 18);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 184;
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
            this.btnFind.Location = new System.Drawing.Point(728, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 177;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.AllowUserToOrderColumns = true;
            this.gvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClassName,
            this.MenuName,
            this.Price,
            this.Nums,
            this.Amount,
            this.Price1,
            this.Amount1,
            this.autoCol});
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(6, 60);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(896, 458);
            this.gvList.TabIndex = 189;
            this.gvList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gvList_CellPainting);
            this.gvList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvList_DataBindingComplete);
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 180;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "商品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 180;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.Price.DefaultCellStyle = dataGridViewCellStyle3;
            this.Price.HeaderText = "单价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // Nums
            // 
            this.Nums.DataPropertyName = "Nums";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.Nums.DefaultCellStyle = dataGridViewCellStyle4;
            this.Nums.HeaderText = "数量";
            this.Nums.Name = "Nums";
            this.Nums.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle5;
            this.Amount.HeaderText = "金额";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Price1
            // 
            this.Price1.DataPropertyName = "Price1";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.Price1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Price1.HeaderText = "折后单价";
            this.Price1.Name = "Price1";
            this.Price1.ReadOnly = true;
            // 
            // Amount1
            // 
            this.Amount1.DataPropertyName = "Amount1";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Amount1.DefaultCellStyle = dataGridViewCellStyle7;
            this.Amount1.HeaderText = "折后金额";
            this.Amount1.Name = "Amount1";
            this.Amount1.ReadOnly = true;
            // 
            // autoCol
            // 
            this.autoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.autoCol.HeaderText = "";
            this.autoCol.Name = "autoCol";
            this.autoCol.ReadOnly = true;
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnExcel.BackgroundImage = global::TortaVo.Properties.Resources.btnExcel0;
            this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcel.FlatAppearance.BorderSize = 0;
            this.btnExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.ForeColor = System.Drawing.Color.Transparent;
            this.btnExcel.Location = new System.Drawing.Point(848, 5);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(54, 49);
            this.btnExcel.TabIndex = 190;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.MouseLeave += new System.EventHandler(this.btnExcel_MouseLeave);
            this.btnExcel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExcel_MouseMove);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::TortaVo.Properties.Resources.btnPrint0;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Transparent;
            this.button1.Location = new System.Drawing.Point(788, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 49);
            this.button1.TabIndex = 192;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CountConsumM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 510);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.gvList);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.lbClass);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnFind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "CountConsumM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CountConsumM";
            this.Load += new System.EventHandler(this.CountConsumM_Load);
            this.pnlDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.Label lbQianDay;
        private System.Windows.Forms.Label lbMonth2;
        private System.Windows.Forms.Label lbWeek1;
        private System.Windows.Forms.Label lbMonth3;
        private System.Windows.Forms.Label lbYesterday;
        private System.Windows.Forms.Label lbToDay;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label lbClass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtDate2;
        private System.Windows.Forms.DateTimePicker dtDate1;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.DataGridView gvList;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount1;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoCol;
        private System.Windows.Forms.Button button1;
    }
}
