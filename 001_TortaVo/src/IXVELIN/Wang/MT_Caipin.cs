/*
 * Pairs local menu items marked IsSale=1 with the dishes returned by a remote dish API, then sends
 * the result back. On load, the form fills tbHaocanyin from TBMenuList and tbMeituan from a signed
 * GET, and pairs each remote dish whose eDishCode equals a local MenuID. The buttons then move IDs
 * between the two tables: btnAdd pairs, btnDel unpairs, btnNew queues a local item for upload, and
 * btnAuto pairs by equal names. btnOK requires every remote dish to be paired; it then posts the
 * mappings, uploads queued items with their images, updates IsShowClient and finally sends a
 * trimmed copy of Record.db to another server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;
using System.Windows.Forms;
using TortaVo.Common.Function;
using Newtonsoft.Json.Linq;
namespace TortaVo.IXVELIN.Wang
{
    public partial class MT_Caipin : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox2;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private GroupBox groupBox1;
        private DataGridView gvHaocanyin;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private DataGridView gvMeituan;
        private Label label2;
        private ProgressBar bar;
        private Label lblSize;
        private Label lblState;
        private Label lblSpeed;
        private Label lblTime;
        /// <summary>
        /// Handlers read cells by names such as "MenuID11" and "MenuName2", so grid columns under
        /// those names must stay present.
        /// </summary>
        private DataGridViewTextBoxColumn MenuName2;
        private DataGridViewTextBoxColumn MenuID21;
        private DataGridViewTextBoxColumn MenuID20;
        private DataGridViewTextBoxColumn MenuID22;
        private DataGridViewLinkColumn del;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn MenuID10;
        private DataGridViewTextBoxColumn MenuID11;
        private DataGridViewTextBoxColumn MenuID12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private TortaVo.Common.Controls.ImageButton btnNew;
        private TortaVo.Common.Controls.ImageButton btnAuto;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Local items: MenuName, MenuID10 holding the local MenuID as text, and MenuID11/MenuID12
        /// holding the paired remote dishId and eDishCode, which are empty while the item is
        /// unpaired.
        /// </summary>
        DataTable tbHaocanyin = new DataTable();
        /// <summary>
        /// Remote dishes not yet paired, plus queued local items. Columns are MenuName2, MenuID20
        /// (local MenuID, set only by btnNew and btnDel), MenuID21 (remote dishId) and MenuID22
        /// (remote eDishCode). A row with an empty MenuID21 means the local item is to be uploaded
        /// as a new dish.
        /// </summary>
        DataTable tbMeituan = new DataTable();
        public MT_Caipin()
        {
            this.InitializeComponent();
        }
        private void MT_Caipin_Load(object sender, EventArgs e)
        {
            // Classes 1 and 3 and items not on sale are left out. MenuID||'' turns the ID into
            // text so it can be compared with the string eDishCode, and the two empty columns
            // reserve room for a pairing.
            this.tbHaocanyin = SqlHelper.ExecuteTables("select  MenuName0 MenuName,MenuID||'' MenuID10,'' MenuID11,'' MenuID12 from TBMenuList where ClassID<>1 AND ClassID<>3 AND IsSale=1 order by MenuName0");
            this.tbMeituan = new DataTable();
            DataColumn newColumn = new DataColumn("MenuName2");
            tbMeituan.Columns.Add(newColumn);
            newColumn = new DataColumn("MenuID20");
            tbMeituan.Columns.Add(newColumn);
            newColumn = new DataColumn("MenuID21");
            tbMeituan.Columns.Add(newColumn);
            newColumn = new DataColumn("MenuID22");
            tbMeituan.Columns.Add(newColumn);
            string timeStamp = GetTimeStamp();
            // The sign is the lowercase hex SHA-1 of the key followed by each request parameter
            // name and value, in alphabetical order of names (appAuthToken, charset, ePoiId,
            // timestamp). The same values must appear in the query string, or the signature will
            // not match.
            string pan = this.sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8ePoiId" +
                ParamInfo.VPN_ID + "timestamp" + timeStamp).ToLower();
            try
            {
                WebClient client = new WebClient();
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // Any network or JSON failure is rethrown by the catch below, so it leaves the
                // Load handler before either grid is bound.
                Byte[] bytes = client.DownloadData("http://api.open.cater.meituan.com/waimai/dish/queryBaseListByEPoiId?appAuthToken=" + ParamInfo.MEITUAN_WAIMAI +
                "&charset=UTF-8&timestamp=" + timeStamp + "&sign=" + pan + "&ePoiId=" + ParamInfo.VPN_ID);
                string content = Encoding.UTF8.GetString(bytes);
                JObject datajson = JObject.Parse(content);
                JArray datalist = (JArray)datajson["data"];
                string eDishCode = "";
                // Each remote dish lands in exactly one place: on a local row when its eDishCode
                // matches a MenuID10, otherwise as an unpaired tbMeituan row. For example,
                // eDishCode "12" with a local MenuID 12 fills that row's MenuID11 and MenuID12. A
                // blank code, or "99" with no local 99, goes to tbMeituan.
                for (int i = 0; i < datalist.Count; i++)
                {
                    var item = (JObject)datalist[i];
                    eDishCode = item["eDishCode"].ToString();
                    if (eDishCode.Trim() == "")
                    {
                        DataRow dr = this.tbMeituan.NewRow();
                        dr["MenuName2"] = item["dishName"].ToString();
                        dr["MenuID21"] = item["dishId"].ToString();
                        dr["MenuID22"] = item["eDishCode"].ToString();
                        this.tbMeituan.Rows.Add(dr);
                    }
                    else
                    {
                        // Single quotes are doubled because DataTable.Select parses its argument
                        // as an expression string.
                        DataRow[] dr = this.tbHaocanyin.Select("MenuID10='" + eDishCode.Replace("'", "''") + "'");
                        if (dr.Length > 0)
                        {
                            dr[0]["MenuID11"] = item["dishId"].ToString();
                            dr[0]["MenuID12"] = item["eDishCode"].ToString();
                        }
                        else
                        {
                            DataRow dr1 = this.tbMeituan.NewRow();
                            dr1["MenuName2"] = item["dishName"].ToString();
                            dr1["MenuID21"] = item["dishId"].ToString();
                            dr1["MenuID22"] = item["eDishCode"].ToString();
                            this.tbMeituan.Rows.Add(dr1);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
            // Committing here makes the loaded state the baseline, so later edits and Delete calls
            // are tracked against it.
            this.tbMeituan.AcceptChanges();
            this.tbHaocanyin.AcceptChanges();
            this.gvHaocanyin.DataSource = this.tbHaocanyin;
            this.gvMeituan.DataSource = this.tbMeituan;
        }

        //该方法是先进行SHA-1加密，再Base64编码
        public string EncryptToSHA1(string str)
        {
            // Hashes the UTF-8 bytes and returns the digest as Base64 rather than hex, so its
            // output differs from sha1s for the same input.
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] str1 = UTF8Encoding.UTF8.GetBytes(str);
            byte[] str2 = sha1.ComputeHash(str1);

            sha1.Clear();
            (sha1 as IDisposable).Dispose();
            return Convert.ToBase64String(str2);
        }

        public string sha1s(string str)
        {
            // HashPasswordForStoringInConfigFile returns the digest as hex text. Every caller in
            // this form lowercases the result before sending it as the sign.
            string result = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToUpper();
            return result;
        }

        public string EncryptToMD5(string str) //该方法是先进行MD5加密，再Base64编码
        {
            // Same pattern as EncryptToSHA1 but with MD5: UTF-8 bytes in, Base64 digest out.
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            byte[] str1 = UTF8Encoding.UTF8.GetBytes(str);
            byte[] str2 = MD5.ComputeHash(str1, 0, str1.Length);

            MD5.Clear();
            (MD5 as IDisposable).Dispose();
            return Convert.ToBase64String(str2);
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC. Convert.ToInt64 rounds rather than truncates,
            // so 90.6 seconds after the epoch gives "91".
            string result = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
            return result;
        }

        /// <summary>
        /// Queues the selected local item for creation as a new remote dish by adding a tbMeituan
        /// row with an empty MenuID21; btnOK later uploads every such row. Nothing happens if the
        /// item already has a queued row (matched through MenuID20) or is already paired.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (this.gvHaocanyin.CurrentRow == null)
            {
                return;
            }
            //检查是否已有映射，有则不能继续新建
            if (this.tbMeituan.Select("MenuID20='" + this.gvHaocanyin.CurrentRow.Cells["MenuID10"].Value.ToString().Replace("'", "''") + "'").Length > 0)
            {

            }
            else
            {
                //检查是否已有映射，有则不能继续新建
                if (this.gvHaocanyin.CurrentRow.Cells["MenuID11"].Value.ToString().Trim() != "")
                    return;
                // MenuID20 keeps the local ID so btnOK can pass it to Upload_Meituan. The empty
                // MenuID21 keeps the row out of btnOK's unpaired check.
                DataRow dr = this.tbMeituan.NewRow();
                dr["MenuName2"] = this.gvHaocanyin.CurrentRow.Cells["MenuName"].Value.ToString();
                dr["MenuID20"] = this.gvHaocanyin.CurrentRow.Cells["MenuID10"].Value.ToString();
                dr["MenuID21"] = "";
                dr["MenuID22"] = "";
                this.tbMeituan.Rows.Add(dr);
                ((DataRowView)this.gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"] = "";
                ((DataRowView)this.gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID12"] = "";
            }
        }

        /// <summary>
        /// Unpairs the selected local item. Its remote IDs go back into tbMeituan as a row that
        /// also carries the local ID in MenuID20, and the local MenuID11/MenuID12 are cleared.
        /// Because MenuID21 is set on that row, btnOK refuses to save until it is paired again or
        /// removed.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.gvHaocanyin.CurrentRow == null)
            {
                return;
            }
            else
            {
                // An item with no paired dishId has nothing to unpair.
                if (((DataRowView)this.gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"].ToString().Trim() == "")
                    return;
                DataRow dr = this.tbMeituan.NewRow();
                dr["MenuName2"] = this.gvHaocanyin.CurrentRow.Cells["MenuName"].Value.ToString();
                dr["MenuID20"] = this.gvHaocanyin.CurrentRow.Cells["MenuID10"].Value.ToString();
                dr["MenuID21"] = this.gvHaocanyin.CurrentRow.Cells["MenuID11"].Value.ToString();
                dr["MenuID22"] = this.gvHaocanyin.CurrentRow.Cells["MenuID12"].Value.ToString();
                this.tbMeituan.Rows.Add(dr);
                ((DataRowView)this.gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"] = "";
                ((DataRowView)this.gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID12"] = "";
            }
        }

        /// <summary>
        /// Pairs the selected remote dish with the selected local item. It copies dishId and
        /// eDishCode into the local row and deletes the remote row from tbMeituan, so that row
        /// cannot be paired a second time.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.gvMeituan.CurrentRow == null || this.gvHaocanyin.CurrentRow == null)
            {
                return;
            }
            else
            {
                // Queued rows from btnNew have an empty MenuID21 and cannot be paired to an item.
                if (this.gvMeituan.Rows[this.gvMeituan.CurrentRow.Index].Cells["MenuID21"].Value.ToString().Trim() == "")
                    return;
                //已有映射的菜品须先取消映射
                if (this.gvHaocanyin.CurrentRow.Cells["MenuID11"].Value.ToString().Trim() != "")
                    return;
                ((DataRowView)this.gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID11"] = this.gvMeituan.CurrentRow.Cells["MenuID21"].Value.ToString();
                ((DataRowView)this.gvHaocanyin.CurrentRow.DataBoundItem).Row["MenuID12"] = this.gvMeituan.CurrentRow.Cells["MenuID22"].Value.ToString();
                ((DataRowView)this.gvMeituan.CurrentRow.DataBoundItem).Delete();
            }
        }

        /// <summary>
        /// Saves all pairings. AcceptChanges first removes the rows marked deleted by btnAdd or the
        /// delete link, so the loops and Select calls below work only on the remaining rows.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.tbHaocanyin.AcceptChanges();
            this.tbMeituan.AcceptChanges();
            // Any remaining row with a remote dishId is a remote dish that is still unpaired, and
            // it blocks the whole save. Queued rows with an empty MenuID21 do not count.
            DataRow[] drs = this.tbMeituan.Select("MenuID21<>''");
            if (drs.Length > 0)
            {
                MessageBox.Show("因部分美团菜品未映射到示例POS菜品，不能进行菜品映射！");
            }
            else
            {
                string dishMappings = "";
                dishMappings = "[";
                string sqlList = "";
                string sqlList_No = "";
                // Paired items go into the dishMappings JSON and the sqlList OR-chain; unpaired
                // items go into sqlList_No. Each term ends in " or ", so trimming three characters
                // later leaves a valid chain: " menuID='7' or " becomes " menuID='7' ".
                for (int i = 0; i < this.tbHaocanyin.Rows.Count; i++)
                {
                    if (this.tbHaocanyin.Rows[i]["MenuID11"].ToString().Trim() != "")
                    {
                        dishMappings += "{";
                        // dishId is written as a bare JSON number while eDishCode is quoted, so
                        // MenuID11 must hold numeric text.
                        dishMappings += "\"dishId\":" + this.tbHaocanyin.Rows[i]["MenuID11"].ToString().Trim() + ",";
                        dishMappings += "\"eDishCode\":\"" + this.tbHaocanyin.Rows[i]["MenuID10"].ToString().Trim() + "\"";
                        dishMappings += "},";
                        sqlList += " menuID='" + this.tbHaocanyin.Rows[i]["MenuID10"].ToString().Trim().Replace("'", "''") + "' or ";
                    }
                    else sqlList_No += " menuID='" + this.tbHaocanyin.Rows[i]["MenuID10"].ToString().Trim().Replace("'", "''") + "' or ";
                }
                //发送数据
                if (dishMappings.Length > 10)
                {
                    // The length test passes only when at least one object was appended. "[" alone
                    // has length 1, while one entry such as {"dishId":5,"eDishCode":"7"}, is
                    // already longer than 10. The trailing comma is then replaced by the closing
                    // bracket.
                    dishMappings = dishMappings.Substring(0, dishMappings.Length - 1) + "]";
                    string timeStamp = GetTimeStamp();
                    string appKey = ParamInfo.MEITUAN_KEY;
                    // dishMappings is signed between charset and ePoiId in alphabetical order, so
                    // the signed JSON must be the exact string sent in the dishMappings parameter.
                    string pan = this.sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8dishMappings" + dishMappings + "ePoiId" +
                        ParamInfo.VPN_ID + "timestamp" + timeStamp).ToLower();
                    System.Collections.Specialized.NameValueCollection param = new System.Collections.Specialized.NameValueCollection();
                    //增加发送的请求数据和编码
                    param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    param.Add("charset", "UTF-8");
                    param.Add("timestamp", timeStamp);
                    param.Add("sign", pan);
                    param.Add("ePoiId", ParamInfo.VPN_ID);
                    param.Add("dishMappings", dishMappings);
                    try
                    {
                        // IsShowClient is updated only when the reply is exactly {"data":"OK"}.
                        // Any other reply is shown as is and the local flags stay unchanged, but
                        // the queued uploads and the Record.db upload below still run.
                        string retstr = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/dish/mapping");
                        if (retstr == "{\"data\":\"OK\"}")
                        {
                            if (sqlList.Length > 0)
                            {
                                sqlList = sqlList.Substring(0, sqlList.Length - 3);
                                SqlHelper.ExecuteNonQuery("update TBMenuList set IsShowClient=1 where " + sqlList);
                            }
                            if (sqlList_No.Length > 0)
                            {
                                sqlList_No = sqlList_No.Substring(0, sqlList_No.Length - 3);
                                SqlHelper.ExecuteNonQuery("update TBMenuList set IsShowClient=0 where " + sqlList_No);
                            }
                        }
                        else
                        {
                            MessageBox.Show(retstr);
                        }
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message);
                    }
                }
                // Rows with an empty MenuID21 are the items queued by btnNew. Each one is uploaded
                // as a new dish and then flagged IsShowClient=1, whatever Upload_Meituan reported.
                drs = this.tbMeituan.Select("MenuID21=''");
                sqlList = "";
                if (drs.Length > 0)
                {
                    // Deleting and recreating TempImage means each save that has queued items
                    // starts with an empty image folder.
                    if (!Directory.Exists(Application.StartupPath + "\\TempImage"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\TempImage");
                    }
                    else
                    {
                        Directory.Delete(Application.StartupPath + "\\TempImage", true);
                        Directory.CreateDirectory(Application.StartupPath + "\\TempImage");
                    }
                    for (int i = 0; i < drs.Length; i++)
                    {
                        Upload_Meituan(drs[i]["MenuID20"].ToString());
                        sqlList += " menuID='" + drs[i]["MenuID20"].ToString().Replace("'", "''") + "' or ";
                    }
                    if (sqlList.Length > 0)
                    {
                        sqlList = sqlList.Substring(0, sqlList.Length - 3);
                        SqlHelper.ExecuteNonQuery("update TBMenuList set IsShowClient=1 where " + sqlList);
                    }
                }
                // UP_MSW runs and the success message appears even when the mapping call failed or
                // was skipped.
                this.UP_MSW();
                MessageBox.Show("菜品映射成功！");
            }
        }

        /// <summary>
        /// Uploads one local item as a new remote dish: first an optional image upload, then a
        /// batchUpload call. Its JSON is built from TBMenuList, the class and unit names, and the
        /// item's TBMenuSpeck rows. It reads dt.Rows[0] and, for a single-spec item, tb.Rows[0], so
        /// the MenuID must exist and have at least one spec row.
        /// </summary>
        private string Upload_Meituan(string mid)
        {
            string retstr = "0";
            string timeStamp = GetTimeStamp();
            string pan = "";
            string dishList = "";
            DataTable dt = SqlHelper.ExecuteTables("select MenuImage,IsMCount,(select ClassName0 from TBMenuClass where ClassID=TBMenuList.ClassID) ClassName,MenuName0,MenuID,OrderID,(select UnitName0 from TBUnit where UnitID=TBMenuList.UnitID) UnitName from TBMenuList where MenuID='" + mid.Replace("'", "''") + "'");
            string content = "";
            // The image is written to TempImage as VPN_ID + MenuID + ".jpg" because
            // WebClient.UploadFile posts from a file path.
            if (dt.Rows[0]["MenuImage"] != DBNull.Value)
            {
                //先保存图片
                FileStream fs = new FileStream(Application.StartupPath + "\\TempImage\\" + ParamInfo.VPN_ID +
                    dt.Rows[0]["MenuID"].ToString() + ".jpg", FileMode.OpenOrCreate, FileAccess.Write);
                fs.Write((Byte[])dt.Rows[0]["MenuImage"], 0, ((Byte[])dt.Rows[0]["MenuImage"]).Length);
                fs.Close();

                string pic = ParamInfo.VPN_ID + dt.Rows[0]["MenuID"].ToString() + ".jpg";

                // imageName is VPN_ID followed by pic, and pic itself begins with VPN_ID. The
                // signed value and the URL value must stay the same string.
                pan = this.sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8ePoiId" +
                    ParamInfo.VPN_ID + "imageName" + ParamInfo.VPN_ID + pic + "timestamp" + timeStamp).ToLower();

                //开始上传图片
                string url = "http://api.open.cater.meituan.com/waimai/image/upload?appAuthToken=" + ParamInfo.MEITUAN_WAIMAI +
                    "&timestamp=" + timeStamp + "&charset=UTF-8&sign=" + pan +
                    "&ePoiId=" + ParamInfo.VPN_ID + "&imageName=" + ParamInfo.VPN_ID + pic;
                //上传
                WebClient client = new WebClient();
                client.Headers.Add("Content-Type", "application/octet-stream");
                Byte[] bytes = client.UploadFile(url, "POST", Application.StartupPath + "\\TempImage\\" + ParamInfo.VPN_ID +
                    dt.Rows[0]["MenuID"].ToString() + ".jpg");
                content = Encoding.UTF8.GetString(bytes);
                // Keeps the text after the first :" and strips "}, so a reply such as
                // {"data":"abc"} yields abc, which becomes the picture field.
                content = content.Substring(content.IndexOf(":\"") + 2).Replace("\"}", "");
            }

            //构造参数
            dishList = "[\n";
            dishList += "{\n";
            // IsMCount doubles as the box price. "0" means no box; any other value sets boxNum 1
            // and uses that value as boxPrice, so "2" gives boxNum 1 and boxPrice 2.
            if (dt.Rows[0]["IsMCount"].ToString() == "0")
            {
                dishList += "\"boxNum\":0,\n";
                dishList += "\"boxPrice\":0,\n";
            }
            else
            {
                dishList += "\"boxNum\":1,\n";
                dishList += "\"boxPrice\":" + dt.Rows[0]["IsMCount"].ToString() + ",\n";
            }
            dishList += "\"categoryName\":\"" + dt.Rows[0]["ClassName"].ToString() + "\",\n";
            dishList += "\"dishName\":\"" + dt.Rows[0]["MenuName0"].ToString() + "\",\n";
            dishList += "\"EDishCode\":\"" + mid + "\",\n";
            dishList += "\"EpoiId\":\"" + ParamInfo.VPN_ID + "\",\n";
            dishList += "\"isSoldOut\":0,\n";
            dishList += "\"minOrderCount\":1,\n";
            // The picture field is sent only when an image was uploaded and its reply was not
            // empty.
            if (content != "")
                dishList += "\"picture\":\"" + content + "\",\n";
            dishList += "\"sequence\":" + dt.Rows[0]["OrderID"].ToString() + ",\n";
            DataTable tb = SqlHelper.ExecuteTables("select * from TBMenuSpeck where menuID='" + mid.Replace("'", "''") + "'");
            // With two or more spec rows, each row becomes a sku with stock "*" and its own
            // WPrice. With one row, its WPrice becomes the dish price directly.
            if (tb.Rows.Count > 1)
            {
                dishList += "\"skus\":[\n";
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    dishList += "{\n";
                    dishList += "\"skuId\":\"" + tb.Rows[i]["SpeckID"].ToString() + "\",\n";
                    dishList += "\"spec\":\"" + tb.Rows[i]["SpeckName"].ToString() + "\",\n";
                    dishList += "\"stock\":\"*\",\n";
                    dishList += "\"price\":\"" + tb.Rows[i]["WPrice"].ToString() + "\"\n";
                    dishList += "},";
                }
                // Drops the comma after the last sku object before the array is closed.
                dishList = dishList.Substring(0, dishList.Length - 1) + "\n";
                dishList += "],\n";
            }
            else
            {
                dishList += "\"price\":" + tb.Rows[0]["WPrice"].ToString() + ",\n";
            }
            dishList += "\"unit\":\"" + dt.Rows[0]["UnitName"].ToString() + "\"\n";
            dishList += "}";
            dishList += "\n]";

            // A new timestamp and signature are made for this call. The dishes JSON is signed
            // between charset and ePoiId, so it must be the exact string sent.
            timeStamp = GetTimeStamp();
            pan = this.sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8dishes" + dishList + "ePoiId" +
                ParamInfo.VPN_ID + "timestamp" + timeStamp).ToLower();
            System.Collections.Specialized.NameValueCollection param = new System.Collections.Specialized.NameValueCollection();
            //增加发送的请求数据和编码
            param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
            param.Add("charset", "UTF-8");
            param.Add("timestamp", timeStamp);
            param.Add("sign", pan);
            param.Add("ePoiId", ParamInfo.VPN_ID);
            param.Add("dishes", dishList);
            try
            {
                string retstr2 = LoadingYun(param, "http://api.open.cater.meituan.com/waimai/dish/batchUpload");
                // Success here means the lowercase reply {"data":"ok"}. Any other reply, or an
                // exception, shows a failure message but does not stop btnOK from flagging the
                // item.
                if (retstr2 == "{\"data\":\"ok\"}")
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
            return retstr;
        }
        /// <summary>
        /// 调用MSW上传文件
        /// </summary>
        private void UP_MSW()
        {
            // btnOK is re-enabled only if Upload_Request returns 1; any other outcome leaves it
            // disabled.
            this.btnOK.Enabled = false;
            // Works on a copy in the Update folder, so the live Record.db is not modified. The
            // copy has its tables reset and emptied before it is sent.
            System.IO.File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\Record.db", AppDomain.CurrentDomain.BaseDirectory + "\\Update\\Record.db", true);
            using (SQLiteConnection cn = new SQLiteConnection("data source=" + AppDomain.CurrentDomain.BaseDirectory + "\\Update\\Record.db"))
            {
                if (cn.State != ConnectionState.Open) cn.Open();
                // Several statements run in one command string. They reset every TBTableList row
                // to state '1' with zero Amount and Deposit, and empty TBCheckIn, TBConsumList and
                // the other listed tables.
                string sql = "update TBTableList set InputID='',TableState='1',Amount='0',Deposit='0';delete from TBCheckIn;delete from TBConsumList;delete from TBEndConsumList;delete from TBBookingMain;delete from TBBookingList;delete from TBWaiterBonus;delete from TBEndWork;delete from TBTableChange;";
                SQLiteCommand cmd = new SQLiteCommand(sql, cn);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                try
                {
                    // VACUUM rebuilds the SQLite file, so the space freed by the deletes is
                    // released before the upload.
                    cmd = new SQLiteCommand("vacuum", cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    throw ee;
                }
            }
            try
            {
                // The address is ParamInfo.HTTPS plus the MSW_IP app setting plus a fixed path,
                // and VPN_ID is sent as the file name.
                if (Upload_Request(ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() +
                    "/Shops/Haocanyin/uploadMenu/0",
AppDomain.CurrentDomain.BaseDirectory + "\\Update\\Record.db", ParamInfo.VPN_ID) == 1)
                {
                    this.btnOK.Enabled = true;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="address"></param>
        /// <param name="fileNamePath"></param>
        /// <param name="saveName"></param>
        /// <returns></returns>
        private int Upload_Request(string address, string fileNamePath, string saveName)
        {

            // Posts the file as a hand-built multipart/form-data body in 4 KB chunks and updates
            // the progress labels after each chunk. It returns 1 only when the first response line
            // is exactly OK; errors are shown and return 0.
            this.bar.Visible = true;
            this.label2.Visible = false;
            int result = 0;
            //要上传的文件
            FileStream fs = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);

            //时间戳
            string strBoundary = "----------" + DateTime.Now.Ticks.ToString("x");
            // The boundary is built from the current tick count in hex. boundaryBytes is written
            // after the file content and is counted in ContentLength.
            byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + strBoundary + "\r\n");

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
            // The header is measured in UTF-8 bytes, the same bytes that are written later, so
            // ContentLength stays exact even when saveName contains non-ASCII characters.
            byte[] postHeaderBytes = System.Text.Encoding.UTF8.GetBytes(strPostHeader);
            //实例化一个HttpWebRequest对象
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(new Uri(address));

            //设置HttpWebRequest的相关属性
            httpReq.Method = "POST";
            httpReq.CookieContainer = new CookieContainer();
            httpReq.AllowWriteStreamBuffering = false;//关掉缓冲    
            // 300000 ms is five minutes.
            httpReq.Timeout = 300000;
            httpReq.ContentType = "multipart/form-data; boundary=" + strBoundary;
            // With write buffering off, the request is streamed, so ContentLength must be set in
            // advance and must equal header + file + boundary bytes exactly; a mismatch makes the
            // write or the request fail.
            long length = fs.Length + postHeaderBytes.Length + boundaryBytes.Length;
            long flength = fs.Length;
            httpReq.ContentLength = length;
            try
            {
                //每次上传4k
                int bufferLength = 4096;
                byte[] buffer = new byte[bufferLength];

                //已上传的字节数
                long offset = 0;

                //开始上传时间
                DateTime startTime = DateTime.Now;
                int size = r.Read(buffer, 0, bufferLength);
                // The bar uses a 0..int.MaxValue scale, so a file of any size maps onto it without
                // a long-to-int overflow.
                bar.Maximum = int.MaxValue;
                bar.Minimum = 0;
                bar.Value = 0;

                Stream postStream = httpReq.GetRequestStream();

                //发送请求头部消息
                postStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
                while (size > 0)
                {
                    postStream.Write(buffer, 0, size);
                    offset += size;

                    // int.MaxValue / length is integer division. For length 1,000,000 it gives
                    // 2147, so after 4096 bytes the bar stands at 8,794,112.
                    bar.Value = (int)(offset * (int.MaxValue / length));
                    TimeSpan span = DateTime.Now - startTime;
                    double second = span.TotalSeconds;
                    lblTime.Text = "已用时：" + second.ToString("F2") + "秒";
                    if (second > 0.001)
                    {
                        // The guard avoids dividing by a near-zero elapsed time on the first
                        // chunk.
                        lblSpeed.Text = " 平均速度：" + (offset / 1024 / second).ToString("0.00") + "KB/秒";
                    }//end if
                    else
                    {
                        lblSpeed.Text = " 正在连接…";
                    }
                    // The percentage divides by the total request length, header included, so it
                    // stays below 100 even after the last chunk.
                    lblState.Text = "已上传：" + (offset * 100.0 / length).ToString("F2") + "%";
                    lblSize.Text = (offset / (1024.0 * 1024.0)).ToString("F2") +
                        "M/" + (flength / (1024.0 * 1024.0)).ToString("F2") + "M";
                    Application.DoEvents(); //必须加注这句代码，否则标签将因为循环执行太快而来不及显示信息
                    size = r.Read(buffer, 0, bufferLength);
                }
                //添加尾部的时间戳
                postStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                postStream.Close();
                //获取服务器端的响应
                WebResponse webRespon = httpReq.GetResponse();
                Stream s = webRespon.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                //读取服务器端返回的消息
                String sReturnString = sr.ReadLine();

                s.Close();
                sr.Close();
                httpReq = null;
                webRespon.Close();
                webRespon = null;
                if (sReturnString == "OK")
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                result = 0;
            }
            finally
            {
                // Closing fs and r in finally releases the Record.db copy even when the upload
                // throws.
                fs.Close();
                r.Close();
            }
            return result;
        }

        /// <summary>
        /// Handles the "del" link. A row with an eDishCode is first deleted remotely and removed
        /// from the grid only after the exact reply {"data":"ok"}. A row without one, such as a
        /// queued btnNew row, is just removed from the table.
        /// </summary>
        private void gvMeituan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gvMeituan.Columns[e.ColumnIndex].Name == "del")
            {
                string timeStamp = GetTimeStamp();
                string pan = "";
                if (this.gvMeituan.Rows[e.RowIndex].Cells["MenuID22"].Value.ToString() != "")
                {
                    timeStamp = GetTimeStamp();
                    string eDishCode = this.gvMeituan.Rows[e.RowIndex].Cells["MenuID22"].Value.ToString();
                    // eDishCode is signed between charset and ePoiId, following the same
                    // alphabetical order as the other calls.
                    pan = this.sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8eDishCode" + eDishCode + "ePoiId" +
                        ParamInfo.VPN_ID + "timestamp" + timeStamp).ToLower();
                    System.Collections.Specialized.NameValueCollection param = new System.Collections.Specialized.NameValueCollection();
                    //增加发送的请求数据和编码
                    param.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                    param.Add("charset", "UTF-8");
                    param.Add("timestamp", timeStamp);
                    param.Add("sign", pan);
                    param.Add("ePoiId", ParamInfo.VPN_ID);
                    param.Add("eDishCode", eDishCode);

                    try
                    {
                        string retstr = LoadingYun(param, "https://api.open.cater.meituan.com/waimai/dish/delete");
                        if (retstr == "{\"data\":\"ok\"}")
                        {
                            ((DataRowView)this.gvMeituan.CurrentRow.DataBoundItem).Delete();
                            MessageBox.Show("美团菜品删除成功!");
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
                }
                else
                    ((DataRowView)this.gvMeituan.CurrentRow.DataBoundItem).Delete();
            }
        }

        /// <summary>
        /// Pairs by exact name. Each remote row whose MenuName2 equals a local MenuName copies its
        /// IDs onto the first such local row, overwriting any earlier pairing on it. The remote row
        /// is then removed from tbMeituan.
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            // IDs are collected first and rows removed in a second pass, so the first loop does
            // not remove grid rows while it indexes through them.
            List<string> meituanID = new List<string>();
            for (int i = 0; i < this.gvMeituan.Rows.Count; i++)
            {
                DataRow[] dr = this.tbHaocanyin.Select("MenuName='" + this.gvMeituan.Rows[i].Cells["MenuName2"].Value.ToString().Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    dr[0]["MenuID11"] = this.gvMeituan.Rows[i].Cells["MenuID21"].Value.ToString();
                    dr[0]["MenuID12"] = this.gvMeituan.Rows[i].Cells["MenuID22"].Value.ToString();
                    meituanID.Add(this.gvMeituan.Rows[i].Cells["MenuID21"].Value.ToString());
                }
            }
            for (int i = 0; i < meituanID.Count; i++)
            {
                // Only the first tbMeituan row carrying each collected dishId is removed.
                DataRow[] dr = this.tbMeituan.Select("MenuID21='" + meituanID[i].Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    this.tbMeituan.Rows.Remove(dr[0]);
                }
            }
            // Commits the moves so they become the new baseline, as the Load handler does.
            this.tbMeituan.AcceptChanges();
            this.tbHaocanyin.AcceptChanges();
        }

    }
}
