using System;
using System.Drawing;
using System.Windows.Forms;
namespace TortaVo.GPSkin.Forms
{
    /// <summary>
    /// 系统主窗体的基类：双缓冲绘制，减少大量按钮重绘时的闪烁
    /// </summary>
    public class SkinForm : Form
    {
        public SkinForm()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// 是否允许拖动边框改变窗体大小：false 时边框固定。
        /// </summary>
        public bool CanResize
        {
            get { return this.FormBorderStyle == FormBorderStyle.Sizable; }
            set { this.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}
