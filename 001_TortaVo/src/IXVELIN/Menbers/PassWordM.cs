/*
 * Lets a user find members by phone or card number, pick one, and then change or reset that
 * member's password. GetMenberInfo fills the grid and the three read-only labels, and
 * btnSave1_Click and btnSave2_Click read the member ID and card number back from those labels.
 * Changing a password first checks the old one, then updates TBMenberInfo locally. When CHAIN_MEM
 * is set, each change is also posted to a remote endpoint. SQL text is built by joining strings
 * into the shared strCom field, with each value passed through SqlEscape.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;

using System.Configuration;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class PassWordM : TortaVo.Common.Controls.BaseForm
    {
        public PassWordM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void GetMenberInfo()
        {
            try
            {
                // Clears the shown member and all password boxes, so a search that finds nothing
                // leaves no stale member to act on.
                txtMenberID1.Text = "";
                txtName1.Text = "";
                txtCardID1.Text = "";
                txtNewPW.Text = "";
                txtNewPW1.Text = "";
                txtOldPW.Text = "";

                // LANGUAGE_FLAG is appended to the name column, and the result is aliased back to
                // MenberName so the grid column's DataPropertyName still binds. With empty query
                // text, both LIKE patterns become '%%', which matches every row whose phone or
                // CardID is not null.
                strCom = "SELECT MenberID,MenberName" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG
                    + " MenberName,CardID FROM TBMenberInfo WHERE (phone LIKE '%" + SqlEscape(txtQueryID.Text) + "%' OR CardID LIKE '%" + SqlEscape(txtQueryID.Text) + "%') ";
                gvMenberInfo.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);

                if (gvMenberInfo.Rows.Count == 0)
                {
                    TortaVo.Common.Function.GlovalFunction tmpGlobal = new TortaVo.Common.Function.GlovalFunction();
                    // A zero return disables both save buttons. Any other return re-runs this
                    // whole search, so the outcome rests on what the second local query finds.
                    if (tmpGlobal.getServerMemberInfo(txtQueryID.Text) == 0)
                    {
                        btnSave1.Enabled = false;
                        btnSave2.Enabled = false;
                    }
                    else
                    {
                        GetMenberInfo();
                    }
                }
                else
                {
                    // Copies the grid's current row into the labels that the save handlers read.
                    txtMenberID1.Text = gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString();
                    txtName1.Text = gvMenberInfo.CurrentRow.Cells["MenberName"].Value.ToString();
                    txtCardID1.Text = gvMenberInfo.CurrentRow.Cells["CardID"].Value.ToString();
                    btnSave1.Enabled = true;
                    btnSave2.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                // Errors go back to the caller, and each caller shows them in a message box.
                throw exp;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetMenberInfo();
            }
            catch (Exception vErr)
            {
                MessageBox.Show(vErr.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }

        /// <summary>
        /// When the find button gets focus, focus moves on to the query box, so tabbing onto the
        /// button lands in the text field.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            this.txtQueryID.Focus();
        }

        private void PassWordM_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs the first search with whatever is in the query box, which is empty on first
                // load, so the grid shows all matching members.
                GetMenberInfo();

                strCom = "SELECT ItemText" + TortaVo.Common.Function.ParamInfo.LANGUAGE_FLAG 
                    + " ItemText FROM TBComboList WHERE ListName='MBPWCG'";
                // Fills the message label with the ItemText of the TBComboList row for list
                // MBPWCG, using the same language-suffixed column as the search.
                lbMessage.Text = TortaVo.Common.Function.SqlHelper.ExecuteScalar(strCom).ToString();
            }
            catch (Exception vErr)
            {
                MessageBox.Show(vErr.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave1_Click(object sender, EventArgs e)
        {
            // With chain membership on, the feature is refused unless PING_YN is "1". This check
            // runs before any database work.
            if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM && TortaVo.Common.Function.ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
                return;
            }
            try
            {
                // Does nothing until a member is shown. The checks below run in order, and the
                // first failure stops the change. The two new entries are compared after trimming.
                if (txtMenberID1.Text.Trim() == "") return;
                if (txtOldPW.Text.Trim() == "")
                {
                    ShowMsg("请输入会员原密码！");
                    txtOldPW.Focus();
                    return;
                }
                if (txtNewPW.Text.Trim() == "")
                {
                    ShowMsg("请输入会员新密码！");
                    txtNewPW.Focus();
                    return;
                }
                if (txtNewPW1.Text.Trim() == "")
                {
                    ShowMsg("请输入会员确认新密码！");
                    txtNewPW1.Focus();
                    return;
                }
                if (txtNewPW.Text.Trim() != txtNewPW1.Text.Trim())
                {
                    ShowMsg("会员新密码和确认密码不一致！");
                    txtNewPW.Select();
                    return;
                }
                //验证会员原密码是否正确
                strCom = "SELECT * FROM TBMenberInfo WHERE MenberID ='" + SqlEscape(txtMenberID1.Text)
                    + "' AND PassWord='" + SqlEscape(txtOldPW.Text.Trim()) + "'";
                // A row only comes back when the ID and the trimmed old password both match. That
                // row is used below to send the stored old password.
                DataTable vData = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                if (vData.Rows.Count == 0)
                {
                    ShowMsg("会员原密码不正确！");
                    txtOldPW.Select();
                    return;
                }
                // The local update is done before any remote call, so a remote error message does
                // not undo it.
                strCom = "UPDATE TBMenberInfo SET PassWord='" + SqlEscape(txtNewPW.Text.Trim()) + "' WHERE MenberID ='" + SqlEscape(txtMenberID1.Text) + "'";
                TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(strCom);

                if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM)
                {
                    NameValueCollection parm = new NameValueCollection();
                    // The fields are joined with ≌ in the order VPN_ID, card number, new password
                    // and old password. The card and new password are upper-cased, and the old one
                    // is sent as stored. For example: V1≌AB12≌NEWPW≌oldpw.
                    string data = TortaVo.Common.Function.ParamInfo.VPN_ID + "≌";
                    data = data + txtCardID1.Text.ToUpper() + "≌";
                    data = data + txtNewPW.Text.ToUpper() + "≌";
                    data = data + vData.Rows[0]["PassWord"].ToString();

                    parm.Add("var_data", data);

                    try
                    {
                        string result = LoadingYun(parm, TortaVo.Common.Function.ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/ChangeMemberPassword/0");
                        // Any non-empty reply is shown, and the success message is skipped.
                        if (result.Trim() != "")
                        {
                            MessageBox.Show(result);
                            return;
                        }
                    }
                    catch (Exception err)
                    {
                        // After this message, execution goes on to the success message below.
                        MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                    }
                }


                ShowMsg("会员密码修改成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave2_Click(object sender, EventArgs e)
        {
            if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM && TortaVo.Common.Function.ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
                return;
            }
            try
            {
                // Nothing happens unless a member is shown and the user answers Yes.
                if (txtMenberID1.Text.Trim() == "") return;
                //确认此操作
                DialogResult result = MessageBox.Show("您确实要恢复此会员密码信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Resets the password to the fixed value 000000 locally. Only three fields are
                    // sent below, with no old password.
                    strCom = "UPDATE TBMenberInfo SET PassWord='000000' WHERE MenberID ='" + SqlEscape(txtMenberID1.Text) + "'";
                    TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(strCom);
                    if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM)
                    {
                        NameValueCollection parm = new NameValueCollection();
                        string data = TortaVo.Common.Function.ParamInfo.VPN_ID + "≌";
                        data = data + txtCardID1.Text.ToUpper() + "≌";
                        data = data + "000000";

                        parm.Add("var_data", data);

                        try
                        {
                            string result1 = LoadingYun(parm, TortaVo.Common.Function.ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/ChangeMemberPassword/0");
                            if (result1.Trim() != "")
                            {
                                MessageBox.Show(result1);
                                return;
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                        }
                    }


                    ShowMsg("会员密码恢复成功！");
                    return;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvMenberInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (TortaVo.Common.Function.ParamInfo.CHAIN_MEM)
                {
                    string chkres = gf.checkServerMemberInfo(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                }

                // Reads the grid's current row, not the clicked cell's row index.
                txtMenberID1.Text = gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString();
                txtName1.Text = gvMenberInfo.CurrentRow.Cells["MenberName"].Value.ToString();
                txtCardID1.Text = gvMenberInfo.CurrentRow.Cells["CardID"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
