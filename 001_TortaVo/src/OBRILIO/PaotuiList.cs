/*
 * Shows delivery bills from TBWaimaiList for a chosen date range and delivery state, and lists the
 * dish lines of whichever bill is selected. GetConsumMain fills the upper grid gvManifest, and
 * GetConsumList then fills the lower grid gvConsum from TBEndConsumList for the bill in
 * gvManifest's current row, so the two must run in that order. Both write their SQL into the
 * shared strCom field before running it through SqlHelper. Link cells in each bill row open a
 * state dialog, open a rating dialog, or post the bill to a remote service so riders can grab it.
 * The toolbar button builds a checkout slip from TBCheckIn and TBEndConsumList and hands it to
 * PrintCheckOutTag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Collections.Specialized;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 在线外卖单列表
    /// </summary>
    public class PaotuiList : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.Button btnFind;
        /// <summary>
        /// Drop-down of quick date ranges; hidden until btnDate is clicked and hidden again after a
        /// range is picked.
        /// </summary>
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.Label lbQianDay;
        private System.Windows.Forms.Label lbMonth2;
        private System.Windows.Forms.Label lbWeek1;
        private System.Windows.Forms.Label lbMonth3;
        private System.Windows.Forms.Label lbYesterday;
        private System.Windows.Forms.Label lbToDay;
        private System.Windows.Forms.Label lbEndDate;
        private System.Windows.Forms.Label lbStrDate;
        /// <summary>
        /// Start and end of the day range that GetConsumMain filters on; both show and are read as
        /// yyyy-MM-dd, so any time part is ignored.
        /// </summary>
        private System.Windows.Forms.DateTimePicker strDate;
        private System.Windows.Forms.DateTimePicker endDate;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.GroupBox gbGoods;
        /// <summary>
        /// Lower grid of dish lines for the selected bill, filled only by GetConsumList.
        /// </summary>
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        /// <summary>
        /// Upper grid of bills; its current row drives GetConsumList and the print slip, and its
        /// hidden guid and openID cells drive the link columns.
        /// </summary>
        private System.Windows.Forms.DataGridView gvManifest;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Adds;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tel;
        private System.Windows.Forms.DataGridViewLinkColumn States;
        private System.Windows.Forms.DataGridViewTextBoxColumn paotuiNM;
        private System.Windows.Forms.DataGridViewLinkColumn Pingjia;
        private System.Windows.Forms.DataGridViewLinkColumn Qiangdan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Idate;
        /// <summary>
        /// Hidden key column; the state dialog and the grab request find the TBWaimaiList row
        /// through this value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn guid;
        private Label label1;
        /// <summary>
        /// The item index is turned into a state code by subtracting one, so it must stay in the
        /// same order as the CASE in GetConsumMain: index 1 is state 0, index 5 is state 4, and
        /// index 0 applies no filter.
        /// </summary>
        private ComboBox cmbStates;
        /// <summary>
        /// Hidden column; a blank value blocks the rating link, otherwise it is passed to the
        /// rating dialog.
        /// </summary>
        private DataGridViewTextBoxColumn openID;
        private DataGridViewTextBoxColumn AutoCol;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the first query runs later, in the Load handler.
        /// </summary>
        public PaotuiList()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Lets the base form release its own resources after this form's components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.TableID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvManifest = new System.Windows.Forms.DataGridView();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Adds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.States = new System.Windows.Forms.DataGridViewLinkColumn();
            this.paotuiNM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pingjia = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Qiangdan = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Idate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbStates = new System.Windows.Forms.ComboBox();
            this.pnlDate.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnQuery0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(864, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(60, 60);
            this.btnFind.TabIndex = 151;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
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
            this.pnlDate.Location = new System.Drawing.Point(710, 43);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 152;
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
            this.lbEndDate.Location = new System.Drawing.Point(635, 21);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(68, 24);
            this.lbEndDate.TabIndex = 148;
            this.lbEndDate.Text = "结束日期";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStrDate
            // 
            this.lbStrDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStrDate.Location = new System.Drawing.Point(465, 21);
            this.lbStrDate.Name = "lbStrDate";
            this.lbStrDate.Size = new System.Drawing.Size(68, 24);
            this.lbStrDate.TabIndex = 146;
            this.lbStrDate.Text = "开始日期";
            this.lbStrDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // strDate
            // 
            this.strDate.CustomFormat = "yyyy-MM-dd";
            this.strDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.strDate.Location = new System.Drawing.Point(539, 21);
            this.strDate.Name = "strDate";
            this.strDate.Size = new System.Drawing.Size(90, 21);
            this.strDate.TabIndex = 147;
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "yyyy-MM-dd";
            this.endDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDate.Location = new System.Drawing.Point(710, 21);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(90, 21);
            this.endDate.TabIndex = 149;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = global::TortaVo.Properties.Resources.ComboIcon;
            this.btnDate.Location = new System.Drawing.Point(798, 21);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 150;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(60, 60);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(965, 67);
            this.toolStrip1.TabIndex = 155;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.Image = global::TortaVo.Properties.Resources.btnTagPrint0;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(64, 64);
            this.btnPrint.Text = "顾客开单";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // gbGoods
            // 
            this.gbGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGoods.Controls.Add(this.gvConsum);
            this.gbGoods.Location = new System.Drawing.Point(2, 370);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(956, 200);
            this.gbGoods.TabIndex = 157;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "商品信息";
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.TableID1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.ZPrice,
            this.Counts,
            this.dataGridViewTextBoxColumn4,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InUser,
            this.Column1});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(0, 20);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(956, 176);
            this.gvConsum.TabIndex = 17;
            // 
            // TableID1
            // 
            this.TableID1.DataPropertyName = "TableID1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TableID1.DefaultCellStyle = dataGridViewCellStyle3;
            this.TableID1.HeaderText = "餐台号";
            this.TableID1.Name = "TableID1";
            this.TableID1.ReadOnly = true;
            this.TableID1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "MenuName";
            this.dataGridViewTextBoxColumn2.HeaderText = "名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "SPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N1";
            dataGridViewCellStyle4.NullValue = "0";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.HeaderText = "单价";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ZPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.ZPrice.HeaderText = "折后单价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            this.ZPrice.Width = 80;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N1";
            dataGridViewCellStyle6.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle6;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Price";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N1";
            dataGridViewCellStyle7.NullValue = "0";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn4.HeaderText = "金额";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle8;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 80;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            this.UnitName.Width = 60;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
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
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "数量";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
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
            this.gvManifest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvManifest.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvManifest.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gvManifest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvManifest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputID,
            this.Adds,
            this.Tel,
            this.States,
            this.paotuiNM,
            this.Pingjia,
            this.Qiangdan,
            this.Idate,
            this.guid,
            this.openID,
            this.AutoCol});
            this.gvManifest.EnableHeadersVisualStyles = false;
            this.gvManifest.Location = new System.Drawing.Point(2, 75);
            this.gvManifest.MultiSelect = false;
            this.gvManifest.Name = "gvManifest";
            this.gvManifest.ReadOnly = true;
            this.gvManifest.RowHeadersVisible = false;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.gvManifest.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.gvManifest.RowTemplate.Height = 23;
            this.gvManifest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvManifest.Size = new System.Drawing.Size(956, 289);
            this.gvManifest.TabIndex = 158;
            this.gvManifest.SelectionChanged += new System.EventHandler(this.gvManifest_SelectionChanged);
            this.gvManifest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvManifest_CellContentClick);
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputID.DefaultCellStyle = dataGridViewCellStyle11;
            this.InputID.HeaderText = "账单号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            // 
            // Adds
            // 
            this.Adds.DataPropertyName = "Adds";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Adds.DefaultCellStyle = dataGridViewCellStyle12;
            this.Adds.HeaderText = "送餐地址";
            this.Adds.Name = "Adds";
            this.Adds.ReadOnly = true;
            this.Adds.Width = 260;
            // 
            // Tel
            // 
            this.Tel.DataPropertyName = "Tel";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "f";
            dataGridViewCellStyle13.NullValue = null;
            this.Tel.DefaultCellStyle = dataGridViewCellStyle13;
            this.Tel.HeaderText = "送餐电话";
            this.Tel.Name = "Tel";
            this.Tel.ReadOnly = true;
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.States.DefaultCellStyle = dataGridViewCellStyle14;
            this.States.HeaderText = "状态";
            this.States.Name = "States";
            this.States.ReadOnly = true;
            this.States.Text = "";
            this.States.Width = 70;
            // 
            // paotuiNM
            // 
            this.paotuiNM.DataPropertyName = "paotuiNM";
            this.paotuiNM.HeaderText = "抢单人员";
            this.paotuiNM.Name = "paotuiNM";
            this.paotuiNM.ReadOnly = true;
            this.paotuiNM.Width = 140;
            // 
            // Pingjia
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pingjia.DefaultCellStyle = dataGridViewCellStyle15;
            this.Pingjia.HeaderText = "评价跑腿";
            this.Pingjia.Name = "Pingjia";
            this.Pingjia.ReadOnly = true;
            this.Pingjia.Text = "评价跑腿";
            this.Pingjia.UseColumnTextForLinkValue = true;
            this.Pingjia.Width = 70;
            // 
            // Qiangdan
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Qiangdan.DefaultCellStyle = dataGridViewCellStyle16;
            this.Qiangdan.HeaderText = "参与抢单";
            this.Qiangdan.Name = "Qiangdan";
            this.Qiangdan.ReadOnly = true;
            this.Qiangdan.Text = "参与抢单";
            this.Qiangdan.UseColumnTextForLinkValue = true;
            this.Qiangdan.Width = 70;
            // 
            // Idate
            // 
            this.Idate.DataPropertyName = "InDate";
            this.Idate.HeaderText = "下单时间";
            this.Idate.Name = "Idate";
            this.Idate.ReadOnly = true;
            this.Idate.Width = 110;
            // 
            // guid
            // 
            this.guid.DataPropertyName = "guid";
            this.guid.HeaderText = "guid";
            this.guid.Name = "guid";
            this.guid.ReadOnly = true;
            this.guid.Visible = false;
            // 
            // openID
            // 
            this.openID.DataPropertyName = "openID";
            this.openID.HeaderText = "openID";
            this.openID.Name = "openID";
            this.openID.ReadOnly = true;
            this.openID.Visible = false;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(307, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 159;
            this.label1.Text = "状态";
            // 
            // cmbStates
            // 
            this.cmbStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStates.FormattingEnabled = true;
            this.cmbStates.Items.AddRange(new object[] {
            "全部",
            "未参与",
            "抢单中",
            "已抢单",
            "结束送餐",
            "取消订单"});
            this.cmbStates.Location = new System.Drawing.Point(342, 21);
            this.cmbStates.Name = "cmbStates";
            this.cmbStates.Size = new System.Drawing.Size(116, 20);
            this.cmbStates.TabIndex = 160;
            // 
            // PaotuiList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 576);
            this.Controls.Add(this.cmbStates);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gvManifest);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.lbStrDate);
            this.Controls.Add(this.strDate);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "PaotuiList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看外卖信息";
            this.Load += new System.EventHandler(this.PaotuiList_Load);
            this.pnlDate.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManifest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region date
        /// <summary>
        /// Swaps the query button back to its idle image when the pointer leaves; btnFind_MouseMove
        /// sets the hover image.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnQuery0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = TortaVo.Properties.Resources.btnQuery1;
        }

        /// <summary>
        /// Shared hover handler for all seven range labels: every label is reset to white and only
        /// the one under the pointer is shaded, so at most one stays highlighted.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            lbToDay.BackColor = Color.White;
            lbYesterday.BackColor = Color.White;
            lbQianDay.BackColor = Color.White;
            lbWeek1.BackColor = Color.White;
            lbMonth1.BackColor = Color.White;
            lbMonth2.BackColor = Color.White;
            lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        private void label_Click(object sender, EventArgs e)
        {
            // Shared click handler for the seven range labels; the range is picked by the
            // control's Name, so renaming a label in the designer silently drops its branch.
            Label lb = (Label)sender;
            if (lb.Name == "lbToDay")
            {
                // Formatting to yyyy-MM-dd and parsing back removes the time part, so the picker
                // holds midnight of today.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbYesterday")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbQianDay")
            {
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbWeek1")
            {
                // Eight calendar days are included, because GetConsumMain treats both ends as
                // inclusive: the day seven days back through today.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth1")
            {
                // AddMonths clamps to the last valid day, so from the 31st of a month the start
                // becomes the 30th when the previous month has 30 days.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth2")
            {
                // The format string puts a literal 01 in place of the day, giving the first of the
                // current month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth3")
            {
                // Last month's range: start is the first of the previous month, and end is the
                // first of this month minus one day, the last day of the previous month. On the
                // 15th of any month this covers the whole preceding month.
                strDate.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01"));
                endDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);
                GetConsumMain();
            }
            // Runs after any label, so the panel closes and the detail grid follows the newly
            // loaded bill list.
            pnlDate.Visible = false;
            GetConsumList();
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example O'Neil
        /// becomes O''Neil, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Reloads the bill grid for the range in strDate and endDate and the state picked in
        /// cmbStates.
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                // SUBSTR takes the first ten characters of inDate and compares them as text with
                // the pickers' yyyy-MM-dd values, so both end days are included whole. The CASE
                // turns state codes 0 to 4 into labels, and any other code gives NULL.
                strCom = "SELECT InputID,Adds,Tel,CASE States WHEN 0 THEN '未参与' WHEN 1 THEN '抢单中' WHEN 2 THEN '已抢单' WHEN 3 THEN '结束' WHEN 4 THEN '取消' END States,paotuiNM,inDate ,guid,openID FROM TBWaimaiList WHERE SUBSTR(inDate,1,10)>='" + strDate.Value.ToString("yyyy-MM-dd") + "' AND SUBSTR(inDate,1,10)<='" + endDate.Value.ToString("yyyy-MM-dd") + "' ";
                if (cmbStates.SelectedIndex > 0)
                {
                    // Selecting 已抢单 (index 3) adds "and states=2"; index 0 (全部) adds nothing.
                    strCom += " and states=" + Convert.ToString(cmbStates.SelectedIndex - 1);
                }
                // Newest bills first, so the first row, usually current after binding, is the
                // latest order.
                strCom += " ORDER BY inDate DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception e)
            {
                // The error is not shown here; it goes to the caller, which is either a handler
                // with a message box or btnFind_Click, which has none.
                throw e;
            }
        }

        /// <summary>
        /// Fills the dish grid for the bill in gvManifest's current row, or clears it when there
        /// are no bills.
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // With no bills there is no current row to read an InputID from, so the grid is
                // cleared and the method stops.
                if (gvManifest.Rows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }
                // Per-line values come from subqueries keyed on the line's own columns. Price is
                // ZPrice*Counts*CountFlag, so a CountFlag of 0 or -1 shows the line as zero or
                // negative. ParamInfo.LANGUAGE_FLAG is added to each looked-up column name, and
                // BuyFlagName matches only the first character of BuyFlag.
                strCom = "SELECT (SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID1, MenuName,SPrice,ZPrice, Counts,ZPrice*Counts*CountFlag Price," +
                        "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                        "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName," +
                        "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName," +
                        "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE InputID='" + SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString()) + "' ORDER BY OrderNo";
                // An empty result gives an empty grid; any error, such as a missing current row,
                // is shown in a message box and not thrown on.
                gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region event
        /// <summary>
        /// Toggles the range panel; when shown it is brought to the front so it draws over
        /// gvManifest, which it overlaps.
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                if (pnlDate.Visible == true)
                {
                    pnlDate.Visible = false;
                }
                else
                {
                    pnlDate.Visible = true;
                    pnlDate.BringToFront();
                    pnlDate.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picking index 0 first means the first load has no state filter; the pickers keep their
        /// designer default values for the range.
        /// </summary>
        private void PaotuiList_Load(object sender, EventArgs e)
        {
            try
            {
                cmbStates.SelectedIndex = 0;
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// No try/catch here, so an error that GetConsumMain throws on leaves this handler
        /// unhandled.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            GetConsumMain();
            GetConsumList();
        }

        /// <summary>
        /// Each time the grid's selection changes, the dish grid is reloaded for the new current
        /// row.
        /// </summary>
        private void gvManifest_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GetConsumList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        /// <summary>
        /// Builds and prints a checkout slip for the selected bill: up to 13 header strings in
        /// strg1, plus one printable row per dish line.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is selected, so nothing is printed.
                if (gvManifest.CurrentRow == null)
                {
                    return;
                }

                DataTable tbPrintSet;
                DataRow drINew;
                tbPrintSet = CreatePrintTable(1);
                // Slots that no branch below fills stay null and are passed to PrintCheckOutTag as
                // they are.
                string[] strg1 = new string[13];

                strCom = "SELECT TableID,GuestCount,InputID,ConsumPrice,SettleType,BaseConsume,Service,SumShould,CardDisCount,DisCountType,DisCountCard,ReceivedCard,ReceivedTicket,ReceivedIC,ReceivedCredit,SuiyiDisCount,ReceivedCash,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=EndUserID) EndUserID,EndTime,GuestName,Memos FROM TBCheckIn WHERE InputID='" + SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim()) + "'";
                DataTable tbe = SqlHelper.ExecuteTables(strCom);
                // A delivery bill with no TBCheckIn row cannot be printed; the user sees a message
                // and nothing is sent to the printer.
                if (tbe.Rows.Count == 0)
                {
                    this.ShowMsg("开单信息有误！");
                    return;
                }
                // Delivery bills keep the address and table label packed in Memos as
                // address(label), and may add ≌ with more text.
                if (tbe.Rows[0]["GuestName"].ToString() == "外卖")
                {
                    // Text before the first '(' is the address. If Memos has no '(', IndexOf
                    // returns -1, Substring throws, and the outer catch shows that exception's
                    // message.
                    string kdplace = tbe.Rows[0]["memos"].ToString().Substring(0, tbe.Rows[0]["memos"].ToString().IndexOf("("));
                    // Text after the first '(' with every ')' removed, cut at the first ≌; for
                    // Memos "A(B≌C)" the address is "A" and the label is "B".
                    string memos = tbe.Rows[0]["memos"].ToString().Substring(tbe.Rows[0]["memos"].ToString().IndexOf("(")+1).Replace(")", "");
                    if (memos.IndexOf("≌") > -1)
                    {
                        memos = memos.Split('≌')[0];
                    }
                    strg1[0] = "账单号：" + tbe.Rows[0]["InputID"].ToString().Trim();
                    strg1[1] = "餐台号：" + memos;
                    strg1[2] = "消费总额：" + Convert.ToDecimal(tbe.Rows[0]["ConsumPrice"].ToString().Trim()).ToString("0.0");
                    strg1[3] = "应付金额：" + Convert.ToDecimal(tbe.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0");
                    // The leading line break puts the address on its own line on the slip.
                    strg1[4] = "\r\n送餐地址：" + kdplace;
                }
                else
                {
                    strg1[0] = "账单号：" + tbe.Rows[0]["InputID"].ToString().Trim();
                    strg1[1] = "餐台号：" + tbe.Rows[0]["TableID"].ToString().Trim() + "   [" + tbe.Rows[0]["GuestCount"].ToString().Trim() + "位]";
                    strg1[2] = "消费 总 额：" + tbe.Rows[0]["ConsumPrice"].ToString().Trim();
                    // SettleType selects the slip layout; only code 0 itemises discounts and each
                    // kind of payment.
                    if (tbe.Rows[0]["SettleType"].ToString().Trim() == "0")
                    {
                        // Minimum charge and service fee are printed only when they are above
                        // zero, leaving slots 3 and 4 null otherwise.
                        if (Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strg1[3] = "最低 消 费：" + Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strg1[4] = "服  务  费：" + Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()).ToString("0.0");
                        }
                        strg1[5] = "应付 金 额：" + Convert.ToDecimal(tbe.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0");
                        // The discount label depends on which fields are blank: with no
                        // DisCountType it is a member-card discount, with a type but no
                        // DisCountCard it is a scheme discount, and with both it uses the combined
                        // label.
                        if (Convert.ToDecimal(tbe.Rows[0]["CardDisCount"].ToString().Trim()) > 0)
                        {
                            if (tbe.Rows[0]["DisCountType"].ToString().Trim() == "")
                            {
                                strg1[6] = "会员卡打折：" + Convert.ToDecimal(tbe.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0");
                            }
                            else if (tbe.Rows[0]["DisCountCard"].ToString().Trim() == "")
                            {
                                strg1[6] = "方案 打 折：" + Convert.ToDecimal(tbe.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0");
                            }
                            else
                            {
                                strg1[6] = "打折方案/会员卡打折：" + Convert.ToDecimal(tbe.Rows[0]["CardDisCount"].ToString().Trim()).ToString("0.0");
                            }
                        }
                        // Each payment kind gets its own fixed slot, 7 to 11, and is printed only
                        // when above zero, so the slip lists only what was used.
                        if (Convert.ToDecimal(tbe.Rows[0]["ReceivedCard"].ToString().Trim()) > 0)
                        {
                            strg1[7] = "存储卡支付：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedCard"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["ReceivedTicket"].ToString().Trim()) > 0)
                        {
                            strg1[8] = "代金券卡支付：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedTicket"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["ReceivedIC"].ToString().Trim()) > 0)
                        {
                            strg1[9] = "银行卡支付：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedIC"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["ReceivedCredit"].ToString().Trim()) > 0)
                        {
                            strg1[10] = "单位 挂 账：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedCredit"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["SuiyiDisCount"].ToString().Trim()) > 0)
                        {
                            strg1[11] = "任意 打 折：" + Convert.ToDecimal(tbe.Rows[0]["SuiyiDisCount"].ToString().Trim()).ToString("0.0");
                        }
                        // A negative cash figure is printed as 0.0 instead of its value.
                        if (Convert.ToDecimal(tbe.Rows[0]["ReceivedCash"].ToString().Trim()) < 0)
                        {
                            strg1[12] = "实收 现 金：0.0";
                        }
                        else
                        {
                            strg1[12] = "实收 现 金：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                        }
                    }
                    else if (tbe.Rows[0]["SettleType"].ToString().Trim() == "1")
                    {
                        // Codes 1 and 2 print the same lines, with ReceivedCash shown as the
                        // free-of-charge amount.
                        if (Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strg1[3] = "最低 消 费：" + Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strg1[4] = "服  务  费：" + Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()).ToString("0.0");
                        }
                        strg1[5] = "应付 金 额：" + Convert.ToDecimal(tbe.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0");
                        strg1[6] = "免单 金 额：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else if (tbe.Rows[0]["SettleType"].ToString().Trim() == "2")
                    {
                        if (Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strg1[3] = "最低 消 费：" + Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strg1[4] = "服  务  费：" + Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()).ToString("0.0");
                        }
                        strg1[5] = "应付 金 额：" + Convert.ToDecimal(tbe.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0");
                        strg1[6] = "免单 金 额：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else if (tbe.Rows[0]["SettleType"].ToString().Trim() == "3")
                    {
                        // Code 3 prints ReceivedCash as the refund amount.
                        if (Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strg1[3] = "最低 消 费：" + Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strg1[4] = "服  务  费：" + Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()).ToString("0.0");
                        }
                        strg1[5] = "应付 金 额：" + Convert.ToDecimal(tbe.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0");
                        strg1[6] = "退单 金 额：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                    }
                    else
                    {
                        // Any other code prints cash received, again showing negatives as 0.0.
                        if (Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()) > 0)
                        {
                            strg1[3] = "最低 消 费：" + Convert.ToDecimal(tbe.Rows[0]["BaseConsume"].ToString().Trim()).ToString("0.0");
                        }
                        if (Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()) > 0)
                        {
                            strg1[4] = "服  务  费：" + Convert.ToDecimal(tbe.Rows[0]["Service"].ToString().Trim()).ToString("0.0");
                        }
                        strg1[5] = "应付 金 额：" + Convert.ToDecimal(tbe.Rows[0]["SumShould"].ToString().Trim()).ToString("0.0");
                        if (Convert.ToDecimal(tbe.Rows[0]["ReceivedCash"].ToString().Trim()) < 0)
                        {
                            strg1[6] = "实收 现 金：0.0";
                        }
                        else
                        {
                            strg1[6] = "实收 现 金：" + Convert.ToDecimal(tbe.Rows[0]["ReceivedCash"].ToString().Trim()).ToString("0.0");
                        }
                    }
                }

                // The dish rows are written into this table; the NM, NUM and PC columns it is
                // given must exist or NewRow assignments throw.
                tbPrintSet = CreatePrintTable(1);
                // This reads TBEndConsumList directly and not the grid, so lines show even when
                // gvConsum failed to load.
                strCom = "SELECT BuyFlag, MenuName,SPrice,Counts FROM TBEndConsumList WHERE InputID='" + SqlText(gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Trim()) + "'";
                DataTable tbl = SqlHelper.ExecuteTables(strCom);
                for (int iCount = 0; iCount < tbl.Rows.Count; iCount++)
                {
                    // Flags 1 and 5 are ordinary sold lines priced as SPrice×Counts from the list
                    // price, not ZPrice; for 12.5 and 2 the row reads "12.5×2" and "25.0".
                    if (tbl.Rows[iCount]["BuyFlag"].ToString() == "1" || tbl.Rows[iCount]["BuyFlag"].ToString() == "5")
                    {
                        drINew = tbPrintSet.NewRow();
                        drINew["NM"] = tbl.Rows[iCount]["MenuName"].ToString();
                        drINew["NUM"] = tbl.Rows[iCount]["SPrice"].ToString() + "×" + tbl.Rows[iCount]["Counts"].ToString();
                        drINew["PC"] = Convert.ToDecimal(Convert.ToDecimal(tbl.Rows[iCount]["SPrice"]) * Convert.ToDecimal(tbl.Rows[iCount]["Counts"])).ToString("0.0");
                        tbPrintSet.Rows.Add(drINew);
                    }
                    else if (tbl.Rows[iCount]["BuyFlag"].ToString() == "2")
                    {
                        // Returned (flag 2) and transferred (flag 4) lines are printed only when
                        // ParamInfo.PRINTBACK is "0" or "2", and then at 0.0.
                        if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
                        {
                            drINew = tbPrintSet.NewRow();
                            drINew["NM"] = tbl.Rows[iCount]["MenuName"].ToString() + "(退)";
                            drINew["NUM"] = tbl.Rows[iCount]["SPrice"].ToString() + "×" + tbl.Rows[iCount]["Counts"].ToString();
                            drINew["PC"] = "0.0";
                            tbPrintSet.Rows.Add(drINew);
                        }
                    }
                    else if (tbl.Rows[iCount]["BuyFlag"].ToString() == "4")
                    {
                        if (ParamInfo.PRINTBACK == "0" || ParamInfo.PRINTBACK == "2")
                        {
                            drINew = tbPrintSet.NewRow();
                            drINew["NM"] = tbl.Rows[iCount]["MenuName"].ToString() + "(转)";
                            drINew["NUM"] = tbl.Rows[iCount]["SPrice"].ToString() + "×" + tbl.Rows[iCount]["Counts"].ToString();
                            drINew["PC"] = "0.0";
                            tbPrintSet.Rows.Add(drINew);
                        }
                    }
                    else if (tbl.Rows[iCount]["BuyFlag"].ToString() == "3")
                    {
                        // Gift lines (flag 3) are always printed, tagged and at 0.0; lines with
                        // any other flag are left off the slip.
                        drINew = tbPrintSet.NewRow();
                        drINew["NM"] = tbl.Rows[iCount]["MenuName"].ToString() + "(赠)";
                        drINew["NUM"] = tbl.Rows[iCount]["SPrice"].ToString() + "×" + tbl.Rows[iCount]["Counts"].ToString();
                        drINew["PC"] = "0.0";
                        tbPrintSet.Rows.Add(drINew);
                    }
                }
                PrintCheckOutTag(tbPrintSet, strg1);
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.Message);
            }
        }

        /// <summary>
        /// Sends clicks on the three link columns to their actions, matching by column Name; clicks
        /// in other columns do nothing.
        /// </summary>
        private void gvManifest_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex].Name == "States")
            {
                // Opens the state dialog in mode 1 for this row's guid; on OK only the dish grid
                // is reloaded, so the bill grid's state text updates on the next query.
                if (new PaotuiListS(1,dgv.Rows[e.RowIndex].Cells["guid"].Value.ToString()).ShowDialog() == DialogResult.OK)
                {
                    GetConsumList();
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "Qiangdan")
            {
                // The row is fetched fresh by guid, so the checks below use the database state and
                // not the possibly stale grid text.
                string ssql = "select * from TBWaimaiList where guid='" + SqlText(dgv.Rows[e.RowIndex].Cells["guid"].Value.ToString()) + "'";
                DataTable tblnote = SqlHelper.ExecuteTables(ssql);
                // uDate is held as yyyy-MM-dd HH:mm:ss, the form that every writer of TBWaimaiList
                // uses and that the database reads back as a date.
                var time = (DateTime.Now - Convert.ToDateTime(tblnote.Rows[0]["uDate"]));
                // For any state other than 0, a new grab request within 600 seconds (ten minutes)
                // of uDate is refused. This check comes first, so a bill already grabbed or
                // finished within those ten minutes gets this message and not the more specific
                // ones below.
                if (tblnote.Rows[0]["states"].ToString() != "0"
                    && time.TotalSeconds < 600
                    )
                {
                    MessageBox.Show("发布抢单频度太快，请稍候重新发布抢单！");
                    return;
                }
                // States 3 and 4 are finished or cancelled, and a bill in either state is never
                // posted again.
                if (tblnote.Rows[0]["states"].ToString() == "3"
                    || tblnote.Rows[0]["states"].ToString() == "4")
                {
                    MessageBox.Show("此单的送餐已经结束，不能重新发布抢单！");
                    return;
                }
                // State 2 means a rider already holds the bill, and the message names them from
                // paotuiNM.
                if (tblnote.Rows[0]["states"].ToString() == "2") {
                    MessageBox.Show("此单已经被" + tblnote.Rows[0]["paotuiNM"].ToString() + "抢单成功，不能重新发布抢单！");
                    return;
                }
                NameValueCollection vdata = new NameValueCollection();
                // The payload is the guid, except for a bill never posted before (state 0), which
                // sends its stored Memos instead.
                string vmemos = dgv.Rows[e.RowIndex].Cells["guid"].Value.ToString();
                if (tblnote.Rows[0]["states"].ToString() == "0")
                {
                    vmemos = tblnote.Rows[0]["Memos"].ToString();
                }
                vdata.Add("var_data", vmemos);
                try
                {
                    // Posts var_data to the MSW_IP setting's /WeChat/Qiangdan/0 path; only the
                    // exact reply "OK" counts as success, and any other text is shown to the user.
                    var vstrp = LoadingYun(vdata, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/WeChat/Qiangdan/0");
                    if (vstrp != "OK")
                    {
                        MessageBox.Show("参与抢单过程中发生异常：" + vstrp);
                        return;
                    }
                    // After a successful post the row becomes state 1 with uDate set to now, which
                    // starts the ten-minute wait above. The grid is not reloaded here.
                    SqlHelper.ExecuteNonQuery("update TBWaimaiList set states=1, uDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where guid='" + SqlText(dgv.Rows[e.RowIndex].Cells["guid"].Value.ToString()) + "'");
                }
                catch (Exception)
                {
                    // Any exception from the post or from the update ends up here, so a failed
                    // local update also shows as a server connection failure.
                    MessageBox.Show("云端服务器连接失败,未能参与抢单！");
                    return;
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "Pingjia")
            {
                // openID is blank when no rider has the bill, so there is no one to rate.
                if (dgv.Rows[e.RowIndex].Cells["openID"].Value.ToString().Trim() == "")
                {
                    MessageBox.Show("此单因没有抢单人员，不能进行评价！");
                    return;
                }
                // Opens the rating dialog in mode 2 for the rider's openID; on OK only the dish
                // grid is reloaded.
                if (new PaotuiListS(2, dgv.Rows[e.RowIndex].Cells["openID"].Value.ToString()).ShowDialog() == DialogResult.OK)
                {
                    GetConsumList();
                    return;
                }
            }
        }

    }
}
