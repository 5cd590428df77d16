using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TortaVo.Common.Controls;
namespace TortaVo.GPSkin.Buttons
{
    /// <summary>
    /// 按钮背景的填充方式
    /// </summary>
    public enum BackStyle
    {
        /// <summary>不填充背景</summary>
        None = 0,
        /// <summary>单色填充</summary>
        Normal = 1,
        /// <summary>渐变填充</summary>
        Gradual = 2
    }

    /// <summary>
    /// 圆角、渐变、玻璃效果的按钮。
    /// 鼠标经过、离开和点击后的颜色变化由 GpButton 完成：BaseColor 同时设为它的默认颜色和经过颜色（稍亮）。
    /// </summary>
    public class GPButton : GpButton
    {
        public GPButton()
        {
            this.SetStyle(ControlStyles.Opaque, false);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.FlatAppearance.BorderSize = 0;
            this.BaseColor = baseColor_;
        }

        #region 属性
        [Category("Appearance"), Browsable(true), DefaultValue(typeof(Color), "DarkGreen"), Description("按钮基本颜色")]
        public Color BaseColor
        {
            get
            {
                return baseColor_;
            }
            set
            {
                baseColor_ = value;
                this.HoveColor = value;
                this.MoveColor = value.A == 0 ? value : ControlPaint.Light(value);
                this.BackColor = value;
                this.Invalidate();
            }
        }
        private Color baseColor_ = Color.DarkGreen;

        [Category("Appearance"), Browsable(true), DefaultValue(8), Description("圆角的大小")]
        public int Radius
        {
            get
            {
                return radius_;
            }
            set
            {
                radius_ = value < 0 ? 0 : value;
                SetRoundRegion();
                this.Invalidate();
            }
        }
        private int radius_ = 8;

        [Category("Appearance"), Browsable(true), DefaultValue(typeof(BackStyle), "Gradual"), Description("背景填充方式")]
        public BackStyle BackStyle
        {
            get
            {
                return backStyle_;
            }
            set
            {
                backStyle_ = value;
                this.Invalidate();
            }
        }
        private BackStyle backStyle_ = BackStyle.Gradual;

        [Category("Appearance"), Browsable(true), DefaultValue(0.5F), Description("渐变时基本颜色开始的位置(0-1)")]
        public float BasePosition
        {
            get
            {
                return basePosition_;
            }
            set
            {
                basePosition_ = value < 0F ? 0F : (value > 1F ? 1F : value);
                this.Invalidate();
            }
        }
        private float basePosition_ = 0.5F;

        [Category("Appearance"), Browsable(true), DefaultValue(true), Description("是否显示玻璃效果")]
        public bool IsGlass
        {
            get
            {
                return isGlass_;
            }
            set
            {
                isGlass_ = value;
                this.Invalidate();
            }
        }
        private bool isGlass_ = true;

        [Category("Appearance"), Browsable(true), DefaultValue(true), Description("是否绘制边框")]
        public bool DrawBorder
        {
            get
            {
                return drawBorder_;
            }
            set
            {
                drawBorder_ = value;
                this.Invalidate();
            }
        }
        private bool drawBorder_ = true;
        #endregion

        #region 绘制
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRoundRegion();
        }

        /// <summary>
        /// 圆角以外的部分不属于按钮，显示父控件
        /// </summary>
        private void SetRoundRegion()
        {
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            if (radius_ <= 0)
            {
                this.Region = null;
                return;
            }
            using (GraphicsPath path = CreateRoundPath(new Rectangle(0, 0, this.Width, this.Height), radius_))
            {
                this.Region = new Region(path);
            }
        }

        private static GraphicsPath CreateRoundPath(Rectangle rc, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(radius, Math.Min(rc.Width, rc.Height));
            if (d <= 1)
            {
                path.AddRectangle(rc);
                return path;
            }
            path.AddArc(rc.X, rc.Y, d, d, 180, 90);
            path.AddArc(rc.Right - d, rc.Y, d, d, 270, 90);
            path.AddArc(rc.Right - d, rc.Bottom - d, d, d, 0, 90);
            path.AddArc(rc.X, rc.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rc = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (rc.Width <= 0 || rc.Height <= 0)
            {
                return;
            }
            // 鼠标经过时 GpButton 把 BackColor 换成经过颜色，这里用当前的 BackColor 填充
            Color color = this.BackColor;
            if (!this.Enabled && color.A > 0)
            {
                color = ControlPaint.Light(color, 0.6F);
            }
            using (GraphicsPath path = CreateRoundPath(rc, radius_))
            {
                if (backStyle_ != BackStyle.None && color.A > 0)
                {
                    if (backStyle_ == BackStyle.Gradual)
                    {
                        using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height + 1),
                            ControlPaint.LightLight(color), color, LinearGradientMode.Vertical))
                        {
                            Blend blend = new Blend(3);
                            blend.Positions = new float[] { 0F, basePosition_ < 0.01F ? 0.01F : (basePosition_ > 0.99F ? 0.99F : basePosition_), 1F };
                            blend.Factors = new float[] { 0F, 0.8F, 1F };
                            brush.Blend = blend;
                            g.FillPath(brush, path);
                        }
                    }
                    else
                    {
                        using (SolidBrush brush = new SolidBrush(color))
                        {
                            g.FillPath(brush, path);
                        }
                    }
                }
                if (this.BackgroundImage != null)
                {
                    DrawBackgroundImage(g);
                }
                if (isGlass_)
                {
                    Rectangle rcGlass = new Rectangle(rc.X, rc.Y, rc.Width, rc.Height / 2);
                    if (rcGlass.Height > 0)
                    {
                        using (GraphicsPath glass = CreateRoundPath(rcGlass, radius_))
                        using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(rcGlass.X, rcGlass.Y, rcGlass.Width, rcGlass.Height + 1),
                            Color.FromArgb(150, Color.White), Color.FromArgb(30, Color.White), LinearGradientMode.Vertical))
                        {
                            g.FillPath(brush, glass);
                        }
                    }
                }
                if (drawBorder_ && color.A > 0)
                {
                    using (Pen pen = new Pen(ControlPaint.Dark(color)))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
            if (this.Image != null)
            {
                Rectangle rcImg = CalcAlign(this.Image.Size, this.ImageAlign);
                g.DrawImage(this.Image, rcImg);
            }
            if (!string.IsNullOrEmpty(this.Text))
            {
                TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
                flags |= ToFormatFlags(this.TextAlign);
                Rectangle rcText = new Rectangle(this.Padding.Left + 2, this.Padding.Top + 2,
                    this.Width - this.Padding.Horizontal - 4, this.Height - this.Padding.Vertical - 4);
                TextRenderer.DrawText(g, this.Text, this.Font, rcText, this.Enabled ? this.ForeColor : SystemColors.GrayText, flags);
            }
            if (this.Focused && this.ShowFocusCues)
            {
                Rectangle rcFocus = rc;
                rcFocus.Inflate(-3, -3);
                if (rcFocus.Width > 0 && rcFocus.Height > 0)
                {
                    ControlPaint.DrawFocusRectangle(g, rcFocus);
                }
            }
        }

        private void DrawBackgroundImage(Graphics g)
        {
            Image img = this.BackgroundImage;
            Rectangle rc = this.ClientRectangle;
            switch (this.BackgroundImageLayout)
            {
                case ImageLayout.Stretch:
                    g.DrawImage(img, rc);
                    break;
                case ImageLayout.Zoom:
                    float scale = Math.Min((float)rc.Width / img.Width, (float)rc.Height / img.Height);
                    int w = (int)(img.Width * scale);
                    int h = (int)(img.Height * scale);
                    g.DrawImage(img, new Rectangle((rc.Width - w) / 2, (rc.Height - h) / 2, w, h));
                    break;
                case ImageLayout.Center:
                    g.DrawImage(img, new Rectangle((rc.Width - img.Width) / 2, (rc.Height - img.Height) / 2, img.Width, img.Height));
                    break;
                case ImageLayout.Tile:
                    using (TextureBrush brush = new TextureBrush(img))
                    {
                        g.FillRectangle(brush, rc);
                    }
                    break;
                default:
                    g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
                    break;
            }
        }

        private Rectangle CalcAlign(Size size, ContentAlignment align)
        {
            int x = (this.Width - size.Width) / 2;
            int y = (this.Height - size.Height) / 2;
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0)
            {
                x = this.Padding.Left + 2;
            }
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
            {
                x = this.Width - size.Width - this.Padding.Right - 2;
            }
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0)
            {
                y = this.Padding.Top + 2;
            }
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
            {
                y = this.Height - size.Height - this.Padding.Bottom - 2;
            }
            return new Rectangle(x, y, size.Width, size.Height);
        }

        private static TextFormatFlags ToFormatFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            switch (align)
            {
                case ContentAlignment.TopLeft: flags = TextFormatFlags.Left | TextFormatFlags.Top; break;
                case ContentAlignment.TopCenter: flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.Top; break;
                case ContentAlignment.TopRight: flags = TextFormatFlags.Right | TextFormatFlags.Top; break;
                case ContentAlignment.MiddleLeft: flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.MiddleRight: flags = TextFormatFlags.Right | TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.BottomLeft: flags = TextFormatFlags.Left | TextFormatFlags.Bottom; break;
                case ContentAlignment.BottomCenter: flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom; break;
                case ContentAlignment.BottomRight: flags = TextFormatFlags.Right | TextFormatFlags.Bottom; break;
            }
            return flags;
        }
        #endregion
    }
}
