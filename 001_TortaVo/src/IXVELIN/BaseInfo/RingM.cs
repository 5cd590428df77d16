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
    /// Lists the service bell entries (TBServiceRing) and opens RingS to add or edit one.
    /// </summary>
    public class RingM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvRing;
        private DataGridViewTextBoxColumn RingID;
        private DataGridViewTextBoxColumn RingName0;
        private DataGridViewTextBoxColumn RingName1;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public RingM()
        {
            InitializeComponent();
        }

        private void RingM_Load(object sender, EventArgs e)
        {
            try
            {
                GetRingInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取服务铃信息
        /// </summary>
        private void GetRingInfo()
        {
            try
            {
                strCom = "SELECT RingID,RingName0,RingName1 FROM TBServiceRing ORDER BY RingID";
                gvRing.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvRing.Rows.Count == 0)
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
                RingS f = new RingS("");
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetRingInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvRing_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvRing.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的服务铃信息！");
                    return;
                }
                RingS f = new RingS(gvRing.CurrentRow.Cells["RingID"].Value.ToString());
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetRingInfo();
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
                if (gvRing.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的服务铃信息！");
                    return;
                }
                GPParameter[] gP = new GPParameter[1];
                gP[0] = new GPParameter("@RingID", gvRing.CurrentRow.Cells["RingID"].Value.ToString());
                if (MessageBox.Show("您确定要删除当前服务铃信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strCom = "DELETE FROM TBServiceRing WHERE RingID=@RingID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ShowMsg("服务铃信息删除成功！");
                    GetRingInfo();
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
            this.gvRing = new DataGridView();
            this.RingID = new DataGridViewTextBoxColumn();
            this.RingName0 = new DataGridViewTextBoxColumn();
            this.RingName1 = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvRing)).BeginInit();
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
            // gvRing
            // 
            this.gvRing.AllowUserToAddRows = false;
            this.gvRing.AllowUserToDeleteRows = false;
            this.gvRing.AutoGenerateColumns = false;
            this.gvRing.BackgroundColor = Color.AliceBlue;
            this.gvRing.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvRing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvRing.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvRing.Columns.AddRange(new DataGridViewColumn[] { this.RingID, this.RingName0, this.RingName1, this.colAuto });
            this.gvRing.EnableHeadersVisualStyles = false;
            this.gvRing.Location = new Point(5, 60);
            this.gvRing.MultiSelect = false;
            this.gvRing.Name = "gvRing";
            this.gvRing.ReadOnly = true;
            this.gvRing.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvRing.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvRing.RowTemplate.Height = 23;
            this.gvRing.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvRing.Size = new Size(535, 373);
            this.gvRing.TabIndex = 16;
            this.gvRing.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvRing_CellMouseDoubleClick);
            // 
            // RingID
            // 
            this.RingID.DataPropertyName = "RingID";
            this.RingID.HeaderText = "编号";
            this.RingID.Name = "RingID";
            this.RingID.Width = 70;
            // 
            // RingName0
            // 
            this.RingName0.DataPropertyName = "RingName0";
            this.RingName0.HeaderText = "名称";
            this.RingName0.Name = "RingName0";
            this.RingName0.Width = 250;
            // 
            // RingName1
            // 
            this.RingName1.DataPropertyName = "RingName1";
            this.RingName1.HeaderText = "名称(外)";
            this.RingName1.Name = "RingName1";
            this.RingName1.Visible = false;
            this.RingName1.Width = 150;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // RingM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 436);
            this.Controls.Add(this.gvRing);
            this.Controls.Add(this.tsBtn0);
            this.Name = "RingM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "支付选项管理";
            this.Load += new EventHandler(this.RingM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvRing)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
