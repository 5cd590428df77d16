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
    /// Lists the order and return remarks (TBRemark) and opens MoreS to add or edit one.
    /// </summary>
    public class MoreM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvRemark;
        private DataGridViewTextBoxColumn RemarkID;
        private DataGridViewTextBoxColumn RemarkType;
        private DataGridViewTextBoxColumn RemarkName0;
        private DataGridViewTextBoxColumn RemarkName1;
        private DataGridViewTextBoxColumn QueryID;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public MoreM()
        {
            InitializeComponent();
        }

        private void MoreM_Load(object sender, EventArgs e)
        {
            try
            {
                GetRemarkInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取备注信息
        /// </summary>
        private void GetRemarkInfo()
        {
            try
            {
                strCom = "SELECT RemarkID,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='RemarkType' AND ItemValue=TBRemark.RemarkType) RemarkType,RemarkName0,RemarkName1,QueryID " +
                         "FROM TBRemark ORDER BY RemarkType,RemarkID";
                gvRemark.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvRemark.Rows.Count == 0)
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
                MoreS f = new MoreS(0);
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetRemarkInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvRemark_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvRemark.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的备注信息！");
                    return;
                }
                MoreS f = new MoreS(Convert.ToInt32(gvRemark.CurrentRow.Cells["RemarkID"].Value));
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetRemarkInfo();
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
                if (gvRemark.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的备注信息！");
                    return;
                }
                GPParameter[] gP = new GPParameter[1];
                gP[0] = new GPParameter("@RemarkID", gvRemark.CurrentRow.Cells["RemarkID"].Value.ToString());
                if (MessageBox.Show("您确定要删除当前备注信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strCom = "DELETE FROM TBRemark WHERE RemarkID=@RemarkID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ShowMsg("备注信息删除成功！");
                    GetRemarkInfo();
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
            this.gvRemark = new DataGridView();
            this.RemarkID = new DataGridViewTextBoxColumn();
            this.RemarkType = new DataGridViewTextBoxColumn();
            this.RemarkName0 = new DataGridViewTextBoxColumn();
            this.RemarkName1 = new DataGridViewTextBoxColumn();
            this.QueryID = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvRemark)).BeginInit();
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
            // gvRemark
            // 
            this.gvRemark.AllowUserToAddRows = false;
            this.gvRemark.AllowUserToDeleteRows = false;
            this.gvRemark.AutoGenerateColumns = false;
            this.gvRemark.BackgroundColor = Color.AliceBlue;
            this.gvRemark.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvRemark.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvRemark.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvRemark.Columns.AddRange(new DataGridViewColumn[] { this.RemarkID, this.RemarkType, this.RemarkName0, this.RemarkName1, this.QueryID, this.colAuto });
            this.gvRemark.EnableHeadersVisualStyles = false;
            this.gvRemark.Location = new Point(5, 60);
            this.gvRemark.MultiSelect = false;
            this.gvRemark.Name = "gvRemark";
            this.gvRemark.ReadOnly = true;
            this.gvRemark.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvRemark.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvRemark.RowTemplate.Height = 23;
            this.gvRemark.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvRemark.Size = new Size(535, 373);
            this.gvRemark.TabIndex = 16;
            this.gvRemark.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvRemark_CellMouseDoubleClick);
            // 
            // RemarkID
            // 
            this.RemarkID.DataPropertyName = "RemarkID";
            this.RemarkID.HeaderText = "编号";
            this.RemarkID.Name = "RemarkID";
            this.RemarkID.Width = 70;
            // 
            // RemarkType
            // 
            this.RemarkType.DataPropertyName = "RemarkType";
            this.RemarkType.HeaderText = "备注区分";
            this.RemarkType.Name = "RemarkType";
            // 
            // RemarkName0
            // 
            this.RemarkName0.DataPropertyName = "RemarkName0";
            this.RemarkName0.HeaderText = "备注名称";
            this.RemarkName0.Name = "RemarkName0";
            this.RemarkName0.Width = 220;
            // 
            // RemarkName1
            // 
            this.RemarkName1.DataPropertyName = "RemarkName1";
            this.RemarkName1.HeaderText = "备注名称(外)";
            this.RemarkName1.Name = "RemarkName1";
            this.RemarkName1.Visible = false;
            this.RemarkName1.Width = 150;
            // 
            // QueryID
            // 
            this.QueryID.DataPropertyName = "QueryID";
            this.QueryID.HeaderText = "查询码";
            this.QueryID.Name = "QueryID";
            this.QueryID.Width = 80;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // MoreM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 436);
            this.Controls.Add(this.gvRemark);
            this.Controls.Add(this.tsBtn0);
            this.Name = "MoreM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "点/退单备注集";
            this.Load += new EventHandler(this.MoreM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvRemark)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
