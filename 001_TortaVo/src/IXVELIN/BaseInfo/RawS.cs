/*
 * Edits one raw-material row in TBMenuList together with its TBMenuSpeck row 1, which holds the
 * cost price. The constructor stores the item ID. On load, the unit combo is bound first so that
 * GetRaw can then select the stored unit by value. An empty ID gives a blank form with an editable
 * ID box; any other ID locks the box and loads the existing row. Saving either inserts the list
 * row and its spec row, or updates both rows and closes the form. Both paths store a letter code
 * built from the name by GetPYString.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
	public class RawS : BaseForm
	{
        private NumTextBox txtID;
        private Label lbMenuID;
        private Label lbName0;
        private Label lbName1;
        private TextBox txtName0;
        private TextBox txtName1;
		private NumTextBox txtCPrice;
        private Label lbCPrice;
        private Label lbUnitID;
        private ComboBox cmbUnitID;
        private ImageButton btnSave;
        /// <summary>
        /// Set once by the constructor and never changed. An empty value keeps the form in create
        /// mode for its whole life, so after an insert the form resets for another new item.
        /// </summary>
        private string id_ = "";

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public RawS(string id)
		{
			InitializeComponent();
            id_ = id;
		}

        /// <summary>
        /// The order matters: GetUnitInfo must bind the combo's DataSource before GetRaw sets
        /// SelectedValue, or there is no list to match the stored UnitID against.
        /// </summary>
        private void RawS_Load(object sender, EventArgs e)
        {
            try
            {
                GetUnitInfo();
                GetRaw();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CPrice comes from a correlated subquery on spec row SpeckID=1. If that row is missing,
        /// the column is DBNull and its ToString gives an empty price box. If the ID matches no
        /// row, the text fields are cleared, but the ID is still shown and locked.
        /// </summary>
        private void GetRaw()
        {
            try
            {
                if (id_ == "")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtCPrice.Text = "0";
                }
                else
                {
                    // Single quotes are doubled so the ID stays inside the SQL literal, e.g. a'b
                    // becomes 'a''b'.
                    strCom = "SELECT  MenuName0,MenuName1,UnitID,(select CPrice from TBMenuSpeck where MenuID=TBMenuList.MenuID and SpeckID=1) CPrice FROM TBMenuList WHERE MenuID='" + (id_ ?? "").Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        txtName0.Text = dt.Rows[0]["MenuName0"].ToString();
                        // This must come after the txtName0 assignment. Setting txtName0 fires
                        // txtName0_TextChanged, which copies the text into txtName1, so the stored
                        // second name is written over that copy.
                        txtName1.Text = dt.Rows[0]["MenuName1"].ToString();
                        cmbUnitID.SelectedValue = dt.Rows[0]["UnitID"];
                        txtCPrice.Text = dt.Rows[0]["CPrice"].ToString();
                    }
                    else
                    {
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtCPrice.Text = "0";
                    }
                    txtID.Text = id_;
                    txtID.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only TBUnit rows with UseYn=0 are offered. The display column is chosen by suffixing
        /// ParamInfo.LANGUAGE_FLAG; for example, a flag of 1 shows UnitName1. The value is always
        /// UnitID.
        /// </summary>
        private void GetUnitInfo()
        {
            try
            {
                strCom = "SELECT * FROM TBUnit WHERE UseYn=0";
                this.cmbUnitID.DataSource = SqlHelper.ExecuteTables(strCom);
                this.cmbUnitID.DisplayMember = "UnitName" + ParamInfo.LANGUAGE_FLAG;
                this.cmbUnitID.ValueMember = "UnitID";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in this order: ID, then main name. The first failure shows a
                // message, focuses the field and stops without writing anything.
                if (txtID.Text.Trim() == "")
                {
                    ShowMsg("请输入原材料代码！");
                    txtID.Focus();
                    return;
                }
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入原材料名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    // txtName1 is hidden and normally mirrors txtName0. This covers the case where
                    // it is still blank, so MenuName1 is never stored empty.
                    txtName1.Text = txtName0.Text;
                }
                GPParameter[] param;
                // The branch depends on id_, not on the ID box, so the mode is fixed by how the
                // form was opened.
                if (id_.Trim() == "")
                {
                    strCom = "SELECT COUNT(*) FROM TBMenuList WHERE MenuID='" + txtID.Text.Trim().Replace("'", "''") + "'";

                    // The scalar is converted through its string form. Any count above zero means
                    // the ID is taken, and nothing is inserted.
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom).ToString()) > 0)
                    {
                        ShowMsg("此编号已经使用，请设定其它编号！");
                        return;
                    }
                    // A new item gets fixed values: ClassID "3", IsStock "1", OrderID "1", and "0"
                    // or empty for every other flag and remark. Only the ID, names, letter code
                    // and unit come from the form.
                    param = new GPParameter[] {
				    	new GPParameter("@MenuID",txtID.Text.Trim()),
						new GPParameter("@MenuName0",txtName0.Text),
						new GPParameter("@MenuName1",txtName1.Text),
						new GPParameter("@QueryID",GetPYString(txtName0.Text).ToUpper()),
                        new GPParameter("@ClassID","3"),
                        new GPParameter("@UnitID",cmbUnitID.SelectedValue),
                        new GPParameter("@Rate","0"),
                        new GPParameter("@OrderID","1"),
                        new GPParameter("@RemarkName0",""),
                        new GPParameter("@RemarkName1",""),
                        new GPParameter("@IsSale","0"),
                        new GPParameter("@PlaceID",""),
                        new GPParameter("@IsCompo","0"),
                        new GPParameter("@IsStock","1"),
                        new GPParameter("@AlarmStock","0"),
                        new GPParameter("@IsDiscount","0"),
                        new GPParameter("@IsStop","0"),
                        new GPParameter("@IsSeason","0"),
                        new GPParameter("@IsService","0"),
                        new GPParameter("@IsMCount","0"),
                        new GPParameter("@IsShowClient","0"),
                        new GPParameter("@useYn","0"),
				    };
                    strCom = "INSERT INTO TBMenuList ";
                    strCom += "(MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn)";
                    strCom += "VALUES";
                    strCom += "(@MenuID,@MenuName0,@MenuName1,@QueryID,@ClassID,@UnitID,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn)";
                    SqlHelper.ExecuteNonQuery(strCom, param);

                    // The spec row is created as SpeckID 1, the same row that GetRaw's subquery
                    // and the update branch read. The cost price is passed as the text from
                    // txtCPrice.
                    param = new GPParameter[]
                        {
                            new GPParameter("@MenuID",txtID.Text.Trim()),
                            new GPParameter("@SpeckID","1"),
                            new GPParameter("@SpeckName",""),
                            new GPParameter("@SPrice","0"),
                            new GPParameter("@CPrice",txtCPrice.Text),
                            new GPParameter("@MPrice","0"),
                            new GPParameter("@Stock","0"),
                            new GPParameter("@IsSale","0"),
                            new GPParameter("@AlarmStock","0"),
                        };
                    strCom = "INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,IsSale,AlarmStock)";
                    strCom += "VALUES(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@MPrice,@Stock,@IsSale,@AlarmStock)";
                    try
                    {
                        SqlHelper.ExecuteNonQuery(strCom, param);
                    }
                    catch
                    {
                        // Remove the list row again so an item never exists without its spec row.
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuList WHERE MenuID=@MenuID", new GPParameter[] { new GPParameter("@MenuID", txtID.Text.Trim()) });
                        throw;
                    }
                    ShowMsg("原材料信息新建成功！");
                    // id_ is still empty here, so GetRaw clears the fields and re-enables the ID
                    // box. The form stays open for the next item.
                    GetRaw();
                }
                else
                {
                    // The update leaves the ID and every flag set at creation untouched. It
                    // changes only the names, letter code and unit.
                    param = new GPParameter[]
								{
									new GPParameter("@MenuID",txtID.Text.Trim()),
									new GPParameter("@MenuName0",txtName0.Text),
									new GPParameter("@MenuName1",txtName1.Text),
									new GPParameter("@QueryID",GetPYString(txtName0.Text).ToUpper()),
                                    new GPParameter("@UnitID",cmbUnitID.SelectedValue),
								};
                    strCom = "UPDATE TBMenuList SET MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,UnitID=@UnitID WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, param);

                    param = new GPParameter[]
                    {
                        new GPParameter("@MenuID",txtID.Text.Trim()),
                        new GPParameter("@SpeckID","1"),
                        new GPParameter("@CPrice",txtCPrice.Text),
                    };
                    // This only changes an existing spec row 1; if that row is missing, no row is
                    // affected.
                    strCom = "update TBMenuSpeck set CPrice=@CPrice where MenuID=@MenuID and SpeckID=@SpeckID";
                    SqlHelper.ExecuteNonQuery(strCom, param);
                    ShowMsg("原材料信息修改成功！");
                    // Unlike the create path, a successful update closes the form.
                    this.Close();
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
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RawS));
            this.txtID = new TortaVo.Common.Controls.NumTextBox();
            this.lbMenuID = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.lbName1 = new System.Windows.Forms.Label();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtCPrice = new TortaVo.Common.Controls.NumTextBox();
            this.lbCPrice = new System.Windows.Forms.Label();
            this.lbUnitID = new System.Windows.Forms.Label();
            this.cmbUnitID = new System.Windows.Forms.ComboBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(108, 7);
            this.txtID.MaxLength = 5;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(174, 21);
            this.txtID.TabIndex = 75;
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtID_KeyPress);
            // 
            // lbMenuID
            // 
            this.lbMenuID.Location = new System.Drawing.Point(3, 14);
            this.lbMenuID.Name = "lbMenuID";
            this.lbMenuID.Size = new System.Drawing.Size(100, 14);
            this.lbMenuID.TabIndex = 78;
            this.lbMenuID.Text = "原材料编号";
            this.lbMenuID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 41);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 79;
            this.lbName0.Text = "原材料名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(3, 136);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(100, 14);
            this.lbName1.TabIndex = 80;
            this.lbName1.Text = "消耗品名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(108, 34);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(174, 21);
            this.txtName0.TabIndex = 76;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(108, 130);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(40, 21);
            this.txtName1.TabIndex = 77;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtCPrice
            // 
            this.txtCPrice.Location = new System.Drawing.Point(108, 87);
            this.txtCPrice.Name = "txtCPrice";
            this.txtCPrice.Size = new System.Drawing.Size(174, 21);
            this.txtCPrice.TabIndex = 82;
            this.txtCPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCPrice_KeyPress);
            // 
            // lbCPrice
            // 
            this.lbCPrice.Location = new System.Drawing.Point(3, 93);
            this.lbCPrice.Name = "lbCPrice";
            this.lbCPrice.Size = new System.Drawing.Size(100, 14);
            this.lbCPrice.TabIndex = 84;
            this.lbCPrice.Text = "采购成本价";
            this.lbCPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnitID
            // 
            this.lbUnitID.Location = new System.Drawing.Point(3, 64);
            this.lbUnitID.Name = "lbUnitID";
            this.lbUnitID.Size = new System.Drawing.Size(100, 14);
            this.lbUnitID.TabIndex = 83;
            this.lbUnitID.Text = "计量单位";
            this.lbUnitID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUnitID
            // 
            this.cmbUnitID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitID.FormattingEnabled = true;
            this.cmbUnitID.Location = new System.Drawing.Point(108, 61);
            this.cmbUnitID.Name = "cmbUnitID";
            this.cmbUnitID.Size = new System.Drawing.Size(174, 20);
            this.cmbUnitID.TabIndex = 81;
            this.cmbUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUnitID_KeyPress);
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
            this.btnSave.Location = new System.Drawing.Point(195, 125);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 127;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // RawS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 174);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCPrice);
            this.Controls.Add(this.lbCPrice);
            this.Controls.Add(this.lbUnitID);
            this.Controls.Add(this.cmbUnitID);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbMenuID);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName1);
            this.Name = "RawS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "原材料管理";
            this.Load += new System.EventHandler(this.RawS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
            		
		}
		#endregion

        /// <summary>
        /// Each input character yields exactly one output character. Printable ASCII (33–126) and
        /// space are copied, and full-width parentheses become ASCII ones. Everything else goes
        /// through GetPYChar. For example, "A（1）" becomes "A(1)". Tabs and other control characters
        /// encode to one byte, so they become "*".
        /// </summary>
        public string GetPYString(string str)
        {
            string tempStr = "";
            foreach (char c in str)
            {
                if ((int)c >= 33 && (int)c <= 126 || c == ' ' || c == '）' || c == '（')
                {
                    if (c == '（' || c == '）')
                    {
                        if (c == '（') tempStr = tempStr + "(";
                        if (c == '）') tempStr = tempStr + ")";
                    }
                    else
                        tempStr += c.ToString();
                }
                else
                {
                    tempStr += GetPYChar(c.ToString());
                }
            }
            return tempStr;
        }
        /// <summary>
        /// Encodes the character with code page 936 and joins the two bytes into one number, first
        /// byte × 256 + second. Four exact values are checked first, and then an ascending range
        /// table picks a letter.
        /// </summary>
        public string GetPYChar(string c)
        {
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            // A character that encodes to a single byte cannot be placed in the table and maps to
            // "*".
            if (array.Length < 2) return "*";
            // For example, bytes 176 and 161 give 176 × 256 + 161 = 45217.
            int i = array[0] * 256 + array[1];
            // All four exact values are above 55290, so without these checks they would fall
            // through to "*".
            if (i == 58557) return "H";
            if (i == 63182) return "X";
            if (i == 60105) return "S";
            if (i == 59627) return "H";

            // Each bound is exclusive, and the first bound above i decides the letter. With i =
            // 45217, the first test fails and the second (< 45253) returns "A". Values below
            // 45217, or 55290 and above, give "*".
            if (i < 45217) return "*";
            if (i < 45253) return "A";
            if (i < 45761) return "B";
            if (i < 46318) return "C";
            if (i < 46826) return "D";
            if (i < 47010) return "E";
            if (i < 47297) return "F";
            if (i < 47614) return "G";
            if (i < 48119) return "H";
            if (i < 49062) return "J";
            if (i < 49324) return "K";
            if (i < 49896) return "L";
            if (i < 50371) return "M";
            if (i < 50614) return "N";
            if (i < 50622) return "O";
            if (i < 50906) return "P";
            if (i < 51387) return "Q";
            if (i < 51446) return "R";
            if (i < 52218) return "S";
            if (i < 52698) return "T";
            if (i < 52980) return "W";
            if (i < 53689) return "X";
            if (i < 54481) return "Y";
            if (i < 55290) return "Z";

            return "*";
        }

        /// <summary>
        /// Keeps the hidden txtName1 equal to txtName0 on every edit.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            this.txtName1.Text = this.txtName0.Text;
        }

        /// <summary>
        /// This and the handlers below pass focus on Enter along a chain: ID, main name, second
        /// name, unit, price, then the save button.
        /// </summary>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbUnitID.Select();
            }
        }

        private void cmbUnitID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtCPrice.Select();
            }
        }

        private void txtCPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnSave.Select();
            }
        }
    }
}
