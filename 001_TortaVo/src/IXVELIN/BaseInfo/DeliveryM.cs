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
    /// Lists the dish-passing stations (TBDelivery) and opens DeliveryS to add or edit one.
    /// Opened from the menu and from the delivery buttons of AreaS and PlaceS.
    /// </summary>
    public class DeliveryM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvDelivery;
        private DataGridViewTextBoxColumn DeliveryID;
        private DataGridViewTextBoxColumn Name0;
        private DataGridViewTextBoxColumn Name1;
        private DataGridViewTextBoxColumn Prints;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public DeliveryM()
        {
            InitializeComponent();
        }

        private void DeliveryM_Load(object sender, EventArgs e)
        {
            try
            {
                GetDeliveryInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取传菜部信息
        /// </summary>
        private void GetDeliveryInfo()
        {
            try
            {
                strCom = "SELECT DeliveryID,Name0,Name1,Prints FROM TBDelivery ORDER BY DeliveryID";
                gvDelivery.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvDelivery.Rows.Count == 0)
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
                DeliveryS f = new DeliveryS("");
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetDeliveryInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvDelivery_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvDelivery.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的传菜部信息！");
                    return;
                }
                DeliveryS f = new DeliveryS(gvDelivery.CurrentRow.Cells["DeliveryID"].Value.ToString());
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetDeliveryInfo();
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
                if (gvDelivery.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的传菜部信息！");
                    return;
                }
                GPParameter[] gP = new GPParameter[1];
                gP[0] = new GPParameter("@DeliveryID", gvDelivery.CurrentRow.Cells["DeliveryID"].Value.ToString());
                if (MessageBox.Show("您确定要删除当前传菜部信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strCom = "DELETE FROM TBDelivery WHERE DeliveryID=@DeliveryID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ShowMsg("传菜部信息删除成功！");
                    GetDeliveryInfo();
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
            this.gvDelivery = new DataGridView();
            this.DeliveryID = new DataGridViewTextBoxColumn();
            this.Name0 = new DataGridViewTextBoxColumn();
            this.Name1 = new DataGridViewTextBoxColumn();
            this.Prints = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvDelivery)).BeginInit();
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
            // gvDelivery
            // 
            this.gvDelivery.AllowUserToAddRows = false;
            this.gvDelivery.AllowUserToDeleteRows = false;
            this.gvDelivery.AutoGenerateColumns = false;
            this.gvDelivery.BackgroundColor = Color.AliceBlue;
            this.gvDelivery.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvDelivery.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvDelivery.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvDelivery.Columns.AddRange(new DataGridViewColumn[] { this.DeliveryID, this.Name0, this.Name1, this.Prints, this.colAuto });
            this.gvDelivery.EnableHeadersVisualStyles = false;
            this.gvDelivery.Location = new Point(5, 60);
            this.gvDelivery.MultiSelect = false;
            this.gvDelivery.Name = "gvDelivery";
            this.gvDelivery.ReadOnly = true;
            this.gvDelivery.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvDelivery.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvDelivery.RowTemplate.Height = 23;
            this.gvDelivery.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvDelivery.Size = new Size(535, 373);
            this.gvDelivery.TabIndex = 16;
            this.gvDelivery.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvDelivery_CellMouseDoubleClick);
            // 
            // DeliveryID
            // 
            this.DeliveryID.DataPropertyName = "DeliveryID";
            this.DeliveryID.HeaderText = "传菜部代码";
            this.DeliveryID.Name = "DeliveryID";
            this.DeliveryID.Width = 80;
            // 
            // Name0
            // 
            this.Name0.DataPropertyName = "Name0";
            this.Name0.HeaderText = "传菜部名称";
            this.Name0.Name = "Name0";
            this.Name0.Width = 200;
            // 
            // Name1
            // 
            this.Name1.DataPropertyName = "Name1";
            this.Name1.HeaderText = "传菜部名称(外)";
            this.Name1.Name = "Name1";
            this.Name1.Visible = false;
            this.Name1.Width = 150;
            // 
            // Prints
            // 
            this.Prints.DataPropertyName = "Prints";
            this.Prints.HeaderText = "出品打印机";
            this.Prints.Name = "Prints";
            this.Prints.Width = 200;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // DeliveryM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 436);
            this.Controls.Add(this.gvDelivery);
            this.Controls.Add(this.tsBtn0);
            this.Name = "DeliveryM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "传菜部管理";
            this.Load += new EventHandler(this.DeliveryM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvDelivery)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
