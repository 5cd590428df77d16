/*
 * Handles the credit-account (挂账) payment and the free discount-price edit on the checkout form.
 * Typing in the company box searches TBCreditCompany and fills listGZ. Picking an entry with Enter
 * or a click loads the company's contact, phone, limit and current balance. btnOKGZ checks the
 * limit and copies the amount and company ID into txtGua before calling ZhaoLing. The strGZ field
 * is shared by these handlers: it is set to 1 while a selection writes into txtCompanyGZ, so that
 * write does not start a new search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Drawing.Imaging;
using System.Data.OleDb;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 结帐
    /// </summary>
    public partial class CheckOutB : TortaVo.Common.Controls.BaseForm
    {
        #region 变量
        #endregion

        #region 挂账单位相关操作
        /// <summary>
        /// Re-runs the company search on every edit of the box, unless strGZ is 1, meaning the text
        /// is being set from a list selection.
        /// </summary>
        private void txtCompanyGZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (strGZ == 1)
                {
                    return;
                }
                // Clears the stored company ID on every edit, so a changed name never keeps the ID
                // of an earlier pick; btnOKGZ_Click refuses an empty Tag.
                txtCompanyGZ.Tag = "";
                if (txtCompanyGZ.Text.Trim() == "")
                {
                    this.listGZ.DataSource = null;
                    this.listGZ.Visible = false;
                    return;
                }

                // Doubles single quotes so a quote in the typed text stays inside the SQL string
                // literal.
                string strKey = txtCompanyGZ.Text.Replace("'", "''");
                // Matches the key anywhere in CompanyID, QueryID or the language-specific
                // CompanyName column, and only among rows with UseYn=0; the name column is aliased
                // back to CompanyName for DisplayMember.
                strCom = "SELECT CompanyName" + ParamInfo.LANGUAGE_FLAG + " CompanyName,CompanyID FROM TBCreditCompany WHERE UseYn=0 AND (CompanyID LIKE '%" + strKey + "%' OR " +
                                " QueryID LIKE '%" + strKey + "%' OR " +
                                "  CompanyName" + ParamInfo.LANGUAGE_FLAG + " LIKE '%" + strKey + "%')";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // An empty result hides the list rather than showing an empty drop-down.
                if (dt.Rows.Count > 0)
                {
                    listGZ.DataSource = dt;
                    listGZ.DisplayMember = "CompanyName";
                    listGZ.ValueMember = "CompanyID";
                    listGZ.Visible = true;
                }
                else
                {
                    this.listGZ.DataSource = null;
                    this.listGZ.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clicking the panel background closes the suggestion list without choosing anything.
        /// </summary>
        private void pnlGZ_Click(object sender, EventArgs e)
        {
            listGZ.DataSource = null;
            listGZ.Visible = false;
        }

        private void txtCompanyGZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.listGZ.Visible)
            {
                // Down arrow (40) moves focus into the list so the user can browse it with the
                // keyboard.
                if (e.KeyValue == 40)
                {
                    listGZ.Focus();
                }
                else if (e.KeyValue == 13)
                {
                    if (this.listGZ.SelectedItem == null)
                    {
                        return;
                    }
                    // Raising strGZ around the Text assignment stops txtCompanyGZ_TextChanged from
                    // clearing the Tag and searching again.
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;

                    // Reloads the chosen company by ID to get the limit (MaxMoney) and balance
                    // already owed (CreditAmount) that btnOKGZ_Click checks against.
                    strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        txtNameGZ.Text = dt.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = dt.Rows[0]["Tel"].ToString();
                        // Amounts are shown with one decimal, e.g. 1234.56 becomes "1234.6".
                        txtMaxGZ.Text = Convert.ToDecimal(dt.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(dt.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    }
                    else
                    {
                        txtCompanyGZ.Tag = "";
                        lbMsgGZ.Text = "挂账单位信息不正确";
                        txtCompanyGZ.Focus();
                        txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                    }
                    this.listGZ.DataSource = null;
                    this.listGZ.Visible = false;
                    strGZ = 0;
                }
            }
        }

        /// <summary>
        /// Up and down arrows (38, 40) fall through to the list's own navigation. Enter selects as
        /// in txtCompanyGZ_KeyDown. Any other key returns focus to the text box so typing continues
        /// there.
        /// </summary>
        private void listGZ_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 38 || e.KeyValue == 40)
                {

                }
                else if (e.KeyValue == 13)
                {
                    // Same selection steps as the Enter branch of txtCompanyGZ_KeyDown; any change
                    // here must be made there and in listGZ_MouseClick too.
                    strGZ = 1;
                    txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                    txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                    strGZ = 0;
                    strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        txtNameGZ.Text = dt.Rows[0]["Contact"].ToString();
                        txtTelGZ.Text = dt.Rows[0]["Tel"].ToString();
                        txtMaxGZ.Text = Convert.ToDecimal(dt.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                        txtMoneyGZ.Text = Convert.ToDecimal(dt.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                        lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    }
                    else
                    {
                        txtCompanyGZ.Tag = "";
                        lbMsgGZ.Text = "挂账单位信息不正确";
                        txtCompanyGZ.Focus();
                        txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                    }
                    this.listGZ.DataSource = null;
                    this.listGZ.Visible = false;
                    strGZ = 0;
                }
                else
                {
                    txtCompanyGZ.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter in the amount box moves focus to the OK button instead of confirming at once.
        /// </summary>
        private void txtZFGZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnOKGZ.Select();
            }
        }

        /// <summary>
        /// Validates the chosen company and amount. On each failure it resets txtGua to "0" with an
        /// empty Tag, so no partial credit payment is left behind.
        /// </summary>
        private void btnOKGZ_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtCompanyGZ.Tag.ToString().Trim() == "")
                {
                    ShowMsg("挂账单位信息不正确！");
                    lbMsgYH.Text = "挂账单位信息不正确！";
                    txtGua.Text = "0";
                    txtGua.Tag = "";
                    return;
                }
                // Only an empty string or the exact text "0" is caught here; text that is not a
                // number fails at Convert.ToDecimal and ends in the catch block's message box.
                if (txtZFGZ.Text.Trim() == "" || txtZFGZ.Text.Trim() == "0")
                {
                    ShowMsg("请正确输入支付金额！");
                    lbMsgGZ.Text = "请正确输入支付金额！";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                    txtGua.Text = "0";
                    txtGua.Tag = "";
                    return;
                }
                // A MaxMoney of 0 means no limit is checked.
                if (Convert.ToDecimal(txtMaxGZ.Text) != 0)
                {
                    // Rejects when the balance plus this payment passes the limit. Example: limit
                    // 1000, owed 800, pay 300 gives 1000 < 1100, rejected; pay 200 gives 1000 <
                    // 1000, false, accepted.
                    if (Convert.ToDecimal(txtMaxGZ.Text) < Convert.ToDecimal(txtMoneyGZ.Text) + Convert.ToDecimal(txtZFGZ.Text))
                    {
                        ShowMsg("挂账金额超出最大挂账限额！");
                        lbMsgGZ.Text = "挂账金额超出最大挂账限额！";
                        txtZFGZ.Focus();
                        txtZFGZ.Select(0, txtZFGZ.Text.Length);
                        txtGua.Text = "0";
                        txtGua.Tag = "";
                        return;
                    }
                }

                // txtGua carries the amount and its Tag the company ID, which is how the credit
                // choice is passed on after the panel closes.
                txtGua.Text = txtZFGZ.Text;
                txtGua.Tag = txtCompanyGZ.Tag;
                ZhaoLing();
                pnlGZ.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A mouse click on the list selects in the same way as pressing Enter.
        /// </summary>
        private void listGZ_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                strGZ = 1;
                txtCompanyGZ.Text = listGZ.GetItemText(listGZ.SelectedItem);
                txtCompanyGZ.Tag = listGZ.SelectedValue.ToString();
                strGZ = 0;
                strCom = "SELECT Tel,Contact" + ParamInfo.LANGUAGE_FLAG + " Contact,MaxMoney,CreditAmount FROM TBCreditCompany WHERE CompanyID='" + txtCompanyGZ.Tag.ToString().Replace("'", "''") + "'";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count > 0)
                {
                    txtNameGZ.Text = dt.Rows[0]["Contact"].ToString();
                    txtTelGZ.Text = dt.Rows[0]["Tel"].ToString();
                    txtMaxGZ.Text = Convert.ToDecimal(dt.Rows[0]["MaxMoney"].ToString()).ToString("0.0");
                    txtMoneyGZ.Text = Convert.ToDecimal(dt.Rows[0]["CreditAmount"].ToString()).ToString("0.0");
                    lbMsgGZ.Text = "请输入挂账金额后单击确定按钮";
                    txtZFGZ.Focus();
                    txtZFGZ.Select(0, txtZFGZ.Text.Length);
                }
                else
                {
                    txtCompanyGZ.Tag = "";
                    lbMsgGZ.Text = "挂账单位信息不正确";
                    txtCompanyGZ.Focus();
                    txtCompanyGZ.Select(0, txtCompanyGZ.Text.Length);
                }
                this.listGZ.DataSource = null;
                this.listGZ.Visible = false;
                strGZ = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 折后单价
        /// <summary>
        /// Unchecking the option throws away the recorded discount total and memo text, then calls
        /// CheckDosCoutInfo.
        /// </summary>
        private void chkSY_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSY.Checked == false)
            {
                this.txtSy.Text = "0.0";
                txtMemo.Text = "";
                CheckDosCoutInfo();
            }
        }

        /// <summary>
        /// Opens the price editor only while chkSY is checked and only for a selected row whose
        /// IsDiscount is true and whose BuyFlag is "1" or "5".
        /// </summary>
        private void gvConsum_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (chkSY.Checked == false)
            {
                ShowMsg("请选择任意打折选项！");
                return;
            }
            if (this.gvConsum.SelectedRows.Count == 0)
            {
                return;
            }
            if (Convert.ToBoolean(gvConsum.SelectedRows[0].Cells["IsDiscount"].Value) && (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5"))
            {
                txtPriceSY.Text = gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                // The Tag keeps the price as it was when the editor opened, so btnOKSY_Click can
                // work out how much this edit lowered it.
                txtPriceSY.Tag = gvConsum.SelectedRows[0].Cells["ZPrice"].Value.ToString();
                pnlSY.Visible = true;
                txtPriceSY.Focus();
                txtPriceSY.Select(0, txtPriceSY.Text.Length);
            }
        }

        private void txtPriceSY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnOKSY.Select();
            }
        }

        /// <summary>
        /// Writes the new unit price into the selected row and adds the reduction to the discount
        /// total in txtSy.
        /// </summary>
        private void btnOKSY_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtPriceSY.Text.Trim() == "")
                {
                    ShowMsg("请正确输入折后单价！");
                    return;
                }
                gvConsum.SelectedRows[0].Cells["ZPrice"].Value = txtPriceSY.Text;
                // The row's Price becomes the line total, unit price times Counts.
                gvConsum.SelectedRows[0].Cells["Price"].Value = Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["ZPrice"].Value) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value);

                // Adds (old unit price - new unit price) * Counts to txtSy. Example: old 10, new
                // 8, Counts 3 adds 6. A second edit of the same row starts from the Tag set on the
                // next double-click, so the amounts add up correctly.
                this.txtSy.Text = Convert.ToDecimal(Convert.ToDecimal(txtSy.Text) + (Convert.ToDecimal(txtPriceSY.Tag) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["ZPrice"].Value)) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value)).ToString();

                ZhaoLing();
                // Records a fixed memo that the discount was made at the guest's request.
                txtMemo.Text = "因客人要求，进行任意打折";
                pnlSY.Visible = false;
                txtPriceF.Focus();
                txtPriceF.Select(0, txtPriceF.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Confirms checkout by calling GetCheckOut with "0" and 0; any exception it raises is
        /// shown in a message box.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                GetCheckOut("0", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
