using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Systems
{
    /// <summary>
    /// 标题：客显广告（第二屏幕）
    /// 用途：轮流显示 TBAD 中的广告图片，同时显示当前单号、桌号、金额、点菜列表和支付二维码
    /// （结账窗口通过 Application.OpenForms["AD"] 更新）
    /// </summary>
    public class AD : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.PictureBox imgAD;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Label lbIDT;
        private System.Windows.Forms.Label lbTableT;
        private System.Windows.Forms.Label lbMoneyT;
        public System.Windows.Forms.Label lbID;
        public System.Windows.Forms.Label lbTable;
        public System.Windows.Forms.Label lbMoney;
        private System.Windows.Forms.DataGridView gvList;
        public System.Windows.Forms.PictureBox imgQR;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        private Image[] adImg = new Image[0];
        private int adIdx = 0;

        public AD()
        {
            InitializeComponent();
        }

        private void AD_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = SqlHelper.ExecuteTables("select nm from TBAD order by id");
                adImg = new Image[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    adImg[i] = Image.FromStream(new MemoryStream((byte[])dt.Rows[i]["nm"]));
                }
            }
            catch
            {
                adImg = new Image[0];
            }
            if (adImg.Length > 0)
            {
                imgAD.Image = adImg[0];
                timer1.Enabled = adImg.Length > 1;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            adIdx = (adIdx + 1) % adImg.Length;
            imgAD.Image = adImg[adIdx];
        }

        /// <summary>
        /// 显示点菜列表（列：nm 菜名、num 数量、price 单价）
        /// </summary>
        public void setList(DataTable dt)
        {
            gvList.DataSource = dt;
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
            this.components = new System.ComponentModel.Container();
            this.imgAD = new System.Windows.Forms.PictureBox();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.lbIDT = new System.Windows.Forms.Label();
            this.lbTableT = new System.Windows.Forms.Label();
            this.lbMoneyT = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.lbTable = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.gvList = new System.Windows.Forms.DataGridView();
            this.imgQR = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            this.imgAD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgAD.Name = "imgAD";
            this.imgAD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pnlRight.Controls.Add(this.lbIDT);
            this.pnlRight.Controls.Add(this.lbID);
            this.pnlRight.Controls.Add(this.lbTableT);
            this.pnlRight.Controls.Add(this.lbTable);
            this.pnlRight.Controls.Add(this.lbMoneyT);
            this.pnlRight.Controls.Add(this.lbMoney);
            this.pnlRight.Controls.Add(this.gvList);
            this.pnlRight.Controls.Add(this.imgQR);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(320, 600);
            this.lbIDT.Location = new System.Drawing.Point(10, 10);
            this.lbIDT.Size = new System.Drawing.Size(60, 24);
            this.lbIDT.Text = "单号：";
            this.lbID.Location = new System.Drawing.Point(70, 10);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(240, 24);
            this.lbTableT.Location = new System.Drawing.Point(10, 40);
            this.lbTableT.Size = new System.Drawing.Size(60, 24);
            this.lbTableT.Text = "桌号：";
            this.lbTable.Location = new System.Drawing.Point(70, 40);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(240, 24);
            this.lbMoneyT.Location = new System.Drawing.Point(10, 70);
            this.lbMoneyT.Size = new System.Drawing.Size(60, 24);
            this.lbMoneyT.Text = "金额：";
            this.lbMoney.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbMoney.ForeColor = System.Drawing.Color.Red;
            this.lbMoney.Location = new System.Drawing.Point(70, 66);
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.Size = new System.Drawing.Size(240, 28);
            this.lbMoney.Text = "0.0";
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvList.BackgroundColor = System.Drawing.Color.White;
            this.gvList.Location = new System.Drawing.Point(10, 100);
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            this.gvList.Size = new System.Drawing.Size(300, 250);
            this.imgQR.Location = new System.Drawing.Point(35, 360);
            this.imgQR.Name = "imgQR";
            this.imgQR.Size = new System.Drawing.Size(250, 250);
            this.imgQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgQR.Visible = false;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 620);
            this.Controls.Add(this.imgAD);
            this.Controls.Add(this.pnlRight);
            this.Name = "AD";
            this.ShowInTaskbar = false;
            this.Text = "AD";
            this.Load += new System.EventHandler(this.AD_Load);
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
