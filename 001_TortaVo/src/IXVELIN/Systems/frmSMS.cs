using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Systems
{
    /// <summary>
    /// 标题：短信冲值
    /// 用途：说明短信发送功能，显示云端剩余短信个数和冲值的服务商、电话
    /// （剩余个数只在网络认证有效时向云端查询）
    /// </summary>
    public class frmSMS : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.Label lbMemo;
        private System.Windows.Forms.Label lbSMS;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public frmSMS()
        {
            InitializeComponent();
            lbMemo.Text = "短信发送：结账、预订、返结账、交班及会员消费后，系统通过云端给顾客、会员或管理员手机发送短信。"
                + "\n\n短信按条计费，余额不足时不能发送，请向服务商冲值。"
                + "\n\n服务商：" + ConfigurationManager.AppSettings["SEVICE_CON"]
                + "\n电话：" + ConfigurationManager.AppSettings["SEVICE_TEL"];
        }

        private void frmSMS_Load(object sender, EventArgs e)
        {
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                try
                {
                    NameValueCollection data = new NameValueCollection();
                    data.Add("shopID", ParamInfo.VPN_ID);
                    string sms = LoadingYun(data, ParamInfo.HTTPS + ConfigurationManager.AppSettings["MSW_IP"] + "/Shops/Haocanyin/GetSMSCount/0");
                    lbSMS.Text = "可发送的短信个数 " + sms + "个";
                }
                catch (Exception ex)
                {
                    lbSMS.Text = ex.Message;
                }
            }
            else
            {
                lbSMS.Text = "因未申请网络认证，不能使用此功能！";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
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
            this.lbMemo = new System.Windows.Forms.Label();
            this.lbSMS = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lbMemo.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbMemo.Location = new System.Drawing.Point(20, 20);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(400, 150);
            this.lbSMS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lbSMS.ForeColor = System.Drawing.Color.Red;
            this.lbSMS.Location = new System.Drawing.Point(20, 175);
            this.lbSMS.Name = "lbSMS";
            this.lbSMS.Size = new System.Drawing.Size(400, 24);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(174, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 32);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 256);
            this.Controls.Add(this.lbMemo);
            this.Controls.Add(this.lbSMS);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "短信冲值";
            this.Load += new System.EventHandler(this.frmSMS_Load);
            this.ResumeLayout(false);
        }
    }
}
