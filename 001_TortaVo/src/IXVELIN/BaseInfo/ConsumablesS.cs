/*
 * Lets the user create or edit one consumable item, stored as a row in TBMenuList plus a price row
 * in TBMenuSpeck with SpeckID 1. On Load, the unit list is bound first, then either a blank form
 * (empty id) or the item's stored values are shown. Save checks the input, then either inserts
 * both rows (new mode) or updates them (edit mode). It also derives an uppercase letter code,
 * QueryID, from the main name: each Chinese character is mapped to a letter by its code page 936
 * value. The Enter key moves focus from one field to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.BaseInfo
{
	/// <summary>
	/// 消耗品设定
	/// </summary>
	public partial class ConsumablesS : BaseForm
    {
        #region"声明变量"
        /// <summary>
        /// MenuID of the item being edited; an empty string selects new-item mode, in which txtID
        /// stays editable and Save inserts instead of updating.
        /// </summary>
        private string id_ = "";
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private NumTextBox txtID;
        private System.Windows.Forms.Label lbMenuID;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.TextBox txtName1;
        private NumTextBox txtCPrice;
        private System.Windows.Forms.Label lbCPrice;
        private System.Windows.Forms.Label lbUnitID;
        private System.Windows.Forms.ComboBox cmbUnitID;
        private TortaVo.Common.Controls.ImageButton btnSave;
        #endregion
        /// <summary>
        /// InitializeComponent runs before id_ is stored, but nothing reads id_ until the Load
        /// event, so the order does not matter here.
        /// </summary>
        public ConsumablesS(string id)
		{

			InitializeComponent();
			id_ = id;		}

		//清理所有正在使用的资源。
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsumablesS));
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
            this.lbMenuID.Text = "消耗品编号";
            this.lbMenuID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 41);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 79;
            this.lbName0.Text = "消耗品名称";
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
            this.btnSave.Location = new System.Drawing.Point(195, 130);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 126;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ConsumablesS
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
            this.Name = "ConsumablesS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "消耗品管理";
            this.Load += new System.EventHandler(this.ConsumablesS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Must load units before the item, because setting cmbUnitID.SelectedValue only finds a
        /// match once the combo has its DataSource bound.
        /// </summary>
        private void ConsumablesS_Load(object sender, EventArgs e)
        {
            try
            {

                GetUnitInfo();
                GetConsumables();

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 取得消耗品信息
        /// </summary>
        private void GetConsumables()
        {
            try
            {
                
                if(id_=="")
                {
                    txtID.Text = "";
                    txtID.Enabled = true;
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtCPrice.Text = "0";
                }
                else
                {

                    // The subquery reads the cost price from the SpeckID 1 row, the same row Save
                    // inserts. If that row is missing, CPrice comes back as DBNull and the price
                    // box shows an empty string.
                    strCom = "SELECT  MenuName0,MenuName1,UnitID,(select CPrice from TBMenuSpeck where MenuID=TBMenuList.MenuID and SpeckID=1) CPrice FROM TBMenuList WHERE MenuID='" + id_.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);

                    if (dt.Rows.Count > 0)
                    {
                        // Name0 is set before Name1 because the TextChanged handler on txtName0
                        // overwrites txtName1; in the reverse order the stored foreign name would
                        // be lost.
                        txtName0.Text = dt.Rows[0]["MenuName0"].ToString();
                        txtName1.Text = dt.Rows[0]["MenuName1"].ToString();
                        cmbUnitID.SelectedValue = dt.Rows[0]["UnitID"];
                        txtCPrice.Text = dt.Rows[0]["CPrice"].ToString();
                    }
                    else
                    {
                        // An id with no matching row still opens in edit mode, with blank names
                        // and a zero price; Save will then update zero rows.
                        txtName0.Text = "";
                        txtName1.Text = "";
                        txtCPrice.Text="0";
                    }

                    // In edit mode the id is locked, since updates look rows up by MenuID and
                    // changing it would target a different item.
                    txtID.Text = id_;
                    txtID.Enabled = false;

                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// 取得单位
        /// </summary>
        private void GetUnitInfo()
        {
            try
            {

                // Only units with UseYn=0 are offered. The display column name is "UnitName" plus
                // ParamInfo.LANGUAGE_FLAG, so the flag picks which name column appears.
                strCom = "SELECT * FROM TBUnit WHERE UseYn=0";
                cmbUnitID.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbUnitID.DisplayMember = "UnitName" + ParamInfo.LANGUAGE_FLAG;
                cmbUnitID.ValueMember = "UnitID";

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Checks run in order and stop at the first failure, focusing the offending box;
                // the foreign name is optional and falls back to the main name.
                if (txtID.Text.Trim() == "")
                {
                    ShowMsg("请输入消耗品代码！");
                    txtID.Focus();
                    return;
                }

                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入消耗品中文名称！");
                    txtName0.Focus();
                    return;
                }

                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                GPParameter[] sqlPara;

                // The mode is decided by id_, not by txtID, so an id typed in edit mode has no
                // effect on which branch runs.
                if (id_.Trim() == "")
                {
                    // Rejects a MenuID that already exists before any insert, so the later inserts
                    // don't fail on a duplicate key.
                    strCom = "SELECT COUNT(*) FROM TBMenuList WHERE MenuID='" + txtID.Text.Trim().Replace("'", "''") + "'";
                    if (Convert.ToInt32(SqlHelper.ExecuteScalar(strCom).ToString()) > 0)
                    {
                        ShowMsg("此编号已经使用，请设定其它编号！");
                        return;
                    }

                    // All 22 columns are given fixed defaults except id, names, QueryID and unit;
                    // ClassID and OrderID are "1" and IsStock is "1", while the other flags are
                    // "0".
                    sqlPara = new GPParameter[22];

                    sqlPara[0] = new GPParameter("@MenuID", txtID.Text.Trim());
                    sqlPara[1] = new GPParameter("@MenuName0", txtName0.Text);
                    sqlPara[2] = new GPParameter("@MenuName1", txtName1.Text);
                    // QueryID is the letter code of the main name, uppercased; for example "A（1）"
                    // gives "A(1)" with the full-width brackets turned into ASCII ones.
                    sqlPara[3] = new GPParameter("@QueryID", GetPYString(txtName0.Text).ToUpper());
                    sqlPara[4] = new GPParameter("@ClassID", "1");
                    sqlPara[5] = new GPParameter("@UnitID", cmbUnitID.SelectedValue);
                    sqlPara[6] = new GPParameter("@Rate", "0");
                    sqlPara[7] = new GPParameter("@OrderID", "1");
                    sqlPara[8] = new GPParameter("@RemarkName0", "");
                    sqlPara[9] = new GPParameter("@RemarkName1", "");
                    sqlPara[10] = new GPParameter("@IsSale", "0");
                    sqlPara[11] = new GPParameter("@PlaceID", "");
                    sqlPara[12] = new GPParameter("@IsCompo", "0");
                    sqlPara[13] = new GPParameter("@IsStock", "1");
                    sqlPara[14] = new GPParameter("@AlarmStock", "0");
                    sqlPara[15] = new GPParameter("@IsDiscount", "0");
                    sqlPara[16] = new GPParameter("@IsStop", "0");
                    sqlPara[17] = new GPParameter("@IsSeason", "0");
                    sqlPara[18] = new GPParameter("@IsService", "0");
                    sqlPara[19] = new GPParameter("@IsMCount", "0");
                    sqlPara[20] = new GPParameter("@IsShowClient", "0");
                    sqlPara[21] = new GPParameter("@useYn", "0");

                    strCom = "INSERT INTO TBMenuList ";
                    strCom += "(MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,Rate,OrderID,RemarkName0,RemarkName1,IsSale,PlaceID,IsCompo,IsStock,AlarmStock,IsDiscount,IsStop,IsSeason,IsService,IsMCount,IsShowClient,useYn)";
                    strCom += "VALUES";
                    strCom += "(@MenuID,@MenuName0,@MenuName1,@QueryID,@ClassID,@UnitID,@Rate,@OrderID,@RemarkName0,@RemarkName1,@IsSale,@PlaceID,@IsCompo,@IsStock,@AlarmStock,@IsDiscount,@IsStop,@IsSeason,@IsService,@IsMCount,@IsShowClient,@useYn)";
                    SqlHelper.ExecuteNonQuery(strCom, sqlPara);

                    // The price row uses SpeckID 1 so that GetConsumables and the edit branch find
                    // it again; only CPrice comes from the form.
                    sqlPara = new GPParameter[9];
                    sqlPara[0] = new GPParameter("@MenuID", txtID.Text.Trim());
                    sqlPara[1] = new GPParameter("@SpeckID", "1");
                    sqlPara[2] = new GPParameter("@SpeckName", "");
                    sqlPara[3] = new GPParameter("@SPrice", "0");
                    sqlPara[4] = new GPParameter("@CPrice", txtCPrice.Text);
                    sqlPara[5] = new GPParameter("@MPrice", "0");
                    sqlPara[6] = new GPParameter("@Stock", "0");
                    sqlPara[7] = new GPParameter("@IsSale", "0");
                    sqlPara[8] = new GPParameter("@AlarmStock", "0");

                    strCom = "INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,MPrice,Stock,IsSale,AlarmStock)";
                    strCom += "VALUES(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@MPrice,@Stock,@IsSale,@AlarmStock)";
                    // The two inserts are separate statements. If the second fails, the list row
                    // is removed again, and the error is shown to the user.
                    try
                    {
                        SqlHelper.ExecuteNonQuery(strCom, sqlPara);
                    }
                    catch
                    {
                        sqlPara = new GPParameter[1];
                        sqlPara[0] = new GPParameter("@MenuID", txtID.Text.Trim());
                        SqlHelper.ExecuteNonQuery("DELETE FROM TBMenuList WHERE MenuID=@MenuID", sqlPara);
                        throw;
                    }

                    ShowMsg("消耗品信息新建成功！");
                    // id_ is still empty here, so this reload clears the form for another new item
                    // instead of showing the saved one.
                    GetConsumables();

                }
                else
                {

                    // Edit mode updates only the names, QueryID and unit in TBMenuList, leaving
                    // the defaults set at insert untouched.
                    sqlPara = new GPParameter[5];
                    sqlPara[0] = new GPParameter("@MenuID", txtID.Text.Trim());
                    sqlPara[1] = new GPParameter("@MenuName0", txtName0.Text);
                    sqlPara[2] = new GPParameter("@MenuName1", txtName1.Text);
                    sqlPara[3] = new GPParameter("@QueryID", GetPYString(txtName0.Text).ToUpper());
                    sqlPara[4] = new GPParameter("@UnitID", cmbUnitID.SelectedValue);
                    strCom = "UPDATE TBMenuList SET MenuName0=@MenuName0,MenuName1=@MenuName1,QueryID=@QueryID,UnitID=@UnitID WHERE MenuID=@MenuID";
                    SqlHelper.ExecuteNonQuery(strCom, sqlPara);

                    sqlPara = new GPParameter[3];
                    sqlPara[0] = new GPParameter("@MenuID", txtID.Text.Trim());
                    sqlPara[1] = new GPParameter("@SpeckID", "1");
                    sqlPara[2] = new GPParameter("@CPrice", txtCPrice.Text);

                    // Only the cost price of the SpeckID 1 row is changed; if that row is absent,
                    // the statement affects no rows and no error is raised.
                    strCom = "update TBMenuSpeck set CPrice=@CPrice where MenuID=@MenuID and SpeckID=@SpeckID";
                    SqlHelper.ExecuteNonQuery(strCom, sqlPara);

                    ShowMsg("消耗品信息修改成功！");
                    // Unlike new mode, a successful edit closes the form.
                    this.Close();

                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 中文名称变化时同步外文名称
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            // Keeps the hidden foreign name equal to the main name while typing, so a user who
            // never sees txtName1 saves both names the same.
            txtName1.Text = txtName0.Text;
        }

        /// <summary>
        /// 取得中文的发音代码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetPYString(string str)
        {
            // Builds the result one character at a time. Printable ASCII (33 to 126) and spaces
            // are copied unchanged, full-width brackets become ASCII brackets, and every other
            // character is passed to GetPYChar. A character GetPYChar cannot map becomes "*".
            string tempStr = "";
            char[] cs=str.ToCharArray();

            for (int i = 0; i < cs.Length; i++)
            {
                if ((cs[i] > 32 && cs[i] < 127) || cs[i] == ' ' || cs[i] == '）' || cs[i] == '（')
                {
                    if (cs[i] == '（' || cs[i] == '）')
                    {
                        if (cs[i] == '（') tempStr += "(";
                        if (cs[i] == '）') tempStr += ")";
                    }
                    else
                        tempStr += cs[i].ToString();
                }
                else
                {
                    tempStr += GetPYChar(cs[i].ToString());
                }
            }
            return tempStr;
        }
        /// <summary> 
        /// 得到中文所对应的发音字母
        /// </summary> 
        /// <param name="c"></param> 
        /// <returns></returns> 
        public string GetPYChar(string c)
        {
            byte[] array = new byte[2];
            // A character that encodes to fewer than two bytes in code page 936 cannot be looked
            // up and yields "*".
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            if (array.Length < 2) return "*";
            // Combines the two bytes into one value, lead byte times 256 plus trail byte, so that
            // the value can be compared against the range bounds below.
            int i = array[0] * 256 + array[1];
            // Four exact values are checked before the range table so that they get their own
            // letters instead of the letter of the range they fall in.
            if (i == 58557) return "H";
            if (i == 63182) return "X";
            if (i == 60105) return "S";
            if (i == 59627) return "H";
            // The bounds rise steadily, so the first bound the value is below decides the letter.
            // Values below the first bound or at or above the last one return "*". Some letters,
            // such as I, U and V, have no range.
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
        /// Pressing Enter in a field moves focus along txtID, txtName0, txtName1, cmbUnitID,
        /// txtCPrice and then the Save button; it does not save by itself.
        /// </summary>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName0.Select();
            }
        }

        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cmbUnitID.Select();
            }
        }

        private void cmbUnitID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtCPrice.Select();
            }
        }

        private void txtCPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the price box only focuses Save; a further Enter on the focused button
                // is what triggers btnSave_Click.
                btnSave.Select();
            }
        }

    }
}
