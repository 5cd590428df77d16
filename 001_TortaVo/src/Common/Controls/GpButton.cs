/*
 * Provides a flat green Button whose color follows the mouse and which can be clipped to an
 * ellipse. The constructor wires the BackColorChanged, MouseMove, MouseLeave, Click and Paint
 * handlers, which share buttonClicked and the two color fields. Moving over the button paints it
 * MoveColor, and leaving restores HoveColor unless a click happened, so a clicked button keeps the
 * move color. Each back color change is mirrored to the flat border, except Transparent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 修改系统的Button控件
    /// </summary>
    public class GpButton : Button
    {
        public GpButton()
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

        #region
        /// <summary>
        /// The handlers are attached here once per button, and FlatStyle.Flat is what makes the
        /// FlatAppearance border and mouse colors take effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.DarkGreen;
            this.FlatAppearance.BorderColor = System.Drawing.Color.DarkGreen;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 64, 0);
            this.FlatStyle = FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.BackColorChanged += new EventHandler(this.GpButton_BackColorChanged);
            this.MouseLeave += new EventHandler(GpButton_MouseLeave);
            this.Paint += new PaintEventHandler(GpButton_Paint);
            this.MouseMove += new MouseEventHandler(GpButton_MouseMove);
            this.Click += new EventHandler(GpButton_Click);
            this.ResumeLayout(false);
        }
        #endregion

        #region
        [Category("Appearance"), Description("是否弯角"), Browsable(true), DefaultValue(false)]
        public bool IsRegion
        {
            get
            {
                return IsRegion_;
            }
            set
            {
                IsRegion_ = value;
            }
        }
        private bool IsRegion_ = false;
        #endregion

        #region 功能区
        private System.ComponentModel.IContainer components = null;

        [Category("Appearance"), Browsable(true), DefaultValue(typeof(Color), "DarkGreen"),
        Description("鼠标经过时候按钮颜色")]
        public Color MoveColor
        {
            get
            {
                return MoveColor_;
            }
            set
            {
                MoveColor_ = value;
            }
        }
        private void GpButton_MouseMove(object sender, MouseEventArgs e)
        {
            // Because a clicked button already shows MoveColor, this check keeps buttonClicked
            // true until BackColor is changed from elsewhere and the pointer moves over it again.
            if (this.BackColor != MoveColor_)
            {
                this.BackColor = MoveColor_;
                SetBorderColor(MoveColor_);
                buttonClicked = false;
            }
        }
        private Color MoveColor_ = Color.FromArgb(0, 64, 0);

        [Category("Appearance"), DefaultValue(typeof(Color), "DarkGreen"), Description("默认按钮颜色"),
          Browsable(true)]
        public Color HoveColor
        {
            get
            {
                return HoveColor_;
            }
            set
            {
                HoveColor_ = value;
            }
        }
        private Color HoveColor_ = Color.DarkGreen;
        /// <summary>
        /// 此函数设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GpButton_MouseLeave(object sender, EventArgs e)
        {
            // A clicked button keeps its move color when the pointer leaves, acting as a selected
            // mark.
            if (!buttonClicked)
            {
                this.BackColor = HoveColor_;
                SetBorderColor(HoveColor_);
            }
        }
        /// <summary>
        /// 判断是否选中
        /// </summary>
        private bool buttonClicked = false;
        /// <summary>
        /// 新添加的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GpButton_Click(object sender, EventArgs e)
        {
            buttonClicked = true;
        }

        /// <summary>
        /// 颜色改变时候调用的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GpButton_BackColorChanged(object sender, EventArgs e)
        {
            // Keeps the border matching the background no matter which code changed BackColor.
            SetBorderColor(this.BackColor);
        }
        /// <summary>
        /// 边框不能是透明色，透明时保留原来的边框颜色
        /// </summary>
        private void SetBorderColor(Color color)
        {
            if (color != Color.Transparent)
            {
                this.FlatAppearance.BorderColor = color;
            }
        }
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GpButton_Paint(object sender, PaintEventArgs e)
        {
            if (IsRegion_)
            {
                System.Drawing.Drawing2D.GraphicsPath MyPath = new System.Drawing.Drawing2D.GraphicsPath();
                Rectangle rc = this.ClientRectangle;
                // Shrinking by 10 and growing by 10 gives back the same size, so a 100x40 client
                // area becomes 80x20 and then 100x40 again, and the ellipse spans the whole client
                // area.
                rc.Inflate(-10, -10);
                rc.Inflate(10, 10);
                MyPath.AddEllipse(rc);
                // The region is rebuilt on every paint, so a resized button is reshaped. Setting
                // IsRegion back to false leaves the last region in place.
                this.Region = new Region(MyPath);
            }
        }
        #endregion
    }
}
