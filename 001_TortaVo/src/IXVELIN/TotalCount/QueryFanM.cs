/*
 * Lists settled bills whose FanDate is not 1900-01-01, filtered by a date range and by bill or
 * table number, and shows the items ordered on the selected bill. QueryFanM_Load sets the range to
 * today, fills the upper grid with GetConsumMain and the lower grid with GetConsumList, then reads
 * the SMS settings from TBSystemConfig. Both query methods build their SQL in the shared strCom
 * string, and the callers run GetConsumList after GetConsumMain so the items follow the current
 * bill. The strFlg field stays 0 until loading ends, so grid clicks do not load items too early.
 * The bottom controls save the manager phone number and the SMS flag, and send the number to a
 * remote service.
 */
#region

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

#endregion

namespace TortaVo.IXVELIN.TotalCount
{
    /// <summary>
    ///     结账单查询
    /// </summary>
    public class QueryFanM : BaseForm
    {
        private Button btnFind;
        private Label lbDate;
        private DateTimePicker dtDate1;
        private DateTimePicker dtDate2;
        private Label label1;
        private Label lbID;
        private NumTextBox txtID;
        /// <summary>
        /// Upper grid of bills. GetConsumList reads its cells by column Name, so renaming InputID,
        /// GroupID or Fandate breaks the item query.
        /// </summary>
        private DataGridView gvManifest;
        private Panel pnlDate;
        private Label lbMonth1;
        private Label lbQianDay;
        private Label lbMonth2;
        private Label lbWeek1;
        private Label lbMonth3;
        private Label lbYesterday;
        private Label lbToDay;
        /// <summary>
        /// Lower grid of ordered items. GetConsumList reads its InDate and BuyFlagName cells by
        /// column name to decide which rows turn red.
        /// </summary>
        private DataGridView gvConsum;
        private DataGridViewTextBoxColumn colAuto;
        private Button btnExcel;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn ZPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn aoutoColumn;
        private Button btnDate;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Index 0 means no SMS and index 1 means send. btnDuanxin_Click stores the index itself as
        /// isFanDX, so the item order must match the stored values.
        /// </summary>
        private ComboBox cmbDuanxin;
        private Button btnDuanxin;
        private Label lbTel;
        private NumTextBox txtTel;
        private DataGridViewTextBoxColumn InputID;
        private DataGridViewTextBoxColumn TableID;
        private DataGridViewTextBoxColumn TableName;
        private DataGridViewTextBoxColumn StrTime;
        private DataGridViewTextBoxColumn ConsumPrice;
        private DataGridViewTextBoxColumn CheckInFlag;
        private DataGridViewTextBoxColumn SettleType1;
        /// <summary>
        /// Its Name is Fandate while it binds to the FanDate column of the query. GetConsumList
        /// looks it up by Name.
        /// </summary>
        private DataGridViewTextBoxColumn Fandate;
        private DataGridViewTextBoxColumn GuestName;
        private DataGridViewTextBoxColumn Memos;
        private DataGridViewTextBoxColumn GroupID;
        private DataGridViewTextBoxColumn autoCol;

        /// <summary>
        /// Set to 0 while QueryFanM_Load runs and to 1 once it finishes. gvManifest_CellMouseClick
        /// returns early while it is 0.
        /// </summary>
        private int strFlg = 0;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region 构造函数

        public QueryFanM()
        {
            InitializeComponent();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each grid column's DataPropertyName must match an alias in the SQL of GetConsumMain or
        /// GetConsumList. The preset labels in pnlDate are told apart by Name in label_Click, and
        /// pnlDate, lbTel and txtTel start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QueryFanM));
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.btnFind = new Button();
            this.lbDate = new Label();
            this.dtDate1 = new DateTimePicker();
            this.dtDate2 = new DateTimePicker();
            this.label1 = new Label();
            this.lbID = new Label();
            this.txtID = new NumTextBox();
            this.gvManifest = new DataGridView();
            this.gvConsum = new DataGridView();
            this.MenuName = new DataGridViewTextBoxColumn();
            this.SPrice = new DataGridViewTextBoxColumn();
            this.ZPrice = new DataGridViewTextBoxColumn();
            this.Counts = new DataGridViewTextBoxColumn();
            this.Price = new DataGridViewTextBoxColumn();
            this.BuyFlagName = new DataGridViewTextBoxColumn();
            this.UnitName = new DataGridViewTextBoxColumn();
            this.ClassName = new DataGridViewTextBoxColumn();
            this.InDate = new DataGridViewTextBoxColumn();
            this.InUser = new DataGridViewTextBoxColumn();
            this.aoutoColumn = new DataGridViewTextBoxColumn();
            this.pnlDate = new Panel();
            this.lbMonth1 = new Label();
            this.lbQianDay = new Label();
            this.lbMonth2 = new Label();
            this.lbWeek1 = new Label();
            this.lbMonth3 = new Label();
            this.lbYesterday = new Label();
            this.lbToDay = new Label();
            this.btnExcel = new Button();
            this.btnDate = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmbDuanxin = new ComboBox();
            this.btnDuanxin = new Button();
            this.lbTel = new Label();
            this.txtTel = new NumTextBox();
            this.InputID = new DataGridViewTextBoxColumn();
            this.TableID = new DataGridViewTextBoxColumn();
            this.TableName = new DataGridViewTextBoxColumn();
            this.StrTime = new DataGridViewTextBoxColumn();
            this.ConsumPrice = new DataGridViewTextBoxColumn();
            this.CheckInFlag = new DataGridViewTextBoxColumn();
            this.SettleType1 = new DataGridViewTextBoxColumn();
            this.Fandate = new DataGridViewTextBoxColumn();
            this.GuestName = new DataGridViewTextBoxColumn();
            this.Memos = new DataGridViewTextBoxColumn();
            this.GroupID = new DataGridViewTextBoxColumn();
            this.autoCol = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.gvManifest)).BeginInit();
            ((ISupportInitialize)(this.gvConsum)).BeginInit();
            this.pnlDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFind
            // 
            this.btnFind.BackColor = Color.Transparent;
            this.btnFind.BackgroundImage = Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.ForeColor = Color.Transparent;
            this.btnFind.Location = new Point(782, 1);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(54, 49);
            this.btnFind.TabIndex = 127;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new EventHandler(this.btnFind_Enter);
            // 
            // lbDate
            // 
            this.lbDate.Location = new Point(3, 18);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new Size(76, 16);
            this.lbDate.TabIndex = 129;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate1.Format = DateTimePickerFormat.Custom;
            this.dtDate1.Location = new Point(81, 16);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new Size(159, 21);
            this.dtDate1.TabIndex = 130;
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate2.Format = DateTimePickerFormat.Custom;
            this.dtDate2.Location = new Point(270, 16);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new Size(156, 21);
            this.dtDate2.TabIndex = 132;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(246, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(22, 14);
            this.label1.TabIndex = 134;
            this.label1.Text = "～";
            // 
            // lbID
            // 
            this.lbID.Location = new Point(479, 18);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(84, 18);
            this.lbID.TabIndex = 137;
            this.lbID.Text = "帐单/餐台号";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtID
            // 
            this.txtID.AcceptsReturn = true;
            this.txtID.Location = new Point(569, 18);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(151, 21);
            this.txtID.TabIndex = 138;
            // 
            // gvManifest
            // 
            this.gvManifest.AllowUserToAddRows = false;
            this.gvManifest.AllowUserToDeleteRows = false;
            this.gvManifest.AllowUserToOrderColumns = true;
            this.gvManifest.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gvManifest.BackgroundColor = Color.AliceBlue;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvManifest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvManifest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvManifest.Columns.AddRange(new DataGridViewColumn[] {
            this.InputID,
            this.TableID,
            this.TableName,
            this.StrTime,
            this.ConsumPrice,
            this.CheckInFlag,
            this.SettleType1,
            this.Fandate,
            this.GuestName,
            this.Memos,
            this.GroupID,
            this.autoCol});
            this.gvManifest.EnableHeadersVisualStyles = false;
            this.gvManifest.Location = new Point(5, 62);
            this.gvManifest.MultiSelect = false;
            this.gvManifest.Name = "gvManifest";
            this.gvManifest.ReadOnly = true;
            this.gvManifest.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvManifest.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvManifest.RowTemplate.Height = 23;
            this.gvManifest.ScrollBars = ScrollBars.Vertical;
            this.gvManifest.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvManifest.Size = new Size(896, 225);
            this.gvManifest.TabIndex = 139;
            this.gvManifest.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvManifest_CellMouseClick);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.AllowUserToOrderColumns = true;
            this.gvConsum.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gvConsum.BackgroundColor = Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvConsum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new DataGridViewColumn[] {
            this.MenuName,
            this.SPrice,
            this.ZPrice,
            this.Counts,
            this.Price,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InDate,
            this.InUser,
            this.aoutoColumn});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new Point(5, 321);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new Size(896, 209);
            this.gvConsum.TabIndex = 13;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "商品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 120;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 70;
            // 
            // ZPrice
            // 
            this.ZPrice.DataPropertyName = "ZPrice";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.ZPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.ZPrice.HeaderText = "折后单价";
            this.ZPrice.Name = "ZPrice";
            this.ZPrice.ReadOnly = true;
            this.ZPrice.Width = 70;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle7;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 70;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.Price.DefaultCellStyle = dataGridViewCellStyle8;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 80;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单位";
            this.UnitName.Name = "UnitName";
            this.UnitName.ReadOnly = true;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 120;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "点菜时间";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 120;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            // 
            // aoutoColumn
            // 
            this.aoutoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.aoutoColumn.HeaderText = "";
            this.aoutoColumn.Name = "aoutoColumn";
            this.aoutoColumn.ReadOnly = true;
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = Color.White;
            this.pnlDate.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.lbMonth1);
            this.pnlDate.Controls.Add(this.lbQianDay);
            this.pnlDate.Controls.Add(this.lbMonth2);
            this.pnlDate.Controls.Add(this.lbWeek1);
            this.pnlDate.Controls.Add(this.lbMonth3);
            this.pnlDate.Controls.Add(this.lbYesterday);
            this.pnlDate.Controls.Add(this.lbToDay);
            this.pnlDate.Location = new Point(340, 38);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new Size(108, 182);
            this.pnlDate.TabIndex = 154;
            this.pnlDate.Visible = false;
            // 
            // lbMonth1
            // 
            this.lbMonth1.Location = new Point(2, 96);
            this.lbMonth1.Name = "lbMonth1";
            this.lbMonth1.Size = new Size(100, 23);
            this.lbMonth1.TabIndex = 18;
            this.lbMonth1.Text = "最近一个月";
            this.lbMonth1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMonth1.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbMonth1.Click += new EventHandler(this.label_Click);
            // 
            // lbQianDay
            // 
            this.lbQianDay.Location = new Point(3, 50);
            this.lbQianDay.Name = "lbQianDay";
            this.lbQianDay.Size = new Size(100, 23);
            this.lbQianDay.TabIndex = 3;
            this.lbQianDay.Text = "前天";
            this.lbQianDay.TextAlign = ContentAlignment.MiddleLeft;
            this.lbQianDay.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbQianDay.Click += new EventHandler(this.label_Click);
            // 
            // lbMonth2
            // 
            this.lbMonth2.Location = new Point(2, 119);
            this.lbMonth2.Name = "lbMonth2";
            this.lbMonth2.Size = new Size(100, 23);
            this.lbMonth2.TabIndex = 17;
            this.lbMonth2.Text = "本月";
            this.lbMonth2.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMonth2.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbMonth2.Click += new EventHandler(this.label_Click);
            // 
            // lbWeek1
            // 
            this.lbWeek1.Location = new Point(3, 73);
            this.lbWeek1.Name = "lbWeek1";
            this.lbWeek1.Size = new Size(100, 23);
            this.lbWeek1.TabIndex = 2;
            this.lbWeek1.Text = "最近7天";
            this.lbWeek1.TextAlign = ContentAlignment.MiddleLeft;
            this.lbWeek1.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbWeek1.Click += new EventHandler(this.label_Click);
            // 
            // lbMonth3
            // 
            this.lbMonth3.Location = new Point(3, 142);
            this.lbMonth3.Name = "lbMonth3";
            this.lbMonth3.Size = new Size(100, 23);
            this.lbMonth3.TabIndex = 16;
            this.lbMonth3.Text = "上月";
            this.lbMonth3.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMonth3.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbMonth3.Click += new EventHandler(this.label_Click);
            // 
            // lbYesterday
            // 
            this.lbYesterday.Location = new Point(4, 27);
            this.lbYesterday.Name = "lbYesterday";
            this.lbYesterday.Size = new Size(100, 23);
            this.lbYesterday.TabIndex = 1;
            this.lbYesterday.Text = "昨天";
            this.lbYesterday.TextAlign = ContentAlignment.MiddleLeft;
            this.lbYesterday.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbYesterday.Click += new EventHandler(this.label_Click);
            // 
            // lbToDay
            // 
            this.lbToDay.BackColor = Color.Gainsboro;
            this.lbToDay.Location = new Point(4, 4);
            this.lbToDay.Name = "lbToDay";
            this.lbToDay.Size = new Size(100, 23);
            this.lbToDay.TabIndex = 0;
            this.lbToDay.Text = "今天";
            this.lbToDay.TextAlign = ContentAlignment.MiddleLeft;
            this.lbToDay.MouseMove += new MouseEventHandler(this.label_MouseMove);
            this.lbToDay.Click += new EventHandler(this.label_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = Color.Transparent;
            this.btnExcel.BackgroundImage = Properties.Resources.btnExcel0;
            this.btnExcel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExcel.FlatAppearance.BorderSize = 0;
            this.btnExcel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnExcel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnExcel.FlatStyle = FlatStyle.Flat;
            this.btnExcel.ForeColor = Color.Transparent;
            this.btnExcel.Location = new Point(845, 2);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(54, 49);
            this.btnExcel.TabIndex = 191;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.MouseLeave += new EventHandler(this.btnExcel_MouseLeave);
            this.btnExcel.MouseMove += new MouseEventHandler(this.btnExcel_MouseMove);
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDate.FlatStyle = FlatStyle.Popup;
            this.btnDate.Image = ((Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new Point(424, 15);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new Size(20, 21);
            this.btnDate.TabIndex = 192;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new EventHandler(this.btnDate_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(10, 300);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 193;
            this.label2.Text = "红色";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(34, 300);
            this.label3.Name = "label3";
            this.label3.Size = new Size(125, 12);
            this.label3.TabIndex = 194;
            this.label3.Text = "背景表示返结账后退单";
            // 
            // cmbDuanxin
            // 
            this.cmbDuanxin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDuanxin.FormattingEnabled = true;
            this.cmbDuanxin.Items.AddRange(new object[] {
            "给管理员不发送返结账短信",
            "给管理员发送返结账短信"});
            this.cmbDuanxin.Location = new Point(626, 294);
            this.cmbDuanxin.Name = "cmbDuanxin";
            this.cmbDuanxin.Size = new Size(183, 20);
            this.cmbDuanxin.TabIndex = 195;
            this.cmbDuanxin.SelectedIndexChanged += new EventHandler(this.cmbDuanxin_SelectedIndexChanged);
            // 
            // btnDuanxin
            // 
            this.btnDuanxin.Location = new Point(824, 292);
            this.btnDuanxin.Name = "btnDuanxin";
            this.btnDuanxin.Size = new Size(75, 23);
            this.btnDuanxin.TabIndex = 196;
            this.btnDuanxin.Text = "保存";
            this.btnDuanxin.UseVisualStyleBackColor = true;
            this.btnDuanxin.Click += new EventHandler(this.btnDuanxin_Click);
            // 
            // lbTel
            // 
            this.lbTel.AutoSize = true;
            this.lbTel.Location = new Point(367, 298);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new Size(77, 12);
            this.lbTel.TabIndex = 197;
            this.lbTel.Text = "管理员手机号";
            this.lbTel.Visible = false;
            // 
            // txtTel
            // 
            this.txtTel.AcceptsReturn = true;
            this.txtTel.Location = new Point(450, 293);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(151, 21);
            this.txtTel.TabIndex = 198;
            this.txtTel.Visible = false;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            this.InputID.FillWeight = 150F;
            this.InputID.HeaderText = "账单号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            // 
            // TableID
            // 
            this.TableID.DataPropertyName = "TableID";
            this.TableID.HeaderText = "TableID";
            this.TableID.Name = "TableID";
            this.TableID.ReadOnly = true;
            this.TableID.Visible = false;
            // 
            // TableName
            // 
            this.TableName.DataPropertyName = "TableName";
            this.TableName.HeaderText = "餐台号";
            this.TableName.Name = "TableName";
            this.TableName.ReadOnly = true;
            this.TableName.Width = 70;
            // 
            // StrTime
            // 
            this.StrTime.DataPropertyName = "StrTime";
            this.StrTime.FillWeight = 120F;
            this.StrTime.HeaderText = "开台时间";
            this.StrTime.Name = "StrTime";
            this.StrTime.ReadOnly = true;
            this.StrTime.Width = 120;
            // 
            // ConsumPrice
            // 
            this.ConsumPrice.DataPropertyName = "ConsumPrice";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.ConsumPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.ConsumPrice.HeaderText = "消费金额";
            this.ConsumPrice.Name = "ConsumPrice";
            this.ConsumPrice.ReadOnly = true;
            // 
            // CheckInFlag
            // 
            this.CheckInFlag.DataPropertyName = "CheckInFlag";
            this.CheckInFlag.HeaderText = "开台方式";
            this.CheckInFlag.Name = "CheckInFlag";
            this.CheckInFlag.ReadOnly = true;
            // 
            // SettleType1
            // 
            this.SettleType1.DataPropertyName = "SettleType1";
            this.SettleType1.HeaderText = "结账方式";
            this.SettleType1.Name = "SettleType1";
            this.SettleType1.ReadOnly = true;
            // 
            // Fandate
            // 
            this.Fandate.DataPropertyName = "FanDate";
            this.Fandate.FillWeight = 120F;
            this.Fandate.HeaderText = "返结账时间";
            this.Fandate.Name = "Fandate";
            this.Fandate.ReadOnly = true;
            this.Fandate.Width = 120;
            // 
            // GuestName
            // 
            this.GuestName.DataPropertyName = "GuestName";
            this.GuestName.HeaderText = "操作人";
            this.GuestName.Name = "GuestName";
            this.GuestName.ReadOnly = true;
            // 
            // Memos
            // 
            this.Memos.DataPropertyName = "Memos";
            this.Memos.HeaderText = "备注";
            this.Memos.Name = "Memos";
            this.Memos.ReadOnly = true;
            this.Memos.Visible = false;
            this.Memos.Width = 150;
            // 
            // GroupID
            // 
            this.GroupID.DataPropertyName = "GroupID";
            this.GroupID.FillWeight = 5F;
            this.GroupID.HeaderText = "GroupID";
            this.GroupID.Name = "GroupID";
            this.GroupID.ReadOnly = true;
            this.GroupID.Visible = false;
            this.GroupID.Width = 5;
            // 
            // autoCol
            // 
            this.autoCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.autoCol.HeaderText = "";
            this.autoCol.Name = "autoCol";
            this.autoCol.ReadOnly = true;
            // 
            // QueryFanM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(906, 532);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.btnDuanxin);
            this.Controls.Add(this.cmbDuanxin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.gvManifest);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnFind);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "QueryFanM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "结帐单查询";
            this.Load += new EventHandler(this.QueryFanM_Load);
            ((ISupportInitialize)(this.gvManifest)).EndInit();
            ((ISupportInitialize)(this.gvConsum)).EndInit();
            this.pnlDate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void QueryFanM_Load(object sender, EventArgs e)
        {
            try
            {
                strFlg = 0;
                // Midnight today is made by formatting the date with a zero time and parsing it
                // back. The end is the current moment, so at 14:35 the range is 00:00 to 14:35.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = DateTime.Now;
                GetConsumMain();
                GetConsumList();
                // Only the first row of TBSystemConfig is read, so the table needs at least one
                // row.
                DataTable tab = SqlHelper.ExecuteTables("select ManagerTel,isFanDX from TBSystemConfig");
                txtTel.Text = tab.Rows[0]["ManagerTel"].ToString();

                // A stored value of null, empty or 0 counts as off and is written back as '0'. Any
                // other value selects index 1 and shows the phone field.
                if (tab.Rows[0]["isFanDX"].ToString() == "null" || tab.Rows[0]["isFanDX"].ToString() == "" ||
                    tab.Rows[0]["isFanDX"].ToString() == "0")
                {
                    SqlHelper.ExecuteNonQuery("update TBSystemConfig set isFanDX='0'");
                    cmbDuanxin.SelectedIndex = 0;
                    lbTel.Visible = false;
                    txtTel.Visible = false;
                }
                else
                {
                    cmbDuanxin.SelectedIndex = 1;
                    lbTel.Visible = true;
                    txtTel.Visible = true;
                }
                // Set only after both grids are filled, so grid clicks load items from here on.
                strFlg = 1;
            }
            catch (Exception ee)
            {

                throw ee;
            }
        }

        /// <summary>
        /// 主功能查询
        /// </summary>
        private void GetConsumMain()
        {
            try
            {
                // Single quotes are doubled so the typed text stays inside the quoted LIKE
                // patterns. The same text is matched against both InputID and TableID, and an
                // empty box matches every bill.
                string id = txtID.Text.Replace("'", "''");
                                // Selects settled bills (IsSettle=1) whose EndTime is after the
                                // start minute and up to the last second of the end minute. For
                                // 00:00 to 23:59 the bounds become > 'd 00:00:00' and <= 'd
                                // 23:59:59'. CheckInFlag and SettleType codes become display text,
                                // and TableName comes from tbtableList.
                                strCom =
                        @"SELECT InputID,TableID,(select TableName0  from tbtableList where tableID=TBCheckIn.tableID) TableName,StrTime,ConsumPrice,case CheckInFlag when 0 then '正常开台' when 1 then '预定开台' when 2 then '电话外卖' when 3 then '快餐开台' when 4 then '美食网外卖' when 5 then '美团外卖' when 6 then '百度外卖' when 7 then '饿了么外卖' else '其它' end CheckInFlag,CASE SettleType WHEN 0 THEN '正常结账' WHEN 1 THEN '抹零结账' WHEN 2 THEN '免单结账' WHEN 3 THEN '退单结账' WHEN 4 THEN '正常结账' WHEN 5 THEN '外卖平台结账' WHEN 6 THEN '微信支付宝结账' END SettleType1,FanDate,Memos,GroupID,GuestName FROM TBCheckIn WHERE IsSettle=1 AND (InputID LIKE '%" +
                        id + "%' OR TableID LIKE '%" + id + "%') " + "AND   EndTime>'" +
                        dtDate1.Value.ToString("yyyy-MM-dd HH:mm:00") + "' AND  EndTime<='" +
                        dtDate2.Value.ToString("yyyy-MM-dd HH:mm:59") + "' and Fandate<>'1900-01-01' ";

             
               
                // Newest EndTime first.
                strCom += " ORDER BY EndTime DESC";
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 消费明细查询
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // With no selected bill, for example when the range matches nothing, the item grid
                // is cleared instead of queried.
                if (gvManifest.SelectedRows.Count == 0)
                {
                    gvConsum.DataSource = null;
                    return;
                }
                // A bill with an empty GroupID shows only its own items; otherwise the items of
                // every bill sharing that GroupID are shown together. In both queries Price is
                // ZPrice*Counts*CountFlag, and each lookup adds ParamInfo.LANGUAGE_FLAG to the
                // column name it reads.
                if (gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim() == "")
                    strCom = @"SELECT  MenuName,SPrice,ZPrice, Counts" + "," +
                             "ZPrice*Counts*CountFlag Price," +
                             "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                             @" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                             "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG +
                             @" FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName," +
                             "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG +
                             @" FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName," +
                             @"BuyTime InDate," + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG +
                             @" FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser" +
                             @" FROM TBEndConsumList WHERE InputID='" + gvManifest.CurrentRow.Cells["InputID"].Value.ToString().Replace("'", "''") + @"' ORDER BY OrderNo";
                else
                {
                    // First collects the InputID of every bill in the group.
                    strCom = @"SELECT InputID FROM TBCheckIn WHERE GroupID='" +
                             gvManifest.CurrentRow.Cells["GroupID"].Value.ToString().Trim().Replace("'", "''") + "'";
                    var dtTemp = SqlHelper.ExecuteTables(strCom);
                    strCom = @"SELECT  MenuName,SPrice,ZPrice, Counts" + "," +
                             "ZPrice*Counts*CountFlag Price," +
                             "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG +
                             @" ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                             "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG +
                             @" FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName," +
                             "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG +
                             @" FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName," +
                             @"BuyTime InDate," + "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG +
                             @" FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser FROM TBEndConsumList WHERE ";
                    // Appends one condition per bill, each followed by OR. For bills A and B the
                    // clause reads InputID='A' OR InputID='B' OR and then a trailing space.
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        strCom += @"InputID='" + dtTemp.Rows[i]["InputID"].ToString().Replace("'", "''") + "' OR ";
                    }
                    // Drops the last three characters, the trailing "OR ", so ORDER BY follows the
                    // last condition.
                    strCom = strCom.Substring(0, strCom.Length - 3);
                    strCom += " ORDER BY OrderNo";
                }
                gvConsum.DataSource = SqlHelper.ExecuteTables(strCom);
                // A row turns red when its item is a 退单 entered after the bill's FanDate, matching
                // the red legend under the upper grid. With a FanDate of 12:00, a 退单 at 12:05 is
                // red and one at 11:50 is not.
                for (int i = 0; i < gvConsum.Rows.Count; i++)
                {
                    if (Convert.ToDateTime(gvManifest.CurrentRow.Cells["Fandate"].Value) <
                        Convert.ToDateTime(gvConsum.Rows[i].Cells["InDate"].Value) &&
                        gvConsum.Rows[i].Cells["BuyFlagName"].Value.ToString() == "退单")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here go to a message box instead of being rethrown as in GetConsumMain.
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }

        /// <summary>
        /// Hovering swaps the button image, and MouseLeave restores btnFind0.
        /// </summary>
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }

        /// <summary>
        /// When the search button gets focus, focus moves on to txtID.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtID.Focus();
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the preset panel above the other controls; label_Click hides it again.
                pnlDate.Visible = true;
                pnlDate.BringToFront();
                pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Highlights only the label under the mouse by first resetting all seven preset labels to
        /// white.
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

        /// <summary>
        /// Each preset sets both pickers by formatting a date into a fixed time and parsing it
        /// back, then reruns GetConsumMain. Afterwards the panel is hidden and the items are
        /// reloaded for whichever bill is current.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            var lb = (Label) sender;
            if (lb.Name == "lbToDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbYesterday")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbQianDay")
            {
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbWeek1")
            {
                // On the 10th, for example, the range runs from the 3rd at 00:00 to the 10th at
                // 23:59.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth1")
            {
                // Starts on the same day one month earlier. AddMonths clamps to the shorter month,
                // so on 31 March the start is 28 or 29 February.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth2")
            {
                // The format string fixes the day to 01, giving the first of the current month.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:00"));
                GetConsumMain();
            }
            else if (lb.Name == "lbMonth3")
            {
                // Previous month: from day 1 at 00:00 to its last day at 23:59. The end is day 1
                // of this month at 23:59 minus one day, so it works for months of 28 to 31 days.
                dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                dtDate2.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:00")).AddDays(-1);
                GetConsumMain();
            }
            // Runs for any label, including one whose Name matches no preset.
            pnlDate.Visible = false;
            GetConsumList();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetConsumMain();
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void gvManifest_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Ignores clicks until QueryFanM_Load has filled both grids.
                if (strFlg == 0)
                {
                    return;
                }
                if (gvManifest.SelectedRows.Count == 0)
                {
                    return;
                }
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            btnExcel.BackgroundImage = Properties.Resources.btnExcel0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            btnExcel.BackgroundImage = Properties.Resources.btnExcel1;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports only the upper bill grid.
            DataGridViewToExcel.DataGridviewShowToExcel(gvManifest, false);
        }

        private void cmbDuanxin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same visibility rule as QueryFanM_Load: the phone field shows only when
            // sending is chosen.
            if (cmbDuanxin.SelectedIndex == 0)
            {
                lbTel.Visible = false;
                txtTel.Visible = false;
            }
            else
            {
                lbTel.Visible = true;
                txtTel.Visible = true;
            }

        }

        private void btnDuanxin_Click(object sender, EventArgs e)
        {
            // Sending requires an 11-character number; with index 0 any text, even empty, is
            // saved.
            if (cmbDuanxin.SelectedIndex == 1 && txtTel.Text.Trim().Length != 11)
            {
                ShowMsg("请正确输入接受短信的管理员手机号码！");
                return;
            }
            // Writes both settings to every TBSystemConfig row, since there is no WHERE clause.
            // isFanDX becomes '0' or '1' from the combo index.
            SqlHelper.ExecuteNonQuery("update TBSystemConfig set ManagerTel='" + txtTel.Text.Replace("'", "''") + "',isFanDX='" + cmbDuanxin.SelectedIndex.ToString() + "' ");


            #region 通过api获取授权结果

            // The number goes to the remote service whenever it has 11 characters after trimming,
            // whichever combo item is chosen.
            if (txtTel.Text.Trim().Length == 11)
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("shopID", ParamInfo.VPN_ID);
                nvc.Add("tel", txtTel.Text);
                // The URL joins ParamInfo.HTTPS with the MSW_IP app setting, and the shop is
                // identified by ParamInfo.VPN_ID.
                string strTemp = LoadingYun(nvc, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/UpdateManagerHP/0");

                // A reply of "0" is reported as a failed send.
                if (strTemp == "0")
                {
                    MessageBox.Show("短信发送失败！");
                }
            }
          

            #endregion
            ShowMsg("信息保存成功！");
        }
    }
}
