/*
 * A Windows Forms dialog that creates or edits one dining-table row in TBTableList. The string
 * passed to the constructor selects the mode: empty means a new table, otherwise it is the TableID
 * to load. On load, the area and type lists are filled first and the table fields after them. Save
 * checks the input, then either inserts a full row with fixed starting values or updates the
 * editable columns. In both cases it sets ParamInfo.ADMIN_CHANGE to "1".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
	/// <summary>
	/// TableS 的摘要说明。
	/// </summary>
	public class TableS : TortaVo.Common.Controls.BaseForm
	{
		private System.Windows.Forms.Button btnArea;
		private System.Windows.Forms.ComboBox cmbArea;
		private System.Windows.Forms.Label lbArea;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.TextBox txtName1;
		private System.Windows.Forms.Label lbName1;
		private System.Windows.Forms.TextBox txtName0;
		private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbID;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private TortaVo.Common.Controls.NumTextBox txtOrderID;
        private System.Windows.Forms.Label lbOrderID;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Numeric entry for TableID, limited to 4 characters by the designer; it is enabled for a
        /// new table and disabled when editing an existing one.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtID;
        /// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the component container, which holds the tooltip; a
			// finalizer call skips straight to the base.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableS));
            this.btnArea = new System.Windows.Forms.Button();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.lbArea = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtOrderID = new TortaVo.Common.Controls.NumTextBox();
            this.lbOrderID = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.SuspendLayout();
            // 
            // btnArea
            // 
            this.btnArea.BackColor = System.Drawing.Color.Transparent;
            this.btnArea.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnArea.FlatAppearance.BorderSize = 0;
            this.btnArea.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArea.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArea.Location = new System.Drawing.Point(317, 16);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new System.Drawing.Size(15, 15);
            this.btnArea.TabIndex = 113;
            this.btnArea.Tag = "添加打印机";
            this.btnArea.UseVisualStyleBackColor = false;
            this.btnArea.MouseLeave += new System.EventHandler(this.btnArea_MouseLeave);
            this.btnArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnArea_MouseMove);
            this.btnArea.Click += new System.EventHandler(this.btnArea_Click);
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(153, 12);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(158, 20);
            this.cmbArea.TabIndex = 111;
            this.cmbArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbArea_KeyPress);
            // 
            // lbArea
            // 
            this.lbArea.Location = new System.Drawing.Point(2, 17);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(145, 15);
            this.lbArea.TabIndex = 112;
            this.lbArea.Text = "所属区域";
            this.lbArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(153, 40);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(158, 20);
            this.cmbType.TabIndex = 114;
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(2, 45);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(145, 15);
            this.lbType.TabIndex = 115;
            this.lbType.Text = "餐台类型";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(105, 178);
            this.txtName1.MaxLength = 20;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(42, 21);
            this.txtName1.TabIndex = 118;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(-46, 184);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 120;
            this.lbName1.Text = "餐台名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(153, 95);
            this.txtName0.MaxLength = 20;
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(158, 21);
            this.txtName0.TabIndex = 117;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(2, 101);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 119;
            this.lbName0.Text = "餐台名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(2, 73);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(145, 15);
            this.lbID.TabIndex = 123;
            this.lbID.Text = "餐台编号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(224, 163);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 125;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(153, 122);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(158, 21);
            this.txtOrderID.TabIndex = 124;
            this.txtOrderID.Text = "1";
            this.txtOrderID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
            // 
            // lbOrderID
            // 
            this.lbOrderID.Location = new System.Drawing.Point(2, 125);
            this.lbOrderID.Name = "lbOrderID";
            this.lbOrderID.Size = new System.Drawing.Size(145, 15);
            this.lbOrderID.TabIndex = 126;
            this.lbOrderID.Text = "顺序号";
            this.lbOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolTip1
            // 
            this.toolTip1.ForeColor = System.Drawing.Color.Teal;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipTitle = "餐台管理";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(153, 67);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(158, 21);
            this.txtID.TabIndex = 127;
            // 
            // TableS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 207);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.lbOrderID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.btnArea);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.lbArea);
            this.Name = "TableS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "餐台信息管理";
            this.Load += new System.EventHandler(this.TableS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Empty string means create mode; any other value is the TableID being edited. Load and
        /// save both branch on this comparison.
        /// </summary>
        private string id_ = "";

        public TableS(string id)
        {
            InitializeComponent();

            this.id_ = id;
        }


        private void TableS_Load(object sender, EventArgs e)
        {
            try
            {
                // Areas and types must be bound before GetTableInfo runs, because it reads their
                // item counts and sets SelectedValue, which matches only against a bound
                // ValueMember.
                GetAreaInfo();
                GetTypeInfo();
                GetTableInfo();
            }
            catch (Exception eError)
            {
                MessageBox.Show(eError.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void GetTableInfo()
        {
            try
            {
                this.btnSave.Enabled = true;

                // Create mode clears the fields and sets the order to "1". Save is disabled while
                // either list is empty, so the later SelectedValue.ToString() calls in the insert
                // always have a selection.
                if (this.id_ == "")
                {
                    if (this.cmbArea.Items.Count == 0)
                    {
                        this.btnSave.Enabled = false;
                    }

                    if (this.cmbType.Items.Count == 0)
                    {
                        this.btnSave.Enabled = false;
                    }
                    this.txtID.Text = "";
                    this.txtName0.Text = "";
                    this.txtName1.Text = "";
                    this.txtOrderID.Text = "1";

                    this.txtID.Enabled = true;
                    this.txtID.Select();
                }
                else
                {
                    // Single quotes are doubled so the id can sit inside the quoted SQL literal;
                    // an id such as O'Neil becomes O''Neil.
                    strCom = "SELECT * FROM TBTableList WHERE TableID='" + this.id_.ToString().Replace("'", "''") + "'";

                    DataTable tempTable = SqlHelper.ExecuteTables(strCom);
                    // If no row matches, the fields keep their designer defaults and txtID stays
                    // enabled.
                    if (tempTable.Rows.Count > 0)
                    {
                        this.cmbArea.SelectedValue = tempTable.Rows[0]["AreaID"];
                        this.cmbType.SelectedValue = tempTable.Rows[0]["TableType"];

                        this.txtID.Text = tempTable.Rows[0]["TableID"].ToString();
                        this.txtName0.Text = tempTable.Rows[0]["TableName0"].ToString();
                        this.txtName1.Text = tempTable.Rows[0]["TableName1"].ToString();
                        this.txtOrderID.Text = tempTable.Rows[0]["OrderID"].ToString();

                        // TableID is the key in the UPDATE's WHERE clause, so it is locked to stop
                        // an edit from pointing at a different row.
                        this.txtID.Enabled = false;
                      
                        this.txtName0.Select();
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        private void GetAreaInfo()
        {
            try
            {
                // The display column is AreaName followed by ParamInfo.LANGUAGE_FLAG, aliased back
                // to AreaName, so DisplayMember stays the same whichever language column is read.
                // Areas are listed in their OrderID order.
                strCom = "SELECT AreaID,AreaName" + ParamInfo.LANGUAGE_FLAG + " AreaName FROM TBTableArea ORDER BY OrderID";

                DataTable tempTable = SqlHelper.ExecuteTables(strCom);

                this.cmbArea.DataSource = tempTable;
                this.cmbArea.DisplayMember = "AreaName";
                this.cmbArea.ValueMember = "AreaID";
            }
            catch
            {
                throw;
            }
        }
        private void GetTypeInfo()
        {
            try
            {
                // Uses the same language-suffix alias as the area query; no ORDER BY is given, so
                // the type order is whatever the database returns.
                strCom = "SELECT TypeID,TypeName" + ParamInfo.LANGUAGE_FLAG + " TypeName FROM TBTableType ";

                DataTable tempTable = SqlHelper.ExecuteTables(strCom);

                this.cmbType.DataSource = tempTable;
                this.cmbType.DisplayMember = "TypeName";
                this.cmbType.ValueMember = "TypeID";
            }
            catch
            {
                throw;
            }
        }

        private void btnArea_Click(object sender, EventArgs e)
        {
            AreaM A = new AreaM();
            // Any result except No rebinds the area list, so areas added in the AreaM dialog
            // appear without reopening this form.
            if (A.ShowDialog() != DialogResult.No)
            {
                GetAreaInfo();
            }
        }
        private void btnArea_MouseLeave(object sender, EventArgs e)
        {
            // MouseMove sets the hover image and MouseLeave restores the normal one, giving the
            // button a hover effect.
            this.btnArea.BackgroundImage = TortaVo.Properties.Resources.subAdd0;
        }
        private void btnArea_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnArea.BackgroundImage = TortaVo.Properties.Resources.subAdd1;
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtID.Text.Trim() == "")
                {
                    ShowMsg("请输入餐台编号！");
                    this.txtID.Focus();
                    return;
                }

                if (this.txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入中文餐台名称！");
                    this.txtName0.Focus();
                    return;
                }

                // The second name is hidden on the form; when it is blank it takes the first name,
                // so the insert and update never store an empty TableName1.
                if (this.txtName1.Text.Trim() == "")
                {
                    this.txtName1.Text = this.txtName0.Text;
                }

                // A non-numeric order number is reset to "1" and the save stops without a message,
                // so the user has to press save again.
                if (!gf.IsNnumeric(this.txtOrderID.Text))
                {
                    this.txtOrderID.Text = "1";
                    return;
                }

                if (this.id_ == "")
                {
                    // Uniqueness is checked before the insert. Only create mode needs it, because
                    // edit mode cannot change TableID.
                    strCom = "SELECT * FROM TBTableList WHERE TableID='" + this.txtID.Text.Replace("'", "''") + "'";
                    if (SqlHelper.ExecuteTables(strCom).Rows.Count > 0)
                    {
                        ShowMsg("当前餐台编号已经使用，请设定其他餐台编号！");
                        this.txtID.Select();
                        return;
                    }

                    // A new row also gets fixed starting values: TableState "1", empty InputID and
                    // BookingID, zero Amount, Deposit and UserID. CheckInTime is 1900-01-01, which
                    // formats to "1900-01-01 00:00:00".
                    GPParameter[] sqlParam = new GPParameter[13];

                    sqlParam[0] = new GPParameter("@TableID", this.txtID.Text);
                    sqlParam[1] = new GPParameter("@TableName0", this.txtName0.Text);
                    sqlParam[2] = new GPParameter("@TableName1", this.txtName1.Text);
                    sqlParam[3] = new GPParameter("@AreaID", this.cmbArea.SelectedValue.ToString());
                    sqlParam[4] = new GPParameter("@TableType", this.cmbType.SelectedValue.ToString());
                    sqlParam[5] = new GPParameter("@TableState", "1");
                    sqlParam[6] = new GPParameter("@InputID", "");
                    sqlParam[7] = new GPParameter("@BookingID", "");
                    sqlParam[8] = new GPParameter("@Amount", "0");
                    sqlParam[9] = new GPParameter("@Deposit", "0");
                    sqlParam[10] = new GPParameter("@OrderID", this.txtOrderID.Text);
                    sqlParam[11] = new GPParameter("@CheckInTime", Convert.ToDateTime("1900-01-01").ToString("yyyy-MM-dd HH:mm:ss"));
                    sqlParam[12] = new GPParameter("@UserID", "0");

                    strCom = "INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID)" +
                              "VALUES(@TableID,@TableName0,@TableName1,@AreaID,@TableType,@TableState,@InputID,@BookingID,@Amount,@Deposit,@OrderID,@CheckInTime,@UserID)";

                    SqlHelper.ExecuteNonQuery(strCom, sqlParam);
                    // Set after every successful insert or update so other screens reading
                    // ParamInfo.ADMIN_CHANGE can see that table data changed.
                    ParamInfo.ADMIN_CHANGE = "1";
                    ShowMsg("餐台信息新建成功！");
                    // id_ is still empty here, so this call clears the fields for the next entry
                    // and the dialog stays open. An edit closes the dialog instead.
                    GetTableInfo();
                }
                else
                {
                    // Only names, area, type and order are updated. State, booking, amount and
                    // check-in columns are left as they are, so editing an occupied table does not
                    // reset its session data.
                    GPParameter[] sqlParam = new GPParameter[6];

                    sqlParam[0] = new GPParameter("@TableID", this.txtID.Text);
                    sqlParam[1] = new GPParameter("@TableName0", this.txtName0.Text);
                    sqlParam[2] = new GPParameter("@TableName1", this.txtName1.Text);
                    sqlParam[3] = new GPParameter("@AreaID", this.cmbArea.SelectedValue.ToString());
                    sqlParam[4] = new GPParameter("@TableType", this.cmbType.SelectedValue.ToString());
                    sqlParam[5] = new GPParameter("@OrderID", this.txtOrderID.Text);

                    strCom = "UPDATE TBTableList SET TableName0=@TableName0,TableName1=@TableName1,AreaID=@AreaID,TableType=@TableType,OrderID=@OrderID " +
                              "WHERE TableID=@TableID";

                    SqlHelper.ExecuteNonQuery(strCom, sqlParam);
                    ParamInfo.ADMIN_CHANGE = "1";
                    ShowMsg("餐台信息修改成功！");

                    this.Close();
                }
            }
            catch (Exception eError)
            {
                MessageBox.Show(eError.Message, "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key. Pressing Enter in the area list moves focus to the
            // type list.
            if (e.KeyChar == (char)13)
            {
                this.cmbType.Select();
            }
        }
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.txtID.Select();
            }
        }
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.txtName0.Select();
            }
        }
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.txtName1.Select();
            }
        }
        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.txtOrderID.Select();
            }
        }
        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.btnSave.Select();
            }
        }

        private void txtID_TextChanged(object sender, EventArgs e)
        {
            this.txtName0.Text = txtID.Text;
            this.txtName1.Text = txtID.Text;
        }
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Mirrors every edit of the visible name into the hidden second name, so the two stay
            // equal unless the second is set separately.
            this.txtName1.Text = this.txtName0.Text;
        }
    }
}
