/*
 * Lets the user list, add, change and delete the points-redemption goods stored in table
 * TBGetPoint. GetPointGoods reloads the whole table into gvPoint, selects one row and copies its
 * values into the four text boxes, and a click on a grid row does the same copy. The New, Edit and
 * Delete buttons run parameterized SQL built from those boxes and then call GetPointGoods again,
 * so the grid and boxes are back in step after every change. btnNew.Tag is the state they share:
 * it holds the GoodsID of the row being shown, or an empty string when there is none, and Edit and
 * Delete both refuse to run while it is empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class GetPointS : BaseForm
    {

        public GetPointS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid on first show, selecting row 0. Any error from the load is shown as a
        /// message instead of stopping the form.
        /// </summary>
        private void GetPointS_Load(object sender, EventArgs e)
        {
            try
            {
                GetPointGoods(0);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取兑分物品
        /// </summary>
        /// <param name="rowIdx"></param>
        private void GetPointGoods(int rowIdx)
        {
            // Errors are rethrown unchanged, so each caller's own catch shows the message box.
            try
            {
                strCom = "SELECT * FROM TBGetPoint";
                // SELECT * has no ORDER BY, so row positions follow whatever order the database
                // returns.
                gvPoint.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvPoint.Rows.Count > 0)
                {
                    // rowIdx must be below the new row count. With 3 rows, an index of 0 to 2 is
                    // valid.
                    gvPoint.Rows[rowIdx].Selected = true;
                    if (gvPoint.CurrentRow == null)
                    {
                        btnDel.Enabled = false;
                        btnEdit.Enabled = false;
                        // Clearing the Tag to "" marks that no item is selected, which blocks Edit
                        // and Delete.
                        btnNew.Tag = "";
                        txtName0.Text = "";
                        txtName1.Text = "";
                        // Numeric boxes are reset to "0" rather than left empty. For the maximum
                        // quantity, the form's red label marks 0 as no limit.
                        txtPoint.Text = "0";
                        txtNum.Text = "0";
                        txtName0.Focus();
                        return;
                    }
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                    // The hidden GoodsID column is kept as a string in btnNew.Tag and later
                    // becomes the @GoodsID key for UPDATE and DELETE.
                    btnNew.Tag = gvPoint.SelectedRows[0].Cells["GoodsID"].Value.ToString();
                    // txtName0 must be set before txtName1, because its TextChanged handler copies
                    // the Chinese name into txtName1. Setting txtName1 second lets the stored
                    // foreign name win.
                    txtName0.Text = gvPoint.SelectedRows[0].Cells["GoodsName0"].Value.ToString();
                    txtName1.Text = gvPoint.SelectedRows[0].Cells["GoodsName1"].Value.ToString();
                    txtPoint.Text = gvPoint.SelectedRows[0].Cells["MinusPoint"].Value.ToString();
                    txtNum.Text = gvPoint.SelectedRows[0].Cells["MaxNum"].Value.ToString();
                    txtName0.Focus();
                }
                else
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                    btnNew.Tag = "";
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtPoint.Text = "0";
                    txtNum.Text = "0";
                    txtName0.Focus();
                }
            }
            catch
            {
                throw;
            }
        }

        private void gvPoint_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicking a header or empty area can leave no current row. In that case the form
                // is reset to the nothing-selected state.
                if (gvPoint.CurrentRow == null)
                {
                    btnDel.Enabled = false;
                    btnEdit.Enabled = false;
                    btnNew.Tag = "";
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtPoint.Text = "0";
                    txtNum.Text = "0";
                    txtName0.Focus();
                    return;
                }
                btnDel.Enabled = true;
                btnEdit.Enabled = true;
                btnNew.Tag = gvPoint.CurrentRow.Cells["GoodsID"].Value.ToString();
                txtName0.Text = gvPoint.CurrentRow.Cells["GoodsName0"].Value.ToString();
                txtName1.Text = gvPoint.CurrentRow.Cells["GoodsName1"].Value.ToString();
                txtPoint.Text = gvPoint.CurrentRow.Cells["MinusPoint"].Value.ToString();
                txtNum.Text = gvPoint.CurrentRow.Cells["MaxNum"].Value.ToString();
                txtName0.Focus();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #region 兑分物品的新建、修改和删除操作

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the Chinese name is required. An empty foreign name copies the Chinese one,
                // and empty numbers become "0".
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入物品中文名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                if (txtPoint.Text.Trim() == "")
                {
                    txtPoint.Text = "0";
                }
                if (txtNum.Text.Trim() == "")
                {
                    txtNum.Text = "0";
                }
                
                GPParameter[] para = new GPParameter[4];
                para[0] = new GPParameter("@GoodsName0", txtName0.Text);
                para[1] = new GPParameter("@GoodsName1", txtName1.Text);
                para[2] = new GPParameter("@MinusPoint", txtPoint.Text);
                para[3] = new GPParameter("@MaxNum", txtNum.Text);
                strCom = "INSERT INTO TBGetPoint (GoodsName0,GoodsName1,MinusPoint,MaxNum)" +
                        "VALUES(@GoodsName0,@GoodsName1,@MinusPoint,@MaxNum)";
                SqlHelper.ExecuteNonQuery(strCom, para);
                ShowMsg("兑分物品信息新建成功！");
                // The count read here is the count from before the insert. If there were 3 rows
                // and one is added, index 3 selects the fourth row of the reloaded grid.
                GetPointGoods(gvPoint.Rows.Count);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The position is captured before the reload so that the same row position can be
                // selected again afterwards.
                int rowIdx = gvPoint.CurrentRow.Index;
                // btnNew.Tag holds the selected GoodsID, so an empty Tag means no row has been
                // loaded into the boxes.
                if (btnNew.Tag.ToString().Trim() == "")
                {
                    ShowMsg("请选择要进行修改的物品信息！");
                    return;
                }
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入物品中文名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                if (txtPoint.Text.Trim() == "")
                {
                    txtPoint.Text = "0";
                }
                if (txtNum.Text.Trim() == "")
                {
                    txtNum.Text = "0";
                }
                GPParameter[] para = new GPParameter[5];
                // The row to update is found by the GoodsID remembered when the row was selected,
                // not by the current grid selection.
                para[0] = new GPParameter("@GoodsID", btnNew.Tag.ToString());
                para[1] = new GPParameter("@GoodsName0", txtName0.Text);
                para[2] = new GPParameter("@GoodsName1", txtName1.Text);
                para[3] = new GPParameter("@MinusPoint", txtPoint.Text);
                para[4] = new GPParameter("@MaxNum", txtNum.Text);
                strCom = "UPDATE TBGetPoint SET GoodsName0=@GoodsName0,GoodsName1=@GoodsName1,MinusPoint=@MinusPoint,MaxNum=@MaxNum" +
                        " WHERE GoodsID=@GoodsID";
                SqlHelper.ExecuteNonQuery(strCom, para);
                ShowMsg("兑分物品信息修改成功！");
                GetPointGoods(rowIdx);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnNew.Tag.ToString().Trim() == "")
                {
                    ShowMsg("请选择要进行删除的物品信息！");
                    return;
                }
                // Nothing is deleted unless the user answers Yes. Answering No leaves the grid and
                // boxes unchanged.
                if (System.Windows.Forms.MessageBox.Show("您确定要删除当前物品信息吗？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    GPParameter[] para = new GPParameter[1];
                    para[0] = new GPParameter("@GoodsID", btnNew.Tag.ToString());
                    strCom = "DELETE FROM TBGetPoint WHERE GoodsID=@GoodsID";
                    SqlHelper.ExecuteNonQuery(strCom, para);
                    ShowMsg("兑分物品信息删除成功！");
                    // After a delete, the first row is selected. If the table is now empty,
                    // GetPointGoods clears the boxes and disables Edit and Delete.
                    GetPointGoods(0);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 添加/修改兑分物品时回车键的自动搜寻

        /// <summary>
        /// Pressing Enter moves focus along the chain: Chinese name, foreign name, points, maximum
        /// quantity, and finally the New button.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtPoint.Select();
            }
        }

        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtNum.Select();
            }
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The chain ends on New, not Edit, so pressing Enter twice from the last box can
                // insert a new row even while an existing item is loaded.
                btnNew.Select();
            }
        }

        #endregion

        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // The foreign name is overwritten on every change to the Chinese name, including
            // changes made by code. Type or set the foreign name after the Chinese one to keep it
            // different.
            txtName1.Text = txtName0.Text;
        }

    }
}
