using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Systems
{
    /// <summary>
    /// 标题：系统设置
    /// 用途：门店资料（名称、电话、地址、店长电话）、连锁与考勤方式设置，保存在 TBSystemConfig
    /// </summary>
    public class frmConfig : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.Label lbShopName;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbManagerTel;
        private System.Windows.Forms.TextBox txtShopName;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtManagerTel;
        private System.Windows.Forms.CheckBox chkIsChain;
        private System.Windows.Forms.Label lbKaoqin;
        private System.Windows.Forms.ComboBox cmbKaoqin;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public frmConfig()
        {
            InitializeComponent();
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
            this.lbShopName = new System.Windows.Forms.Label();
            this.lbPhone = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbManagerTel = new System.Windows.Forms.Label();
            this.txtShopName = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtManagerTel = new System.Windows.Forms.TextBox();
            this.chkIsChain = new System.Windows.Forms.CheckBox();
            this.lbKaoqin = new System.Windows.Forms.Label();
            this.cmbKaoqin = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lbShopName.Location = new System.Drawing.Point(20, 23);
            this.lbShopName.Size = new System.Drawing.Size(80, 20);
            this.lbShopName.Text = "门店名称：";
            this.lbPhone.Location = new System.Drawing.Point(20, 58);
            this.lbPhone.Size = new System.Drawing.Size(80, 20);
            this.lbPhone.Text = "联系电话：";
            this.lbAddress.Location = new System.Drawing.Point(20, 93);
            this.lbAddress.Size = new System.Drawing.Size(80, 20);
            this.lbAddress.Text = "门店地址：";
            this.lbManagerTel.Location = new System.Drawing.Point(20, 128);
            this.lbManagerTel.Size = new System.Drawing.Size(80, 20);
            this.lbManagerTel.Text = "店长手机：";
            this.txtShopName.Location = new System.Drawing.Point(105, 20);
            this.txtShopName.MaxLength = 20;
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(250, 21);
            this.txtPhone.Location = new System.Drawing.Point(105, 55);
            this.txtPhone.MaxLength = 20;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(250, 21);
            this.txtAddress.Location = new System.Drawing.Point(105, 90);
            this.txtAddress.MaxLength = 50;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(250, 21);
            this.txtManagerTel.Location = new System.Drawing.Point(105, 125);
            this.txtManagerTel.MaxLength = 20;
            this.txtManagerTel.Name = "txtManagerTel";
            this.txtManagerTel.Size = new System.Drawing.Size(250, 21);
            this.chkIsChain.Location = new System.Drawing.Point(105, 158);
            this.chkIsChain.Name = "chkIsChain";
            this.chkIsChain.Size = new System.Drawing.Size(200, 22);
            this.chkIsChain.Text = "连锁门店";
            this.lbKaoqin.Location = new System.Drawing.Point(20, 193);
            this.lbKaoqin.Size = new System.Drawing.Size(80, 20);
            this.lbKaoqin.Text = "考勤方式：";
            this.cmbKaoqin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKaoqin.Items.AddRange(new object[] { "不使用考勤", "手动考勤", "考勤机考勤", "考勤机与手动考勤" });
            this.cmbKaoqin.Location = new System.Drawing.Point(105, 190);
            this.cmbKaoqin.Name = "cmbKaoqin";
            this.cmbKaoqin.Size = new System.Drawing.Size(250, 20);
            this.btnSave.Location = new System.Drawing.Point(175, 230);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 30);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(270, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.Text = "关闭";
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(380, 275);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lbShopName, this.lbPhone, this.lbAddress, this.lbManagerTel,
                this.txtShopName, this.txtPhone, this.txtAddress, this.txtManagerTel, this.chkIsChain, this.lbKaoqin, this.cmbKaoqin, this.btnSave, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmConfig_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = SqlHelper.ExecuteTables("SELECT * FROM TBSystemConfig");
                if (dt.Rows.Count > 0)
                {
                    txtShopName.Text = dt.Rows[0]["ShopName"].ToString();
                    txtPhone.Text = dt.Rows[0]["Phone"].ToString();
                    txtAddress.Text = dt.Rows[0]["Address"].ToString();
                    if (dt.Columns.Contains("ManagerTel"))
                    {
                        txtManagerTel.Text = dt.Rows[0]["ManagerTel"].ToString();
                    }
                    chkIsChain.Checked = dt.Rows[0]["IsChain"].ToString() == "1";
                    int kaoqin;
                    cmbKaoqin.SelectedIndex = dt.Columns.Contains("Kaoqin") && int.TryParse(dt.Rows[0]["Kaoqin"].ToString(), out kaoqin) && kaoqin >= 0 && kaoqin <= 3 ? kaoqin : 0;
                }
                else
                {
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtShopName.Text.Trim() == "")
                {
                    ShowMsg("请输入门店名称！");
                    txtShopName.Focus();
                    return;
                }
                GPParameter[] parms = new GPParameter[]
                {
                    new GPParameter("@ShopName", txtShopName.Text.Trim()),
                    new GPParameter("@Phone", txtPhone.Text.Trim()),
                    new GPParameter("@Address", txtAddress.Text.Trim()),
                    new GPParameter("@ManagerTel", txtManagerTel.Text.Trim()),
                    new GPParameter("@IsChain", chkIsChain.Checked ? 1 : 0),
                    new GPParameter("@Kaoqin", cmbKaoqin.SelectedIndex < 0 ? 0 : cmbKaoqin.SelectedIndex)
                };
                strCom = "UPDATE TBSystemConfig SET ShopName=@ShopName,Phone=@Phone,Address=@Address,ManagerTel=@ManagerTel,IsChain=@IsChain,Kaoqin=@Kaoqin";
                SqlHelper.ExecuteNonQuery(strCom, parms);
                ParamInfo.KAOQIN = (cmbKaoqin.SelectedIndex < 0 ? 0 : cmbKaoqin.SelectedIndex).ToString();
                ShowMsg("系统设置保存成功！");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
