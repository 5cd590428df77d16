using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.Properties;
namespace TortaVo.OBRILIO
{
    public class AddTel : BaseForm
    {
        private TextBox txtTel;

        private TextBox txtAdd;

        private Label lbAdd;

        private Label lbTel;

        private ImageButton btnAddConsum;

        private System.ComponentModel.IContainer components = null;

        public AddTel()
        {
            this.InitializeComponent();
        }

        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            if (this.txtTel.Text.Trim() == "")
            {
                MessageBox.Show("请输入电话号码！");
            }
            else if (this.txtAdd.Text.Trim() == "")
            {
                MessageBox.Show("请输入送餐地址！");
            }
            else
            {
                string cmdText = "SELECT Price,Counts FROM TBTakeAway WHERE Tel='" + this.txtTel.Text.Trim().Replace("'", "''") + "'";
                DataTable dataTable = SqlHelper.ExecuteTables(cmdText);
                if (dataTable.Rows.Count == 0)
                {
                    GPParameter[] array = new GPParameter[]
					{
						new GPParameter("@Tel", this.txtTel.Text.Trim()),
						new GPParameter("@Adds", this.txtAdd.Text),
						new GPParameter("@Price", "0"),
						new GPParameter("@Counts", "0")
					};
                    cmdText = "INSERT INTO TBTakeAway (Tel,Adds,Price,Counts)VALUES(@Tel,@Adds,@Price,@Counts)";
                    SqlHelper.ExecuteNonQuery(cmdText, array);
                    MessageBox.Show("信息录入成功！");
                }
                else
                {
                    MessageBox.Show("此电话号码已经存在！");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddTel));
            this.txtTel = new TextBox();
            this.txtAdd = new TextBox();
            this.lbAdd = new Label();
            this.lbTel = new Label();
            this.btnAddConsum = new ImageButton();
            base.SuspendLayout();
            this.txtTel.AcceptsReturn = true;
            this.txtTel.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtTel.ForeColor = Color.Red;
            this.txtTel.Location = new Point(127, 12);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(175, 26);
            this.txtTel.TabIndex = 168;
            this.txtAdd.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtAdd.ForeColor = Color.Red;
            this.txtAdd.Location = new Point(127, 46);
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Size = new Size(343, 26);
            this.txtAdd.TabIndex = 167;
            this.lbAdd.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbAdd.ForeColor = Color.DarkGreen;
            this.lbAdd.Location = new Point(5, 49);
            this.lbAdd.Name = "lbAdd";
            this.lbAdd.Size = new Size(124, 23);
            this.lbAdd.TabIndex = 166;
            this.lbAdd.Text = "送餐地址：";
            this.lbAdd.TextAlign = ContentAlignment.MiddleRight;
            this.lbTel.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbTel.ForeColor = Color.DarkGreen;
            this.lbTel.Location = new Point(27, 15);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new Size(102, 23);
            this.lbTel.TabIndex = 165;
            this.lbTel.Text = "来电号码：";
            this.lbTel.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddConsum.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnAddConsum.BackColor = Color.Transparent;
            this.btnAddConsum.BackgroundImage = (Image)resources.GetObject("btnAddConsum.BackgroundImage");
            this.btnAddConsum.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddConsum.FlatAppearance.BorderSize = 0;
            this.btnAddConsum.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddConsum.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAddConsum.FlatStyle = FlatStyle.Flat;
            this.btnAddConsum.ForeColor = Color.White;
            this.btnAddConsum.Location = new Point(357, 105);
            this.btnAddConsum.Name = "btnAddConsum";
            this.btnAddConsum.Size = new Size(113, 39);
            this.btnAddConsum.TabIndex = 169;
            this.btnAddConsum.Text = "增    加";
            this.btnAddConsum.UseVisualStyleBackColor = true;
            this.btnAddConsum.Click += new EventHandler(this.btnAddConsum_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(495, 156);
            base.Controls.Add(this.btnAddConsum);
            base.Controls.Add(this.txtTel);
            base.Controls.Add(this.txtAdd);
            base.Controls.Add(this.lbAdd);
            base.Controls.Add(this.lbTel);
            base.Name = "AddTel";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "手动增加外卖客户";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
