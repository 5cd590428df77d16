using System;
using System.Drawing;
using System.Windows.Forms;
namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 自绘下拉框：项目文字垂直居中，选中项高亮
    /// </summary>
    public class GpComboBox : ComboBox
    {
        public GpComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                string text = this.GetItemText(this.Items[e.Index]);
                Color color = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemColors.HighlightText : this.ForeColor;
                TextRenderer.DrawText(e.Graphics, text, this.Font, e.Bounds, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
