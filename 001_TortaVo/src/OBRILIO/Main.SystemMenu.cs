/*
 * Builds the main form's system-menu panel and handles its buttons. SetMenuInfo clears pnlSysMenu
 * and fills it either with a fixed row of help buttons or with one button per program row of the
 * chosen menu group, disabling buttons the current user has no power row for. Help buttons go to
 * ShowHelp, which opens the about dialog or a web page. Group buttons carry a type name in Tag and
 * go to ShowSubForm, which opens a web page, shows a notice, opens the menu download form, or
 * creates the form by reflection and shows it modally.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.GPSkin.Forms;
using TortaVo.GPSkin;
using TortaVo.GPSkin.Buttons;
using System.Configuration;
using TortaVo.Common.Function;
using System.IO;
using System.Web;
using System.Reflection;
using System.Drawing.Imaging;
using GPCY_Library.Protocol;
using TortaVo.IXVELIN.Wang;
using TortaVo.Common.Controls;
using Newtonsoft.Json;
using TortaVo.IXVELIN.Systems;

namespace TortaVo.OBRILIO
{
    public partial class Main : SkinForm
    {
        /// <summary>
        /// Rebuilds pnlSysMenu for one menu group: flag "HP" gives the fixed help page, and any
        /// other value is used as the MenuTire prefix of the group to list. Any exception, from the
        /// database, the web call or image loading, is shown in a message box, and the panel keeps
        /// whatever controls were added before the failure.
        /// </summary>
        private void SetMenuInfo(string flag)
        {
            //切换菜单时清除上一页面的菜单
            try
            {
                // Clearing first means the previous group's buttons never remain next to the new
                // ones. Because each call adds fresh controls, a repeated call does not duplicate
                // buttons.
                pnlSysMenu.Controls.Clear();
                #region 设置系统菜单按钮
                // The help page uses the same grid as the data-driven menu: six 110x60 buttons in
                // one row at y=100, with x stepping by 130 from 50 to 700.
                if (flag == "HP")
                {
                    GPButton btnMenu;
                    btnMenu = new GPButton();
                    btnMenu.Size = new System.Drawing.Size(110, 60);
                    btnMenu.Text = "硬件说明";
                    btnMenu.BaseColor = Color.YellowGreen;
                    btnMenu.Location = new Point(50, 100);
                    // The Tag is read by ShowHelp. "gywm" opens the about dialog, and any other
                    // tag is appended to the help page URL.
                    btnMenu.Tag = "1002";
                    btnMenu.Click += new EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btnMenu);
                    btnMenu = new GPButton();
                    btnMenu.Size = new System.Drawing.Size(110, 60);
                    btnMenu.Text = "基本功能说明";
                    btnMenu.BaseColor = Color.YellowGreen;
                    btnMenu.Location = new Point(180, 100);
                    btnMenu.Tag = "2001";
                    btnMenu.Click += new EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btnMenu);
                    btnMenu = new GPButton();
                    btnMenu.Size = new System.Drawing.Size(110, 60);
                    btnMenu.Text = "会员说明";
                    btnMenu.BaseColor = Color.YellowGreen;
                    btnMenu.Location = new Point(310, 100);
                    btnMenu.Tag = "3001";
                    btnMenu.Click += new EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btnMenu);
                    btnMenu = new GPButton();
                    btnMenu.Size = new System.Drawing.Size(110, 60);
                    btnMenu.Text = "库存说明";
                    btnMenu.BaseColor = Color.YellowGreen;
                    btnMenu.Location = new Point(440, 100);
                    btnMenu.Tag = "4001";
                    btnMenu.Click += new EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btnMenu);
                    btnMenu = new GPButton();
                    btnMenu.Size = new System.Drawing.Size(110, 60);
                    btnMenu.Text = "前台说明";
                    btnMenu.BaseColor = Color.YellowGreen;
                    btnMenu.Location = new Point(570, 100);
                    btnMenu.Tag = "8001";
                    btnMenu.Click += new EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btnMenu);
                    btnMenu = new GPButton();
                    btnMenu.Size = new System.Drawing.Size(110, 60);
                    btnMenu.Text = "关于我们";
                    btnMenu.BaseColor = Color.YellowGreen;
                    btnMenu.Location = new Point(700, 100);
                    btnMenu.Tag = "gywm";
                    btnMenu.Click += new EventHandler(ShowHelp);
                    pnlSysMenu.Controls.Add(btnMenu);
                    //客服
               
                    System.Windows.Forms.PictureBox pictureBox = new System.Windows.Forms.PictureBox();
                    // The image is taken from the embedded project resources, so this branch needs
                    // no file on disk.
                    pictureBox.Image = (global::TortaVo.Properties.Resources.haocanyin);
                    pictureBox.Location = new System.Drawing.Point(300, 200);
                    pictureBox.Name = "pictureBox1";
                    pictureBox.Size = new System.Drawing.Size(120, 120);
                    pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.pnlSysMenu.Controls.Add(pictureBox);

                    System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                    label.AutoSize = true;
                    label.ForeColor = System.Drawing.SystemColors.HotTrack;
                    label.Location = new System.Drawing.Point(290, 330);
                    label.Name = "label3";
                    label.Size = new System.Drawing.Size(173, 12);
                    label.Text = "扫描上方二维码连接客服";
                    pnlSysMenu.Controls.Add(label);
                
                }
                else
                {
                    // Returns every active program row whose MenuTire starts with flag, except
                    // flag followed by "0000". For flag "03", "030000" is excluded while "030100"
                    // is kept. ORDER BY MenuTire fixes the order in which the buttons are placed.
                    DataTable dtMenu = SqlHelper.ExecuteTables("SELECT MenuTire, MenuTitle0 , MenuTitle1, MenuPath, Keys FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 and MenuTire like '" + EscapeSql(flag) + "%' and MenuTire<>'" + EscapeSql(flag) + "0000' ORDER BY MenuTire");
                    // The current user's permitted MenuTire values. A menu row missing from this
                    // set is still shown, but as a disabled button.
                    DataTable dtUserPower = SqlHelper.ExecuteTables("SELECT MenuTire FROM TBUserPower WHERE UserID='" + EscapeSql(ParamInfo.USER_ID) + "' ORDER BY MenuTire");
                    GPButton btnMenu;
                    // w is the y coordinate of the current row, x is the column within that row,
                    // and countnum counts the buttons placed so far. Skipped rows change none of
                    // them.
                    int w = 100;
                    int x = 0;
                    int countnum = 0;

                    for (int i = 0; i < dtMenu.Rows.Count; i++)
                    {
                        // Wraps to a new row after every six placed buttons. After the sixth
                        // button, countnum is 6 and x is 6, so the next row moves down to w=200
                        // with x=0. If that next row is filtered out, the check runs again with
                        // countnum still 6, but x is now 0, so the x>0 test prevents a second
                        // wrap.
                        if (countnum % 6 == 0 && countnum > 0 && x > 0)
                        {
                            w += 100;
                            x = 0;
                        }
                        // The configured system type decides which screens are hidden.
                        // IndexOf(...) > 0 only matches when the name occurs after the first
                        // character, which holds for paths that start with a namespace segment.
                        if (ConfigurationSettings.AppSettings.Get("SYS_TYPE").ToString() == "2") // 中小型菜单
                        {
                            if (dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("UnitM") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("MoreM") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("SetMenuM") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("HotMenuM") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("ConsumablesM") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("RawM") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("RingM") > 0
                                )
                            { continue; }
                        }
                        else//中大型
                        {
                            if (dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("AllocationM") > 0)
                            { continue; }
                        }
                        //如果是互联网版，那不启管理权限的功能不显示
                        if (ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() == "restaurant-cloud.example")
                        {
                            // For the one configured server host compared above, these web-based
                            // entries are also hidden.
                            if (dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("Guanggao") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("JopM") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("Tuangou") > 0
                                || dtMenu.Rows[i]["MenuPath"].ToString().Trim().IndexOf("CouponM") > 0
                                )
                            { continue; }
                            // countnum is raised only after every filter has passed, so it counts
                            // placed buttons only, which keeps the six-per-row wrap correct when
                            // rows are skipped.
                            countnum++;
                           
                        }
                        else
                        {
                            countnum++;
                        }
                        
                        btnMenu = new GPButton();
                        btnMenu.Text = dtMenu.Rows[i]["MenuTitle0"].ToString();
                        btnMenu.Size = new System.Drawing.Size(110, 60);
                        btnMenu.BaseColor = Color.YellowGreen;
                        // Column x maps to 130*x+50, so columns 0 to 5 give 50, 180 … 700,
                        // matching the help page layout.
                        btnMenu.Location = new Point(130 * x + 50, w);
                        // ShowSubForm treats this Tag as a full type name, or reads the text after
                        // its last '.' as a keyword. For MenuPath "Systems.CouponM" the tag
                        // becomes "TortaVo.IXVELIN.Systems.CouponM" and the keyword is "CouponM".
                        btnMenu.Tag = "TortaVo.IXVELIN." + dtMenu.Rows[i]["MenuPath"].ToString().Trim();
                        btnMenu.Click += new EventHandler(ShowSubForm);
                        // DataTable.Select filters the in-memory power table. An empty result
                        // means the user has no power row for this MenuTire.
                        if (dtUserPower.Select("MenuTire='" + dtMenu.Rows[i]["MenuTire"].ToString() + "'").Length == 0)
                        {
                            btnMenu.Enabled = false; //设置没有权限按钮为禁用
                        }
                        pnlSysMenu.Controls.Add(btnMenu);
                        x++;
                    }
                    // Group "07" also shows a QR image below its buttons. The image is cached in
                    // PRINT_TAGE_XCX.JPG in the working directory.
                    if (flag == "07")
                    {
                        // The cached file is reused only when it exists and SHOP_ID is neither
                        // empty nor the one excluded value. Otherwise the image is fetched again
                        // and the file is overwritten.
                        if (System.IO.File.Exists("PRINT_TAGE_XCX.JPG") && ParamInfo.SHOP_ID != "" && ParamInfo.SHOP_ID != "13000000000")
                        {
                        }
                        else
                        {
                            NameValueCollection sPara = new NameValueCollection();
                            sPara.Add("var_data", ParamInfo.VPN_ID);
                            // The server answer is expected to be a Base64 image. A non-Base64
                            // answer makes FromBase64String throw, and the outer catch then
                            // reports it.
                            string r = new BaseForm().LoadingYun(sPara, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/XCXQRCodeCreate/0?sid=" + ParamInfo.SHOP_ID);
                            byte[] barr = Convert.FromBase64String(r);
                            using (MemoryStream ms = new MemoryStream(barr, 0, barr.Length))
                            {
                                ms.Write(barr, 0, barr.Length);
                                //保存为文件
                                Image imgFromStream = Image.FromStream(ms, true);
                                imgFromStream.Save("PRINT_TAGE_XCX.JPG");
                            }
                        }
                        System.Windows.Forms.PictureBox pictureBox = new System.Windows.Forms.PictureBox();
                        // PictureBox.Load reads the cached file by its path, so a failed save
                        // above surfaces here as an exception.
                        pictureBox.Load("PRINT_TAGE_XCX.JPG");
                        pictureBox.Location = new System.Drawing.Point(320, 30);
                        pictureBox.Name = "pictureBox1";
                        pictureBox.Size = new System.Drawing.Size(200, 200);
                        pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        this.pnlSysMenu.Controls.Add(pictureBox);

                        System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                        label.AutoSize = true;
                        label.ForeColor = System.Drawing.SystemColors.HotTrack;
                        label.Location = new System.Drawing.Point(310, 240);
                        label.Name = "label3";
                        label.Size = new System.Drawing.Size(173, 12);
                        label.Font = new System.Drawing.Font("宋体", 22F);
                        label.Text = "本店免费小程序";
                        pnlSysMenu.Controls.Add(label);
                    }
                }
                #endregion
            }
            catch (Exception oExp)
            {
                System.Windows.Forms.MessageBox.Show(oExp.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Help button handler. The sender is cast to GPButton, so it must only be attached to
        /// GPButton instances.
        /// </summary>
        private void ShowHelp(object sender, EventArgs e)
        {
            if (((GPButton)sender).Tag.ToString() == "gywm")
            {
                frmAbout FHelp = new frmAbout();
                FHelp.ShowDialog();
            }
            else
            {
                // Process.Start with a URL lets the shell open it in the default browser. Tag
                // "1002" opens the server address plus "/Haocanyin/View1002".
                Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Haocanyin/View" + ((GPButton)sender).Tag.ToString());
            }
        }
        /// <summary>
        /// Group button handler. It selects an action from the last dot-separated part of the
        /// button Tag, and the default action opens the form whose type name is the whole Tag.
        /// </summary>
        private void ShowSubForm(object sender, EventArgs e)
        {
            try
            {
                //打开子窗体之前，关闭已经打开的子窗体
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    // Closing every MDI child first means a child window never stays open behind
                    // the modal window opened below.
                    MdiChildren[i].Close();
                }
                GPButton tagName = (GPButton)sender;
                // An empty Tag does nothing, but any child windows have already been closed by
                // this point.
                if (tagName.Tag.ToString().Equals(string.Empty))
                {
                    return;
                }
                if (tagName.Tag.ToString().Trim().Substring(tagName.Tag.ToString().Trim().LastIndexOf(".") + 1) == "CouponM")
                {//优惠券管理

                    // LOGIN_GUBUM decides which coupon page opens. A value of 3 opens the shop
                    // login page with SHOP_ID, and any other value opens the general coupon page.
                    if (ParamInfo.LOGIN_GUBUM != 3)
                    {//如果免费试用，则不能使用优惠券管理功能
                        System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Coupon");
                    }
                    else
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Coupons/systemLogin/0?c_uid=" + ParamInfo.SHOP_ID);
                        }
                        catch (Exception EX)
                        {
                            // Only the shop login launch has its own catch. It replaces the
                            // exception text with a fixed server-connection message.
                            System.Windows.Forms.MessageBox.Show("云端服务器连接失败！");
                        }
                    }
                    return;

                }
                else if (tagName.Tag.ToString().Trim().Substring(tagName.Tag.ToString().Trim().LastIndexOf(".") + 1) == "JopM")
                {//工作机会
                    System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Job");
                    return;
                }
                else if (tagName.Tag.ToString().Trim().Substring(tagName.Tag.ToString().Trim().LastIndexOf(".") + 1) == "Guanggao")
                {//小程序广告
                    System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/About?flg=01");
                    return;
                }
                else if (tagName.Tag.ToString().Trim().Substring(tagName.Tag.ToString().Trim().LastIndexOf(".") + 1) == "Tuangou")
                {//本店团购
                    // Group buying needs LOGIN_GUBUM 3. Any other value shows a notice and the
                    // Register dialog instead of the mall page.
                    if (ParamInfo.LOGIN_GUBUM != 3)
                    {//如果免费试用，则不能使用团购功能
                        MessageBox.Show("因未申请网络认证,不能使用此功能！", "网络认证");
                        Register shFrmr = new Register();
                        shFrmr.ShowDialog();
                        return;
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Malls/systemLogin/0?shopId=" + ParamInfo.SHOP_ID);
                    }
                    return;
                }
                else if (tagName.Tag.ToString().Trim().Substring(tagName.Tag.ToString().Trim().LastIndexOf(".") + 1) == "MemberM")
                {//连锁店
                    MessageBox.Show("连锁店功能开发中，敬请期待！！", "连锁店开发中");
                    return;
                }
                else if (tagName.Tag.ToString().Trim().Substring(tagName.Tag.ToString().Trim().LastIndexOf(".") + 1) == "MenuInfoM")
                {//下载云端菜单
                    MenuInfoM oForm = new MenuInfoM();
                    // The download form's events are forwarded to this form: menu data goes to
                    // SendMessageToServer, and the download flag switches timer1 on or off.
                    oForm.SendMenuInfo += new MenuInfoM.SendMsgEventHandler((e1) => { SendMessageToServer(e1); });
                    oForm.DonwLoadDB += new MenuInfoM.DownLoadDBEventHandler((e1) => { timer1.Enabled = e1; });
                    oForm.Text = tagName.Text;
                    oForm.StartPosition = FormStartPosition.CenterScreen;
                    // Shown modally with this form as owner, so the main form stays blocked until
                    // the dialog closes.
                    oForm.ShowDialog(this);
                    return;
                }
                else//打开子窗体
                {
                    // Default action: load the program assembly from the working directory and
                    // resolve the Tag as a full type name.
                    object o = null;
                    // 装载程序集
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom("CanYin.exe");
                    // 取类型(包括命名空间)
                    Type type = assembly.GetType(tagName.Tag.ToString().Trim().Substring(0, tagName.Tag.ToString().Trim().Length));
                    // 创建程序集中类型的实例
                    o = Activator.CreateInstance(type);
                    // Requires a public parameterless constructor and a type derived from Form. A
                    // type that cannot be found, created or cast ends in the catch below, which
                    // shows the exception message.
                    Form oForm = (Form)o;
                    oForm.Text = tagName.Text;
                    oForm.StartPosition = FormStartPosition.CenterScreen;
                    oForm.ShowDialog(this);
                }
            }
            catch (Exception oExp)
            {
                MessageBox.Show(oExp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the DianCanBao window modally, independent of the menu panel.
        /// </summary>
        private void btnDCB_Click(object sender, EventArgs e)
        {
            DianCanBao dcb = new DianCanBao();
            dcb.ShowDialog();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not when the
            // finalizer runs. The base class then releases the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
