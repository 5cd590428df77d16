#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.GPSkin.Buttons;
using TortaVo.GPSkin.Forms;

#endregion

namespace TortaVo {
    /// <summary>
    /// First-run setup. Program.Main runs it instead of the POS while the GUID app setting is
    /// empty. It builds the database when there is none and initialises the system data through
    /// DBUpdateUp, which upgrades the database to the newest version and writes GUID, DB_TYPE and
    /// SYS_TYPE, and then starts the program again, because the running process keeps the app
    /// settings it read at start.
    /// </summary>
    public class guide : SkinForm {
        private Label lbTitle;
        private Label lbInfo;
        private GPButton btnOK;
        private GPButton btnCancel;
        private Panel panel1;
        private IContainer components = null;

        public guide() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计

        private void InitializeComponent() {
            this.lbTitle = new Label();
            this.lbInfo = new Label();
            this.btnOK = new GPButton();
            this.btnCancel = new GPButton();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("宋体", 18F, FontStyle.Bold);
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(20, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(460, 36);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "系统初始化向导";
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new Font("宋体", 12F);
            this.lbInfo.ForeColor = Color.White;
            this.lbInfo.Location = new Point(40, 76);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(420, 90);
            this.lbInfo.TabIndex = 1;
            this.lbInfo.Text = "首次使用本系统，需要先初始化系统数据。\n\n点击“开始”进行初始化，完成后系统将重新启动。";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackStyle = BackStyle.Normal;
            this.btnOK.BaseColor = Color.DarkGreen;
            this.btnOK.BasePosition = 0F;
            this.btnOK.Font = new Font("宋体", 12F);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.IsGlass = false;
            this.btnOK.Location = new Point(90, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 20;
            this.btnOK.Size = new Size(140, 48);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "开  始";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackStyle = BackStyle.Normal;
            this.btnCancel.BaseColor = Color.DarkGreen;
            this.btnCancel.BasePosition = 0F;
            this.btnCancel.Font = new Font("宋体", 12F);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.IsGlass = false;
            this.btnCancel.Location = new Point(270, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 20;
            this.btnCancel.Size = new Size(140, 48);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "退  出";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(84, 199, 31);
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Controls.Add(this.lbInfo);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(500, 270);
            this.panel1.TabIndex = 0;
            // 
            // guide
            // 
            this.BackColor = Color.FromArgb(84, 199, 31);
            this.ClientSize = new Size(500, 270);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "guide";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统初始化向导";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e) {
            btnOK.Enabled = false;
            btnCancel.Enabled = false;
            try {
                // On a first start there is no database yet: it is built from schema.sql first.
                SqlHelper.CreateDB();
                DBUpdateUp du = new DBUpdateUp();
                if (du.checkDB()) {
                    Application.Restart();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnOK.Enabled = true;
                btnCancel.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
