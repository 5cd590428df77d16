using System;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 等待画面：动画图片和提示文字(label1)
    /// </summary>
    public class Loading : Form
    {
        private PictureBox pictureBox1;
        private Label label1;

        public Loading()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TortaVo.Properties.Resources.loading;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new Font("宋体", 12F);
            this.label1.Location = new Point(66, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(282, 48);
            this.label1.TabIndex = 1;
            this.label1.Text = "系统加载中，请稍候...";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Loading
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 72);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Loading";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
