using TortaVo.Common.Function;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.IXVELIN.Menbers
{
    /// <summary>
    /// Member screen for card top-up and withdrawal: finds members by card number or phone, lists
    /// their deposit and withdrawal history (TBCardBusiness Flag 1 and 2) and opens CardMoneyS,
    /// which records a new one.
    /// </summary>
    public class CardMoneyM : TortaVo.Common.Controls.BaseForm
    {
        #region 控件
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbMenber;
        private GroupBox gbMoney;
        private TextBox txtQueryID;
        private Label lbID;
        private Button btnFind;
        private DataGridView gvMenberInfo;
        private DataGridView gvMoney;
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        #endregion
        public CardMoneyM()
        {
            InitializeComponent();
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
            this.gbMenber = new GroupBox();
            this.gvMenberInfo = new DataGridView();
            this.txtQueryID = new TextBox();
            this.lbID = new Label();
            this.btnFind = new Button();
            this.gbMoney = new GroupBox();
            this.gvMoney = new DataGridView();
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.gbMenber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).BeginInit();
            this.gbMoney.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMoney)).BeginInit();
            this.tsBtn0.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMenber
            // 
            this.gbMenber.Controls.Add(this.gvMenberInfo);
            this.gbMenber.Controls.Add(this.txtQueryID);
            this.gbMenber.Controls.Add(this.lbID);
            this.gbMenber.Controls.Add(this.btnFind);
            this.gbMenber.Location = new Point(2, 2);
            this.gbMenber.Name = "gbMenber";
            this.gbMenber.Size = new Size(400, 527);
            this.gbMenber.TabIndex = 0;
            this.gbMenber.TabStop = false;
            this.gbMenber.Text = "会员信息";
            // 
            // gvMenberInfo
            // 
            SetGrid(this.gvMenberInfo, "gvMenberInfo", new Size(400, 464));
            this.gvMenberInfo.Columns.AddRange(new DataGridViewColumn[] {
            NewColumn("MenberID", "会员编号", 90, false),
            NewColumn("MenberName", "会员名称", 80, true),
            NewColumn("CardID", "会员卡号", 105, true),
            NewColumn("phone", "手机", 100, true),
            NewColumn("Amount", "余额", 70, true),
            NewColumn("", "", 0, true)});
            this.gvMenberInfo.TabIndex = 136;
            this.gvMenberInfo.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvMenberInfo_CellMouseClick);
            this.gvMenberInfo.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvMenberInfo_CellMouseDoubleClick);
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new Point(100, 24);
            this.txtQueryID.MaxLength = 20;
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new Size(117, 21);
            this.txtQueryID.TabIndex = 134;
            this.txtQueryID.KeyPress += new KeyPressEventHandler(this.txtQueryID_KeyPress);
            // 
            // lbID
            // 
            this.lbID.Location = new Point(11, 30);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(83, 15);
            this.lbID.TabIndex = 135;
            this.lbID.Text = "卡号/手机号";
            this.lbID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = Color.Transparent;
            this.btnFind.BackgroundImage = Properties.Resources.btnFind0;
            this.btnFind.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFind.FlatStyle = FlatStyle.Flat;
            this.btnFind.ForeColor = Color.Transparent;
            this.btnFind.Location = new Point(225, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(54, 49);
            this.btnFind.TabIndex = 133;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.MouseLeave += new EventHandler(this.btnFind_MouseLeave);
            this.btnFind.MouseMove += new MouseEventHandler(this.btnFind_MouseMove);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // gbMoney
            // 
            this.gbMoney.Controls.Add(this.gvMoney);
            this.gbMoney.Controls.Add(this.tsBtn0);
            this.gbMoney.Location = new Point(408, 2);
            this.gbMoney.Name = "gbMoney";
            this.gbMoney.Size = new Size(509, 527);
            this.gbMoney.TabIndex = 1;
            this.gbMoney.TabStop = false;
            this.gbMoney.Text = "存取款记录";
            // 
            // gvMoney
            // 
            SetGrid(this.gvMoney, "gvMoney", new Size(509, 464));
            this.gvMoney.Columns.AddRange(new DataGridViewColumn[] {
            NewColumn("FlagName", "存取款区分", 70, true),
            NewColumn("AmountInOut", "存取款金额", 80, true),
            NewColumn("AmountService", "赠送金额", 70, true),
            NewColumn("AmountBalance", "会员余额", 80, true),
            NewColumn("InDate", "日期", 115, true),
            NewColumn("InUser", "操作人", 70, true),
            NewColumn("OrderID", "OrderID", 5, false),
            NewColumn("", "", 0, true)});
            this.gvMoney.TabIndex = 137;
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.Items.AddRange(new ToolStripItem[] {
            this.btnAdd});
            this.tsBtn0.Location = new Point(3, 10);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(100, 50);
            this.tsBtn0.TabIndex = 138;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(80, 45);
            this.btnAdd.Text = "存取款";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // CardMoneyM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(922, 534);
            this.Controls.Add(this.gbMoney);
            this.Controls.Add(this.gbMenber);
            this.Name = "CardMoneyM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员卡存取款";
            this.Load += new EventHandler(this.CardMoneyM_Load);
            this.gbMenber.ResumeLayout(false);
            this.gbMenber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).EndInit();
            this.gbMoney.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMoney)).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The read-only, full-row grid look of the other member screens.
        /// </summary>
        private static void SetGrid(DataGridView gv, string name, Size size)
        {
            gv.AllowUserToAddRows = false;
            gv.AllowUserToDeleteRows = false;
            gv.AutoGenerateColumns = false;
            gv.BackgroundColor = Color.AliceBlue;
            gv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gv.ColumnHeadersDefaultCellStyle.BackColor = Color.WhiteSmoke;
            gv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gv.RowsDefaultCellStyle.SelectionBackColor = Color.Lime;
            gv.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
            gv.EnableHeadersVisualStyles = false;
            gv.Location = new Point(0, 63);
            gv.MultiSelect = false;
            gv.Name = name;
            gv.ReadOnly = true;
            gv.RowHeadersVisible = false;
            gv.RowTemplate.Height = 23;
            gv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gv.Size = size;
        }

        /// <summary>
        /// A bound text column; an empty name gives the filler column that takes the rest of the width.
        /// </summary>
        private static DataGridViewTextBoxColumn NewColumn(string name, string header, int width, bool visible)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = header;
            col.ReadOnly = true;
            col.Visible = visible;
            if (name == "")
            {
                col.Name = "colAuto";
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                return col;
            }
            col.DataPropertyName = name;
            col.Name = name;
            col.Width = width;
            return col;
        }

        private void CardMoneyM_Load(object sender, EventArgs e)
        {
            try
            {
                GetMenberInfo();
                txtQueryID.Select();
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region 查询
        /// <summary>
        /// 获取会员信息
        /// </summary>
        private void GetMenberInfo()
        {
            string queryID = "%" + txtQueryID.Text.Trim() + "%";
            strCom = "SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + " MenberName,CardID,phone,Amount FROM TBMenberInfo WHERE (phone LIKE @QueryID OR CardID LIKE @QueryID) ORDER BY MenberID";
            gvMenberInfo.DataSource = SqlHelper.ExecuteTables(strCom, new GPParameter[] { new GPParameter("@QueryID", queryID) });
            if (gvMenberInfo.Rows.Count == 0)
            {
                GlovalFunction mGlovalFunction = new GlovalFunction();
                if (mGlovalFunction.getServerMemberInfo(txtQueryID.Text.Trim()) == 0)
                {
                    btnAdd.Enabled = false;
                    GetMoneyList("");
                }
                else
                {
                    GetMenberInfo();
                }
            }
            else
            {
                btnAdd.Enabled = true;
                gvMenberInfo.Rows[0].Selected = true;
                GetMoneyList(gvMenberInfo.Rows[0].Cells["MenberID"].Value.ToString());
            }
        }
        /// <summary>
        /// 获取存取款记录
        /// </summary>
        private void GetMoneyList(string id)
        {
            strCom = "SELECT CASE WHEN Flag=1 THEN '存款' ELSE '取款' END FlagName,AmountInOut,AmountService,AmountBalance,SUBSTR(InDate,1,16) InDate,UserName" + ParamInfo.LANGUAGE_FLAG + " InUser,OrderID FROM TBCardBusiness WHERE MenberID=@MenberID AND (Flag=1 OR Flag=2) ORDER BY InDate DESC";
            gvMoney.DataSource = SqlHelper.ExecuteTables(strCom, new GPParameter[] { new GPParameter("@MenberID", id) });
        }
        #endregion
        #region 事件
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                GetMenberInfo();
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFind_MouseLeave(object sender, EventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind0;
        }

        private void btnFind_MouseMove(object sender, MouseEventArgs e)
        {
            btnFind.BackgroundImage = Properties.Resources.btnFind12;
        }

        private void txtQueryID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnFind_Click(sender, e);
            }
        }

        private void gvMenberInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (gvMenberInfo.CurrentRow == null)
                {
                    return;
                }
                GetMoneyList(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvMenberInfo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnAdd_Click(sender, e);
        }

        /// <summary>
        /// Opens the top-up / withdrawal dialog for the current member, then reloads the list so
        /// the new balance and history row show.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvMenberInfo.CurrentRow == null)
                {
                    ShowMsg("请选择会员信息！");
                    return;
                }
                string menberID = gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString();
                int rowIdx = gvMenberInfo.CurrentRow.Index;
                new CardMoneyS(menberID).ShowDialog();
                GetMenberInfo();
                if (rowIdx < gvMenberInfo.Rows.Count)
                {
                    gvMenberInfo.CurrentCell = gvMenberInfo.Rows[rowIdx].Cells["MenberName"];
                    GetMoneyList(gvMenberInfo.Rows[rowIdx].Cells["MenberID"].Value.ToString());
                }
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
