using System;
using System.Windows.Forms;

namespace TortaVo.IXVELIN.Wang
{
    /// <summary>
    /// 标题：饿了么管理（菜单 Wang.ElemeM）
    /// 用途：打开饿了么菜品分类映射（ElemeCategori）和菜品映射（Talretec.ElemeGoods）
    /// </summary>
    public class ElemeM : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.Button btnCategori;
        private System.Windows.Forms.Button btnGoods;
        private System.ComponentModel.IContainer components = null;

        public ElemeM()
        {
            InitializeComponent();
        }

        private void btnCategori_Click(object sender, EventArgs e)
        {
            ElemeCategori frm = new ElemeCategori();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
        }

        private void btnGoods_Click(object sender, EventArgs e)
        {
            TortaVo.IXVELIN.Talretec.ElemeGoods frm = new TortaVo.IXVELIN.Talretec.ElemeGoods();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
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
            this.btnCategori = new System.Windows.Forms.Button();
            this.btnGoods = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.btnCategori.Location = new System.Drawing.Point(30, 30);
            this.btnCategori.Name = "btnCategori";
            this.btnCategori.Size = new System.Drawing.Size(150, 60);
            this.btnCategori.TabIndex = 0;
            this.btnCategori.Text = "菜品分类映射";
            this.btnCategori.Click += new System.EventHandler(this.btnCategori_Click);
            this.btnGoods.Location = new System.Drawing.Point(210, 30);
            this.btnGoods.Name = "btnGoods";
            this.btnGoods.Size = new System.Drawing.Size(150, 60);
            this.btnGoods.TabIndex = 1;
            this.btnGoods.Text = "菜品映射";
            this.btnGoods.Click += new System.EventHandler(this.btnGoods_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 120);
            this.Controls.Add(this.btnCategori);
            this.Controls.Add(this.btnGoods);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElemeM";
            this.Text = "饿了么管理";
            this.ResumeLayout(false);
        }
    }
}
