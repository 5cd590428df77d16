using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
    /// <summary>
    /// Lists the discount schemes (TBDiscountType) and opens DiscountS to add or edit one.
    /// Opened from the menu and from the discount button of MenberTypeS.
    /// </summary>
    public class DiscountM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvDiscount;
        private DataGridViewTextBoxColumn DiscountID;
        private DataGridViewTextBoxColumn DiscountName0;
        private DataGridViewTextBoxColumn DiscountName1;
        private DataGridViewTextBoxColumn DiscountValue;
        private DataGridViewTextBoxColumn DiscountFlag;
        private DataGridViewTextBoxColumn IsDefault;
        private DataGridViewTextBoxColumn UseYn;
        private DataGridViewTextBoxColumn OrderID;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public DiscountM()
        {
            InitializeComponent();
        }

        private void DiscountM_Load(object sender, EventArgs e)
        {
            try
            {
                GetDiscountInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取打折方案信息
        /// </summary>
        private void GetDiscountInfo()
        {
            try
            {
                strCom = "SELECT DiscountID,DiscountName0,DiscountName1,DiscountValue,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='DiscountFlag' AND ItemValue=TBDiscountType.DiscountFlag) DiscountFlag," +
                         "CASE WHEN IsDefault=1 THEN '默认' ELSE '' END IsDefault,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBDiscountType.UseYn) UseYn,OrderID FROM TBDiscountType ORDER BY OrderID";
                gvDiscount.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvDiscount.Rows.Count == 0)
                {
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                }
                else
                {
                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                DiscountS f = new DiscountS("");
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetDiscountInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvDiscount_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvDiscount.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的打折方案信息！");
                    return;
                }
                DiscountS f = new DiscountS(gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString());
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetDiscountInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvDiscount.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的打折方案信息！");
                    return;
                }
                GPParameter[] gP = new GPParameter[1];
                gP[0] = new GPParameter("@DiscountID", gvDiscount.CurrentRow.Cells["DiscountID"].Value.ToString());
                if (MessageBox.Show("您确定要删除当前打折方案信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strCom = "DELETE FROM TBDiscountType WHERE DiscountID=@DiscountID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    SqlHelper.ExecuteNonQuery("DELETE FROM TBDiscountRange WHERE DiscountID=@DiscountID", gP);
                    ShowMsg("打折方案信息删除成功！");
                    GetDiscountInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.gvDiscount = new DataGridView();
            this.DiscountID = new DataGridViewTextBoxColumn();
            this.DiscountName0 = new DataGridViewTextBoxColumn();
            this.DiscountName1 = new DataGridViewTextBoxColumn();
            this.DiscountValue = new DataGridViewTextBoxColumn();
            this.DiscountFlag = new DataGridViewTextBoxColumn();
            this.IsDefault = new DataGridViewTextBoxColumn();
            this.UseYn = new DataGridViewTextBoxColumn();
            this.OrderID = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 45);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnDel });
            this.tsBtn0.Location = new Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(200, 70);
            this.tsBtn0.TabIndex = 15;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = TortaVo.Properties.Resources.btnNew00;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(54, 49);
            this.btnAdd.Text = "新建";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = TortaVo.Properties.Resources.btnEdit00;
            this.btnEdit.Margin = new Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(54, 49);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = TortaVo.Properties.Resources.btnDel00;
            this.btnDel.Margin = new Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(54, 49);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // gvDiscount
            // 
            this.gvDiscount.AllowUserToAddRows = false;
            this.gvDiscount.AllowUserToDeleteRows = false;
            this.gvDiscount.AutoGenerateColumns = false;
            this.gvDiscount.BackgroundColor = Color.AliceBlue;
            this.gvDiscount.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvDiscount.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvDiscount.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvDiscount.Columns.AddRange(new DataGridViewColumn[] { this.DiscountID, this.DiscountName0, this.DiscountName1, this.DiscountValue, this.DiscountFlag, this.IsDefault, this.UseYn, this.OrderID, this.colAuto });
            this.gvDiscount.EnableHeadersVisualStyles = false;
            this.gvDiscount.Location = new Point(5, 60);
            this.gvDiscount.MultiSelect = false;
            this.gvDiscount.Name = "gvDiscount";
            this.gvDiscount.ReadOnly = true;
            this.gvDiscount.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvDiscount.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvDiscount.RowTemplate.Height = 23;
            this.gvDiscount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvDiscount.Size = new Size(640, 373);
            this.gvDiscount.TabIndex = 16;
            this.gvDiscount.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvDiscount_CellMouseDoubleClick);
            // 
            // DiscountID
            // 
            this.DiscountID.DataPropertyName = "DiscountID";
            this.DiscountID.HeaderText = "编号";
            this.DiscountID.Name = "DiscountID";
            this.DiscountID.Visible = false;
            this.DiscountID.Width = 60;
            // 
            // DiscountName0
            // 
            this.DiscountName0.DataPropertyName = "DiscountName0";
            this.DiscountName0.HeaderText = "打折方案名称";
            this.DiscountName0.Name = "DiscountName0";
            this.DiscountName0.Width = 180;
            // 
            // DiscountName1
            // 
            this.DiscountName1.DataPropertyName = "DiscountName1";
            this.DiscountName1.HeaderText = "打折方案名称(外)";
            this.DiscountName1.Name = "DiscountName1";
            this.DiscountName1.Visible = false;
            this.DiscountName1.Width = 150;
            // 
            // DiscountValue
            // 
            this.DiscountValue.DataPropertyName = "DiscountValue";
            this.DiscountValue.HeaderText = "折扣率";
            this.DiscountValue.Name = "DiscountValue";
            this.DiscountValue.Width = 70;
            // 
            // DiscountFlag
            // 
            this.DiscountFlag.DataPropertyName = "DiscountFlag";
            this.DiscountFlag.HeaderText = "打折方式";
            this.DiscountFlag.Name = "DiscountFlag";
            // 
            // IsDefault
            // 
            this.IsDefault.DataPropertyName = "IsDefault";
            this.IsDefault.HeaderText = "默认方案";
            this.IsDefault.Name = "IsDefault";
            this.IsDefault.Width = 70;
            // 
            // UseYn
            // 
            this.UseYn.DataPropertyName = "UseYn";
            this.UseYn.HeaderText = "使用状态";
            this.UseYn.Name = "UseYn";
            this.UseYn.Width = 70;
            // 
            // OrderID
            // 
            this.OrderID.DataPropertyName = "OrderID";
            this.OrderID.HeaderText = "顺序";
            this.OrderID.Name = "OrderID";
            this.OrderID.Width = 60;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // DiscountM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 436);
            this.Controls.Add(this.gvDiscount);
            this.Controls.Add(this.tsBtn0);
            this.Name = "DiscountM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打折方案管理";
            this.Load += new EventHandler(this.DiscountM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvDiscount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
