/*
 * Lets a user build a stock transfer slip between two depots and save it as a TBManifest header
 * plus TBManifestList lines. On load the form fills both depot lists. It then either numbers a new
 * slip or loads the existing one named by the constructor's id, and lists candidate goods in the
 * left grid. The add and delete buttons move goods between the left grid, which is requeried from
 * ViewMenuList, and the right slip grid, whose rows live only in the grid until saved. The flag
 * field mutes the depot change handlers while load binds the lists. Saving inserts a new slip or
 * reconciles an edited one against its stored lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;


namespace TortaVo.IXVELIN.StockInfo
{
    /// <summary>
    /// 库存调拨类
    /// </summary>
    public partial class AllocationS : BaseForm
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 商品信息编号
        /// </summary>
        string id_ = "";

        /// <summary>
        /// 标识变量
        /// </summary>
        int flag = 0;

        #region AllocationS(string id)
        /// <summary>
        /// 构造函数
        /// </summary>
        public AllocationS(string id)
        {
            InitializeComponent();

            // A blank id makes the form create a new slip; any other value is read as an existing
            // ManifestID to load and edit, and both CreateManifestID and btnSave_Click branch on
            // it.
            id_ = id;
        }

        #endregion

        #region AllocationS_Load
        /// <summary>
        /// 窗体载入事件
        /// </summary>
        private void AllocationS_Load(object sender, EventArgs e)
        {
            try
            {
                // Binding DataSource on the combos raises SelectedIndexChanged; with flag at 1
                // those handlers do nothing, so they neither clear the slip grid nor query goods
                // before the lists and slip are ready.
                flag = 1;
                DefultControl();
                // Order matters: the depots must be bound before CreateManifestID selects stored
                // depots by value, and before GetGoodsInfo reads SelectedValue and checks the out
                // list's item count.
                GetPlaceInfo();
                CreateManifestID();
                GetGoodsInfo();
                flag = 0;
            }
            catch (Exception es)
            {
                // The helpers rethrow, so a failure anywhere in the load chain ends here as a
                // message box.
                MessageBox.Show(es.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region DefultControl
        /// <summary>
        /// 界面控件初始化
        /// </summary>
        private void DefultControl()
        {
            // Cleared here; CreateManifestID fills it afterwards in both the new and the edit
            // case.
            txtManifestID.Text = "";

            //入库数量
            txtAmount.Text = "1";
            //备注
            txtRemark.Text = "";
            //编码/简拼
            txtQueryID.Text = "";
        }
        #endregion

        #region GetPlaceInfo
        /// <summary>
        /// Loads places with IsStock=1 plus an extra row for the main store and binds them to both
        /// depot lists. ParamInfo.LANGUAGE_FLAG is appended to the PlaceName column and the result
        /// is aliased back to PlaceName, so DisplayMember stays the same whatever column is read.
        /// </summary>
        private void GetPlaceInfo()
        {
            try
            {

                //调出库房
                strCom = "SELECT PlaceID,PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName FROM TBPlace WHERE IsStock=1";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // The extra row is filled by position, which follows the select order: column 0 is
                // PlaceID, here "00", and column 1 is PlaceName. Added after the query, it sits
                // last in both lists.
                DataRow dr = dt.NewRow();
                dr[0] = "00";
                dr[1] = "总仓库";
                dt.Rows.Add(dr);
                cmbOutDepot.DataSource = dt;
                cmbOutDepot.DisplayMember = "PlaceName";
                cmbOutDepot.ValueMember = "PlaceID";

                //调入库房
                cmbInDepot.DataSource = dt.Copy();
                // cmbInDepot was bound to a copy, not to dt itself: two combos bound to one
                // DataTable share a single position in the form's binding context, so choosing one
                // depot would move the other.
                cmbInDepot.DisplayMember = "PlaceName";
                cmbInDepot.ValueMember = "PlaceID";
            }
            catch (Exception es)
            {
                // Rethrown so the calling event handler shows the message.
                throw es;

            }
        }
        #endregion

        #region CreateManifestID
        /// <summary>
        /// 创建入库货单编号
        /// </summary>
        private void CreateManifestID()
        {
            try
            {

                // New slip numbers have the form "DB" + yyyyMMdd, ten characters, followed by a
                // zero-padded three-digit counter.
                if (id_.Trim() == "")
                {
                    // SUBSTR(ManifestID,1,10) matches today's ten-character prefix, so MAX returns
                    // the day's highest number; a text MAX orders correctly because the counter is
                    // zero-padded.
                    strCom = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='DB" + System.DateTime.Now.ToString("yyyyMMdd") + "'";
                    string Q0 = SqlHelper.ExecuteScalar(strCom).ToString();
                    // An empty result text, as when no slip exists for the day, starts the counter
                    // at 001.
                    if (Q0.Trim() == "")
                    {
                        txtManifestID.Text = "DB" + System.DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                    else
                    {
                        // Example: if the day's highest is DB…007, Substring(10) gives "007", 7 +
                        // 1 = 8, and "000" formatting yields DB…008.
                        txtManifestID.Text = "DB" + System.DateTime.Now.ToString("yyyyMMdd")
                            + Convert.ToInt32(Convert.ToInt32(Q0.Substring(10)) + 1).ToString("000");
                    }

                    // A new slip may choose both depots.
                    cmbOutDepot.Enabled = true;
                    cmbInDepot.Enabled = true;

                }
                else
                {
                    // Edit mode: the slip keeps its stored number and its header and lines are
                    // loaded.
                    txtManifestID.Text = id_;
                    strCom = "SELECT OutDepot,InDepot,Remark FROM TBManifest WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        // SelectedValue picks the bound row whose PlaceID matches. This only runs
                        // during load, after GetPlaceInfo has bound both lists and while flag is
                        // 1, so the change handlers do not clear the lines loaded next.
                        cmbOutDepot.SelectedValue = dt.Rows[0]["OutDepot"].ToString();
                        cmbInDepot.SelectedValue = dt.Rows[0]["InDepot"].ToString();
                        txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                    }

                    gvGoods1.Rows.Clear();
                    // The display name comes from ViewMenuList's MenuName0 through a correlated
                    // subquery on each line's MenuID.
                    strCom = "SELECT MenuID,(SELECT  MenuName0 FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,Amount FROM TBManifestList WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    dt = SqlHelper.ExecuteTables(strCom);
                    int index = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows.Add() returns the new row's index, and the cells are then set by
                        // column name.
                        index = gvGoods1.Rows.Add();
                        gvGoods1.Rows[index].Cells["GoodsName"].Value = dt.Rows[i]["MenuName"].ToString();
                        gvGoods1.Rows[index].Cells["Amount"].Value = dt.Rows[i]["Amount"].ToString();
                        gvGoods1.Rows[index].Cells["GoodsID"].Value = dt.Rows[i]["MenuID"].ToString();
                    }

                    // Delete is enabled only when the stored slip has lines.
                    if (dt.Rows.Count > 0)
                    {
                        btnDel.Enabled = true;
                    }
                    else
                    {
                        btnDel.Enabled = false;
                    }


                    // The depots are locked for an existing slip, so the header update in
                    // btnSave_Click writes back the depots that were loaded.
                    cmbInDepot.Enabled = false;
                    cmbOutDepot.Enabled = false;


                }


            }
            catch (Exception es)
            {
                throw es;

            }
        }

        #endregion

        #region GetGoodsInfo
        /// <summary>
        /// 获取商品信息
        /// </summary>
        private void GetGoodsInfo()
        {
            try
            {
                // Each requery also resets the amount to 1.
                txtAmount.Text = "1";

                // With no depots the bound table is emptied in place rather than requeried, and
                // the button states are left as they were.
                if (cmbOutDepot.Items.Count == 0)
                {
                    if (gvGoods0.DataSource != null)
                    {
                        DataTable dt = (DataTable)gvGoods0.DataSource;
                        dt.Rows.Clear();
                    }
                    return;
                }

                // Single quotes are doubled because the text is concatenated into the LIKE
                // literals.
                string queryID = txtQueryID.Text.Replace("'", "''");
                // Candidates must have Stock>0 and IsStock='1', must contain the search text in
                // MenuID or QueryID, and must have a non-empty PlaceID; an empty search gives
                // '%%', which matches every row.
                strCom = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,Stock FROM ViewMenuList WHERE Stock>0 AND IsStock='1' AND (MenuID LIKE '%" + queryID + "%' OR QueryID LIKE '%" + queryID + "%') AND PlaceID<>''";
                // Goods already on the slip are left out of the candidates.
                if (gvGoods1.Rows.Count > 0)
                {
                    strCom += " AND NOT (";
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        strCom = strCom + "MenuID ='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' OR ";
                    }
                    // Example: with slip items A and B the loop builds "AND NOT (MenuID ='A' OR
                    // MenuID ='B' OR ". Cutting the last three characters drops the trailing "OR
                    // ", and then ")" closes the group.
                    strCom = strCom.Substring(0, strCom.Length - 3) + ")";
                }
                // The grid's columns pick fields from the new table by their DataPropertyName.
                gvGoods0.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvGoods0.Rows.Count > 0)
                {
                    // The first row is selected so that btnAdd_Click has a current row to read.
                    gvGoods0.Rows[0].Selected = true;
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }

                // Save is enabled only when the two depots differ; btnSave_Click checks this
                // again.
                if (cmbOutDepot.SelectedValue.ToString() == cmbInDepot.SelectedValue.ToString())
                {
                    btnSave.Enabled = false;
                }
                else
                {
                    btnSave.Enabled = true;
                }

            }
            catch (Exception es)
            {
                throw es;

            }
        }
        #endregion

        #region CmbOutDepot_SelectedIndexChanged

        /// <summary>
        /// 调出仓库改动事件
        /// </summary>
        private void cmbOutDepot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {


                // Only acts after load has reset flag to 0.
                if (flag == 0)
                {

                    // Changing the source depot throws away the slip built so far.
                    gvGoods1.Rows.Clear();

                    //入库数量
                    txtAmount.Text = "1";
                    //编码/简拼
                    txtQueryID.Text = "";

                    // Clearing a non-empty search already raises txtQueryID_TextChanged, which
                    // reloads; this call covers the case where the search was already empty.
                    GetGoodsInfo();
                }


            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region cmbInDepot_SelectedIndexChanged

        /// <summary>
        /// 调入仓库改动事件
        /// </summary>
        private void cmbInDepot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {


                // The same reset as for the out depot: clear the slip, reset the inputs and
                // requery.
                if (flag == 0)
                {

                    gvGoods1.Rows.Clear();

                    //入库数量
                    txtAmount.Text = "1";
                    //编码/简拼
                    txtQueryID.Text = "";

                    GetGoodsInfo();
                }


            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region btnAdd_Click
        /// <summary>
        /// 添加商品信息到入库清单中
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {

                // Non-numeric text makes Convert.ToDecimal throw, and the catch below reports it.
                if (txtAmount.Text == "" || txtAmount.Text == "0" || Convert.ToDecimal(txtAmount.Text) < 0)
                {
                    ShowMsg("请正确输入调拨数量！");
                    txtAmount.Focus();
                    return;
                }

                // Both branches compare the amount with the Stock cell of the current candidate
                // row; for example, with stock 5 an amount of 6 is refused and focus returns to
                // the amount box.
                if (cmbOutDepot.SelectedValue.ToString() == "00")
                {
                    if (Convert.ToDecimal(txtAmount.Text) > Convert.ToDecimal(gvGoods0.CurrentRow.Cells["Stock"].Value.ToString()))
                    {
                        ShowMsg("调拨数量不能大于现库存数量！");
                        txtAmount.Focus();
                        return;
                    }
                }
                else
                {
                    if (Convert.ToDecimal(txtAmount.Text) > Convert.ToDecimal(gvGoods0.CurrentRow.Cells["Stock"].Value.ToString()))
                    {
                        ShowMsg("调拨数量不能大于现库存数量！");
                        txtAmount.Focus();
                        return;
                    }
                }


                // The slip row copies the name and ID from the candidate row and keeps the amount
                // as the typed text.
                int row = gvGoods1.Rows.Add();
                gvGoods1.Rows[row].Cells["GoodsName"].Value = gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                gvGoods1.Rows[row].Cells["Amount"].Value = txtAmount.Text;
                gvGoods1.Rows[row].Cells["GoodsID"].Value = gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString();

                ((DataRowView)gvGoods0.CurrentRow.DataBoundItem).Delete();

                // The candidate row has been deleted from its bound DataTable through
                // DataRowView.Delete, so it leaves the left grid at once without a requery; later
                // requeries exclude it through the slip list.
                if (gvGoods0.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    // Moving CurrentCell to the first row keeps CurrentRow valid for the next add.
                    gvGoods0.CurrentCell = gvGoods0.Rows[0].Cells["MenuID"];
                    gvGoods0.Rows[0].Selected = true;
                }
                // Save is enabled here whatever the depots are; btnSave_Click rejects equal
                // depots.
                btnDel.Enabled = true;
                btnSave.Enabled = true;



            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region btnDel_Click

        /// <summary>
        /// 将入库清单中的货品项移除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {

                // Nothing is removed when no slip row is selected.
                if (gvGoods1.CurrentRow == null)
                {
                    return;
                }

                gvGoods1.Rows.Remove(gvGoods1.CurrentRow);

                // The requery brings the removed item back into the candidates, since the
                // exclusion list is now shorter. It also resets the amount to 1 and sets btnSave
                // from the depot comparison.
                GetGoodsInfo();

                if (gvGoods0.Rows.Count > 0)
                {
                    btnAdd.Enabled = true;
                    btnSave.Enabled = true;
                }

                // An empty slip disables both delete and save, overriding the states set above.
                if (gvGoods1.Rows.Count == 0)
                {
                    btnDel.Enabled = false;
                    btnSave.Enabled = false;
                }

            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        #endregion

        #region txtQueryID_TextChanged
        /// <summary>
        /// 查询编码与查询简拼输入监听事件
        /// </summary>
        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // The candidate list is requeried on every change to the search text.
                GetGoodsInfo();
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region btnSave_Click
        /// <summary>
        /// 保存数据事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Checks run in this order: the depots must differ, some depot must exist, and the
                // slip must hold at least one line.
                if (cmbOutDepot.SelectedValue.ToString() == cmbInDepot.SelectedValue.ToString())
                {
                    ShowMsg("调出仓库和调入仓库不能为同一个仓库！");
                    return;
                }

                if (cmbOutDepot.Items.Count == 0)
                {
                    ShowMsg("请选择仓库信息！");
                    return;
                }

                if (gvGoods1.Rows.Count == 0)
                {
                    ShowMsg("请设定要进行调拨的商品信息！");
                    return;
                }


                GPParameter[] gParam;
                // Insert for a new slip, or reconcile for one opened by its id.
                if (id_.Trim() == "")
                {
                    //插入主表信息
                    CreateManifestID();
                    // CreateManifestID has just re-read TBManifest, so the number used is taken
                    // after any slip stored for the day since load. The money-related fields are
                    // fixed at "0" for a transfer.
                    gParam = new GPParameter[11];
                    gParam[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                    gParam[1] = new GPParameter("@SupplierID", "0");
                    gParam[2] = new GPParameter("@Receivables", "0");
                    gParam[3] = new GPParameter("@Receiving", "0");
                    gParam[4] = new GPParameter("@Payables", "0");
                    gParam[5] = new GPParameter("@Paid", "0");
                    gParam[6] = new GPParameter("@InDepot", cmbInDepot.SelectedValue.ToString());
                    gParam[7] = new GPParameter("@OutDepot", cmbOutDepot.SelectedValue.ToString());
                    gParam[8] = new GPParameter("@Remark", txtRemark.Text);
                    gParam[9] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    gParam[10] = new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    strCom = "INSERT INTO TBManifest(ManifestID,SupplierID,Receivables,Receiving,Payables,Paid,InDepot,OutDepot,Remark,InUser,InDate)" +
                        "VALUES(@ManifestID,@SupplierID,@Receivables,@Receiving,@Payables,@Paid,@InDepot,@OutDepot,@Remark,@InUser,@InDate)";

                    // The header row is written before its lines.
                    SqlHelper.ExecuteNonQuery(strCom, gParam);


                    // For each slip line, a TBManifestList row is inserted and then two
                    // TBMenuSpeck updates run with the line's amount.
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        gParam = new GPParameter[7];
                        gParam[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                        gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                        gParam[2] = new GPParameter("@SPrice", "0");
                        gParam[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                        gParam[4] = new GPParameter("@Price", "0");
                        gParam[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                        gParam[6] = new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


                        strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)" +
                            "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(strCom, gParam);

                        gParam = new GPParameter[2];
                        gParam[0] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                        gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                        // The TBMenuSpeck rows matched are those whose MenuID concatenated with
                        // SpeckID, using the SQL || operator, equals the slip's GoodsID.
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock-(@Amount) WHERE MenuID || SpeckID=@MenuID";
                        SqlHelper.ExecuteNonQuery(strCom, gParam);

                        gParam = new GPParameter[2];
                        gParam[0] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                        gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock+(@Amount) WHERE MenuID || SpeckID=@MenuID";
                        SqlHelper.ExecuteNonQuery(strCom, gParam);

                    }

                    // After a new slip is saved, the next number shown is prepared by adding one to
                    // the three-digit counter; the save takes a fresh number from the table.
                    txtManifestID.Text = txtManifestID.Text.Substring(0, 10) + Convert.ToInt32(Convert.ToInt32(txtManifestID.Text.Substring(10, 3)) + 1).ToString("000");

                    // The form is reset for the next slip, and the requery lists every candidate
                    // again because the slip is empty.
                    gvGoods1.Rows.Clear();
                    txtAmount.Text = "1";
                    txtRemark.Text = "";
                    GetGoodsInfo();
                }
                else
                {

                    //更新主表信息
                    gParam = new GPParameter[11];
                    // The header is updated by ManifestID with the depots locked at load.
                    gParam[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                    gParam[1] = new GPParameter("@SupplierID", "0");
                    gParam[2] = new GPParameter("@Receivables", "0");
                    gParam[3] = new GPParameter("@Receiving", "0");
                    gParam[4] = new GPParameter("@Payables", "0");
                    gParam[5] = new GPParameter("@Paid", "0");
                    gParam[6] = new GPParameter("@InDepot", cmbInDepot.SelectedValue.ToString());
                    gParam[7] = new GPParameter("@OutDepot", cmbOutDepot.SelectedValue.ToString());
                    gParam[8] = new GPParameter("@Remark", txtRemark.Text);
                    gParam[9] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    gParam[10] = new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    strCom = "UPDATE TBManifest SET SupplierID=@SupplierID,Receivables=@Receivables,Receiving=@Receiving,Payables=@Payables,Paid=@Paid,InDepot=@InDepot,OutDepot=@OutDepot,Remark=@Remark,InUser=@InUser,InDate=@InDate WHERE ManifestID=@ManifestID";

                    SqlHelper.ExecuteNonQuery(strCom, gParam);



                    strCom = "SELECT * FROM TBManifestList WHERE ManifestID='" + txtManifestID.Text.Replace("'", "''") + "'";


                    // The stored lines are read once and compared with the grid below.
                    DataTable dtOld = SqlHelper.ExecuteTables(strCom);

                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        // Slip lines are matched to stored lines by MenuID, with quotes doubled
                        // for the DataTable.Select filter syntax.
                        DataRow[] rows = dtOld.Select("MenuID='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'");



                        if (rows.Length > 0)
                        {

                            // A matched line is rewritten only when its amount changed.
                            if (Convert.ToDecimal(rows[0]["Amount"].ToString()) != Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()))
                            {
                                gParam = new GPParameter[7];
                                gParam[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                                gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                gParam[2] = new GPParameter("@SPrice", "0");
                                gParam[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                                gParam[4] = new GPParameter("@Price", "0");
                                gParam[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                gParam[6] = new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


                                strCom = "UPDATE TBManifestList SET SPrice=@SPrice,Amount=@Amount,Price=@Price WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";


                                SqlHelper.ExecuteNonQuery(strCom, gParam);

                                // The change is the new amount minus the stored one: stored 5 and
                                // new 8 give 3, while stored 5 and new 2 give -3; the parentheses
                                // in Stock-(@Amount) keep a negative change correct.
                                decimal amount = Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) - Convert.ToDecimal(rows[0]["Amount"].ToString());
                                gParam = new GPParameter[2];
                                gParam[0] = new GPParameter("@Amount", amount.ToString());
                                gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                strCom = "UPDATE TBMenuSpeck SET Stock=Stock-(@Amount) WHERE MenuID || SpeckID=@MenuID";
                                SqlHelper.ExecuteNonQuery(strCom, gParam);

                                gParam = new GPParameter[2];
                                gParam[0] = new GPParameter("@Amount", amount.ToString());
                                gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                strCom = "UPDATE TBMenuSpeck SET Stock=Stock+(@Amount) WHERE MenuID || SpeckID=@MenuID";
                                SqlHelper.ExecuteNonQuery(strCom, gParam);




                            }
                            // Removing each matched row means that after the loop dtOld holds only
                            // the stored lines the user dropped from the slip.
                            dtOld.Rows.Remove(rows[0]);



                        }
                        else
                        {
                            // A slip line with no stored match is inserted exactly as in the
                            // new-slip branch.
                            gParam = new GPParameter[7];
                            gParam[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                            gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            gParam[2] = new GPParameter("@SPrice", "0");
                            gParam[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            gParam[4] = new GPParameter("@Price", "0");
                            gParam[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                            gParam[6] = new GPParameter("@InDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


                            strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)" +
                               "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(strCom, gParam);

                            gParam = new GPParameter[2];
                            gParam[0] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            strCom = "UPDATE TBMenuSpeck SET Stock=Stock-(@Amount) WHERE MenuID || SpeckID=@MenuID";
                            SqlHelper.ExecuteNonQuery(strCom, gParam);

                            gParam = new GPParameter[2];
                            gParam[0] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            gParam[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            strCom = "UPDATE TBMenuSpeck SET Stock=Stock+(@Amount) WHERE MenuID || SpeckID=@MenuID";
                            SqlHelper.ExecuteNonQuery(strCom, gParam);


                        }
                    }


                    // Each stored line no longer on the slip is deleted, and its stored amount is
                    // passed to the two TBMenuSpeck updates, the add first and then the subtract.
                    for (int j = 0; j < dtOld.Rows.Count; j++)
                    {
                        gParam = new GPParameter[2];
                        gParam[0] = new GPParameter("@ManifestID", dtOld.Rows[j]["ManifestID"].ToString());
                        gParam[1] = new GPParameter("@MenuID", dtOld.Rows[j]["MenuID"].ToString());
                        strCom = "DELETE FROM TBManifestList WHERE ManifestID=@ManifestID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(strCom, gParam);


                        gParam = new GPParameter[2];
                        gParam[0] = new GPParameter("@Amount", dtOld.Rows[j]["Amount"].ToString());
                        gParam[1] = new GPParameter("@MenuID", dtOld.Rows[j]["MenuID"].ToString());
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock+(@Amount) WHERE MenuID || SpeckID=@MenuID";
                        SqlHelper.ExecuteNonQuery(strCom, gParam);

                        gParam = new GPParameter[2];
                        gParam[0] = new GPParameter("@Amount", dtOld.Rows[j]["Amount"].ToString());
                        gParam[1] = new GPParameter("@MenuID", dtOld.Rows[j]["MenuID"].ToString());
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock-(@Amount) WHERE MenuID || SpeckID=@MenuID";
                        SqlHelper.ExecuteNonQuery(strCom, gParam);
                    }





                }

                // Any exception jumps to the catch instead, so this message appears only when
                // every statement ran.
                ShowMsg("商品调拨信息保存成功！");


            }
            catch (Exception es)
            {
                // Errors from validation conversions, SQL calls or the rebuilt manifest number all
                // end here as a message box.
                MessageBox.Show(es.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
