/*
 * Windows Forms screen that lists stock transfer manifests (IDs starting with DB) within a date
 * range and shows the goods lines of the selected one. GetAllocation fills the upper grid
 * gvManifest from TBManifest, then GetManifestList fills gvList from TBManifestList for
 * gvManifest's current row, so every full refresh calls them in that order. The range comes from
 * the two date pickers or from the preset labels in pnlDate. Load, query, preset clicks and the
 * return from the AllocationS dialog rerun both steps, while a single row click reruns only the
 * second. Deleting a manifest runs stock updates on TBMenuSpeck for each shown line and removes
 * the header and its lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.StockInfo
{
    /// <summary>
    /// 调拨管理主界面类
    /// </summary>
    public class AllocationM1 : BaseForm
    {
        /// <summary>
        /// tsBtn0 holds the new, edit and delete buttons; btnEdit starts hidden, and GetAllocation
        /// enables or disables btnEdit and btnDel by whether any manifest is listed.
        /// </summary>
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        /// <summary>
        /// gvList shows the goods lines of the selected manifest with a summary row totalling the
        /// Amount and Price columns; the delete handler reads its rows and btnExcel exports it.
        /// </summary>
        GridViewSummary gvList;
        /// <summary>
        /// gvManifest lists the manifest headers; its current row decides which lines gvList shows
        /// and which manifest edit, double-click and delete act on.
        /// </summary>
        DataGridView gvManifest;
        DataGridViewTextBoxColumn ManifestID;
        DataGridViewTextBoxColumn InDate;
        DataGridViewTextBoxColumn InUser;
        DataGridViewTextBoxColumn OutDepot;
        DataGridViewTextBoxColumn InDepot;
        DataGridViewTextBoxColumn aoutoColumn;
        private GroupBox gbGoods;
        private Button btnFind;
        /// <summary>
        /// pnlDate is the hidden popup of preset range labels; btnDate shows it, and a preset click
        /// or a query hides it again.
        /// </summary>
        private Panel pnlDate;
        private Label lbMonth1;
        private Label lbQianDay;
        private Label lbMonth2;
        private Label lbWeek1;
        private Label lbMonth3;
        private Label lbYesterday;
        private Label lbToDay;
        private Label lbEndDate;
        private Label lbStrDate;
        /// <summary>
        /// strDate and endDate bound the InDate range, inclusive at both ends, that GetAllocation
        /// queries; every preset label overwrites both.
        /// </summary>
        private DateTimePicker strDate;
        private DateTimePicker endDate;
        private Button btnDate;
        private Button btnExcel;
        DataGridViewTextBoxColumn MenuID;
        DataGridViewTextBoxColumn MenuName;
        DataGridViewTextBoxColumn SPrice;
        DataGridViewTextBoxColumn Amount;
        DataGridViewTextBoxColumn Price;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        /// <summary>
        /// 相关资源清理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, after which BaseForm
            // releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TortaVo.IXVELIN.StockInfo.AllocationM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.gvList = new TortaVo.Common.Controls.GridViewSummary();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvManifest = new System.Windows.Forms.DataGridView();
            this.ManifestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutDepot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDepot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoutoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.lbStrDate = new System.Windows.Forms.Label();
            this.strDate = new System.Windows.Forms.DateTimePicker();
            this.endDate = new System.Windows.Forms.DateTimePicker();
            this.btnDate = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).BeginInit();
            this.gbGoods.SuspendLayout();
            this.pnlDate.SuspendLayout();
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
            this.tsBtn0.Location = new System.Drawing.Point(2, 2);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(215, 70);
            this.tsBtn0.TabIndex = 134;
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
            this.btnAdd.Text = "新建入库单";
            this.btnAdd.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = global::TortaVo.Properties.Resources.btnEdit00;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改采购单";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = global::TortaVo.Properties.Resources.btnDel00;
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除采购单";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.AllowUserToOrderColumns = true;
            this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID,
            this.MenuName,
            this.SPrice,
            this.Amount,
            this.Price,
            this.dataGridViewTextBoxColumn8});
            this.gvList.DisplaySumRowHeader = true;
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(0, 16);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvList.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(811, 194);
            this.gvList.SummaryColumns = new string[] {
        "Amount",
        "Price"};
            this.gvList.SummaryRowBackColor = System.Drawing.Color.Khaki;
            this.gvList.SummaryRowSpace = 0;
            this.gvList.SummaryRowVisible = true;
            this.gvList.SumRowHeaderText = "";
            this.gvList.SumRowHeaderTextBold = false;
            this.gvList.TabIndex = 132;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "菜品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 200;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle4.Format = "N2";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle5;
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.Price.DefaultCellStyle = dataGridViewCellStyle1;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // gvManifest
            // 
            this.gvManifest.AllowUserToAddRows = false;
            this.gvManifest.AllowUserToDeleteRows = false;
            this.gvManifest.AllowUserToOrderColumns = true;
            this.gvManifest.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvManifest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvManifest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ManifestID,
            this.InDate,
            this.InUser,
            this.OutDepot,
            this.InDepot,
            this.aoutoColumn});
            this.gvManifest.EnableHeadersVisualStyles = false;
            this.gvManifest.Location = new System.Drawing.Point(2, 60);
            this.gvManifest.MultiSelect = false;
            this.gvManifest.Name = "gvManifest";
            this.gvManifest.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvManifest.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gvManifest.RowHeadersVisible = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.gvManifest.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.gvManifest.RowTemplate.Height = 23;
            this.gvManifest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvManifest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvManifest.Size = new System.Drawing.Size(811, 233);
            this.gvManifest.TabIndex = 145;
            this.gvManifest.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseClick);
            this.gvManifest.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseDoubleClick);
            // 
            // ManifestID
            // 
            this.ManifestID.DataPropertyName = "ManifestID";
            this.ManifestID.HeaderText = "货单编号";
            this.ManifestID.Name = "ManifestID";
            this.ManifestID.ReadOnly = true;
            this.ManifestID.Width = 120;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "调拨日期";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 120;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "调拨职工";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 120;
            // 
            // OutDepot
            // 
            this.OutDepot.DataPropertyName = "OutDepot";
            this.OutDepot.HeaderText = "调出仓库";
            this.OutDepot.Name = "OutDepot";
            this.OutDepot.ReadOnly = true;
            this.OutDepot.Width = 120;
            // 
            // InDepot
            // 
            this.InDepot.DataPropertyName = "InDepot";
            this.InDepot.HeaderText = "调入仓库";
            this.InDepot.Name = "InDepot";
            this.InDepot.ReadOnly = true;
            this.InDepot.Width = 120;
            // 
            // aoutoColumn
            // 
            this.aoutoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.aoutoColumn.HeaderText = "";
            this.aoutoColumn.Name = "aoutoColumn";
            this.aoutoColumn.ReadOnly = true;
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.gvList);
            this.gbGoods.Location = new System.Drawing.Point(3, 301);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(811, 210);
            this.gbGoods.TabIndex = 146;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(684, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 142;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = System.Drawing.Color.White;
            this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lbMonth1);
            this.pnlDate.Controls.Add(this.lbQianDay);
            this.pnlDate.Controls.Add(this.lbMonth2);
            this.pnlDate.Controls.Add(this.lbWeek1);
            this.pnlDate.Controls.Add(this.lbMonth3);
            this.pnlDate.Controls.Add(this.lbYesterday);
            this.pnlDate.Controls.Add(this.lbToDay);
            this.pnlDate.Location = new System.Drawing.Point(555, 42);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 143;
            this.pnlDate.Visible = false;
            // 
            // lbMonth1
            // 
            this.lbMonth1.Location = new System.Drawing.Point(2, 96);
            this.lbMonth1.Name = "lbMonth1";
            this.lbMonth1.Size = new System.Drawing.Size(100, 23);
            this.lbMonth1.TabIndex = 18;
            this.lbMonth1.Text = "最近一个月";
            this.lbMonth1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth1.Click += new System.EventHandler(this.label_Click);
            // 
            // lbQianDay
            // 
            this.lbQianDay.Location = new System.Drawing.Point(3, 50);
            this.lbQianDay.Name = "lbQianDay";
            this.lbQianDay.Size = new System.Drawing.Size(100, 23);
            this.lbQianDay.TabIndex = 3;
            this.lbQianDay.Text = "前天";
            this.lbQianDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbQianDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbQianDay.Click += new System.EventHandler(this.label_Click);
            // 
            // lbMonth2
            // 
            this.lbMonth2.Location = new System.Drawing.Point(2, 119);
            this.lbMonth2.Name = "lbMonth2";
            this.lbMonth2.Size = new System.Drawing.Size(100, 23);
            this.lbMonth2.TabIndex = 17;
            this.lbMonth2.Text = "本月";
            this.lbMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth2.Click += new System.EventHandler(this.label_Click);
            // 
            // lbWeek1
            // 
            this.lbWeek1.Location = new System.Drawing.Point(3, 73);
            this.lbWeek1.Name = "lbWeek1";
            this.lbWeek1.Size = new System.Drawing.Size(100, 23);
            this.lbWeek1.TabIndex = 2;
            this.lbWeek1.Text = "最近7天";
            this.lbWeek1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbWeek1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbWeek1.Click += new System.EventHandler(this.label_Click);
            // 
            // lbMonth3
            // 
            this.lbMonth3.Location = new System.Drawing.Point(3, 142);
            this.lbMonth3.Name = "lbMonth3";
            this.lbMonth3.Size = new System.Drawing.Size(100, 23);
            this.lbMonth3.TabIndex = 16;
            this.lbMonth3.Text = "上月";
            this.lbMonth3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMonth3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbMonth3.Click += new System.EventHandler(this.label_Click);
            // 
            // lbYesterday
            // 
            this.lbYesterday.Location = new System.Drawing.Point(4, 27);
            this.lbYesterday.Name = "lbYesterday";
            this.lbYesterday.Size = new System.Drawing.Size(100, 23);
            this.lbYesterday.TabIndex = 1;
            this.lbYesterday.Text = "昨天";
            this.lbYesterday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbYesterday.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbYesterday.Click += new System.EventHandler(this.label_Click);
            // 
            // lbToDay
            // 
            this.lbToDay.BackColor = System.Drawing.Color.Gainsboro;
            this.lbToDay.Location = new System.Drawing.Point(4, 4);
            this.lbToDay.Name = "lbToDay";
            this.lbToDay.Size = new System.Drawing.Size(100, 23);
            this.lbToDay.TabIndex = 0;
            this.lbToDay.Text = "今天";
            this.lbToDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbToDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbToDay.Click += new System.EventHandler(this.label_Click);
            // 
            // lbEndDate
            // 
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.Location = new System.Drawing.Point(480, 20);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(68, 24);
            this.lbEndDate.TabIndex = 137;
            this.lbEndDate.Text = "结束日期";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStrDate
            // 
            this.lbStrDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStrDate.Location = new System.Drawing.Point(310, 20);
            this.lbStrDate.Name = "lbStrDate";
            this.lbStrDate.Size = new System.Drawing.Size(68, 24);
            this.lbStrDate.TabIndex = 135;
            this.lbStrDate.Text = "开始日期";
            this.lbStrDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // strDate
            // 
            this.strDate.CustomFormat = "yyyy-MM-dd";
            this.strDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.strDate.Location = new System.Drawing.Point(384, 20);
            this.strDate.Name = "strDate";
            this.strDate.Size = new System.Drawing.Size(90, 21);
            this.strDate.TabIndex = 136;
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "yyyy-MM-dd";
            this.endDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDate.Location = new System.Drawing.Point(555, 20);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(90, 21);
            this.endDate.TabIndex = 138;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = global::TortaVo.Properties.Resources.ComboIcon;
            this.btnDate.Location = new System.Drawing.Point(643, 20);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 139;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnExcel.BackgroundImage = global::TortaVo.Properties.Resources.btnExcel0;
            this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcel.FlatAppearance.BorderSize = 0;
            this.btnExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.ForeColor = System.Drawing.Color.Transparent;
            this.btnExcel.Location = new System.Drawing.Point(759, 6);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(54, 49);
            this.btnExcel.TabIndex = 191;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.MouseLeave += new System.EventHandler(this.btnExcel_MouseLeave);
            this.btnExcel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExcel_MouseMove);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // AllocationM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 512);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.gvManifest);
            this.Controls.Add(this.tsBtn0);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.lbStrDate);
            this.Controls.Add(this.strDate);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.btnDate);
            this.Name = "AllocationM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AllocationM";
            this.Load += new System.EventHandler(this.AllocationM_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).EndInit();
            this.gbGoods.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 必要的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        int showGrid = 0;
        /// <summary>
        /// 构造方法
        /// </summary>
        public AllocationM1()
        {
            // Builds the controls and wires every handler, including Load; DateTimePicker values
            // default to the current date, so the first listing covers manifests dated today.
            InitializeComponent();
        }
        #region "调拨界面显示及数据操作"
        /// <summary>
        /// 调拨界面显示及数据操作
        /// </summary>
        private void AllocationM_Load(object sender, EventArgs e)
        {
            try
            {

                // GetAllocation must run first because GetManifestList reads
                // gvManifest.CurrentRow, which only reflects the new headers once they are bound.
                GetAllocation(); //得到调拨单列表

                GetManifestList(); //得到调拨单商品列表

            }
            catch (Exception lError)
            {
                // Both helpers rethrow whatever they catch, so a database error from either one
                // surfaces here as a single message box.
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 查询当前所有调拨单信息
        /// </summary>
        private void GetAllocation()
        {
            try
            {

                // With AutoGenerateColumns on, result fields bind to the designer columns whose
                // DataPropertyName matches, and any other field gets a generated column.
                gvManifest.AutoGenerateColumns = true;
                // InDate's first ten characters are compared as text with the yyyy-MM-dd picker
                // values, which sorts correctly because that format runs from year to day; depot
                // code '00' is shown as 总仓库, other codes are looked up in TBPlace, and
                // ParamInfo.LANGUAGE_FLAG is appended to the UserName and PlaceName columns to
                // pick the name column.
                strCom = "SELECT ManifestID,SUBSTR(InDate,1,10) InDate," +
                         "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBManifest.InUser) InUser," +
                         "CASE OutDepot WHEN '00' THEN '总仓库' ELSE (SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBManifest.OutDepot) END OutDepot," +
                         "CASE InDepot WHEN '00' THEN '总仓库' ELSE (SELECT PlaceName" + ParamInfo.LANGUAGE_FLAG + " FROM TBPlace WHERE PlaceID=TBManifest.InDepot) END InDepot " +
                         "FROM TBManifest WHERE SUBSTR(ManifestID,1,2)='DB' AND SUBSTR(InDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND " +
                         "SUBSTR(InDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "' ORDER BY InDate DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
                // With no rows there is nothing to edit or delete, so both buttons are disabled
                // until a later query returns rows.
                if (gvManifest.Rows.Count == 0)
                {
                    btnDel.Enabled = false;

                    btnEdit.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;

                    btnEdit.Enabled = true;
                }
            }
            catch (Exception lError)
            {
                throw lError;
            }
        }
        /// <summary>
        /// 查询当前所有调拨商品信息
        /// </summary>
        private void GetManifestList()
        {
            try
            {
                DataTable dTable;
                // The cast assumes gvList was bound to a DataTable by an earlier call; clearing
                // its rows empties the lines grid while keeping the binding, and if gvList was
                // never bound there is nothing to clear.
                if (gvManifest.Rows.Count == 0)
                {
                    if (gvList.DataSource != null)
                    {
                        dTable = (DataTable)gvList.DataSource;
                        dTable.Rows.Clear();
                    }
                    return;
                }
                // A manifest list that has rows can still have no current row, and the lines grid
                // is emptied the same way then.
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        dTable = (DataTable)gvList.DataSource;
                        dTable.Rows.Clear();
                    }
                    return;
                }
                // The selected ManifestID is placed inside a quoted SQL literal with single quotes
                // doubled, so O'K becomes O''K; the menu name comes from ViewMenuList with the
                // same language suffix.
                strCom = "SELECT MenuID,(SELECT  MenuName" + ParamInfo.LANGUAGE_FLAG + " FROM ViewMenuList WHERE MenuID=TBManifestList.MenuID) MenuName," +
                         "Amount FROM TBManifestList WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                gvList.DataSource = SqlHelper.ExecuteTables(strCom);

            }
            catch (Exception lError)
            {
                throw lError;
            }
        }
        #endregion
        #region "查询日期选择"

        #region "鼠标事件"
        /// <summary>
        /// 查询方式
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {

                // BringToFront is needed because gvManifest, added to Controls earlier, overlaps
                // the panel's area and would otherwise draw over it.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception lError)
            {
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            // All seven preset labels are reset to white before the one under the mouse is
            // highlighted, so only one is highlighted at a time; lbToDay starts highlighted.
            this.lbToDay.BackColor = Color.White;
            this.lbYesterday.BackColor = Color.White;
            this.lbQianDay.BackColor = Color.White;
            this.lbWeek1.BackColor = Color.White;
            this.lbMonth1.BackColor = Color.White;
            this.lbMonth2.BackColor = Color.White;
            this.lbMonth3.BackColor = Color.White;
            Label lb = (Label)sender;
            lb.BackColor = Color.Gainsboro;
        }
        private void label_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            #region "日期处理"
            // Each preset sets its dates at midnight, because formatting Now as yyyy-MM-dd and
            // parsing it back drops the time of day.
            if (lb.Name == "lbToDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            else if (lb.Name == "lbYesterday")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            else if (lb.Name == "lbQianDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            else if (lb.Name == "lbWeek1")
            {
                // lbWeek1 runs from today minus 7 days through today, which is eight calendar days
                // counting both ends.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths clamps to the last valid day, so on the 31st of a month that follows a
                // 30-day month the start becomes the 30th of that month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            else if (lb.Name == "lbMonth2")
            {
                // The yyyy-MM-01 format pins the day to 1, giving the first of the current month
                // as the start.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetAllocation();
            }
            else if (lb.Name == "lbMonth3")
            {
                // lbMonth3 covers the previous month: the start is the 1st of last month, and the
                // end is one day before the 1st of this month, which is last month's final day,
                // such as the 28th, 30th or 31st.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);
                GetAllocation();
            }
            #endregion
            // This runs after any label click, including one whose name matches no preset, in
            // which case the range and manifest list stay as they were.
            this.pnlDate.Visible = false;
            GetManifestList();
        }
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            pnlDate.Visible = false;
            showGrid = 0;
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // A query uses whatever the pickers hold, so dates typed in by hand work without
                // choosing a preset.
                this.pnlDate.Visible = false;
                GetAllocation(); //得到调拨单列表
                GetManifestList(); //得到调拨单商品列表
            }
            catch (Exception lError)
            {
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
        #region "调拨单新增"
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {

                // AllocationS is shown modally and both grids are requeried after it closes, so a
                // saved manifest appears in the lists.
                AllocationS frm = new AllocationS("");
                string err = frm.ShowDialog().ToString();
                if (err.Trim() != "")
                {
                    GetAllocation(); //得到调拨单列表
                    GetManifestList(); //得到调拨单商品列表
                }
            }
            catch (Exception lError)
            {
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region "调拨单编辑"
        #region "编辑方式"
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }

                // Opens the same dialog for the current row's ManifestID, then requeries both
                // grids.
                AllocationS frm = new AllocationS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string err = frm.ShowDialog().ToString();
                if (err.Trim() != "")
                {
                    GetAllocation(); //得到调拨单列表
                    GetManifestList(); //得到调拨单商品列表
                }
            }
            catch (Exception lError)
            {
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region "调拨单单击选择调拨单明细"
        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click can arrive while no row is current; the lines grid is then emptied
                // instead of queried.
                if (gvManifest.CurrentRow == null)
                {
                    if (gvList.DataSource != null)
                    {
                        DataTable dTable = (DataTable)gvList.DataSource;
                        dTable.Rows.Clear();
                    }
                    return;
                }

                GetManifestList();
            }
            catch (Exception lError)
            {
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the same as btnEdit; since InitializeComponent makes btnEdit invisible,
        /// double-clicking a row is the visible way to open a manifest for editing.
        /// </summary>
        private void gvManifest_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }

                AllocationS frm = new AllocationS(gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString());
                string err = frm.ShowDialog().ToString();
                if (err.Trim() != "")
                {
                    GetAllocation(); //得到调拨单列表
                    GetManifestList(); //得到调拨单商品列表
                }
            }
            catch (Exception lError)
            {
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
        #region "调拨单锁定及删除"
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvManifest.CurrentRow == null)
                {
                    ShowMsg("请选择要进行删除的调拨单信息！");
                    return;
                }

                if (MessageBox.Show("您确实要删除此调拨单信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The header is read again first; if the manifest is no longer in TBManifest
                    // the handler returns without touching stock or lines.
                    strCom = "SELECT * FROM TBManifest WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    DataTable dTable = SqlHelper.ExecuteTables(strCom);
                    if (dTable.Rows.Count == 0) { return; }

                    strCom = "DELETE FROM TBManifest WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);

                    // The stock updates use gvList's rows, which GetManifestList loaded for the
                    // current gvManifest row, so the lines grid has to match the selected manifest
                    // when Delete is pressed.
                    for (int i = 0; i < gvList.Rows.Count; i++) // 增加删除的调出库存
                    {
                        // Converting and printing with the invariant culture keeps a dot in the
                        // SQL text, so 1.5 stays 1.5 rather than 1,5 under a comma-decimal
                        // culture.
                        string amount = Convert.ToDecimal(gvList.Rows[i].Cells["Amount"].Value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                        // TBMenuSpeck rows are matched by MenuID and SpeckID joined with ||,
                        // compared with the line's MenuID value with quotes doubled.
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock+" + amount + " WHERE " +
                                 "MenuID || SpeckID='" + gvList.Rows[i].Cells["MenuID"].Value.ToString().Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                        // 删除的调入库存
                        strCom = "UPDATE TBMenuSpeck SET Stock=Stock-" + amount + " WHERE " +
                                 "MenuID || SpeckID='" + gvList.Rows[i].Cells["MenuID"].Value.ToString().Replace("'", "''") + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                    }
                    // The lines are removed after the stock loop has read them from the grid; the
                    // requery then empties gvList if no manifest remains in the range.
                    strCom = "DELETE FROM TBManifestList WHERE ManifestID='" + gvManifest.CurrentRow.Cells["ManifestID"].Value.ToString().Replace("'", "''") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);
                    ShowMsg("调拨单信息删除成功！");
                    GetAllocation(); //得到调拨单列表
                    GetManifestList(); //得到调拨单商品列表
                }
            }
            catch (Exception lError)
            {
                MessageBox.Show(lError.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the pointer leaves; btnFind_MouseMove below sets the
            // hover image.
            btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // Focus entering btnFind is passed on to strDate, so keyboard focus moves to the start
            // picker instead of staying on the image button.
            strDate.Focus();
        }

        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            // Same hover image swap as btnFind, using the Excel images.
            btnExcel.BackgroundImage = Properties.Resources.btnExcel0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            btnExcel.BackgroundImage = Properties.Resources.btnExcel1;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports gvList, the goods lines of the selected manifest, not the manifest list
            // above it.
            DataGridViewToExcel.DataGridviewShowToExcel(gvList, false);
        }
    }
}
