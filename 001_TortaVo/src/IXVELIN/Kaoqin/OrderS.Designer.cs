namespace TortaVo.IXVELIN.Kaoqin
{
    partial class OrderS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderS));
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.dtpStrTime = new System.Windows.Forms.DateTimePicker();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbStrTime = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.lbMsg = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtName1
            // 
            this.txtName1.AcceptsTab = true;
            this.txtName1.Location = new System.Drawing.Point(25, 94);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(27, 21);
            this.txtName1.TabIndex = 43;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(12, 113);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 42;
            this.lbName1.Text = "市别名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // dtpStrTime
            // 
            this.dtpStrTime.CustomFormat = "HH:mm";
            this.dtpStrTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStrTime.Location = new System.Drawing.Point(152, 40);
            this.dtpStrTime.Name = "dtpStrTime";
            this.dtpStrTime.ShowUpDown = true;
            this.dtpStrTime.Size = new System.Drawing.Size(173, 21);
            this.dtpStrTime.TabIndex = 41;
            this.dtpStrTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpStrTime_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.AcceptsTab = true;
            this.txtName0.Location = new System.Drawing.Point(152, 9);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 40;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbStrTime
            // 
            this.lbStrTime.Location = new System.Drawing.Point(1, 46);
            this.lbStrTime.Name = "lbStrTime";
            this.lbStrTime.Size = new System.Drawing.Size(145, 15);
            this.lbStrTime.TabIndex = 39;
            this.lbStrTime.Text = "上班时间";
            this.lbStrTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(1, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 38;
            this.lbName0.Text = "市别名称(中)";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(238, 106);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 44;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("宋体", 9F);
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(67, 143);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(269, 12);
            this.lbMsg.TabIndex = 145;
            this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
            this.lbMsg.Visible = false;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "HH:mm";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(152, 70);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new System.Drawing.Size(173, 21);
            this.dtpEndTime.TabIndex = 147;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 15);
            this.label1.TabIndex = 146;
            this.label1.Text = "下班时间";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OrderS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 167);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.dtpStrTime);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbStrTime);
            this.Controls.Add(this.lbName0);
            this.Name = "OrderS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "市别管理";
            this.Load += new System.EventHandler(this.OrderS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.DateTimePicker dtpStrTime;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbStrTime;
        private System.Windows.Forms.Label lbName0;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label1;
    }
}
