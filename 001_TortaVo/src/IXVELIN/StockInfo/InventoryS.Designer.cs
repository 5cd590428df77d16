namespace TortaVo.IXVELIN.StockInfo
{
    partial class InventoryS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryS));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtManifestID = new System.Windows.Forms.Label();
            this.lbManifestID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.txtAmount = new TortaVo.Common.Controls.NumTextBox();
            this.gvGoods1 = new System.Windows.Forms.DataGridView();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvGoods0 = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).BeginInit();
            this.SuspendLayout();
            // 
            // txtManifestID
            // 
            this.txtManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtManifestID.ForeColor = System.Drawing.Color.Red;
            this.txtManifestID.Location = new System.Drawing.Point(683, 9);
            this.txtManifestID.Name = "txtManifestID";
            this.txtManifestID.Size = new System.Drawing.Size(101, 19);
            this.txtManifestID.TabIndex = 79;
            this.txtManifestID.Text = "TH20100919001";
            this.txtManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbManifestID
            // 
            this.lbManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbManifestID.ForeColor = System.Drawing.Color.Red;
            this.lbManifestID.Location = new System.Drawing.Point(597, 9);
            this.lbManifestID.Name = "lbManifestID";
            this.lbManifestID.Size = new System.Drawing.Size(87, 19);
            this.lbManifestID.TabIndex = 86;
            this.lbManifestID.Text = "盘点编号：";
            this.lbManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(273, 38);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(74, 21);
            this.txtQueryID.TabIndex = 85;
            this.txtQueryID.TextChanged += new System.EventHandler(this.txtQueryID_TextChanged);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(203, 39);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(64, 23);
            this.lbQueryID.TabIndex = 84;
            this.lbQueryID.Text = "编码/简拼";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(438, 38);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(250, 21);
            this.txtRemark.TabIndex = 83;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(391, 36);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(41, 23);
            this.lbRemark.TabIndex = 82;
            this.lbRemark.Text = "备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(696, 33);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 113;
            this.btnSave.Text = "盘点确认";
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
            this.btnDel.Location = new System.Drawing.Point(350, 270);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 120;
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
            this.btnAdd.Location = new System.Drawing.Point(350, 202);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 119;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(382, 165);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(47, 21);
            this.txtAmount.TabIndex = 118;
            this.txtAmount.Text = "1";
            // 
            // gvGoods1
            // 
            this.gvGoods1.AllowUserToAddRows = false;
            this.gvGoods1.AllowUserToDeleteRows = false;
            this.gvGoods1.AllowUserToOrderColumns = true;
            this.gvGoods1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsID,
            this.GoodsName,
            this.Amount,
            this.dataGridViewTextBoxColumn5});
            this.gvGoods1.EnableHeadersVisualStyles = false;
            this.gvGoods1.Location = new System.Drawing.Point(438, 71);
            this.gvGoods1.MultiSelect = false;
            this.gvGoods1.Name = "gvGoods1";
            this.gvGoods1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods1.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvGoods1.RowTemplate.Height = 23;
            this.gvGoods1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods1.Size = new System.Drawing.Size(346, 448);
            this.gvGoods1.TabIndex = 117;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Width = 70;
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 180;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 70;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // gvGoods0
            // 
            this.gvGoods0.AllowUserToAddRows = false;
            this.gvGoods0.AllowUserToDeleteRows = false;
            this.gvGoods0.AllowUserToOrderColumns = true;
            this.gvGoods0.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods0.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvGoods0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.Stock,
            this.dataGridViewTextBoxColumn6});
            this.gvGoods0.EnableHeadersVisualStyles = false;
            this.gvGoods0.Location = new System.Drawing.Point(9, 71);
            this.gvGoods0.MultiSelect = false;
            this.gvGoods0.Name = "gvGoods0";
            this.gvGoods0.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvGoods0.RowHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods0.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvGoods0.RowTemplate.Height = 23;
            this.gvGoods0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods0.Size = new System.Drawing.Size(337, 448);
            this.gvGoods0.TabIndex = 116;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID.DefaultCellStyle = dataGridViewCellStyle7;
            this.MenuID.HeaderText = "编码";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 70;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 160;
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            this.Stock.HeaderText = "库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 70;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(348, 168);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(33, 18);
            this.lbAmount.TabIndex = 115;
            this.lbAmount.Text = "数量";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("宋体", 12F);
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(6, 9);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(280, 16);
            this.lbMsg.TabIndex = 145;
            this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
            this.lbMsg.Visible = false;
            // 
            // InventoryS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 527);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.gvGoods1);
            this.Controls.Add(this.gvGoods0);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtManifestID);
            this.Controls.Add(this.lbManifestID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Name = "InventoryS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "盘点管理";
            this.Load += new System.EventHandler(this.InventoryS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label txtManifestID;
        private System.Windows.Forms.Label lbManifestID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private TortaVo.Common.Controls.NumTextBox txtAmount;
        private System.Windows.Forms.DataGridView gvGoods1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridView gvGoods0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label lbMsg;
    }
}
