using System;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Menbers
{
    /// <summary>
    /// Lists the member types (TBMenberType). Add and edit open MenberTypeS, delete removes a type
    /// no member uses; each reloads the grid.
    /// </summary>
    public class MenberTypeM : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private DataGridView gvType;

        public MenberTypeM()
        {
            InitializeComponent();
        }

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
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.gvType = new DataGridView();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvType)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new Point(3, 3);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(260, 50);
            this.tsBtn0.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(80, 45);
            this.btnAdd.Text = "新建";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(80, 45);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(80, 45);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // gvType
            // 
            this.gvType.AllowUserToAddRows = false;
            this.gvType.AllowUserToDeleteRows = false;
            this.gvType.AutoGenerateColumns = false;
            this.gvType.BackgroundColor = Color.AliceBlue;
            this.gvType.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.gvType.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvType.ColumnHeadersDefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.gvType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvType.Columns.AddRange(new DataGridViewColumn[] {
            NewColumn("MenberTypeID", "会员类型编号", 5, false),
            NewColumn("MenberTypeName", "会员类型名称", 150, true),
            NewColumn("IsPoint", "消费返积分比例", 110, true),
            NewColumn("DefaultPoint", "开卡赠送积分", 100, true),
            NewColumn("IsDiscount", "打折方式", 150, true),
            NewColumn("IsDefualt", "默认类型", 70, true),
            NewColumn("", "", 0, true)});
            this.gvType.EnableHeadersVisualStyles = false;
            this.gvType.Location = new Point(3, 56);
            this.gvType.MultiSelect = false;
            this.gvType.Name = "gvType";
            this.gvType.ReadOnly = true;
            this.gvType.RowHeadersVisible = false;
            this.gvType.RowsDefaultCellStyle.SelectionBackColor = Color.Lime;
            this.gvType.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
            this.gvType.RowTemplate.Height = 23;
            this.gvType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvType.Size = new Size(700, 420);
            this.gvType.TabIndex = 1;
            this.gvType.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvType_CellMouseDoubleClick);
            // 
            // MenberTypeM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(706, 480);
            this.Controls.Add(this.gvType);
            this.Controls.Add(this.tsBtn0);
            this.Name = "MenberTypeM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员类型管理";
            this.Load += new EventHandler(this.MenberTypeM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvType)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A bound text column; an empty name gives the filler column that takes the rest of the width.
        /// </summary>
        private static DataGridViewTextBoxColumn NewColumn(string name, string header, int width, bool visible)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = header;
            col.ReadOnly = true;
            col.Visible = visible;
            if (name == "")
            {
                col.Name = "colAuto";
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                return col;
            }
            col.DataPropertyName = name;
            col.Name = name;
            col.Width = width;
            return col;
        }

        private void MenberTypeM_Load(object sender, EventArgs e)
        {
            try
            {
                GetTypeInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取会员类型信息
        /// </summary>
        private void GetTypeInfo()
        {
            // IsDiscount 0 is no discount, 10 the member price, anything else a TBDiscountType row.
            strCom = "SELECT MenberTypeID,MenberTypeName0 MenberTypeName,IsPoint,DefaultPoint,"
                   + "CASE WHEN IsDiscount=0 THEN '不打折' WHEN IsDiscount=10 THEN '按会员价打折' ELSE (SELECT DiscountName" + ParamInfo.LANGUAGE_FLAG + " FROM TBDiscountType WHERE DiscountID=TBMenberType.IsDiscount) END IsDiscount,"
                   + "CASE WHEN IsDefualt=1 THEN '是' ELSE '否' END IsDefualt FROM TBMenberType ORDER BY MenberTypeID";
            gvType.DataSource = SqlHelper.ExecuteTables(strCom);
            btnEdit.Enabled = gvType.Rows.Count > 0;
            btnDel.Enabled = gvType.Rows.Count > 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                new MenberTypeS("").ShowDialog();
                GetTypeInfo();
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
                if (gvType.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的会员类型信息！");
                    return;
                }
                new MenberTypeS(gvType.CurrentRow.Cells["MenberTypeID"].Value.ToString()).ShowDialog();
                GetTypeInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvType_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvType.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的会员类型信息！");
                    return;
                }
                string id = gvType.CurrentRow.Cells["MenberTypeID"].Value.ToString();
                // A member's save reads its type row back, so a type still in use is kept.
                if (Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM TBMenberInfo WHERE MenberTypeID=@MenberTypeID", new GPParameter[] { new GPParameter("@MenberTypeID", id) })) > 0)
                {
                    ShowMsg("当前会员类型已有会员使用，不能删除！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前会员类型信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SqlHelper.ExecuteNonQuery("DELETE FROM TBMenberType WHERE MenberTypeID=@MenberTypeID", new GPParameter[] { new GPParameter("@MenberTypeID", id) });
                    ShowMsg("会员类型信息删除成功！");
                    GetTypeInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
