/*
 * Runs the end-of-shift close for the current counter and two related views. On load,
 * loadTodayInfo queries settled check-ins between the previous TBEndWork end time and now. It
 * fills the shared decimal fields and dtQita and shows them as text, and btnOK then writes those
 * same figures to TBEndWork and TBEndWorkList, optionally uploads them and stock data through
 * LoadingYun, optionally sends a text summary, and prints a receipt built as a string array for
 * PrintEndWorkTag. The second tab lists, reprints or removes stored shifts, and the third
 * recomputes the totals for a chosen date range into the same fields. Because the fields are
 * shared, each print handler relies on whichever query last filled them, and the checked nodes of
 * tvClass decide which item sales GetConsumList appends to every receipt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;
using TortaVo.IXVELIN.Systems;
using System.Collections.Specialized;

namespace TortaVo.OBRILIO
{
    public class EndWork : BaseForm
    {
        private TortaVo.Common.Controls.ImageButton btnOK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label txtStrDate;
        private System.Windows.Forms.Label lbDate1;
        private System.Windows.Forms.Label txtEndDate;
        private System.Windows.Forms.Label txtConsumPrice;
        private System.Windows.Forms.Label lbConsumPrice;
        private System.Windows.Forms.Label txtMoneyB;
        private System.Windows.Forms.Label lbMoneyB;
        private System.Windows.Forms.Label lbMoneyD;
        /// <summary>
        /// The only editable amount on the first tab: the sum left at the counter, which is
        /// subtracted when txtMoneyU is computed and stored as MoneyD by btnOK.
        /// </summary>
        private TortaVo.Common.Controls.NumTextBox txtMoneyD;
        private System.Windows.Forms.Label txtTable;
        private System.Windows.Forms.Label lbInvoice;
        private System.Windows.Forms.Label txtMoneyU;
        private System.Windows.Forms.Label lbMoneyU;
        private TortaVo.Common.Controls.ImageButton btnCancel;
        private System.Windows.Forms.DateTimePicker dates;
        private System.Windows.Forms.Label lbDates;
        private System.Windows.Forms.DataGridView gvEndWork;
        private TortaVo.Common.Controls.ImageButton btnFind;
        private TortaVo.Common.Controls.ImageButton btnPrint;
        private TortaVo.Common.Controls.ImageButton btnBack;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Two-level category tree filled by GetClassInfo; each node's Tag holds its ClassID as
        /// text, and the print handlers turn checked nodes into a ClassID filter for GetConsumList.
        /// </summary>
        private System.Windows.Forms.TreeView tvClass;
        private System.Windows.Forms.DateTimePicker dtDate2;
        private System.Windows.Forms.DateTimePicker dtDate1;
        private System.Windows.Forms.Label label2;
        private TortaVo.Common.Controls.ImageButton imageButton1;
        private TortaVo.Common.Controls.ImageButton imageButton2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label txtWeiJie;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Its SelectedIndex is used directly as the copy count in btnOK, so the items at index 0
        /// to 3 give that many printouts; loadTodayInfo selects index 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPrint;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label txtTable1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label txtConsumPrice1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkSMS;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lbSMS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox txtList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox txtList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoCol;

        /// <summary>
        /// Per-ICCardNO sums of ReceivedIC, reloaded by loadTodayInfo or imageButton2 and read
        /// again by btnOK and imageButton1 to write rows and to size the receipt array, so its row
        /// count must stay the same between the query and the print.
        /// </summary>
        DataTable dtQita = new DataTable();
        /// <summary>
        /// Totals shared by every handler: loadTodayInfo or imageButton2 zero and refill them,
        /// while btnOK, imageButton1 and txtMoneyD_TextChanged only read them. ReceivedCash leaves
        /// out rows of settle types 2, 3, 5, 6 and 7; the cash of types 6, 7 and 5 goes to weixin,
        /// zhifubao and waimai, and that of types 2 and 3 to none of them.
        /// </summary>
        decimal ReceivedCash = 0;
        decimal ReceivedCard = 0;
        decimal ReceivedTicket = 0;
        decimal weixin = 0;
        decimal zhifubao = 0;
        decimal waimai = 0;

        /// <summary>
        /// Filled from the same per-SettleType rows: youhui sums the three discount columns,
        /// miandan and tuidan take ConsumPrice of SettleType 2 and 3 rows, and guazhang sums
        /// ReceivedCredit over all types.
        /// </summary>
        decimal miandan = 0;
        decimal youhui = 0;
        decimal tuidan = 0;
        decimal guazhang = 0;

        /// <summary>
        /// Member-card figures: chongzhi and qukuan are sums inside the period, while xianjin and
        /// jifen are balances over all members when read locally; all four come from the remote
        /// reply instead when LOGIN_GUBUM is 3 and CHAIN_MEM is set.
        /// </summary>
        decimal chongzhi = 0;
        decimal qukuan = 0;
        decimal xianjin = 0;
        decimal jifen = 0;        

        private System.ComponentModel.IContainer components = null;
        
        public EndWork()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaves without writing anything; the caller sees DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Rebuilds tvClass from TBMenuClass, so any check marks the user set are lost each time
        /// loadTodayInfo runs. Roots are rows whose ClassID equals ParentID, every row whose
        /// ParentID points at a root becomes its child, giving at most two levels, and ClassID 1
        /// and 3 are left out by the query.
        /// </summary>
        private void GetClassInfo()
        {
            TreeNode myNode = new TreeNode();
            TreeNode myNode1 = new TreeNode();
            try
            {
                tvClass.Nodes.Clear();
                strCom = "SELECT * FROM TBMenuClass WHERE ClassID<>1 AND  ClassID<>3 ORDER BY OrderID";
                DataTable tab = SqlHelper.ExecuteTables(strCom);

                // A row counts as a root when it is its own parent; sorting by OrderID keeps the
                // roots in the query's order.
                DataRow[] rows = tab.Select("ClassID=ParentID", "OrderID");
                for (int i = 0; i < rows.Length; i++)
                {
                    // Node text comes from the ClassName column for the current language, picked
                    // by appending LANGUAGE_FLAG to the column name; image index 1 marks roots and
                    // 2 marks children.
                    myNode = new TreeNode(rows[i]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 1, 1);
                    myNode.Tag = rows[i]["ClassID"].ToString();
                    // The ParentID<>ClassID term keeps a root from being listed as its own child.
                    // Rows whose parent is itself a child never appear, since only roots are
                    // searched for children.
                    DataRow[] rows1 = tab.Select("ParentID=" + rows[i]["ClassID"].ToString() + " AND ParentID<>ClassID");
                    for (int j = 0; j < rows1.Length; j++)
                    {
                        myNode1 = new TreeNode(rows1[j]["ClassName" + ParamInfo.LANGUAGE_FLAG].ToString(), 2, 2);
                        myNode1.Tag = rows1[j]["ClassID"].ToString();
                        myNode.Nodes.Add(myNode1);
                    }
                    tvClass.Nodes.Add(myNode);
                }

                // Expands every branch and selects the first root so the children are visible for
                // checking.
                tvClass.ExpandAll();
                tvClass.SelectedNode = tvClass.Nodes[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
       
        /// <summary>
        /// Loading the form computes the current shift straight away.
        /// </summary>
        private void EndWork_Load(object sender, EventArgs e)
        {
            loadTodayInfo();
        }

        /// <summary>
        /// Fills the first tab with the current shift. It clears all shared totals, takes the start
        /// time and opening balance from the latest TBEndWork row of this counter, sums settled
        /// check-ins up to now, reads member-card figures locally or remotely, rebuilds the
        /// category tree, writes the summary text and decides whether text messages can be sent. It
        /// runs on load and whenever the first tab is selected again; any exception is shown in a
        /// message box, leaving the fields filled only up to the failing step.
        /// </summary>
        private void loadTodayInfo() 
        {
            // Index 2 is the item for two copies, which btnOK then prints by default.
            cmbPrint.SelectedIndex = 2;
            // Preloads the third tab's start picker with yesterday at midnight; formatting then
            // parsing back drops the time of day.
            dtDate1.Value = Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
            txtConsumPrice.Text = "0.0";
           
            // Zeroing first matters because the loops below only add to these fields; without it a
            // second call would double every figure.
            ReceivedCash = 0;
            ReceivedCard = 0;
            ReceivedTicket = 0;
            weixin = 0;
            zhifubao = 0;
            waimai = 0;

            miandan = 0;            
            youhui = 0;            
            tuidan = 0;
            guazhang = 0;
            
            chongzhi = 0;
            qukuan = 0;
            xianjin = 0;
            jifen = 0;
            
            txtMoneyB.Text = "0.0";
            // Setting txtMoneyD here can raise txtMoneyD_TextChanged, which recomputes txtMoneyU
            // from the fields just zeroed; txtMoneyU is set again after the sums below.
            txtMoneyD.Text = "0.0";
            txtMoneyU.Text = "0.0";
            txtWeiJie.Text = "0.0";
            txtEndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            try
            {
                // Only the newest row for this counter by StrTime is needed: its EndTime becomes
                // the start of the new shift and its MoneyD, the amount left at the counter,
                // becomes this shift's MoneyB.
                strCom = "SELECT EndTime,MoneyD FROM TBEndWork WHERE CounterID=" + ParamInfo.COUNTER_ID + " ORDER BY StrTime DESC limit 0,1";
                DataTable dataTB = SqlHelper.ExecuteTables(strCom);
                // With no earlier shift the start falls back to a fixed early date, so every
                // settled check-in after it is counted.
                if (dataTB.Rows.Count == 0)
                {
                    txtStrDate.Text = "2000-01-01 01:01:01";
                    txtMoneyB.Text = "0.0";
                }
                else
                {
                    txtStrDate.Text = Convert.ToDateTime(dataTB.Rows[0]["EndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    txtMoneyB.Text = Convert.ToDecimal(dataTB.Rows[0]["MoneyD"].ToString()).ToString("0.0");                    
                }

                // Both limits are passed as parameters and reused by three queries below. The
                // range is EndTime > start and EndTime <= end, so a check-in ending exactly at the
                // previous shift's end belongs to that shift and not to this one.
                GPParameter[] para = new GPParameter[2];
                para[0] = new GPParameter("@strDate", txtStrDate.Text);
                para[1] = new GPParameter("@endDate", txtEndDate.Text);

                //消费总额
                
                strCom = "SELECT SettleType,SUM(ConsumPrice) ConsumPrice,";
                // Grouping by SettleType yields one row per type; the CASE expressions split
                // ReceivedCash by type so each payment channel can be reported on its own line.
                strCom += " SUM(CASE  WHEN SettleType=2 or SettleType=3 or SettleType=5 or SettleType=6 or SettleType=7 THEN 0 ELSE ReceivedCash END) ReceivedCash,";
                strCom += " SUM(ReceivedCard) ReceivedCard,";
                strCom += " SUM(ReceivedTicket) ReceivedTicket,";
                strCom += " SUM(CASE SettleType WHEN 6 THEN ReceivedCash ELSE 0 END) weixin,";
                strCom += " SUM(CASE SettleType WHEN 7 THEN ReceivedCash ELSE 0 END) zhifubao,";
                strCom += " SUM(CASE SettleType WHEN 5 THEN ReceivedCash ELSE 0 END) waimai,";
                strCom += " SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount, ";
                strCom += " SUM(ReceivedCredit) ReceivedCredit ";
                // Only settled check-ins (IsSettle=1) that were closed at this counter count,
                // matched through EndCounterID.
                strCom += "FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " AND EndTime>@strDate AND EndTime<=@endDate ";
                strCom += "GROUP BY SettleType";
                DataTable dataTB2 = SqlHelper.ExecuteTables(strCom, para);
                // Adds each type's row into the running totals. Example: a type 1 row with
                // ConsumPrice 300 and ReceivedCash 280 plus a type 6 row with ConsumPrice 120 and
                // ReceivedCash 120 give txtConsumPrice 420.0, ReceivedCash 280 and weixin 120.
                for (int i = 0; i < dataTB2.Rows.Count; i++)
                {
                    // The consumption total is carried in the label text and reformatted to one
                    // decimal after every addition, so each step is held at that precision.
                    txtConsumPrice.Text = Convert.ToDecimal((Convert.ToDecimal(txtConsumPrice.Text) + Convert.ToDecimal(dataTB2.Rows[i]["ConsumPrice"].ToString()))).ToString("0.0");
                    ReceivedCash += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedCash"].ToString());
                    ReceivedCard += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedCard"].ToString());
                    ReceivedTicket += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedTicket"].ToString());
                    weixin += Convert.ToDecimal(dataTB2.Rows[i]["weixin"].ToString());
                    zhifubao += Convert.ToDecimal(dataTB2.Rows[i]["zhifubao"].ToString());
                    waimai += Convert.ToDecimal(dataTB2.Rows[i]["waimai"].ToString());
                    youhui += Convert.ToDecimal(dataTB2.Rows[i]["CardDisCount"].ToString());
                    // SettleType is compared as text because the row value is read with ToString.
                    if (dataTB2.Rows[i]["SettleType"].ToString() == "2")
                    {
                        miandan += Convert.ToDecimal(dataTB2.Rows[i]["ConsumPrice"].ToString());
                    }
                    if (dataTB2.Rows[i]["SettleType"].ToString() == "3")
                    {
                        tuidan += Convert.ToDecimal(dataTB2.Rows[i]["ConsumPrice"].ToString());
                    }
                    // ReceivedCredit is summed over every settle type.
                    guazhang += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedCredit"].ToString());
                }
                //未结总额
                strCom = "select round(ifnull(sum(SPrice*Counts*CountFlag*1.0),0.0)) from  TBConsumList WHERE InputID in (select inputid FROM TBCheckIn WHERE (IsSettle=2 or IsSettle=0) AND StrTime>'" + DateTime.Now.AddDays(-4).ToString("yyyy-MM-dd HH:mm:ss") + "' AND SettleType<>3 AND strCounterID=" + ParamInfo.COUNTER_ID + ")";
                // The unsettled total sums SPrice*Counts*CountFlag over consumption lines of
                // check-ins with IsSettle 0 or 2 started at this counter within the last four
                // days, leaving out SettleType 3; it is not bounded by the shift window.
                object dataSc = SqlHelper.ExecuteScalar(strCom);
                // A DBNull or null result shows 0.0 instead of reaching Convert.
                if (dataSc is DBNull || dataSc == null)
                {
                    txtWeiJie.Text = "0.0";
                }
                else
                {
                    txtWeiJie.Text = Convert.ToDecimal(dataSc.ToString()).ToString("0.0");
                }

                //去掉撤单
                strCom = "select InputIDP FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate group by InputIDP";
                // Counts distinct InputIDP values among settled, non-type-3 check-ins in the
                // shift; the number plus a unit suffix is shown, later stored as Invoice and
                // printed.
                txtTable.Text = SqlHelper.ExecuteTables(strCom, para).Rows.Count + "台";

                // With LOGIN_GUBUM 3 and CHAIN_MEM set, the four card figures come from the remote
                // reply. Otherwise they are summed locally: TBCardBusiness Flag 1 rows give
                // chongzhi and Flag 2 rows give qukuan inside the shift, and Amount and Point over
                // every TBMenberInfo row give the balances.
                if (ParamInfo.LOGIN_GUBUM == 3 && ParamInfo.CHAIN_MEM)
                {
                    NameValueCollection data1 = new NameValueCollection();
                    // The request carries VPN_ID and the two shift limits joined by '≌'.
                    string var_data = ParamInfo.VPN_ID + "≌" + txtStrDate.Text + "≌" + txtEndDate.Text;
                    data1.Add("data", var_data);
                    string[] result = LoadingYun(data1, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetCardMoneyInfo/0").Split('≌');
                    // The reply is split on '≌' and read by position as chongzhi, xianjin, jifen,
                    // qukuan; it must hold at least four numbers, or the indexing or conversion
                    // throws and the catch below shows the message.
                    chongzhi = Convert.ToDecimal(result[0]);
                    xianjin = Convert.ToDecimal(result[1]);
                    jifen = Convert.ToDecimal(result[2]);
                    qukuan = Convert.ToDecimal(result[3]);
                }
                else
                {
                    //储值卡充值数
                    chongzhi = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=1 and Indate>'" + txtStrDate.Text + "' and Indate<='" + txtEndDate.Text + "'").ToString());
                    //储值卡现金总余额
                    xianjin = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Amount),0) from TBMenberInfo").ToString());
                    //储值卡积分总余额
                    jifen = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Point),0) from TBMenberInfo").ToString());
                    //储值卡总取现
                    qukuan = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=2 and Indate>'" + txtStrDate.Text + "' and Indate<='" + txtEndDate.Text + "'").ToString());
                }
                //打印列表
                this.GetClassInfo();
                // The summary text is rebuilt from empty; each amount is listed only when it is
                // above zero, so unused channels leave no line.
                txtList.Text = "";
                if (ReceivedCash > 0)
                {
                    txtList.Text = txtList.Text + "\n   实收现金：" + ReceivedCash.ToString("0.00 元");
                }
                if (ReceivedCard > 0)
                {
                    txtList.Text = txtList.Text + "\n   会员储值卡结算金额：" + ReceivedCard.ToString("0.00 元");
                }
                if (ReceivedTicket > 0)
                {
                    txtList.Text = txtList.Text + "\n   会员积分卡结算金额：" + ReceivedTicket.ToString("0.00 元");
                }
                if (weixin > 0)
                {
                    txtList.Text = txtList.Text + "\n   微信结算金额：" + weixin.ToString("0.00 元");
                }
                if (zhifubao > 0)
                {
                    txtList.Text = txtList.Text + "\n   支付宝结算金额：" + zhifubao.ToString("0.00 元");
                }
                if (waimai > 0)
                {
                    txtList.Text = txtList.Text + "\n   外卖平台在线支付：" + waimai.ToString("0.00 元");
                }

                 
                // Per-card sums of ReceivedIC for settle types 0, 1 and 4, grouped by ICCardNO, so
                // each card number is listed with its own amount.
                strCom = "SELECT  SUM(ReceivedIC) ReceivedIC,ICCardNO ";
                strCom += "FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " and (SettleType=0 or SettleType=1 or SettleType=4) AND EndTime>@strDate AND EndTime<=@endDate ";
                strCom += "GROUP BY ICCardNO";
                // Kept in the dtQita field rather than a local because btnOK reuses these rows for
                // the stored detail lines and the receipt.
                dtQita = SqlHelper.ExecuteTables(strCom, para);
                for (int i = 0; i < dtQita.Rows.Count; i++)
                {
                    if (Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]) > 0)
                    {
                        txtList.Text = txtList.Text + "\n   " + dtQita.Rows[i]["ICCardNO"].ToString() + "：" + Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]).ToString("0.00 元");
                    }
                }
                
                if (youhui > 0)
                {
                    txtList.Text = txtList.Text + "\n   优惠金额：" + youhui.ToString("0.00 元");
                }
                if (miandan > 0)
                {
                    txtList.Text = txtList.Text + "\n   免单金额：" + miandan.ToString("0.00 元");
                }
                if (tuidan > 0)
                {
                    txtList.Text = txtList.Text + "\n   退单金额：" + tuidan.ToString("0.00 元");
                }
                if (guazhang > 0)
                {
                    txtList.Text = txtList.Text + "\n   挂账金额：" + guazhang.ToString("0.00 元");
                }
                
                // A blank line separates the payment lines from the member-card lines.
                txtList.Text = txtList.Text + "\n";
                if (chongzhi > 0)
                {
                    txtList.Text = txtList.Text + "\n   会员卡充值总额：" + chongzhi.ToString("0.00 元");
                }
                if (qukuan > 0)
                {
                    txtList.Text = txtList.Text + "\n   会员卡取现总额：" + qukuan.ToString("0.00 元");
                }
                if (xianjin > 0)
                {
                    txtList.Text = txtList.Text + "\n   会员卡现金总余额：" + xianjin.ToString("0.00 元");
                }
                if (jifen > 0)
                {
                    txtList.Text = txtList.Text + "\n   会员卡积分总余额：" + jifen.ToString("0.00 元");
                }

                //上交金额
                txtMoneyU.Text = Convert.ToDecimal(ReceivedCash + chongzhi - qukuan + Convert.ToDecimal(txtMoneyB.Text)).ToString("0.00");
                // Text messages are only offered for LOGIN_GUBUM 2, 3 or 4; for any other value
                // chkSMS is cleared and disabled. txtMoneyU has just been set to ReceivedCash +
                // chongzhi - qukuan + the opening balance.
                if (ParamInfo.LOGIN_GUBUM == 2 || ParamInfo.LOGIN_GUBUM == 3 || ParamInfo.LOGIN_GUBUM == 4)
                {
                    NameValueCollection data = new NameValueCollection();
                    data.Add("shopID", ParamInfo.VPN_ID);
                    // Asks for the remaining message count for VPN_ID and shows the reply as is.
                    string sms = LoadingYun(data, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetSMSCount/0");
                    lbSMS.Text = "可发送的短信个数 " + sms + "个";
                    // A reply of 0 disables the box; otherwise it is enabled and checked only when
                    // at least one TBUserInfo row has BusinessRange 1, the same rows btnOK reads
                    // phone numbers from.
                    if (sms == "0")
                    {
                        chkSMS.Checked = false;
                        chkSMS.Enabled = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from TBUserInfo where BusinessRange=1")) > 0)
                        {
                            chkSMS.Checked = true;
                            chkSMS.Enabled = true;
                        }
                        else
                        {
                            chkSMS.Checked = false;
                            chkSMS.Enabled = false;
                        }
                    }
                }
                else
                {
                    chkSMS.Checked = false;
                    chkSMS.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, local or remote, only shows its message; the
                // form stays open with whatever had been filled.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 实时上交金额计算
        /// </summary>
        private void txtMoneyD_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the amount to hand over on every edit: ReceivedCash + chongzhi - qukuan +
            // txtMoneyB minus txtMoneyD, with an empty box treated as 0. Example: cash 500,
            // chongzhi 200, qukuan 50, opening balance 100 and 100 left down give 650.00.
            if (txtMoneyD.Text.Trim() == "")
            {
                txtMoneyU.Text = Convert.ToDecimal(ReceivedCash + chongzhi - qukuan + Convert.ToDecimal(txtMoneyB.Text)).ToString("0.00");
            }
            else
            {
                txtMoneyU.Text = Convert.ToDecimal(ReceivedCash + chongzhi - qukuan + Convert.ToDecimal(txtMoneyB.Text) - Convert.ToDecimal(txtMoneyD.Text)).ToString("0.00");
            }
        }

        private void txtMoneyD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) only moves focus to btnOK without clicking it, so the next
            // Enter on the focused button confirms.
            if (e.KeyChar == 13)
            {
                btnOK.Select();
            }
        }

        /// <summary>
        /// Commits the shift computed by loadTodayInfo. After confirmation it inserts one TBEndWork
        /// row and one TBEndWorkList row per nonzero figure and builds the '≌'-joined upload
        /// strings alongside. It uploads figures and stock when LOGIN_GUBUM is 3, sends the text
        /// summary if chkSMS is checked, prints cmbPrint.SelectedIndex copies and closes with OK.
        /// It reads the shared fields, dtQita and the first tab's labels as they stand.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // LOGIN_GUBUM 0 or 2 stops the close before anything is written.
            if (ParamInfo.LOGIN_GUBUM == 0 || ParamInfo.LOGIN_GUBUM == 2)
            {
                MessageBox.Show("因未申请网络认证，不能使用此功能！");
                return;
            }

            try
            {
                // var_data collects the same values as the TBEndWork row in the same order,
                // separated by '≌' and starting with VPN_ID; it is only sent when LOGIN_GUBUM is
                // 3.
                string var_data = ParamInfo.VPN_ID + "≌";
                if (MessageBox.Show("您确定要进行交班吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GPParameter[] para = new GPParameter[11];
                    para[0] = new GPParameter("@CounterID", ParamInfo.COUNTER_ID);
                    var_data = var_data + ParamInfo.COUNTER_ID + "≌";
                    // Start and end labels are parsed and reformatted so the stored values share
                    // one layout.
                    para[1] = new GPParameter("@StrTime", Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                    var_data = var_data + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "≌";
                    para[2] = new GPParameter("@EndTime", Convert.ToDateTime(txtEndDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                    var_data = var_data + Convert.ToDateTime(txtEndDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "≌";
                    para[3] = new GPParameter("@ConsumPrice", txtConsumPrice.Text);
                    var_data = var_data + txtConsumPrice.Text + "≌";
                    para[4] = new GPParameter("@MoneyB", txtMoneyB.Text);
                    var_data = var_data + txtMoneyB.Text + "≌";
                    para[5] = new GPParameter("@MoneyU", txtMoneyU.Text);
                    var_data = var_data + txtMoneyU.Text + "≌";
                    // An empty txtMoneyD is stored as 0 both in the table and in var_data.
                    if (txtMoneyD.Text.Trim() == "")
                    {
                        para[6] = new GPParameter("@MoneyD", "0");
                        var_data += "0" + "≌";
                    }
                    else
                    {
                        para[6] = new GPParameter("@MoneyD", txtMoneyD.Text);
                        var_data = var_data + txtMoneyD.Text + "≌";
                    }
                    // txtTable's text, unit suffix included, is stored as Invoice.
                    para[7] = new GPParameter("@Invoice", txtTable.Text);
                    var_data = var_data + txtTable.Text + "≌";
                    para[8] = new GPParameter("@UserID", ParamInfo.USER_ID);
                    var_data = var_data + ParamInfo.USER_ID + "≌";
                    // The local row gets the current time as InDate, but var_data carries the
                    // shift end time in compact yyyyMMddHHmmss form at that position; btnBack
                    // later sends the same compact end time to remove the uploaded copy.
                    para[9] = new GPParameter("@InDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    var_data = var_data + Convert.ToDateTime(txtEndDate.Text).ToString("yyyyMMddHHmmss") + "≌";
                    para[10] = new GPParameter("@WeiJie", txtWeiJie.Text);
                    var_data += txtWeiJie.Text;

                    // One header row per shift. Its EndTime becomes the start of the next shift in
                    // loadTodayInfo, and btnPrint and btnBack find it again by CounterID and
                    // EndTime.
                    strCom = "INSERT INTO TBEndWork (CounterID,StrTime,EndTime,ConsumPrice,MoneyB,MoneyU,MoneyD,Invoice,UserID,InDate,WeiJie)VALUES";
                    strCom += "(@CounterID,@StrTime,@EndTime,@ConsumPrice,@MoneyB,@MoneyU,@MoneyD,@Invoice,@UserID,@InDate,@WeiJie)";
                    SqlHelper.ExecuteNonQuery(strCom, para);

                    // var_list holds one name|amount entry per detail row, each closed by '≌', for
                    // the upload.
                    string var_list = "";
                    //插入交班详细信息
                    int autoID = 0;
                    // Detail rows are keyed by CounterID and the shift's StrTime, which is how
                    // btnPrint and btnBack locate them. The six payment channels use fixed ord
                    // values 1 to 6, so a skipped channel leaves a gap in ord instead of moving
                    // the others.
                    if (ReceivedCash > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','实收现金','" + ReceivedCash.ToString() + "','0','1')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "实收现金" + "|" + ReceivedCash.ToString() + "≌";
                    }
                    if (ReceivedCard > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','会员储值卡结算金额','" + ReceivedCard.ToString() + "','0','2')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "会员储值卡结算金额" + "|" + ReceivedCard.ToString() + "≌";
                    }
                    if (ReceivedTicket > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','会员积分卡结算金额','" + ReceivedTicket.ToString() + "','0','3')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "会员积分卡结算金额" + "|" + ReceivedTicket.ToString() + "≌";
                    }
                    if (weixin > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','微信结算金额','" + weixin.ToString() + "','0','4')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "微信结算金额" + "|" + weixin.ToString() + "≌";
                    }
                    if (zhifubao > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','支付宝结算金额','" + zhifubao.ToString() + "','0','5')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "支付宝结算金额" + "|" + zhifubao.ToString() + "≌";
                    }
                    if (waimai > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','外卖平台在线支付','" + waimai.ToString() + "','0','6')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "外卖平台在线支付" + "|" + waimai.ToString() + "≌";
                    }
              
                    // Later rows take ord from autoID, starting at 7 and advancing only when a row
                    // is written. Example: two cards with positive amounts get 7 and 8, and a
                    // nonzero youhui then gets 9.
                    autoID = 7;
                    for (int i = 0; i < dtQita.Rows.Count; i++)
                    {
                        // Cards with a zero or negative sum are skipped here, as in the on-screen
                        // list.
                        if (Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]) > 0)
                        {
                            GPParameter[] paraList = new GPParameter[5];
                            paraList[0] = new GPParameter("@CounterID", ParamInfo.COUNTER_ID);
                            paraList[1] = new GPParameter("@StrTime", Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                            paraList[2] = new GPParameter("@ItemName", dtQita.Rows[i]["ICCardNO"].ToString());
                            paraList[3] = new GPParameter("@Price", dtQita.Rows[i]["ReceivedIC"].ToString());
                            paraList[4] = new GPParameter("@Ord", autoID.ToString());
                            strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values(@CounterID,@StrTime,@ItemName,@Price,'0',@Ord)";
                            SqlHelper.ExecuteNonQuery(strCom, paraList);
                            var_list = var_list + dtQita.Rows[i]["ICCardNO"].ToString() + "|" + Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]).ToString() + "≌";
                            autoID++;
                        }
                    }
                    if (youhui > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','优惠金额','" + youhui.ToString() + "','0','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "优惠金额" + "|" + youhui.ToString() + "≌";
                        autoID++;
                    }

                    if (miandan > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','免单金额','" + miandan.ToString() + "','0','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "免单金额" + "|" + miandan.ToString() + "≌";
                        autoID++;
                    }
                    
                    // tuidan is stored with Flag 1, chongzhi with 2 and qukuan with 3; all other
                    // detail rows use Flag 0.
                    if (tuidan > 0) 
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','退单金额','" + tuidan.ToString() + "','1','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "退单金额" + "|" + tuidan.ToString() + "≌";
                        autoID++;
                    }
                    
                    if (guazhang > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','挂账金额','" + guazhang.ToString() + "','0','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "挂账金额" + "|" + guazhang.ToString() + "≌";
                        autoID++;
                    }
                    
                    if (chongzhi > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','会员卡充值总额','" + chongzhi.ToString() + "','2','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "会员卡充值总额" + "|" + chongzhi.ToString() + "≌";
                        autoID++;
                    }
                    
                    if (qukuan > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','会员卡取现总额','" + qukuan.ToString() + "','3','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "会员卡取现总额" + "|" + qukuan.ToString() + "≌";
                        autoID++;
                    }
                    
                    // xianjin and jifen are stored as detail rows like the rest, although locally
                    // they are balances over all members, not movements within the shift.
                    if (xianjin > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','会员卡现金总余额','" + xianjin.ToString() + "','0','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "会员卡现金总余额" + "|" + xianjin.ToString() + "≌";
                        autoID++;
                    }
                    
                    if (jifen > 0)
                    {
                        strCom = "insert into TBEndWorkList(CounterID,StrTime,ItemName,Price,Flag,ord)values('" +
                        ParamInfo.COUNTER_ID + "','" + Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss") + "','会员卡积分总余额','" + jifen.ToString() + "','0','" + autoID + "')";
                        SqlHelper.ExecuteNonQuery(strCom);
                        var_list = var_list + "会员卡积分总余额" + "|" + jifen.ToString() + "≌";
                        autoID++;
                    }


                    //上传日结账目
                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        // Sends the header values and the detail list together; any non-empty
                        // reply is reported as a failure, while the rows already inserted stay.
                        NameValueCollection data = new NameValueCollection();
                        data.Add("var_data", var_data);
                        data.Add("var_list", var_list);
                        string outMsg11 = LoadingYun(data, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/UploadEndDate/0");
                        if (outMsg11 != "")
                        {
                            ShowMsg("服务器日结数据同步失败！");
                        }

                        //上传库存信息
                        string ssrq = DateTime.Now.ToString("yyyyMMdd");
                        string caigou = " (select sum(Amount) from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='JH" + ssrq + "' and ManifestID in (select ManifestID from TBManifest)) Caigou, ";
                        // Tuihuo here and shuliang below are negated in the query, so subtracting
                        // them in the loop adds them back.
                        string tuihuo = " (select sum(Amount)*-1 from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='TH" + ssrq + "' and ManifestID in (select ManifestID from TBManifest)) Tuihuo, ";
                        string pandian = " (select sum(Amount) from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='PD" + ssrq + "' and ManifestID in (select ManifestID from TBManifest)) pandian, ";
                        // shuliang and jine come from TBEndConsumList lines with BuyFlag 1, 3 or 5
                        // whose BuyTime date, with dashes removed, equals today; jine sums
                        // ZPrice*Counts*CountFlag.
                        string shul = "(SELECT CAST(SUM(Counts) AS decimal(18, 1))*-1 FROM TBEndConsumList WHERE  TBEndConsumList.MenuID=ViewMenuList.MenuID and   REPLACE(SUBSTR(BuyTime,1, 10), '-', '')='" + ssrq + "' AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5)) shuliang, ";
                        string jin = "(SELECT CAST(SUM(ZPrice * Counts*CountFlag) AS decimal(18, 1)) FROM TBEndConsumList WHERE  TBEndConsumList.MenuID=ViewMenuList.MenuID and REPLACE(SUBSTR(BuyTime,1, 10), '-', '')='" + ssrq + "' AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5)) jine, ";
                        // Column order here is the field order of each uploaded record: ClassName,
                        // MenuID, MenuName, UnitID, Stock0, the five subquery columns, then the
                        // view's Stock column. Stock0 starts as the literal 0 and is overwritten
                        // below.
                        strCom = "SELECT ClassName0 ClassName,MenuID,MenuName0 MenuName,UnitName0 UnitID, '0' Stock0,";
                        strCom = strCom + caigou + tuihuo + pandian + shul + jin + " Stock ";
                        // Only items with IsStock '1' and UseYn 0 are uploaded.
                        strCom += " FROM ViewMenuList WHERE IsStock='1' AND UseYn=0";
                        DataTable dt = SqlHelper.ExecuteTables(strCom);
                        decimal stockcount = 0;
                        //数据格式    V1≡V1≡V2≡V3
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Empty cells are replaced with 0 so each field of the record has a
                            // value; non-empty ones feed stockcount = Stock - caigou - Tuihuo -
                            // pandian - shuliang. Example: Stock 50, caigou 20, Tuihuo -5, pandian
                            // 0 and shuliang -8 give 50 - 20 + 5 - 0 + 8 = 43.
                            stockcount = 0;
                            //最初始、现有库存量
                            if (dt.Rows[i]["Stock"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["Stock"] = "0";
                            }
                            else {
                                stockcount+=Convert.ToDecimal(dt.Rows[i]["Stock"].ToString().Trim());
                            }
                            //采购量
                            if (dt.Rows[i]["caigou"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["caigou"] = "0";
                            }
                            else {
                                stockcount-=Convert.ToDecimal(dt.Rows[i]["caigou"].ToString().Trim());
                            }
                            //退货量
                            if (dt.Rows[i]["Tuihuo"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["Tuihuo"] = "0";
                            }
                            else {
                                stockcount-=Convert.ToDecimal(dt.Rows[i]["Tuihuo"].ToString().Trim());
                            }
                            //盘点量
                            if (dt.Rows[i]["pandian"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["pandian"] = "0";
                            }
                            else {
                                stockcount-=Convert.ToDecimal(dt.Rows[i]["pandian"].ToString().Trim());
                            }
                            //消费总量
                            if (dt.Rows[i]["shuliang"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["shuliang"] = "0";
                            }
                            else {
                                stockcount-=Convert.ToDecimal(dt.Rows[i]["shuliang"].ToString().Trim());
                            }
                            //金额
                            if (dt.Rows[i]["jine"].ToString().Trim() == "")
                            {
                                dt.Rows[i]["jine"] = "0";
                            }                            
                          
                            // The computed figure replaces the literal 0 in Stock0 before
                            // serialising; jine only gets the empty check.
                            dt.Rows[i]["Stock0"] = stockcount.ToString();
                        }

                        // var_list is reused for the stock records: each starts with VPN_ID, then
                        // every column value followed by '≡', then the shift end time, and records
                        // are separated by '≌'.
                        var_list = "";
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            var_list = var_list + ParamInfo.VPN_ID + "≡";
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                var_list = var_list + dt.Rows[i][j].ToString() + "≡";
                            }
                            var_list += Convert.ToDateTime(txtEndDate.Text).ToString("yyyy-MM-dd HH:mm:ss");
                            var_list += "≌";                           
                        }
                        // Nothing is sent when no item qualifies.
                        if (var_list.Length > 0)
                        {
                            data = new NameValueCollection();
                            data.Add("stock_data", var_list);
                            // The stock upload uses the same rule: any non-empty reply is reported
                            // as a failure.
                            outMsg11 = LoadingYun(data, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/UploadStockInfo/0");
                            if (outMsg11 != "")
                            {
                                ShowMsg("服务器日结数据同步失败！");
                            }
                        }


                    }
                    //如果需要短信发送
                    if (chkSMS.Checked)
                    {
                        // Phone numbers of every TBUserInfo row with BusinessRange 1 are joined
                        // with '|' and the trailing separator is cut off; with no rows no message
                        // is sent.
                        NameValueCollection data = new NameValueCollection();
                        data.Add("shopID", ParamInfo.VPN_ID);
                        DataTable dt = SqlHelper.ExecuteTables("select Telephone from TBUserInfo where BusinessRange=1");
                        string tel = "";
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            tel = tel + dt.Rows[i]["Telephone"].ToString() + "|";
                        }
                        if (tel.Length > 0)
                        {
                            tel = tel.Substring(0, tel.Length - 1);
                            data.Add("tel", tel);
                            // The message carries the consumption total, youhui plus miandan, and
                            // a net figure of total - (youhui + miandan) - tuidan + chongzhi -
                            // qukuan. Example: total 1000, youhui 50, miandan 30, tuidan 20,
                            // chongzhi 200 and qukuan 100 give 1000 - 80 - 20 + 200 - 100 =
                            // 1000.0.
                            decimal allprice = Convert.ToDecimal(txtConsumPrice.Text);
                            decimal mdyh = youhui + miandan;
                            string con = "总营业额=" + allprice.ToString("0.0") + ",免单优惠=" + mdyh.ToString("0.0") + ",实收总额=" + Convert.ToDecimal(allprice - mdyh - tuidan + chongzhi - qukuan).ToString("0.0");
                                          
                            // SITE_NM from the application settings is appended in brackets, and
                            // SHOP_NM is put in front of the whole text.
                            con = con + "【" + System.Configuration.ConfigurationManager.AppSettings["SITE_NM"].ToString() + "】";
                            data.Add("con", ParamInfo.SHOP_NM + "营业日报：" + con);
                            string outMsg = LoadingYun(data, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/SendYudingSMS/0");
                            // Only a reply of exactly 0 is reported as a failure here, unlike the
                            // upload calls, which report any non-empty reply.
                            if (outMsg == "0")
                            {
                                MessageBox.Show("短信发送失败！");
                            }
                        }
                    }

                    //打印类型
                    string typeclass = "";
                    // Builds a ClassID=x or fragment for each checked node, with parents and
                    // children checked separately; checking a parent does not add its children.
                    for (int i = 0; i < tvClass.Nodes.Count; i++)
                    {
                        if (tvClass.Nodes[i].Checked)
                        {
                            typeclass = typeclass + " ClassID=" + tvClass.Nodes[i].Tag.ToString() + " or ";
                        }
                        for (int j = 0; j < tvClass.Nodes[i].Nodes.Count; j++)
                        {
                            if (tvClass.Nodes[i].Nodes[j].Checked)
                            {
                                typeclass = typeclass + " ClassID=" + tvClass.Nodes[i].Nodes[j].Tag.ToString() + " or ";
                            }
                        }
                    }                    
                    // The receipt array has 28 fixed slots plus one per dtQita row. Slots 0 to 11
                    // hold header and channel lines and 12 onward the cards. Then come youhui,
                    // miandan, tuidan, guazhang, a -- line, four card figures, a separator,
                    // opening balance, amount left, amount handed over, user, print time and the
                    // item list. Example: two dtQita rows give 30 slots, with the item list at
                    // index 29.
                    string[] strs = new string[28+dtQita.Rows.Count];
                    strs[0] = "吧 台 号：" + ParamInfo.COUNTER_ID;
                    strs[1] = "开始时间："+txtStrDate.Text;
                    strs[2] = "结束时间："+txtEndDate.Text;
                    strs[3] = "总开台数：" + txtTable.Text;
                    strs[4] = "未结总额：" + txtWeiJie.Text; 
                    strs[5] = "消费总额：" + txtConsumPrice.Text;
                    // A zero amount leaves its slot null instead of moving later lines, so each
                    // line keeps a fixed position.
                    if (ReceivedCash > 0)
                    {
                        strs[6] = "实收现金：" + ReceivedCash.ToString("0.00");
                    }
                    if (ReceivedCard > 0)
                    {
                        strs[7] = "会员储值卡结算金额：" + ReceivedCard.ToString("0.00");
                    }
                    if (ReceivedTicket > 0)
                    {
                        strs[8] = "会员积分卡结算金额：" + ReceivedTicket.ToString("0.00"); 
                    }
                    if (weixin > 0)
                    {
                        strs[9] = "微信结算金额：" + weixin.ToString("0.00");
                    }
                    if (zhifubao > 0)
                    {
                        strs[10] = "支付宝结算金额：" + zhifubao.ToString("0.00");
                    }
                    if (waimai > 0)
                    {
                        strs[11] = "外卖平台在线支付：" + waimai.ToString("0.00");
                    }
                    int autoID2 = 12;
                    // autoID2 advances for every dtQita row, printed or not, keeping the slot
                    // count in step with the array size.
                    for (int i = 0; i < dtQita.Rows.Count; i++)
                    {
                        if (Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]) > 0)
                        {
                            strs[autoID2] = dtQita.Rows[i]["ICCardNO"].ToString() + "：" + Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]).ToString("0.00");
                        }
                        autoID2++;
                    }
                    if (youhui > 0)
                    {
                        strs[autoID2] = "优惠金额：" + youhui.ToString("0.00");                       
                    }
                    autoID2++;
                    if (miandan > 0)
                    {
                        strs[autoID2] = "免单金额：" + miandan.ToString("0.00");
                    }
                    autoID2++;
                    if (tuidan > 0)
                    {
                        strs[autoID2] = "退单金额：" + tuidan.ToString("0.00");
                    }
                    autoID2++;
                    if (guazhang > 0)
                    {
                        strs[autoID2] = "挂账金额：" + guazhang.ToString("0.00"); 
                    }
                    autoID2++;
                    strs[autoID2] = "--"; 
                    autoID2++;
                    // youkp records whether any card figure was printed, and that chooses -- or ||
                    // as the next separator.
                    int youkp = 0;
                    if (chongzhi > 0)
                    {
                        youkp = 1;
                        strs[autoID2] = "会员卡充值总额：" + chongzhi.ToString("0.00");
                    }
                    autoID2++;
                    if (qukuan > 0)
                    {
                        youkp = 1;
                        strs[autoID2] = "会员卡取现总额：" + qukuan.ToString("0.00");
                    }
                    autoID2++;
                    if (xianjin > 0)
                    {
                        youkp = 1;
                        strs[autoID2] = "会员卡现金总余额：" + xianjin.ToString("0.00");
                    }
                    autoID2++;
                    if (jifen > 0)
                    {
                        youkp = 1;
                        strs[autoID2] = "会员卡积分总余额：" + jifen.ToString("0.00"); 
                    }
                    autoID2++;
                    if (youkp == 1)
                    {
                        strs[autoID2] = "--"; 
                        autoID2++;
                    }
                    else {
                        strs[autoID2] = "||"; 
                        autoID2++;
                    }
                    strs[autoID2] = "前班结余：" + txtMoneyB.Text;
                    autoID2++;
                    if (txtMoneyD.Text.Trim() == "")
                    {
                        strs[autoID2] = "下放金额：0.0";
                    }
                    else
                    {
                        strs[autoID2] = "下放金额：" + txtMoneyD.Text;
                    }
                    autoID2++;
                    strs[autoID2] = "上 交 金 额：" + txtMoneyU.Text;
                    autoID2++;
                    strs[autoID2] = "交班员工：" + ParamInfo.USER_NAME;
                    autoID2++;
                    strs[autoID2] = "打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    autoID2++;
                    //消费列表
                    if (typeclass.Length > 0)
                    {
                        // Removing the last three characters drops the trailing 'or ', and the set
                        // is wrapped in parentheses. Example: checked classes 5 and 12 give ' (
                        // ClassID=5 or  ClassID=12 ) '.
                        typeclass = " (" + typeclass.Substring(0, typeclass.Length - 3) + ") ";
                        strs[autoID2] = GetConsumList(typeclass, Convert.ToDateTime(txtStrDate.Text).ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(txtEndDate.Text).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        // With no class checked the last slot is empty, so no item list prints.
                        strs[autoID2] = "";
                    }

                    // Prints SelectedIndex copies of the same array; index 0 prints nothing, but
                    // the shift is still stored.
                    for (int i = 0; i < cmbPrint.SelectedIndex; i++)
                    {
                        this.PrintEndWorkTag(strs);
                    }
                    // OK is only returned after every step above has succeeded; an exception skips
                    // it and keeps the form open, and rows already inserted remain.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 取得消费列表
        /// </summary>
        /// <param name="cls"></param>
        /// <param name="str"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        private string GetConsumList(string cls, string str, string end)
        {
            // Returns the item quantities sold in a time range for one class filter, as 'name  =
            // quantity' entries each ended by '|'. Check-ins must be settled at this counter, have
            // an EndTime after str and up to end, and not be SettleType 3; cls must be a
            // parenthesised ClassID condition. Errors show a message and return what was gathered
            // so far, usually an empty string.
            string con = "";
            try
            {
                // Quantities are Counts times CountFlag, with a CountFlag of 0 counted as 1,
                // grouped per MenuID.
                strCom = "SELECT  MenuName,Nums FROM (";
                //产品列表
                strCom = strCom + "SELECT  ClassID,MenuName,CAST(SUM(Counts* case CountFlag when 0 then 1 else CountFlag end) AS decimal(18, 1)) Nums FROM TBEndConsumList WHERE  inputid in (select inputid FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " AND SettleType<>3 AND EndTime>'" + str + "' AND EndTime<='" + end + "' ) AND (BuyFlag=1 OR BuyFlag=2 OR BuyFlag=5 OR BuyFlag=12 OR BuyFlag=52)  ";
                // The class filter is added to both halves of the union, so it has to be a
                // complete condition on its own.
                strCom = strCom + " AND " + cls;
                strCom += " GROUP BY MenuID";
                strCom += " union all ";
                // BuyFlag 3 lines are listed separately with a suffix on the name, so the same
                // item can appear twice.
                strCom += "SELECT  ClassID,MenuName||'(赠)',CAST(SUM(Counts* case CountFlag when 0 then 1 else CountFlag end) AS decimal(18, 1)) Nums FROM TBEndConsumList WHERE  inputid in (select inputid FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " AND SettleType<>3 AND EndTime>'" + str + "' AND EndTime<='" + end + "' ) AND (BuyFlag=3)  ";
                strCom = strCom + " AND " + cls;
                // The outer query orders the combined rows by ClassID, then MenuName.
                strCom += " GROUP BY MenuID ) ORDER BY ClassID,MenuName";
                DataTable dtList = SqlHelper.ExecuteTables(strCom);
                for (int i = 0; i < dtList.Rows.Count; i++)
                {
                    // Items whose net quantity is zero or below are left out.
                    if (Convert.ToDecimal(dtList.Rows[i]["Nums"]) > 0)
                    {
                        con = con + dtList.Rows[i]["MenuName"].ToString() + "  =  ";
                        con = con + dtList.Rows[i]["Nums"].ToString();
                        con += "|";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return con;
        }

        /// <summary>
        /// Lists the stored shifts of this counter whose EndTime falls on the chosen day, newest
        /// first, with the user's name for the current language in place of UserID; print and undo
        /// are enabled only when rows exist.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                strCom = "SELECT StrTime,EndTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndWork.UserID) UserID FROM TBEndWork WHERE CounterID=" + ParamInfo.COUNTER_ID + " AND SUBSTR(EndTime,1,10)='" + dates.Value.ToString("yyyy-MM-dd") + "' ORDER BY EndTime DESC";
                gvEndWork.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvEndWork.Rows.Count > 0)
                {
                    btnPrint.Enabled = true;
                    btnBack.Enabled = true;
                }
                else
                {
                    btnPrint.Enabled = false;
                    btnBack.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reprints a stored shift from TBEndWork and TBEndWorkList instead of recomputing, so the
        /// lines match what was saved.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected grid row is matched back to TBEndWork by CounterID and EndTime to
                // the second, comparing the first 19 characters of the stored text.
                strCom = "SELECT StrTime,EndTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndWork.UserID) UserID,ConsumPrice,Weijie,Invoice,MoneyB,MoneyU,MoneyD FROM TBEndWork WHERE CounterID=" + ParamInfo.COUNTER_ID + " AND SUBSTR(EndTime,1,19)='" + Convert.ToDateTime(gvEndWork.CurrentRow.Cells["EndTime"].Value).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                DataTable dtEndWork = SqlHelper.ExecuteTables(strCom);
                if (dtEndWork.Rows.Count > 0)
                {
                    // Detail rows are found by the shift's StrTime and printed in ord order, which
                    // btnOK set as fixed 1 to 6 and then running numbers.
                    strCom = "SELECT * FROM TBEndWorkList WHERE CounterID=" + ParamInfo.COUNTER_ID + " AND SUBSTR(StrTime,1,19)='" + Convert.ToDateTime(gvEndWork.CurrentRow.Cells["StrTime"].Value).ToString("yyyy-MM-dd HH:mm:ss") + "' order by ord";
                    DataTable dtEndWorkList = SqlHelper.ExecuteTables(strCom);
                    // 13 fixed slots plus one per detail row. Example: 5 detail rows fill indices
                    // 6 to 10, -- goes to 11, the balances, user and time to 12 to 16 and the item
                    // list to 17, 18 slots in all.
                    string[] strs = new string[13 + dtEndWorkList.Rows.Count];
                    strs[0] = "吧 台 号：" + ParamInfo.COUNTER_ID;
                    strs[1] = "开始时间：" + dtEndWork.Rows[0]["StrTime"].ToString();
                    strs[2] = "结束时间：" + dtEndWork.Rows[0]["EndTime"].ToString();
                    strs[3] = "总开台数：" + dtEndWork.Rows[0]["Invoice"].ToString();
                    strs[4] = "未结总额：" + Convert.ToDecimal(dtEndWork.Rows[0]["Weijie"].ToString()).ToString("0.00"); 
                    strs[5] = "消费总额：" + Convert.ToDecimal(dtEndWork.Rows[0]["ConsumPrice"].ToString()).ToString("0.00"); 
                    int autoID = 6;
                    for (int i = 0; i < dtEndWorkList.Rows.Count; i++)
                    {
                        strs[autoID] = dtEndWorkList.Rows[i]["ItemName"].ToString() + "：" + Convert.ToDecimal(dtEndWorkList.Rows[i]["Price"]).ToString("0.00");
                        autoID++;
                    }
                    strs[autoID] = "--";
                    autoID++;
                    strs[autoID] = "前班结余：" + Convert.ToDecimal(dtEndWork.Rows[0]["MoneyB"].ToString()).ToString("0.00");
                    autoID++;
                    strs[autoID] = "下放金额：" + Convert.ToDecimal(dtEndWork.Rows[0]["MoneyD"].ToString()).ToString("0.00");
                    autoID++;
                    strs[autoID] = "上 交 金 额：" + Convert.ToDecimal(dtEndWork.Rows[0]["MoneyU"].ToString()).ToString("0.00");
                    autoID++;
                    strs[autoID] = "交班员工：" + dtEndWork.Rows[0]["UserID"].ToString();
                    autoID++;
                    strs[autoID] = "打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    autoID++;

                    //打印类型
                    string typeclass = "";
                    // Same class filter as btnOK, built from the current check marks rather than
                    // anything stored with the shift.
                    for (int i = 0; i < tvClass.Nodes.Count; i++)
                    {
                        if (tvClass.Nodes[i].Checked)
                        {
                            typeclass = typeclass + " ClassID=" + tvClass.Nodes[i].Tag.ToString() + " or ";
                        }
                        for (int j = 0; j < tvClass.Nodes[i].Nodes.Count; j++)
                        {
                            if (tvClass.Nodes[i].Nodes[j].Checked)
                            {
                                typeclass = typeclass + " ClassID=" + tvClass.Nodes[i].Nodes[j].Tag.ToString() + " or ";
                            }
                        }
                    }
                    if (typeclass.Length > 0)
                    {
                        typeclass = " (" + typeclass.Substring(0, typeclass.Length - 3) + ") ";
                        strs[autoID] = GetConsumList(typeclass, Convert.ToDateTime(dtEndWork.Rows[0]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(dtEndWork.Rows[0]["EndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        strs[autoID] = "";
                    }
                    // Reprints a single copy whatever cmbPrint shows.
                    this.PrintEndWorkTag(strs);
                }
                else
                {
                    // No header row for that time means nothing is printed.
                    ShowMsg("交班信息有误！请与管理员联系");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Removes the selected shift, but only when it is the latest one for this counter, so the
        /// next loadTodayInfo starts again from the previous shift's end. Both times are compared
        /// in yyyyMMddHHmmss form.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // MAX(EndTime) over all shifts of this counter identifies the only one that may be
                // removed.
                strCom = "SELECT MAX(EndTime) FROM TBEndWork WHERE CounterID=" + ParamInfo.COUNTER_ID;
                object endtime = SqlHelper.ExecuteScalar(strCom);
                if (Convert.ToDateTime(endtime).ToString("yyyyMMddHHmmss") != Convert.ToDateTime(gvEndWork.CurrentRow.Cells["EndTime"].Value).ToString("yyyyMMddHHmmss"))
                {
                    ShowMsg("只能取消最后一次进行的交班信息！");
                    return;
                }
               
                if (MessageBox.Show("您确实要取消当前的交班信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The stored EndTime is stripped of '-', ' ' and ':' so it can be compared
                    // with the compact time whatever separators it was written with.
                    strCom = "DELETE FROM TBEndWork WHERE CounterID=" + ParamInfo.COUNTER_ID +
                        " AND REPLACE(REPLACE(REPLACE(EndTime, '-', ''), ' ', ''),':','')='" + Convert.ToDateTime(endtime).ToString("yyyyMMddHHmmss") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);

                    // Detail rows go by the selected row's StrTime, the key btnOK used when
                    // inserting them.
                    strCom = "DELETE FROM TBEndWorkList WHERE CounterID=" + ParamInfo.COUNTER_ID + " AND REPLACE(REPLACE(REPLACE(StrTime, '-', ''), ' ', ''),':','')='" + Convert.ToDateTime(gvEndWork.CurrentRow.Cells["StrTime"].Value).ToString("yyyyMMddHHmmss") + "'";
                    SqlHelper.ExecuteNonQuery(strCom);

                    // The grid is refreshed with the same query as btnFind so the removed row
                    // disappears.
                    strCom = "SELECT StrTime,EndTime,(SELECT UserName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUserInfo WHERE UserID=TBEndWork.UserID) UserID FROM TBEndWork WHERE CounterID=" + ParamInfo.COUNTER_ID + " AND SUBSTR(EndTime,1,10)='" + dates.Value.ToString("yyyy-MM-dd") + "' ORDER BY EndTime DESC";
                    gvEndWork.DataSource = SqlHelper.ExecuteTables(strCom);

                    if (ParamInfo.LOGIN_GUBUM == 3)
                    {
                        NameValueCollection data = new NameValueCollection();
                        // The remote copy is addressed by VPN_ID and the compact end time, the
                        // same value btnOK placed in var_data.
                        data.Add("end_data", ParamInfo.VPN_ID + "≌" + Convert.ToDateTime(endtime).ToString("yyyyMMddHHmmss"));
                        string outMsg11 = LoadingYun(data, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/DeleteUploadData/0");
                        if (outMsg11 != "")
                        {
                            MessageBox.Show("美食网日结数据同步失败！");
                        }
                    }
                    // Buttons follow the refreshed row count, as in btnFind.
                    if (gvEndWork.Rows.Count > 0)
                    {
                        btnPrint.Enabled = true;
                        btnBack.Enabled = true;
                    }
                    else
                    {
                        btnPrint.Enabled = false;
                        btnBack.Enabled = false;
                    }
                    ShowMsg("交班信息取消成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Third-tab query: recomputes the same totals as loadTodayInfo for the dtDate1 to dtDate2
        /// range and writes them to txtTable1, txtConsumPrice1 and txtList1. It overwrites the
        /// shared fields and dtQita, which imageButton1 then prints; txtWeiJie and the balances on
        /// the first tab are left as they were.
        /// </summary>
        private void imageButton2_Click(object sender, EventArgs e)
        {
            txtTable1.Text = "0.0";
            txtConsumPrice1.Text = "0.0";
            ReceivedCash = 0;
            ReceivedCard = 0;
            ReceivedTicket = 0;
            weixin = 0;
            zhifubao = 0;
            waimai = 0;

            miandan = 0;
            youhui = 0;
            tuidan = 0;
            guazhang = 0;
            
            chongzhi = 0;
            qukuan = 0;
            xianjin = 0; 
            jifen=0;
            
            
            // Same exclusive start and inclusive end as the shift query, taken from the pickers.
            GPParameter[] para = new GPParameter[2];
            para[0] = new GPParameter("@strDate", dtDate1.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            para[1] = new GPParameter("@endDate", dtDate2.Value.ToString("yyyy-MM-dd HH:mm:ss"));

            // Same grouped query as in loadTodayInfo, so both views split the channels the same
            // way.
            strCom = "SELECT SettleType,SUM(ConsumPrice) ConsumPrice,";
            strCom += " SUM(CASE  WHEN SettleType=2 or SettleType=3 or SettleType=5 or SettleType=6 or SettleType=7 THEN 0 ELSE ReceivedCash END) ReceivedCash,";
            strCom += " SUM(ReceivedCard) ReceivedCard,";
            strCom += " SUM(ReceivedTicket) ReceivedTicket,";
            strCom += " SUM(CASE SettleType WHEN 6 THEN ReceivedCash ELSE 0 END) weixin,";
            strCom += " SUM(CASE SettleType WHEN 7 THEN ReceivedCash ELSE 0 END) zhifubao,";
            strCom += " SUM(CASE SettleType WHEN 5 THEN ReceivedCash ELSE 0 END) waimai,";
            strCom += " SUM(CardDisCount+SuiyiDisCount+DJDisCount) CardDisCount, ";
            strCom += " SUM(ReceivedCredit) ReceivedCredit ";
            strCom += "FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " AND EndTime>@strDate AND EndTime<=@endDate ";
            strCom += "GROUP BY SettleType";
            DataTable dataTB2 = SqlHelper.ExecuteTables(strCom, para);
            // Accumulates as in loadTodayInfo; txtConsumPrice1 is the running total, reformatted
            // to one decimal after each row.
            for (int i = 0; i < dataTB2.Rows.Count; i++)
            {
                txtConsumPrice1.Text = Convert.ToDecimal((Convert.ToDecimal(txtConsumPrice1.Text) + Convert.ToDecimal(dataTB2.Rows[i]["ConsumPrice"].ToString()))).ToString("0.0");
                ReceivedCash += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedCash"].ToString());
                ReceivedCard += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedCard"].ToString());
                ReceivedTicket += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedTicket"].ToString());
                weixin += Convert.ToDecimal(dataTB2.Rows[i]["weixin"].ToString());
                zhifubao += Convert.ToDecimal(dataTB2.Rows[i]["zhifubao"].ToString());
                waimai += Convert.ToDecimal(dataTB2.Rows[i]["waimai"].ToString());
                youhui += Convert.ToDecimal(dataTB2.Rows[i]["CardDisCount"].ToString());
                if (dataTB2.Rows[i]["SettleType"].ToString() == "2")
                {
                    miandan += Convert.ToDecimal(dataTB2.Rows[i]["ConsumPrice"].ToString());
                }
                if (dataTB2.Rows[i]["SettleType"].ToString() == "3")
                {
                    tuidan += Convert.ToDecimal(dataTB2.Rows[i]["ConsumPrice"].ToString());
                }
                guazhang += Convert.ToDecimal(dataTB2.Rows[i]["ReceivedCredit"].ToString());
            }

            //去掉撤单
            strCom = "select InputIDP FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " AND SettleType<>3 AND EndTime>@strDate AND EndTime<=@endDate group by InputIDP ";
            // Distinct InputIDP count for the range, shown with the unit suffix.
            txtTable1.Text = SqlHelper.ExecuteTables(strCom, para).Rows.Count + "台";

            // Card figures follow the same remote or local rule as loadTodayInfo, bounded by the
            // picker values.
            if (ParamInfo.LOGIN_GUBUM == 3 && ParamInfo.CHAIN_MEM)
            {
                NameValueCollection data1 = new NameValueCollection();
                string var_data = ParamInfo.VPN_ID + "≌" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "≌" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:ss");
                data1.Add("data", var_data);
                string[] result = LoadingYun(data1, ParamInfo.HTTPS + System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetCardMoneyInfo/0").Split('≌');
                chongzhi = Convert.ToDecimal(result[0]);
                xianjin = Convert.ToDecimal(result[1]);
                jifen = Convert.ToDecimal(result[2]);
                qukuan = Convert.ToDecimal(result[3]);
            }
            else
            {
                //储值卡充值数
                chongzhi = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=1 and Indate>'" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and Indate<='" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'").ToString());
                //储值卡现金总余额
                xianjin = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Amount),0) from TBMenberInfo").ToString());
                //储值卡积分总余额
                jifen = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(Point),0) from TBMenberInfo").ToString());
                //储值卡总取现
                qukuan = Convert.ToDecimal(SqlHelper.ExecuteScalar("select ifnull(sum(AmountInOut),0) from TBCardBusiness where Flag=2 and Indate>'" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and Indate<='" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'").ToString());
            }

            //打印列表
            txtList1.Text = "";
            // Summary lines follow the same order and the same above-zero rule as txtList.
            if (ReceivedCash > 0)
            {
                txtList1.Text = txtList1.Text + "\n   实收现金：" + ReceivedCash.ToString("0.00 元");
            }
            if (ReceivedCard > 0)
            {
                txtList1.Text = txtList1.Text + "\n   会员储值卡结算金额：" + ReceivedCard.ToString("0.00 元");
            }
            if (ReceivedTicket > 0)
            {
                txtList1.Text = txtList1.Text + "\n   会员积分卡结算金额：" + ReceivedTicket.ToString("0.00 元");
            }
            if (weixin > 0)
            {
                txtList1.Text = txtList1.Text + "\n   微信结算金额：" + weixin.ToString("0.00 元");
            }
            if (zhifubao > 0)
            {
                txtList1.Text = txtList1.Text + "\n   支付宝结算金额：" + zhifubao.ToString("0.00 元");
            }
            if (waimai > 0)
            {
                txtList1.Text = txtList1.Text + "\n   外卖平台在线支付：" + waimai.ToString("0.00 元");
            }

            strCom = "SELECT  SUM(ReceivedIC) ReceivedIC,ICCardNO ";
            strCom += "FROM TBCheckIn WHERE IsSettle=1 AND EndCounterID=" + ParamInfo.COUNTER_ID + " and (SettleType=0 or SettleType=1 or SettleType=4) AND EndTime>@strDate AND EndTime<=@endDate ";
            strCom += "GROUP BY ICCardNO";
            // Replaces dtQita, so a later btnOK would read these rows unless loadTodayInfo runs
            // again, which selecting the first tab does.
            dtQita = SqlHelper.ExecuteTables(strCom, para);
            for (int i = 0; i < dtQita.Rows.Count; i++)
            {
                if (Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]) > 0)
                {
                    txtList1.Text = txtList1.Text + "\n   " + dtQita.Rows[i]["ICCardNO"].ToString() + "：" + Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]).ToString("0.00 元");
                }
            }

            if (youhui > 0)
            {
                txtList1.Text = txtList1.Text + "\n   优惠金额：" + youhui.ToString("0.00 元");
            }
            if (miandan > 0)
            {
                txtList1.Text = txtList1.Text + "\n   免单金额：" + miandan.ToString("0.00 元");
            }
            if (tuidan > 0)
            {
                txtList1.Text = txtList1.Text + "\n   退单金额：" + tuidan.ToString("0.00 元");
            }
            if (guazhang > 0)
            {
                txtList1.Text = txtList1.Text + "\n   挂账金额：" + guazhang.ToString("0.00 元");
            }

            txtList1.Text = txtList1.Text + "\n";
            if (chongzhi > 0)
            {
                txtList1.Text = txtList1.Text + "\n   会员卡充值总额：" + chongzhi.ToString("0.00 元");
            }
            if (qukuan > 0)
            {
                txtList1.Text = txtList1.Text + "\n   会员卡取现总额：" + qukuan.ToString("0.00 元");
            }
            if (xianjin > 0)
            {
                txtList1.Text = txtList1.Text + "\n   会员卡现金总余额：" + xianjin.ToString("0.00 元");
            }
            if (jifen > 0)
            {
                txtList1.Text = txtList1.Text + "\n   会员卡积分总余额：" + jifen.ToString("0.00 元");
            }
        }

        /// <summary>
        /// Prints the third tab's figures with the same slot layout as btnOK, once and without
        /// saving anything. It relies on imageButton2 having filled the shared fields and dtQita.
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            //打印类型
            string typeclass = "";
            for (int i = 0; i < tvClass.Nodes.Count; i++)
            {
                if (tvClass.Nodes[i].Checked)
                {
                    typeclass = typeclass + " ClassID=" + tvClass.Nodes[i].Tag.ToString() + " or ";
                }
                for (int j = 0; j < tvClass.Nodes[i].Nodes.Count; j++)
                {
                    if (tvClass.Nodes[i].Nodes[j].Checked)
                    {
                        typeclass = typeclass + " ClassID=" + tvClass.Nodes[i].Nodes[j].Tag.ToString() + " or ";
                    }
                }
            }
            // 28 fixed slots plus one per dtQita row, in the same order as the receipt in btnOK.
            string[] strs = new string[28+dtQita.Rows.Count];
            strs[0] = "吧 台 号：" + ParamInfo.COUNTER_ID;
            strs[1] = "开始时间：" + dtDate1.Value.ToString("yyyy-MM-dd HH:mm:ss");
            strs[2] = "结束时间：" + dtDate2.Value.ToString("yyyy-MM-dd HH:mm:ss");
            strs[3] = "总开台数：" + txtTable1.Text;
            // The unsettled total comes from the first tab, not from the chosen range.
            strs[4] = "未结总额：" + txtWeiJie.Text; 
            strs[5] = "消费总额：" + txtConsumPrice1.Text;
            if (ReceivedCash > 0)
            {
                strs[6] = "实收现金：" + ReceivedCash.ToString("0.00");
            }
            if (ReceivedCard > 0)
            {
                strs[7] = "会员储值卡结算金额：" + ReceivedCard.ToString("0.00");
            }
            if (ReceivedTicket > 0)
            {
                strs[8] = "会员积分卡结算金额：" + ReceivedTicket.ToString("0.00");
            }
            if (weixin > 0)
            {
                strs[9] = "微信结算金额：" + weixin.ToString("0.00");
            }
            if (zhifubao > 0)
            {
                strs[10] = "支付宝结算金额：" + zhifubao.ToString("0.00");
            }
            if (waimai > 0)
            {
                strs[11] = "外卖平台在线支付：" + waimai.ToString("0.00");
            }
            int autoID2 = 12;
            for (int i = 0; i < dtQita.Rows.Count; i++)
            {
                if (Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]) > 0)
                {
                    strs[autoID2] = dtQita.Rows[i]["ICCardNO"].ToString() + "：" + Convert.ToDecimal(dtQita.Rows[i]["ReceivedIC"]).ToString("0.00");
                }
                autoID2++;
            }
            if (youhui > 0)
            {
                strs[autoID2] = "优惠金额：" + youhui.ToString("0.00"); 
            }
            autoID2++;
            if (miandan > 0)
            {
                strs[autoID2] = "免单金额：" + miandan.ToString("0.00");
            }
            autoID2++;
            if (tuidan > 0)
            {
                strs[autoID2] = "退单金额：" + tuidan.ToString("0.00");
            }
            autoID2++;
            if (guazhang > 0)
            {
                strs[autoID2] = "挂账金额：" + guazhang.ToString("0.00"); 
            }
            autoID2++;
            strs[autoID2] = "--"; 
            autoID2++;
            int youkp = 0;
            if (chongzhi > 0)
            {
                youkp = 1;
                strs[autoID2] = "会员卡充值总额：" + chongzhi.ToString("0.00");
            }
            autoID2++;
            if (qukuan > 0)
            {
                youkp = 1;
                strs[autoID2] = "会员卡取现总额：" + qukuan.ToString("0.00");
            }
            autoID2++;
            if (xianjin > 0)
            {
                youkp = 1;
                strs[autoID2] = "会员卡现金总余额：" + xianjin.ToString("0.00");
            }
            autoID2++;
            if (jifen > 0)
            {
                youkp = 1;
                strs[autoID2] = "会员卡积分总余额：" + jifen.ToString("0.00");  
            }
            autoID2++;
            if (youkp == 1)
            {
                strs[autoID2] = "--";
                autoID2++;
            }
            else
            {
                strs[autoID2] = "||";
                autoID2++;
            }
            // The opening balance, amount left and amount handed over are the first tab's values.
            strs[autoID2] = "前班结余：" + txtMoneyB.Text;
            autoID2++;
            if (txtMoneyD.Text.Trim() == "")
            {
                strs[autoID2] = "下放金额：0.0";
            }
            else
            {
                strs[autoID2] = "下放金额：" + txtMoneyD.Text;
            }
            autoID2++;
            strs[autoID2] = "上 交 金 额：" + txtMoneyU.Text;
            autoID2++;
            strs[autoID2] = "交班员工：" + ParamInfo.USER_NAME;
            autoID2++;
            strs[autoID2] = "打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            autoID2++;

            if (typeclass.Length > 0)
            {
                typeclass = " (" + typeclass.Substring(0, typeclass.Length - 3) + ") ";
                strs[autoID2] = GetConsumList(typeclass, dtDate1.Value.ToString("yyyy-MM-dd HH:mm:ss"), dtDate2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                strs[autoID2] = "";
            }

            // One copy only.
            this.PrintEndWorkTag(strs);
        }

        /// <summary>
        /// Moving to any tab other than the first needs AdminPW to return OK, except when USER_ID
        /// is 0000; a refusal sends the user back to the first tab. Returning to the first tab
        /// reloads the shift through loadTodayInfo.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex > 0 && ParamInfo.USER_ID != "0000")
            {
                AdminPW frm = new AdminPW();
                if (!(frm.ShowDialog() == DialogResult.OK))
                {
                    // Setting SelectedIndex here raises this handler again, which reloads the
                    // shift; the check below then runs loadTodayInfo once more.
                    tabControl1.SelectedIndex = 0;
                }
            }
            if (tabControl1.SelectedIndex == 0)
            {
                this.loadTodayInfo();
            }
        }

        /// <summary>
        /// Opens frmSMS modally.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmSMS SMSInfo = new frmSMS();
            SMSInfo.ShowDialog();
        }

        /// <summary>
        /// Frees the designer components before the base form is disposed.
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
        /// Designer layout: three tabs for the current shift, history and date-range views, with
        /// the category tree and copy selector outside them. It also wires the events for every
        /// handler above, including txtMoneyD's TextChanged and KeyPress and the cmbPrint items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndWork));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new TortaVo.Common.Controls.ImageButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtList = new System.Windows.Forms.RichTextBox();
            this.chkSMS = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lbSMS = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMoneyU = new System.Windows.Forms.Label();
            this.txtMoneyB = new System.Windows.Forms.Label();
            this.lbMoneyB = new System.Windows.Forms.Label();
            this.txtMoneyD = new TortaVo.Common.Controls.NumTextBox();
            this.btnCancel = new TortaVo.Common.Controls.ImageButton();
            this.txtTable = new System.Windows.Forms.Label();
            this.lbMoneyD = new System.Windows.Forms.Label();
            this.lbMoneyU = new System.Windows.Forms.Label();
            this.txtWeiJie = new System.Windows.Forms.Label();
            this.lbInvoice = new System.Windows.Forms.Label();
            this.lbDate1 = new System.Windows.Forms.Label();
            this.txtEndDate = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtConsumPrice = new System.Windows.Forms.Label();
            this.lbConsumPrice = new System.Windows.Forms.Label();
            this.txtStrDate = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnPrint = new TortaVo.Common.Controls.ImageButton();
            this.btnBack = new TortaVo.Common.Controls.ImageButton();
            this.btnFind = new TortaVo.Common.Controls.ImageButton();
            this.gvEndWork = new System.Windows.Forms.DataGridView();
            this.dates = new System.Windows.Forms.DateTimePicker();
            this.lbDates = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtList1 = new System.Windows.Forms.RichTextBox();
            this.txtTable1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtConsumPrice1 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.imageButton1 = new TortaVo.Common.Controls.ImageButton();
            this.imageButton2 = new TortaVo.Common.Controls.ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtDate1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbPrint = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvClass = new System.Windows.Forms.TreeView();
            this.StrTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEndWork)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(222, 388);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 48);
            this.btnOK.TabIndex = 149;
            this.btnOK.Text = "确认交班";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 30);
            this.tabControl1.Location = new System.Drawing.Point(196, 3);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(20, 3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(431, 484);
            this.tabControl1.TabIndex = 150;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.chkSMS);
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.lbSMS);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txtMoneyU);
            this.tabPage1.Controls.Add(this.txtMoneyB);
            this.tabPage1.Controls.Add(this.lbMoneyB);
            this.tabPage1.Controls.Add(this.txtMoneyD);
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.txtTable);
            this.tabPage1.Controls.Add(this.lbMoneyD);
            this.tabPage1.Controls.Add(this.lbMoneyU);
            this.tabPage1.Controls.Add(this.txtWeiJie);
            this.tabPage1.Controls.Add(this.lbInvoice);
            this.tabPage1.Controls.Add(this.lbDate1);
            this.tabPage1.Controls.Add(this.txtEndDate);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.txtConsumPrice);
            this.tabPage1.Controls.Add(this.lbConsumPrice);
            this.tabPage1.Controls.Add(this.txtStrDate);
            this.tabPage1.Controls.Add(this.lbDate);
            this.tabPage1.Controls.Add(this.btnOK);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(423, 446);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "当前交班信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtList);
            this.panel1.Location = new System.Drawing.Point(14, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 273);
            this.panel1.TabIndex = 228;
            // 
            // txtList
            // 
            this.txtList.BackColor = System.Drawing.Color.White;
            this.txtList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtList.Location = new System.Drawing.Point(0, 0);
            this.txtList.Name = "txtList";
            this.txtList.ReadOnly = true;
            this.txtList.Size = new System.Drawing.Size(391, 271);
            this.txtList.TabIndex = 152;
            this.txtList.Text = "";
            // 
            // chkSMS
            // 
            this.chkSMS.AutoSize = true;
            this.chkSMS.Location = new System.Drawing.Point(8, 388);
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.Size = new System.Drawing.Size(144, 16);
            this.chkSMS.TabIndex = 182;
            this.chkSMS.Text = "给股东发送营业额短信";
            this.chkSMS.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(7, 424);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 181;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "什么是短信发送？";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbSMS
            // 
            this.lbSMS.AutoSize = true;
            this.lbSMS.ForeColor = System.Drawing.Color.Red;
            this.lbSMS.Location = new System.Drawing.Point(7, 407);
            this.lbSMS.Name = "lbSMS";
            this.lbSMS.Size = new System.Drawing.Size(131, 12);
            this.lbSMS.TabIndex = 180;
            this.lbSMS.Text = "可发送的短信个数 0 个";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Silver;
            this.label14.Location = new System.Drawing.Point(7, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(410, 1);
            this.label14.TabIndex = 179;
            // 
            // txtMoneyU
            // 
            this.txtMoneyU.AutoSize = true;
            this.txtMoneyU.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMoneyU.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyU.Location = new System.Drawing.Point(322, 347);
            this.txtMoneyU.Name = "txtMoneyU";
            this.txtMoneyU.Size = new System.Drawing.Size(37, 23);
            this.txtMoneyU.TabIndex = 173;
            this.txtMoneyU.Text = "0.0";
            // 
            // txtMoneyB
            // 
            this.txtMoneyB.AutoSize = true;
            this.txtMoneyB.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyB.Location = new System.Drawing.Point(70, 355);
            this.txtMoneyB.Name = "txtMoneyB";
            this.txtMoneyB.Size = new System.Drawing.Size(23, 12);
            this.txtMoneyB.TabIndex = 153;
            this.txtMoneyB.Text = "0.0";
            // 
            // lbMoneyB
            // 
            this.lbMoneyB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoneyB.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyB.Location = new System.Drawing.Point(3, 350);
            this.lbMoneyB.Name = "lbMoneyB";
            this.lbMoneyB.Size = new System.Drawing.Size(70, 23);
            this.lbMoneyB.TabIndex = 152;
            this.lbMoneyB.Text = "前班结余：";
            this.lbMoneyB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMoneyD
            // 
            this.txtMoneyD.ForeColor = System.Drawing.Color.Red;
            this.txtMoneyD.Location = new System.Drawing.Point(184, 350);
            this.txtMoneyD.Name = "txtMoneyD";
            this.txtMoneyD.Size = new System.Drawing.Size(57, 21);
            this.txtMoneyD.TabIndex = 171;
            this.txtMoneyD.Text = "0";
            this.txtMoneyD.TextChanged += new System.EventHandler(this.txtMoneyD_TextChanged);
            this.txtMoneyD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoneyD_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(326, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 48);
            this.btnCancel.TabIndex = 156;
            this.btnCancel.Text = "取消交班";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtTable
            // 
            this.txtTable.AutoSize = true;
            this.txtTable.ForeColor = System.Drawing.Color.Red;
            this.txtTable.Location = new System.Drawing.Point(238, 51);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(23, 12);
            this.txtTable.TabIndex = 175;
            this.txtTable.Text = "0台";
            // 
            // lbMoneyD
            // 
            this.lbMoneyD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoneyD.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyD.Location = new System.Drawing.Point(120, 348);
            this.lbMoneyD.Name = "lbMoneyD";
            this.lbMoneyD.Size = new System.Drawing.Size(65, 23);
            this.lbMoneyD.TabIndex = 170;
            this.lbMoneyD.Text = "下放金额：";
            this.lbMoneyD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMoneyU
            // 
            this.lbMoneyU.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMoneyU.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbMoneyU.Location = new System.Drawing.Point(244, 349);
            this.lbMoneyU.Name = "lbMoneyU";
            this.lbMoneyU.Size = new System.Drawing.Size(84, 23);
            this.lbMoneyU.TabIndex = 172;
            this.lbMoneyU.Text = "上交现金：";
            this.lbMoneyU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWeiJie
            // 
            this.txtWeiJie.AutoSize = true;
            this.txtWeiJie.ForeColor = System.Drawing.Color.Red;
            this.txtWeiJie.Location = new System.Drawing.Point(355, 51);
            this.txtWeiJie.Name = "txtWeiJie";
            this.txtWeiJie.Size = new System.Drawing.Size(23, 12);
            this.txtWeiJie.TabIndex = 177;
            this.txtWeiJie.Text = "0.0";
            // 
            // lbInvoice
            // 
            this.lbInvoice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInvoice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbInvoice.Location = new System.Drawing.Point(166, 46);
            this.lbInvoice.Name = "lbInvoice";
            this.lbInvoice.Size = new System.Drawing.Size(75, 23);
            this.lbInvoice.TabIndex = 174;
            this.lbInvoice.Text = "总开台数：";
            this.lbInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDate1
            // 
            this.lbDate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDate1.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDate1.Location = new System.Drawing.Point(245, 21);
            this.lbDate1.Name = "lbDate1";
            this.lbDate1.Size = new System.Drawing.Size(34, 12);
            this.lbDate1.TabIndex = 154;
            this.lbDate1.Text = "至";
            this.lbDate1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEndDate
            // 
            this.txtEndDate.ForeColor = System.Drawing.Color.Red;
            this.txtEndDate.Location = new System.Drawing.Point(282, 20);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(140, 12);
            this.txtEndDate.TabIndex = 153;
            this.txtEndDate.Text = "2011-05-16 16:30:30";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.DarkGreen;
            this.label13.Location = new System.Drawing.Point(254, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 23);
            this.label13.TabIndex = 176;
            this.label13.Text = "未结总金额：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConsumPrice
            // 
            this.txtConsumPrice.AutoSize = true;
            this.txtConsumPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtConsumPrice.ForeColor = System.Drawing.Color.Red;
            this.txtConsumPrice.Location = new System.Drawing.Point(88, 51);
            this.txtConsumPrice.Name = "txtConsumPrice";
            this.txtConsumPrice.Size = new System.Drawing.Size(26, 12);
            this.txtConsumPrice.TabIndex = 155;
            this.txtConsumPrice.Text = "0.0";
            // 
            // lbConsumPrice
            // 
            this.lbConsumPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbConsumPrice.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbConsumPrice.Location = new System.Drawing.Point(6, 45);
            this.lbConsumPrice.Name = "lbConsumPrice";
            this.lbConsumPrice.Size = new System.Drawing.Size(90, 23);
            this.lbConsumPrice.TabIndex = 154;
            this.lbConsumPrice.Text = "消费总金额：";
            this.lbConsumPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStrDate
            // 
            this.txtStrDate.ForeColor = System.Drawing.Color.Red;
            this.txtStrDate.Location = new System.Drawing.Point(105, 20);
            this.txtStrDate.Name = "txtStrDate";
            this.txtStrDate.Size = new System.Drawing.Size(144, 12);
            this.txtStrDate.TabIndex = 152;
            this.txtStrDate.Text = "2011-05-16 16:30:30";
            // 
            // lbDate
            // 
            this.lbDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDate.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbDate.Location = new System.Drawing.Point(12, 16);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(96, 23);
            this.lbDate.TabIndex = 151;
            this.lbDate.Text = "当前班次时间：";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.tabPage2.Controls.Add(this.gvEndWork);
            this.tabPage2.Controls.Add(this.btnPrint);
            this.tabPage2.Controls.Add(this.btnBack);
            this.tabPage2.Controls.Add(this.btnFind);
            this.tabPage2.Controls.Add(this.dates);
            this.tabPage2.Controls.Add(this.lbDates);
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(423, 446);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "历史交班信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(261, 11);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(67, 25);
            this.btnPrint.TabIndex = 167;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBack.BackgroundImage")));
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.Enabled = false;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Location = new System.Drawing.Point(339, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(73, 25);
            this.btnBack.TabIndex = 166;
            this.btnBack.Text = "取消交班";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFind.BackgroundImage")));
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(184, 12);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(71, 25);
            this.btnFind.TabIndex = 165;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // gvEndWork
            // 
            this.gvEndWork.AllowUserToAddRows = false;
            this.gvEndWork.AllowUserToDeleteRows = false;
            this.gvEndWork.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvEndWork.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvEndWork.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvEndWork.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvEndWork.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StrTime,
            this.EndTime,
            this.UserID,
            this.AutoCol});
            this.gvEndWork.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvEndWork.EnableHeadersVisualStyles = false;
            this.gvEndWork.Location = new System.Drawing.Point(3, 46);
            this.gvEndWork.MultiSelect = false;
            this.gvEndWork.Name = "gvEndWork";
            this.gvEndWork.ReadOnly = true;
            this.gvEndWork.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvEndWork.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvEndWork.RowTemplate.Height = 23;
            this.gvEndWork.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvEndWork.Size = new System.Drawing.Size(419, 390);
            this.gvEndWork.TabIndex = 164;
            // 
            // dates
            // 
            this.dates.CustomFormat = "yyyy-MM-dd";
            this.dates.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dates.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dates.Location = new System.Drawing.Point(80, 14);
            this.dates.Name = "dates";
            this.dates.Size = new System.Drawing.Size(98, 21);
            this.dates.TabIndex = 162;
            // 
            // lbDates
            // 
            this.lbDates.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDates.Location = new System.Drawing.Point(3, 13);
            this.lbDates.Name = "lbDates";
            this.lbDates.Size = new System.Drawing.Size(71, 23);
            this.lbDates.TabIndex = 161;
            this.lbDates.Text = "交班日期";
            this.lbDates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.txtTable1);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.txtConsumPrice1);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.imageButton1);
            this.tabPage3.Controls.Add(this.imageButton2);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.dtDate2);
            this.tabPage3.Controls.Add(this.dtDate1);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Location = new System.Drawing.Point(4, 34);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(423, 446);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "月结管理";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtList1);
            this.panel2.Location = new System.Drawing.Point(17, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(386, 320);
            this.panel2.TabIndex = 231;
            // 
            // txtList1
            // 
            this.txtList1.BackColor = System.Drawing.Color.White;
            this.txtList1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtList1.Location = new System.Drawing.Point(0, 0);
            this.txtList1.Name = "txtList1";
            this.txtList1.ReadOnly = true;
            this.txtList1.Size = new System.Drawing.Size(384, 318);
            this.txtList1.TabIndex = 152;
            this.txtList1.Text = "";
            // 
            // txtTable1
            // 
            this.txtTable1.AutoSize = true;
            this.txtTable1.ForeColor = System.Drawing.Color.Red;
            this.txtTable1.Location = new System.Drawing.Point(241, 90);
            this.txtTable1.Name = "txtTable1";
            this.txtTable1.Size = new System.Drawing.Size(23, 12);
            this.txtTable1.TabIndex = 192;
            this.txtTable1.Text = "0台";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.DarkGreen;
            this.label10.Location = new System.Drawing.Point(169, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 23);
            this.label10.TabIndex = 191;
            this.label10.Text = "总开台数：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConsumPrice1
            // 
            this.txtConsumPrice1.AutoSize = true;
            this.txtConsumPrice1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtConsumPrice1.ForeColor = System.Drawing.Color.Red;
            this.txtConsumPrice1.Location = new System.Drawing.Point(91, 90);
            this.txtConsumPrice1.Name = "txtConsumPrice1";
            this.txtConsumPrice1.Size = new System.Drawing.Size(26, 12);
            this.txtConsumPrice1.TabIndex = 190;
            this.txtConsumPrice1.Text = "0.0";
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.ForeColor = System.Drawing.Color.DarkGreen;
            this.label25.Location = new System.Drawing.Point(9, 84);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 23);
            this.label25.TabIndex = 188;
            this.label25.Text = "消费总金额：";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = System.Drawing.Color.Transparent;
            this.imageButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.BackgroundImage")));
            this.imageButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageButton1.FlatAppearance.BorderSize = 0;
            this.imageButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.imageButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.imageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageButton1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imageButton1.ForeColor = System.Drawing.Color.White;
            this.imageButton1.Location = new System.Drawing.Point(336, 34);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(67, 25);
            this.imageButton1.TabIndex = 187;
            this.imageButton1.Text = "打印";
            this.imageButton1.UseVisualStyleBackColor = true;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // imageButton2
            // 
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            this.imageButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imageButton2.BackgroundImage")));
            this.imageButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageButton2.FlatAppearance.BorderSize = 0;
            this.imageButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.imageButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.imageButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.imageButton2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imageButton2.ForeColor = System.Drawing.Color.White;
            this.imageButton2.Location = new System.Drawing.Point(243, 34);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.Size = new System.Drawing.Size(71, 25);
            this.imageButton2.TabIndex = 186;
            this.imageButton2.Text = "查询";
            this.imageButton2.UseVisualStyleBackColor = true;
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 19);
            this.label1.TabIndex = 185;
            this.label1.Text = "结束时间";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate2.Location = new System.Drawing.Point(67, 48);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new System.Drawing.Size(153, 21);
            this.dtDate2.TabIndex = 184;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate1.Location = new System.Drawing.Point(67, 21);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new System.Drawing.Size(153, 21);
            this.dtDate1.TabIndex = 183;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 19);
            this.label2.TabIndex = 182;
            this.label2.Text = "开始时间";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 457);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 158;
            this.label12.Text = "打印数量";
            // 
            // cmbPrint
            // 
            this.cmbPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint.FormattingEnabled = true;
            this.cmbPrint.Items.AddRange(new object[] {
            "0张",
            "1张",
            "2张",
            "3张"});
            this.cmbPrint.Location = new System.Drawing.Point(69, 453);
            this.cmbPrint.Name = "cmbPrint";
            this.cmbPrint.Size = new System.Drawing.Size(114, 20);
            this.cmbPrint.TabIndex = 157;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvClass);
            this.groupBox1.Location = new System.Drawing.Point(2, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 438);
            this.groupBox1.TabIndex = 158;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "同时打印商品销售明细";
            // 
            // tvClass
            // 
            this.tvClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvClass.CheckBoxes = true;
            this.tvClass.ItemHeight = 30;
            this.tvClass.Location = new System.Drawing.Point(6, 20);
            this.tvClass.Name = "tvClass";
            this.tvClass.Size = new System.Drawing.Size(175, 412);
            this.tvClass.TabIndex = 2;
            // 
            // StrTime
            // 
            this.StrTime.DataPropertyName = "StrTime";
            this.StrTime.HeaderText = "开始时间";
            this.StrTime.Name = "StrTime";
            this.StrTime.ReadOnly = true;
            this.StrTime.Width = 140;
            // 
            // EndTime
            // 
            this.EndTime.DataPropertyName = "EndTime";
            this.EndTime.HeaderText = "结束时间";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.Width = 140;
            // 
            // UserID
            // 
            this.UserID.DataPropertyName = "UserID";
            this.UserID.HeaderText = "交班员工";
            this.UserID.Name = "UserID";
            this.UserID.ReadOnly = true;
            this.UserID.Width = 110;
            // 
            // AutoCol
            // 
            this.AutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AutoCol.HeaderText = "";
            this.AutoCol.Name = "AutoCol";
            this.AutoCol.ReadOnly = true;
            // 
            // EndWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 485);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbPrint);
            this.Name = "EndWork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日结/月结管理";
            this.Load += new System.EventHandler(this.EndWork_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvEndWork)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
