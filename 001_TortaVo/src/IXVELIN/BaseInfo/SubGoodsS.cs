/*
 * Edits the list of component goods that make up one item, identified by the id passed to the
 * constructor. On load, the left grid fills with candidate goods matching the search box, and the
 * right grid fills with the item's stored components, kept in dtGoods. Adding and removing change
 * only dtGoods in memory and recompute the cost total shown in lbSumPrice. Nothing reaches the
 * database until Save, which rewrites every component row for the item and, if the check box is
 * ticked, also stores the displayed total as a cost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Drawing.Printing;

namespace TortaVo.IXVELIN.BaseInfo
{
    public partial class SubGoodsS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Working copy of the item's components. The right grid binds to it, and add, remove,
        /// total and save all read or change this one table.
        /// </summary>
        DataTable dtGoods = new DataTable();
        /// <summary>
        /// Key of the item being edited. It is used whole as MenuID for components, and split into
        /// two parts when saving the cost.
        /// </summary>
        string id_ = "";
        public SubGoodsS(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        private void SubGoodsS_Load(object sender, EventArgs e)
        {
            try
            {
                // Candidates load before components. Each call shows its own errors, so a failure
                // in one does not stop the other.
                GetMenuInfo();
                GetGoodsInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetGoodsInfo()
        {
            try
            {
                // Names and cost prices come from per-row subqueries on ViewMenuList keyed by
                // GoodsID, so a component with no match there gets null in those columns.
                strCom = @"SELECT (SELECT  MenuName0 FROM ViewMenuList WHERE MenuID=GoodsID) GoodsName,Nums,(SELECT CPrice FROM ViewMenuList WHERE MenuID=GoodsID) CPrice,GoodsID FROM TBMenuGoods WHERE MenuID='" + id_.Replace("'", "''") + "'";
                dtGoods = SqlHelper.ExecuteTables(strCom);
                gvSubMenu.DataSource = dtGoods;
                lbSumPrice.Text = "0";
                // The label text doubles as the running total and is parsed and reformatted on
                // each pass: rows 2 × 3.5 and 1 × 1.25 give 7.00, then 8.25. A null Nums or CPrice
                // becomes an empty string, which Convert.ToDecimal rejects, so the catch shows the
                // error and the label keeps the partial sum.
                for (int i = 0; i < dtGoods.Rows.Count; i++)
                {
                    lbSumPrice.Text = (Convert.ToDecimal(lbSumPrice.Text) + Convert.ToDecimal(dtGoods.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(dtGoods.Rows[i]["CPrice"].ToString())).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetMenuInfo()
        {
            try
            {
                // Quotes are doubled before the text goes into both LIKE patterns. An empty box
                // gives '%%', which matches any non-null code, so every good passing the other
                // conditions is listed.
                string key = txtSubID.Text.Replace("'", "''");
                // LANGUAGE_FLAG is appended to the column name, so the unit name is read from the
                // UnitName column carrying that suffix.
                strCom = @"SELECT MenuID MenuID0, MenuName0,(SELECT UnitName"+ParamInfo.LANGUAGE_FLAG+" FROM TBUnit WHERE UnitID=ViewMenuList.UnitID) AS UnintName0,CPrice CPrice0 FROM  ViewMenuList WHERE ClassID=3 AND IsCompo=0 AND useYn=0 AND (MenuID  LIKE '%"+key+"%' OR  QueryID LIKE '%"+key+"%') ORDER BY OrderID";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                gvShow.DataSource = dt;
                // Add is enabled only when the list has rows, since AddGoods works from the
                // current row of gvShow.
                if (dt.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        private void gvShow_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Focus moves to the quantity box with its text selected, so typing a number replaces
            // the previous one.
            txtNum.Focus();
            txtNum.SelectAll();
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) in the quantity box adds the selected candidate.
            if (e.KeyChar == 13)
            {
                AddGoods();
            }
        }

        private void AddGoods()
        {
            try
            {
                // There is no current row when the candidate list is empty; the call then does
                // nothing.
                if (gvShow.CurrentRow == null)
                {
                    return;
                }
                if (txtNum.Text.Trim() == "")
                {
                    // A blank quantity defaults to 1, and the 1 stays in the box.
                    txtNum.Text = "1";
                }
                // The filter string puts GoodsID in quotes, so it matches the stored code as
                // text; a row that already exists has its quantity increased rather than being
                // added again.
                DataRow []dr = dtGoods.Select("GoodsID='" + gvShow.CurrentRow.Cells["MenuID0"].Value.ToString().Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    // Example: an existing quantity of 2 plus an entry of 3 becomes 5.
                    dr[0]["Nums"] = Convert.ToDecimal(dr[0]["Nums"].ToString()) + Convert.ToDecimal(txtNum.Text);
                }
                else
                {
                    DataRow newdr = dtGoods.NewRow();
                    newdr["GoodsName"] = gvShow.CurrentRow.Cells["MenuName0"].Value.ToString();
                    newdr["Nums"] = txtNum.Text;
                    // The cost price comes from the hidden CPrice0 column, so the total can
                    // include the new row right away.
                    newdr["CPrice"] = gvShow.CurrentRow.Cells["CPrice0"].Value.ToString();
                    newdr["GoodsID"] = gvShow.CurrentRow.Cells["MenuID0"].Value.ToString();
                    dtGoods.Rows.Add(newdr);
                }
                gvSubMenu.DataSource = dtGoods;
                // The total is recomputed over all rows after each change, the same way
                // GetGoodsInfo does it.
                lbSumPrice.Text = "0";
                for (int i = 0; i < dtGoods.Rows.Count; i++)
                {
                    lbSumPrice.Text = (Convert.ToDecimal(lbSumPrice.Text) + Convert.ToDecimal(dtGoods.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(dtGoods.Rows[i]["CPrice"].ToString())).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            // Up or Down arrow (key codes 38 and 40) returns focus to the candidate grid, so the
            // selection can be moved from the keyboard.
            if (e.KeyValue == 38 || e.KeyValue == 40)
            {
                gvShow.Focus();
            }
        }

        private void gvShow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character typed while the candidate grid has focus sends focus to the quantity
            // box with its text selected.
            txtNum.Focus();
            txtNum.SelectAll();
        }

        private void txtSubID_TextChanged(object sender, EventArgs e)
        {
            // The candidate list is queried again on every change to the search text.
            GetMenuInfo();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddGoods();
        }

        private void gvShow_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            AddGoods();
        }

        private void ReduceGoods()
        {
            try
            {
                // Removal changes only dtGoods; the stored row stays until Save rewrites the
                // table.
                if (gvSubMenu.CurrentRow == null)
                {
                    return;
                }
                // Only the first match is removed; GoodsID is quoted here, as in AddGoods.
                DataRow[] dr = dtGoods.Select("GoodsID='" + gvSubMenu.CurrentRow.Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    dtGoods.Rows.Remove(dr[0]);
                }
                gvSubMenu.DataSource = dtGoods;
                lbSumPrice.Text = "0";
                for (int i = 0; i < dtGoods.Rows.Count; i++)
                {
                    lbSumPrice.Text = Convert.ToDecimal(Convert.ToDecimal(lbSumPrice.Text) + Convert.ToDecimal(dtGoods.Rows[i]["Nums"].ToString()) * Convert.ToDecimal(dtGoods.Rows[i]["CPrice"].ToString())).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            ReduceGoods();
        }

        private void gvSubMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ReduceGoods();
        }

        private void txtSubID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 38 || e.KeyValue == 40)
            {
                gvShow.Focus();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //保存成本价格
                if (chkCPrice.Checked)
                {
                    //菜谱规格成本
                    GPParameter[] pu = new GPParameter[3];
                    // The value written is the label text, that is, the total as displayed to two
                    // decimals.
                    pu[0] = new GPParameter("@CPrice", lbSumPrice.Text);
                    // id_ is split with its last character as SpeckID and the rest as MenuID:
                    // "10051" gives MenuID "1005" and SpeckID "1". An empty id_ makes Substring
                    // throw, and the catch reports it before any component is deleted.
                    pu[1] = new GPParameter("@MenuID", id_.Substring(0, id_.Length - 1));
                    pu[2] = new GPParameter("@SpeckID", id_.Substring(id_.Length - 1));
                    strCom = "UPDATE TBMenuSpeck SET CPrice=@CPrice WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                    SqlHelper.ExecuteNonQuery(strCom, pu);
                }
                //保存商品成分
                GPParameter[] pd = new GPParameter[1];
                pd[0] = new GPParameter("@MenuID", id_);
                // All stored components are deleted first, then one row is inserted per row of
                // dtGoods, so the table ends up matching the grid. An empty grid leaves the item
                // with no components.
                strCom = "DELETE FROM TBMenuGoods WHERE MenuID=@MenuID";
                SqlHelper.ExecuteNonQuery(strCom, pd);

                GPParameter[] ps = new GPParameter[3];
                for (int i = 0; i < dtGoods.Rows.Count; i++)
                {
                    ps = new GPParameter[3];
                    ps[0] = new GPParameter("@MenuID", id_);
                    ps[1] = new GPParameter("@GoodsID", dtGoods.Rows[i]["GoodsID"].ToString());
                    ps[2] = new GPParameter("@Nums", dtGoods.Rows[i]["Nums"].ToString());
                    strCom = "INSERT INTO TBMenuGoods (MenuID,GoodsID,Nums)VALUES(@MenuID,@GoodsID,@Nums)";
                    SqlHelper.ExecuteNonQuery(strCom, ps);
                }

                ShowMsg("商品成本信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
