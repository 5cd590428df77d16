/*
 * Shows TBCreditCompany rows in a read-only grid, filtered by a substring of QueryID typed into
 * txtID, and runs add, edit and delete from that list. Load, the find button and the add, edit and
 * delete actions all call GetCompanyInfo. GetCompanyInfo rebinds the grid and enables edit and
 * delete only when at least one row comes back. Add and edit open a CreditCompanyS dialog, passing
 * an empty key for a new record or the selected row's hidden CompanyID, and reload the list unless
 * the dialog returns No. Query errors are rethrown to the event handlers, which show them in a
 * message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Menbers
{
    public class CreditCompanyM : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private TextBox txtID;
        private Label lbID;
        private Button btnFind;
        private DataGridView gvCompany;
        /// <summary>
        /// Hidden column bound to CompanyID; edit and delete look up the selected row's key in it
        /// by name, so it must stay in the grid even though it is invisible.
        /// </summary>
        private DataGridViewTextBoxColumn CompanyID;
        private DataGridViewTextBoxColumn CompanyName0;
        private DataGridViewTextBoxColumn CompanyName1;
        private DataGridViewTextBoxColumn QueryID;
        private DataGridViewTextBoxColumn Tel;
        private DataGridViewTextBoxColumn MaxMoney;
        private DataGridViewTextBoxColumn Contact0;
        private DataGridViewTextBoxColumn Contact1;
        private DataGridViewTextBoxColumn HandPhone;
        private DataGridViewTextBoxColumn Address;
        private DataGridViewTextBoxColumn UseYn;
        /// <summary>
        /// Unbound column in Fill mode that takes up whatever grid width the fixed-width columns
        /// leave over.
        /// </summary>
        private DataGridViewTextBoxColumn colAuto;

        #region 窗体初始化变量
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditCompanyM));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle moneyCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle useYnCellStyle = new DataGridViewCellStyle();
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.txtID = new TextBox();
            this.lbID = new Label();
            this.btnFind = new Button();
            this.gvCompany = new DataGridView();
            this.CompanyID = new DataGridViewTextBoxColumn();
            this.CompanyName0 = new DataGridViewTextBoxColumn();
            this.CompanyName1 = new DataGridViewTextBoxColumn();
            this.QueryID = new DataGridViewTextBoxColumn();
            this.Tel = new DataGridViewTextBoxColumn();
            this.MaxMoney = new DataGridViewTextBoxColumn();
            this.Contact0 = new DataGridViewTextBoxColumn();
            this.Contact1 = new DataGridViewTextBoxColumn();
            this.HandPhone = new DataGridViewTextBoxColumn();
            this.Address = new DataGridViewTextBoxColumn();
            this.UseYn = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 45);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(200, 70);
            this.tsBtn0.TabIndex = 129;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new Font("宋体", 1F);
            this.btnAdd.Image = ((Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = Color.Yellow;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Margin = new Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(54, 49);
            this.btnEdit.Text = "修改备注";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = Color.Magenta;
            this.btnDel.Margin = new Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(54, 49);
            this.btnDel.Text = "删除备注";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // txtID
            // 
            this.txtID.Location = new Point(478, 19);
            this.txtID.MaxLength = 20;
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(280, 21);
            this.txtID.TabIndex = 134;
            // 
            // lbID
            // 
            this.lbID.Location = new Point(389, 25);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(83, 15);
            this.lbID.TabIndex = 135;
            this.lbID.Text = "单位拼音码";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = Color.Transparent;
            this.btnFind.BackgroundImage = Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.ForeColor = Color.Transparent;
            this.btnFind.Location = new Point(777, 5);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(54, 49);
            this.btnFind.TabIndex = 133;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new EventHandler(this.btnFind_Enter);
            // 
            // gvCompany
            // 
            this.gvCompany.AllowUserToAddRows = false;
            this.gvCompany.AllowUserToDeleteRows = false;
            this.gvCompany.AllowUserToOrderColumns = true;
            this.gvCompany.BackgroundColor = Color.AliceBlue;
            this.gvCompany.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = Color.WhiteSmoke;
            headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvCompany.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gvCompany.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCompany.Columns.AddRange(new DataGridViewColumn[] {
            this.CompanyID,
            this.CompanyName0,
            this.CompanyName1,
            this.QueryID,
            this.Tel,
            this.MaxMoney,
            this.Contact0,
            this.Contact1,
            this.HandPhone,
            this.Address,
            this.UseYn,
            this.colAuto});
            this.gvCompany.EnableHeadersVisualStyles = false;
            this.gvCompany.Location = new Point(3, 60);
            this.gvCompany.MultiSelect = false;
            this.gvCompany.Name = "gvCompany";
            this.gvCompany.ReadOnly = true;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvCompany.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.gvCompany.RowHeadersVisible = false;
            rowsCellStyle.SelectionBackColor = Color.Lime;
            rowsCellStyle.SelectionForeColor = Color.Black;
            this.gvCompany.RowsDefaultCellStyle = rowsCellStyle;
            this.gvCompany.RowTemplate.Height = 23;
            this.gvCompany.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCompany.Size = new Size(828, 403);
            this.gvCompany.TabIndex = 136;
            this.gvCompany.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvCompany_CellMouseDoubleClick);
            // 
            // CompanyID
            // 
            this.CompanyID.DataPropertyName = "CompanyID";
            this.CompanyID.HeaderText = "单位编号";
            this.CompanyID.Name = "CompanyID";
            this.CompanyID.ReadOnly = true;
            this.CompanyID.Visible = false;
            // 
            // CompanyName0
            // 
            this.CompanyName0.DataPropertyName = "CompanyName0";
            this.CompanyName0.HeaderText = "单位名称(中)";
            this.CompanyName0.Name = "CompanyName0";
            this.CompanyName0.ReadOnly = true;
            this.CompanyName0.Width = 200;
            // 
            // CompanyName1
            // 
            this.CompanyName1.DataPropertyName = "CompanyName1";
            this.CompanyName1.HeaderText = "单位名称(外)";
            this.CompanyName1.Name = "CompanyName1";
            this.CompanyName1.ReadOnly = true;
            this.CompanyName1.Width = 200;
            // 
            // QueryID
            // 
            this.QueryID.DataPropertyName = "QueryID";
            this.QueryID.HeaderText = "拼音码";
            this.QueryID.Name = "QueryID";
            this.QueryID.ReadOnly = true;
            // 
            // Tel
            // 
            this.Tel.DataPropertyName = "Tel";
            this.Tel.HeaderText = "电话";
            this.Tel.Name = "Tel";
            this.Tel.ReadOnly = true;
            // 
            // MaxMoney
            // 
            this.MaxMoney.DataPropertyName = "MaxMoney";
            moneyCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.MaxMoney.DefaultCellStyle = moneyCellStyle;
            this.MaxMoney.HeaderText = "最大挂账金额";
            this.MaxMoney.Name = "MaxMoney";
            this.MaxMoney.ReadOnly = true;
            // 
            // Contact0
            // 
            this.Contact0.DataPropertyName = "Contact0";
            this.Contact0.HeaderText = "联系人(中)";
            this.Contact0.Name = "Contact0";
            this.Contact0.ReadOnly = true;
            // 
            // Contact1
            // 
            this.Contact1.DataPropertyName = "Contact1";
            this.Contact1.HeaderText = "联系人(外)";
            this.Contact1.Name = "Contact1";
            this.Contact1.ReadOnly = true;
            // 
            // HandPhone
            // 
            this.HandPhone.DataPropertyName = "HandPhone";
            this.HandPhone.HeaderText = "手机";
            this.HandPhone.Name = "HandPhone";
            this.HandPhone.ReadOnly = true;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "地址";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.Width = 200;
            // 
            // UseYn
            // 
            this.UseYn.DataPropertyName = "UseYn";
            useYnCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.UseYn.DefaultCellStyle = useYnCellStyle;
            this.UseYn.HeaderText = "当前状态";
            this.UseYn.Name = "UseYn";
            this.UseYn.ReadOnly = true;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // CreditCompanyM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(839, 471);
            this.Controls.Add(this.gvCompany);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.tsBtn0);
            this.Name = "CreditCompanyM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CreditCompanyM";
            this.Load += new EventHandler(this.CreditCompanyM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        #endregion

        public CreditCompanyM()
        {
            InitializeComponent();
            
        }

        private void CreditCompanyM_Load(object sender, EventArgs e)
        {
            try
            {
                GetCompanyInfo();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region 窗体控件事件
        /// <summary>
        /// 根据查询条件 查询单位信息
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetCompanyInfo();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查询按钮恢复原有图片
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }

        /// <summary>
        /// 查询按钮显示改变
        /// </summary>
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            // The highlight image is set on every mouse move over the button, and MouseLeave puts
            // the normal image back.
            btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }

        /// <summary>
        /// 查询菜单焦点获取
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Whenever the find button gains focus it hands focus to the filter box, so keyboard
            // input lands back in the search text.
            this.txtID.Focus();
        }
        /// <summary>
        /// 新建公司信息
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty key asks CreditCompanyS for a new record; the list reloads for any
                // dialog result except No.
                CreditCompanyS CreditCompanyS_ = new CreditCompanyS("");
                if (CreditCompanyS_.ShowDialog() != DialogResult.No)
                {
                    
                    GetCompanyInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 修改公司信息
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvCompany.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的单位信息！");
                    return;
                }
                // The key is read from the current row's CompanyID cell, which must hold a value
                // for ToString to succeed.
                CreditCompanyS CreditCompanyS_ = new CreditCompanyS(this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString());
                if (CreditCompanyS_.ShowDialog() != DialogResult.No)
                {

                    GetCompanyInfo();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a row does the same thing as the edit button.
        /// </summary>
        private void gvCompany_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.gvCompany.CurrentRow == null)
                {
                    ShowMsg("请选择要进行修改的单位信息！");
                    return;
                }
                CreditCompanyS CreditCompanyS_ = new CreditCompanyS(this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString());
                if (CreditCompanyS_.ShowDialog() != DialogResult.No)
                {

                    GetCompanyInfo();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 删除公司信息
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvCompany.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的单位信息！");
                    return;
                }
                // The delete runs only after the user answers Yes, and the grid is reloaded right
                // after it so the removed row disappears.
                if (MessageBox.Show("您确定要删除当前单位信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GPParameter[] gpam = new GPParameter[1];
                    gpam[0] = new GPParameter("@CompanyID", this.gvCompany.CurrentRow.Cells["CompanyID"].Value.ToString());
                    strCom = "DELETE FROM TBCreditCompany WHERE CompanyID=@CompanyID";

                    SqlHelper.ExecuteNonQuery(strCom, gpam);
                    ShowMsg("单位信息删除成功！");
                    //重新获取单位信息，并刷新
                    GetCompanyInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 窗体方法

        /// <summary>
        /// 获取单位信息
        /// </summary>
        private void GetCompanyInfo()
        {
            try
            {
                // The filter text is wrapped in % for a substring match, and its quotes are
                // doubled: ab'c becomes '%ab''c%'. Empty text gives '%%', which matches every row
                // with a non-null QueryID. UseYn is replaced by the TBComboList text for that
                // value, taken from the ItemText column whose name ends in
                // ParamInfo.LANGUAGE_FLAG.
                strCom = "SELECT CompanyID,CompanyName0,CompanyName1,QueryID,Tel,MaxMoney,Contact0,Contact1,HandPhone,Address,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='UseYn' AND ItemValue=TBCreditCompany.UseYn) UseYn FROM TBCreditCompany WHERE QueryID LIKE '%" + this.txtID.Text.Replace("'", "''") + "%'";

                DataTable dt = new DataTable();
                dt = SqlHelper.ExecuteTables(strCom);
                // Each call binds a new table, replacing the previous rows and dropping any
                // selection.
                this.gvCompany.DataSource = dt;
                
                // AllowUserToAddRows is false, so there is no placeholder row, and a count of zero
                // means the filter matched nothing.
                if (gvCompany.Rows.Count > 0)
                {
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                }
                else
                {
                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Callers catch this and show the message.
                throw ex;
            }
        }
        #endregion
    }
}
