using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 电话外卖：按来电号码带出外卖客户（TBTakeAway），点菜后下单。
    /// 下单即结账（货到付款，现金）：写入 TBCheckIn、TBEndConsumList、TBWaimaiList（已完成）并累计 TBTakeAway，打印结账单和厨房单。
    /// </summary>
    public class TakeAway : BaseForm
    {
        #region 控件
        private Label lbTel;
        private TextBox txtTel;
        private Label lbName;
        private TextBox txtName;
        private Button btnFind;
        private Button btnAddTel;
        private Label lbAdd;
        private TextBox txtAdd;
        private Label lbInfo;
        private Label lbID;
        private TextBox txtID;
        private Label lbNum;
        private NumTextBox txtNum;
        private Button btnAdd;
        private DataGridView gvList;
        private DataGridView gvConsum;
        private Label lbMemo;
        private TextBox txtMemo;
        private Label lbTotal;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 点菜明细
        /// </summary>
        private DataTable dtConsum;
        private int strFlag = 0;

        public TakeAway(string tel)
        {
            InitializeComponent();
            txtTel.Text = tel;
        }

        private static string EscapeQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void TakeAway_Load(object sender, EventArgs e)
        {
            try
            {
                strFlag = 1;
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
                foreach (DataGridViewColumn col in gvConsum.Columns)
                {
                    col.Visible = col.Name == "MenuName" || col.Name == "SPrice" || col.Name == "Counts" || col.Name == "Price" || col.Name == "UnitName";
                }
                gvConsum.Columns["MenuName"].HeaderText = "菜品名称";
                gvConsum.Columns["SPrice"].HeaderText = "单价";
                gvConsum.Columns["Counts"].HeaderText = "数量";
                gvConsum.Columns["Price"].HeaderText = "金额";
                gvConsum.Columns["UnitName"].HeaderText = "单位";
                GetMenuList("");
                GetCustomer();
                strFlag = 0;
                if (txtTel.Text.Trim() == "") txtTel.Focus(); else txtID.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 按电话带出外卖客户
        /// </summary>
        private void GetCustomer()
        {
            lbInfo.Text = "";
            if (txtTel.Text.Trim() == "") return;
            DataTable dt = SqlHelper.ExecuteTables("SELECT Adds,Price,Counts FROM TBTakeAway WHERE Tel=@Tel", new GPParameter[] { new GPParameter("@Tel", txtTel.Text.Trim()) });
            if (dt.Rows.Count == 0)
            {
                lbInfo.Text = "新客户";
                return;
            }
            txtAdd.Text = dt.Rows[0]["Adds"].ToString();
            lbInfo.Text = "外卖" + dt.Rows[0]["Counts"].ToString() + "次，累计￥" + Convert.ToDecimal("0" + dt.Rows[0]["Price"].ToString()).ToString("0.0");
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetCustomer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAddTel_Click(object sender, EventArgs e)
        {
            new AddTel().ShowDialog();
            btnFind_Click(sender, e);
        }

        private void CreateConsumTable()
        {
            dtConsum = new DataTable();
            string[] cols = new string[] { "States", "MenuID", "MenuName", "BuyFlag", "BuyFlagName", "UnitName", "ClassName", "InUser", "UnitID", "ClassID", "Rate", "PlaceID", "InFlag", "Memos", "TargetID", "OrderNo", "IsStock", "MenuType", "CountFlag", "IsDiscount" };
            foreach (string col in cols)
            {
                dtConsum.Columns.Add(col, typeof(string));
            }
            dtConsum.Columns.Add("SPrice", typeof(decimal));
            dtConsum.Columns.Add("Counts", typeof(decimal));
            dtConsum.Columns.Add("Price", typeof(decimal));
            dtConsum.Columns.Add("CPrice", typeof(decimal));
            dtConsum.Columns.Add("MPrice", typeof(decimal));
            dtConsum.Columns.Add("InDate", typeof(DateTime));
        }

        private void GetMenuList(string menuId)
        {
            string queryId = EscapeQuote(menuId);
            strCom = "SELECT MenuID MenuID0,MenuName0,UnitName0,SPrice SPrice0,Stock Stock0,IsSale IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,ClassName0,IsCompo IsCompo0,IsDiscount IsDiscount0 " +
                " FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 AND (MenuID LIKE '%" + queryId + "%' OR QueryID LIKE '%" + queryId + "%') ORDER BY COrderID,OrderID";
            gvList.DataSource = SqlHelper.ExecuteTables(strCom);
            foreach (DataGridViewColumn col in gvList.Columns)
            {
                col.Visible = col.Name == "MenuID0" || col.Name == "MenuName0" || col.Name == "SPrice0" || col.Name == "UnitName0";
            }
            gvList.Columns["MenuID0"].HeaderText = "编码";
            gvList.Columns["MenuName0"].HeaderText = "菜品名称";
            gvList.Columns["SPrice0"].HeaderText = "单价";
            gvList.Columns["UnitName0"].HeaderText = "单位";
            if (gvList.Rows.Count > 0)
            {
                gvList.Rows[0].Selected = true;
            }
        }

        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (strFlag == 1) return;
                GetMenuList(txtID.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && gvList.SelectedRows.Count > 0)
            {
                int index = gvList.SelectedRows[0].Index + (e.KeyCode == Keys.Up ? -1 : 1);
                if (index >= 0 && index < gvList.Rows.Count)
                {
                    gvList.Rows[index].Selected = true;
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                txtNum.Focus();
                txtNum.Select(0, txtNum.Text.Length);
            }
        }

        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnAdd_Click(sender, e);
            }
        }

        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            btnAdd_Click(sender, e);
        }

        /// <summary>
        /// 把选中的菜品加入外卖单
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvList.SelectedRows.Count == 0)
                {
                    ShowMsg("请选择要增加的商品信息！");
                    txtID.Focus();
                    return;
                }
                decimal num;
                if (!decimal.TryParse(txtNum.Text.Trim(), out num) || num <= 0)
                {
                    ShowMsg("请正确输入要增加的商品数量！");
                    txtNum.Focus();
                    txtNum.Select(0, txtNum.Text.Length);
                    return;
                }
                DataGridViewRow row = gvList.SelectedRows[0];
                if (row.Cells["IsGuqing0"].Value.ToString() == "0")
                {
                    ShowMsg("因此产品已沽清，暂停销售！");
                    return;
                }
                if (row.Cells["IsStock0"].Value.ToString() == "1" && Convert.ToDecimal(row.Cells["Stock0"].Value.ToString()) <= 0)
                {
                    if (MessageBox.Show("库存不足，是否要进行销售？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                DataRow dr = dtConsum.NewRow();
                dr["States"] = "已点";
                dr["MenuID"] = row.Cells["MenuID0"].Value.ToString();
                dr["MenuName"] = row.Cells["MenuName0"].Value.ToString();
                dr["SPrice"] = row.Cells["SPrice0"].Value.ToString();
                dr["Counts"] = num;
                dr["Price"] = Convert.ToDecimal(dr["SPrice"]) * num;
                dr["BuyFlag"] = "6";
                dr["BuyFlagName"] = "外卖";
                dr["UnitName"] = row.Cells["UnitName0"].Value.ToString();
                dr["ClassName"] = row.Cells["ClassName0"].Value.ToString();
                dr["InDate"] = gf.GetServerTime();
                dr["InUser"] = ParamInfo.USER_NAME;
                dr["UnitID"] = row.Cells["UnitID0"].Value.ToString();
                dr["ClassID"] = row.Cells["ClassID0"].Value.ToString();
                dr["CPrice"] = row.Cells["CPrice0"].Value.ToString();
                dr["MPrice"] = row.Cells["MPrice0"].Value.ToString();
                dr["Rate"] = row.Cells["Rate0"].Value.ToString();
                string[] placeIDs = row.Cells["PlaceID0"].Value.ToString().Split(',');
                dr["PlaceID"] = placeIDs.Length > 1 ? ParamInfo.PLACE_ID : placeIDs[0];
                dr["InFlag"] = "1";
                dr["Memos"] = "";
                dr["TargetID"] = "";
                dr["OrderNo"] = "0";
                dr["IsStock"] = row.Cells["IsStock0"].Value.ToString();
                dr["MenuType"] = row.Cells["IsCompo0"].Value.ToString();
                dr["CountFlag"] = "1";
                dr["IsDiscount"] = row.Cells["IsDiscount0"].Value.ToString();
                dtConsum.Rows.Add(dr);
                SumPrice();
                txtNum.Text = "1";
                txtID.Focus();
                txtID.SelectAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gvConsum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && gvConsum.CurrentRow != null)
            {
                dtConsum.Rows.RemoveAt(gvConsum.CurrentRow.Index);
                SumPrice();
            }
        }

        private decimal SumPrice()
        {
            decimal total = 0;
            for (int i = 0; i < dtConsum.Rows.Count; i++)
            {
                total += Convert.ToDecimal(dtConsum.Rows[i]["Price"]);
            }
            lbTotal.Text = "合计：" + total.ToString("0.0");
            return total;
        }

        /// <summary>
        /// 下单：货到付款（现金）结账
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string tel = txtTel.Text.Trim();
                if (tel == "")
                {
                    ShowMsg("请输入电话号码！");
                    txtTel.Focus();
                    return;
                }
                if (txtAdd.Text.Trim() == "")
                {
                    ShowMsg("请输入送餐地址！");
                    txtAdd.Focus();
                    return;
                }
                if (dtConsum.Rows.Count == 0)
                {
                    ShowMsg("未发现新增的菜品信息！");
                    txtID.Focus();
                    return;
                }
                decimal total = SumPrice();
                decimal sumCost = 0;
                for (int i = 0; i < dtConsum.Rows.Count; i++)
                {
                    sumCost += Convert.ToDecimal(dtConsum.Rows[i]["CPrice"]) * Convert.ToDecimal(dtConsum.Rows[i]["Counts"]);
                }
                DateTime now = gf.GetServerTime();
                string inputID = SqlHelper.ExecuteScalar("SELECT MAX(InputID) FROM TBCheckIn WHERE SUBSTR(InputID,1,8)=@Day", new GPParameter[] { new GPParameter("@Day", now.ToString("yyyyMMdd")) }).ToString();
                inputID = inputID == "" ? now.ToString("yyyyMMdd") + "0001" : now.ToString("yyyyMMdd") + (Convert.ToInt32(inputID.Substring(8, 4)) + 1).ToString("0000");

                //工作日：早于最早的班次开始时间算前一天
                string workDay = now.ToString("yyyyMMdd");
                string strMin = SqlHelper.ExecuteScalar("SELECT MIN(StartTime) FROM TBOrderList").ToString();
                if (strMin.Trim() != "" && Convert.ToInt32(now.ToString("HHmm")) < Convert.ToInt32(strMin))
                {
                    workDay = now.AddDays(-1).ToString("yyyyMMdd");
                }
                //班次：开始时间不晚于现在的最后一个班次；早于最早的开始时间算最后一个班次
                string orderID = "1";
                DataTable dtOrder = SqlHelper.ExecuteTables("SELECT OrderID,StartTime FROM TBOrderList ORDER BY StartTime");
                for (int i = 0; i < dtOrder.Rows.Count; i++)
                {
                    if (dtOrder.Rows.Count == 1 || Convert.ToInt32(dtOrder.Rows[i]["StartTime"].ToString()) <= Convert.ToInt32(now.ToString("HHmm")) || Convert.ToInt32(now.ToString("HHmm")) < Convert.ToInt32(dtOrder.Rows[0]["StartTime"].ToString()))
                    {
                        orderID = dtOrder.Rows[i]["OrderID"].ToString();
                    }
                }

                string memo = txtAdd.Text.Trim() + "(" + tel + ")";
                GPParameter[] par = new GPParameter[48];
                par[0] = new GPParameter("@InputID", inputID);
                par[1] = new GPParameter("@CheckInFlag", "2");
                par[2] = new GPParameter("@TableID", "外卖");
                par[3] = new GPParameter("@GuestCount", "1");
                par[4] = new GPParameter("@GuestName", "外卖");
                par[5] = new GPParameter("@StrTime", now.ToString("yyyy-MM-dd HH:mm:ss"));
                par[6] = new GPParameter("@StrWorkTime", workDay);
                par[7] = new GPParameter("@StrUserID", ParamInfo.USER_ID);
                par[8] = new GPParameter("@StrPlaceID", ParamInfo.PLACE_ID);
                par[9] = new GPParameter("@StrCounterID", ParamInfo.COUNTER_ID);
                par[10] = new GPParameter("@StrOrderID", orderID);
                par[11] = new GPParameter("@GroupID", "");
                par[12] = new GPParameter("@ConsumPrice", total);
                par[13] = new GPParameter("@BaseConsume", "0");
                par[14] = new GPParameter("@Service", "0");
                par[15] = new GPParameter("@Rate", "0");
                par[16] = new GPParameter("@SumShould", total);
                par[17] = new GPParameter("@CardDisCount", "0");
                par[18] = new GPParameter("@DisCountType", "");
                par[19] = new GPParameter("@DisCountCard", "");
                par[20] = new GPParameter("@PointCard", "");
                par[21] = new GPParameter("@PointNum", "0");
                par[22] = new GPParameter("@SuiyiDisCount", "0");
                par[23] = new GPParameter("@DJDisCount", "0");
                par[24] = new GPParameter("@ReceivedCard", "0");
                par[25] = new GPParameter("@MenberID", "");
                par[26] = new GPParameter("@CardID", "");
                par[27] = new GPParameter("@ReceivedTicket", "0");
                par[28] = new GPParameter("@ReceivedIC", "0");
                par[29] = new GPParameter("@ICCardNO", "");
                par[30] = new GPParameter("@ReceivedCredit", "0");
                par[31] = new GPParameter("@CompanyID", "");
                par[32] = new GPParameter("@IsSettle", "1");
                par[33] = new GPParameter("@SettleType", "4");
                par[34] = new GPParameter("@ReceivedCash", total);
                par[35] = new GPParameter("@SumCost", sumCost);
                par[36] = new GPParameter("@MPrice", "0");
                par[37] = new GPParameter("@Memos", memo);
                par[38] = new GPParameter("@EndTime", now.ToString("yyyy-MM-dd HH:mm:ss"));
                par[39] = new GPParameter("@EndWorkTime", workDay);
                par[40] = new GPParameter("@EndUserID", ParamInfo.USER_ID);
                par[41] = new GPParameter("@EndPlaceID", ParamInfo.PLACE_ID);
                par[42] = new GPParameter("@EndCounterID", ParamInfo.COUNTER_ID);
                par[43] = new GPParameter("@EndOrderID", orderID);
                par[44] = new GPParameter("@Invoice", "0");
                par[45] = new GPParameter("@Deposit", "0");
                par[46] = new GPParameter("@FanDate", "1900-01-01");
                par[47] = new GPParameter("@InputIDP", inputID);

                using (GPConnection conn = new GPConnection())
                {
                    using (GPTransaction tran = new GPTransaction(conn))
                    {
                        try
                        {
                            SqlHelper.ExecuteNonQuery(tran, GetInserTBCheckInQuery(), par);
                            for (int i = 0; i < dtConsum.Rows.Count; i++)
                            {
                                DataRow dr = dtConsum.Rows[i];
                                GPParameter[] p = new GPParameter[23];
                                p[0] = new GPParameter("@InputID", inputID);
                                p[1] = new GPParameter("@OrderNo", i + 1);
                                p[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                                p[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                                p[4] = new GPParameter("@ZPrice", dr["SPrice"].ToString());
                                p[5] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                                p[6] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                                p[7] = new GPParameter("@Rate", dr["Rate"].ToString());
                                p[8] = new GPParameter("@BuyTime", now.ToString("yyyy-MM-dd HH:mm:ss"));
                                p[9] = new GPParameter("@BuyFlag", dr["BuyFlag"].ToString());
                                p[10] = new GPParameter("@TargetID", "");
                                p[11] = new GPParameter("@BuyType", "0");
                                p[12] = new GPParameter("@Counts", dr["Counts"].ToString());
                                p[13] = new GPParameter("@CountFlag", "1");
                                p[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                                p[15] = new GPParameter("@TerminalID", "0");
                                p[16] = new GPParameter("@Memos", dr["Memos"].ToString());
                                p[17] = new GPParameter("@PlaceID", dr["PlaceID"].ToString());
                                p[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
                                p[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                                p[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                                p[21] = new GPParameter("@SettleType", "4");
                                p[22] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                                SqlHelper.ExecuteNonQuery(tran, GetInsertTBEndConsumList(), p);
                                if (dr["ClassID"].ToString() == "2")
                                {
                                    //套餐按子菜扣库存
                                    DataTable dtSub = SqlHelper.ExecuteTables("SELECT A.SubMenuID SubMenuID,A.Nums Nums,B.IsStock IsStock FROM TBMenuCompose A INNER JOIN ViewMenuList AS B ON A.SubMenuID = B.MenuID WHERE A.MenuID=@MenuID", new GPParameter[] { new GPParameter("@MenuID", dr["MenuID"].ToString()) });
                                    for (int j = 0; j < dtSub.Rows.Count; j++)
                                    {
                                        SetStockInfo(tran, dtSub.Rows[j]["SubMenuID"].ToString(), Convert.ToDecimal(dtSub.Rows[j]["Nums"].ToString()) * Convert.ToDecimal(dr["Counts"]), 1, dtSub.Rows[j]["IsStock"].ToString() == "1" ? 1 : 0);
                                    }
                                }
                                else
                                {
                                    SetStockInfo(tran, dr["MenuID"].ToString(), Convert.ToDecimal(dr["Counts"]), 1, dr["IsStock"].ToString() == "1" ? 1 : 0);
                                }
                            }

                            //外卖单（电话外卖下单即完成）
                            string guid = Guid.NewGuid().ToString();
                            string waimaiMemo = guid + "⊥" + inputID + "≌0≌" + total.ToString("0.0") + "≌电话外卖≌货到付款≌" + txtMemo.Text.Trim().Replace("≌", "") + "≌1≌" + total.ToString("0.0") + "≌电话≌≌0≌0≌";
                            GPParameter[] pw = new GPParameter[11];
                            pw[0] = new GPParameter("@guid", guid);
                            pw[1] = new GPParameter("@InputID", inputID);
                            pw[2] = new GPParameter("@Tel", (txtName.Text.Trim() + " " + tel).Trim());
                            pw[3] = new GPParameter("@Adds", txtAdd.Text.Trim());
                            pw[4] = new GPParameter("@States", "8");
                            pw[5] = new GPParameter("@Memos", waimaiMemo);
                            pw[6] = new GPParameter("@paotuiNM", "");
                            pw[7] = new GPParameter("@paotuiTel", "");
                            pw[8] = new GPParameter("@openID", "");
                            pw[9] = new GPParameter("@inDate", now.ToString("yyyy-MM-dd HH:mm:ss"));
                            pw[10] = new GPParameter("@udate", now.ToString("yyyy-MM-dd HH:mm:ss"));
                            SqlHelper.ExecuteNonQuery(tran, "insert into TBWaimaiList (guid,InputID,Tel,Adds,States,Memos,paotuiNM,paotuiTel,openID,inDate,udate)values(@guid,@InputID,@Tel,@Adds,@States,@Memos,@paotuiNM,@paotuiTel,@openID,@inDate,@udate)", pw);

                            //外卖客户
                            DataTable dtTel = SqlHelper.ExecuteTables("SELECT Price,Counts FROM TBTakeAway WHERE Tel=@Tel", new GPParameter[] { new GPParameter("@Tel", tel) });
                            if (dtTel.Rows.Count == 0)
                            {
                                SqlHelper.ExecuteNonQuery(tran, "INSERT INTO TBTakeAway (Tel,Adds,Price,Counts)VALUES(@Tel,@Adds,@Price,@Counts)", new GPParameter[] { new GPParameter("@Tel", tel), new GPParameter("@Adds", txtAdd.Text.Trim()), new GPParameter("@Price", total), new GPParameter("@Counts", "1") });
                            }
                            else
                            {
                                SqlHelper.ExecuteNonQuery(tran, "UPDATE TBTakeAway SET Adds=@Adds,Price=@Price,Counts=@Counts WHERE Tel=@Tel", new GPParameter[] { new GPParameter("@Tel", tel), new GPParameter("@Adds", txtAdd.Text.Trim()), new GPParameter("@Price", Convert.ToDecimal("0" + dtTel.Rows[0]["Price"].ToString()) + total), new GPParameter("@Counts", Convert.ToInt32("0" + dtTel.Rows[0]["Counts"].ToString()) + 1) });
                            }
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            tran.Rollback();
                            throw ex;
                        }
                    }
                }

                //厨房单、结账单
                DataTable dtPrint = dtConsum.Copy();
                PrintCookAddConsumTag(dtPrint, false, "外卖", "外卖", inputID, "即起", txtMemo.Text.Trim());
                if (ParamInfo.PRINTPAGE0 != "0")
                {
                    PrintCheckOutTagW(inputID, tel, txtAdd.Text.Trim(), total, total, total, 0, 0, 0, 0, 0, "", dtConsum);
                }
                ShowMsg("外卖下单成功！");
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
                SumPrice();
                txtMemo.Text = "";
                GetCustomer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F9)
            {
                btnOK_Click(btnOK, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Label NewLabel(string name, string text, int x, int y, int w)
        {
            Label lb = new Label();
            lb.Font = new Font("宋体", 12F, FontStyle.Bold);
            lb.ForeColor = Color.DarkGreen;
            lb.Location = new Point(x, y);
            lb.Name = name;
            lb.Size = new Size(w, 24);
            lb.Text = text;
            lb.TextAlign = ContentAlignment.MiddleRight;
            return lb;
        }

        private static Button NewButton(string name, string text, int x, int y, int w)
        {
            Button btn = new Button();
            btn.Location = new Point(x, y);
            btn.Name = name;
            btn.Size = new Size(w, 30);
            btn.Text = text;
            btn.UseVisualStyleBackColor = true;
            return btn;
        }

        private void InitializeComponent()
        {
            this.lbTel = NewLabel("lbTel", "来电号码：", 6, 12, 100);
            this.txtTel = new TextBox();
            this.lbName = NewLabel("lbName", "顾客姓名：", 290, 12, 100);
            this.txtName = new TextBox();
            this.btnFind = NewButton("btnFind", "查询", 560, 10, 70);
            this.btnAddTel = NewButton("btnAddTel", "新增客户", 636, 10, 90);
            this.lbAdd = NewLabel("lbAdd", "送餐地址：", 6, 46, 100);
            this.txtAdd = new TextBox();
            this.lbInfo = new Label();
            this.lbID = NewLabel("lbID", "编码/简拼：", 6, 80, 100);
            this.txtID = new TextBox();
            this.lbNum = NewLabel("lbNum", "数量：", 250, 80, 60);
            this.txtNum = new NumTextBox();
            this.btnAdd = NewButton("btnAdd", "增加", 390, 78, 70);
            this.gvList = new DataGridView();
            this.gvConsum = new DataGridView();
            this.lbMemo = NewLabel("lbMemo", "备注：", 6, 470, 60);
            this.txtMemo = new TextBox();
            this.lbTotal = new Label();
            this.btnOK = NewButton("btnOK", "下单(F9)", 540, 466, 90);
            this.btnCancel = NewButton("btnCancel", "关闭", 636, 466, 90);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTel
            // 
            this.txtTel.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.txtTel.ForeColor = Color.Red;
            this.txtTel.Location = new Point(108, 12);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(170, 26);
            this.txtTel.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Font = new Font("宋体", 12F);
            this.txtName.Location = new Point(392, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(160, 26);
            this.txtName.TabIndex = 1;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnAddTel.Click += new EventHandler(this.btnAddTel_Click);
            // 
            // txtAdd
            // 
            this.txtAdd.Font = new Font("宋体", 12F);
            this.txtAdd.Location = new Point(108, 46);
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Size = new Size(444, 26);
            this.txtAdd.TabIndex = 2;
            // 
            // lbInfo
            // 
            this.lbInfo.ForeColor = Color.Blue;
            this.lbInfo.Location = new Point(560, 46);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(166, 24);
            this.lbInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtID
            // 
            this.txtID.Font = new Font("宋体", 12F);
            this.txtID.Location = new Point(108, 80);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(140, 26);
            this.txtID.TabIndex = 3;
            this.txtID.TextChanged += new EventHandler(this.txtID_TextChanged);
            this.txtID.KeyDown += new KeyEventHandler(this.txtID_KeyDown);
            // 
            // txtNum
            // 
            this.txtNum.Font = new Font("宋体", 12F);
            this.txtNum.Location = new Point(312, 80);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(70, 26);
            this.txtNum.TabIndex = 4;
            this.txtNum.Text = "1";
            this.txtNum.KeyDown += new KeyEventHandler(this.txtNum_KeyDown);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AllowUserToDeleteRows = false;
            this.gvList.BackgroundColor = Color.AliceBlue;
            this.gvList.Location = new Point(8, 114);
            this.gvList.MultiSelect = false;
            this.gvList.Name = "gvList";
            this.gvList.ReadOnly = true;
            this.gvList.RowHeadersVisible = false;
            this.gvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvList.Size = new Size(340, 344);
            this.gvList.TabIndex = 5;
            this.gvList.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvList_CellMouseDoubleClick);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.BackgroundColor = Color.AliceBlue;
            this.gvConsum.Location = new Point(356, 114);
            this.gvConsum.MultiSelect = false;
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.ReadOnly = true;
            this.gvConsum.RowHeadersVisible = false;
            this.gvConsum.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvConsum.Size = new Size(370, 344);
            this.gvConsum.TabIndex = 6;
            this.gvConsum.KeyDown += new KeyEventHandler(this.gvConsum_KeyDown);
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new Font("宋体", 12F);
            this.txtMemo.Location = new Point(68, 470);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new Size(260, 26);
            this.txtMemo.TabIndex = 7;
            // 
            // lbTotal
            // 
            this.lbTotal.Font = new Font("宋体", 14F, FontStyle.Bold);
            this.lbTotal.ForeColor = Color.Red;
            this.lbTotal.Location = new Point(340, 468);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new Size(190, 28);
            this.lbTotal.Text = "合计：0.0";
            this.lbTotal.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // TakeAway
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(736, 508);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnAddTel);
            this.Controls.Add(this.lbAdd);
            this.Controls.Add(this.txtAdd);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gvList);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.lbMemo);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TakeAway";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "电话外卖";
            this.Load += new EventHandler(this.TakeAway_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
