/*
 * Form that lists menu classes from TBMenuClass, either the top-level ones or the children of one
 * parent class, and lets the user add, edit or delete them. The constructor stores the parent ID.
 * On load, GetMaxClassInfo hides the parent label when that ID is blank, or shows the parent's
 * name. GetClassInfo then picks its query from the label's visibility, so the two must run in that
 * order. Add and edit open ClassS and reload the grid unless the dialog returns No, and rows whose
 * hidden Flag is 0 cannot be edited or deleted.
 */
using System;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
	/// <summary>
	/// ClassM 的摘要说明。
	/// </summary>
	public class ClassM : TortaVo.Common.Controls.BaseForm
	{
		private System.Windows.Forms.ToolStrip tsBtn0;
		private System.Windows.Forms.DataGridView gvClass;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripButton btnDel;
		private System.Windows.Forms.Label lbClass0;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClassName0;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClassName1;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
		private System.Windows.Forms.DataGridViewTextBoxColumn Flag;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAuto;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private  System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 父类ID
		/// </summary>
		private string id0_="";

		public ClassM(string id0)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// An empty string selects top-level mode. Any other value must parse as a long,
			// because both queries call long.Parse on it.
			id0_=id0;
		}

		private void ClassM_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Columns are defined in the designer and bound by DataPropertyName, so automatic
				// columns are turned off before any DataSource is set.
				gvClass.AutoGenerateColumns=false;

				// Must run first, because GetClassInfo chooses its query from lbClass0.Visible,
				// which this call sets.
				GetMaxClassInfo();
				GetClassInfo();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 取得当前类别
		/// </summary>
		private void GetMaxClassInfo()
		{
			try
			{
				// A blank or whitespace ID means top-level mode, and hiding the label is the
				// signal GetClassInfo reads.
				if(id0_.Trim()=="")
				{
					lbClass0.Visible=false;
					return;
				}
				
				// The column name carries the language suffix, so with LANGUAGE_FLAG "1" it
				// selects and reads ClassName1. Rows[0] throws if the parent ID has no row, and
				// the catch below then shows the message.
				strCom="SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + 
					" FROM TBMenuClass " +
					" WHERE ClassID=" + long.Parse(id0_);

				System.Data.DataTable dt0=SqlHelper.ExecuteTables(strCom);
				lbClass0.Text="当前大类："+ dt0.Rows[0]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
   
		private void GetClassInfo()
		{
			try
			{
				// Both buttons start enabled on every reload. The checks below turn them off again
				// for an empty grid or a Flag 0 row.
				btnDel.Enabled=true;
				btnEdit.Enabled=true;

				// Child mode lists rows whose ParentID is the current class but leaves out the
				// class itself. Top-level rows are those that are their own parent.
				if(lbClass0.Visible)
					strCom="SELECT ClassID, ClassName0, ClassName1,Flag FROM TBMenuClass WHERE ParentID=" + long.Parse(id0_.ToString())+ " AND  ClassID<>ParentID ORDER BY OrderID" ;
				else
					strCom="SELECT ClassID, ClassName0, ClassName1, Flag FROM TBMenuClass WHERE ClassID=ParentID ORDER BY OrderID" ; 

				using(System.Data.DataTable dt0=SqlHelper.ExecuteTables(strCom))
				{
					gvClass.DataSource=dt0;
				}

				// An empty result leaves no current row, so nothing can be edited or deleted.
				if(gvClass.CurrentRow==null)
				{
					btnDel.Enabled=false;
					btnEdit.Enabled=false;
					return;
				}
				
				// Only the row that is current right after binding is checked here.
				// gvClass_CellMouseClick re-checks when the user picks another row.
				if(gvClass.CurrentRow.Cells["Flag"].Value.ToString()=="0")
				{
					btnDel.Enabled=false;
					btnEdit.Enabled=false;
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}


		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				ClassS frm0=new ClassS(id0_,"");
				// Any result other than No, including Cancel, triggers a reload.
				if(frm0.ShowDialog()!=DialogResult.No)
				{
					GetClassInfo();
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void gvClass_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			try
			{
				if(gvClass.CurrentRow==null)
					return;
				
				// Keeps the buttons in step with the clicked row, so a Flag 0 row cannot be edited
				// or deleted from the toolbar.
				if(gvClass.CurrentRow.Cells["Flag"].Value.ToString()=="0")
				{
					btnDel.Enabled=false;
					btnEdit.Enabled=false;
				}
				else
				{
					btnDel.Enabled=true;
					btnEdit.Enabled=true;
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"系统错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void gvClass_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			try
			{
				if(gvClass.CurrentRow==null)
					return;
				
				if(gvClass.CurrentRow.Cells["Flag"].Value.ToString()=="0")
					return;

				// Passing the row's ClassID opens ClassS on an existing class, whereas
				// btnAdd_Click passes an empty string.
				ClassS frm0=new ClassS(id0_,gvClass.CurrentRow.Cells["ClassID"].Value.ToString());
				if(frm0.ShowDialog()!=DialogResult.No)
				{
					GetClassInfo();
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
				if (gvClass.CurrentRow == null)
				{
					ShowMsg("请选择要进行修改的商品分类信息！");
					return ;
				}

				// Flag 0 rows are skipped silently here, as a second guard behind the disabled
				// button.
				if(gvClass.CurrentRow.Cells["Flag"].Value.ToString()=="0")
					return;

				ClassS frm0=new ClassS(id0_,gvClass.CurrentRow.Cells["ClassID"].Value.ToString());
				if(frm0.ShowDialog()!=DialogResult.No)
				{
					GetClassInfo();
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
				if (gvClass.CurrentRow == null)
				{
					ShowMsg("请选择要进行删除的商品分类信息！");
					return ;
				}

				if(gvClass.CurrentRow.Cells["Flag"].Value.ToString()=="0")
					return;

				if(MessageBox.Show("您确定要删除当前商品分类信息吗？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes)
				{
					// Deletes only the selected row by its hidden ClassID, then reloads so the
					// grid and button states match the data.
					strCom="DELETE FROM TBMenuClass WHERE ClassID=" + long.Parse(gvClass.CurrentRow.Cells["ClassID"].Value.ToString()) ;
					SqlHelper.ExecuteNonQuery(strCom);
					ShowMsg("商品分类信息删除成功！");
					GetClassInfo();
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
			// Designer components are released only on an explicit Dispose, not from finalization.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassM));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tsBtn0 = new System.Windows.Forms.ToolStrip();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.btnEdit = new System.Windows.Forms.ToolStripButton();
			this.btnDel = new System.Windows.Forms.ToolStripButton();
			this.gvClass = new System.Windows.Forms.DataGridView();
			this.lbClass0 = new System.Windows.Forms.Label();
			this.ClassName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClassName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tsBtn0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvClass)).BeginInit();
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
			this.tsBtn0.TabIndex = 1;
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
			// gvClass
			// 
			this.gvClass.AllowUserToAddRows = false;
			this.gvClass.AllowUserToDeleteRows = false;
			this.gvClass.AllowUserToOrderColumns = true;
			this.gvClass.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gvClass.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvClass.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gvClass.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvClass.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClassName0,
            this.ClassName1,
            this.ClassID,
            this.Flag,
            this.colAuto});
			this.gvClass.EnableHeadersVisualStyles = false;
			this.gvClass.Location = new System.Drawing.Point(2, 74);
			this.gvClass.MultiSelect = false;
			this.gvClass.Name = "gvClass";
			this.gvClass.ReadOnly = true;
			this.gvClass.RowHeadersVisible = false;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			this.gvClass.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.gvClass.RowTemplate.Height = 23;
			this.gvClass.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvClass.Size = new System.Drawing.Size(336, 355);
			this.gvClass.TabIndex = 12;
			this.gvClass.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvClass_CellMouseClick);
			this.gvClass.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvClass_CellMouseDoubleClick);
			// 
			// lbClass0
			// 
			this.lbClass0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbClass0.ForeColor = System.Drawing.Color.DarkGreen;
			this.lbClass0.Location = new System.Drawing.Point(138, 51);
			this.lbClass0.Name = "lbClass0";
			this.lbClass0.Size = new System.Drawing.Size(209, 20);
			this.lbClass0.TabIndex = 13;
			this.lbClass0.Text = "商品大类：";
			this.lbClass0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ClassName0
			// 
			this.ClassName0.DataPropertyName = "ClassName0";
			this.ClassName0.HeaderText = "分类名称";
			this.ClassName0.Name = "ClassName0";
			this.ClassName0.ReadOnly = true;
			this.ClassName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClassName0.Width = 300;
			// 
			// ClassName1
			// 
			this.ClassName1.DataPropertyName = "ClassName1";
			this.ClassName1.HeaderText = "分类名称(外)";
			this.ClassName1.Name = "ClassName1";
			this.ClassName1.ReadOnly = true;
			this.ClassName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClassName1.Visible = false;
			this.ClassName1.Width = 250;
			// 
			// ClassID
			// 
			this.ClassID.DataPropertyName = "ClassID";
			this.ClassID.HeaderText = "ClassID";
			this.ClassID.Name = "ClassID";
			this.ClassID.ReadOnly = true;
			this.ClassID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClassID.Visible = false;
			this.ClassID.Width = 5;
			// 
			// Flag
			// 
			this.Flag.DataPropertyName = "Flag";
			this.Flag.HeaderText = "Flag";
			this.Flag.Name = "Flag";
			this.Flag.ReadOnly = true;
			this.Flag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Flag.Visible = false;
			this.Flag.Width = 5;
			// 
			// colAuto
			// 
			this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colAuto.HeaderText = "";
			this.colAuto.Name = "colAuto";
			this.colAuto.ReadOnly = true;
			// 
			// ClassM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 433);
			this.Controls.Add(this.lbClass0);
			this.Controls.Add(this.gvClass);
			this.Controls.Add(this.tsBtn0);
			this.Name = "ClassM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "商品类别管理";
			this.Load += new System.EventHandler(this.ClassM_Load);
			this.tsBtn0.ResumeLayout(false);
			this.tsBtn0.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvClass)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
