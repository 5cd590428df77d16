/*
 * Form that lists every row of TBOrderList ordered by start time and lets the user add, edit or
 * delete them through the OrderS dialog. GetOrderInfo is the one reload path. It binds the grid,
 * selects the first row, and enables edit and delete only when rows exist, and each handler calls
 * it again after a change. Deletion is refused while exactly one row remains.
 */
using System;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Kaoqin
{
	/// <summary>
	/// OrderM 的摘要说明。
	/// </summary>
	public class OrderM : TortaVo.Common.Controls.BaseForm
	{
		private System.Windows.Forms.ToolStrip tsBtn0;
		private System.Windows.Forms.DataGridView gvOrder;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripButton btnDel;
		private System.Windows.Forms.DataGridViewTextBoxColumn OrderName0;
		private System.Windows.Forms.DataGridViewTextBoxColumn OrderName1;
		private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn OrderID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public OrderM()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		private void OrderM_Load(object sender, System.EventArgs e)
		{
			try
			{
				// GetOrderInfo rethrows its errors, so load failures are reported here.
				GetOrderInfo();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void GetOrderInfo()
		{
			try
			{
				// Columns come from the designer and bind by DataPropertyName, so generated
				// columns are turned off before binding.
				gvOrder.AutoGenerateColumns=false;
				strCom="SELECT OrderName0,OrderName1,StartTime,EndTime,OrderID FROM TBOrderList ORDER BY StartTime";
				gvOrder.DataSource=SqlHelper.ExecuteTables(strCom);

				// With no rows there is nothing to act on, so both buttons are disabled. Otherwise
				// the first row, the earliest StartTime, is selected.
				if(gvOrder.Rows.Count==0)
				{
					btnDel.Enabled=false;
					btnEdit.Enabled=false;
				}
				else
				{
					gvOrder.Rows[0].Selected=true;
					btnDel.Enabled=true;
					btnEdit.Enabled=true;
				}

			}
			catch
			{
				// Rethrows unchanged so that each caller's own handler shows the error.
				throw;
			}

		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				OrderS frm0=new OrderS("");
				// A blank ID opens OrderS for a new row, and any result except No reloads the
				// grid.
				if(frm0.ShowDialog()!=DialogResult.No)
				{
					GetOrderInfo();
				}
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
				if (gvOrder.CurrentRow == null)
				{
					ShowMsg("请选择要进行修改的市别信息！");
					return ;
				}

				// The hidden OrderID column supplies the key of the row to edit.
				OrderS frm0=new OrderS(gvOrder.CurrentRow.Cells["OrderID"].Value.ToString());
				if(frm0.ShowDialog()!=DialogResult.No)
				{
					GetOrderInfo();
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same flow as btnEdit_Click, started by double-clicking a row.
		/// </summary>
		private void gvOrder_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			try
			{
				if (gvOrder.CurrentRow == null)
				{
					ShowMsg("请选择要进行修改的市别信息！");
					return ;
				}

				OrderS frm0=new OrderS(gvOrder.CurrentRow.Cells["OrderID"].Value.ToString());
				if(frm0.ShowDialog()!=DialogResult.No)
				{
					GetOrderInfo();
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The count check runs before the selection check. With 1 row the delete is
				// refused, and with 2 rows the current one may be deleted.
				if (gvOrder.Rows.Count == 1)
				{
					ShowMsg("餐饮系统至少要需要一个市别，不能删除！");
					return;
				}

				if (gvOrder.CurrentRow == null)
				{
					ShowMsg("请选择要进行删除的市别信息！");
					return ;
				}

				if(MessageBox.Show("您确定要删除当前市别信息吗？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes)
				{
					// OrderID is parsed as a long before it goes into the statement, so a
					// non-numeric value throws and is reported by the catch below.
					strCom="DELETE FROM TBOrderList WHERE OrderID="+long.Parse(gvOrder.CurrentRow.Cells["OrderID"].Value.ToString());
					SqlHelper.ExecuteNonQuery(strCom);
					ShowMsg("市别信息删除成功！");
					GetOrderInfo();
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		#region 代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderM));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tsBtn0 = new System.Windows.Forms.ToolStrip();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.btnEdit = new System.Windows.Forms.ToolStripButton();
			this.btnDel = new System.Windows.Forms.ToolStripButton();
			this.gvOrder = new System.Windows.Forms.DataGridView();
			this.OrderName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OrderName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tsBtn0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvOrder)).BeginInit();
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
			this.tsBtn0.TabIndex = 2;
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
			this.btnAdd.Text = "新建商品类";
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
			this.btnEdit.Text = "修改商品类";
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
			this.btnDel.Text = "删除商品类";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// gvOrder
			// 
			this.gvOrder.AllowUserToAddRows = false;
			this.gvOrder.AllowUserToDeleteRows = false;
			this.gvOrder.AllowUserToOrderColumns = true;
			this.gvOrder.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gvOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gvOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OrderName0,
            this.OrderName1,
            this.StartTime,
            this.EndTime,
            this.OrderID,
            this.colAuto});
			this.gvOrder.EnableHeadersVisualStyles = false;
			this.gvOrder.Location = new System.Drawing.Point(2, 60);
			this.gvOrder.MultiSelect = false;
			this.gvOrder.Name = "gvOrder";
			this.gvOrder.ReadOnly = true;
			this.gvOrder.RowHeadersVisible = false;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			this.gvOrder.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.gvOrder.RowTemplate.Height = 23;
			this.gvOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvOrder.Size = new System.Drawing.Size(386, 302);
			this.gvOrder.TabIndex = 13;
			this.gvOrder.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvOrder_CellMouseDoubleClick);
			// 
			// OrderName0
			// 
			this.OrderName0.DataPropertyName = "OrderName0";
			this.OrderName0.HeaderText = "市别名称(中)";
			this.OrderName0.Name = "OrderName0";
			this.OrderName0.ReadOnly = true;
			this.OrderName0.Width = 150;
			// 
			// OrderName1
			// 
			this.OrderName1.DataPropertyName = "OrderName1";
			this.OrderName1.HeaderText = "市别名称(外)";
			this.OrderName1.Name = "OrderName1";
			this.OrderName1.ReadOnly = true;
			this.OrderName1.Visible = false;
			this.OrderName1.Width = 150;
			// 
			// StartTime
			// 
			this.StartTime.DataPropertyName = "StartTime";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.StartTime.DefaultCellStyle = dataGridViewCellStyle3;
			this.StartTime.HeaderText = "上班时间";
			this.StartTime.Name = "StartTime";
			this.StartTime.ReadOnly = true;
			// 
			// EndTime
			// 
			this.EndTime.DataPropertyName = "EndTime";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.EndTime.DefaultCellStyle = dataGridViewCellStyle4;
			this.EndTime.HeaderText = "下班时间";
			this.EndTime.Name = "EndTime";
			this.EndTime.ReadOnly = true;
			// 
			// OrderID
			// 
			this.OrderID.DataPropertyName = "OrderID";
			this.OrderID.HeaderText = "OrderID";
			this.OrderID.Name = "OrderID";
			this.OrderID.ReadOnly = true;
			this.OrderID.Visible = false;
			this.OrderID.Width = 5;
			// 
			// colAuto
			// 
			this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colAuto.HeaderText = "";
			this.colAuto.Name = "colAuto";
			this.colAuto.ReadOnly = true;
			// 
			// OrderM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(390, 365);
			this.Controls.Add(this.gvOrder);
			this.Controls.Add(this.tsBtn0);
			this.Name = "OrderM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "OrderM";
			this.Load += new System.EventHandler(this.OrderM_Load);
			this.tsBtn0.ResumeLayout(false);
			this.tsBtn0.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvOrder)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
