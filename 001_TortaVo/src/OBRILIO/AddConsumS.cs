/*
 * Runs the add-consumption dialog for one dining table. It loads the table's open bill and any
 * settled items into gvConsum. The operator picks dishes by code search (gvList) or from a
 * category tree (tvClass), and each new dish, return, gift, transfer or memo is staged as a
 * flagged row in the shared DataTable dtConsum. Staged item changes reach the database only when
 * AddConsums runs one GPTransaction, in which InsertNewMenu, InsertDelMenu, InsertChangeMenu and
 * InsertMemoMenu each select rows by InFlag. Deposit changes are written at once. The total in
 * txtPrice is kept by adding and subtracting as rows are staged, and on save it becomes the
 * table's Amount.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using System.Drawing;

namespace TortaVo.OBRILIO
{
    public class AddConsumS : BaseForm
    {
        #region ui

        private Label lbMenu;
        /// <summary>
        /// Shows the name of the dish currently chosen in gvList or tvClass; selection handlers set
        /// it, and it is cleared when a search finds nothing.
        /// </summary>
        private Label txtMenu;
        private GroupBox groupBox1;
        /// <summary>
        /// Quantity that AddConsum uses while pnlNum is hidden; F3 focuses it and the scale buttons
        /// fill it.
        /// </summary>
        private NumTextBox txtNum;
        private Label lbNum;
        /// <summary>
        /// Search text; every change re-runs GetMenuList for the visible tab unless strFlag is 1.
        /// </summary>
        private TextBox txtID;
        private Label lbID;
        private TabControl tabMenu;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Code-search results on the first tab; its column names end in 0 to match the aliases in
        /// GetMenuList's query, and AddConsum reads the selected row by those names.
        /// </summary>
        private DataGridView gvList;
        /// <summary>
        /// Bound to dtConsum, so grid row i is table row i. Handlers that index dtConsum.Rows with
        /// a grid row index rely on this, and GetConsumInfo makes every column NotSortable.
        /// </summary>
        private DataGridView gvConsum;
        private Label txtTable;
        private Label lbTable;
        private Label txtPrice;
        private Label lbPrice;
        private Button btnDel;
        private Button btnService;
        private Button btnChange;
        private Button btnMemo;
        private ComboBox cmbType;
        private ImageList imageList1;
        private TreeView tvClass;
        private DataGridViewTextBoxColumn States;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn BuyFlag;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn UnitID;
        private DataGridViewTextBoxColumn ClassID;
        private DataGridViewTextBoxColumn CPrice;
        private DataGridViewTextBoxColumn MPrice;
        private DataGridViewTextBoxColumn Rate;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn InFlag;
        private DataGridViewTextBoxColumn Memos;
        private DataGridViewTextBoxColumn TargetID;
        private DataGridViewTextBoxColumn OrderNo;
        private DataGridViewTextBoxColumn IsStock;
        private DataGridViewTextBoxColumn MenuType;
        /// <summary>
        /// Shared floating entry panel whose mode is set by btnAdd.Tag: "1" quantity for an
        /// addition, "2" target table for a transfer, "3" deposit amount. Most clicks and keys
        /// elsewhere hide it.
        /// </summary>
        private Panel pnlNum;
        private Button btnZhong1;
        private Button btnCancel;
        /// <summary>
        /// Number box of pnlNum for quantity or deposit; AddConsum reads it instead of txtNum while
        /// pnlNum is visible.
        /// </summary>
        private NumTextBox txtNumP;
        private Button btnAdd;
        private Label lbNumP;
        private Button btnPrint;
        private ContextMenuStrip cMenu;
        /// <summary>
        /// Target table box for transfer mode; it sits at the same spot as txtNumP, and each mode
        /// setup shows only one of the two.
        /// </summary>
        private TextBox txtNoP;
        private Button btnDeposit;
        private Button button1;
        /// <summary>
        /// Passed to the kitchen print calls in InsertNewMenu and InsertDelMenu.
        /// </summary>
        private CheckBox chkNoPrint;
        private Label lbFuShu;
        private Button btnZhong;
        private Button btnOK;
        private Button btnAddConsum;
        private Button imageButton1;
        /// <summary>
        /// Panel for a one-off dish with typed name, price and quantity; btnAddLinshi_Click stages
        /// it.
        /// </summary>
        private Panel pnlLinshi;
        private Button btnCancelLinshi;
        private TextBox txtJG;
        private Label label3;
        private TextBox txtNm;
        private Label label2;
        private TextBox txtSL;
        private Label label1;
        private Button btnAddLinshi;
        /// <summary>
        /// The working bill behind gvConsum. Rows loaded from the database carry InFlag 0. Staging
        /// sets InFlag 1 for new, 2 for return, 3 for transfer and 4 for gift or memo, and
        /// AddConsums saves rows by that value.
        /// </summary>
        private DataTable dtConsum;
        private Button binLinshi;
        private DataGridViewTextBoxColumn MenuID0;
        private DataGridViewTextBoxColumn MenuName0;
        private DataGridViewTextBoxColumn UnitName0;
        private DataGridViewTextBoxColumn SPrice0;
        private DataGridViewTextBoxColumn Stock0;
        private DataGridViewTextBoxColumn IsGuqing0;
        private DataGridViewTextBoxColumn IsStock0;
        private DataGridViewTextBoxColumn CPrice0;
        private DataGridViewTextBoxColumn MPrice0;
        private DataGridViewTextBoxColumn Rate0;
        private DataGridViewTextBoxColumn MenuType0;
        private DataGridViewTextBoxColumn PlaceID0;
        private DataGridViewTextBoxColumn UnitID0;
        private DataGridViewTextBoxColumn ClassID0;
        private DataGridViewTextBoxColumn ClassName0;
        private DataGridViewTextBoxColumn IsCompo0;
        private DataGridViewTextBoxColumn COrderID;
        private DataGridViewTextBoxColumn OrderID0;
        /// <summary>
        /// Fill column that takes the remaining width of gvList; it has no DataPropertyName and
        /// stays empty.
        /// </summary>
        private DataGridViewTextBoxColumn AutoCol;

        /// <summary>
        /// Disposes the components container, which owns imageList1 and cMenu because both were
        /// created with it, then lets the base form dispose its controls.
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
        /// Builds the layout and wires every event handler below. cMenu is attached to gvConsum
        /// with no items, and GetAddConsumType adds them at load. button1 is set as the form's
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddConsumS));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.lbMenu = new System.Windows.Forms.Label();
            this.txtMenu = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.binLinshi = new System.Windows.Forms.Button();
            this.btnZhong = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabMenu = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gvList = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtNum = new TortaVo.Common.Controls.NumTextBox();
            this.lbNum = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lbID = new System.Windows.Forms.Label();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.States = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Memos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txtTable = new System.Windows.Forms.Label();
            this.lbTable = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnService = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnMemo = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.pnlNum = new System.Windows.Forms.Panel();
            this.lbFuShu = new System.Windows.Forms.Label();
            this.btnZhong1 = new System.Windows.Forms.Button();
            this.txtNoP = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNumP = new TortaVo.Common.Controls.NumTextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbNumP = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnDeposit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.chkNoPrint = new System.Windows.Forms.CheckBox();
            this.btnAddConsum = new System.Windows.Forms.Button();
            this.imageButton1 = new System.Windows.Forms.Button();
            this.pnlLinshi = new System.Windows.Forms.Panel();
            this.btnCancelLinshi = new System.Windows.Forms.Button();
            this.txtJG = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNm = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSL = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddLinshi = new System.Windows.Forms.Button();
            this.MenuID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsGuqing0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsStock0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MPrice0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuType0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsCompo0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.pnlNum.SuspendLayout();
            this.pnlLinshi.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMenu
            // 
            this.lbMenu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMenu.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMenu.Location = new System.Drawing.Point(7, 14);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(127, 23);
            this.lbMenu.TabIndex = 1;
            this.lbMenu.Text = "当前菜品：";
            this.lbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtMenu
            // 
            this.txtMenu.AutoSize = true;
            this.txtMenu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMenu.ForeColor = System.Drawing.Color.Red;
            this.txtMenu.Location = new System.Drawing.Point(125, 17);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new System.Drawing.Size(62, 16);
            this.txtMenu.TabIndex = 2;
            this.txtMenu.Text = "label1";
            this.txtMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.binLinshi);
            this.groupBox1.Controls.Add(this.btnZhong);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.tabMenu);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lbNum);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.lbID);
            this.groupBox1.Controls.Add(this.txtMenu);
            this.groupBox1.Controls.Add(this.lbMenu);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 542);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new System.EventHandler(this.groupBox1_Click);
            // 
            // binLinshi
            // 
            this.binLinshi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.binLinshi.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.binLinshi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.binLinshi.ForeColor = System.Drawing.SystemColors.Highlight;
            this.binLinshi.Location = new System.Drawing.Point(302, 29);
            this.binLinshi.Name = "binLinshi";
            this.binLinshi.Size = new System.Drawing.Size(68, 33);
            this.binLinshi.TabIndex = 191;
            this.binLinshi.Text = "临时菜";
            this.binLinshi.UseVisualStyleBackColor = false;
            this.binLinshi.Click += new System.EventHandler(this.btnLinshi_Click);
            // 
            // btnZhong
            // 
            this.btnZhong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnZhong.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnZhong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZhong.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnZhong.Location = new System.Drawing.Point(302, 68);
            this.btnZhong.Name = "btnZhong";
            this.btnZhong.Size = new System.Drawing.Size(68, 33);
            this.btnZhong.TabIndex = 190;
            this.btnZhong.Text = "秤重(F5)";
            this.btnZhong.UseVisualStyleBackColor = false;
            this.btnZhong.Click += new System.EventHandler(this.btnZhong_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.Location = new System.Drawing.Point(228, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 33);
            this.btnOK.TabIndex = 189;
            this.btnOK.Text = "增加(F4)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabMenu
            // 
            this.tabMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tabMenu.Controls.Add(this.tabPage1);
            this.tabMenu.Controls.Add(this.tabPage2);
            this.tabMenu.Location = new System.Drawing.Point(0, 102);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new System.Drawing.Size(379, 440);
            this.tabMenu.TabIndex = 7;
            this.tabMenu.SelectedIndexChanged += new System.EventHandler(this.tabMenu_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gvList);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(371, 414);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "编号查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gvList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MenuID0,
            this.MenuName0,
            this.UnitName0,
            this.SPrice0,
            this.Stock0,
            this.IsGuqing0,
            this.IsStock0,
            this.CPrice0,
            this.MPrice0,
            this.Rate0,
            this.MenuType0,
            this.PlaceID0,
            this.UnitID0,
            this.ClassID0,
            this.ClassName0,
            this.IsCompo0,
            this.COrderID,
            this.OrderID0,
            this.AutoCol});
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(0, 0);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(371, 415);
            this.gvList.TabIndex = 15;
            this.gvList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseClick);
            this.gvList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvList_MouseClick);
            this.gvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseDoubleClick);
            this.gvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvList_KeyDown);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tvClass);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(371, 414);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "分类查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.ImageIndex = 0;
            this.tvClass.ImageList = this.imageList1;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(0, 0);
            this.tvClass.Name = "tvClass";
            this.tvClass.SelectedImageIndex = 0;
            this.tvClass.Size = new System.Drawing.Size(371, 415);
            this.tvClass.TabIndex = 2;
            this.tvClass.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvClass_NodeMouseDoubleClick);
            this.tvClass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvClass_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "page.png");
            this.imageList1.Images.SetKeyName(2, "page1.png");
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(116, 73);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(100, 21);
            this.txtNum.TabIndex = 1;
            this.txtNum.Text = "1";
            this.txtNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNum_KeyDown);
            this.txtNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(10, 70);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(100, 23);
            this.lbNum.TabIndex = 5;
            this.lbNum.Text = "数量(F3)";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(116, 46);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 21);
            this.txtID.TabIndex = 0;
            this.txtID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            this.txtID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(10, 46);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(100, 23);
            this.lbID.TabIndex = 3;
            this.lbID.Text = "简拼/编码(F2)";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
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
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.States,
            this.MenuID,
            this.MenuName,
            this.SPrice,
            this.Counts,
            this.Price,
            this.BuyFlag,
            this.BuyFlagName,
            this.UnitName,
            this.ClassName,
            this.InDate,
            this.InUser,
            this.UnitID,
            this.ClassID,
            this.CPrice,
            this.MPrice,
            this.Rate,
            this.PlaceID,
            this.InFlag,
            this.Memos,
            this.TargetID,
            this.OrderNo,
            this.IsStock,
            this.MenuType});
            this.gvConsum.ContextMenuStrip = this.cMenu;
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(390, 99);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(471, 439);
            this.gvConsum.TabIndex = 16;
            this.gvConsum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseMove);
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDown);
            this.gvConsum.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseMove);
            this.gvConsum.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.gvConsum_RowContextMenuStripNeeded);
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.States.DefaultCellStyle = dataGridViewCellStyle1;
            this.States.HeaderText = "状态";
            this.States.Name = "States";
            this.States.ReadOnly = true;
            this.States.Width = 50;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "MenuID";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Visible = false;
            this.MenuID.Width = 5;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 120;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N1";
            dataGridViewCellStyle2.NullValue = "0";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 50;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N1";
            dataGridViewCellStyle8.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle8;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 50;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N1";
            dataGridViewCellStyle9.NullValue = "0";
            this.Price.DefaultCellStyle = dataGridViewCellStyle9;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 60;
            // 
            // BuyFlag
            // 
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "BuyFlag";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Visible = false;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle10;
            this.BuyFlagName.HeaderText = "方式";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 40;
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
            // UnitID
            // 
            this.UnitID.DataPropertyName = "UnitID";
            this.UnitID.HeaderText = "UnitID";
            this.UnitID.Name = "UnitID";
            this.UnitID.ReadOnly = true;
            this.UnitID.Visible = false;
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.ReadOnly = true;
            this.ClassID.Visible = false;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "CPrice";
            this.CPrice.HeaderText = "CPrice";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Visible = false;
            // 
            // MPrice
            // 
            this.MPrice.DataPropertyName = "MPrice";
            this.MPrice.HeaderText = "MPrice";
            this.MPrice.Name = "MPrice";
            this.MPrice.ReadOnly = true;
            this.MPrice.Visible = false;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "Rate";
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Visible = false;
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "PlaceID";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Visible = false;
            // 
            // InFlag
            // 
            this.InFlag.DataPropertyName = "InFlag";
            this.InFlag.HeaderText = "InFlag";
            this.InFlag.Name = "InFlag";
            this.InFlag.ReadOnly = true;
            this.InFlag.Visible = false;
            // 
            // Memos
            // 
            this.Memos.DataPropertyName = "Memos";
            this.Memos.HeaderText = "Memos";
            this.Memos.Name = "Memos";
            this.Memos.ReadOnly = true;
            this.Memos.Visible = false;
            // 
            // TargetID
            // 
            this.TargetID.DataPropertyName = "TargetID";
            this.TargetID.HeaderText = "TargetID";
            this.TargetID.Name = "TargetID";
            this.TargetID.ReadOnly = true;
            this.TargetID.Visible = false;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            // 
            // IsStock
            // 
            this.IsStock.DataPropertyName = "IsStock";
            this.IsStock.HeaderText = "IsStock";
            this.IsStock.Name = "IsStock";
            this.IsStock.ReadOnly = true;
            this.IsStock.Visible = false;
            // 
            // MenuType
            // 
            this.MenuType.DataPropertyName = "MenuType";
            this.MenuType.HeaderText = "MenuType";
            this.MenuType.Name = "MenuType";
            this.MenuType.ReadOnly = true;
            this.MenuType.Visible = false;
            // 
            // cMenu
            // 
            this.cMenu.BackColor = System.Drawing.Color.Azure;
            this.cMenu.Name = "cMenu";
            this.cMenu.ShowImageMargin = false;
            this.cMenu.ShowItemToolTips = false;
            this.cMenu.Size = new System.Drawing.Size(36, 4);
            this.cMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMenu_ItemClicked);
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // txtTable
            // 
            this.txtTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTable.AutoSize = true;
            this.txtTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTable.ForeColor = System.Drawing.Color.Red;
            this.txtTable.Location = new System.Drawing.Point(481, 17);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(62, 16);
            this.txtTable.TabIndex = 18;
            this.txtTable.Text = "label1";
            this.txtTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbTable
            // 
            this.lbTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTable.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTable.Location = new System.Drawing.Point(390, 14);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(102, 23);
            this.lbTable.TabIndex = 17;
            this.lbTable.Text = "餐台号：";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // txtPrice
            // 
            this.txtPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrice.AutoSize = true;
            this.txtPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.ForeColor = System.Drawing.Color.Red;
            this.txtPrice.Location = new System.Drawing.Point(642, 17);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(62, 16);
            this.txtPrice.TabIndex = 21;
            this.txtPrice.Text = "label1";
            this.txtPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbPrice
            // 
            this.lbPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.Location = new System.Drawing.Point(553, 14);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(102, 23);
            this.lbPrice.TabIndex = 20;
            this.lbPrice.Text = "合计金额：";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnDel.Location = new System.Drawing.Point(694, 32);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(50, 30);
            this.btnDel.TabIndex = 23;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Visible = false;
            this.btnDel.MouseLeave += new System.EventHandler(this.btnDel_MouseLeave);
            this.btnDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDel_MouseMove);
            // 
            // btnService
            // 
            this.btnService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnService.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnService.FlatAppearance.BorderSize = 0;
            this.btnService.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnService.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnService.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnService.Location = new System.Drawing.Point(694, 34);
            this.btnService.Name = "btnService";
            this.btnService.Size = new System.Drawing.Size(50, 30);
            this.btnService.TabIndex = 24;
            this.btnService.Text = "赠送";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Visible = false;
            this.btnService.MouseLeave += new System.EventHandler(this.btnService_MouseLeave);
            this.btnService.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnService_MouseMove);
            // 
            // btnChange
            // 
            this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChange.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChange.FlatAppearance.BorderSize = 0;
            this.btnChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChange.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnChange.Location = new System.Drawing.Point(694, 32);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(50, 30);
            this.btnChange.TabIndex = 25;
            this.btnChange.Text = "转台";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.MouseLeave += new System.EventHandler(this.btnChange_MouseLeave);
            this.btnChange.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChange_MouseMove);
            // 
            // btnMemo
            // 
            this.btnMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMemo.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnMemo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemo.FlatAppearance.BorderSize = 0;
            this.btnMemo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMemo.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnMemo.Location = new System.Drawing.Point(569, 65);
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new System.Drawing.Size(71, 30);
            this.btnMemo.TabIndex = 26;
            this.btnMemo.Text = "整单备注";
            this.btnMemo.UseVisualStyleBackColor = true;
            this.btnMemo.MouseLeave += new System.EventHandler(this.btnMemo_MouseLeave);
            this.btnMemo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMemo_MouseMove);
            this.btnMemo.Click += new System.EventHandler(this.btnMemo_Click);
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(646, 69);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(94, 22);
            this.cmbType.TabIndex = 27;
            // 
            // pnlNum
            // 
            this.pnlNum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlNum.Controls.Add(this.lbFuShu);
            this.pnlNum.Controls.Add(this.btnZhong1);
            this.pnlNum.Controls.Add(this.txtNoP);
            this.pnlNum.Controls.Add(this.btnCancel);
            this.pnlNum.Controls.Add(this.txtNumP);
            this.pnlNum.Controls.Add(this.btnAdd);
            this.pnlNum.Controls.Add(this.lbNumP);
            this.pnlNum.Location = new System.Drawing.Point(328, 251);
            this.pnlNum.Name = "pnlNum";
            this.pnlNum.Size = new System.Drawing.Size(324, 42);
            this.pnlNum.TabIndex = 101;
            this.pnlNum.Visible = false;
            // 
            // lbFuShu
            // 
            this.lbFuShu.AutoSize = true;
            this.lbFuShu.ForeColor = System.Drawing.Color.Red;
            this.lbFuShu.Location = new System.Drawing.Point(209, 15);
            this.lbFuShu.Name = "lbFuShu";
            this.lbFuShu.Size = new System.Drawing.Size(89, 12);
            this.lbFuShu.TabIndex = 29;
            this.lbFuShu.Text = "负数代表减押金";
            // 
            // btnZhong1
            // 
            this.btnZhong1.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnZhong1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZhong1.FlatAppearance.BorderSize = 0;
            this.btnZhong1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnZhong1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnZhong1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZhong1.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnZhong1.Location = new System.Drawing.Point(206, 6);
            this.btnZhong1.Name = "btnZhong1";
            this.btnZhong1.Size = new System.Drawing.Size(50, 30);
            this.btnZhong1.TabIndex = 28;
            this.btnZhong1.Text = "秤重";
            this.btnZhong1.UseVisualStyleBackColor = true;
            this.btnZhong1.Click += new System.EventHandler(this.btnZhong1_Click);
            // 
            // txtNoP
            // 
            this.txtNoP.Location = new System.Drawing.Point(64, 12);
            this.txtNoP.Name = "txtNoP";
            this.txtNoP.Size = new System.Drawing.Size(70, 21);
            this.txtNoP.TabIndex = 27;
            this.txtNoP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoP_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Red;
            this.btnCancel.Location = new System.Drawing.Point(271, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 30);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseMove);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtNumP
            // 
            this.txtNumP.Location = new System.Drawing.Point(64, 12);
            this.txtNumP.Name = "txtNumP";
            this.txtNumP.Size = new System.Drawing.Size(70, 21);
            this.txtNumP.TabIndex = 25;
            this.txtNumP.Text = "1";
            this.txtNumP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumP_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnAdd.Location = new System.Drawing.Point(150, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 30);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbNumP
            // 
            this.lbNumP.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNumP.Location = new System.Drawing.Point(3, 18);
            this.lbNumP.Name = "lbNumP";
            this.lbNumP.Size = new System.Drawing.Size(57, 12);
            this.lbNumP.TabIndex = 1;
            this.lbNumP.Text = "数量";
            this.lbNumP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnPrint.Location = new System.Drawing.Point(594, 32);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 30);
            this.btnPrint.TabIndex = 102;
            this.btnPrint.Text = "打印小票";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPrint_MouseLeave);
            this.btnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPrint_MouseMove);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDeposit
            // 
            this.btnDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeposit.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnDeposit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeposit.FlatAppearance.BorderSize = 0;
            this.btnDeposit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeposit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeposit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeposit.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnDeposit.Location = new System.Drawing.Point(488, 65);
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new System.Drawing.Size(75, 30);
            this.btnDeposit.TabIndex = 103;
            this.btnDeposit.Text = "添加押金";
            this.btnDeposit.UseVisualStyleBackColor = true;
            this.btnDeposit.MouseLeave += new System.EventHandler(this.btnDeposit_MouseLeave);
            this.btnDeposit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDeposit_MouseMove);
            this.btnDeposit.Click += new System.EventHandler(this.btnDeposit_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(454, 145);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(38, 23);
            this.button1.TabIndex = 104;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkNoPrint
            // 
            this.chkNoPrint.AutoSize = true;
            this.chkNoPrint.ForeColor = System.Drawing.Color.DarkGreen;
            this.chkNoPrint.Location = new System.Drawing.Point(404, 71);
            this.chkNoPrint.Name = "chkNoPrint";
            this.chkNoPrint.Size = new System.Drawing.Size(60, 16);
            this.chkNoPrint.TabIndex = 105;
            this.chkNoPrint.Text = "不厨打";
            this.chkNoPrint.UseVisualStyleBackColor = true;
            // 
            // btnAddConsum
            // 
            this.btnAddConsum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddConsum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAddConsum.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnAddConsum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddConsum.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnAddConsum.Location = new System.Drawing.Point(758, 60);
            this.btnAddConsum.Name = "btnAddConsum";
            this.btnAddConsum.Size = new System.Drawing.Size(103, 33);
            this.btnAddConsum.TabIndex = 190;
            this.btnAddConsum.Text = "确认落单(F9)";
            this.btnAddConsum.UseVisualStyleBackColor = false;
            this.btnAddConsum.Click += new System.EventHandler(this.btnAddConsum_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.imageButton1.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.imageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageButton1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.imageButton1.Location = new System.Drawing.Point(758, 11);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(103, 33);
            this.imageButton1.TabIndex = 191;
            this.imageButton1.Text = "顾客结账(F6)";
            this.imageButton1.UseVisualStyleBackColor = false;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // pnlLinshi
            // 
            this.pnlLinshi.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLinshi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlLinshi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLinshi.Controls.Add(this.btnCancelLinshi);
            this.pnlLinshi.Controls.Add(this.txtJG);
            this.pnlLinshi.Controls.Add(this.label3);
            this.pnlLinshi.Controls.Add(this.txtNm);
            this.pnlLinshi.Controls.Add(this.label2);
            this.pnlLinshi.Controls.Add(this.txtSL);
            this.pnlLinshi.Controls.Add(this.label1);
            this.pnlLinshi.Controls.Add(this.btnAddLinshi);
            this.pnlLinshi.Location = new System.Drawing.Point(259, 168);
            this.pnlLinshi.Name = "pnlLinshi";
            this.pnlLinshi.Size = new System.Drawing.Size(346, 208);
            this.pnlLinshi.TabIndex = 251;
            this.pnlLinshi.Visible = false;
            // 
            // btnCancelLinshi
            // 
            this.btnCancelLinshi.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnCancelLinshi.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancelLinshi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelLinshi.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnCancelLinshi.Location = new System.Drawing.Point(22, 154);
            this.btnCancelLinshi.Name = "btnCancelLinshi";
            this.btnCancelLinshi.Size = new System.Drawing.Size(106, 40);
            this.btnCancelLinshi.TabIndex = 193;
            this.btnCancelLinshi.Text = "取  消";
            this.btnCancelLinshi.UseVisualStyleBackColor = false;
            this.btnCancelLinshi.Click += new System.EventHandler(this.btnCancelLinshi_Click);
            // 
            // txtJG
            // 
            this.txtJG.Font = new System.Drawing.Font("宋体", 16F);
            this.txtJG.Location = new System.Drawing.Point(89, 66);
            this.txtJG.Name = "txtJG";
            this.txtJG.Size = new System.Drawing.Size(114, 32);
            this.txtJG.TabIndex = 192;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 16F);
            this.label3.ForeColor = System.Drawing.Color.DarkGreen;
            this.label3.Location = new System.Drawing.Point(30, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 23);
            this.label3.TabIndex = 191;
            this.label3.Text = "单价";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNm
            // 
            this.txtNm.Font = new System.Drawing.Font("宋体", 16F);
            this.txtNm.Location = new System.Drawing.Point(89, 19);
            this.txtNm.Name = "txtNm";
            this.txtNm.Size = new System.Drawing.Size(234, 32);
            this.txtNm.TabIndex = 190;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 16F);
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(30, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 23);
            this.label2.TabIndex = 189;
            this.label2.Text = "名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSL
            // 
            this.txtSL.Font = new System.Drawing.Font("宋体", 16F);
            this.txtSL.Location = new System.Drawing.Point(89, 110);
            this.txtSL.Name = "txtSL";
            this.txtSL.Size = new System.Drawing.Size(114, 32);
            this.txtSL.TabIndex = 188;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 16F);
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(30, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 23);
            this.label1.TabIndex = 187;
            this.label1.Text = "数量";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddLinshi
            // 
            this.btnAddLinshi.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnAddLinshi.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnAddLinshi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLinshi.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnAddLinshi.Location = new System.Drawing.Point(221, 154);
            this.btnAddLinshi.Name = "btnAddLinshi";
            this.btnAddLinshi.Size = new System.Drawing.Size(106, 40);
            this.btnAddLinshi.TabIndex = 186;
            this.btnAddLinshi.Text = "确  定";
            this.btnAddLinshi.UseVisualStyleBackColor = false;
            this.btnAddLinshi.Click += new System.EventHandler(this.btnAddLinshi_Click);
            // 
            // MenuID0
            // 
            this.MenuID0.DataPropertyName = "MenuID0";
            this.MenuID0.HeaderText = "编号";
            this.MenuID0.Name = "MenuID0";
            this.MenuID0.ReadOnly = true;
            this.MenuID0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MenuID0.Width = 60;
            // 
            // MenuName0
            // 
            this.MenuName0.DataPropertyName = "MenuName0";
            this.MenuName0.HeaderText = "名称";
            this.MenuName0.Name = "MenuName0";
            this.MenuName0.ReadOnly = true;
            this.MenuName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MenuName0.Width = 120;
            // 
            // UnitName0
            // 
            this.UnitName0.DataPropertyName = "UnitName0";
            this.UnitName0.HeaderText = "单位";
            this.UnitName0.Name = "UnitName0";
            this.UnitName0.ReadOnly = true;
            this.UnitName0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitName0.Width = 55;
            // 
            // SPrice0
            // 
            this.SPrice0.DataPropertyName = "SPrice0";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = "0";
            this.SPrice0.DefaultCellStyle = dataGridViewCellStyle3;
            this.SPrice0.HeaderText = "单价";
            this.SPrice0.Name = "SPrice0";
            this.SPrice0.ReadOnly = true;
            this.SPrice0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPrice0.Width = 55;
            // 
            // Stock0
            // 
            this.Stock0.DataPropertyName = "Stock0";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N1";
            dataGridViewCellStyle11.NullValue = "0";
            this.Stock0.DefaultCellStyle = dataGridViewCellStyle11;
            this.Stock0.HeaderText = "库存";
            this.Stock0.Name = "Stock0";
            this.Stock0.ReadOnly = true;
            this.Stock0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Stock0.Width = 55;
            // 
            // IsGuqing0
            // 
            this.IsGuqing0.DataPropertyName = "IsGuqing0";
            this.IsGuqing0.HeaderText = "IsGuqing";
            this.IsGuqing0.Name = "IsGuqing0";
            this.IsGuqing0.ReadOnly = true;
            this.IsGuqing0.Visible = false;
            // 
            // IsStock0
            // 
            this.IsStock0.DataPropertyName = "IsStock0";
            this.IsStock0.HeaderText = "IsStock";
            this.IsStock0.Name = "IsStock0";
            this.IsStock0.ReadOnly = true;
            this.IsStock0.Visible = false;
            // 
            // CPrice0
            // 
            this.CPrice0.DataPropertyName = "CPrice0";
            this.CPrice0.HeaderText = "CPrice";
            this.CPrice0.Name = "CPrice0";
            this.CPrice0.ReadOnly = true;
            this.CPrice0.Visible = false;
            // 
            // MPrice0
            // 
            this.MPrice0.DataPropertyName = "MPrice0";
            this.MPrice0.HeaderText = "MPrice";
            this.MPrice0.Name = "MPrice0";
            this.MPrice0.ReadOnly = true;
            this.MPrice0.Visible = false;
            // 
            // Rate0
            // 
            this.Rate0.DataPropertyName = "Rate0";
            this.Rate0.HeaderText = "Rate";
            this.Rate0.Name = "Rate0";
            this.Rate0.ReadOnly = true;
            this.Rate0.Visible = false;
            // 
            // MenuType0
            // 
            this.MenuType0.DataPropertyName = "MenuType0";
            this.MenuType0.HeaderText = "MenuType";
            this.MenuType0.Name = "MenuType0";
            this.MenuType0.ReadOnly = true;
            this.MenuType0.Visible = false;
            // 
            // PlaceID0
            // 
            this.PlaceID0.DataPropertyName = "PlaceID0";
            this.PlaceID0.HeaderText = "PlaceID";
            this.PlaceID0.Name = "PlaceID0";
            this.PlaceID0.ReadOnly = true;
            this.PlaceID0.Visible = false;
            // 
            // UnitID0
            // 
            this.UnitID0.DataPropertyName = "UnitID0";
            this.UnitID0.HeaderText = "UnitID";
            this.UnitID0.Name = "UnitID0";
            this.UnitID0.ReadOnly = true;
            this.UnitID0.Visible = false;
            // 
            // ClassID0
            // 
            this.ClassID0.DataPropertyName = "ClassID0";
            this.ClassID0.HeaderText = "ClassID0";
            this.ClassID0.Name = "ClassID0";
            this.ClassID0.ReadOnly = true;
            this.ClassID0.Visible = false;
            // 
            // ClassName0
            // 
            this.ClassName0.DataPropertyName = "ClassName0";
            this.ClassName0.HeaderText = "ClassName0";
            this.ClassName0.Name = "ClassName0";
            this.ClassName0.ReadOnly = true;
            this.ClassName0.Visible = false;
            // 
            // IsCompo0
            // 
            this.IsCompo0.DataPropertyName = "IsCompo0";
            this.IsCompo0.HeaderText = "IsCompo0";
            this.IsCompo0.Name = "IsCompo0";
            this.IsCompo0.ReadOnly = true;
            this.IsCompo0.Visible = false;
            // 
            // COrderID
            // 
            this.COrderID.DataPropertyName = "COrderID";
            this.COrderID.HeaderText = "COrderID";
            this.COrderID.Name = "COrderID";
            this.COrderID.ReadOnly = true;
            this.COrderID.Visible = false;
            // 
            // OrderID0
            // 
            this.OrderID0.DataPropertyName = "OrderID0";
            this.OrderID0.HeaderText = "OrderID0";
            this.OrderID0.Name = "OrderID0";
            this.OrderID0.ReadOnly = true;
            this.OrderID0.Visible = false;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            // 
            // AddConsumS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(865, 544);
            this.Controls.Add(this.pnlLinshi);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.btnAddConsum);
            this.Controls.Add(this.chkNoPrint);
            this.Controls.Add(this.btnDeposit);
            this.Controls.Add(this.pnlNum);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.btnMemo);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.txtTable);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnService);
            this.Controls.Add(this.lbTable);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "AddConsumS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "增加消费";
            this.Load += new System.EventHandler(this.AddConsumS_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AddConsumS_MouseClick);
            this.Activated += new System.EventHandler(this.AddConsumS_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.pnlNum.ResumeLayout(false);
            this.pnlNum.PerformLayout();
            this.pnlLinshi.ResumeLayout(false);
            this.pnlLinshi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
 
        #region 窗体变量

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// TableID of the table this dialog works on; every TBTableList lookup here filters on it.
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// "0" or "1" picks the save path in AddConsums; with any other value the save runs neither
        /// branch and commits an empty transaction.
        /// </summary>
        private string state_ = "";
        /// <summary>
        /// Set to 1 while Load fills the form, so txtID_TextChanged and
        /// tabMenu_SelectedIndexChanged skip their reload; reset to 0 when loading succeeds.
        /// </summary>
        private int strFlag = 0;
        /// <summary>
        /// Set by the gvConsum mouse handlers; cMenu_Opening cancels the context menu while it is
        /// 0.
        /// </summary>
        private int cMenuFlag = 0;
        /// <summary>
        /// Set by AddConsums when its save throws; imageButton1_Click reads it to keep the form
        /// open after a failed checkout.
        /// </summary>
        private bool saveFailed = false;
        
        #endregion
        #region 构造函数

        /// <summary>
        /// Only stores the table ID and the save mode; all data is loaded in AddConsumS_Load.
        /// </summary>
        public AddConsumS(string id, string state)
        {
            InitializeComponent();
            this.id_ = id;
            this.state_ = state;
        }

        #endregion

        #region 全局事件

        private void AddConsumS_Activated(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Loads in a fixed order: table name, BuyType list and context-menu items, the first tab's
        /// menu list, then the current bill into dtConsum. strFlag is 1 during these steps, so
        /// change events raised while filling controls do not trigger another load. Any failure is
        /// shown in a message box. A failure also skips the reset of strFlag, so later typing in
        /// the search box does not refresh the list.
        /// </summary>
        private void AddConsumS_Load(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                // LANGUAGE_FLAG is appended to the column name, so the column read is TableName
                // plus that suffix, aliased back to TableName.
                strCom = "SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName FROM TBTableList WHERE TableID='" + this.id_ + "'";
                txtTable.Text = SqlHelper.ExecuteScalar(strCom).ToString();
                strFlag = 1;
                // Gives btnMemo.Tag a string so the print calls that pass btnMemo.Tag.ToString()
                // work before any whole-order memo is entered.
                btnMemo.Tag = "";
                GetAddConsumType();
                GetMenuList(txtID.Text);
                CreateConsumTable();
                GetConsumInfo();
                strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates an empty dtConsum with the 24 columns that gvConsum's columns bind to by
        /// DataPropertyName. Prices and counts are typed decimal, InDate is DateTime, and the rest
        /// are strings. GetConsumInfo then replaces the table with its query result, which uses the
        /// same column names.
        /// </summary>
        private void CreateConsumTable()
        {
            try
            {
                dtConsum = new DataTable();
                DataColumn dc = new DataColumn("States", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MenuID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MenuName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("SPrice", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Counts", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Price", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("BuyFlag", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("BuyFlagName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("UnitName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("ClassName", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("InDate", typeof(DateTime));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("InUser", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("UnitID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("ClassID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("CPrice", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MPrice", typeof(decimal));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Rate", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("PlaceID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("InFlag", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("Memos", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("TargetID", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("OrderNo", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("IsStock", typeof(string));
                dtConsum.Columns.Add(dc);
                dc = new DataColumn("MenuType", typeof(string));
                dtConsum.Columns.Add(dc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the bill of table id_ into dtConsum, binds it to gvConsum, colours each row by
        /// BuyFlag and settlement, and shows the sum of all Price values in txtPrice. The bill has
        /// two parts: open records from TBConsumList and settled records from TBEndConsumList.
        /// After binding, grid rows and table rows are in the same order.
        /// </summary>
        private void GetConsumInfo()
        {
            try
            {
                strCom = "SELECT InputID,TableState,(select Memos from TBCheckIn where TBCheckIn.InputID=TBTableList.InputID) as oInputID FROM TBTableList WHERE TableID='" + this.id_ + "'";
                DataTable dtBill = SqlHelper.ExecuteTables(strCom);
                // The first row's InputID identifies the open bill; if id_ matches no table there
                // is no row, Rows[0] throws, and Load shows the message.
                string inputID = dtBill.Rows[0]["InputID"].ToString();

                {
                    // Open records: the numeric States becomes display text, which InsertConsum
                    // later maps back. Price is SPrice × Counts × CountFlag, so SPrice 12 and
                    // Counts 2 give 24 with CountFlag 1, −24 with −1 and 0 with 0. BuyFlagName is
                    // looked up by the first character of BuyFlag, so "14" shows the name of "1".
                    // The constant 0 InFlag marks every loaded row as saved and unchanged.
                    strCom = "SELECT CASE States WHEN 1 THEN '已点' WHEN 2 THEN '入厨' WHEN 3 THEN '出品' WHEN 4 THEN '上菜' END States,MenuID,MenuName,SPrice*1.0 SPrice, " +
                "Counts*1.0 Counts,SPrice*Counts*CountFlag*1.0 Price,BuyFlag," +
                "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBConsumList.UnitID) UnitName," +
                "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBConsumList.ClassID) ClassName," +
                "BuyTime InDate," +
                "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBConsumList.InUser) InUser," +
                "UnitID,ClassID,CPrice*1.0 CPrice,MPrice,Rate,PlaceID,0 InFlag,'' Memos,'' TargetID,OrderNo,(SELECT IsStock FROM ViewMenuList WHERE MenuID=TBConsumList.MenuID) IsStock,MenuType " +
                "FROM TBConsumList WHERE InputID='" + inputID + "'";
                    strCom += " union all ";
                    // Settled records, labelled "已结", come from every check-in whose InputIDP is
                    // this bill's InputID. The final ORDER BY States, OrderNo sorts the whole
                    // union.
                    strCom += "SELECT '已结' States,MenuID,MenuName,SPrice*1.0 SPrice, " +
                    "Counts*1.0 Counts,SPrice*Counts*CountFlag*1.0 Price,BuyFlag," +
                    "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName," +
                    "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=TBEndConsumList.UnitID) UnitName," +
                    "(SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenuClass WHERE ClassID=TBEndConsumList.ClassID) ClassName," +
                    "BuyTime InDate," +
                    "(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndConsumList.InUser) InUser," +
                    "UnitID,ClassID,CPrice*1.0 CPrice,MPrice,Rate,PlaceID,0 InFlag,'' Memos,'' TargetID,OrderNo,(SELECT IsStock FROM ViewMenuList WHERE MenuID=TBEndConsumList.MenuID) IsStock,MenuType " +
                    "FROM TBEndConsumList WHERE InputID in (select InputID from TBCheckIn where InputIDP='" + inputID + "') ORDER BY States,OrderNo";

                    // The query result replaces the table made by CreateConsumTable, and the grid
                    // binds to this new table.
                    dtConsum = SqlHelper.ExecuteTables(strCom);
                }

                // Binding happens before the loop below, because the loop colours gvConsum.Rows[i]
                // for dtConsum.Rows[i].
                gvConsum.DataSource = dtConsum;
                foreach (DataGridViewColumn col in gvConsum.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Sums Price over every row, settled ones included; for example, rows of 24, −12
                // and 0 give 12, shown as "12.00".
                decimal Price = new decimal(0);
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    Price += Convert.ToDecimal(dtConsum.Rows[i]["Price"].ToString());
                    // Text colour follows BuyFlag: "1" or "5" black, "3" blue, any other value
                    // red. cMenu_ItemClicked repeats the same rule after each change.
                    if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    // Settled rows also get a BurlyWood background.
                    if (dtConsum.Rows[i]["States"].ToString().Trim() == "已结")
                    {
                        gvConsum.Rows[i].DefaultCellStyle.BackColor = Color.BurlyWood;
                    }
                }
                txtPrice.Text = Price.ToString("0.00");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Binds cmbType to the BuyType entries of TBComboList, showing ItemText and keeping
        /// ItemValue for InsertConsum. It also adds the six context-menu items with tags "1" to
        /// "6", which cMenu_ItemClicked acts on. Load calls it once; a second call would add the
        /// six items again.
        /// </summary>
        private void GetAddConsumType()
        {
            try
            {
                strCom = "SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " ItemText,ItemValue FROM TBComboList WHERE ListName='BuyType' ORDER BY ItemSort";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                cmbType.DataSource = dt;
                cmbType.DisplayMember = "ItemText";
                cmbType.ValueMember = "ItemValue";
                // The order matters. cMenu_Opening addresses the items by index: 0 return, 1
                // transfer, 2 gift, 3 memo, 4 kitchen print, 5 delivery. Their tags are the index
                // plus one.
                ToolStripMenuItem tsi = new ToolStripMenuItem("顾客退菜");
                tsi.Tag = "1";
                cMenu.Items.Add(tsi);
                tsi = new ToolStripMenuItem("菜品转台");
                tsi.Tag = "2";
                cMenu.Items.Add(tsi);
                tsi = new ToolStripMenuItem("菜品赠送");
                tsi.Tag = "3";
                cMenu.Items.Add(tsi);
                tsi = new ToolStripMenuItem("菜品备注");
                tsi.Tag = "4";
                cMenu.Items.Add(tsi);
                tsi = new ToolStripMenuItem("后厨打印");
                tsi.Tag = "5";
                cMenu.Items.Add(tsi);
                tsi = new ToolStripMenuItem("外送菜品");
                tsi.Tag = "6";
                cMenu.Items.Add(tsi);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Switching tabs re-runs GetMenuList with the current search text so the newly shown tab
        /// is filled; this is skipped while Load runs (strFlag 1).
        /// </summary>
        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                if (strFlag == 1)
                {
                    return;
                }
                GetMenuList(txtID.Text);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills gvList on the first tab or tvClass on the second with dishes matching menuId, and
        /// puts the matching dish's name in txtMenu. Both paths list only ViewMenuList rows with
        /// ClassID other than 1 and 3, IsSale 1, IsStop 0 and UseYn 0. It hides pnlNum and ends
        /// with focus on txtID so typing can continue.
        /// </summary>
        private void GetMenuList(string menuId)
        {
            try
            {
                pnlNum.Visible = false;

                if (tabMenu.SelectedIndex == 0)
                {
                    // Single quotes are doubled so the search text stays inside the SQL string
                    // literals below.
                    string queryId = menuId.Replace("'", "''");
                    strCom = "select * from (";
                    // First block: items whose MenuID or QueryID equals the search text with "1"
                    // appended; for "gb" it matches "gb1".
                    strCom += "SELECT MenuID MenuID0,MenuName0,UnitName0,SPrice SPrice0,Stock Stock0,IsSale IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,ClassName0 ClassName0,COrderID,OrderID OrderID0,IsCompo IsCompo0,IsDiscount IsDiscount0 " +
                    " FROM ViewMenuList WHERE  ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID = '" + queryId + "1' OR QueryID  = '" + queryId + "1')";
                    strCom += " union all ";
                    // Second block: items whose MenuID or QueryID equals the search text exactly.
                    strCom += "SELECT MenuID MenuID0,MenuName0,UnitName0,SPrice SPrice0,Stock Stock0,IsSale IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,ClassName0 ClassName0,COrderID,OrderID OrderID0,IsCompo IsCompo0,IsDiscount IsDiscount0 " +
                    " FROM ViewMenuList WHERE  ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID = '" + queryId + "' OR QueryID  = '" + queryId + "')";
                    strCom += " union all ";
                    // Third block: items containing the text anywhere in MenuID or QueryID, minus
                    // the exact matches of the first two blocks. An empty search is not rejected;
                    // LIKE '%%' matches any non-null value, so the list is broad rather than
                    // empty.
                    strCom += "SELECT MenuID MenuID0,MenuName0,UnitName0,SPrice SPrice0,Stock Stock0,IsSale IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,ClassName0 ClassName0,COrderID,OrderID OrderID0,IsCompo IsCompo0,IsDiscount IsDiscount0 " +
                    " FROM ViewMenuList WHERE  ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID <> '" + queryId + "1' and MenuID <> '" + queryId + "' and QueryID  <> '" + queryId + "' and QueryID  <> '" + queryId + "1') AND (MenuID LIKE '%" + queryId + "%' OR QueryID  LIKE '%" + queryId + "%') " +
                  "";
                    // The outer ORDER BY COrderID, OrderID0 sets the final order, so exact matches
                    // are not ranked ahead of partial ones.
                    strCom += ") ts order by ts.COrderID,ts.OrderID0";
                    gvList.DataSource = SqlHelper.ExecuteTables(strCom);
                    // The first result is selected and named in txtMenu; AddConsum reads
                    // SelectedRows[0], so pressing Enter right away adds this row.
                    if (gvList.Rows.Count > 0)
                    {
                        txtMenu.Text = gvList.Rows[0].Cells["MenuName0"].Value.ToString();
                        gvList.Rows[0].Selected = true;
                    }
                    else
                    {
                        txtMenu.Text = "";
                    }
                }
                else
                {
                    // Tree tab: loads all sellable dishes and the classes with ClassID > 3, then
                    // builds the tree in memory. It adds a "推荐菜" (recommended) branch of IsHotMenu
                    // dishes, a "套餐" (set meal) branch of ClassID 2 dishes, then one branch per
                    // top-level class. A recommended dish can appear again under its own class.
                    TreeNode tnPer = new TreeNode();
                    TreeNode tn = new TreeNode();
                    TreeNode tnChild = new TreeNode();
                    TreeNode seltn = null;
                    TreeNode firsttn = null;

                    // The tree is rebuilt from scratch on each call, so every keystroke in txtID
                    // re-runs both queries below.
                    tvClass.Nodes.Clear();

                    //先读取菜品信息
                    strCom = "SELECT MenuID ,QueryID,MenuName0 MenuName,UnitName0 UnitName,SPrice ,Stock,IsSale IsGuqing,IsStock,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,ClassName0 ClassName,IsCompo,IsHotMenu " +
                      " FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 " +
                    " ORDER BY OrderID";
                    // Columns keep their ViewMenuList meaning under plain names, for example
                    // IsSale aliased as IsGuqing, which the Tag strings below copy.
                    DataTable dtMenu = SqlHelper.ExecuteTables(strCom);

                    //初始化分类信息
                    strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass " +
                        "WHERE ClassID>3 AND UseYn=0 " +
                        " ORDER BY OrderID";
                    // Classes are ordered by OrderID; only ClassID > 3 and UseYn 0 take part in
                    // the tree.
                    DataTable dtClass = SqlHelper.ExecuteTables(strCom);
                    
                    DataRow[] drs = dtMenu.Select("IsHotMenu=1");
                    if (drs.Length > 0)
                    {
                        tnPer = new TreeNode("推荐菜", 0, 0);
                        tnPer.Tag = "";
                        for (int i = 0; i < drs.Length; i++)
                        {
                            

                            // Dish nodes show the name, three spaces, "￥" and the price. The tree
                            // handlers use the "￥" to tell dish nodes from category nodes, whose
                            // Tag is "".
                            tnChild = new TreeNode(drs[i]["MenuName"].ToString() + "   ￥" + drs[i]["SPrice"].ToString(), 1, 2);
                            // Tag layout read by AddConsum by position: [0] MenuID, [1] MenuName,
                            // [2] UnitName, [3] SPrice, [4] Stock, [5] IsSale, [6] IsStock, [7]
                            // CPrice, [8] MPrice, [9] Rate, [10] PlaceID, [11] ClassID, [12]
                            // ClassName, [13] UnitID, [14] IsCompo. The positions hold only while
                            // no value contains '|'.
                            tnChild.Tag = drs[i]["MenuID"].ToString() + "|" + drs[i]["MenuName"].ToString() + "|"
                              + drs[i]["UnitName"].ToString()
                              + "|" + drs[i]["SPrice"].ToString()
                              + "|" + drs[i]["Stock"].ToString()
                              + "|" + drs[i]["IsGuqing"].ToString()
                              + "|" + drs[i]["IsStock"].ToString()
                              + "|" + drs[i]["CPrice"].ToString()
                              + "|" + drs[i]["MPrice"].ToString()
                              + "|" + drs[i]["Rate"].ToString()
                              + "|" + drs[i]["PlaceID"].ToString()
                              + "|" + drs[i]["ClassID"].ToString()
                              + "|" + drs[i]["ClassName"].ToString()
                              + "|" + drs[i]["UnitID"].ToString()
                              + "|" + drs[i]["IsCompo"].ToString();
                            
                            // Remembers the first dish, in tree order, whose MenuID or QueryID
                            // starts with menuId. For menuId "12", MenuID "123" matches and "312"
                            // does not. The comparison is case-sensitive, and a blank menuId
                            // selects nothing.
                            if (seltn == null && menuId.Trim().Length > 0)
                            {
                                if (drs[i]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (drs[i]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        seltn = tnChild;
                                    }
                                }
                            }
                            if (seltn == null && menuId.Trim().Length > 0)
                            {
                                if (drs[i]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (drs[i]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        seltn = tnChild;
                                    }
                                }
                            }
                            if (firsttn == null)
                            {
                                firsttn = tnChild;
                            }
                            
                            tnPer.Nodes.Add(tnChild);

                        }
                        tvClass.Nodes.Add(tnPer);
                    }

                    // Set meals are the dishes with ClassID 2; their Tag strings differ from the
                    // others in three fields.
                    drs = dtMenu.Select("ClassID=2");
                    if (drs.Length > 0)
                    {
                        tnPer = new TreeNode("套餐", 0, 0);
                        tnPer.Tag = "";
                        for (int i = 0; i < drs.Length; i++)
                        {

                            tnChild = new TreeNode(drs[i]["MenuName"].ToString() + "   ￥" + drs[i]["SPrice"].ToString(), 1, 2);
                            // Set-meal Tag: [2] is the literal "套" instead of a unit name, [8]
                            // repeats SPrice in MPrice's place, and [13] is "0" for UnitID.
                            // AddConsum reads the same positions for every node.
                            tnChild.Tag = drs[i]["MenuID"].ToString() + "|" + drs[i]["MenuName"].ToString() + "|套|"
                               + drs[i]["SPrice"].ToString()
                               + "|" + drs[i]["Stock"].ToString()
                               + "|" + drs[i]["IsGuqing"].ToString()
                               + "|" + drs[i]["IsStock"].ToString()
                               + "|" + drs[i]["CPrice"].ToString()
                               + "|" + drs[i]["SPrice"].ToString()
                               + "|" + drs[i]["Rate"].ToString()
                               + "|" + drs[i]["PlaceID"].ToString()
                               + "|" + drs[i]["ClassID"].ToString()
                               + "|" + drs[i]["ClassName"].ToString()
                              + "|0|"
                              + drs[i]["IsCompo"].ToString();
                            if (seltn == null && menuId.Trim().Length > 0)
                            {
                                if (drs[i]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (drs[i]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        seltn = tnChild;
                                    }
                                }
                            }
                            if (seltn == null && menuId.Trim().Length > 0)
                            {
                                if (drs[i]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                {
                                    if (drs[i]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                    {
                                        seltn = tnChild;
                                    }
                                }
                            }
                            if (firsttn == null)
                            {
                                firsttn = tnChild;
                            }
                            tnPer.Nodes.Add(tnChild );
                        }
                        tvClass.Nodes.Add(tnPer);
                    }


                    //获取分类信息
                    DataRow[] dr = dtClass.Select("ClassID=ParentID","OrderID");
                    // Top-level classes are those whose ClassID equals their ParentID, taken in
                    // OrderID order.
                    for (int i = 0; i < dr.Length; i++)
                    {
                        tnPer = new TreeNode(dr[i]["ClassName"].ToString(), 0, 0);
                        tnPer.Tag = "";
                        // Subclasses of this class; ParentID<>ClassID excludes the class itself.
                        // When any exist, dishes are hung under the subclasses only, and dishes
                        // filed directly under the top class are not shown.
                        drs = dtClass.Select("ParentID=" + dr[i]["ClassID"].ToString() +" AND ParentID<>ClassID");
                        if (drs.Length > 0)
                        {
                            //有二级分类
                            for (int n = 0; n < drs.Length; n++)
                            {
                                tn = new TreeNode(drs[n]["ClassName"].ToString(), 0, 0);
                                tn.Tag = "";

                                //获取菜品信息
                                DataRow[] drs1 = dtMenu.Select("ClassID=" + drs[n]["ClassID"].ToString());
                                // Dishes of one subclass, built into nodes the same way as above,
                                // with the same prefix check for the search text.
                                for (int m = 0; m < drs1.Length; m++)
                                {
                                    tnChild = new TreeNode(drs1[m]["MenuName"].ToString() + "   ￥" + drs1[m]["SPrice"].ToString(), 1, 2);
                                    tnChild.Tag = drs1[m]["MenuID"].ToString() + "|" + drs1[m]["MenuName"].ToString() + "|" 
                                  + drs1[m]["UnitName"].ToString()
                                  + "|" + drs1[m]["SPrice"].ToString()
                                  + "|" + drs1[m]["Stock"].ToString()
                                  + "|" + drs1[m]["IsGuqing"].ToString()
                                  + "|" + drs1[m]["IsStock"].ToString()
                                  + "|" + drs1[m]["CPrice"].ToString()
                                  + "|" + drs1[m]["MPrice"].ToString()
                                  + "|" + drs1[m]["Rate"].ToString()
                                  + "|" + drs1[m]["PlaceID"].ToString()
                                  + "|" + drs1[m]["ClassID"].ToString()
                                  + "|" + drs1[m]["ClassName"].ToString()
                                  + "|" + drs1[m]["UnitID"].ToString()
                                  + "|" + drs1[m]["IsCompo"].ToString();

                                    if (seltn == null && menuId.Trim().Length > 0)
                                    {
                                        if (drs1[m]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (drs1[m]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                seltn = tnChild;
                                            }
                                        }
                                    }
                                    if (seltn == null && menuId.Trim().Length > 0)
                                    {
                                        if (drs1[m]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                        {
                                            if (drs1[m]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                            {
                                                seltn = tnChild;
                                            }
                                        }
                                    }
                                    if (firsttn == null)
                                    {
                                        firsttn = tnChild;
                                    }
                                    tn.Nodes.Add(tnChild);
                                }

                                tnPer.Nodes.Add(tn);
                            }
                        }
                        else
                        {
                            //只有一级分类
                            //获取菜品信息
                            DataRow[] drs1 = dtMenu.Select("ClassID=" + dr[i]["ClassID"].ToString());
                            // A class without subclasses holds its dishes directly.
                            for (int m = 0; m < drs1.Length; m++)
                            {
                                tnChild = new TreeNode(drs1[m]["MenuName"].ToString() + "   ￥" + drs1[m]["SPrice"].ToString(), 1, 2);
                                tnChild.Tag = drs1[m]["MenuID"].ToString() + "|" + drs1[m]["MenuName"].ToString() + "|" 
                                  + drs1[m]["UnitName"].ToString()
                                  + "|" + drs1[m]["SPrice"].ToString()
                                  + "|" + drs1[m]["Stock"].ToString()
                                  + "|" + drs1[m]["IsGuqing"].ToString()
                                  + "|" + drs1[m]["IsStock"].ToString()
                                  + "|" + drs1[m]["CPrice"].ToString()
                                  + "|" + drs1[m]["MPrice"].ToString()
                                  + "|" + drs1[m]["Rate"].ToString()
                                  + "|" + drs1[m]["PlaceID"].ToString()
                                  + "|" + drs1[m]["ClassID"].ToString()
                                  + "|" + drs1[m]["ClassName"].ToString()
                                  + "|" + drs1[m]["UnitID"].ToString()
                                  + "|" + drs1[m]["IsCompo"].ToString();
                                if (seltn == null && menuId.Trim().Length > 0)
                                {
                                    if (drs1[m]["MenuID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs1[m]["MenuID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            seltn = tnChild;
                                        }
                                    }
                                }
                                if (seltn == null && menuId.Trim().Length > 0)
                                {
                                    if (drs1[m]["QueryID"].ToString().Trim().Length >= menuId.Length)
                                    {
                                        if (drs1[m]["QueryID"].ToString().Substring(0, menuId.Length) == menuId)
                                        {
                                            seltn = tnChild;
                                        }
                                    }
                                }
                                if (firsttn == null)
                                {
                                    firsttn = tnChild;
                                }
                                tnPer.Nodes.Add(tnChild);
                            }
                        }

                        tvClass.Nodes.Add(tnPer);

                        // This step runs after each top-level class is added, so it repeats once
                        // per class with the seltn found so far. If there is no top-level class it
                        // never runs, and txtMenu keeps its old text.
                        if (seltn != null)
                        {

                            // Setting SelectedNode raises tvClass_AfterSelect, which moves focus
                            // to txtNum; the txtID.Focus at the end of the method takes it back.
                            // tag[1] is the dish name in every Tag layout built above.
                            tvClass.SelectedNode  = seltn;
                            string[] tag = seltn.Tag.ToString().Split('|');
                            txtMenu.Text = tag[1];
                        }
                        else
                        {
                            txtMenu.Text = "";
                        }


                    }

                }
                // Returns focus to the search box so the next keystroke refines the search.
                txtID.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Every change in the search box re-queries the menu for the visible tab; during Load
        /// strFlag suppresses this.
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                if (strFlag == 1)
                {
                    return;
                }
                GetMenuList(txtID.Text);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keyboard navigation from the search box; 38, 40 and 13 are the Windows key codes for Up,
        /// Down and Enter. On the first tab, Up and Down move the gvList selection by one row while
        /// focus stays in txtID, and Enter moves to txtNum for the quantity.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                if (gvList.Rows.Count > 0)
                {
                    if (e.KeyValue == 38)
                    {
                        // Up stops at the first row; at index 0 it only reselects the search text.
                        if (gvList.SelectedRows[0].Index > 0)
                        {
                            gvList.Rows[gvList.SelectedRows[0].Index - 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        // The key is marked handled and the whole search text is reselected, so
                        // the next character typed replaces the search.
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == 40)
                    {
                        // Down stops at the last row; the selected row's name goes to txtMenu.
                        if (gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                        {
                            gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                            txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                        }
                        e.Handled = true;
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (e.KeyValue == 13)
                    {
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                    }
                }
            }
            else
            {
                // On the tree tab, Up and Down are swallowed and focus stays in txtID; Enter still
                // moves to txtNum.
                if (e.KeyValue == 38)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 13)
                {
                    txtNum.Focus();
                    txtNum.Select(0, txtNum.Text.Length);
                }
            }
        }

        /// <summary>
        /// Enter in the result grid moves to txtNum. With an empty grid, any key sends focus back
        /// to txtID.
        /// </summary>
        private void gvList_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (gvList.Rows.Count > 0)
            {
                if (e.KeyValue == 13)
                {
                    txtNum.Focus();
                    txtNum.Select(0, txtNum.Text.Length);
                }
            }
            else
            {
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
        }

        /// <summary>
        /// Clicking a result row shows its name and returns focus to txtID, so the row is chosen
        /// without leaving the search box.
        /// </summary>
        private void gvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtMenu.Text = gvList.CurrentRow.Cells["MenuName0"].Value.ToString();
            txtID.Focus();
            txtID.Select(0, txtNum.Text.Length);
        }

        /// <summary>
        /// Double-clicking a result opens pnlNum in add mode: btnAdd.Tag "1", quantity prefilled
        /// with 1 and selected, scale and cancel buttons shown. While the panel is visible,
        /// AddConsum takes the quantity from txtNumP.
        /// </summary>
        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnlNum.Visible = true;
            txtNumP.Visible = true;
            btnZhong1.Visible = true;
            btnCancel.Visible = true;
            txtNoP.Visible = false;
            lbFuShu.Visible = false;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        /// <summary>
        /// Enter in txtNum validates and adds the chosen dish with txtNum's quantity, using the
        /// same checks as CheckAddConsum for each tab. pnlNum is hidden first, so AddConsum reads
        /// txtNum. Up returns to txtID; Down moves the gvList selection.
        /// </summary>
        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                if (e.KeyValue == 38)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {
                    // Down moves the gvList selection one row further and then returns focus to
                    // txtID.
                    if (gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                    {
                        gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                        txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    }
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 13)
                {
                    // Each failed check shows a message and focuses the field to correct, leaving
                    // nothing staged.
                    if (gvList.Rows.Count == 0)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (gvList.CurrentRow == null)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                    }
                    else if (txtNum.Text.Trim() == "")
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                    }
                    else
                    {
                        // Zero and negative quantities are refused: "0" or "-1" shows the message,
                        // "0.5" passes.
                        if (Convert.ToDecimal(txtNum.Text) <= 0)
                        {
                            ShowMsg("请正确输入要增加的商品数量！");
                            txtNum.Focus();
                            txtNum.Select(0, txtNum.Text.Length);
                        }
                        else
                        {
                            // After a successful add, focus goes back to the search box with its
                            // text selected, ready for the next dish.
                            this.AddConsum();
                            txtID.Focus();
                            txtID.Select(0, txtID.Text.Length);
                        }
                    }
                }
            }
            else
            {
                if (e.KeyValue == 38)
                {
                    e.Handled = true;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
                else if (e.KeyValue == 40)
                {
                    e.Handled = true;
                }
                else if (e.KeyValue == 13)
                {
                    // The tree needs a selected dish node; category nodes carry an empty Tag, so
                    // an empty Tag means no dish is chosen.
                    if (tvClass.Nodes.Count == 0)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode == null)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode.Tag.ToString().Trim() == "")
                    {
                        ShowMsg("请正确选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    this.AddConsum();
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }
        }

        /// <summary>
        /// Confirms pnlNum in the mode named by btnAdd.Tag. "1" adds the chosen dish with txtNumP's
        /// quantity. "2" stages a transfer of the selected gvConsum row to another table. "3"
        /// changes the bill's deposit in the database at once. Validation failures return with the
        /// panel still open; otherwise the panel is hidden and focus returns to txtID.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {

            // Add mode: the quantity must be present and above zero; AddConsum then reads txtNumP
            // because the panel is still visible.
            if (btnAdd.Tag.ToString() == "1")
            {
                if (txtNumP.Text.Trim() == "")
                {
                    ShowMsg("请正确输入要增加的商品数量！");
                    txtNumP.Focus();
                    txtNumP.Select(0, txtNumP.Text.Length);
                    return;
                }
                if (Convert.ToDecimal(txtNumP.Text) <= 0)
                {
                    ShowMsg("请正确输入要增加的商品数量！");
                    txtNumP.Focus();
                    txtNumP.Select(0, txtNumP.Text.Length);
                    return;
                }
                AddConsum();
            }
            else if (btnAdd.Tag.ToString() == "2")
            {
                // Transfer mode: the target table number must be given and must differ from the
                // text shown in txtTable.
                if (txtNoP.Text.Trim() == "")
                {
                    ShowMsg("请正确输入要进行转台的目标台号！");
                    txtNoP.Focus();
                    txtNoP.Select(0, txtNoP.Text.Length);
                    return;
                }
                if (txtNoP.Text.Trim() == txtTable.Text.Trim())
                {
                    ShowMsg("转出和转入餐台不能为同一个餐台！");
                    txtNoP.Focus();
                    txtNoP.Select(0, txtNoP.Text.Length);
                    return;
                }
                // Only a table in TableState 2 yields an InputID; an unknown table or any other
                // state gives null and is refused. Quotes in the typed number are doubled for the
                // SQL literal.
                strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + txtNoP.Text.Replace("'", "''") + "' AND TableState=2";
                object inputIDT = SqlHelper.ExecuteScalar(strCom);
                if (inputIDT == null)
                {
                    ShowMsg("请正确输入要进行转台的目标台号！");
                    txtNoP.Focus();
                    txtNoP.Select(0, txtNoP.Text.Length);
                    return;
                }
                // Lowers the shown total by SPrice × Counts of the selected row before the row is
                // marked; 58.0 − 18 × 2 gives "22.0".
                txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString())).ToString("0.0");
                // A row with BuyFlag "1" becomes "14", and "5" becomes "54". InFlag 3 queues the
                // row for InsertChangeMenu, TargetID keeps the target bill's InputID, BuyFlagName
                // shows "预转", and Price becomes 0.
                if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                {
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "14";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["TargetID"] = inputIDT.ToString();
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                }
                else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5")
                {
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "54";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["TargetID"] = inputIDT.ToString();
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                }
            }
            else if (btnAdd.Tag.ToString() == "3")
            {
                // Deposit mode: the amount must parse as a decimal and may be negative, as the
                // lbFuShu hint on the panel says.
                if (txtNumP.Text.Trim() == "")
                {
                    ShowMsg("请正确输入要押金金额！");
                    txtNumP.Focus();
                    txtNumP.Select(0, txtNumP.Text.Length);
                    return;
                }

                decimal dPeopleNum = 0;
                if (!Decimal.TryParse(txtNumP.Text, out dPeopleNum))
                {
                    ShowMsg("请正确输入要押金金额！");
                    txtNumP.Focus();
                    txtNumP.Select(0, txtNumP.Text.Length);
                    return;
                }


                // The bill's InputID is read again from TBTableList; the UPDATE runs outside any
                // transaction and is not tied to AddConsums.
                strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + id_ + "'";
                string inputID = SqlHelper.ExecuteScalar(strCom).ToString();
                // InvariantCulture keeps '.' as the decimal separator in the SQL text whatever the
                // machine's culture; UpState is also set to 0.
                strCom = "UPDATE TBCheckIn SET Deposit=Deposit+" + dPeopleNum.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",UpState=0 WHERE inputID='" + inputID + "'";
                SqlHelper.ExecuteNonQuery(strCom);

                // A deposit that falls below zero is set to 0: with 50 on record and −80 entered,
                // the result −30 is replaced by 0.
                if (Convert.ToDecimal(SqlHelper.ExecuteScalar("select Deposit from TBCheckIn WHERE inputID='" + inputID + "'")) < 0)
                {
                    SqlHelper.ExecuteNonQuery("UPDATE TBCheckIn SET Deposit=0,UpState=0 WHERE inputID='" + inputID + "'");
                }


                ShowMsg("押金抵押成功！");
            }
            // Every mode ends by hiding the panel and returning focus to the search box.
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        //更新当前消费列表
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK and F4 both go through CheckAddConsum; any exception from it or from AddConsum
            // is shown in a message box.
            try
            {
                this.CheckAddConsum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Validates the current choice before AddConsum runs. On the first tab a gvList row must
        /// exist and be current; on the second a dish node with a non-empty Tag must be selected.
        /// In both cases txtNum must hold a quantity above zero. It hides pnlNum first, so
        /// AddConsum takes the quantity from txtNum.
        /// </summary>
        private void CheckAddConsum()
        {
            try
            {
                pnlNum.Visible = false;
                if (tabMenu.SelectedIndex == 0)
                {
                    if (gvList.Rows.Count == 0)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (gvList.CurrentRow == null)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    this.AddConsum();
                }
                else
                {
                    if (tvClass.Nodes.Count == 0)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode == null)
                    {
                        ShowMsg("请选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (tvClass.SelectedNode.Tag.ToString().Trim() == "")
                    {
                        ShowMsg("请正确选择要增加的商品信息！");
                        txtID.Focus();
                        txtID.Select(0, txtID.Text.Length);
                        return;
                    }
                    if (txtNum.Text.Trim() == "")
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    if (Convert.ToDecimal(txtNum.Text) <= 0)
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNum.Focus();
                        txtNum.Select(0, txtNum.Text.Length);
                        return;
                    }
                    this.AddConsum();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stages one ordered dish as a new dtConsum row at the top of the grid, with InFlag "1" so
        /// InsertNewMenu saves it later. The dish data comes from the selected gvList row on the
        /// first tab, or from the split Tag of the selected tree node on the second. The quantity
        /// comes from txtNumP while pnlNum is visible, otherwise from txtNum. The row's Price is
        /// added to the shown total.
        /// </summary>
        private void AddConsum()
        {
            try
            {
                if (tabMenu.SelectedIndex == 0)
                {
                    // IsGuqing0 carries ViewMenuList.IsSale; "0" refuses the sale with a message.
                    if (gvList.SelectedRows[0].Cells["IsGuqing0"].Value.ToString() == "0")
                    {
                        ShowMsg("因此产品已卖尽，暂停销售！");
                        return;
                    }
                    // For a stock-tracked item (IsStock0 "1") with stock 0 or below, the operator
                    // must confirm; No cancels the addition.
                    if ((gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString() == "1") && (Convert.ToDecimal(gvList.SelectedRows[0].Cells["Stock0"].Value.ToString()) <= 0))
                    {
                        if (MessageBox.Show("库存不足，是否要进行销售？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // The new row is built with NewRow and added below, so it enters dtConsum only
                    // once all fields are set.
                    DataRow dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = gvList.SelectedRows[0].Cells["MenuID0"].Value.ToString();
                    dr["MenuName"] = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    dr["SPrice"] = Convert.ToDecimal(gvList.SelectedRows[0].Cells["SPrice0"].Value.ToString());
                    // pnlNum is visible only when the add came from the panel (double-click or its
                    // Enter key), so that path uses txtNumP.
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    // Price = SPrice × Counts; 12.5 × 2 gives 25.0.
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"]));
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = gvList.SelectedRows[0].Cells["UnitName0"].Value.ToString();
                    dr["ClassName"] = gvList.SelectedRows[0].Cells["ClassName0"].Value.ToString();
                    // InDate uses gf.GetServerTime rather than the local clock. InUser shows the
                    // user name, while the saved record later uses ParamInfo.USER_ID.
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = gvList.SelectedRows[0].Cells["UnitID0"].Value.ToString();
                    dr["ClassID"] = gvList.SelectedRows[0].Cells["ClassID0"].Value.ToString();
                    dr["CPrice"] = gvList.SelectedRows[0].Cells["CPrice0"].Value.ToString();
                    dr["MPrice"] = Convert.ToDecimal(gvList.SelectedRows[0].Cells["MPrice0"].Value.ToString());
                    dr["Rate"] = gvList.SelectedRows[0].Cells["Rate0"].Value.ToString();
                    // A PlaceID list with a comma, such as "2,5", is replaced by
                    // ParamInfo.PLACE_ID; a single value is kept. InsertConsum applies the same
                    // rule again.
                    string[] Places = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString().Split(',');
                    if (Places.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;
                    }
                    else
                    {
                        dr["PlaceID"] = gvList.SelectedRows[0].Cells["PlaceID0"].Value.ToString();
                    }
                    // InFlag "1" marks the row as new for InsertNewMenu; cMenu_Opening offers
                    // delete, gift, memo and delivery for such rows.
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    // OrderNo "0" is a placeholder; the saved record gets its number from the
                    // counter passed to InsertConsum.
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = gvList.SelectedRows[0].Cells["IsStock0"].Value.ToString();
                    // MenuType copies IsCompo. For rows that are not set meals (ClassID 2),
                    // InsertNewMenu inserts a record only when MenuType is "0".
                    dr["MenuType"] = gvList.SelectedRows[0].Cells["IsCompo0"].Value.ToString();
                    // InsertAt(0) puts the new row first; the bound grid shows it as row 0, which
                    // the next line tints OldLace to mark it as unsaved.
                    dtConsum.Rows.InsertAt(dr, 0);
                    gvConsum.Rows[0].DefaultCellStyle.BackColor = Color.OldLace;
                    // Adds the row's price to the shown total: "100.00" plus 25 gives "125.0".
                    // After the first change the total is shown with one decimal.
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");
                }
                else
                {

                    // Tree path: the node Tag is split by '|' and read by position, as laid out in
                    // GetMenuList.
                    string str = tvClass.SelectedNode.Tag.ToString();
                    //如果是卖完了或沽清
                    string[] sinf = str.Split('|');
                    // [5] is IsSale; "0" refuses the sale.
                    if (sinf[5] == "0")
                    {
                        ShowMsg("因此产品已沽清，暂停销售！");
                        return;
                    }
                    // [6] is IsStock and [4] is Stock; a tracked item at 0 or below needs
                    // confirmation.
                    if ((sinf[6] == "1") && (Convert.ToDecimal(sinf[4]) <= 0))
                    {
                        if (MessageBox.Show("库存不足，是否要进行销售？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    DataRow dr = dtConsum.NewRow();
                    dr["States"] = "已点";
                    dr["MenuID"] = sinf[0];
                    dr["MenuName"] = sinf[1];
                    // Fields come straight from the Tag text. For set-meal nodes, [2] is "套", [8]
                    // holds SPrice and [13] is "0".
                    dr["SPrice"] = sinf[3];
                    if (pnlNum.Visible)
                    {
                        dr["Counts"] = txtNumP.Text;
                    }
                    else
                    {
                        dr["Counts"] = txtNum.Text;
                    }
                    dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"]));
                    dr["BuyFlag"] = "1";
                    dr["BuyFlagName"] = "点单";
                    dr["UnitName"] = sinf[2];
                    dr["ClassName"] = sinf[12];
                    dr["InDate"] = gf.GetServerTime();
                    dr["InUser"] = ParamInfo.USER_NAME;
                    dr["UnitID"] = sinf[13];
                    dr["ClassID"] = sinf[11];
                    dr["CPrice"] = sinf[7];
                    dr["MPrice"] = sinf[8];
                    dr["Rate"] = sinf[9];
                    // [10] is PlaceID; a comma list is replaced by ParamInfo.PLACE_ID as on the
                    // first tab.
                    string[] Places = sinf[10].Split(',');
                    if (Places.Length > 1)
                    {
                        dr["PlaceID"] = ParamInfo.PLACE_ID;

                    }
                    else
                    {
                        dr["PlaceID"] = sinf[10];
                    }
                    dr["InFlag"] = "1";
                    dr["Memos"] = "";
                    dr["TargetID"] = "";
                    dr["OrderNo"] = "0";
                    dr["IsStock"] = sinf[6];
                    // MenuType comes from IsCompo at [14] and is converted to int here, so that
                    // field must be numeric.
                    dr["MenuType"] = Convert.ToInt32(sinf[14]);
                    dtConsum.Rows.InsertAt(dr, 0);
                    gvConsum.Rows[0].DefaultCellStyle.BackColor = Color.OldLace;
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");

                }
                // The new top row is selected, so the context menu and transfer actions act on it
                // by default.
                if (gvConsum.Rows.Count > 0)
                {
                    gvConsum.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region 按钮动画

        /// <summary>
        /// Hover effect shared by the image buttons: MouseMove shows btnMin2 and MouseLeave
        /// restores btnMin1.
        /// </summary>
        private void btnDel_MouseLeave(object sender, EventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnDel_MouseMove(object sender, MouseEventArgs e)
        {
            btnDel.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnService_MouseLeave(object sender, EventArgs e)
        {
            btnService.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnService_MouseMove(object sender, MouseEventArgs e)
        {
            btnService.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnChange_MouseLeave(object sender, EventArgs e)
        {
            btnChange.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnChange_MouseMove(object sender, MouseEventArgs e)
        {
            btnChange.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnMemo_MouseLeave(object sender, EventArgs e)
        {
            btnMemo.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnMemo_MouseMove(object sender, MouseEventArgs e)
        {
            btnMemo.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            btnAdd.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnCancel_MouseMove(object sender, MouseEventArgs e)
        {
            btnCancel.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnPrint_MouseLeave(object sender, EventArgs e)
        {
            btnPrint.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnPrint_MouseMove(object sender, MouseEventArgs e)
        {
            btnPrint.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        private void btnDeposit_MouseLeave(object sender, EventArgs e)
        {
            btnDeposit.BackgroundImage = TortaVo.Properties.Resources.btnMin1;
        }

        private void btnDeposit_MouseMove(object sender, MouseEventArgs e)
        {
            btnDeposit.BackgroundImage = TortaVo.Properties.Resources.btnMin2;
        }

        #endregion
        #region 其它事件

        /// <summary>
        /// Any click on the form background closes pnlNum without applying it.
        /// </summary>
        private void AddConsumS_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
        }

        /// <summary>
        /// Shared MouseClick handler for the header labels, txtID, txtNum and the table and total
        /// labels, not only lbTable. It closes pnlNum and returns focus to the search box.
        /// </summary>
        private void lbTable_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
            txtID.Visible = false;
        }

        //退出菜品信息更新和插入状态
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes pnlNum without applying its mode; staged rows are left as they are.
            pnlNum.Visible = false;
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        /// <summary>
        /// Double-clicking a dish node opens pnlNum in add mode, like gvList_CellMouseDoubleClick.
        /// Nodes with children, and nodes whose text has no "￥" (categories), are ignored.
        /// </summary>
        private void tvClass_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (tvClass.SelectedNode == null)
            {
                return;
            }
            if (tvClass.SelectedNode.Nodes.Count > 0)
            {
                return;
            }
            if (tvClass.SelectedNode.Text.IndexOf("￥") > -1)
            {
                // The name shown is field [1] of the Tag, the same as in the tree's AfterSelect.
                txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
                pnlNum.Visible = true;
                txtNumP.Visible = true;
                btnZhong1.Visible = true;
                btnCancel.Visible = true;
                txtNoP.Visible = false;
                lbFuShu.Visible = false;
                btnAdd.Text = "增加";
                lbNumP.Text = "数量";
                txtNumP.Text = "1";
                btnAdd.Tag = "1";
                txtNumP.Focus();
                txtNumP.Select(0, txtNumP.Text.Length);
            }

        }

        /// <summary>
        /// Selecting a node with children selects its first child instead. That assignment raises
        /// this event again, so one click on a top class drills down, for example class to subclass
        /// to first dish. A dish node puts its name in txtMenu and focus in txtNum. A childless
        /// category node does neither.
        /// </summary>
        private void tvClass_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvClass.SelectedNode.Nodes.Count > 0)
            {
                tvClass.SelectedNode = tvClass.SelectedNode.Nodes[0];
            }
            else if (tvClass.SelectedNode.Text.IndexOf("￥") > -1)
            {
                pnlNum.Visible = false;
                txtMenu.Text = tvClass.SelectedNode.Tag.ToString().Split('|')[1];
                txtNum.Focus();
                txtNum.Select(0, txtID.Text.Length);
            }


        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Decides which of the six context items apply to the selected gvConsum row, or cancels
        /// the menu. Rows loaded unchanged (InFlag "0") get actions filtered by BuyFlag and state.
        /// Unsaved rows (InFlag "1") get delete, gift, memo and delivery. Rows already staged for
        /// return, transfer, gift or memo get no menu.
        /// </summary>
        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Item 0 is renamed "删除菜品" (delete dish) for unsaved rows below, so its text is
            // restored on every opening.
            cMenu.Items[0].Text = "顾客退菜";
            ToolStripDropDownItem tsi = (ToolStripDropDownItem)cMenu.Items[0];
            // cMenuFlag is 0 when the pointer was last outside the cells or the header row was
            // pressed, so the menu opens only over cells.
            if (cMenuFlag == 0)
            {
                e.Cancel = true;
            }
            else
            {
                // All six items are made visible first, because a previous opening may have hidden
                // some.
                for (int i = 0; i < 6; i++)
                {
                    cMenu.Items[i].Visible = true;
                }

                if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
                {
                    // Delivery is offered only for unsaved rows.
                    cMenu.Items[5].Visible = false;
                    // A plain ordered row (BuyFlag "1") loses kitchen print once its state is
                    // "入厨", "出品" or "上菜", that is, once it is past "已点".
                    if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                    {
                        if (gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "入厨" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "出品" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "上菜")
                        {
                            cMenu.Items[4].Visible = false;
                        }
                    }
                    else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "2" || gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "4")
                    {
                        // Rows with BuyFlag "2" or "4" keep only memo and kitchen print.
                        cMenu.Items[0].Visible = false;
                        cMenu.Items[1].Visible = false;
                        cMenu.Items[2].Visible = false;
                    }
                    else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "3")
                    {
                        // BuyFlag "3" rows keep memo in every state; kitchen print is removed once
                        // the row is past "已点".
                        if (gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "入厨" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "出品" || gvConsum.SelectedRows[0].Cells["States"].Value.ToString() == "上菜")
                        {
                            cMenu.Items[0].Visible = false;
                            cMenu.Items[1].Visible = false;
                            cMenu.Items[2].Visible = false;
                            cMenu.Items[4].Visible = false;
                        }
                        else
                        {
                            cMenu.Items[0].Visible = false;
                            cMenu.Items[1].Visible = false;
                            cMenu.Items[2].Visible = false;
                        }
                    }
                    else if (Convert.ToInt32(gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString()) > 10)
                    {
                        // Flags above 10, such as the "14" or "54" that InsertChangeMenu writes to
                        // a moved record, keep only memo and kitchen print.
                        cMenu.Items[0].Visible = false;
                        cMenu.Items[1].Visible = false;
                        cMenu.Items[2].Visible = false;
                    }
                }
                else if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
                {
                    // Unsaved rows: item 0 becomes delete, and transfer and kitchen print are
                    // hidden.
                    cMenu.Items[0].Text = "删除菜品";
                    cMenu.Items[1].Visible = false;
                    cMenu.Items[4].Visible = false;
                }
                else
                {
                    // InFlag 2, 3 or 4 means the row is already staged, so no second action can be
                    // queued on it.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Carries out the chosen context action on the selected gvConsum row. Saved rows only get
        /// their flags and text changed in dtConsum, for AddConsums to write; unsaved rows are
        /// edited or removed directly. Kitchen print is the one action that prints at once. At the
        /// end every row is recoloured by BuyFlag.
        /// </summary>
        private void cMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (gvConsum.SelectedRows.Count == 0)
            {
                return;
            }

            // The bill's InputID is needed for the count query and for the kitchen print.
            strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + this.id_ + "'";
            string inputID = SqlHelper.ExecuteScalar(strCom).ToString();
            if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "0")
            {
                //点菜
                string counts = "0";
                // The quantity the dialogs may act on. A settled row uses its own Counts;
                // otherwise it is the net count of that MenuID on the open bill, summed with
                // CountFlag. For example, 3 ordered (+1) and 1 returned (−1) give 2.
                if (gvConsum.SelectedRows[0].Cells["States"].Value.ToString().Trim() == "已结")
                {
                    counts = gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString();
                }
                else
                {
                    counts = SqlHelper.ExecuteScalar("select sum(counts*countFlag) from TBConsumList where InputID='" + inputID + "' and MenuID='" + gvConsum.SelectedRows[0].Cells["MenuID"].Value.ToString() + "'").ToString();
                }
                // A count text of "0" or "" stops the action with a message.
                if (counts == "0" || counts == "")
                {
                    MessageBox.Show("当前菜品数量为0，无法进行操作！");
                    return;
                }
                if (e.ClickedItem.Tag.ToString() == "1")
                {

                    // AddMemoS runs with mode "1" and the available count; on OK the reason is
                    // read from ParamInfo.ADD_MEMO and the returned quantity from
                    // ParamInfo.BACK_NUM.
                    if (new AddMemoS("1", counts).ShowDialog() == DialogResult.OK)
                    {
                        // BuyFlag "1" or "6" becomes "12", and "5" becomes "52"; InFlag 2 queues
                        // the row for InsertDelMenu. BuyFlagName is "退_" plus the count, such as
                        // "退_2", and InsertDelMenu recovers the 2 with Substring(2).
                        if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1" || gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "6")
                        {
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "12";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "2";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Memos"] = ParamInfo.ADD_MEMO;
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "退_" + ParamInfo.BACK_NUM;
                        }
                        else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5")
                        {
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "52";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "2";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Memos"] = ParamInfo.ADD_MEMO;
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "退_" + ParamInfo.BACK_NUM;
                        }
                        // Price is set to 0 for the whole row, while the total drops only by
                        // SPrice × BACK_NUM: 20 × 2 takes off 40.
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";

                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(ParamInfo.BACK_NUM)).ToString("0.0");
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "2")
                {
                    // Switches pnlNum to transfer mode (btnAdd.Tag "2"): txtNoP takes txtNumP's
                    // place for the target table number. The staging itself happens in
                    // btnAdd_Click, txtNumP_KeyPress or txtNoP_KeyPress.
                    lbNumP.Text = "餐台号";
                    txtNoP.Visible = true;
                    txtNumP.Visible = false;
                    btnAdd.Tag = "2";
                    btnAdd.Text = "转台";
                    pnlNum.Visible = true;
                    lbFuShu.Visible = false;
                    btnCancel.Visible = true;
                    btnZhong1.Visible = false;
                    txtNoP.Focus();
                }
                else if (e.ClickedItem.Tag.ToString() == "3")
                {
                    // A row already named "赠送" is left alone.
                    if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                    {
                        return;
                    }
                    // AddMemoS runs in mode "2" with the available count and returns the gift
                    // count in ParamInfo.BACK_NUM.
                    if (new AddMemoS("2", counts).ShowDialog() == DialogResult.OK)
                    {
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "4";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Memos"] = ParamInfo.ADD_MEMO;
                        // InFlag 4 sends the row to InsertMemoMenu. There BuyFlag "3" marks a gift
                        // whose count is read back from "赠_N"; "赠_2" gives 2.
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠_" + ParamInfo.BACK_NUM;
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";

                        // The total drops by SPrice × Counts of the whole row: 10 × 3 takes off
                        // 30.
                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString())).ToString("0.0");
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "4")
                {
                    // Memo only: AddMemoS in mode "0"; the text from ParamInfo.ADD_MEMO replaces
                    // the row's Memos.
                    if (new AddMemoS("0", "0").ShowDialog() == DialogResult.OK)
                    {
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Memos"] = ParamInfo.ADD_MEMO;
                        // InFlag 4 also queues memo-only rows; InsertMemoMenu writes just the memo
                        // for rows whose BuyFlag is not "3".
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "4";
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "5")
                {
                    // A printer name is read from TBPlace.Print0 only when PlaceID is a single
                    // value; a comma list leaves printerName null.
                    object printerName = null;
                    if (gvConsum.SelectedRows[0].Cells["PlaceID"].Value.ToString().IndexOf(',') == -1)
                    {
                        strCom = "SELECT Print0 FROM TBPlace WHERE PlaceID='" + gvConsum.SelectedRows[0].Cells["PlaceID"].Value.ToString() + "'";
                        printerName = SqlHelper.ExecuteScalar(strCom);
                    }
                    DataTable dt = this.CreatePrintTable(2);
                    DataRow dr = dt.NewRow();
                    // The print line is the dish name, plus the BuyFlagName in angle brackets
                    // unless it is "点单"; a gift reads "name<赠送>".
                    if (gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() == "点单")
                    {
                        dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString();
                    }
                    else
                    {
                        dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString() + "<" + gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() + ">";
                    }
                    // NUM is the count with one decimal, a slash and the unit, so Counts 2 gives
                    // "2.0/" plus the unit name; ORD is fixed at "0".
                    dr["NUM"] = Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()).ToString("0.0") + "/" + gvConsum.SelectedRows[0].Cells["UnitName"].Value.ToString();
                    dr["MSG"] = gvConsum.SelectedRows[0].Cells["Memos"].Value.ToString();
                    dr["ORD"] = "0";
                    dt.Rows.Add(dr);
                    // A missing printer name and the value "本地打印" both pass an empty printer
                    // argument; any other name is passed through. The slip title carries the table
                    // name.
                    if (printerName == null)
                    {

                        this.PrintAddConsmumTagByPage("厨房知会单 (" + txtTable.Text.Trim() + ")", "", "", "", dt, inputID);
                    }
                    else
                    {
                        if (printerName.ToString() == "本地打印")
                        {
                            this.PrintAddConsmumTagByPage("厨房知会单 (" + txtTable.Text.Trim() + ")", "", "", "", dt, inputID);
                        }
                        else
                        {
                            this.PrintAddConsmumTagByPage("厨房知会单 (" + txtTable.Text.Trim() + ")", "", "", printerName.ToString(), dt, inputID);
                        }
                    }
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }
            else if (gvConsum.SelectedRows[0].Cells["InFlag"].Value.ToString() == "1")
            {
                // Unsaved rows: delete asks for confirmation, then the row's amount comes off the
                // total and the row leaves dtConsum.
                if (e.ClickedItem.Tag.ToString() == "1")
                {
                    if (MessageBox.Show("您确定要删除此菜品吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A row already marked "赠送" was taken off the total when it was gifted, so
                        // it is not taken off again.
                        if(dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() !="赠送")
                            txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString())).ToString("0.0");
                        // Removing the row from dtConsum removes it from the bound grid too, so
                        // nothing is saved for it.
                        dtConsum.Rows.RemoveAt(gvConsum.SelectedRows[0].Index);
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "3")
                {
                    // Gift on an unsaved row applies to the whole row: the total drops by SPrice ×
                    // Counts, Price becomes 0, and BuyFlag "3" makes InsertNewMenu save it with
                    // CountFlag 0.
                    if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "赠送")
                    {
                        return;
                    }
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString())).ToString("0.0");
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "3";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "赠送";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                }
                else if (e.ClickedItem.Tag.ToString() == "4")
                {
                    // Memo on an unsaved row only changes Memos; the row stays InFlag "1" and is
                    // saved by InsertNewMenu with that memo.
                    if (new AddMemoS("0", "0").ShowDialog() == DialogResult.OK)
                    {
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Memos"] = ParamInfo.ADD_MEMO;
                    }
                }
                else if (e.ClickedItem.Tag.ToString() == "6")
                {
                    // Delivery marks an unsaved row with BuyFlag "6" and BuyFlagName "外卖"; a row
                    // already marked is left alone.
                    if (dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"].ToString() == "外卖")
                    {
                        return;
                    }
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "6";
                    dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "外卖";
                }
            }
            // Same colour rule as GetConsumInfo: BuyFlag "1" or "5" black, "3" blue, anything else
            // red, including the staged "12", "52" and "6".
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
                if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "1" || dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "5")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
                else if (dtConsum.Rows[i]["BuyFlag"].ToString().Trim() == "3")
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    gvConsum.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }

        }

        /// <summary>
        /// Selects the row the menu was requested for, so cMenu_Opening and cMenu_ItemClicked,
        /// which read SelectedRows[0], act on the row under the pointer.
        /// </summary>
        private void gvConsum_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {

            gvConsum.Rows[e.RowIndex].Selected = true;

        }

        /// <summary>
        /// MouseMove on the grid sets cMenuFlag to 0 and CellMouseMove sets it to 1; cMenu_Opening
        /// reads whichever value was written last.
        /// </summary>
        private void gvConsum_MouseMove(object sender, MouseEventArgs e)
        {
            cMenuFlag = 0;
        }

        private void gvConsum_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            cMenuFlag = 1;
        }

        /// <summary>
        /// Pressing on the column header row (RowIndex −1) clears the flag, so no context menu
        /// opens there.
        /// </summary>
        private void gvConsum_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                cMenuFlag = 0;
            }
        }

        /// <summary>
        /// Clicking in either grid closes pnlNum and returns focus to the search box; a row click
        /// in gvList is handled by gvList_CellMouseClick.
        /// </summary>
        private void gvConsum_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        private void gvList_MouseClick(object sender, MouseEventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        private void groupBox1_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = false;
            txtID.Focus();
        }

        /// <summary>
        /// Enter ('\r') in the panel's number box does what btnAdd_Click does for the current
        /// btnAdd.Tag mode, with the same checks and messages, and then closes the panel. Any
        /// exception is caught and shown in a message box.
        /// </summary>
        private void txtNumP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (btnAdd.Tag.ToString() == "1")
                    {
                        if (txtNumP.Text.Trim() == "")
                        {
                            ShowMsg("请正确输入要增加的商品数量！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }
                        if (Convert.ToDecimal(txtNumP.Text) <= 0)
                        {
                            ShowMsg("请正确输入要增加的商品数量！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }
                        // Add mode: AddConsum reads txtNumP because pnlNum is still visible at
                        // this point.
                        AddConsum();
                    }
                    else if (btnAdd.Tag.ToString() == "2")
                    {
                        if (txtNoP.Text.Trim() == "")
                        {
                            ShowMsg("请正确输入要进行转台的目标台号！");
                            txtNoP.Focus();
                            txtNoP.Select(0, txtNoP.Text.Length);
                            return;
                        }
                        if (txtNoP.Text.Trim() == txtTable.Text.Trim())
                        {
                            ShowMsg("转出和转入餐台不能为同一个餐台！");
                            txtNoP.Focus();
                            txtNoP.Select(0, txtNoP.Text.Length);
                            return;
                        }
                        // Transfer mode: the same target lookup, total reduction and BuyFlag
                        // "14"/"54" marking as btnAdd_Click.
                        strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + txtNoP.Text.Replace("'", "''") + "' AND TableState=2";
                        object inputIDT = SqlHelper.ExecuteScalar(strCom);
                        if (inputIDT == null)
                        {
                            ShowMsg("请正确输入要进行转台的目标台号！");
                            txtNoP.Focus();
                            txtNoP.Select(0, txtNoP.Text.Length);
                            return;
                        }
                        txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString())).ToString("0.0");
                        if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                        {
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "14";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["TargetID"] = inputIDT.ToString();
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                        }
                        else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5")
                        {
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "54";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["TargetID"] = inputIDT.ToString();
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                            dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                        }
                    }
                    else if (btnAdd.Tag.ToString() == "3")
                    {
                        if (txtNumP.Text.Trim() == "")
                        {
                            ShowMsg("请正确输入要押金金额！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }

                        decimal dPeopleNum = 0;
                        if (!Decimal.TryParse(txtNumP.Text, out dPeopleNum))
                        {
                            ShowMsg("请正确输入要押金金额！");
                            txtNumP.Focus();
                            txtNumP.Select(0, txtNumP.Text.Length);
                            return;
                        }


                        // Deposit mode: the same immediate update and clamp to zero as
                        // btnAdd_Click.
                        strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + id_ + "'";
                        string inputID = SqlHelper.ExecuteScalar(strCom).ToString();
                        strCom = "UPDATE TBCheckIn SET Deposit=Deposit+" + dPeopleNum.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",UpState=0 WHERE inputID='" + inputID + "'";
                        SqlHelper.ExecuteNonQuery(strCom);
                        if (Convert.ToDecimal(SqlHelper.ExecuteScalar("select Deposit from TBCheckIn WHERE inputID='" + inputID + "'")) < 0)
                        {
                            SqlHelper.ExecuteNonQuery("UPDATE TBCheckIn SET Deposit=0,UpState=0 WHERE inputID='" + inputID + "'");
                        }

                        ShowMsg("押金抵押成功！");
                    }
                    pnlNum.Visible = false;
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the whole-order memo returned through ParamInfo.ADD_MEMO in btnMemo.Tag.
        /// InsertNewMenu, InsertDelMenu and btnPrint_Click pass that Tag to their print calls.
        /// Cancelling the dialog keeps the previous memo.
        /// </summary>
        private void btnMemo_Click(object sender, EventArgs e)
        {
            try
            {
                if (new AddMemoS("0", "0").ShowDialog() == DialogResult.OK)
                {
                    btnMemo.Tag = ParamInfo.ADD_MEMO;
                }
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints every dtConsum row, settled and staged alike, as a customer detail list titled
        /// with the table name and carrying the whole-order memo. Nothing is saved, and an empty
        /// bill prints nothing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {

                if (dtConsum.Rows.Count == 0)
                {
                    return;
                }
                DataTable dt = this.CreatePrintTable(2);
                DataRow dr;
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    dr = dt.NewRow();
                    if (dtConsum.Rows[i]["BuyFlagName"].ToString() == "点单")
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<" + dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    // Each count is shown with one decimal and its unit, such as "1.0/" plus the
                    // unit name; ORD is fixed at "0".
                    dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString()).ToString("0.0") + "/" + dtConsum.Rows[i]["UnitName"].ToString();
                    dr["MSG"] = dtConsum.Rows[i]["Memos"].ToString();
                    dr["ORD"] = "0";
                    dt.Rows.Add(dr);
                }
                this.PrintAddConsmumTagByPage("顾客消费明细 (" + txtTable.Text.Trim() + ")", "", btnMemo.Tag.ToString(), "", dt, "");
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter in the target-table box stages a transfer when btnAdd.Tag is "2", with the same
        /// lookup, total reduction and BuyFlag "14"/"54" marking as btnAdd_Click. In any other
        /// mode, Enter just closes the panel.
        /// </summary>
        private void txtNoP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                if (btnAdd.Tag.ToString() == "2")
                {
                    if (txtNoP.Text.Trim() == "")
                    {
                        ShowMsg("请正确输入要进行转台的目标台号！");
                        txtNoP.Focus();
                        txtNoP.Select(0, txtNoP.Text.Length);
                        return;
                    }
                    strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + txtNoP.Text.Replace("'", "''") + "' AND TableState=2";
                    object inputIDT = SqlHelper.ExecuteScalar(strCom);
                    if (inputIDT == null)
                    {
                        ShowMsg("请正确输入要进行转台的目标台号！");
                        txtNoP.Focus();
                        txtNoP.Select(0, txtNoP.Text.Length);
                        return;
                    }
                    txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) - Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["SPrice"].Value.ToString()) * Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString())).ToString("0.0");
                    if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "1")
                    {
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "14";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["TargetID"] = inputIDT.ToString();
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                    }
                    else if (gvConsum.SelectedRows[0].Cells["BuyFlag"].Value.ToString() == "5")
                    {
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlag"] = "54";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["InFlag"] = "3";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["TargetID"] = inputIDT.ToString();
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["BuyFlagName"] = "预转";
                        dtConsum.Rows[gvConsum.SelectedRows[0].Index]["Price"] = "0";
                    }
                }
                pnlNum.Visible = false;
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
        }

        //保存消费列表信息
        private void btnAddConsum_Click(object sender, EventArgs e)
        {
            // The button and F9 both save through AddConsums.
            this.AddConsums();
        }

        /// <summary>
        /// Saves the staged changes in one GPTransaction, updates the table's Amount and closes the
        /// dialog with DialogResult OK. With state_ "0" only new rows are saved. With state_ "1"
        /// returns, transfers, gifts and memos are saved too, and the OrderNo counter is passed
        /// from one step to the next. Any exception rolls back, sets saveFailed and is shown in a
        /// message box.
        /// </summary>
        private void AddConsums()
        {
            DateTime inTime;
            string inputID = "";
            int orderNum = 0;
            #region  新增消费
            try
            {
                // Cleared on each attempt so imageButton1_Click sees only this save's outcome.
                saveFailed = false;
                // One server timestamp serves as BuyTime for every record written in this save.
                inTime = gf.GetServerTime();
                inputID = "";
                orderNum = 0;
                // The connection and transaction are disposed at the end of the block whether the
                // save commits or throws.
                using (GPConnection conn = new GPConnection())
                using (GPTransaction dbTrans = new GPTransaction(conn))
                {
                    try
                    {
                        // New-bill path: only InFlag 1 rows are written, through InsertNewMenu.
                        if (state_ == "0")
                        {
                            strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + id_ + "'";
                            inputID = SqlHelper.ExecuteScalar(strCom).ToString();

                            // The bill's highest OrderNo, or 0 when it has no records. The insert
                            // steps add 1 before each record, so with a maximum of 7 the first new
                            // record gets 8.
                            strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + inputID + "'";
                            object max = SqlHelper.ExecuteScalar(strCom);
                            if (max is DBNull || max == null)
                            {
                                orderNum = 0;
                            }
                            else
                            {
                                orderNum = Convert.ToInt32(max);
                            }
                            InsertNewMenu(dbTrans, inputID, orderNum, inTime);

                            // Amount becomes txtPrice's text, the running total kept by the
                            // staging handlers.
                            strCom = "UPDATE TBTableList SET Amount=" + txtPrice.Text + " WHERE TableID='" + id_ + "'";
                            SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                            // Execution continues after Close, so the Commit below still runs
                            // inside this block.
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else if (state_ == "1")
                        {

                            // Existing-bill path: the same InputID and OrderNo lookup as above,
                            // followed by all four save steps.
                            strCom = "SELECT InputID FROM TBTableList WHERE TableID='" + id_ + "'";
                            inputID = SqlHelper.ExecuteScalar(strCom).ToString();

                            strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + inputID + "'";
                            object max = SqlHelper.ExecuteScalar(strCom);
                            if (max is DBNull || max == null)
                            {
                                orderNum = 0;
                            }
                            else
                            {
                                orderNum = Convert.ToInt32(max);
                            }
                            // Loaded rows left unchanged (InFlag 0) are dropped first. The rest
                            // are staged rows, which the steps below select by InFlag 1, 2, 3 and
                            // 4.
                            DataRow[] drs = dtConsum.Select("InFlag=0");
                            for (int i = 0; i < drs.Length; i++)
                            {
                                dtConsum.Rows.Remove(drs[i]);
                            }
                            // Each step returns the last OrderNo it used, and the next step
                            // continues from there: new items, then returns, then transfers.
                            // InsertMemoMenu takes its own numbers from the database.
                            orderNum = InsertNewMenu(dbTrans, inputID, orderNum, inTime);
                            orderNum = InsertDelMenu(dbTrans, inputID, orderNum, inTime);
                            orderNum = InsertChangeMenu(dbTrans, inputID, orderNum, inTime);
                            InsertMemoMenu(dbTrans, inputID);
                            strCom = "UPDATE TBTableList SET Amount=" + txtPrice.Text + " WHERE TableID='" + id_ + "'";
                            SqlHelper.ExecuteNonQuery(dbTrans, strCom);


                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        // Reached only when no step threw; all records of this save are committed
                        // together.
                        dbTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Any failure undoes every record of this save; the exception moves to the
                        // outer catch.
                        dbTrans.Rollback();
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                // Marks the failure for imageButton1_Click and shows the message.
                saveFailed = true;
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// Writes staged memos and gifts (InFlag 4). A row whose BuyFlag is not "3" only gets its
        /// Memos updated by OrderNo. A gift row hands its count out across this MenuID's charged
        /// records (CountFlag 1) on the bill, marking them BuyFlag 3 and CountFlag 0 so they add
        /// nothing to Price. When only part of a record is given, that record is split.
        /// </summary>
        private void InsertMemoMenu(GPTransaction dbTrans, string inputID)
        {
            try
            {
                DataRow[] drs;
                // Works on a copy, so dtConsum itself is not changed by the selects here.
                DataTable dtTemp = dtConsum.Copy();
                drs = dtTemp.Select("InFlag=4");
                for (int i = 0; i < drs.Length; i++)
                {
                    string memos = drs[i]["Memos"].ToString();
                    if (drs[i]["BuyFlag"].ToString().Trim() == "3")
                    {
                        //需要赠送菜品   

                        DataRow[] drTemp = dtTemp.Select("OrderNo=" + drs[i]["OrderNo"].ToString());
                        // menuId comes from the first row with the same OrderNo; for a loaded row
                        // that is the row itself.
                        string menuId = drTemp[0]["MenuID"].ToString();
                        // The gift count is BuyFlagName without its two-character prefix: "赠_3"
                        // gives 3.
                        decimal counts = Convert.ToDecimal(drs[i]["BuyFlagName"].ToString().Substring(2));
                        string orderNoBefore = "";
                        // Each pass reloads the candidate records and leaves out those already
                        // used. Take a gift of 5 over records of 3 and 4, with the 3 returned
                        // first. No record equals 5 or exceeds it, so the 3 is given in full and 2
                        // remain. On the next pass 4 > 2, so that record is cut to 2 and given,
                        // and a new record of 2 keeps the rest.
                        while (true)
                        {
                            string selSql = "";
                            if (orderNoBefore != "")
                            {
                                // orderNoBefore reads like " OrderNo<>8 and  OrderNo<>9 and ";
                                // cutting the last four characters removes the trailing "and " so
                                // it can end the WHERE clause.
                                selSql = "SELECT * from TBConsumList where MenuID='" + menuId + "' and CountFlag=1 and InputID = '" + inputID + "' and " + orderNoBefore.Substring(0, orderNoBefore.Length - 4);
                            }
                            else
                            {
                                selSql = "SELECT * from TBConsumList where MenuID='" + menuId + "' and CountFlag=1 and InputID = '" + inputID + "'";
                            }
                            DataTable dtConsumList = SqlHelper.ExecuteTables(selSql);
                            // First choice: a record whose count equals the remaining gift, which
                            // is marked as gift as a whole.
                            DataRow[] drsTemp = dtConsumList.Select("Counts=" + counts);
                            if (drsTemp.Length > 0)
                            {
                                //已点菜品和该菜品赠送菜品数量相等时

                                if (orderNoBefore != "")
                                {
                                    SqlHelper.ExecuteNonQuery(dbTrans, "update TBConsumList set BuyFlag=3,CountFlag=0,Memos=@Memos,UpState=0 where InputID=@InputID and OrderNo=" + drsTemp[0]["OrderNo"].ToString(), GetMemoParams(memos, inputID));

                                }
                                else
                                {
                                    SqlHelper.ExecuteNonQuery(dbTrans, "update TBConsumList set BuyFlag=3,CountFlag=0,Memos=@Memos,UpState=0 where InputID=@InputID and OrderNo=" + drsTemp[0]["OrderNo"].ToString(), GetMemoParams(memos, inputID));
                                }
                                break;
                            }
                            // Next choice: a record larger than the remaining gift, which is
                            // split.
                            drsTemp = dtConsumList.Select("Counts>" + counts);
                            if (drsTemp.Length > 0)
                            {
                                //已点菜品多关该菜品赠送菜品数量时

                                if (orderNoBefore != "")
                                {
                                    // The chosen record is cut to the gift count and marked as
                                    // gift, with the memo.
                                    SqlHelper.ExecuteNonQuery(dbTrans, "update TBConsumList set Counts='" + counts + "',BuyFlag=3,CountFlag=0,Memos=@Memos,UpState=0 where InputID=@InputID and OrderNo=" + drsTemp[0]["OrderNo"].ToString(), GetMemoParams(memos, inputID));

                                }
                                else
                                {
                                    SqlHelper.ExecuteNonQuery(dbTrans, "update TBConsumList set Counts='" + counts + "',BuyFlag=3,CountFlag=0,Memos=@Memos,UpState=0 where InputID=@InputID and OrderNo=" + drsTemp[0]["OrderNo"].ToString(), GetMemoParams(memos, inputID));
                                }
                                // The remainder record takes the bill's next OrderNo, MAX + 1, or
                                // 1 when there are none; with a maximum of 9 it becomes 10.
                                strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + inputID + "'";
                                int orderNum = 1;
                                object max = SqlHelper.ExecuteScalar(strCom);
                                if (max is DBNull || max == null)
                                {
                                    orderNum = 1;
                                }
                                else
                                {
                                    orderNum = Convert.ToInt32(max) + 1;
                                }
                                //插入点菜记录
                                drsTemp[0]["Counts"] = Convert.ToDecimal(drsTemp[0]["Counts"]) - counts;
                                // The remainder reuses the fetched record's fields with Counts
                                // reduced, for example 4 − 2 = 2, and is inserted with CountFlag 1
                                // and DateTime.Now as its time.
                                drsTemp[0]["OrderNo"] = orderNum.ToString();
                                InsertConsum(dbTrans, drsTemp[0], inputID, orderNum, DateTime.Now, 1);
                                break;
                            }
                            else
                            {
                                //已点菜品少于该菜品赠送菜品数量时
                                if (orderNoBefore != "")
                                {
                                    // No single record is large enough, so the first fetched
                                    // record is given in full.
                                    SqlHelper.ExecuteNonQuery(dbTrans, "update TBConsumList set BuyFlag=3,CountFlag=0,Memos=@Memos,UpState=0 where InputID=@InputID and OrderNo=" + dtConsumList.Rows[0]["OrderNo"].ToString(), GetMemoParams(memos, inputID));

                                }
                                else
                                {
                                    SqlHelper.ExecuteNonQuery(dbTrans, "update TBConsumList set BuyFlag=3,CountFlag=0,Memos=@Memos,UpState=0 where InputID=@InputID and OrderNo=" + dtConsumList.Rows[0]["OrderNo"].ToString(), GetMemoParams(memos, inputID));
                                }
                                // The given amount comes off the remaining count, and that OrderNo
                                // is excluded from the next pass. If no candidate records are
                                // left, Rows[0] throws and the whole save is rolled back.
                                counts = counts - Convert.ToDecimal(dtConsumList.Rows[0]["Counts"]);
                                orderNoBefore += " OrderNo<>" + dtConsumList.Rows[0]["OrderNo"].ToString() + " and ";
                            }
                        }
                    }
                    else
                    {
                        //其它菜品类型
                        strCom = "UPDATE TBConsumList SET Memos=@Memos,UpState=0 WHERE InputID=@InputID AND OrderNo=" + drs[i]["OrderNo"].ToString();
                        // Memo-only rows: Memos is updated on the record with this row's OrderNo.
                        SqlHelper.ExecuteNonQuery(dbTrans, strCom, GetMemoParams(memos, inputID));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private GPParameter[] GetMemoParams(string memos, string inputID)
        {
            return new GPParameter[] { new GPParameter("@Memos", memos), new GPParameter("@InputID", inputID) };
        }

        //插入换台菜品
        private int InsertChangeMenu(GPTransaction dbTrans, string inputID, int orderNum, DateTime inTime)
        {
            // Saves staged transfers (InFlag 3). For each row, the source record's BuyFlag is
            // updated to the staged "14" or "54". A negative record (BuyFlag 4, CountFlag −1) is
            // added to this bill, and a positive record (BuyFlag 5, CountFlag 1) to the target
            // bill at that bill's next OrderNo. The target table's Amount grows by SPrice ×
            // Counts. Returns the source bill's last used OrderNo.
            DataRow[] drs;
            DataTable dtTemp = dtConsum.Copy();
            try
            {
                drs = dtTemp.Select("InFlag=3");
                for (int i = 0; i < drs.Length; i++)
                {
                    //更新当前点菜状态
                    strCom = "UPDATE TBConsumList SET BuyFlag=" + drs[i]["BuyFlag"].ToString() + ",UpState=0 WHERE InputID='" + inputID + "' AND OrderNo=" + drs[i]["OrderNo"].ToString();
                    // The update finds the original record by the OrderNo loaded with the row;
                    // BuyFlag is written as an unquoted number.
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);

                    #region 插入当前来源信息
                    // The source-side negative record takes the next number from the running
                    // counter.
                    orderNum += 1;
                    drs[i]["BuyFlag"] = "4";
                    InsertConsum(dbTrans, drs[i], inputID, orderNum, inTime, -1);
                    #endregion

                    #region 插入当前目标信息

                    // The target OrderNo is MAX + 1 on the target bill, or 1 when it has no
                    // records; a maximum of 4 gives 5.
                    int targetNum = 0;
                    strCom = "SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + drs[i]["TargetID"].ToString() + "'";
                    object max = SqlHelper.ExecuteScalar(strCom);
                    if (max is DBNull || max == null)
                    {
                        targetNum = 1;
                    }
                    else
                    {
                        targetNum = Convert.ToInt32(max) + 1;
                    }
                    // The target record carries BuyFlag 5 and a TargetID pointing back at this
                    // bill. The transfer handlers accept BuyFlag "5" as well as "1", so a received
                    // row can be moved on again.
                    drs[i]["BuyFlag"] = "5";
                    string targetID = drs[i]["TargetID"].ToString();
                    drs[i]["TargetID"] = inputID;
                    InsertConsum(dbTrans, drs[i], targetID, targetNum, inTime, 1);

                    // The target's Amount rises by SPrice × Counts: 15 × 2 adds 30. The source
                    // Amount comes from txtPrice, which the staging step already lowered by the
                    // same sum.
                    strCom = "UPDATE TBTableList SET Amount=Amount+" + Convert.ToDecimal(Convert.ToDecimal(drs[i]["SPrice"]) * Convert.ToDecimal(drs[i]["Counts"])).ToString() + " WHERE TableID IN (SELECT TableID FROM TBTableList WHERE InputID='" + targetID + "')";
                    SqlHelper.ExecuteNonQuery(dbTrans, strCom);


                    #endregion
                }
                return orderNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //插入退菜菜品
        private int InsertDelMenu(GPTransaction dbTrans, string inputID, int orderNum, DateTime inTime)
        {
            // Saves staged returns (InFlag 2) as negative records, adjusts stock in the opposite
            // direction to a sale, and prints a kitchen return slip. Each set meal (ClassID 2) is
            // written as one record, then replaced in the working copy by its TBMenuCompose
            // components, so that stock and printing cover each component. Returns the last used
            // OrderNo.
            try
            {
                DataRow[] drs;

                DataTable dtTemp = dtConsum.Copy();
                // Set meals being returned are handled first, because they must be expanded before
                // the general loop.
                DataRow[] drComps = dtTemp.Select("ClassID=2 AND InFlag=2");
                DataTable dtComList = new DataTable();
                decimal counts = 0;
                DataRow dr;
                if (drComps.Length > 0)
                {
                    //有套餐记录
                    for (int i = 0; i < drComps.Length; i++)
                    {
                        // The returned quantity comes from "退_N", so "退_2" gives 2. It overwrites
                        // Counts, so the record and its components use the returned amount rather
                        // than the ordered one.
                        counts = Convert.ToDecimal(drComps[i]["BuyFlagName"].ToString().Substring(2));

                        orderNum += 1;
                        drComps[i]["Counts"] = counts;
                        drComps[i]["BuyFlag"] = "2";
                        // CountFlag −1 with BuyFlag 2 leaves the original record and lowers the
                        // net count: ordered 3, returned 2 gives 3 − 2 = 1.
                        InsertConsum(dbTrans, drComps[i], inputID, orderNum, inTime, -1);
                        // Components of the set with their quantity per set, menu name, place,
                        // stock flag and unit name.
                        strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID='" + drComps[i]["MenuID"].ToString() + "'";
                        dtComList = SqlHelper.ExecuteTables(strCom);

                        for (int j = 0; j < dtComList.Rows.Count; j++)
                        {
                            // Each component row has Counts = Nums × returned sets, for example 2
                            // per set × 2 sets = 4. MenuType "1" keeps it from being inserted as a
                            // record below, so its "退单" name is never parsed as a count.
                            dr = dtTemp.NewRow();
                            dr["MenuID"] = dtComList.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = dtComList.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = dtComList.Rows[j]["PlaceID"].ToString();
                            dr["IsStock"] = dtComList.Rows[j]["IsStock"].ToString();
                            dr["BuyFlagName"] = "退单";
                            dr["Memos"] = drComps[i]["Memos"].ToString();
                            dr["UnitName"] = dtComList.Rows[j]["UnitName"].ToString();
                            dr["MenuType"] = "1";
                            dr["InFlag"] = drComps[i]["InFlag"].ToString();
                            dr["Counts"] = Convert.ToDecimal(dtComList.Rows[j]["Nums"].ToString()) * counts;
                            dr["OrderNo"] = drComps[i]["OrderNo"].ToString();
                            dtTemp.Rows.Add(dr);
                        }
                        // The set row is removed so that only its components reach the stock and
                        // print steps.
                        dtTemp.Rows.Remove(drComps[i]);
                    }
                }

                drs = dtTemp.Select("InFlag=2");
                for (int i = 0; i < drs.Length; i++)
                {
                    // Only MenuType "0" rows get a negative record, with their count taken from
                    // the "退_N" name. Other rows skip the record but still adjust stock.
                    if (drs[i]["MenuType"].ToString().Trim() == "0")
                    {
                        counts = Convert.ToDecimal(drs[i]["BuyFlagName"].ToString().Substring(2));

                        orderNum += 1;
                        drs[i]["Counts"] = counts;
                        drs[i]["BuyFlag"] = "2";
                        InsertConsum(dbTrans, drs[i], inputID, orderNum, inTime, -1);
                    }

                    //如果库存量不为0时进行以库自动加算处理。
                    if (drs[i]["IsStock"].ToString() == "1")
                    {
                        // Direction −1 for returns; the last argument is 1 for stock-tracked items
                        // (IsStock "1") and 0 otherwise.
                        SetStockInfo(dbTrans, drs[i]["MenuID"].ToString(), Convert.ToDecimal(drs[i]["Counts"].ToString()), -1, 1);
                    }
                    else
                    {
                        SetStockInfo(dbTrans, drs[i]["MenuID"].ToString(), Convert.ToDecimal(drs[i]["Counts"].ToString()), -1, 0);
                    }
                }
                // The slip uses the working copy, with components in place of sets, plus the
                // no-print box, table name, BuyType text and whole-order memo.
                this.PrintCookDelConsumTag(dtTemp, chkNoPrint.Checked, txtTable.Text, id_, inputID, cmbType.Text, btnMemo.Tag.ToString());
                return orderNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        //插入新菜品
        private int InsertNewMenu(GPTransaction dbTrans, string inputID, int orderNum, DateTime inTime)
        {
            // Saves staged new dishes (InFlag 1). Each set meal is written as one record and
            // expanded into components, each remaining MenuType "0" row gets its own record, and
            // stock is adjusted for all of them. A kitchen order slip is printed from the working
            // copy. Gifted rows (BuyFlag "3") are written with CountFlag 0, all others with 1.
            // Returns the last OrderNo used.
            DataTable dtT = this.CreatePrintTable(2);
            DataTable dtT1 = this.CreatePrintTable(2);
            DataRow[] drs;
            DataRow dr;
            string isStock = "";
            try
            {
                DataTable dtTemp = dtConsum.Copy();
                // New set meals are found by ClassID 2 among the InFlag 1 rows of the copy.
                DataRow[] drComps = dtTemp.Select("ClassID=2 AND InFlag=1");
                DataTable dtComList = new DataTable();
                if (drComps.Length > 0)
                {
                    //有套餐记录
                    for (int i = 0; i < drComps.Length; i++)
                    {
                        orderNum += 1;
                        // A gifted set is saved with CountFlag 0, so its Price in GetConsumInfo
                        // comes out 0.
                        if (drComps[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(dbTrans, drComps[i], inputID, orderNum, inTime, 0);
                        }
                        else
                        {
                            InsertConsum(dbTrans, drComps[i], inputID, orderNum, inTime, 1);
                        }
                        // Components of the set with their quantity per set, menu name, place,
                        // stock flag and unit name.
                        strCom = "SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.MenuName0 MenuName,B.PlaceID PlaceID,B.IsStock IsStock,C.UnitName0 UnitName FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID INNER JOIN TBUnit AS C ON B.UnitID = C.UnitID  WHERE A.MenuID='" + drComps[i]["MenuID"].ToString() + "'";
                        dtComList = SqlHelper.ExecuteTables(strCom);

                        for (int j = 0; j < dtComList.Rows.Count; j++)
                        {

                            dr = dtTemp.NewRow();
                            dr["MenuID"] = dtComList.Rows[j]["SubMenuID"].ToString();
                            dr["MenuName"] = dtComList.Rows[j]["MenuName"].ToString();
                            dr["PlaceID"] = dtComList.Rows[j]["PlaceID"].ToString();
                            dr["IsStock"] = dtComList.Rows[j]["IsStock"].ToString();
                            dr["BuyFlagName"] = drComps[i]["BuyFlagName"].ToString();
                            dr["BuyFlag"] = drComps[i]["BuyFlag"].ToString(); 
                            dr["Memos"] = drComps[i]["Memos"].ToString();
                            dr["UnitName"] = dtComList.Rows[j]["UnitName"].ToString();
                            dr["MenuType"] = "1";
                            dr["InFlag"] = drComps[i]["InFlag"].ToString();
                            // Component quantity is Nums × ordered sets; a set holding 2 of an
                            // item ordered 3 times gives 6. Components take the set's OrderNo,
                            // BuyFlag and BuyFlagName.
                            dr["Counts"] = Convert.ToDecimal(dtComList.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(drComps[i]["Counts"].ToString());
                            dr["OrderNo"] = drComps[i]["OrderNo"].ToString();
                            dtTemp.Rows.Add(dr);
                        }
                        // The set row itself leaves the copy, so the loop below does not insert it
                        // a second time.
                        dtTemp.Rows.Remove(drComps[i]);
                    }
                }

                // This includes the component rows just added, since they carry the set's InFlag.
                drs = dtTemp.Select("InFlag=1");
                for (int i = 0; i < drs.Length; i++)
                {
                    // Only MenuType "0" rows get a record here. MenuType "1" rows, including the
                    // components added above, only adjust stock and appear on the slip.
                    if (drs[i]["MenuType"].ToString().Trim() == "0")
                    {
                        orderNum += 1;
                        if (drs[i]["BuyFlag"].ToString().Trim() == "3")
                        {
                            InsertConsum(dbTrans, drs[i], inputID, orderNum, inTime, 0);
                        }
                        else
                        {
                            InsertConsum(dbTrans, drs[i], inputID, orderNum, inTime, 1);
                        }
                    }
                    //如果库存量不为0时进行以库自动加算处理。
                    if (drs[i]["IsStock"].ToString() == "1")
                    {
                        
                        // Direction 1 for sales; the last argument follows IsStock as in
                        // InsertDelMenu.
                        SetStockInfo(dbTrans, drs[i]["MenuID"].ToString(), Convert.ToDecimal(drs[i]["Counts"].ToString()), 1, 1);
                        
                    }
                    else
                    {
                        SetStockInfo(dbTrans, drs[i]["MenuID"].ToString(), Convert.ToDecimal(drs[i]["Counts"].ToString()), 1, 0);
                    }
                }
                // The slip takes the working copy, the no-print box, table name, BuyType text and
                // whole-order memo.
                this.PrintCookAddConsumTag(dtTemp, chkNoPrint.Checked, txtTable.Text, id_, inputID, cmbType.Text, btnMemo.Tag.ToString());
                return orderNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //新号插入记录公用方法
        private void InsertConsum(GPTransaction dbTrans, DataRow dr, string inputID, int orderNum, DateTime inTime, int countFlag)
        {
            // Writes one TBConsumList record from a row shaped like dtConsum, using 22 named
            // parameters for the statement returned by GetInsertTBConsumList. The caller supplies
            // the bill (inputID), OrderNo, BuyTime and CountFlag; the remaining values come from
            // the row, cmbType and ParamInfo. The row itself is not changed.
            try
            {
                #region 变量设置

                GPParameter[] parans = new GPParameter[22];
                parans[0] = new GPParameter("@InputID", inputID);
                parans[1] = new GPParameter("@OrderNo", orderNum);
                parans[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                parans[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                parans[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                parans[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                parans[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                // BuyTime is written as text in the form yyyy-MM-dd HH:mm:ss.
                parans[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                parans[8] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                parans[9] = new GPParameter("@TargetID", dr["TargetID"].ToString());
                // @BuyType is cmbType's selected value, the same for every record of one save.
                parans[10] = new GPParameter("@BuyType", cmbType.SelectedValue.ToString());
                parans[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                // Callers pass 1 for ordered and received rows, 0 for gifted rows, and −1 for
                // returns and transfers out.
                parans[12] = new GPParameter("@CountFlag", countFlag);
                // Maps the display state back to its code, the inverse of GetConsumInfo's CASE:
                // "已点" 1, "入厨" 2, "出品" 3, "上菜" 4. Any other text, such as "新单" from a temporary
                // dish, is saved as 1.
                if (dr["States"].ToString() == "已点")
                {
                    parans[13] = new GPParameter("@States", "1");
                }
                else if (dr["States"].ToString() == "入厨")
                {
                    parans[13] = new GPParameter("@States", "2");
                }
                else if (dr["States"].ToString() == "出品")
                {
                    parans[13] = new GPParameter("@States", "3");
                }
                else if (dr["States"].ToString() == "上菜")
                {
                    parans[13] = new GPParameter("@States", "4");
                }
                else
                {
                    parans[13] = new GPParameter("@States", "1");
                }
                // The record stores the user ID, while the grid shows ParamInfo.USER_NAME.
                parans[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                parans[15] = new GPParameter("@TerminalID", "0");
                parans[16] = new GPParameter("@Memos", dr["Memos"].ToString());
                // A comma-separated PlaceID is replaced by ParamInfo.PLACE_ID; otherwise the
                // single value is used.
                string[] Places = dr["PlaceID"].ToString().Split(',');
                string tmpPlaceID = "";
                if (Places.Length > 1)
                {
                    parans[17] = new GPParameter("@PlaceID", ParamInfo.PLACE_ID);
                }
                else
                {
                    parans[17] = new GPParameter("@PlaceID", Places[0]);
                }
                tmpPlaceID = parans[17].getVal().ToString();
                parans[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                parans[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                parans[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                parans[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                #endregion
                // The insert runs inside the caller's transaction, so it is undone if the save
                // later fails.
                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), parans);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checkout: needs at least one row not marked "已结", then saves through AddConsums. On
        /// success it closes with DialogResult No, overwriting the OK that AddConsums set. After a
        /// failed save the form stays open.
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            // Only settled rows, or no rows at all, means there is nothing to check out.
            if (dtConsum.Select("States<>'已结'").Length == 0)
            {
                MessageBox.Show("未发现可结账的订单！");
                return;
            }
            AddConsums();
            // saveFailed is set by AddConsums' catch, so a rolled-back save does not close the
            // form.
            if (saveFailed)
            {
                return;
            }
            DialogResult = DialogResult.No;
            this.Close();

        }

        private void tvClass_AfterExpand(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Opens pnlNum in deposit mode (btnAdd.Tag "3"): the label reads "金额" (amount), the start
        /// value is 0, the negative-amount hint is shown, and the cancel and scale buttons are
        /// hidden.
        /// </summary>
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = true;
            txtNumP.Visible = true;
            txtNoP.Visible = false;
            btnCancel.Visible = false;
            btnZhong1.Visible = false;
            lbFuShu.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "金额";
            txtNumP.Text = "0";
            btnAdd.Tag = "3";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        /// <summary>
        /// Form-wide shortcuts, handled before the focused control sees the key: F2 search box, F3
        /// quantity, F4 add, F5 weigh into txtNum, F6 checkout, F9 save, Esc cancel and close.
        /// Returning true consumes the key; F7, F8 and all other keys go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F2:
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                    return true;
                case Keys.F3:
                    txtNum.Focus();
                    txtNum.Select(0, txtNum.Text.Length);
                    return true;
                case Keys.F4:
                    btnOK_Click(btnOK, EventArgs.Empty);
                    return true;
                case Keys.F5:
                    // F5 repeats btnZhong_Click. With CHENG_PORT "0" it reports that no scale was
                    // found and returns false without calling the base handler.
                    if (ParamInfo.CHENG_PORT == "0")
                    {
                        MessageBox.Show("未发现电子秤，请到正确设定电子秤的端口号");
                        return false;
                    }
                    btnZhong.Text = "正在获取重量中..";
                    btnZhong.Enabled = false;
                    if (new ChengZhong().ShowDialog() == DialogResult.OK)
                    {
                        txtNum.Text = ParamInfo.ZHONG_LIANG;
                        btnZhong.Text = "秤重(F5)";
                        btnZhong.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("电子秤重量获取失败！");
                        btnZhong.Text = "秤重(F5)";
                        btnZhong.Enabled = true;
                    }
                    return true;
                case Keys.F6:
                    imageButton1_Click(imageButton1, EventArgs.Empty);
                    return true;
                case Keys.F9:
                    this.AddConsums();
                    return true;
                // Esc closes with Cancel and saves no staged rows; deposits already written stay
                // as they are.
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    return true;
                case Keys.F7:
                    break;
                case Keys.F8:
                    break;
            }
            // Keys not handled above keep their normal behaviour.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// button1 is the form's CancelButton with DialogResult Cancel; clicking it closes without
        /// saving.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a print table. Flag 0 uses every dtConsum row; flag 1 uses only the selected
        /// gvConsum row, and returns an empty table with a message when nothing is selected. Any
        /// other flag returns the empty table. Here ORD carries the row's OrderNo, where the other
        /// print builders write "0".
        /// </summary>
        private DataTable LoadSalesData(int flag)
        {
            DataTable dtReport = this.CreatePrintTable(2);
            DataRow dr;
            if (flag == 0)
            {
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    dr = dtReport.NewRow();
                    if (dtConsum.Rows[i]["BuyFlagName"].ToString().Trim() == "点单")
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString();
                    }
                    else
                    {
                        dr["NM"] = dtConsum.Rows[i]["MenuName"].ToString() + "<" + dtConsum.Rows[i]["BuyFlagName"].ToString() + ">";
                    }
                    dr["NUM"] = Convert.ToDecimal(dtConsum.Rows[i]["Counts"].ToString()).ToString("0.0") + "/" + dtConsum.Rows[i]["UnitName"].ToString();
                    dr["MSG"] = dtConsum.Rows[i]["Memos"].ToString();
                    dr["ORD"] = dtConsum.Rows[i]["OrderNo"].ToString();

                    dtReport.Rows.Add(dr);
                }
            }
            else if (flag == 1)
            {
                if (gvConsum.SelectedRows.Count == 0)
                {
                    ShowMsg("请选择要打印的菜品信息");
                    return dtReport;
                }
                dr = dtReport.NewRow();
                if (gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString().Trim() == "点单")
                {
                    dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString();
                }
                else
                {
                    dr["NM"] = gvConsum.SelectedRows[0].Cells["MenuName"].Value.ToString() + "<" + gvConsum.SelectedRows[0].Cells["BuyFlagName"].Value.ToString() + ">";
                }
                dr["NUM"] = Convert.ToDecimal(gvConsum.SelectedRows[0].Cells["Counts"].Value.ToString()).ToString("0.0") + "/" + gvConsum.SelectedRows[0].Cells["UnitName"].Value.ToString();
                dr["MSG"] = gvConsum.SelectedRows[0].Cells["Memos"].Value.ToString();
                dr["ORD"] = gvConsum.SelectedRows[0].Cells["OrderNo"].Value.ToString();
                dtReport.Rows.Add(dr);
            }
            return dtReport;
        }

        /// <summary>
        /// Fills txtNum from the scale. CHENG_PORT "0" stops with a no-scale message. Otherwise the
        /// ChengZhong dialog runs and, on OK, ParamInfo.ZHONG_LIANG is copied in. The button is
        /// disabled and relabelled while the dialog is open, and restored on both outcomes.
        /// </summary>
        private void btnZhong_Click(object sender, EventArgs e)
        {
            if (ParamInfo.CHENG_PORT == "0")
            {
                MessageBox.Show("未发现电子秤，请到正确设定电子秤的端口号");
                return;
            }
            btnZhong.Text = "正在获取重量中..";
            btnZhong.Enabled = false;
            if (new ChengZhong().ShowDialog() == DialogResult.OK)
            {
                txtNum.Text = ParamInfo.ZHONG_LIANG;
                btnZhong.Text = "秤重(F5)";
                btnZhong.Enabled = true;
            }
            else
            {
                MessageBox.Show("电子秤重量获取失败！");
                btnZhong.Text = "秤重(F5)";
                btnZhong.Enabled = true;
            }
        }

        /// <summary>
        /// Same as btnZhong_Click, but fills txtNumP in pnlNum and restores the shorter label.
        /// </summary>
        private void btnZhong1_Click(object sender, EventArgs e)
        {
            if (ParamInfo.CHENG_PORT == "0")
            {
                MessageBox.Show("未发现电子秤，请到正确设定电子秤的端口号");
                return;
            }
            btnZhong1.Text = "正在获取重量中..";
            btnZhong1.Enabled = false;
            if (new ChengZhong().ShowDialog() == DialogResult.OK)
            {
                txtNumP.Text = ParamInfo.ZHONG_LIANG;
                btnZhong1.Text = "秤重";
                btnZhong1.Enabled = true;
            }
            else
            {
                MessageBox.Show("电子秤重量获取失败！");
                btnZhong1.Text = "秤重";
                btnZhong1.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the temporary-dish panel and closes pnlNum; the fields keep whatever was typed
        /// last time.
        /// </summary>
        private void btnLinshi_Click(object sender, EventArgs e)
        {
            pnlNum.Visible = false;
            pnlLinshi.Visible = true;
        }

        /// <summary>
        /// Stages an off-menu dish typed in pnlLinshi as a new InFlag "1" row, which InsertNewMenu
        /// saves like any other new dish. Name, price and quantity are required, and price and
        /// quantity must parse as decimals; only parsing is checked, so 0 or a negative value
        /// passes. The fields are not cleared afterwards.
        /// </summary>
        private void btnAddLinshi_Click(object sender, EventArgs e)
        {
            if (txtNm.Text.Trim() == "")
            {
                ShowMsg("请输入临时菜品名称！");
                return;
            }
            if (txtJG.Text.Trim() == "")
            {
                ShowMsg("请输入临时菜品单价！");
                return;
            }
            if (txtSL.Text.Trim() == "")
            {
                ShowMsg("请输入临时菜品点单数量！");
                return;
            }
            // tmpNum only receives the parse result; the row below stores the original texts.
            decimal tmpNum = 0;
            if (!decimal.TryParse(txtJG.Text, out tmpNum))
            {
                ShowMsg("临时菜品单价只能输入数字！");
                return;
            }
            if (!decimal.TryParse(txtSL.Text, out tmpNum))
            {
                ShowMsg("临时菜品数量只能输入数字！");
                return;
            }
            DataRow dr = dtConsum.NewRow();
            // "新单" is not one of the four known states, so InsertConsum saves it as state 1.
            dr["States"] = "新单";
            // MenuID "00", ClassID "0" and MenuType "0" mean the row is not a set meal and gets
            // one record. IsStock "0" makes its stock call pass 0.
            dr["MenuID"] = "00";
            dr["MenuName"] = txtNm.Text;
            dr["SPrice"] = txtJG.Text;
            dr["Counts"] = txtSL.Text;
            // Price = price × quantity; 8.5 × 2 gives 17.0.
            dr["Price"] = Convert.ToDecimal(Convert.ToDecimal(dr["SPrice"]) * Convert.ToDecimal(dr["Counts"]));
            dr["BuyFlag"] = "1";
            dr["BuyFlagName"] = "点单";
            dr["UnitName"] = "盘";
            dr["ClassName"] = "临时";
            dr["InDate"] = gf.GetServerTime();
            dr["InUser"] = ParamInfo.USER_NAME;
            dr["UnitID"] = "0";
            dr["ClassID"] = "0";
            dr["CPrice"] = "0";
            dr["MPrice"] = "0";
            dr["Rate"] = "0";
            // The current place from ParamInfo is used, since the dish has no place of its own.
            dr["PlaceID"] = ParamInfo.PLACE_ID;
            dr["InFlag"] = "1";
            dr["Memos"] = "";
            dr["TargetID"] = "";
            dr["OrderNo"] = "0";
            dr["IsStock"] = "0";
            dr["MenuType"] = "0";
            // Inserted at the top and tinted OldLace like other unsaved rows; the bound grid's row
            // 0 is this new row.
            dtConsum.Rows.InsertAt(dr, 0);
            gvConsum.Rows[0].DefaultCellStyle.BackColor = Color.OldLace;
            // The total rises by the row's Price: "40.0" plus 17 gives "57.0".
            txtPrice.Text = Convert.ToDecimal(Convert.ToDecimal(txtPrice.Text) + Convert.ToDecimal(dr["Price"])).ToString("0.0");
            pnlLinshi.Visible = false;
            if (gvConsum.Rows.Count > 0)
            {
                gvConsum.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Hides the temporary-dish panel; nothing is staged.
        /// </summary>
        private void btnCancelLinshi_Click(object sender, EventArgs e)
        {
            pnlLinshi.Visible = false;
        }

        #endregion

       
    }
}
