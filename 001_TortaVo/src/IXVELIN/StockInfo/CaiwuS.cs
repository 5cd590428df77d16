/*
 * A small dialog that creates or edits one row of tbCaiwu, holding a type index, a remark, an
 * amount, a date and the user who saved it. The constructor stores the row id, the Load handler
 * fills the controls from that row when the id is not empty, and the save button runs an insert or
 * an update depending on the same id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.StockInfo
{
    public class CaiwuS : TortaVo.Common.Controls.BaseForm
    {
        private ComboBox cmbGubum;
        private Label lbMenberTypeID;
        private Label lbMenberID;
        private Common.Controls.NumTextBox txtPrice;
        private Label label1;
        private DateTimePicker dtpIndate;
        private Label lbBirthday;
        private Common.Controls.ImageButton btnSave;
        private TextBox txtRemark;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        ///类的构造方法
        /// </summary>
        /// <param name="id_"></param>
        public CaiwuS(string id_)
        {
            InitializeComponent();
            id = id_;
        }

        /// <summary>
        /// Empty means a new entry; any other value is the id of the row to load and later update.
        /// </summary>
        private string id = "";
        private void CaiwuS_Load(object sender, EventArgs e)
        {
            // Select the first item by default, so Gubum is a valid index for a new entry or when
            // the row is not found.
            cmbGubum.SelectedIndex = 0;
            if (id != "")
            {
                // The id must parse as a 64-bit integer, or Convert throws before the query runs.
                DataTable dt = SqlHelper.ExecuteTables("select * from TBCaiwu where id=" + Convert.ToInt64(id));
                if (dt.Rows.Count == 0)
                {
                    // When no row matches, the defaults stay, but saving still takes the update
                    // branch because id is not empty.
                    return;
                }
                else
                {
                    // Gubum holds the combo index as text, so "1" selects the second item; a value
                    // outside the item range throws.
                    cmbGubum.SelectedIndex = Convert.ToInt32(dt.Rows[0]["Gubum"].ToString());
                    txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                    txtPrice.Text = dt.Rows[0]["Price"].ToString();
                    dtpIndate.Value = Convert.ToDateTime(dt.Rows[0]["InDate"].ToString());
                }
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaiwuS));
            this.cmbGubum = new System.Windows.Forms.ComboBox();
            this.lbMenberTypeID = new System.Windows.Forms.Label();
            this.lbMenberID = new System.Windows.Forms.Label();
            this.txtPrice = new TortaVo.Common.Controls.NumTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpIndate = new System.Windows.Forms.DateTimePicker();
            this.lbBirthday = new System.Windows.Forms.Label();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmbGubum
            // 
            this.cmbGubum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGubum.FormattingEnabled = true;
            this.cmbGubum.Items.AddRange(new object[] {
            "支出",
            "收入"});
            this.cmbGubum.Location = new System.Drawing.Point(91, 15);
            this.cmbGubum.Name = "cmbGubum";
            this.cmbGubum.Size = new System.Drawing.Size(172, 20);
            this.cmbGubum.TabIndex = 77;
            // 
            // lbMenberTypeID
            // 
            this.lbMenberTypeID.Location = new System.Drawing.Point(7, 17);
            this.lbMenberTypeID.Name = "lbMenberTypeID";
            this.lbMenberTypeID.Size = new System.Drawing.Size(78, 15);
            this.lbMenberTypeID.TabIndex = 78;
            this.lbMenberTypeID.Text = "区分";
            this.lbMenberTypeID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMenberID
            // 
            this.lbMenberID.Location = new System.Drawing.Point(13, 49);
            this.lbMenberID.Name = "lbMenberID";
            this.lbMenberID.Size = new System.Drawing.Size(72, 15);
            this.lbMenberID.TabIndex = 82;
            this.lbMenberID.Text = "说明";
            this.lbMenberID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(91, 82);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(172, 21);
            this.txtPrice.TabIndex = 147;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 15);
            this.label1.TabIndex = 148;
            this.label1.Text = "金额";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpIndate
            // 
            this.dtpIndate.Location = new System.Drawing.Point(91, 120);
            this.dtpIndate.Name = "dtpIndate";
            this.dtpIndate.Size = new System.Drawing.Size(172, 21);
            this.dtpIndate.TabIndex = 149;
            // 
            // lbBirthday
            // 
            this.lbBirthday.Location = new System.Drawing.Point(15, 120);
            this.lbBirthday.Name = "lbBirthday";
            this.lbBirthday.Size = new System.Drawing.Size(70, 15);
            this.lbBirthday.TabIndex = 150;
            this.lbBirthday.Text = "发生日期";
            this.lbBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnSave.Location = new System.Drawing.Point(287, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 151;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(91, 49);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(283, 21);
            this.txtRemark.TabIndex = 152;
            // 
            // CaiwuS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 248);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtpIndate);
            this.Controls.Add(this.lbBirthday);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lbMenberID);
            this.Controls.Add(this.cmbGubum);
            this.Controls.Add(this.lbMenberTypeID);
            this.Name = "CaiwuS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "财务管理";
            this.Load += new System.EventHandler(this.CaiwuS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Both text fields must be filled before anything is written; the amount box is not
        /// checked further here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtRemark.Text.Trim() == "")
            {
                MessageBox.Show("请输入费用说明！"); return;
            }
            if (txtPrice.Text.Trim() == "")
            {
                MessageBox.Show("请输入金额！"); return;
            }
            if (id == "")
            {
                GPParameter[] p = new GPParameter[5];
                p[0] = new GPParameter("@Gubum", cmbGubum.SelectedIndex.ToString());
                p[1] = new GPParameter("@Remark", txtRemark.Text);
                p[2] = new GPParameter("@Price", txtPrice.Text);
                // The date is sent as text with a 24-hour time, the same on insert and update.
                p[3] = new GPParameter("@InDate", dtpIndate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                p[4] = new GPParameter("@InUser", ParamInfo.USER_NAME);
                SqlHelper.ExecuteNonQuery("insert into tbCaiwu (Gubum,Remark,Price,InDate,InUser)values(@Gubum,@Remark,@Price,@InDate,@InUser)", p);
                MessageBox.Show("信息保存成功！");
            }
            else
            {
                GPParameter[] p = new GPParameter[6];
                p[0] = new GPParameter("@ID", id);
                p[1] = new GPParameter("@Gubum", cmbGubum.SelectedIndex.ToString());
                p[2] = new GPParameter("@Remark", txtRemark.Text);
                p[3] = new GPParameter("@Price", txtPrice.Text);
                p[4] = new GPParameter("@InDate", dtpIndate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                p[5] = new GPParameter("@InUser", ParamInfo.USER_NAME);
                SqlHelper.ExecuteNonQuery("update tbCaiwu set Gubum=@Gubum,Remark=@Remark,Price=@Price,InDate=@InDate,InUser=@InUser where id=@id", p);
                MessageBox.Show("信息保存成功！");
                // Only the edit path closes the form; after an insert the dialog stays open.
                Close();

            }
        }
    }
}
