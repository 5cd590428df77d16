namespace TortaVo.IXVELIN.Menbers
{
    partial class PassWordM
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

        #region 生成窗体设计器
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassWordM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnSave2 = new TortaVo.Common.Controls.ImageButton();
            this.btnSave1 = new TortaVo.Common.Controls.ImageButton();
            this.lbNewPW1 = new System.Windows.Forms.Label();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNewPW1 = new System.Windows.Forms.TextBox();
            this.lbNewPW = new System.Windows.Forms.Label();
            this.txtNewPW = new System.Windows.Forms.TextBox();
            this.lbOldPW = new System.Windows.Forms.Label();
            this.MenberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOldPW = new System.Windows.Forms.TextBox();
            this.MenberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvMenberInfo = new System.Windows.Forms.DataGridView();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtCardID1 = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.Label();
            this.txtMenberID1 = new System.Windows.Forms.Label();
            this.lbMenberID1 = new System.Windows.Forms.Label();
            this.lbCardID1 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.ForeColor = System.Drawing.Color.Red;
            this.lbMessage.Location = new System.Drawing.Point(345, 344);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(158, 43);
            this.lbMessage.TabIndex = 162;
            this.lbMessage.Text = "label1";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave2
            // 
            this.btnSave2.BackColor = System.Drawing.Color.Transparent;
            this.btnSave2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave2.BackgroundImage")));
            this.btnSave2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave2.FlatAppearance.BorderSize = 0;
            this.btnSave2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave2.ForeColor = System.Drawing.Color.White;
            this.btnSave2.Location = new System.Drawing.Point(509, 351);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(115, 29);
            this.btnSave2.TabIndex = 161;
            this.btnSave2.Text = "恢 复 密 码";
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.BackColor = System.Drawing.Color.Transparent;
            this.btnSave1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave1.BackgroundImage")));
            this.btnSave1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave1.FlatAppearance.BorderSize = 0;
            this.btnSave1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave1.ForeColor = System.Drawing.Color.White;
            this.btnSave1.Location = new System.Drawing.Point(509, 303);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(115, 29);
            this.btnSave1.TabIndex = 160;
            this.btnSave1.Text = "修 改 密 码";
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // lbNewPW1
            // 
            this.lbNewPW1.Location = new System.Drawing.Point(343, 264);
            this.lbNewPW1.Name = "lbNewPW1";
            this.lbNewPW1.Size = new System.Drawing.Size(103, 19);
            this.lbNewPW1.TabIndex = 159;
            this.lbNewPW1.Text = "确认新密码";
            this.lbNewPW1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // txtNewPW1
            // 
            this.txtNewPW1.Location = new System.Drawing.Point(452, 262);
            this.txtNewPW1.Name = "txtNewPW1";
            this.txtNewPW1.Size = new System.Drawing.Size(172, 21);
            this.txtNewPW1.TabIndex = 158;
            // 
            // lbNewPW
            // 
            this.lbNewPW.Location = new System.Drawing.Point(343, 228);
            this.lbNewPW.Name = "lbNewPW";
            this.lbNewPW.Size = new System.Drawing.Size(103, 19);
            this.lbNewPW.TabIndex = 157;
            this.lbNewPW.Text = "会员新密码";
            this.lbNewPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNewPW
            // 
            this.txtNewPW.Location = new System.Drawing.Point(452, 226);
            this.txtNewPW.Name = "txtNewPW";
            this.txtNewPW.Size = new System.Drawing.Size(172, 21);
            this.txtNewPW.TabIndex = 156;
            // 
            // lbOldPW
            // 
            this.lbOldPW.Location = new System.Drawing.Point(341, 191);
            this.lbOldPW.Name = "lbOldPW";
            this.lbOldPW.Size = new System.Drawing.Size(105, 15);
            this.lbOldPW.TabIndex = 155;
            this.lbOldPW.Text = "会员原密码";
            this.lbOldPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MenberName
            // 
            this.MenberName.DataPropertyName = "MenberName";
            this.MenberName.HeaderText = "会员名称";
            this.MenberName.Name = "MenberName";
            this.MenberName.ReadOnly = true;
            this.MenberName.Width = 80;
            // 
            // txtOldPW
            // 
            this.txtOldPW.Location = new System.Drawing.Point(452, 189);
            this.txtOldPW.Name = "txtOldPW";
            this.txtOldPW.Size = new System.Drawing.Size(172, 21);
            this.txtOldPW.TabIndex = 154;
            // 
            // MenberID
            // 
            this.MenberID.DataPropertyName = "MenberID";
            this.MenberID.HeaderText = "会员编号";
            this.MenberID.Name = "MenberID";
            this.MenberID.ReadOnly = true;
            this.MenberID.Width = 90;
            // 
            // gvMenberInfo
            // 
            this.gvMenberInfo.AllowUserToAddRows = false;
            this.gvMenberInfo.AllowUserToDeleteRows = false;
            this.gvMenberInfo.AllowUserToOrderColumns = true;
            this.gvMenberInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenberInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenberInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenberInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenberInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenberID,
            this.MenberName,
            this.CardID,
            this.colAuto});
            this.gvMenberInfo.EnableHeadersVisualStyles = false;
            this.gvMenberInfo.Location = new System.Drawing.Point(10, 62);
            this.gvMenberInfo.MultiSelect = false;
            this.gvMenberInfo.Name = "gvMenberInfo";
            this.gvMenberInfo.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenberInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMenberInfo.RowHeadersVisible = false;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenberInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gvMenberInfo.RowTemplate.Height = 23;
            this.gvMenberInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenberInfo.Size = new System.Drawing.Size(325, 478);
            this.gvMenberInfo.TabIndex = 153;
            this.gvMenberInfo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenberInfo_CellMouseClick);
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 130;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(151, 21);
            this.txtQueryID.MaxLength = 20;
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(117, 21);
            this.txtQueryID.TabIndex = 151;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(62, 27);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(83, 15);
            this.lbID.TabIndex = 152;
            this.lbID.Text = "卡号/手机号";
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
            this.btnFind.Location = new System.Drawing.Point(276, 7);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 150;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // txtCardID1
            // 
            this.txtCardID1.BackColor = System.Drawing.Color.White;
            this.txtCardID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardID1.Location = new System.Drawing.Point(452, 149);
            this.txtCardID1.Name = "txtCardID1";
            this.txtCardID1.Size = new System.Drawing.Size(172, 21);
            this.txtCardID1.TabIndex = 168;
            this.txtCardID1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName1
            // 
            this.txtName1.BackColor = System.Drawing.Color.White;
            this.txtName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName1.Location = new System.Drawing.Point(452, 116);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(172, 21);
            this.txtName1.TabIndex = 167;
            this.txtName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMenberID1
            // 
            this.txtMenberID1.BackColor = System.Drawing.Color.White;
            this.txtMenberID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMenberID1.Location = new System.Drawing.Point(452, 81);
            this.txtMenberID1.Name = "txtMenberID1";
            this.txtMenberID1.Size = new System.Drawing.Size(172, 21);
            this.txtMenberID1.TabIndex = 166;
            this.txtMenberID1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMenberID1
            // 
            this.lbMenberID1.Location = new System.Drawing.Point(341, 84);
            this.lbMenberID1.Name = "lbMenberID1";
            this.lbMenberID1.Size = new System.Drawing.Size(105, 18);
            this.lbMenberID1.TabIndex = 165;
            this.lbMenberID1.Text = "会员编号";
            this.lbMenberID1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCardID1
            // 
            this.lbCardID1.Location = new System.Drawing.Point(348, 155);
            this.lbCardID1.Name = "lbCardID1";
            this.lbCardID1.Size = new System.Drawing.Size(98, 15);
            this.lbCardID1.TabIndex = 164;
            this.lbCardID1.Text = "会员卡号";
            this.lbCardID1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(341, 119);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(105, 18);
            this.lbName1.TabIndex = 163;
            this.lbName1.Text = "会员名称";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PassWordM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 550);
            this.Controls.Add(this.gvMenberInfo);
            this.Controls.Add(this.txtCardID1);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtMenberID1);
            this.Controls.Add(this.lbMenberID1);
            this.Controls.Add(this.lbCardID1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btnSave2);
            this.Controls.Add(this.btnSave1);
            this.Controls.Add(this.lbNewPW1);
            this.Controls.Add(this.txtNewPW1);
            this.Controls.Add(this.lbNewPW);
            this.Controls.Add(this.txtNewPW);
            this.Controls.Add(this.lbOldPW);
            this.Controls.Add(this.txtOldPW);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btnFind);
            this.Name = "PassWordM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PassWordM";
            this.Load += new System.EventHandler(this.PassWordM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbMessage;
        private TortaVo.Common.Controls.ImageButton btnSave2;
        private TortaVo.Common.Controls.ImageButton btnSave1;
        private System.Windows.Forms.Label lbNewPW1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
        private System.Windows.Forms.TextBox txtNewPW1;
        private System.Windows.Forms.Label lbNewPW;
        private System.Windows.Forms.TextBox txtNewPW;
        private System.Windows.Forms.Label lbOldPW;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenberName;
        private System.Windows.Forms.TextBox txtOldPW;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenberID;
        private System.Windows.Forms.DataGridView gvMenberInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label txtCardID1;
        private System.Windows.Forms.Label txtName1;
        private System.Windows.Forms.Label txtMenberID1;
        private System.Windows.Forms.Label lbMenberID1;
        private System.Windows.Forms.Label lbCardID1;
        private System.Windows.Forms.Label lbName1;
    }
}
