/*
 * Shows income and expense records from table tbcaiwu within a chosen time range, with a total for
 * each kind. It opens CaiwuS to add or edit a record, and deletes a record directly. The two date
 * pickers are the shared state: Load, the quick-range labels of the pop-up panel and the find
 * button each set or read them before calling GetCaiwu. GetCaiwu is also called after each add or
 * edit whose dialog does not return No, and after each confirmed delete. It rebuilds the query
 * from the pickers, rebinds the grid, and recomputes the totals and whether edit and delete are
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.StockInfo
{
    public class Caiwu:BaseForm
    {
        private DataGridView gvCaiwu;
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private Panel pnlDate;
        private Label lbMonth1;
        private Label lbQianDay;
        private Label lbMonth2;
        private Label lbWeek1;
        private Label lbMonth3;
        private Label lbYesterday;
        private Label lbToDay;
        private Button btnDate;
        private Label label1;
        private DateTimePicker dtDate2;
        private DateTimePicker dtDate1;
        private Label lbDate;
        private Button btnFind;
        private Label lbMsg;
        /// <summary>
        /// Hidden key column. Edit and delete read the record's key from this cell by the name ID,
        /// so it must stay in the grid even though Visible is false.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Gubum;
        private DataGridViewTextBoxColumn Remark;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Indate;
        private DataGridViewTextBoxColumn InUser;
        /// <summary>
        /// Unbound filler column set to Fill, so the grid's spare width goes here rather than
        /// stretching the data columns.
        /// </summary>
        private DataGridViewTextBoxColumn AoutoCol;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Caiwu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the range at today's midnight and ends it at 23:59:59 today, then loads, so the
        /// first view shows only today's records.
        /// </summary>
        private void Caiwu_Load(object sender, EventArgs e)
        {
            // Formatting through a string replaces the time of day: if now is 14:27, this gives
            // today at 00:00:00.
            this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            GetCaiwu();
        }
        private void GetCaiwu()
        {
            try
            {
                // Turned off so only the designer columns appear, each bound by DataPropertyName
                // to the query column of the same name.
                this.gvCaiwu.AutoGenerateColumns = false;
                // Seconds are replaced so the start drops to :00 and the end rises to :59 of its
                // minute, matching pickers that show only minutes; a start of 08:30:45 becomes
                // 08:30:00 and an end of 23:59:10 becomes 23:59:59. The CASE turns gubum 0 into
                // the expense label and any other value into the income label, which the totals
                // loop compares against.
                strCom = "SELECT id,case gubum when 0 then '支出' else '收入' end gubum, remark,price,indate,inuser from tbcaiwu where   Indate>='"
                      + this.dtDate1.Value.ToString("yyyy-MM-dd HH:mm:00") + "' AND  Indate<='" + this.dtDate2.Value.ToString("yyyy-MM-dd HH:mm:59") + "'";
                this.gvCaiwu.DataSource = TortaVo.Common.Function.SqlHelper.ExecuteTables(strCom);
                // With no rows there is nothing to edit or delete, so both buttons are disabled
                // and both totals are shown as zero.
                if (this.gvCaiwu.Rows.Count == 0)
                {

                    this.btnDel.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.lbMsg.Text = "支出总额：0元    收入总额：0元";
                }
                else
                {
                    // Highlights the first row and re-enables the buttons that an earlier empty
                    // result may have disabled.
                    this.gvCaiwu.Rows[0].Selected = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                    decimal d = 0;
                    decimal i = 0;
                    for (int j = 0; j < this.gvCaiwu.Rows.Count; j++)
                    {
                        // Each row adds its price to d when labelled expense and to i otherwise.
                        // For example, expense rows of 12.5 and 3 and one income row of 20 show
                        // 15.5 and 20.0, since the format keeps one decimal digit.
                        if (this.gvCaiwu.Rows[j].Cells["gubum"].Value.ToString() == "支出")
                            d = d + System.Convert.ToDecimal(this.gvCaiwu.Rows[j].Cells["price"].Value.ToString());
                        else
                            i = i + System.Convert.ToDecimal(this.gvCaiwu.Rows[j].Cells["price"].Value.ToString());
                    }
                    this.lbMsg.Text = "支出总额：" + d.ToString("0.0") + "元" + "    收入总额：" + i.ToString("0.0") + "元";
                }
            }
            catch
            {
                throw;
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty string opens CaiwuS for a new record, and the grid is reloaded on any
                // result except No.
                if (new CaiwuS("").ShowDialog() != DialogResult.No)
                {
                    this.GetCaiwu();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores the normal background image; MouseMove below swaps in the hover image.
        /// </summary>
        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind0;
        }
        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnFind.BackgroundImage = TortaVo.Properties.Resources.btnFind12;
        }
        private void btnFind_Enter(object sender, EventArgs e)
        {
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            this.GetCaiwu();
        }

        private void btnDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The panel overlaps the grid, so it is brought to the front. It stays visible
                // until one of its labels is clicked.
                this.pnlDate.Visible = true; ;
                this.pnlDate.BringToFront();
                this.pnlDate.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets all seven quick-range labels to white and then shades the sender, so only the
        /// label under the pointer stays highlighted.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbToDay.BackColor = Color.White;
            this.lbYesterday.BackColor = Color.White;
            this.lbQianDay.BackColor = Color.White;
            this.lbWeek1.BackColor = Color.White;
            this.lbMonth1.BackColor = Color.White;
            this.lbMonth2.BackColor = Color.White;
            this.lbMonth3.BackColor = Color.White;
            ((Label)sender).BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Chooses the range by the clicked label's Name, sets both pickers and reloads. The panel
        /// is hidden afterwards whichever label was clicked.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label l = (Label)sender;

            if (l.Name == "lbToDay")
            {
                this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.GetCaiwu();
            }
            else if (l.Name == "lbYesterday")
            {
                this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 23:59:59"));
                this.GetCaiwu();
            }
            else if (l.Name == "lbQianDay")
            {
                this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd 23:59:59"));
                this.GetCaiwu();
            }
            else if (l.Name == "lbWeek1")
            {
                // The start is seven days back at midnight and the end is tonight, so the range
                // spans eight calendar days including today.
                this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.GetCaiwu();
            }

            else if (l.Name == "lbMonth1")
            {
                // AddMonths clamps to the last valid day, so on the 31st after a 30-day month the
                // start is the 30th of the previous month.
                this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.GetCaiwu();
            }
            else if (l.Name == "lbMonth2")
            {
                // Forcing the day to 01 gives the first of the current month at midnight.
                this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                this.GetCaiwu();
            }
            else if (l.Name == "lbMonth3")
            {
                this.dtDate1.Value = System.Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-01 00:00:00"));
                // The first of this month at 23:59:59 minus one day is the last day of the
                // previous month at 23:59:59, whatever that month's length. With the start at the
                // first of last month, the range is exactly the previous month.
                this.dtDate2.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01 23:59:59")).AddDays(-1);
                this.GetCaiwu();
            }
            this.pnlDate.Visible = false;
        }

        private void gvCaiwu_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid is empty, so a message is shown instead of
                // opening the dialog.
                if (this.gvCaiwu.CurrentRow == null)
                {
                    this.ShowMsg("请选择要进行修改的财务信息！");
                    return;
                }
                // Passes the hidden ID cell's text so CaiwuS opens that record, then reloads
                // unless the dialog returns No.
                if (new CaiwuS(this.gvCaiwu.CurrentRow.Cells["ID"].Value.ToString()).ShowDialog() != DialogResult.No)
                {
                    this.GetCaiwu();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvCaiwu.CurrentRow == null)
                {
                    this.ShowMsg("请选择要进行修改的财务信息！");
                    return;
                }
                // Same path as double-clicking a row: open CaiwuS on the current row's ID and
                // reload unless it returns No.
                if (new CaiwuS(this.gvCaiwu.CurrentRow.Cells["ID"].Value.ToString()).ShowDialog() != DialogResult.No)
                {
                    this.GetCaiwu();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gvCaiwu.CurrentRow == null)
                {
                    this.ShowMsg("请选择要进行删除的财务信息！");
                    return;
                }
                if (MessageBox.Show("您确定要删除当前财务信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Single quotes in the key are doubled so they stay inside the SQL string
                    // literal.
                    this.strCom = "DELETE FROM TBCaiwu WHERE ID='" + this.gvCaiwu.CurrentRow.Cells["ID"].Value.ToString().Replace("'", "''") + "'";
                    TortaVo.Common.Function.SqlHelper.ExecuteNonQuery(this.strCom);
                    this.ShowMsg("信息信息删除成功！");
                    // Reloading refreshes the grid, the totals and the button states after the row
                    // is removed.
                    this.GetCaiwu();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 资源管理器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on a managed
            // dispose, before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Caiwu));
            this.gvCaiwu = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gubum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Indate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AoutoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lbMonth1 = new System.Windows.Forms.Label();
            this.lbQianDay = new System.Windows.Forms.Label();
            this.lbMonth2 = new System.Windows.Forms.Label();
            this.lbWeek1 = new System.Windows.Forms.Label();
            this.lbMonth3 = new System.Windows.Forms.Label();
            this.lbYesterday = new System.Windows.Forms.Label();
            this.lbToDay = new System.Windows.Forms.Label();
            this.btnDate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtDate1 = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.lbMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvCaiwu)).BeginInit();
            this.tsBtn0.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvCaiwu
            // 
            this.gvCaiwu.AllowUserToAddRows = false;
            this.gvCaiwu.AllowUserToDeleteRows = false;
            this.gvCaiwu.AllowUserToOrderColumns = true;
            this.gvCaiwu.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvCaiwu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvCaiwu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvCaiwu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCaiwu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Gubum,
            this.Remark,
            this.Price,
            this.Indate,
            this.InUser,
            this.AoutoCol});
            this.gvCaiwu.EnableHeadersVisualStyles = false;
            this.gvCaiwu.Location = new System.Drawing.Point(7, 66);
            this.gvCaiwu.MultiSelect = false;
            this.gvCaiwu.Name = "gvCaiwu";
            this.gvCaiwu.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvCaiwu.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvCaiwu.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gvCaiwu.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gvCaiwu.RowTemplate.Height = 23;
            this.gvCaiwu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCaiwu.Size = new System.Drawing.Size(735, 352);
            this.gvCaiwu.TabIndex = 17;
            this.gvCaiwu.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvCaiwu_CellMouseDoubleClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.ID.Width = 5;
            // 
            // Gubum
            // 
            this.Gubum.DataPropertyName = "Gubum";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Gubum.DefaultCellStyle = dataGridViewCellStyle4;
            this.Gubum.HeaderText = "区分";
            this.Gubum.Name = "Gubum";
            this.Gubum.ReadOnly = true;
            this.Gubum.Width = 80;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "说明";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 250;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Price.DefaultCellStyle = dataGridViewCellStyle5;
            this.Price.HeaderText = "金额";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // Indate
            // 
            this.Indate.DataPropertyName = "Indate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Indate.DefaultCellStyle = dataGridViewCellStyle6;
            this.Indate.HeaderText = "日期";
            this.Indate.Name = "Indate";
            this.Indate.ReadOnly = true;
            this.Indate.Width = 150;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.InUser.DefaultCellStyle = dataGridViewCellStyle7;
            this.InUser.HeaderText = "操作员";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 120;
            // 
            // AoutoCol
            // 
            this.AoutoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AoutoCol.HeaderText = "";
            this.AoutoCol.Name = "AoutoCol";
            this.AoutoCol.ReadOnly = true;
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn0.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new System.Drawing.Size(50, 45);
            this.tsBtn0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.tsBtn0.Location = new System.Drawing.Point(5, 7);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(200, 70);
            this.tsBtn0.TabIndex = 16;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 1F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Yellow;
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 49);
            this.btnEdit.Text = "修改备注";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Margin = new System.Windows.Forms.Padding(5, 1, 0, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(54, 49);
            this.btnDel.Text = "删除备注";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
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
            this.pnlDate.Location = new System.Drawing.Point(546, 42);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(108, 182);
            this.pnlDate.TabIndex = 191;
            this.pnlDate.Visible = false;
            // 
            // lbMonth1
            // 
            this.lbMonth1.Location = new System.Drawing.Point(2,96);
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
            this.lbQianDay.Location = new System.Drawing.Point(3,50);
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
            this.lbWeek1.Location = new System.Drawing.Point(3,73);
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
            this.lbToDay.Location = new System.Drawing.Point(4,4);
            this.lbToDay.Name = "lbToDay";
            this.lbToDay.Size = new System.Drawing.Size(100, 23);
            this.lbToDay.TabIndex = 0;
            this.lbToDay.Text = "今天";
            this.lbToDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbToDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
            this.lbToDay.Click += new System.EventHandler(this.label_Click);
            // 
            // btnDate
            // 
            this.btnDate.FlatAppearance.BorderSize = 0;
            this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDate.Image = ((System.Drawing.Image)(resources.GetObject("btnDate.Image")));
            this.btnDate.Location = new System.Drawing.Point(635, 20);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(20, 21);
            this.btnDate.TabIndex = 190;
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(449, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 189;
            this.label1.Text = "～";
            // 
            // dtDate2
            // 
            this.dtDate2.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate2.Location = new System.Drawing.Point(473, 20);
            this.dtDate2.Name = "dtDate2";
            this.dtDate2.ShowUpDown = true;
            this.dtDate2.Size = new System.Drawing.Size(157, 21);
            this.dtDate2.TabIndex = 188;
            // 
            // dtDate1
            // 
            this.dtDate1.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.dtDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate1.Location = new System.Drawing.Point(285, 20);
            this.dtDate1.Name = "dtDate1";
            this.dtDate1.ShowUpDown = true;
            this.dtDate1.Size = new System.Drawing.Size(158, 21);
            this.dtDate1.TabIndex = 187;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(233, 22);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(54, 16);
            this.lbDate.TabIndex = 186;
            this.lbDate.Text = "日期范围";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnFind.Location = new System.Drawing.Point(686, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(54, 49);
            this.btnFind.TabIndex = 192;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new System.EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.btnFind_Enter);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(12, 435);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(0, 12);
            this.lbMsg.TabIndex = 193;
            // 
            // Caiwu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 456);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pnlDate);
            this.Controls.Add(this.btnDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate2);
            this.Controls.Add(this.dtDate1);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.gvCaiwu);
            this.Controls.Add(this.tsBtn0);
            this.Name = "Caiwu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "财务管理";
            this.Load += new System.EventHandler(this.Caiwu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvCaiwu)).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            this.pnlDate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
