/*
 * Runs an on-screen numeric keypad for the checkout form and closes its popup panels. Clicking a
 * text box makes it the shared current target `txt`, highlights it, selects its whole text and
 * moves `pnlNumKey` next to it. The keypad buttons then append to, trim or clear that target. When
 * the form closes it stops the scan listener, can send the change amount to the customer display,
 * and resets the second-screen `AD` form if more than one screen is attached.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Systems;
using ZXing;
using System.Drawing.Imaging;


namespace TortaVo.OBRILIO
{
    //结账双屏
    public partial class CheckOutST : TortaVo.Common.Controls.BaseForm
    {

        #region[textbox构件的点击响应]

        private void textBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The previous target is set back to white before `txt` is reassigned, so only the
            // current box stays highlighted.
            txt.BackColor = Color.White;
            txt = (TextBox)sender;
            txt.BackColor = Color.LightYellow;
            // Selecting all the text lets the first key press replace the old value, because
            // `btn_Click` clears the selection before it appends.
            txt.Select(0, txt.Text.Length);
            pnlNumKey.BringToFront();
            // The three named boxes place the keypad relative to their parent container only. Any
            // other box adds its own offset inside the parent, plus 40 pixels downward: a parent
            // at Top 100 with the box at Top 20 puts the keypad at Top 160.
            if (txt.Name == "txtDisCount")
            {
                pnlNumKey.Top = txt.Parent.Top + 130;
                pnlNumKey.Left = txt.Parent.Left;
            }
            else if (txt.Name == "txtPriceF")
            {
                pnlNumKey.Top = txt.Parent.Top - 200;
                pnlNumKey.Left = txt.Parent.Left;
            }
            else if (txt.Name == "txtZFCC")
            {
                pnlNumKey.Top = txt.Parent.Top - 130;
                pnlNumKey.Left = txt.Parent.Left - 20;
            }
            else
            {
                pnlNumKey.Top = txt.Parent.Top + txt.Top + 40;
                pnlNumKey.Left = txt.Parent.Left + txt.Left;
            }
            pnlNumKey.Visible = true;

        }

        /// <summary>
        /// Shared handler for the digit buttons: each button's caption is appended to the current
        /// target.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            if (txt == null)
            {
                MessageBox.Show("请选择要输入信息的文本框！");
                return;
            }
            else
            {
                // If "12" was fully selected on mouse down, pressing "5" first removes the
                // selection and then appends, so the box holds "5" rather than "125".
                if (txt.SelectedText != "")
                {
                    txt.SelectedText = "";
                }
                txt.Text = txt.Text + ((Button)sender).Text;
            }
        }

        /// <summary>
        /// Backspace removes the last character. Text that is empty or only whitespace is left
        /// unchanged.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            if (txt.Text.Trim() == "")
                return;
            else
                txt.Text = txt.Text.Substring(0, txt.Text.Length - 1);
        }
        private void button25_Click(object sender, EventArgs e)
        {
            txt.Text = "";
        }
        /// <summary>
        /// Hides the keypad but keeps `txt` as the target.
        /// </summary>
        private void button42_Click(object sender, EventArgs e)
        {
            pnlNumKey.Visible = false;
        }

        private void CheckOutST_FormClosed(object sender, FormClosedEventArgs e)
        {
            listener.Stop();
            // When `KEXIAN` is not "0", the customer display switches to change mode and shows
            // `txtPriceL`.
            if (ParamInfo.KEXIAN != "0")
            {
                disliay.DispiayType = CustomerDispiayType.Change;
                disliay.DisplayData(txtPriceL.Text);
            }

            Screen[] sc = Screen.AllScreens;
            if (sc.Length > 1)
            {
                AD f = (AD)Application.OpenForms["AD"];
                if (f != null)
                {
                    // The `AD` form, found by name among the open forms, receives an empty table
                    // with the columns nm, num and price, blank labels, "0.0" money and a hidden
                    // QR image.
                    DataTable dt = new DataTable();
                    DataColumn dc = new DataColumn("nm");
                    dt.Columns.Add(dc);
                    dc = new DataColumn("num");
                    dt.Columns.Add(dc);
                    dc = new DataColumn("price");
                    dt.Columns.Add(dc);
                    f.setList(dt);
                    f.lbID.Text = "";
                    f.lbTable.Text = "";
                    f.lbMoney.Text = "0.0";
                    f.imgQR.Visible = false;
                }
            }
        }

        private void cmbDisCount_Click(object sender, EventArgs e)
        {
            // Closing the other popups first leaves the centred `pnlItems` as the only popup that
            // is visible.
            poupWinClose();
            pnlItems.Location = new Point((this.Width - pnlItems.Width) / 2, (this.Height - pnlItems.Height) / 2);
            pnlItems.Visible = true;
        }
        private void poupWinClose()
        {
            pnlWX.Visible = false;
            pnlCC.Visible = false;
            pnlDJ.Visible = false;
            pnlNumKey.Visible = false;
            pnlItems.Visible = false;
        }

        private void btnOKFH_Click(object sender, EventArgs e)
        {
            poupWinClose();
        }

        private void btnItemCancel_Click(object sender, EventArgs e)
        {
            poupWinClose();
        }

        private void txtZFGZ_MouseDown(object sender, MouseEventArgs e)
        {
            txt.BackColor = Color.White;
            txt = (TextBox)sender;
            txt.BackColor = Color.LightYellow;
            txt.Select(0, txt.Text.Length);
            pnlNumKey.BringToFront();
            // The keypad is anchored to the `pnlGZ` group, 130 pixels above it, rather than to the
            // box's parent.
            pnlNumKey.Location = new Point(pnlGZ.Location.X, pnlGZ.Location.Y - 130);
            pnlNumKey.Visible = true;
        }

        private void txtDJ_MouseDown(object sender, MouseEventArgs e)
        {
            txt.BackColor = Color.White;
            txt = (TextBox)sender;
            txt.BackColor = Color.LightYellow;
            txt.Select(0, txt.Text.Length);
            pnlNumKey.BringToFront();
            // The keypad is anchored 45 pixels below the top of `pnlDJ`.
            pnlNumKey.Location = new Point(pnlDJ.Location.X, pnlDJ.Location.Y + 45);
            pnlNumKey.Visible = true;
        }
        private void txtKaquan_MouseDown(object sender, MouseEventArgs e)
        {
            txt.BackColor = Color.White;
            txt = (TextBox)sender;
            txt.BackColor = Color.LightYellow;
            txt.Select(0, txt.Text.Length);
            pnlNumKey.BringToFront();
            // This handler also anchors to `pnlDJ`, but 30 pixels down.
            pnlNumKey.Location = new Point(pnlDJ.Location.X, pnlDJ.Location.Y + 30);
            pnlNumKey.Visible = true;
        }

        /// <summary>
        /// Closes the payment popup and keypad, and hides the QR image on the second screen if `AD`
        /// is open.
        /// </summary>
        private void btnPayFH_Click(object sender, EventArgs e)
        {
            pnlWX.Visible = false;
            pnlNumKey.Visible = false;
            btnQRPrint.Visible = false;
            Screen[] sc = Screen.AllScreens;
            if (sc.Length > 1)
            {
                AD f = (AD)Application.OpenForms["AD"];
                if (f != null)
                {
                    f.imgQR.Visible = false;
                }
            }
        }


        #endregion

        #region[监听扫描]

        private void CheckOutST_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The listener is stopped here on closing and again in `CheckOutST_FormClosed`.
            listener.Stop();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only during an explicit dispose, then
            // lets the base form dispose itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
