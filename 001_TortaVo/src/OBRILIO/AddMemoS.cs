/*
 * A dialog that gathers an order memo and, in return or gift mode, a quantity. The constructor
 * takes the mode and the maximum quantity, Load shows or hides the quantity controls and fills the
 * checklist with remarks for that mode, and ticking items rebuilds the memo text. On confirm the
 * memo and quantity leave the dialog through the static ParamInfo.ADD_MEMO and ParamInfo.BACK_NUM,
 * with DialogResult set to OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Data.SQLite;

namespace TortaVo.OBRILIO
{
    public class AddMemoS : Form
    {
        private ImageButton btnMemo;
        private Label lbID;
        private Label lbBack;
        private NumTextBox txtBack;
        private CheckedListBox cmbMemo;
        private TextBox txtMemo;

        /// <summary>
        /// Mode: "0" memo only, "1" return, any other value gift; it is also the RemarkType filter,
        /// so it must parse as an integer.
        /// </summary>
        private string flag_ = "0";
        /// <summary>
        /// Upper limit for the quantity; "0" skips all quantity checks on confirm.
        /// </summary>
        private string num_ = "0";
        /// <summary>
        /// Word put into the validation messages; Load sets it for the chosen mode.
        /// </summary>
        private string str = "退货";

        /// <summary>
        /// 需要清理的资源。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///用于修改下单备注和退菜备注的窗口
        /// </summary>
        /// <param name="flag">0只修改备注，1退菜，其他赠送</param>
        /// <param name="num">最多可退或可赠送的数量</param>
        public AddMemoS(string flag, string num)
        {
            InitializeComponent();
            flag_ = flag;
            num_ = num;

        }

        private void AddMemoS_Load(object sender, EventArgs e)
        {
            try
            {
                if (flag_ == "0")
                {
                    lbBack.Visible = false;
                    txtBack.Visible = false;
                }
                else if(flag_ == "1")
                {
                    lbBack.Visible = true;
                    txtBack.Visible = true;
                    lbBack.Text = "退菜数量(最多可退"+num_+"份)：";

                    str = "退货";
                }
                else
                {
                    lbBack.Visible = true;
                    txtBack.Visible = true;
                    lbBack.Text = "赠送数量(最多可赠送" + num_ + "份)：";
                    str = "赠送";
                }

                // With LANGUAGE_FLAG "1" and mode "1" this gives "SELECT RemarkName1 RemarkName
                // FROM TBRemark WHERE RemarkType=1"; the alias keeps DisplayMember the same for
                // every language.
                string sql = "SELECT RemarkName" + Convert.ToInt32(ParamInfo.LANGUAGE_FLAG) + " RemarkName FROM TBRemark WHERE RemarkType=" + Convert.ToInt32(flag_);
                this.cmbMemo.DataSource = SqlHelper.ExecuteTables(sql);
                this.cmbMemo.DisplayMember = "RemarkName";

                // Start at 1 and select it, so typing replaces the default.
                this.txtBack.Text = "1";
                this.txtBack.Focus();
                txtBack.Select(0, txtBack.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                // The memo is stored before validation, so it is kept even when the quantity is
                // rejected.
                ParamInfo.ADD_MEMO = this.txtMemo.Text;
                if (num_ != "0")
                {
                    // Empty, zero or negative input is rejected; text that is not numeric makes
                    // Convert throw, and the catch shows the message.
                    if (txtBack.Text.Trim() == "" || Convert.ToDecimal(txtBack.Text.Trim()) <= 0)
                    {
                        MessageBox.Show("请正确输入" + str + "数量！");
                        txtBack.Focus();
                        txtBack.Select(0, txtBack.Text.Length);
                        return;
                    }

                    // With a limit of "3", an entry of 4 is refused and 3 is accepted.
                    if (Convert.ToDecimal(num_) < Convert.ToDecimal(this.txtBack.Text))
                    {
                        MessageBox.Show(str + "数量不能大于点菜数量！");
                        txtBack.Focus();
                        txtBack.Select(0, txtBack.Text.Length);
                        return;
                    }
                    // Only this path sets BACK_NUM; otherwise it keeps its earlier value.
                    ParamInfo.BACK_NUM = this.txtBack.Text;
                    
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the memo from every checked item, each followed by a comma, so checking A and C
        /// gives "A,C," and replaces anything typed by hand.
        /// </summary>
        private void cmbMemo_SelectedValueChanged(object sender, EventArgs e)
        {
            txtMemo.Text = "";

            for (int i = 0; i < cmbMemo.Items.Count; i++)
            {
                if (cmbMemo.GetItemChecked(i))
                {
                    txtMemo.Text += cmbMemo.GetItemText(cmbMemo.Items[i]) + ",";
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddMemoS));
            this.lbID = new System.Windows.Forms.Label();
            this.lbBack = new System.Windows.Forms.Label();
            this.cmbMemo = new System.Windows.Forms.CheckedListBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.txtBack = new TortaVo.Common.Controls.NumTextBox();
            this.btnMemo = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(1, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(62, 23);
            this.lbID.TabIndex = 7;
            this.lbID.Text = "备注内容";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBack
            // 
            this.lbBack.Font = new System.Drawing.Font("宋体", 12F);
            this.lbBack.ForeColor = System.Drawing.Color.Red;
            this.lbBack.Location = new System.Drawing.Point(23, 196);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new System.Drawing.Size(231, 18);
            this.lbBack.TabIndex = 8;
            this.lbBack.Text = "退菜数量：";
            this.lbBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMemo
            // 
            this.cmbMemo.CheckOnClick = true;
            this.cmbMemo.FormattingEnabled = true;
            this.cmbMemo.Location = new System.Drawing.Point(12, 34);
            this.cmbMemo.Name = "cmbMemo";
            this.cmbMemo.Size = new System.Drawing.Size(403, 148);
            this.cmbMemo.TabIndex = 10;
            this.cmbMemo.SelectedValueChanged += new System.EventHandler(this.cmbMemo_SelectedValueChanged);
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(69, 8);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(346, 21);
            this.txtMemo.TabIndex = 11;
            // 
            // txtBack
            // 
            this.txtBack.Location = new System.Drawing.Point(248, 193);
            this.txtBack.Name = "txtBack";
            this.txtBack.Size = new System.Drawing.Size(71, 21);
            this.txtBack.TabIndex = 0;
            // 
            // btnMemo
            // 
            this.btnMemo.BackColor = System.Drawing.Color.Transparent;
            this.btnMemo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMemo.BackgroundImage")));
            this.btnMemo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemo.FlatAppearance.BorderSize = 0;
            this.btnMemo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMemo.ForeColor = System.Drawing.Color.White;
            this.btnMemo.Location = new System.Drawing.Point(330, 188);
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new System.Drawing.Size(85, 29);
            this.btnMemo.TabIndex = 6;
            this.btnMemo.Text = "确 定";
            this.btnMemo.UseVisualStyleBackColor = true;
            this.btnMemo.Click += new System.EventHandler(this.btnMemo_Click);
            // 
            // AddMemoS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(441, 228);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.cmbMemo);
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.lbBack);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btnMemo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMemoS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加备注";
            this.Load += new System.EventHandler(this.AddMemoS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
