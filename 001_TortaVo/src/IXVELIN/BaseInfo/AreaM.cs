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
    /// Lists the table areas (TBTableArea) and opens AreaS to add or edit one. Delete is handled
    /// here directly. Opened from the menu and from the area button of TableS.
    /// </summary>
    public class AreaM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvArea;
        private DataGridViewTextBoxColumn AreaID;
        private DataGridViewTextBoxColumn AreaName0;
        private DataGridViewTextBoxColumn AreaName1;
        private DataGridViewTextBoxColumn OrderID;
        private DataGridViewTextBoxColumn DeliveryName;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public AreaM()
        {
            InitializeComponent();
        }

        private void AreaM_Load(object sender, EventArgs e)
        {
            try
            {
                GetAreaInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取区域信息
        /// </summary>
        private void GetAreaInfo()
        {
            try
            {
                strCom = "SELECT AreaID,AreaName0,AreaName1,OrderID,CASE DeliveryID WHEN '0' THEN '没有传菜部' ELSE (SELECT Name" + ParamInfo.LANGUAGE_FLAG
                       + " FROM TBDelivery WHERE DeliveryID=TBTableArea.DeliveryID) END DeliveryName FROM TBTableArea ORDER BY OrderID";
                gvArea.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvArea.Rows.Count == 0)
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
                AreaS areaS = new AreaS("");
                if (areaS.ShowDialog() != DialogResult.No)
                {
                    GetAreaInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvArea_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvArea.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的区域信息！");
                    return;
                }
                AreaS areaS = new AreaS(gvArea.CurrentRow.Cells["AreaID"].Value.ToString());
                if (areaS.ShowDialog() != DialogResult.No)
                {
                    GetAreaInfo();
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
                if (gvArea.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的区域信息！");
                    return;
                }
                GPParameter[] gP = new GPParameter[1];
                gP[0] = new GPParameter("@AreaID", gvArea.CurrentRow.Cells["AreaID"].Value.ToString());
                // An area that still holds tables is kept, so no table is left without an area.
                if (Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM TBTableList WHERE AreaID=@AreaID", gP)) > 0)
                {
                    ShowMsg("此区域中已有餐台信息，不能进行删除！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前区域信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strCom = "DELETE FROM TBTableArea WHERE AreaID=@AreaID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ParamInfo.ADMIN_CHANGE = "1";
                    ShowMsg("区域信息删除成功！");
                    GetAreaInfo();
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
            this.gvArea = new DataGridView();
            this.AreaID = new DataGridViewTextBoxColumn();
            this.AreaName0 = new DataGridViewTextBoxColumn();
            this.AreaName1 = new DataGridViewTextBoxColumn();
            this.OrderID = new DataGridViewTextBoxColumn();
            this.DeliveryName = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvArea)).BeginInit();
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
            this.btnAdd.Text = "新建区域";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = TortaVo.Properties.Resources.btnEdit00;
            this.btnEdit.Margin = new Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(54, 49);
            this.btnEdit.Text = "修改区域";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = TortaVo.Properties.Resources.btnDel00;
            this.btnDel.Margin = new Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(54, 49);
            this.btnDel.Text = "删除区域";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // gvArea
            // 
            this.gvArea.AllowUserToAddRows = false;
            this.gvArea.AllowUserToDeleteRows = false;
            this.gvArea.AutoGenerateColumns = false;
            this.gvArea.BackgroundColor = Color.AliceBlue;
            this.gvArea.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvArea.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvArea.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvArea.Columns.AddRange(new DataGridViewColumn[] { this.AreaID, this.AreaName0, this.AreaName1, this.OrderID, this.DeliveryName, this.colAuto });
            this.gvArea.EnableHeadersVisualStyles = false;
            this.gvArea.Location = new Point(5, 60);
            this.gvArea.MultiSelect = false;
            this.gvArea.Name = "gvArea";
            this.gvArea.ReadOnly = true;
            this.gvArea.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvArea.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvArea.RowTemplate.Height = 23;
            this.gvArea.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvArea.Size = new Size(535, 373);
            this.gvArea.TabIndex = 16;
            this.gvArea.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvArea_CellMouseDoubleClick);
            // 
            // AreaID
            // 
            this.AreaID.DataPropertyName = "AreaID";
            this.AreaID.HeaderText = "区域代码";
            this.AreaID.Name = "AreaID";
            this.AreaID.Visible = false;
            // 
            // AreaName0
            // 
            this.AreaName0.DataPropertyName = "AreaName0";
            this.AreaName0.HeaderText = "区域名称";
            this.AreaName0.Name = "AreaName0";
            this.AreaName0.Width = 200;
            // 
            // AreaName1
            // 
            this.AreaName1.DataPropertyName = "AreaName1";
            this.AreaName1.HeaderText = "区域名称(外)";
            this.AreaName1.Name = "AreaName1";
            this.AreaName1.Visible = false;
            // 
            // OrderID
            // 
            this.OrderID.DataPropertyName = "OrderID";
            this.OrderID.HeaderText = "顺序";
            this.OrderID.Name = "OrderID";
            this.OrderID.Width = 70;
            // 
            // DeliveryName
            // 
            this.DeliveryName.DataPropertyName = "DeliveryName";
            this.DeliveryName.HeaderText = "所属传菜部";
            this.DeliveryName.Name = "DeliveryName";
            this.DeliveryName.Width = 150;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // AreaM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 436);
            this.Controls.Add(this.gvArea);
            this.Controls.Add(this.tsBtn0);
            this.Name = "AreaM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "房台区域管理";
            this.Load += new EventHandler(this.AreaM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvArea)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
