using System;
using System.Data;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.IXVELIN.Kaoqin
{
    /// <summary>
    /// 员工市别选择：勾选员工上班的市别（TBOrderList），确定后以 "OrderID,OrderID," 的形式放入 ParamInfo.ORDERS
    /// </summary>
    public class OrderG : TortaVo.Common.Controls.BaseForm
    {
        private System.Windows.Forms.CheckedListBox clbOrder;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 员工编号（空为新增员工）
        /// </summary>
        private string userID_ = "";

        public OrderG(string userID)
        {
            InitializeComponent();
            userID_ = userID ?? "";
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
            this.clbOrder = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbOrder
            // 
            this.clbOrder.CheckOnClick = true;
            this.clbOrder.Font = new System.Drawing.Font("宋体", 10.5F);
            this.clbOrder.Location = new System.Drawing.Point(12, 12);
            this.clbOrder.Name = "clbOrder";
            this.clbOrder.Size = new System.Drawing.Size(270, 220);
            this.clbOrder.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(110, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(202, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // OrderG
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 287);
            this.Controls.Add(this.clbOrder);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderG";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "市别选择";
            this.Load += new System.EventHandler(this.OrderG_Load);
            this.ResumeLayout(false);
        }

        private void OrderG_Load(object sender, EventArgs e)
        {
            try
            {
                // 已选市别：本次已选的优先，否则取员工资料中的市别
                string selected = ParamInfo.ORDERS;
                if (selected.Trim() == "" && userID_.Trim() != "")
                {
                    GPParameter[] parms = new GPParameter[] { new GPParameter("@UserID", userID_) };
                    object o = SqlHelper.ExecuteScalar("SELECT OrderInfo FROM TBUserInfo WHERE UserID=@UserID", parms);
                    selected = o == null ? "" : o.ToString();
                }
                selected = "," + selected.Replace(" ", "");
                DataTable dt = SqlHelper.ExecuteTables("SELECT OrderID,OrderName0,StartTime,EndTime FROM TBOrderList ORDER BY StartTime");
                clbOrder.Items.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    OrderItem item = new OrderItem(row["OrderID"].ToString(), row["OrderName0"].ToString()
                        + "  " + row["StartTime"].ToString() + "-" + row["EndTime"].ToString());
                    clbOrder.Items.Add(item, selected.Contains("," + item.ID + ","));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (clbOrder.CheckedItems.Count == 0)
            {
                ShowMsg("请选择员工的市别！");
                return;
            }
            string orders = "";
            foreach (OrderItem item in clbOrder.CheckedItems)
            {
                orders += item.ID + ",";
            }
            ParamInfo.ORDERS = orders;
            DialogResult = DialogResult.OK;
        }

        private class OrderItem
        {
            public string ID;
            private string text;

            public OrderItem(string id, string text)
            {
                ID = id;
                this.text = text;
            }

            public override string ToString()
            {
                return text;
            }
        }
    }
}
