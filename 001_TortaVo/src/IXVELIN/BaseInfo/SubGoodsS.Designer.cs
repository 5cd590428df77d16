namespace TortaVo.IXVELIN.BaseInfo
{
    partial class SubGoodsS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubGoodsS));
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
            this.gbSubInfo = new System.Windows.Forms.GroupBox();
            this.chkCPrice = new System.Windows.Forms.CheckBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.lbSumPrice = new System.Windows.Forms.Label();
            this.lbSum = new System.Windows.Forms.Label();
            this.gvSubMenu = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbMenuList = new System.Windows.Forms.GroupBox();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.gvShow = new System.Windows.Forms.DataGridView();
            this.MenuID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnintName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbNum = new System.Windows.Forms.Label();
            this.lbSubCode = new System.Windows.Forms.Label();
            this.txtSubID = new System.Windows.Forms.TextBox();
            this.gbSubInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
            this.gbMenuList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvShow)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSubInfo
            // 
            this.gbSubInfo.Controls.Add(this.chkCPrice);
            this.gbSubInfo.Controls.Add(this.btnSave);
            this.gbSubInfo.Controls.Add(this.btnDel);
            this.gbSubInfo.Controls.Add(this.lbSumPrice);
            this.gbSubInfo.Controls.Add(this.lbSum);
            this.gbSubInfo.Controls.Add(this.gvSubMenu);
            this.gbSubInfo.Location = new System.Drawing.Point(313, 6);
            this.gbSubInfo.Name = "gbSubInfo";
            this.gbSubInfo.Size = new System.Drawing.Size(396, 501);
            this.gbSubInfo.TabIndex = 23;
            this.gbSubInfo.TabStop = false;
            this.gbSubInfo.Text = "已分配的配料信息";
            // 
            // chkCPrice
            // 
            this.chkCPrice.Location = new System.Drawing.Point(172, 473);
            this.chkCPrice.Name = "chkCPrice";
            this.chkCPrice.Size = new System.Drawing.Size(125, 16);
            this.chkCPrice.TabIndex = 23;
            this.chkCPrice.Text = "修改商品成本价格";
            this.chkCPrice.UseVisualStyleBackColor = true;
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
            this.btnSave.Location = new System.Drawing.Point(303, 463);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "保    存";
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
            this.btnDel.Location = new System.Drawing.Point(6, 463);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 21;
            this.btnDel.Text = "< 删除 <";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lbSumPrice
            // 
            this.lbSumPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSumPrice.ForeColor = System.Drawing.Color.Red;
            this.lbSumPrice.Location = new System.Drawing.Point(68, 20);
            this.lbSumPrice.Name = "lbSumPrice";
            this.lbSumPrice.Size = new System.Drawing.Size(175, 21);
            this.lbSumPrice.TabIndex = 16;
            this.lbSumPrice.Text = "0";
            this.lbSumPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSum
            // 
            this.lbSum.Location = new System.Drawing.Point(6, 22);
            this.lbSum.Name = "lbSum";
            this.lbSum.Size = new System.Drawing.Size(65, 19);
            this.lbSum.TabIndex = 15;
            this.lbSum.Text = "成本合计：";
            this.lbSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gvSubMenu
            // 
            this.gvSubMenu.AllowUserToAddRows = false;
            this.gvSubMenu.AllowUserToDeleteRows = false;
            this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.Nums,
            this.CPrice,
            this.GoodsID,
            this.dataGridViewTextBoxColumn5});
            this.gvSubMenu.Location = new System.Drawing.Point(6, 47);
            this.gvSubMenu.Name = "gvSubMenu";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvSubMenu.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvSubMenu.RowTemplate.Height = 23;
            this.gvSubMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSubMenu.Size = new System.Drawing.Size(384, 401);
            this.gvSubMenu.TabIndex = 3;
            this.gvSubMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSubMenu_CellMouseDoubleClick);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "配料名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 160;
            // 
            // Nums
            // 
            this.Nums.DataPropertyName = "Nums";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Nums.DefaultCellStyle = dataGridViewCellStyle4;
            this.Nums.HeaderText = "数量";
            this.Nums.Name = "Nums";
            this.Nums.ReadOnly = true;
            this.Nums.Width = 60;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.CPrice.HeaderText = "成本价格";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Width = 70;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GoodsID.DefaultCellStyle = dataGridViewCellStyle6;
            this.GoodsID.HeaderText = "配料代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Width = 70;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // gbMenuList
            // 
            this.gbMenuList.Controls.Add(this.btnAdd);
            this.gbMenuList.Controls.Add(this.txtNum);
            this.gbMenuList.Controls.Add(this.gvShow);
            this.gbMenuList.Controls.Add(this.lbNum);
            this.gbMenuList.Controls.Add(this.lbSubCode);
            this.gbMenuList.Controls.Add(this.txtSubID);
            this.gbMenuList.Location = new System.Drawing.Point(7, 6);
            this.gbMenuList.Name = "gbMenuList";
            this.gbMenuList.Size = new System.Drawing.Size(300, 501);
            this.gbMenuList.TabIndex = 22;
            this.gbMenuList.TabStop = false;
            this.gbMenuList.Text = "商品清单";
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
            this.btnAdd.Location = new System.Drawing.Point(212, 463);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(125, 468);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(71, 21);
            this.txtNum.TabIndex = 19;
            this.txtNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNum_KeyDown);
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // gvShow
            // 
            this.gvShow.AllowUserToAddRows = false;
            this.gvShow.AllowUserToDeleteRows = false;
            this.gvShow.AllowUserToOrderColumns = true;
            this.gvShow.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvShow.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvShow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID0,
            this.MenuName0,
            this.UnintName0,
            this.CPrice0,
            this.dataGridViewTextBoxColumn6});
            this.gvShow.Location = new System.Drawing.Point(7, 47);
            this.gvShow.MultiSelect = false;
            this.gvShow.Name = "gvShow";
            this.gvShow.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvShow.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gvShow.RowHeadersVisible = false;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.gvShow.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.gvShow.RowTemplate.Height = 23;
            this.gvShow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvShow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvShow.Size = new System.Drawing.Size(287, 401);
            this.gvShow.TabIndex = 18;
            this.gvShow.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShow_CellMouseClick);
            this.gvShow.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShow_CellMouseDoubleClick);
            this.gvShow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvShow_KeyPress);
            // 
            // MenuID0
            // 
            this.MenuID0.DataPropertyName = "MenuID0";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MenuID0.DefaultCellStyle = dataGridViewCellStyle10;
            this.MenuID0.HeaderText = "商品代码";
            this.MenuID0.Name = "MenuID0";
            this.MenuID0.ReadOnly = true;
            this.MenuID0.Width = 60;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "商品名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.Width = 140;
            // 
            // UnintName0
            // 
            this.UnintName0.DataPropertyName = "UnintName0";
            this.UnintName0.HeaderText = "计量单位";
            this.UnintName0.Name = "UnintName0";
            this.UnintName0.ReadOnly = true;
            this.UnintName0.Width = 60;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice0";
            this.CPrice0.HeaderText = "MPrice";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.Visible = false;
            this.CPrice0.Width = 5;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(51, 472);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(70, 14);
            this.lbNum.TabIndex = 16;
            this.lbNum.Text = "数量";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSubCode
            // 
            this.lbSubCode.Location = new System.Drawing.Point(5, 25);
            this.lbSubCode.Name = "lbSubCode";
            this.lbSubCode.Size = new System.Drawing.Size(100, 14);
            this.lbSubCode.TabIndex = 14;
            this.lbSubCode.Text = "商品编号/拼音码";
            this.lbSubCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSubID
            // 
            this.txtSubID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSubID.Location = new System.Drawing.Point(109, 20);
            this.txtSubID.Name = "txtSubID";
            this.txtSubID.Size = new System.Drawing.Size(108, 21);
            this.txtSubID.TabIndex = 15;
            this.txtSubID.TextChanged += new System.EventHandler(this.txtSubID_TextChanged);
            this.txtSubID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSubID_KeyDown);
            // 
            // SubGoodsS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 512);
            this.Controls.Add(this.gbSubInfo);
            this.Controls.Add(this.gbMenuList);
            this.Name = "SubGoodsS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品成分管理";
            this.Load += new System.EventHandler(this.SubGoodsS_Load);
            this.gbSubInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
            this.gbMenuList.ResumeLayout(false);
            this.gbMenuList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvShow)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbSubInfo;
        private System.Windows.Forms.Label lbSumPrice;
        private System.Windows.Forms.Label lbSum;
        private System.Windows.Forms.DataGridView gvSubMenu;
        private System.Windows.Forms.GroupBox gbMenuList;
        private System.Windows.Forms.DataGridView gvShow;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.Label lbSubCode;
        private System.Windows.Forms.TextBox txtSubID;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private TortaVo.Common.Controls.NumTextBox txtNum;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private System.Windows.Forms.CheckBox chkCPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnintName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    }
}
