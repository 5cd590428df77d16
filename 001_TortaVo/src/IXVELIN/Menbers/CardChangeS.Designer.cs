namespace TortaVo.IXVELIN.Menbers
{
    partial class CardChangeS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardChangeS));
            this.lbCardID1 = new System.Windows.Forms.Label();
            this.txtCardID0 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.txtCardID1 = new System.Windows.Forms.TextBox();
            this.txtMenberID = new System.Windows.Forms.Label();
            this.lbMenberID = new System.Windows.Forms.Label();
            this.lbCardID0 = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lbCardID1
            // 
            this.lbCardID1.Location = new System.Drawing.Point(1, 105);
            this.lbCardID1.Name = "lbCardID1";
            this.lbCardID1.Size = new System.Drawing.Size(145, 15);
            this.lbCardID1.TabIndex = 103;
            this.lbCardID1.Text = "新会员卡号";
            this.lbCardID1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardID0
            // 
            this.txtCardID0.BackColor = System.Drawing.Color.White;
            this.txtCardID0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardID0.Location = new System.Drawing.Point(152, 69);
            this.txtCardID0.Name = "txtCardID0";
            this.txtCardID0.Size = new System.Drawing.Size(172, 21);
            this.txtCardID0.TabIndex = 102;
            this.txtCardID0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(152, 39);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(172, 21);
            this.txtName.TabIndex = 101;
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCardID1
            // 
            this.txtCardID1.Location = new System.Drawing.Point(152, 99);
            this.txtCardID1.Name = "txtCardID1";
            this.txtCardID1.Size = new System.Drawing.Size(172, 21);
            this.txtCardID1.TabIndex = 100;
            // 
            // txtMenberID
            // 
            this.txtMenberID.BackColor = System.Drawing.Color.White;
            this.txtMenberID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMenberID.Location = new System.Drawing.Point(152, 9);
            this.txtMenberID.Name = "txtMenberID";
            this.txtMenberID.Size = new System.Drawing.Size(172, 21);
            this.txtMenberID.TabIndex = 99;
            this.txtMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMenberID
            // 
            this.lbMenberID.Location = new System.Drawing.Point(1, 15);
            this.lbMenberID.Name = "lbMenberID";
            this.lbMenberID.Size = new System.Drawing.Size(145, 15);
            this.lbMenberID.TabIndex = 98;
            this.lbMenberID.Text = "会员编号";
            this.lbMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCardID0
            // 
            this.lbCardID0.Location = new System.Drawing.Point(1, 75);
            this.lbCardID0.Name = "lbCardID0";
            this.lbCardID0.Size = new System.Drawing.Size(145, 15);
            this.lbCardID0.TabIndex = 97;
            this.lbCardID0.Text = "原会员卡号";
            this.lbCardID0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(1, 45);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(145, 15);
            this.lbName.TabIndex = 96;
            this.lbName.Text = "会员名称";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(237, 139);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 104;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CardChangeS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 188);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbCardID1);
            this.Controls.Add(this.txtCardID0);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCardID1);
            this.Controls.Add(this.txtMenberID);
            this.Controls.Add(this.lbMenberID);
            this.Controls.Add(this.lbCardID0);
            this.Controls.Add(this.lbName);
            this.Name = "CardChangeS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员换卡管理";
            this.Load += new System.EventHandler(this.CardChangeS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbCardID1;
        private System.Windows.Forms.Label txtCardID0;
        private System.Windows.Forms.Label txtName;
        private System.Windows.Forms.TextBox txtCardID1;
        private System.Windows.Forms.Label txtMenberID;
        private System.Windows.Forms.Label lbMenberID;
        private System.Windows.Forms.Label lbCardID0;
        private System.Windows.Forms.Label lbName;
        private TortaVo.Common.Controls.ImageButton btnSave;
    }
}
