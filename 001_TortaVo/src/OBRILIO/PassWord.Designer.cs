using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 密码修改窗口类
    /// </summary>
    public class PassWord : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.TextBox txtPW1;
        private System.Windows.Forms.Label lbPW1;
        private System.Windows.Forms.TextBox txtPW2;
        private System.Windows.Forms.Label lbPW2;
        private TortaVo.Common.Controls.ImageButton btnOK;
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 窗口构造函数
        /// </summary>
        public PassWord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [新密码]文本框回车事件处理程序
        /// </summary>
        private void txtPW1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.txtPW2.Select();
        }

        /// <summary>
        /// [确认密码]文本框回车事件处理程序
        /// </summary>
        private void txtPW2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') this.btnOK.Select();
        }

        /// <summary>
        /// [修改密码]按钮单击事件处理程序
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                return;
            }
            try
            {
                if (this.txtPW1.Text.Trim() == "")
                {
                    ShowMsg("请输入新密码！");
                    this.txtPW1.Focus();
                    return;
                }
                if (this.txtPW2.Text.Trim() == "")
                {
                    ShowMsg("请输入确认密码！");
                    this.txtPW2.Focus();
                    return;
                }
                if (this.txtPW1.Text != this.txtPW2.Text)
                {
                    ShowMsg("新密码和确认密码不一致！");
                    this.txtPW1.Focus();
                    return;
                }
                GPParameter[] parms = new GPParameter[]
                {
                    new GPParameter("@PassWord", this.txtPW1.Text),
                    new GPParameter("@UserID", Convert.ToString(ParamInfo.USER_ID))
                };
                strCom = "UPDATE TBUserInfo SET PassWord=@PassWord WHERE UserID=@UserID";
                SqlHelper.ExecuteNonQuery(strCom, parms);
                ShowMsg("密码修改成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassWord));
            this.txtPW1 = new System.Windows.Forms.TextBox();
            this.lbPW1 = new System.Windows.Forms.Label();
            this.txtPW2 = new System.Windows.Forms.TextBox();
            this.lbPW2 = new System.Windows.Forms.Label();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // txtPW1
            // 
            this.txtPW1.Location = new System.Drawing.Point(83, 12);
            this.txtPW1.Name = "txtPW1";
            this.txtPW1.Size = new System.Drawing.Size(155, 21);
            this.txtPW1.TabIndex = 154;
            this.txtPW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPW1_KeyPress);
            // 
            // lbPW1
            // 
            this.lbPW1.BackColor = System.Drawing.Color.Transparent;
            this.lbPW1.Location = new System.Drawing.Point(-3, 9);
            this.lbPW1.Name = "lbPW1";
            this.lbPW1.Size = new System.Drawing.Size(80, 24);
            this.lbPW1.TabIndex = 155;
            this.lbPW1.Text = "新密码";
            this.lbPW1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPW2
            // 
            this.txtPW2.Location = new System.Drawing.Point(83, 54);
            this.txtPW2.Name = "txtPW2";
            this.txtPW2.Size = new System.Drawing.Size(155, 21);
            this.txtPW2.TabIndex = 156;
            this.txtPW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPW2_KeyPress);
            // 
            // lbPW2
            // 
            this.lbPW2.BackColor = System.Drawing.Color.Transparent;
            this.lbPW2.Location = new System.Drawing.Point(-3, 51);
            this.lbPW2.Name = "lbPW2";
            this.lbPW2.Size = new System.Drawing.Size(80, 24);
            this.lbPW2.TabIndex = 157;
            this.lbPW2.Text = "确认密码";
            this.lbPW2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(150, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 29);
            this.btnOK.TabIndex = 158;
            this.btnOK.Text = "修改密码";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PassWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 153);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPW2);
            this.Controls.Add(this.lbPW2);
            this.Controls.Add(this.txtPW1);
            this.Controls.Add(this.lbPW1);
            this.Name = "PassWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "密码管理";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
