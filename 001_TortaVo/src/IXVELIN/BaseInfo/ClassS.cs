/*
 * Shows a dialog that creates or edits one product class row in TBMenuClass and then pushes the
 * change to whichever external menu services are configured. On load, the parent combo box is
 * filled first, and then the class's current values are read into the text boxes. SaveData writes
 * the row locally with parameters, then calls each configured service in turn. id0_ and id1_ are
 * shared by the loading and saving steps: an empty id1_ means a new class, and an empty id0_ means
 * the class is top level. A top-level class is stored with ParentID equal to its own ClassID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Configuration;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Wang;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Web.Security;

namespace TortaVo.IXVELIN.BaseInfo
{
    /// <summary>
    /// 商品类别管理窗口类
    /// </summary>
    public class ClassS : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.Label lbClassName0;
        private System.Windows.Forms.TextBox txtClassName0;
        private System.Windows.Forms.TextBox txtClassName1;
        private System.Windows.Forms.Label lbClassName1;
        private System.Windows.Forms.Label lbOrderID;
        private TortaVo.Common.Controls.NumTextBox txtOrderID;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private Label label1;
        private ComboBox cmbClass;

        /// <summary>
        /// Parent class ID. It is set from the constructor and overwritten from cmbClass on every
        /// save; an empty value means no parent.
        /// </summary>
        private string id0_ = "";
        /// <summary>
        /// ID of the class being edited. An empty value switches both GetClassInfo and SaveData to
        /// the new-class path.
        /// </summary>
        private string id1_ = "";
        /// <summary>
        /// Holds the name as loaded by GetClassInfo, so an update can send it as oldCatName next to
        /// the new name.
        /// </summary>
        private string oldNM = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 窗口构造函数
        /// </summary>
        public ClassS(string id0, string id1)
        {
            // The controls are built before the IDs are stored, but nothing reads the IDs until
            // the Load event fires, so the order is harmless.
            InitializeComponent();
            this.id0_ = id0;
            this.id1_ = id1;
        }

        /// <summary>
        /// 窗口载入处理程序
        /// </summary>
        private void ClassS_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before GetClassInfo, because the combo must already be bound and
                // positioned on the parent before the text fields are filled.
                GetClassList();             //获取大类列表
                GetClassInfo();             // 获取菜品分类信息
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取分类信息
        /// </summary>
        private void GetClassList()
        {
            // The name column is chosen by ParamInfo.LANGUAGE_FLAG and aliased back to ClassName.
            // For example, a flag of "0" yields "ClassName0 ClassName". Only rows whose ClassID
            // equals their ParentID, whose UseYn is 0 and whose ClassID is greater than 3 are
            // listed.
            string strSQL = "SELECT ClassID,ClassName"
                + ParamInfo.LANGUAGE_FLAG + " ClassName FROM TBMenuClass WHERE ClassID=ParentID AND UseYn=0 AND ClassID>3 ORDER BY OrderID";
            DataTable dt = SqlHelper.ExecuteTables(strSQL);
            // Adds a placeholder row with ClassID "0" at index 0. SaveData treats a selected value
            // of "0" as having no parent.
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "没有大类";
            dt.Rows.InsertAt(dr,0);
            cmbClass.DataSource = dt;
            cmbClass.DisplayMember = "ClassName";
            cmbClass.ValueMember = "ClassID";
            // Preselects the parent. Because the rows are bound in table order, the row's index in
            // dt is also its index in the combo box.
            if(id0_ != "")
            {
                DataRow[] d = dt.Select("ClassID=" + id0_);
                if(d.Length > 0)
                {
                    cmbClass.SelectedIndex = dt.Rows.IndexOf(d[0]);
                }
            }
        }

        /// <summary>
        /// 获取分类信息
        /// </summary>
        private void GetClassInfo()
        {
            try
            {
                // There are four cases. With no id1_, the fields are cleared for a new entry. With
                // id1_ but no id0_, the top-level row whose ClassID and ParentID both equal id1_
                // is loaded. With both IDs, the child row under id0_ is loaded. A missing row
                // makes dt.Rows[0] throw, and the catch below reports it.
                if (id0_.Trim() == "")
                {
                    if (id1_.Trim() == "")
                    {
                        txtClassName0.Text = "";
                        txtClassName1.Text = "";
                        txtOrderID.Text = "1";
                    }
                    else
                    {
                        strCom = "SELECT ClassName0,ClassName1,Flag,OrderID FROM TBMenuClass WHERE ClassID=" + int.Parse(id1_.Trim()) + " AND ParentID=" + int.Parse(id1_.Trim());
                        DataTable dt = SqlHelper.ExecuteTables(strCom);
                        txtClassName0.Text = dt.Rows[0]["ClassName0"].ToString();
                        // ClassName1 is assigned after ClassName0 because setting ClassName0 fires
                        // txtClassName0_TextChanged, which copies it into ClassName1. The stored
                        // value therefore wins.
                        txtClassName1.Text = dt.Rows[0]["ClassName1"].ToString();
                        txtOrderID.Text = dt.Rows[0]["OrderID"].ToString();
                        // A Flag of "0" locks the name and order fields. Any other value unlocks
                        // them.
                        if (dt.Rows[0]["Flag"].ToString() == "0")
                        {
                            txtClassName0.Enabled = false;
                            txtClassName1.Enabled = false;
                            txtOrderID.Enabled = false;
                        }
                        else
                        {
                            txtClassName0.Enabled = true;
                            txtClassName1.Enabled = true;
                            txtOrderID.Enabled = true;
                        }
                    }
                }
                else
                {
                    if (id1_.Trim() == "")
                    {
                        txtClassName0.Text = "";
                        txtClassName1.Text = "";
                        txtOrderID.Text = "1";
                    }
                    else
                    {
                        strCom = "SELECT ClassName0,ClassName1,Flag,OrderID FROM TBMenuClass WHERE ClassID=" + int.Parse(id1_.Trim()) + " AND ParentID=" + int.Parse(id0_.Trim());
                        DataTable dt = SqlHelper.ExecuteTables(strCom);
                        txtClassName0.Text = dt.Rows[0]["ClassName0"].ToString();
                        txtClassName1.Text = dt.Rows[0]["ClassName1"].ToString();
                        txtOrderID.Text = dt.Rows[0]["OrderID"].ToString();
                        if (dt.Rows[0]["Flag"].ToString() == "0")
                        {
                            txtClassName0.Enabled = false;
                            txtClassName1.Enabled = false;
                            txtOrderID.Enabled = false;
                        }
                        else
                        {
                            txtClassName0.Enabled = true;
                            txtClassName1.Enabled = true;
                            txtOrderID.Enabled = true;
                        }
                    }
                }
                // Records the name exactly as loaded, before any user edits. For a new class this
                // is an empty string.
                this.oldNM = txtClassName0.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Whenever the save button gains focus, focus is sent straight back to the first name box.
        /// </summary>
        private void btnSave_Enter(object sender, EventArgs e)
        {
            this.txtClassName0.Focus();
        }

        /// <summary>
        /// [保存]按钮的单击事件处理程序
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            try
            {
                // Only the first name is required. The hidden second name silently falls back to
                // it.
                if (this.txtClassName0.Text.Trim() == "")
                {
                    ShowMsg("请输入中文分类名称！");
                    this.txtClassName0.Focus();
                    return;
                }
                if (this.txtClassName1.Text.Trim() == "") this.txtClassName1.Text = this.txtClassName0.Text;

                int iOrderID = 1;
                // A non-numeric order text falls back to 1. For example, "abc" gives 1 and "7"
                // gives 7.
                if (!int.TryParse(this.txtOrderID.Text, out iOrderID)) iOrderID = 1;
                // Re-reads the parent from the combo on every save, so a parent changed by the
                // user overrides the one passed to the constructor.
                if (cmbClass.SelectedValue.ToString() == "0")
                    id0_ = "";
                else
                    id0_ = cmbClass.SelectedValue.ToString();
                if (id1_.Trim() == "")                     // 新建分类
                {
                    // The new ID is the current maximum plus 1. For example, a maximum of 12 gives
                    // 13, and a null result gives 3.
                    object maxID = SqlHelper.ExecuteScalar("select max(ClassID) from TBMenuClass");
                    if (maxID == null)
                        maxID = 3;
                    else
                        maxID = Convert.ToInt32(maxID) + 1;
                    // With no parent chosen, the new class becomes its own parent (ParentID =
                    // ClassID). This is the shape GetClassList lists as a top-level class.
                    if(id0_ == "")
                    {
                        id0_ = maxID.ToString();
                    }
                    GPParameter[] parms = new GPParameter[]
                    {
					    new GPParameter("@ClassID", maxID.ToString()),
					    new GPParameter("@ClassName0", this.txtClassName0.Text),
                        new GPParameter("@ClassName1", this.txtClassName1.Text),
					    new GPParameter("@ParentID", id0_.Trim()),
                        new GPParameter("@Flag", "1"),
                        new GPParameter("@OrderID", iOrderID.ToString()),
                        new GPParameter("@UseYn", "0")
                    };
                    strCom = "INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn)"
                        + "VALUES(@ClassID,@ClassName0,@ClassName1,@ParentID,@Flag,@OrderID,@UseYn)";
                    // The local insert finishes before any remote call. A failed sync below only
                    // shows a message and does not undo this row.
                    SqlHelper.ExecuteNonQuery(strCom, parms).ToString();
                    if (ParamInfo.MEITUAN_WAIMAI != "")         //美团
                    {
                        string timestamp = GetTimeStamp();
                        // The signature text is the key followed by each parameter name and value
                        // in name order, hashed to uppercase hex. For example, key "k", token "t",
                        // name "Soup", order 2 and timestamp 100 give
                        // "kappAuthTokentcatNameSoupcharsetUTF-8sequence2timestamp100".
                        string SHA1 = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "catName" + txtClassName0.Text + "charsetUTF-8" + "sequence" + iOrderID.ToString() + "timestamp" + timestamp);
                        SHA1 = SHA1.ToUpper();
                        NameValueCollection parms1 = new NameValueCollection();
                        parms1.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                        parms1.Add("charset", "UTF-8");
                        parms1.Add("timestamp", timestamp);
                        parms1.Add("sign", SHA1);
                        parms1.Add("sequence", txtOrderID.Text);
                        parms1.Add("catName", txtClassName0.Text);
                        try
                        {
                            string strResult = LoadingYun(parms1, "http://api.open.cater.meituan.com/waimai/dish/updateCat");
                            // Only this exact response body counts as success. Any other body, or
                            // an exception, shows the failure message.
                            if (strResult == "{\"data\":\"ok\"}")                //成功
                            {

                            }
                            else
                            {
                                MessageBox.Show("美团服务器同步失败！");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("美团服务器同步失败！");
                        }
                    }

                    // Runs only when both the token and the shop ID are configured. A return code
                    // other than "0" is reported as a failure.
                    if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "") //饿了么
                    {
                        string rCode = HttpUtilsHelper.AddElemeCategori(maxID.ToString(), txtClassName0.Text);
                        if (rCode != "0")
                        {
                            MessageBox.Show("饿了么服务器同步失败！");
                        }
                    }
                    // Only runs when LOGIN_GUBUM is 3. The flg value "1" marks a create, and an
                    // empty response counts as success.
                    if (ParamInfo.LOGIN_GUBUM == 3)                 //美食网菜品同步
                    {
                        NameValueCollection parms2 = new NameValueCollection();
                        parms2.Add("shopID", ParamInfo.VPN_ID);
                        parms2.Add("flg", "1");                                                 // 新建
                        parms2.Add("ClassID", maxID.ToString());
                        parms2.Add("ClassName", txtClassName0.Text);
                        parms2.Add("OrderID", iOrderID.ToString());
                        string strResult = LoadingYun(parms2, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("SELVARO_IP").ToString() + "/Shops/Haocanyin/SetMenuClass/0");
                        if (strResult != "")
                        {
                            MessageBox.Show("美食网菜品同步失败！");
                        }
                    }
                    // The form stays open with id1_ still empty, so the next save creates another
                    // class. id0_ is re-read from the combo at that point.
                    ShowMsg("商品分类信息新建成功！");
                    this.txtClassName0.Text = "";
                    this.txtClassName1.Text = "";
                    this.txtOrderID.Text = "1";
                    this.txtClassName0.Focus();
                }
                else
                {
                    // When no parent is chosen, ParentID is set to the class's own ID, which turns
                    // it into a top-level class.
                    if(id0_== "")
                    {
                        id0_ = id1_;
                    }
                    GPParameter[] parms = new GPParameter[]
                    {
					    new GPParameter("@ClassID", id1_.Trim()),
					    new GPParameter("@ClassName0", this.txtClassName0.Text),
                        new GPParameter("@ClassName1", this.txtClassName1.Text),
                        new GPParameter("@OrderID", iOrderID.ToString()),
                        new GPParameter("@ParentID", id0_.Trim())
                    };
                    strCom = "UPDATE TBMenuClass SET ParentID=@ParentID,ClassName0=@ClassName0,ClassName1=@ClassName1,OrderID=@OrderID WHERE ClassID=@ClassID";
                    SqlHelper.ExecuteNonQuery(strCom, parms);
                    if (ParamInfo.MEITUAN_WAIMAI != "")         //美团
                    {
                        string timestamp = GetTimeStamp();
                        // Same signature scheme as the create path, with oldCatName and the loaded
                        // name inserted in name order between charset and sequence.
                        string SHA1 = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "catName" + txtClassName0.Text + "charsetUTF-8" + "oldCatName" + oldNM + "sequence" + iOrderID.ToString() + "timestamp" + timestamp);
                        SHA1 = SHA1.ToUpper();
                        NameValueCollection parms1 = new NameValueCollection();
                        parms1.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI);
                        parms1.Add("charset", "UTF-8");
                        parms1.Add("timestamp", timestamp);
                        parms1.Add("sign", SHA1);
                        parms1.Add("sequence", txtOrderID.Text);
                        parms1.Add("oldCatName", oldNM);
                        parms1.Add("catName", txtClassName0.Text);
                        try
                        {
                            string strResult = LoadingYun(parms1, "http://api.open.cater.meituan.com/waimai/dish/updateCat");
                            if (strResult == "{\"data\":\"ok\"}")                //成功
                            {

                            }
                            else
                            {
                                MessageBox.Show("美团服务器同步失败！");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("美团服务器同步失败！");
                        }
                    }

                    if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "") //饿了么
                    {
                        // The remote category ID is looked up first. An empty result is reported
                        // as a failure without attempting the update.
                        string MaxID = HttpUtilsHelper.GetElemeCategoriId(id1_.Trim());
                        if (MaxID != "")
                        {
                            string rCode = HttpUtilsHelper.UpdateElemeCategori(MaxID, id1_.Trim(), txtClassName0.Text);
                            if (rCode != "0")
                            {
                                MessageBox.Show("饿了么服务器同步失败！");
                            }
                        }
                        else
                        {
                            MessageBox.Show("饿了么服务器同步失败！");
                        }
                    }
                    if (ParamInfo.LOGIN_GUBUM == 3)                 //美食网菜品同步
                    {
                        NameValueCollection parms2 = new NameValueCollection();
                        parms2.Add("shopID", ParamInfo.VPN_ID);
                        parms2.Add("flg", "2");                                                 //　修改
                        parms2.Add("ClassID", id1_.Trim());
                        parms2.Add("ClassName", txtClassName0.Text);
                        parms2.Add("OrderID", iOrderID.ToString());
                        string strResult = LoadingYun(parms2, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("SELVARO_IP").ToString() + "/Shops/Haocanyin/SetMenuClass/0");
                        if (strResult != "")
                        {
                            MessageBox.Show("美食网菜品同步失败！");
                        }
                    }
                    ShowMsg("商品分类信息修改成功！");
                    // Edit mode closes the dialog after saving, whereas create mode stays open.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtClassName0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter moves focus through the fields in order: name, second name, order number.
            if (e.KeyChar == '\r')
                this.txtClassName1.Focus();
        }

        private void txtClassName1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                this.txtOrderID.Focus();
        }

        private void txtOrderID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Pressing Enter in the order box saves directly, without going through the button.
            if (e.KeyChar == '\r')
                this.SaveData();
        }

        private void txtClassName0_TextChanged(object sender, EventArgs e)
        {
            // Mirrors every edit of the first name into the hidden second-name box.
            this.txtClassName1.Text = this.txtClassName0.Text;
        }

        /// <summary> 
        /// SHA1加密 
        /// </summary> 
        /// <param name="str">传入要加密的字符串</param> 
        public string EncryptToSHA1(string str)
        {
            // The 20-byte digest of the UTF-8 bytes is returned as Base64, which is always 28
            // characters.
            SHA1CryptoServiceProvider SHA1 = new SHA1CryptoServiceProvider();
            byte[] str1 = System.Text.Encoding.UTF8.GetBytes(str);
            byte[] str2 = SHA1.ComputeHash(str1);
            SHA1.Clear();
            (SHA1 as IDisposable).Dispose();
            return Convert.ToBase64String(str2);
        }

        /// <summary>
        /// Returns the SHA-1 digest as 40 uppercase hex characters. SaveData signs with this
        /// method, not with EncryptToSHA1.
        /// </summary>
        public string sha1s(string str)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToUpper();
        }

        public static string GetTimeStamp()
        {
            // Whole seconds elapsed since the Unix epoch in UTC. For example, 100.4 seconds after
            // the epoch gives "100".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 窗口释放系统资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers. The second-name box and its label are
        /// hidden, and ClassS_Load is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassS));
            this.lbClassName0 = new System.Windows.Forms.Label();
            this.txtClassName0 = new System.Windows.Forms.TextBox();
            this.txtClassName1 = new System.Windows.Forms.TextBox();
            this.lbClassName1 = new System.Windows.Forms.Label();
            this.lbOrderID = new System.Windows.Forms.Label();
            this.txtOrderID = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbClassName0
            // 
            this.lbClassName0.Location = new System.Drawing.Point(-3, 57);
            this.lbClassName0.Name = "lbClassName0";
            this.lbClassName0.Size = new System.Drawing.Size(145, 15);
            this.lbClassName0.TabIndex = 28;
            this.lbClassName0.Text = "分类名称";
            this.lbClassName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtClassName0
            // 
            this.txtClassName0.Location = new System.Drawing.Point(148, 51);
            this.txtClassName0.Name = "txtClassName0";
            this.txtClassName0.Size = new System.Drawing.Size(158, 21);
            this.txtClassName0.TabIndex = 1;
            this.txtClassName0.TextChanged += new System.EventHandler(this.txtClassName0_TextChanged);
            this.txtClassName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClassName0_KeyPress);
            // 
            // txtClassName1
            // 
            this.txtClassName1.Location = new System.Drawing.Point(29, 118);
            this.txtClassName1.Name = "txtClassName1";
            this.txtClassName1.Size = new System.Drawing.Size(57, 21);
            this.txtClassName1.TabIndex = 2;
            this.txtClassName1.Visible = false;
            this.txtClassName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClassName1_KeyPress);
            // 
            // lbClassName1
            // 
            this.lbClassName1.Location = new System.Drawing.Point(12, 111);
            this.lbClassName1.Name = "lbClassName1";
            this.lbClassName1.Size = new System.Drawing.Size(145, 15);
            this.lbClassName1.TabIndex = 30;
            this.lbClassName1.Text = "分类名称(外)";
            this.lbClassName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbClassName1.Visible = false;
            // 
            // lbOrderID
            // 
            this.lbOrderID.Location = new System.Drawing.Point(-3, 84);
            this.lbOrderID.Name = "lbOrderID";
            this.lbOrderID.Size = new System.Drawing.Size(145, 15);
            this.lbOrderID.TabIndex = 111;
            this.lbOrderID.Text = "顺序号";
            this.lbOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(148, 81);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(158, 21);
            this.txtOrderID.TabIndex = 5;
            this.txtOrderID.Text = "1";
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(219, 118);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnSave_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 15);
            this.label1.TabIndex = 112;
            this.label1.Text = "商品大类";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(148, 20);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(158, 20);
            this.cmbClass.TabIndex = 113;
            // 
            // ClassS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 157);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.lbOrderID);
            this.Controls.Add(this.txtClassName1);
            this.Controls.Add(this.lbClassName1);
            this.Controls.Add(this.txtClassName0);
            this.Controls.Add(this.lbClassName0);
            this.Name = "ClassS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品类别管理";
            this.Load += new System.EventHandler(this.ClassS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
