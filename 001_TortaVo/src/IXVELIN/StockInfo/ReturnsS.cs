/*
 * Runs a Windows Forms screen that creates or edits a purchase-return slip. The left grid lists
 * stocked goods, filtered by the code/short-spelling box, and the Add and Delete buttons move
 * items between it and the right-hand return list. Save writes the slip header to TBManifest, its
 * lines to TBManifestList and the stock changes to TBMenuSpeck. An empty id passed to the
 * constructor starts a new slip numbered from today's date, and a non-empty id loads that slip for
 * editing. Load runs GetPlaceInfo before CreateManifestID, so the stored supplier can be selected,
 * and CreateManifestID before GetGoodsInfo, so goods already on the slip are left out of the left
 * grid. Helper methods rethrow errors, and each event handler shows them in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.StockInfo
{
    /// <summary>
    /// 采购退货处理
    /// </summary>
    public class ReturnsS : BaseForm
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private TortaVo.Common.Controls.NumTextBox txtAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        /// <summary>
        /// Left grid, bound to the DataTable built by GetGoodsInfo; the code reads its cells by
        /// column Name (MenuID, MenuName, CPrice, Stock).
        /// </summary>
        private System.Windows.Forms.DataGridView gvGoods0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        /// <summary>
        /// Right-hand return list, filled row by row in code rather than bound, so its cells are
        /// addressed by column Name, which is why CPrice0 is used even though its DataPropertyName
        /// is CPrice.
        /// </summary>
        private System.Windows.Forms.DataGridView gvGoods1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        /// <summary>
        /// Hidden column holding the goods code; Save, StockParameters and the exclusion filter in
        /// GetGoodsInfo all read it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private TortaVo.Common.Controls.NumTextBox txtSPrice;
        private TortaVo.Common.Controls.NumTextBox txtReceiving;
        private TortaVo.Common.Controls.ImageButton btnDel;
        private TortaVo.Common.Controls.ImageButton btnAdd;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.CheckBox chkPrice;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private System.Windows.Forms.Label lbSprice;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label lbReceiving;
        /// <summary>
        /// A Label, not an input: it shows the sum of the Price cells and is recomputed after each
        /// Add or Delete.
        /// </summary>
        private System.Windows.Forms.Label txtReceivables;
        private System.Windows.Forms.Label lbReceivables;
        private System.Windows.Forms.Label lbManifestID;
        private System.Windows.Forms.TextBox txtQueryID;
        private System.Windows.Forms.Label lbQueryID;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbSupplier;
        private System.Windows.Forms.Label txtManifestID;
        /// <summary>
        /// Hidden by default; Load shows it only when the login type blocks saving.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;

        private System.ComponentModel.IContainer components = null;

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
        /// Designer layout; it also attaches the grid click, the grid validation, the query box
        /// TextChanged, the three button Click handlers and the form Load handler used below.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnsS));
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAmount = new TortaVo.Common.Controls.NumTextBox();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvGoods0 = new System.Windows.Forms.DataGridView();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvGoods1 = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSPrice = new TortaVo.Common.Controls.NumTextBox();
            this.txtReceiving = new TortaVo.Common.Controls.NumTextBox();
            this.btnDel = new TortaVo.Common.Controls.ImageButton();
            this.btnAdd = new TortaVo.Common.Controls.ImageButton();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.chkPrice = new System.Windows.Forms.CheckBox();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lbSprice = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbReceiving = new System.Windows.Forms.Label();
            this.txtReceivables = new System.Windows.Forms.Label();
            this.lbReceivables = new System.Windows.Forms.Label();
            this.lbManifestID = new System.Windows.Forms.Label();
            this.txtQueryID = new System.Windows.Forms.TextBox();
            this.lbQueryID = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.lbSupplier = new System.Windows.Forms.Label();
            this.txtManifestID = new System.Windows.Forms.Label();
            this.lbMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).BeginInit();
            this.SuspendLayout();
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            this.Stock.HeaderText = "库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 60;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(384, 205);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(47, 21);
            this.txtAmount.TabIndex = 121;
            this.txtAmount.Text = "1";
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "单价";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Width = 60;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // gvGoods0
            // 
            this.gvGoods0.AllowUserToAddRows = false;
            this.gvGoods0.AllowUserToDeleteRows = false;
            this.gvGoods0.AllowUserToOrderColumns = true;
            this.gvGoods0.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods0.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.CPrice,
            this.Stock,
            this.dataGridViewTextBoxColumn6});
            this.gvGoods0.EnableHeadersVisualStyles = false;
            this.gvGoods0.Location = new System.Drawing.Point(11, 101);
            this.gvGoods0.MultiSelect = false;
            this.gvGoods0.Name = "gvGoods0";
            this.gvGoods0.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods0.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods0.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods0.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvGoods0.RowTemplate.Height = 23;
            this.gvGoods0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods0.Size = new System.Drawing.Size(337, 389);
            this.gvGoods0.TabIndex = 117;
            this.gvGoods0.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvGoods0_CellMouseClick);
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Honeydew;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.MenuID.DefaultCellStyle = dataGridViewCellStyle7;
            this.MenuID.HeaderText = "编码";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 60;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 130;
            // 
            // gvGoods1
            // 
            this.gvGoods1.AllowUserToAddRows = false;
            this.gvGoods1.AllowUserToDeleteRows = false;
            this.gvGoods1.AllowUserToOrderColumns = true;
            this.gvGoods1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gvGoods1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.CPrice0,
            this.Amount,
            this.Price,
            this.GoodsID,
            this.dataGridViewTextBoxColumn5});
            this.gvGoods1.EnableHeadersVisualStyles = false;
            this.gvGoods1.Location = new System.Drawing.Point(440, 99);
            this.gvGoods1.MultiSelect = false;
            this.gvGoods1.Name = "gvGoods1";
            this.gvGoods1.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gvGoods1.RowHeadersVisible = false;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods1.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.gvGoods1.RowTemplate.Height = 23;
            this.gvGoods1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods1.Size = new System.Drawing.Size(342, 389);
            this.gvGoods1.TabIndex = 118;
            this.gvGoods1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvGoods1_CellValueChanged);
            this.gvGoods1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gvGoods1_CellValidating);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "名称";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 130;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice";
            this.CPrice0.HeaderText = "单价";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.Width = 60;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 70;
            // 
            // GoodsID
            // 
            this.GoodsID.DataPropertyName = "GoodsID";
            this.GoodsID.HeaderText = "代码";
            this.GoodsID.Name = "GoodsID";
            this.GoodsID.ReadOnly = true;
            this.GoodsID.Visible = false;
            this.GoodsID.Width = 5;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // txtSPrice
            // 
            this.txtSPrice.Location = new System.Drawing.Point(384, 172);
            this.txtSPrice.Name = "txtSPrice";
            this.txtSPrice.Size = new System.Drawing.Size(47, 21);
            this.txtSPrice.TabIndex = 120;
            // 
            // txtReceiving
            // 
            this.txtReceiving.AcceptsReturn = true;
            this.txtReceiving.Location = new System.Drawing.Point(598, 75);
            this.txtReceiving.Name = "txtReceiving";
            this.txtReceiving.Size = new System.Drawing.Size(84, 21);
            this.txtReceiving.TabIndex = 119;
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.Location = new System.Drawing.Point(264, 78);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(84, 16);
            this.chkPrice.TabIndex = 113;
            this.chkPrice.Text = "调整成本价";
            this.chkPrice.UseVisualStyleBackColor = true;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.Location = new System.Drawing.Point(79, 41);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(269, 20);
            this.cmbSupplier.TabIndex = 112;
            // 
            // lbSprice
            // 
            this.lbSprice.Location = new System.Drawing.Point(350, 172);
            this.lbSprice.Name = "lbSprice";
            this.lbSprice.Size = new System.Drawing.Size(31, 18);
            this.lbSprice.TabIndex = 111;
            this.lbSprice.Text = "单价";
            this.lbSprice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAmount
            // 
            this.lbAmount.Location = new System.Drawing.Point(350, 208);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(33, 18);
            this.lbAmount.TabIndex = 110;
            this.lbAmount.Text = "数量";
            this.lbAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbReceiving
            // 
            this.lbReceiving.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReceiving.ForeColor = System.Drawing.Color.Red;
            this.lbReceiving.Location = new System.Drawing.Point(529, 74);
            this.lbReceiving.Name = "lbReceiving";
            this.lbReceiving.Size = new System.Drawing.Size(63, 23);
            this.lbReceiving.TabIndex = 109;
            this.lbReceiving.Text = "实收帐款";
            this.lbReceiving.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivables
            // 
            this.txtReceivables.BackColor = System.Drawing.Color.White;
            this.txtReceivables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReceivables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtReceivables.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReceivables.ForeColor = System.Drawing.Color.Blue;
            this.txtReceivables.Location = new System.Drawing.Point(438, 75);
            this.txtReceivables.Name = "txtReceivables";
            this.txtReceivables.Size = new System.Drawing.Size(85, 21);
            this.txtReceivables.TabIndex = 108;
            this.txtReceivables.Text = "0";
            this.txtReceivables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbReceivables
            // 
            this.lbReceivables.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReceivables.ForeColor = System.Drawing.Color.Blue;
            this.lbReceivables.Location = new System.Drawing.Point(360, 74);
            this.lbReceivables.Name = "lbReceivables";
            this.lbReceivables.Size = new System.Drawing.Size(72, 23);
            this.lbReceivables.TabIndex = 107;
            this.lbReceivables.Text = "应收帐款";
            this.lbReceivables.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbManifestID
            // 
            this.lbManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbManifestID.ForeColor = System.Drawing.Color.Red;
            this.lbManifestID.Location = new System.Drawing.Point(595, 8);
            this.lbManifestID.Name = "lbManifestID";
            this.lbManifestID.Size = new System.Drawing.Size(87, 19);
            this.lbManifestID.TabIndex = 106;
            this.lbManifestID.Text = "货单编号：";
            this.lbManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new System.Drawing.Point(79, 74);
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new System.Drawing.Size(74, 21);
            this.txtQueryID.TabIndex = 105;
            this.txtQueryID.TextChanged += new System.EventHandler(this.txtQueryID_TextChanged);
            // 
            // lbQueryID
            // 
            this.lbQueryID.Location = new System.Drawing.Point(9, 75);
            this.lbQueryID.Name = "lbQueryID";
            this.lbQueryID.Size = new System.Drawing.Size(64, 23);
            this.lbQueryID.TabIndex = 104;
            this.lbQueryID.Text = "编码/简拼";
            this.lbQueryID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(437, 43);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(245, 21);
            this.txtRemark.TabIndex = 103;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(390, 41);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(41, 23);
            this.lbRemark.TabIndex = 102;
            this.lbRemark.Text = "备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSupplier
            // 
            this.lbSupplier.Location = new System.Drawing.Point(8, 41);
            this.lbSupplier.Name = "lbSupplier";
            this.lbSupplier.Size = new System.Drawing.Size(64, 23);
            this.lbSupplier.TabIndex = 99;
            this.lbSupplier.Text = "供货商";
            this.lbSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManifestID
            // 
            this.txtManifestID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtManifestID.ForeColor = System.Drawing.Color.Red;
            this.txtManifestID.Location = new System.Drawing.Point(681, 8);
            this.txtManifestID.Name = "txtManifestID";
            this.txtManifestID.Size = new System.Drawing.Size(101, 19);
            this.txtManifestID.TabIndex = 98;
            this.txtManifestID.Text = "JH20100919001";
            this.txtManifestID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnDel.ForeColor = System.Drawing.Color.Red;
            this.btnDel.Location = new System.Drawing.Point(352, 299);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 29);
            this.btnDel.TabIndex = 116;
            this.btnDel.Text = "< 删除 <";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(352, 229);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(82, 29);
            this.btnAdd.TabIndex = 115;
            this.btnAdd.Text = "> 添加 >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            this.btnSave.Location = new System.Drawing.Point(692, 43);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 52);
            this.btnSave.TabIndex = 114;
            this.btnSave.Text = "退货确认";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("宋体", 12F);
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(23, 11);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(280, 16);
            this.lbMsg.TabIndex = 145;
            this.lbMsg.Text = "因未申请网络认证，不能使用此功能！";
            this.lbMsg.Visible = false;
            // 
            // ReturnsS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 498);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.gvGoods0);
            this.Controls.Add(this.gvGoods1);
            this.Controls.Add(this.txtSPrice);
            this.Controls.Add(this.txtReceiving);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.cmbSupplier);
            this.Controls.Add(this.lbSprice);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.lbReceiving);
            this.Controls.Add(this.txtReceivables);
            this.Controls.Add(this.lbReceivables);
            this.Controls.Add(this.lbManifestID);
            this.Controls.Add(this.txtQueryID);
            this.Controls.Add(this.lbQueryID);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.lbSupplier);
            this.Controls.Add(this.txtManifestID);
            this.Name = "ReturnsS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "采购退货管理";
            this.Load += new System.EventHandler(this.ReturnsS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Empty means a new slip; otherwise it is the ManifestID of the slip being edited, and
        /// CreateManifestID and btnSave_Click branch on it.
        /// </summary>
        private string id_ = "";
        public ReturnsS(string id)
        {
            // Only builds controls and stores the id; all data loading waits for the Load event.
            InitializeComponent();
            id_ = id;
        }

        //标识是否正在加载
        int flag = 0;

        #region 窗体加载

        private void ReturnsS_Load(object sender, EventArgs e)
        {
            try
            {
                // While flag is 1, CellValidating and the supplier/depot reset handler skip their
                // work, so loading does not trigger them.
                flag = 1;
                DefultControl();
                GetPlaceInfo();
                CreateManifestID();
                GetGoodsInfo();
                flag = 0;

                // LOGIN_GUBUM values 0 and 2 disable only the Save button; browsing and building
                // the list still work.
                if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
                {
                    btnSave.Enabled = false;
                    lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                    lbMsg.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Any error rethrown by the helpers during loading ends up here.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the inputs back to their starting values: quantity 1, price and both money fields
        /// 0, text fields empty.
        /// </summary>
        private void DefultControl()
        {
            txtManifestID.Text = "";
            txtAmount.Text = "1";
            txtSPrice.Text = "0";
            txtRemark.Text = "";
            txtQueryID.Text = "";
            txtReceivables.Text = "0";
            txtReceiving.Text = "0";
        }

        // 生成货单编号
        private void CreateManifestID()
        {
            try
            {
                // 货单编号 TH20100909001
                if (id_.Trim() == "")
                {
                    // The first ten characters are "TH" plus yyyyMMdd, and a three-digit counter
                    // follows, so for IDs with the same prefix the string MAX is also the highest
                    // counter.
                    strCom = "SELECT MAX(ManifestID) FROM TBManifest WHERE SUBSTR(ManifestID,1,10)='TH" +
                            DateTime.Now.ToString("yyyyMMdd") + "'";
                    // An empty string here means no slip has been numbered today yet.
                    string _MaxId = SqlHelper.ExecuteScalar(strCom).ToString();
                    if (_MaxId.Trim() == "")
                    {
                        // The first slip of the day gets counter 001.
                        txtManifestID.Text = "TH" + DateTime.Now.ToString("yyyyMMdd") + "001";
                    }
                    else
                    {
                        // Substring(10) takes the counter after the ten-character prefix, so a
                        // maximum ending in 041 gives 042; the "000" format pads to at least three
                        // digits.
                        txtManifestID.Text = "TH" + DateTime.Now.ToString("yyyyMMdd") +
                                        Convert.ToInt32(Convert.ToInt32(_MaxId.Substring(10)) + 1).ToString("000");
                    }
                }
                else
                {
                    // Edit mode: shows the given number and loads the stored header and lines.
                    txtManifestID.Text = id_;
                    strCom = "SELECT SupplierID,Receivables,Receiving,OutDepot,Remark FROM TBManifest WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    DataTable dt = SqlHelper.ExecuteTables(strCom);
                    if (dt.Rows.Count > 0)
                    {
                        // Needs the DataSource that GetPlaceInfo has already set, otherwise there
                        // is no value to select.
                        cmbSupplier.SelectedValue = dt.Rows[0]["SupplierID"];
                        txtReceivables.Text = dt.Rows[0]["Receivables"].ToString();
                        txtReceiving.Text = dt.Rows[0]["Receiving"].ToString();
                        txtRemark.Text = dt.Rows[0]["Remark"].ToString();
                    }

                    // Cleared first so reloading does not duplicate lines.
                    gvGoods1.Rows.Clear();
                    // The goods name is looked up per line from ViewMenuList, using the name
                    // column whose suffix is LANGUAGE_FLAG.
                    strCom = "SELECT MenuID,(SELECT  MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID) MenuName,SPrice,Amount,Price FROM TBManifestList WHERE ManifestID='" + id_.Replace("'", "''") + "'";
                    dt = SqlHelper.ExecuteTables(strCom);
                    int _n = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Stored SPrice, Amount and Price are copied as they are; later Save
                        // compares against these same stored values.
                        _n = gvGoods1.Rows.Add();
                        gvGoods1.Rows[_n].Cells["GoodsName"].Value = dt.Rows[i]["MenuName"].ToString();
                        gvGoods1.Rows[_n].Cells["CPrice0"].Value = dt.Rows[i]["SPrice"].ToString();
                        gvGoods1.Rows[_n].Cells["Amount"].Value = dt.Rows[i]["Amount"].ToString();
                        gvGoods1.Rows[_n].Cells["Price"].Value = dt.Rows[i]["Price"].ToString();
                        gvGoods1.Rows[_n].Cells["GoodsID"].Value = dt.Rows[i]["MenuID"].ToString();
                    }
                    // Delete is available only when the slip has lines.
                    if (dt.Rows.Count > 0)
                    { btnDel.Enabled = true; }
                    else
                    {
                        btnDel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the calling handler, which shows the message.
                throw ex;
            }
        }

        #endregion

        #region 获取基础信息

        // 加载供货商信息
        private void GetPlaceInfo()
        {
            try
            {
                // The language-specific name column is aliased to SupplierName so DisplayMember
                // works for every language.
                strCom = "SELECT SupplierID,SupplierName" + ParamInfo.LANGUAGE_FLAG + " SupplierName FROM TBSupplier";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // The bound DataTable's SupplierID becomes the combo value that Save passes as
                // @SupplierID.
                cmbSupplier.DataSource = dt;
                cmbSupplier.DisplayMember = "SupplierName";
                cmbSupplier.ValueMember = "SupplierID";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        // 加载商品信息
        private void GetGoodsInfo()
        {
            try
            {
                // Every refresh resets the quantity box to 1.
                txtAmount.Text = "1";
                // Single quotes are doubled so the typed text stays inside the LIKE literals.
                string _Query = txtQueryID.Text.Replace("'", "''");
                // Lists goods marked IsStock='1' that either have stock or have an empty PlaceID,
                // and whose code or QueryID contains the typed text; empty text matches all.
                strCom = "SELECT MenuID,MenuName" + ParamInfo.LANGUAGE_FLAG + "  MenuName,CPrice,Stock FROM ViewMenuList WHERE (Stock>0 OR PlaceID='') AND IsStock='1' AND (MenuID LIKE '%" + _Query + "%' OR QueryID LIKE '%" + _Query + "%')";
                // Goods already on the return list are excluded, so an item can appear in only one
                // grid.
                if (gvGoods1.Rows.Count > 0)
                {
                    strCom += " AND NOT (";
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        strCom += "MenuID ='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "' OR ";
                    }
                    // Cuts the trailing "OR " (three characters) and closes the bracket, e.g. two
                    // lines A1 and B2 give " AND NOT (MenuID ='A1' OR MenuID ='B2' )".
                    strCom = strCom.Substring(0, strCom.Length - 3) + ")";
                }
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // Rebinding replaces the table, which also drops rows that btnAdd_Click marked
                // Deleted.
                gvGoods0.DataSource = dt;
                if (gvGoods0.Rows.Count > 0)
                {
                    // Preselects the first row and copies its cost price, so Add works without a
                    // click; with no rows, Add is disabled.
                    gvGoods0.Rows[0].Selected = true;
                    txtSPrice.Text = gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                    btnAdd.Enabled = true;
                }
                else
                {
                    txtSPrice.Text = "0";
                    btnAdd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the calling handler.
                throw ex;
            }
        }

        #endregion
        #region 加载商品信息

        /// <summary>
        /// Empties the return list and totals and reloads goods, but only when flag shows the form
        /// is not loading.
        /// </summary>
        private void cmbOutDepot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (flag == 0)
                {
                    gvGoods1.Rows.Clear();
                    txtAmount.Text = "1";
                    txtSPrice.Text = "0";
                    txtQueryID.Text = "";
                    txtReceivables.Text = "0";
                    txtReceiving.Text = "0";
                    GetGoodsInfo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the clicked row's cost price into the unit-price box, where the user may change
        /// it before Add.
        /// </summary>
        private void gvGoods0_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click can land when no row is current, e.g. on a header.
                if (gvGoods0.CurrentRow == null) { return; }
                txtSPrice.Text = gvGoods0.CurrentRow.Cells["CPrice"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 添加退货商品

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects an empty, "0" or negative quantity; the checks short-circuit, so Convert
                // only sees non-empty text, and text that does not parse throws into the catch
                // below.
                if (txtAmount.Text == "" || txtAmount.Text == "0" || Convert.ToDecimal(txtAmount.Text) < 0)
                {
                    ShowMsg("请正确输入退货数量！");
                    txtAmount.Focus();
                    return;
                }

                // An empty price becomes 0 so the multiplications below can convert it.
                if (txtSPrice.Text == "" || txtSPrice.Text == "0")
                { txtSPrice.Text = "0"; }

                // The quantity is checked against the Stock of the selected left-hand row, e.g. 5
                // against a stock of 3 is refused.
                if (Convert.ToDecimal(txtAmount.Text) > Convert.ToDecimal(gvGoods0.CurrentRow.Cells["Stock"].Value.ToString()))
                {
                    ShowMsg("退货数量不能大于现库存数量！");
                    txtAmount.Focus();
                    return;
                }

                int _n = gvGoods1.Rows.Add();
                gvGoods1.Rows[_n].Cells["GoodsName"].Value = gvGoods0.CurrentRow.Cells["MenuName"].Value.ToString();
                gvGoods1.Rows[_n].Cells["CPrice0"].Value = txtSPrice.Text;
                gvGoods1.Rows[_n].Cells["Amount"].Value = txtAmount.Text;
                // Line amount is unit price times quantity with one decimal place, e.g. 2.5 × 3
                // gives "7.5".
                gvGoods1.Rows[_n].Cells["Price"].Value = Convert.ToDecimal(Convert.ToDecimal(txtSPrice.Text) * Convert.ToDecimal(txtAmount.Text)).ToString("0.0");
                // The hidden GoodsID carries the code that Save and StockParameters need.
                gvGoods1.Rows[_n].Cells["GoodsID"].Value = gvGoods0.CurrentRow.Cells["MenuID"].Value.ToString();

                ((DataRowView)gvGoods0.CurrentRow.DataBoundItem).Delete();

                // The item was just marked Deleted in the bound table, so it leaves the left grid;
                // if rows remain, the first becomes current so the next Add has a row and a price
                // to use.
                if (gvGoods0.Rows.Count == 0)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    gvGoods0.CurrentCell = gvGoods0.Rows[0].Cells["MenuID"];
                    gvGoods0.Rows[0].Selected = true;
                    txtSPrice.Text = gvGoods0.Rows[0].Cells["CPrice"].Value.ToString();
                }
                // There is now at least one line to remove.
                btnDel.Enabled = true;

                // Receivables is rebuilt from all Price cells rather than adjusted, e.g. lines of
                // 7.5 and 12.0 give "19.5".
                decimal _PriceA = new decimal(0);
                for (int i = 0; i < gvGoods1.Rows.Count; i++)
                {
                    _PriceA += Convert.ToDecimal(gvGoods1.Rows[i].Cells["Price"].Value);
                }
                txtReceivables.Text = _PriceA.ToString("0.0");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region 删除退货商品

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is done when no line is current.
                if (gvGoods1.CurrentRow == null) { return; }
                gvGoods1.Rows.Remove(gvGoods1.CurrentRow);

                // Requeries the goods so the removed item reappears, since the exclusion list is
                // rebuilt from the remaining lines; this also resets the quantity to 1 and the
                // price to the first row's.
                GetGoodsInfo();

                if (gvGoods0.Rows.Count > 0)
                { btnAdd.Enabled = true; }

                // With no lines left, the total is 0 and Delete is disabled; otherwise the total
                // is summed again.
                if (gvGoods1.Rows.Count == 0)
                {
                    txtReceivables.Text = "0";
                    btnDel.Enabled = false;
                }
                else
                {
                    decimal _PriceA = new decimal(0);
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        _PriceA += Convert.ToDecimal(gvGoods1.Rows[i].Cells["Price"].Value);
                    }
                    txtReceivables.Text = _PriceA.ToString("0.0");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion

        #region 采购退货保存

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only checks that suppliers exist; the DropDownList style means a populated list
                // has a selected value.
                if (cmbSupplier.Items.Count == 0)
                {
                    ShowMsg("请选择供货商信息！");
                    return;
                }
                // A slip without lines is never written.
                if (gvGoods1.Rows.Count == 0)
                {
                    ShowMsg("请设定要进行退货的商品信息！");
                    return;
                }

                GPParameter[] gpp;
                // 新建退货单
                if (id_.Trim() == "")
                {
                    // 写入TBManifest
                    CreateManifestID();
                    // The header is inserted before any line, with Payables and Paid fixed at "0"
                    // and both depot codes at "00".
                    gpp = new GPParameter[11];
                    gpp[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                    gpp[1] = new GPParameter("@SupplierID", cmbSupplier.SelectedValue.ToString());
                    gpp[2] = new GPParameter("@Receivables", txtReceivables.Text);
                    gpp[3] = new GPParameter("@Receiving", txtReceiving.Text);
                    gpp[4] = new GPParameter("@Payables", "0");
                    gpp[5] = new GPParameter("@Paid", "0");
                    gpp[6] = new GPParameter("@InDepot", "00");
                    gpp[7] = new GPParameter("@OutDepot", "00");
                    gpp[8] = new GPParameter("@Remark", txtRemark.Text);
                    gpp[9] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    gpp[10] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    strCom = "INSERT INTO TBManifest(ManifestID,SupplierID,Receivables,Receiving,Payables,Paid,InDepot,OutDepot,Remark,InUser,InDate)VALUES(@ManifestID,@SupplierID,@Receivables,@Receiving,@Payables,@Paid,@InDepot,@OutDepot,@Remark,@InUser,@InDate)";
                    SqlHelper.ExecuteNonQuery(strCom, gpp);

                    // Each grid line becomes one TBManifestList row and one stock decrease.
                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        gpp = new GPParameter[7];
                        gpp[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                        gpp[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                        gpp[2] = new GPParameter("@SPrice", gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString());
                        gpp[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                        // @Price is recomputed from unit price and quantity rather than read from
                        // the Price cell, which holds the one-decimal text.
                        gpp[4] = new GPParameter("@Price", Convert.ToDecimal(gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()));
                        gpp[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                        gpp[6] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                        SqlHelper.ExecuteNonQuery(strCom, gpp);

                        // 更改库存
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock-@Amount WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                        // StockParameters splits the goods code into menu and spec IDs; returning
                        // 3 units lowers that spec's Stock by 3.
                        SqlHelper.ExecuteNonQuery(strCom, StockParameters(Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()), gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()));
                    }
                    // 生成新货单编号

                    txtManifestID.Text = txtManifestID.Text.Substring(0, 10) +
                                    Convert.ToInt32(Convert.ToInt32(txtManifestID.Text.Substring(10, 3)) + 1).ToString("000");
                    // The next slip number shown is formed by adding one to the three digits after
                    // the ten-character prefix, e.g. 007 becomes 008; the save takes a fresh one
                    // from the table. The grid and totals are then reset for a fresh slip.
                    gvGoods1.Rows.Clear();
                    txtAmount.Text = "1";
                    txtSPrice.Text = "0";
                    txtReceiving.Text = "0";
                    txtReceivables.Text = "0";
                    txtRemark.Text ="";

                    // With the list now empty, the requery brings every goods row back.
                    GetGoodsInfo();
                }
                // 修改退货单
                else
                {
                    // Same header values as the insert, but keyed by ManifestID, so supplier,
                    // totals, remark, user and time are overwritten.
                    gpp = new GPParameter[11];
                    gpp[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                    gpp[1] = new GPParameter("@SupplierID", cmbSupplier.SelectedValue.ToString());
                    gpp[2] = new GPParameter("@Receivables", txtReceivables.Text);
                    gpp[3] = new GPParameter("@Receiving", txtReceiving.Text);
                    gpp[4] = new GPParameter("@Payables", "0");
                    gpp[5] = new GPParameter("@Paid", "0");
                    gpp[6] = new GPParameter("@InDepot", "00");
                    gpp[7] = new GPParameter("@OutDepot", "00");
                    gpp[8] = new GPParameter("@Remark", txtRemark.Text);
                    gpp[9] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    gpp[10] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    strCom = "UPDATE TBManifest SET SupplierID=@SupplierID,Receivables=@Receivables,Receiving=@Receiving,Payables=@Payables,Paid=@Paid,InDepot=@InDepot,OutDepot=@OutDepot,Remark=@Remark,InUser=@InUser,InDate=@InDate WHERE ManifestID=@ManifestID";
                    SqlHelper.ExecuteNonQuery(strCom, gpp);

                    // 修改货单列表
                    strCom = "SELECT * FROM TBManifestList WHERE ManifestID='" + txtManifestID.Text.Replace("'", "''") + "'";
                    // Snapshot of the stored lines, compared with the grid to find changed, added
                    // and removed lines.
                    DataTable dtOut = SqlHelper.ExecuteTables(strCom);

                    for (int i = 0; i < gvGoods1.Rows.Count; i++)
                    {
                        // DataTable.Select filter on the goods code, with quotes doubled for the
                        // filter syntax.
                        DataRow[] foundRows = dtOut.Select("MenuID='" + gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString().Replace("'", "''") + "'");
                        if (foundRows.Length > 0)
                        {
                            #region 数据未修改
                            // A line counts as unchanged only when price, quantity and stored
                            // Price all match, the last against the unrounded product.
                            if (Convert.ToDecimal(foundRows[0]["SPrice"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) &&
                                Convert.ToDecimal(foundRows[0]["Amount"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()) &&
                                Convert.ToDecimal(foundRows[0]["Price"].ToString()) == Convert.ToDecimal(gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString())
                                )
                            { }
                            else
                            {
                                #region 修改货单列表
                                gpp = new GPParameter[7];
                                gpp[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                                gpp[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                                gpp[2] = new GPParameter("@SPrice", gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString());
                                gpp[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                                gpp[4] = new GPParameter("@Price", Convert.ToDecimal(gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()));
                                gpp[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                gpp[6] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                strCom = "UPDATE TBManifestList SET SPrice=@SPrice,Amount=@Amount,Price=@Price WHERE  ManifestID=@ManifestID AND MenuID=@MenuID";
                                SqlHelper.ExecuteNonQuery(strCom, gpp);
                                #endregion
                                #region 修改库存
                                // Stock moves by old minus new quantity: a stored 5 changed to 3
                                // adds 2 back, and 3 changed to 5 gives -2, which lowers stock by
                                // 2.
                                decimal A = Convert.ToDecimal(foundRows[0]["Amount"].ToString()) - Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                                strCom = "UPDATE TBMenuSpeck SET Stock=Stock+@Amount WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                                SqlHelper.ExecuteNonQuery(strCom, StockParameters(A, gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()));
                                #endregion
                            }
                            #endregion
                            // 此时dtOut中留下的是从列表中去掉的货单
                            dtOut.Rows.Remove(foundRows[0]);
                        }
                        else
                        {
                            // 修改中新增的商品
                            #region 写入TBManifestList
                            gpp = new GPParameter[7];
                            // A goods code with no stored line is new in this edit, so it is
                            // inserted and its stock lowered just as on a new slip.
                            gpp[0] = new GPParameter("@ManifestID", txtManifestID.Text);
                            gpp[1] = new GPParameter("@MenuID", gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString());
                            gpp[2] = new GPParameter("@SPrice", gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString());
                            gpp[3] = new GPParameter("@Amount", gvGoods1.Rows[i].Cells["Amount"].Value.ToString());
                            gpp[4] = new GPParameter("@Price", Convert.ToDecimal(gvGoods1.Rows[i].Cells["CPrice0"].Value.ToString()) * Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()));
                            gpp[5] = new GPParameter("@InUser", ParamInfo.USER_ID);
                            gpp[6] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            strCom = "INSERT INTO TBManifestList (ManifestID,MenuID,SPrice,Amount,Price,InUser,InDate)VALUES(@ManifestID,@MenuID,@SPrice,@Amount,@Price,@InUser,@InDate)";
                            SqlHelper.ExecuteNonQuery(strCom, gpp);
                            #endregion
                            #region 修改库存
                            // Subtracts the full returned quantity, as on a new slip.
                            strCom = "UPDATE TBMenuSpeck SET Stock=Stock-@Amount WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                            SqlHelper.ExecuteNonQuery(strCom, StockParameters(Convert.ToDecimal(gvGoods1.Rows[i].Cells["Amount"].Value.ToString()), gvGoods1.Rows[i].Cells["GoodsID"].Value.ToString()));
                            #endregion
                        }
                    }

                    #region 删除修改中去掉的相应退货记录
                    // What is left in dtOut are stored lines no longer in the grid; each is
                    // deleted and its whole quantity added back to stock.
                    for (int i = 0; i < dtOut.Rows.Count; i++)
                    {
                        gpp = new GPParameter[2];
                        gpp[0] = new GPParameter("@ManifestID", dtOut.Rows[i]["ManifestID"].ToString());
                        gpp[1] = new GPParameter("@MenuID", dtOut.Rows[i]["MenuID"].ToString());
                        strCom = "DELETE FROM TBManifestList WHERE ManifestID=@ManifestID AND MenuID=@MenuID";
                        SqlHelper.ExecuteNonQuery(strCom, gpp);

                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock+@Amount WHERE MenuID=@MenuID and SpeckID=@SpeckID";
                        SqlHelper.ExecuteNonQuery(strCom, StockParameters(Convert.ToDecimal(dtOut.Rows[i]["Amount"].ToString()), dtOut.Rows[i]["MenuID"].ToString()));
                    }
                    #endregion
                }
                // Reached after either path completes; any failure jumps to the catch instead.
                ShowMsg("采购退货信息保存成功！");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        // 库存更新参数：商品代码末位为规格编号
        private GPParameter[] StockParameters(decimal amount, string goodsId)
        {
            // Builds the three parameters the TBMenuSpeck updates use.
            GPParameter[] p = new GPParameter[3];
            p[0] = new GPParameter("@Amount", amount);
            // For a code such as "A0013", MenuID becomes "A001" and SpeckID becomes 3; a code
            // whose last character is not a digit makes Convert.ToInt32 throw into the caller's
            // catch.
            p[1] = new GPParameter("@MenuID", goodsId.Substring(0, goodsId.Length - 1));
            p[2] = new GPParameter("@SpeckID", Convert.ToInt32(goodsId.Substring(goodsId.Length - 1)));
            return p;
        }

        #region 查询菜谱
        /// <summary>
        /// Every change to the query text reruns the goods query, so the left grid filters as the
        /// user types.
        /// </summary>
        private void txtQueryID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                GetGoodsInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void gvGoods1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gvGoods1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Skipped while loading, so values placed in cells during Load are not checked.
            if (flag == 0)
            {
                // Clears any earlier row error before checking the new value.
                gvGoods1.Rows[e.RowIndex].ErrorText = "";
                decimal c;
                if (gvGoods1.Columns[e.ColumnIndex].Name == "CPrice0")
                {
                    // A price must parse and must not be negative; zero is allowed, and cancelling
                    // keeps the cell in edit.
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out c) || c < 0)
                    {
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "价格不能小于0！";
                    }
                }
                // 数量判定
                else if (gvGoods1.Columns[e.ColumnIndex].Name == "Amount")
                {
                    // A quantity must parse and be greater than zero.
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out c) || c <= 0)
                    {
                        e.Cancel = true;
                        gvGoods1.Rows[e.RowIndex].ErrorText = "数量必须要大于0！";
                    }
                }
            }
        }

    }
}
