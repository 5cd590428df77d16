/*
 * Lets the user build a stock-count manifest by moving stocked items from a filterable left grid
 * (gvGoods0) into a right grid (gvGoods1) with a counted amount, then writes the manifest header,
 * its lines and stock adjustments to the database. The constructor's id chooses the mode: empty
 * starts a new manifest numbered from today's date, otherwise the existing manifest's remark and
 * lines are loaded for editing. Load fills the right grid before querying the left one, because
 * GetGoodsInfo leaves out every item already on the right; deleting a line and typing in the
 * filter box rerun that query, so removed items reappear. Saving a new manifest inserts everything
 * and adds each amount to stock, while saving an edited one applies only the differences against
 * the stored lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Media;

namespace TortaVo.IXVELIN.StockInfo
{
    public partial class InventoryS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Manifest ID handed to the constructor; empty means a new manifest is being created,
        /// anything else selects edit mode in CreateManifestID and btnSave_Click.
        /// </summary>
        string id_ = "";
        /// <summary>
        /// Set to 1 while Load fills the controls and reset to 0 afterwards.
        /// </summary>
        int flag = 0;

        public InventoryS(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        private void InventoryS_Load(object sender, EventArgs e)
        {
            try
            {
                // The order of the calls below matters: CreateManifestID fills gvGoods1 in edit
                // mode, and GetGoodsInfo then excludes those items from gvGoods0.
                flag = 1;
                //初始控件
                DefultControl();

                //添加盘点编号
                CreateManifestID();

                //显示商品信息
                GetGoodsInfo();
                flag = 0;



                // For login modes 0 and 2 the save button is disabled and the red message at the
                // top is shown; the grids are still loaded.
                if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                {
                    btnSave.Enabled = false;
                    lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                    lbMsg.Visible = true;
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the header inputs; the amount starts at 1, so a single click of Add records one
        /// unit.
        /// </summary>
        private void DefultControl()
        {
            txtManifestID.Text = "";
            txtAmount.Text = "1";
            txtRemark.Text = "";
            txtQueryID.Text = "";
        }

        /// <summary>
        /// Fills txtManifestID and, in edit mode, the remark and the right grid; errors are
        /// rethrown to the calling handler, which shows them in a message box.
        /// </summary>
        private void CreateManifestID()
        {
            try
            {
                // New manifest: the number is "PD", today's yyyyMMdd and a three-digit sequence,
                // so its first 10 characters identify the day and MAX finds today's highest.
                if (id_.Trim() == "")
                {
                    strCom = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='PD" + DateTime.Now.ToString("yyyyMMdd") + "'";
                    string manifestId = SqlHelper.ExecuteScalar(strCom).ToString();
                    // No manifest exists for today yet, so the sequence starts at 001.
                    if (manifestId.Trim() == "")
                    {
                        txtManifestID.Text = "PD" + DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                    else
                    {
                        // Characters from index 10 onward are the sequence; a stored maximum
                        // ending in 007 becomes 008. Past 999 the "000" format yields four digits.
                        txtManifestID.Text = "PD" + DateTime.Now.ToString("yyyyMMdd") + (Convert.ToInt32(Convert.ToInt32(manifestId.Substring(10)) + 1)).ToString("000");
                    }
                }
                else
                {
                    //计算单编号
                    txtManifestID.Text = id_;
                    //计算单主信息
                    strCom = "SELECT OutDepot,InDepot,Remark FROM TBManifest WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    // Only Remark is shown from the header row; if no header row is found the
                    // remark stays empty.
                    DataTable dtMain = SqlHelper.ExecuteTables(strCom);
                    if (dtMain.Rows.Count > 0)
                    {
                        txtRemark.Text = dtMain.Rows[0]["Remark"].ToString();
                    }

                    //计算数据列表
                    gvGoods1.Rows.Clear();
                    // The name column is chosen by appending ParamInfo.LANGUAGE_FLAG to MenuName,
                    // and each line's MenuID goes into the GoodsID cell, which later code uses for
                    // matching and splitting.
                    strCom = "SELECT MenuID,(SELECT  MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,Amount FROM TBManifestList WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    DataTable dtDetail = SqlHelper.ExecuteTables(strCom);
                    int row = 0;
                    for (int i = 0; i < dtDetail.Rows.Count; i++)
                    {
                        row = gvGoods1.Rows.Add();
                        gvGoods1.Rows[row].Cells["GoodsName"].Value = dtDetail.Rows[i]["MenuName"].ToString();
                        gvGoods1.Rows[row].Cells["Amount"].Value = dtDetail.Rows[i]["Amount"].ToString();
                        gvGoods1.Rows[row].Cells["GoodsID"].Value = dtDetail.Rows[i]["MenuID"].ToString();
                    }
                    // Delete is only available when at least one line was loaded.
                    if (dtDetail.Rows.Count > 0)
                    {
                        btnDel.Enabled = true;
                    }
                    else
                    {
                        btnDel.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rebinds gvGoods0 to the stocked items whose MenuID or QueryID contains the filter text,
        /// minus every item already in gvGoods1, and enables Add only when something is listed.
        /// </summary>
        private void GetGoodsInfo()
        {
            try
            {
                // Every refresh resets the amount to 1, including those fired by typing in the
                // filter or by deleting a line.
                txtAmount.Text = "1";

                // Single quotes are doubled because the filter text is spliced into the SQL
                // string.
                string queryId = txtQueryID.Text.Replace("'", "''");
                strCom = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,Stock FROM ViewMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + queryId + "%' OR QueryID LIKE '%" + queryId + "%')";
                if (gvGoods1.Rows.Count > 0)
                {
                    strCom += " AND NOT (";
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        strCom += "MenuID ='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString() + "' OR ";
                    }
                    // Trims the trailing "OR " and closes the group; with items A1 and B2 on the
                    // right the clause reads AND NOT (MenuID ='A1' OR MenuID ='B2' ).
                    strCom = strCom.Substring(0, strCom.Length - 3) + ")";
                }
                // The grid is data-bound here, which btnAdd_Click relies on to remove the moved
                // row through its DataRowView.
                gvGoods0.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvGoods0.Rows.Count > 0)
                {
                    // Preselecting the first row gives btnAdd_Click a current row to copy.
                    gvGoods0.Rows[0].Selected = true;
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moves the selected left-hand item into the manifest with the amount typed in txtAmount.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty text or exactly "0" is rejected; any other text is copied into the
                // grid as it is.
                if (txtAmount.Text == "" || txtAmount.Text == "0")
                {
                    ShowMsg("请正确输入盘点数量！");
                    txtAmount.Focus();
                    return;
                }
                int row = gvGoods1.Rows.Add();
                gvGoods1.Rows[row].Cells["GoodsName"].Value = gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                gvGoods1.Rows[row].Cells["Amount"].Value = txtAmount.Text;
                gvGoods1.Rows[row].Cells["GoodsID"].Value = gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString();
                ((DataRowView)gvGoods0.CurrentRow.DataBoundItem).Delete();
                // The DataRowView delete above hides the moved item from gvGoods0 without touching
                // the database; once the list is empty Add is disabled, otherwise the first row
                // becomes current again so the next Add has a source.
                if (gvGoods0.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    gvGoods0.CurrentCell = gvGoods0.Rows[0].Cells["MenuID"];
                    gvGoods0.Rows[0].Selected = true;
                }
                // At least one line now exists, so Delete and Save become available.
                btnDel.Enabled = true;
                btnSave.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected manifest line and requeries gvGoods0, so that item is offered again
        /// now that the exclusion list no longer names it.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvGoods1.CurrentRow == null)
                {
                    return;
                }
                gvGoods1.Rows.Remove(gvGoods1.CurrentRow);

                GetGoodsInfo();
                if (gvGoods0.Rows.Count > 0)
                {
                    btnAdd.Enabled = true;
                    btnSave.Enabled = true;
                }
                // Checked last, so an empty manifest ends with Save disabled even if the block
                // above enabled it.
                if (gvGoods1.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requeries on every change of the filter text, which also resets the amount to 1.
        /// </summary>
        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                GetGoodsInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty manifest is refused before any database work.
                if (gvGoods1.Rows.Count == 0)
                {
                    ShowMsg("请设定要进行盘点的商品信息！");
                    return;
                }

                if (id_.Trim() == "")
                {
                    // The number is recomputed at save time from the current MAX for today, so it
                    // reflects manifests saved since the form opened.
                    CreateManifestID();
                    // Header fields unrelated to a count are stored as "0" and both depots as
                    // "00"; InDate is the local time formatted as text.
                    GPParameter[] paras = new GPParameter[11];
                    paras[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                    paras[1] = new GPParameter("@SupplierID", "0");
                    paras[2] = new GPParameter("@Receivables", "0");
                    paras[3] = new GPParameter("@Receiving", "0");
                    paras[4] = new GPParameter("@Payables", "0");
                    paras[5] = new GPParameter("@Paid", "0");
                    paras[6] = new GPParameter("@InDepot", "00");
                    paras[7] = new GPParameter("@OutDepot", "00");
                    paras[8] = new GPParameter("@Remark", txtRemark.Text);
                    paras[9] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    paras[10] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    strCom = "INSERT INTO TBManifest(ManifestID,SupplierID,Receivables,Receiving,Payables,Paid,InDepot,OutDepot,Remark,InUser,InDate)"
                        + "VALUES(@ManifestID,@SupplierID,@Receivables,@Receiving,@Payables,@Paid,@InDepot,@OutDepot,@Remark,@InUser,@InDate)";
                    SqlHelper.ExecuteNonQuery(strCom, paras);
                    
                    // Each line is inserted and its amount added to the matching item's stock.
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        paras = new GPParameter[7];
                        paras[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                        paras[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                        paras[2] = new GPParameter("@SPrice", "0");
                        paras[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                        paras[4] = new GPParameter("@Price", "0");
                        paras[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                        paras[6] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)"
                            + "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(strCom, paras);

                        paras = new GPParameter[3];
                        paras[0] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                        // The last character of GoodsID is the SpeckID and the rest is the MenuID;
                        // "10023" gives MenuID "1002" and SpeckID "3".
                        paras[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1));
                        paras[2] = new GPParameter("@SpeckID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1));
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock+@Amount WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                        SqlHelper.ExecuteNonQuery(strCom, paras);
                    }
                    // Advances the displayed number for the next manifest: the first 10 characters
                    // stay and the three digits after them go up by one, so ...005 becomes ...006.
                    txtManifestID.Text = txtManifestID.Text.Substring(0, 10) + (Convert.ToInt32(Convert.ToInt32(txtManifestID.Text.Substring(10, 3)) + 1)).ToString("000");
                    gvGoods1.Rows.Clear();
                    txtAmount.Text = "1";
                    txtRemark.Text = "";
                    // Reloading is needed because moved rows were deleted from the left grid's
                    // bound table; with gvGoods1 cleared, nothing is excluded any more.
                    GetGoodsInfo();
                }
                else
                {
                    // Edit mode rewrites the header with the same fixed values plus the current
                    // remark, user and time, keyed by the existing number.
                    GPParameter[] paras = new GPParameter[11];
                    paras[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                    paras[1] = new GPParameter("@SupplierID", "0");
                    paras[2] = new GPParameter("@Receivables", "0");
                    paras[3] = new GPParameter("@Receiving", "0");
                    paras[4] = new GPParameter("@Payables", "0");
                    paras[5] = new GPParameter("@Paid", "0");
                    paras[6] = new GPParameter("@InDepot", "00");
                    paras[7] = new GPParameter("@OutDepot", "00");
                    paras[8] = new GPParameter("@Remark", txtRemark.Text);
                    paras[9] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    paras[10] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    //更改主表信息
                    strCom = "UPDATE TBManifest SET SupplierID=@SupplierID,Receivables=@Receivables,Receiving=@Receiving,Payables=@Payables,"
                        + "Paid=@Paid,InDepot=@InDepot,OutDepot=@OutDepot,Remark=@Remark,InUser=@InUser,InDate=@InDate "
                        + "WHERE ManifestID=@ManifestID";
                    SqlHelper.ExecuteNonQuery(strCom, paras);

                    //取得原始列表信息
                    strCom = "SELECT * FROM TBManifestList WHERE ManifestID='" + txtManifestID.Text.Replace("'", "''") + "'";
                    // The stored lines are compared with the grid: matched rows are removed from
                    // dt, so the rows left at the end are lines the user deleted.
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    //进行列表的增加或更改
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        DataRow[] rows = dt.Select("MenuID='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString() + "'");
                        if (rows.Length > 0)
                        {
                            // Unchanged amounts skip both updates, so stock is not adjusted again
                            // for the same count.
                            if (Convert.ToDecimal(rows[0]["Amount"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()))
                            { //不用更新
                            }
                            else //需要更新
                            {
                                paras = new GPParameter[7];
                                paras[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                                paras[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                paras[2] = new GPParameter("@SPrice", "0");
                                paras[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                                paras[4] = new GPParameter("@Price", "0");
                                paras[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                paras[6] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                strCom = "UPDATE TBManifestList SET SPrice=@SPrice,Amount=@Amount,Price=@Price "
                                    + "WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(strCom, paras);

                                // Stock moves by the difference only: stored 5 and new 8 adds 3,
                                // stored 5 and new 2 adds -3.
                                decimal Amount = Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) - Convert.ToDecimal(rows[0]["Amount"].ToString());
                                paras = new GPParameter[3];
                                paras[0] = new GPParameter("@Amount", Amount.ToString());
                                paras[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1));
                                paras[2] = new GPParameter("@SpeckID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1));
                                strCom = "UPDATE TBMenuSpeck SET Stock=Stock+@Amount WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                                SqlHelper.ExecuteNonQuery(strCom, paras);
                            }
                            // Removing the match keeps it out of the cleanup loop below.
                            dt.Rows.Remove(rows[0]);
                        }
                        else//数据列表中新添加的
                        {
                            // A line with no stored match is new; it is inserted and its full
                            // amount is added to stock, as in the new-manifest path.
                            paras = new GPParameter[7];
                            paras[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                            paras[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            paras[2] = new GPParameter("@SPrice", "0");
                            paras[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            paras[4] = new GPParameter("@Price", "0");
                            paras[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                            paras[6] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)"
                                + "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(strCom, paras);

                            paras = new GPParameter[3];
                            paras[0] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            paras[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1));
                            paras[2] = new GPParameter("@SpeckID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1));
                            strCom = "UPDATE TBMenuSpeck SET Stock=Stock+(@Amount) WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                            SqlHelper.ExecuteNonQuery(strCom, paras);
                        }

                    }

                    //清除剩余列表信息，并处理库存信息
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each leftover stored line is deleted and its amount taken back out of
                        // stock; stored lines A(5) and B(2) saved as A(8) and C(4) give A +3, C +4
                        // and B -2.
                        GPParameter[] delParas = new GPParameter[2];
                        delParas[0] = new GPParameter("@ManifestID", dt.Rows[i]["ManifestID"].ToString());
                        delParas[1] = new GPParameter("@MenuID", dt.Rows[i]["MenuID"].ToString());
                        strCom = "DELETE FROM TBManifestList WHERE ManifestID=@ManifestID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(strCom, delParas);
                        GPParameter[] stockParas = new GPParameter[3];
                        stockParas[0] = new GPParameter("@Amount", dt.Rows[i]["Amount"].ToString());
                        stockParas[1] = new GPParameter("@MenuID", dt.Rows[i]["MenuID"].ToString().Substring(0, dt.Rows[i]["MenuID"].ToString().Length - 1));
                        stockParas[2] = new GPParameter("@SpeckID", dt.Rows[i]["MenuID"].ToString().Substring(dt.Rows[i]["MenuID"].ToString().Length - 1));
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock-(@Amount) WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                        SqlHelper.ExecuteNonQuery(strCom, stockParas);
                    }
                }
                ShowMsg("商品盘点信息保存成功！"); 
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
