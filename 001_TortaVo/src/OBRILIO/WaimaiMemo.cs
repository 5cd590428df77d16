using System;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 外卖商家退单原因：1 美团（原因代码 20xx），2 饿了么（原因类型）。
    /// 确定后原因写入 ParamInfo.CHEDAN_NM，代码写入 ParamInfo.CHEDAN_CD
    /// </summary>
    public class WaimaiMemo : BaseForm
    {
        private Label lbType;
        private ComboBox cmbType;
        private Label lbMemo;
        private TextBox txtMemo;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 原因代码（美团 reasonCode / 饿了么 type）
        /// </summary>
        private string[] codes;

        public WaimaiMemo(int flag)
        {
            InitializeComponent();
            if (flag == 1)
            {
                codes = new string[] { "2008", "2009", "2010", "2011", "2012", "2013", "2007" };
                cmbType.Items.AddRange(new object[] { "店铺太忙", "商品已售完", "地址无法配送", "店铺已打烊", "联系不上用户", "重复订单", "其他原因" });
            }
            else
            {
                codes = new string[] { "restaurantTooBusy", "foodSoldOut", "distanceTooFar", "restaurantClosed", "contactUserFailed", "fakeOrder", "others" };
                cmbType.Items.AddRange(new object[] { "店铺太忙", "商品已售完", "超出配送范围", "店铺已打烊", "联系不上用户", "虚假订单", "其他原因" });
            }
            cmbType.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ParamInfo.CHEDAN_CD = codes[cmbType.SelectedIndex];
            ParamInfo.CHEDAN_NM = txtMemo.Text.Trim() == "" ? cmbType.Text : txtMemo.Text.Trim();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
            this.lbMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(12, 20);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(70, 24);
            this.lbType.Text = "退单原因";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbType.Location = new System.Drawing.Point(88, 20);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(220, 24);
            this.cmbType.TabIndex = 0;
            // 
            // lbMemo
            // 
            this.lbMemo.Location = new System.Drawing.Point(12, 56);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(70, 24);
            this.lbMemo.Text = "说明";
            this.lbMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new System.Drawing.Font("宋体", 12F);
            this.txtMemo.Location = new System.Drawing.Point(88, 56);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(220, 26);
            this.txtMemo.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(142, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(228, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // WaimaiMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 144);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lbMemo);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaimaiMemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商家退单";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
