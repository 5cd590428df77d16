using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 预订开台：预订餐台(TableState=3)的客人抵达时开台。
    /// [抵达开台] 按预订开单（人数、服务员在开台窗口确认），预订的押金和菜品记入账单，预订改为抵达，返回 OK；
    /// [散客开台] 返回 No，由调用方按普通开台处理；[取消] 返回 Cancel。
    /// </summary>
    public class CheckInB : BaseForm
    {
        private Label lbTable;
        private Label txtTable;
        private Label lbName;
        private Label txtName;
        private Label lbTel;
        private Label txtTel;
        private Label lbTime;
        private Label txtTime;
        private Label lbCount;
        private Label txtCount;
        private Label lbDeposit;
        private Label txtDeposit;
        private Label lbRemark;
        private Label txtRemark;
        private DataGridView gvMenu;
        private Button btnOK;
        private Button btnNo;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 餐台代码
        /// </summary>
        protected string id_ = "";
        /// <summary>
        /// 预订代码
        /// </summary>
        private string bookingID = "";

        public CheckInB(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void CheckInB_Load(object sender, EventArgs e)
        {
            try
            {
                strCom = "SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,BookingID FROM TBTableList WHERE TableID='" + SqlText(id_) + "'";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count == 0)
                {
                    ShowMsg("餐台信息有误！");
                    btnOK.Enabled = false;
                    btnNo.Enabled = false;
                    return;
                }
                txtTable.Text = dt.Rows[0]["TableName"].ToString();
                bookingID = dt.Rows[0]["BookingID"].ToString().Trim();

                GPParameter[] parms = new GPParameter[] { new GPParameter("@BookingID", bookingID) };
                strCom = "SELECT GuestName,Tel,StrTime,GuestCount,Deposit,Remark FROM TBBookingMain WHERE BookingID=@BookingID AND BookingFlag=1";
                dt = SqlHelper.ExecuteTables(strCom, parms);
                if (bookingID == "" || dt.Rows.Count == 0)
                {
                    // 没有有效的预订，只能按散客开台
                    ShowMsg("未找到此餐台的预订信息！");
                    btnOK.Enabled = false;
                    return;
                }
                txtName.Text = dt.Rows[0]["GuestName"].ToString();
                txtTel.Text = dt.Rows[0]["Tel"].ToString();
                txtTime.Text = Convert.ToDateTime(dt.Rows[0]["StrTime"].ToString()).ToString("yyyy-MM-dd HH:mm");
                txtCount.Text = dt.Rows[0]["GuestCount"].ToString();
                txtDeposit.Text = dt.Rows[0]["Deposit"].ToString();
                txtRemark.Text = dt.Rows[0]["Remark"].ToString();

                strCom = @"SELECT MenuID
                        ,(SELECT MenuName" + ParamInfo.LANGUAGE_FLAG + @" MenuName FROM ViewMenuList WHERE MenuID=TBBookingList.MenuID) MenuName
                        ,Counts
                        ,(SELECT SPrice FROM ViewMenuList WHERE MenuID=TBBookingList.MenuID) Price
                        ,CASE Remark WHEN '0' THEN '无备注' 
                                            ELSE (SELECT RemarkName" + ParamInfo.LANGUAGE_FLAG + @" RemarkName FROM TBRemark WHERE RemarkID=Remark) END Remark1 
                        FROM TBBookingList WHERE BookingID= @BookingID ";
                gvMenu.DataSource = SqlHelper.ExecuteTables(strCom, new GPParameter[] { new GPParameter("@BookingID", bookingID) });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 抵达开台
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // 开台（人数、服务员、押金）；宴席开台时开台窗口返回 No，账单同样已建立
                DialogResult drK = new CheckInST(id_, "1").ShowDialog();
                if (drK != DialogResult.OK && drK != DialogResult.No)
                {
                    return;
                }
                SetBookingCheckIn();
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 把预订信息记入刚开的账单：客人名称和预订押金，预订菜品作为点菜，预订状态改为抵达(2)
        /// </summary>
        private void SetBookingCheckIn()
        {
            DateTime inTime = gf.GetServerTime();
            string inputID = SqlHelper.ExecuteScalar("SELECT InputID FROM TBTableList WHERE TableID='" + SqlText(id_) + "'").ToString();
            object max = SqlHelper.ExecuteScalar("SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + SqlText(inputID) + "'");
            int orderNo = (max is DBNull || max == null) ? 0 : Convert.ToInt32(max);

            strCom = "SELECT A.MenuID,A.Counts,CASE A.Remark WHEN '0' THEN '' ELSE (SELECT RemarkName" + ParamInfo.LANGUAGE_FLAG
                + " FROM TBRemark WHERE RemarkID=A.Remark) END Memos,B.MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName,B.SPrice,B.CPrice,B.MPrice,B.Rate,"
                + "B.UnitID,B.ClassID,B.PlaceID,B.IsStock,(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=B.UnitID) UnitName "
                + "FROM TBBookingList A INNER JOIN ViewMenuList B ON A.MenuID=B.MenuID WHERE A.BookingID=@BookingID";
            DataTable dtMenu = SqlHelper.ExecuteTables(strCom, new GPParameter[] { new GPParameter("@BookingID", bookingID) });

            DataTable dtPrint = CreateConsumTable();
            decimal amount = 0;
            using (GPConnection dbconn = new GPConnection())
            {
                using (GPTransaction dbTrans = new GPTransaction(dbconn))
                {
                    try
                    {
                        GPParameter[] parms = new GPParameter[3];
                        parms[0] = new GPParameter("@GuestName", txtName.Text);
                        parms[1] = new GPParameter("@Deposit", txtDeposit.Text.Trim() == "" ? "0" : txtDeposit.Text.Trim());
                        parms[2] = new GPParameter("@InputID", inputID);
                        SqlHelper.ExecuteNonQuery(dbTrans, "UPDATE TBCheckIn SET GuestName=@GuestName,Deposit=Deposit+@Deposit WHERE InputID=@InputID", parms);

                        for (int i = 0; i < dtMenu.Rows.Count; i++)
                        {
                            DataRow dr = dtMenu.Rows[i];
                            orderNo += 1;
                            string placeID = dr["PlaceID"].ToString().Split(',').Length > 1 ? ParamInfo.PLACE_ID : dr["PlaceID"].ToString();
                            GPParameter[] parmnew = new GPParameter[22];
                            parmnew[0] = new GPParameter("@InputID", inputID);
                            parmnew[1] = new GPParameter("@OrderNo", orderNo);
                            parmnew[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
                            parmnew[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
                            parmnew[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
                            parmnew[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
                            parmnew[6] = new GPParameter("@Rate", dr["Rate"].ToString());
                            parmnew[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            parmnew[8] = new GPParameter("@BuyFlag", "1");//点菜
                            parmnew[9] = new GPParameter("@TargetID", "");
                            parmnew[10] = new GPParameter("@BuyType", "0");//即起
                            parmnew[11] = new GPParameter("@Counts", dr["Counts"].ToString());
                            parmnew[12] = new GPParameter("@CountFlag", "1");
                            parmnew[13] = new GPParameter("@States", "1");//已点
                            parmnew[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
                            parmnew[15] = new GPParameter("@TerminalID", "0");
                            parmnew[16] = new GPParameter("@Memos", dr["Memos"].ToString());
                            parmnew[17] = new GPParameter("@PlaceID", placeID);
                            parmnew[18] = new GPParameter("@MenuType", "0");
                            parmnew[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
                            parmnew[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
                            parmnew[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
                            SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), parmnew);

                            SetStockInfo(dbTrans, dr["MenuID"].ToString(), Convert.ToDecimal(dr["Counts"].ToString()), 1,
                                dr["IsStock"].ToString() == "1" ? 1 : 0);
                            amount += Convert.ToDecimal(dr["SPrice"].ToString()) * Convert.ToDecimal(dr["Counts"].ToString());

                            DataRow drP = dtPrint.NewRow();
                            drP["States"] = "已点";
                            drP["MenuID"] = dr["MenuID"].ToString();
                            drP["MenuName"] = dr["MenuName"].ToString();
                            drP["SPrice"] = Convert.ToDecimal(dr["SPrice"].ToString());
                            drP["Counts"] = Convert.ToDecimal(dr["Counts"].ToString());
                            drP["Price"] = Convert.ToDecimal(dr["SPrice"].ToString()) * Convert.ToDecimal(dr["Counts"].ToString());
                            drP["BuyFlag"] = "1";
                            drP["BuyFlagName"] = "点菜";
                            drP["UnitName"] = dr["UnitName"].ToString();
                            drP["UnitID"] = dr["UnitID"].ToString();
                            drP["ClassID"] = dr["ClassID"].ToString();
                            drP["PlaceID"] = placeID;
                            drP["InFlag"] = "1";
                            drP["Memos"] = dr["Memos"].ToString();
                            drP["TargetID"] = "";
                            drP["OrderNo"] = orderNo.ToString();
                            drP["IsStock"] = dr["IsStock"].ToString();
                            drP["MenuType"] = "0";
                            dtPrint.Rows.Add(drP);
                        }

                        parms = new GPParameter[2];
                        parms[0] = new GPParameter("@Amount", amount);
                        parms[1] = new GPParameter("@TableID", id_);
                        SqlHelper.ExecuteNonQuery(dbTrans, "UPDATE TBTableList SET Amount=Amount+@Amount WHERE TableID=@TableID", parms);

                        // 预订抵达
                        SqlHelper.ExecuteNonQuery(dbTrans, "UPDATE TBBookingMain SET BookingFlag=2 WHERE BookingID=@BookingID",
                            new GPParameter[] { new GPParameter("@BookingID", bookingID) });
                        dbTrans.Commit();
                    }
                    catch (Exception err)
                    {
                        dbTrans.Rollback();
                        throw err;
                    }
                }
            }
            // 餐台改挂下一个预订（没有则清空）；在提交后查询，已抵达的预订不再挂回
            gf.SetBookingId(id_, "2");
            if (dtPrint.Rows.Count > 0)
            {
                this.PrintCookAddConsumTag(dtPrint, false, txtTable.Text, id_, inputID, "即起", "");
            }
        }

        /// <summary>
        /// 与点菜窗口相同列的厨房打印表
        /// </summary>
        private DataTable CreateConsumTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("States", typeof(string));
            dt.Columns.Add("MenuID", typeof(string));
            dt.Columns.Add("MenuName", typeof(string));
            dt.Columns.Add("SPrice", typeof(decimal));
            dt.Columns.Add("Counts", typeof(decimal));
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("BuyFlag", typeof(string));
            dt.Columns.Add("BuyFlagName", typeof(string));
            dt.Columns.Add("UnitName", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Columns.Add("InDate", typeof(DateTime));
            dt.Columns.Add("InUser", typeof(string));
            dt.Columns.Add("UnitID", typeof(string));
            dt.Columns.Add("ClassID", typeof(string));
            dt.Columns.Add("CPrice", typeof(decimal));
            dt.Columns.Add("MPrice", typeof(decimal));
            dt.Columns.Add("Rate", typeof(string));
            dt.Columns.Add("PlaceID", typeof(string));
            dt.Columns.Add("InFlag", typeof(string));
            dt.Columns.Add("Memos", typeof(string));
            dt.Columns.Add("TargetID", typeof(string));
            dt.Columns.Add("OrderNo", typeof(string));
            dt.Columns.Add("IsStock", typeof(string));
            dt.Columns.Add("MenuType", typeof(string));
            return dt;
        }

        /// <summary>
        /// 散客开台
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbTable = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.lbTel = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.Label();
            this.lbDeposit = new System.Windows.Forms.Label();
            this.txtDeposit = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.Label();
            this.gvMenu = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTable
            // 
            this.lbTable.Location = new System.Drawing.Point(12, 15);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(70, 21);
            this.lbTable.Text = "餐台";
            this.lbTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTable
            // 
            this.txtTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTable.Location = new System.Drawing.Point(88, 15);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(150, 21);
            this.txtTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(244, 15);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(70, 21);
            this.lbName.Text = "预订人";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(320, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTel
            // 
            this.lbTel.Location = new System.Drawing.Point(12, 45);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(70, 21);
            this.lbTel.Text = "联系电话";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel
            // 
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTel.Location = new System.Drawing.Point(88, 45);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(150, 21);
            this.txtTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.Location = new System.Drawing.Point(244, 45);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(70, 21);
            this.lbTime.Text = "预抵时间";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTime
            // 
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Location = new System.Drawing.Point(320, 45);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(150, 21);
            this.txtTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCount
            // 
            this.lbCount.Location = new System.Drawing.Point(12, 75);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(70, 21);
            this.lbCount.Text = "人数";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCount
            // 
            this.txtCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCount.Location = new System.Drawing.Point(88, 75);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(150, 21);
            this.txtCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeposit
            // 
            this.lbDeposit.Location = new System.Drawing.Point(244, 75);
            this.lbDeposit.Name = "lbDeposit";
            this.lbDeposit.Size = new System.Drawing.Size(70, 21);
            this.lbDeposit.Text = "押金";
            this.lbDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeposit
            // 
            this.txtDeposit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeposit.Location = new System.Drawing.Point(320, 75);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.Size = new System.Drawing.Size(150, 21);
            this.txtDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(12, 105);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(70, 21);
            this.lbRemark.Text = "备注";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Location = new System.Drawing.Point(88, 105);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(382, 21);
            this.txtRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gvMenu
            // 
            this.gvMenu.AllowUserToAddRows = false;
            this.gvMenu.AllowUserToDeleteRows = false;
            this.gvMenu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvMenu.BackgroundColor = System.Drawing.Color.White;
            this.gvMenu.Location = new System.Drawing.Point(14, 135);
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.ReadOnly = true;
            this.gvMenu.RowHeadersVisible = false;
            this.gvMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMenu.Size = new System.Drawing.Size(456, 180);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 325);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 40);
            this.btnOK.Text = "抵达开台";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(252, 325);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(105, 40);
            this.btnNo.Text = "散客开台";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(364, 325);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 40);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CheckInB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 378);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gvMenu);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.txtDeposit);
            this.Controls.Add(this.lbDeposit);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.txtTable);
            this.Controls.Add(this.lbTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckInB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预订开台";
            this.Load += new System.EventHandler(this.CheckInB_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
