using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Net;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 营销：给会员群发短信（按会员类型选择，手机号为11位的会员），短信经云端发送
    /// </summary>
    public class Yingxiao : BaseForm
    {
        private Label lbType;
        private ComboBox cmbType;
        private Label lbCount;
        private Label lbMemo;
        private TextBox txtMemo;
        private Button btnSend;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 当前选择的会员
        /// </summary>
        private DataTable dtMember = new DataTable();

        public Yingxiao()
        {
            InitializeComponent();
        }

        private void Yingxiao_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = SqlHelper.ExecuteTables("SELECT MenberTypeID,MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " MenberTypeName FROM TBMenberType");
                DataRow dr = dt.NewRow();
                dr["MenberTypeID"] = DBNull.Value;
                dr["MenberTypeName"] = "全部会员";
                dt.Rows.InsertAt(dr, 0);
                cmbType.DataSource = dt;
                cmbType.DisplayMember = "MenberTypeName";
                cmbType.ValueMember = "MenberTypeID";
                GetMember();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void GetMember()
        {
            if (cmbType.SelectedValue == null || cmbType.SelectedValue.ToString() == "")
            {
                dtMember = SqlHelper.ExecuteTables("SELECT MenberName0,phone FROM TBMenberInfo");
            }
            else
            {
                dtMember = SqlHelper.ExecuteTables("SELECT MenberName0,phone FROM TBMenberInfo WHERE MenberTypeID=@MenberTypeID", new GPParameter[] { new GPParameter("@MenberTypeID", cmbType.SelectedValue.ToString()) });
            }
            int n = 0;
            for (int i = 0; i < dtMember.Rows.Count; i++)
            {
                if (dtMember.Rows[i]["phone"].ToString().Trim().Length == 11) n++;
            }
            lbCount.Text = "可发送会员：" + n.ToString() + "人";
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbType.DataSource == null) return;
                GetMember();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!(ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4))
            {
                ShowMsg("因未申请网络认证，不能使用此功能！");
                return;
            }
            if (txtMemo.Text.Trim() == "")
            {
                ShowMsg("请输入短信内容！");
                txtMemo.Focus();
                return;
            }
            int sendCount = 0;
            try
            {
                for (int i = 0; i < dtMember.Rows.Count; i++)
                {
                    if (dtMember.Rows[i]["phone"].ToString().Trim().Length != 11) continue;
                    WebClient wc = new WebClient();
                    wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    NameValueCollection nvc = new NameValueCollection();
                    nvc.Add("shopID", ParamInfo.VPN_ID);
                    nvc.Add("tel", dtMember.Rows[i]["phone"].ToString().Trim());
                    nvc.Add("con", txtMemo.Text.Trim() + "【" + ConfigurationManager.AppSettings["SITE_NM"].ToString() + "】");
                    wc.UploadValues(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SendYudingSMS/0", "POST", nvc);
                    sendCount++;
                }
                ShowMsg("短信发送完成，共发送" + sendCount.ToString() + "条！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("短信发送失败（已发送" + sendCount.ToString() + "条）：" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lbCount = new System.Windows.Forms.Label();
            this.lbMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(12, 20);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(70, 24);
            this.lbType.Text = "会员类型";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbType.Location = new System.Drawing.Point(88, 20);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(180, 24);
            this.cmbType.TabIndex = 0;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lbCount
            // 
            this.lbCount.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCount.Location = new System.Drawing.Point(280, 20);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(160, 24);
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMemo
            // 
            this.lbMemo.Location = new System.Drawing.Point(12, 56);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(70, 24);
            this.lbMemo.Text = "短信内容";
            this.lbMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new System.Drawing.Font("宋体", 12F);
            this.txtMemo.Location = new System.Drawing.Point(88, 56);
            this.txtMemo.MaxLength = 60;
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(352, 100);
            this.txtMemo.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(274, 168);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 32);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(360, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Yingxiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 214);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lbMemo);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Yingxiao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员短信营销";
            this.Load += new System.EventHandler(this.Yingxiao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
