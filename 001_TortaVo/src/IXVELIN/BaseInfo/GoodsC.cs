/*
 * Runs a Windows Forms screen that shows a tree of goods classes, a grid of the goods in the
 * selected class with an optional code or query-code filter, and the specs and picture of the
 * selected goods row. Tree selection, search, button clicks and grid clicks all call GetMenuInfo
 * and then GetSubMenuInfo, in that order, because the spec grid and picture read
 * gvMenu.CurrentRow. Add, edit and delete actions write to the local tables through SqlHelper or
 * open dialog forms, and then reload the views. Deletes are also pushed to the configured external
 * dish services and the online server. The isFist field is set around reloads that reset the tree
 * so that the tree's AfterSelect handler skips its own reload. Separate buttons export scale data
 * to a text file and print a price tag.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Wang;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TortaVo.IXVELIN.BaseInfo
{
    /// <summary>
    /// Keeps every query in the inherited strCom field before running it, so each loader overwrites
    /// the previous statement.
    /// </summary>
    public class GoodsC : BaseForm
    {
        private GroupBox gbType;
        private TreeView tvClass;
        private GroupBox gbGoods;
        private PictureBox pbMenuImg;
        private DataGridView gvMenu;
        private DataGridView gvSubMenu;
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private ImageButton btnSubAdd;
        private ImageList imageList1;
        private TextBox txtID;
        private Label lbID;
        private Button btnFind;
        /// <summary>
        /// Columns of the spec grid, bound by DataPropertyName to the aliases that GetSubMenuInfo
        /// selects from TBMenuSpeck.
        /// </summary>
        private DataGridViewTextBoxColumn SpeckName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn CPrice;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton btnJiage;
        /// <summary>
        /// Columns of the goods grid. Each DataPropertyName matches a column alias that GetMenuInfo
        /// selects, and other code reads cells by these names (MenuID, ClassName, IsCompo, IsSale,
        /// UnitName).
        /// </summary>
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName0;
        private DataGridViewTextBoxColumn MenuName1;
        private DataGridViewTextBoxColumn QueryID;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn Rate;
        private DataGridViewCheckBoxColumn IsSale;
        private DataGridViewCheckBoxColumn IsCompo;
        private DataGridViewCheckBoxColumn IsStock;
        private DataGridViewCheckBoxColumn IsDiscount;
        private DataGridViewCheckBoxColumn IsStop;
        private DataGridViewCheckBoxColumn IsService;
        private DataGridViewCheckBoxColumn IsShowClient;
        private DataGridViewTextBoxColumn RemarkName;
        private ToolStripButton btnCheng;
        /// <summary>
        /// Set to 1 while code rebuilds or reselects the tree. tvClass_AfterSelect returns at once
        /// while it is 1, so the grids load only once, through the explicit calls that follow.
        /// Every path that sets it back to 0 does so only after those calls finish.
        /// </summary>
        private int isFist = 0;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        /// <summary>
        /// Builds the designer controls. No data is read until the Load event runs.
        /// </summary>
        public GoodsC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the tree, which selects the root node and would raise AfterSelect, so isFist
        /// stays at 1 until the first goods list and spec list are loaded. Exceptions that the
        /// loaders rethrow are shown here in an error box.
        /// </summary>
        private void GoodsC_Load(object sender, EventArgs e)
        {
            try
            {
                isFist = 1;
                GetClassInfo();
                GetMenuInfo("F");
                GetSubMenuInfo();
                isFist = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 菜品信息加载
        /// </summary>
        private void GetMenuInfo(string flg)
        {
            // Branches on the selected tree node. The root node lists all goods whose ClassID is
            // above 3. A top-level class lists its own goods and those of its direct child
            // classes. A child class lists only its own goods. Every branch except the empty-class
            // fallback also filters by txtID on MenuID or QueryID with LIKE '%keyword%', and all
            // of them sort by ClassID then OrderID.
            try
            {
                // Doubles single quotes so the keyword can sit inside the quoted LIKE literals. An
                // empty box gives '%%', which matches every value that is not null.
                string keyword = this.txtID.Text.Replace("'", "''");
                if (tvClass.SelectedNode.Text.Trim() == "全部分类")
                {
                    // Appends ParamInfo.LANGUAGE_FLAG to ClassName, UnitName and RemarkName so
                    // that the column for the current language is read, then aliases it back to
                    // the plain name that the grid columns bind to.
                    this.strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG +
                       " RemarkName FROM TBMenuList WHERE (MenuID LIKE '%" + keyword + "%' OR QueryID LIKE '%" + keyword + "%') AND  ClassID>3 order by ClassID,OrderID";
                }
                else if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
                {
                    // Top-level classes are stored with ParentID equal to their own ClassID (see
                    // GetClassInfo), so matching on the ParentID of class X returns X itself plus
                    // every class whose ParentID is X.
                    this.strCom = "SELECT ClassID FROM TBMenuClass WHERE ParentID IN (SELECT ParentID FROM TBMenuClass WHERE ClassID=" + tvClass.SelectedNode.Tag.ToString().Trim() + ")";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        this.strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG +
                       " RemarkName FROM TBMenuList WHERE (";
                        // Builds an OR chain. For classes 5, 7 and 8 it yields " ClassID=5 OR
                        // ClassID=7 OR  ClassID=8 OR ".
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            this.strCom = this.strCom + " ClassID=" + dt.Rows[i]["ClassID"].ToString() + " OR ";
                        }

                        // Cuts the last three characters, "OR ", from the chain and closes the
                        // parenthesis. The example becomes "( ClassID=5 OR  ClassID=7 OR
                        // ClassID=8 )".
                        this.strCom = this.strCom.Substring(0, this.strCom.Length - 3) + ")";
                        this.strCom = this.strCom + " AND (MenuID LIKE '%" + keyword + "%' OR QueryID LIKE '%" + keyword + "%') AND  ClassID>3 order by ClassID,OrderID";
                    }
                    else
                    {
                        // When the class lookup returns no rows, queries ClassID=0 with no keyword
                        // filter instead.
                        this.strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG +
                       " RemarkName FROM TBMenuList WHERE ClassID=0 order by ClassID,OrderID";
                    }
                }
                else
                {
                    this.strCom = "SELECT MenuID,MenuName0,MenuName1,QueryID,(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBMenuList.ClassID) ClassName,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBMenuList.UnitID) UnitName,Rate,IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,RemarkName" + ParamInfo.LANGUAGE_FLAG +
                       " RemarkName FROM TBMenuList  WHERE ClassID=" + tvClass.SelectedNode.Tag.ToString().Trim();
                    this.strCom = this.strCom + " AND (MenuID LIKE '%" + keyword + "%' OR QueryID LIKE '%" + keyword + "%') AND  ClassID>3 order by ClassID,OrderID";


                }
                // Binding the new table replaces the grid rows. The code below then picks the
                // current cell on column 1 according to flg.
                DataTable dtMenuInfo = SqlHelper.ExecuteTables(strCom);
                this.gvMenu.DataSource = dtMenuInfo;
                // 默认焦点设置
                if (dtMenuInfo.Rows.Count > 0)
                {
                    // "N" (after an add) moves to the last row, "F" moves to the first row, and
                    // "D" (after a delete) sets nothing. Any other value is taken as a MenuID to
                    // reselect after an edit.
                    if (flg == "N") // 新建记录后
                    {
                        this.gvMenu.CurrentCell = this.gvMenu.Rows[this.gvMenu.Rows.Count - 1].Cells[1];
                    }
                    else if (flg == "F") // 首次进画面
                    {
                        this.gvMenu.CurrentCell = this.gvMenu.Rows[0].Cells[1];
                    }
                    else if (flg == "D")
                    {

                    }
                    else
                    {
                        // Looks up the edited item by MenuID. Its row index in the DataTable is
                        // used as the grid row index, which relies on the grid showing rows in
                        // table order. If the item is no longer in the filtered list, the current
                        // cell is left as it is.
                        DataRow[] drCurrent = dtMenuInfo.Select("MenuID='" + EscapeLiteral(flg) + "'");
                        if (drCurrent.Length > 0)
                        {
                            this.gvMenu.CurrentCell = this.gvMenu.Rows[dtMenuInfo.Rows.IndexOf(drCurrent[0])].Cells[1];
                        }
                    }
                }
                // Edit and delete are enabled only while the list has rows.
                if (this.gvMenu.Rows.Count == 0)
                {
                    this.btnEdit.Enabled = false;
                    this.btnDel.Enabled = false;
                }
                else
                {
                    this.btnEdit.Enabled = true;
                    this.btnDel.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                // Rethrows to the calling event handler, which shows the message.
                throw ex;
            }
        }
        /// <summary>
        /// 商品规格
        /// </summary>
        private void GetSubMenuInfo()
        {
            // Must run after GetMenuInfo because it reads gvMenu.CurrentRow. With an empty goods
            // list it shows the placeholder picture, disables spec management and binds the spec
            // grid to the MenuID='0' result, so the specs of the previous item are not left on
            // screen.
            try
            {
                if (gvMenu.Rows.Count == 0)
                {
                    pbMenuImg.Image = global::TortaVo.Properties.Resources.NoPic;
                    btnSubAdd.Enabled = false;

                    this.strCom = "SELECT SpeckName,SPrice,CPrice,MPrice FROM TBMenuSpeck WHERE MenuID='0'";
                    gvSubMenu.DataSource = SqlHelper.ExecuteTables(strCom);

                    return;
                }
                else
                {
                    // Only when ParamInfo.LOGIN_GUBUM is 3 is the picture fetched over HTTP from
                    // the MSW_IP host, using the shop id and MenuID. Otherwise the placeholder is
                    // shown.
                    if (ParamInfo.LOGIN_GUBUM == 3)//网络版
                    {
                        pbMenuImg.Load(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/GetGoodsImage/0?sid=" + ParamInfo.SHOP_ID + "&gid=" + gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    }
                    else
                    {
                        pbMenuImg.Image = global::TortaVo.Properties.Resources.NoPic;
                    }
                    // Goods in the class with the shown literal name, goods with IsCompo "1" and
                    // goods with IsSale "0" get the MenuID='0' spec list and a disabled spec
                    // button. The checks compare each cell's ToString() text.
                    if (gvMenu.CurrentRow.Cells["ClassName"].Value.ToString().Trim() == "消耗品" ||
                        gvMenu.CurrentRow.Cells["IsCompo"].Value.ToString().Trim() == "1" ||
                        gvMenu.CurrentRow.Cells["IsSale"].Value.ToString().Trim() == "0")
                    {
                        this.strCom = "SELECT SpeckName,SPrice,CPrice,MPrice FROM TBMenuSpeck WHERE MenuID='0'";
                        gvSubMenu.DataSource = SqlHelper.ExecuteTables(strCom);

                        btnSubAdd.Enabled = false;
                        return;
                    }

                    // A spec with an empty SpeckName is shown with a default label through the SQL
                    // CASE expression. The MenuID is quote-escaped before it goes into the
                    // literal.
                    this.strCom = "SELECT case SpeckName when '' then '默认规格' else SpeckName end SpeckName,SPrice,CPrice,MPrice FROM TBMenuSpeck WHERE MenuID='" + EscapeLiteral(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString()) + "'";
                    gvSubMenu.DataSource = SqlHelper.ExecuteTables(strCom);

                    btnSubAdd.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 商品分类树形列表加载
        /// </summary>
        private void GetClassInfo()
        {
            // Builds a three-level tree. A root node labelled with the fixed all-classes text uses
            // image 0, top-level classes use image 1 and their children use image 2. Each class
            // node's Tag holds its ClassID as a string, and other handlers read that Tag.
            TreeNode tnRoot = new TreeNode();
            TreeNode tnClass = new TreeNode();
            TreeNode tnSubClass = new TreeNode();
            try
            {
                tvClass.Nodes.Clear();
                tnRoot = new TreeNode("全部分类", 0, 0);
                // Classes with ClassID 3 or lower are left out of the tree, matching the ClassID>3
                // filter in the goods queries.
                strCom = "SELECT * FROM TBMenuClass WHERE ClassID>3 ORDER BY OrderID";
                DataTable dtClass = SqlHelper.ExecuteTables(strCom);
                // Top-level classes are the rows whose ParentID equals their own ClassID.
                DataRow[] drRootArr = dtClass.Select("ClassID=ParentID", "OrderID");
                for (int i = 0; i < drRootArr.Length; i++)
                {
                    tnClass = new TreeNode(drRootArr[i]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 1, 1);
                    tnClass.Tag = drRootArr[i]["ClassID"].ToString();
                    // Children are rows that point at the top-level class and are not the class
                    // itself. A row whose parent is a child class gets no node at all.
                    DataRow[] drClassArr = dtClass.Select("ParentID=" + drRootArr[i]["ClassID"].ToString() + " AND ParentID<>ClassID", "OrderID");
                    for (int j = 0; j < drClassArr.Length; j++)
                    {
                        tnSubClass = new TreeNode(drClassArr[j]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 2, 2);
                        tnSubClass.Tag = drClassArr[j]["ClassID"].ToString();
                        tnClass.Nodes.Add(tnSubClass);
                    }
                    tnRoot.Nodes.Add(tnClass);
                }
                tvClass.Nodes.Add(tnRoot);
                tvClass.ExpandAll();
                // Setting SelectedNode raises AfterSelect, so callers set isFist to 1 first. The
                // selection always goes back to the root after a rebuild.
                tvClass.SelectedNode = tvClass.Nodes[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reloads the grids when the user picks a class. It clears the search text first, so a
        /// class change always lists the whole class, focused on the first row.
        /// </summary>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (isFist == 1)
                {
                    return;
                }
                ///菜品信息加载
                this.txtID.Text = "";
                GetMenuInfo("F");
                this.GetSubMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Any click on a grid cell reloads the picture and specs for the row that is current after
        /// the click.
        /// </summary>
        private void gvMenu_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                this.GetSubMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Passes an empty classID when the root is selected, otherwise the selected class's Tag.
        /// Any dialog result except No reloads the list with "N", which focuses the last row.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            string classID = "";
            if (tvClass.SelectedNode.Text.Trim() != "全部分类")
            {
                classID = tvClass.SelectedNode.Tag.ToString();
            }
            GoodsCS menuS = new GoodsCS(classID, "");
            if (menuS.ShowDialog() != DialogResult.No)
            {
                GetMenuInfo("N");
                GetSubMenuInfo();
            }
        }

        /// <summary>
        /// Opens the same GoodsCS dialog as btnEdit_Click with the current MenuID. After the
        /// dialog, the MenuID is read again from the current row and passed to GetMenuInfo so the
        /// same item is reselected.
        /// </summary>
        private void gvMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                string classID = "";
                if (tvClass.SelectedNode.Text.Trim() != "全部分类")
                {
                    classID = tvClass.SelectedNode.Tag.ToString();
                }
                GoodsCS menuS = new GoodsCS(classID, gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                if (menuS.ShowDialog() != DialogResult.No)
                {
                    GetMenuInfo(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    GetSubMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens GoodsG for the current MenuID and reloads only the spec grid afterwards. The goods
        /// list is not reloaded.
        /// </summary>
        private void btnSubAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                GoodsG goods = new GoodsG(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                if (goods.ShowDialog() != DialogResult.No)
                {
                    GetSubMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same flow as a double-click: GoodsCS gets the selected classID (empty for the root) and
        /// the current MenuID, and the item is reselected by MenuID once the dialog returns
        /// anything but No.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                string classID = "";
                if (tvClass.SelectedNode.Text.Trim() != "全部分类")
                {
                    classID = tvClass.SelectedNode.Tag.ToString();
                }
                GoodsCS menuS = new GoodsCS(classID, gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                if (menuS.ShowDialog() != DialogResult.No)
                {
                    GetMenuInfo(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    GetSubMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 删除商品档案
        /// 
        /// 本地数据库
        /// TBMenuList-菜品基本信息表
        /// TBMenuSpeck-菜品规格信息表
        /// TBMenuUnitList-菜品套餐信息表
        /// 
        /// 美食网
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            // Removes the item from local tables and then from each configured external target.
            // Any failed external step returns early, after the local rows are already gone, and
            // skips the success message and the reload.
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    this.ShowMsg("请选择要进行删除的商品信息！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前商品信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string menuIdLiteral = EscapeLiteral(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    // The classId is read before the item row is deleted, because the Eleme
                    // category lookup below needs it and the row no longer exists afterwards.
                    // ExecuteScalar's result is turned into a string right away.
                    string classId = SqlHelper.ExecuteScalar("select classId from tbMenulist where menuid='" + menuIdLiteral + "'").ToString();
                    strCom = "DELETE FROM TBMenuList WHERE MenuID='" + menuIdLiteral + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    strCom = "DELETE FROM TBMenuSpeck WHERE MenuID='" + menuIdLiteral + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    // Rows in TBMenuGoods and TBMenuCompose store IDs with one extra trailing
                    // character, so the last character is cut off before comparing. For example, a
                    // stored "10011" matches menu "1001". A row goes when either of its two ID
                    // columns matches.
                    this.strCom = "DELETE FROM TBMenuGoods WHERE substr(MenuID,1,length(MenuID)-1)='" + menuIdLiteral
                       + "' OR substr(GoodsID,1,length(GoodsID)-1)='" + menuIdLiteral + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    this.strCom = "DELETE FROM TBMenuCompose WHERE substr(MenuID,1,length(MenuID)-1)='" + menuIdLiteral
                       + "' OR substr(SubMenuID,1,length(SubMenuID)-1)='" + menuIdLiteral + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    // Meituan sync runs only when an auth token is set. Upload_Meituan's return
                    // value is not checked here.
                    if (ParamInfo.MEITUAN_WAIMAI != "")//美团外卖同步
                    {
                        Upload_Meituan(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                    }
                    // Eleme sync needs both a token and a shop id. It maps the local class to the
                    // Eleme category id, then finds the goods id by MenuID and name, then deletes
                    // it. An empty category id, a null goods lookup or a delete result other than
                    // "0" stops with an error box.
                    if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                    {
                        //先获取该菜品对应的饿了么菜品分类Id
                        string msl = HttpUtilsHelper.GetElemeCategoriId(classId);
                        if (msl == "")
                        {
                            MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + msl);
                            return;
                        }
                        //获取该菜品对应的饿了么菜品Id
                        JObject jsonlst = HttpUtilsHelper.GetElemeGoodsId(msl, gvMenu.CurrentRow.Cells["MenuID"].Value.ToString(), gvMenu.CurrentRow.Cells["MenuName0"].Value.ToString());
                        if (jsonlst == null)
                        {
                            MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + msl);
                            return;
                        }
                        //删除饿了么菜品
                        msl = HttpUtilsHelper.DeleteElemeGoods(jsonlst["id"].ToString());
                        if (msl != "0")
                        {
                            MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + msl);
                            return;
                        }
                    }
                    // In online mode, posts flg "3" with the MenuID to the server's SetMenuInfo
                    // endpoint. The response is not checked.
                    if (ParamInfo.LOGIN_GUBUM == 3)//线上服务器同步
                    {
                        NameValueCollection param = new NameValueCollection();
                        param.Add("shopID", ParamInfo.VPN_ID);
                        param.Add("flg", "3");
                        param.Add("MenuID", gvMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                        string response = LoadingYun(param, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/SetMenuInfo/0");
                    }
                    ShowMsg("商品信息删除成功！");
                    // Reloads with "D", so no row is explicitly focused after the delete.
                    GetMenuInfo("D");
                    GetSubMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 美团外卖菜品信息删除
        /// </summary>
        /// <param name="id"></param>
        private string Upload_Meituan(string id)
        {

            // Returns "1" only when the response text is exactly {"data":"ok"}. Any other response
            // text is returned as is, and a thrown exception returns its message.
            string flag = "0";//0美团服务器同步失败
            string timeStamp = GetTimeStamp();
            string sigk = "";
            timeStamp = GetTimeStamp();
            // The signature input is the key followed by each parameter name and value in
            // alphabetical name order (appAuthToken, charset, eDishCode, ePoiId, timestamp). It is
            // then SHA-1 hashed by sha1s and lowercased. Changing a parameter means changing both
            // this string and the collection below.
            sigk = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8eDishCode" + id + "ePoiId" + ParamInfo.VPN_ID + "timestamp" + timeStamp).ToLower();
            NameValueCollection param1 = new NameValueCollection();
            param1.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
            param1.Add("charset", "UTF-8");
            param1.Add("timestamp", timeStamp);
            param1.Add("sign", sigk);
            param1.Add("ePoiId", ParamInfo.VPN_ID);
            param1.Add("eDishCode", id);
            try
            {
                string response1 = LoadingYun(param1, "https://api.open.cater.meituan.com/waimai/dish/delete");
                if (response1 == "{\"data\":\"ok\"}")
                {
                    flag = "1";
                }
                else
                {
                    flag = response1;
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return flag;
        }
        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // Keeps the current class and the search text, reloads the list focused on the first
            // row, and then reloads the specs.
            isFist = 1;
            GetMenuInfo("F");
            this.GetSubMenuInfo();
            isFist = 0;
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Swaps the button's background image back for the normal state, and MouseMove below
            // sets the hover image.
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When the search button gets focus, for example by Tab, focus is sent straight back
            // to the search box.
            this.txtID.Focus();
        }
        /// <summary>
        /// 添加商品类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The parent of the new class is chosen from the selection. The root gives "", a
            // top-level class gives its own id, and a child class gives its parent's id, so new
            // classes are never placed more than two levels deep.
            string ParentID;
            if (tvClass.SelectedNode.Text.Trim() == "全部分类")
            {
                ParentID = "";
            }
            else if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
            {
                ParentID = tvClass.SelectedNode.Tag.ToString();
            }
            else
            {
                ParentID = tvClass.SelectedNode.Parent.Tag.ToString();
            }
            ClassS classS = new ClassS(ParentID, "");
            if (classS.ShowDialog() != DialogResult.No)
            {
                // Rebuilding the tree selects the root, so AfterSelect is suppressed and the grids
                // are loaded explicitly once.
                isFist = 1;
                GetClassInfo();
                GetMenuInfo("F");
                GetSubMenuInfo();
                isFist = 0;
            }
        }
        /// <summary>
        /// 编辑商品类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // For a top-level class, ParentID is passed as "", not the class's own id. For a child
            // class it is the parent's Tag. Selecting the root only shows a prompt.
            string ParentID;
            if (tvClass.SelectedNode.Text.Trim() == "全部分类")
            {
                ParentID = "";
                MessageBox.Show("请选择要修改商品类信息！");
            }
            else
            {
                string ClassID;
                if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
                {
                    ParentID = "";
                    ClassID = tvClass.SelectedNode.Tag.ToString();
                }
                else
                {
                    ParentID = tvClass.SelectedNode.Parent.Tag.ToString();
                    ClassID = tvClass.SelectedNode.Tag.ToString();
                }

                ClassS classS = new ClassS(ParentID, ClassID);
                if (classS.ShowDialog() != DialogResult.No)
                {
                    isFist = 1;
                    GetClassInfo();
                    GetMenuInfo("F");
                    GetSubMenuInfo();
                    isFist = 0;
                }
            }
        }
        /// <summary>
        /// 删除商品类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Both branches below set the same values. The root node cannot be deleted.
            string ClassID;
            string ClassName = "";
            if (tvClass.SelectedNode.Text.Trim() == "全部分类")
            {
                MessageBox.Show("请选择要删除商品类信息！");
                return;
            }
            if (tvClass.SelectedNode.Parent.Text.Trim() == "全部分类")
            {
                ClassID = tvClass.SelectedNode.Tag.ToString();
                ClassName = tvClass.SelectedNode.Text.ToString();
            }
            else
            {
                ClassID = tvClass.SelectedNode.Tag.ToString();
                ClassName = tvClass.SelectedNode.Text.ToString();
            }
            // Items filed under this class or any of its child classes are counted.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBMenuList where ClassID=" + ClassID + " or ClassID in (select ClassID from TBMenuClass where ParentID=" + ClassID + ")")) > 0)
            {
                MessageBox.Show("当前商品类下面有菜品信息，不能删除此商品类！");
                return;
            }
            if (MessageBox.Show("您确定要删除当前商品分类信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Deletes the class and every class whose ParentID is the class. For a top-level
                // class, that covers its children and the class row itself.
                strCom = "DELETE FROM TBMenuClass WHERE ClassID=" + ClassID + " or ParentID=" + ClassID;
                SqlHelper.ExecuteNonQuery(strCom);
                if (ParamInfo.MEITUAN_WAIMAI != "")//美团外卖同步
                {
                    string timeStamp = GetTimeStamp();
                    // Signs the category-delete call with its parameters in alphabetical name
                    // order (appAuthToken, catName, charset, timestamp). The category is
                    // identified by the node's display text, which is still readable here because
                    // the tree has not been rebuilt yet.
                    string sigk = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "catName" + tvClass.SelectedNode.Text.ToString() + "charsetUTF-8" + "timestamp" + timeStamp).ToLower();
                    NameValueCollection param = new NameValueCollection();
                    param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    param.Add("charset", "UTF-8");
                    param.Add("timestamp", timeStamp);
                    param.Add("sign", sigk);
                    param.Add("catName", tvClass.SelectedNode.Text.ToString());
                    try
                    {
                        string response = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/dish/deleteCat");
                        if (response == "{\"data\":\"ok\"}")
                        {
                        }
                        else
                        {
                            MessageBox.Show("美团服务器同步失败！");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("美团服务器同步失败！");
                    }
                }
                // The category lookup takes the local ClassID. An empty id or a delete result
                // other than "0" returns before the tree is rebuilt, so the deleted class stays
                // visible until the next reload.
                if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                {
                    //获取对应的饿了么菜品分类id
                    string msl = HttpUtilsHelper.GetElemeCategoriId(ClassID);
                    if (msl == "")
                    {
                        MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + msl);
                        return;
                    }
                    //删除饿了么菜品分类
                    msl = HttpUtilsHelper.DeleteElemeCategori(msl);
                    if (msl != "0")
                    {
                        MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + msl);
                        return;
                    }
                }
                // In online mode, any non-empty response from SetMenuClass is reported as a
                // failure.
                if (ParamInfo.LOGIN_GUBUM == 3)//线上服务器同步
                {
                    NameValueCollection param = new NameValueCollection();
                    param.Add("shopID", ParamInfo.VPN_ID);
                    param.Add("flg", "3");
                    param.Add("ClassID", ClassID);
                    string response = LoadingYun(param, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/SetMenuClass/0");
                    if (response != "")
                    {
                        MessageBox.Show("美食网菜品同步失败！");
                    }
                }
                ShowMsg("商品分类信息删除成功！");

                isFist = 1;
                GetClassInfo();
                GetMenuInfo("F");
                GetSubMenuInfo();
                isFist = 0;
            }
        }
        /// <summary>
        /// Returns the SHA-1 of the UTF-8 bytes as Base64. For example, "abc" gives
        /// "qZk+NkcGgWq6PiVxeFDCbJzQ2J0=".
        /// </summary>
        public string EncryptToSHA1(string str)
        {
            System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            byte[] str1 = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] str2 = sha1.ComputeHash(str1);
            sha1.Clear();
            (sha1 as IDisposable).Dispose();
            return Convert.ToBase64String(str2);
        }
        /// <summary>
        /// Returns the SHA-1 digest as uppercase hex, 40 characters long, and the signing callers
        /// lowercase it.
        /// </summary>
        public string sha1s(string str)
        {
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToUpper();
        }
        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, and turns null into "".
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Gives whole seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the fractional
        /// seconds to the nearest whole value, with ties to the even number, rather than cutting
        /// them off.
        /// </summary>
        public static string GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        /// <summary>
        /// 导出电子秤商品信息到txt文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheng_Click(object sender, EventArgs e)
        {
            // The left join yields one row per spec, so an item with two specs is written twice,
            // and an item with no spec gets an empty price.
            this.strCom = "SELECT A.MenuID,A.MenuName0,A.QueryID,B.SPrice FROM TBMenuList A left join TBMenuSpeck B on A.MenuID=B.MenuID  WHERE  A.ClassID>3 and A.IsSeason=1";
            DataTable dt = SqlHelper.ExecuteTables(this.strCom);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(" 没有数据可供导出！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SaveFileDialog save = new SaveFileDialog();
            save.DefaultExt = "txt";
            save.Filter = "microsoft office execl files (*.txt)|*.txt";
            save.FilterIndex = 0;
            save.RestoreDirectory = true;
            save.Title = "导出数据到txt文件";
            save.ShowDialog();
            // The dialog's result is not read. A cancel is detected by the empty FileName.
            if (save.FileName.Trim() == "") return; //被点了取消

            string strData = "";
            int j = 1;
            int iErr = 0;
            int z = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Skips items whose MenuID is longer than 6 characters or does not parse as an
                // int. The sequence number j counts only the lines that are written.
                if (dt.Rows[i]["MenuID"].ToString().Length > 6 || !int.TryParse(dt.Rows[i]["MenuID"].ToString(), out z))
                {
                    iErr = 1;
                    continue;
                }
                // Each line is "seq|6-digit MenuID|name|price|9" followed by CRLF. For example,
                // the first item with MenuID "123", a name and a price of 12.5 gives
                // "1|000123|name|12.5|9".
                strData = strData + j.ToString() + "|";
                strData = strData + Convert.ToInt32(dt.Rows[i]["MenuID"].ToString()).ToString("000000") + "|";
                strData = strData + dt.Rows[i]["MenuName0"].ToString()  + "|";
                strData = strData + dt.Rows[i]["SPrice"].ToString()  + "|";
                strData =strData+"9\r\n" ;
                j++;
            }
            // If every row was skipped, the same no-data message is shown instead of writing an
            // empty file.
            if (strData.Trim().Length == 0)
            {
                MessageBox.Show(" 没有数据可供导出！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Encoding.UTF8 makes File.WriteAllText start the file with a UTF-8 byte order mark.
            File.WriteAllText(save.FileName, strData, Encoding.UTF8);
            MessageBox.Show("导出成功！");
        }

        /// <summary>
        /// Uses the first spec row's SPrice, formatted with one decimal place, then "/" and the
        /// unit name. For example, a price of 8 and unit "kg" print "8.0/kg". An item with no spec
        /// rows makes Rows[0] throw, and the error box shows the message.
        /// </summary>
        private void btnJiage_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                this.strCom = "SELECT SPrice FROM TBMenuSpeck  WHERE MenuID='" + EscapeLiteral(gvMenu.CurrentRow.Cells["MenuID"].Value.ToString())+"'";
                DataTable dt = SqlHelper.ExecuteTables(this.strCom);
                this.PrintPriceTag(gvMenu.CurrentRow.Cells["MenuName0"].Value.ToString(), Convert.ToDecimal(dt.Rows[0]["SPrice"]).ToString("0.0") + "/" + gvMenu.CurrentRow.Cells["UnitName"].Value.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which holds imageList1, before the base
        /// form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the tree's AfterSelect, the goods grid's click and
        /// double-click, and every button handler. It sets txtID.MaxLength to 4, which caps the
        /// search keyword at 4 characters. The two grids are read-only and allow one full-row
        /// selection at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GoodsC));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.gbType = new System.Windows.Forms.GroupBox();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSubAdd = new TortaVo.Common.Controls.ImageButton();
            this.gvMenu = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QueryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsSale = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsCompo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsStock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsDiscount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsStop = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsService = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsShowClient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RemarkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.btnJiage = new System.Windows.Forms.ToolStripButton();
            this.btnCheng = new System.Windows.Forms.ToolStripButton();
            this.gvSubMenu = new System.Windows.Forms.DataGridView();
            this.pbMenuImg = new System.Windows.Forms.PictureBox();
            this.SpeckName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbType.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuImg)).BeginInit();
            this.SuspendLayout();
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.tvClass);
            this.gbType.Controls.Add(this.toolStrip1);
            this.gbType.Location = new System.Drawing.Point(2, 2);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(220, 564);
            this.gbType.TabIndex = 0;
            this.gbType.TabStop = false;
            this.gbType.Text = "商品类信息";
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(6, 75);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new System.Drawing.Size(207, 477);
            this.tvClass.TabIndex = 1;
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "folder.png");
            this.imageList1.Images.SetKeyName(2, "page.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStrip1.Location = new System.Drawing.Point(17, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(200, 70);
            this.toolStrip1.TabIndex = 35;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Font = new System.Drawing.Font("宋体", 1F);
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(54, 49);
            this.toolStripButton1.Text = "新建商品类";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(54, 49);
            this.toolStripButton2.Text = "修改商品类";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(54, 49);
            this.toolStripButton3.Text = "删除商品类";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.txtID);
            this.gbGoods.Controls.Add(this.lbID);
            this.gbGoods.Controls.Add(this.btnFind);
            this.gbGoods.Controls.Add(this.btnSubAdd);
            this.gbGoods.Controls.Add(this.gvMenu);
            this.gbGoods.Controls.Add(this.tsBtn0);
            this.gbGoods.Controls.Add(this.gvSubMenu);
            this.gbGoods.Controls.Add(this.pbMenuImg);
            this.gbGoods.Location = new System.Drawing.Point(228, 2);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(557, 564);
            this.gbGoods.TabIndex = 13;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(343, 39);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(148, 21);
            this.txtID.TabIndex = 127;
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Location = new System.Drawing.Point(341, 21);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(95, 12);
            this.lbID.TabIndex = 128;
            this.lbID.Text = "商品代码/拼音码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(498, 17);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 126;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // btnSubAdd
            // 
            this.btnSubAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSubAdd.BackgroundImage")));
            this.btnSubAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubAdd.FlatAppearance.BorderSize = 0;
            this.btnSubAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSubAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubAdd.ForeColor = System.Drawing.Color.White;
            this.btnSubAdd.Location = new System.Drawing.Point(220, 370);
            this.btnSubAdd.Name = "btnSubAdd";
            this.btnSubAdd.Size = new System.Drawing.Size(95, 22);
            this.btnSubAdd.TabIndex = 35;
            this.btnSubAdd.Text = "规格管理";
            this.btnSubAdd.UseVisualStyleBackColor = true;
            this.btnSubAdd.Click += new System.EventHandler(this.btnSubAdd_Click);
            // 
            // gvMenu
            // 
            this.gvMenu.AllowUserToAddRows = false;
            this.gvMenu.AllowUserToDeleteRows = false;
            this.gvMenu.AllowUserToOrderColumns = true;
            this.gvMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName0,
            this.MenuName1,
            this.QueryID,
            this.ClassName,
            this.UnitName,
            this.Rate,
            this.IsSale,
            this.IsCompo,
            this.IsStock,
            this.IsDiscount,
            this.IsStop,
            this.IsService,
            this.IsShowClient,
            this.RemarkName,
            this.colAuto});
            this.gvMenu.EnableHeadersVisualStyles = false;
            this.gvMenu.Location = new System.Drawing.Point(6, 75);
            this.gvMenu.MultiSelect = false;
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.ReadOnly = true;
            this.gvMenu.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMenu.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenu.RowTemplate.Height = 23;
            this.gvMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenu.Size = new System.Drawing.Size(545, 281);
            this.gvMenu.TabIndex = 14;
            this.gvMenu.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseClick);
            this.gvMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseDoubleClick);
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "商品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "商品名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.Width = 150;
            // 
            // MenuName1
            // 
            this.MenuName1.DataPropertyName = "MenuName1";
            this.MenuName1.HeaderText = "菜品名称(外)";
            this.MenuName1.Name = "MenuName1";
            this.MenuName1.ReadOnly = true;
            this.MenuName1.Visible = false;
            this.MenuName1.Width = 150;
            // 
            // QueryID
            // 
            this.QueryID.DataPropertyName = "QueryID";
            this.QueryID.HeaderText = "拼音码";
            this.QueryID.Name = "QueryID";
            this.QueryID.ReadOnly = true;
            this.QueryID.Width = 120;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品分类";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 150;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "计量单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "Rate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.Rate.DefaultCellStyle = dataGridViewCellStyle3;
            this.Rate.HeaderText = "提成";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Width = 70;
            // 
            // IsSale
            // 
            this.IsSale.DataPropertyName = "IsSale";
            this.IsSale.HeaderText = "原材料";
            this.IsSale.Name = "IsSale";
            this.IsSale.ReadOnly = true;
            this.IsSale.Width = 60;
            // 
            // IsCompo
            // 
            this.IsCompo.DataPropertyName = "IsCompo";
            this.IsCompo.HeaderText = "套餐";
            this.IsCompo.Name = "IsCompo";
            this.IsCompo.ReadOnly = true;
            this.IsCompo.Width = 60;
            // 
            // IsStock
            // 
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "库存";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Width = 60;
            // 
            // IsDiscount
            // 
            this.IsDiscount.DataPropertyName = "IsDiscount";
            this.IsDiscount.HeaderText = "打折";
            this.IsDiscount.Name = "IsDiscount";
            this.IsDiscount.ReadOnly = true;
            this.IsDiscount.Width = 60;
            // 
            // IsStop
            // 
            this.IsStop.DataPropertyName = "IsStop";
            this.IsStop.HeaderText = "停售";
            this.IsStop.Name = "IsStop";
            this.IsStop.ReadOnly = true;
            this.IsStop.Width = 60;
            // 
            // IsService
            // 
            this.IsService.DataPropertyName = "IsService";
            this.IsService.HeaderText = "服务费";
            this.IsService.Name = "IsService";
            this.IsService.ReadOnly = true;
            this.IsService.Width = 60;
            // 
            // IsShowClient
            // 
            this.IsShowClient.DataPropertyName = "IsShowClient";
            this.IsShowClient.HeaderText = "终端显示";
            this.IsShowClient.Name = "IsShowClient";
            this.IsShowClient.ReadOnly = true;
            this.IsShowClient.Width = 60;
            // 
            // RemarkName
            // 
            this.RemarkName.DataPropertyName = "RemarkName";
            this.RemarkName.HeaderText = "口味备注";
            this.RemarkName.Name = "RemarkName";
            this.RemarkName.ReadOnly = true;
            this.RemarkName.Width = 200;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "Column1";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel,
            this.btnJiage,
            this.btnCheng});
            this.tsBtn0.Location = new System.Drawing.Point(7, 17);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(308, 70);
            this.tsBtn0.TabIndex = 34;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建商品类";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改商品类";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除商品类";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnJiage
            // 
            this.btnJiage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnJiage.Image = ((System.Drawing.Image)(resources.GetObject("btnJiage.Image")));
            this.btnJiage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnJiage.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnJiage.Name = "btnJiage";
            this.btnJiage.Size = new System.Drawing.Size(54, 49);
            this.btnJiage.Text = "打印货架价签";
            this.btnJiage.Click += new System.EventHandler(this.btnJiage_Click);
            // 
            // btnCheng
            // 
            this.btnCheng.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCheng.Image = ((System.Drawing.Image)(resources.GetObject("btnCheng.Image")));
            this.btnCheng.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheng.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnCheng.Name = "btnCheng";
            this.btnCheng.Size = new System.Drawing.Size(54, 49);
            this.btnCheng.Text = "导出电子秤商品信息";
            this.btnCheng.Click += new System.EventHandler(this.btnCheng_Click);
            // 
            // gvSubMenu
            // 
            this.gvSubMenu.AllowUserToAddRows = false;
            this.gvSubMenu.AllowUserToDeleteRows = false;
            this.gvSubMenu.AllowUserToOrderColumns = true;
            this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SpeckName,
            this.SPrice,
            this.CPrice,
            this.MPrice,
            this.dataGridViewTextBoxColumn5});
            this.gvSubMenu.EnableHeadersVisualStyles = false;
            this.gvSubMenu.Location = new System.Drawing.Point(220, 398);
            this.gvSubMenu.MultiSelect = false;
            this.gvSubMenu.Name = "gvSubMenu";
            this.gvSubMenu.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvSubMenu.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvSubMenu.RowTemplate.Height = 23;
            this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSubMenu.Size = new System.Drawing.Size(329, 154);
            this.gvSubMenu.TabIndex = 15;
            // 
            // pbMenuImg
            // 
            this.pbMenuImg.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbMenuImg.ErrorImage")));
            this.pbMenuImg.Image = global::TortaVo.Properties.Resources.NoPic;
            this.pbMenuImg.Location = new System.Drawing.Point(7, 366);
            this.pbMenuImg.Name = "pbMenuImg";
            this.pbMenuImg.Size = new System.Drawing.Size(207, 186);
            this.pbMenuImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMenuImg.TabIndex = 13;
            this.pbMenuImg.TabStop = false;
            // 
            // SpeckName
            // 
            this.SpeckName.DataPropertyName = "SpeckName";
            this.SpeckName.HeaderText = "规格名称";
            this.SpeckName.Name = "SpeckName";
            this.SpeckName.ReadOnly = true;
            this.SpeckName.Width = 150;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.SPrice.HeaderText = "销售价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.CPrice.DefaultCellStyle = dataGridViewCellStyle8;
            this.CPrice.HeaderText = "成本价";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.MPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.MPrice.HeaderText = "外卖价";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // GoodsC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(789, 562);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.gbType);
            this.Name = "GoodsC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品信息管理";
            this.Load += new System.EventHandler(this.GoodsC_Load);
            this.gbType.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbGoods.ResumeLayout(false);
            this.gbGoods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenuImg)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
