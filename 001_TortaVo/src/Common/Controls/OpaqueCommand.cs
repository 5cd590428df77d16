using System;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 等待遮罩：在控件上盖一层半透明的遮罩，显示提示文字，遮罩期间控件不能操作
    /// </summary>
    public class OpaqueCommand
    {
        private OpaqueLayer layer = null;

        /// <summary>
        /// 显示遮罩
        /// </summary>
        /// <param name="control">要遮盖的控件（一般是窗体）</param>
        /// <param name="message">提示文字</param>
        public void ShowOpaqueLayer(Control control, string message)
        {
            if (layer == null || layer.IsDisposed)
            {
                layer = new OpaqueLayer();
            }
            if (layer.Parent != control)
            {
                if (layer.Parent != null)
                {
                    layer.Parent.Controls.Remove(layer);
                }
                control.Controls.Add(layer);
            }
            layer.Message = message;
            layer.Bounds = control.ClientRectangle;
            layer.Dock = DockStyle.Fill;
            layer.Visible = true;
            layer.BringToFront();
            layer.Refresh();
        }

        /// <summary>
        /// 隐藏遮罩
        /// </summary>
        public void HideOpaqueLayer()
        {
            if (layer != null && !layer.IsDisposed)
            {
                layer.Visible = false;
            }
        }

        /// <summary>
        /// 遮罩层
        /// </summary>
        private class OpaqueLayer : Control
        {
            private string message_ = "";

            public OpaqueLayer()
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                    | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                this.BackColor = Color.FromArgb(125, Color.Black);
                this.Cursor = Cursors.WaitCursor;
            }

            public string Message
            {
                get { return message_; }
                set { message_ = value ?? ""; this.Invalidate(); }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Image img = global::TortaVo.Properties.Resources.loading;
                int top = this.Height / 2 - 40;
                if (img != null)
                {
                    e.Graphics.DrawImage(img, new Rectangle((this.Width - 48) / 2, top, 48, 48));
                }
                using (Font font = new Font("宋体", 14F, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, message_, font, new Rectangle(0, top + 52, this.Width, 30),
                        Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
