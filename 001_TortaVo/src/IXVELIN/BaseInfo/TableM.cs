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
    /// Lists the tables (TBTableList) and opens TableS to add or edit one.
    /// </summary>
    public class TableM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvTable;
        private DataGridViewTextBoxColumn TableID;
        private DataGridViewTextBoxColumn TableName0;
        private DataGridViewTextBoxColumn TableName1;
        private DataGridViewTextBoxColumn AreaName;
        private DataGridViewTextBoxColumn TypeName;
        private DataGridViewTextBoxColumn OrderID;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public TableM()
        {
            InitializeComponent();
        }

        private void TableM_Load(object sender, EventArgs e)
        {
            try
            {
                GetTableInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取餐台信息
        /// </summary>
        private void GetTableInfo()
        {
            try
            {
                strCom = "SELECT TableID,TableName0,TableName1,(SELECT AreaName" + ParamInfo.LANGUAGE_FLAG + " FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName," +
                         "(SELECT TypeName" + ParamInfo.LANGUAGE_FLAG + " FROM TBTableType WHERE TypeID=TBTableList.TableType) TypeName,OrderID FROM TBTableList ORDER BY OrderID";
                gvTable.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvTable.Rows.Count == 0)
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
                TableS f = new TableS("");
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetTableInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvTable_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvTable.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的餐台信息！");
                    return;
                }
                TableS f = new TableS(gvTable.CurrentRow.Cells["TableID"].Value.ToString());
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetTableInfo();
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
                if (gvTable.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的餐台信息！");
                    return;
                }
                GPParameter[] gP = new GPParameter[1];
                gP[0] = new GPParameter("@TableID", gvTable.CurrentRow.Cells["TableID"].Value.ToString());
                // A table that is open, booked or otherwise not free (TableState 1) is kept.
                if (Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM TBTableList WHERE TableID=@TableID AND TableState<>1", gP)) > 0)
                {
                    ShowMsg("当前餐台正在使用中，不能进行删除！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前餐台信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    strCom = "DELETE FROM TBTableList WHERE TableID=@TableID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ParamInfo.ADMIN_CHANGE = "1";
                    ShowMsg("餐台信息删除成功！");
                    GetTableInfo();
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
            this.gvTable = new DataGridView();
            this.TableID = new DataGridViewTextBoxColumn();
            this.TableName0 = new DataGridViewTextBoxColumn();
            this.TableName1 = new DataGridViewTextBoxColumn();
            this.AreaName = new DataGridViewTextBoxColumn();
            this.TypeName = new DataGridViewTextBoxColumn();
            this.OrderID = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvTable)).BeginInit();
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
            // gvTable
            // 
            this.gvTable.AllowUserToAddRows = false;
            this.gvTable.AllowUserToDeleteRows = false;
            this.gvTable.AutoGenerateColumns = false;
            this.gvTable.BackgroundColor = Color.AliceBlue;
            this.gvTable.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvTable.Columns.AddRange(new DataGridViewColumn[] { this.TableID, this.TableName0, this.TableName1, this.AreaName, this.TypeName, this.OrderID, this.colAuto });
            this.gvTable.EnableHeadersVisualStyles = false;
            this.gvTable.Location = new Point(5, 60);
            this.gvTable.MultiSelect = false;
            this.gvTable.Name = "gvTable";
            this.gvTable.ReadOnly = true;
            this.gvTable.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvTable.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvTable.RowTemplate.Height = 23;
            this.gvTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvTable.Size = new Size(535, 373);
            this.gvTable.TabIndex = 16;
            this.gvTable.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvTable_CellMouseDoubleClick);
            // 
            // TableID
            // 
            this.TableID.DataPropertyName = "TableID";
            this.TableID.HeaderText = "餐台编号";
            this.TableID.Name = "TableID";
            this.TableID.Width = 80;
            // 
            // TableName0
            // 
            this.TableName0.DataPropertyName = "TableName0";
            this.TableName0.HeaderText = "餐台名称";
            this.TableName0.Name = "TableName0";
            this.TableName0.Width = 150;
            // 
            // TableName1
            // 
            this.TableName1.DataPropertyName = "TableName1";
            this.TableName1.HeaderText = "餐台名称(外)";
            this.TableName1.Name = "TableName1";
            this.TableName1.Visible = false;
            this.TableName1.Width = 150;
            // 
            // AreaName
            // 
            this.AreaName.DataPropertyName = "AreaName";
            this.AreaName.HeaderText = "所属区域";
            this.AreaName.Name = "AreaName";
            this.AreaName.Width = 120;
            // 
            // TypeName
            // 
            this.TypeName.DataPropertyName = "TypeName";
            this.TypeName.HeaderText = "餐台类型";
            this.TypeName.Name = "TypeName";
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
            // TableM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 436);
            this.Controls.Add(this.gvTable);
            this.Controls.Add(this.tsBtn0);
            this.Name = "TableM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "餐台信息管理";
            this.Load += new EventHandler(this.TableM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvTable)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
