/*
 * Copies one chain member record between the local TBMenberInfo table and a remote shop server, in
 * the direction picked by two radio buttons. A single button handler does all the work. It first
 * checks connection flags. It then either posts an identifier to the server and writes the
 * returned fields into the local table, or reads the local row and posts its fields up. Both
 * directions join fields with the '≌' character in one fixed column order, so each value's meaning
 * comes only from its position.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Configuration;

using GpCommon = TortaVo.Common.Controls;
using Stand = TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Menbers
{
    public class MemberInfoU : GpCommon.BaseForm
    {
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.RadioButton rdoDown;
        private System.Windows.Forms.RadioButton rdoUp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtId;
        /// <summary>
        /// Designer container released in Dispose; stays null unless the designer adds components
        /// to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MemberInfoU()
        {
            InitializeComponent();
        }
        //Add
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // When chain membership is on, PING_YN must equal "1"; any other value stops both
            // directions before the database or network is touched.
            if (Stand.ParamInfo.CHAIN_MEM && Stand.ParamInfo.PING_YN != "1")
            {
                MessageBox.Show("因服务器无法连接，不能使用此功能！");
                return;
            }
            // rdoDown starts checked, so download is the default; any other state falls through to
            // upload.
            if (rdoDown.Checked)//下载
            {
                if (this.txtId.Text == "")
                {
                    MessageBox.Show ("请输入要下载的会员编号或卡号或手机号！");
                    return;
                }

                NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                // The request carries VPN_ID and the typed text as two '≌'-separated fields, and
                // the text is sent as typed whether it is a member number, card number or phone.
                nvc.Add("var_data", Stand.ParamInfo.VPN_ID + "≌" + txtId.Text);
                try
                {
                    // A reply that is empty after trimming means no match and leads to the
                    // not-found message below.
                    string strRes = LoadingYun(nvc, Stand.ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetMemberInfo/0");
                    if (strRes.Trim() != "")
                    {
                        string[] resultArr = strRes.Split(new char[] { '≌' });
                        // Single quotes are doubled in every field, so a'b becomes a''b inside the
                        // quoted SQL literals built below.
                        for (int j = 0; j < resultArr.Length; j++)
                            resultArr[j] = resultArr[j].Replace("'", "''");
                        // Field 0 is the member number; whether it already exists decides between
                        // insert and update, so repeating a download refreshes the row instead of
                        // adding a second one.
                        if (Stand.SqlHelper.ExecuteScalar("select count(*) from TBMenberInfo where MenberID='" + resultArr[0] + "'").ToString() == "0")
                        {
                            string sql = "INSERT INTO TBMenberInfo (MenberID,MenberName0,MenberName1,CardID,MenberTypeID,PassWord,Sex,Birthday,phone,Point,Amount,IsUse,EndDate,States,InDate,InUser,IsPoint,IsDiscount,IsDeposit,YijiFenxiao,ErjiFenxiao)VALUES(";
                            // Each returned field becomes one value in order, so the reply must
                            // have exactly as many fields as the 21 listed columns, in the same
                            // order.
                            for (int i = 0; i < resultArr.Length; i++)
                            {
                                // Field 14 is InDate, which is parsed and rewritten as yyyy-MM-dd
                                // HH:mm:ss; an unparseable value throws into the catch below, so
                                // nothing is written and no success message appears.
                                if (i == 14)
                                {
                                    sql += "'" + Convert.ToDateTime(resultArr[i]).ToString("yyyy-MM-dd HH:mm:ss") + "',";                                    
                                }
                                else
                                {
                                    sql += "'" + resultArr[i] + "',";
                                }
                            }
                            // Drops the comma left after the last value, then closes the VALUES
                            // list.
                            sql = sql.Substring(0, sql.Length - 1) + ")";
                            Stand.SqlHelper.ExecuteNonQuery(sql);
                        }
                        else
                        {
                            // Writes fields 1 through 20 and uses field 0 only as the key, so the
                            // member number itself never changes; InDate gets the same
                            // reformatting as on insert.
                            string sql = "update TBMenberInfo set MenberName0='" + resultArr[1]
                                + "',MenberName1='" + resultArr[2]
                                + "',CardID='" + resultArr[3]
                                + "',MenberTypeID='" + resultArr[4]
                                + "',PassWord='" + resultArr[5]
                                + "',Sex='" + resultArr[6]
                                + "',Birthday='" + resultArr[7]
                                + "',phone='" + resultArr[8]
                                + "',Point='" + resultArr[9]
                                + "',Amount='" + resultArr[10]
                                + "',IsUse='" + resultArr[11]
                                + "',EndDate='" + resultArr[12]
                                + "',States='" + resultArr[13]
                                + "',InDate='" + Convert.ToDateTime(resultArr[14]).ToString("yyyy-MM-dd HH:mm:ss")
                                + "',InUser='" + resultArr[15]
                                + "',IsPoint='" + resultArr[16]
                                + "',IsDiscount='" + resultArr[17]
                                + "',IsDeposit='" + resultArr[18]
                                + "',YijiFenxiao='" + resultArr[19]
                                + "',ErjiFenxiao='" + resultArr[20]
                                + "' where MenberID='" + resultArr[0] + "'";
                            Stand.SqlHelper.ExecuteNonQuery(sql);
                        }
                    }
                    else
                    {
                        MessageBox.Show("输入的会员编号不正确！");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the request, date parsing or SQL shows the exception text and
                    // returns before the success message.
                    MessageBox.Show(ex.Message);
                    return;
                }

                MessageBox.Show("会员信息同步服务器成功！");
            }
            else//上传
            {
                if (this.txtId.Text == "")
                {
                    MessageBox.Show("请输入要上传的会员编号或卡号或手机号！");
                    return;
                }
                // The typed text is matched against member number, card number or phone, so any of
                // the three finds the member.
                DataTable dt = Stand.SqlHelper.ExecuteTables("select * from TBMenberInfo where MenberID='"+txtId.Text.Replace("'", "''")+"' or CardID='"+txtId.Text.Replace("'", "''")+"' or phone='"+txtId.Text.Replace("'", "''")+"'");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("输入的会员编号不正确！"); 
                }
                else
                {
                    // The payload is VPN_ID followed by the 21 columns in the order the download
                    // branch expects back, 22 fields in all.
                    string strData = Stand.ParamInfo.VPN_ID + "≌";
                    // Only the first row is sent when several rows match.
                    strData += dt.Rows[0]["MenberID"].ToString() + "≌";
                    strData += dt.Rows[0]["MenberName0"].ToString() + "≌";
                    strData += dt.Rows[0]["MenberName1"].ToString() + "≌";
                    strData += dt.Rows[0]["CardID"].ToString() + "≌";
                    strData += dt.Rows[0]["MenberTypeID"].ToString() + "≌";
                    strData += dt.Rows[0]["PassWord"].ToString() + "≌";
                    strData += dt.Rows[0]["Sex"].ToString() + "≌";
                    strData += dt.Rows[0]["Birthday"].ToString() + "≌";
                    strData += dt.Rows[0]["phone"].ToString() + "≌";
                    strData += dt.Rows[0]["Point"].ToString() + "≌";
                    strData += dt.Rows[0]["Amount"].ToString() + "≌";
                    strData += dt.Rows[0]["IsUse"].ToString() + "≌";
                    strData += dt.Rows[0]["EndDate"].ToString() + "≌";
                    strData += dt.Rows[0]["States"].ToString() + "≌";
                    strData += dt.Rows[0]["InDate"].ToString() + "≌";
                    strData += dt.Rows[0]["InUser"].ToString() + "≌";
                    strData += dt.Rows[0]["IsPoint"].ToString() + "≌";
                    strData += dt.Rows[0]["IsDiscount"].ToString() + "≌";
                    strData += dt.Rows[0]["IsDeposit"].ToString() + "≌";
                    strData += dt.Rows[0]["YijiFenxiao"].ToString() + "≌";
                    strData += dt.Rows[0]["ErjiFenxiao"].ToString();

                    NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                    nvc.Add("var_data", strData);
                    try
                    {
                        string strRes = LoadingYun(nvc, Stand.ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/UploadMemberInfo/0");
                        // Unlike download, a non-empty reply here is the server's own message and
                        // is shown as is, while an empty reply counts as success.
                        if (strRes.Trim() != "")
                        {
                            MessageBox.Show(strRes);
                        }
                        else
                        {
                            MessageBox.Show("会员信息同步服务器成功！");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Request failures show a fixed message with the SEVICE_TEL config value
                        // rather than the exception text.
                        MessageBox.Show("服务器连接失败，请与开发商联系， 电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                    }
                }
            }           
        }

        /// <summary>
        /// Releases the designer components before the base form runs its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog layout and wires the button's Click to btnAdd_Click; rdoDown is preset
        /// to Checked, and only one of the two radio buttons can be checked at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.rdoDown = new System.Windows.Forms.RadioButton();
            this.rdoUp = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.ForestGreen;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAdd.ForeColor = System.Drawing.Color.Yellow;
            this.btnAdd.Location = new System.Drawing.Point(307, 131);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(113, 43);
            this.btnAdd.TabIndex = 237;
            this.btnAdd.Text = "确  定";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // rdoDown
            // 
            this.rdoDown.AutoSize = true;
            this.rdoDown.Checked = true;
            this.rdoDown.Location = new System.Drawing.Point(38, 36);
            this.rdoDown.Name = "rdoDown";
            this.rdoDown.Size = new System.Drawing.Size(95, 16);
            this.rdoDown.TabIndex = 238;
            this.rdoDown.TabStop = true;
            this.rdoDown.Text = "下载会员信息";
            this.rdoDown.UseVisualStyleBackColor = true;
            // 
            // rdoUp
            // 
            this.rdoUp.AutoSize = true;
            this.rdoUp.Location = new System.Drawing.Point(183, 36);
            this.rdoUp.Name = "rdoUp";
            this.rdoUp.Size = new System.Drawing.Size(95, 16);
            this.rdoUp.TabIndex = 239;
            this.rdoUp.Text = "上传会员信息";
            this.rdoUp.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 240;
            this.label1.Text = "会员编号/卡号/手机号";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(167, 75);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(253, 21);
            this.txtId.TabIndex = 241;
            // 
            // MemberInfoU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 193);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdoUp);
            this.Controls.Add(this.rdoDown);
            this.Controls.Add(this.btnAdd);
            this.Name = "MemberInfoU";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "连锁会员信息同步";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
