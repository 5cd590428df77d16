namespace TortaVo.IXVELIN.Menbers
{
    partial class GetPointS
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetPointS));
            this.gvPoint = new System.Windows.Forms.DataGridView();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinusPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbPoint = new System.Windows.Forms.Label();
            this.lbNum = new System.Windows.Forms.Label();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnEdit = new TortaVo.Common.Controls.ImageButton();
            this.btnNew = new TortaVo.Common.Controls.ImageButton();
            this.txtPoint = new TortaVo.Common.Controls.NumTextBox();
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // gvPoint
            // 
            this.gvPoint.AllowUserToAddRows = false;
            this.gvPoint.AllowUserToDeleteRows = false;
            this.gvPoint.AllowUserToOrderColumns = true;
            this.gvPoint.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvPoint.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsID,
            this.GoodsName0,
            this.GoodsName1,
            this.MinusPoint,
            this.MaxNum,
            this.colAuto});
            this.gvPoint.EnableHeadersVisualStyles = false;
            this.gvPoint.Location = new System.Drawing.Point(12, 8);
            this.gvPoint.MultiSelect = false;
            this.gvPoint.Name = "gvPoint";
            this.gvPoint.ReadOnly = true;
            this.gvPoint.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvPoint.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvPoint.RowTemplate.Height = 23;
            this.gvPoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPoint.Size = new System.Drawing.Size(522, 289);
            this.gvPoint.TabIndex = 13;
            this.gvPoint.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvPoint_CellMouseClick);
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "GoodsID";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Visible = false;
            this.GoodsID.Width = 5;
            // 
            // GoodsName0
            // 
            this.GoodsName0.DataPropertyName = "GoodsName0";
            this.GoodsName0.HeaderText = "物品名称(中)";
            this.GoodsName0.Name = "GoodsName0";
            this.GoodsName0.ReadOnly = true;
            this.GoodsName0.Width = 160;
            // 
            // GoodsName1
            // 
            this.GoodsName1.DataPropertyName = "GoodsName1";
            this.GoodsName1.HeaderText = "物品名称(外)";
            this.GoodsName1.Name = "GoodsName1";
            this.GoodsName1.ReadOnly = true;
            this.GoodsName1.Width = 160;
            // 
            // MinusPoint
            // 
            this.MinusPoint.DataPropertyName = "MinusPoint";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MinusPoint.DefaultCellStyle = dataGridViewCellStyle6;
            this.MinusPoint.HeaderText = "减扣积分";
            this.MinusPoint.Name = "MinusPoint";
            this.MinusPoint.ReadOnly = true;
            this.MinusPoint.Width = 70;
            // 
            // MaxNum
            // 
            this.MaxNum.DataPropertyName = "MaxNum";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MaxNum.DefaultCellStyle = dataGridViewCellStyle7;
            this.MaxNum.HeaderText = "最大赠送量";
            this.MaxNum.Name = "MaxNum";
            this.MaxNum.ReadOnly = true;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(95, 312);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(158, 21);
            this.txtName0.TabIndex = 1;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(0, 318);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(89, 15);
            this.lbName0.TabIndex = 32;
            this.lbName0.Text = "物品名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(376, 312);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(158, 21);
            this.txtName1.TabIndex = 2;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(281, 318);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(89, 15);
            this.lbName1.TabIndex = 34;
            this.lbName1.Text = "物品名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPoint
            // 
            this.lbPoint.Location = new System.Drawing.Point(0, 358);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(89, 15);
            this.lbPoint.TabIndex = 36;
            this.lbPoint.Text = "减扣积分";
            this.lbPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(281, 358);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(89, 15);
            this.lbNum.TabIndex = 38;
            this.lbNum.Text = "最大赠送量";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Location = new System.Drawing.Point(456, 395);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(78, 29);
            this.btnDel.TabIndex = 7;
            this.btnDel.Text = "删 除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(351, 395);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(78, 29);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = "修 改";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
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
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(249, 395);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(78, 29);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "新 建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(95, 352);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(158, 21);
            this.txtPoint.TabIndex = 3;
            this.txtPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoint_KeyPress);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(376, 352);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(98, 21);
            this.txtNum.TabIndex = 4;
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(480, 358);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "0=不限量";
            // 
            // GetPointS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 436);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.txtPoint);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.lbPoint);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.gvPoint);
            this.Name = "GetPointS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员兑分物品设置";
            this.Load += new System.EventHandler(this.GetPointS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gvPoint;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbPoint;
        private System.Windows.Forms.Label lbNum;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnEdit;
        private TortaVo.Common.Controls.ImageButton btnNew;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinusPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
        private TortaVo.Common.Controls.NumTextBox txtPoint;
        private TortaVo.Common.Controls.NumTextBox txtNum;
        private System.Windows.Forms.Label label1;
    }
}
