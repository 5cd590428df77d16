/*
 * Runs the product catalogue screen: a two-level class tree on the left filters a product grid,
 * and the current product's specification rows and picture appear below it. GetClassInfo fills the
 * tree, GetMenuInfo queries the product grid for the selected node and search text and then picks
 * a row, and GetSubMenuInfo reads that grid's current row to fill the specification grid and
 * picture. So every reload calls the three in that order. Add, edit and delete handlers open
 * dialogs or run SQL deletes, then send deletions to external takeaway and shop services, signed
 * with a SHA-1 hash and a Unix timestamp. The isFist flag is state shared by all reload paths; it
 * mutes the tree's selection handler while the tree is being rebuilt.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using System.Collections.Specialized;
using TortaVo.IXVELIN.Wang;
using Newtonsoft.Json.Linq;

namespace TortaVo.IXVELIN.BaseInfo
{
    public partial class GoodsM : BaseForm
    {
        /// <summary>
        /// Set to 1 around any reload that rebuilds the tree or its selection. GetClassInfo assigns
        /// SelectedNode, which raises AfterSelect. Without this guard, that handler would clear
        /// txtID and query both grids a second time.
        /// </summary>
        private int isFist = 0;

        #region 构造函数
        public GoodsM()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体加载事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoodsM_Load(object sender, EventArgs e)
        {
            try
            {
                // GetClassInfo must run before GetMenuInfo, because GetMenuInfo reads
                // tvClass.SelectedNode, which is null until the tree has been built and its root
                // selected.
                isFist = 1;

                GetClassInfo();
                GetMenuInfo("F");
                GetSubMenuInfo();
                isFist = 0;
                // With SYS_TYPE "2", the class buttons are disabled and specification management
                // is hidden. The setting is read again on each call. If the key is missing,
                // NameValueCollection.Get returns null, so ToString throws and the catch below
                // shows the message.
                if (System.Configuration.ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2")
                {
                    toolStripButton1.Enabled = false;
                    toolStripButton2.Enabled = false;
                    toolStripButton3.Enabled = false;
                    btnSubAdd.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region SQL文本转义
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 获取商品信息
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="flg">首位定位</param>
        private void GetMenuInfo(string flg)
        {

            // flg chooses the current row after binding. "N" picks the last row and "F" the first.
            // "D" keeps the grid's default. Any other value is treated as a MenuID to find again;
            // for example "1203" selects the row whose MenuID is 1203, or keeps the default if
            // that row is gone. Edit and delete are enabled only when rows come back.
            try
            {
                // The search text is matched as a substring of both MenuID and QueryID. An empty
                // box gives LIKE '%%', which matches every non-null value.
                string findText = EscapeSql(txtID.Text);
                // The root node lists products in every class above 3, ordered by the class's
                // OrderID and then the product's own OrderID. LANGUAGE_FLAG is appended to the
                // ClassName, UnitName and RemarkName column names to choose which column variant
                // is read.
                if (tvClass.SelectedNode.Text.Trim() == "全部分类")
                {
                    strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG
                        + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG
                        + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG
                        + " RemarkName,IsChainMenu FROM TBMenuList WHERE (MenuID LIKE '%" + findText
                        + "%' OR QueryID LIKE '%" + findText + "%') AND  ClassID>3 order by  (SELECT OrderID FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID),OrderID";
                }
                else if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
                {
                    // A top-level class has ClassID equal to ParentID, so this returns that class
                    // plus its children. For example, selecting class 5, which has children 8 and
                    // 9, yields 5, 8 and 9.
                    strCom = "SELECT ClassID FROM TBMenuClass WHERE ParentID IN (SELECT ParentID FROM TBMenuClass WHERE ClassID="
                          + tvClass.SelectedNode.Tag.ToString().Trim() + ")";
                    DataTable dtMenyList = SqlHelper.ExecuteTables(strCom);
                    // The IDs are joined into an OR list in parentheses. The example above gives
                    // "( ClassID=5 OR  ClassID=8 OR  ClassID=9 )", and the search and ClassID>3
                    // filters are added after it.
                    if (dtMenyList.Rows.Count > 0)
                    {
                        strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG
                            + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG
                             + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG
                            + " RemarkName,IsChainMenu FROM TBMenuList WHERE (";
                        for (int i = 0; i < dtMenyList.Rows.Count; i++)
                        {
                            strCom += " ClassID=" + dtMenyList.Rows[i]["ClassID"].ToString() + " OR ";
                        }
                        // Drops the trailing "OR " (3 characters) left by the loop, keeping the
                        // space before the closing parenthesis that is appended next.
                        strCom = strCom.Substring(0, strCom.Length - 3);
                        strCom += ") AND (MenuID LIKE '%" + findText + "%' OR QueryID LIKE '%" + findText + "%') AND  ClassID>3 order by  (SELECT OrderID FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID),OrderID";
                    }
                    else
                    {
                        // When no class matches, ClassID=0 is queried so the grid still gets its
                        // columns. The search text is not applied in this branch.
                        strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG
                              + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG
                              + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG
                             + " RemarkName,IsChainMenu FROM TBMenuList WHERE ClassID=0 order by  (SELECT OrderID FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID),OrderID";
                    }
                }
                else
                {
                    // A child node shows only its own class, still filtered by the search text and
                    // the ClassID>3 bound.
                    strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG
                            + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG
                            + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG
                            + " RemarkName,IsChainMenu FROM TBMenuList  WHERE ClassID="
                            + tvClass.SelectedNode.Tag.ToString().Trim();
                    strCom += " AND (MenuID LIKE '%" + findText + "%' OR QueryID LIKE '%" + findText + "%') AND  ClassID>3 order by  (SELECT OrderID FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID),OrderID";
                }
                DataTable dtMenu = SqlHelper.ExecuteTables(strCom);
                // Binding replaces the whole data source, so the current row is reset and has to
                // be chosen again below.
                this.gvMenu.DataSource = dtMenu;
                if (dtMenu.Rows.Count > 0)
                {
                    if (flg == "N")
                    {
                        // Cells[1] is MenuName0, a visible column. The grid only accepts a visible
                        // cell as current, so hidden columns such as MenuName1 cannot be used
                        // here.
                        this.gvMenu.CurrentCell = this.gvMenu.Rows[gvMenu.Rows.Count - 1].Cells[1];
                    }
                    else if (flg == "F")
                    {
                        this.gvMenu.CurrentCell = this.gvMenu.Rows[0].Cells[1];
                    }
                    else if (flg != "D")
                    {
                        // The DataTable expression finds the row by MenuID. IndexOf maps it back
                        // to its position, which on a freshly bound table matches the grid row
                        // index.
                        DataRow[] row = dtMenu.Select("MenuID='" + flg + "'");
                        if (row.Length > 0)
                        {
                            this.gvMenu.CurrentCell = this.gvMenu.Rows[dtMenu.Rows.IndexOf(row[0])].Cells[1];
                        }
                    }
                }
                if (gvMenu.Rows.Count == 0)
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
            catch (Exception ex)
            {
                // Rethrown so the calling handler shows it in its own message box.
                throw ex;
            }
        }
        #endregion

        #region 获取规格信息
        /// <summary>
        /// 获取规格信息
        /// </summary>
        private void GetSubMenuInfo()
        {
            try
            {
                // With an empty grid there is no current row to read. The placeholder picture is
                // shown, the specification button is disabled, and a MenuID='0' query binds the
                // specification columns.
                if (this.gvMenu.Rows.Count == 0)
                {
                    this.pbMenuImg.Image = Properties.Resources.NoPic;
                    this.btnSubAdd.Enabled = false;
                    strCom = "SELECT SpeckName,SPrice,CPrice,MPrice FROM TBMenuSpeck WHERE MenuID='0'";
                    this.gvSubMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                }
                else
                {
                    if (TortaVo.Common.Function.ParamInfo.LOGIN_GUBUM == 3)
                    {
                        // With LOGIN_GUBUM 3, the picture URL is built from the HTTPS prefix, the
                        // MSW_IP setting, SHOP_ID and the current MenuID. Load fetches it
                        // synchronously, so the screen waits for the request.
                        this.pbMenuImg.Load(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + @"/Shops/Haocanyin/GetGoodsImage/0?sid="
                   + ParamInfo.SHOP_ID + "&gid=" + gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    }
                    else
                    {
                        this.pbMenuImg.Image = Properties.Resources.NoPic;
                    }
                    // Products in the class named 消耗品, set meals (IsCompo "1") and products with
                    // IsSale "0" get no specification list, and the spec button is disabled for
                    // them. The test compares cell text, so it depends on how these values render
                    // as strings.
                    if (this.gvMenu.CurrentRow.Cells["ClassName"].Value.ToString().Trim() == "消耗品" ||
                        this.gvMenu.CurrentRow.Cells["IsCompo"].Value.ToString().Trim() == "1" ||
                         this.gvMenu.CurrentRow.Cells["IsSale"].Value.ToString().Trim() == "0"
                        )
                    {
                        strCom = "SELECT SpeckName,SPrice,CPrice,MPrice FROM TBMenuSpeck WHERE MenuID='0'";
                        this.gvSubMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                        this.btnSubAdd.Enabled = false;
                    }
                    else
                    {
                        // An empty SpeckName is shown as 默认规格. MenuID is escaped because it goes
                        // inside a quoted literal.
                        strCom = "SELECT case SpeckName when '' then '默认规格' else SpeckName end SpeckName,SPrice,CPrice,MPrice FROM TBMenuSpeck WHERE MenuID='" + EscapeSql(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()) + "'";
                        this.gvSubMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                        this.btnSubAdd.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获取商品类信息
        /// <summary>
        /// 获取商品类信息
        /// </summary>
        private void GetClassInfo()
        {
            TreeNode allNode = new TreeNode();
            TreeNode parentNode = new TreeNode();
            TreeNode childNode = new TreeNode();
            try
            {
                this.tvClass.Nodes.Clear();
                allNode = new TreeNode("全部分类", 0, 0);
                //获取商品类信息
                strCom = "SELECT * FROM TBMenuClass WHERE ClassID>3 ORDER BY OrderID";
                // Only classes above 3 are read. Top-level rows are those whose ClassID equals
                // their ParentID; children are rows pointing at a different parent. So the tree
                // goes at most two levels below the root, and a row whose parent is itself a child
                // is never shown.
                DataTable dtTemp = SqlHelper.ExecuteTables(strCom);
                DataRow[] dtParentRow = dtTemp.Select("ClassID=ParentID", "OrderID");
                for (int i = 0; i < dtParentRow.Length; i++)
                {
                    // Image indexes 0, 1 and 2 pick the root, parent and child icons from
                    // imageList1. Tag holds the ClassID string that the queries and dialogs read.
                    parentNode = new TreeNode(dtParentRow[i]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 1, 1);
                    parentNode.Tag = dtParentRow[i]["ClassID"].ToString();
                    DataRow[] dtChildRow = dtTemp.Select("ParentID=" + dtParentRow[i]["ClassID"].ToString()
                       + " AND ParentID<>ClassID", "OrderID");
                    for (int j = 0; j < dtChildRow.Length; j++)
                    {
                        childNode = new TreeNode(dtChildRow[j]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 2, 2);
                        childNode.Tag = dtChildRow[j]["ClassID"].ToString();
                        parentNode.Nodes.Add(childNode);
                    }
                    allNode.Nodes.Add(parentNode);
                }
                this.tvClass.Nodes.Add(allNode);
                this.tvClass.ExpandAll();
                // Selecting the root raises AfterSelect, which callers mute by setting isFist.
                tvClass.SelectedNode = tvClass.Nodes[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 节点选中事件
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Returns during a reload, so the grids are not queried twice.
                if (isFist == 1)
                {
                    return;
                }
                // Clearing the search box makes a newly chosen class show all its products rather
                // than the previous filter's matches.
                this.txtID.Text = "";
                GetMenuInfo("F");
                GetSubMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 单击显示规格
        private void gvMenu_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows, for example after a header click
                // on an empty result.
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                // In SYS_TYPE "2", rows with IsChainMenu "1" lock add, edit and delete. Selecting
                // any other row unlocks all three.
                if (System.Configuration.ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2"
                    && gvMenu.CurrentRow.Cells["IsChainMenu"].Value.ToString() == "1")
                {
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                }
                GetSubMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 新增商品信息

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string flg = "";
            // A new product defaults to the selected class (its Tag), or to no class when the root
            // is selected.
            if (tvClass.SelectedNode.Text.Trim() != "全部分类")
            {
                flg = tvClass.SelectedNode.Tag.ToString();
            }
            // Any dialog result other than No is treated as a change. "N" then makes the last row
            // current.
            if (new BaseInfo.GoodsS(flg, "").ShowDialog() != DialogResult.No)
            {
                GetMenuInfo("N");
                GetSubMenuInfo();
            }
        }
        #endregion

        #region 双击修改商品信息
        private void gvMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                // In SYS_TYPE "2", rows with IsChainMenu "1" are not opened for editing.
                if (System.Configuration.ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2"
                    && gvMenu.CurrentRow.Cells["IsChainMenu"].Value.ToString()=="1")
                {
                    return;
                }
                string flg = "";
                if (tvClass.SelectedNode.Text.Trim() != "全部分类")
                {
                    flg = tvClass.SelectedNode.Tag.ToString();
                }
                if (new BaseInfo.GoodsS(flg, this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()).ShowDialog() != DialogResult.No)
                {
                    // MenuID is read before GetMenuInfo rebinds the grid, so the edited product is
                    // found and selected again by its ID.
                    GetMenuInfo(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()); ;
                    GetSubMenuInfo();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region 新增规格信息
        private void btnSubAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                // GoodsG receives the product's MenuID. Only the specification grid is refreshed,
                // because the product row itself is unchanged.
                if (new GoodsG(this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()).ShowDialog() != DialogResult.No)
                {
                    GetSubMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region 修改商品信息
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                string flg = "";
                if (tvClass.SelectedNode.Text.Trim() != "全部分类")
                {
                    flg = tvClass.SelectedNode.Tag.ToString();
                }
                // Same flow as a double-click, but without the IsChainMenu test. For such rows in
                // SYS_TYPE "2", the button is already disabled by the click handler.
                if (new BaseInfo.GoodsS(flg, this.gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()).ShowDialog() != DialogResult.No)
                {
                    GetMenuInfo(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()); ;
                    GetSubMenuInfo();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 删除商品信息
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的商品信息！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前商品信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // classId is read before the delete because the remote category lookup below
                    // still needs it after the product row is gone.
                    string menuId = EscapeSql(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    string classId= SqlHelper.ExecuteScalar("select classId from tbMenulist where menuid='" + menuId + "'").ToString();
                    strCom = "DELETE FROM TBMenuList WHERE MenuID='"
                        + menuId + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    strCom = "DELETE FROM TBMenuSpeck WHERE MenuID='"
                      + menuId + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    // Rows in these two tables are matched by dropping the last character of the
                    // stored ID. For example, menuId "1203" matches stored "12031" or "1203A" in
                    // either column.
                    strCom = "DELETE FROM TBMenuGoods WHERE substr(MenuID,1,length(MenuID)-1)='" + menuId
                        + "' OR substr(GoodsID,1,length(GoodsID)-1)='" + menuId + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    strCom = "DELETE FROM TBMenuCompose WHERE substr(MenuID,1,length(MenuID)-1)='" + menuId
                        + "' OR substr(SubMenuID,1,length(SubMenuID)-1)='" + menuId + "'";
                    SqlHelper.ExecuteNonQuery(strCom);

                    // External syncing runs only after all local deletes. The dish-delete call
                    // receives the unescaped MenuID taken straight from the grid.
                    if (ParamInfo.MEITUAN_WAIMAI != "")
                    {
                        Upload_Meituan(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    }

                    if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                    {

                        // err first holds the remote category ID, and is "" when the lookup fails;
                        // it is reused for the delete result, where "0" means success. Each early
                        // return here comes after the local rows are already deleted, and skips
                        // the success message and the grid refresh.
                        string err = HttpUtilsHelper.GetElemeCategoriId(classId);
                        if (err == "")
                        {
                            MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + err);
                            return;
                        }
                        // The goods entry is looked up by category, MenuID and name; null means it
                        // was not found. Its "id" field is what the delete call needs.
                        JObject menu = HttpUtilsHelper.GetElemeGoodsId(err, gvMenu.CurrentRow.Cells["MenuID"].Value.ToString(), gvMenu.CurrentRow.Cells["MenuName0"].Value.ToString());
                        if (menu == null)
                        {
                            MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + err);
                            return;
                        }
                        err = HttpUtilsHelper.DeleteElemeGoods(menu["id"].ToString());
                        if (err != "0")
                        {
                            MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + err);
                            return;
                        }


                    }
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        // With LOGIN_GUBUM 3, the shop ID, flg "3" and the MenuID are posted to
                        // the SetMenuInfo endpoint on the MSW_IP host.
                        NameValueCollection postValues = new NameValueCollection();
                        postValues.Add("shopID", ParamInfo.VPN_ID);
                        postValues.Add("flg", "3");
                        postValues.Add("MenuID", gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                        string loadingData = LoadingYun(postValues, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + @"/Shops/Haocanyin/SetMenuInfo/0");
                    }
                    ShowMsg("商品信息删除成功！");
                    // "D" keeps the grid's default row, since the deleted product can no longer be
                    // selected.
                    GetMenuInfo("D");
                    GetSubMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 美团终端移除操作
        /// <summary>
        /// Posts a signed dish-delete request. Returns "1" when the body is exactly {"data":"ok"},
        /// the raw body otherwise, or the exception message if the call throws.
        /// </summary>
        private string Upload_Meituan(string id)
        {
            string Err = "0";
            string time = GetTimeStamp();
            string key = "";
            {
                time = GetTimeStamp();
                // The sign is SHA-1 over the key followed by each parameter name and value in
                // alphabetical name order (appAuthToken, charset, eDishCode, ePoiId, timestamp),
                // lowercased. Changing a posted value without changing this string makes the
                // signature mismatch.
                key = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8eDishCode" + id + "ePoiId" + ParamInfo.VPN_ID + "timestamp" + time).ToLower();
                NameValueCollection postValues = new NameValueCollection();
                postValues.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                postValues.Add("charset", "UTF-8");
                postValues.Add("timestamp", time);
                postValues.Add("sign", key);
                postValues.Add("ePoiId", ParamInfo.VPN_ID);
                postValues.Add("eDishCode", id);

                try
                {
                    string loadingData = LoadingYun(postValues, "https://api.open.cater.meituan.com/waimai/dish/delete");
                    if (loadingData == "{\"data\":\"ok\"}")
                    {
                        Err = "1";
                    }
                    else
                    {
                        Err = loadingData;
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            return Err;
        }
        #endregion

        #region 查询菜单信息

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The search reloads within the currently selected class node. isFist stays set so no
            // selection handler runs during the reload.
            isFist = 1;
            GetMenuInfo("F");
            GetSubMenuInfo();
            isFist = 0;
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal button image when the pointer leaves.
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hover image while the pointer is over the button.
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Focus is sent back to txtID whenever the button gains focus, so keyboard focus stays
            // in the search box.
            this.txtID.Focus();
        }

        #endregion
        #region 新建商品类
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The parent passed to the dialog is "" for the root, the node's own ID for a
            // top-level class, and the parent's ID for a child. So a child class is never passed
            // as a parent.
            string flg;
            if (this.tvClass.SelectedNode.Text.Trim() == "全部分类")
            {
                flg = "";
            }
            else
            {
                if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
                {
                    flg = tvClass.SelectedNode.Tag.ToString();
                }
                else
                {
                    flg = tvClass.SelectedNode.Parent.Tag.ToString();
                }
            }
            if (new BaseInfo.ClassS(flg, "").ShowDialog() != System.Windows.Forms.DialogResult.No)
            {
                // The tree is rebuilt, so selection returns to the root and the grids show all
                // products.
                isFist = 1;

                this.GetClassInfo();
                this.GetMenuInfo("F");
                this.GetSubMenuInfo();
                isFist = 0;
            }
        }
        #endregion

        #region 修改商品类
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            string flgP;
            string flgC;
            // The root cannot be edited. flgP is "" for a top-level class or the parent's ID for a
            // child, and flgC is the selected class itself.
            if (this.tvClass.SelectedNode.Text.Trim() == "全部分类")
            {
                flgP = "";
                MessageBox.Show("请选择要修改商品类信息！");
                return;
            }
            else
            {
                if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
                {
                    flgP = "";
                    flgC = tvClass.SelectedNode.Tag.ToString();
                }
                else
                {
                    flgP = tvClass.SelectedNode.Parent.Tag.ToString();
                    flgC = tvClass.SelectedNode.Tag.ToString();
                }
            }
            if (new BaseInfo.ClassS(flgP, flgC).ShowDialog() != System.Windows.Forms.DialogResult.No)
            {
                isFist = 1;

                this.GetClassInfo();
                this.GetMenuInfo("F");
                this.GetSubMenuInfo();
                isFist = 0;
            }
        }
        #endregion

        #region 删除商品类
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            string flg;
            string flgName = "";
            if (this.tvClass.SelectedNode.Text.Trim() == "全部分类")
            {
                MessageBox.Show("请选择要删除商品类信息！");
                return;
            }
            else
            {
                // Both branches produce the same values. Deletion targets the selected class and,
                // through ParentID, any classes under it.
                if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
                {
                    flg = tvClass.SelectedNode.Tag.ToString();
                    flgName = tvClass.SelectedNode.Text.ToString();
                }
                else
                {
                    flg = tvClass.SelectedNode.Tag.ToString();
                    flgName = tvClass.SelectedNode.Text.ToString();
                }
            }
            // Refuses the delete when any product belongs to the class or its children. For
            // example, class 5 with child 8 holding one product gives a count of 1.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenuList where ClassID IN (select ClassID from TBMenuClass where ClassID=" + flg + " or ParentID=" + flg + ")")) > 0)
            {
                MessageBox.Show("当前商品类下面有菜品信息，不能删除此商品类！");
                return;
            }
            if (MessageBox.Show("您确定要删除当前商品分类信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Removes the class and its direct children in one statement.
                strCom = "DELETE FROM TBMenuClass WHERE ClassID=" + flg+" or ParentID="+ flg;
                SqlHelper.ExecuteNonQuery(strCom);
                if (ParamInfo.MEITUAN_WAIMAI != "")
                {
                    string time = GetTimeStamp();
                    // catName is signed in alphabetical order with the other parameters.
                    // SelectedNode still names the deleted class, because the tree is not rebuilt
                    // until the end.
                    string key = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "catName" + tvClass.SelectedNode.Text.ToString() + "charsetUTF-8timestamp" + time).ToLower();
                    NameValueCollection postValues = new NameValueCollection();
                    postValues.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    postValues.Add("charset", "UTF-8");
                    postValues.Add("timestamp", time);
                    postValues.Add("sign", key);
                    postValues.Add("catName", tvClass.SelectedNode.Text.ToString());

                    try
                    {
                        // Any body other than exactly {"data":"ok"}, or a thrown exception, only
                        // shows a message; the remaining steps still run.
                        string loadingData = LoadingYun(postValues, "http://api.open.cater.meituan.com/waimai/dish/deleteCat");
                        if (loadingData == "{\"data\":\"ok\"}")
                        {
                        }
                        else
                        {
                            MessageBox.Show("美团服务器同步失败！");
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("美团服务器同步失败！");
                    }

                }
                if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                {
                     // flg is used to look up the remote category ID, and "" means none was found.
                     // The delete returns "0" on success. Each early return skips the tree
                     // rebuild, so the deleted class stays visible until the next reload.
                     string err = HttpUtilsHelper.GetElemeCategoriId(flg);
                    if (err == "")
                    {
                        MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + err);
                        return;
                    }
                     err = HttpUtilsHelper.DeleteElemeCategori(err);
                    if (err != "0")
                    {
                        MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + err);
                        return;
                    }
                }
                if (ParamInfo.LOGIN_GUBUM == 3)
                {
                    NameValueCollection postValues = new NameValueCollection();
                    postValues.Add("shopID", ParamInfo.VPN_ID);
                    postValues.Add("flg", "3");
                    postValues.Add("ClassID", flg);
                    string loadingData = LoadingYun(postValues, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + @"/Shops/Haocanyin/SetMenuClass/0");
                    // For the SetMenuClass endpoint, any non-empty response counts as a failure.
                    if (loadingData != "")
                    {
                        MessageBox.Show("美食网菜品同步失败！");
                    }
                }
                ShowMsg("商品分类信息删除成功！");
                // Rebuilds the tree with the handler muted, then selects the root and reloads both
                // grids.
                isFist = 1;

                this.GetClassInfo();
                this.GetMenuInfo("F");
                this.GetSubMenuInfo();
                isFist = 0;
            }
        }
        #endregion

        #region SHA1
        public string EncryptToSHA1(string str)
        {
            // Hashes the UTF-8 bytes with SHA-1 and returns Base64: 28 characters for the 20-byte
            // hash, unlike the hex form returned by sha1s.
            System.Security.Cryptography.SHA1CryptoServiceProvider sha1Provider = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] bytHash = sha1Provider.ComputeHash(bytValue);
            sha1Provider.Clear();
            (sha1Provider as IDisposable).Dispose();
            return Convert.ToBase64String(bytHash);
        }
        public string sha1s(string str)
        {
            // Returns 40 uppercase hex characters of the SHA-1 hash; both signing callers
            // lowercase the result.
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToUpper();
        }

        public static string GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC. Convert.ToInt64 rounds to the nearest whole
            // second (ties to even), so 1.6 s becomes 2 rather than 1.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }
        #endregion

    }
}
