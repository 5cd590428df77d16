/*
 * A form for requesting a transfer of the shop's accumulated balance, and for listing locally
 * stored bills settled with one particular settle type. On load it sends ParamInfo.VPN_ID to the
 * remote CountPrice endpoint through LoadingYun and splits the reply on '≌' to fill the amount
 * labels and decide whether btnOK stays enabled. btnOK posts the same identifier to the
 * ApplayPrice endpoint and reports the outcome in a message box. The query button reads the two
 * date pickers, runs a SQL query through SqlHelper and binds the result table to gvManifest.
 * Remote calls are made only when ParamInfo.LOGIN_GUBUM equals 3; any other value disables btnOK
 * instead.
 */
#region

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using TortaVo.Properties;
using System.Configuration;

#endregion

namespace TortaVo.IXVELIN.Wang {
    public class WeixinPay : BaseForm {
        private Label lbStrDate;
        private DateTimePicker strDate;
        private DateTimePicker endDate;
        private Label lbEndDate;
        private GridViewSummary gvManifest;
        private GroupBox groupBox1;
        private ImageButton btnOK;
        private Button btnQuery;
        private Label lbZF;
        private Label label3;
        private Label lbMsg;
        private Label lbFW;
        private Label lbXF;
        private Label label5;
        private Label label4;
        private GroupBox groupBox2;
        private ImageButton imageButton1;
        private ImageButton imageButton2;
        private Label lbBank;
        private DataGridViewTextBoxColumn InputID;
        private DataGridViewTextBoxColumn TableID;
        private DataGridViewTextBoxColumn StrTime;
        private DataGridViewTextBoxColumn ConsumPrice;
        private DataGridViewTextBoxColumn Invoice;
        private DataGridViewTextBoxColumn SettleType1;
        private DataGridViewTextBoxColumn EndTime;
        private DataGridViewTextBoxColumn Memos;
        private DataGridViewTextBoxColumn GroupID;
        private DataGridViewTextBoxColumn autoCol;
        private LinkLabel linkLabel1;
        private Label label1;
        private LinkLabel linkLabel2;
        private IContainer components = null;

        public WeixinPay() {
            InitializeComponent();
        }

        private void WXPay_Load(object sender, EventArgs e) {
            // Both pickers start at the same day, so the first query covers a single day from hour
            // 00 through hour 23.
            strDate.Value = DateTime.Now.AddDays(-2);
            endDate.Value = DateTime.Now.AddDays(-2);
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 ||
                ParamInfo.LOGIN_GUBUM == 4) {
                linkLabel2.Text = "申请认证";
            } else {
                linkLabel2.Text = "申请认证";
            }

            if (ParamInfo.LOGIN_GUBUM == 3) {
                NameValueCollection buff = new NameValueCollection();
                buff.Add("var_data", ParamInfo.VPN_ID);  //门店VPNID
                try {
                    string result = LoadingYun(buff, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Jiezhang/CountPrice/0");
                    // Indices 1 to 3 are read before any check, so a reply with fewer than four
                    // fields throws. The catch below then disables btnOK. When m[0] is not "0",
                    // the reply also needs at least seven fields, because m[6] is read.
                    string[] m = result.Split('≌');
                    lbXF.Text = m[1];
                    lbFW.Text = m[2];
                    lbZF.Text = m[3];
                    // A first field of exactly "0" blocks the transfer. Any other value moves on
                    // to the field checks below.
                    if (m[0] == "0") {
                        lbMsg.Text = "可转帐最低金额为10元，因您的可转帐金额不足10元，不能进行转帐。";
                        btnOK.Enabled = false;
                    } else {
                        // A blank or whitespace-only seventh field also leaves btnOK disabled.
                        if (m[6].Trim() == "") {
                            lbMsg.Text = "因为注册微信管理员，不能进行转帐！";
                            btnOK.Enabled = false;
                        } else {

                            // When the fifth field equals this literal, only the end date is
                            // shown. Otherwise both the start and end dates are shown.
                            if (m[4] == "20000101") {
                                lbMsg.Text = "转帐消费记录的结束日期：" + m[5];
                            } else {
                                lbMsg.Text = "转帐消费记录的开始日期：" + m[4] + " - 结束日期：" + m[5];
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    // Any exception lands here, whether from the request or from an index past the
                    // end of a short reply.
                    lbMsg.Text = "服务器连接失败，请与开发商联系， 电话：" +
                                 ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                    btnOK.Enabled = false;
                }
            } else {
                btnOK.Enabled = false;
                lbMsg.Text = "因未申请或已过期网络认证，不能使用此功能！";
                lbMsg.Visible = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            if (ParamInfo.LOGIN_GUBUM == 3) {
                NameValueCollection buff = new NameValueCollection();
                buff.Add("var_data", ParamInfo.VPN_ID);  //门店VPNID
                try {
                    string result = LoadingYun(buff, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Jiezhang/ApplayPrice/0");
                    string[] m = result.Split('≌');
                    // The whole trimmed reply is compared, not the split fields. Any reply other
                    // than "SUCCESS" shows the same failure message.
                    if (result.Trim() == "SUCCESS") {
                        MessageBox.Show("申请转帐成功，请留意查看微信管理员的微信");
                    } else if (result.Trim() == "ERROR") {
                        MessageBox.Show("申请转帐失败，请与开发商联系， 电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                    } else {
                        MessageBox.Show("申请转帐失败，请与开发商联系， 电话：" + ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString());
                    }

                }
                catch (Exception ex) {
                    lbMsg.Text = "服务器连接失败，请与开发商联系， 电话：" +
                                 ConfigurationSettings.AppSettings.Get("SEVICE_TEL").ToString();
                    // Once disabled, the button stays off until the form is loaded again.
                    btnOK.Enabled = false;
                }
            } else {
                btnOK.Enabled = false;
                lbMsg.Text = "因未申请网络认证，不能使用此功能！";
                lbMsg.Visible = true;
            }
        }

        private void imageButton2_Click(object sender, EventArgs e) {
            // Opens the default browser on the remote systemLogin page with flg=1 and the shop id.
            System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Jiezhang/systemLogin/0?flg=1&c_uid=" + ParamInfo.SHOP_ID);
        }

        private void imageButton1_Click(object sender, EventArgs e) {
            // Same page with flg=2. imageButton1 is created with Visible set to false, so this
            // handler runs only if the button is shown elsewhere.
            System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Jiezhang/systemLogin/0?flg=2&c_uid=" + ParamInfo.SHOP_ID);
        }

        private void btnQuery_Click(object sender, EventArgs e) {
            GetConsumMain();
        }

        private void GetConsumMain() {
            try {
                // The first 13 characters of StrTime, in the form yyyy-MM-dd HH, have their dashes
                // and spaces removed, which yields yyyyMMddHH. This value is compared as a string
                // against the start day plus "00" and the end day plus "23". Because both sides
                // are fixed-width digits, string order matches time order, and the whole end day
                // is included. Only rows with IsSettle=1 and SettleType=6 are kept. The constant
                // alias SettleType1 feeds the grid column of that name.
                strCom =
                    "SELECT InputID,TableID,StrTime,ConsumPrice,Invoice,'微信支付宝结账' SettleType1,EndTime,Memos,GroupID FROM TBCheckIn WHERE IsSettle=1 AND   REPLACE(REPLACE(SUBSTR(StrTime,1,13), '-', ''), ' ', '')>='" +
                    strDate.Value.ToString("yyyyMMdd") + "00" + "' AND  REPLACE(REPLACE(SUBSTR(StrTime,1,13), '-', ''), ' ', '')<='" + endDate.Value.ToString("yyyyMMdd") + "23" + "' AND SettleType=6  ";

                strCom = strCom + " ORDER BY EndTime DESC";

                // Grid columns bind to the query's column aliases through DataPropertyName. The
                // summary row then totals ConsumPrice and Invoice.
                gvManifest.DataSource = SqlHelper.ExecuteTables(strCom);
            } catch (Exception ex) {
                // The exception is passed on to btnQuery_Click.
                throw ex;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            System.Diagnostics.Process.Start(ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Haocanyin/Instructions?menuflg=5004");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // LOGIN_GUBUM values 2, 3 and 4 open BuyService. Every other value opens Register.
            if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 ||
                ParamInfo.LOGIN_GUBUM == 4) {
                new BuyService().ShowDialog();
            } else {
                new Register().ShowDialog();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout at the top are paired with EndInit and ResumeLayout at the
        /// end, so the layout is computed once after every control is configured. autoCol has no
        /// data binding and fills whatever width the other grid columns leave.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumPriceStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle invoiceStyle = new DataGridViewCellStyle();
            lbStrDate = new Label();
            strDate = new DateTimePicker();
            endDate = new DateTimePicker();
            lbEndDate = new Label();
            gvManifest = new GridViewSummary();
            InputID = new DataGridViewTextBoxColumn();
            TableID = new DataGridViewTextBoxColumn();
            StrTime = new DataGridViewTextBoxColumn();
            ConsumPrice = new DataGridViewTextBoxColumn();
            Invoice = new DataGridViewTextBoxColumn();
            SettleType1 = new DataGridViewTextBoxColumn();
            EndTime = new DataGridViewTextBoxColumn();
            Memos = new DataGridViewTextBoxColumn();
            GroupID = new DataGridViewTextBoxColumn();
            autoCol = new DataGridViewTextBoxColumn();
            groupBox1 = new GroupBox();
            imageButton2 = new ImageButton();
            lbFW = new Label();
            lbXF = new Label();
            label5 = new Label();
            label4 = new Label();
            lbZF = new Label();
            label3 = new Label();
            btnOK = new ImageButton();
            btnQuery = new Button();
            lbMsg = new Label();
            groupBox2 = new GroupBox();
            linkLabel1 = new LinkLabel();
            label1 = new Label();
            lbBank = new Label();
            imageButton1 = new ImageButton();
            linkLabel2 = new LinkLabel();
            ((ISupportInitialize)gvManifest).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // lbStrDate
            // 
            lbStrDate.BackColor = Color.Transparent;
            lbStrDate.Location = new Point(31, 194);
            lbStrDate.Name = "lbStrDate";
            lbStrDate.Size = new Size(68, 24);
            lbStrDate.TabIndex = 150;
            lbStrDate.Text = "开始日期";
            lbStrDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // strDate
            // 
            strDate.CustomFormat = "yyyy-MM-dd";
            strDate.Format = DateTimePickerFormat.Custom;
            strDate.Location = new Point(105, 194);
            strDate.Name = "strDate";
            strDate.Size = new Size(90, 21);
            strDate.TabIndex = 151;
            // 
            // endDate
            // 
            endDate.CustomFormat = "yyyy-MM-dd";
            endDate.Format = DateTimePickerFormat.Custom;
            endDate.Location = new Point(286, 194);
            endDate.Name = "endDate";
            endDate.Size = new Size(90, 21);
            endDate.TabIndex = 152;
            // 
            // lbEndDate
            // 
            lbEndDate.BackColor = Color.Transparent;
            lbEndDate.Location = new Point(212, 194);
            lbEndDate.Name = "lbEndDate";
            lbEndDate.Size = new Size(68, 24);
            lbEndDate.TabIndex = 153;
            lbEndDate.Text = "结束日期";
            lbEndDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gvManifest
            // 
            gvManifest.AllowUserToAddRows = false;
            gvManifest.AllowUserToDeleteRows = false;
            gvManifest.AllowUserToOrderColumns = true;
            gvManifest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gvManifest.BackgroundColor = Color.AliceBlue;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            headerStyle.BackColor = Color.WhiteSmoke;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            gvManifest.ColumnHeadersDefaultCellStyle = headerStyle;
            gvManifest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gvManifest.Columns.AddRange(new DataGridViewColumn[] {
                InputID,
                TableID,
                StrTime,
                ConsumPrice,
                Invoice,
                SettleType1,
                EndTime,
                Memos,
                GroupID,
                autoCol
            });
            gvManifest.DisplaySumRowHeader = true;
            gvManifest.EnableHeadersVisualStyles = false;
            gvManifest.Location = new Point(12, 224);
            gvManifest.MultiSelect = false;
            gvManifest.Name = "gvManifest";
            gvManifest.ReadOnly = true;
            gvManifest.RowHeadersVisible = false;
            rowsStyle.SelectionBackColor = Color.Lime;
            rowsStyle.SelectionForeColor = Color.Black;
            gvManifest.RowsDefaultCellStyle = rowsStyle;
            gvManifest.RowTemplate.Height = 23;
            gvManifest.ScrollBars = ScrollBars.Vertical;
            gvManifest.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvManifest.Size = new Size(891, 365);
            gvManifest.SummaryColumns = new string[] { "ConsumPrice", "Invoice" };
            gvManifest.SummaryRowBackColor = Color.Khaki;
            gvManifest.SummaryRowSpace = 0;
            gvManifest.SummaryRowVisible = true;
            gvManifest.SumRowHeaderText = "";
            gvManifest.SumRowHeaderTextBold = false;
            gvManifest.TabIndex = 155;
            // 
            // InputID
            // 
            InputID.DataPropertyName = "InputID";
            InputID.FillWeight = 150F;
            InputID.HeaderText = "账单号";
            InputID.Name = "InputID";
            InputID.ReadOnly = true;
            // 
            // TableID
            // 
            TableID.DataPropertyName = "TableID";
            TableID.HeaderText = "餐台号";
            TableID.Name = "TableID";
            TableID.ReadOnly = true;
            TableID.Width = 70;
            // 
            // StrTime
            // 
            StrTime.DataPropertyName = "StrTime";
            StrTime.FillWeight = 120F;
            StrTime.HeaderText = "开台时间";
            StrTime.Name = "StrTime";
            StrTime.ReadOnly = true;
            StrTime.Width = 120;
            // 
            // ConsumPrice
            // 
            ConsumPrice.DataPropertyName = "ConsumPrice";
            consumPriceStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ConsumPrice.DefaultCellStyle = consumPriceStyle;
            ConsumPrice.HeaderText = "消费金额";
            ConsumPrice.Name = "ConsumPrice";
            ConsumPrice.ReadOnly = true;
            // 
            // Invoice
            // 
            Invoice.DataPropertyName = "Invoice";
            invoiceStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Invoice.DefaultCellStyle = invoiceStyle;
            Invoice.HeaderText = "微信支付金额";
            Invoice.Name = "Invoice";
            Invoice.ReadOnly = true;
            // 
            // SettleType1
            // 
            SettleType1.DataPropertyName = "SettleType1";
            SettleType1.HeaderText = "结账方式";
            SettleType1.Name = "SettleType1";
            SettleType1.ReadOnly = true;
            // 
            // EndTime
            // 
            EndTime.DataPropertyName = "EndTime";
            EndTime.FillWeight = 120F;
            EndTime.HeaderText = "结账时间";
            EndTime.Name = "EndTime";
            EndTime.ReadOnly = true;
            EndTime.Width = 120;
            // 
            // Memos
            // 
            Memos.DataPropertyName = "Memos";
            Memos.HeaderText = "备注";
            Memos.Name = "Memos";
            Memos.ReadOnly = true;
            Memos.Width = 150;
            // 
            // GroupID
            // 
            GroupID.DataPropertyName = "GroupID";
            GroupID.FillWeight = 5F;
            GroupID.HeaderText = "GroupID";
            GroupID.Name = "GroupID";
            GroupID.ReadOnly = true;
            GroupID.Visible = false;
            GroupID.Width = 5;
            // 
            // autoCol
            // 
            autoCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            autoCol.HeaderText = "";
            autoCol.Name = "autoCol";
            autoCol.ReadOnly = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(imageButton2);
            groupBox1.Controls.Add(lbFW);
            groupBox1.Controls.Add(lbXF);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(lbZF);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(btnOK);
            groupBox1.Location = new Point(12, 32);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(891, 71);
            groupBox1.TabIndex = 156;
            groupBox1.TabStop = false;
            groupBox1.Text = "转帐申请";
            // 
            // imageButton2
            // 
            imageButton2.BackColor = Color.Transparent;
            imageButton2.BackgroundImageLayout = ImageLayout.Stretch;
            imageButton2.FlatAppearance.BorderSize = 0;
            imageButton2.FlatAppearance.MouseDownBackColor = Color.Transparent;
            imageButton2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            imageButton2.FlatStyle = FlatStyle.Flat;
            imageButton2.Font = new Font("宋体", 9F);
            imageButton2.ForeColor = Color.White;
            imageButton2.Location = new Point(781, 24);
            imageButton2.Name = "imageButton2";
            imageButton2.Size = new Size(104, 33);
            imageButton2.TabIndex = 161;
            imageButton2.Text = "转帐记录查询";
            imageButton2.UseVisualStyleBackColor = true;
            imageButton2.Click += new EventHandler(imageButton2_Click);
            // 
            // lbFW
            // 
            lbFW.AutoSize = true;
            lbFW.BackColor = Color.Transparent;
            lbFW.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lbFW.ForeColor = Color.Red;
            lbFW.Location = new Point(308, 32);
            lbFW.Name = "lbFW";
            lbFW.Size = new Size(35, 16);
            lbFW.TabIndex = 165;
            lbFW.Text = "0.0";
            lbFW.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbXF
            // 
            lbXF.AutoSize = true;
            lbXF.BackColor = Color.Transparent;
            lbXF.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lbXF.ForeColor = Color.Red;
            lbXF.Location = new Point(96, 32);
            lbXF.Name = "lbXF";
            lbXF.Size = new Size(35, 16);
            lbXF.TabIndex = 164;
            lbXF.Text = "0.0";
            lbXF.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("宋体", 12F);
            label5.Location = new Point(198, 32);
            label5.Name = "label5";
            label5.Size = new Size(104, 16);
            label5.TabIndex = 163;
            label5.Text = "服务费(1%)：";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("宋体", 12F);
            label4.Location = new Point(18, 32);
            label4.Name = "label4";
            label4.Size = new Size(88, 16);
            label4.TabIndex = 162;
            label4.Text = "消费总额：";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbZF
            // 
            lbZF.AutoSize = true;
            lbZF.Font = new Font("微软雅黑", 21F, FontStyle.Bold);
            lbZF.ForeColor = Color.Red;
            lbZF.Location = new Point(546, 19);
            lbZF.Name = "lbZF";
            lbZF.Size = new Size(59, 37);
            lbZF.TabIndex = 158;
            lbZF.Text = "0.0";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(411, 24);
            label3.Name = "label3";
            label3.Size = new Size(138, 28);
            label3.TabIndex = 157;
            label3.Text = "可转帐金额：";
            // 
            // btnOK
            // 
            btnOK.BackColor = Color.Transparent;
            btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnOK.ForeColor = Color.Red;
            btnOK.Location = new Point(671, 24);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(87, 33);
            btnOK.TabIndex = 156;
            btnOK.Text = "申请转帐";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnQuery
            // 
            btnQuery.BackgroundImage = Resources.btnMin1;
            btnQuery.BackgroundImageLayout = ImageLayout.Stretch;
            btnQuery.FlatAppearance.BorderSize = 0;
            btnQuery.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnQuery.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnQuery.FlatStyle = FlatStyle.Flat;
            btnQuery.ForeColor = Color.DarkGreen;
            btnQuery.Location = new Point(396, 190);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new Size(82, 30);
            btnQuery.TabIndex = 157;
            btnQuery.Text = "查  询";
            btnQuery.UseVisualStyleBackColor = true;
            btnQuery.Click += new EventHandler(btnQuery_Click);
            // 
            // lbMsg
            // 
            lbMsg.Font = new Font("宋体", 12F);
            lbMsg.ForeColor = Color.Red;
            lbMsg.Location = new Point(16, 7);
            lbMsg.Name = "lbMsg";
            lbMsg.Size = new Size(731, 24);
            lbMsg.TabIndex = 159;
            lbMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(linkLabel1);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(lbBank);
            groupBox2.Location = new Point(12, 112);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(891, 66);
            groupBox2.TabIndex = 160;
            groupBox2.TabStop = false;
            groupBox2.Text = "温馨提示";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(467, 44);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(113, 12);
            linkLabel1.TabIndex = 164;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "微信管理员是什么？";
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(83, 44);
            label1.Name = "label1";
            label1.Size = new Size(365, 12);
            label1.TabIndex = 163;
            label1.Text = "申请转帐：申请转帐后转帐金额转入到本餐厅微信管理员的微信钱包";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbBank
            // 
            lbBank.AutoSize = true;
            lbBank.BackColor = Color.Transparent;
            lbBank.Location = new Point(71, 21);
            lbBank.Name = "lbBank";
            lbBank.Size = new Size(335, 12);
            lbBank.TabIndex = 162;
            lbBank.Text = "服务费(1%)： 由腾讯公司收取0.6%和软件服务商收取0.4%的服务费";
            lbBank.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imageButton1
            // 
            imageButton1.BackColor = Color.Transparent;
            imageButton1.BackgroundImageLayout = ImageLayout.Stretch;
            imageButton1.FlatAppearance.BorderSize = 0;
            imageButton1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            imageButton1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            imageButton1.FlatStyle = FlatStyle.Flat;
            imageButton1.Font = new Font("宋体", 9F);
            imageButton1.ForeColor = Color.White;
            imageButton1.Location = new Point(793, 184);
            imageButton1.Name = "imageButton1";
            imageButton1.Size = new Size(104, 33);
            imageButton1.TabIndex = 156;
            imageButton1.Text = "设定银行帐户";
            imageButton1.UseVisualStyleBackColor = true;
            imageButton1.Visible = false;
            imageButton1.Click += new EventHandler(imageButton1_Click);
            // 
            // linkLabel2
            // 
            linkLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            linkLabel2.AutoSize = true;
            linkLabel2.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            linkLabel2.Location = new Point(827, 15);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(70, 12);
            linkLabel2.TabIndex = 161;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "怎么申请？";
            linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
            // 
            // WXPay
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(915, 601);
            Controls.Add(linkLabel2);
            Controls.Add(groupBox2);
            Controls.Add(imageButton1);
            Controls.Add(lbMsg);
            Controls.Add(btnQuery);
            Controls.Add(groupBox1);
            Controls.Add(gvManifest);
            Controls.Add(lbEndDate);
            Controls.Add(lbStrDate);
            Controls.Add(strDate);
            Controls.Add(endDate);
            Name = "WXPay";
            StartPosition = FormStartPosition.CenterParent;
            Text = "微信/支付宝结账转帐申请";
            Load += new EventHandler(WXPay_Load);
            ((ISupportInitialize)gvManifest).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
