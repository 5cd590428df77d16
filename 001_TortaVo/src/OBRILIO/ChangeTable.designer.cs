namespace TortaVo.OBRILIO{
    partial class ChangeTable {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param><filterpriority>2</filterpriority>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeTable));
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.lbTable2 = new System.Windows.Forms.Label();
            this.lbTable1 = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.cmbTable2 = new System.Windows.Forms.ComboBox();
            this.txtTable1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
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
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(162, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 29);
            this.btnOK.TabIndex = 163;
            this.btnOK.Text = "确  定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbTable2
            // 
            this.lbTable2.BackColor = System.Drawing.Color.Transparent;
            this.lbTable2.Location = new System.Drawing.Point(9, 56);
            this.lbTable2.Name = "lbTable2";
            this.lbTable2.Size = new System.Drawing.Size(80, 24);
            this.lbTable2.TabIndex = 162;
            this.lbTable2.Text = "新餐台";
            this.lbTable2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTable1
            // 
            this.lbTable1.BackColor = System.Drawing.Color.Transparent;
            this.lbTable1.Location = new System.Drawing.Point(9, 14);
            this.lbTable1.Name = "lbTable1";
            this.lbTable1.Size = new System.Drawing.Size(80, 24);
            this.lbTable1.TabIndex = 160;
            this.lbTable1.Text = "原餐台";
            this.lbTable1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new System.Drawing.Point(11, 118);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(96, 16);
            this.chkPrint.TabIndex = 164;
            this.chkPrint.Text = "打印通知后台";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkPrint.Visible = false;
            // 
            // cmbTable2
            // 
            this.cmbTable2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTable2.FormattingEnabled = true;
            this.cmbTable2.Location = new System.Drawing.Point(95, 59);
            this.cmbTable2.Name = "cmbTable2";
            this.cmbTable2.Size = new System.Drawing.Size(150, 20);
            this.cmbTable2.TabIndex = 166;
            // 
            // txtTable1
            // 
            this.txtTable1.Enabled = false;
            this.txtTable1.Location = new System.Drawing.Point(96, 16);
            this.txtTable1.Name = "txtTable1";
            this.txtTable1.Size = new System.Drawing.Size(148, 21);
            this.txtTable1.TabIndex = 167;
            // 
            // ChangeTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 155);
            this.Controls.Add(this.txtTable1);
            this.Controls.Add(this.cmbTable2);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbTable2);
            this.Controls.Add(this.lbTable1);
            this.Name = "ChangeTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更换餐台";
            this.Load += new System.EventHandler(this.ChangeTable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
