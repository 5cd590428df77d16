using System;
using System.Configuration;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 申请网络认证：提示认证方式和服务商的联系方式（认证由云端完成，本窗口不改变认证状态）
    /// </summary>
    public class Register : BaseForm
    {
        private Label lbMsg;
        private Button btnOK;
        private System.ComponentModel.IContainer components = null;

        public Register()
        {
            InitializeComponent();
            lbMsg.Text = "因未申请网络认证，不能享受网络服务功能！\n\n网络认证请联系服务商：" + ConfigurationManager.AppSettings["SEVICE_CON"] + "\n电话：" + ConfigurationManager.AppSettings["SEVICE_TEL"] + "\n门店账号：" + ParamInfo.VPN_ID;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
            this.lbMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMsg
            // 
            this.lbMsg.Font = new System.Drawing.Font("宋体", 12F);
            this.lbMsg.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMsg.Location = new System.Drawing.Point(12, 12);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(396, 110);
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 32);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Register
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 176);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Register";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "申请认证";
            this.ResumeLayout(false);
        }
    }
}
