using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Kaoqin
{
	/// <summary>
	/// 考勤管理：在职员工列表，对选中的员工进行手动考勤或请假登记（AddKaoqin）
	/// </summary>
	public class Kaoqin : TortaVo.Common.Controls.BaseForm
	{
		private System.Windows.Forms.ToolStrip tsBtn0;
		private System.Windows.Forms.ToolStripButton btnKaoqin;
		private System.Windows.Forms.ToolStripButton btnQingjia;
		private System.Windows.Forms.DataGridView gvUser;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserName0;
		private System.Windows.Forms.DataGridViewTextBoxColumn OrderName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
		private System.ComponentModel.IContainer components = null;

		public Kaoqin()
		{
			InitializeComponent();
		}

		private void Kaoqin_Load(object sender, EventArgs e)
		{
			try
			{
				// UserID '0000' 与已退社员工（UseYN<>0）不参加考勤，与考勤查询相同
				gvUser.AutoGenerateColumns = false;
				strCom = "SELECT UserID,UserName0,(SELECT OrderName0 FROM TBOrderList WHERE TBOrderList.OrderID=TBUserInfo.OrderID) OrderName FROM TBUserInfo WHERE UserID<>'0000' and UseYN=0 ORDER BY UserID";
				gvUser.DataSource = SqlHelper.ExecuteTables(strCom);
				btnKaoqin.Enabled = gvUser.Rows.Count > 0;
				btnQingjia.Enabled = gvUser.Rows.Count > 0;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 打开手动考勤（gb=0）或请假（gb=1）窗口
		/// </summary>
		private void ShowAddKaoqin(string gb)
		{
			try
			{
				if (gvUser.CurrentRow == null)
				{
					ShowMsg("请选择员工！");
					return;
				}
				AddKaoqin frm = new AddKaoqin(gvUser.CurrentRow.Cells["UserID"].Value.ToString(), gvUser.CurrentRow.Cells["UserName0"].Value.ToString(), gb);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnKaoqin_Click(object sender, EventArgs e)
		{
			ShowAddKaoqin("0");
		}

		private void btnQingjia_Click(object sender, EventArgs e)
		{
			ShowAddKaoqin("1");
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
			this.tsBtn0 = new System.Windows.Forms.ToolStrip();
			this.btnKaoqin = new System.Windows.Forms.ToolStripButton();
			this.btnQingjia = new System.Windows.Forms.ToolStripButton();
			this.gvUser = new System.Windows.Forms.DataGridView();
			this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OrderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tsBtn0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvUser)).BeginInit();
			this.SuspendLayout();
			// 
			// tsBtn0
			// 
			this.tsBtn0.AutoSize = false;
			this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
			this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
			this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnKaoqin,
            this.btnQingjia});
			this.tsBtn0.Location = new System.Drawing.Point(1, 1);
			this.tsBtn0.Name = "tsBtn0";
			this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsBtn0.Size = new System.Drawing.Size(300, 40);
			this.tsBtn0.TabIndex = 2;
			// 
			// btnKaoqin
			// 
			this.btnKaoqin.Name = "btnKaoqin";
			this.btnKaoqin.Text = "手动考勤";
			this.btnKaoqin.Click += new System.EventHandler(this.btnKaoqin_Click);
			// 
			// btnQingjia
			// 
			this.btnQingjia.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.btnQingjia.Name = "btnQingjia";
			this.btnQingjia.Text = "请假登记";
			this.btnQingjia.Click += new System.EventHandler(this.btnQingjia_Click);
			// 
			// gvUser
			// 
			this.gvUser.AllowUserToAddRows = false;
			this.gvUser.AllowUserToDeleteRows = false;
			this.gvUser.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserID,
            this.UserName0,
            this.OrderName,
            this.colAuto});
			this.gvUser.Location = new System.Drawing.Point(2, 45);
			this.gvUser.MultiSelect = false;
			this.gvUser.Name = "gvUser";
			this.gvUser.ReadOnly = true;
			this.gvUser.RowHeadersVisible = false;
			this.gvUser.RowTemplate.Height = 23;
			this.gvUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvUser.Size = new System.Drawing.Size(456, 380);
			this.gvUser.TabIndex = 13;
			// 
			// columns
			// 
			this.UserID.DataPropertyName = "UserID";
			this.UserID.HeaderText = "员工编号";
			this.UserID.Name = "UserID";
			this.UserID.Width = 90;
			this.UserName0.DataPropertyName = "UserName0";
			this.UserName0.HeaderText = "姓名";
			this.UserName0.Name = "UserName0";
			this.UserName0.Width = 150;
			this.OrderName.DataPropertyName = "OrderName";
			this.OrderName.HeaderText = "班次";
			this.OrderName.Name = "OrderName";
			this.OrderName.Width = 120;
			this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colAuto.HeaderText = "";
			this.colAuto.Name = "colAuto";
			// 
			// Kaoqin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 428);
			this.Controls.Add(this.gvUser);
			this.Controls.Add(this.tsBtn0);
			this.Name = "Kaoqin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "考勤管理";
			this.Load += new System.EventHandler(this.Kaoqin_Load);
			this.tsBtn0.ResumeLayout(false);
			this.tsBtn0.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvUser)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
