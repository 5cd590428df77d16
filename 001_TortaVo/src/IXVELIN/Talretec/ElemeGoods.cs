/*
 * Pairs dishes in the local menu database with items in the Eleme shop, through the signed JSON
 * calls the Eleme open API takes. Load and getList put local dishes of the chosen local
 * subcategory into tbZalnotia (left grid) and the platform items of the chosen platform
 * subcategory into tbMeituan (right grid), pairing an item with a dish when its spec extendCode
 * decodes to that dish's MenuID. The buttons only move values between the two tables, and changing
 * a combo rebuilds both. btnOK sends pairings and new items through HttpUtilsHelper, sets
 * IsShowClient, and then UP_MSW builds a cleared database copy and uploads it with Upload_Request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Wang;
using Newtonsoft.Json.Linq;
using System.Configuration;
using System.Security.Cryptography;
using System.Data.SQLite;


namespace TortaVo.IXVELIN.Talretec
{
    /// <summary>
    /// 饿了么菜品分类映射
    /// </summary>
    public partial class ElemeGoods : BaseForm
    {
        //获取饿了么菜品分类
        JArray arrClass;
        /// <summary>
        /// Set to 1 while Load fills the combos, so the SelectedIndexChanged handlers that fire on
        /// each DataSource assignment return at once instead of calling getList with half-built
        /// lists. Only the last line of Load sets it back to 0, so a Load that returns early leaves
        /// every combo handler doing nothing.
        /// </summary>
        int sflg = 0;
        /// <summary>
        /// Left grid's table: MenuName and MenuID10 (local MenuID as text) from TBMenuList, plus
        /// MenuID11 (paired platform item id) and MenuID12 (decoded extendCode), which start empty
        /// and are filled by pairing.
        /// </summary>
        DataTable tbZalnotia = new DataTable();
        /// <summary>
        /// Right grid's table: MenuName2, MenuID20 (local MenuID, set only on rows that came from
        /// the left grid), MenuID21 (platform item id, empty for dishes queued for creation) and
        /// MenuID22 (decoded extendCode).
        /// </summary>
        DataTable tbMeituan = new DataTable();
        /// <summary>
        /// The platform items of the selected subcategory as last listed, keyed by item id.
        /// </summary>
        Dictionary<string, JObject> dict;
        public ElemeGoods()
        {
            InitializeComponent();
        }

        private void ElemeGoods_Load(object sender, EventArgs e)
        {
            sflg=1;
            //取得本地菜品分类
            DataTable tb;
            // Top-level local categories are the rows whose ClassID equals their ParentID. Binding
            // sets the first row as selected, and the next query reads its SelectedValue.
            tb = SqlHelper.ExecuteTables("select  ClassID,ClassName0 ClassName from TBMenuClass where ClassID>1 and UseYn=0 and ClassID=ParentID order by ClassName0");
            cmbClassH.DataSource = tb;
            cmbClassH.DisplayMember = "ClassName";
            cmbClassH.ValueMember = "ClassID";
            // With no local category SelectedValue would be null below, so loading stops here and
            // both grids stay empty.
            if (tb.Rows.Count == 0) return;

            tb = SqlHelper.ExecuteTables("select  ClassID,ClassName0 ClassName from TBMenuClass where ClassID>1 and UseYn=0 and ParentID=" + cmbClassH.SelectedValue.ToString() + " order by ClassName0");
            cmbClassH1.DataSource = tb;
            cmbClassH1.DisplayMember = "ClassName";
            cmbClassH1.ValueMember = "ClassID";

            //饿了么
            string timestamp = GetTimeStamp();
            // The signature is the hash of the action name, the token, each parameter as key=value
            // in alphabetical key order (app_key with its value in quotes), and the app secret,
            // all joined with no separators. The same timestamp must go into metas below, or the
            // signed text and the request disagree.
            string sh1 = sha1s("eleme.product.category.getShopCategoriesWithChildren" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"shopId=" + ParamInfo.ELEME_SHOPID + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();

            string jsonstr;
            jsonstr = "{";
            jsonstr = jsonstr + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            jsonstr = jsonstr + "\"nop\":\"1.0.0\",";
            jsonstr = jsonstr + "\"metas\":{";
            jsonstr = jsonstr + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            // timestamp and shopId are written without quotes, so they must be plain numbers for
            // the body to be the intended JSON.
            jsonstr = jsonstr + "\"timestamp\":" + timestamp + "";
            jsonstr = jsonstr + " },";
            jsonstr = jsonstr + "\"params\":{";
            jsonstr = jsonstr + "\"shopId\":" + ParamInfo.ELEME_SHOPID;
            jsonstr = jsonstr + " },";
            jsonstr = jsonstr + "\"action\":\"eleme.product.category.getShopCategoriesWithChildren\",";
            // Each request gets a fresh GUID as its id.
            jsonstr = jsonstr + "\"id\":\"" + System.Guid.NewGuid().ToString() + "\",";
            jsonstr = jsonstr + "\"signature\":\"" + sh1 + "\"";
            jsonstr = jsonstr + " }";
            //饿了么getShopCategoriesWithChildren
            string ret = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", jsonstr);
            JObject jsondata = JObject.Parse(ret);
            // A JSON null error turns into "" here, so only a real error object makes it show its
            // message and abandon the rest of loading.
            if (jsondata["error"].ToString() != "")
            {
                MessageBox.Show(jsondata["error"]["message"].ToString());
                return;
            }

            // Each element is a top-level platform category with name, id and a children array of
            // subcategories.
            arrClass = (JArray)jsondata["result"];
            tb = new DataTable();
            DataColumn column = new DataColumn("ClassId");
            tb.Columns.Add(column);
            column = new DataColumn("ClassName");
            tb.Columns.Add(column);
            string subc="";
            for (int i = 0; i < arrClass.Count; i++)
            {
                JObject jdata=(JObject)arrClass[i];
                DataRow row = tb.NewRow();
                row["ClassName"] =jdata["name"].ToString();
                row["ClassId"] = jdata["id"].ToString();
                tb.Rows.Add(row);
                // Only the first category's children are kept, because binding the combo below
                // selects row 0 and cmbClassE1 must list that category's subcategories.
                if (i == 0)
                {
                    subc = jdata["children"].ToString();
                }
            }
            tb.AcceptChanges();
            cmbClassE.DataSource = tb;
            cmbClassE.DisplayMember = "ClassName";
            cmbClassE.ValueMember = "ClassID";
            // With no platform categories SelectedValue would be null, so loading stops before any
            // item request.
            if (tb.Rows.Count == 0) return;
            tb = new DataTable();
            column = new DataColumn("ClassId");
            tb.Columns.Add(column);
            column = new DataColumn("ClassName");
            tb.Columns.Add(column);
            // A category with no children ("[]") is offered as its own only subcategory, so
            // getItemsByCategoryId is then asked for the top-level id itself.
            if (subc == "[]")
            {
                DataRow row1 = tb.NewRow();
                row1["ClassName"] = cmbClassE.Text;
                row1["ClassId"] = cmbClassE.SelectedValue.ToString();
                tb.Rows.Add(row1);
            }
            else
            {
                JArray arrchild = JArray.Parse(subc);
                for (int i = 0; i < arrchild.Count; i++) 
                {
                    JObject jdata = (JObject)arrchild[i];
                    DataRow row1 = tb.NewRow();
                    row1["ClassName"] = jdata["name"].ToString();
                    row1["ClassId"] = jdata["id"].ToString();
                    tb.Rows.Add(row1);
                }
            }
            tb.AcceptChanges();
            cmbClassE1.DataSource = tb;
            cmbClassE1.DisplayMember = "ClassName";
            cmbClassE1.ValueMember = "ClassID";
            //取得本地菜品映射信息
            tbZalnotia = SqlHelper.ExecuteTables("select  MenuName0 MenuName,MenuID || '' MenuID10,'' MenuID11,'' MenuID12 from TBMenuList where ClassID<>1 AND ClassID<>3 AND IsSale=1 and ClassID=" + cmbClassH1.SelectedValue.ToString() + " order by MenuName0");
            tbMeituan = new DataTable();
            column = new DataColumn("MenuName2");
            tbMeituan.Columns.Add(column);
            column = new DataColumn("MenuID20");
            tbMeituan.Columns.Add(column);
            column = new DataColumn("MenuID21");
            tbMeituan.Columns.Add(column);
            column = new DataColumn("MenuID22");
            tbMeituan.Columns.Add(column);
            //取得饿了么商品列表
            sh1 = sha1s("eleme.product.item.getItemsByCategoryId" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"categoryId=" + cmbClassE1.SelectedValue.ToString() + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();

            jsonstr = "{";
            jsonstr = jsonstr + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            jsonstr = jsonstr + "\"nop\":\"1.0.0\",";
            jsonstr = jsonstr + "\"metas\":{";
            jsonstr = jsonstr + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            jsonstr = jsonstr + "\"timestamp\":" + timestamp + "";
            jsonstr = jsonstr + " },";
            jsonstr = jsonstr + "\"params\":{";
            jsonstr = jsonstr + "\"categoryId\":" + cmbClassE1.SelectedValue.ToString();
            jsonstr = jsonstr + " },";
            jsonstr = jsonstr + "\"action\":\"eleme.product.item.getItemsByCategoryId\",";
            jsonstr = jsonstr + "\"id\":\"" + System.Guid.NewGuid().ToString() + "\",";
            jsonstr = jsonstr + "\"signature\":\"" + sh1 + "\"";
            jsonstr = jsonstr + " }";
            //饿了么getItemsByCategoryId
            ret = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", jsonstr);
            // The result is an object whose values are the items, keyed by item id. Only the first
            // spec of each item is read.
            JObject jobj = JObject.Parse(JObject.Parse(ret)["result"].ToString());
            // Keeping the item objects lets btnOK hand the whole platform item for a paired id to
            // UpdateElemeGoods without another request.
            dict = ((JToken)jobj).ToObject<Dictionary<string, JObject>>(); 
            string sEname = "";
            // An item is either listed on the right unpaired (blank or undecodable extendCode),
            // paired onto the left row whose MenuID10 equals the decoded code, or listed on the
            // right with its decoded code when no local dish in this subcategory has that id.
            foreach (JObject value in dict.Values)
            {
                JArray arr = (JArray)value["specs"];
                if (((JObject)arr[0])["extendCode"].ToString().Trim() == "")
                {
                    DataRow row1 = tbMeituan.NewRow();
                    row1["MenuName2"] = value["name"].ToString();
                    row1["MenuID21"] = value["id"].ToString();
                    row1["MenuID22"] = "";
                    tbMeituan.Rows.Add(row1);
                }
                else
                {
                    // UpdateElemeGoods writes extendCode as MenuID + SpeckID and weight as SpeckID,
                    // so the weight is cut off the end and the rest is the local MenuID. For
                    // example, "102534" with weight 34 gives "1025". A code that does not end in
                    // the weight loses its last character only. A code equal to the weight gives
                    // "", and the item is listed as unpaired.
                    string code = ((JObject)arr[0])["extendCode"].ToString(), weight = ((JObject)arr[0])["weight"].ToString();
                    sEname = code.Substring(0, code.Length - (code.EndsWith(weight) ? weight.Length : 1));
                    if (sEname == "")
                    {
                        DataRow row1 = tbMeituan.NewRow();
                        row1["MenuName2"] = value["name"].ToString();
                        row1["MenuID21"] = value["id"].ToString();
                        row1["MenuID22"] = "";
                        tbMeituan.Rows.Add(row1);
                    }
                    else
                    {
                        // If several left rows matched only the first would be paired; the item
                        // then does not appear on the right.
                        DataRow[] drs = tbZalnotia.Select("MenuID10='" + sEname + "'");
                        if (drs.Length > 0)
                        {
                            drs[0]["MenuID11"] = value["id"].ToString();
                            drs[0]["MenuID12"] = sEname;
                        }
                        else
                        {
                            DataRow row1 = tbMeituan.NewRow();
                            row1["MenuName2"] = value["name"].ToString();
                            row1["MenuID21"] = value["id"].ToString();
                            row1["MenuID22"] = sEname;
                            tbMeituan.Rows.Add(row1);
                        }
                    }       
                }
            }
            // Accepting here makes the rows Unchanged, so the Delete calls made later by the
            // buttons mark rows as Deleted, and Select then skips them.
            tbMeituan.AcceptChanges();
            tbZalnotia.AcceptChanges();
            gvZalnotia.DataSource = tbZalnotia;
            gvMeituan.DataSource = tbMeituan;
            // Combo events are live again from here.
            sflg = 0;
        }
        /// <summary>
        /// Repeats the item half of Load for the current cmbClassH1 and cmbClassE1 selections with
        /// a new timestamp. Both tables are replaced, so pairings, unpairings and queued dishes not
        /// yet confirmed with btnOK are lost on any combo change.
        /// </summary>
        private void getList()
        {
            //取得本地菜品映射信息
            tbZalnotia = SqlHelper.ExecuteTables("select  MenuName0 MenuName,MenuID || '' MenuID10,'' MenuID11,'' MenuID12 from TBMenuList where ClassID<>1 AND ClassID<>3 AND IsSale=1 and ClassID=" + cmbClassH1.SelectedValue.ToString() + " order by MenuName0");
            tbMeituan = new DataTable();
            DataColumn column = new DataColumn("MenuName2");
            tbMeituan.Columns.Add(column);
            column = new DataColumn("MenuID20");
            tbMeituan.Columns.Add(column);
            column = new DataColumn("MenuID21");
            tbMeituan.Columns.Add(column);
            column = new DataColumn("MenuID22");
            tbMeituan.Columns.Add(column);
            // A fresh timestamp for each listing, unlike Load, which reuses one for both of its
            // calls.
            string timestamp = GetTimeStamp();
            //取得饿了么商品列表
            string sh1 = sha1s("eleme.product.item.getItemsByCategoryId" + ParamInfo.ELEME_TOKEN + "app_key=\"" + ParamInfo.ELEME_KEY + "\"categoryId=" + cmbClassE1.SelectedValue.ToString() + "timestamp=" + timestamp + ParamInfo.ELEME_SECRET).ToUpper();

            string jsonstr;
            jsonstr = "{";
            jsonstr = jsonstr + "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            jsonstr = jsonstr + "\"nop\":\"1.0.0\",";
            jsonstr = jsonstr + "\"metas\":{";
            jsonstr = jsonstr + "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            jsonstr = jsonstr + "\"timestamp\":" + timestamp + "";
            jsonstr = jsonstr + " },";
            jsonstr = jsonstr + "\"params\":{";
            jsonstr = jsonstr + "\"categoryId\":" + cmbClassE1.SelectedValue.ToString();
            jsonstr = jsonstr + " },";
            jsonstr = jsonstr + "\"action\":\"eleme.product.item.getItemsByCategoryId\",";
            jsonstr = jsonstr + "\"id\":\"" + System.Guid.NewGuid().ToString() + "\",";
            jsonstr = jsonstr + "\"signature\":\"" + sh1 + "\"";
            jsonstr = jsonstr + " }";
            //饿了么getItemsByCategoryId
            string ret = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", jsonstr);
            JObject jobj = JObject.Parse(JObject.Parse(ret)["result"].ToString());
            dict = ((JToken)jobj).ToObject<Dictionary<string, JObject>>(); 
            string sEname = "";
            // Same three-way split of items as in Load: unpaired, paired onto a left row, or
            // listed with the code it decodes to.
            foreach (JObject value in dict.Values)
            {
                JArray arr = (JArray)value["specs"];
                if (((JObject)arr[0])["extendCode"].ToString().Trim() == "")
                {
                    DataRow row1 = tbMeituan.NewRow();
                    row1["MenuName2"] = value["name"].ToString();
                    row1["MenuID21"] = value["id"].ToString();
                    row1["MenuID22"] = "";
                    tbMeituan.Rows.Add(row1);
                }
                else
                {
                    string code = ((JObject)arr[0])["extendCode"].ToString(), weight = ((JObject)arr[0])["weight"].ToString();
                    sEname = code.Substring(0, code.Length - (code.EndsWith(weight) ? weight.Length : 1));
                    if (sEname == "")
                    {
                        DataRow row1 = tbMeituan.NewRow();
                        row1["MenuName2"] = value["name"].ToString();
                        row1["MenuID21"] = value["id"].ToString();
                        row1["MenuID22"] = "";
                        tbMeituan.Rows.Add(row1);
                    }
                    else
                    {
                        DataRow[] drs = tbZalnotia.Select("MenuID10='" + sEname + "'");
                        if (drs.Length > 0)
                        {
                            drs[0]["MenuID11"] = value["id"].ToString();
                            drs[0]["MenuID12"] = sEname;
                        }
                        else
                        {
                            DataRow row1 = tbMeituan.NewRow();
                            row1["MenuName2"] = value["name"].ToString();
                            row1["MenuID21"] = value["id"].ToString();
                            row1["MenuID22"] = sEname;
                            tbMeituan.Rows.Add(row1);
                        }
                    }
                }
            }
            tbMeituan.AcceptChanges();
            tbZalnotia.AcceptChanges();
            gvZalnotia.DataSource = tbZalnotia;
            gvMeituan.DataSource = tbMeituan;
        }

        /// <summary>
        /// Queues the selected local dish for creation on the platform: a right-grid row with
        /// MenuID20 set and MenuID21 empty is what btnOK later passes to AddElemeGoods.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gvZalnotia.CurrentRow == null) return;
            // A right row already carrying this MenuID20 means the dish is queued (or was unpaired
            // back) already, so a second row is not added.
            DataRow[] drs = tbMeituan.Select("MenuID20='" + gvZalnotia.CurrentRow.Cells["MenuID10"].Value.ToString() + "'");
            if (drs.Length > 0) return;//存在没有添加

            // A dish already paired to a platform item cannot also be queued as new.
            if (gvZalnotia.CurrentRow.Cells["MenuID11"].Value.ToString().Trim() != "") return;

            DataRow row1 = tbMeituan.NewRow();
            row1["MenuName2"] = gvZalnotia.CurrentRow.Cells["MenuName"].Value.ToString();
            row1["MenuID20"] = gvZalnotia.CurrentRow.Cells["MenuID10"].Value.ToString();
            row1["MenuID21"] = "";
            row1["MenuID22"] = "";
            tbMeituan.Rows.Add(row1);

            ((DataRowView)gvZalnotia.CurrentRow.DataBoundItem).Row["MenuID11"] = "";
            ((DataRowView)gvZalnotia.CurrentRow.DataBoundItem).Row["MenuID12"] = "";
        }

        /// <summary>
        /// Pairs the selected platform item with the selected local dish by copying its item id and
        /// decoded code into the left row, then marks the right row Deleted so it leaves the grid.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (gvMeituan.CurrentRow == null) return;
            if (gvZalnotia.CurrentRow == null) return;
            // A local dish that is already paired must be unpaired before it takes another item.
            if (gvZalnotia.CurrentRow.Cells["MenuID11"].Value.ToString().Trim() != "") return;
            // Rows with no platform item id are dishes queued by btnNew; there is no item to pair
            // them with.
            if (gvMeituan.Rows[gvMeituan.CurrentRow.Index].Cells["MenuID21"].Value.ToString().Trim() == "") return;

            ((DataRowView)gvZalnotia.CurrentRow.DataBoundItem).Row["MenuID11"] = gvMeituan.CurrentRow.Cells["MenuID21"].Value.ToString();
            ((DataRowView)gvZalnotia.CurrentRow.DataBoundItem).Row["MenuID12"] = gvMeituan.CurrentRow.Cells["MenuID22"].Value.ToString();

            ((DataRowView)gvMeituan.CurrentRow.DataBoundItem).Delete();
        }

        /// <summary>
        /// Unpairs the selected local dish. Its item goes back to the right grid carrying both the
        /// local id (MenuID20) and the item id (MenuID21); because MenuID21 is filled, btnOK will
        /// refuse to save until it is paired again or deleted.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gvZalnotia.CurrentRow == null) return;
            // A dish with no paired item has nothing to undo.
            if (((DataRowView)gvZalnotia.CurrentRow.DataBoundItem).Row["MenuID11"].ToString().Trim() == "") return;

            DataRow row1 = tbMeituan.NewRow();
            row1["MenuName2"] = gvZalnotia.CurrentRow.Cells["MenuName"].Value.ToString();
            row1["MenuID20"] = gvZalnotia.CurrentRow.Cells["MenuID10"].Value.ToString();
            row1["MenuID21"] = gvZalnotia.CurrentRow.Cells["MenuID11"].Value.ToString();
            row1["MenuID22"] = gvZalnotia.CurrentRow.Cells["MenuID12"].Value.ToString();
            tbMeituan.Rows.Add(row1);

            ((DataRowView)gvZalnotia.CurrentRow.DataBoundItem).Row["MenuID11"] = "";
            ((DataRowView)gvZalnotia.CurrentRow.DataBoundItem).Row["MenuID12"] = "";
        }

        /// <summary>
        /// Reloads local subcategories for the new top-level category. Binding the new source
        /// raises cmbClassH1's own event, which also calls getList, so the lists are fetched more
        /// than once.
        /// </summary>
        private void cmbClassH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sflg == 1) return;
            //取得本地菜品分类
            DataTable tb;

            // SelectedValue goes into the SQL text unquoted, so it must be the numeric ClassID
            // bound as ValueMember.
            tb = SqlHelper.ExecuteTables("select  ClassID,ClassName0 ClassName from TBMenuClass where ClassID>1 and UseYn=0 and ParentID=" + cmbClassH.SelectedValue.ToString() + " order by ClassName0");
            cmbClassH1.DataSource = tb;
            cmbClassH1.DisplayMember = "ClassName";
            cmbClassH1.ValueMember = "ClassID";
            getList();
        }

        /// <summary>
        /// Finds the chosen platform category in arrClass from Load and rebuilds cmbClassE1 from
        /// its children, using the same rule for an empty child list as Load.
        /// </summary>
        private void cmbClassE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sflg == 1) return;
            DataTable tb = new DataTable();
            DataColumn column = new DataColumn("ClassId");
            tb.Columns.Add(column);
            column = new DataColumn("ClassName");
            tb.Columns.Add(column);
            string subc="";
            for (int i = 0; i < arrClass.Count; i++)
            {
                JObject jdata = (JObject)arrClass[i];
                // Ids are compared as text. If none matches, subc stays "" and JArray.Parse below
                // throws.
                if (jdata["id"].ToString() == cmbClassE.SelectedValue.ToString())
                {
                    subc = jdata["children"].ToString();
                    break;
                }
            }
            if (subc == "[]")
            {
                DataRow row1 = tb.NewRow();
                row1["ClassName"] = cmbClassE.Text;
                row1["ClassId"] = cmbClassE.SelectedValue.ToString();
                tb.Rows.Add(row1);
            }
            else
            {
                JArray arrchild = JArray.Parse(subc);
                for (int i = 0; i < arrchild.Count; i++)
                {
                    JObject jdata = (JObject)arrchild[i];
                    DataRow row1 = tb.NewRow();
                    row1["ClassName"] = jdata["name"].ToString();
                    row1["ClassId"] = jdata["id"].ToString();
                    tb.Rows.Add(row1);
                }
            }
            tb.AcceptChanges();
            cmbClassE1.DataSource = tb;
            cmbClassE1.DisplayMember = "ClassName";
            cmbClassE1.ValueMember = "ClassID";
            getList();
        }

        /// <summary>
        /// Handles the red delete link in the right grid. A row with a platform item id is deleted
        /// on the platform first and removed from the grid only when DeleteElemeGoods returns "0";
        /// a queued dish with no item id is only removed from the grid.
        /// </summary>
        private void gvMeituan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gvMeituan.Columns[e.ColumnIndex].Name == "del")
            {
                // Any other return value leaves the row in place and shows the sync failure
                // message, so the user can try again.
                if (gvMeituan.Rows[e.RowIndex].Cells["MenuID21"].Value.ToString() != "")
                {
                    if (HttpUtilsHelper.DeleteElemeGoods(gvMeituan.Rows[e.RowIndex].Cells["MenuID21"].Value.ToString()) == "0")
                    {
                        ((DataRowView)gvMeituan.CurrentRow.DataBoundItem).Delete();
                        MessageBox.Show("饿了么菜品删除成功!");
                    }
                    else
                    {
                        MessageBox.Show("饿了么服务器同步失败!");
                    }
                }
                else
                {
                    ((DataRowView)gvMeituan.CurrentRow.DataBoundItem).Delete();
                }
            }
        }

        /// <summary>
        /// Each subcategory change lists again for the current pair of subcategories.
        /// </summary>
        private void cmbClassH1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sflg == 1) return;
            getList();
        }
        private void cmbClassE1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sflg == 1) return;
            getList();
        }

        /// <summary>
        /// Confirms everything on screen. AcceptChanges first drops rows marked Deleted for good,
        /// so rows removed by btnAdd or the delete link are not counted by the Select calls below.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            tbZalnotia.AcceptChanges();
            tbMeituan.AcceptChanges();
            // Any right-grid row still holding a platform item id (never paired, or unpaired with
            // btnDel) blocks the whole save, so every listed platform item must be paired or
            // deleted first.
            DataRow[] drs = tbMeituan.Select("MenuID21<>''");
            if (drs.Length > 0)
            {
                MessageBox.Show("因部分美团菜品未映射到星河收银菜品，不能进行菜品映射！");
                return;
            }
            string menus = "";
            string menus0 = "";
            for (int i = 0; i < tbZalnotia.Rows.Count; i++)
            { 
                if (tbZalnotia.Rows[i]["MenuID11"].ToString().Trim() != "")
                {
                    // dict is keyed by item id, so a paired item must come from the current
                    // listing or the lookup throws; getList rebuilds dict and tbZalnotia together,
                    // which keeps them in step.
                    HttpUtilsHelper.UpdateElemeGoods(tbZalnotia.Rows[i]["MenuID10"].ToString().Trim(), dict[tbZalnotia.Rows[i]["MenuID11"].ToString().Trim()]);
                    // Single quotes are doubled so a MenuID with a quote stays inside its literal.
                    menus = menus + " menuID='" + tbZalnotia.Rows[i]["MenuID10"].ToString().Trim().Replace("'", "''") + "' or ";
                }
                else
                {
                    menus0 = menus0 + " menuID='" + tbZalnotia.Rows[i]["MenuID10"].ToString().Trim().Replace("'", "''") + "' or ";
                }
            }
            if (menus.Length > 0)
            {
                // Cutting 3 characters drops the final "or " but keeps its leading space: "
                // menuID='5' or  menuID='7' or " becomes " menuID='5' or  menuID='7' ".
                menus = menus.Substring(0, menus.Length - 3);
                // Paired dishes get IsShowClient=1 and the unpaired dishes of this subcategory get
                // 0 below.
                SqlHelper.ExecuteNonQuery("update TBMenuList set IsShowClient=1 where " + menus);
            }
            if (menus0.Length > 0)
            {
                menus0 = menus0.Substring(0, menus0.Length - 3);
                SqlHelper.ExecuteNonQuery("update TBMenuList set IsShowClient=0 where " + menus0);
            }
            // Only rows queued by btnNew remain with an empty MenuID21 after the check above; each
            // becomes a new platform item under the selected platform subcategory.
            drs = tbMeituan.Select("MenuID21=''");
            menus = "";
            if (drs.Length > 0)
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    HttpUtilsHelper.AddElemeGoods(drs[i]["MenuID20"].ToString(), cmbClassE1.SelectedValue.ToString());
                    menus = menus + " menuID='" + drs[i]["MenuID20"].ToString().Replace("'", "''") + "' or ";
                }
                if (menus.Length > 0)
                {
                    menus = menus.Substring(0, menus.Length - 3);
                    SqlHelper.ExecuteNonQuery("update TBMenuList set IsShowClient=1 where " + menus);
                }
            }
            // Runs after the platform calls and local updates, so the uploaded copy already holds
            // the new IsShowClient values. The success message follows even if the upload returned
            // 0.
            UP_MSW();
            MessageBox.Show("菜品映射成功！");
        }
        //清除测试数据
        private void UP_MSW()
        {
            // The button stays disabled unless Upload_Request returns 1, so a failed upload leaves
            // confirmation blocked until the form is opened again.
            btnOK.Enabled = false;
            // Works on a copy under Update, overwriting any earlier copy, so the statements below
            // never touch the running Record.db.
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\Record.db", AppDomain.CurrentDomain.BaseDirectory + "\\Update\\Record.db", true);
            using (SQLiteConnection cnt = new SQLiteConnection("data source=" + AppDomain.CurrentDomain.BaseDirectory + "\\Update\\Record.db"))
            {
                if (cnt.State != ConnectionState.Open) cnt.Open();
                // In the copy, every table row is reset to state '1' with no input id, amount or
                // deposit, and the check-in, consumption, booking, bonus, end-of-work and
                // table-change tables are emptied.
                string cmdText = @"update TBTableList set InputID='',TableState='1',Amount='0',Deposit='0';delete from TBCheckIn;delete from TBConsumList;delete from TBEndConsumList;delete from TBBookingMain;delete from TBBookingList;delete from TBWaiterBonus;delete from TBEndWork;delete from TBTableChange;";
                SQLiteCommand cmd = new SQLiteCommand(cmdText, cnt);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.ExecuteNonQuery();
                try
                {
                    // VACUUM rebuilds the copy to drop the space freed by the deletes, which makes
                    // the uploaded file smaller.
                    cmd = new SQLiteCommand("vacuum", cnt);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception er)
                {
                    throw er;
                }
            }
            try
            {
                //上传数据库
                if(Upload_Request(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/uploadMenu/0", AppDomain.CurrentDomain.BaseDirectory + "\\Update\\Record.db", ParamInfo.VPN_ID) == 1)
                {
                    btnOK.Enabled = true;
                }
            }
            catch (Exception er)
            {
                // Upload errors are shown but not rethrown, unlike errors from the SQLite steps
                // above, which reach the caller.
                MessageBox.Show(er.Message);
            }
        }

        //上传文件
        private int Upload_Request(string address, string fileNamePath, string saveName)
        {
            // The progress bar takes the place of the red hint label at the same spot for the rest
            // of the form's life.
            bar.Visible = true;
            label2.Visible = false;

            int retn = 0;
            FileStream fs = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            //时间戳
            string strBoundary = "----------" + DateTime.Now.Ticks.ToString("x");
            // Closing bytes written after the file; they start with CRLF to end the file part.
            byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + strBoundary + "\r\n");

            //请求头部信息 
            StringBuilder sb = new StringBuilder();
            sb.Append("--");
            sb.Append(strBoundary);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"");
            sb.Append("file");
            sb.Append("\"; filename=\"");
            sb.Append(saveName);
            sb.Append("\";");
            sb.Append("\r\n");
            sb.Append("Content-Type: ");
            sb.Append("application/octet-stream");
            sb.Append("\r\n");
            sb.Append("\r\n");
            string strPostHeader = sb.ToString();
            byte[] postHeaderBytes = Encoding.UTF8.GetBytes(strPostHeader);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(address));
            request.Method = "POST";
            request.CookieContainer = new System.Net.CookieContainer();
            // With write buffering off, bytes stream straight to the socket, so ContentLength must
            // equal exactly what is written: header part, then file bytes, then closing boundary.
            request.AllowWriteStreamBuffering = false;
            // Timeout is in milliseconds: 300000 is five minutes.
            request.Timeout = 300000;
            request.ContentType = "multipart/form-data; boundary=" + strBoundary;

            //根据uri创建HttpWebRequest对象 并设置长度
            long length = fs.Length + postHeaderBytes.Length + boundaryBytes.Length;
            long fileLength = fs.Length;
            request.ContentLength = length;
            try
            {
                //每次上传4k
                bar.Maximum = Int32.MaxValue;
                bar.Minimum = 0;
                bar.Value = 0;
                int bufferLength = 4096;
                byte[] buffer = new Byte[bufferLength];
                int size = r.Read(buffer, 0, bufferLength);
                long filesize = 0;
                DateTime StartDateTime = DateTime.Now;
                Stream postStream = request.GetRequestStream();
                postStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
                while (size > 0)
                {
                    postStream.Write(buffer, 0, size);
                    filesize += size;
                    //上传下载进度条
                    bar.Value = (int)(filesize * (Int32.MaxValue / length));
                    TimeSpan span = DateTime.Now - StartDateTime;
                    double second = span.TotalSeconds;
                    lblTime.Text = "已用时：" + second.ToString("F2") + "秒";
                    if (second > 0.001)
                    {
                        // filesize/1024 is whole-number division before dividing by seconds:
                        // 409,600 bytes after 2 s gives 400/2 = 200.00 KB/s.
                        lblSpeed.Text = " 平均速度：" + (filesize / 1024 / second).ToString("0.00") + "KB/秒";
                    }
                    else
                    {
                        lblSpeed.Text = " 正在连接…";
                    }
                    // The divisor includes the multipart framing bytes, so the shown percentage
                    // ends a little below 100.
                    lblState.Text = "已上传：" + (filesize * 100.0 / length).ToString("F2") + "%";
                    lblSize.Text = (filesize / (1024.0 * 1024.0)).ToString("F2") + "M/" + (fileLength / (1024.0 * 1024.0)).ToString("F2") + "M";
                    // The upload runs on the UI thread; DoEvents lets the labels and bar repaint
                    // between 4 KB chunks.
                    Application.DoEvents();
                    size = r.Read(buffer, 0, bufferLength);
                }
                //添加尾部的时间戳
                postStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                postStream.Close();
                //获取服务器端的响应
                WebResponse response = request.GetResponse();
                Stream s = response.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                //读取服务器端返回的消息
                string sReturnString = sr.ReadLine();
                s.Close();
                sr.Close();
                request = null;
                response.Close();
                response = null;
                // Success means the response's first line is exactly "OK"; any other text, an
                // empty body or an exception gives 0.
                if (sReturnString == "OK")
                {
                    retn = 1;
                }
                else
                {
                    retn = 0;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                retn = 0;
            }
            finally
            {
                // The file is closed on every path, including a failed request.
                fs.Close();
                r.Close();
            }
            return retn;
        }
        //加密
        public  string sha1s(string str)
        {
            byte[] SHA1Data = Encoding.UTF8.GetBytes(str);
            System.Security.Cryptography.MD5 sha = new MD5CryptoServiceProvider();
            byte[] Result = sha.ComputeHash(SHA1Data);

            return BitConverter.ToString(Result).Replace("-", "");
        }
        //获取时间戳
        public static string GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }
    }
}
