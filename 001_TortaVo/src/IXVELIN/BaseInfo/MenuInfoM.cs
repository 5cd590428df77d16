using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using GPCY_Library.Protocol;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Wang
{
    /// <summary>
    /// Sends the shop's menu file (MenuData.db, the file the ordering terminals get) to the cloud.
    /// Main opens it from the menu row ending in MenuInfoM: the request goes out through
    /// SendMenuInfo, the cloud answers with a MENUUPLOAD MenuFileMsg that Main hands to
    /// setFileRometEP, and the file is then written to the cloud's file-transfer address. Main's
    /// timer1 is held through DonwLoadDB while this runs.
    /// </summary>
    public class MenuInfoM : BaseForm
    {
        public delegate void SendMsgEventHandler(MenuFileMsg msg);
        public delegate void DownLoadDBEventHandler(bool flag);
        public event SendMsgEventHandler SendMenuInfo;
        public event DownLoadDBEventHandler DonwLoadDB;

        private Label lbMsg;
        private ImageButton btnUpload;
        private IContainer components = null;

        public MenuInfoM()
        {
            InitializeComponent();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                //网络认证
                if (ParamInfo.LOGIN_GUBUM != 3)
                {
                    lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                    return;
                }
                // MenuData.db is refilled from the menu (and made when missing) before it is looked for.
                IxvaBex.SqliteHelper.MoveBaseInfo();
                IxvaBex.SqliteHelper.MoveFileVacuum();
                if (!File.Exists(Application.StartupPath + "\\MenuData.db"))
                {
                    lbMsg.Text = "没有可以上传的菜单信息！";
                    return;
                }
                btnUpload.Enabled = false;
                if (DonwLoadDB != null) DonwLoadDB(false);
                MenuFileMsg msg = new MenuFileMsg();
                msg.id = "MENUUPLOAD";
                if (SendMenuInfo != null) SendMenuInfo(msg);
                lbMsg.Text = "正在等待云端响应，请稍候....";
            }
            catch (Exception ex)
            {
                if (DonwLoadDB != null) DonwLoadDB(true);
                btnUpload.Enabled = true;
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The cloud's answer to the MENUUPLOAD request: the menu file is written to the cloud's
        /// file-transfer address.
        /// </summary>
        public void setFileRometEP(MenuFileMsg pfile)
        {
            try
            {
                if (GPCY_Library.Protocol.Global.FileTransmitServerEP == null)
                {
                    lbMsg.Text = "云端服务器连接失败！";
                    return;
                }
                byte[] data = File.ReadAllBytes(Application.StartupPath + "\\MenuData.db");
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(GPCY_Library.Protocol.Global.FileTransmitServerEP);
                    using (NetworkStream ns = client.GetStream())
                    {
                        ns.Write(data, 0, data.Length);
                    }
                }
                lbMsg.Text = "菜单信息上传成功！";
            }
            catch (Exception ex)
            {
                lbMsg.Text = "云端服务器连接失败！";
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (DonwLoadDB != null) DonwLoadDB(true);
                btnUpload.Enabled = true;
            }
        }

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
            this.lbMsg = new Label();
            this.btnUpload = new ImageButton();
            this.SuspendLayout();
            // 
            // lbMsg
            // 
            this.lbMsg.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg.ForeColor = Color.Red;
            this.lbMsg.Location = new Point(12, 20);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new Size(340, 40);
            this.lbMsg.TabIndex = 0;
            this.lbMsg.Text = "将本店的菜单信息上传到云端。";
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new Point(230, 75);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(120, 32);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "上传菜单信息";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // MenuInfoM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 121);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.btnUpload);
            this.Name = "MenuInfoM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "云端菜单管理";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
