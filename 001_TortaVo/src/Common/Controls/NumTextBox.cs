using System;
using System.Windows.Forms;
namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 只能输入数字的文本框
    /// </summary>
    public class NumTextBox : TextBox
    {
        public NumTextBox()
        {
        }

        /// <summary>
        /// 数字、小数点、负号和控制键以外的输入不接受
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsDigit(c) && !char.IsControl(c))
            {
                if (c == '.')
                {
                    if (this.Text.IndexOf('.') >= 0 && this.SelectedText.IndexOf('.') < 0)
                    {
                        e.Handled = true;
                    }
                }
                else if (c == '-')
                {
                    if (this.SelectionStart != 0 || (this.Text.IndexOf('-') >= 0 && this.SelectedText.IndexOf('-') < 0))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }
    }
}
