namespace TortaVo.IXVELIN.Wang
{
    partial class MT_Caipin
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MT_Caipin));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gvMeituan = new System.Windows.Forms.DataGridView();
            this.MenuName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gvHaocanyin = new System.Windows.Forms.DataGridView();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.label2 = new System.Windows.Forms.Label();
            this.bar = new System.Windows.Forms.ProgressBar();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnNew = new TortaVo.Common.Controls.ImageButton();
            this.btnAuto = new TortaVo.Common.Controls.ImageButton();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMeituan)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHaocanyin)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "cup.png");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gvMeituan);
            this.groupBox2.Location = new System.Drawing.Point(510, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(402, 553);
            this.groupBox2.TabIndex = 176;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "未映射的美团菜品";
            // 
            // gvMeituan
            // 
            this.gvMeituan.AllowUserToAddRows = false;
            this.gvMeituan.AllowUserToDeleteRows = false;
            this.gvMeituan.AllowUserToOrderColumns = true;
            this.gvMeituan.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMeituan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMeituan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMeituan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMeituan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuName2,
            this.MenuID21,
            this.MenuID20,
            this.MenuID22,
            this.del,
            this.dataGridViewTextBoxColumn5});
            this.gvMeituan.EnableHeadersVisualStyles = false;
            this.gvMeituan.Location = new System.Drawing.Point(6, 16);
            this.gvMeituan.MultiSelect = false;
            this.gvMeituan.Name = "gvMeituan";
            this.gvMeituan.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMeituan.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMeituan.RowHeadersVisible = false;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMeituan.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gvMeituan.RowTemplate.Height = 23;
            this.gvMeituan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMeituan.Size = new System.Drawing.Size(390, 531);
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
            this.MenuID21.HeaderText = "美团编码";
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
            this.btnOK.Location = new System.Drawing.Point(722, 578);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 35);
            this.btnOK.TabIndex = 177;
            this.btnOK.Text = "确认映射";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gvHaocanyin);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 557);
            this.groupBox1.TabIndex = 175;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "示例POS菜品映射状态";
            // 
            // gvHaocanyin
            // 
            this.gvHaocanyin.AllowUserToAddRows = false;
            this.gvHaocanyin.AllowUserToDeleteRows = false;
            this.gvHaocanyin.AllowUserToOrderColumns = true;
            this.gvHaocanyin.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvHaocanyin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvHaocanyin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvHaocanyin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvHaocanyin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuName,
            this.MenuID10,
            this.MenuID11,
            this.MenuID12,
            this.dataGridViewTextBoxColumn6});
            this.gvHaocanyin.EnableHeadersVisualStyles = false;
            this.gvHaocanyin.Location = new System.Drawing.Point(6, 20);
            this.gvHaocanyin.MultiSelect = false;
            this.gvHaocanyin.Name = "gvHaocanyin";
            this.gvHaocanyin.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvHaocanyin.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvHaocanyin.RowHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvHaocanyin.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvHaocanyin.RowTemplate.Height = 23;
            this.gvHaocanyin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvHaocanyin.Size = new System.Drawing.Size(391, 531);
            this.gvHaocanyin.TabIndex = 117;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 160;
            // 
            // MenuID10
            // 
            this.MenuID10.DataPropertyName = "MenuID10";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID10.DefaultCellStyle = dataGridViewCellStyle7;
            this.MenuID10.HeaderText = "示例POS编号";
            this.MenuID10.Name = "MenuID10";
            this.MenuID10.ReadOnly = true;
            // 
            // MenuID11
            // 
            this.MenuID11.DataPropertyName = "MenuID11";
            this.MenuID11.HeaderText = "美团编号";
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
            this.btnDel.Location = new System.Drawing.Point(422, 311);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 179;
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
            this.btnAdd.Location = new System.Drawing.Point(422, 243);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 178;
            this.btnAdd.Text = "< 映射 <";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(16, 584);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(437, 12);
            this.label2.TabIndex = 181;
            this.label2.Text = "把示例POS的菜品和美团方的菜品建立了一一对应关系，实现了菜品数据的双向打通";
            // 
            // bar
            // 
            this.bar.Location = new System.Drawing.Point(18, 599);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(698, 14);
            this.bar.TabIndex = 182;
            this.bar.Visible = false;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(545, 579);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(0, 12);
            this.lblSize.TabIndex = 185;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(400, 579);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(0, 12);
            this.lblState.TabIndex = 184;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(189, 579);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(0, 12);
            this.lblSpeed.TabIndex = 183;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(28, 578);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 12);
            this.lblTime.TabIndex = 186;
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
            this.btnNew.Location = new System.Drawing.Point(422, 172);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(82, 29);
            this.btnNew.TabIndex = 187;
            this.btnNew.Text = "> 新建 >";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.BackColor = System.Drawing.Color.Transparent;
            this.btnAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAuto.BackgroundImage")));
            this.btnAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuto.FlatAppearance.BorderSize = 0;
            this.btnAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuto.ForeColor = System.Drawing.Color.White;
            this.btnAuto.Location = new System.Drawing.Point(422, 28);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(82, 29);
            this.btnAuto.TabIndex = 188;
            this.btnAuto.Text = "自动映射";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // MT_Caipin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 625);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.bar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "MT_Caipin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "映射示例POS和美团菜品";
            this.Load += new System.EventHandler(this.MT_Caipin_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMeituan)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvHaocanyin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
