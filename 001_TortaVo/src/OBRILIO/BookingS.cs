/*
 * Creates or edits one table reservation: guest details, the reserved tables and the pre-ordered
 * dishes, all written to TBBookingMain, TBBookingList and TBTableList when the user confirms. The
 * form takes a booking ID in its constructor. An empty ID means a new booking; otherwise the Load
 * handler reads the existing booking into the inputs, the chosen-table tree and the dish grid.
 * Tables move between an area tree (tvTable1) and a chosen list (tvTable2). Dishes are picked from
 * a class tree (tvMenu) into the in-memory table TB_MENU, which backs gvMenu. btnOK_Click
 * validates the inputs, writes everything and can send an SMS through LoadingYun.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using TortaVo.IXVELIN.Systems;

using System.Collections.Specialized;//加入 名称/值对集合 的对应命名空间

using TortaVo.Common.Controls;
using TortaVo.Common.Function;



namespace TortaVo.OBRILIO
{
    /// <summary>
    ///  预定管理
    /// </summary>
    public class BookingS : BaseForm
    {
        /// <summary>
        /// The id is stored only after InitializeComponent, and it is read later in BookingS_Load,
        /// GetTableInfo, GetMenuInfo and btnOK_Click to choose between new-booking and edit
        /// behaviour.
        /// </summary>
        public BookingS(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        #region 变量

        private System.Windows.Forms.GroupBox gbBase;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label lbTel;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbYajin;
        private System.Windows.Forms.DateTimePicker dates;
        private System.Windows.Forms.GroupBox gbTable;
        /// <summary>
        /// Receives the tables chosen for this booking. Each node's Text is the TableID and its Tag
        /// is the AreaID, so a node can be returned to its area in tvTable1.
        /// </summary>
        private System.Windows.Forms.TreeView tvTable2;
        /// <summary>
        /// Two-level tree of area nodes with their tables beneath. Every node's Tag holds an
        /// AreaID, and the move-back handlers match on it.
        /// </summary>
        private System.Windows.Forms.TreeView tvTable1;
        private System.Windows.Forms.GroupBox gbMenu;
        /// <summary>
        /// Dish class tree. Only leaf nodes carry a "name|id|price|classid" Tag that the add
        /// handlers split apart.
        /// </summary>
        private System.Windows.Forms.TreeView tvMenu;
        /// <summary>
        /// Bound to TB_MENU by GetMenuInfo. Column order matters: the double-click handler uses
        /// indexes 1 and 3, and the editing handler uses index 2.
        /// </summary>
        private System.Windows.Forms.DataGridView gvMenu;
        private System.Windows.Forms.Button btnTable1;
        private System.Windows.Forms.Button btnTable2;
        private System.Windows.Forms.Button btnMenu2;
        private System.Windows.Forms.Button btnMenu1;
        private ImageButton btnOK;
        private NumTextBox txtYajin;
        private ImageList imageList1;
        private ImageList imageList2;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewComboBoxColumn Remark;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn ClassID;
        private DataGridViewTextBoxColumn AutoCol;
        /// <summary>
        /// Only its window style is read: gvMenu_EditingControlShowing uses it as the base style
        /// that is applied to the grid's edit box.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DateTimePicker Times;
        private NumTextBox txtCounts;
        private System.Windows.Forms.Label lbCounts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSeaCh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lbSMS;
        private System.Windows.Forms.CheckBox chkSMS;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// 预定ID
        /// </summary>
        string id_ = "";
        /// <summary>
        /// 点菜的数据表
        /// </summary>
        DataTable TB_MENU = new DataTable();
        /// <summary>
        /// 原预订的餐台
        /// </summary>
        ArrayList arrTable = new ArrayList();

        /// <summary>
        /// 转换为SQL字符串常量中的文本
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so that the value can sit inside a '...' SQL literal, and
            // turns null into an empty value. For example a'b becomes a''b. Every query in this
            // form that builds a table or booking ID into the SQL text passes it through this
            // method.
            return (value ?? "").Replace("'", "''");
        }

        #region 窗体初始化
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
		/// <summary>
		/// Designer-built layout. It also wires each event handler used below: KeyPress on every
		/// input for Enter navigation, double-click and select/expand on the trees, hover and click
		/// on the add/remove buttons, and Load on the form.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookingS));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbBase = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCounts = new TortaVo.Common.Controls.NumTextBox();
			this.lbCounts = new System.Windows.Forms.Label();
			this.Times = new System.Windows.Forms.DateTimePicker();
			this.txtYajin = new TortaVo.Common.Controls.NumTextBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lbYajin = new System.Windows.Forms.Label();
			this.dates = new System.Windows.Forms.DateTimePicker();
			this.lbTime = new System.Windows.Forms.Label();
			this.txtTel = new System.Windows.Forms.TextBox();
			this.lbTel = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lbName = new System.Windows.Forms.Label();
			this.gbTable = new System.Windows.Forms.GroupBox();
			this.btnTable2 = new System.Windows.Forms.Button();
			this.btnTable1 = new System.Windows.Forms.Button();
			this.tvTable2 = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tvTable1 = new System.Windows.Forms.TreeView();
			this.gbMenu = new System.Windows.Forms.GroupBox();
			this.chkSMS = new System.Windows.Forms.CheckBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lbSMS = new System.Windows.Forms.Label();
			this.txtSeaCh = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.gvMenu = new System.Windows.Forms.DataGridView();
			this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Remark = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.btnOK = new TortaVo.Common.Controls.ImageButton();
			this.btnMenu2 = new System.Windows.Forms.Button();
			this.btnMenu1 = new System.Windows.Forms.Button();
			this.tvMenu = new System.Windows.Forms.TreeView();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.gbBase.SuspendLayout();
			this.gbTable.SuspendLayout();
			this.gbMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// gbBase
			// 
			this.gbBase.Controls.Add(this.label1);
			this.gbBase.Controls.Add(this.txtCounts);
			this.gbBase.Controls.Add(this.lbCounts);
			this.gbBase.Controls.Add(this.Times);
			this.gbBase.Controls.Add(this.txtYajin);
			this.gbBase.Controls.Add(this.txtRemark);
			this.gbBase.Controls.Add(this.label4);
			this.gbBase.Controls.Add(this.lbYajin);
			this.gbBase.Controls.Add(this.dates);
			this.gbBase.Controls.Add(this.lbTime);
			this.gbBase.Controls.Add(this.txtTel);
			this.gbBase.Controls.Add(this.lbTel);
			this.gbBase.Controls.Add(this.txtName);
			this.gbBase.Controls.Add(this.lbName);
			this.gbBase.Location = new System.Drawing.Point(5, 5);
			this.gbBase.Name = "gbBase";
			this.gbBase.Size = new System.Drawing.Size(288, 230);
			this.gbBase.TabIndex = 159;
			this.gbBase.TabStop = false;
			this.gbBase.Text = "预订基本信息";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(219, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 172;
			this.label1.Text = "每餐台";
			// 
			// txtCounts
			// 
			this.txtCounts.Location = new System.Drawing.Point(93, 116);
			this.txtCounts.Name = "txtCounts";
			this.txtCounts.Size = new System.Drawing.Size(187, 21);
			this.txtCounts.TabIndex = 171;
			this.txtCounts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCounts_KeyPress);
			// 
			// lbCounts
			// 
			this.lbCounts.Location = new System.Drawing.Point(4, 116);
			this.lbCounts.Name = "lbCounts";
			this.lbCounts.Size = new System.Drawing.Size(82, 23);
			this.lbCounts.TabIndex = 170;
			this.lbCounts.Text = "客人人数";
			this.lbCounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Times
			// 
			this.Times.CustomFormat = "HH:mm";
			this.Times.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.Times.Location = new System.Drawing.Point(215, 84);
			this.Times.Name = "Times";
			this.Times.ShowUpDown = true;
			this.Times.Size = new System.Drawing.Size(65, 21);
			this.Times.TabIndex = 169;
			this.Times.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Times_KeyPress);
			// 
			// txtYajin
			// 
			this.txtYajin.Location = new System.Drawing.Point(95, 148);
			this.txtYajin.Name = "txtYajin";
			this.txtYajin.Size = new System.Drawing.Size(120, 21);
			this.txtYajin.TabIndex = 165;
			this.txtYajin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYajin_KeyPress);
			// 
			// txtRemark
			// 
			this.txtRemark.Location = new System.Drawing.Point(94, 179);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(188, 44);
			this.txtRemark.TabIndex = 163;
			this.txtRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemark_KeyPress);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 179);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(82, 23);
			this.label4.TabIndex = 164;
			this.label4.Text = "客户留言";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbYajin
			// 
			this.lbYajin.Location = new System.Drawing.Point(6, 148);
			this.lbYajin.Name = "lbYajin";
			this.lbYajin.Size = new System.Drawing.Size(82, 23);
			this.lbYajin.TabIndex = 162;
			this.lbYajin.Text = "预订押金";
			this.lbYajin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dates
			// 
			this.dates.CustomFormat = "yyyy-MM-dd";
			this.dates.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dates.Location = new System.Drawing.Point(94, 84);
			this.dates.Name = "dates";
			this.dates.Size = new System.Drawing.Size(121, 21);
			this.dates.TabIndex = 160;
			this.dates.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dates_KeyPress);
			// 
			// lbTime
			// 
			this.lbTime.Location = new System.Drawing.Point(6, 82);
			this.lbTime.Name = "lbTime";
			this.lbTime.Size = new System.Drawing.Size(82, 23);
			this.lbTime.TabIndex = 9;
			this.lbTime.Text = "预抵时间";
			this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTel
			// 
			this.txtTel.Location = new System.Drawing.Point(94, 51);
			this.txtTel.Name = "txtTel";
			this.txtTel.Size = new System.Drawing.Size(188, 21);
			this.txtTel.TabIndex = 6;
			this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTel_KeyPress);
			// 
			// lbTel
			// 
			this.lbTel.Location = new System.Drawing.Point(6, 51);
			this.lbTel.Name = "lbTel";
			this.lbTel.Size = new System.Drawing.Size(82, 23);
			this.lbTel.TabIndex = 7;
			this.lbTel.Text = "联系电话";
			this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(94, 20);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(188, 21);
			this.txtName.TabIndex = 4;
			this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			// 
			// lbName
			// 
			this.lbName.Location = new System.Drawing.Point(6, 20);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(82, 23);
			this.lbName.TabIndex = 5;
			this.lbName.Text = "客人名称";
			this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbTable
			// 
			this.gbTable.Controls.Add(this.btnTable2);
			this.gbTable.Controls.Add(this.btnTable1);
			this.gbTable.Controls.Add(this.tvTable2);
			this.gbTable.Controls.Add(this.tvTable1);
			this.gbTable.Location = new System.Drawing.Point(299, 5);
			this.gbTable.Name = "gbTable";
			this.gbTable.Size = new System.Drawing.Size(538, 230);
			this.gbTable.TabIndex = 160;
			this.gbTable.TabStop = false;
			this.gbTable.Text = "餐台信息";
			// 
			// btnTable2
			// 
			this.btnTable2.BackColor = System.Drawing.Color.Transparent;
			this.btnTable2.BackgroundImage = global::TortaVo.Properties.Resources.btnDel0;
			this.btnTable2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnTable2.FlatAppearance.BorderSize = 0;
			this.btnTable2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnTable2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnTable2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTable2.ForeColor = System.Drawing.Color.Transparent;
			this.btnTable2.Location = new System.Drawing.Point(240, 130);
			this.btnTable2.Name = "btnTable2";
			this.btnTable2.Size = new System.Drawing.Size(50, 30);
			this.btnTable2.TabIndex = 165;
			this.btnTable2.UseVisualStyleBackColor = false;
			this.btnTable2.MouseLeave += new System.EventHandler(this.btnTable2_MouseLeave);
			this.btnTable2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnTable2_MouseMove);
			this.btnTable2.Click += new System.EventHandler(this.btnTable2_Click);
			// 
			// btnTable1
			// 
			this.btnTable1.BackColor = System.Drawing.Color.Transparent;
			this.btnTable1.BackgroundImage = global::TortaVo.Properties.Resources.btnAdd0;
			this.btnTable1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnTable1.FlatAppearance.BorderSize = 0;
			this.btnTable1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnTable1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnTable1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTable1.ForeColor = System.Drawing.Color.Transparent;
			this.btnTable1.Location = new System.Drawing.Point(240, 79);
			this.btnTable1.Name = "btnTable1";
			this.btnTable1.Size = new System.Drawing.Size(50, 30);
			this.btnTable1.TabIndex = 164;
			this.btnTable1.UseVisualStyleBackColor = false;
			this.btnTable1.MouseLeave += new System.EventHandler(this.btnTable1_MouseLeave);
			this.btnTable1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnTable1_MouseMove);
			this.btnTable1.Click += new System.EventHandler(this.btnTable1_Click);
			// 
			// tvTable2
			// 
			this.tvTable2.ImageIndex = 0;
			this.tvTable2.ImageList = this.imageList1;
			this.tvTable2.ItemHeight = 25;
			this.tvTable2.Location = new System.Drawing.Point(298, 14);
			this.tvTable2.Name = "tvTable2";
			this.tvTable2.SelectedImageIndex = 0;
			this.tvTable2.Size = new System.Drawing.Size(234, 210);
			this.tvTable2.TabIndex = 1;
			this.tvTable2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvTable2_MouseDoubleClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "house.png");
			this.imageList1.Images.SetKeyName(1, "cup.png");
			// 
			// tvTable1
			// 
			this.tvTable1.ImageIndex = 0;
			this.tvTable1.ImageList = this.imageList1;
			this.tvTable1.ItemHeight = 25;
			this.tvTable1.Location = new System.Drawing.Point(7, 14);
			this.tvTable1.Name = "tvTable1";
			this.tvTable1.SelectedImageIndex = 0;
			this.tvTable1.Size = new System.Drawing.Size(227, 210);
			this.tvTable1.TabIndex = 0;
			this.tvTable1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvTable1_MouseDoubleClick);
			this.tvTable1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTable1_AfterSelect);
			this.tvTable1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvTable1_AfterExpand);
			// 
			// gbMenu
			// 
			this.gbMenu.Controls.Add(this.chkSMS);
			this.gbMenu.Controls.Add(this.linkLabel1);
			this.gbMenu.Controls.Add(this.lbSMS);
			this.gbMenu.Controls.Add(this.txtSeaCh);
			this.gbMenu.Controls.Add(this.label2);
			this.gbMenu.Controls.Add(this.gvMenu);
			this.gbMenu.Controls.Add(this.textBox1);
			this.gbMenu.Controls.Add(this.btnOK);
			this.gbMenu.Controls.Add(this.btnMenu2);
			this.gbMenu.Controls.Add(this.btnMenu1);
			this.gbMenu.Controls.Add(this.tvMenu);
			this.gbMenu.Location = new System.Drawing.Point(5, 241);
			this.gbMenu.Name = "gbMenu";
			this.gbMenu.Size = new System.Drawing.Size(833, 383);
			this.gbMenu.TabIndex = 161;
			this.gbMenu.TabStop = false;
			this.gbMenu.Text = "菜品信息";
			// 
			// chkSMS
			// 
			this.chkSMS.AutoSize = true;
			this.chkSMS.Location = new System.Drawing.Point(419, 344);
			this.chkSMS.Name = "chkSMS";
			this.chkSMS.Size = new System.Drawing.Size(156, 16);
			this.chkSMS.TabIndex = 173;
			this.chkSMS.Text = "给顾客手机发送预订短信";
			this.chkSMS.UseVisualStyleBackColor = true;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(602, 348);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(101, 12);
			this.linkLabel1.TabIndex = 172;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "什么是短信发送？";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// lbSMS
			// 
			this.lbSMS.AutoSize = true;
			this.lbSMS.ForeColor = System.Drawing.Color.Red;
			this.lbSMS.Location = new System.Drawing.Point(438, 363);
			this.lbSMS.Name = "lbSMS";
			this.lbSMS.Size = new System.Drawing.Size(131, 12);
			this.lbSMS.TabIndex = 171;
			this.lbSMS.Text = "可发送的短信个数 0 个";
			// 
			// txtSeaCh
			// 
			this.txtSeaCh.Location = new System.Drawing.Point(120, 20);
			this.txtSeaCh.Name = "txtSeaCh";
			this.txtSeaCh.Size = new System.Drawing.Size(188, 21);
			this.txtSeaCh.TabIndex = 169;
			this.txtSeaCh.TextChanged += new System.EventHandler(this.txtSeaCh_TextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 23);
			this.label2.TabIndex = 170;
			this.label2.Text = "菜品编号或拼音码";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gvMenu
			// 
			this.gvMenu.AllowUserToAddRows = false;
			this.gvMenu.AllowUserToDeleteRows = false;
			this.gvMenu.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gvMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gvMenu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.gvMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gvMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuName,
            this.Counts,
            this.Price,
            this.Remark,
            this.MenuID,
            this.ClassID,
            this.AutoCol});
			this.gvMenu.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gvMenu.EnableHeadersVisualStyles = false;
			this.gvMenu.Location = new System.Drawing.Point(419, 13);
			this.gvMenu.MultiSelect = false;
			this.gvMenu.Name = "gvMenu";
			this.gvMenu.RowHeadersVisible = false;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lime;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.gvMenu.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.gvMenu.RowTemplate.Height = 23;
			this.gvMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvMenu.Size = new System.Drawing.Size(408, 313);
			this.gvMenu.TabIndex = 18;
			this.gvMenu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMenu_CellMouseDoubleClick);
			this.gvMenu.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gvMenu_EditingControlShowing);
			// 
			// MenuName
			// 
			this.MenuName.DataPropertyName = "MenuName";
			this.MenuName.HeaderText = "菜品名称";
			this.MenuName.Name = "MenuName";
			this.MenuName.ReadOnly = true;
			this.MenuName.Width = 110;
			// 
			// Counts
			// 
			this.Counts.DataPropertyName = "Counts";
			dataGridViewCellStyle1.Format = "N0";
			dataGridViewCellStyle1.NullValue = null;
			this.Counts.DefaultCellStyle = dataGridViewCellStyle1;
			this.Counts.HeaderText = "数量";
			this.Counts.MaxInputLength = 2;
			this.Counts.Name = "Counts";
			this.Counts.Width = 60;
			// 
			// Price
			// 
			this.Price.DataPropertyName = "Price";
			dataGridViewCellStyle2.NullValue = null;
			this.Price.DefaultCellStyle = dataGridViewCellStyle2;
			this.Price.HeaderText = "单价";
			this.Price.Name = "Price";
			this.Price.ReadOnly = true;
			this.Price.Width = 60;
			// 
			// Remark
			// 
			this.Remark.DataPropertyName = "Remark";
			this.Remark.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.Remark.HeaderText = "备注";
			this.Remark.Name = "Remark";
			this.Remark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Remark.Width = 155;
			// 
			// MenuID
			// 
			this.MenuID.DataPropertyName = "MenuID";
			this.MenuID.HeaderText = "MenuID";
			this.MenuID.Name = "MenuID";
			this.MenuID.ReadOnly = true;
			this.MenuID.Visible = false;
			// 
			// ClassID
			// 
			this.ClassID.DataPropertyName = "ClassID";
			this.ClassID.HeaderText = "ClassID";
			this.ClassID.Name = "ClassID";
			this.ClassID.ReadOnly = true;
			this.ClassID.Visible = false;
			// 
			// AutoCol
			// 
			this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.AutoCol.HeaderText = "";
			this.AutoCol.Name = "AutoCol";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(460, 233);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 21);
			this.textBox1.TabIndex = 168;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOK.FlatAppearance.BorderSize = 0;
			this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Font = new System.Drawing.Font("宋体", 11F);
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.Location = new System.Drawing.Point(720, 332);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(107, 35);
			this.btnOK.TabIndex = 162;
			this.btnOK.Text = "确认预订";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnMenu2
			// 
			this.btnMenu2.BackColor = System.Drawing.Color.Transparent;
			this.btnMenu2.BackgroundImage = global::TortaVo.Properties.Resources.btnDel0;
			this.btnMenu2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnMenu2.FlatAppearance.BorderSize = 0;
			this.btnMenu2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnMenu2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnMenu2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMenu2.ForeColor = System.Drawing.Color.Transparent;
			this.btnMenu2.Location = new System.Drawing.Point(365, 139);
			this.btnMenu2.Name = "btnMenu2";
			this.btnMenu2.Size = new System.Drawing.Size(50, 30);
			this.btnMenu2.TabIndex = 167;
			this.btnMenu2.UseVisualStyleBackColor = false;
			this.btnMenu2.MouseLeave += new System.EventHandler(this.btnMenu2_MouseLeave);
			this.btnMenu2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMenu2_MouseMove);
			this.btnMenu2.Click += new System.EventHandler(this.btnMenu2_Click);
			// 
			// btnMenu1
			// 
			this.btnMenu1.BackColor = System.Drawing.Color.Transparent;
			this.btnMenu1.BackgroundImage = global::TortaVo.Properties.Resources.btnAdd0;
			this.btnMenu1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnMenu1.FlatAppearance.BorderSize = 0;
			this.btnMenu1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnMenu1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnMenu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMenu1.ForeColor = System.Drawing.Color.Transparent;
			this.btnMenu1.Location = new System.Drawing.Point(365, 88);
			this.btnMenu1.Name = "btnMenu1";
			this.btnMenu1.Size = new System.Drawing.Size(50, 30);
			this.btnMenu1.TabIndex = 166;
			this.btnMenu1.UseVisualStyleBackColor = false;
			this.btnMenu1.MouseLeave += new System.EventHandler(this.btnMenu1_MouseLeave);
			this.btnMenu1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMenu1_MouseMove);
			this.btnMenu1.Click += new System.EventHandler(this.btnMenu1_Click);
			// 
			// tvMenu
			// 
			this.tvMenu.ImageIndex = 0;
			this.tvMenu.ImageList = this.imageList2;
			this.tvMenu.ItemHeight = 25;
			this.tvMenu.Location = new System.Drawing.Point(6, 47);
			this.tvMenu.Name = "tvMenu";
			this.tvMenu.SelectedImageIndex = 0;
			this.tvMenu.Size = new System.Drawing.Size(352, 320);
			this.tvMenu.TabIndex = 0;
			this.tvMenu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvMenu_MouseDoubleClick);
			this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
			this.tvMenu.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterExpand);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "folder.png");
			this.imageList2.Images.SetKeyName(1, "page.png");
			this.imageList2.Images.SetKeyName(2, "page1.png");
			// 
			// BookingS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(850, 626);
			this.Controls.Add(this.gbMenu);
			this.Controls.Add(this.gbTable);
			this.Controls.Add(this.gbBase);
			this.Name = "BookingS";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "预约管理";
			this.Load += new System.EventHandler(this.BookingS_Load);
			this.gbBase.ResumeLayout(false);
			this.gbBase.PerformLayout();
			this.gbTable.ResumeLayout(false);
			this.gbMenu.ResumeLayout(false);
			this.gbMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#region 窗体加载
		/// <summary>
		/// Runs once when the form opens, in a fixed order: remark list, guest fields, table trees,
		/// dish tree and grid, then SMS state. If the booking ID is given but not found, it
		/// disables OK and returns before the trees are built. Any exception from the helper
		/// methods ends up in this method's catch and is shown as a message box.
		/// </summary>
		private void BookingS_Load(object sender, EventArgs e)
        {
            try
            {
                #region 初始化

                txtName.Text = "";
                txtTel.Text = "";
                txtYajin.Text = "0";
                txtRemark.Text = "";

                // ParamInfo.LANGUAGE_FLAG is added to the column name to pick a per-language name
                // column, and the result is aliased back to RemarkName so the code below does not
                // depend on the suffix.
                strCom = "SELECT RemarkName" + ParamInfo.LANGUAGE_FLAG
                        + " RemarkName,RemarkID FROM TBRemark WHERE RemarkType=0";
                DataTable TBRemark = SqlHelper.ExecuteTables(strCom);

                // Copies the rows into a new two-column table so that a fixed "no remark" entry
                // with RemarkID "0" can be first. New dish rows store Remark "0", so they show
                // that entry in the combo column.
                DataTable remark = new DataTable();
                DataColumn col;
                col = new DataColumn("RemarkName");
                remark.Columns.Add(col);
                col = new DataColumn("RemarkID");
                remark.Columns.Add(col);

                DataRow dr = remark.NewRow();
                dr["RemarkName"] = "无备注";
                dr["RemarkID"] = "0";
                remark.Rows.Add(dr);

                for (int i = 0; i < TBRemark.Rows.Count; i++)
                {
                    dr = remark.NewRow();
                    dr["RemarkName"] = TBRemark.Rows[i]["RemarkName"].ToString();
                    dr["RemarkID"] = TBRemark.Rows[i]["RemarkID"].ToString();
                    remark.Rows.Add(dr);
                }
                // Binds the combo column. The grid shows RemarkName but stores RemarkID in
                // TB_MENU's Remark field, and that ID is what is written to TBBookingList.
                Remark.DataSource = remark;
                Remark.DisplayMember = "RemarkName";
                Remark.ValueMember = "RemarkID";

                #endregion
                #region 含参

                // The fields were already cleared above. For a new booking txtCounts is also
                // emptied, and btnOK_Click later turns an empty count into "0".
                if (id_.Trim() == "")
                {
                    txtName.Text = "";
                    txtTel.Text = "";
                    txtCounts.Text="";
                    txtYajin.Text = "0";
                    txtRemark.Text = "";
                }
                else
                {
                    // Reads the whole booking row. The table list and the dishes are loaded
                    // separately, by GetTableInfo and GetMenuInfo.
                    strCom = "SELECT * FROM TBBookingMain WHERE BookingID='" + SqlText(id_) + "'";
                    DataTable TBBookingMain = SqlHelper.ExecuteTables(strCom);
                    if (TBBookingMain.Rows.Count == 0)
                    {
                        ShowMsg("预订信息有误！");
                        btnOK.Enabled = false;
                        return;
                    }
                    txtName.Text = TBBookingMain.Rows[0]["GuestName"].ToString();
                    txtTel.Text = TBBookingMain.Rows[0]["Tel"].ToString();
                    txtCounts.Text = TBBookingMain.Rows[0]["GuestCount"].ToString();
                    txtYajin.Text = TBBookingMain.Rows[0]["Deposit"].ToString();
                    txtRemark.Text = TBBookingMain.Rows[0]["Remark"].ToString();
                    // Both pickers take the same stored start time. Their custom formats make
                    // dates show only the day and Times show only HH:mm, and btnOK_Click later
                    // joins the two back into one value.
                    dates.Value = Convert.ToDateTime(TBBookingMain.Rows[0]["StrTime"].ToString());
                    Times.Value = Convert.ToDateTime(TBBookingMain.Rows[0]["StrTime"].ToString());

                }


                #endregion

                #region 加载餐台及餐台等级

                // Must run after id_ is known. For an edit it fills tvTable2 and arrTable from the
                // stored Tables string before it builds the area tree.
                GetTableInfo();

                #endregion
                #region 加載菜品及菜品等級
                GetMenuInfo();
                #endregion
                #region 短信发送
                // SMS is offered only for these three LOGIN_GUBUM values. For any other value the
                // check box is cleared and disabled.
                if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
                {
                    NameValueCollection _N = new NameValueCollection();
                    _N.Add("shopID", ParamInfo.VPN_ID);
                    // The remote call gets the shop ID and returns a count as text, which is shown
                    // as-is in lbSMS.
                    string smsCount = LoadingYun(_N, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/GetSMSCount/0");
                    lbSMS.Text = "可发送的短信个数 " + smsCount + "个";
                    // A count of exactly "0" turns SMS off and locks the box. Any other returned
                    // text enables it and pre-checks it.
                    if (smsCount == "0")
                    {
                        chkSMS.Checked = false;
                        chkSMS.Enabled = false;
                    }
                    else
                    {
                        chkSMS.Checked = true;
                        chkSMS.Enabled = true;
                    }
                }
                else
                {
                    chkSMS.Checked = false;
                    chkSMS.Enabled = false;
                }

                #endregion
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
        }

        #endregion

        #region 加载餐台及餐台等级

        /// <summary>
        /// Fills both table trees. For an edit, the tables already booked go into tvTable2 and are
        /// remembered in arrTable. Then every area is added to tvTable1 with its tables whose type
        /// has OpenType=0. Exceptions are rethrown to BookingS_Load.
        /// </summary>
        void GetTableInfo()
        {
            try
            {
                #region 


                if (id_ != "")
                {
                    // The Tables column holds a comma-separated list of table IDs written by
                    // btnOK_Click, each followed by a comma.
                    strCom = "SELECT Tables FROM TBBookingMain WHERE BookingID='" + SqlText(id_) + "'";
                    object tables = SqlHelper.ExecuteScalar(strCom);

                    if (tables is DBNull || tables == null)
                    {
                        ShowMsg("预订信息有误！");
                        btnOK.Enabled = false;
                        return;
                    }
                    // The size of this array does not matter, because Split replaces it on the
                    // next line with an array sized to the input.
                    string[] arr = new string[100];
                    arr = tables.ToString().Split(',');
                    // Stops one element early because the stored list ends with a comma. For
                    // example "T1,T2," splits into "T1", "T2" and an empty last element, so only
                    // T1 and T2 are processed.
                    for (int i = 0; i < arr.Length - 1; i++)
                    {
                        strCom = "SELECT TableID,AreaID FROM TBTableList WHERE TableID='" +
                                    SqlText(arr[i]) + "'";
                        DataTable TBTable = SqlHelper.ExecuteTables(strCom);
                        TreeNode myNode = new TreeNode(arr[i], 1, 1);
                        // The AreaID tag lets btnTable2_Click and tvTable2_MouseDoubleClick find
                        // the matching area node when the table is moved back.
                        myNode.Tag = TBTable.Rows[0]["AreaID"].ToString();
                        tvTable2.Nodes.Add(myNode);


                        // arrTable keeps the tables that were booked before any edit. In edit mode
                        // btnOK_Click passes each of these to gf.SetBookingId before it links the
                        // new selection.
                        arrTable.Add(arr[i]);
                    }

                }
                // Areas are sorted by OrderID, and each becomes a root node (image 0) whose Tag is
                // its AreaID.
                strCom = "SELECT AreaName" + ParamInfo.LANGUAGE_FLAG
                    + " AreaName,AreaID FROM TBTableArea ORDER BY OrderID";
                DataTable TBArea = SqlHelper.ExecuteTables(strCom);
                // Only tables whose TableType maps to a TBTableType row with OpenType=0 are
                // offered for selection.
                strCom = "SELECT TableID,AreaID FROM TBTableList WHERE TableType IN " +
                            "(SELECT TypeID FROM TBTableType WHERE OpenType=0) ORDER BY OrderID";
                DataTable TBTable1 = SqlHelper.ExecuteTables(strCom);

                for (int i = 0; i < TBArea.Rows.Count; i++)
                {
                    TreeNode myNode = new TreeNode(TBArea.Rows[i]["AreaName"].ToString(), 0, 0);
                    myNode.Tag = TBArea.Rows[i]["AreaID"].ToString();

                    // Filters the in-memory table list by area rather than running one query per
                    // area. The AreaID value is placed into the filter expression without quotes.
                    DataRow[] drTable = TBTable1.Select("AreaID=" + TBArea.Rows[i]["AreaID"].ToString());
                    for (int j = 0; j < drTable.Length; j++)
                    {
                        TreeNode myTable = new TreeNode(drTable[j]["TableID"].ToString(), 1, 1);
                        myTable.Tag = drTable[j]["AreaID"].ToString();
                        myNode.Nodes.Add(myTable);
                    }
                    tvTable1.Nodes.Add(myNode);
                }
                #endregion

            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        #endregion

        #region 餐桌信息操作

        /// <summary>
        /// Setting SelectedNode raises AfterSelect again, so selecting an area drops the selection
        /// down to its first table. An area without tables stays selected.
        /// </summary>
        private void tvTable1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (tvTable1.SelectedNode.Nodes.Count > 0)
                {
                    tvTable1.SelectedNode = tvTable1.SelectedNode.Nodes[0];
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// After a node expands, every root area except myNode is collapsed. myNode is set to the
        /// selected node's root parent only when the selection is one level below a root.
        /// </summary>
        private void tvTable1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (tvTable1.SelectedNode == null)
                {
                    return;
                }
                TreeNode myNode = new TreeNode();
                if (tvTable1.SelectedNode.Parent.Parent == null)
                {
                    myNode = tvTable1.SelectedNode.Parent;
                }
                for (int i = 0; i < tvTable1.Nodes.Count; i++)
                {
                    if (tvTable1.Nodes[i] != myNode)
                    {
                        tvTable1.Nodes[i].Collapse();
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Double-clicking a table (level 1) moves it to tvTable2: a copy with the same text and
        /// AreaID tag is added there and the original is removed. Double-clicking an area does
        /// nothing.
        /// </summary>
        private void tvTable1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tvTable1.SelectedNode == null)
            {
                return;
            }
            if (tvTable1.SelectedNode.Level == 0)
            {
                return;
            }
            TreeNode myNode = new TreeNode(tvTable1.SelectedNode.Text, 1, 1);
            myNode.Tag = tvTable1.SelectedNode.Tag;

            tvTable2.Nodes.Add(myNode);
            tvTable1.Nodes.Remove(tvTable1.SelectedNode);
        }

        /// <summary>
        /// Moves a chosen table back under the area node whose Tag (trimmed) equals the node's
        /// AreaID tag. If no area matches, the node is still removed from tvTable2, so it appears
        /// in neither tree.
        /// </summary>
        private void tvTable2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tvTable2.SelectedNode == null)
            {
                return;
            }
            TreeNode myNode = new TreeNode(tvTable2.SelectedNode.Text, 1, 1);
            myNode.Tag = tvTable2.SelectedNode.Tag;
            for (int j = 0; j < tvTable1.Nodes.Count; j++)
            {
                if (tvTable1.Nodes[j].Tag.ToString().Trim() == myNode.Tag.ToString().Trim())
                {
                    tvTable1.Nodes[j].Nodes.Add(myNode);
                    break;
                }
            }

            tvTable2.Nodes.Remove(tvTable2.SelectedNode);
        }

        /// <summary>
        /// The eight hover handlers below swap each add/remove button between its normal image
        /// (suffix 0) and its hover image (suffix 1).
        /// </summary>
        private void btnTable1_MouseLeave(object sender, EventArgs e)
        {
            btnTable1.BackgroundImage = Properties.Resources.btnAdd0;
        }

        private void btnTable1_MouseMove(object sender, MouseEventArgs e)
        {
            btnTable1.BackgroundImage = Properties.Resources.btnAdd1;
        }

        private void btnTable2_MouseLeave(object sender, EventArgs e)
        {
            btnTable2.BackgroundImage = Properties.Resources.btnDel0;
        }

        private void btnTable2_MouseMove(object sender, MouseEventArgs e)
        {
            btnTable2.BackgroundImage = Properties.Resources.btnDel1;
        }

        private void btnMenu1_MouseLeave(object sender, EventArgs e)
        {
            btnMenu1.BackgroundImage = Properties.Resources.btnAdd0;
        }

        private void btnMenu1_MouseMove(object sender, MouseEventArgs e)
        {
            btnMenu1.BackgroundImage = Properties.Resources.btnAdd1;
        }

        private void btnMenu2_MouseLeave(object sender, EventArgs e)
        {
            btnMenu2.BackgroundImage = Properties.Resources.btnDel0;
        }

        private void btnMenu2_MouseMove(object sender, MouseEventArgs e)
        {
            btnMenu2.BackgroundImage = Properties.Resources.btnDel1;
        }


        #region 按钮 加、移除餐台
        /// <summary>
        /// Same move as tvTable1_MouseDoubleClick, triggered by the add button. Exceptions are
        /// shown instead of propagating.
        /// </summary>
        private void btnTable1_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvTable1.SelectedNode == null)
                {
                    return;
                }
                if (tvTable1.SelectedNode.Level == 0)
                {
                    return;
                }
                TreeNode myNode = new TreeNode(tvTable1.SelectedNode.Text, 1, 1);
                myNode.Tag = tvTable1.SelectedNode.Tag;

                tvTable2.Nodes.Add(myNode);
                tvTable1.Nodes.Remove(tvTable1.SelectedNode);

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }

        /// <summary>
        /// Same move as tvTable2_MouseDoubleClick, triggered by the remove button. An unmatched
        /// area tag again drops the table from both trees.
        /// </summary>
        private void btnTable2_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvTable2.SelectedNode == null)
                {
                    return;
                }

                TreeNode myNode = new TreeNode(tvTable2.SelectedNode.Text, 1, 1);
                myNode.Tag = tvTable2.SelectedNode.Tag;
                for (int i = 0; i < tvTable1.Nodes.Count; i++)
                {
                    if (tvTable1.Nodes[i].Tag.ToString().Trim() == myNode.Tag.ToString().Trim())
                    {
                        tvTable1.Nodes[i].Nodes.Add(myNode);
                        break;
                    }
                }

                tvTable2.Nodes.Remove(tvTable2.SelectedNode);

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

        }

        #endregion


        #endregion

        #region 菜品信息操作
        /// <summary>
        /// Recreates TB_MENU with six columns whose names match the DataPropertyName values of
        /// gvMenu's columns. AutoCol has no DataPropertyName and stays unbound. Every column holds
        /// its value as text.
        /// </summary>
        void SetMenuTable()
        {
            TB_MENU = new DataTable();
            DataColumn col;
            col = new DataColumn("MenuName");
            TB_MENU.Columns.Add(col);
            col = new DataColumn("Counts");
            TB_MENU.Columns.Add(col);
            col = new DataColumn("Price");
            TB_MENU.Columns.Add(col);
            col = new DataColumn("Remark");
            TB_MENU.Columns.Add(col);
            col = new DataColumn("MenuID");
            TB_MENU.Columns.Add(col);
            col = new DataColumn("ClassID");
            TB_MENU.Columns.Add(col);
        }

        //初始化菜品信息
        void GetMenuInfo()
        {
            try
            {
                // Starts from an empty TB_MENU so that the rows loaded below are the only contents
                // of the grid.
                SetMenuTable();

                // For an edit, each TBBookingList row is joined to ViewMenuList through subqueries
                // to get the dish's localized name, its SPrice as Price, and its ClassID.
                if (id_.Trim() != "")
                {
                    strCom = "SELECT MenuID,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG
                        + " FROM ViewMenuList WHERE MenuID=TBBookingList.MenuID) MenuName,Counts,"
                        + "(SELECT SPrice FROM ViewMenuList WHERE MenuID=TBBookingList.MenuID) Price,"
                        + "Remark,"
                        + "(SELECT ClassID FROM ViewMenuList WHERE MenuID=TBBookingList.MenuID) ClassID FROM TBBookingList WHERE BookingID='" + SqlText(id_) + "'";
                    DataTable tb1 = SqlHelper.ExecuteTables(strCom);
                    for (int i = 0; i < tb1.Rows.Count; i++)
                    {
                        DataRow dr = TB_MENU.NewRow();
                        dr["MenuID"] = tb1.Rows[i]["MenuID"].ToString();
                        dr["Price"] = tb1.Rows[i]["Price"].ToString();
                        dr["ClassID"] = tb1.Rows[i]["ClassID"].ToString();
                        dr["MenuName"] = tb1.Rows[i]["MenuName"].ToString();
                        dr["Counts"] = tb1.Rows[i]["Counts"].ToString();
                        dr["Remark"] = tb1.Rows[i]["Remark"].ToString();
                        TB_MENU.Rows.Add(dr);
                    }
                }
                // Binding here means later row adds, removes and Counts changes on TB_MENU appear
                // in the grid.
                gvMenu.DataSource = TB_MENU;

                TreeNode Node1 = new TreeNode();
                TreeNode Node2 = new TreeNode();
                TreeNode Node3 = new TreeNode();
                tvMenu.Nodes.Clear();
                // Quotes are doubled for the LIKE literal. With an empty box the pattern becomes
                // '%%', which matches every dish that passes the other filters.
                string search = txtSeaCh.Text.Trim().Replace("'", "''");
                strCom = "SELECT MenuID ,MenuName" + ParamInfo.LANGUAGE_FLAG
                    + " MenuName,SPrice ,ClassID FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 and (menuid like '%"+search+"%' or queryid like '%"+search+"%') ORDER BY OrderID";
                DataTable TBMenuAll = SqlHelper.ExecuteTables(strCom);

                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG
                    + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND ClassID<>3 AND UseYn=0";
                DataTable famliy = SqlHelper.ExecuteTables(strCom);

                // Top-level classes are the rows whose ClassID equals ParentID, ordered by
                // OrderID. Classes 1 and 3 and rows with UseYn other than 0 were already excluded
                // by the query.
                DataRow[] dr1 = famliy.Select("ClassID=ParentID", "OrderID");

                for (int i = 0; i < dr1.Length; i++)
                {
                    Node1 = new TreeNode(dr1[i]["ClassName"].ToString(), 0, 0);
                    Node1.Tag = "";

                    // Direct children of the current top class, excluding the class itself, which
                    // also has that ParentID.
                    DataRow[] dr2 = famliy.Select("ParentID=" + dr1[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                    // If the top class has subclasses, the tree has three levels (class, subclass,
                    // dish). If not, dishes are attached directly under the top class.
                    if (dr2.Length > 0)
                    {
                        for (int j = 0; j < dr2.Length; j++)
                        {
                            Node2 = new TreeNode(dr2[j]["ClassName"].ToString(), 0, 0);
                            Node2.Tag = "";
                            DataRow[] dr3 = TBMenuAll.Select("ClassID=" + dr2[j]["ClassID"].ToString());
                            for (int k = 0; k < dr3.Length; k++)
                            {
                                // Dish nodes use image 1, or image 2 while selected. The visible
                                // text is the name and the price, and the Tag carries the data
                                // that the add handlers need.
                                Node3 = new TreeNode(dr3[k]["MenuName"].ToString() + "   ￥" + dr3[k]["SPrice"].ToString(), 1, 2);
                                // Tag format: name|MenuID|price|ClassID. tvMenu_MouseDoubleClick
                                // and btnMenu1_Click read these as ss[0] to ss[3].
                                Node3.Tag = dr3[k]["MenuName"].ToString() + "|" + dr3[k]["MenuID"].ToString()
                                            + "|" + dr3[k]["SPrice"].ToString() + "|" + dr3[k]["ClassID"].ToString();
                                Node2.Nodes.Add(Node3);
                            }
                            Node1.Nodes.Add(Node2);
                        }
                    }
                    else
                    {

                        // A top class without subclasses gets only the dishes whose ClassID equals
                        // its own, at the second level.
                        DataRow[] dr3 = TBMenuAll.Select("ClassID=" + dr1[i]["ClassID"].ToString());
                        for (int k = 0; k < dr3.Length; k++)
                        {
                            Node2 = new TreeNode(dr3[k]["MenuName"].ToString() + "   ￥" + dr3[k]["SPrice"].ToString(), 1, 2);
                            Node2.Tag = dr3[k]["MenuName"].ToString() + "|" + dr3[k]["MenuID"].ToString()
                                        + "|" + dr3[k]["SPrice"].ToString() + "|" + dr3[k]["ClassID"].ToString();
                            Node1.Nodes.Add(Node2);
                        }
                    }
                    tvMenu.Nodes.Add(Node1);
                }

            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        //选择事件
        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Same cascade as tvTable1_AfterSelect: re-selecting the first child raises
                // AfterSelect again until a leaf, or a class with no dishes, is selected.
                if (tvMenu.SelectedNode.Nodes.Count > 0)
                {
                    tvMenu.SelectedNode = tvMenu.SelectedNode.Nodes[0];
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        //展开节点
        private void tvMenu_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (tvMenu.SelectedNode == null)
                {
                    return;
                }
                TreeNode myNode = new TreeNode();
                // Finds the root class that holds the selection. Its parent is used when the
                // selection is at the second level, and its grandparent when it is at the third.
                if (tvMenu.SelectedNode.Parent.Parent == null)
                {
                    myNode = tvMenu.SelectedNode.Parent;
                }
                else
                {
                    myNode = tvMenu.SelectedNode.Parent.Parent;
                }
                // Collapses every other root, so only the branch that holds the selection stays
                // open.
                for (int i = 0; i < tvMenu.Nodes.Count; i++)
                {
                    if (tvMenu.Nodes[i] != myNode)
                    {
                        tvMenu.Nodes[i].Collapse();
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        //双击菜品加入到菜品中
        private void tvMenu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {                
                // Class nodes have children and carry an empty Tag, so only dish leaves reach the
                // split below.
                if (tvMenu.SelectedNode.Nodes.Count > 0)
                {
                    return;
                }
                
                // For a dish named "Soup" with ID 101, price 12 and class 5, the Tag
                // "Soup|101|12|5" gives ss = ["Soup", "101", "12", "5"].
                string[] ss = tvMenu.SelectedNode.Tag.ToString().Split('|');
                DataRow[] dr = TB_MENU.Select("MenuID='" + ss[1] + "'");
                // A dish that is already in the grid is not added twice. Its Counts text is
                // converted to an int, incremented, and stored back, so 2 becomes 3.
                if (dr.Length > 0)
                {
                    dr[0]["Counts"] = Convert.ToInt32(dr[0]["Counts"]) + 1;
                }
                else
                {
                    DataRow drm = TB_MENU.NewRow();
                    drm["Price"] = ss[2];
                    drm["MenuName"] = ss[0];
                    drm["Counts"] = "1";
                    // "0" is the RemarkID of the "无备注" entry added in BookingS_Load, so new rows
                    // show that entry in the Remark combo.
                    drm["Remark"] = "0";
                    drm["MenuID"] = ss[1];
                    drm["ClassID"] = ss[3];
                    TB_MENU.Rows.Add(drm);
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
        }
        //设置编辑是否弹出输入法状态
        private void gvMenu_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Runs each time a grid cell enters edit mode. Only text-box editors are changed; the
            // Remark combo editor is left alone.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Index 2 is the third grid column, Price. For that column the editor gets
                // ES_NUMBER; for every other text column the flag is cleared.
                if (gvMenu.CurrentCell.ColumnIndex == 2)
                {
                    // The new style is textBox1's current style with ES_NUMBER added, not the
                    // editor's own style, so the editor takes on textBox1's other style bits as
                    // well.
                    SetWindowLong(e.Control.Handle, GWL_STYLE, GetWindowLong(textBox1.Handle, GWL_STYLE) | ES_NUMBER);
                }
                else
                {
                    SetWindowLong(e.Control.Handle, GWL_STYLE, GetWindowLong(textBox1.Handle, GWL_STYLE) & ~ES_NUMBER);
                }
            }
        }
        /// <summary>
        /// Win32 calls that read and replace a window's style word through the control's handle.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("User32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to address the window style.
        /// </summary>
        public const int GWL_STYLE = (-16);
        /// <summary>
        /// Edit-control style bit that lets the box accept digits only.
        /// </summary>
        public const int ES_NUMBER = 0x2000;

        //双击菜品事件
        private void gvMenu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A header click gives a negative RowIndex, so there is no dish row to act on.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // Double-clicks on columns 1 and 3 are ignored. Any other cell removes the whole
                // dish row.
                if (e.ColumnIndex == 1 || e.ColumnIndex == 3)
                {
                    return;
                }
                // The row to delete is found by the MenuID of gvMenu.CurrentRow. Only the first
                // match is removed, and the add handlers keep at most one row per MenuID.
                DataRow[] dr = TB_MENU.Select("MenuID='" + gvMenu.CurrentRow.Cells["MenuID"].Value.ToString() + "'");
                if (dr.Length == 0)
                {
                    return;
                }
                TB_MENU.Rows.Remove(dr[0]);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
        }

        #region 菜品加入与移除
        ///加入菜品
        private void btnMenu1_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvMenu.SelectedNode == null)
                {
                    return;
                }
                if (tvMenu.SelectedNode.Nodes.Count > 0)
                {
                    return;
                }

                // Same Tag split and merge as tvMenu_MouseDoubleClick. Both handlers must keep the
                // same field order.
                string[] ss = tvMenu.SelectedNode.Tag.ToString().Split('|');
                DataRow[] dr = TB_MENU.Select("MenuID='" + ss[1] + "'");
                if (dr.Length > 0)
                {
                    dr[0]["Counts"] = Convert.ToInt32(dr[0]["Counts"]) + 1;
                }
                else
                {
                    DataRow drm = TB_MENU.NewRow();
                    drm["Price"] = ss[2];
                    drm["MenuName"] = ss[0];
                    drm["Counts"] = "1";
                    drm["Remark"] = "0";
                    drm["MenuID"] = ss[1];
                    drm["ClassID"] = ss[3];
                    TB_MENU.Rows.Add(drm);
                }
                // Moves focus to the guest-count box after each add.
                txtCounts.Focus();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
        }
        ///移除菜品
        private void btnMenu2_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row there is nothing to remove. Otherwise the current row's dish
                // is deleted from TB_MENU and the bound grid drops it.
                if (gvMenu.CurrentRow == null)
                {
                    return;
                }
                DataRow[] dr = TB_MENU.Select("MenuID='" + gvMenu.CurrentRow.Cells["MenuID"].Value.ToString() + "'");
                if (dr.Length == 0)
                {
                    return;
                }
                TB_MENU.Rows.Remove(dr[0]);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
        }

        #endregion

        #endregion

        #region 文本框事件

        /// <summary>
        /// The seven KeyPress handlers form an Enter chain: name, phone, date, time, guest count,
        /// deposit, remark, then the OK button.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtTel.Select();
                return;
            }

        }
        private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dates.Select();
                return;
            }
        }
        private void dates_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Times.Select();
                return;
            }
        }
        private void Times_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtCounts.Select();
                return;
            }
        }
        private void txtCounts_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtYajin.Select();
                return;
            }
        }
        private void txtYajin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtRemark.Select();
                return;
            }
        }
        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnOK.Select();
                return;
            }
        }

        #endregion

        #region 操作数据库
        ///确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            // LOGIN_GUBUM values 0 and 2 block saving before any validation runs, and no data is
            // written.
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                return;
            }
            try
            {
                string id = "";
                // time supplies the eight-digit day prefix of new booking IDs and the InDate value
                // for every row written here.
                DateTime time = gf.GetServerTime();

                #region 检测必要性
                if (txtName.Text.Trim() == "")
                {
                    ShowMsg("请输入客人名称！");
                    return;
                }

                if (txtTel.Text.Trim() == "")
                {
                    ShowMsg("请输入联系电话！");
                    return;
                }

                // Empty deposit and guest count are written back to the boxes as "0", so the
                // database gets "0" instead of an empty value.
                if (txtYajin.Text.Trim() == "")
                {
                    txtYajin.Text = "0";
                }
                if(txtCounts.Text.Trim()=="")
                {
                    txtCounts.Text = "0";
                }

                // A booking needs at least one table in tvTable2, because the Tables string and
                // the table links come from that list.
                if (tvTable2.Nodes.Count == 0)
                {
                    ShowMsg("请设定餐台信息！");
                    return;
                }
                // Joins the picked day with the picked time, seconds set to 00, and rejects
                // anything earlier than the local DateTime.Now.
                if (Convert.ToDateTime(Convert.ToDateTime(dates.Value.ToString("yyyy-MM-dd ")
                    + Times.Value.ToString("HH:mm:00"))) < DateTime.Now)
                {
                    ShowMsg("预定时间不能小于当前时间！");
                    return;
                }
                #endregion
                string tables="";
                #region 新增
                // New booking: create a BookingID, insert the main row, insert one list row per
                // dish, then link the chosen tables.
                if (id_.Trim() == "")
                {
                    GPParameter[] para1 = new GPParameter[15];
                    #region 获取数据
                    // Finds the highest ID that starts with the current yyyyMMdd prefix. IDs are
                    // the 8-digit day followed by a 4-digit sequence.
                    strCom = "SELECT MAX(BookingID) FROM TBBookingMain WHERE SUBSTR(BookingID,1,8)='"
                                + time.ToString("yyyyMMdd") + "'";
                    id = SqlHelper.ExecuteScalar(strCom).ToString();
                    // When the day has no booking yet, the result text is empty and the sequence
                    // starts at 0001.
                    if (id == "")
                    {
                        para1[0] = new GPParameter("@BookingID", time.ToString("yyyyMMdd") + "0001");
                    }
                    else
                    {
                        // Characters 8 to 11 of the previous maximum are the sequence. For
                        // example, if they are 0007, the new ID is the same day prefix followed by
                        // 0008.
                        para1[0] = new GPParameter("@BookingID", time.ToString("yyyyMMdd")
                            + Convert.ToInt32(Convert.ToInt32(id.Substring(8, 4)) + 1).ToString("0000"));
                    }
                    // The generated ID is kept in id for the dish rows, the table links and the
                    // SMS text.
                    id = para1[0].getVal().ToString();

                    para1[1] = new GPParameter("@CheckInFlag", "1");
                    para1[2] = new GPParameter("@GuestName", txtName.Text);
                    para1[3] = new GPParameter("@GuestCount", txtCounts.Text);
                    para1[4] = new GPParameter("@Tel", txtTel.Text);
                    // The stored start time is built from the same date and time parts that the
                    // time check above used.
                    para1[5] = new GPParameter("@StrTime", Convert.ToDateTime(dates.Value.ToString("yyyy-MM-dd ")
                        + Times.Value.ToString("HH:mm:00")));
                    para1[6] = new GPParameter("@OrderID", "0");
                    para1[7] = new GPParameter("@EndTime", Convert.ToDateTime("1900-01-01")
                            .ToString("yyyy-MM-dd HH:mm:ss"));
                    para1[8] = new GPParameter("@BookingFlag", "1");
                    para1[9] = new GPParameter("@Deposit", txtYajin.Text);
                    // Builds the Tables value as each table ID followed by a comma. For T1 and T2
                    // this gives "T1,T2,", the form that GetTableInfo splits.
                    string table = "";
                    for (int i = 0; i < tvTable2.Nodes.Count; i++)
                    {
                        table = table + tvTable2.Nodes[i].Text + ",";

                    }
                    para1[10] = new GPParameter("@Tables", table);
                    para1[11] = new GPParameter("@Adds", "");
                    para1[12] = new GPParameter("@Remark", txtRemark.Text);
                    para1[13] = new GPParameter("@InDate", time.ToString("yyyy-MM-dd HH:mm:ss"));
                    para1[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                    #endregion
                    strCom = "INSERT INTO TBBookingMain (BookingID,CheckInFlag,GuestName,GuestCount,Tel,StrTime,OrderID,"
                        + "EndTime,BookingFlag,Deposit,Tables,Adds,Remark,InDate,InUser)"
                        + "VALUES(@BookingID,@CheckInFlag,@GuestName,@GuestCount,@Tel,@StrTime,@OrderID,"
                        + "@EndTime,@BookingFlag,@Deposit,@Tables,@Adds,@Remark,@InDate,@InUser)";
                    SqlHelper.ExecuteNonQuery(strCom, para1);
                    // The Tables string is kept for the SMS text. The edit branch sets it directly
                    // from its own loop.
                    tables = para1[10].getVal().ToString();
                    #region 插入菜品信息
                    // Each TB_MENU row becomes one TBBookingList row. Counts and Remark are
                    // written as the grid left them, and Remark holds the chosen RemarkID.
                    for (int i = 0; i < TB_MENU.Rows.Count; i++)
                    {
                        GPParameter[] para2 = new GPParameter[6];
                        para2[0] = new GPParameter("@BookingID", id);
                        para2[1] = new GPParameter("@MenuID", TB_MENU.Rows[i]["MenuID"].ToString());
                        para2[2] = new GPParameter("@Counts", TB_MENU.Rows[i]["Counts"].ToString());
                        para2[3] = new GPParameter("@Remark", TB_MENU.Rows[i]["Remark"].ToString());
                        para2[4] = new GPParameter("@InDate", time.ToString("yyyy-MM-dd HH:mm:ss"));
                        para2[5] = new GPParameter("@InUser", ParamInfo.USER_ID);

                        strCom = "INSERT INTO TBBookingList (BookingID,MenuID,Counts,Remark,InDate,InUser)"
                                + "VALUES(@BookingID,@MenuID,@Counts,@Remark,@InDate,@InUser)";
                        SqlHelper.ExecuteNonQuery(strCom, para2);
                    }

                    #endregion
                    #region 餐桌数据修改

                    // For each chosen table, reads its state and the start time of the booking it
                    // is currently linked to, if any.
                    for (int i = 0; i < tvTable2.Nodes.Count; i++)
                    {
                        strCom = "SELECT TableState,(select StrTime from TBBookingMain where TBBookingMain.BookingID=TBTableList.BookingID) StrTime FROM TBTableList WHERE TableID='"
                                    + SqlText(tvTable2.Nodes[i].Text) + "'";
                        DataTable TBTable = SqlHelper.ExecuteTables(strCom);
                        if (TBTable.Rows.Count == 0)
                        {
                            continue;
                        }
                        // With no linked booking, a fixed far-future time is used, so the
                        // comparison below always passes and the table is linked.
                        string StrTime = Convert.ToDateTime("2100-01-01").ToString("yyyy-MM-dd HH:mm:ss");
                        if (TBTable.Rows[0]["StrTime"].ToString() != "")
                        {
                            StrTime = TBTable.Rows[0]["StrTime"].ToString();
                        }
                        // The table is relinked only when its current booking starts later than
                        // this one. An earlier-starting booking keeps the table, and no error is
                        // shown.
                        if (Convert.ToDateTime(StrTime) > Convert.ToDateTime(Convert.ToDateTime(dates.Value.ToString("yyyy-MM-dd ")
                    + Times.Value.ToString("HH:mm:00"))))
                        {
                            GPParameter[] para3 = new GPParameter[2];
                            para3[0] = new GPParameter("@BookingID", id);
                            para3[1] = new GPParameter("@TableID", tvTable2.Nodes[i].Text);
                            // When TableState is "1", the table's state is also set to 3 while it
                            // is linked. For any other state only the BookingID is changed.
                            if (TBTable.Rows[0]["TableState"].ToString() == "1")
                            {
                                strCom = "UPDATE TBTableList SET TableState=3,BookingID=@BookingID WHERE TableID=@TableID";

                                SqlHelper.ExecuteNonQuery(strCom, para3);
                            }
                            else
                            {
                                strCom = "UPDATE TBTableList SET BookingID=@BookingID WHERE TableID=@TableID";
                                SqlHelper.ExecuteNonQuery(strCom, para3);

                            }
                        }


                    }

                    #endregion
                }
                #endregion

                #region 编辑
                else
                {
                    // Edit: the booking keeps its ID. The main row is updated, the dish rows are
                    // replaced, and the table links are reset and rebuilt.
                    id = id_;
                    GPParameter[] para1 = new GPParameter[10];
                    para1[0] = new GPParameter("@BookingID", id);
                    para1[1] = new GPParameter("@GuestName", txtName.Text);
                    para1[2] = new GPParameter("@GuestCount", txtCounts.Text);
                    para1[3] = new GPParameter("@Tel", txtTel.Text);
                    para1[4] = new GPParameter("@StrTime", Convert.ToDateTime(dates.Value.ToString("yyyy-MM-dd ")
                        + Times.Value.ToString("HH:mm:00")));
                    para1[5] = new GPParameter("@Deposit", txtYajin.Text);
                    // Rebuilds the comma-terminated Tables string from the current tvTable2
                    // contents, in the same form as the new-booking branch.
                    string table = "";
                    for (int i = 0; i < tvTable2.Nodes.Count; i++)
                    {
                        table = table + tvTable2.Nodes[i].Text + ",";

                    }
                    tables = table;
                    para1[6] = new GPParameter("@Tables", table);
                    para1[7] = new GPParameter("@Remark", txtRemark.Text);
                    para1[8] = new GPParameter("@InDate", time.ToString("yyyy-MM-dd HH:mm:ss"));
                    para1[9] = new GPParameter("@InUser", ParamInfo.USER_ID);

                    strCom = "UPDATE TBBookingMain SET GuestName=@GuestName,GuestCount=@GuestCount,Tel=@Tel,"
                        + "StrTime=@StrTime,Deposit=@Deposit,Tables=@Tables,Remark=@Remark,"
                        + "InDate=@InDate,InUser=@InUser WHERE BookingID=@BookingID";
                    // CheckInFlag, OrderID, EndTime, BookingFlag and Adds are not in this UPDATE,
                    // so they keep their stored values.
                    SqlHelper.ExecuteNonQuery(strCom, para1);

                    //删除菜品信息
                    strCom = "DELETE FROM TBBookingList WHERE BookingID=@BookingID";
                    // Deletes every dish row of the booking before the loop below inserts the grid
                    // contents again. Dishes removed in the grid are therefore gone after saving.
                    SqlHelper.ExecuteNonQuery(strCom, new GPParameter[] { new GPParameter("@BookingID", id) });

                    //插入菜品信息
                    for (int i = 0; i < TB_MENU.Rows.Count; i++)
                    {
                       GPParameter[] para2 = new GPParameter[6];
                        para2[0] = new GPParameter("BookingID", id);
                        para2[1] = new GPParameter("MenuID",  TB_MENU.Rows[i]["MenuID"].ToString());
                        para2[2] = new GPParameter("Counts",TB_MENU.Rows[i]["Counts"].ToString());
                        para2[3] = new GPParameter("Remark", TB_MENU.Rows[i]["Remark"].ToString());
                        para2[4] = new GPParameter("InDate",time);
                        para2[5] = new GPParameter("InUser", ParamInfo.USER_ID);

                        strCom = "INSERT INTO TBBookingList (BookingID,MenuID,Counts,Remark,InDate,InUser)"
                                + "VALUES(@BookingID,@MenuID,@Counts,@Remark,@InDate,@InUser)";
                        SqlHelper.ExecuteNonQuery(strCom, para2);



                    }

                    #region 修改餐台

                    DataTable TBTable = null;
                    // Each table that was booked when the form opened and still exists is passed,
                    // with its current TableState, to gf.SetBookingId. This runs before the
                    // current selection is linked below.
                    for (int j = 0; j < arrTable.Count; j++)
                    {
                        strCom = "SELECT TableState FROM TBTableList WHERE TableID='"
                            + SqlText(arrTable[j].ToString()) + "'";
                        TBTable = SqlHelper.ExecuteTables(strCom);
                        if (TBTable.Rows.Count == 0)
                        {
                            continue;
                        }

                        gf.SetBookingId(arrTable[j].ToString(), TBTable.Rows[0]["TableState"].ToString());
                    }

                    // Same link rule as for a new booking: a table moves to this booking only if
                    // its linked booking starts later or it has none.
                    for (int i = 0; i < tvTable2.Nodes.Count; i++)
                    {
                        strCom = "SELECT TableState,(select StrTime from TBBookingMain where TBBookingMain.BookingID=TBTableList.BookingID) StrTime FROM TBTableList WHERE TableID='"
                                    + SqlText(tvTable2.Nodes[i].Text) + "'";
                        TBTable = SqlHelper.ExecuteTables(strCom);
                        if (TBTable.Rows.Count == 0)
                        {
                            continue;
                        }
                        string StrTime = Convert.ToDateTime("2100-01-01").ToString("yyyy-MM-dd HH:mm:ss");
                        if (TBTable.Rows[0]["StrTime"].ToString() != "")
                        {
                            StrTime = TBTable.Rows[0]["StrTime"].ToString();
                        }
                        if (Convert.ToDateTime(StrTime) > Convert.ToDateTime(Convert.ToDateTime(dates.Value.ToString("yyyy-MM-dd ")
                    + Times.Value.ToString("HH:mm:00"))))
                        {
                            GPParameter[] para3 = new GPParameter[2];
                            para3[0] = new GPParameter("@BookingID", id);
                            para3[1] = new GPParameter("@TableID", tvTable2.Nodes[i].Text);
                            if (TBTable.Rows[0]["TableState"].ToString() == "1")
                            {
                                strCom = "UPDATE TBTableList SET TableState=3,BookingID=@BookingID WHERE TableID=@TableID";

                                SqlHelper.ExecuteNonQuery(strCom, para3);
                            }
                            else
                            {
                                strCom = "UPDATE TBTableList SET BookingID=@BookingID WHERE TableID=@TableID";
                                SqlHelper.ExecuteNonQuery(strCom, para3);

                            }
                        }


                    }
                    #endregion
                }

                #endregion


                #region 发送短信

                // Runs only after all database writes have finished. A failed send is reported,
                // but the booking is still treated as saved.
                if (chkSMS.Checked == true)
                {
                    NameValueCollection _N = new NameValueCollection();
                    _N.Add("shopID", ParamInfo.VPN_ID);
                    _N.Add("tel", txtTel.Text);
                    // The message has the guest name, the shop name, the comma-terminated table
                    // list, the day of the month and the hour of arrival, then the configured
                    // SITE_NM value in brackets.
                    string con = txtName.Text + "您好，您在" + ParamInfo.SHOP_NM + "餐厅预订了餐桌" + tables + "，预抵时间是" + dates.Value.Day.ToString()
                                 + "日" + Times.Value.Hour.ToString() + "时【" + ConfigurationManager.AppSettings["SITE_NM"].ToString() + "】";
                    _N.Add("con", con);
                    string sendFlag = LoadingYun(_N, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Zalnotia/SendYudingSMS/0");
                    // Only the exact reply "0" is treated as a failure. Any other reply is taken
                    // as sent.
                    if (sendFlag == "0")
                    {
                        MessageBox.Show("短信发送失败！");
                    }
                }

                #endregion

                // Closing with DialogResult.OK tells the caller that the booking was saved.
                ShowMsg("预订成功！");
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds tvMenu on each keystroke using the same queries and tree shape as GetMenuInfo.
        /// Two things differ: top classes left without any matching dish are dropped, and a
        /// non-empty search expands the whole tree.
        /// </summary>
        private void txtSeaCh_TextChanged(object sender, EventArgs e)
        {
            TreeNode Node1 = new TreeNode();
            TreeNode Node2 = new TreeNode();
            TreeNode Node3 = new TreeNode();
            tvMenu.Nodes.Clear();


            // The search text matches anywhere in the dish ID or in queryid, after its quotes are
            // doubled.
            string search = txtSeaCh.Text.Trim().Replace("'", "''");
            strCom = "SELECT MenuID ,MenuName" + ParamInfo.LANGUAGE_FLAG
                + " MenuName,SPrice ,ClassID FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 and (menuid like '%" + search + "%' or queryid like '%" + search + "%') ORDER BY OrderID";
            DataTable TBMenuAll = SqlHelper.ExecuteTables(strCom);

            strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG
                + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID<>1 AND ClassID<>3 AND UseYn=0";
            DataTable famliy = SqlHelper.ExecuteTables(strCom);

            DataRow[] dr1 = famliy.Select("ClassID=ParentID", "OrderID");

            for (int i = 0; i < dr1.Length; i++)
            {
                Node1 = new TreeNode(dr1[i]["ClassName"].ToString(), 0, 0);
                Node1.Tag = "";

                DataRow[] dr2 = famliy.Select("ParentID=" + dr1[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                if (dr2.Length > 0)
                {
                    for (int j = 0; j < dr2.Length; j++)
                    {
                        Node2 = new TreeNode(dr2[j]["ClassName"].ToString(), 0, 0);
                        Node2.Tag = "";
                        DataRow[] dr3 = TBMenuAll.Select("ClassID=" + dr2[j]["ClassID"].ToString());
                        for (int k = 0; k < dr3.Length; k++)
                        {
                            Node3 = new TreeNode(dr3[k]["MenuName"].ToString() + "   ￥" + dr3[k]["SPrice"].ToString(), 1, 2);
                            Node3.Tag = dr3[k]["MenuName"].ToString() + "|" + dr3[k]["MenuID"].ToString()
                                        + "|" + dr3[k]["SPrice"].ToString() + "|" + dr3[k]["ClassID"].ToString();
                            Node2.Nodes.Add(Node3);
                        }
                        Node1.Nodes.Add(Node2);
                    }
                }
                else
                {

                    DataRow[] dr3 = TBMenuAll.Select("ClassID=" + dr1[i]["ClassID"].ToString());
                    for (int k = 0; k < dr3.Length; k++)
                    {
                        Node2 = new TreeNode(dr3[k]["MenuName"].ToString() + "   ￥" + dr3[k]["SPrice"].ToString(), 1, 2);
                        Node2.Tag = dr3[k]["MenuName"].ToString() + "|" + dr3[k]["MenuID"].ToString()
                                    + "|" + dr3[k]["SPrice"].ToString() + "|" + dr3[k]["ClassID"].ToString();
                        Node1.Nodes.Add(Node2);
                    }
                }
                // GetNodeCount(true) counts all descendants. A top class whose subclasses all came
                // out empty still has those subclass nodes, so it is kept.
                if (Node1.GetNodeCount(true) > 0)
                {
                    tvMenu.Nodes.Add(Node1);
                }

            }
            // With a non-empty search every branch is opened so the matches are visible. Clearing
            // the search leaves the tree collapsed.
            if (txtSeaCh.Text.Trim() != "")
            {
                tvMenu.ExpandAll();
            }
        }

        /// <summary>
        /// Opens frmSMS as a modal dialog and returns when it closes.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmSMS frm = new frmSMS();
            frm.ShowDialog();
        }

    }
}
