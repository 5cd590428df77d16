/*
 * Shows user records from TBUserInfo in a grid, leaving out UserID '0000', and a tree of the menu
 * permissions held by the selected row. Add, edit and double-click open the UserS dialog, and any
 * result other than No reloads both the grid and the tree. Delete works in one of two ways. If no
 * device object was created at load, it deletes the user's rows straight away. Otherwise it first
 * removes the user from the attendance device on backgroundWorker1 and deletes the rows in the
 * completion handler. The idx field stops SelectionChanged from rebuilding the tree while the grid
 * is first bound.
 */
using System;
using TortaVo.Common.Function;
using System.Windows.Forms;

namespace TortaVo.IXVELIN.Kaoqin
{
    public partial class UserM : Common.Controls.BaseForm
    {
        /// <summary>
        /// Set in UserM_Load only when KAOQIN is "2" or "3" and construction succeeds. While it
        /// stays null, btnDel_Click deletes from the database without touching the device.
        /// </summary>
        public zkemkeeper.CZKEMClass axCZKEM1;

        public UserM()
        {
            InitializeComponent();
        }

        private void UserM_Load(object sender, EventArgs e)
        {
            try
            {
  
                // While idx is 1, the SelectionChanged events raised by binding the grid do not
                // rebuild the tree. GetUserPower then builds it once for whichever row is current.
                idx = 1;
                GetUserInfo();
                GetUserPower();
                idx = 0;

                if (ParamInfo.KAOQIN == "2" || ParamInfo.KAOQIN == "3")
                {

                    try
                    {
                        // A failure here only shows a message and leaves axCZKEM1 null, so the
                        // form still loads and deletes go straight to the database.
                        axCZKEM1 = new zkemkeeper.CZKEMClass();
                    }
                    catch (Exception ex)
                    {
                        ShowMsg("考勤机设备连接失败！");
                    }
                }
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 获取用户信息,并绑定到界面
        /// </summary>
        private void GetUserInfo()
        {
            try
            {
                //读取用户信息
                strCom = @"SELECT UserID,UserName0,UserName1,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='Sex' AND ItemValue=TBUserInfo.Sex) Sex,BirthDay,Telephone,(SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBUserInfo.PlaceID) PlaceID,case BusinessRange when 0 then '员工' when 1 then '股东' else '跑腿' end BusinessRange,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='ExitYn' AND ItemValue=TBUserInfo.UseYN) UseYN FROM TBUserInfo WHERE UserID<>'0000'";
                // Sex, PlaceID and UseYN show looked-up text instead of codes, and the text column
                // is chosen by appending LANGUAGE_FLAG to ItemText or PlaceName. In BusinessRange,
                // 0 and 1 get their own labels and every other value gets the third label.
                gvUser.DataSource = SqlHelper.ExecuteTables(strCom);
                // Edit and delete are enabled only while the grid has rows.
                if (gvUser.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                }
            }

            catch (Exception ex)
            {
                // Rethrown so that the caller's handler shows the message box.
                throw ex;
            }
        }

        /// <summary>
        /// 获取用户的权限菜单
        /// </summary>
        private void GetUserPower()
        {
            // With no current row this returns before Clear, so the tree keeps whatever it last
            // showed.
            if (gvUser.CurrentRow == null) { return; }
            tvUser.Nodes.Clear();

            //菜单一级菜单数据集
            strCom = @"SELECT MenuTire,MenuTitle" + ParamInfo.LANGUAGE_FLAG +
                " MenuTitle FROM TBProgram WHERE SystemFlag=0 AND UseYn=0 AND SUBSTR(MenuTire,3,4)='0000' AND MenuTitle0<>'关于'";
            System.Data.DataTable dt1 = SqlHelper.ExecuteTables(strCom);

            //菜单所有数据集
            strCom = @"SELECT MenuTire,MenuTitle" + ParamInfo.LANGUAGE_FLAG +
                " MenuTitle FROM TBProgram WHERE SystemFlag=0 AND UseYn=0";
            System.Data.DataTable dt2 = SqlHelper.ExecuteTables(strCom);

            //权限菜单编号
            strCom = @"SELECT MenuTire FROM TBUserPower WHERE UserID='" + gvUser.CurrentRow.Cells["UserID"].Value.ToString().Replace("'", "''") + "' ORDER BY MenuTire";
            System.Data.DataTable dt3 = SqlHelper.ExecuteTables(strCom);

            System.Windows.Forms.TreeNode myNode = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode myNode2 = new System.Windows.Forms.TreeNode();
            System.Data.DataRow[] drSel;
            // Each top-level node gets one child for every permission code that shares its
            // two-character prefix. Top-level nodes with no matching permissions are still added,
            // and permission codes whose prefix matches no top-level row appear nowhere.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Indices 1 and 2 select folder.png for groups and page.png for items in
                // imageList1.
                myNode = new System.Windows.Forms.TreeNode(dt1.Rows[i]["MenuTitle"].ToString(), 1, 1);
                for (int j = 0; j < dt3.Rows.Count; j++)
                {
                    if (dt3.Rows[j]["MenuTire"].ToString().Substring(0, 2) == dt1.Rows[i]["MenuTire"].ToString().Substring(0, 2))
                    {
                        // If the code is not among the active menus in dt2, the raw code is shown
                        // as the node text instead of a title.
                        drSel = dt2.Select("MenuTire='" + dt3.Rows[j]["MenuTire"].ToString() + "'");
                        if (drSel.Length > 0)
                        {
                            myNode2 = new System.Windows.Forms.TreeNode(drSel[0]["MenuTitle"].ToString(), 2, 2);
                        }
                        else
                        {
                            myNode2 = new System.Windows.Forms.TreeNode(dt3.Rows[j]["MenuTire"].ToString(), 2, 2);
                        }
                        myNode.Nodes.Add(myNode2);
                    }
                }
                tvUser.Nodes.Add(myNode);
            }
            tvUser.ExpandAll();
        }

        private void gvUser_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Outside the initial load, every selection change rebuilds the tree for the newly
                // current row.
                if (idx == 0) { GetUserPower(); }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void gvUser_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                UserS f = new UserS(gvUser.CurrentRow.Cells["UserID"].Value.ToString());
                // Any result except No, Cancel included, reloads the grid and the tree.
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetUserInfo();
                    GetUserPower();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 修改用户信息
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                //没有数据
                if (gvUser.CurrentRow == null) { return; }
                UserS f = new UserS(gvUser.CurrentRow.Cells["UserID"].Value.ToString());
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetUserInfo();
                    GetUserPower();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 新增用户信息
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty UserID is passed to UserS here, while edit passes the selected row's
                // UserID.
                UserS f = new UserS("");
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetUserInfo();
                    GetUserPower();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 删除员工
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                //没有数据
                if (gvUser.CurrentRow == null) { ShowMsg("请选择要进行删除的用户信息！"); return; }
                if (MessageBox.Show("您确实要删除此用户信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (axCZKEM1 != null)
                    {

                        try

                        {
                            // Stays disabled until RunWorkerCompleted re-enables it, so a second
                            // delete cannot call RunWorkerAsync while the worker is still busy.
                            btnDel.Enabled = false;

                            loading.ShowOpaqueLayer(this,  "请稍候，信息同步考勤机中。。。");
                            backgroundWorker1.RunWorkerAsync(gvUser.CurrentRow.Cells["UserID"].Value.ToString());
                        }

                        catch (Exception ex)
                        {
                            ShowMsg("考勤机同步失败！");
                        }

                    }
                    else
                    {
                        // Both deletes go out as one command separated by a semicolon, with single
                        // quotes in the ID doubled.
                        strCom = @"DELETE FROM TBUserInfo WHERE UserID='" + gvUser.CurrentRow.Cells["UserID"].Value.ToString().Replace("'", "''") + "';";
                        strCom += @"DELETE FROM TBUserPower WHERE UserID='" + gvUser.CurrentRow.Cells["UserID"].Value.ToString().Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(strCom);

                        GetUserInfo();
                        GetUserPower();

                        ShowMsg("用户信息删除成功！");
                        btnDel.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "系统错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void UserM_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Runs off the UI thread, which is why the cursor changes go through Invoke. Setting
        /// e.Result to true is what lets RunWorkerCompleted delete the database rows.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // When the connection fails, DoWork returns early and RunWorkerCompleted leaves the
            // database row in place.
            if (!axCZKEM1.Connect_Net(System.Configuration.ConfigurationSettings.AppSettings.Get("KAOQIN_IP").ToString(), Convert.ToInt32("4370")))
            {
                MessageBox.Show("考勤机设备连接失败！");
                e.Result = false;
                return;
            }
            this.Invoke((MethodInvoker)delegate { this.Cursor = Cursors.WaitCursor; });
            //删除考勤机指纹资料
            // A user the device does not hold (UserS saves him even when the device write fails)
            // also gives false here; his database row is still deleted.
            if (axCZKEM1.SSR_DeleteEnrollData(iMachineNumber, e.Argument.ToString(), 12))//the 12 parameter(数据区) means delete all fingerprint templates to the parameter(the data number) User
            {
                // The device data is refreshed only after a successful removal.
                axCZKEM1.RefreshData(iMachineNumber);//the data in the device should be refreshed
            }
            // Set to true whatever SSR_DeleteEnrollData returned.
            e.Result = true;

            this.Invoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This handler is on the failure path when DoWork threw, set no bool result, or set
            // false. It hides the overlay, disconnects, restores the cursor and re-enables delete,
            // and it leaves the database unchanged.
            if (e.Error != null || !(e.Result is bool) || !(bool)e.Result)
            {
                loading.HideOpaqueLayer();
                axCZKEM1.Disconnect();
                this.Cursor = Cursors.Default;
                ShowMsg("考勤机同步失败！");
                btnDel.Enabled = true;
                return;
            }
            // The completion handler takes the UserID from the grid's current row again for the
            // same two-statement delete used when there is no device.
            strCom = @"DELETE FROM TBUserInfo WHERE UserID='" + gvUser.CurrentRow.Cells["UserID"].Value.ToString().Replace("'", "''") + "';";
            strCom += @"DELETE FROM TBUserPower WHERE UserID='" + gvUser.CurrentRow.Cells["UserID"].Value.ToString().Replace("'", "''") + "'";
            SqlHelper.ExecuteNonQuery(strCom);

            GetUserInfo();
            GetUserPower();

            loading.HideOpaqueLayer();
            // The device connection opened in DoWork is closed on this path and on the failure
            // path, so each delete connects again from the start.
            axCZKEM1.Disconnect();
            ShowMsg("用户信息删除成功！");
            btnDel.Enabled = true;
        }

 
    }
}
