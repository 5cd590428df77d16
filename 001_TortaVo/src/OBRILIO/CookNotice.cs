/*
 * A dialog that shows the dishes booked on one dining table and prints a kitchen notice slip for
 * the ticked dishes. The load handler fills the grid from the table's open consumption records,
 * using one record or several joined ones. The OK handler expands ticked set menus into their
 * component dishes as temporary rows. It then prints one slip per kitchen place, with the chosen
 * message and the remark, and removes the temporary rows afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
	/// <summary>
	/// 后厨知会
	/// </summary>
	public class CookNotice : TortaVo.Common.Controls.BaseForm
    {
        #region  控件实例化
        private System.Windows.Forms.Label txtTableID;
        private System.Windows.Forms.Label lbTableID;
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.GroupBox gbRange;
        private System.Windows.Forms.RadioButton rdoCustom;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.GroupBox gvNotice;
        private System.Windows.Forms.RadioButton rdoNotice3;
        private System.Windows.Forms.RadioButton rdoNotice2;
        private System.Windows.Forms.RadioButton rdoNotice1;
        private System.Windows.Forms.RadioButton rdoNotice5;
        private System.Windows.Forms.RadioButton rdoNotice4;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private TortaVo.Common.Controls.ImageButton btnOK;
        private TortaVo.Common.Controls.ImageButton btnCancel;
        /// <summary>
        /// Check box bound to the States value; the load query sets it to 0, a tick makes it 1, and
        /// btnOK_Click uses 9 to mark temporary set-menu detail rows.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn States;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoCol;
        #endregion 

        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// The id is the TableID used in every load query, so it must be stored before the Load
        /// event fires.
        /// </summary>
        public CookNotice(string id)
        {
            InitializeComponent();

            id_ = id;

        }
        #endregion


		#region Component Designer generated code
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal are the designer components released; the base form is
			// disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
        /// <summary>
        /// Designer layout; the grid columns' DataPropertyName values must match the column aliases
        /// produced by the load queries.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CookNotice));
            this.txtTableID = new System.Windows.Forms.Label();
            this.lbTableID = new System.Windows.Forms.Label();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.States = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbRange = new System.Windows.Forms.GroupBox();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.gvNotice = new System.Windows.Forms.GroupBox();
            this.rdoNotice5 = new System.Windows.Forms.RadioButton();
            this.rdoNotice4 = new System.Windows.Forms.RadioButton();
            this.rdoNotice3 = new System.Windows.Forms.RadioButton();
            this.rdoNotice2 = new System.Windows.Forms.RadioButton();
            this.rdoNotice1 = new System.Windows.Forms.RadioButton();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.btnCancel = new TortaVo.Common.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.gbRange.SuspendLayout();
            this.gvNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTableID
            // 
            this.txtTableID.AutoSize = true;
            this.txtTableID.ForeColor = System.Drawing.Color.Red;
            this.txtTableID.Location = new System.Drawing.Point(83, 14);
            this.txtTableID.Name = "txtTableID";
            this.txtTableID.Size = new System.Drawing.Size(41, 12);
            this.txtTableID.TabIndex = 157;
            this.txtTableID.Text = "300.00";
            // 
            // lbTableID
            // 
            this.lbTableID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTableID.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTableID.Location = new System.Drawing.Point(0, 9);
            this.lbTableID.Name = "lbTableID";
            this.lbTableID.Size = new System.Drawing.Size(77, 23);
            this.lbTableID.TabIndex = 156;
            this.lbTableID.Text = "餐台号：";
            this.lbTableID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.States,
            this.MenuID,
            this.PlaceID,
            this.MenuName,
            this.Counts,
            this.BuyFlagName,
            this.InDate,
            this.InUser,
            this.UnitName,
            this.ClassID,
            this.autoCol});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(2, 35);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(606, 273);
            this.gvConsum.TabIndex = 158;
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
            this.States.HeaderText = "选择";
            this.States.Name = "States";
            this.States.Width = 40;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            this.MenuID.Width = 5;
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "PlaceID";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.Visible = false;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 150;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle3;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 70;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle4;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 70;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 150;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "UnitName";
            this.UnitName.Name = "UnitName";
            this.UnitName.Visible = false;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.Visible = false;
            // 
            // autoCol
            // 
            this.autoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.autoCol.HeaderText = "";
            this.autoCol.Name = "autoCol";
            this.autoCol.ReadOnly = true;
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.rdoCustom);
            this.gbRange.Controls.Add(this.rdbAll);
            this.gbRange.Location = new System.Drawing.Point(5, 315);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new System.Drawing.Size(142, 44);
            this.gbRange.TabIndex = 159;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "范围";
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Checked = true;
            this.rdoCustom.Location = new System.Drawing.Point(80, 19);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(47, 16);
            this.rdoCustom.TabIndex = 1;
            this.rdoCustom.TabStop = true;
            this.rdoCustom.Text = "选择";
            this.rdoCustom.UseVisualStyleBackColor = true;
            // 
            // rdbAll
            // 
            this.rdbAll.AutoSize = true;
            this.rdbAll.Location = new System.Drawing.Point(11, 19);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(47, 16);
            this.rdbAll.TabIndex = 0;
            this.rdbAll.Text = "所有";
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // gvNotice
            // 
            this.gvNotice.Controls.Add(this.rdoNotice5);
            this.gvNotice.Controls.Add(this.rdoNotice4);
            this.gvNotice.Controls.Add(this.rdoNotice3);
            this.gvNotice.Controls.Add(this.rdoNotice2);
            this.gvNotice.Controls.Add(this.rdoNotice1);
            this.gvNotice.Location = new System.Drawing.Point(172, 315);
            this.gvNotice.Name = "gvNotice";
            this.gvNotice.Size = new System.Drawing.Size(436, 44);
            this.gvNotice.TabIndex = 160;
            this.gvNotice.TabStop = false;
            this.gvNotice.Text = "消息";
            // 
            // rdoNotice5
            // 
            this.rdoNotice5.AutoSize = true;
            this.rdoNotice5.Location = new System.Drawing.Point(363, 19);
            this.rdoNotice5.Name = "rdoNotice5";
            this.rdoNotice5.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice5.TabIndex = 4;
            this.rdoNotice5.Text = "其它";
            this.rdoNotice5.UseVisualStyleBackColor = true;
            // 
            // rdoNotice4
            // 
            this.rdoNotice4.AutoSize = true;
            this.rdoNotice4.Location = new System.Drawing.Point(278, 19);
            this.rdoNotice4.Name = "rdoNotice4";
            this.rdoNotice4.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice4.TabIndex = 3;
            this.rdoNotice4.Text = "叫停";
            this.rdoNotice4.UseVisualStyleBackColor = true;
            // 
            // rdoNotice3
            // 
            this.rdoNotice3.AutoSize = true;
            this.rdoNotice3.Location = new System.Drawing.Point(187, 19);
            this.rdoNotice3.Name = "rdoNotice3";
            this.rdoNotice3.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice3.TabIndex = 2;
            this.rdoNotice3.Text = "即起";
            this.rdoNotice3.UseVisualStyleBackColor = true;
            // 
            // rdoNotice2
            // 
            this.rdoNotice2.AutoSize = true;
            this.rdoNotice2.Location = new System.Drawing.Point(102, 19);
            this.rdoNotice2.Name = "rdoNotice2";
            this.rdoNotice2.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice2.TabIndex = 1;
            this.rdoNotice2.Text = "等叫";
            this.rdoNotice2.UseVisualStyleBackColor = true;
            // 
            // rdoNotice1
            // 
            this.rdoNotice1.AutoSize = true;
            this.rdoNotice1.Checked = true;
            this.rdoNotice1.Location = new System.Drawing.Point(11, 19);
            this.rdoNotice1.Name = "rdoNotice1";
            this.rdoNotice1.Size = new System.Drawing.Size(47, 16);
            this.rdoNotice1.TabIndex = 0;
            this.rdoNotice1.TabStop = true;
            this.rdoNotice1.Text = "加快";
            this.rdoNotice1.UseVisualStyleBackColor = true;
            // 
            // lbRemark
            // 
            this.lbRemark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRemark.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbRemark.Location = new System.Drawing.Point(3, 372);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(49, 23);
            this.lbRemark.TabIndex = 161;
            this.lbRemark.Text = "说明";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(58, 372);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(362, 21);
            this.txtRemark.TabIndex = 162;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(438, 367);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 32);
            this.btnOK.TabIndex = 163;
            this.btnOK.Text = "确  认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(535, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 32);
            this.btnCancel.TabIndex = 164;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CookNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 407);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.gvNotice);
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.txtTableID);
            this.Controls.Add(this.lbTableID);
            this.Name = "CookNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "知会后厨";
            this.Load += new System.EventHandler(this.CookNotice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            this.gvNotice.ResumeLayout(false);
            this.gvNotice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// TableID of the table this dialog serves; empty until the constructor sets it.
        /// </summary>
        private string id_ = "";

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal, and turns null
        /// into empty; for example A'1 becomes A''1.
        /// </summary>
        private static string Quote(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        #region  餐台厨房知会
        private void CookNotice_Load(object sender, EventArgs e)
        {
            try
            {
                // The table's display name is shown in the header label and later reused in the
                // print title.
                txtTableID.Text = SqlHelper.ExecuteScalar("SELECT TableName0 FROM TBTableList WHERE TableID='" + Quote(id_) + "'").ToString();

                // OpenType comes from the table's type; 0 is handled as a single table, and any
                // other value as a combined table.
                strCom = "SELECT (SELECT OpenType FROM TBTableType WHERE TypeID=TableType) OpenType FROM TBTableList WHERE TableID='" + Quote(id_) + "'";
                string Istc = SqlHelper.ExecuteScalar(strCom).ToString();
                if (Istc == "0")//单台
                {
                    // A single table links to its current consumption through the InputID stored
                    // on the table row.
                    strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + Quote(id_) + "'";
                    string InputID_ = SqlHelper.ExecuteScalar(strCom).ToString();
                    strCom = "SELECT 0 States,MenuID,PlaceID, MenuName,Counts,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,ClassID FROM TBConsumList WHERE InputID='" + Quote(InputID_) + "' ORDER BY OrderNo";
                    gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                }
                else//合台
                {
                    // A combined table can have several check-in records with IsSettle=2, and each
                    // contributes its own InputID.
                    strCom = "SELECT InputID FROM TBCheckIn WHERE TableID='" + Quote(id_) + "' AND IsSettle=2";
                    DataTable dt_Table = SqlHelper.ExecuteTables(strCom);
                    // With no matching check-ins the grid is not bound at all.
                    if (dt_Table.Rows.Count > 0)
                    {
                        // Same column list as the single-table query, but with no ORDER BY, and
                        // the WHERE clause is built from the check-in rows below.
                        strCom = "SELECT 0 States,MenuID,PlaceID, MenuName,Counts,(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,BuyTime InDate,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName,ClassID FROM TBConsumList WHERE ";
                        for (int i = 0; i < dt_Table.Rows.Count; i++)
                        {
                            strCom += " InputID='" + Quote(dt_Table.Rows[i]["InputID"].ToString()) + "' OR ";
                        }
                        // Each InputID term ends in " OR "; dropping the last three characters
                        // leaves only a trailing space, so A and B give InputID='A' OR InputID='B'
                        // followed by a space.
                        strCom = strCom.Substring(0, strCom.Length - 3);
                        gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
                        DataTable dt = SqlHelper.ExecuteTables(strCom);
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only ticks rows; switching back to the custom choice does not clear the ticks already
        /// set.
        /// </summary>
        private void rdbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAll.Checked)
            {
                for (int k = 0; k < gvConsum.Rows.Count; k++)
                {
                    gvConsum.Rows[k].Cells["States"].Value = true;
                }
            }
        }

        /// <summary>
        /// Prints one slip for each kitchen place that has ticked dishes, then reports success; any
        /// exception is shown in a message box instead.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With login mode 0 or 2 nothing is printed.
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2) { MessageBox.Show("因未申请网络认证，不能使用此功能！"); }
            else
            {
                try
                {
                    string notice_ = "";
                    // The first checked radio button sets the message in square brackets; the
                    // designer checks the first one by default.
                    if (rdoNotice1.Checked) { notice_ = "加快"; }
                    else if (rdoNotice2.Checked) { notice_ = "等叫"; }
                    else if (rdoNotice3.Checked) { notice_ = "即起"; }
                    else if (rdoNotice4.Checked) { notice_ = "叫停"; }
                    else if (rdoNotice5.Checked) { notice_ = "其它"; }

                    // These are the target places for slips, each with its Print0 printer setting.
                    strCom = "SELECT PlaceID,Print0 FROM TBPlace WHERE IsFront='0' AND IsConsume='1'";
                    DataTable dt_Consum0 = SqlHelper.ExecuteTables(strCom);

                    DataTable dtConsum = (DataTable)this.gvConsum.DataSource;
                    // Commits a check-box edit still pending in the grid so that the Select calls
                    // below see the latest tick.
                    this.BindingContext[dtConsum].EndCurrentEdit();
                    DataTable dsDocs = this.CreatePrintTable(2);

                  
                    DataRow dr;
                    // ClassID 2 rows are set menus; only the ticked ones are expanded.
                    DataRow[] drs_; DataRow[] drsConsum = dtConsum.Select("ClassID=2 AND States=1");
                    DataTable dt_M = new DataTable();
                    //如果有套餐先添加套餐明细
                    if (drsConsum.Length > 0)
                    {
                        for (int i = 0; i < drsConsum.Length; i++)
                        {
                            strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,B.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID  WHERE A.MenuID='" + Quote(drsConsum[i]["MenuID"].ToString()) + "'";
                            dt_M = SqlHelper.ExecuteTables(strCom);
                            for (int k = 0; k < dt_M.Rows.Count; k++)
                            {
                                dr = dtConsum.NewRow();

                                // Detail rows are marked 9 so they count as selected when slips
                                // are built and can be removed at the end.
                                dr["States"] = "9";//套餐明细
                                dr["MenuName"] = dt_M.Rows[k]["MenuName"].ToString();
                                dr["PlaceID"] = dt_M.Rows[k]["PlaceID"].ToString();
                                dr["UnitName"] = dt_M.Rows[k]["UnitName"].ToString();
                                // A component quantity is its quantity per set times the sets
                                // ordered, for example 2 per set × 3 sets = 6.
                                dr["Counts"] = Convert.ToDecimal(dt_M.Rows[k]["Nums"].ToString()) * Convert.ToDecimal(drsConsum[i]["Counts"].ToString());
                                dtConsum.Rows.Add(dr);
                            }
                        }
                    }
                    //生成厨房订单
                    for (int n = 0; n < dt_Consum0.Rows.Count; n++)
                    {
                        // A ticked set-menu row is itself included here too whenever its own
                        // PlaceID matches this place.
                        drs_ = dtConsum.Select("(States=1 OR States=9) AND PlaceID='" + Quote(dt_Consum0.Rows[n]["PlaceID"].ToString()) + "'");
                        if (drs_.Length > 0)
                        {
                            // A fresh print table is made for each place, so each slip lists only
                            // that place's dishes.
                            dsDocs = this.CreatePrintTable(2);
                            for (int k = 0; k < drs_.Length; k++)
                            {
                                dr = dsDocs.NewRow();
                                dr["NM"] = drs_[k]["MenuName"].ToString();
                                // Quantity is printed with one decimal, followed by the unit, for
                                // example 6 and a unit name give 6.0/ and then the name.
                                dr["NUM"] = Convert.ToDecimal(drs_[k]["Counts"].ToString()).ToString("0.0") + "/" + drs_[k]["UnitName"].ToString();
                                dr["MSG"] = "";
                                dr["ORD"] = "0";
                                dsDocs.Rows.Add(dr);
                            }

                            string printername1;
                            // An empty Print0 is treated like the explicit no-print setting.
                            if (dt_Consum0.Rows[n]["Print0"].ToString().Trim() == "")
                            {
                                printername1 = "不打印";
                            }
                            else
                                if (dt_Consum0.Rows[n]["Print0"].ToString().Trim() == "不打印")
                                {
                                    printername1 = "不打印";
                                }
                                else
                                    if (dt_Consum0.Rows[n]["Print0"].ToString().Trim() == "本地打印")
                                    {
                                        // The local-print setting is passed on as an empty printer
                                        // name.
                                        printername1 = "";
                                    }
                                    else
                                    {
                                        printername1 = dt_Consum0.Rows[n]["Print0"].ToString().Trim();
                                    }

                            // The title carries the table name, and the message line is the
                            // bracketed notice followed by the remark text.
                            PrintAddConsmumTagByPage("厨房知会单 (" + txtTableID.Text + ")", "[" + notice_ + "]" + txtRemark.Text, "", printername1, dsDocs, "");
                        }
                    }
                    // Removing the temporary detail rows restores the grid to what was loaded, so
                    // a second OK press does not duplicate them.
                    for (int k = 0; k < dtConsum.Rows.Count; k++)
                    {
                        if (dtConsum.Rows[k]["States"].ToString() == "9")
                        {
                            dtConsum.Rows.RemoveAt(k);
                            // RemoveAt shifts the later rows down, so the index is stepped back to
                            // check the row that moved into this slot.
                            k--;
                        }
                    }
                    MessageBox.Show("厨房通知成功！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }


}
