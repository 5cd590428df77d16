using System;
using System.Drawing;
using System.Windows.Forms;
namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 以背景图片显示的按钮
    /// </summary>
    public class ImageButton : Button
    {
        public ImageButton()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 不显示焦点框
        /// </summary>
        protected override bool ShowFocusCues
        {
            get { return false; }
        }

        /// <summary>
        /// 不可用时背景图片显示为灰色
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.Enabled && this.BackgroundImage != null)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(110, Color.White)))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
        }
    }
}
