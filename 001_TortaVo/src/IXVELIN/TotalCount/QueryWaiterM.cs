/*
 * Shows per-bill waiter commission for an hour-granular date range, optionally narrowed to one
 * waiter, with a subtotal row after each waiter and a grand-total row at the end. Load fills the
 * waiter drop-down, sets the range from today's midnight to now and runs the first query.
 * GetConsumList builds the SQL in the shared strCom field from both pickers and the drop-down,
 * then reshapes the result table before binding it to the grid. The quick-range labels and the
 * find button all end in GetConsumList. The grid's paint and binding handlers depend on the
 * subtotal and total labels that GetConsumList writes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.TotalCount
{
    /// <summary>
    /// 服务生提成查询
    /// </summary>
	public class QueryWaiterM : BaseForm
	{
        #region 控件声明
        /// <summary>
        /// pnlDate and its seven labels form a popup of preset ranges; it starts hidden, btnDate
        /// shows it and label_Click hides it again.
        /// </summary>
        private Panel pnlDate;
        private Label lbMonth1;
        private Label lbQianDay;
        private Label lbMonth2;
        private Label lbWeek1;
        private Label lbMonth3;
        private Label lbYesterday;
        private Label lbToDay;
        private Button btnDate;
        /// <summary>
        /// Holds the waiter filter; Load replaces the designer items with a user table whose first
        /// row is the "all" entry with ID "0".
        /// </summary>
        private ComboBox cmbType;
        private Label lbCount;
        private Label label1;
        /// <summary>
        /// Both pickers show only down to the hour because GetConsumList compares timestamps as
        /// "yyyyMMddHH" strings, so minutes never affect the result.
        /// </summary>
        private DateTimePicker dtDate2;
        private DateTimePicker dtDate1;
        private Label lbDate;
        private Button btnFind;
        private DataGridView gvList;
        /// <summary>
        /// Hidden, but GetConsumList's subtotal loop reads UserID from the table behind it to
        /// detect where one waiter's rows end.
        /// </summary>
        private DataGridViewTextBoxColumn UserID;
        private DataGridViewTextBoxColumn WaiterName;
        private DataGridViewTextBoxColumn Service;
        private DataGridViewTextBoxColumn InputID;
        private DataGridViewTextBoxColumn TableID;
        private DataGridViewTextBoxColumn Dates;
        /// <summary>
        /// Unbound filler column that takes up any width the bound columns leave.
        /// </summary>
        private DataGridViewTextBoxColumn autoCol;
        private Button btnExcel;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Dispose
        /// <summary>
        /// Standard designer pattern: releases the component container only on explicit disposal,
        /// then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryWaiterM));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle serviceCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle inputIdCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tableIdCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle datesCellStyle = new DataGridViewCellStyle();
            this.pnlDate = new Panel();
            this.lbMonth1 = new Label();
            this.lbQianDay = new Label();
            this.lbMonth2 = new Label();
            this.lbWeek1 = new Label();
            this.lbMonth3 = new Label();
            this.lbYesterday = new Label();
            this.lbToDay = new Label();
            this.cmbType = new ComboBox();
            this.lbCount = new Label();
            this.label1 = new Label();
            this.dtDate2 = new DateTimePicker();
            this.dtDate1 = new DateTimePicker();
            this.lbDate = new Label();
            this.btnDate = new Button();
            this.btnFind = new Button();
            this.gvList = new DataGridView();
            this.UserID = new DataGridViewTextBoxColumn();
            this.WaiterName = new DataGridViewTextBoxColumn();
            this.Service = new DataGridViewTextBoxColumn();
            this.InputID = new DataGridViewTextBoxColumn();
            this.TableID = new DataGridViewTextBoxColumn();
            this.Dates = new DataGridViewTextBoxColumn();
            this.autoCol = new DataGridViewTextBoxColumn();
            this.btnExcel = new Button();
            this.pnlDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.SuspendLayout();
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
            this.pnlDate.Location = new Point(286, 41);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new Size(108, 182);
            this.pnlDate.TabIndex = 185;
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
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "全部",
            "点单",
            "赠送",
            "退单"});
            this.cmbType.Location = new Point(449, 19);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(117, 20);
            this.cmbType.TabIndex = 183;
            // 
            // lbCount
            // 
            this.lbCount.Location = new Point(384, 22);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new Size(61, 18);
            this.lbCount.TabIndex = 182;
            this.lbCount.Text = "服务生";
            this.lbCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(220, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(22, 14);
            this.label1.TabIndex = 181;
            this.label1.Text = "～";
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate2.Format = DateTimePickerFormat.Custom;
            this.dtDate2.Location = new Point(244, 19);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new Size(130, 21);
            this.dtDate2.TabIndex = 180;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate1.Format = DateTimePickerFormat.Custom;
            this.dtDate1.Location = new Point(82, 19);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new Size(132, 21);
            this.dtDate1.TabIndex = 179;
            // 
            // lbDate
            // 
            this.lbDate.Location = new Point(4, 21);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new Size(76, 16);
            this.lbDate.TabIndex = 178;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDate.FlatStyle = FlatStyle.Popup;
            this.btnDate.Image = ((Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new Point(375, 19);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new Size(20, 21);
            this.btnDate.TabIndex = 184;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new EventHandler(this.btnDate_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = Color.Transparent;
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.ForeColor = Color.Transparent;
            this.btnFind.Location = new Point(572, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(54, 49);
            this.btnFind.TabIndex = 177;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new EventHandler(this.btnFind_Enter);
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.AllowUserToOrderColumns = true;
            this.gvList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.gvList.BackgroundColor = Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = Color.WhiteSmoke;
            headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new DataGridViewColumn[] {
            this.UserID,
            this.WaiterName,
            this.Service,
            this.InputID,
            this.TableID,
            this.Dates,
            this.autoCol});
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new Point(5, 59);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            rowsCellStyle.SelectionBackColor = Color.Lime;
            rowsCellStyle.SelectionForeColor = Color.Black;
            this.gvList.RowsDefaultCellStyle = rowsCellStyle;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new Size(682, 447);
            this.gvList.TabIndex = 191;
            this.gvList.CellPainting += new DataGridViewCellPaintingEventHandler(this.gvList_CellPainting);
            this.gvList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvList_DataBindingComplete);
            // 
            // UserID
            // 
            this.UserID.DataPropertyName = "UserID";
            this.UserID.HeaderText = "UserID";
            this.UserID.Name = "UserID";
            this.UserID.ReadOnly = true;
            this.UserID.Visible = false;
            // 
            // WaiterName
            // 
            this.WaiterName.DataPropertyName = "WaiterName";
            this.WaiterName.HeaderText = "服务生名称";
            this.WaiterName.Name = "WaiterName";
            this.WaiterName.ReadOnly = true;
            this.WaiterName.Width = 150;
            // 
            // Service
            // 
            this.Service.DataPropertyName = "Service";
            serviceCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            serviceCellStyle.Format = "N2";
            this.Service.DefaultCellStyle = serviceCellStyle;
            this.Service.HeaderText = "提成金额";
            this.Service.Name = "Service";
            this.Service.ReadOnly = true;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            inputIdCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.InputID.DefaultCellStyle = inputIdCellStyle;
            this.InputID.HeaderText = "账单号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Width = 150;
            // 
            // TableID
            // 
            this.TableID.DataPropertyName = "TableID";
            tableIdCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.TableID.DefaultCellStyle = tableIdCellStyle;
            this.TableID.HeaderText = "餐台号";
            this.TableID.Name = "TableID";
            this.TableID.ReadOnly = true;
            // 
            // Dates
            // 
            this.Dates.DataPropertyName = "Dates";
            datesCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Dates.DefaultCellStyle = datesCellStyle;
            this.Dates.HeaderText = "服务时间";
            this.Dates.Name = "Dates";
            this.Dates.ReadOnly = true;
            this.Dates.Width = 150;
            // 
            // autoCol
            // 
            this.autoCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.autoCol.HeaderText = "";
            this.autoCol.Name = "autoCol";
            this.autoCol.ReadOnly = true;
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = Color.Transparent;
            this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel0;
            this.btnExcel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExcel.FlatAppearance.BorderSize = 0;
            this.btnExcel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnExcel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnExcel.FlatStyle = FlatStyle.Flat;
            this.btnExcel.ForeColor = Color.Transparent;
            this.btnExcel.Location = new Point(631, 4);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(54, 49);
            this.btnExcel.TabIndex = 192;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.MouseLeave += new EventHandler(this.btnExcel_MouseLeave);
            this.btnExcel.MouseMove += new MouseEventHandler(this.btnExcel_MouseMove);
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // QueryWaiterM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(226, 245, 255);
            this.ClientSize = new Size(691, 510);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.gvList);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnFind);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QueryWaiterM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "QueryWaiterM";
            this.Load += new EventHandler(this.QueryWaiterM_Load);
            this.pnlDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        #region 构造函数
        public QueryWaiterM()
        {          
            InitializeComponent();
        }
        #endregion
        
        #region QueryWaiterM_Load 窗体初始化
        private void QueryWaiterM_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting to a midnight string and parsing it back drops the time part, so the
                // default range runs from 00:00 today to the current moment.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = DateTime.Now;
                // The language flag is appended to the column name and the result is aliased back
                // to UserName, so DisplayMember stays fixed whatever column is read.
                strCom = "SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " UserName,UserID FROM TBUserInfo WHERE (BusinessRange=0) AND UseYN=0";

                DataTable dtpUser = SqlHelper.ExecuteTables(strCom);
                // The extra row uses UserID "0" and goes to index 0, so SelectedIndex 0 means "no
                // single waiter" in GetConsumList.
                DataRow dr = dtpUser.NewRow();
                dr["UserName"] = "全部";
                dr["UserID"] = "0";

                dtpUser.Rows.InsertAt(dr, 0);
                this.cmbType.DataSource = dtpUser;
                this.cmbType.DisplayMember = "UserName";
                this.cmbType.ValueMember = "UserID";
                this.cmbType.SelectedIndex = 0;
  
                // Runs after the drop-down is bound, so the first query covers every active
                // waiter.
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetConsumList  获取服务生提成信息
        /// <summary>
        /// Builds a two-part UNION ALL, loads it, inserts subtotal and total rows, and binds the
        /// table; any failure is shown in a message box and leaves the grid as it was.
        /// </summary>
        private void GetConsumList()
        {
            try
            {
                // Both branches build the same query; the DB_TYPE "2" branch uses SUBSTRING and
                // wraps each UNION half in parentheses, the other uses SUBSTR without them.
                if (ConfigurationManager.AppSettings.Get("DB_TYPE").ToString() == "2")
                {
                    // First half: bonus rows from TBWaiterBonus for any bill with a
                    // TBEndConsumList line in range. BuyTime's first 13 characters, "yyyy-MM-dd
                    // HH", lose their dashes and space to become fixed-width "yyyyMMddHH", which
                    // compares as a string in time order.
                    strCom = "(SELECT UserID,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBWaiterBonus.UserID) WaiterName" +
                        ",CAST(Service AS decimal(18, 1)) Service,InputID" +
                        ",(SELECT TableID FROM TBCheckIn WHERE InputID=TBWaiterBonus.InputID) TableID" +
                        ",(SELECT SUBSTRING(EndTime,1,10) FROM TBCheckIn WHERE InputID=TBWaiterBonus.InputID) Dates" +
                        " FROM TBWaiterBonus WHERE InputID IN (SELECT InputID FROM TBEndConsumList WHERE " +
                        " REPLACE(REPLACE(SUBSTRING(BuyTime,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "'" +
                        " AND " +
                        " REPLACE(REPLACE(SUBSTRING(BuyTime,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "')";

                    // A specific waiter is chosen; the ID comes from the data source and has
                    // single quotes doubled before being placed in the string.
                    if (this.cmbType.SelectedIndex > 0)
                    {
                        strCom = strCom + " AND UserID='" + this.cmbType.SelectedValue.ToString().Replace("'", "''") + "' ";
                    }
                    else
                    {
                        // With "all" selected, rows are still limited to the same user set the
                        // drop-down was filled from.
                        strCom += " AND UserID in (select UserID FROM TBUserInfo WHERE (BusinessRange=0) AND UseYN=0) ";
                    }
                    strCom += " )";
                    strCom += " UNION ALL ";
                    // Second half: per waiter and bill, sums Rate*CountFlag over in-range
                    // consumption lines, with the latest BuyTime as the date.
                    strCom += " (SELECT InUser UserID,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) WaiterName" +
                         ",SUM(Rate*CountFlag) Service,InputID" +
                            ",(SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID" +
                        ",max(BuyTime) Dates FROM TBEndConsumList where REPLACE(REPLACE(SUBSTRING(BuyTime,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "'" +
                        " AND " + " REPLACE(REPLACE(SUBSTRING(BuyTime,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "' ";
                    if (this.cmbType.SelectedIndex > 0)
                    {
                        strCom = strCom + " AND InUser='" + this.cmbType.SelectedValue.ToString().Replace("'", "''") + "' ";
                    }
                    else
                    {
                        strCom += " AND InUser in (select UserID FROM TBUserInfo WHERE (BusinessRange=0) AND UseYN=0) ";
                    }
                    // HAVING drops bills whose summed commission is zero or negative. The final
                    // ORDER BY groups rows by UserID, which the subtotal loop below requires.
                    strCom += " GROUP BY InUser,InputID  HAVING sum(rate*countflag)>0) ORDER BY UserID,InputID";
                }
                else
                {
                    strCom = "SELECT UserID,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBWaiterBonus.UserID) WaiterName" +
                        ",CAST(Service AS decimal(18, 1)) Service,InputID" +
                        ",(SELECT TableID FROM TBCheckIn WHERE InputID=TBWaiterBonus.InputID) TableID" +
                        ",(SELECT SUBSTR(EndTime,1,10) FROM TBCheckIn WHERE InputID=TBWaiterBonus.InputID) Dates" +
                        " FROM TBWaiterBonus WHERE InputID IN (SELECT InputID FROM TBEndConsumList WHERE " +
                        " REPLACE(REPLACE(SUBSTR(BuyTime,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "'" +
                        " AND " +
                        " REPLACE(REPLACE(SUBSTR(BuyTime,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "')";

                    if (this.cmbType.SelectedIndex > 0)
                    {
                        strCom = strCom + " AND UserID='" + this.cmbType.SelectedValue.ToString().Replace("'", "''") + "' ";
                    }
                    else
                    {
                        strCom += " AND UserID in (select UserID FROM TBUserInfo WHERE (BusinessRange=0) AND UseYN=0) ";
                    }
                    strCom += " UNION ALL ";
                    strCom += " SELECT InUser UserID,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) WaiterName" +
                         ",SUM(Rate*CountFlag) Service,InputID" +
                            ",(SELECT TableID FROM TBCheckIn WHERE InputID=TBEndConsumList.InputID) TableID" +
                        ",max(BuyTime) Dates FROM TBEndConsumList where REPLACE(REPLACE(SUBSTR(BuyTime,1,13), '-', ''), ' ', '')>='" + dtDate1.Value.ToString("yyyyMMddHH") + "'" +
                        " AND " + " REPLACE(REPLACE(SUBSTR(BuyTime,1,13), '-', ''), ' ', '')<='" + dtDate2.Value.ToString("yyyyMMddHH") + "' ";
                    if (this.cmbType.SelectedIndex > 0)
                    {
                        strCom = strCom + " AND InUser='" + this.cmbType.SelectedValue.ToString().Replace("'", "''") + "' ";
                    }
                    else
                    {
                        strCom += " AND InUser in (select UserID FROM TBUserInfo WHERE (BusinessRange=0) AND UseYN=0) ";
                    }
                    strCom += "  GROUP BY InUser,InputID HAVING sum(rate*countflag)>0 ORDER BY UserID,InputID";
                }
                DataTable dtpTable = SqlHelper.ExecuteTables(strCom);
                // An empty result is bound as is, with no subtotal or total rows.
                if (dtpTable.Rows.Count > 0)
                {
                    // sumCount is the running total for the current waiter, TotalCount the sum of
                    // finished subtotals, and strUser the UserID currently being summed.
                    decimal sumCount = new decimal(0);
                    decimal TotalCount = new decimal(0);
                    string strUser = "";
                    DataRow dr = dtpTable.NewRow();
                    // Rows.Count is re-read on each pass, so inserted subtotal rows extend the
                    // loop. Trace for rows A,A,B: at i=2 the UserID changes, a subtotal of A's two
                    // rows is inserted at 2, i moves to 3 (B), and B starts a new sum.
                    for (int i = 0; i < dtpTable.Rows.Count; i++)
                    {
                        if (strUser != dtpTable.Rows[i]["UserID"].ToString())
                        {
                            strUser = dtpTable.Rows[i]["UserID"].ToString();
                            if (i > 0)
                            {
                                dr = dtpTable.NewRow();
                                dr["WaiterName"] = "小计：";
                                dr["Service"] = sumCount;
                                dtpTable.Rows.InsertAt(dr, i);
                                TotalCount += sumCount;
                                // Steps past the inserted subtotal so the next read is the waiter
                                // row that triggered it.
                                i += 1;
                            }
                            sumCount = Convert.ToDecimal(dtpTable.Rows[i]["Service"].ToString());
                        }
                        else
                        {
                            sumCount += Convert.ToDecimal(dtpTable.Rows[i]["Service"].ToString());
                        }
                    }
                    // The last waiter's subtotal is never triggered inside the loop, so it is
                    // appended here, followed by the grand total.
                    dr = dtpTable.NewRow();
                    dr["WaiterName"] = "小计：";
                    dr["Service"] = sumCount;
                    dtpTable.Rows.Add(dr);
                    TotalCount += sumCount;
                    dr = dtpTable.NewRow();
                    dr["WaiterName"] = "合计：";
                    dr["Service"] = TotalCount;
                    dtpTable.Rows.Add(dr);
                }
                // Binding triggers gvList_DataBindingComplete, which colours the rows added above.
                this.gvList.DataSource = dtpTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region btnFind_MouseLeave 搜索按钮离开
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image once the pointer leaves the find button.
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }
        #endregion

        #region btnFind_MouseMove 搜索按钮获得焦点
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            // Swaps in the hover image while the pointer is over the find button.
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }
        #endregion

        #region btnFind_Enter 搜索按钮获得焦点时转到服务生下拉框
        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When focus reaches the find button, it is moved on to the waiter drop-down.
            this.cmbType.Select();
        }
        #endregion

        #region btnDate_Click 设置日期区间
        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Brings the preset panel above the grid and gives it focus.
                this.pnlDate.Visible = true;
                this.pnlDate.BringToFront();
                this.pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region label_MouseMove 标签换背景
        /// <summary>
        /// Shared hover handler for the seven preset labels: clears every highlight, then marks the
        /// hovered label in the same Gainsboro that lbToDay starts with.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbToDay.BackColor = Color.White;
            this.lbYesterday.BackColor = Color.White;
            this.lbQianDay.BackColor = Color.White;
            this.lbWeek1.BackColor = Color.White;
            this.lbMonth1.BackColor = Color.White;
            this.lbMonth2.BackColor = Color.White;
            this.lbMonth3.BackColor = Color.White;
            Label label = (Label)sender;
            label.BackColor = Color.Gainsboro;
        }
        #endregion

        #region label_Click 标签日期
        /// <summary>
        /// Branches on the label's Name, sets both pickers, reruns the query, and hides the panel
        /// whatever label was clicked.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            if (label.Name == "lbToDay")
            {
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                // The end is 23:00 rather than midnight because the comparison stops at the hour,
                // so "…23" takes in the whole last hour of the day.
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumList();
            }
            else if (label.Name == "lbYesterday")
            {
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumList();
            }
            else if (label.Name == "lbQianDay")
            {
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumList();
            }
            else if (label.Name == "lbWeek1")
            {
                // From 00:00 seven days back to 23:00 today: seven earlier days plus today.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumList();
            }
            else if (label.Name == "lbMonth1")
            {
                // AddMonths keeps the day number, clamped to the target month's length, so a run
                // on the 31st starts on the last day of a shorter previous month.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumList();
            }
            else if (label.Name == "lbMonth2")
            {
                // This month starts at midnight on the 1st, so with hour-level comparison anything
                // bought in the 00 hour of the 1st is included.
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 23:00:00"));
                this.GetConsumList();
            }
            else if (label.Name == "lbMonth3")
            {
                this.dtDate1.Value = Convert.ToDateTime(System.DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // 23:00 on the 1st of this month minus one day gives 23:00 on the last day of the
                // previous month, whatever its length; the start is the 1st of that month.
                this.dtDate2.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01 23:00:00")).AddDays(-1);
                this.GetConsumList();
            }
            // Hides the panel after any label click.
            this.pnlDate.Visible = false;
        }
        #endregion

        #region btnFind_Click 查找信息
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // The query uses whatever the pickers and drop-down currently hold.
                GetConsumList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region gvList_CellPainting 合并单元格
        /// <summary>
        /// Custom paint for WaiterName cells below the first row, so that repeated names read as
        /// one merged cell; row 0 and headers keep the default painting.
        /// </summary>
        private void gvList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (this.gvList.Columns["WaiterName"].Index == e.ColumnIndex && e.RowIndex > 0)
            {
                using (Brush gridBrush = new SolidBrush(this.gvList.GridColor))
                {
                    using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (Pen gridLinePen = new Pen(gridBrush))
                        {
                            // 清理原单元格的背景
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            // 画单元格边框
                            if (e.RowIndex < this.gvList.Rows.Count - 1 && this.gvList.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString() != e.Value.ToString())
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                                    e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                             e.CellBounds.Bottom - 1);
                            // 右侧线
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
                             e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                            // 输出单元格内容
                            if (e.Value != null)
                            {
                                // The name is drawn only when it differs from the row above, so a
                                // run of rows for one waiter shows it once; the bottom border is
                                // drawn only where the next row's name changes.
                                if (e.RowIndex > 0 && this.gvList.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value.ToString() == e.Value.ToString())
                                {
                                }
                                else {
                                    // The value is drawn as text, and WaiterName is a text
                                    // column from the query or from the subtotal and total labels.
                                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font,
                                            Brushes.Black, e.CellBounds.X + 2, (float)(e.CellBounds.Y + 5), StringFormat.GenericDefault);
                                }
                            }
                            // Marks the cell as painted so the grid does not draw its default
                            // content over the merged look.
                            e.Handled = true;
                        }
                    }
                }
            }
    }
        #endregion

        #region gvList_DataBindingComplete 
        /// <summary>
        /// Styles rows by the WaiterName text GetConsumList gave them: pale yellow for subtotals,
        /// green and bold for the grand total.
        /// </summary>
        private void gvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < this.gvList.Rows.Count; i++)
            {
                if (this.gvList.Rows[i].Cells["WaiterName"].Value.ToString() == "小计：")
                {
                    this.gvList.Rows[i].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
                else if (this.gvList.Rows[i].Cells["WaiterName"].Value.ToString() == "合计：")
                {
                    this.gvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                    this.gvList.Rows[i].DefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Bold);
                }
            }
        }
        #endregion
        #region btnExcel_MouseLeave 导出Excel按钮离开
        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image once the pointer leaves the export button.
            this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel0;
        }
        #endregion

        #region btnExcel_MouseMove 导出Excel按钮获得焦点
        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            // Swaps in the hover image while the pointer is over the export button.
            this.btnExcel.BackgroundImage = TortaVo.Properties.Resources.btnExcel1;
        }
        #endregion
        #region btnExcel_Click excel导出
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid as displayed, so the subtotal and total rows are included.
            DataGridViewToExcel.DataGridviewShowToExcel(this.gvList, false);
        }
        #endregion

    }
}
