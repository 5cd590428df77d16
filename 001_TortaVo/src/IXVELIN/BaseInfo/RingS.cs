/*
 * Creates or edits one TBServiceRing row, which holds two names, RingName0 and RingName1. The
 * constructor stores the record key. Load either clears the boxes for a new record or reads the
 * existing row into them. The save button then inserts the row with a newly computed key, or
 * updates it by the stored key. Typing in the first box copies the text into the second, and
 * pressing Enter moves focus from the first box to the second and then to the save button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.BaseInfo
{
    public class RingS : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtName1;
        private Label lbName1;
        private TextBox txtName0;
        private Label lbName0;
        private ImageButton btnSave;
        /// <summary>
        /// Record key from the constructor; an empty string means a new record, and any other value
        /// must parse as an integer for the lookup.
        /// </summary>
        string id_ = "";

        #region 设计器初始化方法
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RingS));
            this.txtName1 = new TextBox();
            this.lbName1 = new Label();
            this.txtName0 = new TextBox();
            this.lbName0 = new Label();
            this.btnSave = new ImageButton();
            this.SuspendLayout();
            // 
            // txtName1
            // 
            this.txtName1.AcceptsTab = true;
            this.txtName1.Location = new Point(152, 39);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new Size(173, 21);
            this.txtName1.TabIndex = 51;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new Point(1, 45);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new Size(145, 15);
            this.lbName1.TabIndex = 50;
            this.lbName1.Text = "服务铃名称(外)";
            this.lbName1.TextAlign = ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // txtName0
            // 
            this.txtName0.AcceptsTab = true;
            this.txtName0.Location = new Point(152, 9);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new Size(173, 21);
            this.txtName0.TabIndex = 49;
            this.txtName0.TextChanged += new EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName0
            // 
            this.lbName0.Location = new Point(1, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new Size(145, 15);
            this.lbName0.TabIndex = 48;
            this.lbName0.Text = "支付选项名称";
            this.lbName0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = ((Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(238, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 29);
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // RingS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(346, 112);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName0);
            this.Name = "RingS";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "支付选项管理";
            this.Load += new EventHandler(this.RingS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public RingS(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        #region 方法
        /// <summary>
        /// Errors from the lookup, including a key that is not an integer, reach this handler and
        /// are shown in a message box while the dialog stays open.
        /// </summary>
        private void RingS_Load(object sender, EventArgs e)
        {
            try
            {
                if (id_.Trim() == "")
                {
                    txtName0.Text = "";
                    txtName1.Text = "";
                }
                else
                {
                    GetRingInfo();
                }
                txtName0.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void GetRingInfo()
        {
            try
            {
                // The key is converted to int before it is joined into the SQL text, so only a
                // number reaches the query; a non-numeric key throws FormatException here.
                strCom = "SELECT * FROM TBServiceRing WHERE RingID=" + Convert.ToInt32(id_.Trim());
                using (DataTable dt = SqlHelper.ExecuteTables(strCom))
                {
                    if (dt.Rows.Count > 0)
                    {
                        // txtName0 is set before txtName1, so the loaded RingName1 overwrites the
                        // copy that txtName0_TextChanged makes.
                        txtName0.Text = dt.Rows[0]["RingName0"].ToString();
                        txtName1.Text = dt.Rows[0]["RingName1"].ToString();
                        btnSave.Enabled = true;
                    }
                    else
                    {
                        // When no row has this key, the boxes are cleared and saving is disabled,
                        // so an unknown key cannot go on to an update.
                        txtName0.Text = "";
                        txtName1.Text = "";
                        btnSave.Enabled = false;
                    }
                }
                txtName0.Focus();
            }
            catch
            {
                throw;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName0.Text.Trim() == "")
                {
                    ShowMsg("请输服务铃名称！");
                    txtName0.Focus();
                    return;
                }

                // A blank second name falls back to the first, so both columns are written with a
                // non-blank value.
                if (txtName1.Text.Trim() == "")
                {
                    txtName1.Text = txtName0.Text;
                }

                if (id_ == "")
                {
                    // A new key is the current maximum plus one: with a maximum of 7 the row gets
                    // 8, and on an empty table MAX returns NULL (DBNull), so the key stays 1.
                    int id = 1;
                    DataTable dt = SqlHelper.ExecuteTables("select max(RingID) ID from TBServiceRing");
                    if (dt.Rows.Count > 0 && !(dt.Rows[0]["ID"] is DBNull))
                    {
                        id = Convert.ToInt32(dt.Rows[0]["ID"]) + 1;
                    }

                    GPParameter[] gpam = new GPParameter[3];
                    gpam[0] = new GPParameter("@RingName0", txtName0.Text);
                    gpam[1] = new GPParameter("@RingName1", txtName1.Text);
                    gpam[2] = new GPParameter("@RingID", id);
                    strCom = "INSERT INTO TBServiceRing (RingID,RingName0,RingName1)VALUES(@RingID,@RingName0,@RingName1)";
                    SqlHelper.ExecuteNonQuery(strCom, gpam);
                }
                else
                {
                    GPParameter[] gpam = new GPParameter[3];
                    gpam[0] = new GPParameter("@RingID", id_);
                    gpam[1] = new GPParameter("@RingName0", txtName0.Text);
                    gpam[2] = new GPParameter("@RingName1", txtName1.Text);
                    strCom = "UPDATE TBServiceRing SET RingName0=@RingName0,RingName1=@RingName1 WHERE RingID=@RingID";
                    SqlHelper.ExecuteNonQuery(strCom, gpam);

                    // Only the update path sets DialogResult.OK and closes the form; after an
                    // insert the form stays open.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                ShowMsg("服务铃信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every change to the first name overwrites the second, which keeps the two equal unless
        /// the second is edited afterwards.
        /// </summary>
        private void txtName0_TextChanged(object sender, EventArgs e)
        {
            this.txtName1.Text = this.txtName0.Text;
        }

        /// <summary>
        /// Enter arrives as '\r' in KeyPress and moves focus to the next control in the chain
        /// txtName0, txtName1, btnSave.
        /// </summary>
        private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtName1.Select();
            }
        }

        private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnSave.Select();
            }
        }
    }
}
