using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using ZXing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Threading;

namespace TortaVo.OBRILIO
{
public partial class AddConsumB : Common.Controls.BaseForm {
     
        /// <summary>
        /// Designer-generated layout: the four payment panels start hidden, and the hidden button1
        /// is the form's CancelButton, so pressing Escape triggers its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbMenu = new System.Windows.Forms.Label();
            this.txtMenu = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnZhong = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabMenu = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gvList = new System.Windows.Forms.DataGridView();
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
            this.IsDiscount0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderID0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMemo = new System.Windows.Forms.Button();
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
            this.pnlNum = new System.Windows.Forms.Panel();
            this.btnZhong1 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNumP = new TortaVo.Common.Controls.NumTextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbNumP = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.gvMain = new System.Windows.Forms.DataGridView();
            this.saoma = new System.Windows.Forms.DataGridViewLinkColumn();
            this.InputID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DelMenu = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ConsumPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceivedCash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuestCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.auto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMan = new TortaVo.Common.Controls.NumTextBox();
            this.txtPriceY = new System.Windows.Forms.Label();
            this.lbPriceY = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.txtPriceL = new System.Windows.Forms.Label();
            this.lbPriceL = new System.Windows.Forms.Label();
            this.txtPriceF = new TortaVo.Common.Controls.NumTextBox();
            this.lbPriceF = new System.Windows.Forms.Label();
            this.pnlWX = new System.Windows.Forms.Panel();
            this.WxImg = new System.Windows.Forms.PictureBox();
            this.btnQRPrint = new System.Windows.Forms.Button();
            this.WXQX = new System.Windows.Forms.Button();
            this.WXOK = new System.Windows.Forms.Button();
            this.WXZF = new TortaVo.Common.Controls.NumTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBarCD = new System.Windows.Forms.Button();
            this.WXMSG = new System.Windows.Forms.Label();
            this.txtTM = new System.Windows.Forms.TextBox();
            this.lbPayTitle = new System.Windows.Forms.Label();
            this.WXYS = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tmAdd = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDisCount = new System.Windows.Forms.ComboBox();
            this.chkCard = new System.Windows.Forms.Button();
            this.chkCoupon = new System.Windows.Forms.Button();
            this.pnlCC = new System.Windows.Forms.Panel();
            this.txtSSCC = new TortaVo.Common.Controls.NumTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPointCC = new System.Windows.Forms.Label();
            this.rdoJF = new System.Windows.Forms.CheckBox();
            this.txtMoneyCC = new System.Windows.Forms.Label();
            this.rdoCC = new System.Windows.Forms.CheckBox();
            this.txtFXCC = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCC = new System.Windows.Forms.Button();
            this.btnOKCC = new System.Windows.Forms.Button();
            this.lbMsgCC = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtYSCC = new System.Windows.Forms.Label();
            this.lbYSCC = new System.Windows.Forms.Label();
            this.txtTypeCC = new System.Windows.Forms.Label();
            this.lbTypeCC = new System.Windows.Forms.Label();
            this.txtNameCC = new System.Windows.Forms.Label();
            this.lbNameCC = new System.Windows.Forms.Label();
            this.txtPWCC = new System.Windows.Forms.TextBox();
            this.lbPW = new System.Windows.Forms.Label();
            this.txtCardCC = new System.Windows.Forms.TextBox();
            this.lbCardNum = new System.Windows.Forms.Label();
            this.btnAddConsum = new System.Windows.Forms.Button();
            this.btnWX = new System.Windows.Forms.Button();
            this.btnAli = new System.Windows.Forms.Button();
            this.chkSY = new System.Windows.Forms.Button();
            this.pnlDJJ = new System.Windows.Forms.Panel();
            this.btnOKDJJ = new System.Windows.Forms.Button();
            this.txtKaquan = new TortaVo.Common.Controls.NumTextBox();
            this.chkKaquan = new System.Windows.Forms.CheckBox();
            this.cmbZhifu = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbMsgDJJ = new System.Windows.Forms.Label();
            this.txtZFDJJ = new TortaVo.Common.Controls.NumTextBox();
            this.lbZFDJJ = new System.Windows.Forms.Label();
            this.txtYSDJJ = new System.Windows.Forms.Label();
            this.lbYSDJJ = new System.Windows.Forms.Label();
            this.pnlDJ = new System.Windows.Forms.Panel();
            this.btnOKDJ = new System.Windows.Forms.Button();
            this.txtMemoDJ = new System.Windows.Forms.TextBox();
            this.lbMemoDJ = new System.Windows.Forms.Label();
            this.txtYSDJ = new System.Windows.Forms.Label();
            this.lbYSDJ = new System.Windows.Forms.Label();
            this.txtJEDJ = new TortaVo.Common.Controls.NumTextBox();
            this.lbJEDJ = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.pnlNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.pnlWX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WxImg)).BeginInit();
            this.pnlCC.SuspendLayout();
            this.pnlDJJ.SuspendLayout();
            this.pnlDJ.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMenu
            // 
            this.lbMenu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMenu.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMenu.Location = new System.Drawing.Point(12, 14);
            this.lbMenu.Name = "lbMenu";
            this.lbMenu.Size = new System.Drawing.Size(112, 23);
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
            this.txtMenu.Location = new System.Drawing.Point(113, 17);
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
            this.groupBox1.Controls.Add(this.btnZhong);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.tabMenu);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lbNum);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.lbID);
            this.groupBox1.Controls.Add(this.txtMenu);
            this.groupBox1.Controls.Add(this.lbMenu);
            this.groupBox1.Location = new System.Drawing.Point(5, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 552);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Click += new System.EventHandler(this.groupBox1_Click);
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter_1);
            // 
            // btnZhong
            // 
            this.btnZhong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnZhong.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnZhong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZhong.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnZhong.Location = new System.Drawing.Point(302, 68);
            this.btnZhong.Name = "btnZhong";
            this.btnZhong.Size = new System.Drawing.Size(71, 29);
            this.btnZhong.TabIndex = 192;
            this.btnZhong.Text = "秤重(F5)";
            this.btnZhong.UseVisualStyleBackColor = false;
            this.btnZhong.Click += new System.EventHandler(this.btnZhong_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOK.Location = new System.Drawing.Point(221, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 29);
            this.btnOK.TabIndex = 191;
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
            this.tabMenu.Size = new System.Drawing.Size(379, 451);
            this.tabMenu.TabIndex = 7;
            this.tabMenu.SelectedIndexChanged += new System.EventHandler(this.tabMenu_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gvList);
            this.tabPage1.Controls.Add(this.btnMemo);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(371, 425);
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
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
            this.IsDiscount0,
            this.COrderID,
            this.OrderID0,
            this.AutoCol});
            this.gvList.EnableHeadersVisualStyles = false;
            this.gvList.Location = new System.Drawing.Point(0, 0);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.gvList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvList.RowTemplate.Height = 23;
            this.gvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new System.Drawing.Size(371, 422);
            this.gvList.TabIndex = 15;
            this.gvList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseClick);
            this.gvList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvList_MouseClick);
            this.gvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvList_CellMouseDoubleClick);
            this.gvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvList_KeyDown);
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
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N1";
            dataGridViewCellStyle5.NullValue = "0";
            this.SPrice0.DefaultCellStyle = dataGridViewCellStyle5;
            this.SPrice0.HeaderText = "单价";
            this.SPrice0.Name = "SPrice0";
            this.SPrice0.ReadOnly = true;
            this.SPrice0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPrice0.Width = 55;
            // 
            // Stock0
            // 
            this.Stock0.DataPropertyName = "Stock0";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N1";
            dataGridViewCellStyle9.NullValue = "0";
            this.Stock0.DefaultCellStyle = dataGridViewCellStyle9;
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
            // IsDiscount0
            // 
            this.IsDiscount0.DataPropertyName = "IsDiscount0";
            this.IsDiscount0.HeaderText = "IsDiscount0";
            this.IsDiscount0.Name = "IsDiscount0";
            this.IsDiscount0.ReadOnly = true;
            this.IsDiscount0.Visible = false;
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
            // btnMemo
            // 
            this.btnMemo.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnMemo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemo.FlatAppearance.BorderSize = 0;
            this.btnMemo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMemo.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnMemo.Location = new System.Drawing.Point(294, 342);
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new System.Drawing.Size(71, 30);
            this.btnMemo.TabIndex = 26;
            this.btnMemo.Text = "整单备注";
            this.btnMemo.UseVisualStyleBackColor = true;
            this.btnMemo.Visible = false;
            this.btnMemo.MouseLeave += new System.EventHandler(this.btnMemo_MouseLeave);
            this.btnMemo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMemo_MouseMove);
            this.btnMemo.Click += new System.EventHandler(this.btnMemo_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tvClass);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(371, 425);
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
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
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
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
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
            this.gvConsum.Location = new System.Drawing.Point(390, 161);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(471, 206);
            this.gvConsum.TabIndex = 16;
            this.gvConsum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseMove);
            this.gvConsum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvConsum_MouseClick);
            this.gvConsum.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseDown);
            this.gvConsum.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvConsum_CellMouseMove);
            this.gvConsum.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.gvConsum_RowContextMenuStripNeeded);
            this.gvConsum.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvConsum_DataBindingComplete);
            // 
            // States
            // 
            this.States.DataPropertyName = "States";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.States.DefaultCellStyle = dataGridViewCellStyle15;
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
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N1";
            dataGridViewCellStyle17.NullValue = "0";
            this.SPrice.DefaultCellStyle = dataGridViewCellStyle17;
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 50;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N1";
            dataGridViewCellStyle18.NullValue = "0";
            this.Counts.DefaultCellStyle = dataGridViewCellStyle18;
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 50;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N1";
            dataGridViewCellStyle19.NullValue = "0";
            this.Price.DefaultCellStyle = dataGridViewCellStyle19;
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
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BuyFlagName.DefaultCellStyle = dataGridViewCellStyle20;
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
            this.txtTable.AutoSize = true;
            this.txtTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTable.ForeColor = System.Drawing.Color.Red;
            this.txtTable.Location = new System.Drawing.Point(85, 14);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(62, 16);
            this.txtTable.TabIndex = 18;
            this.txtTable.Text = "label1";
            this.txtTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // lbTable
            // 
            this.lbTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTable.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTable.Location = new System.Drawing.Point(12, 11);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(83, 23);
            this.lbTable.TabIndex = 17;
            this.lbTable.Text = "餐台号：";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTable_MouseClick);
            // 
            // pnlNum
            // 
            this.pnlNum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlNum.Controls.Add(this.btnZhong1);
            this.pnlNum.Controls.Add(this.btnCancel);
            this.pnlNum.Controls.Add(this.txtNumP);
            this.pnlNum.Controls.Add(this.btnAdd);
            this.pnlNum.Controls.Add(this.lbNumP);
            this.pnlNum.Location = new System.Drawing.Point(354, 275);
            this.pnlNum.Name = "pnlNum";
            this.pnlNum.Size = new System.Drawing.Size(332, 42);
            this.pnlNum.TabIndex = 101;
            this.pnlNum.Visible = false;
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
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Red;
            this.btnCancel.Location = new System.Drawing.Point(268, 6);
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
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(685, 272);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(38, 23);
            this.button1.TabIndex = 104;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gvMain
            // 
            this.gvMain.AllowUserToAddRows = false;
            this.gvMain.AllowUserToDeleteRows = false;
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.gvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.saoma,
            this.InputID,
            this.strTime,
            this.DelMenu,
            this.ConsumPrice,
            this.ReceivedCash,
            this.GuestCount,
            this.auto});
            this.gvMain.EnableHeadersVisualStyles = false;
            this.gvMain.Location = new System.Drawing.Point(390, 11);
            this.gvMain.MultiSelect = false;
            this.gvMain.Name = "gvMain";
            this.gvMain.ReadOnly = true;
            this.gvMain.RowHeadersVisible = false;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMain.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.gvMain.RowTemplate.Height = 23;
            this.gvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMain.Size = new System.Drawing.Size(471, 144);
            this.gvMain.TabIndex = 105;
            this.gvMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMain_CellMouseClick);
            this.gvMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvMain_MouseClick);
            // 
            // saoma
            // 
            this.saoma.DataPropertyName = "Saoma";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.saoma.DefaultCellStyle = dataGridViewCellStyle23;
            this.saoma.HeaderText = "扫码点餐";
            this.saoma.Name = "saoma";
            this.saoma.ReadOnly = true;
            this.saoma.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.saoma.Width = 80;
            // 
            // InputID
            // 
            this.InputID.DataPropertyName = "InputID";
            this.InputID.HeaderText = "流水号";
            this.InputID.Name = "InputID";
            this.InputID.ReadOnly = true;
            this.InputID.Width = 130;
            // 
            // strTime
            // 
            this.strTime.DataPropertyName = "strTime";
            this.strTime.HeaderText = "开单时间";
            this.strTime.Name = "strTime";
            this.strTime.ReadOnly = true;
            this.strTime.Width = 150;
            // 
            // DelMenu
            // 
            this.DelMenu.DataPropertyName = "DelMenu";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DelMenu.DefaultCellStyle = dataGridViewCellStyle26;
            this.DelMenu.HeaderText = "退单管理";
            this.DelMenu.Name = "DelMenu";
            this.DelMenu.ReadOnly = true;
            this.DelMenu.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DelMenu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DelMenu.Width = 80;
            // 
            // ConsumPrice
            // 
            this.ConsumPrice.DataPropertyName = "ConsumPrice";
            this.ConsumPrice.HeaderText = "ConsumPrice";
            this.ConsumPrice.Name = "ConsumPrice";
            this.ConsumPrice.ReadOnly = true;
            this.ConsumPrice.Visible = false;
            // 
            // ReceivedCash
            // 
            this.ReceivedCash.DataPropertyName = "ReceivedCash";
            this.ReceivedCash.HeaderText = "ReceivedCash";
            this.ReceivedCash.Name = "ReceivedCash";
            this.ReceivedCash.ReadOnly = true;
            this.ReceivedCash.Visible = false;
            // 
            // GuestCount
            // 
            this.GuestCount.DataPropertyName = "GuestCount";
            this.GuestCount.HeaderText = "GuestCount";
            this.GuestCount.Name = "GuestCount";
            this.GuestCount.ReadOnly = true;
            this.GuestCount.Visible = false;
            // 
            // auto
            // 
            this.auto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.auto.HeaderText = "";
            this.auto.Name = "auto";
            this.auto.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.DarkGreen;
            this.label3.Location = new System.Drawing.Point(620, 456);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 23);
            this.label3.TabIndex = 111;
            this.label3.Text = "客人数：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMan
            // 
            this.txtMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMan.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMan.ForeColor = System.Drawing.Color.Black;
            this.txtMan.Location = new System.Drawing.Point(710, 455);
            this.txtMan.Name = "txtMan";
            this.txtMan.Size = new System.Drawing.Size(116, 21);
            this.txtMan.TabIndex = 112;
            this.txtMan.Text = "1";
            // 
            // txtPriceY
            // 
            this.txtPriceY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPriceY.AutoSize = true;
            this.txtPriceY.Font = new System.Drawing.Font("Arial Black", 14.5F, System.Drawing.FontStyle.Bold);
            this.txtPriceY.ForeColor = System.Drawing.Color.Red;
            this.txtPriceY.Location = new System.Drawing.Point(482, 451);
            this.txtPriceY.Name = "txtPriceY";
            this.txtPriceY.Size = new System.Drawing.Size(45, 28);
            this.txtPriceY.TabIndex = 162;
            this.txtPriceY.Text = "0.0";
            // 
            // lbPriceY
            // 
            this.lbPriceY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceY.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceY.Location = new System.Drawing.Point(396, 455);
            this.lbPriceY.Name = "lbPriceY";
            this.lbPriceY.Size = new System.Drawing.Size(102, 23);
            this.lbPriceY.TabIndex = 161;
            this.lbPriceY.Text = "应收金额：";
            this.lbPriceY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrice
            // 
            this.txtPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrice.AutoSize = true;
            this.txtPrice.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.ForeColor = System.Drawing.Color.Red;
            this.txtPrice.Location = new System.Drawing.Point(482, 410);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(44, 27);
            this.txtPrice.TabIndex = 160;
            this.txtPrice.Text = "0.0";
            // 
            // lbPrice
            // 
            this.lbPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPrice.Location = new System.Drawing.Point(395, 414);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(102, 23);
            this.lbPrice.TabIndex = 159;
            this.lbPrice.Text = "消费总额：";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPriceL
            // 
            this.txtPriceL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPriceL.AutoSize = true;
            this.txtPriceL.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceL.ForeColor = System.Drawing.Color.Red;
            this.txtPriceL.Location = new System.Drawing.Point(705, 502);
            this.txtPriceL.Name = "txtPriceL";
            this.txtPriceL.Size = new System.Drawing.Size(44, 27);
            this.txtPriceL.TabIndex = 167;
            this.txtPriceL.Text = "0.0";
            // 
            // lbPriceL
            // 
            this.lbPriceL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceL.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceL.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceL.Location = new System.Drawing.Point(639, 506);
            this.lbPriceL.Name = "lbPriceL";
            this.lbPriceL.Size = new System.Drawing.Size(84, 23);
            this.lbPriceL.TabIndex = 166;
            this.lbPriceL.Text = "找零：";
            this.lbPriceL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPriceF
            // 
            this.txtPriceF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPriceF.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceF.ForeColor = System.Drawing.Color.Black;
            this.txtPriceF.Location = new System.Drawing.Point(501, 499);
            this.txtPriceF.Name = "txtPriceF";
            this.txtPriceF.Size = new System.Drawing.Size(116, 34);
            this.txtPriceF.TabIndex = 164;
            this.txtPriceF.Text = "0";
            this.txtPriceF.TextChanged += new System.EventHandler(this.txtPriceF_TextChanged);
            // 
            // lbPriceF
            // 
            this.lbPriceF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceF.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceF.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPriceF.Location = new System.Drawing.Point(391, 510);
            this.lbPriceF.Name = "lbPriceF";
            this.lbPriceF.Size = new System.Drawing.Size(116, 23);
            this.lbPriceF.TabIndex = 165;
            this.lbPriceF.Text = "宾客支付(F6)：";
            this.lbPriceF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlWX
            // 
            this.pnlWX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlWX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlWX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWX.Controls.Add(this.WxImg);
            this.pnlWX.Controls.Add(this.btnQRPrint);
            this.pnlWX.Controls.Add(this.WXQX);
            this.pnlWX.Controls.Add(this.WXOK);
            this.pnlWX.Controls.Add(this.WXZF);
            this.pnlWX.Controls.Add(this.label2);
            this.pnlWX.Controls.Add(this.btnBarCD);
            this.pnlWX.Controls.Add(this.WXMSG);
            this.pnlWX.Controls.Add(this.txtTM);
            this.pnlWX.Controls.Add(this.lbPayTitle);
            this.pnlWX.Controls.Add(this.WXYS);
            this.pnlWX.Controls.Add(this.label7);
            this.pnlWX.Location = new System.Drawing.Point(176, 113);
            this.pnlWX.Name = "pnlWX";
            this.pnlWX.Size = new System.Drawing.Size(515, 325);
            this.pnlWX.TabIndex = 171;
            this.pnlWX.Visible = false;
            // 
            // WxImg
            // 
            this.WxImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WxImg.Image = global::TortaVo.Properties.Resources.NoPay;
            this.WxImg.Location = new System.Drawing.Point(204, 13);
            this.WxImg.Name = "WxImg";
            this.WxImg.Size = new System.Drawing.Size(300, 295);
            this.WxImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WxImg.TabIndex = 44;
            this.WxImg.TabStop = false;
            // 
            // btnQRPrint
            // 
            this.btnQRPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnQRPrint.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnQRPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQRPrint.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnQRPrint.Location = new System.Drawing.Point(107, 260);
            this.btnQRPrint.Name = "btnQRPrint";
            this.btnQRPrint.Size = new System.Drawing.Size(90, 33);
            this.btnQRPrint.TabIndex = 191;
            this.btnQRPrint.Text = "打印支付码";
            this.btnQRPrint.UseVisualStyleBackColor = false;
            this.btnQRPrint.Click += new System.EventHandler(this.btnQRPrint_Click);
            // 
            // WXQX
            // 
            this.WXQX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.WXQX.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.WXQX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WXQX.ForeColor = System.Drawing.SystemColors.Highlight;
            this.WXQX.Location = new System.Drawing.Point(260, 154);
            this.WXQX.Name = "WXQX";
            this.WXQX.Size = new System.Drawing.Size(90, 33);
            this.WXQX.TabIndex = 190;
            this.WXQX.Text = "取  消";
            this.WXQX.UseVisualStyleBackColor = false;
            this.WXQX.Click += new System.EventHandler(this.WXQX_Click);
            // 
            // WXOK
            // 
            this.WXOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.WXOK.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.WXOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WXOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.WXOK.Location = new System.Drawing.Point(395, 154);
            this.WXOK.Name = "WXOK";
            this.WXOK.Size = new System.Drawing.Size(90, 33);
            this.WXOK.TabIndex = 189;
            this.WXOK.Text = "确  定";
            this.WXOK.UseVisualStyleBackColor = false;
            this.WXOK.Click += new System.EventHandler(this.WXOK_Click);
            // 
            // WXZF
            // 
            this.WXZF.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.WXZF.ForeColor = System.Drawing.Color.Black;
            this.WXZF.Location = new System.Drawing.Point(96, 153);
            this.WXZF.Name = "WXZF";
            this.WXZF.Size = new System.Drawing.Size(98, 41);
            this.WXZF.TabIndex = 57;
            this.WXZF.Text = "32232";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(5, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 23);
            this.label2.TabIndex = 56;
            this.label2.Text = "实收金额：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBarCD
            // 
            this.btnBarCD.BackgroundImage = global::TortaVo.Properties.Resources.btnMin1;
            this.btnBarCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarCD.FlatAppearance.BorderSize = 0;
            this.btnBarCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBarCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBarCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBarCD.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnBarCD.Location = new System.Drawing.Point(8, 257);
            this.btnBarCD.Name = "btnBarCD";
            this.btnBarCD.Size = new System.Drawing.Size(82, 30);
            this.btnBarCD.TabIndex = 54;
            this.btnBarCD.Text = "手动发送";
            this.btnBarCD.UseVisualStyleBackColor = true;
            this.btnBarCD.Visible = false;
            // 
            // WXMSG
            // 
            this.WXMSG.AutoSize = true;
            this.WXMSG.Font = new System.Drawing.Font("宋体", 12F);
            this.WXMSG.ForeColor = System.Drawing.Color.Red;
            this.WXMSG.Location = new System.Drawing.Point(21, 421);
            this.WXMSG.Name = "WXMSG";
            this.WXMSG.Size = new System.Drawing.Size(0, 16);
            this.WXMSG.TabIndex = 52;
            this.WXMSG.Visible = false;
            // 
            // txtTM
            // 
            this.txtTM.Location = new System.Drawing.Point(420, 161);
            this.txtTM.Name = "txtTM";
            this.txtTM.Size = new System.Drawing.Size(52, 21);
            this.txtTM.TabIndex = 51;
            // 
            // lbPayTitle
            // 
            this.lbPayTitle.AutoSize = true;
            this.lbPayTitle.Font = new System.Drawing.Font("隶书", 21F, System.Drawing.FontStyle.Bold);
            this.lbPayTitle.Location = new System.Drawing.Point(11, 35);
            this.lbPayTitle.Name = "lbPayTitle";
            this.lbPayTitle.Size = new System.Drawing.Size(128, 28);
            this.lbPayTitle.TabIndex = 46;
            this.lbPayTitle.Text = "微信支付";
            // 
            // WXYS
            // 
            this.WXYS.AutoSize = true;
            this.WXYS.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.WXYS.ForeColor = System.Drawing.Color.Red;
            this.WXYS.Location = new System.Drawing.Point(91, 85);
            this.WXYS.Name = "WXYS";
            this.WXYS.Size = new System.Drawing.Size(103, 33);
            this.WXYS.TabIndex = 39;
            this.WXYS.Text = "5300.0";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.DarkGreen;
            this.label7.Location = new System.Drawing.Point(5, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 23);
            this.label7.TabIndex = 38;
            this.label7.Text = "应收金额：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(621, 414);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 23);
            this.label1.TabIndex = 172;
            this.label1.Text = "打折方案：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDisCount
            // 
            this.cmbDisCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisCount.FormattingEnabled = true;
            this.cmbDisCount.Location = new System.Drawing.Point(710, 414);
            this.cmbDisCount.Name = "cmbDisCount";
            this.cmbDisCount.Size = new System.Drawing.Size(121, 20);
            this.cmbDisCount.TabIndex = 173;
            this.cmbDisCount.SelectedIndexChanged += new System.EventHandler(this.cmbDisCount_SelectedIndexChanged);
            // 
            // chkCard
            // 
            this.chkCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chkCard.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.chkCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCard.ForeColor = System.Drawing.SystemColors.Highlight;
            this.chkCard.Location = new System.Drawing.Point(494, 379);
            this.chkCard.Name = "chkCard";
            this.chkCard.Size = new System.Drawing.Size(79, 22);
            this.chkCard.TabIndex = 182;
            this.chkCard.Text = "会 员 卡";
            this.chkCard.UseVisualStyleBackColor = false;
            this.chkCard.Click += new System.EventHandler(this.chkCard_Click);
            // 
            // chkCoupon
            // 
            this.chkCoupon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chkCoupon.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.chkCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCoupon.ForeColor = System.Drawing.SystemColors.Highlight;
            this.chkCoupon.Location = new System.Drawing.Point(779, 379);
            this.chkCoupon.Name = "chkCoupon";
            this.chkCoupon.Size = new System.Drawing.Size(79, 22);
            this.chkCoupon.TabIndex = 183;
            this.chkCoupon.Text = "其它支付";
            this.chkCoupon.UseVisualStyleBackColor = false;
            this.chkCoupon.Click += new System.EventHandler(this.chkCoupon_Click);
            // 
            // pnlCC
            // 
            this.pnlCC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCC.Controls.Add(this.txtSSCC);
            this.pnlCC.Controls.Add(this.label5);
            this.pnlCC.Controls.Add(this.txtPointCC);
            this.pnlCC.Controls.Add(this.rdoJF);
            this.pnlCC.Controls.Add(this.txtMoneyCC);
            this.pnlCC.Controls.Add(this.rdoCC);
            this.pnlCC.Controls.Add(this.txtFXCC);
            this.pnlCC.Controls.Add(this.label6);
            this.pnlCC.Controls.Add(this.btnCC);
            this.pnlCC.Controls.Add(this.btnOKCC);
            this.pnlCC.Controls.Add(this.lbMsgCC);
            this.pnlCC.Controls.Add(this.label4);
            this.pnlCC.Controls.Add(this.txtYSCC);
            this.pnlCC.Controls.Add(this.lbYSCC);
            this.pnlCC.Controls.Add(this.txtTypeCC);
            this.pnlCC.Controls.Add(this.lbTypeCC);
            this.pnlCC.Controls.Add(this.txtNameCC);
            this.pnlCC.Controls.Add(this.lbNameCC);
            this.pnlCC.Controls.Add(this.txtPWCC);
            this.pnlCC.Controls.Add(this.lbPW);
            this.pnlCC.Controls.Add(this.txtCardCC);
            this.pnlCC.Controls.Add(this.lbCardNum);
            this.pnlCC.Location = new System.Drawing.Point(230, 156);
            this.pnlCC.Name = "pnlCC";
            this.pnlCC.Size = new System.Drawing.Size(405, 232);
            this.pnlCC.TabIndex = 186;
            this.pnlCC.Visible = false;
            // 
            // txtSSCC
            // 
            this.txtSSCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSSCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSCC.ForeColor = System.Drawing.Color.Red;
            this.txtSSCC.Location = new System.Drawing.Point(106, 181);
            this.txtSSCC.Name = "txtSSCC";
            this.txtSSCC.Size = new System.Drawing.Size(158, 34);
            this.txtSSCC.TabIndex = 192;
            this.txtSSCC.Text = "0";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DarkGreen;
            this.label5.Location = new System.Drawing.Point(16, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 23);
            this.label5.TabIndex = 191;
            this.label5.Text = "实收金额：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPointCC
            // 
            this.txtPointCC.AllowDrop = true;
            this.txtPointCC.AutoSize = true;
            this.txtPointCC.ForeColor = System.Drawing.Color.Red;
            this.txtPointCC.Location = new System.Drawing.Point(294, 89);
            this.txtPointCC.Name = "txtPointCC";
            this.txtPointCC.Size = new System.Drawing.Size(29, 12);
            this.txtPointCC.TabIndex = 37;
            this.txtPointCC.Text = "33.0";
            // 
            // rdoJF
            // 
            this.rdoJF.AutoSize = true;
            this.rdoJF.Location = new System.Drawing.Point(223, 87);
            this.rdoJF.Name = "rdoJF";
            this.rdoJF.Size = new System.Drawing.Size(84, 16);
            this.rdoJF.TabIndex = 190;
            this.rdoJF.Text = "积分余额：";
            this.rdoJF.UseVisualStyleBackColor = true;
            this.rdoJF.CheckedChanged += new System.EventHandler(this.rdoJF_CheckedChanged);
            // 
            // txtMoneyCC
            // 
            this.txtMoneyCC.AllowDrop = true;
            this.txtMoneyCC.AutoSize = true;
            this.txtMoneyCC.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyCC.Location = new System.Drawing.Point(117, 88);
            this.txtMoneyCC.Name = "txtMoneyCC";
            this.txtMoneyCC.Size = new System.Drawing.Size(29, 12);
            this.txtMoneyCC.TabIndex = 35;
            this.txtMoneyCC.Text = "33.0";
            // 
            // rdoCC
            // 
            this.rdoCC.AutoSize = true;
            this.rdoCC.Location = new System.Drawing.Point(46, 86);
            this.rdoCC.Name = "rdoCC";
            this.rdoCC.Size = new System.Drawing.Size(84, 16);
            this.rdoCC.TabIndex = 189;
            this.rdoCC.Text = "现金余额：";
            this.rdoCC.UseVisualStyleBackColor = true;
            this.rdoCC.CheckedChanged += new System.EventHandler(this.rdoCC_CheckedChanged);
            // 
            // txtFXCC
            // 
            this.txtFXCC.AutoSize = true;
            this.txtFXCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFXCC.ForeColor = System.Drawing.Color.Black;
            this.txtFXCC.Location = new System.Drawing.Point(101, 139);
            this.txtFXCC.Name = "txtFXCC";
            this.txtFXCC.Size = new System.Drawing.Size(70, 27);
            this.txtFXCC.TabIndex = 188;
            this.txtFXCC.Text = "300.0";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.DarkGreen;
            this.label6.Location = new System.Drawing.Point(16, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 23);
            this.label6.TabIndex = 187;
            this.label6.Text = "消费总额：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCC
            // 
            this.btnCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCC.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnCC.Location = new System.Drawing.Point(337, 9);
            this.btnCC.Name = "btnCC";
            this.btnCC.Size = new System.Drawing.Size(51, 22);
            this.btnCC.TabIndex = 186;
            this.btnCC.Text = "查询";
            this.btnCC.UseVisualStyleBackColor = false;
            this.btnCC.Click += new System.EventHandler(this.btnCC_Click);
            // 
            // btnOKCC
            // 
            this.btnOKCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOKCC.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnOKCC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKCC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKCC.Location = new System.Drawing.Point(276, 181);
            this.btnOKCC.Name = "btnOKCC";
            this.btnOKCC.Size = new System.Drawing.Size(111, 34);
            this.btnOKCC.TabIndex = 185;
            this.btnOKCC.Text = "确  定";
            this.btnOKCC.UseVisualStyleBackColor = false;
            this.btnOKCC.Click += new System.EventHandler(this.btnOKCC_Click);
            // 
            // lbMsgCC
            // 
            this.lbMsgCC.AllowDrop = true;
            this.lbMsgCC.Font = new System.Drawing.Font("宋体", 9F);
            this.lbMsgCC.ForeColor = System.Drawing.Color.Red;
            this.lbMsgCC.Location = new System.Drawing.Point(4, 115);
            this.lbMsgCC.Name = "lbMsgCC";
            this.lbMsgCC.Size = new System.Drawing.Size(384, 14);
            this.lbMsgCC.TabIndex = 44;
            this.lbMsgCC.Text = "默认密码000000免输入";
            this.lbMsgCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(3, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(397, 1);
            this.label4.TabIndex = 40;
            // 
            // txtYSCC
            // 
            this.txtYSCC.AutoSize = true;
            this.txtYSCC.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSCC.ForeColor = System.Drawing.Color.Black;
            this.txtYSCC.Location = new System.Drawing.Point(286, 139);
            this.txtYSCC.Name = "txtYSCC";
            this.txtYSCC.Size = new System.Drawing.Size(70, 27);
            this.txtYSCC.TabIndex = 39;
            this.txtYSCC.Text = "300.0";
            // 
            // lbYSCC
            // 
            this.lbYSCC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSCC.Location = new System.Drawing.Point(201, 143);
            this.lbYSCC.Name = "lbYSCC";
            this.lbYSCC.Size = new System.Drawing.Size(102, 23);
            this.lbYSCC.TabIndex = 38;
            this.lbYSCC.Text = "应收金额：";
            this.lbYSCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTypeCC
            // 
            this.txtTypeCC.AllowDrop = true;
            this.txtTypeCC.AutoSize = true;
            this.txtTypeCC.ForeColor = System.Drawing.Color.Black;
            this.txtTypeCC.Location = new System.Drawing.Point(274, 57);
            this.txtTypeCC.Name = "txtTypeCC";
            this.txtTypeCC.Size = new System.Drawing.Size(41, 12);
            this.txtTypeCC.TabIndex = 33;
            this.txtTypeCC.Text = "存储卡";
            // 
            // lbTypeCC
            // 
            this.lbTypeCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbTypeCC.Location = new System.Drawing.Point(211, 55);
            this.lbTypeCC.Name = "lbTypeCC";
            this.lbTypeCC.Size = new System.Drawing.Size(60, 18);
            this.lbTypeCC.TabIndex = 32;
            this.lbTypeCC.Text = "卡类型：";
            this.lbTypeCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNameCC
            // 
            this.txtNameCC.AllowDrop = true;
            this.txtNameCC.AutoSize = true;
            this.txtNameCC.ForeColor = System.Drawing.Color.Black;
            this.txtNameCC.Location = new System.Drawing.Point(89, 55);
            this.txtNameCC.Name = "txtNameCC";
            this.txtNameCC.Size = new System.Drawing.Size(41, 12);
            this.txtNameCC.TabIndex = 31;
            this.txtNameCC.Text = "张三";
            // 
            // lbNameCC
            // 
            this.lbNameCC.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbNameCC.Location = new System.Drawing.Point(26, 54);
            this.lbNameCC.Name = "lbNameCC";
            this.lbNameCC.Size = new System.Drawing.Size(60, 18);
            this.lbNameCC.TabIndex = 30;
            this.lbNameCC.Text = "姓名：";
            this.lbNameCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPWCC
            // 
            this.txtPWCC.Location = new System.Drawing.Point(248, 10);
            this.txtPWCC.Name = "txtPWCC";
            this.txtPWCC.PasswordChar = '*';
            this.txtPWCC.Size = new System.Drawing.Size(83, 21);
            this.txtPWCC.TabIndex = 29;
            this.txtPWCC.Text = "000000";
            // 
            // lbPW
            // 
            this.lbPW.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbPW.Location = new System.Drawing.Point(186, 13);
            this.lbPW.Name = "lbPW";
            this.lbPW.Size = new System.Drawing.Size(59, 18);
            this.lbPW.TabIndex = 28;
            this.lbPW.Text = "密码";
            this.lbPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardCC
            // 
            this.txtCardCC.BackColor = System.Drawing.SystemColors.Window;
            this.txtCardCC.Location = new System.Drawing.Point(61, 10);
            this.txtCardCC.Name = "txtCardCC";
            this.txtCardCC.Size = new System.Drawing.Size(116, 21);
            this.txtCardCC.TabIndex = 27;
            // 
            // lbCardNum
            // 
            this.lbCardNum.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCardNum.Location = new System.Drawing.Point(4, 13);
            this.lbCardNum.Name = "lbCardNum";
            this.lbCardNum.Size = new System.Drawing.Size(60, 18);
            this.lbCardNum.TabIndex = 1;
            this.lbCardNum.Text = "手机/卡号";
            this.lbCardNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddConsum
            // 
            this.btnAddConsum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAddConsum.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnAddConsum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddConsum.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnAddConsum.Location = new System.Drawing.Point(710, 544);
            this.btnAddConsum.Name = "btnAddConsum";
            this.btnAddConsum.Size = new System.Drawing.Size(148, 40);
            this.btnAddConsum.TabIndex = 188;
            this.btnAddConsum.Text = "确认结账(F9)";
            this.btnAddConsum.UseVisualStyleBackColor = false;
            this.btnAddConsum.Click += new System.EventHandler(this.btnAddConsum_Click);
            // 
            // btnWX
            // 
            this.btnWX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnWX.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnWX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWX.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnWX.Location = new System.Drawing.Point(589, 379);
            this.btnWX.Name = "btnWX";
            this.btnWX.Size = new System.Drawing.Size(79, 22);
            this.btnWX.TabIndex = 189;
            this.btnWX.Text = "微信支付";
            this.btnWX.UseVisualStyleBackColor = false;
            this.btnWX.Click += new System.EventHandler(this.btnWX_Click);
            // 
            // btnAli
            // 
            this.btnAli.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAli.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnAli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAli.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnAli.Location = new System.Drawing.Point(684, 379);
            this.btnAli.Name = "btnAli";
            this.btnAli.Size = new System.Drawing.Size(79, 22);
            this.btnAli.TabIndex = 191;
            this.btnAli.Text = "支付宝支付";
            this.btnAli.UseVisualStyleBackColor = false;
            this.btnAli.Click += new System.EventHandler(this.btnAli_Click);
            // 
            // chkSY
            // 
            this.chkSY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chkSY.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.chkSY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSY.ForeColor = System.Drawing.SystemColors.Highlight;
            this.chkSY.Location = new System.Drawing.Point(399, 379);
            this.chkSY.Name = "chkSY";
            this.chkSY.Size = new System.Drawing.Size(79, 22);
            this.chkSY.TabIndex = 192;
            this.chkSY.Text = "抹零结账";
            this.chkSY.UseVisualStyleBackColor = false;
            this.chkSY.Click += new System.EventHandler(this.chkSY_Click);
            // 
            // pnlDJJ
            // 
            this.pnlDJJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDJJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlDJJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDJJ.Controls.Add(this.btnOKDJJ);
            this.pnlDJJ.Controls.Add(this.txtKaquan);
            this.pnlDJJ.Controls.Add(this.chkKaquan);
            this.pnlDJJ.Controls.Add(this.cmbZhifu);
            this.pnlDJJ.Controls.Add(this.label8);
            this.pnlDJJ.Controls.Add(this.lbMsgDJJ);
            this.pnlDJJ.Controls.Add(this.txtZFDJJ);
            this.pnlDJJ.Controls.Add(this.lbZFDJJ);
            this.pnlDJJ.Controls.Add(this.txtYSDJJ);
            this.pnlDJJ.Controls.Add(this.lbYSDJJ);
            this.pnlDJJ.Location = new System.Drawing.Point(232, 167);
            this.pnlDJJ.Name = "pnlDJJ";
            this.pnlDJJ.Size = new System.Drawing.Size(405, 214);
            this.pnlDJJ.TabIndex = 193;
            this.pnlDJJ.Visible = false;
            // 
            // btnOKDJJ
            // 
            this.btnOKDJJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOKDJJ.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnOKDJJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKDJJ.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKDJJ.Location = new System.Drawing.Point(303, 166);
            this.btnOKDJJ.Name = "btnOKDJJ";
            this.btnOKDJJ.Size = new System.Drawing.Size(90, 33);
            this.btnOKDJJ.TabIndex = 194;
            this.btnOKDJJ.Text = "确  定";
            this.btnOKDJJ.UseVisualStyleBackColor = false;
            this.btnOKDJJ.Click += new System.EventHandler(this.btnOKDJJ_Click);
            // 
            // txtKaquan
            // 
            this.txtKaquan.Enabled = false;
            this.txtKaquan.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.txtKaquan.ForeColor = System.Drawing.Color.Black;
            this.txtKaquan.Location = new System.Drawing.Point(114, 105);
            this.txtKaquan.Name = "txtKaquan";
            this.txtKaquan.Size = new System.Drawing.Size(280, 28);
            this.txtKaquan.TabIndex = 193;
            // 
            // chkKaquan
            // 
            this.chkKaquan.AutoSize = true;
            this.chkKaquan.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkKaquan.ForeColor = System.Drawing.Color.DarkGreen;
            this.chkKaquan.Location = new System.Drawing.Point(19, 112);
            this.chkKaquan.Name = "chkKaquan";
            this.chkKaquan.Size = new System.Drawing.Size(90, 19);
            this.chkKaquan.TabIndex = 192;
            this.chkKaquan.Text = "电子卡券";
            this.chkKaquan.UseVisualStyleBackColor = true;
            // 
            // cmbZhifu
            // 
            this.cmbZhifu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZhifu.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbZhifu.FormattingEnabled = true;
            this.cmbZhifu.ItemHeight = 16;
            this.cmbZhifu.Items.AddRange(new object[] {
            "代金券",
            "团购平台",
            "微信/支付宝"});
            this.cmbZhifu.Location = new System.Drawing.Point(103, 19);
            this.cmbZhifu.Name = "cmbZhifu";
            this.cmbZhifu.Size = new System.Drawing.Size(167, 24);
            this.cmbZhifu.TabIndex = 116;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.DarkGreen;
            this.label8.Location = new System.Drawing.Point(8, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 23);
            this.label8.TabIndex = 117;
            this.label8.Text = "支付方式：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMsgDJJ
            // 
            this.lbMsgDJJ.AllowDrop = true;
            this.lbMsgDJJ.AutoSize = true;
            this.lbMsgDJJ.Font = new System.Drawing.Font("宋体", 11F);
            this.lbMsgDJJ.ForeColor = System.Drawing.Color.Red;
            this.lbMsgDJJ.Location = new System.Drawing.Point(11, 170);
            this.lbMsgDJJ.Name = "lbMsgDJJ";
            this.lbMsgDJJ.Size = new System.Drawing.Size(262, 15);
            this.lbMsgDJJ.TabIndex = 44;
            this.lbMsgDJJ.Text = "请输入代金券支付金额后单击确定按钮";
            // 
            // txtZFDJJ
            // 
            this.txtZFDJJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZFDJJ.ForeColor = System.Drawing.Color.Black;
            this.txtZFDJJ.Location = new System.Drawing.Point(282, 57);
            this.txtZFDJJ.Name = "txtZFDJJ";
            this.txtZFDJJ.Size = new System.Drawing.Size(111, 34);
            this.txtZFDJJ.TabIndex = 42;
            this.txtZFDJJ.Text = "32232";
            // 
            // lbZFDJJ
            // 
            this.lbZFDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbZFDJJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbZFDJJ.Location = new System.Drawing.Point(191, 63);
            this.lbZFDJJ.Name = "lbZFDJJ";
            this.lbZFDJJ.Size = new System.Drawing.Size(102, 23);
            this.lbZFDJJ.TabIndex = 41;
            this.lbZFDJJ.Text = "支付金额：";
            this.lbZFDJJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYSDJJ
            // 
            this.txtYSDJJ.AutoSize = true;
            this.txtYSDJJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSDJJ.ForeColor = System.Drawing.Color.Red;
            this.txtYSDJJ.Location = new System.Drawing.Point(93, 59);
            this.txtYSDJJ.Name = "txtYSDJJ";
            this.txtYSDJJ.Size = new System.Drawing.Size(70, 27);
            this.txtYSDJJ.TabIndex = 39;
            this.txtYSDJJ.Text = "300.0";
            // 
            // lbYSDJJ
            // 
            this.lbYSDJJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSDJJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSDJJ.Location = new System.Drawing.Point(8, 63);
            this.lbYSDJJ.Name = "lbYSDJJ";
            this.lbYSDJJ.Size = new System.Drawing.Size(102, 23);
            this.lbYSDJJ.TabIndex = 38;
            this.lbYSDJJ.Text = "应收金额：";
            this.lbYSDJJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDJ
            // 
            this.pnlDJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlDJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDJ.Controls.Add(this.btnOKDJ);
            this.pnlDJ.Controls.Add(this.txtMemoDJ);
            this.pnlDJ.Controls.Add(this.lbMemoDJ);
            this.pnlDJ.Controls.Add(this.txtYSDJ);
            this.pnlDJ.Controls.Add(this.lbYSDJ);
            this.pnlDJ.Controls.Add(this.txtJEDJ);
            this.pnlDJ.Controls.Add(this.lbJEDJ);
            this.pnlDJ.Location = new System.Drawing.Point(230, 183);
            this.pnlDJ.Name = "pnlDJ";
            this.pnlDJ.Size = new System.Drawing.Size(405, 183);
            this.pnlDJ.TabIndex = 194;
            this.pnlDJ.Visible = false;
            // 
            // btnOKDJ
            // 
            this.btnOKDJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOKDJ.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnOKDJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOKDJ.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnOKDJ.Location = new System.Drawing.Point(304, 135);
            this.btnOKDJ.Name = "btnOKDJ";
            this.btnOKDJ.Size = new System.Drawing.Size(90, 33);
            this.btnOKDJ.TabIndex = 195;
            this.btnOKDJ.Text = "确  定";
            this.btnOKDJ.UseVisualStyleBackColor = false;
            this.btnOKDJ.Click += new System.EventHandler(this.btnOKDJ_Click);
            // 
            // txtMemoDJ
            // 
            this.txtMemoDJ.Location = new System.Drawing.Point(43, 64);
            this.txtMemoDJ.Multiline = true;
            this.txtMemoDJ.Name = "txtMemoDJ";
            this.txtMemoDJ.Size = new System.Drawing.Size(351, 59);
            this.txtMemoDJ.TabIndex = 47;
            this.txtMemoDJ.Text = "结账抹零";
            // 
            // lbMemoDJ
            // 
            this.lbMemoDJ.AutoSize = true;
            this.lbMemoDJ.Location = new System.Drawing.Point(15, 68);
            this.lbMemoDJ.Name = "lbMemoDJ";
            this.lbMemoDJ.Size = new System.Drawing.Size(29, 12);
            this.lbMemoDJ.TabIndex = 48;
            this.lbMemoDJ.Text = "备注";
            // 
            // txtYSDJ
            // 
            this.txtYSDJ.AutoSize = true;
            this.txtYSDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYSDJ.ForeColor = System.Drawing.Color.Red;
            this.txtYSDJ.Location = new System.Drawing.Point(89, 22);
            this.txtYSDJ.Name = "txtYSDJ";
            this.txtYSDJ.Size = new System.Drawing.Size(70, 27);
            this.txtYSDJ.TabIndex = 46;
            this.txtYSDJ.Text = "300.0";
            // 
            // lbYSDJ
            // 
            this.lbYSDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbYSDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbYSDJ.Location = new System.Drawing.Point(4, 26);
            this.lbYSDJ.Name = "lbYSDJ";
            this.lbYSDJ.Size = new System.Drawing.Size(102, 23);
            this.lbYSDJ.TabIndex = 45;
            this.lbYSDJ.Text = "应收金额：";
            this.lbYSDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJEDJ
            // 
            this.txtJEDJ.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJEDJ.ForeColor = System.Drawing.Color.Black;
            this.txtJEDJ.Location = new System.Drawing.Point(283, 17);
            this.txtJEDJ.Name = "txtJEDJ";
            this.txtJEDJ.Size = new System.Drawing.Size(111, 34);
            this.txtJEDJ.TabIndex = 42;
            this.txtJEDJ.Text = "32232";
            // 
            // lbJEDJ
            // 
            this.lbJEDJ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbJEDJ.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbJEDJ.Location = new System.Drawing.Point(192, 26);
            this.lbJEDJ.Name = "lbJEDJ";
            this.lbJEDJ.Size = new System.Drawing.Size(102, 23);
            this.lbJEDJ.TabIndex = 41;
            this.lbJEDJ.Text = "实收金额：";
            this.lbJEDJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AddConsumB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(865, 593);
            this.Controls.Add(this.pnlDJ);
            this.Controls.Add(this.pnlDJJ);
            this.Controls.Add(this.pnlCC);
            this.Controls.Add(this.pnlWX);
            this.Controls.Add(this.chkSY);
            this.Controls.Add(this.btnAli);
            this.Controls.Add(this.btnAddConsum);
            this.Controls.Add(this.btnWX);
            this.Controls.Add(this.chkCard);
            this.Controls.Add(this.chkCoupon);
            this.Controls.Add(this.cmbDisCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtPriceF);
            this.Controls.Add(this.txtPriceL);
            this.Controls.Add(this.lbPriceL);
            this.Controls.Add(this.lbPriceF);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.txtTable);
            this.Controls.Add(this.txtPriceY);
            this.Controls.Add(this.pnlNum);
            this.Controls.Add(this.lbPriceY);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.lbTable);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtMan);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "AddConsumB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "增加消费";
            this.Load += new System.EventHandler(this.AddConsumB_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AddConsumB_MouseClick);
            this.Activated += new System.EventHandler(this.AddConsumB_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddConsumB_FormClosed);
            this.Click += new System.EventHandler(this.AddConsumB_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddConsumB_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.pnlNum.ResumeLayout(false);
            this.pnlNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.pnlWX.ResumeLayout(false);
            this.pnlWX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WxImg)).EndInit();
            this.pnlCC.ResumeLayout(false);
            this.pnlCC.PerformLayout();
            this.pnlDJJ.ResumeLayout(false);
            this.pnlDJJ.PerformLayout();
            this.pnlDJ.ResumeLayout(false);
            this.pnlDJ.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }		
	}
}
