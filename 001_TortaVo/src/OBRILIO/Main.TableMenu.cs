/*
 * Runs the main form's startup and its table board: login and network sign-in on load, area tabs,
 * orders for the chosen table, a pop-up action menu for it, advert pictures, and the sending of
 * menu data to touch clients over a socket. Main_Load drives login through gf.CheckJiamigou, the
 * Login dialog and WebLogin, then fetches adverts and fills the service label. Table buttons carry
 * a comma-separated Tag; btn1_Click and btnT_Click read fields 1, 3, 4 and 5 of it and share
 * selectButton, strCom and btnClick, and btnT_Click goes on to place pnlConMenu and call
 * ConMenu_Show, whose labels are handled in lb_Click. Touch_Load starts a SocketManager server
 * whose menu request hands msg, cip and file names to worker, which sends the file or the string
 * from a background thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.GPSkin;
using TortaVo.GPSkin.Forms;
using TortaVo.GPSkin.Buttons;
using System.Configuration;
using System.IO;
using System.Net;

using System.Collections.Specialized;

using GPCY_Library.Protocol;
using GPCY_Library.Net;
using Newtonsoft.Json;
namespace TortaVo.OBRILIO
{
    public partial  class Main : SkinForm
    {
        #region 定义变量

        /// <summary>
        /// Created here and created again in the constructor, which also calls SetSystemConfig on
        /// it; Main_Load then relies on its CheckJiamigou and GetUserInfo's cancel path on its
        /// SetBookingId.
        /// </summary>
        protected GlovalFunction gf = new GlovalFunction();

        private TortaVo.Common.Files.DataSetInfo.tbMenuDataTable tbPowerMenu = new TortaVo.Common.Files.DataSetInfo.tbMenuDataTable();
        private int state = 0;

        /// <summary>
        /// Advert pictures. Slot 0 holds the picture decoded from the server answer, and slots 1
        /// onward hold the downloaded ones. It stays empty when the fetch in Main_Load fails before
        /// the array is made, and ad_img_Click tests its length.
        /// </summary>
        private Image[] ad_img_lst = { };
        /// <summary>
        /// Pieces of the advert answer split on '↑': every piece but the last is a link, and
        /// ad_img_Click reads them at ad_img_indx - 1. Until Main_Load fills it, it holds one null
        /// element.
        /// </summary>
        private string[] ad_lnk_lst = new string[1];
        /// <summary>
        /// Position of the advert now shown. Only values above zero open a link, because slot 0 of
        /// ad_img_lst has no link of its own.
        /// </summary>
        private int ad_img_indx = 0;

        public GPCY_Library.Protocol.Auth auth = null;
        private TCPClient tcpClient = null;
        private Auth MyAuth = null;

        private int LoginTimeCount = 0;
        private int hujiao = 0;

        private int pi = 0;
        /// <summary>
        /// worker1_RunWorkerCompleted keeps restarting worker1 while this field, or sRemoteBaseInfo
        /// when SYS_TYPE is "2", differs from its fixed marker string.
        /// </summary>
        private string sRemoteInfo = "";
        private string sRemoteBaseInfo = "";
        private string bkDbName = "";

        /// <summary>
        /// Read by worker_DoWork: "4" makes it send the file named in fileNames; any other value is
        /// sent as text.
        /// </summary>
        private string msg = "";

        /// <summary>
        /// SQL text that every query in this part builds and runs, overwritten each time before
        /// use.
        /// </summary>
        private string strCom = "";
        private int strIdx = 0;
        private int stateIdx = 0;

        private TouchInfo touchInfo = new TouchInfo();
        /// <summary>
        /// Time of the last table click, shared by btn1_Click and btnT_Click for the 500 ms
        /// double-click test, so a quick click on a second table also counts as a double click.
        /// </summary>
        private DateTime btnClick = DateTime.Now;
        private int m = 0;

        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// lbMsg is replaced with a fresh Label that sits on no panel, so Main_Load can set its
        /// text before GetUserInfo builds the visible label and copies the text across.
        /// </summary>
        public Main()
        {
            Application.EnableVisualStyles();
            InitializeComponent();

            lbMsg = new Label();

            gf = new GlovalFunction();
            gf.SetSystemConfig();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes the empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region

        /// <summary>
        /// The form stays hidden until a login succeeds; if the Login dialog is cancelled it stays
        /// hidden, yet the advert fetch and the service label below still run.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            pnlConMenu.Visible = false;
            this.Visible = false;

            // When CheckJiamigou passes, the Login dialog always comes first, and WebLogin with
            // STARTING follows only if PING_YN is "1" and both VPN_ID and VPN_PW are non-empty.
            // When it fails and those three conditions hold, WebLogin with MAIN runs with no Login
            // dialog shown here; otherwise the Login dialog is shown.
            if (gf.CheckJiamigou())
            {
                Login win = new Login();
                if (win.ShowDialog() == DialogResult.OK)
                {
                    this.Visible = true;
                    this.succeedLogin();
                    if (ParamInfo.PING_YN == "1")
                    {
                        if (ParamInfo.VPN_ID != "" && ParamInfo.VPN_PW != "")
                        {
                            this.WebLogin(GPCY_Library.Enmu.ShowType.STARTING);
                        }
                        else
                        {
                            lbMsg.Text = "因未申请网络认证，不能享受网络服务功能！";
                        }
                    }
                    else
                    {
                        lbMsg.Text = "因未申请网络认证，不能享受网络服务功能！";
                    }
                }
            }
            else
            {
                if (ParamInfo.PING_YN == "1")
                {
                    if (ParamInfo.VPN_ID != "" && ParamInfo.VPN_PW != "")
                    {
                        this.WebLogin(GPCY_Library.Enmu.ShowType.MAIN);
                    }
                    else
                    {

                        Login win = new Login();
                        if (win.ShowDialog() == DialogResult.OK)
                        {
                            this.Visible = true;
                            lbMsg.Text = "因未申请网络认证，不能享受网络服务功能！";
                            this.succeedLogin();
                        }
                    }
                }
                else
                {

                    Login win = new Login();
                    if (win.ShowDialog() == DialogResult.OK)
                    {
                        this.Visible = true;
                        lbMsg.Text = "因未申请网络认证，不能享受网络服务功能！";
                        this.succeedLogin();
                    }
                }
            }

            // Posts the shop id and splits the answer on '↑'. The last piece is a base64 picture
            // shown at once, and each earlier piece adds one downloaded picture. For an answer of
            // three pieces, ad_img_lst gets three slots: slot 0 from the decoded piece, and slots
            // 1 and 2 from downloads numbered 1 and 2. If a download throws partway through, the
            // slots after it stay null.
            if (ParamInfo.PING_YN == "1")
            {
                try
                {
                    WebClient wc = new WebClient();
                    wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    NameValueCollection postValues = new NameValueCollection();
                    postValues.Add("yingye_data", ParamInfo.SHOP_ID);
                    byte[] responseArray = wc.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings["MSW_IP"].ToString() + "/shops/Haocanyin/GuangGao_img/0?sid=" + ParamInfo.SHOP_ID, "POST", postValues);
                    string html = System.Text.Encoding.UTF8.GetString(responseArray);
                    ad_lnk_lst = html.Split('↑');
                    ad_img_lst = new Image[ad_lnk_lst.Length];

                    byte[] bytes = Convert.FromBase64String(ad_lnk_lst[ad_lnk_lst.Length - 1]);
                    // The stream stays open with the image, because GDI+ needs its source stream
                    // while the image is in use.
                    MemoryStream ms = new MemoryStream(bytes);
                    ad_img.Image = Image.FromStream(ms, true);
                    ad_img_lst[0] = ad_img.Image;
                    // The loop runs Length - 1 times, so an answer of a single piece downloads
                    // nothing and leaves only slot 0 filled.
                    for (int i = 0; i < ad_lnk_lst.Length - 1; i++)
                    {
                        Image rp = Image.FromStream(new MemoryStream(new WebClient().DownloadData("http://www.vendorsite.example/CanyinXitong/ad" + (i + 1) + ".jpg")));
                        ad_img_lst[i + 1] = rp;
                    }
                }
                catch (Exception)
                {
                    // With no answer, or one that holds no picture, the adverts are left out
                    // and the load goes on.
                }
            }
            // btn11 is hidden when the MSW_IP setting, compared in lower case, equals one fixed
            // host name.
            if (ConfigurationSettings.AppSettings.Get("MSW_IP").ToString().ToLower() == "vendorsite.example")
            {
                btn11.Visible = false;
            }

            // Built from the SEVICE_CON, SEVICE_TEL and MSW_IP settings; if any of them is
            // missing, ToString throws and Main_Load ends here.
            label33.Text = "服务商："+ConfigurationManager.AppSettings["SEVICE_CON"].ToString() + "  电话：" + ConfigurationManager.AppSettings["SEVICE_TEL"].ToString() + "  网站：http://www." + ConfigurationManager.AppSettings["MSW_IP"].ToString();
        }

        #endregion

        #region

        /// <summary>
        /// 消除界面闪烁
        /// </summary>
        protected override bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }
        #region

        /// <summary>
        /// Rebuilds the area tabs on pnlTop: a "全部" button named "0" at x 0, then one button per
        /// area whose PlaceID list holds ParamInfo.PLACE_ID, each named by its AreaID and wired to
        /// toolImage_Click. After that it recreates the message label, resets the radio buttons,
        /// builds and loads the table buttons, and sets focus.
        /// </summary>
        private void GetUserInfo()
        {
            try
            {
                // picLogo.Tag goes from "" to "0" only after the area query has run, so an
                // exception from that query leaves it at "".
                picLogo.Tag = "";
                lbUser2.Text = ParamInfo.USER_NAME;

                strCom = "SELECT AreaID,AreaName" + ParamInfo.LANGUAGE_FLAG + " AreaName,PlaceID FROM TBTableArea ORDER BY OrderID";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                pnlTop.Controls.Clear();

                picLogo.Tag = "0";

                GPButton btnT = new GPButton();
                btnT.AutoSize = false;
                btnT.BackColor = Color.Transparent;

                btnT.BaseColor = Color.Green;
                btnT.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                btnT.ForeColor = Color.White;
                btnT.Location = new Point(0, 0);             //位置
                btnT.Name = "0";
                btnT.Radius = 40;

                btnT.Size = new Size(109, 40);
                btnT.IsGlass = false;
                btnT.BasePosition = 0;
                btnT.BackStyle = BackStyle.Gradual;

                btnT.Text = "全部";
                btnT.Click += new EventHandler(toolImage_Click);
                pnlTop.Controls.Add(btnT);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // PlaceID is a comma list; each entry is trimmed and must match PLACE_ID
                    // exactly, so "2, 3" matches a PLACE_ID of "3".
                    string[] sPlace = dt.Rows[i]["PlaceID"].ToString().Split(',');
                    int flg_ = 0;
                    for (int j = 0; j < sPlace.Length; j++)
                    {
                        if (sPlace[j].Trim() == ParamInfo.PLACE_ID)
                        {
                            flg_ = 1;
                            break;
                        }
                    }
                    if (flg_ == 1)
                    {
                        btnT = new GPButton();
                        btnT.AutoSize = false;
                        btnT.BackColor = Color.Transparent;
                        btnT.BaseColor = Color.Transparent;
                        btnT.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                        btnT.ForeColor = Color.White;
                        // The x position comes from the row index, not from how many areas were
                        // added, so skipped areas leave gaps. If only rows 0 and 2 match, their
                        // buttons sit at x 120 and 360.
                        btnT.Location = new Point((i + 1) * 120, 0);             //位置
                        btnT.Name = dt.Rows[i]["AreaID"].ToString();
                        btnT.Radius = 40;

                        btnT.Size = new Size(109, 40);
                        btnT.IsGlass = false;
                        btnT.BasePosition = 0;
                        btnT.BackStyle = BackStyle.Gradual;

                        btnT.Text = dt.Rows[i]["AreaName"].ToString();
                        btnT.Click += new EventHandler(toolImage_Click);
                        pnlTop.Controls.Add(btnT);
                    }
                }
                // pnlTop.Controls.Clear above removed the old label, so its text is saved and
                // moved to a new 400-pixel label anchored to the panel's top-right corner.
                string msg = lbMsg.Text;
                lbMsg = new Label();
                lbMsg.AutoSize = false;

                lbMsg.Size = new Size(400, 19);
                lbMsg.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                lbMsg.ForeColor = Color.Red;
                lbMsg.Text = msg;
                lbMsg.Location = new Point(pnlTop.Width - 400, 0);
                lbMsg.TextAlign = ContentAlignment.TopRight;
                lbMsg.Anchor = (((AnchorStyles.Top | AnchorStyles.Right)
                            | AnchorStyles.Right) | AnchorStyles.Right);
                pnlTop.Controls.Add(lbMsg);

                rdo11.Checked = true;
                rdo21.Checked = true;
                touchInfo.CheckState();
                this.CreateTableInfo();
                this.GetTableInfo();

                if (pnlShow.Visible)
                {
                    txtKey2.Focus();
                }
                else
                {
                    txtKey1.Focus();
                }
            }
            catch (Exception ex)
            {
                throw new Exception();
            }
        }

        #region

        /// <summary>
        /// Tag fields used: 1 is the table state, 3 the table type id, 4 an InputID, and 5 is "0"
        /// or another value. A Tag with fewer than six fields throws IndexOutOfRangeException here.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            string[] btnTag = ((Button)sender).Tag.ToString().Split(',');
            selectButton = (Button)sender;

            // When field 5 is "0", states 2 and 5 enable btn7 and btn8, and states 1, 3 and 4
            // disable both. Otherwise btn7 is always disabled and btn8 is enabled only for state
            // 2. Any other state leaves the buttons as the last click set them.
            if (btnTag[5] == "0")
            {
                if (btnTag[1].Trim() == "1") { btn7.Enabled = false; btn8.Enabled = false; }
                else if (btnTag[1].Trim() == "2") { btn7.Enabled = true; btn8.Enabled = true; }
                else if (btnTag[1].Trim() == "3") { btn7.Enabled = false; btn8.Enabled = false; }
                else if (btnTag[1].Trim() == "4") { btn7.Enabled = false; btn8.Enabled = false; }
                else if (btnTag[1].Trim() == "5") { btn7.Enabled = true; btn8.Enabled = true; }
            }
            else
            {
                if (btnTag[1].Trim() == "1") { btn8.Enabled = false; }
                else if (btnTag[1].Trim() == "2") { btn8.Enabled = true; }
                else if (btnTag[1].Trim() == "3") { btn8.Enabled = false; }
                else if (btnTag[1].Trim() == "4") { btn8.Enabled = false; }
                btn7.Enabled = false;
            }

            // The grid is emptied first, so a table whose type is unknown, or whose state has no
            // orders, shows an empty list and not the previous table's orders.
            dgvList.DataSource = this.EmptyTable();

            // Only whether a TBTableType row exists matters here. Its values are not read, and
            // with no row, txtKey1 and the grid are left as they are.
            strCom = "SELECT BaseConsume,Service,"
                      + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE "
                      + "ListName='OpenType' AND ItemValue=OpenType) OpenType "
                      + "FROM TBTableType WHERE TypeID='" + SqlText(btnTag[3]) + "'";
            DataTable dt1 = SqlHelper.ExecuteTables(strCom);
            if (dt1.Rows.Count > 0)
            {
                txtKey1.Text = ((Button)sender).Name;
                if (pnlShow.Visible)
                {
                    txtKey2.Focus();
                }
                else
                {
                    txtKey1.Focus();
                }

                    if (btnTag[1] == "2" || btnTag[1] == "5")
                    {
                        if (btnTag[5] == "0")
                        {
                            // For state 2 or 5, orders come from the single InputID in Tag field 4
                            // when field 5 is "0"; otherwise they come from every unsettled
                            // check-in (IsSettle<>1) on the table. Amount is
                            // SPrice*Counts*CountFlag, e.g. 12.5 × 2 × 1 = 25, and BuyFlag's text
                            // is looked up from its first character.
                            strCom = "SELECT  MenuName GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"
                                   + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE "
                                   + "ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,"
                                   + "BuyTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,"
                                   + "Memos FROM TBConsumList WHERE InputID='" + SqlText(btnTag[4]) + "'";
                            dgvList.DataSource = SqlHelper.ExecuteTables(strCom);
                        }
                        else
                        {
                            strCom = "SELECT  MenuName GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"
                                   + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE "
                                   + "ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,"
                                   + "BuyTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,"
                                   + "Memos FROM TBConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn WHERE "
                                   + "TableID='" + SqlText(txtKey1.Text) + "' AND IsSettle<>1)";
                            dgvList.DataSource = SqlHelper.ExecuteTables(strCom);
                        }
                }
            }
            // A second click within 500 ms of the previous one opens the table through
            // SelectTable. btnClick is reset on every click, so clicks at 0 and 300 ms open the
            // table, while clicks at 0 and 700 ms do not.
            TimeSpan ts = System.DateTime.Now - btnClick;
            if (ts.TotalMilliseconds < 500)
            {
                SelectTable(selectButton.Name);
            }
            btnClick = System.DateTime.Now;
        }

        /// <summary>
        /// 页面添加右键功能
        /// </summary>
        private void btnT_Click(object sender, EventArgs e)
        {
            // Does the same as btn1_Click, and also sizes and places pnlConMenu and shows it
            // through ConMenu_Show. btn4 is enabled only when Tag field 5 is "0".
            string[] btnTag = ((Button)sender).Tag.ToString().Split(',');
            selectButton = (Button)sender;

            if (btnTag[5] == "0")
            {
                // Each state sets both the buttons and a menu height; the height only feeds the
                // fit test below that moves the menu upward.
                if (btnTag[1].Trim() == "1") { btn7.Enabled = false; btn8.Enabled = false; pnlConMenu.Height = 213; }
                else if (btnTag[1].Trim() == "2") { btn7.Enabled = true; btn8.Enabled = true; pnlConMenu.Height = 355; }
                else if (btnTag[1].Trim() == "3") { btn7.Enabled = false; btn8.Enabled = false; pnlConMenu.Height = 142; }
                else if (btnTag[1].Trim() == "4") { btn7.Enabled = false; btn8.Enabled = false; pnlConMenu.Height = 142; }
                else if (btnTag[1].Trim() == "5") { btn7.Enabled = true; btn8.Enabled = true; pnlConMenu.Height = 213; }
                btn4.Enabled = true;
            }
            else
            {
                if (btnTag[1].Trim() == "1") { btn8.Enabled = false; pnlConMenu.Height = 142; }
                else if (btnTag[1].Trim() == "2") { btn8.Enabled = true; pnlConMenu.Height = 284; }
                else if (btnTag[1].Trim() == "3") { btn8.Enabled = false; pnlConMenu.Height = 142; }
                else if (btnTag[1].Trim() == "4") { btn8.Enabled = false; pnlConMenu.Height = 142; }
                btn7.Enabled = false; btn4.Enabled = false;
            }
            // Stays "1" unless field 5 is "0", the state is 2 or 5, and the single-InputID query
            // returned rows. ConMenu_Show then offers the cancel row (ln8, lb9) for a table with
            // no orders, and row 1 once it has any.
            string flg3_ = "1";

            dgvList.DataSource = this.EmptyTable();

            strCom = "SELECT BaseConsume,Service,"
                      + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE "
                      + "ListName='OpenType' AND ItemValue=OpenType) OpenType "
                      + "FROM TBTableType WHERE TypeID='" + SqlText(btnTag[3]) + "'";
            DataTable dt1 = SqlHelper.ExecuteTables(strCom);
            if (dt1.Rows.Count > 0)
            {
                txtKey1.Text = ((Button)sender).Name;

                    if (btnTag[1] == "2" || btnTag[1] == "5")
                    {
                        if (btnTag[5] == "0")
                        {
                            strCom = "SELECT  MenuName GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"
                                   + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE "
                                   + "ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,"
                                   + "BuyTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,"
                                   + "Memos FROM TBConsumList WHERE InputID='" + SqlText(btnTag[4]) + "'";
                            dgvList.DataSource = SqlHelper.ExecuteTables(strCom);
                            if (dgvList.RowCount > 0) flg3_ = "0";
                        }
                        else
                        {
                            strCom = "SELECT  MenuName GoodsName,SPrice,Counts,SPrice*Counts*CountFlag Amount,"
                                   + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE "
                                   + "ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlag,"
                                   + "BuyTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,"
                                   + "Memos FROM TBConsumList WHERE InputID IN (SELECT InputID FROM TBCheckIn WHERE "
                                   + "TableID='" + SqlText(txtKey1.Text) + "' AND IsSettle<>1)";
                            dgvList.DataSource = SqlHelper.ExecuteTables(strCom);
                        }
                }
            }
            TimeSpan ts = System.DateTime.Now - btnClick;
            if (ts.TotalMilliseconds < 500)
            {
                  // A double click while lpTable is empty returns at once: btnClick is not updated
                  // and the menu is not shown.
                  if (lpTable.Controls.Count == 0)
                  {
                      return;
                  }
                SelectTable(selectButton.Name);
            }
            btnClick = System.DateTime.Now;

            // The menu opens 100 pixels right of and below the button's Location converted through
            // the form's PointToScreen. If its bottom would pass the form's Height, it moves up by
            // its own height plus 30. With posY 600, height 213 and form height 700, 813 > 700, so
            // posY becomes 357.
            int posX = base.PointToScreen(((Button)sender).Location).X + 100;
            int posY = base.PointToScreen(((Button)sender).Location).Y + 100;
            if (posY + pnlConMenu.Height > base.Height)
            {
                posY = posY - pnlConMenu.Height  - 30;
            }
            pnlConMenu.Top = posY;
            pnlConMenu.Left = posX;

            ConMenu_Show(btnTag[5], btnTag[1], flg3_);
        }

        /// <summary>
        /// flg0_ is Tag field 5, flg1_ the table state and flg3_ the flag from btnT_Click. For a
        /// state no branch matches, ln1 to ln7 and lb2.Tag keep the values from the previous call,
        /// and only the cancel row is reset.
        /// </summary>
        private void ConMenu_Show(string flg0_, string flg1_, string flg3_)
        {
            // Rows come in pairs, lnN with lbN. lb2.Tag records the state, so lb_Click picks
            // GukeKaidan for state 1 and YuyueKaitai otherwise. The cancel row (ln8, lb9) is
            // hidden first, so it shows only where a branch below offers it.
            ln8.Visible = false;
            lb9.Visible = false;
            if (flg0_ == "0")
            {
                if (flg1_ == "4")
                {
                    ln1.Visible = false;
                    ln2.Visible = false;
                    ln3.Visible = false;
                    ln4.Visible = false;
                    ln5.Visible = false;
                    ln6.Visible = true;
                    ln7.Visible = false;

                    lb1.Visible = false;
                    lb2.Visible = false;
                    lb3.Visible = false;
                    lb4.Visible = false;
                    lb5.Visible = false;
                    lb6.Visible = true;
                    lb7.Visible = false;
                }
                else if (flg1_ == "5")
                {
                    if (flg3_ == "1")
                    {
                        ln8.Visible = true;
                        lb9.Visible = true;
                        ln1.Visible = false;
                        lb1.Visible = false;
                    }
                    else
                    {
                        ln8.Visible = false;
                        lb9.Visible = false;
                        ln1.Visible = true;
                        lb1.Visible = true;
                    }
                    ln2.Visible = false;
                    ln3.Visible = false;
                    ln4.Visible = false;
                    ln5.Visible = true;
                    ln6.Visible = false;
                    ln7.Visible = false;

                    lb2.Visible = false;
                    lb3.Visible = true;
                    lb4.Visible = false;
                    lb5.Visible = false;
                    lb6.Visible = false;
                    lb7.Visible = false;

                    lb2.Tag = flg1_;
                }
                else if (flg1_ == "1")
                {
                    ln1.Visible = false;
                    ln2.Visible = true;
                    ln3.Visible = false;
                    ln4.Visible = false;
                    ln5.Visible = false;
                    ln6.Visible = true;
                    ln7.Visible = false;

                    lb1.Visible = false;
                    lb2.Visible = true;
                    lb3.Visible = false;
                    lb4.Visible = false;
                    lb5.Visible = false;
                    lb6.Visible = true;
                    lb7.Visible = false;

                    lb2.Tag = flg1_;
                }
                else if (flg1_ == "2")
                {
                    if (flg3_ == "1")
                    {
                        ln8.Visible = true;
                        lb9.Visible = true;
                        ln1.Visible = false;
                        lb1.Visible = false;
                    }
                    else
                    {
                        ln8.Visible = false;
                        lb9.Visible = false;
                        ln1.Visible = true;
                        lb1.Visible = true;
                    }
                    ln2.Visible = false;
                    ln3.Visible = true;
                    ln4.Visible = true;
                    ln5.Visible = true;
                    ln6.Visible = false;
                    ln7.Visible = false;

                    lb2.Visible = false;
                    lb3.Visible = true;
                    lb4.Visible = true;
                    lb5.Visible = true;
                    lb6.Visible = false;
                    lb7.Visible = false;

                    lb2.Tag = flg1_;
                }
                else if (flg1_ == "3")
                {
                    ln1.Visible = false;
                    ln2.Visible = true;
                    ln3.Visible = false;
                    ln4.Visible = false;
                    ln5.Visible = false;
                    ln6.Visible = false;
                    ln7.Visible = false;

                    lb1.Visible = false;
                    lb2.Visible = true;
                    lb3.Visible = false;
                    lb4.Visible = false;
                    lb5.Visible = false;
                    lb6.Visible = false;
                    lb7.Visible = false;

                    lb2.Tag = flg1_;
                }
            }
            else
            {
                // With field 5 not "0": state 4 shows row 6 only, state 1 shows row 3, and state 2
                // shows rows 3, 4 and 7. lb2.Tag is not set in these branches.
                if (flg1_ == "4")
                {
                    ln1.Visible = false;
                    ln2.Visible = false;
                    ln3.Visible = false;
                    ln4.Visible = false;
                    ln5.Visible = false;
                    ln6.Visible = true;
                    ln7.Visible = false;

                    lb1.Visible = false;
                    lb2.Visible = false;
                    lb3.Visible = false;
                    lb4.Visible = false;
                    lb5.Visible = false;
                    lb6.Visible = true;
                    lb7.Visible = false;
                }
                if (flg1_ == "1")
                {
                    ln1.Visible = false;
                    ln2.Visible = false;
                    ln3.Visible = true;
                    ln4.Visible = false;
                    ln5.Visible = false;
                    ln6.Visible = false;
                    ln7.Visible = false;

                    lb1.Visible = false;
                    lb2.Visible = false;
                    lb3.Visible = true;
                    lb4.Visible = false;
                    lb5.Visible = false;
                    lb6.Visible = false;
                    lb7.Visible = false;
                }
                if (flg1_ == "2")
                {
                    ln1.Visible = false;
                    ln2.Visible = false;
                    ln3.Visible = true;
                    ln4.Visible = true;
                    ln5.Visible = false;
                    ln6.Visible = false;
                    ln7.Visible = true;

                    lb1.Visible = false;
                    lb2.Visible = false;
                    lb3.Visible = true;
                    lb4.Visible = true;
                    lb5.Visible = false;
                    lb6.Visible = false;
                    lb7.Visible = true;
                }
            }
            pnlConMenu.Visible = true;
        }

        /// <summary>
        /// Dispatches on the label's name after its first two characters, so lb4 gives "4". Rows 4
        /// to 6 open a dialog for the selected table and reload the board through GetTableInfo;
        /// they do nothing while lpTable is empty. Every path hides the menu at the end.
        /// </summary>
        private void lb_Click(object sender, EventArgs e)
        {
            if (((Label)sender).Name.Substring(2) == "1")
            {
                GukeJiezhang();
            }
            else if (((Label)sender).Name.Substring(2) == "2")
            {
                // lb2.Tag is the state ConMenu_Show stored, so a table in state 1 runs GukeKaidan
                // and states 2, 3 and 5 run YuyueKaitai.
                if (((Label)sender).Tag.ToString() == "1")
                {
                    GukeKaidan();
                }
                else
                {
                    YuyueKaitai();
                }
            }
            else if (((Label)sender).Name.Substring(2) == "3")
            {
                ZhengjiaXiaofei();
            }
            else if (((Label)sender).Name.Substring(2) == "4")
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                if (new ChangeTable(selectButton.Name).ShowDialog().ToString() != "ABC")
                {
                    this.GetTableInfo();
                }
            }
            else if (((Label)sender).Name.Substring(2) == "5")
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                if (new MergerTable(selectButton.Name).ShowDialog().ToString() != "ABC")
                {
                    this.GetTableInfo();
                }
            }
            else if (((Label)sender).Name.Substring(2) == "6")
            {
                if (lpTable.Controls.Count == 0)
                {
                    return;
                }
                if (new SetState(selectButton.Name).ShowDialog().ToString() != "ABC")
                {
                    this.GetTableInfo();
                }
            }
            else if (((Label)sender).Name.Substring(2) == "7")
            {
                QingTai();
            }
            else if (((Label)sender).Name.Substring(2) == "9")
            {
                // Cancels the table's open check-in. The InputID is read before TBTableList is
                // updated, because that update clears it. Its order lines and its TBCheckIn row
                // are deleted, and rows that pointed at it through InputIDP are re-pointed to the
                // smallest InputID among them, with UpState set to 0. If check-ins B and C both
                // had InputIDP A, both now get B.
                string strInputId = SqlHelper.ExecuteScalar("SELECT InputID FROM TBTableList WHERE TableID='" + SqlText(selectButton.Name) + "'").ToString();
                 SqlHelper.ExecuteNonQuery("delete from TBConsumList where InputID='" + SqlText(strInputId) + "'");
                   SqlHelper.ExecuteNonQuery("delete from TBCheckIn where InputID='" + SqlText(strInputId) + "'");
                   SqlHelper.ExecuteNonQuery("update TBCheckIn set InputIDP=(SELECT min(InputID) FROM TBCheckIn WHERE InputIDP='"
                       + SqlText(strInputId) + "'),UpState=0 where  InputIDP='" + SqlText(strInputId) + "'");
                    // With no BookingID the table goes to state 1 and SetBookingId is called with
                    // "1"; with one it goes to state 3. In both cases InputID is emptied.
                    strCom = "SELECT BookingID FROM TBTableList WHERE TableID='" + SqlText(selectButton.Name) + "'";
                    if (SqlHelper.ExecuteScalar(strCom).ToString().Trim() == "")
                    {
                        SqlHelper.ExecuteNonQuery("update TBTableList set TableState=1,InputID='' WHERE TableID='" + SqlText(selectButton.Name) + "'");
                        gf.SetBookingId(selectButton.Name, "1");
                    }
                    else
                    {
                        SqlHelper.ExecuteNonQuery("update TBTableList set TableState=3,InputID='' WHERE TableID='" + SqlText(selectButton.Name) + "'");
                    }
                    this.GetTableInfo();
            }
            pnlConMenu.Visible = false;
        }

        private void lbColse_Click(object sender, EventArgs e)
        {
            pnlConMenu.Visible = false;
        }

        #endregion

        /// <summary>
        /// Clicks on the table area, the form or the main menu hide the pop-up menu, just as
        /// lbColse does.
        /// </summary>
        private void lpTable_MouseClick(object sender, MouseEventArgs e)
        {
            pnlConMenu.Visible = false;
        }

        private void MainT_MouseClick(object sender, MouseEventArgs e)
        {
            pnlConMenu.Visible = false;
        }

        private void MainMenu_MouseClick(object sender, MouseEventArgs e)
        {
            pnlConMenu.Visible = false;
        }
        #endregion
        #endregion

        #region
        /// <summary>
        /// With no pictures loaded, the first link is tried; before Main_Load fills it that element
        /// is null, and OpenAdLink ignores it. Otherwise position 2 opens ad_lnk_lst[1], and
        /// position 0 opens nothing.
        /// </summary>
        private void ad_img_Click(object sender, EventArgs e)
        {
            if (ad_img_lst.Length == 0)
            {
                OpenAdLink(ad_lnk_lst[0]);
            }
            else
            {
                if (ad_img_indx > 0) OpenAdLink(ad_lnk_lst[ad_img_indx - 1]);
            }
        }

        /// <summary>
        /// Only absolute http or https addresses are started through the shell; null, relative or
        /// other-scheme links are ignored without notice.
        /// </summary>
        private static void OpenAdLink(string link)
        {
            Uri uri;
            if (Uri.TryCreate(link, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }



        private void worker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // && binds tighter than ||, so the worker restarts if sRemoteInfo differs from its
            // marker, or if SYS_TYPE is "2" and sRemoteBaseInfo differs from its own. The loop
            // runs until both tests fail.
            if (sRemoteInfo != "§§§" || ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2" && sRemoteBaseInfo != "§§§§§§§§")
            {
                worker1.RunWorkerAsync();
            }
        }

        #region
        /// <summary>
        /// The DownMenuInfo handler is attached before CreateServerSocket starts listening. worker
        /// and its two handlers are created afterwards, and the handler reads worker only when a
        /// request arrives.
        /// </summary>
        private void Touch_Load()
        {
            socketManager = new SocketManager();
            socketManager.SetState += new SocketManager.SetStateEventHandler(this.SetState);
            //传输文件
            socketManager.DownMenuInfo += (_cip) =>
            {
                // msg and cip are set before RunWorkerAsync because worker_DoWork reads them on
                // the worker thread. A second request while a send is still running makes
                // RunWorkerAsync throw InvalidOperationException.
                this.msg = "4";
                this.cip = _cip;
                // MenuData.db is refilled from the menu (and made when missing) before it is sent,
                // from the folder SqliteHelper writes it to.
                IxvaBex.SqliteHelper.MoveBaseInfo();
                IxvaBex.SqliteHelper.MoveFileVacuum();
                this.fileNames = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MenuData.db");
                // fileNames is the full path of the file to send, and safeFileNames is the name
                // passed with it to SendFile.
                this.safeFileNames = "4MenuData.db";
                worker.RunWorkerAsync();
            };
            int i = socketManager.CreateServerSocket();

            GetLocalHostAddresses();

            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }
        /// <summary>
        /// cip must parse as an IP address, or IPAddress.Parse throws FormatException. The target
        /// port is fixed at 5177, and the bool from SendFile or SendString becomes e.Result.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            IPAddress cip_ = IPAddress.Parse(this.cip);
            int port = int.Parse("5177");
            if (msg == "4")
            {
                e.Result = this.socketManager.SendFile(fileNames, safeFileNames, cip_, port);
            }
            else
            {
                e.Result = this.socketManager.SendString(msg, cip_, port);
            }
        }
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If DoWork threw, e.Error is set, and reading e.Result raises
            // TargetInvocationException on the UI thread.
            bool flag = (bool)e.Result;
        }
        private void GetLocalHostAddresses()
        {
            System.Net.IPAddress[] ip = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
        }
        public void SetState(TransmitState state)
        {
            
        }
        #endregion

        #endregion
    }
}
