/*
 * A menu stop-sale form: it loads menu items from ViewMenuList into two lists, items on sale in
 * list1 and items with IsSale "0" in list2, and lets the user move items between them by button or
 * double-click. Each list is bound to its own DataTable (DT1, DT2), and moves edit those tables
 * directly. Saving writes IsSale back for every row in both tables. It then compares DT2 with the
 * DT_O snapshot to find items leaving the stopped list, and pushes both groups to the external
 * ordering services that are configured. Reloading rebuilds both tables from the database, so
 * unsaved moves are lost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Collections.Specialized;
using TortaVo.Common;
using TortaVo.Common.Controls;
namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 菜品停售管理
    /// </summary>
    public class Guqing : TortaVo.Common.Controls.BaseForm
    {
        private ImageButton btnQuery;
        private ImageButton btnSave;
        /// <summary>
        /// Set to 1 only while Guqing_Load runs GetGoodsInfo, so that cmbPlace_SelectedIndexChanged
        /// does not reload during that time.
        /// </summary>
        private int strFlag = 0;
        private GroupBox gbMenu1;
        private ListBox list1;
        private Button btnDel;
        private Button btnAdd;
        private GroupBox gbMenu2;
        private ListBox list2;
        private TextBox txtID;
        private Label lbID;
        /// <summary>
        /// Data source of list1, the items on sale; columns MenuName and MenuID. Replaced by a new
        /// table on every GetGoodsInfo call.
        /// </summary>
        private System.Data.DataTable DT1 = new System.Data.DataTable();
        /// <summary>
        /// Data source of list2, the stopped items. btnSave_Click reads it as the full set to mark
        /// IsSale '0'.
        /// </summary>
        private System.Data.DataTable DT2 = new System.Data.DataTable();
        /// <summary>
        /// Copy of DT2 as last loaded or saved; btnSave_Click diffs against it to find items that
        /// left the stopped list.
        /// </summary>
        private System.Data.DataTable DT_O = new System.Data.DataTable();
        private System.ComponentModel.IContainer components = null;
        public Guqing()
        {
            InitializeComponent();
        }

        private void Guqing_Load(object sender, System.EventArgs e)
        {
            try
            {
                strFlag = 1;
                GetGoodsInfo();
                strFlag = 0;
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }
        /// <summary>
        /// Rebuilds DT1 and DT2 from one query and rebinds both lists; exceptions are rethrown for
        /// the calling handler to show.
        /// </summary>
        private void GetGoodsInfo()
        {
            try
            {
                DT1 = new System.Data.DataTable();
                DataColumn dc1 = new DataColumn("MenuName");
                DT1.Columns.Add(dc1);
                dc1 = new DataColumn("MenuID");
                DT1.Columns.Add(dc1);

                DT2 = new System.Data.DataTable();
                dc1 = new DataColumn("MenuName");
                DT2.Columns.Add(dc1);
                dc1 = new DataColumn("MenuID");
                DT2.Columns.Add(dc1);

                // Items with ClassID 1 or 3 never appear in either list.
                strCom = "SELECT MenuID,MenuName0 MenuName ,IsSale FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3";
                if (txtID.Text.Trim() != "")
                {
                    // Single quotes are doubled so the search text stays inside the SQL string
                    // literal; it matches as a substring of MenuID or QueryID.
                    string id = txtID.Text.Replace("'", "''");
                    strCom += " AND (MenuID LIKE '%" + id + "%' or QueryID LIKE '%" + id + "%')";
                }
                DataRow dr;
                System.Data.DataTable TB= SqlHelper.ExecuteTables(strCom);
                for (int i = 0; i < TB.Rows.Count; i++)
                {
                   
                    // Only the exact text "0" counts as stopped; any other IsSale value, including
                    // empty, puts the item in the on-sale list.
                    if (TB.Rows[i]["IsSale"].ToString() == "0")
                    {
                        dr = DT2.NewRow();
                        dr["MenuName"] = TB.Rows[i]["MenuName"].ToString();
                        dr["MenuID"] = TB.Rows[i]["MenuID"].ToString();
                        DT2.Rows.Add(dr);
                    }
                    else
                    {
                        dr = DT1.NewRow();
                        dr["MenuName"] = TB.Rows[i]["MenuName"].ToString();
                        dr["MenuID"] = TB.Rows[i]["MenuID"].ToString();
                        DT1.Rows.Add(dr);
                    }

                }

                list1.DataSource = DT1;
                list1.DisplayMember = "MenuName";
                list1.ValueMember = "MenuID";

                // Taken right after loading, so a save with no moves finds no item leaving the
                // stopped list.
                DT_O = DT2.Copy();
                list2.DataSource = DT2;
                list2.DisplayMember = "MenuName";
                list2.ValueMember = "MenuID";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd1;
        }

        private void btnDel_MouseLeave(object sender, EventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
        }

        private void btnDel_MouseMove(object sender, MouseEventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel1;
        }

        private void cmbPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (strFlag == 1)
                {
                    return;
                }
                GetGoodsInfo();
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {

            try
            {
                GetGoodsInfo();
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        /// <summary>
        /// Moves the selected on-sale item to the stopped list. SelectedIndex is used as a DT1 row
        /// index, which holds because list1 shows DT1's rows in order.
        /// </summary>
        private void list1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The new row is filled before RemoveAt, because removal shifts the rows and
                // SelectedIndex would then point to a different item.
                DataRow dr = DT2.NewRow();
                dr["MenuName"] = DT1.Rows[list1.SelectedIndex]["MenuName"].ToString();
                dr["MenuID"] = DT1.Rows[list1.SelectedIndex]["MenuID"].ToString();
                DT2.Rows.Add(dr);

                DT1.Rows.RemoveAt(list1.SelectedIndex);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        private void list2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataRow dr = DT1.NewRow();
                dr["MenuName"] = DT2.Rows[list2.SelectedIndex]["MenuName"].ToString();
                dr["MenuID"] = DT2.Rows[list2.SelectedIndex]["MenuID"].ToString();
                DT1.Rows.Add(dr);

                DT2.Rows.RemoveAt(list2.SelectedIndex);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }
        /// <summary>
        /// Same move as list1_MouseDoubleClick, but it returns early when the list is empty or
        /// nothing is selected.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (list1.Items.Count == 0)
                {
                    return;
                }

                if (list1.SelectedItem == null)
                {
                    return;
                }

                DataRow dr = DT2.NewRow();
                dr["MenuName"] = DT1.Rows[list1.SelectedIndex]["MenuName"].ToString();
                dr["MenuID"] = DT1.Rows[list1.SelectedIndex]["MenuID"].ToString();
                DT2.Rows.Add(dr);

                DT1.Rows.RemoveAt(list1.SelectedIndex);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        /// <summary>
        /// Mirror of btnAdd_Click: moves the selected stopped item back to the on-sale list.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (list2.Items.Count == 0)
                {
                    return;
                }

                if (list2.SelectedItem == null)
                {
                    return;
                }

                DataRow dr = DT1.NewRow();
                dr["MenuName"] = DT2.Rows[list2.SelectedIndex]["MenuName"].ToString();
                dr["MenuID"] = DT2.Rows[list2.SelectedIndex]["MenuID"].ToString();
                DT1.Rows.Add(dr);

                DT2.Rows.RemoveAt(list2.SelectedIndex);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // LOGIN_GUBUM values 0 and 2 block saving entirely; nothing is written.
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
            }
            else
            {
                try
                {
                    string str0 = "";
                    string str1 = "";
                    string str2 = "";
                    string str3 = "";
                    // Every row of both tables is written, not only the moved ones. The list's
                    // MenuID is matched against MenuID and SpeckID joined together in TBMenuSpeck.
                    for (int i = 0; i < DT1.Rows.Count; i++)
                    {
                        strCom = "UPDATE TBMenuSpeck SET IsSale='1' WHERE  MenuID || SpeckID='" + DT1.Rows[i]["MenuID"].ToString().Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(strCom);

                    }


                    // str1 and str3 collect every currently stopped item, as OR-joined conditions.
                    for (int i = 0; i < DT2.Rows.Count; i++)
                    {
                        strCom = "UPDATE TBMenuSpeck SET IsSale='0' WHERE MenuID || SpeckID='" + DT2.Rows[i]["MenuID"].ToString().Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                        str1 += "convert(varchar,menuid)+convert(varchar,SpeckID)='" + DT2.Rows[i]["MenuID"].ToString() + "' or ";
                        str3 += "MenuID='" + DT2.Rows[i]["MenuID"].ToString().Replace("'", "''") + "' or ";
                    }
                    // An item in DT_O with no match in DT2 was stopped before and is now back on
                    // sale; str0 and str2 collect those items.
                    for (int i = 0; i < DT_O.Rows.Count; i++)
                    {
                        DataRow[] arr = DT2.Select("MenuID='" + DT_O.Rows[i]["MenuID"].ToString() + "'");
                        if (arr.Length == 0)
                        {
                            str0 += "convert(varchar,menuid)+convert(varchar,SpeckID)='" + DT_O.Rows[i]["MenuID"].ToString() + "' or ";
                            str2 += "MenuID='" + DT_O.Rows[i]["MenuID"].ToString().Replace("'", "''") + "' or ";
                        }
                    }
                    System.Data.DataTable TB0 = new System.Data.DataTable();
                    System.Data.DataTable TB1 = new System.Data.DataTable();
                    if (str0.Length > 0)
                    {
                        // Each condition ends with " or ", so cutting 3 characters leaves a
                        // trailing space. For example, "MenuID='5' or " becomes "MenuID='5' ".
                        str0 = str0.Substring(0, str0.Length - 3);
                        str2 = str2.Substring(0, str2.Length - 3);
                        TB0 = SqlHelper.ExecuteTables("select ClassID,MenuID,MenuName0,WPrice,ClassName0 ClassName,UnitName0 UnitName,IsMCount FROM ViewMenuList WHERE " + str2);
                    }
                    if (str1.Length > 0)
                    {
                        str1 = str1.Substring(0, str1.Length - 3);
                        str3 = str3.Substring(0, str3.Length - 3);
                        TB1 = SqlHelper.ExecuteTables("select ClassID,MenuID,MenuName0,WPrice,ClassName0 ClassName,UnitName0 UnitName,IsMCount FROM ViewMenuList WHERE " + str3);
                    }

                    // Eleme sync runs only when both token and shop id are set. Items returning to
                    // sale are sent with "1" and stopped items with "0". A non-empty result is a
                    // failure: it stops that loop, but the second loop still runs.
                    if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                    {
                        for (int i = 0; i < TB0.Rows.Count; i++)
                        {
                            string str = TortaVo.IXVELIN.Wang.HttpUtilsHelper.SetGoodsGuqing(TB0.Rows[i]["ClassID"].ToString(), TB0.Rows[i]["MenuID"].ToString(), TB0.Rows[i]["MenuName0"].ToString(), "1");
                            if (str != "")
                            {
                                MessageBox.Show("饿了么服务器同步停售信息失败！" + str);
                                break;
                            }
                        }
                        for (int i = 0; i < TB1.Rows.Count; i++)
                        {
                            string str = TortaVo.IXVELIN.Wang.HttpUtilsHelper.SetGoodsGuqing(TB1.Rows[i]["ClassID"].ToString(), TB1.Rows[i]["MenuID"].ToString(), TB1.Rows[i]["MenuName0"].ToString(), "0");
                            if (str != "")
                            {
                                MessageBox.Show("饿了么服务器同步停售信息失败！" + str);
                                break;
                            }

                        }

                    }
                    // Meituan sync uses the opposite flag meaning: returning items go with
                    // isSoldOut 0 and stopped items with 1.
                    if (ParamInfo.MEITUAN_WAIMAI != "")
                    {
                        if (TB0.Rows.Count > 0)
                        {
                          
                            this.Upload_Meituan(TB0, "0");

                        }
                        if (TB1.Rows.Count > 0)
                        {
                           
                            this.Upload_Meituan(TB1, "1");

                        }


                    }
                    // Only for LOGIN_GUBUM 3: the two condition strings built above are posted as
                    // menu0 and menu1, with empty strings when a group is empty.
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        NameValueCollection nvc = new NameValueCollection();
                        nvc.Add("shopID", ParamInfo.VPN_ID);
                        if (str0.Length > 0)
                        {
                            nvc.Add("menu0", str0);
                        }
                        else
                        {
                            nvc.Add("menu0", "");
                        }
                        if (str1.Length > 0)
                        {
                            nvc.Add("menu1", str1);
                        }
                        else
                        {
                            nvc.Add("menu1", "");
                        }
                        string s = LoadingYun(nvc, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetMenuTingshou/0");
                        if (s != "")
                        {
                            MessageBox.Show("美食网菜品同步失败！");
                        }
                    }
                    // The snapshot is refreshed after every save that reaches this point, whether
                    // or not the external syncs reported failure.
                    DT_O = DT2.Copy();
                    ShowMsg("菜品停售处理成功！");
                }
                catch (Exception es) { MessageBox.Show(es.Message); }

            }

        }
        /// <summary>
        /// Sends all rows of tb to the Meituan batch dish upload with one isSoldOut value. tb needs
        /// columns ClassName, MenuName0, MenuID, WPrice, UnitName and IsMCount. Always returns an
        /// empty string, and problems are reported only by message box.
        /// </summary>
        private string Upload_Meituan(System.Data.DataTable tb, string flg)
        {
            string timeStamp = GetTimeStamp();
            string sn = "";
            string dishes = "";
            // The JSON is built by hand; values are inserted without escaping, and price and
            // boxPrice are written unquoted as numbers.
            dishes = "[\n";
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                dishes += "{\n";
                dishes += "\"categoryName\":\"" + tb.Rows[i]["ClassName"].ToString() + "\",\n";
                dishes += "\"dishName\":\"" + tb.Rows[i]["MenuName0"].ToString() + "\",\n";
                dishes += "\"EDishCode\":\"" + tb.Rows[i]["MenuID"].ToString() + "\",\n";
                dishes += "\"EpoiId\":\"" + ParamInfo.VPN_ID + "\",\n";
                dishes += "\"isSoldOut\":" + flg + ",\n";
                dishes += "\"price\":" + tb.Rows[i]["WPrice"].ToString() + ",\n";
                dishes += "\"unit\":\"" + tb.Rows[i]["UnitName"].ToString() + "\",\n";
                dishes += "\"minOrderCount\":1,\n";
                dishes += "\"boxNum\":1,\n";
                dishes += "\"boxPrice\":" + tb.Rows[i]["IsMCount"].ToString() + "\n";
                dishes += "},";
            }
            // With no rows, dishes is just "[\n", 2 characters; any row makes it far longer than
            // 10, so this only strips the trailing comma after the last object.
            if (dishes.Length > 10)
            {
                dishes = dishes.Substring(0, dishes.Length - 1);
            }
            dishes += "\n]";

            // The second call's value is the one both signed and sent.
            timeStamp = GetTimeStamp();
            // The key comes first, then each parameter name followed by its value, with names in
            // alphabetical order. The hex SHA-1 is lowercased before it is sent as sign.
            sn = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8dishes" + dishes + "ePoiId" + ParamInfo.VPN_ID + "timestamp" + timeStamp).ToLower();
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
            nvc.Add("charset", "UTF-8");
            nvc.Add("timestamp", timeStamp);
            nvc.Add("sign", sn);
            nvc.Add("ePoiId", ParamInfo.VPN_ID);
            nvc.Add("dishes", dishes);
            try
            {
                string s = LoadingYun(nvc, "https://api.open.cater.meituan.com/waimai/dish/batchUpload");
                // Only a response exactly equal to {"data":"ok"} counts as success.
                if (s == "{\"data\":\"ok\"}")
                {

                }
                else
                {
                    MessageBox.Show("美团服务器同步失败!");
                }
            }
            catch (Exception) { MessageBox.Show("美团服务器同步失败!"); }

            return "";
        }
        /// <summary>
        /// Returns the SHA-1 of the UTF-8 bytes as Base64, unlike sha1s, which returns hex.
        /// </summary>
        public string EncryptToSHA1(string str)
        {
            System.Security.Cryptography.SHA1CryptoServiceProvider SHA1CSP = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] bytHash = SHA1CSP.ComputeHash(bytValue);
            SHA1CSP.Clear();
            return Convert.ToBase64String(bytHash);
        }
        /// <summary>
        /// FormsAuthentication returns the hex SHA-1 of the string; the result here is uppercase.
        /// </summary>
        public string sha1s(string str)
        {

            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToUpper(); 

        }
        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes of str, encoded as Base64.
        /// </summary>
        public string EncryptToMD5(string str)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider MD5CSP = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] bytHash = MD5CSP.ComputeHash(bytValue, 0, bytValue.Length);
            MD5CSP.Clear();
            return Convert.ToBase64String(bytHash);
        }
        /// <summary>
        /// Whole seconds since 1970-01-01 UTC. Convert.ToInt64 rounds the fraction to the nearest
        /// integer rather than truncating, so 1.6 s becomes "2".
        /// </summary>
        public static string GetTimeStamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Guqing));
            this.btnQuery = new TortaVo.Common.Controls.ImageButton();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.gbMenu1 = new System.Windows.Forms.GroupBox();
            this.list1 = new System.Windows.Forms.ListBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbMenu2 = new System.Windows.Forms.GroupBox();
            this.list2 = new System.Windows.Forms.ListBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.gbMenu1.SuspendLayout();
            this.gbMenu2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.BackgroundImage")));
            this.btnQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Location = new System.Drawing.Point(206, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(77, 24);
            this.btnQuery.TabIndex = 8;
            this.btnQuery.Text = "查  询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(346, 351);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 29);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbMenu1
            // 
            this.gbMenu1.Controls.Add(this.list1);
            this.gbMenu1.Location = new System.Drawing.Point(6, 35);
            this.gbMenu1.Name = "gbMenu1";
            this.gbMenu1.Size = new System.Drawing.Size(183, 310);
            this.gbMenu1.TabIndex = 161;
            this.gbMenu1.TabStop = false;
            this.gbMenu1.Text = "正常菜品";
            // 
            // list1
            // 
            this.list1.FormattingEnabled = true;
            this.list1.ItemHeight = 12;
            this.list1.Location = new System.Drawing.Point(7, 21);
            this.list1.Name = "list1";
            this.list1.Size = new System.Drawing.Size(170, 280);
            this.list1.TabIndex = 0;
            this.list1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.list1_MouseDoubleClick);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = TortaVo.Properties.Resources.btnDel0;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.Transparent;
            this.btnDel.Location = new System.Drawing.Point(196, 155);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(50, 30);
            this.btnDel.TabIndex = 165;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.MouseLeave += new System.EventHandler(this.btnDel_MouseLeave);
            this.btnDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDel_MouseMove);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnAdd0;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.Transparent;
            this.btnAdd.Location = new System.Drawing.Point(195, 96);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 30);
            this.btnAdd.TabIndex = 164;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gbMenu2
            // 
            this.gbMenu2.Controls.Add(this.list2);
            this.gbMenu2.Location = new System.Drawing.Point(252, 36);
            this.gbMenu2.Name = "gbMenu2";
            this.gbMenu2.Size = new System.Drawing.Size(183, 309);
            this.gbMenu2.TabIndex = 166;
            this.gbMenu2.TabStop = false;
            this.gbMenu2.Text = "停售菜品";
            // 
            // list2
            // 
            this.list2.FormattingEnabled = true;
            this.list2.ItemHeight = 12;
            this.list2.Location = new System.Drawing.Point(6, 20);
            this.list2.Name = "list2";
            this.list2.Size = new System.Drawing.Size(170, 280);
            this.list2.TabIndex = 1;
            this.list2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.list2_MouseDoubleClick);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(116, 7);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(84, 21);
            this.txtID.TabIndex = 0;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(11, 7);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(99, 23);
            this.lbID.TabIndex = 168;
            this.lbID.Text = "菜品编码/拼音码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Guqing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 392);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.gbMenu2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.gbMenu1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnQuery);
            this.Name = "Guqing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "菜品停售管理";
            this.Load += new System.EventHandler(this.Guqing_Load);
            this.gbMenu1.ResumeLayout(false);
            this.gbMenu2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
