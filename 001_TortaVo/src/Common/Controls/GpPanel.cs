using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 圆角边框的面板
    /// </summary>
    public class GpPanel : Panel
    {
        public GpPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        [Category("Appearance"), Browsable(true), DefaultValue(typeof(Color), "Gray"), Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor_; }
            set { borderColor_ = value; this.Invalidate(); }
        }
        private Color borderColor_ = Color.Gray;

        [Category("Appearance"), Browsable(true), DefaultValue(8), Description("圆角半径")]
        public int Radius
        {
            get { return radius_; }
            set { radius_ = value; this.Invalidate(); }
        }
        private int radius_ = 8;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (rc.Width <= 0 || rc.Height <= 0)
            {
                return;
            }
            int d = Math.Min(radius_ * 2, Math.Min(rc.Width, rc.Height));
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = new GraphicsPath())
            using (Pen pen = new Pen(borderColor_))
            {
                if (d > 0)
                {
                    path.AddArc(rc.X, rc.Y, d, d, 180, 90);
                    path.AddArc(rc.Right - d, rc.Y, d, d, 270, 90);
                    path.AddArc(rc.Right - d, rc.Bottom - d, d, d, 0, 90);
                    path.AddArc(rc.X, rc.Bottom - d, d, d, 90, 90);
                    path.CloseFigure();
                }
                else
                {
                    path.AddRectangle(rc);
                }
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
