/*
 * Builds the member report form's controls, fixes their layout and styles, and wires their events
 * to the handlers in the other partial file. The gvMain and gvConsum column DataPropertyName
 * values match the query column aliases, so binding a table fills the predefined columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.Menbers
{
    public partial class MemberCountM : BaseForm
    {
        /// <summary>
        /// Holds components the designer registers, so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the registered components only on explicit disposal, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtDate1 = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            this.btnDate = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.gbGoods = new System.Windows.Forms.GroupBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Jine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Service = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtID = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.gvMain = new System.Windows.Forms.DataGridView();
            this.MemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cunkuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zengsong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Xiaofei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qukuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zhuanru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Yue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbYue = new System.Windows.Forms.Label();
            this.lbZhuan = new System.Windows.Forms.Label();
            this.lbQukuan = new System.Windows.Forms.Label();
            this.lbXiaofei = new System.Windows.Forms.Label();
            this.lbZeng = new System.Windows.Forms.Label();
            this.lbCun = new System.Windows.Forms.Label();
            this.lbDanshu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDate.SuspendLayout();
            this.gbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.SuspendLayout();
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
            this.pnlDate.Location = new System.Drawing.Point(286, 41);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 165;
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
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(403, 21);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(84, 18);
            this.lbID.TabIndex = 162;
            this.lbID.Text = "卡号/手机号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(220, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 159;
            this.label1.Text = "～";
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate2.Location = new System.Drawing.Point(244, 19);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new System.Drawing.Size(130, 21);
            this.dtDate2.TabIndex = 158;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时";
            this.dtDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate1.Location = new System.Drawing.Point(82, 19);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new System.Drawing.Size(132, 21);
            this.dtDate1.TabIndex = 157;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(4, 21);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(76, 16);
            this.lbDate.TabIndex = 156;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = TortaVo.Properties.Resources.ComboIcon;
            this.btnDate.Location = new System.Drawing.Point(375, 19);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 164;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(659, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 155;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // gbGoods
            // 
            this.gbGoods.Controls.Add(this.gvConsum);
            this.gbGoods.Location = new System.Drawing.Point(-3, 312);
            this.gbGoods.Name = "gbGoods";
            this.gbGoods.Size = new System.Drawing.Size(912, 210);
            this.gbGoods.TabIndex = 167;
            this.gbGoods.TabStop = false;
            this.gbGoods.Text = "详细信息";
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.AllowUserToOrderColumns = true;
            this.gvConsum.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvConsum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvConsum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Flag,
            this.Jine,
            this.Service,
            this.Dates,
            this.memo});
            this.gvConsum.EnableHeadersVisualStyles = false;
            this.gvConsum.Location = new System.Drawing.Point(7, 20);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvConsum.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvConsum.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvConsum.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvConsum.RowTemplate.Height = 23;
            this.gvConsum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new System.Drawing.Size(896, 190);
            this.gvConsum.TabIndex = 13;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(493, 19);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(148, 21);
            this.txtID.TabIndex = 169;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(780, 25);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(113, 12);
            this.linkLabel1.TabIndex = 170;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "连锁店会员消费查询";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // gvMain
            // 
            this.gvMain.AllowUserToAddRows = false;
            this.gvMain.AllowUserToDeleteRows = false;
            this.gvMain.AllowUserToOrderColumns = true;
            this.gvMain.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MemName,
            this.CardID,
            this.Tel,
            this.Cnt,
            this.Cunkuan,
            this.Zengsong,
            this.Xiaofei,
            this.Qukuan,
            this.Zhuanru,
            this.Yue,
            this.MenberID,
            this.dataGridViewTextBoxColumn12});
            this.gvMain.EnableHeadersVisualStyles = false;
            this.gvMain.Location = new System.Drawing.Point(4, 69);
            this.gvMain.MultiSelect = false;
            this.gvMain.Name = "gvMain";
            this.gvMain.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvMain.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMain.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvMain.RowTemplate.Height = 23;
            this.gvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMain.Size = new System.Drawing.Size(905, 234);
            this.gvMain.TabIndex = 171;
            this.gvMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMain_CellMouseClick);
            // 
            // MemName
            // 
            this.MemName.DataPropertyName = "MemName";
            this.MemName.HeaderText = "会员名称";
            this.MemName.Name = "MemName";
            this.MemName.ReadOnly = true;
            this.MemName.Width = 80;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            // 
            // Tel
            // 
            this.Tel.DataPropertyName = "Tel";
            this.Tel.HeaderText = "手机号";
            this.Tel.Name = "Tel";
            this.Tel.ReadOnly = true;
            // 
            // Cnt
            // 
            this.Cnt.DataPropertyName = "Cnt";
            this.Cnt.HeaderText = "单数";
            this.Cnt.Name = "Cnt";
            this.Cnt.ReadOnly = true;
            this.Cnt.Width = 60;
            // 
            // Cunkuan
            // 
            this.Cunkuan.DataPropertyName = "Cunkuan";
            dataGridViewCellStyle7.Format = "N1";
            this.Cunkuan.DefaultCellStyle = dataGridViewCellStyle7;
            this.Cunkuan.HeaderText = "存款金额";
            this.Cunkuan.Name = "Cunkuan";
            this.Cunkuan.ReadOnly = true;
            this.Cunkuan.Width = 70;
            // 
            // Zengsong
            // 
            this.Zengsong.DataPropertyName = "Zengsong";
            this.Zengsong.HeaderText = "赠送金额/积分";
            this.Zengsong.Name = "Zengsong";
            this.Zengsong.ReadOnly = true;
            // 
            // Xiaofei
            // 
            this.Xiaofei.DataPropertyName = "Xiaofei";
            this.Xiaofei.HeaderText = "消费金额/积分";
            this.Xiaofei.Name = "Xiaofei";
            this.Xiaofei.ReadOnly = true;
            // 
            // Qukuan
            // 
            this.Qukuan.DataPropertyName = "Qukuan";
            dataGridViewCellStyle8.Format = "N1";
            this.Qukuan.DefaultCellStyle = dataGridViewCellStyle8;
            this.Qukuan.HeaderText = "取款";
            this.Qukuan.Name = "Qukuan";
            this.Qukuan.ReadOnly = true;
            this.Qukuan.Width = 70;
            // 
            // Zhuanru
            // 
            this.Zhuanru.DataPropertyName = "Zhuanru";
            dataGridViewCellStyle9.Format = "N1";
            this.Zhuanru.DefaultCellStyle = dataGridViewCellStyle9;
            this.Zhuanru.HeaderText = "转入(转出)";
            this.Zhuanru.Name = "Zhuanru";
            this.Zhuanru.ReadOnly = true;
            // 
            // Yue
            // 
            this.Yue.DataPropertyName = "Yue";
            this.Yue.HeaderText = "余额金额/积分";
            this.Yue.Name = "Yue";
            this.Yue.ReadOnly = true;
            // 
            // MenberID
            // 
            this.MenberID.DataPropertyName = "MenberID";
            this.MenberID.HeaderText = "MenberID";
            this.MenberID.Name = "MenberID";
            this.MenberID.ReadOnly = true;
            this.MenberID.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn12.HeaderText = "";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // lbYue
            // 
            this.lbYue.AutoSize = true;
            this.lbYue.ForeColor = System.Drawing.Color.Red;
            this.lbYue.Location = new System.Drawing.Point(788, 55);
            this.lbYue.Name = "lbYue";
            this.lbYue.Size = new System.Drawing.Size(23, 12);
            this.lbYue.TabIndex = 172;
            this.lbYue.Text = "0.0";
            // 
            // lbZhuan
            // 
            this.lbZhuan.AutoSize = true;
            this.lbZhuan.ForeColor = System.Drawing.Color.Red;
            this.lbZhuan.Location = new System.Drawing.Point(687, 55);
            this.lbZhuan.Name = "lbZhuan";
            this.lbZhuan.Size = new System.Drawing.Size(23, 12);
            this.lbZhuan.TabIndex = 173;
            this.lbZhuan.Text = "0.0";
            // 
            // lbQukuan
            // 
            this.lbQukuan.AutoSize = true;
            this.lbQukuan.ForeColor = System.Drawing.Color.Red;
            this.lbQukuan.Location = new System.Drawing.Point(617, 55);
            this.lbQukuan.Name = "lbQukuan";
            this.lbQukuan.Size = new System.Drawing.Size(23, 12);
            this.lbQukuan.TabIndex = 174;
            this.lbQukuan.Text = "0.0";
            // 
            // lbXiaofei
            // 
            this.lbXiaofei.AutoSize = true;
            this.lbXiaofei.ForeColor = System.Drawing.Color.Red;
            this.lbXiaofei.Location = new System.Drawing.Point(518, 55);
            this.lbXiaofei.Name = "lbXiaofei";
            this.lbXiaofei.Size = new System.Drawing.Size(23, 12);
            this.lbXiaofei.TabIndex = 175;
            this.lbXiaofei.Text = "0.0";
            // 
            // lbZeng
            // 
            this.lbZeng.AutoSize = true;
            this.lbZeng.ForeColor = System.Drawing.Color.Red;
            this.lbZeng.Location = new System.Drawing.Point(418, 55);
            this.lbZeng.Name = "lbZeng";
            this.lbZeng.Size = new System.Drawing.Size(23, 12);
            this.lbZeng.TabIndex = 176;
            this.lbZeng.Text = "0.0";
            // 
            // lbCun
            // 
            this.lbCun.AutoSize = true;
            this.lbCun.ForeColor = System.Drawing.Color.Red;
            this.lbCun.Location = new System.Drawing.Point(349, 55);
            this.lbCun.Name = "lbCun";
            this.lbCun.Size = new System.Drawing.Size(23, 12);
            this.lbCun.TabIndex = 177;
            this.lbCun.Text = "0.0";
            // 
            // lbDanshu
            // 
            this.lbDanshu.AutoSize = true;
            this.lbDanshu.ForeColor = System.Drawing.Color.Red;
            this.lbDanshu.Location = new System.Drawing.Point(288, 55);
            this.lbDanshu.Name = "lbDanshu";
            this.lbDanshu.Size = new System.Drawing.Size(23, 12);
            this.lbDanshu.TabIndex = 178;
            this.lbDanshu.Text = "0.0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(191, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 179;
            this.label2.Text = "合计：";
            // 
            // Flag
            // 
            this.Flag.DataPropertyName = "Flag";
            this.Flag.HeaderText = "业务分类";
            this.Flag.Name = "Flag";
            this.Flag.ReadOnly = true;
            // 
            // Jine
            // 
            this.Jine.DataPropertyName = "Jine";
            dataGridViewCellStyle10.Format = "N1";
            this.Jine.DefaultCellStyle = dataGridViewCellStyle10;
            this.Jine.HeaderText = "发生额";
            this.Jine.Name = "Jine";
            this.Jine.ReadOnly = true;
            // 
            // Service
            // 
            this.Service.DataPropertyName = "Service";
            dataGridViewCellStyle11.Format = "N1";
            this.Service.DefaultCellStyle = dataGridViewCellStyle11;
            this.Service.HeaderText = "赠送金额";
            this.Service.Name = "Service";
            this.Service.ReadOnly = true;
            // 
            // Dates
            // 
            this.Dates.DataPropertyName = "Dates";
            this.Dates.HeaderText = "日期";
            this.Dates.Name = "Dates";
            this.Dates.ReadOnly = true;
            this.Dates.Width = 120;
            // 
            // memo
            // 
            this.memo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.memo.DataPropertyName = "memo";
            this.memo.HeaderText = "备注";
            this.memo.Name = "memo";
            this.memo.ReadOnly = true;
            // 
            // MemberCountM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 532);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbDanshu);
            this.Controls.Add(this.lbCun);
            this.Controls.Add(this.lbZeng);
            this.Controls.Add(this.lbXiaofei);
            this.Controls.Add(this.lbQukuan);
            this.Controls.Add(this.lbZhuan);
            this.Controls.Add(this.lbYue);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.gbGoods);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnFind);
            this.Name = "MemberCountM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员综合消费统计";
            this.Load += new System.EventHandler(this.MemberCountM_Load);
            this.pnlDate.ResumeLayout(false);
            this.gbGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Hidden quick-range list. btnDate shows it, and a label click hides it again.
        /// </summary>
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lbMonth1;
        private System.Windows.Forms.Label lbQianDay;
        private System.Windows.Forms.Label lbMonth2;
        private System.Windows.Forms.Label lbWeek1;
        private System.Windows.Forms.Label lbMonth3;
        private System.Windows.Forms.Label lbYesterday;
        private System.Windows.Forms.Label lbToDay;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Both pickers use a custom format with hour as the smallest unit, matching the hour-level
        /// comparison in the queries.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtDate2;
        private System.Windows.Forms.DateTimePicker dtDate1;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.GroupBox gbGoods;
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.LinkLabel linkLabel1;
        /// <summary>
        /// Selection in this grid drives the detail grid: GetConsumList reads its CurrentRow.
        /// </summary>
        private System.Windows.Forms.DataGridView gvMain;
        private System.Windows.Forms.Label lbYue;
        private System.Windows.Forms.Label lbZhuan;
        private System.Windows.Forms.Label lbQukuan;
        private System.Windows.Forms.Label lbXiaofei;
        private System.Windows.Forms.Label lbZeng;
        private System.Windows.Forms.Label lbCun;
        private System.Windows.Forms.Label lbDanshu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cnt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cunkuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zengsong;
        private System.Windows.Forms.DataGridViewTextBoxColumn Xiaofei;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qukuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zhuanru;
        private System.Windows.Forms.DataGridViewTextBoxColumn Yue;
        /// <summary>
        /// Hidden column that supplies the member key for the detail query; GetConsumList looks it
        /// up by the name "MenberID".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MenberID;
        /// <summary>
        /// Unbound column with Fill sizing that takes the remaining width.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        /// <summary>
        /// The Flag column shows the text label produced by the detail query's CASE, not the
        /// numeric flag.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn Jine;
        private System.Windows.Forms.DataGridViewTextBoxColumn Service;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dates;
        private System.Windows.Forms.DataGridViewTextBoxColumn memo;
    }
}
