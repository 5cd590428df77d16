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
    /// Lists the set menus (ViewMenuList rows with IsCompo 1) and opens SetMenuS to add (id "0") or edit one.
    /// </summary>
    public class SetMenuM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvSetMenu;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName0;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public SetMenuM()
        {
            InitializeComponent();
        }

        private void SetMenuM_Load(object sender, EventArgs e)
        {
            try
            {
                GetSetMenuInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取套餐信息. MenuID is the view's id, the dish code followed by its spec id
        /// </summary>
        private void GetSetMenuInfo()
        {
            try
            {
                strCom = "SELECT MenuID,MenuName0,SPrice,MPrice FROM ViewMenuList WHERE IsCompo=1 ORDER BY OrderID,MenuID";
                gvSetMenu.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvSetMenu.Rows.Count == 0)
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
                SetMenuS f = new SetMenuS("0");
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetSetMenuInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvSetMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvSetMenu.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的套餐信息！");
                    return;
                }
                SetMenuS f = new SetMenuS(gvSetMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                if (f.ShowDialog() != DialogResult.No)
                {
                    GetSetMenuInfo();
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
                if (gvSetMenu.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的套餐信息！");
                    return;
                }
                GPParameter[] gP = new GPParameter[1];
                gP[0] = new GPParameter("@MenuID", gvSetMenu.CurrentRow.Cells["MenuID"].Value.ToString());
                if (MessageBox.Show("您确定要删除当前套餐信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The set's dishes are kept under the view id, its list and spec rows under the
                    // dish code, which is the view id without its one-digit spec id (as in SetMenuS).
                    string id = gvSetMenu.CurrentRow.Cells["MenuID"].Value.ToString();
                    strCom = "DELETE FROM TBMenuCompose WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    gP[0] = new GPParameter("@MenuID", id.Substring(0, id.Length - 1));
                    strCom = "DELETE FROM TBMenuSpeck WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    strCom = "DELETE FROM TBMenuList WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ShowMsg("套餐信息删除成功！");
                    GetSetMenuInfo();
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
            this.gvSetMenu = new DataGridView();
            this.MenuID = new DataGridViewTextBoxColumn();
            this.MenuName0 = new DataGridViewTextBoxColumn();
            this.SPrice = new DataGridViewTextBoxColumn();
            this.MPrice = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvSetMenu)).BeginInit();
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
            // gvSetMenu
            // 
            this.gvSetMenu.AllowUserToAddRows = false;
            this.gvSetMenu.AllowUserToDeleteRows = false;
            this.gvSetMenu.AutoGenerateColumns = false;
            this.gvSetMenu.BackgroundColor = Color.AliceBlue;
            this.gvSetMenu.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvSetMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvSetMenu.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSetMenu.Columns.AddRange(new DataGridViewColumn[] { this.MenuID, this.MenuName0, this.SPrice, this.MPrice, this.colAuto });
            this.gvSetMenu.EnableHeadersVisualStyles = false;
            this.gvSetMenu.Location = new Point(5, 60);
            this.gvSetMenu.MultiSelect = false;
            this.gvSetMenu.Name = "gvSetMenu";
            this.gvSetMenu.ReadOnly = true;
            this.gvSetMenu.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvSetMenu.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvSetMenu.RowTemplate.Height = 23;
            this.gvSetMenu.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvSetMenu.Size = new Size(535, 373);
            this.gvSetMenu.TabIndex = 16;
            this.gvSetMenu.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvSetMenu_CellMouseDoubleClick);
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "套餐编号";
            this.MenuID.Name = "MenuID";
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "套餐名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.Width = 220;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "套餐价格";
            this.SPrice.Name = "SPrice";
            this.SPrice.Width = 90;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "平台价格";
            this.MPrice.Name = "MPrice";
            this.MPrice.Width = 90;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // SetMenuM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 436);
            this.Controls.Add(this.gvSetMenu);
            this.Controls.Add(this.tsBtn0);
            this.Name = "SetMenuM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "套餐管理";
            this.Load += new EventHandler(this.SetMenuM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvSetMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
