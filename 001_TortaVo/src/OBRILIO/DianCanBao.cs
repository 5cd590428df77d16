using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TortaVo.Common.Controls;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 点餐宝: opened from the main screen's btnDCB. The ordering terminals and handhelds reach
    /// this POS over the LAN (Main.Touch_Load starts SocketManager's server here), so the dialog
    /// lists this machine's IPv4 addresses for setting them up.
    /// </summary>
    public class DianCanBao : BaseForm
    {
        private Label lbTitle;
        private ListBox lstIP;
        private Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public DianCanBao()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计
        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.lstIP = new ListBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("宋体", 12F);
            this.lbTitle.Location = new Point(20, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(360, 24);
            this.lbTitle.Text = "点餐终端连接本机的地址：";
            // 
            // lstIP
            // 
            this.lstIP.Font = new Font("宋体", 14F);
            this.lstIP.Location = new Point(20, 45);
            this.lstIP.Name = "lstIP";
            this.lstIP.Size = new Size(360, 124);
            this.lstIP.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.DarkGreen;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(150, 185);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 40);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关  闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // DianCanBao
            // 
            this.ClientSize = new Size(400, 240);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lstIP);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DianCanBao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "点餐宝";
            this.Load += new EventHandler(this.DianCanBao_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void DianCanBao_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        lstIP.Items.Add(ip.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
