/*
 * A form that lists all TBPlace rows, ordered by OrderID, in a read-only grid. It lets the user
 * add, edit or delete them. Add and edit open a PlaceS dialog, with an empty ID for a new row or
 * the selected PlaceID for an existing one. The grid is reloaded unless that dialog returns No.
 * Deletion asks for confirmation and refuses PlaceID "01". Each reload also enables Edit and
 * Delete only when the grid has rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
    public class PlaceM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvPlace;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn PlaceName0;
        private DataGridViewTextBoxColumn PlaceName1;
        private DataGridViewCheckBoxColumn IsFront;
        private DataGridViewCheckBoxColumn IsStock;
        private DataGridViewCheckBoxColumn IsConsume;
        private DataGridViewTextBoxColumn Print0;
        private DataGridViewTextBoxColumn Print1;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public PlaceM()
        {
            InitializeComponent();
        }

        private void PlaceM_Load(object sender, EventArgs e)
        {
            try
            {
                GetPalceInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the grid and re-derives the button state; it is called after load, after any
        /// dialog that does not return No, and after a delete.
        /// </summary>
        private void GetPalceInfo()
        {
            try
            {
                // Print1 is computed in SQL as the fixed text '没有传菜部' when DeliveryID is '0'.
                // Otherwise it is looked up from TBDelivery, using the Name column whose suffix is
                // ParamInfo.LANGUAGE_FLAG.
                strCom = "SELECT PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,CASE DeliveryID WHEN '0' THEN '没有传菜部' ELSE (SELECT Name" + ParamInfo.LANGUAGE_FLAG
                       + " FROM TBDelivery WHERE DeliveryID=TBPlace.DeliveryID) END Print1 FROM TBPlace ORDER BY OrderID";
                gvPlace.DataSource = SqlHelper.ExecuteTables(strCom);
                // With no rows there is nothing to edit or delete, so both buttons are disabled; a
                // later reload re-enables them.
                if (gvPlace.Rows.Count == 0)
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
                // An empty ID opens PlaceS in create mode; any result other than No, including
                // Cancel, triggers a reload.
                PlaceS placeS = new PlaceS("");
                if (placeS.ShowDialog() != DialogResult.No)
                {
                    GetPalceInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a cell does the same as the Edit button, opening PlaceS for the current
        /// row's PlaceID.
        /// </summary>
        private void gvPlace_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no current row, e.g. when it is empty.
                if (gvPlace.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的部门信息！");
                    return;
                }
                PlaceS placeS = new PlaceS(gvPlace.CurrentRow.Cells["PlaceID"].Value.ToString());
                if (placeS.ShowDialog() != DialogResult.No)
                {
                    GetPalceInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvPlace.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的部门信息！");
                    return;
                }
                PlaceS placeS = new PlaceS(gvPlace.CurrentRow.Cells["PlaceID"].Value.ToString());
                if (placeS.ShowDialog() != DialogResult.No)
                {
                    GetPalceInfo();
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
                if (gvPlace.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的部门信息！");
                    return;
                }
                // PlaceID "01" is compared as text and is never deleted from this form.
                if (gvPlace.CurrentRow.Cells["PlaceID"].Value.ToString() == "01")
                {
                    ShowMsg("此部门为系统默认部门，不能进行删除！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前部门信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The ID is passed as a parameter; after the delete, GetPalceInfo refreshes
                    // the grid and the button states.
                    GPParameter[] gP = new GPParameter[1];
                    gP[0] = new GPParameter("@PlaceID", gvPlace.CurrentRow.Cells["PlaceID"].Value.ToString());
                    strCom = "DELETE FROM TBPlace WHERE PlaceID=@PlaceID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ShowMsg("部门信息删除成功！");
                    GetPalceInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaceM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.gvPlace = new System.Windows.Forms.DataGridView();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsFront = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsStock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsConsume = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Print0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Print1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPlace)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new System.Drawing.Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(200, 70);
            this.tsBtn0.TabIndex = 15;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改备注";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除备注";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvPlace
            // 
            this.gvPlace.AllowUserToAddRows = false;
            this.gvPlace.AllowUserToDeleteRows = false;
            this.gvPlace.AllowUserToOrderColumns = true;
            this.gvPlace.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvPlace.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPlace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvPlace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPlace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PlaceID,
            this.PlaceName0,
            this.PlaceName1,
            this.IsFront,
            this.IsStock,
            this.IsConsume,
            this.Print0,
            this.Print1,
            this.colAuto});
            this.gvPlace.EnableHeadersVisualStyles = false;
            this.gvPlace.Location = new System.Drawing.Point(5, 60);
            this.gvPlace.MultiSelect = false;
            this.gvPlace.Name = "gvPlace";
            this.gvPlace.ReadOnly = true;
            this.gvPlace.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvPlace.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvPlace.RowTemplate.Height = 23;
            this.gvPlace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPlace.Size = new System.Drawing.Size(704, 373);
            this.gvPlace.TabIndex = 16;
            this.gvPlace.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvPlace_CellMouseDoubleClick);
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PlaceID.DefaultCellStyle = dataGridViewCellStyle3;
            this.PlaceID.HeaderText = "部门代码";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Width = 70;
            // 
            // PlaceName0
            // 
            this.PlaceName0.DataPropertyName = "PlaceName0";
            this.PlaceName0.HeaderText = "部门名称";
            this.PlaceName0.Name = "PlaceName0";
            this.PlaceName0.ReadOnly = true;
            this.PlaceName0.Width = 150;
            // 
            // PlaceName1
            // 
            this.PlaceName1.DataPropertyName = "PlaceName1";
            this.PlaceName1.HeaderText = "部门名称(外)";
            this.PlaceName1.Name = "PlaceName1";
            this.PlaceName1.ReadOnly = true;
            this.PlaceName1.Visible = false;
            this.PlaceName1.Width = 150;
            // 
            // IsFront
            // 
            this.IsFront.DataPropertyName = "IsFront";
            this.IsFront.HeaderText = "是否收银台";
            this.IsFront.Name = "IsFront";
            this.IsFront.ReadOnly = true;
            this.IsFront.Width = 70;
            // 
            // IsStock
            // 
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "是否仓库";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Width = 70;
            // 
            // IsConsume
            // 
            this.IsConsume.DataPropertyName = "IsConsume";
            this.IsConsume.HeaderText = "是否出品";
            this.IsConsume.Name = "IsConsume";
            this.IsConsume.ReadOnly = true;
            this.IsConsume.Width = 70;
            // 
            // Print0
            // 
            this.Print0.DataPropertyName = "Print0";
            this.Print0.HeaderText = "出品打印机";
            this.Print0.Name = "Print0";
            this.Print0.ReadOnly = true;
            this.Print0.Width = 120;
            // 
            // Print1
            // 
            this.Print1.DataPropertyName = "Print1";
            this.Print1.HeaderText = "所属传菜部";
            this.Print1.Name = "Print1";
            this.Print1.ReadOnly = true;
            this.Print1.Width = 120;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // PlaceM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 438);
            this.Controls.Add(this.gvPlace);
            this.Controls.Add(this.tsBtn0);
            this.Name = "PlaceM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "部门管理";
            this.Load += new System.EventHandler(this.PlaceM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPlace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
