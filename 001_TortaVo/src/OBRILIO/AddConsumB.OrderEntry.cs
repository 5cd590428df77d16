using System;
using System.ComponentModel;
using System.Configuration;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;

namespace TortaVo.OBRILIO
{
    /// <summary>
    /// 快餐台（先付款）点单结账：构造函数、控件、事件
    /// </summary>
    public partial class AddConsumB : BaseForm
    {
        #region 控件
        private System.Windows.Forms.Label lbMenu;
        private System.Windows.Forms.Label txtMenu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnZhong;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tabMenu;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView gvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsGuqing0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsStock0;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate0;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuType0;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsCompo0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDiscount0;
        private System.Windows.Forms.DataGridViewTextBoxColumn COrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderID0;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoCol;
        private System.Windows.Forms.Button btnMemo;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TreeView tvClass;
        private System.Windows.Forms.ImageList imageList1;
        private TortaVo.Common.Controls.NumTextBox txtNum;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.DataGridView gvConsum;
        private System.Windows.Forms.DataGridViewTextBoxColumn States;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyFlagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn InFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn Memos;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn MenuType;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.Label txtTable;
        private System.Windows.Forms.Label lbTable;
        private System.Windows.Forms.Panel pnlNum;
        private System.Windows.Forms.Button btnZhong1;
        private System.Windows.Forms.Button btnCancel;
        private TortaVo.Common.Controls.NumTextBox txtNumP;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbNumP;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView gvMain;
        private System.Windows.Forms.DataGridViewLinkColumn saoma;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputID;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTime;
        private System.Windows.Forms.DataGridViewLinkColumn DelMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConsumPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceivedCash;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn auto;
        private System.Windows.Forms.Label label3;
        private TortaVo.Common.Controls.NumTextBox txtMan;
        private System.Windows.Forms.Label txtPriceY;
        private System.Windows.Forms.Label lbPriceY;
        private System.Windows.Forms.Label txtPrice;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label txtPriceL;
        private System.Windows.Forms.Label lbPriceL;
        private TortaVo.Common.Controls.NumTextBox txtPriceF;
        private System.Windows.Forms.Label lbPriceF;
        private System.Windows.Forms.Panel pnlWX;
        private System.Windows.Forms.PictureBox WxImg;
        private System.Windows.Forms.Button btnQRPrint;
        private System.Windows.Forms.Button WXQX;
        private System.Windows.Forms.Button WXOK;
        private TortaVo.Common.Controls.NumTextBox WXZF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnBarCD;
        private System.Windows.Forms.Label WXMSG;
        private System.Windows.Forms.TextBox txtTM;
        private System.Windows.Forms.Label lbPayTitle;
        private System.Windows.Forms.Label WXYS;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Timer tmAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDisCount;
        private System.Windows.Forms.Button chkCard;
        private System.Windows.Forms.Button chkCoupon;
        private System.Windows.Forms.Panel pnlCC;
        private TortaVo.Common.Controls.NumTextBox txtSSCC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label txtPointCC;
        private System.Windows.Forms.CheckBox rdoJF;
        private System.Windows.Forms.Label txtMoneyCC;
        private System.Windows.Forms.CheckBox rdoCC;
        private System.Windows.Forms.Label txtFXCC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCC;
        private System.Windows.Forms.Button btnOKCC;
        private System.Windows.Forms.Label lbMsgCC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label txtYSCC;
        private System.Windows.Forms.Label lbYSCC;
        private System.Windows.Forms.Label txtTypeCC;
        private System.Windows.Forms.Label lbTypeCC;
        private System.Windows.Forms.Label txtNameCC;
        private System.Windows.Forms.Label lbNameCC;
        private System.Windows.Forms.TextBox txtPWCC;
        private System.Windows.Forms.Label lbPW;
        private System.Windows.Forms.TextBox txtCardCC;
        private System.Windows.Forms.Label lbCardNum;
        private System.Windows.Forms.Button btnAddConsum;
        private System.Windows.Forms.Button btnWX;
        private System.Windows.Forms.Button btnAli;
        private System.Windows.Forms.Button chkSY;
        private System.Windows.Forms.Panel pnlDJJ;
        private System.Windows.Forms.Button btnOKDJJ;
        private TortaVo.Common.Controls.NumTextBox txtKaquan;
        private System.Windows.Forms.CheckBox chkKaquan;
        private System.Windows.Forms.ComboBox cmbZhifu;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbMsgDJJ;
        private TortaVo.Common.Controls.NumTextBox txtZFDJJ;
        private System.Windows.Forms.Label lbZFDJJ;
        private System.Windows.Forms.Label txtYSDJJ;
        private System.Windows.Forms.Label lbYSDJJ;
        private System.Windows.Forms.Panel pnlDJ;
        private System.Windows.Forms.Button btnOKDJ;
        private System.Windows.Forms.TextBox txtMemoDJ;
        private System.Windows.Forms.Label lbMemoDJ;
        private System.Windows.Forms.Label txtYSDJ;
        private System.Windows.Forms.Label lbYSDJ;
        private TortaVo.Common.Controls.NumTextBox txtJEDJ;
        private System.Windows.Forms.Label lbJEDJ;
        #endregion

        #region 窗体变量
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 餐台号
        /// </summary>
        private string id_ = "";
        /// <summary>
        /// 新增菜品表
        /// </summary>
        private DataTable dtConsum;
        /// <summary>
        /// 会员卡信息
        /// </summary>
        private DataTable tbMember = new DataTable();
        /// <summary>
        /// 1:当前没有新增菜品
        /// </summary>
        private int SHOW_FLAG = 1;
        private int cMenuFlag = 0;
        private int strFlag = 0;
        /// <summary>
        /// 打折金额
        /// </summary>
        private decimal salePrice = 0;
        /// <summary>
        /// 应收金额四舍五入的差额
        /// </summary>
        private decimal sswrY = 0;
        /// <summary>
        /// 核销的电子卡券号码
        /// </summary>
        private string dzkq = "";
        /// <summary>
        /// 客显
        /// </summary>
        private CustomerDisplay disliay;
        /// <summary>
        /// 监听条码枪输入
        /// </summary>
        private ScanerHook listener = new ScanerHook();
        #endregion

        #region 构造函数
        public AddConsumB(string id)
        {
            InitializeComponent();
            this.id_ = id;
            chkKaquan.CheckedChanged += new EventHandler(chkKaquan_CheckedChanged);
            listener.ScanerEvent += Listener_ScanerEvent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 全局事件
        private void AddConsumB_Load(object sender, EventArgs e)
        {
            try
            {
                strFlag = 1;
                pnlNum.Visible = false;
                strCom = "SELECT TableName" + ParamInfo.LANGUAGE_FLAG + " TableName FROM TBTableList WHERE TableID='" + EscapeQuote(this.id_) + "'";
                txtTable.Text = Convert.ToString(SqlHelper.ExecuteScalar(strCom));
                btnMemo.Tag = "";
                txtMenu.Text = "";

                strCom = "SELECT DiscountID,DiscountName" + ParamInfo.LANGUAGE_FLAG + " DiscountName,DiscountFlag,IsDefault FROM TBDiscountType WHERE UseYn=0";
                DataTable tabletmp = SqlHelper.ExecuteTables(strCom);
                DataRow newRow = tabletmp.NewRow();
                newRow["DiscountID"] = "0";
                newRow["DiscountName"] = "普通消费";
                newRow["IsDefault"] = "0";
                tabletmp.Rows.InsertAt(newRow, 0);
                newRow = tabletmp.NewRow();
                newRow["DiscountID"] = "10";
                newRow["DiscountName"] = "按会员价打折";
                newRow["IsDefault"] = "0";
                tabletmp.Rows.Add(newRow);
                cmbDisCount.DataSource = tabletmp;
                cmbDisCount.DisplayMember = "DiscountName";
                cmbDisCount.ValueMember = "DiscountID";
                DataRow[] rows = tabletmp.Select("IsDefault='1'");
                cmbDisCount.SelectedValue = rows.Length > 0 ? rows[0]["DiscountID"] : tabletmp.Rows[0]["DiscountID"];
                cmbZhifu.SelectedIndex = 0;

                //会员卡设定
                if (ParamInfo.WRITECARDID == "1")
                {
                    txtCardCC.ReadOnly = true;
                    txtPWCC.Enabled = false;
                }
                else if (ParamInfo.WRITECARDID == "2")
                {
                    txtCardCC.Enabled = false;
                    txtPWCC.Enabled = false;
                }

                GetMenuList(txtID.Text);
                CreateConsumTable();
                gvConsum.DataSource = dtConsum;
                SHOW_FLAG = 1;
                GetConsumMain();
                tbMember = new DataTable();
                listener.Start();
                strFlag = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void AddConsumB_Activated(object sender, EventArgs e)
        {
            txtID.Focus();
        }

        private void AddConsumB_FormClosing(object sender, FormClosingEventArgs e)
        {
            poupWinClose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
                    btnZhong_Click(btnZhong, EventArgs.Empty);
                    return true;
                case Keys.F6:
                    txtPriceF.Focus();
                    txtPriceF.Select(0, txtPriceF.Text.Length);
                    return true;
                case Keys.F8:
                    //挂账（进入结账界面）
                    btnCardAdd_Click(this, EventArgs.Empty);
                    return true;
                case Keys.F9:
                    btnAddConsum_Click(btnAddConsum, EventArgs.Empty);
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 菜品
        private void CreateConsumTable()
        {
            dtConsum = new DataTable();
            dtConsum.Columns.Add("States", typeof(string));
            dtConsum.Columns.Add("MenuID", typeof(string));
            dtConsum.Columns.Add("MenuName", typeof(string));
            dtConsum.Columns.Add("SPrice", typeof(decimal));
            dtConsum.Columns.Add("Counts", typeof(decimal));
            dtConsum.Columns.Add("Price", typeof(decimal));
            dtConsum.Columns.Add("BuyFlag", typeof(string));
            dtConsum.Columns.Add("BuyFlagName", typeof(string));
            dtConsum.Columns.Add("UnitName", typeof(string));
            dtConsum.Columns.Add("ClassName", typeof(string));
            dtConsum.Columns.Add("InDate", typeof(DateTime));
            dtConsum.Columns.Add("InUser", typeof(string));
            dtConsum.Columns.Add("UnitID", typeof(string));
            dtConsum.Columns.Add("ClassID", typeof(string));
            dtConsum.Columns.Add("CPrice", typeof(decimal));
            dtConsum.Columns.Add("MPrice", typeof(decimal));
            dtConsum.Columns.Add("Rate", typeof(string));
            dtConsum.Columns.Add("PlaceID", typeof(string));
            dtConsum.Columns.Add("InFlag", typeof(string));
            dtConsum.Columns.Add("Memos", typeof(string));
            dtConsum.Columns.Add("TargetID", typeof(string));
            dtConsum.Columns.Add("OrderNo", typeof(string));
            dtConsum.Columns.Add("IsStock", typeof(string));
            dtConsum.Columns.Add("MenuType", typeof(string));
            dtConsum.Columns.Add("CountFlag", typeof(string));
            dtConsum.Columns.Add("IsDiscount", typeof(string));
        }

        /// <summary>
        /// 本台未清台的消费单
        /// </summary>
        private void GetConsumMain()
        {
            strCom = "SELECT case GuestName when '' then '' else  '领餐通知' end Saoma ,InputID,StrTime,'删除' DelMenu,GuestCount,ConsumPrice,ReceivedCash FROM TBCheckIn  WHERE TableID='" + EscapeQuote(Convert.ToString(this.id_)) + "' AND IsSettle<>1 ORDER BY InputID DESC";
            this.gvMain.DataSource = SqlHelper.ExecuteTables(this.strCom);
        }

        /// <summary>
        /// 菜品节点的数据（|分隔：0编号,1名称,2单位,3价格,4库存,5沽清,6库存管理,7成本,8会员价,9提成,10出品点,11分类,12分类名,13单位ID,14套菜,15打折）
        /// </summary>
        private static string MenuTag(DataRow dr, string unitName, string mPrice, string unitID)
        {
            return dr["MenuID"].ToString() + "|" + dr["MenuName"].ToString() + "|" + unitName
                + "|" + dr["SPrice"].ToString() + "|" + dr["Stock"].ToString() + "|" + dr["IsGuqing"].ToString()
                + "|" + dr["IsStock"].ToString() + "|" + dr["CPrice"].ToString() + "|" + mPrice
                + "|" + dr["Rate"].ToString() + "|" + dr["PlaceID"].ToString() + "|" + dr["ClassID"].ToString()
                + "|" + dr["ClassName"].ToString() + "|" + unitID + "|" + dr["IsCompo"].ToString() + "|" + dr["IsDiscount"].ToString();
        }

        /// <summary>
        /// 把菜品加到树节点下，并记住第一个与查询号匹配的菜品
        /// </summary>
        private void AddMenuNodes(TreeNode parent, DataRow[] drs, string menuId, ref TreeNode seltn, bool setMenu)
        {
            for (int i = 0; i < drs.Length; i++)
            {
                TreeNode tnChild = new TreeNode(drs[i]["MenuName"].ToString() + "   ￥" + drs[i]["SPrice"].ToString(), 1, 2);
                if (setMenu)
                {
                    tnChild.Tag = MenuTag(drs[i], "套", drs[i]["SPrice"].ToString(), "0");
                }
                else
                {
                    tnChild.Tag = MenuTag(drs[i], drs[i]["UnitName"].ToString(), drs[i]["MPrice"].ToString(), drs[i]["UnitID"].ToString());
                }
                if (seltn == null && menuId.Trim().Length > 0)
                {
                    if (drs[i]["MenuID"].ToString().StartsWith(menuId) || drs[i]["QueryID"].ToString().StartsWith(menuId))
                    {
                        seltn = tnChild;
                    }
                }
                parent.Nodes.Add(tnChild);
            }
        }

        private void GetMenuList(string menuId)
        {
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                string queryId = EscapeQuote(menuId);
                string cols = "SELECT MenuID MenuID0,MenuName0,UnitName0,SPrice SPrice0,Stock Stock0,IsSale IsGuqing0,IsStock IsStock0,CPrice CPrice0,MPrice MPrice0,Rate Rate0,PlaceID PlaceID0,UnitID UnitID0,ClassID ClassID0,ClassName0 ClassName0,COrderID,OrderID OrderID0,IsCompo IsCompo0,IsDiscount IsDiscount0 " +
                    " FROM ViewMenuList WHERE  ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 ";
                strCom = "select * from (";
                strCom += cols + "AND (MenuID = '" + queryId + "' OR QueryID  = '" + queryId + "')";
                strCom += " union all ";
                strCom += cols + "AND (MenuID <> '" + queryId + "' and QueryID  <> '" + queryId + "') AND (MenuID LIKE '%" + queryId + "%' OR QueryID  LIKE '%" + queryId + "%')";
                strCom += ") ts order by ts.COrderID,ts.OrderID0";
                gvList.DataSource = SqlHelper.ExecuteTables(strCom);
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
                TreeNode seltn = null;
                tvClass.Nodes.Clear();
                strCom = "SELECT MenuID ,QueryID,MenuName0 MenuName,UnitName0 UnitName,SPrice ,Stock,IsSale IsGuqing,IsStock,CPrice,MPrice,Rate,PlaceID,UnitID,ClassID,ClassName0 ClassName,IsCompo,IsHotMenu,IsDiscount " +
                    " FROM ViewMenuList WHERE ClassID<>1 AND ClassID<>3 AND IsSale=1 AND IsStop=0 AND UseYn=0 ORDER BY OrderID";
                DataTable dtMenu = SqlHelper.ExecuteTables(strCom);
                strCom = "SELECT ClassID,ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ParentID,OrderID FROM TBMenuClass WHERE ClassID>3 AND UseYn=0 ORDER BY OrderID";
                DataTable dtClass = SqlHelper.ExecuteTables(strCom);

                TreeNode tnPer;
                DataRow[] drs = dtMenu.Select("IsHotMenu=1");
                if (drs.Length > 0)
                {
                    tnPer = new TreeNode("推荐菜", 0, 0);
                    tnPer.Tag = "";
                    AddMenuNodes(tnPer, drs, menuId, ref seltn, false);
                    tvClass.Nodes.Add(tnPer);
                }
                drs = dtMenu.Select("ClassID=2");
                if (drs.Length > 0)
                {
                    tnPer = new TreeNode("套餐", 0, 0);
                    tnPer.Tag = "";
                    AddMenuNodes(tnPer, drs, menuId, ref seltn, true);
                    tvClass.Nodes.Add(tnPer);
                }
                DataRow[] dr = dtClass.Select("ClassID=ParentID", "OrderID");
                for (int i = 0; i < dr.Length; i++)
                {
                    tnPer = new TreeNode(dr[i]["ClassName"].ToString(), 0, 0);
                    tnPer.Tag = "";
                    drs = dtClass.Select("ParentID=" + dr[i]["ClassID"].ToString() + " AND ParentID<>ClassID", "OrderID");
                    if (drs.Length > 0)
                    {
                        //有二级分类
                        for (int n = 0; n < drs.Length; n++)
                        {
                            TreeNode tn = new TreeNode(drs[n]["ClassName"].ToString(), 0, 0);
                            tn.Tag = "";
                            AddMenuNodes(tn, dtMenu.Select("ClassID=" + drs[n]["ClassID"].ToString()), menuId, ref seltn, false);
                            tnPer.Nodes.Add(tn);
                        }
                    }
                    else
                    {
                        AddMenuNodes(tnPer, dtMenu.Select("ClassID=" + dr[i]["ClassID"].ToString()), menuId, ref seltn, false);
                    }
                    tvClass.Nodes.Add(tnPer);
                }
                if (seltn != null)
                {
                    tvClass.SelectedNode = seltn;
                    txtMenu.Text = seltn.Tag.ToString().Split('|')[1];
                }
                else
                {
                    txtMenu.Text = "";
                }
            }
            txtID.Focus();
        }

        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                if (strFlag == 1) return;
                GetMenuList(txtID.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                pnlNum.Visible = false;
                if (strFlag == 1) return;
                GetMenuList(txtID.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (tabMenu.SelectedIndex == 0 && gvList.Rows.Count > 0 && gvList.SelectedRows.Count > 0)
                {
                    int index = gvList.SelectedRows[0].Index + (e.KeyCode == Keys.Up ? -1 : 1);
                    if (index >= 0 && index < gvList.Rows.Count)
                    {
                        gvList.Rows[index].Selected = true;
                        txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                    }
                }
                e.Handled = true;
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                txtNum.Focus();
                txtNum.Select(0, txtNum.Text.Length);
            }
        }

        private void gvList_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (gvList.Rows.Count > 0)
            {
                if (e.KeyCode == Keys.Enter)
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

        private void gvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            pnlNum.Visible = false;
            poupWinClose();
            if (gvList.CurrentRow == null) return;
            txtMenu.Text = gvList.CurrentRow.Cells["MenuName0"].Value.ToString();
            txtID.Focus();
            txtID.Select(0, txtID.Text.Length);
        }

        private void gvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            pnlNum.Visible = true;
            btnAdd.Text = "增加";
            lbNumP.Text = "数量";
            txtNumP.Text = "1";
            btnAdd.Tag = "1";
            txtNumP.Focus();
            txtNumP.Select(0, txtNumP.Text.Length);
        }

        private void txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            pnlNum.Visible = false;
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (tabMenu.SelectedIndex == 0 && gvList.SelectedRows.Count > 0 && gvList.Rows.Count > gvList.SelectedRows[0].Index + 1)
                {
                    gvList.Rows[gvList.SelectedRows[0].Index + 1].Selected = true;
                    txtMenu.Text = gvList.SelectedRows[0].Cells["MenuName0"].Value.ToString();
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    CheckAddConsum();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
        }

        /// <summary>
        /// 检查所选菜品和数量后加入点单
        /// </summary>
        private void CheckAddConsum()
        {
            pnlNum.Visible = false;
            if (tabMenu.SelectedIndex == 0)
            {
                if (gvList.Rows.Count == 0 || gvList.SelectedRows.Count == 0)
                {
                    ShowMsg("请选择要增加的商品信息！");
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                    return;
                }
            }
            else
            {
                if (tvClass.SelectedNode == null || tvClass.SelectedNode.Tag == null || tvClass.SelectedNode.Tag.ToString().Trim() == "")
                {
                    ShowMsg("请选择要增加的商品信息！");
                    txtID.Focus();
                    txtID.Select(0, txtID.Text.Length);
                    return;
                }
            }
            decimal num;
            if (!decimal.TryParse(txtNum.Text.Trim(), out num) || num <= 0)
            {
                ShowMsg("请正确输入要增加的商品数量！");
                txtNum.Focus();
                txtNum.Select(0, txtNum.Text.Length);
                return;
            }
            this.AddConsum();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CheckAddConsum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnAdd.Tag.ToString() == "1")
                {
                    decimal num;
                    if (!decimal.TryParse(txtNumP.Text.Trim(), out num) || num <= 0)
                    {
                        ShowMsg("请正确输入要增加的商品数量！");
                        txtNumP.Focus();
                        txtNumP.Select(0, txtNumP.Text.Length);
                        return;
                    }
                    AddConsum();
                }
                pnlNum.Visible = false;
                txtID.Focus();
                txtID.Select(0, txtID.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 消费单列表
        private void gvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                poupWinClose();
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                gvMain.CurrentCell = gvMain.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string inputID = gvMain.Rows[e.RowIndex].Cells["InputID"].Value.ToString();
                if (gvMain.Columns[e.ColumnIndex].Name == "DelMenu")
                {
                    if (MessageBox.Show("您确定要删除消费单" + inputID + "吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DeleteCheckInfo();
                    }
                }
                else if (gvMain.Columns[e.ColumnIndex].Name == "saoma" && Convert.ToString(gvMain.Rows[e.RowIndex].Cells["saoma"].Value) != "")
                {
                    //扫码点餐的领餐通知
                    string memberID = Convert.ToString(SqlHelper.ExecuteScalar("select MenberID from TBCheckIn where InputID='" + EscapeQuote(inputID) + "'"));
                    NameValueCollection postVars = new NameValueCollection();
                    postVars.Add("oid", memberID);
                    postVars.Add("ord", Convert.ToInt32(inputID.Substring(8, 4)).ToString());
                    postVars.Add("shopId", ParamInfo.SHOP_ID);
                    LoadingYun(postVars, "http://m." + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/ScanQR/ScanQRQucan/0");
                    GlovalFunction.PalyYin(Convert.ToInt32(inputID.Substring(8, 4)).ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 支付
        private void chkCoupon_Click(object sender, EventArgs e)
        {
            poupWinClose();
            if (dtConsum.Rows.Count == 0)
            {
                ShowMsg("未发现新增的菜品信息！");
                return;
            }
            dzkq = "";
            tbMember = new DataTable();
            cmbZhifu.SelectedIndex = 0;
            txtYSDJJ.Text = txtPriceY.Text;
            txtZFDJJ.Text = txtPriceY.Text;
            chkKaquan.Checked = false;
            txtKaquan.Text = "";
            lbMsgDJJ.Text = "请输入代金券支付金额后单击确定按钮";
            pnlDJJ.Visible = true;
            txtZFDJJ.Focus();
            txtZFDJJ.Select(0, txtZFDJJ.Text.Length);
        }

        private void chkKaquan_CheckedChanged(object sender, EventArgs e)
        {
            txtKaquan.Enabled = chkKaquan.Checked;
            txtKaquan.Focus();
        }

        private void btnOKDJJ_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkKaquan.Checked)
                {
                    //电子卡券核销
                    if (txtKaquan.Text.Trim() == "")
                    {
                        ShowMsg("请输入要核销的电子卡券号码！");
                        return;
                    }
                    NameValueCollection postParams = new NameValueCollection();
                    postParams.Add("var_data", ParamInfo.VPN_ID + "≌" + txtKaquan.Text.Trim());
                    postParams.Add("price", txtYSDJJ.Text);
                    string strRet = LoadingYun(postParams, ParamInfo.HTTPS + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/Shops/Haocanyin/GetDianziCoupon/0");
                    if (strRet == "")
                    {
                        MessageBox.Show("因电子卡券号码无效，核销失败！");
                        return;
                    }
                    if (strRet == "DT")
                    {
                        MessageBox.Show("因电子卡券有效期已过，核销失败！");
                        return;
                    }
                    if (strRet == "XF")
                    {
                        MessageBox.Show("因电子卡券已经消费，核销失败！");
                        return;
                    }
                    if (strRet == "MIN")
                    {
                        MessageBox.Show("因消费总额小于电子卡券最低消费额，核销失败！");
                        return;
                    }
                    dzkq = txtKaquan.Text.Trim();
                    txtZFDJJ.Text = strRet;
                }
                decimal num;
                if (!decimal.TryParse(txtZFDJJ.Text.Trim(), out num) || num <= 0)
                {
                    ShowMsg("请正确输入支付金额！");
                    lbMsgDJJ.Text = "请正确输入支付金额！";
                    txtZFDJJ.Focus();
                    txtZFDJJ.Select(0, txtZFDJJ.Text.Length);
                    return;
                }
                CheckoutInfo(5, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkSY_Click(object sender, EventArgs e)
        {
            poupWinClose();
            if (dtConsum.Rows.Count == 0)
            {
                ShowMsg("未发现新增的菜品信息！");
                return;
            }
            tbMember = new DataTable();
            txtYSDJ.Text = txtPriceY.Text;
            txtJEDJ.Text = txtPriceY.Text;
            txtMemoDJ.Text = "结账抹零";
            pnlDJ.Visible = true;
            txtJEDJ.Focus();
            txtJEDJ.Select(0, txtJEDJ.Text.Length);
        }

        private void btnOKDJ_Click(object sender, EventArgs e)
        {
            try
            {
                decimal num;
                if (!decimal.TryParse(txtJEDJ.Text.Trim(), out num) || num < 0)
                {
                    ShowMsg("请正确输入抹零结账金额！");
                    txtJEDJ.Focus();
                    return;
                }
                if (txtMemoDJ.Text.Trim() == "")
                {
                    ShowMsg("请输入抹零结账的备注信息！");
                    txtMemoDJ.Focus();
                    return;
                }
                CheckoutInfo(2, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdoCC_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCC.Checked)
            {
                rdoJF.Checked = false;
            }
        }

        private void rdoJF_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoJF.Checked)
            {
                rdoCC.Checked = false;
            }
        }

        /// <summary>
        /// 查询会员卡信息
        /// </summary>
        private void btnCC_Click(object sender, EventArgs e)
        {
            try
            {
                if (ParamInfo.CHAIN_MEM && ParamInfo.PING_YN != "1")
                {
                    ShowMsg("因服务器无法连接，不能使用会员卡功能！");
                    return;
                }
                if (ParamInfo.WRITECARDID == "2")
                {
                    M1Card mcard = new M1Card();
                    txtCardCC.Text = mcard.Read(20).Split('|')[0];
                }
                if (txtCardCC.Text.Trim() == "")
                {
                    ShowMsg(ParamInfo.WRITECARDID == "0" ? "请输入会员卡号！" : "请刷会员卡！");
                    lbMsgCC.Text = ParamInfo.WRITECARDID == "0" ? "请输入会员卡号！" : "请刷会员卡！";
                    txtCardCC.Focus();
                    return;
                }
                if (ParamInfo.WRITECARDID == "0" && txtPWCC.Text.Trim() == "")
                {
                    ShowMsg("请输入会员存储卡密码！");
                    lbMsgCC.Text = "请输入会员存储卡密码！";
                    txtPWCC.Focus();
                    return;
                }
                if (ParamInfo.CHAIN_MEM)
                {
                    if (gf.getServerMemberInfoByCard(txtCardCC.Text) == 0)
                    {
                        ShowMsg("会员卡号不正确！");
                        return;
                    }
                }
                string cardKey = EscapeQuote(txtCardCC.Text.Trim());
                strCom = "SELECT MenberID,CardID,PassWord,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,(SELECT MenberTypeName" + ParamInfo.LANGUAGE_FLAG + " FROM TBMenberType WHERE MenberTypeID=TBMenberInfo.MenberTypeID)MenberTypeName,IsPoint, IsDiscount,IsDeposit,Point,Amount,IsUse,EndDate FROM TBMenberInfo WHERE (CardID='" + cardKey + "' or  phone='" + cardKey + "')";
                tbMember = SqlHelper.ExecuteTables(strCom);
                if (tbMember.Rows.Count == 0)
                {
                    ShowMsg("会员卡号不正确！");
                    lbMsgCC.Text = "会员卡号不正确！";
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }
                string msgText = "";
                if (ParamInfo.WRITECARDID == "0" && tbMember.Rows[0]["PassWord"].ToString().ToUpper() != txtPWCC.Text.Trim().ToUpper())
                {
                    msgText = "会员卡密码不正确！";
                }
                else if (tbMember.Rows[0]["IsDeposit"].ToString() == "0" && tbMember.Rows[0]["IsPoint"].ToString() == "0")
                {
                    msgText = "只有会员卡类型为存储卡或积分卡支持结账！";
                }
                else if (tbMember.Rows[0]["IsUse"].ToString() == "1")
                {
                    msgText = "因当前会员卡已被停用，不能进行结帐！";
                }
                else if (tbMember.Rows[0]["EndDate"].ToString() != "00000000" && Convert.ToInt32(tbMember.Rows[0]["EndDate"].ToString()) < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                {
                    msgText = "因当前会员卡已被过期，不能进行结帐！";
                }
                if (msgText != "")
                {
                    tbMember = new DataTable();
                    ShowMsg(msgText);
                    lbMsgCC.Text = msgText;
                    txtCardCC.Focus();
                    txtCardCC.Select(0, txtCardCC.Text.Length);
                    return;
                }
                txtNameCC.Text = tbMember.Rows[0]["MenberName"].ToString();
                txtCardCC.Tag = tbMember.Rows[0]["MenberID"].ToString();
                txtTypeCC.Text = tbMember.Rows[0]["MenberTypeName"].ToString();
                txtMoneyCC.Text = Convert.ToDecimal(tbMember.Rows[0]["Amount"].ToString()).ToString("0.0");
                txtPointCC.Text = Convert.ToDecimal(tbMember.Rows[0]["Point"].ToString()).ToString("0.0");
                //会员卡的打折方案
                cmbDisCount.SelectedValue = tbMember.Rows[0]["IsDiscount"];
                txtFXCC.Text = txtPrice.Text;
                txtYSCC.Text = txtPriceY.Text;
                txtSSCC.Text = txtPriceY.Text;
                string strMsg = "";
                if (Convert.ToDecimal(tbMember.Rows[0]["IsDeposit"].ToString()) == 0)
                {
                    rdoCC.Checked = false;
                    rdoCC.Enabled = false;
                }
                else
                {
                    rdoCC.Enabled = true;
                    strMsg = "存值卡结账,";
                }
                rdoJF.Enabled = true;
                strMsg += "返积分或积分结账";
                if (Convert.ToDecimal(tbMember.Rows[0]["IsDiscount"].ToString()) != 0)
                {
                    strMsg += ",打折";
                }
                if (Convert.ToDecimal(tbMember.Rows[0]["IsPoint"].ToString()) == 0 && Convert.ToDecimal(tbMember.Rows[0]["IsDiscount"].ToString()) == 0)
                {
                    rdoCC.Checked = true;
                    rdoCC.Enabled = false;
                    rdoJF.Checked = false;
                    rdoJF.Enabled = false;
                }
                lbMsgCC.Text = "此卡可享受" + strMsg;
                txtSSCC.Focus();
                txtSSCC.Select(0, txtSSCC.Text.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOKCC_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbMember.Rows.Count == 0)
                {
                    ShowMsg("请选择会员信息！");
                    return;
                }
                decimal num;
                if (!decimal.TryParse(txtSSCC.Text.Trim(), out num) || num < 0)
                {
                    ShowMsg("请正确输入支付金额！");
                    lbMsgCC.Text = "请正确输入支付金额！";
                    txtSSCC.Focus();
                    return;
                }
                if (rdoCC.Checked && Convert.ToDecimal(txtMoneyCC.Text) < num)
                {
                    ShowMsg("存值卡余额不足，不能结账！");
                    return;
                }
                if (rdoJF.Checked && Convert.ToDecimal(txtPointCC.Text) < num)
                {
                    ShowMsg("存值卡余额不足，不能结账！");
                    return;
                }
                CheckoutInfo(1, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
