/*
 * Provides a dialog for managing the size or spec variants of one menu item, held as rows of
 * TBMenuSpeck keyed by the menu ID passed to the constructor. GetList fills the grid and the edit
 * boxes from the database. The new, edit and delete handlers first write to the local table. They
 * then push the change, depending on ParamInfo settings, to Meituan through signed form posts, to
 * Eleme through HttpUtilsHelper, and to a cloud endpoint through LoadingYun. They end by calling
 * GetList to reload. Every query and sync call reads the mid field, and most handlers read the
 * grid's current row.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Text;
using System.Security.Cryptography;
using System.Web.Security;
using TortaVo.Common.Function;
using TortaVo.IXVELIN.Wang;
using Newtonsoft.Json.Linq;

namespace TortaVo.IXVELIN.BaseInfo
{
    /// <summary>
    /// Form bound to a single menu item; each grid row is one spec of that item, identified by the
    /// pair MenuID plus SpeckID.
    /// </summary>
    public class GoodsG : TortaVo.Common.Controls.BaseForm
    {
        /// <summary>
        /// Read-only, single-row-select grid whose current row drives the edit boxes and which spec
        /// the edit, delete and ingredient buttons act on.
        /// </summary>
        private System.Windows.Forms.DataGridView gvSubMenu;
        private System.Windows.Forms.Label label8;
        private TortaVo.Common.Controls.NumTextBox txtWPrice;
        private TortaVo.Common.Controls.NumTextBox txtSPrice;
        private TortaVo.Common.Controls.NumTextBox txtCPrice;
        private System.Windows.Forms.Label lbCPrice;
        private System.Windows.Forms.Label lbSPrice;
        private System.Windows.Forms.Label lbName0;
        private System.Windows.Forms.TextBox txtName;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnEdit;
        private TortaVo.Common.Controls.ImageButton btnNew;
        private TortaVo.Common.Controls.ImageButton imageButton1;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid columns and edit controls. The hidden SpeckID column is the key every
        /// handler reads back from the current row. The last, unbound column only fills the
        /// remaining width. SPrice, CPrice and WPrice display with two decimals, while MPrice has
        /// no format set.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsG));
            this.gvSubMenu = new System.Windows.Forms.DataGridView();
            this.SpeckName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpeckID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.txtWPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtCPrice = new TortaVo.Common.Controls.NumTextBox();
            this.lbCPrice = new System.Windows.Forms.Label();
            this.lbSPrice = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnEdit = new TortaVo.Common.Controls.ImageButton();
            this.btnNew = new TortaVo.Common.Controls.ImageButton();
            this.imageButton1 = new TortaVo.Common.Controls.ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMPrice = new TortaVo.Common.Controls.NumTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // gvSubMenu
            // 
            this.gvSubMenu.AllowUserToAddRows = false;
            this.gvSubMenu.AllowUserToDeleteRows = false;
            this.gvSubMenu.AllowUserToOrderColumns = true;
            this.gvSubMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvSubMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvSubMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SpeckName,
            this.SPrice,
            this.CPrice,
            this.WPrice,
            this.MPrice,
            this.SpeckID,
            this.dataGridViewTextBoxColumn5});
            this.gvSubMenu.EnableHeadersVisualStyles = false;
            this.gvSubMenu.Location = new System.Drawing.Point(3, 5);
            this.gvSubMenu.MultiSelect = false;
            this.gvSubMenu.Name = "gvSubMenu";
            this.gvSubMenu.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSubMenu.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvSubMenu.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvSubMenu.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvSubMenu.RowTemplate.Height = 23;
            this.gvSubMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSubMenu.Size = new System.Drawing.Size(581, 221);
            this.gvSubMenu.TabIndex = 16;
            this.gvSubMenu.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSubMenu_CellMouseClick);
            // 
            // SpeckName
            // 
            this.SpeckName.DataPropertyName = "SpeckName";
            this.SpeckName.HeaderText = "规格名称";
            this.SpeckName.Name = "SpeckName";
            this.SpeckName.ReadOnly = true;
            this.SpeckName.Width = 150;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.SPrice.HeaderText = "销售价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.CPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.CPrice.HeaderText = "成本价";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            // 
            // WPrice
            // 
            this.WPrice.DataPropertyName = "WPrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.WPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.WPrice.HeaderText = "外卖价";
            this.WPrice.Name = "WPrice";
            this.WPrice.ReadOnly = true;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "会员价";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            // 
            // SpeckID
            // 
            this.SpeckID.DataPropertyName = "SpeckID";
            this.SpeckID.HeaderText = "SpeckID";
            this.SpeckID.Name = "SpeckID";
            this.SpeckID.ReadOnly = true;
            this.SpeckID.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(337, 276);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 14);
            this.label8.TabIndex = 142;
            this.label8.Text = "外卖平台销售价";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWPrice
            // 
            this.txtWPrice.Location = new System.Drawing.Point(442, 273);
            this.txtWPrice.Name = "txtWPrice";
            this.txtWPrice.Size = new System.Drawing.Size(113, 21);
            this.txtWPrice.TabIndex = 138;
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(442, 241);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(113, 21);
            this.txtSPrice.TabIndex = 139;
            this.txtSPrice.TextChanged += new System.EventHandler(this.txtSPrice_TextChanged);
            // 
            // txtCPrice
            // 
            this.txtCPrice.Location = new System.Drawing.Point(105, 310);
            this.txtCPrice.Name = "txtCPrice";
            this.txtCPrice.Size = new System.Drawing.Size(113, 21);
            this.txtCPrice.TabIndex = 137;
            this.txtCPrice.Text = "0";
            // 
            // lbCPrice
            // 
            this.lbCPrice.Location = new System.Drawing.Point(0, 313);
            this.lbCPrice.Name = "lbCPrice";
            this.lbCPrice.Size = new System.Drawing.Size(100, 14);
            this.lbCPrice.TabIndex = 141;
            this.lbCPrice.Text = "采购成本价";
            this.lbCPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSPrice
            // 
            this.lbSPrice.Location = new System.Drawing.Point(337, 248);
            this.lbSPrice.Name = "lbSPrice";
            this.lbSPrice.Size = new System.Drawing.Size(100, 14);
            this.lbSPrice.TabIndex = 140;
            this.lbSPrice.Text = "销售价";
            this.lbSPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(1, 244);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(100, 14);
            this.lbName0.TabIndex = 144;
            this.lbName0.Text = "规格名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(105, 241);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(113, 21);
            this.txtName.TabIndex = 143;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Location = new System.Drawing.Point(477, 356);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(78, 29);
            this.btnDel.TabIndex = 147;
            this.btnDel.Text = "删 除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(372, 356);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(78, 29);
            this.btnEdit.TabIndex = 146;
            this.btnEdit.Text = "修 改";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNew.BackgroundImage")));
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(270, 356);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(78, 29);
            this.btnNew.TabIndex = 145;
            this.btnNew.Text = "新 建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = System.Drawing.Color.Transparent;
            this.imageButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.BackgroundImage")));
            this.imageButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageButton1.FlatAppearance.BorderSize = 0;
            this.imageButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.imageButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.imageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageButton1.ForeColor = System.Drawing.Color.White;
            this.imageButton1.Location = new System.Drawing.Point(22, 356);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(78, 29);
            this.imageButton1.TabIndex = 148;
            this.imageButton1.Text = "成分管理";
            this.imageButton1.UseVisualStyleBackColor = true;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 276);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 150;
            this.label1.Text = "会员售价";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMPrice
            // 
            this.txtMPrice.Location = new System.Drawing.Point(105, 273);
            this.txtMPrice.Name = "txtMPrice";
            this.txtMPrice.Size = new System.Drawing.Size(113, 21);
            this.txtMPrice.TabIndex = 149;
            // 
            // GoodsG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 397);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMPrice);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lbName0);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtWPrice);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.txtCPrice);
            this.Controls.Add(this.lbCPrice);
            this.Controls.Add(this.lbSPrice);
            this.Controls.Add(this.gvSubMenu);
            this.Name = "GoodsG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "菜品规格管理";
            this.Load += new System.EventHandler(this.GoodsG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvSubMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Designer container released in Dispose; it stays null unless components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Menu ID of the item whose specs are shown; it is concatenated into every SQL query and
        /// sent to each sync target.
        /// </summary>
        string mid = "";
        private TortaVo.Common.Controls.NumTextBox txtMPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpeckName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn WPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpeckID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Stores the menu ID before the designer runs; GetList reads it later, when the Load event
        /// fires.
        /// </summary>
        public GoodsG(string _mid)
        {
            mid = _mid;
            InitializeComponent();
        }
        /// <summary>
        /// 加载事件
        /// </summary>
        private void GoodsG_Load(object sender, EventArgs e)
        {
            // Loads the specs first, then hides the ingredient button when ISUSETOUCH is "3".
            GetList();
            if (ParamInfo.ISUSETOUCH == "3")
            {
                imageButton1.Visible = false;
            }
        }
        /// <summary>
        /// 显示列表数据
        /// </summary>
        private void GetList()
        {
            // Empty spec names are shown as the default-spec label, so the handlers below compare
            // against that label rather than against an empty string.
            strCom = "SELECT case SpeckName when '' then '默认规格' else SpeckName end SpeckName,SPrice,CPrice,WPrice,MPrice,SpeckID FROM TBMenuSpeck WHERE MenuID='" + mid + "'";
            // Binding the table makes the first row current; every line below reads CurrentRow and
            // relies on the item having at least one spec row.
            gvSubMenu.DataSource = SqlHelper.ExecuteTables(strCom);
            if (gvSubMenu.CurrentRow.Cells["SpeckName"].Value.ToString() == "默认规格")
            {
                txtName.Text = "";
            }
            else
            {
                txtName.Text = gvSubMenu.CurrentRow.Cells["SpeckName"].Value.ToString();
            }
            // SPrice must be set before WPrice and MPrice: its TextChanged handler copies it into
            // both boxes, and the next two lines then overwrite them with the row's own values.
            txtSPrice.Text = gvSubMenu.CurrentRow.Cells["SPrice"].Value.ToString();
            txtCPrice.Text = gvSubMenu.CurrentRow.Cells["CPrice"].Value.ToString();
            txtWPrice.Text = gvSubMenu.CurrentRow.Cells["WPrice"].Value.ToString();
            txtMPrice.Text = gvSubMenu.CurrentRow.Cells["MPrice"].Value.ToString();
            // SpeckID 1 is the base spec and cannot be deleted, so the delete button is disabled
            // while it is selected.
            if (gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString() == "1")
            {
                btnDel.Enabled = false;
            }
            else
            {
                btnDel.Enabled = true;
            }

            // New SpeckIDs come only from 1 to 9 in btnNew_Click, so once nine rows exist (Count 9
            // > 8) no free ID remains and adding is disabled.
            if (gvSubMenu.Rows.Count > 8)
            {
                btnNew.Enabled = false;
            }
            else
            {
                btnNew.Enabled = true;
            }
        }
        /// <summary>
        /// 鼠标点击列表选择当前行
        /// </summary>
        private void gvSubMenu_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mirrors the row-to-textbox copy in GetList for whichever row the user clicked,
            // including the same SPrice-first ordering.
            if (gvSubMenu.CurrentRow == null) { return; }
            // Maps the default-spec label back to an empty name so that saving keeps the stored
            // name blank.
            if (gvSubMenu.CurrentRow.Cells["SpeckName"].Value.ToString() == "默认规格")
            {
                txtName.Text = "";
            }
            else
            {
                txtName.Text = gvSubMenu.CurrentRow.Cells["SpeckName"].Value.ToString();
            }
            txtSPrice.Text = gvSubMenu.CurrentRow.Cells["SPrice"].Value.ToString();
            txtCPrice.Text = gvSubMenu.CurrentRow.Cells["CPrice"].Value.ToString();
            txtWPrice.Text = gvSubMenu.CurrentRow.Cells["WPrice"].Value.ToString();
            txtMPrice.Text = gvSubMenu.CurrentRow.Cells["MPrice"].Value.ToString();
            // Re-applies the rule that spec 1 cannot be deleted for the newly selected row.
            if (gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString() == "1")
            {
                btnDel.Enabled = false;
            }
            else
            {
                btnDel.Enabled = true;
            }
        }
        /// <summary>
        /// 将销售改变的价格放入外卖，会员的价格中
        /// </summary>
        private void txtSPrice_TextChanged(object sender, EventArgs e)
        {
            // Typing a sale price resets the takeaway and member prices to the same value; the
            // user must edit those boxes after the sale price to make them differ.
            txtWPrice.Text = txtSPrice.Text;
            txtMPrice.Text = txtSPrice.Text;
        }
        /// <summary>
        /// 增加新规格
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // A new spec needs a name and a sale price. An empty takeaway price falls back to the
            // sale price, and an empty cost falls back to 0.
            if (txtName.Text == "")
            {
                ShowMsg("请输入规格名称！");
            }
            else if (txtSPrice.Text.Trim() == "")
            {
                ShowMsg("请输入销售价！");

            }
            else
            {
                if (txtWPrice.Text == "")
                {
                    txtWPrice.Text = txtSPrice.Text;
                }
                if (txtCPrice.Text == "")
                {
                    txtCPrice.Text = "0";
                }
                // Stays empty if every ID from 1 to 9 is taken, in which case nothing is inserted
                // and no message is shown.
                string sepckId = "";
                //增加菜品规格时需要取出没有使用后的规格ID
                for (int i = 1; i < 10; i++)
                {
                    // Takes the lowest unused SpeckID, so gaps left by deletes are reused; for
                    // example, with specs 1, 2 and 4 present the loop picks 3.
                    if (SqlHelper.ExecuteScalar("select count(*) from TBMenuSpeck where MenuID='" + mid + "' and SpeckID='" + i + "'").ToString() == "0")
                    {
                        sepckId = i.ToString();
                        break;
                    }
                }
                if (sepckId != "")
                {
                    // The new spec inherits the item's AlarmStock from TBMenuList; this expects
                    // the menu row to exist, because Rows[0] is read directly.
                    strCom = "select AlarmStock FROM TBMenuList WHERE MenuID='" + mid + "'";
                    DataTable dtCom = SqlHelper.ExecuteTables(strCom);
                    // Insert values go through parameters; stock starts at 0 and the spec is
                    // marked on sale.
                    GPParameter[] para = new GPParameter[10];
                    para[0] = new GPParameter("@MenuID", mid); para[1] = new GPParameter("@SpeckID", sepckId);
                    para[2] = new GPParameter("@SpeckName", txtName.Text); para[3] = new GPParameter("@SPrice", txtSPrice.Text);
                    para[4] = new GPParameter("@CPrice", txtCPrice.Text); para[5] = new GPParameter("@MPrice", txtMPrice.Text);
                    para[6] = new GPParameter("@WPrice", txtWPrice.Text); para[7] = new GPParameter("@Stock", "0");
                    para[8] = new GPParameter("@AlarmStock", dtCom.Rows[0]["AlarmStock"].ToString()); para[9] = new GPParameter("@IsSale", "1");
                    strCom = @"INSERT INTO TBMenuSpeck (MenuID,SpeckID,SpeckName,SPrice,CPrice,WPrice,MPrice,Stock,AlarmStock,IsSale)VALUES(@MenuID,@SpeckID,@SpeckName,@SPrice,@CPrice,@WPrice,@MPrice,@Stock,@AlarmStock,@IsSale)";
                    SqlHelper.ExecuteNonQuery(strCom, para);
                    // Any non-empty Meituan token triggers a full re-upload of the item with all
                    // its specs, which now includes the new row.
                    if (ParamInfo.MEITUAN_WAIMAI != "")
                    {
                        Upload_Meituan();
                    }
                    // Eleme sync: look up the item's class, map it to an Eleme category, fetch the
                    // goods data, then send the update. Any failure shows a message and returns,
                    // which skips the cloud sync, the success message and the grid reload even
                    // though the local insert has already happened.
                    if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                    {
                        string name = SqlHelper.ExecuteScalar("select classId from tbMenulist where menuid='" + mid + "'").ToString();
                        string classId = HttpUtilsHelper.GetElemeCategoriId(name);
                        if (classId == "")
                        {
                            ShowMsg("发生错误，饿了么菜品分类同步失败!" + classId + "");
                            return;
                        }
                        JObject data = HttpUtilsHelper.GetElemeGoodsId(classId, mid, txtName.Text);
                        if (data == null)
                        {
                            ShowMsg("发生错误，饿了么菜品分类同步失败!");
                            return;

                        }
                        string basestr = HttpUtilsHelper.UpdateElemeGoods(mid, data);
                        if (basestr != "0")
                        {
                            ShowMsg("发生错误，饿了么菜品分类同步失败!" + basestr + "");
                            return;
                        }
                    }
                    // When LOGIN_GUBUM is 3, the spec is also posted to the cloud endpoint with
                    // flg 1 for create. A non-empty reply only shows a warning, and the flow
                    // continues.
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        NameValueCollection nvc = new NameValueCollection();
                        nvc.Add("shopID", ParamInfo.VPN_ID);
                        nvc.Add("flg", "1");
                        nvc.Add("MenuID", mid);
                        nvc.Add("SpeckID", sepckId);
                        nvc.Add("SpeckName", txtName.Text);
                        nvc.Add("SPrice", txtSPrice.Text);
                        nvc.Add("CPrice", txtCPrice.Text);
                        nvc.Add("MPrice", txtMPrice.Text);
                        nvc.Add("WPrice", txtWPrice.Text);
                        nvc.Add("AlarmStock", dtCom.Rows[0]["AlarmStock"].ToString());
                        string state = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetMenuSpeck/0");
                        if (state != "")
                        {
                            ShowMsg("美食网菜品同步失败！");
                        }
                    }
                    // Reloads the grid so the new row, and the button states derived from the row
                    // count, are refreshed.
                    ShowMsg("规格新建成功！"); GetList();
                }
            }
        }
        /// <summary>
        /// 修改规格
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The base spec (SpeckID 1) may keep an empty name; every other spec must have one.
            if (gvSubMenu.CurrentRow == null)
            {
                ShowMsg("请选择要修改规格信息！");
            }
            else if (txtName.Text == "" && gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString() != "1")
            {
                ShowMsg("请输入规格名称！");
            }
            else if (txtSPrice.Text.Trim() == "")
            {
                ShowMsg("请输入销售价！");
            }
            else
            {
                if (txtWPrice.Text == "")
                {
                    txtWPrice.Text = txtSPrice.Text;
                }
                if (txtCPrice.Text == "")
                {
                    txtCPrice.Text = "0";
                }
                // Updates the selected spec by MenuID and SpeckID; the ID itself never changes.
                GPParameter[] para = new GPParameter[7];
                para[0] = new GPParameter("@MenuID", mid); para[1] = new GPParameter("@SpeckID", gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString());
                para[2] = new GPParameter("@SpeckName", txtName.Text); para[3] = new GPParameter("@SPrice", txtSPrice.Text);
                para[4] = new GPParameter("@CPrice", txtCPrice.Text); para[5] = new GPParameter("@WPrice", txtWPrice.Text);
                para[6] = new GPParameter("@MPrice", txtMPrice.Text);
                strCom = "update TBMenuSpeck set SpeckName=@SpeckName,SPrice=@SPrice,CPrice=@CPrice,WPrice=@WPrice,MPrice=@MPrice where MenuID=@MenuID and SpeckID=@SpeckID";
                SqlHelper.ExecuteNonQuery(strCom, para);
                // Same sync sequence as for create. Meituan receives a full re-upload, and an
                // Eleme failure returns before the cloud post and the reload.
                if (ParamInfo.MEITUAN_WAIMAI != "")
                {
                    Upload_Meituan();
                }
                if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                {
                    string name = SqlHelper.ExecuteScalar("select classId from tbMenulist where menuid='" + mid + "'").ToString();
                    string classId = HttpUtilsHelper.GetElemeCategoriId(name);
                    if (classId == "")
                    {
                        ShowMsg("发生错误，饿了么菜品分类同步失败!" + classId + "");
                        return;
                    }
                    JObject data = HttpUtilsHelper.GetElemeGoodsId(classId, mid, txtName.Text);
                    if (data == null)
                    {
                        ShowMsg("发生错误，饿了么菜品分类同步失败!");
                        return;

                    }
                    string basestr = HttpUtilsHelper.UpdateElemeGoods(mid, data);
                    if (basestr != "0")
                    {
                        ShowMsg("发生错误，饿了么菜品分类同步失败!" + basestr + "");
                        return;
                    }
                }
                // Cloud post with flg 2 for update; unlike create, it carries no AlarmStock.
                if (ParamInfo.LOGIN_GUBUM == 3)
                {
                    NameValueCollection nvc = new NameValueCollection();
                    nvc.Add("shopID", ParamInfo.VPN_ID);
                    nvc.Add("flg", "2");
                    nvc.Add("MenuID", mid);
                    nvc.Add("SpeckID", gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString());
                    nvc.Add("SpeckName", txtName.Text);
                    nvc.Add("SPrice", txtSPrice.Text);
                    nvc.Add("CPrice", txtCPrice.Text);
                    nvc.Add("MPrice", txtMPrice.Text);
                    nvc.Add("WPrice", txtWPrice.Text);
                    string state = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetMenuSpeck/0");
                    if (state != "")
                    {
                        ShowMsg("美食网菜品同步失败！");
                    }
                }
                ShowMsg("规格修改成功！"); GetList();
            }
        }
        /// <summary>
        /// 删除规格
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // The guard message reuses the edit prompt text.
            if (gvSubMenu.CurrentRow == null)
            {
                ShowMsg("请选择要修改规格信息！");
            }
            else
            {
                // The row is deleted locally before any remote call, and nothing here asks for
                // confirmation.
                GPParameter[] para = new GPParameter[2];
                para[0] = new GPParameter("@MenuID", mid); para[1] = new GPParameter("@SpeckID", gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString());
                strCom = "delete from TBMenuSpeck where MenuID=@MenuID and SpeckID=@SpeckID";
                SqlHelper.ExecuteNonQuery(strCom, para);
                if (ParamInfo.MEITUAN_WAIMAI != "")
                {
                    // The grid has not been reloaded yet, so CurrentRow still holds the deleted
                    // spec's ID and name for the remote deletes that follow.
                    Upload_Meituan_DelSku(gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString());
                }
                if (ParamInfo.ELEME_TOKEN != "" && ParamInfo.ELEME_SHOPID != "")
                {
                    string name = SqlHelper.ExecuteScalar("select classId from tbMenulist where menuid='" + mid + "'").ToString();
                    string classId = HttpUtilsHelper.GetElemeCategoriId(name);
                    if (classId == "")
                    {
                        ShowMsg("发生错误，饿了么菜品同步失败!" + classId + "");
                        return;
                    }
                    // Passes the grid's displayed name, which for an empty stored name is the
                    // default-spec label and not the empty string.
                    JObject data = HttpUtilsHelper.GetElemeGoodsId(classId, mid, gvSubMenu.CurrentRow.Cells["SpeckName"].Value.ToString());
                    if (data == null)
                    {
                        ShowMsg("发生错误，饿了么菜品同步失败!");
                        return;

                    }
                    string basestr = HttpUtilsHelper.UpdateElemeGoods(mid, data);
                    if (basestr != "0")
                    {
                        ShowMsg("发生错误，饿了么菜品同步失败!" + basestr + "");
                        return;
                    }
                }
                if (ParamInfo.LOGIN_GUBUM == 3)
                {
                    NameValueCollection nvc = new NameValueCollection();
                    nvc.Add("shopID", ParamInfo.VPN_ID);
                    // Cloud post with flg 3 for delete, carrying only the shop, menu and spec IDs.
                    nvc.Add("flg", "3");
                    nvc.Add("MenuID", mid);
                    nvc.Add("SpeckID", gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString());
                    string state = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SetMenuSpeck/0");
                    if (state != "")
                    {
                        ShowMsg("美食网菜品同步失败！");
                    }
                }
                ShowMsg("规格删除成功！"); GetList();
            }
        }
        /// <summary>
        /// 打开成分管理
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            if (gvSubMenu.CurrentRow == null)
            {
                return;
            }
            // The ingredient form gets the menu ID and SpeckID joined as one string; for example,
            // menu "A01" with spec 2 becomes "A012".
            SubGoodsS frm = new SubGoodsS(mid + gvSubMenu.CurrentRow.Cells["SpeckID"].Value.ToString());
            frm.ShowDialog();
        }
        ////菜品库数据上传
        private string Upload_Meituan()
        {
            // Always returns "0"; success or failure is reported only through ShowMsg.
            string state = "0";
            string timestamp = GetTimeStamp();
            string head = "";
            string body = "";
            // Loads the item's display flag, box-charge value, class name, dish name, sort order
            // and unit name in one row.
            DataTable dtClass = SqlHelper.ExecuteTables("select IsShowClient,IsMCount,(select ClassName0 from TBMenuClass where ClassID=TBMenuList.ClassID) ClassName,MenuName0,MenuID,OrderID,(select UnitName0 from TBUnit where UnitID=TBMenuList.UnitID) UnitName from TBMenuList where MenuID='" + mid + "'");
            // Items with IsShowClient "0" are not uploaded at all.
            if (dtClass.Rows[0]["IsShowClient"].ToString() == "0")
            {
                return state;
            }
            // Builds the JSON dishes array by string concatenation; values are inserted without
            // escaping.
            body = "[\n";
            body += "{\n";
            // IsMCount doubles as the box charge: "0" gives boxNum 0, and any other value, such as
            // 2, gives boxNum 1 and boxPrice 2.
            if (dtClass.Rows[0]["IsMCount"].ToString() == "0")
            {
                body += "\"boxNum\":0,\n"; body += "\"boxPrice\":0,\n";
            }
            else
            {
                body += "\"boxNum\":1,\n";
                body += "\"boxPrice\":" + dtClass.Rows[0]["IsMCount"].ToString() + ",\n";
            }
            body += "\"categoryName\":\"" + dtClass.Rows[0]["ClassName"].ToString() + "\",\n";
            body += "\"dishName\":\"" + dtClass.Rows[0]["MenuName0"].ToString() + "\",\n";
            body += "\"EDishCode\":\"" + mid + "\",\n";
            body += "\"EpoiId\":\"" + ParamInfo.VPN_ID + "\",\n";
            body += "\"isSoldOut\":0,\n";
            body += "\"minOrderCount\":1,\n";
            body += "\"sequence\":" + dtClass.Rows[0]["OrderID"].ToString() + ",\n";
            DataTable dtMenuS = SqlHelper.ExecuteTables("select * from TBMenuSpeck where menuID='" + mid + "'");
            // With more than one spec the prices go into a skus array; a lone spec sends a single
            // top-level price instead.
            if (dtMenuS.Rows.Count > 1)
            {
                body += "\"skus\":[\n";
                for (int j = 0; j < dtMenuS.Rows.Count; j++)
                {
                    body += "{\n";
                    body += "\"skuId\":\"" + dtMenuS.Rows[j]["SpeckID"].ToString() + "\",\n";
                    // A spec with a blank name is sent under the dish name.
                    if (dtMenuS.Rows[j]["SpeckName"].ToString().Trim() == "")
                    {
                        body += "\"spec\":\"" + dtClass.Rows[0]["MenuName0"].ToString() + "\",\n";
                    }
                    else
                    {
                        body += "\"spec\":\"" + dtMenuS.Rows[j]["SpeckName"].ToString() + "\",\n";
                    }
                    body += "\"stock\":\"*\",\n";
                    // Sends WPrice, the takeaway price, not the sale price.
                    body += "\"price\":\"" + dtMenuS.Rows[j]["WPrice"].ToString() + "\"\n";
                    body += "},";
                }
                // Drops the trailing comma left after the last sku object before closing the
                // array.
                body = body.Substring(0, body.Length - 1);
                body += "\n],\n";
            }
            else
            {
                body += "\"price\":" + dtMenuS.Rows[0]["WPrice"].ToString() + ",\n";
            }
            body += "\"unit\":\"" + dtClass.Rows[0]["UnitName"].ToString() + "\"\n";
            body += "}";
            body += "\n]";
            // Taken once just before signing, so the signed timestamp and the posted timestamp
            // field are the same value.
            timestamp = GetTimeStamp();
            // The signature is the lowercase SHA-1 hex of the key followed by each parameter name
            // and value concatenated, with names in alphabetical order: appAuthToken, charset,
            // dishes, ePoiId, timestamp. Changing any posted value without changing this string
            // will break the signature.
            head = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8dishes" + body + "ePoiId" + ParamInfo.VPN_ID + "timestamp" + timestamp + "").ToLower();
            NameValueCollection nmd = new NameValueCollection();
            nmd.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI); nmd.Add("charset", "UTF-8"); nmd.Add("timestamp", timestamp);
            nmd.Add("sign", head); nmd.Add("ePoiId", ParamInfo.VPN_ID); nmd.Add("dishes", body);

            try
            {
                string result_string = LoadingYun(nmd, "http://api.open.cater.meituan.com/waimai/dish/batchUpload");
                // Only an exact body of {"data":"ok"} counts as success; anything else, or an
                // exception, shows the same failure message.
                if (result_string == "{\"data\":\"ok\"}")
                {

                }
                else
                {
                    ShowMsg("美团服务器同步失败!");
                }
            }
            catch (Exception)
            {
                ShowMsg("美团服务器同步失败!");
            }
            return state;
        }
        ////删除菜品规格
        private string Upload_Meituan_DelSku(string sid)
        {
            // Always returns "0"; the outcome is reported only through ShowMsg.
            string state = "0";
            string timestamp = GetTimeStamp();
            string head = "";
            timestamp = GetTimeStamp();
            // Same signing scheme as Upload_Meituan; the alphabetical parameter list here is
            // appAuthToken, charset, eDishCode, eDishSkuCode, ePoiId, timestamp.
            head = sha1s(ParamInfo.MEITUAN_KEY + "appAuthToken" + ParamInfo.MEITUAN_WAIMAI + "charsetUTF-8eDishCode" + mid + "eDishSkuCode" + sid + "ePoiId" + ParamInfo.VPN_ID + "timestamp" + timestamp + "").ToLower();
            NameValueCollection nmd = new NameValueCollection();
            nmd.Add("appAuthToken", ParamInfo.MEITUAN_WAIMAI); nmd.Add("charset", "UTF-8"); nmd.Add("timestamp", timestamp);
            nmd.Add("sign", head); nmd.Add("ePoiId", ParamInfo.VPN_ID); nmd.Add("eDishCode", mid); nmd.Add("eDishSkuCode", sid);
            try
            {
                // Removes only the one sku identified by the menu ID and spec ID.
                string result_string = LoadingYun(nmd, "http://api.open.cater.meituan.com/waimai/dish/deleteSku");
                if (result_string == "{\"data\":\"ok\"}")
                {

                }
                else
                {
                    ShowMsg("美团服务器同步失败!");
                }
            }
            catch (Exception)
            {
                ShowMsg("美团服务器同步失败!");
            }
            return state;
        }

        //SHA1加密
        public string EncryptToSHA1(string str)
        {
            // Returns the SHA-1 of the UTF-8 bytes as Base64; this differs from sha1s, which
            // returns lowercase hex.
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] str1 = Encoding.UTF8.GetBytes(str);
            byte[] str2 = sha1.ComputeHash(str1);

            sha1.Clear();
            (sha1 as IDisposable).Dispose();
            return Convert.ToBase64String(str2);
        }

        //SHA1加密
        public string sha1s(string str)
        {
            // Returns the SHA-1 hash of the string as lowercase hex; this is the form the Meituan
            // signatures above use.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(str, "sha1").ToLower();
        }

        /// <summary>
        /// MD5加密方法
        /// </summary>
        /// <param name="str">待加密字符串</param>
        /// <returns></returns>
        public string EncryptToMD5(string str)
        {
            //MD5CryptoServiceProvider是C#中的类，主要用来做数据加密
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            //Encoding.UTF8是.NET中的类，用于指定字符编码
            byte[] str1 = Encoding.UTF8.GetBytes(str);
            // Hashes the whole UTF-8 byte array.
            byte[] str2 = md5.ComputeHash(str1, 0, str1.Length);

            md5.Clear();
            (md5 as IDisposable).Dispose();
            //将加密后的字节数组转换成加密后的字符串
            //BASE-64是一种基于64个可打印ASCII码字符来表示二进制数组的表示方法
            return Convert.ToBase64String(str2);
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Returns whole seconds since the Unix epoch in UTC, rounded by Convert.ToInt64; for
            // example, two days after the epoch gives "172800".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
    }
}
