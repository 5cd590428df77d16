/*
 * Edits one goods record in a modal form. On load it fills the category and unit combo boxes from
 * the database. It then either resets the fields for a new item (empty id_) or reads the item with
 * its spec row 1 to fill them. The isFist flag holds off the cascading change handlers while code
 * is setting values. Saving checks the input, then inserts into or updates TBMenuList and
 * TBMenuSpeck, and in login mode 3 also posts the item and any chosen image file to the cloud
 * service. Picture picking, phone-photo capture through the embedded browser (which calls back
 * into SetGoodsImg), pinyin query codes and barcode label printing make up the rest.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.IO;
using System.Net;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;
using System.Drawing.Drawing2D;
using System.Web.Security;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Drawing.Printing;

namespace TortaVo.IXVELIN.BaseInfo
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class GoodsCS : Form
    {
        /// <summary>
        /// An empty value puts the form in new-item mode and anything else in edit mode, where it
        /// is the MenuID used in every query. After a successful insert it is reset to "", so the
        /// next save inserts again.
        /// </summary>
        string id_ = ""; //商品编码
        /// <summary>
        /// A subcategory ClassID passed by the caller and used only to preselect both combo boxes.
        /// When it is not empty it must convert to an integer, or GetClassInfo shows an error.
        /// </summary>
        string cid_ = ""; //商品分类ID
        /// <summary>
        /// Besides cmbClass1_SelectedIndexChanged, the reload in btnClass2_Click,
        /// chkIsShowClient_CheckedChanged, chkIsStock_CheckedChanged and txtSPrice_TextChanged also
        /// return early while it is 1.
        /// </summary>
        int isFist = 0;//在GoodsCS_Load中会自动调用CmbClass1的SelectedValueChange,此时判断是否为第一次调用，如果是则不执行SelectedValueChange中代码
        /// <summary>
        /// Holds the IsShowClient value of the loaded record, set alongside the checkbox in edit
        /// mode.
        /// </summary>
        bool showClient = false;
        /// <summary>
        /// One SQL string shared by every query method here; each method overwrites it before
        /// running, so its value never carries between calls.
        /// </summary>
        string strCom = "";
        /// <summary>
        /// Holds the picture address parsed from the takeaway image upload response. It is cleared
        /// on each new pick, and Upload_Meituan adds a picture key only when it is not empty.
        /// </summary>
        string MT_img = "";
        public GoodsCS(string cid,string id)
        {
            // Only the arguments are stored here; the database reads wait for the Load event, when
            // the combo boxes exist and can be bound.
            InitializeComponent();

            id_ = id;
            cid_ = cid;
        }


        /// <summary>
        /// The order matters: categories and units must be bound before LoadControls, because edit
        /// mode selects values in those lists. GetClassInfo resets isFist to 0 when it ends, so
        /// GetUnitInfo runs unguarded, and LoadControls sets the flag again itself.
        /// </summary>
        private void GoodsCS_Load(object sender, EventArgs e)
        {
            try
            {
                // Hides any loading overlay left on the shared BaseForm helper before the lists
                // are queried.
                bsForm.loading.HideOpaqueLayer();
                isFist = 1;
                GetClassInfo();
                GetUnitInfo();
                LoadControls();

                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /*******************************************************************************************************
         * 功能:加载主件信息
        ********************************************************************************************************/
        private void LoadControls()
        {
            try
            {
                isFist = 1;
                // New-item mode: the code box is editable and every price starts at "0". The
                // txtSPrice change fires while isFist is 1, so its copy into WPrice and MPrice is
                // skipped.
                if (id_.Trim() == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtQueryID.Text = "";
                    
                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                    txtMPrice.Text = "0";
                    txtMPrice.Enabled = true;
                    txtWPrice.Text = "0";
                    txtWPrice.Enabled = true;
                    txtSPrice.Text = "0";
                    txtSPrice.Enabled = true;
                    chkIsShowClient.Checked = true;
                    chkIsShowClient.Enabled = true;
                    // SelectedIndex = 0 on an empty list would throw, so the first unit is picked
                    // only when units exist.
                    if (cmbUnitID.Items.Count > 0)
                    {
                        cmbUnitID.SelectedIndex = 0;
                    }
                    txtCPrice.Text = "0";
                    txtWPrice.Text = "0";
                    txtSPrice.Text = "0";
                }
                else //修改模式
                {
                    // The B.SpeckID=1 condition sits in WHERE, so an item without spec row 1
                    // returns no row and takes the error branch below just as an unknown MenuID
                    // does.
                    strCom = "SELECT A.*,B.SPrice,B.MPrice,B.CPrice,B.WPrice FROM TBMenuList A left join TBMenuSpeck B on A.MenuID=B.MenuID  WHERE A.MenuID='" + id_.Trim().Replace("'", "''") + "' and B.SpeckID=1";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    // This return skips the isFist = 0 at the end of the try, so the handlers
                    // gated by isFist stay inactive for the rest of this form's life.
                    if (dt.Rows.Count == 0)
                    {
                        bsForm.ShowMsg("当前商品信息有误！");
                        txtID.Text = id_.Trim();
                        txtID.Enabled = false;
                        return;
                    }
                    // The code box shows MenuName1, the user-facing code or barcode, while id_
                    // keeps the MenuID. The box is locked so the code cannot change in edit mode.
                    txtID.Text = dt.Rows[0]["MenuName1"].ToString();
                    txtID.Enabled = false;
                    txtName0.Text = dt.Rows[0]["MenuName0"].ToString();
                    txtQueryID.Text = dt.Rows[0]["QueryID"].ToString();
                    // Looks up the parent of the item's class, giving its top-level category. For
                    // example, class 12 with ParentID 5 returns row 5, which is then selected in
                    // cmbClass1.
                    strCom = "SELECT * FROM TBMenuClass WHERE ClassID IN (SELECT ParentID FROM TBMenuClass WHERE ClassID="+Convert.ToInt32(dt.Rows[0]["ClassID"])+")";
                    DataTable dt1 = SqlHelper.ExecuteTables(strCom);
                    if (dt1.Rows.Count > 0)
                    {
                        cmbClass1.SelectedValue = dt1.Rows[0]["ClassID"];
                    }
                    else
                    {
                        cmbClass1.SelectedIndex = 0;
                    }
                    // The subcategory list is rebuilt for the chosen top category. Unlike
                    // GetClassInfo, this query has no ClassID>3 filter and always reads ClassName0
                    // rather than the language-specific column.
                    strCom = "SELECT ClassID,ClassName0 ClassName FROM TBMenuClass WHERE ParentID=" + Convert.ToInt32(cmbClass1.SelectedValue) + " AND UseYn=0 ORDER BY OrderID";
                    dt1= SqlHelper.ExecuteTables(strCom);
                    cmbClass2.DataSource = dt1;
                    cmbClass2.DisplayMember = "ClassName";
                    cmbClass2.ValueMember = "ClassID";

                    // Cost, takeaway and member prices are filled before the sale price. This is
                    // safe only because isFist is 1; otherwise the sale-price change handler would
                    // copy SPrice over WPrice and MPrice.
                    txtCPrice.Text = dt.Rows[0]["CPrice"].ToString();
                    txtWPrice.Text = dt.Rows[0]["WPrice"].ToString();
                    txtMPrice.Text = dt.Rows[0]["MPrice"].ToString();
                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                    // SelectedValue is set after the new DataSource is bound, so it is matched
                    // against the rebuilt subcategory list.
                    cmbClass2.SelectedValue = dt.Rows[0]["ClassID"];

                    txtSPrice.Text = dt.Rows[0]["SPrice"].ToString();
                    // The sale price can be edited only when the item's IsSale column is "1".
                    if (dt.Rows[0]["IsSale"].ToString()=="1")
                    {
                        txtSPrice.Enabled = true;
                    }
                    else
                    {
                        txtSPrice.Enabled = false;
                    }
                    // Setting Checked fires chkIsShowClient_CheckedChanged, which returns early
                    // here, so the loaded takeaway price is not reset to 0.
                    if (dt.Rows[0]["IsShowClient"].ToString() == "1")
                    {
                        chkIsShowClient.Checked = true;
                        showClient = true;
                    }
                    else
                    {
                        chkIsShowClient.Checked = false;
                        showClient = false;
                    }
                    chkIsStock.Checked = dt.Rows[0]["IsStock"].ToString() == "1";
                    txtAlarmStock.Text = dt.Rows[0]["AlarmStock"].ToString();
                    if (cmbUnitID.Items.Count > 0)
                    {
                        cmbUnitID.SelectedValue = dt.Rows[0]["UnitID"];
                    }
                    // Only login mode 3 has a cloud image to show; other modes always show the
                    // placeholder.
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        // Loads the picture from the cloud by shop and goods ID. A failure shows
                        // the placeholder, and the weighed-item fields below are still loaded.
                        try
                        {
                            pbMenuPic.Load(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/GetGoodsImage/0?sid=" + ParamInfo.SHOP_ID + "&gid=" + dt.Rows[0]["MenuID"].ToString());
                        }
                        catch (Exception)
                        {
                            pbMenuPic.Image = TortaVo.Properties.Resources.NoPic;
                        }
                    }
                    else
                    {
                        pbMenuPic.Image = TortaVo.Properties.Resources.NoPic;
                    }
                    // IsSeason "1" marks a weighed item: the checkbox is ticked and the three
                    // "/kg" labels next to the prices are shown. chkCZ_CheckedChanged would set
                    // the same labels on its own.
                    if (dt.Rows[0]["IsSeason"].ToString() == "1")
                    {
                        chkCZ.Checked = true;
                        gj1.Visible = true;
                        gj2.Visible = true;
                        gj3.Visible = true;
                    }
                    else
                    {
                        chkCZ.Checked = false;
                        gj1.Visible = false;
                        gj2.Visible = false;
                        gj3.Visible = false;
                    }
                }
                // Reached only on the normal path, so the change handlers become active again once
                // loading ends.
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /*******************************************************************************************************
         * 功能:加载计量单位列表
        ********************************************************************************************************/
        private void GetUnitInfo()
        {
            try
            {
                // Only units with UseYn=0 are listed. The display column is built from the
                // language flag, so a flag of "0" shows the UnitName0 column.
                strCom = "SELECT * FROM TBUnit WHERE UseYn=0";
                cmbUnitID.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbUnitID.DisplayMember = "UnitName" + ParamInfo.LANGUAGE_FLAG;
                cmbUnitID.ValueMember = "UnitID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Top-level categories are the rows whose ClassID equals their ParentID, excluding ClassID
        /// 1 to 3. Binding cmbClass1 raises SelectedIndexChanged, which isFist suppresses, so the
        /// subcategory list is built here instead.
        /// </summary>
        private void GetClassInfo()
        {
            try
            {
                isFist = 1;
                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ClassID=ParentID AND UseYn=0 AND ClassID>3 ORDER BY OrderID";
                DataTable dt = null;
                dt = SqlHelper.ExecuteTables(strCom);
                cmbClass1.DataSource = dt;
                cmbClass1.DisplayMember = "ClassName";
                cmbClass1.ValueMember = "ClassID";
                if (cmbClass1.Items.Count > 0)
                {
                    // cid_ names a subcategory; its ParentID picks the top category, and the
                    // second lookup below selects cid_ itself in cmbClass2.
                    if (cid_ != "")
                    {
                        strCom = "SELECT * FROM TBMenuClass WHERE  ClassID=" + Convert.ToInt32(cid_);
                        DataTable dt0 = SqlHelper.ExecuteTables(strCom);
                        if (dt0.Rows.Count > 0)
                        {
                            cmbClass1.SelectedValue = dt0.Rows[0]["ParentID"];
                        }
                    }
                    // A top category's own row has ParentID equal to its ClassID, so it also
                    // appears in its subcategory list. For example, cid_ 12 under parent 5 lists
                    // every row with ParentID 5, including 5 itself, and selects 12.
                    strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID=" + Convert.ToInt32(cmbClass1.SelectedValue) + " AND UseYn=0 AND ClassID>3 ORDER BY OrderID";
                    dt = null;
                    dt = SqlHelper.ExecuteTables(strCom);
                    cmbClass2.DataSource = dt;
                    cmbClass2.DisplayMember = "ClassName";
                    cmbClass2.ValueMember = "ClassID";
                    if (cmbClass2.Items.Count > 0)
                    {
                        if (cid_ != "")
                        {
                            strCom = "SELECT * FROM TBMenuClass WHERE  ClassID=" + Convert.ToInt32(cid_);
                            DataTable dt0 = SqlHelper.ExecuteTables(strCom);
                            if (dt0.Rows.Count > 0)
                            {
                                cmbClass2.SelectedValue = dt0.Rows[0]["ClassID"];
                            }
                        }
                    }
                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                }
                else
                {
                    // With no top categories there is no valid ClassID to save, so the save button
                    // is disabled.
                    btnSave.Enabled = false;
                }
                // This clears the flag that GoodsCS_Load set, so anything running after this call
                // and before LoadControls is not suppressed.
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /*********************************************************************************************
        *功能:cmbClassID值改变时处这一事件
        *
        **********************************************************************************************/
        private void cmbClass1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the reload while code is selecting values, which keeps the subcategory
                // chosen during loading from being replaced.
                if (isFist == 1)
                    return;
                // A user change of the top category rebuilds the subcategory list. This query
                // lacks the ClassID>3 filter used in GetClassInfo.
                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID=" + Convert.ToInt32(cmbClass1.SelectedValue) + " AND UseYn=0 ORDER BY OrderID";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                cmbClass2.DataSource = dt;
                cmbClass2.DisplayMember = "ClassName";
                cmbClass2.ValueMember = "ClassID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /*********************************************************************************************
         *功能:调整商品大类
        **********************************************************************************************/
        private void btnClass1_Click(object sender, EventArgs e)
        {
            // An empty argument opens the category editor at top level. Any result other than No,
            // including Cancel, reloads both lists, and GetClassInfo applies cid_ again.
            ClassM gForm = new ClassM("");
            if (gForm.ShowDialog() != System.Windows.Forms.DialogResult.No)
            {
                GetClassInfo();
            }
        }

        private void btnClass1_Enter(object sender, EventArgs e)
        {
            // Focus entering this button is passed on to the combo box beside it.
            cmbClass1.Focus();
        }
        /*********************************************************************************************
         *功能:调整商品小类
        **********************************************************************************************/
        private void btnClass2_Click(object sender, EventArgs e)
        {
            // Opens the category editor for the selected top category. A null SelectedValue would
            // throw here, and this handler has no try block.
            ClassM gForm = new ClassM(cmbClass1.SelectedValue.ToString());
            if (gForm.ShowDialog() != System.Windows.Forms.DialogResult.No)
            {
                // After a non-No result the subcategory list is rebuilt from the current top
                // category, with no ClassID filter.
                if (isFist == 1)
                    return;
                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID=" + Convert.ToInt32(cmbClass1.SelectedValue) + " AND UseYn=0 ORDER BY OrderID";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                cmbClass2.DataSource = dt;
                cmbClass2.DisplayMember = "ClassName";
                cmbClass2.ValueMember = "ClassID";
                btnClass2.Enabled = true;
                cmbClass2.Enabled = true;
            }
        }

        private void btnClass2_Enter(object sender, EventArgs e)
        {
            cmbClass2.Focus();
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a modal AddMoreS window owned by this form.
                Form frm = new AddMoreS();
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validation runs in order and stops at the first failure with a message and focus on that
        /// field. Empty prices are then defaulted, and control branches on id_ into insert or
        /// update. The loading overlay is shown before the writes and hidden on success or in the
        /// catch.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtID.Text.Trim() == "")
                {
                    bsForm.ShowMsg("请输入商品编号或商品条码！");
                    txtID.Focus();
                    return;
                }
                // A weighed item's code must be exactly 6 characters. Unlike the empty check
                // above, this count includes surrounding spaces.
                if(chkCZ.Checked)
                {
                    if(txtID.Text.Length!=6)
                    {
                        bsForm.ShowMsg("秤重商品编码长度必须为6位！");
                        txtID.Focus();
                        return;
                    }
                }
                if (txtName0.Text.Trim() == "")
                {
                    bsForm.ShowMsg("请输入商品中文名称！");
                    txtName0.Focus();
                    return;
                }
                // Only the presence of units is checked; the value saved is whatever unit is
                // selected.
                if (cmbUnitID.Items.Count == 0)
                {
                    bsForm.ShowMsg("请选择计量单位！");
                    cmbUnitID.Focus();
                    return;
                }
                // Order matters here. The sale price is defaulted before the takeaway and member
                // prices copy it. Setting txtSPrice.Text fires txtSPrice_TextChanged, so changing
                // an empty sale price to "0" also sets both other prices to "0".
                if (txtCPrice.Text.Trim() == "")
                {
                    txtCPrice.Text = "0";
                }
                if (txtSPrice.Text.Trim() == "")
                {
                    txtSPrice.Text = "0";
                }
                if (txtWPrice.Text.Trim() == "")
                {
                    txtWPrice.Text = txtSPrice.Text;
                }
                if (txtMPrice.Text.Trim() == "")
                {
                    txtMPrice.Text = txtSPrice.Text;
                }

                // Insert path: check the code is unused, take the next MenuID, write the item and
                // its spec row 1, then sync to the cloud.
                if (id_.Trim() == "") //插入数据
                {
                    //检查商品代码是否已经使用
                    strCom = "SELECT COUNT(*) FROM TBMenuList WHERE MenuName1='" + txtID.Text.Replace("'", "''") + "'";
                    // Duplicate codes are found by comparing MenuName1, the text in the code box,
                    // and not MenuID.
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom)) > 0)
                    {
                        bsForm.ShowMsg("当前商品代码已经使用，请设定其它商品代码！");
                        txtID.Select();
                        return;
                    }

                    // The overlay goes up only after the duplicate check passes, so the early
                    // returns above leave nothing to hide.
                    bsForm.loading.ShowOpaqueLayer(this, "请稍候，菜品信息云端同步中....");

                    // A new MenuID is one past the largest MenuID, e.g. 57 → "58". With no rows it
                    // starts at "1". The value must convert to an integer.
                    Object val = SqlHelper.ExecuteScalar("select max(MenuID) from TBMenuList");
                    if (val is DBNull || val == null)
                    {
                        id_ = "1";
                    }
                    else //其它情况
                    {
                        id_ = Convert.ToString(Convert.ToInt32(val) + 1);
                    }
                    //插入TBMenuList表
                    GPParameter[] paras = new GPParameter[25];
                    // Parameters go in by position and must match the 25 columns and values of the
                    // INSERT built below, one for one.
                    paras[0] = new GPParameter("@MenuID", id_);
                    paras[1] = new GPParameter("@MenuName0", txtName0.Text);
                    paras[2] = new GPParameter("@MenuName1", txtID.Text);
                    paras[3] = new GPParameter("@QueryID", txtQueryID.Text.ToUpper());
                    // SelectedValue.ToString() throws when no subcategory is selected; the catch
                    // then reports it and hides the overlay.
                    paras[4] = new GPParameter("@ClassID", cmbClass2.SelectedValue.ToString());
                    paras[5] = new GPParameter("@UnitID", cmbUnitID.SelectedValue.ToString());
                    paras[6] = new GPParameter("@Rate", "0");
                    paras[7] = new GPParameter("@OrderID", "0");
                    paras[8] = new GPParameter("@RemarkName0", "");
                    paras[9] = new GPParameter("@RemarkName1", "");
                    paras[10] = new GPParameter("@IsSale", "1");
                    paras[11] = new GPParameter("@PlaceID", "01");
                    paras[12] = new GPParameter("@IsCompo", "0");
                    // The stock and show-client flags are passed as booleans, while the other
                    // flags are passed as "0" or "1" strings.
                    paras[13] = new GPParameter("@IsStock", chkIsStock.Checked);
                    paras[14] = new GPParameter("@AlarmStock", txtAlarmStock.Text);
                    paras[15] = new GPParameter("@IsDiscount","1");
                    paras[16] = new GPParameter("@IsStop", "0");
                    if(chkCZ.Checked)
                        paras[17] = new GPParameter("@IsSeason", "1");
                    else
                        paras[17] = new GPParameter("@IsSeason", "0");
                    paras[18] = new GPParameter("@IsService", "0");
                    paras[19] = new GPParameter("@IsMCount", "0");
                    paras[20] = new GPParameter("@IsShowClient", chkIsShowClient.Checked);
                    paras[21] = new GPParameter("@useYn", "0");
                    paras[22] = new GPParameter("@IsHotMenu", "0");
                    paras[23] = new GPParameter("@Time1", "0");
                    paras[24] = new GPParameter("@Time2", "0");

                    strCom = "INSERT INTO TBMenuList ";
                    strCom += "(MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,IsHotMenu,Time1,Time2)";
                    strCom += "VALUES";
                    strCom += "(@MenuID,@MenuName0,@MenuName1,@QueryID,@ClassID,@UnitID,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn,@IsHotMenu,@Time1,@Time2)";

                    SqlHelper.ExecuteNonQuery(strCom, paras);
                    // Every item gets spec row 1 with the four prices. LoadControls and the update
                    // path both read and write only that row.
                    paras = new GPParameter[10];
                    paras[0] = new GPParameter("@MenuID", id_);
                    paras[1] = new GPParameter("@SpeckID", "1");
                    paras[2] = new GPParameter("@SpeckName", "");
                    paras[3] = new GPParameter("@SPrice", txtSPrice.Text);
                    paras[4] = new GPParameter("@CPrice", txtCPrice.Text);
                    paras[5] = new GPParameter("@WPrice", txtWPrice.Text);
                    paras[6] = new GPParameter("@Stock", "0");
                    paras[7] = new GPParameter("@MPrice", txtMPrice.Text);
                    paras[8] = new GPParameter("@IsSale", "1");
                    paras[9] = new GPParameter("@AlarmStock", txtAlarmStock.Text);
                    strCom = "INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,WPrice,Stock,MPrice,IsSale,AlarmStock)"
                           + "VALUES(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@WPrice,@Stock,@MPrice,@IsSale,@AlarmStock)";
                    SqlHelper.ExecuteNonQuery(strCom, paras);

                    //更新云端线上商品
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        // The cloud item's IsSale follows the show-client checkbox. flg "1" marks
                        // a new item here, and the update path sends "2".
                        NameValueCollection inputs = new NameValueCollection();
                        inputs.Add("shopID",ParamInfo.VPN_ID);
                        inputs.Add("flg", "1");
                        inputs.Add("MenuID", id_);
                        inputs.Add("MenuName0", txtName0.Text);
                        inputs.Add("ClassID", cmbClass2.SelectedValue.ToString());
                        inputs.Add("IsCompo", "0");
                        inputs.Add("OrderID", "1");
                        if (chkIsShowClient.Checked)
                            inputs.Add("IsSale", "1");
                        else
                            inputs.Add("IsSale", "0");
                        inputs.Add("SPrice", txtSPrice.Text);
                        inputs.Add("IsMCount", "0");
                        string rest = bsForm.LoadingYun(inputs, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/SetMenuInfo/0");
                        // The image is uploaded only when the menu post returned an empty string
                        // and a file was picked through the dialog. A photo taken by phone fills
                        // the picture box but not ofd.FileName, so it is not uploaded here.
                        if (rest == "" && ofd.FileName.Trim() != "")
                        {
                            WebClient client1 = new WebClient();
                            client1.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                            // The local file chosen in pbMenuPic_Click is posted for this shop and
                            // the new MenuID. The response bytes are not read.
                            Byte[] pageData1 = client1.UploadFile(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/UploadMenuImage/0" + "?shopID=" + ParamInfo.VPN_ID+"&MenuID="+id_, "POST", ofd.FileName);
                        }
                    }

                    //插入成功，提示
                    bsForm.loading.HideOpaqueLayer();
                    // After an insert the form stays open for the next item, with the other fields
                    // keeping their values.
                    bsForm.ShowMsg("商品信息新建成功！");
                    // Back to new-item mode, so the next save inserts instead of updating the
                    // record just created.
                    id_ = "";
                    txtID.Select();

                }
                else //修改操作
                {
                   
                    // Update path: item columns and spec row 1 prices are rewritten, the cloud is
                    // synced, and the form closes.
                    bsForm.loading.ShowOpaqueLayer(this, "请稍候，菜品信息云端同步中....");

                    // The UPDATE leaves IsSale, Rate, OrderID and the other flags set at insert
                    // time unchanged.
                    GPParameter[] paras = new GPParameter[10];
                    paras[0] = new GPParameter("@MenuID", id_);
                    paras[1] = new GPParameter("@MenuName0", txtName0.Text);
                    paras[2] = new GPParameter("@MenuName1", txtID.Text);
                    paras[3] = new GPParameter("@QueryID", txtQueryID.Text.ToUpper());
                    paras[4] = new GPParameter("@ClassID", cmbClass2.SelectedValue.ToString());
                    paras[5] = new GPParameter("@UnitID", cmbUnitID.SelectedValue.ToString());
                    paras[6] = new GPParameter("@IsStock", chkIsStock.Checked);
                    paras[7] = new GPParameter("@AlarmStock", txtAlarmStock.Text);
                    if (chkCZ.Checked)
                        paras[8] = new GPParameter("@IsSeason", "1");
                    else
                        paras[8] = new GPParameter("@IsSeason", "0");
                    paras[9] = new GPParameter("@IsShowClient", chkIsShowClient.Checked);
                    strCom = "UPDATE TBMenuList SET ";
                    strCom += "MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,ClassID=@ClassID,UnitID=@UnitID,IsStock=@IsStock,AlarmStock=@AlarmStock,IsSeason=@IsSeason,IsShowClient=@IsShowClient ";
                    strCom += "WHERE MenuID=@MenuID";

                    SqlHelper.ExecuteNonQuery(strCom, paras);

                    paras = new GPParameter[6];
                    paras[0] = new GPParameter("@MenuID", id_);
                    paras[1] = new GPParameter("@SpeckID", "1");
                    paras[2] = new GPParameter("@SPrice", txtSPrice.Text);
                    paras[3] = new GPParameter("@CPrice", txtCPrice.Text);
                    paras[4] = new GPParameter("@WPrice", txtWPrice.Text);
                    paras[5] = new GPParameter("@MPrice", txtMPrice.Text);
                    // Only spec row 1 is updated; other spec rows of the item keep their prices.
                    strCom = "update TBMenuSpeck set SPrice=@SPrice,CPrice=@CPrice,WPrice=@WPrice,MPrice=@MPrice where MenuID=@MenuID and SpeckID=@SpeckID";
                    SqlHelper.ExecuteNonQuery(strCom, paras);


                    //更新云端线上商品
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        // Same cloud payload as the insert path, with flg "2" and without IsCompo.
                        NameValueCollection inputs = new NameValueCollection();
                        inputs.Add("shopID",ParamInfo.VPN_ID);
                        inputs.Add("flg", "2");
                        inputs.Add("MenuID", id_);
                        inputs.Add("MenuName0", txtName0.Text);
                        inputs.Add("ClassID", cmbClass2.SelectedValue.ToString());
                        inputs.Add("OrderID", "1");
                        inputs.Add("SPrice", txtSPrice.Text);
                        inputs.Add("IsMCount", "0");
                        if (chkIsShowClient.Checked)
                            inputs.Add("IsSale", "1");
                        else
                            inputs.Add("IsSale", "0");
                        string rest = bsForm.LoadingYun(inputs, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/SetMenuInfo/0");
                        if (rest == "" && ofd.FileName.Trim() != "")
                        {
                            WebClient client1 = new WebClient();
                            client1.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                            Byte[] pageData1 = client1.UploadFile(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/UploadMenuImage/0" + "?shopID=" + ParamInfo.VPN_ID+"&MenuID="+id_, "POST", ofd.FileName);
                        }
                    }

                    //修改成功，关闭窗口
                    bsForm.loading.HideOpaqueLayer();
                    Close();
                }
                // Both paths clear the code box, which in insert mode readies the form for the
                // next item.
                txtID.Text = "";
            }
            catch (Exception ex)
            {
                // The overlay must be hidden here, or it stays over the form after a failure.
                // Database writes that finished before the exception are kept, because each
                // statement runs as a separate call.
                bsForm.loading.HideOpaqueLayer();
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private string Upload_Meituan()
        {
            // The return value starts as "0" and is never changed, so callers cannot tell success
            // from failure by it.
            string str1 = "0";
            string ts = GetTimeStamp();
            string str2 = "";


            // Builds a JSON array with one dish by string concatenation. Its text must equal the
            // dishes value that is signed and sent below.
            string newStr = "";
            //添加菜品
            newStr = "[\n";
            newStr += "{\n";
            newStr += "\"boxNum\":0,\n";
            newStr += "\"boxPrice\":0,\n";
            //其中，categoryName是菜品的分类名称，同一个id，分类名称一般不支持修改，如果传入的时候有修改，以第一次为准。
            newStr += "\"categoryName\":\"" + cmbClass2.Text + "\",\n";
            //dishName是菜品名称；
            newStr += "\"dishName\":\"" + txtName0.Text + "\",\n";
            //EDishCode 是菜品的ERP编码，是商户自己的标识；
            newStr += "\"EDishCode\":\"" + id_ + "\",\n";
            //EpoiId是商户在美团系统中的标识，外卖是EpoiID，团购是dealGroupOpenid。
            newStr += "\"EpoiId\":\"" + ParamInfo.VPN_ID + "\",\n";
            //是否沽清，取值0：不沽清，1：沽清
            newStr += "\"isSoldOut\":0,\n";
            newStr += "\"minOrderCount\":1,\n";
            if (MT_img != "")
            {
                //图片URL地址
                newStr += "\"picture\":\"" + MT_img + "\",\n";
            }
            //商品菜品顺序
            newStr += "\"sequence\":1,\n";
            // All spec rows of the item are read. More than one row produces a skus array, each
            // entry using its SpeckID and takeaway price, and an empty spec name falls back to the
            // dish name. A single row sends the price from txtWPrice instead.
            DataTable dt = SqlHelper.ExecuteTables("select * from TBMenuSpeck where menuID='" + id_.Replace("'", "''") + "'");
            //如果有规格
            if (dt.Rows.Count > 1)
            {
                newStr += "\"skus\":[\n";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    newStr += "{\n";
                    //skuId是sku的唯一标识，新建菜品skuId为空即可，skuId产生方式为erp的菜品id，整条sku可表示为：erp的菜品id_规格属性1:规格属性1，例如：12_红色,12_红色:加辣,12_红色:加辣_特大
                    newStr += "\"skuId\":\"" + dt.Rows[i]["SpeckID"].ToString() + "\",\n";
                    if (dt.Rows[i]["SpeckName"].ToString().Trim() == "")
                    {
                        //spec是sku中规格属性1的名称
                        newStr += "\"spec\":\"" + txtName0.Text + "\",\n";
                    }
                    else
                    {
                        //spec是sku中规格属性1的名称
                        newStr += "\"spec\":\"" + dt.Rows[i]["SpeckName"].ToString() + "\",\n";
                    }

                    //stock是sku库存数量，此字段当前生效范围为购物车，目前该值传递-1或者0或者小于0任意数字表示无限库存，美团后台无法进行库存设置
                    newStr += "\"stock\":\"" + "*" + "\",\n";
                    //sku的价格
                    newStr += "\"price\":\"" + dt.Rows[i]["WPrice"].ToString() + "\"\n";
                    // Each sku object ends with a comma; the Substring below removes the last one
                    // before the array is closed.
                    newStr += "},";
                }
                newStr = newStr.Substring(0, newStr.Length - 1);
                newStr += "\n],\n";
            }
            //如果无规格
            else
            {
                newStr += "\"price\":" + txtWPrice.Text + ",\n";
            }
            newStr += "\"unit\":\"" + cmbUnitID.Text + "\"\n";
            newStr += "}";
            newStr += "\n]";
            // A fresh timestamp is taken just before signing, and that same value is sent, so the
            // signature matches the request.
            ts = GetTimeStamp();
            // The signature is the SHA-1 of the key followed by each parameter name and value in
            // alphabetical name order (appAuthToken, charset, dishes, ePoiId, timestamp), as
            // lowercase hex.
            str2 = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8" + "dishes" + newStr + "ePoiId" + ParamInfo.VPN_ID + "timestamp" + ts).ToLower();
            WebClient wc = new WebClient();
            wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");


            System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
            values.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
            values.Add("charset", "UTF-8");
            values.Add("timestamp", ts);
            values.Add("sign", str2);
            values.Add("ePoiId", ParamInfo.VPN_ID);
            values.Add("dishes", newStr);
            try
            {
                Byte[] pageData = wc.UploadValues("http://api.open.cater.meituan.com/waimai/dish/batchUpload", "POST", values);
                string result = System.Text.Encoding.UTF8.GetString(pageData);
                // Only this exact response body counts as success. Any other body, or an
                // exception, shows the sync failure message.
                if (result == "{\"data\":\"ok\"}")
                {
                }
                else
                {
                    MessageBox.Show("美团服务器同步失败!");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("美团服务器同步失败!");
            }
            // Returns "0" on every path.
            return str1;
        }


        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //商品图片文件上传功能
        private void pbMenuPic_Click(object sender, EventArgs e)
        {
            // Picking a file replaces the preview and clears the previous takeaway picture
            // address. When a takeaway token is set, the file is also uploaded to the takeaway
            // image API right away.
            try
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    MT_img = "";
                    // The preview uses the helper's converted copy of the file. ofd.FileName keeps
                    // the path for the cloud upload at save time.
                    pbMenuPic.Image = bsForm.convertImg1(ofd.FileName);
                    if (ParamInfo.MEITUAN_WAIMAI != "")
                    {
                        string path = ofd.FileName;
                        string[] path1 = path.Split('\\');
                        // The last backslash segment is the file name, e.g. "C:\pics\a.jpg" gives
                        // "a.jpg". The uploaded image name is VPN_ID with that name appended.
                        string img = path1[ofd.FileName.Split('\\').Length - 1];
                        string ts = GetTimeStamp();
                        // Signed like the dish upload, with parameter names in alphabetical order:
                        // appAuthToken, charset, ePoiId, imageName, timestamp.
                        string str2 = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8" + "ePoiId" + ParamInfo.VPN_ID + "imageName" + ParamInfo.VPN_ID + img + "timestamp" + ts).ToLower();

                        string url = "http://api.open.cater.meituan.com/waimai/image/upload?appAuthToken=" + ParamInfo.MEITUAN_WAIMAI + "&timestamp=" + ts + "&charset=UTF-8&sign=" + str2 + "&ePoiId=" + ParamInfo.VPN_ID + "&imageName=" + ParamInfo.VPN_ID + img;
                        WebClient client = new WebClient();
                        client.Headers.Add("Content-Type", "application/octet-stream");

                        Byte[] pageData1 = client.UploadFile(url, "POST", ofd.FileName);
                        MT_img = System.Text.Encoding.UTF8.GetString(pageData1);
                        // Keeps the text after the first colon-quote and removes the closing
                        // quote-brace, so a body such as {"data":"abc"} gives abc.
                        MT_img = MT_img.Substring(MT_img.IndexOf(":\"") + 2).Replace("\"}", "");
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>  
        /// 生成缩略图  
        /// </summary>  
        /// <param name="oldImg"></param>  

        private Byte[] MakeThumbnailImage(Image oldImg)
        {
            // Scales the image to fit within 480 by 400 and returns it encoded in the source's
            // format. The finally block disposes the passed image, so callers must not use it
            // afterwards.
            Image originalImage = oldImg;

            Size ts = ResizeImage(originalImage.Width, originalImage.Height, 480, 400);
            Bitmap bitmap = new Bitmap(ts.Width, ts.Height);

            try
            {
                Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                // High-quality interpolation and smoothing are used when the original is drawn
                // onto the smaller bitmap.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.Clear(Color.Transparent);
                g.DrawImage(originalImage, new Rectangle(0, 0, ts.Width, ts.Height));
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // RawFormat is read from the source image here, before the finally block disposes
                // it.
                bitmap.Save(ms, oldImg.RawFormat);//按原图格式保存
                Byte[] pic = new Byte[ms.Length];
                ms.Position = 0;
                //(Int32)m.Length是int64转int32
                int result = ms.Read(pic, 0, (Int32)ms.Length);
                // The buffer was filled in one Read of the stream's full length, starting from
                // position 0.
                ms.Close();
                return pic;
            }
            finally
            {
                oldImg.Dispose();
                bitmap.Dispose();
            }
        }


        private Size ResizeImage(int width, int height, int maxWidth, int maxHeight)
        {
            // Returns a size that fits within the maximum box and keeps the aspect ratio. Images
            // already inside the box come back unchanged and are never enlarged.
            Decimal MaxWidth = maxWidth; //新的宽度 
            Decimal MaxHeight = maxHeight; //新的高度
            Decimal HandlePercent = MaxWidth / MaxHeight;
            int NewWidth = width;
            int NewHeight = height;
            Decimal OldWidth = width;
            Decimal OldHeight = height;
            // 若图片大于指定宽高，则进行处理
            if (OldWidth > MaxWidth || OldHeight > MaxHeight)
            {
                Decimal Ratio;
                // Compares aspect ratios to decide which side limits the size. For 960×400 within
                // 480×400: 2.4 > 1.2, so Ratio = 2 and the result is 480×200. For 600×1000: 0.6 ≤
                // 1.2, so Ratio = 2.5 and the result is 240×400.
                if (((Decimal)OldWidth / (Decimal)OldHeight) > HandlePercent)  // 横比
                {
                    Ratio = OldWidth / MaxWidth;
                    NewWidth = Convert.ToInt32(OldWidth / Ratio);
                    NewHeight = Convert.ToInt32(OldHeight / Ratio);
                }
                else  // 竖比
                {
                    Ratio = OldHeight / MaxHeight;
                    NewWidth = Convert.ToInt32(OldWidth / Ratio);
                    NewHeight = Convert.ToInt32(OldHeight / Ratio);
                }
            }
            return new Size(NewWidth, NewHeight);
        }

        private void btnClass2_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover swaps in the highlighted add icon; MouseLeave restores the normal one.
            btnClass2.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }

        private void btnClass2_MouseLeave(object sender, EventArgs e)
        {
            btnClass2.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }

        private void btnRemark_Enter(object sender, EventArgs e)
        {

        }

        private void btnClass1_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hover effect for the top-category add button.
            btnClass1.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }

        private void btnClass1_MouseLeave(object sender, EventArgs e)
        {
            btnClass1.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }

        private void btnSave_Enter(object sender, EventArgs e)
        {
            // Focus entering the save button is sent back to the code box.
            txtID.Focus();
        }

        private void chkIsShowClient_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling cloud display resets the takeaway price to 0 and allows editing it only
            // while the box is checked. Skipped while loading so a loaded price is kept.
            if (isFist == 1)
                return;
            txtWPrice.Text = "0";
            txtWPrice.Enabled = chkIsShowClient.Checked;
        }

        private void chkIsStock_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the alarm stock: reset to 0 and enabled only while stock management
            // is checked.
            if (isFist == 1)
                return;
            txtAlarmStock.Text = "0";
            txtAlarmStock.Enabled = chkIsStock.Checked;
        }

        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is Enter. These handlers move focus along the entry order: name, query
            // code, categories, unit, cost, sale, member and takeaway prices.
            if (e.KeyChar == 13)
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtQueryID.Select();
            }
        }

        private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbClass1.Select();
            }
        }

        private void cmbClass1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // A disabled subcategory box is skipped, and Enter goes straight to the unit box.
                if (cmbClass2.Enabled)
                    cmbClass2.Select();
                else
                    cmbUnitID.Select();
            }
        }

        private void cmbClass2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cmbUnitID.Select();
            }
        }

        private void cmbUnitID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtCPrice.Select();
            }
        }

        private void txtCPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtSPrice.Select();
            }
        }

        private void txtMPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtWPrice.Select();
            }
        }

        /// <summary>
        /// Enter in the takeaway price returns to the member price, and Enter in the member price
        /// goes back to takeaway, so the chain loops between these two boxes.
        /// </summary>
        private void txtWPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtMPrice.Select();
            }
        }

        private void txtSPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtMPrice.Select();
            }
        }

        private void txtAlarmStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// Every name change rewrites the query code with the name's initials, replacing any manual
        /// edit. In edit mode LoadControls sets the name before the query code, so the stored query
        /// code is what stays.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            //取得拼音码
            txtQueryID.Text = GetPYString(txtName0.Text);
        }

        private void txtCPrice_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //---------------------------------汉字转换为拼音码-----------------------------------------------



        /// <summary>
        /// 获取汉字的拼音首字母(如果是非汉字，仍返回原始字符)
        /// </summary>
        /// <param name="str">原始汉字文本</param>
        /// <returns></returns>
        public string GetPYString(string str)
        {
            // Printable ASCII and the space are kept as they are, and the full-width parentheses
            // become ASCII ones; anything else goes through GetPYChar. For example "Ab（1）" becomes
            // "Ab(1)". An exception anywhere ends the loop and returns what has been built so far.
            string tempStr = "";
            try
            {
                foreach (char obj in str)
                {
                    char c = (char)obj;
                    if ((c >= 33 && c <= 126)|| c==32 || c==65288 ||  c==65289)
                    {
                        if (c == 65288 || c == 65289)
                        {
                            if (c == 65288)
                                tempStr += "(";
                            if (c == 65289)
                                tempStr += ")";
                        }
                        else
                            tempStr += c.ToString();
                    }
                    else
                    {
                        tempStr += GetPYChar(c.ToString());
                    }
                }
            }
            catch
            {
            }
            return tempStr;
        }

        /// <summary>
        /// 取单个字符的拼音声母
        /// </summary>
        /// <param name="c">要转换的单个汉字</param>
        /// <returns>拼音声母</returns>
        public string GetPYChar(string c)
        {
            // The two-element array is replaced by GetBytes at once, so its length comes from the
            // encoding.
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            // The two code-page bytes are combined high byte first, e.g. bytes 0xB0 and 0xA1 give
            // 45217 in the GB2312 code page (936). If
            // the character encodes to one byte, array[1] throws, and GetPYString's catch ends the
            // conversion with what it has.
            int i = array[0] * 256 + array[1];
            // These four codes are checked first, so they get their letter whatever the range
            // table below gives.
            if (i == 58557) return "H";

            if (i == 63182) return "X";

            if (i == 60105) return "S";

            if (i == 59627) return "H";

           
            // Thresholds rise in order, and the first bound above the code gives the letter. Using
            // the example above, 45217 fails < 45217 and passes < 45253, giving "A". Codes below
            // the first bound or at or above the last give "*". There are no I, U or V bands.
            if (i < 45217) return "*";

            if (i < 45253) return "A";

            if (i < 45761) return "B";

            if (i < 46318) return "C";

            if (i < 46826) return "D";

            if (i < 47010) return "E";

            if (i < 47297) return "F";

            if (i < 47614) return "G";

            if (i < 48119) return "H";

            if (i < 49062) return "J";

            if (i < 49324) return "K";

            if (i < 49896) return "L";

            if (i < 50371) return "M";

            if (i < 50614) return "N";

            if (i < 50622) return "O";

            if (i < 50906) return "P";

            if (i < 51387) return "Q";

            if (i < 51446) return "R";

            if (i < 52218) return "S";

            if (i < 52698) return "T";

            if (i < 52980) return "W";

            if (i < 53689) return "X";

            if (i < 54481) return "Y";

            if (i < 55290) return "Z";

            return "*";
        }

        private void txtSPrice_TextChanged(object sender, EventArgs e)
        {
            // Outside loading, each change of the sale price overwrites the takeaway and member
            // prices with it. Those two must therefore be edited after the sale price.
            if (isFist == 1)
                return;
            
            txtWPrice.Text = txtSPrice.Text;
            txtMPrice.Text = txtSPrice.Text;
        }



        public string EncryptToSHA1(string str)
        {
            // Returns the SHA-1 of the UTF-8 bytes as Base64, not hex. The request signing uses
            // sha1s instead.
            SHA1CryptoServiceProvider SHA1CSP = new SHA1CryptoServiceProvider();
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] bytHash = SHA1CSP.ComputeHash(bytValue);
            SHA1CSP.Clear();
            ((IDisposable)SHA1CSP).Dispose();
            //根据计算得到的Hash码翻译为SHA1码
            string sHash = Convert.ToBase64String(bytHash);
            return sHash;
        }
        public string sha1s(string str)
        {
            // The framework helper returns uppercase hex, so ToLower gives the lowercase form the
            // signatures need; callers lowering it again changes nothing.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(str.ToString(), "sha1").ToLower();
        }


        //MD5加密
        public string EncryptToMD5(string str)
        {
            // Returns the MD5 of the UTF-8 bytes encoded as Base64.
            MD5CryptoServiceProvider MD5CSP = new MD5CryptoServiceProvider();
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] bytHash = MD5CSP.ComputeHash(bytValue, 0, bytValue.Length);
            MD5CSP.Clear();
            ((IDisposable)MD5CSP).Dispose();
            //根据计算得到的Hash码翻译为MD5码
            string sHash = Convert.ToBase64String(bytHash);
            return sHash;
        }


        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the fractional
            // seconds to the nearest integer instead of truncating them.
            TimeSpan cha = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));
            string t = Convert.ToInt64(cha.TotalSeconds).ToString();
            return t;
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link text doubles as the toggle state. The first click shows the QR page over
            // the picture box, which has the same location and size; the second click hides it.
            if (btnPhone.Text== "手机拍照图片")
            {
                

                webBrowser1.AllowWebBrowserDrop = false;
                webBrowser1.IsWebBrowserContextMenuEnabled = false;
                webBrowser1.WebBrowserShortcutsEnabled = false;
                // Pages loaded here can call this form's public methods, such as SetGoodsImg. That
                // works because the class is marked ComVisible.
                webBrowser1.ObjectForScripting = this;
                // A new GUID is sent as the code on each open, and the page passes that code back
                // to SetGoodsImg once a photo has been taken.
                webBrowser1.Url = new Uri(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/GoodsImgQRcode/0?code=" + Guid.NewGuid().ToString());
                
                pnlQR.Visible = true;
                btnPhone.Text = "取消上传图片";
            }
            else
            {
                pnlQR.Visible = false;
                btnPhone.Text = "手机拍照图片";
            }
        }

        public void SetGoodsImg(string message)
        {
            // Called from the page script with the photo code. In mode 3 it shows the photo from
            // the cloud, then asks the service to delete it and closes the QR panel. Other modes
            // show a message and still send the delete.
            if(ParamInfo.LOGIN_GUBUM==3)
            {
                pbMenuPic.Load(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/GetQRCode/0?code=" + message);
                NameValueCollection inputs = new NameValueCollection();
                inputs.Add("code", message);
                string rest = bsForm.LoadingYun(inputs, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/DelGoodsImage/0");
                pnlQR.Visible = false;
                btnPhone.Text = "手机拍照图片";
            }
            else
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                NameValueCollection inputs = new NameValueCollection();
                inputs.Add("code", message);
                string rest = bsForm.LoadingYun(inputs, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP") + "/Shops/Zalnotia/DelGoodsImage/0");
                pnlQR.Visible = false;
                btnPhone.Text = "手机拍照图片";
            }
        }

        private void chkCZ_CheckedChanged(object sender, EventArgs e)
        {
            // The three "/kg" labels follow the weighed-item checkbox.
            if(chkCZ.Checked)
            {
                gj1.Visible = true;
                gj2.Visible = true;
                gj3.Visible = true;
            }
            else
            {
                gj1.Visible = false;
                gj2.Visible = false;
                gj3.Visible = false;
            }
        }

        private void btnBarcode_Click(object sender, EventArgs e)
        {
            // Both code and name are required because the label prints the code as a barcode and
            // the name beneath it.
            if (txtID.Text.Trim()=="")
            {
                MessageBox.Show("请输入商品编号！");
                txtID.Select();
            }
            else if(txtName0.Text.Trim()=="")
            {
                MessageBox.Show("请输入商品名称！");
                txtName0.Select();
            }
            else
            {
                PrintDocument pd = new PrintDocument();
                Margins margin = new Margins();
                margin.Top = 10;
                margin.Left = 0;
                pd.DefaultPageSettings.Margins = margin;//设置页边距
                // PaperSize units are hundredths of an inch, so the label is 2 by 0.9 inches with
                // a 10-unit top margin.
                pd.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("", 200, 90);//设置页面大小
                pd.DefaultPageSettings.Landscape = false;//设置页面方向
                pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);//加载打印事件
                try
                {
                    // Print runs pd_PrintPage once for the single label page.
                    pd.Print();
                }
                catch (Exception ex)
                {//捕获错误信息
                    MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);


                    pd.PrintController.OnEndPrint(pd, new PrintEventArgs());
                }
            }
        }
        private void pd_PrintPage(object sender, PrintPageEventArgs e)//准备打印实现的方法
        {
            ZXing.Common.EncodingOptions op = null;
            ZXing.BarcodeWriter write = null;

            //设置编码类型
            op = new ZXing.Common.EncodingOptions();
            // Asks for a CODE_128 barcode bitmap of 120 by 80 pixels; the writer may widen it to
            // fit the encoded text.
            op.Height = 80;
            op.Width = 120;
            //生成条形码
            write = new ZXing.BarcodeWriter();
            write.Format = ZXing.BarcodeFormat.CODE_128;
            write.Options = op;
            //编码不足8位时前补0
            string com = txtID.Text;
            // Codes shorter than 8 characters get leading zeros, e.g. "123" becomes "00000123".
            // Longer codes are encoded as they are.
            if(com.Length<8)
            {
                int n = 8 - com.Length;
                for(;n>0;n--)
                {
                    com = "0" + com;
                }
            }
            Bitmap scanOutput = write.Write(com);

            //往条形码画物品名称（写入文字）
            using (Graphics graph = Graphics.FromImage(scanOutput))
            {
                // A white band from y 65 to 85 covers the bottom of the bitmap, and the goods name
                // is drawn on it.
                graph.FillRectangle(Brushes.White, 0, 65, 200, 20);
                graph.DrawString(txtName0.Text, new Font("宋体", 11), Brushes.Black, new PointF(20, 65));
                graph.Flush();
            }
            //图片坐标
            int left = e.MarginBounds.X;
            // The bitmap is drawn at the top-left of the margin area at its pixel size, with no
            // scaling to the page.
            int top = e.MarginBounds.Y;
            //图片宽高
            int width = scanOutput.Width;
            int height = scanOutput.Height;
            Rectangle destRect = new Rectangle(left, top, width, height);
            //绘制
            e.Graphics.DrawImage(scanOutput, destRect, 0, 0, scanOutput.Width, scanOutput.Height, GraphicsUnit.Pixel);
        }

    }
}
