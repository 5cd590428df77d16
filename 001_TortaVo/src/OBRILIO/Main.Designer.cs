using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.OBRILIO
{
    public partial class Main
    {
        #region 窗体设计器生成的代码

        /// <summary>
        /// The layout holds the controls the form's code uses: the area bar (pnlTop), the table map
        /// (lpTable) beside the bill of the selected table (dgvList), the function buttons on the
        /// left, and the panels the code shows on demand (pnlConMenu, pnlTable, pnlSystem,
        /// pnlHujiao).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.linkLabel1 = new TortaVo.GPSkin.Buttons.GPButton();
            this.yingxiao = new TortaVo.Common.Controls.GpButton();
            this.btn2 = new TortaVo.Common.Controls.GpButton();
            this.btn3 = new TortaVo.Common.Controls.GpButton();
            this.btn4 = new TortaVo.Common.Controls.GpButton();
            this.btn5 = new TortaVo.Common.Controls.GpButton();
            this.btn6 = new TortaVo.Common.Controls.GpButton();
            this.btn7 = new TortaVo.Common.Controls.GpButton();
            this.btn8 = new TortaVo.Common.Controls.GpButton();
            this.btn9 = new TortaVo.Common.Controls.GpButton();
            this.btn10 = new TortaVo.Common.Controls.GpButton();
            this.btn11 = new TortaVo.Common.Controls.GpButton();
            this.btn12 = new TortaVo.Common.Controls.GpButton();
            this.btnDCB = new TortaVo.GPSkin.Buttons.GPButton();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.lpTable = new System.Windows.Forms.FlowLayoutPanel();
            this.lvTable = new System.Windows.Forms.ListView();
            this.pnlShow = new System.Windows.Forms.Panel();
            this.lbKey2 = new System.Windows.Forms.Label();
            this.txtKey2 = new System.Windows.Forms.TextBox();
            this.lbState2 = new System.Windows.Forms.Label();
            this.rdo21 = new System.Windows.Forms.RadioButton();
            this.rdo22 = new System.Windows.Forms.RadioButton();
            this.rdo23 = new System.Windows.Forms.RadioButton();
            this.rdo24 = new System.Windows.Forms.RadioButton();
            this.rdo25 = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbAll = new System.Windows.Forms.Label();
            this.txtAll = new System.Windows.Forms.Label();
            this.lbUse = new System.Windows.Forms.Label();
            this.txtUse = new System.Windows.Forms.Label();
            this.lbUnUse = new System.Windows.Forms.Label();
            this.txtUnUse = new System.Windows.Forms.Label();
            this.lbBooking = new System.Windows.Forms.Label();
            this.txtBooking = new System.Windows.Forms.Label();
            this.lbStop = new System.Windows.Forms.Label();
            this.txtStop = new System.Windows.Forms.Label();
            this.lbAllAmount = new System.Windows.Forms.Label();
            this.txtAllOpen = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lbKey1 = new System.Windows.Forms.Label();
            this.txtKey1 = new System.Windows.Forms.TextBox();
            this.lbState1 = new System.Windows.Forms.Label();
            this.rdo11 = new System.Windows.Forms.RadioButton();
            this.rdo12 = new System.Windows.Forms.RadioButton();
            this.rdo13 = new System.Windows.Forms.RadioButton();
            this.rdo14 = new System.Windows.Forms.RadioButton();
            this.rdo15 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbCapion2 = new System.Windows.Forms.Label();
            this.pnlHide = new System.Windows.Forms.Panel();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Memos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ad_img = new System.Windows.Forms.PictureBox();
            this.pnlConMenu = new System.Windows.Forms.Panel();
            this.lb1 = new System.Windows.Forms.Label();
            this.ln1 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.ln2 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.ln3 = new System.Windows.Forms.Label();
            this.lb4 = new System.Windows.Forms.Label();
            this.ln4 = new System.Windows.Forms.Label();
            this.lb5 = new System.Windows.Forms.Label();
            this.ln5 = new System.Windows.Forms.Label();
            this.lb6 = new System.Windows.Forms.Label();
            this.ln6 = new System.Windows.Forms.Label();
            this.lb7 = new System.Windows.Forms.Label();
            this.ln7 = new System.Windows.Forms.Label();
            this.lb9 = new System.Windows.Forms.Label();
            this.ln8 = new System.Windows.Forms.Label();
            this.lb8 = new System.Windows.Forms.Label();
            this.pnlTable = new System.Windows.Forms.Panel();
            this.lbTable = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.TextBox();
            this.pnlHujiao = new System.Windows.Forms.Panel();
            this.lbHujiao1 = new System.Windows.Forms.Label();
            this.lbHujiao2 = new System.Windows.Forms.Label();
            this.lbHujiao3 = new System.Windows.Forms.Label();
            this.pnlSystem = new System.Windows.Forms.Panel();
            this.pnlSysMenu = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnT01 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnT02 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnT03 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnT04 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnT05 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnT06 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnT07 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnT08 = new TortaVo.GPSkin.Buttons.GPButton();
            this.btnCloseSys = new TortaVo.GPSkin.Buttons.GPButton();
            this.pnlFoot = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.pnlUser = new System.Windows.Forms.Panel();
            this.lbUser2 = new System.Windows.Forms.Label();
            this.lbUser1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.顾客结账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顾客开单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.增加消费ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.餐台更换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.合并账单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.状态设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.批量转单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消开台ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerLogin1 = new System.Windows.Forms.Timer(this.components);
            this.timerHujiao = new System.Windows.Forms.Timer(this.components);
            this.worker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlConMenu.SuspendLayout();
            this.pnlTable.SuspendLayout();
            this.pnlHujiao.SuspendLayout();
            this.pnlSystem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlFoot.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ad_img)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Image = global::TortaVo.Properties.Resources.titleBack;
            this.picLogo.Location = new System.Drawing.Point(3, 5);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(62, 50);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.Tag = "";
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Location = new System.Drawing.Point(70, 10);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(850, 40);
            this.pnlTop.TabIndex = 1;
            this.pnlTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainMenu_MouseClick);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.BaseColor = System.Drawing.Color.Red;
            this.linkLabel1.DrawBorder = false;
            this.linkLabel1.ForeColor = System.Drawing.Color.White;
            this.linkLabel1.IsGlass = false;
            this.linkLabel1.Location = new System.Drawing.Point(928, 15);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Radius = 20;
            this.linkLabel1.Size = new System.Drawing.Size(90, 30);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.Text = "申请认证";
            this.linkLabel1.UseVisualStyleBackColor = false;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_LinkClicked);
            // 
            // yingxiao
            // 
            this.yingxiao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.yingxiao.ForeColor = System.Drawing.Color.White;
            this.yingxiao.Location = new System.Drawing.Point(3, 62);
            this.yingxiao.Name = "yingxiao";
            this.yingxiao.Size = new System.Drawing.Size(62, 46);
            this.yingxiao.TabIndex = 30;
            this.yingxiao.Text = "营销";
            this.yingxiao.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn2
            // 
            this.btn2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn2.ForeColor = System.Drawing.Color.White;
            this.btn2.Location = new System.Drawing.Point(3, 112);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(62, 46);
            this.btn2.TabIndex = 31;
            this.btn2.Text = "排队";
            this.btn2.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn3
            // 
            this.btn3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn3.ForeColor = System.Drawing.Color.White;
            this.btn3.Location = new System.Drawing.Point(3, 162);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(62, 46);
            this.btn3.TabIndex = 32;
            this.btn3.Text = "外卖";
            this.btn3.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn4
            // 
            this.btn4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn4.ForeColor = System.Drawing.Color.White;
            this.btn4.Location = new System.Drawing.Point(3, 212);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(62, 46);
            this.btn4.TabIndex = 33;
            this.btn4.Text = "预订";
            this.btn4.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn5
            // 
            this.btn5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn5.ForeColor = System.Drawing.Color.White;
            this.btn5.Location = new System.Drawing.Point(3, 262);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(62, 46);
            this.btn5.TabIndex = 34;
            this.btn5.Text = "沽清";
            this.btn5.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn6
            // 
            this.btn6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn6.ForeColor = System.Drawing.Color.White;
            this.btn6.Location = new System.Drawing.Point(3, 312);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(62, 46);
            this.btn6.TabIndex = 35;
            this.btn6.Text = "账单";
            this.btn6.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn7
            // 
            this.btn7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn7.ForeColor = System.Drawing.Color.White;
            this.btn7.Location = new System.Drawing.Point(3, 362);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(62, 46);
            this.btn7.TabIndex = 36;
            this.btn7.Text = "并单";
            this.btn7.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn8
            // 
            this.btn8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn8.ForeColor = System.Drawing.Color.White;
            this.btn8.Location = new System.Drawing.Point(3, 412);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(62, 46);
            this.btn8.TabIndex = 37;
            this.btn8.Text = "厨房通知";
            this.btn8.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn9
            // 
            this.btn9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn9.ForeColor = System.Drawing.Color.White;
            this.btn9.Location = new System.Drawing.Point(3, 462);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(62, 46);
            this.btn9.TabIndex = 38;
            this.btn9.Text = "交班";
            this.btn9.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn10
            // 
            this.btn10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn10.ForeColor = System.Drawing.Color.White;
            this.btn10.Location = new System.Drawing.Point(3, 512);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(62, 46);
            this.btn10.TabIndex = 39;
            this.btn10.Text = "钱箱";
            this.btn10.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn11
            // 
            this.btn11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn11.ForeColor = System.Drawing.Color.White;
            this.btn11.Location = new System.Drawing.Point(3, 562);
            this.btn11.Name = "btn11";
            this.btn11.Size = new System.Drawing.Size(62, 46);
            this.btn11.TabIndex = 40;
            this.btn11.Text = "跑腿";
            this.btn11.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btn12
            // 
            this.btn12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn12.ForeColor = System.Drawing.Color.White;
            this.btn12.Location = new System.Drawing.Point(3, 612);
            this.btn12.Name = "btn12";
            this.btn12.Size = new System.Drawing.Size(62, 46);
            this.btn12.TabIndex = 41;
            this.btn12.Text = "系统";
            this.btn12.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnT01
            // 
            this.btnT01.BackColor = System.Drawing.Color.Transparent;
            this.btnT01.BaseColor = System.Drawing.Color.LightCoral;
            this.btnT01.ForeColor = System.Drawing.Color.Black;
            this.btnT01.Location = new System.Drawing.Point(21, 16);
            this.btnT01.Name = "btnT01";
            this.btnT01.Radius = 20;
            this.btnT01.Size = new System.Drawing.Size(80, 40);
            this.btnT01.TabIndex = 19;
            this.btnT01.Text = "查询统计";
            this.btnT01.UseVisualStyleBackColor = false;
            this.btnT01.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // btnT02
            // 
            this.btnT02.BackColor = System.Drawing.Color.Transparent;
            this.btnT02.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT02.ForeColor = System.Drawing.Color.Black;
            this.btnT02.Location = new System.Drawing.Point(111, 16);
            this.btnT02.Name = "btnT02";
            this.btnT02.Radius = 20;
            this.btnT02.Size = new System.Drawing.Size(80, 40);
            this.btnT02.TabIndex = 20;
            this.btnT02.Text = "会员管理";
            this.btnT02.UseVisualStyleBackColor = false;
            this.btnT02.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // btnT03
            // 
            this.btnT03.BackColor = System.Drawing.Color.Transparent;
            this.btnT03.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT03.ForeColor = System.Drawing.Color.Black;
            this.btnT03.Location = new System.Drawing.Point(201, 16);
            this.btnT03.Name = "btnT03";
            this.btnT03.Radius = 20;
            this.btnT03.Size = new System.Drawing.Size(80, 40);
            this.btnT03.TabIndex = 21;
            this.btnT03.Text = "库存管理";
            this.btnT03.UseVisualStyleBackColor = false;
            this.btnT03.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // btnT04
            // 
            this.btnT04.BackColor = System.Drawing.Color.Transparent;
            this.btnT04.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT04.ForeColor = System.Drawing.Color.Black;
            this.btnT04.Location = new System.Drawing.Point(291, 16);
            this.btnT04.Name = "btnT04";
            this.btnT04.Radius = 20;
            this.btnT04.Size = new System.Drawing.Size(80, 40);
            this.btnT04.TabIndex = 22;
            this.btnT04.Text = "考勤管理";
            this.btnT04.UseVisualStyleBackColor = false;
            this.btnT04.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // btnT05
            // 
            this.btnT05.BackColor = System.Drawing.Color.Transparent;
            this.btnT05.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT05.ForeColor = System.Drawing.Color.Black;
            this.btnT05.Location = new System.Drawing.Point(381, 16);
            this.btnT05.Name = "btnT05";
            this.btnT05.Radius = 20;
            this.btnT05.Size = new System.Drawing.Size(80, 40);
            this.btnT05.TabIndex = 23;
            this.btnT05.Text = "云端管理";
            this.btnT05.UseVisualStyleBackColor = false;
            this.btnT05.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // btnT06
            // 
            this.btnT06.BackColor = System.Drawing.Color.Transparent;
            this.btnT06.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT06.ForeColor = System.Drawing.Color.Black;
            this.btnT06.Location = new System.Drawing.Point(471, 16);
            this.btnT06.Name = "btnT06";
            this.btnT06.Radius = 20;
            this.btnT06.Size = new System.Drawing.Size(80, 40);
            this.btnT06.TabIndex = 24;
            this.btnT06.Text = "基本设置";
            this.btnT06.UseVisualStyleBackColor = false;
            this.btnT06.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // btnT07
            // 
            this.btnT07.BackColor = System.Drawing.Color.Transparent;
            this.btnT07.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT07.ForeColor = System.Drawing.Color.Black;
            this.btnT07.Location = new System.Drawing.Point(561, 16);
            this.btnT07.Name = "btnT07";
            this.btnT07.Radius = 20;
            this.btnT07.Size = new System.Drawing.Size(80, 40);
            this.btnT07.TabIndex = 25;
            this.btnT07.Text = "系统维护";
            this.btnT07.UseVisualStyleBackColor = false;
            this.btnT07.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // btnT08
            // 
            this.btnT08.BackColor = System.Drawing.Color.Transparent;
            this.btnT08.BaseColor = System.Drawing.Color.LightSalmon;
            this.btnT08.ForeColor = System.Drawing.Color.Black;
            this.btnT08.Location = new System.Drawing.Point(651, 16);
            this.btnT08.Name = "btnT08";
            this.btnT08.Radius = 20;
            this.btnT08.Size = new System.Drawing.Size(80, 40);
            this.btnT08.TabIndex = 26;
            this.btnT08.Text = "帮助";
            this.btnT08.UseVisualStyleBackColor = false;
            this.btnT08.Click += new System.EventHandler(this.btnTopMenu_Click);
            // 
            // rdo11
            // 
            this.rdo11.AutoSize = true;
            this.rdo11.Location = new System.Drawing.Point(60, 34);
            this.rdo11.Name = "rdo11";
            this.rdo11.Size = new System.Drawing.Size(47, 16);
            this.rdo11.TabIndex = 2;
            this.rdo11.Text = "全部";
            this.rdo11.UseVisualStyleBackColor = true;
            this.rdo11.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo12
            // 
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(118, 34);
            this.rdo12.Name = "rdo12";
            this.rdo12.Size = new System.Drawing.Size(47, 16);
            this.rdo12.TabIndex = 3;
            this.rdo12.Text = "待用";
            this.rdo12.UseVisualStyleBackColor = true;
            this.rdo12.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo13
            // 
            this.rdo13.AutoSize = true;
            this.rdo13.Location = new System.Drawing.Point(176, 34);
            this.rdo13.Name = "rdo13";
            this.rdo13.Size = new System.Drawing.Size(47, 16);
            this.rdo13.TabIndex = 4;
            this.rdo13.Text = "就餐";
            this.rdo13.UseVisualStyleBackColor = true;
            this.rdo13.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo14
            // 
            this.rdo14.AutoSize = true;
            this.rdo14.Location = new System.Drawing.Point(234, 34);
            this.rdo14.Name = "rdo14";
            this.rdo14.Size = new System.Drawing.Size(47, 16);
            this.rdo14.TabIndex = 5;
            this.rdo14.Text = "预订";
            this.rdo14.UseVisualStyleBackColor = true;
            this.rdo14.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo15
            // 
            this.rdo15.AutoSize = true;
            this.rdo15.Location = new System.Drawing.Point(292, 34);
            this.rdo15.Name = "rdo15";
            this.rdo15.Size = new System.Drawing.Size(47, 16);
            this.rdo15.TabIndex = 6;
            this.rdo15.Text = "维修";
            this.rdo15.UseVisualStyleBackColor = true;
            this.rdo15.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo21
            // 
            this.rdo21.AutoSize = true;
            this.rdo21.Location = new System.Drawing.Point(250, 10);
            this.rdo21.Name = "rdo21";
            this.rdo21.Size = new System.Drawing.Size(47, 16);
            this.rdo21.TabIndex = 2;
            this.rdo21.Text = "全部";
            this.rdo21.UseVisualStyleBackColor = true;
            this.rdo21.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo22
            // 
            this.rdo22.AutoSize = true;
            this.rdo22.Location = new System.Drawing.Point(308, 10);
            this.rdo22.Name = "rdo22";
            this.rdo22.Size = new System.Drawing.Size(47, 16);
            this.rdo22.TabIndex = 3;
            this.rdo22.Text = "待用";
            this.rdo22.UseVisualStyleBackColor = true;
            this.rdo22.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo23
            // 
            this.rdo23.AutoSize = true;
            this.rdo23.Location = new System.Drawing.Point(366, 10);
            this.rdo23.Name = "rdo23";
            this.rdo23.Size = new System.Drawing.Size(47, 16);
            this.rdo23.TabIndex = 4;
            this.rdo23.Text = "就餐";
            this.rdo23.UseVisualStyleBackColor = true;
            this.rdo23.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo24
            // 
            this.rdo24.AutoSize = true;
            this.rdo24.Location = new System.Drawing.Point(424, 10);
            this.rdo24.Name = "rdo24";
            this.rdo24.Size = new System.Drawing.Size(47, 16);
            this.rdo24.TabIndex = 5;
            this.rdo24.Text = "预订";
            this.rdo24.UseVisualStyleBackColor = true;
            this.rdo24.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // rdo25
            // 
            this.rdo25.AutoSize = true;
            this.rdo25.Location = new System.Drawing.Point(482, 10);
            this.rdo25.Name = "rdo25";
            this.rdo25.Size = new System.Drawing.Size(47, 16);
            this.rdo25.TabIndex = 6;
            this.rdo25.Text = "维修";
            this.rdo25.UseVisualStyleBackColor = true;
            this.rdo25.CheckedChanged += new System.EventHandler(this.rdoState_CheckedChanged);
            // 
            // 顾客结账ToolStripMenuItem
            // 
            this.顾客结账ToolStripMenuItem.Name = "顾客结账ToolStripMenuItem";
            this.顾客结账ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.顾客结账ToolStripMenuItem.Text = "顾客结账";
            this.顾客结账ToolStripMenuItem.Click += new System.EventHandler(this.顾客结账ToolStripMenuItem_Click);
            // 
            // 顾客开单ToolStripMenuItem
            // 
            this.顾客开单ToolStripMenuItem.Name = "顾客开单ToolStripMenuItem";
            this.顾客开单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.顾客开单ToolStripMenuItem.Text = "顾客开单";
            this.顾客开单ToolStripMenuItem.Click += new System.EventHandler(this.顾客开单ToolStripMenuItem_Click);
            // 
            // 增加消费ToolStripMenuItem
            // 
            this.增加消费ToolStripMenuItem.Name = "增加消费ToolStripMenuItem";
            this.增加消费ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.增加消费ToolStripMenuItem.Text = "增加消费";
            this.增加消费ToolStripMenuItem.Click += new System.EventHandler(this.增加消费ToolStripMenuItem_Click);
            // 
            // 餐台更换ToolStripMenuItem
            // 
            this.餐台更换ToolStripMenuItem.Name = "餐台更换ToolStripMenuItem";
            this.餐台更换ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.餐台更换ToolStripMenuItem.Text = "餐台更换";
            this.餐台更换ToolStripMenuItem.Click += new System.EventHandler(this.餐台更换ToolStripMenuItem_Click);
            // 
            // 合并账单ToolStripMenuItem
            // 
            this.合并账单ToolStripMenuItem.Name = "合并账单ToolStripMenuItem";
            this.合并账单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.合并账单ToolStripMenuItem.Text = "合并账单";
            this.合并账单ToolStripMenuItem.Click += new System.EventHandler(this.合并账单ToolStripMenuItem_Click);
            // 
            // 状态设置ToolStripMenuItem
            // 
            this.状态设置ToolStripMenuItem.Name = "状态设置ToolStripMenuItem";
            this.状态设置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.状态设置ToolStripMenuItem.Text = "状态设置";
            this.状态设置ToolStripMenuItem.Click += new System.EventHandler(this.状态设置ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "清台";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 批量转单ToolStripMenuItem
            // 
            this.批量转单ToolStripMenuItem.Name = "批量转单ToolStripMenuItem";
            this.批量转单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.批量转单ToolStripMenuItem.Text = "批量转单";
            this.批量转单ToolStripMenuItem.Click += new System.EventHandler(this.批量转单ToolStripMenuItem_Click);
            // 
            // 取消开台ToolStripMenuItem
            // 
            this.取消开台ToolStripMenuItem.Name = "取消开台ToolStripMenuItem";
            this.取消开台ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.取消开台ToolStripMenuItem.Text = "取消开台";
            this.取消开台ToolStripMenuItem.Click += new System.EventHandler(this.取消开台ToolStripMenuItem_Click);
            // 
            // lb1
            // 
            this.lb1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1.ForeColor = System.Drawing.Color.White;
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(150, 70);
            this.lb1.Text = "顾客结账";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb1.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln1
            // 
            this.ln1.BackColor = System.Drawing.Color.White;
            this.ln1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln1.Name = "ln1";
            this.ln1.Size = new System.Drawing.Size(150, 1);
            // 
            // lb2
            // 
            this.lb2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb2.ForeColor = System.Drawing.Color.White;
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(150, 70);
            this.lb2.Text = "顾客开单";
            this.lb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb2.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln2
            // 
            this.ln2.BackColor = System.Drawing.Color.White;
            this.ln2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln2.Name = "ln2";
            this.ln2.Size = new System.Drawing.Size(150, 1);
            // 
            // lb3
            // 
            this.lb3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb3.ForeColor = System.Drawing.Color.White;
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(150, 70);
            this.lb3.Text = "增加消费";
            this.lb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb3.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln3
            // 
            this.ln3.BackColor = System.Drawing.Color.White;
            this.ln3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln3.Name = "ln3";
            this.ln3.Size = new System.Drawing.Size(150, 1);
            // 
            // lb4
            // 
            this.lb4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb4.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb4.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb4.ForeColor = System.Drawing.Color.White;
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(150, 70);
            this.lb4.Text = "餐台更换";
            this.lb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb4.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln4
            // 
            this.ln4.BackColor = System.Drawing.Color.White;
            this.ln4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln4.Name = "ln4";
            this.ln4.Size = new System.Drawing.Size(150, 1);
            // 
            // lb5
            // 
            this.lb5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb5.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb5.ForeColor = System.Drawing.Color.White;
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(150, 70);
            this.lb5.Text = "合并账单";
            this.lb5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb5.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln5
            // 
            this.ln5.BackColor = System.Drawing.Color.White;
            this.ln5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln5.Name = "ln5";
            this.ln5.Size = new System.Drawing.Size(150, 1);
            // 
            // lb6
            // 
            this.lb6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb6.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb6.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb6.ForeColor = System.Drawing.Color.White;
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(150, 70);
            this.lb6.Text = "状态设置";
            this.lb6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb6.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln6
            // 
            this.ln6.BackColor = System.Drawing.Color.White;
            this.ln6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln6.Name = "ln6";
            this.ln6.Size = new System.Drawing.Size(150, 1);
            // 
            // lb7
            // 
            this.lb7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb7.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb7.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb7.ForeColor = System.Drawing.Color.White;
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(150, 70);
            this.lb7.Text = "清台";
            this.lb7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb7.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln7
            // 
            this.ln7.BackColor = System.Drawing.Color.White;
            this.ln7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln7.Name = "ln7";
            this.ln7.Size = new System.Drawing.Size(150, 1);
            // 
            // lb9
            // 
            this.lb9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb9.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb9.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb9.ForeColor = System.Drawing.Color.White;
            this.lb9.Name = "lb9";
            this.lb9.Size = new System.Drawing.Size(150, 70);
            this.lb9.Text = "取消开台";
            this.lb9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb9.Click += new System.EventHandler(this.lb_Click);
            // 
            // ln8
            // 
            this.ln8.BackColor = System.Drawing.Color.White;
            this.ln8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ln8.Name = "ln8";
            this.ln8.Size = new System.Drawing.Size(150, 1);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "GoodsName";
            this.GoodsName.HeaderText = "品名";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.ReadOnly = true;
            this.GoodsName.Width = 150;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 60;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 50;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "金额";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 60;
            // 
            // BuyFlag
            // 
            this.BuyFlag.DataPropertyName = "BuyFlag";
            this.BuyFlag.HeaderText = "类型";
            this.BuyFlag.Name = "BuyFlag";
            this.BuyFlag.ReadOnly = true;
            this.BuyFlag.Width = 50;
            // 
            // BuyTime
            // 
            this.BuyTime.DataPropertyName = "BuyTime";
            this.BuyTime.HeaderText = "点菜时间";
            this.BuyTime.Name = "BuyTime";
            this.BuyTime.ReadOnly = true;
            this.BuyTime.Width = 130;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "点菜员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 70;
            // 
            // Memos
            // 
            this.Memos.DataPropertyName = "Memos";
            this.Memos.HeaderText = "备注";
            this.Memos.Name = "Memos";
            this.Memos.ReadOnly = true;
            this.Memos.Width = 100;
            // 
            // lbAll
            // 
            this.lbAll.AutoSize = true;
            this.lbAll.Location = new System.Drawing.Point(8, 8);
            this.lbAll.Name = "lbAll";
            this.lbAll.Text = "全部：";
            // 
            // txtAll
            // 
            this.txtAll.AutoSize = true;
            this.txtAll.ForeColor = System.Drawing.Color.Red;
            this.txtAll.Location = new System.Drawing.Point(52, 8);
            this.txtAll.Name = "txtAll";
            this.txtAll.Text = "0";
            // 
            // lbUse
            // 
            this.lbUse.AutoSize = true;
            this.lbUse.Location = new System.Drawing.Point(128, 8);
            this.lbUse.Name = "lbUse";
            this.lbUse.Text = "就餐：";
            // 
            // txtUse
            // 
            this.txtUse.AutoSize = true;
            this.txtUse.ForeColor = System.Drawing.Color.Red;
            this.txtUse.Location = new System.Drawing.Point(172, 8);
            this.txtUse.Name = "txtUse";
            this.txtUse.Text = "0";
            // 
            // lbUnUse
            // 
            this.lbUnUse.AutoSize = true;
            this.lbUnUse.Location = new System.Drawing.Point(248, 8);
            this.lbUnUse.Name = "lbUnUse";
            this.lbUnUse.Text = "待用：";
            // 
            // txtUnUse
            // 
            this.txtUnUse.AutoSize = true;
            this.txtUnUse.ForeColor = System.Drawing.Color.Red;
            this.txtUnUse.Location = new System.Drawing.Point(292, 8);
            this.txtUnUse.Name = "txtUnUse";
            this.txtUnUse.Text = "0";
            // 
            // lbBooking
            // 
            this.lbBooking.AutoSize = true;
            this.lbBooking.Location = new System.Drawing.Point(8, 32);
            this.lbBooking.Name = "lbBooking";
            this.lbBooking.Text = "预订：";
            // 
            // txtBooking
            // 
            this.txtBooking.AutoSize = true;
            this.txtBooking.ForeColor = System.Drawing.Color.Red;
            this.txtBooking.Location = new System.Drawing.Point(52, 32);
            this.txtBooking.Name = "txtBooking";
            this.txtBooking.Text = "0";
            // 
            // lbStop
            // 
            this.lbStop.AutoSize = true;
            this.lbStop.Location = new System.Drawing.Point(128, 32);
            this.lbStop.Name = "lbStop";
            this.lbStop.Text = "维修：";
            // 
            // txtStop
            // 
            this.txtStop.AutoSize = true;
            this.txtStop.ForeColor = System.Drawing.Color.Red;
            this.txtStop.Location = new System.Drawing.Point(172, 32);
            this.txtStop.Name = "txtStop";
            this.txtStop.Text = "0";
            // 
            // lbAllAmount
            // 
            this.lbAllAmount.AutoSize = true;
            this.lbAllAmount.Location = new System.Drawing.Point(248, 32);
            this.lbAllAmount.Name = "lbAllAmount";
            this.lbAllAmount.Text = "本餐次结账：";
            // 
            // txtAllOpen
            // 
            this.txtAllOpen.AutoSize = true;
            this.txtAllOpen.ForeColor = System.Drawing.Color.Red;
            this.txtAllOpen.Location = new System.Drawing.Point(328, 32);
            this.txtAllOpen.Name = "txtAllOpen";
            this.txtAllOpen.Text = "0";
            // 
            // btnDCB
            // 
            this.btnDCB.BackColor = System.Drawing.Color.Transparent;
            this.btnDCB.BaseColor = System.Drawing.Color.DarkOrange;
            this.btnDCB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDCB.ForeColor = System.Drawing.Color.White;
            this.btnDCB.IsGlass = false;
            this.btnDCB.Location = new System.Drawing.Point(3, 664);
            this.btnDCB.Name = "btnDCB";
            this.btnDCB.Radius = 10;
            this.btnDCB.Size = new System.Drawing.Size(62, 40);
            this.btnDCB.TabIndex = 42;
            this.btnDCB.Text = "点餐宝";
            this.btnDCB.UseVisualStyleBackColor = false;
            this.btnDCB.Click += new System.EventHandler(this.btnDCB_Click);
            // 
            // scMain
            // 
            this.scMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scMain.Location = new System.Drawing.Point(70, 58);
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add(this.lpTable);
            this.scMain.Panel1.Controls.Add(this.lvTable);
            this.scMain.Panel1.Controls.Add(this.pnlShow);
            this.scMain.Panel2.Controls.Add(this.dgvList);
            this.scMain.Panel2.Controls.Add(this.ad_img);
            this.scMain.Panel2.Controls.Add(this.panel4);
            this.scMain.Panel2.Controls.Add(this.panel12);
            this.scMain.Panel2.Controls.Add(this.panel6);
            this.scMain.Size = new System.Drawing.Size(950, 654);
            this.scMain.SplitterDistance = 560;
            this.scMain.TabIndex = 3;
            // 
            // lpTable
            // 
            this.lpTable.AutoScroll = true;
            this.lpTable.BackColor = System.Drawing.Color.Gainsboro;
            this.lpTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpTable.Name = "lpTable";
            this.lpTable.Padding = new System.Windows.Forms.Padding(4);
            this.lpTable.TabIndex = 0;
            this.lpTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lpTable_MouseClick);
            // 
            // lvTable
            // 
            this.lvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTable.FullRowSelect = true;
            this.lvTable.HideSelection = false;
            this.lvTable.MultiSelect = false;
            this.lvTable.Name = "lvTable";
            this.lvTable.TabIndex = 1;
            this.lvTable.UseCompatibleStateImageBehavior = false;
            this.lvTable.Visible = false;
            this.lvTable.SelectedIndexChanged += new System.EventHandler(this.lvTable_SelectedIndexChanged);
            this.lvTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvTable_MouseClick);
            this.lvTable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTable_MouseDoubleClick);
            // 
            // pnlShow
            // 
            this.pnlShow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnlShow.Controls.Add(this.lbKey2);
            this.pnlShow.Controls.Add(this.txtKey2);
            this.pnlShow.Controls.Add(this.lbState2);
            this.pnlShow.Controls.Add(this.rdo21);
            this.pnlShow.Controls.Add(this.rdo22);
            this.pnlShow.Controls.Add(this.rdo23);
            this.pnlShow.Controls.Add(this.rdo24);
            this.pnlShow.Controls.Add(this.rdo25);
            this.pnlShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(560, 36);
            this.pnlShow.TabIndex = 2;
            this.pnlShow.Visible = false;
            this.pnlShow.Click += new System.EventHandler(this.pnlShow_Click);
            // 
            // lbKey2
            // 
            this.lbKey2.AutoSize = true;
            this.lbKey2.Location = new System.Drawing.Point(8, 12);
            this.lbKey2.Name = "lbKey2";
            this.lbKey2.Text = "台号：";
            // 
            // txtKey2
            // 
            this.txtKey2.Location = new System.Drawing.Point(52, 8);
            this.txtKey2.Name = "txtKey2";
            this.txtKey2.Size = new System.Drawing.Size(110, 21);
            this.txtKey2.TabIndex = 0;
            this.txtKey2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey2_KeyPress);
            // 
            // lbState2
            // 
            this.lbState2.AutoSize = true;
            this.lbState2.Location = new System.Drawing.Point(200, 12);
            this.lbState2.Name = "lbState2";
            this.lbState2.Text = "状态：";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.lbAll);
            this.panel6.Controls.Add(this.txtAll);
            this.panel6.Controls.Add(this.lbUse);
            this.panel6.Controls.Add(this.txtUse);
            this.panel6.Controls.Add(this.lbUnUse);
            this.panel6.Controls.Add(this.txtUnUse);
            this.panel6.Controls.Add(this.lbBooking);
            this.panel6.Controls.Add(this.txtBooking);
            this.panel6.Controls.Add(this.lbStop);
            this.panel6.Controls.Add(this.txtStop);
            this.panel6.Controls.Add(this.lbAllAmount);
            this.panel6.Controls.Add(this.txtAllOpen);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(386, 56);
            this.panel6.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.lbKey1);
            this.panel12.Controls.Add(this.txtKey1);
            this.panel12.Controls.Add(this.lbState1);
            this.panel12.Controls.Add(this.rdo11);
            this.panel12.Controls.Add(this.rdo12);
            this.panel12.Controls.Add(this.rdo13);
            this.panel12.Controls.Add(this.rdo14);
            this.panel12.Controls.Add(this.rdo15);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(386, 60);
            this.panel12.TabIndex = 1;
            // 
            // lbKey1
            // 
            this.lbKey1.AutoSize = true;
            this.lbKey1.Location = new System.Drawing.Point(8, 10);
            this.lbKey1.Name = "lbKey1";
            this.lbKey1.Text = "台号：";
            // 
            // txtKey1
            // 
            this.txtKey1.Location = new System.Drawing.Point(60, 6);
            this.txtKey1.Name = "txtKey1";
            this.txtKey1.Size = new System.Drawing.Size(150, 21);
            this.txtKey1.TabIndex = 0;
            // 
            // lbState1
            // 
            this.lbState1.AutoSize = true;
            this.lbState1.Location = new System.Drawing.Point(8, 36);
            this.lbState1.Name = "lbState1";
            this.lbState1.Text = "状态：";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel4.Controls.Add(this.lbCapion2);
            this.panel4.Controls.Add(this.pnlHide);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(386, 24);
            this.panel4.TabIndex = 2;
            // 
            // lbCapion2
            // 
            this.lbCapion2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCapion2.Name = "lbCapion2";
            this.lbCapion2.Text = "消费明细";
            this.lbCapion2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlHide
            // 
            this.pnlHide.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlHide.Name = "pnlHide";
            this.pnlHide.Size = new System.Drawing.Size(24, 24);
            this.pnlHide.TabIndex = 1;
            this.pnlHide.Click += new System.EventHandler(this.pnlHide_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AutoGenerateColumns = false;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.SPrice,
            this.Counts,
            this.Amount,
            this.BuyFlag,
            this.BuyTime,
            this.InUser,
            this.Memos});
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.TabIndex = 3;
            // 
            // ad_img
            // 
            this.ad_img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ad_img.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ad_img.Name = "ad_img";
            this.ad_img.Size = new System.Drawing.Size(386, 150);
            this.ad_img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ad_img.TabIndex = 4;
            this.ad_img.TabStop = false;
            this.ad_img.Click += new System.EventHandler(this.ad_img_Click);
            // 
            // pnlConMenu
            // 
            this.pnlConMenu.BackColor = System.Drawing.Color.DarkGreen;
            this.pnlConMenu.Controls.Add(this.lb8);
            this.pnlConMenu.Controls.Add(this.ln8);
            this.pnlConMenu.Controls.Add(this.lb9);
            this.pnlConMenu.Controls.Add(this.ln7);
            this.pnlConMenu.Controls.Add(this.lb7);
            this.pnlConMenu.Controls.Add(this.ln6);
            this.pnlConMenu.Controls.Add(this.lb6);
            this.pnlConMenu.Controls.Add(this.ln5);
            this.pnlConMenu.Controls.Add(this.lb5);
            this.pnlConMenu.Controls.Add(this.ln4);
            this.pnlConMenu.Controls.Add(this.lb4);
            this.pnlConMenu.Controls.Add(this.ln3);
            this.pnlConMenu.Controls.Add(this.lb3);
            this.pnlConMenu.Controls.Add(this.ln2);
            this.pnlConMenu.Controls.Add(this.lb2);
            this.pnlConMenu.Controls.Add(this.ln1);
            this.pnlConMenu.Controls.Add(this.lb1);
            this.pnlConMenu.Location = new System.Drawing.Point(300, 200);
            this.pnlConMenu.Name = "pnlConMenu";
            this.pnlConMenu.Size = new System.Drawing.Size(150, 355);
            this.pnlConMenu.TabIndex = 50;
            this.pnlConMenu.Visible = false;
            // 
            // lb8
            // 
            this.lb8.BackColor = System.Drawing.Color.Gray;
            this.lb8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb8.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb8.ForeColor = System.Drawing.Color.White;
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(150, 70);
            this.lb8.Text = "关闭";
            this.lb8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb8.Click += new System.EventHandler(this.lbColse_Click);
            // 
            // pnlTable
            // 
            this.pnlTable.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnlTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTable.Controls.Add(this.lbTable);
            this.pnlTable.Controls.Add(this.txtTable);
            this.pnlTable.Location = new System.Drawing.Point(360, 300);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new System.Drawing.Size(300, 60);
            this.pnlTable.TabIndex = 51;
            this.pnlTable.Visible = false;
            // 
            // lbTable
            // 
            this.lbTable.AutoSize = true;
            this.lbTable.Location = new System.Drawing.Point(12, 22);
            this.lbTable.Name = "lbTable";
            this.lbTable.Text = "请输入台号：";
            // 
            // txtTable
            // 
            this.txtTable.Font = new System.Drawing.Font("宋体", 14F);
            this.txtTable.Location = new System.Drawing.Point(100, 15);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(180, 29);
            this.txtTable.TabIndex = 0;
            this.txtTable.Tag = "1";
            this.txtTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTable_KeyPress);
            this.txtTable.Leave += new System.EventHandler(this.txtTable_Leave);
            // 
            // pnlHujiao
            // 
            this.pnlHujiao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHujiao.BackColor = System.Drawing.Color.LightYellow;
            this.pnlHujiao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHujiao.Controls.Add(this.lbHujiao3);
            this.pnlHujiao.Controls.Add(this.lbHujiao2);
            this.pnlHujiao.Controls.Add(this.lbHujiao1);
            this.pnlHujiao.Location = new System.Drawing.Point(818, 60);
            this.pnlHujiao.Name = "pnlHujiao";
            this.pnlHujiao.Size = new System.Drawing.Size(200, 84);
            this.pnlHujiao.TabIndex = 52;
            this.pnlHujiao.Visible = false;
            // 
            // lbHujiao1
            // 
            this.lbHujiao1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHujiao1.ForeColor = System.Drawing.Color.Red;
            this.lbHujiao1.Location = new System.Drawing.Point(6, 4);
            this.lbHujiao1.Name = "lbHujiao1";
            this.lbHujiao1.Size = new System.Drawing.Size(186, 22);
            // 
            // lbHujiao2
            // 
            this.lbHujiao2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHujiao2.ForeColor = System.Drawing.Color.Black;
            this.lbHujiao2.Location = new System.Drawing.Point(6, 30);
            this.lbHujiao2.Name = "lbHujiao2";
            this.lbHujiao2.Size = new System.Drawing.Size(186, 22);
            // 
            // lbHujiao3
            // 
            this.lbHujiao3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHujiao3.ForeColor = System.Drawing.Color.Black;
            this.lbHujiao3.Location = new System.Drawing.Point(6, 56);
            this.lbHujiao3.Name = "lbHujiao3";
            this.lbHujiao3.Size = new System.Drawing.Size(186, 22);
            // 
            // pnlSystem
            // 
            this.pnlSystem.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSystem.Controls.Add(this.pnlSysMenu);
            this.pnlSystem.Controls.Add(this.panel1);
            this.pnlSystem.Location = new System.Drawing.Point(68, 60);
            this.pnlSystem.Name = "pnlSystem";
            this.pnlSystem.Size = new System.Drawing.Size(951, 652);
            this.pnlSystem.TabIndex = 53;
            this.pnlSystem.Visible = false;
            // 
            // pnlSysMenu
            // 
            this.pnlSysMenu.AutoScroll = true;
            this.pnlSysMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSysMenu.Name = "pnlSysMenu";
            this.pnlSysMenu.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.btnT01);
            this.panel1.Controls.Add(this.btnT02);
            this.panel1.Controls.Add(this.btnT03);
            this.panel1.Controls.Add(this.btnT04);
            this.panel1.Controls.Add(this.btnT05);
            this.panel1.Controls.Add(this.btnT06);
            this.panel1.Controls.Add(this.btnT07);
            this.panel1.Controls.Add(this.btnT08);
            this.panel1.Controls.Add(this.btnCloseSys);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(951, 72);
            this.panel1.TabIndex = 0;
            // 
            // btnCloseSys
            // 
            this.btnCloseSys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseSys.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseSys.BaseColor = System.Drawing.Color.Red;
            this.btnCloseSys.DrawBorder = false;
            this.btnCloseSys.ForeColor = System.Drawing.Color.White;
            this.btnCloseSys.IsGlass = false;
            this.btnCloseSys.Location = new System.Drawing.Point(866, 11);
            this.btnCloseSys.Name = "btnCloseSys";
            this.btnCloseSys.Radius = 44;
            this.btnCloseSys.Size = new System.Drawing.Size(71, 50);
            this.btnCloseSys.TabIndex = 18;
            this.btnCloseSys.Text = "关闭";
            this.btnCloseSys.UseVisualStyleBackColor = false;
            this.btnCloseSys.Click += new System.EventHandler(this.btnCloseSys_Click);
            // 
            // pnlFoot
            // 
            this.pnlFoot.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnlFoot.Controls.Add(this.panel8);
            this.pnlFoot.Controls.Add(this.panel7);
            this.pnlFoot.Controls.Add(this.pnlUser);
            this.pnlFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new System.Drawing.Size(1024, 25);
            this.pnlFoot.TabIndex = 4;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.label33);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 2;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(5, 6);
            this.label33.Name = "label33";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label32);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(351, 25);
            this.panel7.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(7, 6);
            this.label32.Name = "label32";
            this.label32.Text = "开台：F2    增加消费：F5    钱箱：F8";
            // 
            // pnlUser
            // 
            this.pnlUser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUser.Controls.Add(this.lbUser2);
            this.pnlUser.Controls.Add(this.lbUser1);
            this.pnlUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new System.Drawing.Size(160, 25);
            this.pnlUser.TabIndex = 0;
            // 
            // lbUser2
            // 
            this.lbUser2.AutoSize = true;
            this.lbUser2.Location = new System.Drawing.Point(68, 6);
            this.lbUser2.Name = "lbUser2";
            // 
            // lbUser1
            // 
            this.lbUser1.AutoSize = true;
            this.lbUser1.Location = new System.Drawing.Point(8, 6);
            this.lbUser1.Name = "lbUser1";
            this.lbUser1.Text = "操作员：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.顾客结账ToolStripMenuItem,
            this.顾客开单ToolStripMenuItem,
            this.增加消费ToolStripMenuItem,
            this.餐台更换ToolStripMenuItem,
            this.合并账单ToolStripMenuItem,
            this.状态设置ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.批量转单ToolStripMenuItem,
            this.取消开台ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 202);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerLogin1
            // 
            this.timerLogin1.Interval = 1000;
            this.timerLogin1.Tick += new System.EventHandler(this.timerLogin1_Tick);
            // 
            // timerHujiao
            // 
            this.timerHujiao.Interval = 1000;
            this.timerHujiao.Tick += new System.EventHandler(this.timerHujiao_Tick);
            // 
            // worker1
            // 
            this.worker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker1_DoWork);
            this.worker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker1_RunWorkerCompleted);
            // 
            // Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1024, 740);
            this.Controls.Add(this.pnlConMenu);
            this.Controls.Add(this.pnlTable);
            this.Controls.Add(this.pnlHujiao);
            this.Controls.Add(this.pnlSystem);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.yingxiao);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btn10);
            this.Controls.Add(this.btn11);
            this.Controls.Add(this.btn12);
            this.Controls.Add(this.btnDCB);
            this.Controls.Add(this.pnlFoot);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "云帆收银系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainT_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.pnlShow.ResumeLayout(false);
            this.pnlShow.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlConMenu.ResumeLayout(false);
            this.pnlTable.ResumeLayout(false);
            this.pnlTable.PerformLayout();
            this.pnlHujiao.ResumeLayout(false);
            this.pnlSystem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlFoot.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pnlUser.ResumeLayout(false);
            this.pnlUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ad_img)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
