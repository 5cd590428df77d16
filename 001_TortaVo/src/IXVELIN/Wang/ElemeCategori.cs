/*
 * Builds a two-pane category mapping screen: the left grid holds local menu classes read from
 * TBMenuClass, the right grid holds remote shop categories fetched over HTTP from the Eleme open
 * API, and each remote category is matched to a local class when its description equals the local
 * class ID. The button and link handlers then move rows between the two DataTables in memory, and
 * btnOK_Click pushes the result remotely and updates TBMenuList. Every request is signed with an
 * uppercased MD5 hex digest from sha1s over the action, token, key, shop ID, timestamp and secret,
 * and GetTimeStamp supplies the timestamp.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using Newtonsoft.Json.Linq;
using DataGridView = System.Windows.Forms.DataGridView;

namespace TortaVo.IXVELIN.Wang
{
    public partial class ElemeCategori : BaseForm
    {
        /// <summary>
        /// Set to 1 while the load handler binds the combo boxes, because binding a DataSource
        /// raises SelectedIndexChanged; both combo handlers return at once while it is 1. It goes
        /// back to 0 only after both grids are bound.
        /// </summary>
        private int sflg = 0;
        /// <summary>
        /// Local classes. MenuID10 is the local class ID, MenuID11 the remote category ID it is
        /// mapped to, and MenuID12 the remote description; an empty MenuID11 means the class is
        /// unmapped.
        /// </summary>
        private DataTable tbHaocanyin = new DataTable();
        /// <summary>
        /// Remote categories not yet tied to a local class. MenuID21 is the remote ID (empty for a
        /// category queued for creation), MenuID20 the local class ID it carries, and MenuID22 the
        /// remote description.
        /// </summary>
        private DataTable tbMeituan = new DataTable();
        public ElemeCategori()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads top-level local classes (ClassID equal to ParentID, above 1, UseYn 0), fetches the
        /// shop's top-level remote categories, sorts each one into a mapping on the local side or
        /// into the unmapped list, then fills both combos and grids.
        /// </summary>
        private void ElemeCategori_Load(object sender, EventArgs e)
        {
            sflg = 1;
            //本地分类
            tbHaocanyin = TortaVo.Common.Function.SqlHelper.ExecuteTables("select  ClassName0 MenuName,ClassID || '' MenuID10,'' MenuID11,'' MenuID12 from TBMenuClass where ClassID>1 and UseYn=0 and ClassID=ParentID order by ClassName0");
            // tbMeituan has no source query, so its four columns are declared by hand with the
            // names the gvMeituan columns bind to through DataPropertyName.
            tbMeituan = new DataTable();
            DataColumn dc = new DataColumn("MenuName2");
            tbMeituan.Columns.Add(dc);
            dc = new DataColumn("MenuID20");
            tbMeituan.Columns.Add(dc);
            dc = new DataColumn("MenuID21");
            tbMeituan.Columns.Add(dc);
            dc = new DataColumn("MenuID22");
            tbMeituan.Columns.Add(dc);
            string timestamp = GetTimeStamp();
            // The signed string is the action name, then the token, then app_key, shopId and
            // timestamp as name=value pairs, then the secret. These values must match the ones in
            // the JSON body below, and any change in order or quoting changes the digest.
            string sign = sha1s(
                     "eleme.product.category.getShopCategories" + ParamInfo.ELEME_TOKEN +
                              "app_key=\"" + ParamInfo.ELEME_KEY + "\"" +
                              "shopId=" + ParamInfo.ELEME_SHOPID + "" +
                              "timestamp=" + timestamp + ""+
                              ParamInfo.ELEME_SECRET
                 ).ToUpper();

            // The JSON body is concatenated by hand. timestamp and shopId are written without
            // quotes, so they go out as JSON numbers, and a new Guid makes each request ID unique.
            string parm = "{";
            parm += "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            parm += "\"nop\":\"1.0.0\",";
            parm += "\"metas\":{";
            parm += "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            parm += "\"timestamp\":"+ timestamp + "";
            parm += " },";
            parm += "\"params\":{";
            parm += "\"shopId\":" + ParamInfo.ELEME_SHOPID + "";
            parm += " },";
            parm += "\"action\":\"eleme.product.category.getShopCategories\",";
            parm += "\"id\":\"" + (Guid.NewGuid()).ToString() + "\",";
            parm += "\"signature\":\"" + sign + "\"";
            parm += " }";
            string responseFromServer = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", parm);
            JObject jo = JObject.Parse(responseFromServer);
            // Everything below, including the combo and grid binding, runs only when the response
            // has a non-empty result; otherwise the form stays unbound.
            if (jo["result"].ToString() != "")
            {
                JArray ja = (JArray) jo["result"];
                string de = "";
                for (int i = 0; i < ja.Count; i++)
                {
                    JObject jo1 = (JObject) ja[i];
                    de = jo1["description"].ToString();
                    // A remote category with a blank description is not linked to any local class,
                    // so it is listed as unmapped with an empty MenuID22.
                    if (de.Trim() == "")
                    {
                        DataRow dw = tbMeituan.NewRow();
                        dw["MenuName2"] = jo1["name"].ToString();
                        dw["MenuID21"] = jo1["id"].ToString();
                        dw["MenuID22"] = "";
                        tbMeituan.Rows.Add(dw);
                        continue;
                    }
                    // The description is treated as a local class ID. For example, remote id "501"
                    // with description "12" fills MenuID11="501" and MenuID12="12" on the local
                    // row whose MenuID10 is "12". Only the first match is used.
                    DataRow[] dt = tbHaocanyin.Select("MenuID10='" + de + "'");
                    if (dt.Length > 0)
                    {
                        dt[0]["MenuID11"] = jo1["id"].ToString();
                        dt[0]["MenuID12"] = jo1["description"].ToString();
                        continue;
                    }
                    else
                    {
                        // The description names no loaded local class, so the category stays in
                        // the unmapped list and keeps its description in MenuID22.
                        DataRow dw = tbMeituan.NewRow();
                        dw["MenuName2"] = jo1["name"].ToString();
                        dw["MenuID21"] = jo1["id"].ToString();
                        dw["MenuID22"] = jo1["description"].ToString();
                        tbMeituan.Rows.Add(dw);
                        continue;
                    }
                    
                }

                // Committing here makes the loaded state the baseline, so later Delete calls
                // remove rows instead of leaving them as pending additions.
                tbMeituan.AcceptChanges();
                tbHaocanyin.AcceptChanges();
                // The combos bind to copies with a "0" row inserted at the top for "all classes",
                // so that row never appears in the grids. Both combo handlers treat the value "0"
                // as that choice.
                DataTable dt1 = tbHaocanyin.Copy();
                DataRow dr1 = dt1.NewRow();
                dr1["MenuName"] = "全部大类";
                dr1["MenuID10"] = "0";
                dr1["MenuID11"] = "";
                dr1["MenuID12"] =  "";
                dt1.Rows.InsertAt(dr1,0);
                cmbClassH.DataSource = dt1;
                cmbClassH.DisplayMember = "MenuName";
                cmbClassH.ValueMember = "MenuID10";
                DataTable dt2 = tbMeituan.Copy();
                DataRow dr2 = dt2.NewRow();
                dr2["MenuName2"] =  "全部大类";
                dr2["MenuID21"] =  "0";
                dt2.Rows.InsertAt(dr2, 0);
                cmbClassE.DataSource = dt2;
                cmbClassE.DisplayMember = "MenuName2";
                cmbClassE.ValueMember = "MenuID21";
               
                gvHaocanyin.DataSource = tbHaocanyin;
                gvMeituan.DataSource = tbMeituan;
                sflg = 0;
            }
        }

        /// <summary>
        /// Reloads the local grid. Value "0" brings back the top-level list, and any other value
        /// lists the child classes of that parent. The new rows come from the query with MenuID11
        /// and MenuID12 set to '', so they start unmapped.
        /// </summary>
        private void cmbClassH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sflg == 1)
            {
                return;
            }
            string sql = "";
            if (cmbClassH.SelectedValue.ToString() == "0")
            {
                sql = "select  ClassName0 MenuName,ClassID || '' MenuID10,'' MenuID11,'' MenuID12 from TBMenuClass where ClassID>1 and UseYn=0 and ClassID=ParentID order by ClassName0";
            }
            else
            {
                long parentId;
                // The selected value is parsed to a long before it goes into the SQL text, so a
                // value that is not numeric aborts the reload.
                if (!long.TryParse(cmbClassH.SelectedValue.ToString(), out parentId))
                {
                    return;
                }
                sql = "select  ClassName0 MenuName,ClassID || '' MenuID10,'' MenuID11,'' MenuID12 from TBMenuClass where ClassID>1 and UseYn=0 and ParentID=" + parentId + " and ClassID<>ParentID order by ClassName0";
            }
            // The old table is emptied before the variable is replaced, because gvHaocanyin is
            // still bound to it; the grid is then rebound to the new table.
            tbHaocanyin.Rows.Clear();
            tbHaocanyin.AcceptChanges();
            tbHaocanyin = TortaVo.Common.Function.SqlHelper.ExecuteTables(sql);
            gvHaocanyin.DataSource = tbHaocanyin;
        }

        /// <summary>
        /// Refetches the remote list. Value "0" requests the top-level categories, and any other
        /// value requests the tree so that only the children of the selected category are listed.
        /// </summary>
        private void cmbClassE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sflg == 1)
            {
                return;
            }
            string sname = "";
            if (cmbClassE.SelectedValue.ToString() == "0")
            {
               
                sname = "eleme.product.category.getShopCategories";
            }
            else
            {
                sname = "eleme.product.category.getShopCategoriesWithChildren";
            }
            string timestamp = GetTimeStamp();
            // The signature has the same layout as in the load handler, with the chosen action
            // name as prefix, and that action name also goes into the body.
            string sign = sha1s(
                sname + ParamInfo.ELEME_TOKEN +
                "app_key=\"" + ParamInfo.ELEME_KEY + "\"" +
                "shopId=" + ParamInfo.ELEME_SHOPID + "" +
                "timestamp=" + timestamp +"" +
                ParamInfo.ELEME_SECRET
                ).ToUpper();

            string parm = "{";
            parm += "\"token\":\"" + ParamInfo.ELEME_TOKEN + "\",";
            parm += "\"nop\":\"1.0.0\",";
            parm += "\"metas\":{";
            parm += "\"app_key\":\"" + ParamInfo.ELEME_KEY + "\",";
            parm += "\"timestamp\":" + timestamp + "";
            parm += " },";
            parm += "\"params\":{";
            parm += "\"shopId\":" + ParamInfo.ELEME_SHOPID + "";
            parm += " },";
            parm += "\"action\":\"" + sname + "\",";
            parm += "\"id\":\"" + (Guid.NewGuid()).ToString() + "\",";
            parm += "\"signature\":\"" + sign + "\"";
            parm += " }";
            string responseFromServer = HttpUtilsHelper.HttpPost("https://open-api.shop.ele.me/api/v1", parm);
            JObject jo = JObject.Parse(responseFromServer);
            if (jo["result"].ToString() == "")
            {
                return;
            }
            JArray ja = (JArray) jo["result"];
            JObject yy = new JObject();
            DataRow[] dt;
            string de = "";
            // The unmapped list is emptied before the request result is parsed. Because the grid
            // is bound to this same table, an early return below leaves the grid empty.
            tbMeituan.Rows.Clear();
            tbMeituan.AcceptChanges();
            // This branch sorts categories the same way the load handler does: a blank description
            // means unmapped, a description that matches a local ID fills that local row, and any
            // other description stays unmapped.
            if (cmbClassE.SelectedValue.ToString() == "0")
            {
                for (int i = 0; i < ja.Count; i++)
                {
                    yy = (JObject)ja[i];
                    de = yy["description"].ToString();
                    if (de.Trim() == "")
                    {
                        DataRow dw = tbMeituan.NewRow();
                        dw["MenuName2"] = yy["name"].ToString();
                        dw["MenuID21"] = yy["id"].ToString();
                        dw["MenuID22"] = "";
                        tbMeituan.Rows.Add(dw);
                        continue;
                    }
                    dt = tbHaocanyin.Select("MenuID10='" + de + "'");
                    if (dt.Length > 0)
                    {
                        dt[0]["MenuID11"] = yy["id"].ToString();
                        dt[0]["MenuID12"] = yy["description"].ToString();
                        continue;
                    }
                    else
                    {
                        DataRow dw = tbMeituan.NewRow();
                        dw["MenuName2"] = yy["name"].ToString();
                        dw["MenuID21"] = yy["id"].ToString();
                        dw["MenuID22"] = yy["description"].ToString();
                        tbMeituan.Rows.Add(dw);
                        continue;
                    }
                }
            }
            else
            {
                for (int i = 0; i < ja.Count; i++)
                {
                    
                    yy = (JObject) ja[i];
                    // Only the top-level entry whose id equals the selected combo value is
                    // expanded. Its children are sorted by the same description rules as the top
                    // level.
                    if (yy["id"].ToString() == cmbClassE.SelectedValue.ToString())
                    {
                        JArray ck = (JArray) yy["children"];
                        // A selected category with no "children" array ends the handler with the
                        // list still cleared.
                        if (ck == null)
                        {
                            return;
                        }
                        
                        for (int j = 0; j < ck.Count; j++)
                        {
                           yy = (JObject) ck[j];
                          
                            
                            de = yy["description"].ToString();
                            if (de.Trim() == "")
                            {
                                DataRow dw = tbMeituan.NewRow();
                                dw["MenuName2"] = yy["name"].ToString();
                                dw["MenuID21"] = yy["id"].ToString();
                                dw["MenuID22"] = "";
                                tbMeituan.Rows.Add(dw);
                                continue;
                            }
                            dt = tbHaocanyin.Select("MenuID10='" + de + "'");
                            if (dt.Length > 0)
                            {
                                dt[0]["MenuID11"] = yy["id"].ToString();
                                dt[0]["MenuID12"] = yy["description"].ToString();
                                continue;
                            }
                            else
                            {
                                DataRow dw = tbMeituan.NewRow();
                                dw["MenuName2"] = yy["name"].ToString();
                                dw["MenuID21"] = yy["id"].ToString();
                                dw["MenuID22"] = yy["description"].ToString();
                                tbMeituan.Rows.Add(dw);
                                continue;
                            }
                        }
                        // Once the matching parent has been handled, no other top-level entry can
                        // match, so the scan stops.
                        break;
                    }
                }
            }
            gvMeituan.DataSource = tbMeituan;
        }

        /// <summary>
        /// Queues the selected local class for creation as a new remote category. The queued row
        /// carries the local ID in MenuID20 and an empty MenuID21, which btnOK_Click later reads as
        /// "create".
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gvHaocanyin.CurrentRow == null)
            {
                return;
            }
            // Refuses to queue a local class a second time when a row with the same MenuID20
            // already exists.
            DataRow[] dt = tbMeituan.Select("MenuID20='" + gvHaocanyin.CurrentRow.Cells["MenuID10"].Value.ToString() + "'");
            if (dt.Length > 0)
            {
                
                return;
            }
            // A class that is already mapped (MenuID11 set) is not queued.
            if (gvHaocanyin.CurrentRow.Cells["MenuID11"].Value.ToString().Trim() != "")
            {
                return;
            }
            DataRow dw = tbMeituan.NewRow();
            dw["MenuName2"] = gvHaocanyin.CurrentRow.Cells["MenuName"].Value.ToString();
            dw["MenuID20"] = gvHaocanyin.CurrentRow.Cells["MenuID10"].Value.ToString();
            dw["MenuID21"] = "";
            dw["MenuID22"] = "";
            tbMeituan.Rows.Add(dw);
            ((DataRowView)gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"] = "";
            ((DataRowView)gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID12"] = "";
        }

        //映射
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Maps the selected remote category onto the selected local class, copying its ID and
            // description across and removing it from the unmapped list. Both grids need a current
            // row.
            if (gvMeituan.CurrentRow == null || gvHaocanyin.CurrentRow == null)
            {
                return;
            }
            // A local class that is already mapped must be unmapped before it takes another one.
            if (gvHaocanyin.CurrentRow.Cells["MenuID11"].Value.ToString().Trim() != "")
            {
                return;
            }
            
            // Rows queued by btnNew have an empty MenuID21 and are not existing remote categories,
            // so they cannot be used as a mapping target.
            if (gvMeituan.Rows[gvMeituan.CurrentRow.Index].Cells["MenuID21"].Value.ToString().Trim()  == "")
            {
                return;
            }
            ((DataRowView)gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"] = gvMeituan.CurrentRow.Cells["MenuID21"].Value.ToString();
            ((DataRowView)gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID12"] = gvMeituan.CurrentRow.Cells["MenuID22"].Value.ToString();
            ((DataRowView)gvMeituan.CurrentRow.DataBoundItem).Delete();
        }
        //取消映射
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Unmaps the selected local class by moving its remote ID and description back into
            // the unmapped list as a row, then blanking both fields on the local row.
            if (gvHaocanyin.CurrentRow == null)
            {
                return;
            }
            if (((DataRowView)gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"].ToString().Trim() == "")
            {
                return;
            }
            // The returned row takes the local class name and sets MenuID20, so btnNew's duplicate
            // check also finds it afterwards.
            DataRow dw = tbMeituan.NewRow();
            dw["MenuName2"] = gvHaocanyin.CurrentRow.Cells["MenuName"].Value.ToString();
            dw["MenuID20"] = gvHaocanyin.CurrentRow.Cells["MenuID10"].Value.ToString();
            dw["MenuID21"] = gvHaocanyin.CurrentRow.Cells["MenuID11"].Value.ToString();
            dw["MenuID22"] =  gvHaocanyin.CurrentRow.Cells["MenuID12"].Value.ToString();
            tbMeituan.Rows.Add(dw);
            ((DataRowView)gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"] = "";
            ((DataRowView)gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID12"] = "";
        }

        /// <summary>
        /// Handles the "del" link column. A row with a remote ID is deleted remotely first and
        /// removed from the list only when the call returns "0"; a queued row with no remote ID is
        /// just dropped from the list.
        /// </summary>
        private void gvMeituan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (gvMeituan.Columns[e.ColumnIndex].Name == "del")
            {
                if (gvMeituan.Rows[e.RowIndex].Cells["MenuID21"].Value.ToString() != "")
                {
                    string hr = HttpUtilsHelper.DeleteElemeCategori(
                        gvMeituan.Rows[e.RowIndex]
                            .Cells["MenuID21"].Value.ToString());
                    if (hr == "0")
                    {
                        ((DataRowView)gvMeituan.CurrentRow.DataBoundItem).Delete();
                        MessageBox.Show("饿了么菜品分类删除成功!");
                    }
                    else
                    {
                        MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + hr);
                    }
                }
                else
                {
                    ((DataRowView)gvMeituan.CurrentRow.DataBoundItem).Delete();
                }
            }
        }

        //确认处理
        private void btnOK_Click(object sender, EventArgs e)
        {
            // AcceptChanges removes the rows deleted by btnAdd_Click and the link handler from the
            // tables, so the index loops below never read a deleted row, whose values cannot be
            // accessed.
            tbHaocanyin.AcceptChanges();
            tbMeituan.AcceptChanges();
            // Any remaining row with a remote ID is an existing remote category that is still
            // unmapped, and while one exists nothing is sent.
            DataRow[] dt1 = tbMeituan.Select("MenuID21<>''");
            if (dt1.Length > 0)
            {
                MessageBox.Show("因部分饿了么菜品未映射到晨星POS菜品分类，不能进行菜品分类映射！");
                return;
            }
            string strSql = "";
            string strSql1 = "";
            string strSql3 = "";
            // Each mapped local row sends an update call with the remote ID, local ID and name,
            // and "0" means success. The first failure stops the loop, and the updates already
            // sent stay in effect.
            for (int j = 0; j < tbHaocanyin.Rows.Count; j++)
            {
                if (tbHaocanyin.Rows[j]["MenuID11"].ToString().Trim() != "")
                {
                    string hr = HttpUtilsHelper.UpdateElemeCategori(tbHaocanyin.Rows[j]["MenuID11"].ToString(),
                        tbHaocanyin.Rows[j]["MenuID10"].ToString().Trim(),
                        tbHaocanyin.Rows[j]["MenuName"].ToString().Trim());
                    if (hr != "0")
                    {
                        MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + hr);
                        return;
                    }
                    // Single quotes are doubled so that an ID stays inside its SQL string literal.
                    strSql1 = strSql1 + " menuID='" + tbHaocanyin.Rows[j]["MenuID10"].ToString().Trim().Replace("'", "''") + "' or ";
                }
                else
                {
                    strSql3 = strSql3 + " menuID='" + tbHaocanyin.Rows[j]["MenuID10"].ToString().Trim().Replace("'", "''") + "' or ";
                }
            }
            // Rows with an empty MenuID21 are the ones queued by btnNew, and each becomes a create
            // call with its local ID and name.
            dt1 = tbMeituan.Select("MenuID21=''");
            strSql1 = "";
            if (dt1.Length > 0)
            {
                for (int k = 0; k < dt1.Length; k++)
                {
                    string hr = HttpUtilsHelper.AddElemeCategori(tbMeituan.Rows[k]["MenuID20"].ToString().Trim(),
                        tbMeituan.Rows[k]["MenuName2"].ToString().Trim());
                    if (hr != "0")
                    {
                        MessageBox.Show("发生错误，饿了么菜品分类同步失败!" + hr);
                        return;
                    }
                    // Each created class ID adds " menuID='x' or " to the WHERE clause of the
                    // TBMenuList update below.
                    strSql1 = strSql1 + " menuID='" + dt1[k]["MenuID20"].ToString().Replace("'", "''") + "' or ";
                }

                if (strSql1.Length > 0)
                {
                    // Dropping the last three characters removes the trailing "or ". For example,
                    // IDs 5 and 7 give " menuID='5' or  menuID='7' or ", which becomes "
                    // menuID='5' or  menuID='7' ".
                    strSql1 = strSql1.Substring(0, strSql1.Length - 3);
                    SqlHelper.ExecuteNonQuery("update TBMenuList set IsShowClient=1 where " + strSql1);
                }
            }
            MessageBox.Show("菜品分类映射成功！");
            return;
        }
       
        /// <summary>
        /// Despite its name, this returns the MD5 digest of the UTF-8 bytes as 32 uppercase hex
        /// characters, because BitConverter emits uppercase pairs like "A1-B2" and the dashes are
        /// removed.
        /// </summary>
        public string sha1s(string str)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(str);
            System.Security.Cryptography.MD5 shaM = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] result1 = shaM.ComputeHash(data);
            return System.BitConverter.ToString(result1).Replace("-", "");
        }

        
        /// <summary>
        /// 获取时间戳
        /// </summary>
        public static string GetTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the fractional
            // seconds rather than truncating them, so 90.6 seconds gives "91".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
       
    }
}
