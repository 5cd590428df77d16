using System;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 商家自配送的送餐员，确定后写入 ParamInfo.SONGCAN_NM 和 ParamInfo.SONGCAN_TEL
    /// </summary>
    public class WaimaiPaotui : BaseForm
    {
        private Label lbName;
        private TextBox txtName;
        private Label lbTel;
        private TextBox txtTel;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public WaimaiPaotui()
        {
            InitializeComponent();
            txtName.Text = ParamInfo.SONGCAN_NM;
            txtTel.Text = ParamInfo.SONGCAN_TEL;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                ShowMsg("请输入送餐员姓名！");
                txtName.Focus();
                return;
            }
            if (txtTel.Text.Trim() == "")
            {
                ShowMsg("请输入送餐员电话！");
                txtTel.Focus();
                return;
            }
            ParamInfo.SONGCAN_NM = txtName.Text.Trim();
            ParamInfo.SONGCAN_TEL = txtTel.Text.Trim();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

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
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbTel = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(12, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(70, 24);
            this.lbName.Text = "送餐员";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtName.Location = new System.Drawing.Point(88, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 26);
            this.txtName.TabIndex = 0;
            // 
            // lbTel
            // 
            this.lbTel.Location = new System.Drawing.Point(12, 56);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(70, 24);
            this.lbTel.Text = "电话";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel
            // 
            this.txtTel.Font = new System.Drawing.Font("宋体", 12F);
            this.txtTel.Location = new System.Drawing.Point(88, 56);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(200, 26);
            this.txtTel.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(122, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(208, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // WaimaiPaotui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 144);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaimaiPaotui";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商家自配送";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
