/*
 * Purchase receiving form that either creates a new purchase manifest or edits the one whose ID is
 * passed to the constructor, then writes the manifest and the resulting stock changes to the
 * database. On load it fills the supplier list, then the manifest header and lines (or a fresh
 * ID), then the left grid of stock-tracked goods, in that order because the goods query excludes
 * anything already on the manifest grid. Add and Delete move items between the left goods grid and
 * the right manifest grid, and both recompute the payable total from the right grid's amount
 * column. Save inserts or reconciles header and lines and adjusts TBMenuSpeck stock and, when the
 * checkbox is ticked, cost price. The flag field is shared with the grid event handlers so they
 * ignore changes made while the form is being filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.StockInfo
{
    /// <summary>
    /// 采购进货管理界面类
    /// </summary>
    public partial class PurchaseS : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Manifest ID being edited; an empty or whitespace-only value puts the form in create
        /// mode. Load, CreateManifestID and Save each test it with Trim() == "".
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// Set to 1 while Load fills the controls and back to 0 afterwards; the two gvGoods1
        /// handlers do nothing unless it is 0, so rows written during load are neither re-summed
        /// nor validated. It is not raised around the later programmatic row changes in Add, Delete
        /// or Save.
        /// </summary>
        private int flag = 0;

        //待调入单信息
        public PurchaseS(string id)
        {
            // Builds the controls, then stores the ID so it is in place before Load runs; the
            // constructor itself issues no queries.
            InitializeComponent();
            this.id_ = id;
        }

        //页面装载时触发
        private void PurchaseS_Load(object sender, EventArgs e)
        {
            try
            {
                // Suppress the gvGoods1 value-changed and validating handlers while rows from an
                // existing manifest are loaded.
                this.flag = 1;

                // Call order matters: the supplier combo must be bound before CreateManifestID
                // sets its SelectedValue from the stored header, and GetGoodsInfo must run after
                // the manifest lines are in gvGoods1 so those goods are left out of the selectable
                // list.
                this.DefultControl();
                //获得供货商信息
                this.GetPlaceInfo();
                //创建货单编号信息
                this.CreateManifestID();
                this.GetGoodsInfo();

                this.flag = 0;

                // Login modes 0 and 2 can open and browse the form but cannot save; only the Save
                // button is disabled, Add and Delete stay usable. In that case the default date
                // for a new manifest is not applied.
                if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                {
                    btnSave.Enabled = false;
                    lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                    lbMsg.Visible = true;
                }
                else if (id_.Trim() == "")
                {
                    // New manifests default the purchase date to now; an edited manifest keeps the
                    // InDate loaded by CreateManifestID.
                    strDate.Value = DateTime.Now;
                }
            }
            catch (Exception exp)
            {
                // Errors rethrown by the helper methods surface here as a message box; the form
                // stays open with whatever was filled before the failure.
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //控件初始化
        private void DefultControl()
        {
            // Resets the header controls to a blank new-manifest state; txtManifestID is then
            // overwritten by CreateManifestID.
            this.txtManifestID.Text = "";
            this.txtAmount.Text = "1";
            this.txtSPrice.Text = "0";
            this.txtRemark.Text = "";
            this.txtQueryID.Text = "";
            this.txtPayables.Text = "0";
            this.txtPaid.Text = "0";          
        }

        //创建货单编号
        private void CreateManifestID()
        {
            try
            {
                string strID = "";
                DataTable dt;

                // Create mode: derive the next ID for the current day. IDs are "JH" + yyyyMMdd (10
                // characters) + a three-digit sequence, so the first 10 characters identify the
                // day and MAX over that prefix gives the highest sequence used so far.
                if (id_.Trim() == "")
                {
                    //创建货单编号信息
                    strCom = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='JH" + System.DateTime.Now.ToString("yyyyMMdd") + "'";
                    strID = SqlHelper.ExecuteScalar(strCom).ToString();
                    // An empty result text means no manifest exists yet for the day, so numbering
                    // starts at 001.
                    if (strID.Trim() == "")
                    {
                        this.txtManifestID.Text = "JH" + System.DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                    else
                    {
                        // Characters from index 10 onward are the sequence: if the day's highest
                        // ID ends in 007, 7 + 1 = 8 is padded back to 008. Past 999 the "000"
                        // format yields four digits.
                        this.txtManifestID.Text = "JH" + System.DateTime.Now.ToString("yyyyMMdd") + Convert.ToInt32(Convert.ToInt32(strID.Substring(10)) + 1).ToString("000");
                    }
                }
                else
                {
                    // Edit mode: show the passed ID and reload the header fields; if no header row
                    // is found the controls keep the defaults set by DefultControl.
                    this.txtManifestID.Text = id_;
                    strCom = "SELECT SupplierID,Payables,Paid,InDepot,Remark,InDate FROM TBManifest WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        // Works because GetPlaceInfo has already bound the combo with SupplierID
                        // as its ValueMember.
                        cmbSupplier.SelectedValue = dt.Rows[0]["SupplierID"];
                        this.txtPayables.Text = dt.Rows[0]["Payables"].ToString();
                        this.txtPaid.Text = dt.Rows[0]["Paid"].ToString();
                        this.txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                        this.strDate.Value = Convert.ToDateTime(dt.Rows[0]["InDate"].ToString());
                    }

                    //查询货单商品信息
                    this.gvGoods1.Rows.Clear();
                    // Reads the saved lines, looking each display name up in ViewMenuList through
                    // a column name built from ParamInfo.LANGUAGE_FLAG and aliased back to
                    // MenuName.
                    strCom = "SELECT MenuID"
                            + ",(SELECT  MenuName" + ParamInfo.LANGUAGE_FLAG
                            + " FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID) MenuName"
                            + ",SPrice"
                            + ",Amount"
                            + ",Price "
                            + "FROM TBManifestList WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    dt = SqlHelper.ExecuteTables(strCom);
                    int j = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // gvGoods1 is unbound, so rows are filled cell by cell; SPrice goes into
                        // the CPrice0 column and MenuID into the hidden GoodsID column, the same
                        // mapping Add and Save use.
                        j = gvGoods1.Rows.Add();
                        this.gvGoods1.Rows[j].Cells["GoodsName"].Value = dt.Rows[i]["MenuName"].ToString();
                        this.gvGoods1.Rows[j].Cells["CPrice0"].Value = dt.Rows[i]["SPrice"].ToString();
                        this.gvGoods1.Rows[j].Cells["Amount"].Value = dt.Rows[i]["Amount"].ToString();
                        this.gvGoods1.Rows[j].Cells["Price"].Value = dt.Rows[i]["Price"].ToString();
                        this.gvGoods1.Rows[j].Cells["GoodsID"].Value = dt.Rows[i]["MenuID"].ToString();
                    }
                    // Delete is usable only when at least one line was loaded.
                    if (dt.Rows.Count > 0)
                    {
                        this.btnDel.Enabled = true;
                    }
                    else
                    {
                        this.btnDel.Enabled = false;
                    }
                }
            }
            catch (Exception exp)
            {
                // Rethrows to the caller, whose handler shows the message.
                throw exp;
            }

        }

        //获得供货商信息
        private void GetPlaceInfo()
        {
            try
            {
                // The name column is chosen by appending ParamInfo.LANGUAGE_FLAG and aliased to
                // SupplierName, so DisplayMember can stay fixed whatever that flag is.
                strCom = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName FROM TBSupplier";
                this.cmbSupplier.DataSource = SqlHelper.ExecuteTables(strCom);
                this.cmbSupplier.DisplayMember = "SupplierName";
                this.cmbSupplier.ValueMember = "SupplierID";
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        //获得商品信息
        private void GetGoodsInfo()
        {
            try
            {
                // Quantity goes back to 1 on every refresh, which includes each keystroke in the
                // search box and each Delete.
                this.txtAmount.Text = "1";
                // Lists stock-tracked goods whose MenuID or QueryID contains the search text; with
                // an empty search box both LIKE patterns are '%%', which matches every non-null
                // value.
                strCom = "SELECT MenuID"
                        + ",MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName"
                        + ",CPrice"
                        + ",Stock"
                        + " FROM ViewMenuList WHERE IsStock='1' AND (MenuID LIKE '%" + this.txtQueryID.Text.Replace("'", "''") + "%' OR QueryID LIKE '%" + this.txtQueryID.Text.Replace("'", "''") + "%')";
                // Excludes goods already on the manifest grid. For grid IDs A1 and B2 the loop
                // builds "MenuID ='A1' OR MenuID ='B2' OR ", and cutting the last three characters
                // drops the trailing "OR " before the parenthesis is closed.
                if (gvGoods1.Rows.Count > 0)
                {
                    strCom += " AND NOT (";
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        strCom += "MenuID ='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString() + "' OR ";
                    }
                    strCom = strCom.Substring(0, strCom.Length - 3) + ")";
                }
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // Binding a new DataTable also brings back rows that Add deleted from the previous
                // one, unless they are still on the manifest grid.
                this.gvGoods0.DataSource = dt;
                // Preselect the first item and take its cost price as the default unit price; with
                // no items Add is disabled and the price is 0.
                if (gvGoods0.Rows.Count > 0)
                {
                    this.gvGoods0.Rows[0].Selected = true;
                    this.txtSPrice.Text = this.gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                    this.btnAdd.Enabled = true;
                }
                else
                {
                    this.txtSPrice.Text = "0";
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        //菜单商品列表选择操作
        private void gvGoods0_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // CurrentRow can be null when the grid is empty.
                if (this.gvGoods0.CurrentRow == null) { return; }
                // Clicking a goods row loads its current cost price as the default unit price for
                // the next Add; the user can overwrite it before adding.
                this.txtSPrice.Text = this.gvGoods0.CurrentRow.Cells["CPrice"].Value.ToString();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //"添加"按钮
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects an empty quantity, the literal text "0" and negative values; a
                // non-numeric entry makes Convert.ToDecimal throw and ends in the catch below.
                if (this.txtAmount.Text == "" || this.txtAmount.Text == "0" || Convert.ToDecimal(this.txtAmount.Text) < 0)
                {
                    this.ShowMsg("请正确输入入库数量！");
                    this.txtAmount.Focus();
                    return;
                }
                // An empty price is treated as 0 so the multiplication below succeeds.
                if (this.txtSPrice.Text == "") { this.txtSPrice.Text = "0"; }

                //添加到单据列表中
                
                int i = this.gvGoods1.Rows.Add();
                // Name and ID come from the goods grid's current row, unit price and quantity from
                // the text boxes.
                this.gvGoods1.Rows[i].Cells["GoodsName"].Value =gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                this.gvGoods1.Rows[i].Cells["CPrice0"].Value = this.txtSPrice.Text;
                this.gvGoods1.Rows[i].Cells["Amount"].Value = this.txtAmount.Text;
                // Line amount is unit price times quantity rounded to one decimal, e.g. 3.33 × 3 =
                // 9.99 stored as "10.0".
                this.gvGoods1.Rows[i].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(this.txtSPrice.Text) * Convert.ToDecimal(this.txtAmount.Text)).ToString("0.0");
                this.gvGoods1.Rows[i].Cells["GoodsID"].Value = gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString() ;

                //从商品列表中移除
                ((DataRowView)this.gvGoods0.CurrentRow.DataBoundItem).Delete();
                // The item was deleted from the bound DataTable through its DataRowView, so it
                // vanishes from the goods grid without a requery; Delete relies on GetGoodsInfo to
                // bring it back.
                if (gvGoods0.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    // Move the current cell to the first remaining row so the next Add uses it,
                    // and refill the price box with its cost price.
                    this.gvGoods0.CurrentCell = this.gvGoods0.Rows[0].Cells["MenuID"];
                    this.gvGoods0.Rows[0].Selected = true;
                    this.txtSPrice.Text = this.gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                }
                btnDel.Enabled = true;

                //修改应付帐款
                decimal Payable = 0;
                // Payables is the sum of every line's Price cell, formatted to one decimal.
                for (int k = 0; k < this.gvGoods1.Rows.Count; k++)
                {
                    Payable = Payable + Convert.ToDecimal(gvGoods1.Rows[k].Cells["Price"].Value);
                }
                this.txtPayables.Text = Payable.ToString("0.0");
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //"删除"按钮
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing to remove when no line is selected.
                if (this.gvGoods1.CurrentRow == null) { return; }
                this.gvGoods1.Rows.Remove(this.gvGoods1.CurrentRow);

                //更新商品列表
                GetGoodsInfo();
                // The requery builds the goods list without the removed line's ID in the
                // exclusion, so that item becomes selectable again; it also resets quantity to 1
                // and the price box to the first item's cost.
                if (gvGoods0.Rows.Count > 0) { btnAdd.Enabled = true; }

                //修改应付帐款
                if (this.gvGoods1.Rows.Count == 0)
                {
                    // With no lines left the total is 0 and Delete stays disabled until Add
                    // enables it again.
                    this.txtPayables.Text = "0";
                    this.btnDel.Enabled = false;
                }
                else
                {
                    // Otherwise re-sum the remaining Price cells the same way Add does.
                    decimal Payable = 0;
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        Payable = Payable + Convert.ToDecimal(gvGoods1.Rows[i].Cells["Price"].Value);
                    }
                    this.txtPayables.Text = Payable.ToString("0.0");
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //"保存"按钮
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires at least one supplier loaded, since SelectedValue is read below for the
                // header.
                if (this.cmbSupplier.Items.Count == 0)
                {
                    this.ShowMsg("请选择供货商信息！");
                    return;
                }
                // A manifest must carry at least one line.
                if (this.gvGoods1.Rows.Count == 0)
                {
                    this.ShowMsg("请设定要进行入库的商品信息！"); return;
                }
                if (id_.Trim() == "")
                {
                    // The ID is regenerated from the database just before inserting, so manifests
                    // saved since the form opened, or a change of day, are taken into account
                    // instead of reusing the ID shown on screen.
                    this.CreateManifestID();
                    // Payables and paid come straight from the form text, both receivable fields
                    // are fixed at "0" and both depot fields at "00", and InDate is the picked
                    // date with its time.
                    GPParameter[] GpParm =  {
												new GPParameter("@ManifestID",this.txtManifestID.Text)
                                                ,new GPParameter("@SupplierID",this.cmbSupplier.SelectedValue.ToString())
                                                ,new GPParameter("@Payables",this.txtPayables.Text)
                                                ,new GPParameter("@Paid",this.txtPaid.Text)
                                                ,new GPParameter("@Receivables","0")
                                                ,new GPParameter("@Receiving","0")
                                                ,new GPParameter("@OutDepot","00")
                                                ,new GPParameter("@InDepot","00")
                                                ,new GPParameter("@Remark",this.txtRemark.Text)
                                                ,new GPParameter("@InUser",ParamInfo.USER_ID)
                                                ,new GPParameter("@InDate",strDate.Value.ToString("yyyy-MM-dd HH:mm:ss"))
                                            };
                    strCom = "INSERT INTO TBManifest(ManifestID,SupplierID,Payables,Paid,Receivables,Receiving,OutDepot,InDepot,Remark,InUser,InDate)"
                           + "VALUES(@ManifestID,@SupplierID,@Payables,@Paid,@Receivables,@Receiving,@OutDepot,@InDepot,@Remark,@InUser,@InDate)";
                    // Header first, then one TBManifestList row and one stock update per grid
                    // line.
                    SqlHelper.ExecuteNonQuery(strCom, GpParm);

                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {

                        GpParm = new GPParameter[]{
												new GPParameter("@ManifestID",this.txtManifestID.Text)
                                                ,new GPParameter("@MenuID",this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())
                                                ,new GPParameter("@SPrice",this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString())
                                                ,new GPParameter("@Amount",this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString())
                                                ,new GPParameter("@Price",this.gvGoods1.Rows[i].Cells["Price"].Value.ToString())
                                                ,new GPParameter("@InUser",ParamInfo.USER_ID)
                                                ,new GPParameter("@InDate",strDate.Value.ToString("yyyy-MM-dd HH:mm:ss"))
                                            };
                        strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)"
                               + "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(strCom, GpParm);

                        // GoodsID combines item and spec: all but the last character is the MenuID
                        // in TBMenuSpeck and the last character is the SpeckID, so "10023" updates
                        // MenuID '1002', SpeckID 3. Stock grows by the line quantity in both
                        // branches; the cost price is replaced by the line's unit price only when
                        // the adjust-cost checkbox is ticked.
                        if (this.chkPrice.Checked)
                        {
                            strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()).ToString()
                                   + ",CPrice=" + Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()).ToString()
                                   + " WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1)
                                   + "' and SpeckID=" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1);
                        }
                        else
                        {
                            strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()).ToString()
                                   + " WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1)
                                   + "' and SpeckID=" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1); ;
                        }
                        SqlHelper.ExecuteNonQuery(strCom);
                    }

                    //获得下一个调入单编号
                    this.txtManifestID.Text = this.txtManifestID.Text.Substring(0, 10) + Convert.ToInt32(Convert.ToInt32(this.txtManifestID.Text.Substring(10, 3)) + 1).ToString("000");

                    //重置框体
                    this.gvGoods1.Rows.Clear();
                    // Prepare for the next new manifest: the displayed ID was advanced locally
                    // (…006 after …005), lines and money fields are cleared, and the goods list is
                    // requeried with no exclusions. Date and supplier are kept, and the ID is
                    // regenerated from the database on the next save.
                    this.txtAmount.Text = "1";
                    this.txtSPrice.Text = "0";
                    this.txtPaid.Text = "0";
                    this.txtPayables.Text = "0";
                    this.txtRemark.Text = "";
                    this.GetGoodsInfo();

                }
                else
                {
                    // Edit mode rewrites every header field from the form, including InUser and
                    // InDate, keyed by the manifest ID.
                    GPParameter[] GpParm =  {
												new GPParameter("@ManifestID",this.txtManifestID.Text)
                                                ,new GPParameter("@SupplierID",this.cmbSupplier.SelectedValue.ToString())
                                                ,new GPParameter("@Payables",this.txtPayables.Text)
                                                ,new GPParameter("@Paid",this.txtPaid.Text)
                                                ,new GPParameter("@Receivables","0")
                                                ,new GPParameter("@Receiving","0")
                                                ,new GPParameter("@OutDepot","00")
                                                ,new GPParameter("@InDepot","00")
                                                ,new GPParameter("@Remark",this.txtRemark.Text)
                                                ,new GPParameter("@InUser",ParamInfo.USER_ID)
                                                ,new GPParameter("@InDate",strDate.Value.ToString("yyyy-MM-dd HH:mm:ss"))
                                            };
                    strCom = "UPDATE TBManifest SET SupplierID=@SupplierID" 
                           + ",Payables=@Payables" 
                           + ",Paid=@Paid" 
                           + ",Receivables=@Receivables" 
                           + ",Receiving=@Receiving" 
                           + ",OutDepot=@OutDepot" 
                           + ",InDepot=@InDepot" 
                           + ",Remark=@Remark" 
                           + ",InUser=@InUser"
                           + ",InDate=@InDate WHERE ManifestID=@ManifestID";
                    SqlHelper.ExecuteNonQuery(strCom, GpParm);

                    //查询原采购入库商品信息
                    strCom = "SELECT * FROM TBManifestList WHERE ManifestID='" + txtManifestID.Text.Replace("'", "''") + "'";
                    // dtShall holds the lines as saved before this edit; matched lines are removed
                    // from it while the grid is walked, so whatever remains afterwards was removed
                    // by the user.
                    DataTable dtShall = SqlHelper.ExecuteTables(strCom);

                   
                    for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                    {
                        // Lines match on the full GoodsID/MenuID value, and only the first match
                        // is used.
                        DataRow[] dt = dtShall.Select("MenuID='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString() + "'");
                        if (dt.Length > 0)
                        {
                            // Unit price, quantity and amount are compared as decimals, so "5" and
                            // "5.0" count as equal and such a line is left untouched.
                            if (Convert.ToDecimal(dt[0]["SPrice"].ToString()) == Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString())
                              && Convert.ToDecimal(dt[0]["Amount"].ToString()) == Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString())
                              && Convert.ToDecimal(dt[0]["Price"].ToString()) == Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Price"].Value.ToString()))
                            {
                                //不更新信息
                            }
                            else
                            {
                                //更新信息
                                GpParm = new GPParameter[]{
												new GPParameter("@ManifestID",this.txtManifestID.Text)
                                                ,new GPParameter("@MenuID",this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())
                                                ,new GPParameter("@SPrice",this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString())
                                                ,new GPParameter("@Amount",this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString())
                                                ,new GPParameter("@Price",this.gvGoods1.Rows[i].Cells["Price"].Value.ToString())
                                                ,new GPParameter("@InUser",ParamInfo.USER_ID)
                                                ,new GPParameter("@InDate",System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                            };
                                strCom = "UPDATE TBManifestList "
                                       + "SET SPrice=@SPrice"
                                       + ",Amount=@Amount"
                                       + ",Price=@Price WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(strCom, GpParm);

                                //修改商品库存信息
                                decimal decAmount = Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) - Convert.ToDecimal(dt[0]["Amount"].ToString());
                                // Stock moves by the change in quantity only: old 5 and new 8 adds
                                // 3; old 8 and new 5 gives -3, written as Stock+-3, which
                                // subtracts 3. The cost price is rewritten only when the checkbox
                                // is ticked.
                                if (this.chkPrice.Checked)
                                {
                                    strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + decAmount.ToString()
                                           + ",CPrice=" + Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()).ToString()
                                           + " WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1)
                                           + "' and SpeckID=" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1);
                                }
                                else
                                {
                                    strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + decAmount.ToString()
                                           + " WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1)
                                           + "' and SpeckID=" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1); ;
                                }
                                SqlHelper.ExecuteNonQuery(strCom);
                            }
                            // Removed whether or not the line changed, so an unchanged line is not
                            // mistaken for a deleted one below.
                            dtShall.Rows.Remove(dt[0]);
                        }
                        else
                        {
                            //增加信息
                            GpParm = new GPParameter[]{
												new GPParameter("@ManifestID",this.txtManifestID.Text)
                                                ,new GPParameter("@MenuID",this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString())
                                                ,new GPParameter("@SPrice",this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString())
                                                ,new GPParameter("@Amount",this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString())
                                                ,new GPParameter("@Price",this.gvGoods1.Rows[i].Cells["Price"].Value.ToString())
                                                ,new GPParameter("@InUser",ParamInfo.USER_ID)
                                                ,new GPParameter("@InDate",strDate.Value.ToString("yyyy-MM-dd HH:mm:ss"))
                                            };
                            // A line not in the saved set is new: insert it and add its full
                            // quantity to stock, as in create mode.
                            strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)"
                                   + "VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(strCom, GpParm);

                            //修改商品库存信息
                            if (this.chkPrice.Checked)
                            {
                                strCom = "SELECT IsSale FROM ViewMenuList WHERE MenuID='"
                                       + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString() + "'";
                                bool bIsSale = Convert.ToBoolean(SqlHelper.ExecuteScalar(strCom));
                                strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()).ToString()
                                       + ",CPrice=" + Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()).ToString()
                                       + " WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1)
                                       + "' and SpeckID=" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1);
                            }
                            else
                            {
                                strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + Convert.ToDecimal(this.gvGoods1.Rows[i].Cells["Amount"].Value.ToString()).ToString()
                                       + " WHERE MenuID='" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(0, this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1)
                                       + "' and SpeckID=" + this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Substring(this.gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Length - 1); ;
                            }
                            SqlHelper.ExecuteNonQuery(strCom);
                        }
                    }

                    //判断剩余记录时删除信息
                    for (int i = 0; i < dtShall.Rows.Count; i++)
                    {
                        //删除信息
                        strCom = "DELETE FROM TBManifestList WHERE ManifestID='" + dtShall.Rows[i]["ManifestID"].ToString()
                               + "' AND MenuID='" + dtShall.Rows[i]["MenuID"].ToString() + "'";
                        // Lines left in dtShall were removed from the grid: delete each saved line
                        // and take its saved quantity back out of stock, splitting MenuID into
                        // item and spec the same way as above.
                        SqlHelper.ExecuteNonQuery(strCom);

                        //修改商品库存信息
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock-" + dtShall.Rows[i]["Amount"].ToString()
                               + " WHERE MenuID='" + dtShall.Rows[i]["MenuID"].ToString().Substring(0, dtShall.Rows[i]["MenuID"].ToString().Length - 1)
                               + "' and SpeckID=" + dtShall.Rows[i]["MenuID"].ToString().Substring(dtShall.Rows[i]["MenuID"].ToString().Length - 1);
                        SqlHelper.ExecuteNonQuery(strCom);
                    }

                
                }
                // Shown after either branch completes; a failure earlier jumps to the catch, and
                // statements already executed are not undone here.
                this.ShowMsg("采购进货信息保存成功！");

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //商品信息查询
        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every text change requeries the goods list, which also resets the quantity and
                // the default price.
                GetGoodsInfo();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //改变金额时
        private void gvGoods1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                decimal Payable = 0;
                // Only reacts after load has reset flag to 0.
                if (this.flag == 0)
                {
                    if (gvGoods1.CurrentCell == null) { return; }

                    // Index 3 is the Price column of gvGoods1 (name, unit price, quantity, amount,
                    // …); reordering columns on screen does not change ColumnIndex. Only edits in
                    // that column re-sum the payables; editing unit price or quantity cells does
                    // not recompute the line amount.
                    if (gvGoods1.CurrentCell.ColumnIndex == 3)
                    {
                        for (int i = 0; i < this.gvGoods1.Rows.Count; i++)
                        {
                            Payable = Payable + Convert.ToDecimal(gvGoods1.Rows[i].Cells["Price"].Value);
                        }
                        // Unlike Add and Delete, the sum is written without the one-decimal
                        // format.
                        this.txtPayables.Text = Payable.ToString();
                    } 
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvGoods1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validation is skipped while load fills the grid.
            if (this.flag == 0)
            {
                // Clear the row's previous error so a corrected value removes the marker.
                gvGoods1.Rows[e.RowIndex].ErrorText = "";

                Decimal result =0;
                // The amount (Price) column must parse as a decimal and be 0 or more; quantity
                // (Amount) must parse and be greater than 0. Other columns are not checked here.
                if (gvGoods1.Columns[e.ColumnIndex].Name == "Price")
                {
                    if (!Decimal.TryParse(e.FormattedValue.ToString(), out result) || result < 0)
                    {
                        // Cancelling keeps the user in the cell until the value passes; ErrorText
                        // shows the reason on the row.
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "价格不能小于0！";
                    }  
                }
                else if (gvGoods1.Columns[e.ColumnIndex].Name == "Amount")
                {
                    if (!Decimal.TryParse(e.FormattedValue.ToString(), out result) || result <= 0)
                    {
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "数量必须要大于0！";
                    }  
                }
            }
        }
    }
}
