using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 批量转单：把当前餐台选中的菜品一次转到另一个使用中的餐台。
    /// 记账方式与点菜窗口的“菜品转台”相同：原菜品标记为已转(14/54)，本台记一条转出(4,CountFlag=-1)，
    /// 目标台记一条转入(5,CountFlag=1,TargetID=本台账单号)，两台金额随之增减。
    /// </summary>
    public class ChangeOrder : BaseForm
    {
        private Label lbTable1;
        private Label txtTable1;
        private Label lbTable2;
        private ComboBox cmbTable2;
        private CheckBox chkAll;
        private DataGridView gvConsum;
        private DataGridViewCheckBoxColumn Sel;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn SPrice;
        private DataGridViewTextBoxColumn Counts;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn BuyFlagName;
        private DataGridViewTextBoxColumn OrderNo;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 原餐台代码
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// 原餐台账单号
        /// </summary>
        private string inputID = "";

        public ChangeOrder(string id)
        {
            InitializeComponent();
            id_ = id;
        }

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void ChangeOrder_Load(object sender, EventArgs e)
        {
            try
            {
                strCom = "SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,InputID FROM TBTableList WHERE TableID='" + SqlText(id_) + "' AND (TableState=2 OR TableState=5)";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                if (dt.Rows.Count == 0)
                {
                    ShowMsg("只能对使用中的餐台进行转单！");
                    btnOK.Enabled = false;
                    return;
                }
                txtTable1.Text = dt.Rows[0]["TableName"].ToString();
                inputID = dt.Rows[0]["InputID"].ToString();

                // 目标餐台：其它使用中的餐台
                strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName FROM TBTableList WHERE TableID<>'" + SqlText(id_) + "' AND TableState=2 ORDER BY OrderID";
                cmbTable2.DataSource = SqlHelper.ExecuteTables(strCom);
                cmbTable2.ValueMember = "TableID";
                cmbTable2.DisplayMember = "TableName";

                // 可转出的菜品：点菜(1)和转入(5)
                strCom = "SELECT MenuName,SPrice*1.0 SPrice,Counts*1.0 Counts,SPrice*Counts*CountFlag*1.0 Price,"
                    + "(SELECT ItemText" + ParamInfo.LANGUAGE_FLAG + " FROM TBComboList WHERE ListName='BuyFlag' AND ItemValue=SUBSTR(BuyFlag,1,1)) BuyFlagName,"
                    + "OrderNo FROM TBConsumList WHERE InputID='" + SqlText(inputID) + "' AND (BuyFlag=1 OR BuyFlag=5) AND CountFlag=1 ORDER BY OrderNo";
                DataTable dtList = SqlHelper.ExecuteTables(strCom);
                dtList.Columns.Add("Sel", typeof(bool)).DefaultValue = true;
                for (int i = 0; i < dtList.Rows.Count; i++) { dtList.Rows[i]["Sel"] = true; }
                gvConsum.DataSource = dtList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            DataTable dt = gvConsum.DataSource as DataTable;
            if (dt == null) { return; }
            gvConsum.EndEdit();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Sel"] = chkAll.Checked;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                gvConsum.EndEdit();
                if (cmbTable2.Items.Count == 0 || cmbTable2.SelectedValue == null)
                {
                    ShowMsg("请选择目标餐台！");
                    return;
                }
                DataTable dtList = gvConsum.DataSource as DataTable;
                DataRow[] drs = dtList == null ? new DataRow[0] : dtList.Select("Sel=true");
                if (drs.Length == 0)
                {
                    ShowMsg("请选择要转出的菜品！");
                    return;
                }
                string tableID2 = cmbTable2.SelectedValue.ToString();
                object obj = SqlHelper.ExecuteScalar("SELECT InputID FROM TBTableList WHERE TableID='" + SqlText(tableID2) + "' AND TableState=2");
                if (obj == null || obj is DBNull || obj.ToString().Trim() == "")
                {
                    ShowMsg("目标餐台信息有误！");
                    return;
                }
                string targetID = obj.ToString();
                if (MessageBox.Show("您确定要把选中的菜品转到" + cmbTable2.Text + "吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                DateTime inTime = gf.GetServerTime();
                object max = SqlHelper.ExecuteScalar("SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + SqlText(inputID) + "'");
                int orderNum = (max is DBNull || max == null) ? 0 : Convert.ToInt32(max);
                max = SqlHelper.ExecuteScalar("SELECT MAX(OrderNo) FROM TBConsumList WHERE InputID='" + SqlText(targetID) + "'");
                int targetNum = (max is DBNull || max == null) ? 0 : Convert.ToInt32(max);
                decimal amount = 0;

                using (GPConnection dbconn = new GPConnection())
                {
                    using (GPTransaction dbTrans = new GPTransaction(dbconn))
                    {
                        try
                        {
                            for (int i = 0; i < drs.Length; i++)
                            {
                                DataTable dt = SqlHelper.ExecuteTables("SELECT * FROM TBConsumList WHERE InputID='" + SqlText(inputID) + "' AND OrderNo=" + Convert.ToInt32(drs[i]["OrderNo"]).ToString());
                                if (dt.Rows.Count == 0) { continue; }
                                DataRow dr = dt.Rows[0];
                                string buyFlag = dr["BuyFlag"].ToString().Trim();

                                // 原菜品标记为已转
                                GPParameter[] parms = new GPParameter[3];
                                parms[0] = new GPParameter("@BuyFlag", buyFlag + "4");
                                parms[1] = new GPParameter("@InputID", inputID);
                                parms[2] = new GPParameter("@OrderNo", dr["OrderNo"].ToString());
                                SqlHelper.ExecuteNonQuery(dbTrans, "UPDATE TBConsumList SET BuyFlag=@BuyFlag,UpState=0 WHERE InputID=@InputID AND OrderNo=@OrderNo", parms);

                                // 本台转出
                                orderNum += 1;
                                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), ConsumParams(dr, inputID, orderNum, "4", targetID, -1, inTime));
                                // 目标台转入
                                targetNum += 1;
                                SqlHelper.ExecuteNonQuery(dbTrans, GetInsertTBConsumList(), ConsumParams(dr, targetID, targetNum, "5", inputID, 1, inTime));

                                amount += Convert.ToDecimal(dr["SPrice"].ToString()) * Convert.ToDecimal(dr["Counts"].ToString());
                            }

                            GPParameter[] ps = new GPParameter[2];
                            ps[0] = new GPParameter("@Amount", amount);
                            ps[1] = new GPParameter("@TableID", id_);
                            SqlHelper.ExecuteNonQuery(dbTrans, "UPDATE TBTableList SET Amount=Amount-@Amount WHERE TableID=@TableID", ps);
                            ps = new GPParameter[2];
                            ps[0] = new GPParameter("@Amount", amount);
                            ps[1] = new GPParameter("@TableID", tableID2);
                            SqlHelper.ExecuteNonQuery(dbTrans, "UPDATE TBTableList SET Amount=Amount+@Amount WHERE TableID=@TableID", ps);

                            dbTrans.Commit();
                        }
                        catch (Exception err)
                        {
                            dbTrans.Rollback();
                            throw err;
                        }
                    }
                }
                ShowMsg("转单成功！");
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 按原菜品生成一条消费记录的参数（GetInsertTBConsumList 的22个参数）
        /// </summary>
        private GPParameter[] ConsumParams(DataRow dr, string inputID, int orderNo, string buyFlag, string targetID, int countFlag, DateTime inTime)
        {
            GPParameter[] parans = new GPParameter[22];
            parans[0] = new GPParameter("@InputID", inputID);
            parans[1] = new GPParameter("@OrderNo", orderNo);
            parans[2] = new GPParameter("@MenuID", dr["MenuID"].ToString());
            parans[3] = new GPParameter("@SPrice", dr["SPrice"].ToString());
            parans[4] = new GPParameter("@CPrice", dr["CPrice"].ToString());
            parans[5] = new GPParameter("@MPrice", dr["MPrice"].ToString());
            parans[6] = new GPParameter("@Rate", dr["Rate"].ToString());
            parans[7] = new GPParameter("@BuyTime", inTime.ToString("yyyy-MM-dd HH:mm:ss"));
            parans[8] = new GPParameter("@BuyFlag", buyFlag);
            parans[9] = new GPParameter("@TargetID", targetID);
            parans[10] = new GPParameter("@BuyType", dr["BuyType"].ToString());
            parans[11] = new GPParameter("@Counts", dr["Counts"].ToString());
            parans[12] = new GPParameter("@CountFlag", countFlag);
            parans[13] = new GPParameter("@States", dr["States"].ToString());
            parans[14] = new GPParameter("@InUser", ParamInfo.USER_ID);
            parans[15] = new GPParameter("@TerminalID", "0");
            parans[16] = new GPParameter("@Memos", dr["Memos"].ToString());
            parans[17] = new GPParameter("@PlaceID", dr["PlaceID"].ToString());
            parans[18] = new GPParameter("@MenuType", dr["MenuType"].ToString());
            parans[19] = new GPParameter("@UnitID", dr["UnitID"].ToString());
            parans[20] = new GPParameter("@ClassID", dr["ClassID"].ToString());
            parans[21] = new GPParameter("@MenuName", dr["MenuName"].ToString());
            return parans;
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
            this.lbTable1 = new System.Windows.Forms.Label();
            this.txtTable1 = new System.Windows.Forms.Label();
            this.lbTable2 = new System.Windows.Forms.Label();
            this.cmbTable2 = new System.Windows.Forms.ComboBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.gvConsum = new System.Windows.Forms.DataGridView();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyFlagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTable1
            // 
            this.lbTable1.Location = new System.Drawing.Point(12, 15);
            this.lbTable1.Name = "lbTable1";
            this.lbTable1.Size = new System.Drawing.Size(70, 21);
            this.lbTable1.Text = "转出餐台";
            this.lbTable1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTable1
            // 
            this.txtTable1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTable1.Location = new System.Drawing.Point(88, 15);
            this.txtTable1.Name = "txtTable1";
            this.txtTable1.Size = new System.Drawing.Size(130, 21);
            this.txtTable1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTable2
            // 
            this.lbTable2.Location = new System.Drawing.Point(224, 15);
            this.lbTable2.Name = "lbTable2";
            this.lbTable2.Size = new System.Drawing.Size(70, 21);
            this.lbTable2.Text = "转入餐台";
            this.lbTable2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTable2
            // 
            this.cmbTable2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTable2.Location = new System.Drawing.Point(300, 15);
            this.cmbTable2.Name = "cmbTable2";
            this.cmbTable2.Size = new System.Drawing.Size(130, 20);
            // 
            // chkAll
            // 
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(440, 15);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(60, 21);
            this.chkAll.Text = "全选";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // gvConsum
            // 
            this.gvConsum.AllowUserToAddRows = false;
            this.gvConsum.AllowUserToDeleteRows = false;
            this.gvConsum.AutoGenerateColumns = false;
            this.gvConsum.BackgroundColor = System.Drawing.Color.White;
            this.gvConsum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel,
            this.MenuName,
            this.SPrice,
            this.Counts,
            this.Price,
            this.BuyFlagName,
            this.OrderNo});
            this.gvConsum.Location = new System.Drawing.Point(14, 45);
            this.gvConsum.Name = "gvConsum";
            this.gvConsum.RowHeadersVisible = false;
            this.gvConsum.Size = new System.Drawing.Size(486, 270);
            // 
            // Sel
            // 
            this.Sel.DataPropertyName = "Sel";
            this.Sel.HeaderText = "选择";
            this.Sel.Name = "Sel";
            this.Sel.Width = 50;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "菜品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 150;
            // 
            // SPrice
            // 
            this.SPrice.DataPropertyName = "SPrice";
            this.SPrice.HeaderText = "单价";
            this.SPrice.Name = "SPrice";
            this.SPrice.ReadOnly = true;
            this.SPrice.Width = 70;
            // 
            // Counts
            // 
            this.Counts.DataPropertyName = "Counts";
            this.Counts.HeaderText = "数量";
            this.Counts.Name = "Counts";
            this.Counts.ReadOnly = true;
            this.Counts.Width = 60;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 70;
            // 
            // BuyFlagName
            // 
            this.BuyFlagName.DataPropertyName = "BuyFlagName";
            this.BuyFlagName.HeaderText = "类型";
            this.BuyFlagName.Name = "BuyFlagName";
            this.BuyFlagName.ReadOnly = true;
            this.BuyFlagName.Width = 70;
            // 
            // OrderNo
            // 
            this.OrderNo.DataPropertyName = "OrderNo";
            this.OrderNo.HeaderText = "OrderNo";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 325);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 36);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(405, 325);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 36);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ChangeOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 374);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gvConsum);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.cmbTable2);
            this.Controls.Add(this.lbTable2);
            this.Controls.Add(this.txtTable1);
            this.Controls.Add(this.lbTable1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量转单";
            this.Load += new System.EventHandler(this.ChangeOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvConsum)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
