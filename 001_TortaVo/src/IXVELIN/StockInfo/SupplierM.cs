using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.StockInfo
{
	/// <summary>
	/// 供货商管理：供货商列表（TBSupplier），新建、修改（SupplierS）与删除
	/// </summary>
	public class SupplierM : TortaVo.Common.Controls.BaseForm
	{
		private System.Windows.Forms.ToolStrip tsBtn0;
		private System.Windows.Forms.DataGridView gvSupplier;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripButton btnDel;
		private System.Windows.Forms.DataGridViewTextBoxColumn SupplierName0;
		private System.Windows.Forms.DataGridViewTextBoxColumn QueryID;
		private System.Windows.Forms.DataGridViewTextBoxColumn Contact0;
		private System.Windows.Forms.DataGridViewTextBoxColumn OfficePhone;
		private System.Windows.Forms.DataGridViewTextBoxColumn HandPhone;
		private System.Windows.Forms.DataGridViewTextBoxColumn Address;
		private System.Windows.Forms.DataGridViewTextBoxColumn SupplierID;
		private System.ComponentModel.IContainer components = null;

		public SupplierM()
		{
			InitializeComponent();
		}

		private void SupplierM_Load(object sender, System.EventArgs e)
		{
			try
			{
				GetSupplierInfo();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 获取供货商列表
		/// </summary>
		private void GetSupplierInfo()
		{
			gvSupplier.AutoGenerateColumns=false;
			strCom="SELECT SupplierID,SupplierName0,QueryID,Contact0,OfficePhone,HandPhone,Address FROM TBSupplier ORDER BY SupplierID";
			gvSupplier.DataSource=SqlHelper.ExecuteTables(strCom);
			btnDel.Enabled=gvSupplier.Rows.Count>0;
			btnEdit.Enabled=gvSupplier.Rows.Count>0;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				SupplierS frm0=new SupplierS("");
				frm0.ShowDialog();
				GetSupplierInfo();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gvSupplier.CurrentRow == null)
				{
					ShowMsg("请选择要进行修改的供货商信息！");
					return ;
				}
				SupplierS frm0=new SupplierS(gvSupplier.CurrentRow.Cells["SupplierID"].Value.ToString());
				if(frm0.ShowDialog()==DialogResult.OK)
				{
					GetSupplierInfo();
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void gvSupplier_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				btnEdit_Click(sender, e);
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gvSupplier.CurrentRow == null)
				{
					ShowMsg("请选择要进行删除的供货商信息！");
					return ;
				}
				GPParameter[] parms=new GPParameter[]{ new GPParameter("@SupplierID", gvSupplier.CurrentRow.Cells["SupplierID"].Value.ToString()) };
				// 已有进货/退货单据的供货商不能删除
				if(Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM TBManifest WHERE SupplierID=@SupplierID",parms))>0)
				{
					ShowMsg("当前供货商已有进货或退货单据，不能删除！");
					return;
				}
				if(MessageBox.Show("您确定要删除当前供货商信息吗？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes)
				{
					SqlHelper.ExecuteNonQuery("DELETE FROM TBSupplier WHERE SupplierID=@SupplierID",parms);
					ShowMsg("供货商信息删除成功！");
					GetSupplierInfo();
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.tsBtn0 = new System.Windows.Forms.ToolStrip();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.btnEdit = new System.Windows.Forms.ToolStripButton();
			this.btnDel = new System.Windows.Forms.ToolStripButton();
			this.gvSupplier = new System.Windows.Forms.DataGridView();
			this.SupplierName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.QueryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Contact0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OfficePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HandPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SupplierID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tsBtn0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvSupplier)).BeginInit();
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
			this.tsBtn0.Size = new System.Drawing.Size(300, 55);
			this.tsBtn0.TabIndex = 2;
			// 
			// btnAdd
			// 
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "新建供货商";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Text = "修改供货商";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDel
			// 
			this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.btnDel.Name = "btnDel";
			this.btnDel.Text = "删除供货商";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// gvSupplier
			// 
			this.gvSupplier.AllowUserToAddRows = false;
			this.gvSupplier.AllowUserToDeleteRows = false;
			this.gvSupplier.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gvSupplier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gvSupplier.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SupplierName0,
            this.QueryID,
            this.Contact0,
            this.OfficePhone,
            this.HandPhone,
            this.Address,
            this.SupplierID});
			this.gvSupplier.Location = new System.Drawing.Point(2, 60);
			this.gvSupplier.MultiSelect = false;
			this.gvSupplier.Name = "gvSupplier";
			this.gvSupplier.ReadOnly = true;
			this.gvSupplier.RowHeadersVisible = false;
			this.gvSupplier.RowTemplate.Height = 23;
			this.gvSupplier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvSupplier.Size = new System.Drawing.Size(756, 400);
			this.gvSupplier.TabIndex = 13;
			this.gvSupplier.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSupplier_CellMouseDoubleClick);
			// 
			// columns
			// 
			this.SupplierName0.DataPropertyName = "SupplierName0";
			this.SupplierName0.HeaderText = "供货商名称";
			this.SupplierName0.Name = "SupplierName0";
			this.SupplierName0.Width = 150;
			this.QueryID.DataPropertyName = "QueryID";
			this.QueryID.HeaderText = "查询码";
			this.QueryID.Name = "QueryID";
			this.QueryID.Width = 80;
			this.Contact0.DataPropertyName = "Contact0";
			this.Contact0.HeaderText = "联系人";
			this.Contact0.Name = "Contact0";
			this.Contact0.Width = 80;
			this.OfficePhone.DataPropertyName = "OfficePhone";
			this.OfficePhone.HeaderText = "办公电话";
			this.OfficePhone.Name = "OfficePhone";
			this.HandPhone.DataPropertyName = "HandPhone";
			this.HandPhone.HeaderText = "手机";
			this.HandPhone.Name = "HandPhone";
			this.Address.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Address.DataPropertyName = "Address";
			this.Address.HeaderText = "地址";
			this.Address.Name = "Address";
			this.SupplierID.DataPropertyName = "SupplierID";
			this.SupplierID.HeaderText = "SupplierID";
			this.SupplierID.Name = "SupplierID";
			this.SupplierID.Visible = false;
			// 
			// SupplierM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(760, 463);
			this.Controls.Add(this.gvSupplier);
			this.Controls.Add(this.tsBtn0);
			this.Name = "SupplierM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SupplierM";
			this.Load += new System.EventHandler(this.SupplierM_Load);
			this.tsBtn0.ResumeLayout(false);
			this.tsBtn0.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvSupplier)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
