/*
 * Runs a dialog that creates or edits one goods item and its first price row. On Load it binds the
 * category, unit and place combo boxes from the local database. It then fills the fields either
 * with defaults, when id_ is empty, or from TBMenuList joined to the TBMenuSpeck row with SpeckID
 * 1. Saving validates the fields, writes both tables with parameterized INSERT or UPDATE
 * statements and, when LOGIN_GUBUM is 3, posts the same values to the shop server and may upload a
 * resized picture. The shared flags isFist (set while code fills controls, so change handlers stay
 * quiet) and isImg (set when a new picture is ready) link the handlers. Pictures come from a file
 * dialog or from a phone through a QR page whose script calls SetGoodsImg.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.IO;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

using Newtonsoft.Json;
using System.Configuration;
using Newtonsoft.Json.Linq;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Data;
using System.Security.Policy;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using TortaVo.IXVELIN.BaseInfo;

namespace TortaVo.IXVELIN.BaseInfo
{
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class GoodsS : Form
    {
        #region 变量定义..............................................................................
        /// <summary>
        /// MenuID of the item being edited. An empty value after Trim selects the create path in
        /// both LoadControls and btnSave_Click. Nothing in the form changes it after construction,
        /// so after a successful create the form still treats the next save as a create.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// Class ID used by GetClassInfo to preselect both category combos. An empty value skips
        /// the preselection. Non-numeric text makes Convert.ToInt32 throw there, and that method's
        /// catch shows the error.
        /// </summary>
        private string cid_ = "";
        /// <summary>
        /// Set to 1 while code fills controls. The handlers for cmbClass1, chkIsShowClient,
        /// chkIsService, chkIsStock and txtSPrice, and the reload step in btnClass2_Click, return
        /// at once when it is 1. This keeps loaded values from being zeroed or copied over by side
        /// effects of the fill.
        /// </summary>
        private int isFist = 0;
        /// <summary>
        /// Becomes 1 only after a picture is picked from a file or arrives from the phone page.
        /// btnSave_Click uploads a picture only when it is 1. Every new pick attempt resets it to 0
        /// first, and so does a successful create.
        /// </summary>
        private int isImg = 0;
        /// <summary>
        /// Holds the SQL text. Each query overwrites it, so it carries nothing from one method to
        /// the next.
        /// </summary>
        private string strCom = "";
        /// <summary>
        /// Used only as a helper for messages, the loading overlay, image conversion and LoadingYun
        /// posts. It is never shown.
        /// </summary>
        private BaseForm bsForm = new BaseForm();
        /// <summary>
        /// Picture value that the dish JSON builder adds only when it is non-empty. pbMenuPic_Click
        /// clears it whenever a file picture is chosen.
        /// </summary>
        private string MT_img = "";
        #endregion

        #region 页面加载..............................................................................

        //页面初始化
        public GoodsS(string cid, string id)
        {
            // The constructor only stores the two IDs. Every database read waits for the Load
            // event, so the designer controls exist before any data is bound.
            InitializeComponent();
            id_ = id;
            cid_ = cid;
            

        }

        private void GoodsS_Load(object sender, EventArgs e)
        {
            try
            {
                bsForm.loading.HideOpaqueLayer();
                // Raised before the combos are bound. Setting cmbClass1.DataSource fires
                // SelectedIndexChanged, and that handler must not run a query yet.
                isFist = 1;

                // The three lists must be bound before LoadControls, which selects values in
                // cmbClass1, cmbUnitID and cmbPlace and checks their Items.Count. GetClassInfo
                // lowers isFist when it ends. GetUnitInfo and GetPlaceInfo then run with it at 0,
                // which is harmless because their combos have no guarded handlers.
                GetClassInfo();
                GetUnitInfo();
                GetPlaceInfo();

                LoadControls();
                // This also clears the flag when LoadControls returned early because the item row
                // was missing, since that path skips its own reset.
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //页面控件加载
        private void LoadControls()
        {
            try
            {
                // Raised here as well, because the text, check and selection changes below fire
                // handlers that would otherwise zero prices, rates and stock.
                isFist = 1;
                // Create path. The rate and alarm-stock fields start disabled because their check
                // boxes start unchecked. This matches the state the CheckedChanged handlers would
                // produce, which stay silent while isFist is 1.
                if (id_.Trim() == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtQueryID.Text = "";

                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                    txtMPrice.Text = "0";
                    txtMPrice.Enabled = true;
                    txtWPrice.Text = "0";
                    txtWPrice.Enabled = true;
                    txtSPrice.Text = "0";
                    txtSPrice.Enabled = true;
                    txtRate.Text = "0";
                    txtRate.Enabled = false;
                    chkIsService.Checked = false;
                    chkIsService.Enabled = true;

                    
                    txtAlarmStock.Text = "0";
                    txtAlarmStock.Enabled = false;
                    chkIsStock.Checked = false;
                    chkIsStock.Enabled = true;
                    txtRemark.Enabled = true;
                    txtRemark.Text = "";
                    btnRemark.Enabled = true;
                    chkIsDiscount.Checked = true;
                    chkIsDiscount.Enabled = true;
                    chkIsShowClient.Checked = true;
                    chkIsShowClient.Enabled = true;
                    chkIsStop.Checked = false;
                    chkIsStop.Enabled = true;
                    // Picks the first of the two items in cmbBixuan. LoadControls and
                    // btnSave_Click treat the index itself, 0 or 1, as the stored IsBixuan value.
                    cmbBixuan.SelectedIndex = 0;

                    // Setting SelectedIndex to 0 on an empty ComboBox throws
                    // ArgumentOutOfRangeException, so the guard keeps a form with no units from
                    // failing here.
                    if (cmbUnitID.Items.Count > 0)
                    {
                        cmbUnitID.SelectedIndex = 0;
                    }
                    txtCPrice.Text = "0";
                    txtWPrice.Text = "0";
                    txtSPrice.Text = "0";
                    // Order number 1 is also the value btnSave_Click fills in when this field is
                    // left empty.
                    txtOrderID.Text = "1";

                }
                else
                {
                    // Reads the item row together with its SpeckID 1 row, the same spec row that
                    // btnSave_Click inserts and updates. The condition on B.SpeckID means an item
                    // without that row returns nothing. The spec row's alarm stock is aliased
                    // AlarmStock1 so it does not clash with the AlarmStock column of A.*. Single
                    // quotes in the ID are doubled to keep the literal intact.
                    strCom = "SELECT A.*,B.SPrice,B.MPrice,B.CPrice,B.WPrice,B.AlarmStock AlarmStock1 FROM TBMenuList A left join TBMenuSpeck B on A.MenuID=B.MenuID "
                        + " WHERE A.MenuID='" + id_.Trim().Replace("'", "''") + "' and B.SpeckID=1";
                    DataTable dtMenu = SqlHelper.ExecuteTables(strCom);
                    // With no matching row the message is shown, the ID is locked and the method
                    // returns. The remaining fields keep their designer values, and isFist stays 1
                    // until GoodsS_Load clears it.
                    if (dtMenu.Rows.Count == 0)
                    {
                        bsForm.ShowMsg("当前商品信息有误！");
                        txtID.Text = id_.Trim();
                        txtID.Enabled = false;
                        return;
                    }

                    txtID.Text = id_.Trim();
                    txtID.Enabled = false;
                    // txtName0_TextChanged has no isFist guard, so this assignment also overwrites
                    // txtName1 and regenerates txtQueryID. The next two lines must come after it
                    // to put the stored values back.
                    txtName0.Text = dtMenu.Rows[0]["MenuName0"].ToString();
                    txtName1.Text = dtMenu.Rows[0]["MenuName1"].ToString();
                    txtQueryID.Text = dtMenu.Rows[0]["QueryID"].ToString();

                    // The inner select finds the ParentID of the item's class, and the outer
                    // select returns that parent row. A top-level class is its own parent, so an
                    // item filed directly under one gets that same class back.
                    strCom = "SELECT * FROM TBMenuClass WHERE ClassID IN (SELECT ParentID FROM TBMenuClass WHERE ClassID="
                        + dtMenu.Rows[0]["ClassID"].ToString() + ")";
                    DataTable dtClass = SqlHelper.ExecuteTables(strCom);
                    if (dtClass.Rows.Count > 0)
                    {
                        cmbClass1.SelectedValue = dtClass.Rows[0]["ClassID"];
                    }
                    else
                    {
                        // Falls back to the first top-level category when no parent row exists. If
                        // cmbClass1 is empty this throws, and the outer catch shows the error.
                        cmbClass1.SelectedIndex = 0;
                    }

                    // cmbClass2 is rebound here by hand because cmbClass1_SelectedIndexChanged
                    // returned early under isFist. The item's own ClassID can only be selected
                    // after this list holds the chosen parent's children.
                    strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID="
                        + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 ORDER BY OrderID";
                    dtClass = SqlHelper.ExecuteTables(strCom);
                    cmbClass2.DataSource = dtClass;
                    cmbClass2.DisplayMember = "ClassName";
                    cmbClass2.ValueMember = "ClassID";

                    // Member, box-fee and cost prices are filled before SPrice. With isFist at 1,
                    // txtSPrice_TextChanged does not copy SPrice over WPrice and MPrice when
                    // SPrice is set later.
                    txtCPrice.Text = dtMenu.Rows[0]["CPrice"].ToString();
                    txtWPrice.Text = dtMenu.Rows[0]["WPrice"].ToString();
                    txtMPrice.Text = dtMenu.Rows[0]["MPrice"].ToString();
                    txtIsMCount.Text = dtMenu.Rows[0]["IsMCount"].ToString();

                    txtAlarmStock.Text = dtMenu.Rows[0]["AlarmStock1"].ToString();
                    // Compares the column's text with "1". Only that text enables the alarm-stock
                    // field; any other text, including an empty one, leaves it disabled.
                    if (dtMenu.Rows[0]["IsStock"].ToString() == "1")
                    {
                        txtAlarmStock.Enabled = true;
                    }
                    else
                    {
                        txtAlarmStock.Enabled = false;
                    }
                    // Checking the box while isFist is 1 makes chkIsStock_CheckedChanged return at
                    // once, so the alarm stock loaded two steps earlier is not reset to 0.
                    if (dtMenu.Rows[0]["IsStock"].ToString() == "1")
                    {
                        chkIsStock.Checked = true;
                    }
                    else
                    {
                        chkIsStock.Checked = false;
                    }
                    txtOrderID.Text = dtMenu.Rows[0]["OrderID"].ToString();

                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;
                    // The selection takes effect only when the stored ClassID is among the
                    // children bound above.
                    cmbClass2.SelectedValue = dtMenu.Rows[0]["ClassID"];
                    // The stored value becomes the index into the two-item list. A value outside 0
                    // and 1 throws, the outer catch reports it, and the fields below stay
                    // unfilled.
                    cmbBixuan.SelectedIndex = Convert.ToInt32(dtMenu.Rows[0]["IsBixuan"]);

                    txtSPrice.Text = dtMenu.Rows[0]["SPrice"].ToString();
                    // The sale price is editable only when IsSale is "1". Both save paths always
                    // write IsSale as "1".
                    if (dtMenu.Rows[0]["IsSale"].ToString() == "1")
                    {
                        txtSPrice.Enabled = true;
                    }
                    else
                    {
                        txtSPrice.Enabled = false;
                    }
                    
                    txtRate.Text = dtMenu.Rows[0]["Rate"].ToString();
                    // Same pattern as stock: the rate value is loaded first, then the check box is
                    // set while its handler is muted, so the loaded rate survives.
                    if (dtMenu.Rows[0]["IsService"].ToString() == "1")
                    {
                        txtRate.Enabled = true;
                    }
                    else
                    {
                        txtRate.Enabled = false;
                    }
                    if (dtMenu.Rows[0]["IsService"].ToString() == "1")
                    {
                        chkIsService.Checked = true;
                    }
                    else
                    {
                        chkIsService.Checked = false;
                    }
                    // Both save paths write the same remark text into RemarkName0 and RemarkName1,
                    // so either language suffix reads back the saved remark.
                    txtRemark.Text = dtMenu.Rows[0]["RemarkName" + ParamInfo.LANGUAGE_FLAG].ToString();

                    if (dtMenu.Rows[0]["IsShowClient"].ToString() == "1")
                    {
                        chkIsShowClient.Checked = true;
                    }
                    else
                    {
                        chkIsShowClient.Checked = false;
                    }
                    if (dtMenu.Rows[0]["IsStop"].ToString() == "1")
                    {
                        chkIsStop.Checked = true;
                    }
                    else
                    {
                        chkIsStop.Checked = false;
                    }
                    if (dtMenu.Rows[0]["IsDiscount"].ToString() == "1")
                    {
                        chkIsDiscount.Checked = true;
                    }
                    else
                    {
                        chkIsDiscount.Checked = false;
                    }
                    // Setting SelectedValue on an empty combo has nothing to match, so both
                    // selections are made only when their list has items.
                    if (cmbUnitID.Items.Count > 0)
                    {
                        cmbUnitID.SelectedValue = dtMenu.Rows[0]["UnitID"];
                    }
                    if (cmbPlace.Items.Count > 0)
                    {
                        cmbPlace.SelectedValue = dtMenu.Rows[0]["PlaceID"].ToString();
                    }
                    // The remote picture is fetched only when LOGIN_GUBUM is 3, by shop ID and
                    // menu ID. Every other value shows the placeholder image.
                    if (ParamInfo.LOGIN_GUBUM == 3 )
                    {
                        // Load is synchronous. If the download throws, the placeholder picture is
                        // shown and loading continues with Time1/Time2 below.
                        try
                        {
                            pbMenuPic.Load(ParamInfo.HTTPS
                            + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString()
                            + "/Shops/Zalnotia/GetGoodsImage/0?sid=" + ParamInfo.SHOP_ID
                            + "&gid=" + dtMenu.Rows[0]["MenuID"].ToString());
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
                    // The preparation times are filled after the picture code, whose own try keeps
                    // a download failure from skipping these two fields.
                    txtTime1.Text = dtMenu.Rows[0]["Time1"].ToString();
                    txtTime2.Text = dtMenu.Rows[0]["Time2"].ToString();
                }
                // Reached only when the fill finishes normally. The catch below does not lower the
                // flag.
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 取得单位信息................................................................................
        //取得单位信息
        private void GetUnitInfo()
        {
            try
            {
                // Only units with UseYn=0 are listed. The display column depends on the language
                // flag, and UnitID is the value that LoadControls selects and both save paths
                // send.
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
        #endregion

        #region 取得商品类别..............................................................................
        //取得商品类别
        private void GetClassInfo()
        {
            try
            {
                // GetClassInfo raises the flag itself because btnClass1_Click calls it after
                // loading, when binding cmbClass1 would otherwise fire its SelectedIndexChanged
                // query.
                isFist = 1;
                // Top-level categories are the rows that are their own parent, have UseYn=0 and a
                // ClassID above 3, sorted by OrderID.
                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE "
                    + "ClassID=ParentID AND UseYn=0 AND ClassID>3 ORDER BY OrderID";
                DataTable dtClass = SqlHelper.ExecuteTables(strCom);
                cmbClass1.DataSource = dtClass;
                cmbClass1.DisplayMember = "ClassName";
                cmbClass1.ValueMember = "ClassID";
                if (cmbClass1.Items.Count > 0)
                {
                    // Preselection example: cid_ "12" whose row has ParentID 5 selects 5 here.
                    // cmbClass2 then lists the children of 5, and the second lookup selects 12 in
                    // it.
                    if (cid_ != "")
                    {
                        strCom = "SELECT * FROM TBMenuClass WHERE  ClassID=" + Convert.ToInt32(cid_.Trim());
                        DataTable dtClass1 = SqlHelper.ExecuteTables(strCom);
                        if (dtClass1.Rows.Count > 0)
                        {
                            cmbClass1.SelectedValue = dtClass1.Rows[0]["ParentID"];
                        }
                    }

                    // A top-level class is its own parent, so this list also contains the selected
                    // top-level class itself, as long as it passes the same ClassID and UseYn
                    // filters.
                    strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE "
                        + "ParentID=" + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 AND ClassID>3 ORDER BY OrderID";
                    dtClass = SqlHelper.ExecuteTables(strCom);
                    cmbClass2.DataSource = dtClass;
                    cmbClass2.DisplayMember = "ClassName";
                    cmbClass2.ValueMember = "ClassID";
                    if (cmbClass2.Items.Count > 0)
                    {
                        if (cid_ != "")
                        {
                            strCom = "SELECT * FROM TBMenuClass WHERE  ClassID=" + Convert.ToInt32(cid_.Trim());
                            DataTable dtClass1 = SqlHelper.ExecuteTables(strCom);
                            if (dtClass1.Rows.Count > 0)
                            {
                                cmbClass2.SelectedValue = dtClass1.Rows[0]["ClassID"];
                            }
                        }
                    }
                    // Enables the sub-category combo and its add button whenever at least one
                    // top-level category exists, even if the child list came back empty.
                    btnClass2.Enabled = true;
                    cmbClass2.Enabled = true;

                }
                else
                {
                    // Without top-level categories there is no sub-category to take ClassID from,
                    // so saving is blocked.
                    btnSave.Enabled = false;
                }
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the user picks another top-level category. It rebinds the sub-category list to
        /// that category's children and stays silent during code-driven fills.
        /// </summary>
        private void cmbClass1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFist == 1)
                {
                    return;
                }
                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID="
                    + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 ORDER BY OrderID";
                DataTable dtClass = SqlHelper.ExecuteTables(strCom);
                cmbClass2.DataSource = dtClass;
                cmbClass2.DisplayMember = "ClassName";
                cmbClass2.ValueMember = "ClassID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //打开类别信息窗
        private void btnClass1_Click(object sender, EventArgs e)
        {
            // Opens the category dialog with an empty parent. Any result other than No reloads the
            // lists through GetClassInfo, which puts the selections back to cid_ or to the first
            // entries.
            ClassM cl = new ClassM("");
            if (cl.ShowDialog() != DialogResult.No)
            {
                GetClassInfo();
            }
        }
        private void btnClass1_Enter(object sender, EventArgs e)
        {
            // Passes focus on to the combo so keyboard navigation does not stop on the small add
            // button.
            cmbClass1.Focus();
        }

        //打开子类别信息窗
        private void btnClass2_Click(object sender, EventArgs e)
        {
            // The dialog gets the current top-level category as its parent. Afterwards the child
            // list is rebound unless a fill is in progress.
            ClassM cl = new ClassM(cmbClass1.SelectedValue.ToString());
            if (cl.ShowDialog() != DialogResult.No)
            {
                if (isFist == 1)
                {
                    return;
                }
                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ParentID="
                    + cmbClass1.SelectedValue.ToString() + " AND UseYn=0 ORDER BY OrderID";
                DataTable dtClass = SqlHelper.ExecuteTables(strCom);
                cmbClass2.DataSource = dtClass;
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
        #endregion

        #region 附加防腐信息...............................................................................
        private void btnRemark_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the remark dialog modally, owned by this form. This method reads nothing
                // back from it.
                new AddMoreS().ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 保存信息...................................................................................
        //保存信息
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order. The first failure shows a message, focuses the field and
                // ends the save before anything is written.
                if (txtID.Text.Trim() == "")
                {
                    bsForm.ShowMsg("请输入商品编号(只能输入数字)！"); txtID.Focus();
                    return;
                }
                // A plain text comparison with "0", made after the empty check above.
                if (txtID.Text.Trim()=="0")
                {
                    bsForm.ShowMsg("请输入商品编号(不能为0)！"); txtID.Focus();
                    return;
                }
                if (txtName0.Text.Trim() == "")
                {
                    bsForm.ShowMsg("请输入商品中文名称！"); txtName0.Focus();
                    return;
                }
                // The hidden second name takes the first name when it is empty, so its column
                // never gets blank text.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }
                // The unit and place checks only require non-empty lists. The selected values are
                // read later through SelectedValue.
                if (cmbUnitID.Items.Count == 0)
                {
                    bsForm.ShowMsg("请选择计量单位！"); cmbUnitID.Focus();
                    return;
                }

                if (cmbPlace.Items.Count == 0)
                {
                    bsForm.ShowMsg("请选择商品所属的部门信息！"); cmbPlace.Focus();
                    return;
                }

                // Empty numeric fields get defaults, so every SQL parameter and every posted field
                // carries a value.
                if (txtCPrice.Text.Trim() == "")
                {
                    txtCPrice.Text = "0";
                }
                if (txtSPrice.Text.Trim() == "")
                {
                    txtSPrice.Text = "0";
                }
                // WPrice and MPrice fall back to the SPrice text, which has already been
                // defaulted. For example, SPrice "18" with WPrice empty saves WPrice as "18".
                if (txtWPrice.Text.Trim() == "")
                {
                    txtWPrice.Text = txtSPrice.Text;
                }
                if (txtMPrice.Text.Trim() == "")
                {
                    txtMPrice.Text = txtSPrice.Text;
                }

                if (txtRate.Text.Trim() == "")
                {
                    txtRate.Text = "0";
                }

                if (txtIsMCount.Text.Trim() == "")
                {
                    txtIsMCount.Text = "0";
                }
                if (txtAlarmStock.Text.Trim() == "")
                {
                    txtAlarmStock.Text = "0";
                }
                if (txtOrderID.Text.Trim() == "")
                {
                    txtOrderID.Text = "1";
                }
                if (txtTime1.Text.Trim() == "")
                {
                    txtTime1.Text = "0";
                }
                if (txtTime2.Text.Trim() == "")
                {
                    txtTime2.Text = "0";
                }
                if (id_.Trim() == "")
                {
                    // Duplicate check on the typed MenuID. Any count above 0 stops the create
                    // before the overlay is shown and before anything is written.
                    strCom = "SELECT COUNT(*) FROM TBMenuList WHERE MenuID='" + txtID.Text.Replace("'", "''") + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom)) > 0)
                    {
                        bsForm.ShowMsg("当前商品代码已经使用，请设定其它商品代码！");
                        txtID.Select();
                        return;
                    }
                    // The overlay stays up from here until the success lines or the catch hide it.
                    bsForm.loading.ShowOpaqueLayer(this, "请稍候，菜品信息云端同步中....");

                    // Parameters for the item row. Check-box states go in as bool values. IsSale,
                    // IsCompo, useYn, IsHotMenu and IsTongpei are fixed values on create, and
                    // IsBixuan is the combo index as text.
                    GPParameter[] param = { 
                                              new GPParameter("@MenuID",txtID.Text),
                                              new GPParameter("@MenuName0",txtName0.Text),
                                              new GPParameter("@MenuName1",txtName1.Text),
                                              new GPParameter("@QueryID",txtQueryID.Text.ToUpper()),
                                              new GPParameter("@ClassID",cmbClass2.SelectedValue.ToString()),
                                              new GPParameter("@UnitID",cmbUnitID.SelectedValue.ToString()),
                                              new GPParameter("@Rate",txtRate.Text),
                                              
                                              new GPParameter("@OrderID",txtOrderID.Text),          
                                              new GPParameter("@RemarkName0",txtRemark .Text),
                                              new GPParameter("@RemarkName1",txtRemark .Text),
                                              new GPParameter("@IsSale","1"),
                                              new GPParameter("@PlaceID",cmbPlace .SelectedValue.ToString()),
                                              new GPParameter("@IsCompo","0"),
                                              new GPParameter("@IsStock",chkIsStock .Checked),
                                              new GPParameter("@AlarmStock",txtAlarmStock .Text),
                                              new GPParameter("@IsDiscount",chkIsDiscount .Checked),
                                              new GPParameter("@IsStop",chkIsStop .Checked),                                           
                                              new GPParameter("@IsSeason",chkIsStop .Checked),
                                              new GPParameter("@IsService",chkIsService .Checked),
                                              new GPParameter("@IsMCount",txtIsMCount.Text),
                                              new GPParameter("@IsShowClient",chkIsShowClient .Checked),
                                              new GPParameter("@useYn","0"),
                                              new GPParameter("@IsHotMenu","0"),
                                              new GPParameter("@Time1",txtTime1 .Text),
                                              new GPParameter("@Time2",txtTime2 .Text),
                                              new GPParameter("@IsBixuan",cmbBixuan.SelectedIndex.ToString()),
                                              new GPParameter("@IsTongpei","0")

                                          };
                    // The column list and the VALUES list match one to one, 27 names each, in the
                    // same order as param. A new column must be added to all three places.
                    strCom = "INSERT INTO TBMenuList ";
                    strCom = strCom + "(MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn,IsHotMenu,Time1,Time2,IsBixuan,IsTongpei)";
                    strCom = strCom + "VALUES";
                    strCom = strCom + "(@MenuID,@MenuName0,@MenuName1,@QueryID,@ClassID,@UnitID,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn,@IsHotMenu,@Time1,@Time2,@IsBixuan,@IsTongpei)";
                    SqlHelper.ExecuteNonQuery(strCom, param);

                    // Creates spec row 1 with an empty spec name and stock 0. LoadControls later
                    // reads this row to show the prices.
                    GPParameter[] param1 = { 
                                              new GPParameter("@MenuID",txtID.Text),
                                              new GPParameter("@SpeckID","1"),
                                              new GPParameter("@SpeckName",""),
                                              new GPParameter("@SPrice",txtSPrice.Text),
                                              new GPParameter("@CPrice",txtCPrice.Text),
                                              new GPParameter("@WPrice",txtWPrice.Text),
                                              new GPParameter("@Stock","0"),
                                              new GPParameter("@MPrice",txtMPrice.Text),
                                              new GPParameter("@AlarmStock",txtAlarmStock .Text),
                                              new GPParameter("@IsSale","1")
                                          };
                    strCom = "INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,WPrice,Stock,MPrice,AlarmStock,IsSale)"
                        + "VALUES(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@WPrice,@Stock,@MPrice,@AlarmStock,@IsSale)";
                    SqlHelper.ExecuteNonQuery(strCom, param1);


                    // Resetting the preview does not affect the upload below, which uses the
                    // picture kept in menuImg.
                    System.Drawing.Image menuImg = pbMenuPic.Image;
                    pbMenuPic.Image = TortaVo.Properties.Resources.NoPic;
                    // The local rows are already written at this point. The server sync runs only
                    // when LOGIN_GUBUM is 3.
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        // The form fields mirror the SQL values, except that check boxes are sent
                        // as "1" or "0" text. flg "1" marks a create, and the update path sends
                        // "2". MenuName1 and RemarkName1 are not sent.
                        NameValueCollection nvc = new NameValueCollection();
                        nvc.Add("shopID", ParamInfo.VPN_ID);
                        nvc.Add("flg", "1");
                        nvc.Add("MenuID", txtID.Text);
                        nvc.Add("MenuName0", txtName0.Text);
                        nvc.Add("QueryID", txtQueryID.Text.ToUpper());
                        nvc.Add("ClassID", cmbClass2.SelectedValue.ToString());
                        nvc.Add("UnitID", cmbUnitID.SelectedValue.ToString());
                        nvc.Add("Rate", txtRate.Text);
                        nvc.Add("OrderID", txtOrderID.Text);
                        nvc.Add("RemarkName0", txtRemark.Text);
                        nvc.Add("IsSale", "1");
                        nvc.Add("PlaceID", cmbPlace.SelectedValue.ToString());
                        nvc.Add("IsCompo", "0");
                        if (chkIsStock.Checked)
                        {
                            nvc.Add("IsStock", "1");
                        }
                        else
                        {
                            nvc.Add("IsStock", "0");
                        }
                        if (chkIsDiscount.Checked)
                        {
                            nvc.Add("IsDiscount", "1");
                        }
                        else
                        {
                            nvc.Add("IsDiscount", "0");
                        }
                        if (chkIsStop.Checked)
                        {
                            nvc.Add("IsStop", "1");
                        }
                        else
                        {
                            nvc.Add("IsStop", "0");
                        }
                        if (chkIsStop.Checked)
                        {
                            nvc.Add("IsSeason", "1");
                        }
                        else
                        {
                            nvc.Add("IsSeason", "0");
                        }
                        if (chkIsService.Checked)
                        {
                            nvc.Add("IsService", "1");
                        }
                        else
                        {
                            nvc.Add("IsService", "0");
                        }
                        nvc.Add("IsMCount", txtIsMCount.Text);
                        if (chkIsShowClient.Checked)
                        {
                            nvc.Add("IsShowClient", "1");
                        }
                        else
                        {
                            nvc.Add("IsShowClient", "0");
                        }
                        nvc.Add("useYn", "0");
                        nvc.Add("IsHotMenu", "0");
                        nvc.Add("Time1", txtTime1.Text);
                        nvc.Add("Time2", txtTime2.Text);
                        nvc.Add("IsBixuan", cmbBixuan.SelectedIndex.ToString());
                        nvc.Add("SPrice", txtSPrice.Text);
                        nvc.Add("CPrice", txtCPrice.Text);
                        nvc.Add("WPrice", txtWPrice.Text);
                        nvc.Add("MPrice", txtMPrice.Text);
                        nvc.Add("AlarmStock", txtAlarmStock.Text);
                        // The URL is ParamInfo.HTTPS, then the MSW_IP app setting, then the path.
                        // Every server call in this form uses the same base.
                        string rtn = bsForm.LoadingYun(nvc, ParamInfo.HTTPS
                            + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString()
                            + "/Shops/Zalnotia/SetMenuInfo/0");
                        // The image is uploaded only when LoadingYun returns an empty string and
                        // isImg is 1. It goes as a Base64 string of the resized image.
                        if (rtn == "" && isImg == 1)
                        {
                            // Shop ID and MenuID travel in the query string, and the body is only
                            // the encoded picture. The response text is not checked.
                            // MakeThumbnailImage disposes menuImg, so that object cannot be reused
                            // afterwards.
                            WebClient webClient = new WebClient();
                            webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                            byte[] imgByte = MakeThumbnailImage(menuImg);
                            string _uploadImg = Convert.ToBase64String(imgByte, 0, imgByte.Length);
                            string responseData = webClient.UploadString(ParamInfo.HTTPS
                            + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UploadMenuImage/0?shopID="
                                + ParamInfo.VPN_ID + "&MenuID=" + txtID.Text, "POST", _uploadImg);
                        }
                    }
                    // Cleared so that a second save in this form does not resend a picture unless
                    // a new one is picked.
                    isImg = 0;
                    bsForm.loading.HideOpaqueLayer();
                    bsForm.ShowMsg("商品信息新建成功！");
                    // The form stays open after a create, with the same field values. id_ is still
                    // empty, so saving again with the same ID stops at the duplicate check.
                    txtID.Select();
                }
                else
                {
                    // Update path: the same overlay, then the two UPDATE statements, then an
                    // optional sync.
                    bsForm.loading.ShowOpaqueLayer(this, "请稍候，菜品信息云端同步中....");

                    // Same values as the create list. The fixed useYn, IsHotMenu and IsTongpei
                    // values are left out because the UPDATE does not touch them, and MenuID is
                    // used only in the WHERE clause.
                    GPParameter[] param = { 
                                              new GPParameter("@MenuID",txtID.Text),
                                              new GPParameter("@MenuName0",txtName0.Text),
                                              new GPParameter("@MenuName1",txtName1.Text),
                                              new GPParameter("@QueryID",txtQueryID.Text.ToUpper()),
                                              new GPParameter("@ClassID",cmbClass2.SelectedValue.ToString()),
                                              new GPParameter("@UnitID",cmbUnitID.SelectedValue.ToString()),
                                              new GPParameter("@Rate",txtRate.Text),
                                              
                                              new GPParameter("@OrderID",txtOrderID.Text),          
                                              new GPParameter("@RemarkName0",txtRemark.Text),
                                              new GPParameter("@RemarkName1",txtRemark.Text),
                                              new GPParameter("@IsSale","1"),
                                              new GPParameter("@PlaceID",cmbPlace.SelectedValue.ToString()),
                                              new GPParameter("@IsCompo","0"),
                                              new GPParameter("@IsStock",chkIsStock.Checked),
                                              new GPParameter("@AlarmStock",txtAlarmStock.Text),
                                              new GPParameter("@IsDiscount",chkIsDiscount.Checked),
                                              new GPParameter("@IsStop",chkIsStop.Checked),                                           
                                              new GPParameter("@IsSeason",chkIsStop.Checked),
                                              new GPParameter("@IsService",chkIsService.Checked),
                                              new GPParameter("@IsMCount",txtIsMCount.Text),
                                              new GPParameter("@IsShowClient",chkIsShowClient.Checked),
                                              new GPParameter("@Time1",txtTime1 .Text),
                                              new GPParameter("@Time2",txtTime2.Text),
                                              new GPParameter("@IsBixuan",cmbBixuan.SelectedIndex.ToString())
                                          };
                    // MenuID is not among the SET columns. txtID is locked on this path, so the
                    // key does not change.
                    strCom = "UPDATE TBMenuList SET ";
                    strCom = strCom + "MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,ClassID=@ClassID,UnitID=@UnitID,Rate=@Rate,OrderID=@OrderID,RemarkName0=@RemarkName0,RemarkName1=@RemarkName1,IsSale=@IsSale,PlaceID=@PlaceID,IsCompo=@IsCompo,IsStock=@IsStock,AlarmStock=@AlarmStock,IsDiscount=@IsDiscount,IsStop=@IsStop,IsSeason=@IsSeason,IsService=@IsService,IsMCount=@IsMCount,IsShowClient=@IsShowClient,Time1=@Time1,Time2=@Time2,IsBixuan=@IsBixuan ";
                    strCom = strCom + "WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, param);

                    GPParameter[] param1 = { 
                                              new GPParameter("@MenuID",txtID.Text),
                                              new GPParameter("@SpeckID","1"),
                                              new GPParameter("@SPrice",txtSPrice.Text),                                              
                                              new GPParameter("@CPrice",txtCPrice.Text),                                              
                                              new GPParameter("@WPrice",txtWPrice.Text),
                                              new GPParameter("@MPrice",txtMPrice.Text),
                                              new GPParameter("@AlarmStock",txtAlarmStock .Text)
                                          };
                    // Only spec row 1 gets new prices and alarm stock. Other spec rows of the item
                    // keep their values.
                    strCom = "update TBMenuSpeck set SPrice=@SPrice,CPrice=@CPrice,WPrice=@WPrice,MPrice=@MPrice,AlarmStock=@AlarmStock where MenuID=@MenuID and SpeckID=@SpeckID";
                    SqlHelper.ExecuteNonQuery(strCom, param1);
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        NameValueCollection nvc = new NameValueCollection();
                        nvc.Add("shopID", ParamInfo.VPN_ID);
                        // flg "2" marks an update for the server. The remaining fields are built
                        // exactly as in the create path.
                        nvc.Add("flg", "2");
                        nvc.Add("MenuID", txtID.Text);
                        nvc.Add("MenuName0", txtName0.Text);
                        nvc.Add("QueryID", txtQueryID.Text.ToUpper());
                        nvc.Add("ClassID", cmbClass2.SelectedValue.ToString());
                        nvc.Add("UnitID", cmbUnitID.SelectedValue.ToString());
                        nvc.Add("Rate", txtRate.Text);
                        nvc.Add("OrderID", txtOrderID.Text);
                        nvc.Add("RemarkName0", txtRemark.Text);
                        nvc.Add("IsSale", "1");
                        nvc.Add("PlaceID", cmbPlace.SelectedValue.ToString());
                        nvc.Add("IsCompo", "0");
                        if (chkIsStock.Checked)
                        {
                            nvc.Add("IsStock", "1");
                        }
                        else
                        {
                            nvc.Add("IsStock", "0");
                        }
                        if (chkIsDiscount.Checked)
                        {
                            nvc.Add("IsDiscount", "1");
                        }
                        else
                        {
                            nvc.Add("IsDiscount", "0");
                        }
                        if (chkIsStop.Checked)
                        {
                            nvc.Add("IsStop", "1");
                        }
                        else
                        {
                            nvc.Add("IsStop", "0");
                        }
                        if (chkIsStop.Checked)
                        {
                            nvc.Add("IsSeason", "1");
                        }
                        else
                        {
                            nvc.Add("IsSeason", "0");
                        }
                        if (chkIsService.Checked)
                        {
                            nvc.Add("IsService", "1");
                        }
                        else
                        {
                            nvc.Add("IsService", "0");
                        }
                        nvc.Add("IsMCount", txtIsMCount.Text);
                        if (chkIsShowClient.Checked)
                        {
                            nvc.Add("IsShowClient", "1");
                        }
                        else
                        {
                            nvc.Add("IsShowClient", "0");
                        }
                        nvc.Add("useYn", "0");
                        nvc.Add("IsHotMenu", "0");
                        nvc.Add("Time1", txtTime1.Text);
                        nvc.Add("Time2", txtTime2.Text);
                        nvc.Add("IsBixuan", cmbBixuan.SelectedIndex.ToString());
                        nvc.Add("SPrice", txtSPrice.Text);
                        nvc.Add("CPrice", txtCPrice.Text);
                        nvc.Add("WPrice", txtWPrice.Text);
                        nvc.Add("MPrice", txtMPrice.Text);
                        nvc.Add("AlarmStock", txtAlarmStock.Text);
                        string rtn = bsForm.LoadingYun(nvc, ParamInfo.HTTPS
                            + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString()
                            + "/Shops/Zalnotia/SetMenuInfo/0");
                        // The image is sent only when LoadingYun returns an empty string and isImg
                        // is 1. It goes as a Base64 string of the resized image, as for new items.
                        if (rtn == "" && isImg == 1)
                        {
                            WebClient webClient = new WebClient();
                            webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                            // MakeThumbnailImage disposes the image passed in, which here is the
                            // one pbMenuPic holds. The form closes two steps later.
                            byte[] imgByte = MakeThumbnailImage(pbMenuPic.Image);
                            string _uploadImg = Convert.ToBase64String(imgByte, 0, imgByte.Length);

                            string responseData = webClient.UploadString(ParamInfo.HTTPS
                            + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UploadMenuImage/0?shopID="
                                + ParamInfo.VPN_ID + "&MenuID=" + txtID.Text, "POST", _uploadImg);

                        }
                    }
                    bsForm.loading.HideOpaqueLayer();
                    // An update closes the dialog, while a create leaves it open for the next
                    // entry.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure hides the overlay before the message. Writes that finished before
                // the failure stay in place.
                bsForm.loading.HideOpaqueLayer();
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region 美团..................增加菜品..............................
        /// <summary>
        /// Builds a one-dish JSON array by string concatenation, signs the request and posts it as
        /// form fields to the external dish batch-upload endpoint. It returns "0" on every path;
        /// the outcome is shown only by a message box.
        /// </summary>
        string Upload_Meituan()
        {
            string rtn = "0";


            // This stamp is replaced by the second call below. The value signed and posted is the
            // later one.
            string signTimestamp = GetTimeStamp();
            // 获取时间戳
            string sign = "";
            //生成菜品JSON
            string json = "";
            json = "[\n";
            json = json + "{\n";
            // A box fee of "0" sends boxNum 0 and boxPrice 0. Any other value, for example "2",
            // sends boxNum 1 and boxPrice 2. The fee text is placed unquoted, so it must be a
            // valid JSON number.
            if (txtIsMCount.Text.Trim() == "0")
            {
                json = json + "\"boxNum\":" + "0" + ",\n";
                json = json + "\"boxPrice\":" + "0" + ",\n";
            }
            else
            {
                json = json + "\"boxNum\":" + "1" + ",\n";
                json = json + "\"boxPrice\":" + txtIsMCount.Text.Trim() + ",\n";
            }
            json = json + "\"categoryName\":\"" + cmbClass2.Text + "\",\n";
            json = json + "\"dishName\":\"" + txtName0.Text + "\",\n";
            json = json + "\"EDishCode\":\"" + txtID.Text + "\",\n";
            json = json + "\"EpoiId\":\"" + ParamInfo.VPN_ID + "\",\n";
            json = json + "\"isSoldOut\":" + "0"+ ",\n";
            json = json + "\"minOrderCount\":" + "1" + ",\n";
            // The picture field appears only when MT_img is non-empty.
            if (MT_img != "")
            {
                json = json + "\"picture\":\"" + MT_img + "\",\n";
            }
            json = json + "\"sequence\":" + txtOrderID.Text + ",\n";
            // Counts the item's spec rows in the database. More than one row produces a skus
            // array, and a single row produces a top-level price taken from txtWPrice.
            DataTable dt = SqlHelper.ExecuteTables("select * from TBMenuSpeck where menuID='" + txtID.Text.Replace("'", "''") + "'");
            if (dt.Rows.Count > 1)
            {
                json = json + "\"skus\":[\n";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    json = json + "{\n";
                    // Each sku uses its SpeckID, its spec name or the dish name when that is
                    // blank, a stock of "*" and that row's WPrice.
                    json = json + "\"skuId\":\"" + dt.Rows[i]["SpeckID"].ToString() + "\",\n";
                    if (dt.Rows[i]["SpeckName"].ToString().Trim() == "")
                    {
                        json = json + "\"spec\":\"" + txtName0.Text + "\",\n";
                    }
                    else
                    {
                        json = json + "\"spec\":\"" + dt.Rows[i]["SpeckName"].ToString() + "\",\n";
                    }
                    json = json + "\"stock\":\"*\",\n";
                    json = json + "\"price\":\"" + dt.Rows[i]["WPrice"].ToString() + "\"\n";
                    json = json + "},";
                }
                // Drops the comma left after the last "}," so the array closes correctly. For
                // example, "{a},{b}," becomes "{a},{b}".
                json = json.Substring(0, json.Length - 1);
                json = json + "\n],\n";
            }
            else
            {
                json = json + "\"price\":" + txtWPrice.Text + ",\n";
            }
            json = json + "\"unit\":\"" + cmbUnitID.Text + "\"\n";
            json = json + "}";
            
            json = json + "\n]";
            signTimestamp = GetTimeStamp();
            // The signature input is MEITUAN_KEY followed by each parameter name and value with no
            // separators, in the alphabetical order of the names appAuthToken, charset, dishes,
            // ePoiId and timestamp. It is hashed by sha1s into lowercase hex. Any change to the
            // posted values must also be made here.
            sign = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8dishes" + json + "ePoiId" + ParamInfo.VPN_ID + "timestamp" + signTimestamp).ToLower();

            WebClient client = new WebClient();
            client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");


            byte[] responseData = null;
            NameValueCollection postValues = new NameValueCollection()
                                    { 
                                        { "appAuthToken", ParamInfo.MEITUAN_WAIMAI }, 
                                        { "charset", "UTF-8" },
                                        { "timestamp", signTimestamp },
                                        { "sign",sign},
                                        { "ePoiId", ParamInfo.VPN_ID },
                                        {"dishes",json}
                                    };
            try
            {
                responseData = client.UploadValues("http://api.open.cater.meituan.com/waimai/dish/batchUpload", "POST", postValues);
                string recvData = System.Text.Encoding.UTF8.GetString(responseData);
                // Only the exact response text {"data":"ok"} counts as success. Any other body, or
                // a thrown exception, shows the same failure box.
                if (recvData == "{\"data\":\"ok\"}")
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
            return rtn;
        }
        #endregion
        #region 删除信息.................................................................................
        //删除信息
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
        #endregion

        #region 商品图片上传..........................................................................
        private void pbMenuPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset before the dialog opens, so cancelling leaves isImg at 0 even if a picture
                // was picked earlier. Both the picture box and linkLabel1 are wired to this
                // handler.
                isImg = 0;
                
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    MT_img = "";

                    // isImg becomes 1 only after convertImg1 returns. If the load throws, the
                    // catch leaves it at 0.
                    pbMenuPic.Image = bsForm.convertImg1(ofd.FileName);
                    isImg = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region 取得场地信息...............................................................................
        private void GetPlaceInfo()
        {
            try
            {
                // Only places with IsConsume=1 are listed, sorted by OrderID. PlaceID is the value
                // that LoadControls selects and the save paths send as text.
                strCom = "SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " PlaceName,PlaceID FROM TBPlace WHERE IsConsume=1 ORDER BY OrderID";
                cmbPlace.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbPlace.DisplayMember = "PlaceName";
                cmbPlace.ValueMember = "PlaceID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 图像操作..................................................................................
        /// <summary>
        /// 对图片进行等比例大小缩小
        /// </summary>
        /// <param name="oldImg">原始图片</param>
        /// <returns>数据存储地磁</returns>
        private byte[] MakeThumbnailImage(System.Drawing.Image oldImg)
        {
            // Fits the image inside 480×480 while keeping its aspect ratio (see ResizeImage),
            // redraws it with high-quality interpolation and returns the encoded bytes. The
            // finally block disposes both the new bitmap and oldImg, so the caller's image cannot
            // be used after this call.
            System.Drawing.Image originalImg = oldImg;
            System.Drawing.Size newSize = ResizeImage(originalImg.Width, originalImg.Height, 480, 480);
            System.Drawing.Bitmap newImg = new System.Drawing.Bitmap(newSize.Width, newSize.Height);
            try
            {
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newImg);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(originalImg, new System.Drawing.Rectangle(0, 0, newSize.Width, newSize.Height));
                MemoryStream ms = new MemoryStream();
                // The input's RawFormat decides the encoding, and it is read here before the
                // finally block disposes the input.
                newImg.Save(ms, oldImg.RawFormat);
                // Copies the whole stream into an array of exactly its length. The length is
                // converted to int for Read.
                byte[] imgData = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(imgData, 0, Convert.ToInt32(ms.Length));
                ms.Close();
                return imgData;
            }
            finally
            {
                oldImg.Dispose();
                newImg.Dispose();
            }
        }

        /// <summary>
        /// 重置照片尺寸
        /// </summary>
        /// <param name="width">原始宽度</param>
        /// <param name="height">原始高度</param>
        /// <param name="maxWidth">新尺寸宽</param>
        /// <param name="maxHeight">新尺寸高</param>
        /// <returns></returns>
        private System.Drawing.Size ResizeImage(int width, int height, int maxWidth, int maxHeight)
        {

            // Works in decimal and scales only when a side exceeds its limit, so smaller images
            // are never enlarged. temp is the target aspect ratio, 1 for the 480×480 box used
            // here.
            decimal maxWid = Convert.ToDecimal(maxWidth);

            decimal maxHeight1 = Convert.ToDecimal(maxHeight);

            decimal temp = maxWid / maxHeight1;



            int newWidth, newHeight;

            decimal w = Convert.ToDecimal(width);

            decimal h = Convert.ToDecimal(height);



            if (w > maxWid || h > maxHeight1)
            {

                decimal t;



                // An image wider than the box's aspect is scaled by its width. For example,
                // 960×720 has a ratio of 1.33, above 1, so t=2 and the result is 480×360.
                if (w / h > temp)
                {

                    t = w / maxWid;

                    // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties to
                    // even. For 1000×333, t is about 2.0833 and the height 159.84 becomes 160.
                    newWidth = Convert.ToInt32(w / t);

                    newHeight = Convert.ToInt32(h / t);

                }

                else
                {

                    // Images at or below the box's aspect are scaled by height. For example,
                    // 600×1200 gives t=2.5 and a result of 240×480.
                    t = h / maxHeight1;

                    newWidth = Convert.ToInt32(w / t);

                    newHeight = Convert.ToInt32(h / t);

                }

            }

            else
            {

                // Images inside the limits keep their size. For example, 300×270 comes back as
                // 300×270.
                newWidth = width;

                newHeight = height;

            }



            return new System.Drawing.Size(newWidth, newHeight);
        }
        #endregion
        #region 翻页按钮控制............................................................................
        /// <summary>
        /// The three small add buttons swap between subAdd1 on hover and subAdd0 on leave.
        /// </summary>
        private void btnClass2_MouseMove(object sender, MouseEventArgs e)
        {
            btnClass2.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }

        private void btnClass2_MouseLeave(object sender, EventArgs e)
        {
            btnClass2.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }

        private void btnRemark_Enter(object sender, EventArgs e)
        {
            txtRemark1.Focus();
        }


        private void btnRemark_MouseMove(object sender, MouseEventArgs e)
        {
            btnRemark.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }

        private void btnRemark_MouseLeave(object sender, EventArgs e)
        {
            btnRemark.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }

        private void btnClass1_MouseMove(object sender, MouseEventArgs e)
        {
            btnClass1.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }

        private void btnClass1_MouseLeave(object sender, EventArgs e)
        {
            btnClass1.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }
        #endregion
        #region 控件事件处理过程............................................................................
        private void btnSave_Enter(object sender, EventArgs e)
        {
            // Keeps keyboard focus from resting on the save button by sending it back to the first
            // field.
            txtID.Focus();
        }

        /// <summary>
        /// Every toggle zeros the external-platform price and the box fee, then enables both only
        /// when checked. Unchecking locks both at 0, and checking again leaves them at 0 but
        /// editable.
        /// </summary>
        private void chkIsShowClient_CheckedChanged(object sender, EventArgs e)
        {
            if (isFist == 1)
            {
                return;
            }
            txtWPrice.Text = "0";
            txtIsMCount.Text = "0";
            txtWPrice.Enabled = chkIsShowClient.Checked;
            txtIsMCount.Enabled = chkIsShowClient.Checked;
        }

        /// <summary>
        /// Both branches zero the rate; only whether it can be edited differs.
        /// </summary>
        private void chkIsService_CheckedChanged(object sender, EventArgs e)
        {
            if (isFist == 1)
            {
                return;
            }
            if (!chkIsService.Checked)
            {
                txtRate.Text = "0";
                txtRate.Enabled = false;
            }
            else
            {
                txtRate.Text = "0";
                txtRate.Enabled = true;

            }
        }

        /// <summary>
        /// Same rule for the alarm stock: any toggle zeros it, and only the checked state makes it
        /// editable.
        /// </summary>
        private void chkIsStock_CheckedChanged(object sender, EventArgs e)
        {
            if (isFist == 1)
            {
                return;
            }
            if (!chkIsStock.Checked)
            {
                txtAlarmStock.Text = "0";
                txtAlarmStock.Enabled = false;
            }
            else
            {
                txtAlarmStock.Text = "0";
                txtAlarmStock.Enabled = true;
            }
        }

        /// <summary>
        /// The Enter key moves focus along the chain ID, name, second name, query code, category,
        /// sub-category or unit, cost, sale price, member price, platform price, box fee, then
        /// rate, alarm stock or order number.
        /// </summary>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {


                txtName0.Select();
            }
        }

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

                txtQueryID.Select();
            }
        }

        private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                cmbClass1.Select();
            }
        }

        private void cmbClass1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                // The sub-category is skipped when it is disabled.
                if (cmbClass2.Enabled)
                {
                    cmbClass2.Select();
                }
                else
                {
                    cmbUnitID.Select();
                }
            }
        }

        private void cmbClass2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                cmbUnitID.Select();
            }
        }

        private void cmbUnitID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                txtCPrice.Select();
            }
        }

        private void txtCPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                txtSPrice.Select();
            }
        }

        private void txtMPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtWPrice.Select();
            }
        }

        private void txtWPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtIsMCount.Select();
            }
        }

        private void txtSPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtMPrice.Select();
            }
        }


        private void txtIsMCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Disabled fields are skipped: the rate first, then the alarm stock, otherwise the
                // order number.
                if (txtRate.Enabled)
                {
                    txtRate.Select();
                }
                else
                {
                    if (txtAlarmStock.Enabled)
                    {
                        txtAlarmStock.Select();
                    }
                    else
                    {
                        txtOrderID.Select();
                    }
                }
            }
        }




        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtAlarmStock.Enabled)
                {
                    txtAlarmStock.Select();
                }
                else
                {
                    txtOrderID.Select();
                }
            }
        }

        private void txtAlarmStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtOrderID.Select();
            }
        }

        /// <summary>
        /// The last field in the chain does nothing with Enter.
        /// </summary>
        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Has no isFist guard. Every change to the name overwrites the second name and regenerates
        /// the query code, so a code typed by hand is replaced when the name changes.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            txtName1.Text = txtName0.Text;
            txtQueryID.Text = this.GetPYString(txtName0.Text);
        }

        private void txtCPrice_TextChanged(object sender, EventArgs e)
        {
        }

        #region 根据传入的中文，获取拼音简码
        /// <summary>
        /// 根据传入的中文，获取拼音简码
        /// </summary>
        /// <param name="str">中文</param>
        /// <returns></returns>
        public String GetPYString(String str)
        {
            // Builds the query code one character at a time. Printable ASCII and the space pass
            // through unchanged, full-width parentheses become ASCII ones, and every other
            // character is replaced by the letter from GetPYChar. For example, "Tea 2（L）" becomes
            // "Tea 2(L)".
            string tempStr = "";
            Int32 i;
            bool nextstop;
            try
            {
                foreach (char wch in str)
                {
                    nextstop = false;
                    string thiswh = wch.ToString();
                    // 0x21 to 0x7E covers printable ASCII. Together with the space case below, all
                    // of it passes through unchanged.
                    if ((wch >= 0x0021) && (wch <= 0x007e))
                    { nextstop = true; }
                    switch ((int)wch)
                    {
                        case 0x0020://ascii 空格
                            nextstop = true;
                            break;

                        case 0xff09:
                            nextstop = true;
                            break;

                        case 0xFF08:
                            nextstop = true;
                            break;
                    }
                    if (nextstop)
                    {
                        // 65288 and 65289 are 0xFF08 and 0xFF09, the same two cases as in the
                        // switch above. They are written out as ASCII parentheses rather than
                        // copied.
                        if ((wch == 65288) || (wch == 65289)) //比较全中文符号
                        {
                            if (wch == 65288) tempStr += "("; //直接转为半角
                            if (wch == 65289) tempStr += ")";
                        }
                        else
                            tempStr = tempStr + thiswh;
                    }
                    else
                    {
                        tempStr = tempStr + GetPYChar(thiswh);
                    }


                }
            }
            catch
            {
            }
            // An exception from GetPYChar ends the loop, and the letters gathered so far are
            // returned. For example, a tab encodes to a single byte, so reading array[1] throws.
            return tempStr;
        }
        #endregion
        #region 根据传入的某字，获取拼音简码
        /// <summary>
        /// Combines the first two bytes of the character's encoding as high*256+low. Four exact
        /// values are checked first, then the ascending thresholds, where the first threshold above
        /// i decides the letter. Values below 0xB0A1 or at 0xD7FA and above return "*". For
        /// example, i=0xB1A0 passes the 0xB0A1 and 0xB0C5 checks and stops at 0xB2C1, returning
        /// "B". The letters I, U and V are never returned.
        /// </summary>
        public String GetPYChar(String c)
        {
            byte[] array = new byte[2];
            // The GB2312 code page (936) orders the characters by their pinyin.
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            // Bytes after the second are ignored, and a one-byte encoding throws here.
            Int32 i = array[0] * 256 + array[1];
            // These four exact values take priority over the ranges below.
            if (i == 58557) return "H";
            if (i == 63182) return "X";
            if (i == 60105) return "S";
            if (i == 59627) return "H";
            if (i < 0xB0A1) return "*";
            if (i < 0xB0C5) return "A";
            if (i < 0xB2C1) return "B";
            if (i < 0xB4EE) return "C";
            if (i < 0xB6EA) return "D";
            if (i < 0xB7A2) return "E";
            if (i < 0xB8C1) return "F";
            if (i < 0xB9FE) return "G";
            if (i < 0xBBF7) return "H";
            if (i < 0xBFA6) return "J";
            if (i < 0xC0AC) return "K";
            if (i < 0xC2E8) return "L";
            if (i < 0xC4C3) return "M";
            if (i < 0xC5B6) return "N";
            if (i < 0xC5BE) return "O";
            if (i < 0xC6DA) return "P";
            if (i < 0xC8BB) return "Q";
            if (i < 0xC8F6) return "R";
            if (i < 0xCBFA) return "S";
            if (i < 0xCDDA) return "T";
            if (i < 0xCEF4) return "W";
            if (i < 0xD1B9) return "X";
            if (i < 0xD4D1) return "Y";
            if (i < 0xD7FA) return "Z";
            return "*";
        }
        #endregion

        private void txtSPrice_TextChanged(object sender, EventArgs e)
        {
            if (isFist == 1)
            {
                return;
            }
            // Every edit of the sale price copies it into the member and platform prices unless a
            // fill is running. Typing "25" sets both to "25", and a later edit of either one stays
            // only until the sale price changes again.
            txtWPrice.Text = txtSPrice.Text;
            txtMPrice.Text = txtSPrice.Text;


        }

        /// <summary>
        /// btnCancel is the form's CancelButton, so Esc also ends up here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPlaceAdd_Enter(object sender, EventArgs e)
        {

        }

        #region 参数转换函数
        /// <summary>
        /// Hashes the UTF-8 bytes with SHA-1 and returns them as Base64, 28 characters for 20
        /// bytes. sha1s, by contrast, returns hex.
        /// </summary>
        public string EncryptToSHA1(string str)
        {
            SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
            byte[] str1 = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] str2 = sha.ComputeHash(str1);
            sha.Clear();
            ((IDisposable)sha).Dispose();
            return Convert.ToBase64String(str2);
        }
        public String sha1s(string str)
        {
            // Returns the SHA-1 hash as 40 hex characters, lowered, which is the form the request
            // signature uses.
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToLower();
        }
        public String EncryptToMD5(string str)
        {
            // Hashes the UTF-8 bytes with MD5 and returns Base64, 24 characters for 16 bytes.
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            byte[] byte1 = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] byte2 = MD5.ComputeHash(byte1, 0, byte1.Length);
            MD5.Clear();
            ((IDisposable)MD5).Dispose();
            return Convert.ToBase64String(byte2);
        }
        public static string GetTimeStamp()
        {
            
            // Whole seconds since the Unix epoch in UTC, as text. Convert.ToInt64 on a double
            // rounds to the nearest integer, so 90.6 seconds gives "91".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        #endregion


        #region 手机端发送二维码.................................
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Cleared on every click, so a file picture picked earlier is not uploaded unless a
            // phone picture arrives later.
            isImg = 0;
            // The link text doubles as its state. The first text opens the QR page and switches to
            // the cancel text, and the next click hides the panel and switches back.
            if (btnPhone.Text == "手机拍照图片")
            {
                webBrowser1.AllowWebBrowserDrop = false;
                webBrowser1.IsWebBrowserContextMenuEnabled = false;
                webBrowser1.WebBrowserShortcutsEnabled = false;
                // Lets script in the loaded page call this form's public methods, such as
                // SetGoodsImg. ObjectForScripting needs a COM-visible class, hence the ComVisible
                // attribute on GoodsS.
                webBrowser1.ObjectForScripting = this;
                // A fresh Guid code is created for each opening of the page.
                webBrowser1.Url = new Uri(ParamInfo.HTTPS
                        + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/GoodsImgQRcode/0?code=" + Guid.NewGuid().ToString());
                // pnlQR has the same position and size as pbMenuPic, so the page covers the
                // picture while it is shown.
                pnlQR.Visible = true;
                btnPhone.Text = "取消上传图片";
            }
            else
            {
                pnlQR.Visible = false;
                btnPhone.Text = "手机拍照图片";
            }
        }
        /// <summary>
        /// Called by the page script with the code of the uploaded photo. When LOGIN_GUBUM is 3 it
        /// loads the photo from the server, asks the server to delete it, closes the QR panel and
        /// marks the picture for upload. Any other value shows a message but still sends the delete
        /// request and closes the panel.
        /// </summary>
        public void SetGoodsImg(string message)
        {
            if (ParamInfo.LOGIN_GUBUM == 3)
            {
                pbMenuPic.Load(ParamInfo.HTTPS
                    + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/GetQRCode/0?code=" + message);
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("code", message);
                string rtn = bsForm.LoadingYun(nvc, ParamInfo.HTTPS
                    + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString()
                    + "/Shops/Zalnotia/DelGoodsImage/0");
                pnlQR.Visible = false;
                btnPhone.Text = "手机拍照图片";
                // Set only on this path, so the next save uploads the phone picture.
                isImg = 1;
            }
            else
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("code", message);
                string rtn = bsForm.LoadingYun(nvc, ParamInfo.HTTPS
                    + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString()
                    + "/Shops/Zalnotia/DelGoodsImage/0");
                pnlQR.Visible = false;
                btnPhone.Text = "手机拍照图片";
            }

        }
        #endregion
    }
}
