/*
 * Shows a built-in QR image with a notice panel. When ParamInfo.LOGIN_GUBUM is 3, the panel is
 * hidden and the form instead loads an image location fetched from the cloud server. The link
 * opens BuyService for values 2, 3 or 4 and Register for any other value, both as modal dialogs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.Wang
{
	public class Weixin : BaseForm
	{
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox img;
        private System.Windows.Forms.Label lbMsg;
        private Panel pnl;
        private LinkLabel linkLabel1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.img = new System.Windows.Forms.PictureBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.pnl = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.img)).BeginInit();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(27, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(353, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "管理员注册方法: 通过管理员的微信扫描下方二维码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(27, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(307, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "通过云端服务器微信公众号查询本店营业信息";
            // 
            // img
            // 
            this.img.Image = global::TortaVo.Properties.Resources.QR_WEIXIN;
            this.img.Location = new System.Drawing.Point(101, 111);
            this.img.Name = "img";
            this.img.Size = new System.Drawing.Size(200, 200);
            this.img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.img.TabIndex = 2;
            this.img.TabStop = false;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(13, 0);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(359, 15);
            this.lbMsg.TabIndex = 3;
            this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.linkLabel1);
            this.pnl.Controls.Add(this.lbMsg);
            this.pnl.Location = new System.Drawing.Point(1, 326);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(407, 55);
            this.pnl.TabIndex = 4;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel1.Location = new System.Drawing.Point(152, 28);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(70, 12);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "怎么申请？";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Weixin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 386);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.img);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Weixin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册微信管理人员";
            this.Load += new System.EventHandler(this.Weixin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.img)).EndInit();
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public Weixin()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Posts var_data = ParamInfo.VPN_ID to the QR path under the HTTPS prefix and the MSW_IP
        /// app setting. The returned string is loaded into the picture box as an image location. A
        /// missing MSW_IP setting, a failed request or a failed image load all throw inside the
        /// try, and each shows the same message.
        /// </summary>
        private void Weixin_Load(object sender, EventArgs e)
        {
            if (ParamInfo.LOGIN_GUBUM == 3)
            {
                pnl.Visible = false;
                System.Collections.Specialized.NameValueCollection param = new System.Collections.Specialized.NameValueCollection();
                param.Add("var_data", ParamInfo.VPN_ID);
                try
                {
                    string imgurl = LoadingYun(param, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/QRCodeCreate/0");
                    img.Load(imgurl);
                }
                catch (Exception)
                {
                    MessageBox.Show("云端服务器连接失败,微信管理员设定失败！");
                }
            }
            else
            {
                pnl.Visible = true;
            }
            //申请认证按钮
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                linkLabel1.Text = "申请认证";
            }
            else
            {
                linkLabel1.Text = "申请认证";
            }
        }

        /// <summary>
        /// Checks the same LOGIN_GUBUM values as the load handler and waits for the opened dialog
        /// to close.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
            {
                new TortaVo.OBRILIO.BuyService().ShowDialog();
            }
            else
            {
                new TortaVo.OBRILIO.Register().ShowDialog();
            }
        }
    }
}
