/*
 * Shows a read-only grid of consumable items and lets the user add, edit or delete them.
 * GetDelivery runs one query whose column aliases match the grid columns' DataPropertyName values.
 * It is called again after every dialog and every delete, so the grid reflects the database.
 * Adding and editing both go through the ConsumablesS dialog: an empty string is passed for a new
 * item, and the selected MenuID otherwise. GetDelivery rethrows its errors, and whichever handler
 * called it shows them in a message box.
 */
using System;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
    public partial class ConsumablesM : BaseForm
    {
        #region 构造与析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConsumablesM()
        {
            InitializeComponent();
        }

        #endregion

        #region 基础方法

        /// <summary>
        /// 加载窗口并初始化相关资料
        /// </summary>
        private void ConsumablesM_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads the list once when the window opens; if this fails, the error is shown and
                // the window still opens.
                GetDelivery();    //获取消耗品资料
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取消耗品的相关资料
        /// </summary>
        private void GetDelivery()
        {
            try
            {
                // Only TBMenuList rows with ClassID=1 are listed. The unit name comes from the
                // TBUnit column whose name ends in ParamInfo.LANGUAGE_FLAG. CPrice comes from the
                // TBMenuSpeck row with SpeckID=1, so an item without such a row shows an empty
                // price.
                strCom = "SELECT MenuID,MenuName0,MenuName1,(SELECT UnitName"+ ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,(select CPrice from TBMenuSpeck where MenuID=TBMenuList.MenuID and SpeckID=1) CPrice "+
                         "FROM TBMenuList WHERE ClassID=1";

                gvList.DataSource = SqlHelper.ExecuteTables(strCom);

                // With no rows there is nothing to edit or delete, so both buttons are disabled;
                // the next reload that finds rows enables them again.
                if (gvList.Rows.Count == 0)
                {
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                }
                else
                {
                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                }
            }
            catch
            {
                // Rethrows so that the calling handler reports the error in its own message box.
                throw;
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 新建
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                ConsumablesS f = new ConsumablesS("");

                // Any result other than No, including Cancel from closing the dialog, reloads the
                // grid.
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetDelivery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 双击编辑
        /// </summary>
        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The grid allows a single full-row selection, so CurrentRow is the item to edit;
                // it is null when nothing is selected, as in an empty grid.
                if (gvList.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的消耗品信息！");
                    return;
                }

                ConsumablesS f = new ConsumablesS(gvList.CurrentRow.Cells["MenuID"].Value.ToString());

                if (f.ShowDialog() != DialogResult.No)
                {
                    GetDelivery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 修改消耗品信息
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvList.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的消耗品信息！");
                    return;
                }

                ConsumablesS f = new ConsumablesS(gvList.CurrentRow.Cells["MenuID"].Value.ToString());

                if (f.ShowDialog() != DialogResult.No)
                {
                    GetDelivery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除消耗品信息
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvList.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的消耗品信息！");
                    return;
                }

                // The list row is deleted before its TBMenuSpeck rows. Both deletes read MenuID
                // from the current row, which stays selected because the grid is not reloaded
                // until both have run.
                if (MessageBox.Show("您确定要删除当前消耗品信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strCom = "DELETE FROM TBMenuList WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] { new GPParameter("@MenuID", gvList.CurrentRow.Cells["MenuID"].Value.ToString()) });

                    strCom = "DELETE FROM TBMenuSpeck WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] { new GPParameter("@MenuID", gvList.CurrentRow.Cells["MenuID"].Value.ToString()) });

                    ShowMsg("消耗品信息删除成功！");

                    GetDelivery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}
