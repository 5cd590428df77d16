/*
 * A dialog that creates or edits one TBRemark row, picked by the ID given to the constructor,
 * where 0 means a new row. On load it binds the type list from TBComboList first, then either
 * clears the inputs or fills them from the stored row. Saving checks the first name and derives a
 * QueryID of up to four characters from it through GetPYString and GetPYChar. It then either
 * inserts under the next free ID and keeps the form open for another entry, or updates the row and
 * closes. Every query goes through the shared strCom field and SqlHelper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.BaseInfo
{
    public class MoreS : BaseForm
    {
        private ComboBox cmbRemarkType;
        private Label lbType;
        private TextBox txtName1;
        private TextBox txtName0;
        private Label lbName1;
        private Label lbName0;
        private ImageButton btnSave;
        /// <summary>
        /// Create mode when 0, otherwise the RemarkID to edit; it is set once, after
        /// InitializeComponent has built the controls.
        /// </summary>
        private int remarkID_ = 0;
        private IContainer components = null;

        public MoreS(int remarkID)
        {
            InitializeComponent();
            remarkID_ = remarkID;
        }

        private void MoreS_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo must be bound before SelectedIndex or SelectedValue is set below;
                // setting SelectedIndex to 0 on an empty list throws, and the catch here shows
                // that error.
                GetRemarkType();
                if (remarkID_ == 0)
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                    cmbRemarkType.SelectedIndex = 0;
                }
                else
                {
                    GetRemarkInfo();
                }
                txtName0.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetRemarkType()
        {
            try
            {
                strCom = "SELECT * FROM TBComboList WHERE ListName='RemarkType' ORDER BY ItemSort";
                cmbRemarkType.DataSource = SqlHelper.ExecuteTables(strCom);
                // The display column name is "ItemText" followed by the text of
                // ParamInfo.LANGUAGE_FLAG, so the shown text follows that flag while ItemValue
                // stays the stored key.
                cmbRemarkType.DisplayMember = "ItemText" + ParamInfo.LANGUAGE_FLAG;
                cmbRemarkType.ValueMember = "ItemValue";
            }
            catch
            {
                throw;
            }
        }

        private void GetRemarkInfo()
        {
            try
            {
                if (remarkID_ == 0)
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                }
                else
                {
                    // The ID is inserted into the SQL text as a quoted literal rather than passed
                    // as a parameter.
                    strCom = "SELECT * FROM TBRemark WHERE RemarkID='" + remarkID_ + "'";
                    using (DataTable dt = SqlHelper.ExecuteTables(strCom))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            txtName0.Text = dt.Rows[0]["RemarkName0"].ToString();
                            txtName1.Text = dt.Rows[0]["RemarkName1"].ToString();
                            // The stored RemarkType is matched against the combo's ItemValue
                            // column.
                            cmbRemarkType.SelectedValue = dt.Rows[0]["RemarkType"];
                        }
                        else
                        {
                            // No row has this ID: the inputs are cleared and Save is disabled, so
                            // this form can neither insert nor update anything.
                            txtName0.Text = "";
                            txtName1.Text = "";
                            cmbRemarkType.SelectedIndex = 0;
                            btnSave.Enabled = false;
                        }
                    }
                }
                txtName0.Focus();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Validates, derives QueryID, then inserts or updates depending on remarkID_; errors
        /// propagate to btnSave_Click.
        /// </summary>
        private void SeveRemark()
        {
            try
            {
                // The check is on trimmed text, but the untrimmed text is what gets stored.
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输入中文备注名称！");
                    txtName0.Focus();
                    return;
                }
                if (txtName1.Text.Trim() == "")
                {
                    // txtName0_TextChanged already mirrors txtName0 into txtName1; this covers the
                    // case where txtName1 was still blank.
                    txtName1.Text = txtName0.Text;
                }
                if (remarkID_ == 0)
                {
                    GPParameter[] gP = new GPParameter[5];
                    int remarkID = 1;
                    // MAX over an empty table yields DBNull, so the first row gets ID 1; with a
                    // current maximum of 7 the new row gets 8.
                    DataTable dt1 = SqlHelper.ExecuteTables("select max(RemarkID) ID from TBRemark");
                    if (dt1.Rows.Count > 0 && !(dt1.Rows[0]["ID"] is DBNull))
                    {
                        remarkID = Convert.ToInt32(dt1.Rows[0]["ID"]) + 1;
                    }
                    // If nothing is selected, SelectedValue is null and ToString throws, which
                    // btnSave_Click reports.
                    gP[0] = new GPParameter("@RemarkType", cmbRemarkType.SelectedValue.ToString());
                    gP[1] = new GPParameter("@RemarkName0", txtName0.Text);
                    gP[2] = new GPParameter("@RemarkName1", txtName1.Text);
                    string strPQueryID = GetPYString(txtName0.Text);
                    // Keeps at most four characters; e.g. "ab（c）" becomes "ab(c)", then "ab(c",
                    // then "AB(C" after ToUpper.
                    if (strPQueryID.Length > 4)
                    {
                        strPQueryID = strPQueryID.Substring(0, 4);
                    }
                    gP[3] = new GPParameter("@QueryID", strPQueryID.ToUpper());
                    gP[4] = new GPParameter("@RemarkID", remarkID);
                    strCom = "INSERT INTO TBRemark (RemarkID,RemarkType,RemarkName0,RemarkName1,QueryID)" +
                        "VALUES(@RemarkID,@RemarkType,@RemarkName0,@RemarkName1,@QueryID)";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    ShowMsg("备注信息新建成功！");
                    // After an insert the form stays open with empty names, ready for the next
                    // entry.
                    txtName0.Text = "";
                    txtName1.Text = "";
                    txtName0.Focus();
                }
                else
                {
                    GPParameter[] gP = new GPParameter[5];
                    gP[0] = new GPParameter("@RemarkName0", txtName0.Text);
                    gP[1] = new GPParameter("@RemarkName1", txtName1.Text);
                    gP[2] = new GPParameter("@RemarkID", remarkID_);
                    gP[3] = new GPParameter("@RemarkType", cmbRemarkType.SelectedValue.ToString());
                    string strPQueryID = GetPYString(txtName0.Text);
                    if (strPQueryID.Length > 4)
                    {
                        strPQueryID = strPQueryID.Substring(0, 4);
                    }
                    gP[4] = new GPParameter("@QueryID", strPQueryID.ToUpper());
                    strCom = "UPDATE TBRemark SET RemarkName0=@RemarkName0,RemarkName1=@RemarkName1,RemarkType=@RemarkType,QueryID=@QueryID WHERE RemarkID=@RemarkID";
                    SqlHelper.ExecuteNonQuery(strCom, gP);
                    // An update closes the form before the confirmation message is shown.
                    Close();
                    ShowMsg("备注信息修改成功！");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Enter, which is char 13, moves focus on to the second name box.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtName1.Focus();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    btnSave.Select();
                }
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
                SeveRemark();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every edit of the first name is copied into the hidden second name, so both are normally
        /// equal on save.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            txtName1.Text = txtName0.Text;
        }

        /// <summary>
        /// Keeps printable ASCII from '!' to '~' and spaces, turns full-width parentheses into
        /// ASCII ones, and passes every other character to GetPYChar; e.g. "A（1）" gives "A(1)".
        /// </summary>
        public string GetPYString(string str)
        {
            string tempStr = "";
            foreach (char i in str)
            {
                if ((i >= '!' && i <= '~') || i == ' ' || i == '）' || i == '（')
                {
                    if (i == '（' || i == '）')
                    {
                        if (i == '（') tempStr += "(";
                        if (i == '）') tempStr += ")";
                    }
                    else tempStr += i.ToString();
                }
                else
                {
                    tempStr += GetPYChar(i.ToString());
                }
            }
            return tempStr;
        }

        /// <summary>
        /// Encodes the character with code page 936. A result shorter than two bytes gives "*".
        /// Otherwise the two bytes are combined into one integer, first byte times 256 plus second.
        /// Four exact values are tested first, then a chain of ascending upper bounds where the
        /// first bound the value is below picks the letter. Values below the lowest bound or at or
        /// above the highest give "*".
        /// </summary>
        private string GetPYChar(string c)
        {
            byte[] array = new byte[2];
            array = System.Text.Encoding.GetEncoding(936).GetBytes(c);
            if (array.Length < 2) return "*";
            // Example: bytes 176 and 161 give 176*256+161 = 45217. That is not below 45217 but is
            // below 45253, so the result is "A".
            int i = array[0] * 256 + array[1];
            if (i == 58557) return "H";
            else if (i == 63182) return "X";
            else if (i == 60105) return "S";
            else if (i == 59627) return "H";
            else if (i < 45217) return "*";
            else if (i < 45253) return "A";
            else if (i < 45761) return "B";
            else if (i < 46318) return "C";
            else if (i < 46826) return "D";
            else if (i < 47010) return "E";
            else if (i < 47297) return "F";
            else if (i < 47614) return "G";
            else if (i < 48119) return "H";
            else if (i < 49062) return "J";
            else if (i < 49324) return "K";
            else if (i < 49896) return "L";
            else if (i < 50371) return "M";
            else if (i < 50614) return "N";
            else if (i < 50622) return "O";
            else if (i < 50906) return "P";
            else if (i < 51387) return "Q";
            else if (i < 51446) return "R";
            else if (i < 52218) return "S";
            else if (i < 52698) return "T";
            else if (i < 52980) return "W";
            else if (i < 53689) return "X";
            else if (i < 54481) return "Y";
            else if (i < 55290) return "Z";
            else return "*";
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoreS));
            this.cmbRemarkType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // cmbRemarkType
            // 
            this.cmbRemarkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemarkType.FormattingEnabled = true;
            this.cmbRemarkType.Location = new System.Drawing.Point(105, 12);
            this.cmbRemarkType.Name = "cmbRemarkType";
            this.cmbRemarkType.Size = new System.Drawing.Size(174, 20);
            this.cmbRemarkType.TabIndex = 28;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(-46, 16);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(145, 15);
            this.lbType.TabIndex = 27;
            this.lbType.Text = "备注区分";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(106, 94);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(14, 21);
            this.txtName1.TabIndex = 26;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(106, 54);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(329, 21);
            this.txtName0.TabIndex = 25;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(-46, 100);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 24;
            this.lbName1.Text = "备注名称(韩)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(-46, 61);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 23;
            this.lbName0.Text = "备注名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(348, 100);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "确  定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MoreS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(453, 147);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbRemarkType);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "MoreS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "点/退单备注集";
            this.Load += new System.EventHandler(this.MoreS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
