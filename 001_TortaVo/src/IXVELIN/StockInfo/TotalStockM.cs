/*
 * Shows a read-only grid of stock items for depot and place '00', optionally limited to one menu
 * class, and works out each item's opening figure for the day. On load the class list is read, an
 * all-classes entry with ID 0 is put first, and GetStockInfo runs; the find button runs it again
 * with the current choice. GetStockInfo builds one query whose correlated subqueries sum today's
 * manifest lines by ID prefix and today's sales lines. It then walks the returned rows and backs
 * those movements out of the current Stock to fill Stock0. The grid columns bind to the query's
 * aliases, and the Excel button exports the grid as it is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TortaVo.Common.Function;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.StockInfo
{
    public class TotalStockM : BaseForm
    {       
        private DataGridView gvGoods;
        private Button btnExcel;
        private Button btnFind;
        private ComboBox cmbType;
        private Label lbType;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn MenuID;
        private DataGridViewTextBoxColumn MenuName;
        private DataGridViewTextBoxColumn UnitID;
        private DataGridViewTextBoxColumn Stock0;
        private DataGridViewTextBoxColumn Caigou;
        private DataGridViewTextBoxColumn Tuihuo;
        private DataGridViewTextBoxColumn diaoru;
        private DataGridViewTextBoxColumn diaochu;
        private DataGridViewTextBoxColumn pandian;
        private DataGridViewTextBoxColumn shuliang;
        private DataGridViewTextBoxColumn jine;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn aoutoColumn;

        private System.ComponentModel.IContainer components = null;

        public TotalStockM()
        {
            InitializeComponent();
        }

        private void TotalStockM_Load(object sender, EventArgs e)
        {
            try
            {
                // Class 2 is left out here just as the stock query leaves it out, so the list
                // offers only classes that query can return.
                strCom = "SELECT ClassName" + ParamInfo.LANGUAGE_FLAG + " ClassName,ClassID FROM TBMenuClass WHERE UseYn=0 AND ClassID<>2";
                DataTable dt = SqlHelper.ExecuteTables(strCom);
                // A row with ClassID "0" is inserted at index 0 so it is the first selection;
                // GetStockInfo reads 0 as no class filter.
                DataRow row = dt.NewRow();
                row["ClassName"] = "全部类别";
                row["ClassID"] = "0";
                dt.Rows.InsertAt(row, 0);
                cmbType.DataSource = dt;
                cmbType.DisplayMember = "ClassName";
                cmbType.ValueMember = "ClassID";

                // Must run after DataSource is set, because GetStockInfo reads
                // cmbType.SelectedValue to build its filter.
                GetStockInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetStockInfo()
        {
            try
            {
                string today = DateTime.Now.ToString("yyyyMMdd");

                // Each manifest subquery compares the first ten characters of ManifestID, a
                // two-letter type prefix plus today's yyyyMMdd, and keeps only manifests whose
                // InDepot or OutDepot is '00'. Outgoing kinds are multiplied by -1 so they come
                // back as negative amounts.
                string caigou = " (select sum(Amount) from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='JH" + today + "' and ManifestID in (select ManifestID from TBManifest where InDepot='00')) Caigou, ";
                string tuihuo = " (select sum(Amount)*-1 from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='TH" + today + "' and ManifestID in (select ManifestID from TBManifest where OutDepot='00')) Tuihuo, ";
                // diaoru and diaochu share the DB prefix and differ only in whether depot '00' is
                // the receiving side or the sending side.
                string diaoru = " (select sum(Amount) from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='DB" + today + "' and ManifestID in (select ManifestID from TBManifest where InDepot='00')) diaoru, ";
                string diaochu = " (select sum(Amount)*-1 from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='DB" + today + "' and ManifestID in (select ManifestID from TBManifest where OutDepot='00')) diaochu, ";
                string pandian = " (select sum(Amount) from TBManifestList where TBManifestList.MenuID=ViewMenuList.MenuID and substr(ManifestID,1,10)='PD" + today + "' and ManifestID in (select ManifestID from TBManifest where OutDepot='00')) pandian, ";
                
                // BuyTime is stored with dashes, so they are stripped to compare against the
                // yyyyMMdd string. Quantities are counted as the sales statistics count them:
                // returns (BuyFlag 2, CountFlag -1) take back what their order line added, and
                // gifts (BuyFlag 3, CountFlag 0) count in full, as both moved the stock.
                string shuliang = "(SELECT CAST(SUM(Counts*case CountFlag when 0 then 1 else CountFlag end) AS decimal(18, 1))*-1 FROM TBEndConsumList WHERE "
                                + " TBEndConsumList.MenuID=ViewMenuList.MenuID and " 
                                + " PlaceID='00' and "
                                + " REPLACE(SUBSTR(BuyTime,1, 10), '-', '')='" + today + "' AND (BuyFlag=1 OR BuyFlag=2 OR BuyFlag=3 OR BuyFlag=5 OR BuyFlag=12 OR BuyFlag=52)) shuliang, ";
                // jine multiplies ZPrice*Counts by CountFlag as stored and counts BuyFlag 1, 3 and
                // 5 only, a narrower set than shuliang uses.
                string jine = "(SELECT CAST(SUM(ZPrice * Counts*CountFlag) AS decimal(18, 1)) FROM TBEndConsumList WHERE " 
                            + " TBEndConsumList.MenuID=ViewMenuList.MenuID and "
                            + " PlaceID='00' and "
                            + " REPLACE(SUBSTR(BuyTime,1, 10), '-', '')='" + today + "' AND (BuyFlag=1 OR BuyFlag=3 OR BuyFlag=5)) jine, ";

                // '0' Stock0 only reserves a column that the row loop writes into later; Stock is
                // the item's current stored quantity.
                strCom = "SELECT " + "'总仓库' PlaceID," 
                       +"(SELECT ClassName"+ ParamInfo.LANGUAGE_FLAG 
                       +" FROM TBMenuClass WHERE ClassID=ViewMenuList.ClassID) ClassName," 
                       + "MenuID, MenuName" + ParamInfo.LANGUAGE_FLAG + " MenuName," 
                       + "(SELECT UnitName" + ParamInfo.LANGUAGE_FLAG + " FROM TBUnit WHERE UnitID=ViewMenuList.UnitID) UnitID, " 
                       + "'0' Stock0,"
                       + caigou 
                       + tuihuo 
                       + diaoru
                       + diaochu
                       + pandian
                       + shuliang
                       + jine
                       + "Stock " 
                       + "FROM ViewMenuList " 
                       + "WHERE IsStock='1' AND ClassID<>2  ";

                // Value "0" is the all-classes row added in Load; any other value is appended
                // unquoted as a numeric ClassID.
                if (cmbType.SelectedValue.ToString() != "0")
                {
                    strCom += " AND  ClassID=" + cmbType.SelectedValue.ToString();
                }

                DataTable tbGoods = SqlHelper.ExecuteTables(strCom);

                // Every movement is subtracted from Stock; Tuihuo, diaochu and shuliang already
                // come back negative, so subtracting them adds that outflow back. Example: Stock
                // 50, Caigou 20, Tuihuo -5, shuliang -10 gives 50 - 20 + 5 + 10 = 45.
                decimal totalStock = 0;
                for (int i = 0; i < tbGoods.Rows.Count; i++)
                {
                    // Reset for each row so one item's figure never carries into the next.
                    totalStock = 0;

                    // A subquery with no matching rows yields NULL, which reads back as DBNull and
                    // turns into an empty string, so that term is skipped instead of converted.
                    if (tbGoods.Rows[i]["Stock"].ToString().Trim() != "")
                    {
                        totalStock = totalStock + Convert.ToDecimal(tbGoods.Rows[i]["Stock"].ToString().Trim());
                    }
                    // DataTable column lookup is case-insensitive here, so "caigou" finds the
                    // Caigou alias.
                    if (tbGoods.Rows[i]["caigou"].ToString().Trim() != "")
                    {
                        totalStock = totalStock - Convert.ToDecimal(tbGoods.Rows[i]["caigou"].ToString().Trim());
                    }
                    if (tbGoods.Rows[i]["Tuihuo"].ToString().Trim() != "")
                    {
                        totalStock = totalStock - Convert.ToDecimal(tbGoods.Rows[i]["Tuihuo"].ToString().Trim());
                    }
                    if (tbGoods.Rows[i]["diaoru"].ToString().Trim() != "")
                    {
                        totalStock = totalStock - Convert.ToDecimal(tbGoods.Rows[i]["diaoru"].ToString().Trim());
                    }
                    if (tbGoods.Rows[i]["diaochu"].ToString().Trim() != "")
                    {
                        totalStock = totalStock - Convert.ToDecimal(tbGoods.Rows[i]["diaochu"].ToString().Trim());
                    }
                    if (tbGoods.Rows[i]["pandian"].ToString().Trim() != "")
                    {
                        totalStock = totalStock - Convert.ToDecimal(tbGoods.Rows[i]["pandian"].ToString().Trim());
                    }
                    if (tbGoods.Rows[i]["shuliang"].ToString().Trim() != "")
                    {
                        totalStock = totalStock - Convert.ToDecimal(tbGoods.Rows[i]["shuliang"].ToString().Trim());
                    }

                    // Written into the row before the table is bound, so the grid shows the
                    // computed figure instead of the '0' from the query.
                    tbGoods.Rows[i]["Stock0"] = totalStock.ToString();
                }

                gvGoods.DataSource = tbGoods;
            }
            catch (Exception ex)
            {
                // Errors go back to the caller; both Load and btnFind_Click show them in a message
                // box.
                throw ex;
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            // The button's look is swapped between two resource images as the pointer leaves and
            // moves over it.
            this.btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }

        private void btnFind_Enter(object sender, EventArgs e)
        {
            // When focus reaches the find button it is handed on to the class combo box.
            this.cmbType.Select();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                this.GetStockInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExcel_MouseLeave(object sender, EventArgs e)
        {
            this.btnExcel.BackgroundImage = Properties.Resources.btnExcel0;
        }

        private void btnExcel_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnExcel.BackgroundImage = Properties.Resources.btnExcel1;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid as currently bound, including the computed Stock0 values.
            DataGridViewToExcel.DataGridviewShowToExcel(gvGoods, false);
        }


        #region 自动创建代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each bound column's DataPropertyName must match an alias in GetStockInfo's query;
        /// aoutoColumn has none and only fills the leftover width.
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
            this.gvGoods = new System.Windows.Forms.DataGridView();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Caigou = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tuihuo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diaoru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diaochu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pandian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shuliang = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoutoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // gvGoods
            // 
            this.gvGoods.AllowUserToAddRows = false;
            this.gvGoods.AllowUserToDeleteRows = false;
            this.gvGoods.AllowUserToOrderColumns = true;
            this.gvGoods.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvGoods.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PlaceID,
            this.ClassName,
            this.MenuID,
            this.MenuName,
            this.UnitID,
            this.Stock0,
            this.Caigou,
            this.Tuihuo,
            this.diaoru,
            this.diaochu,
            this.pandian,
            this.shuliang,
            this.jine,
            this.Stock,
            this.aoutoColumn});
            this.gvGoods.EnableHeadersVisualStyles = false;
            this.gvGoods.Location = new System.Drawing.Point(5, 59);
            this.gvGoods.MultiSelect = false;
            this.gvGoods.Name = "gvGoods";
            this.gvGoods.ReadOnly = true;
            this.gvGoods.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvGoods.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvGoods.RowTemplate.Height = 23;
            this.gvGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvGoods.Size = new System.Drawing.Size(1064, 451);
            this.gvGoods.TabIndex = 197;
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "部门名称";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "商品类别";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.Width = 120;
            // 
            // MenuID
            // 
            this.MenuID.DataPropertyName = "MenuID";
            this.MenuID.HeaderText = "商品编号";
            this.MenuID.Name = "MenuID";
            this.MenuID.ReadOnly = true;
            this.MenuID.Width = 70;
            // 
            // MenuName
            // 
            this.MenuName.DataPropertyName = "MenuName";
            this.MenuName.HeaderText = "商品名称";
            this.MenuName.Name = "MenuName";
            this.MenuName.ReadOnly = true;
            this.MenuName.Width = 140;
            // 
            // UnitID
            // 
            this.UnitID.DataPropertyName = "UnitID";
            this.UnitID.HeaderText = "计量单位";
            this.UnitID.Name = "UnitID";
            this.UnitID.ReadOnly = true;
            this.UnitID.Width = 60;
            // 
            // Stock0
            // 
            this.Stock0.DataPropertyName = "Stock0";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.Stock0.DefaultCellStyle = dataGridViewCellStyle3;
            this.Stock0.HeaderText = "昨日库存";
            this.Stock0.Name = "Stock0";
            this.Stock0.ReadOnly = true;
            this.Stock0.Width = 60;
            // 
            // Caigou
            // 
            this.Caigou.DataPropertyName = "Caigou";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.Caigou.DefaultCellStyle = dataGridViewCellStyle4;
            this.Caigou.HeaderText = "今日采购";
            this.Caigou.Name = "Caigou";
            this.Caigou.ReadOnly = true;
            this.Caigou.Width = 60;
            // 
            // Tuihuo
            // 
            this.Tuihuo.DataPropertyName = "Tuihuo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.Tuihuo.DefaultCellStyle = dataGridViewCellStyle5;
            this.Tuihuo.HeaderText = "今日退货";
            this.Tuihuo.Name = "Tuihuo";
            this.Tuihuo.ReadOnly = true;
            this.Tuihuo.Width = 60;
            // 
            // diaoru
            // 
            this.diaoru.DataPropertyName = "diaoru";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.diaoru.DefaultCellStyle = dataGridViewCellStyle6;
            this.diaoru.HeaderText = "今日调入";
            this.diaoru.Name = "diaoru";
            this.diaoru.ReadOnly = true;
            this.diaoru.Width = 60;
            // 
            // diaochu
            // 
            this.diaochu.DataPropertyName = "diaochu";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.diaochu.DefaultCellStyle = dataGridViewCellStyle7;
            this.diaochu.HeaderText = "今日调出";
            this.diaochu.Name = "diaochu";
            this.diaochu.ReadOnly = true;
            this.diaochu.Width = 60;
            // 
            // pandian
            // 
            this.pandian.DataPropertyName = "pandian";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.pandian.DefaultCellStyle = dataGridViewCellStyle8;
            this.pandian.HeaderText = "今日盘点";
            this.pandian.Name = "pandian";
            this.pandian.ReadOnly = true;
            this.pandian.Width = 60;
            // 
            // shuliang
            // 
            this.shuliang.DataPropertyName = "shuliang";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.shuliang.DefaultCellStyle = dataGridViewCellStyle9;
            this.shuliang.HeaderText = "销售数量";
            this.shuliang.Name = "shuliang";
            this.shuliang.ReadOnly = true;
            this.shuliang.Width = 60;
            // 
            // jine
            // 
            this.jine.DataPropertyName = "jine";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.jine.DefaultCellStyle = dataGridViewCellStyle10;
            this.jine.HeaderText = "销售金额";
            this.jine.Name = "jine";
            this.jine.ReadOnly = true;
            this.jine.Width = 60;
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "Stock";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.Stock.DefaultCellStyle = dataGridViewCellStyle11;
            this.Stock.HeaderText = "现库存";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 60;            
            // 
            // aoutoColumn
            // 
            this.aoutoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.aoutoColumn.HeaderText = "";
            this.aoutoColumn.Name = "aoutoColumn";
            this.aoutoColumn.ReadOnly = true;            
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnExcel.BackgroundImage = global::TortaVo.Properties.Resources.btnExcel0;
            this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcel.FlatAppearance.BorderSize = 0;
            this.btnExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.ForeColor = System.Drawing.Color.Transparent;
            this.btnExcel.Location = new System.Drawing.Point(1015, 4);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(54, 49);
            this.btnExcel.TabIndex = 198;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.MouseLeave += new System.EventHandler(this.btnExcel_MouseLeave);
            this.btnExcel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExcel_MouseMove);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.BackgroundImage = global::TortaVo.Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.Color.Transparent;
            this.btnFind.Location = new System.Drawing.Point(955, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 196;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(767, 19);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(163, 20);
            this.cmbType.TabIndex = 195;
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(677, 21);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(84, 18);
            this.lbType.TabIndex = 194;
            this.lbType.Text = "商品类别";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TotalStockM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 514);
            this.Controls.Add(this.gvGoods);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lbType);
            this.Name = "TotalStockM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "综合库存查询";
            this.Load += new System.EventHandler(this.TotalStockM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
