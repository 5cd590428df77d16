/*
 * Looks up members whose phone or card number contains the typed text and shows the
 * card-replacement records of the selected member. On load and on the find button, GetMenberInfo
 * binds the member grid, selects the first row and passes its MenberID to GetCardChange, which
 * binds the history grid. Clicking a member row or closing the new-change dialog reloads the
 * history only. Both query methods assign strCom and rethrow errors; the event handlers catch them
 * and show them in a message box.
 */
using TortaVo.Common.Function;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.IXVELIN.Menbers
{
    public class CardChangeM : TortaVo.Common.Controls.BaseForm
    {
        #region 控件
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbMenber;
        private GroupBox gbChange;
        private TextBox txtQueryID;
        private Label lbID;
        private Button btnFind;
        private DataGridView gvMenberInfo;
        private DataGridView gvChange;
        private ToolStrip tsBtn0;
        private ToolStripButton btnAdd;
        private DataGridViewTextBoxColumn CardID0;
        private DataGridViewTextBoxColumn CardID1;
        private DataGridViewTextBoxColumn InDate;
        private DataGridViewTextBoxColumn InUser;
        private DataGridViewTextBoxColumn ShopName;
        private DataGridViewTextBoxColumn OrderID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn MenberID;
        private DataGridViewTextBoxColumn MenberName;
        private DataGridViewTextBoxColumn CardID;
        private DataGridViewTextBoxColumn phone;
        private DataGridViewTextBoxColumn colAuto;
        #endregion
        public CardChangeM()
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardChangeM));
            this.gbMenber = new GroupBox();
            this.gvMenberInfo = new DataGridView();
            this.txtQueryID = new TextBox();
            this.lbID = new Label();
            this.btnFind = new Button();
            this.gbChange = new GroupBox();
            this.gvChange = new DataGridView();
            this.CardID0 = new DataGridViewTextBoxColumn();
            this.CardID1 = new DataGridViewTextBoxColumn();
            this.InDate = new DataGridViewTextBoxColumn();
            this.InUser = new DataGridViewTextBoxColumn();
            this.ShopName = new DataGridViewTextBoxColumn();
            this.OrderID = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.tsBtn0 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.MenberID = new DataGridViewTextBoxColumn();
            this.MenberName = new DataGridViewTextBoxColumn();
            this.CardID = new DataGridViewTextBoxColumn();
            this.phone = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            this.gbMenber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).BeginInit();
            this.gbChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvChange)).BeginInit();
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
            this.gbMenber.Size = new Size(325, 527);
            this.gbMenber.TabIndex = 0;
            this.gbMenber.TabStop = false;
            this.gbMenber.Text = "会员信息";
            // 
            // gvMenberInfo
            // 
            this.gvMenberInfo.AllowUserToAddRows = false;
            this.gvMenberInfo.AllowUserToDeleteRows = false;
            this.gvMenberInfo.AllowUserToOrderColumns = true;
            this.gvMenberInfo.BackgroundColor = Color.AliceBlue;
            this.gvMenberInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvMenberInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMenberInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMenberInfo.Columns.AddRange(new DataGridViewColumn[] {
            this.MenberID,
            this.MenberName,
            this.CardID,
            this.phone,
            this.colAuto});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gvMenberInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvMenberInfo.EnableHeadersVisualStyles = false;
            this.gvMenberInfo.Location = new Point(0, 63);
            this.gvMenberInfo.MultiSelect = false;
            this.gvMenberInfo.Name = "gvMenberInfo";
            this.gvMenberInfo.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gvMenberInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvMenberInfo.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.gvMenberInfo.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvMenberInfo.RowTemplate.Height = 23;
            this.gvMenberInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvMenberInfo.Size = new Size(325, 464);
            this.gvMenberInfo.TabIndex = 136;
            this.gvMenberInfo.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvMenberInfo_CellMouseClick);
            // 
            // txtQueryID
            // 
            this.txtQueryID.Location = new Point(100, 24);
            this.txtQueryID.MaxLength = 20;
            this.txtQueryID.Name = "txtQueryID";
            this.txtQueryID.Size = new Size(117, 21);
            this.txtQueryID.TabIndex = 134;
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
            this.btnFind.Enter += new EventHandler(this.btnFind_Enter);
            // 
            // gbChange
            // 
            this.gbChange.Controls.Add(this.gvChange);
            this.gbChange.Controls.Add(this.tsBtn0);
            this.gbChange.Location = new Point(333, 2);
            this.gbChange.Name = "gbChange";
            this.gbChange.Size = new Size(509, 527);
            this.gbChange.TabIndex = 1;
            this.gbChange.TabStop = false;
            this.gbChange.Text = "换卡记录";
            // 
            // gvChange
            // 
            this.gvChange.AllowUserToAddRows = false;
            this.gvChange.AllowUserToDeleteRows = false;
            this.gvChange.AllowUserToOrderColumns = true;
            this.gvChange.BackgroundColor = Color.AliceBlue;
            this.gvChange.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.gvChange.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gvChange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvChange.Columns.AddRange(new DataGridViewColumn[] {
            this.CardID0,
            this.CardID1,
            this.InDate,
            this.InUser,
            this.ShopName,
            this.OrderID,
            this.dataGridViewTextBoxColumn4});
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.gvChange.DefaultCellStyle = dataGridViewCellStyle6;
            this.gvChange.EnableHeadersVisualStyles = false;
            this.gvChange.Location = new Point(0, 63);
            this.gvChange.MultiSelect = false;
            this.gvChange.Name = "gvChange";
            this.gvChange.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.gvChange.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvChange.RowHeadersVisible = false;
            dataGridViewCellStyle8.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            this.gvChange.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.gvChange.RowTemplate.Height = 23;
            this.gvChange.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvChange.Size = new Size(509, 464);
            this.gvChange.TabIndex = 137;
            // 
            // CardID0
            // 
            this.CardID0.DataPropertyName = "CardID0";
            this.CardID0.HeaderText = "原卡号";
            this.CardID0.Name = "CardID0";
            this.CardID0.ReadOnly = true;
            this.CardID0.Width = 130;
            // 
            // CardID1
            // 
            this.CardID1.DataPropertyName = "CardID1";
            this.CardID1.HeaderText = "新卡号";
            this.CardID1.Name = "CardID1";
            this.CardID1.ReadOnly = true;
            this.CardID1.Width = 130;
            // 
            // InDate
            // 
            this.InDate.DataPropertyName = "InDate";
            this.InDate.HeaderText = "换卡日期";
            this.InDate.Name = "InDate";
            this.InDate.ReadOnly = true;
            this.InDate.Width = 80;
            // 
            // InUser
            // 
            this.InUser.DataPropertyName = "InUser";
            this.InUser.HeaderText = "操作人";
            this.InUser.Name = "InUser";
            this.InUser.ReadOnly = true;
            this.InUser.Width = 70;
            // 
            // ShopName
            // 
            this.ShopName.DataPropertyName = "ShopName";
            this.ShopName.HeaderText = "换卡场所";
            this.ShopName.Name = "ShopName";
            this.ShopName.ReadOnly = true;
            this.ShopName.Width = 200;
            // 
            // OrderID
            // 
            this.OrderID.DataPropertyName = "OrderID";
            this.OrderID.HeaderText = "OrderID";
            this.OrderID.Name = "OrderID";
            this.OrderID.ReadOnly = true;
            this.OrderID.Visible = false;
            this.OrderID.Width = 5;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // tsBtn0
            // 
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 45);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] {
            this.btnAdd});
            this.tsBtn0.Location = new Point(3, 10);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(74, 70);
            this.tsBtn0.TabIndex = 138;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAdd.Font = new Font("宋体", 1F);
            this.btnAdd.Image = ((Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = Color.Yellow;
            this.btnAdd.Margin = new Padding(0, 1, 0, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(54, 49);
            this.btnAdd.Text = "新建备注";
            this.btnAdd.Click += new EventHandler(this.btnNew_Click);
            // 
            // MenberID
            // 
            this.MenberID.DataPropertyName = "MenberID";
            this.MenberID.HeaderText = "会员编号";
            this.MenberID.Name = "MenberID";
            this.MenberID.ReadOnly = true;
            this.MenberID.Visible = false;
            this.MenberID.Width = 90;
            // 
            // MenberName
            // 
            this.MenberName.DataPropertyName = "MenberName";
            this.MenberName.HeaderText = "会员名称";
            this.MenberName.Name = "MenberName";
            this.MenberName.ReadOnly = true;
            this.MenberName.Width = 80;
            // 
            // CardID
            // 
            this.CardID.DataPropertyName = "CardID";
            this.CardID.HeaderText = "会员卡号";
            this.CardID.Name = "CardID";
            this.CardID.ReadOnly = true;
            this.CardID.Width = 105;
            // 
            // phone
            // 
            this.phone.DataPropertyName = "phone";
            this.phone.HeaderText = "手机";
            this.phone.Name = "phone";
            this.phone.ReadOnly = true;
            this.phone.Width = 110;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // CardChangeM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(847, 534);
            this.Controls.Add(this.gbChange);
            this.Controls.Add(this.gbMenber);
            this.Name = "CardChangeM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CardChangeM";
            this.Load += new EventHandler(this.CardChangeM_Load);
            this.gbMenber.ResumeLayout(false);
            this.gbMenber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenberInfo)).EndInit();
            this.gbChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvChange)).EndInit();
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            this.ResumeLayout(false);
        }

        private void CardChangeM_Load(object sender, EventArgs e)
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
        #region 查询
        /// <summary>
        /// 获取会员信息
        /// </summary>
        private void GetMenberInfo()
        {
            try
            {
                #region 查询会员信息
                // Quotes are doubled before the text goes into the SQL literal. With an empty box
                // the filter becomes LIKE '%%', so the first load lists every member.
                string queryID = txtQueryID.Text.Replace("'", "''");
                // ParamInfo.LANGUAGE_FLAG is appended to the source column name, but the alias
                // stays MenberName, so the MenberName grid column still binds whatever that flag
                // selects.
                strCom = @"SELECT MenberID,MenberName" + ParamInfo.LANGUAGE_FLAG + @" MenberName,CardID,phone FROM TBMenberInfo WHERE (phone LIKE '%" + queryID + "%' OR CardID LIKE '%" + queryID + "%')";
                gvMenberInfo.DataSource = SqlHelper.ExecuteTables(strCom);
                if (gvMenberInfo.Rows.Count == 0)
                {
                    GlovalFunction mGlovalFunction = new GlovalFunction();
                    // When no local row matches, the raw text goes to getServerMemberInfo. A zero
                    // result clears the history grid. Any other result re-enters this method to
                    // run the same query again.
                    if (mGlovalFunction.getServerMemberInfo(txtQueryID.Text) == 0)
                    {
                        // MenberID='' is queried so that the history grid is rebound rather than
                        // left showing the previous member's records.
                        GetCardChange("");
                    }
                    else
                    {
                        GetMenberInfo();
                    }
                }
                else
                {
                    // Selecting row 0 here makes it the row the history is read from. The next
                    // line reads CurrentRow, which the binding has already placed on the first
                    // row.
                    gvMenberInfo.Rows[0].Selected = true;
                    GetCardChange(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                }
                #endregion
            }
            catch (Exception Error)
            {
                // Errors propagate to the calling handler, which turns them into the error dialog.
                throw Error;
            }
        }
        /// <summary>
        /// 获取卡变更记录
        /// </summary>
        /// <param name="id"></param>
        private void GetCardChange(string id)
        {
            try
            {
                // SUBSTR(InDate,1,10) keeps only the first ten characters of InDate for display.
                // Only records with Flag=8 are listed for the member.
                strCom = @"SELECT CardID AS CardID0,NewCardID CardID1,SUBSTR(InDate,1,10) AS InDate,UserName" + ParamInfo.LANGUAGE_FLAG + @" InUser,ShopName,OrderID FROM TBCardBusiness WHERE MenberID='" + id.Replace("'", "''") + "' AND Flag=8 ORDER BY InDate DESC";
                gvChange.DataSource = SqlHelper.ExecuteTables(strCom);
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }
        #endregion
        #region 事件
        #region 查询按钮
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

        /// <summary>
        /// Focus is sent on to the query box whenever the button gains it, so tabbing never rests
        /// on the image button.
        /// </summary>
        private void btnFind_Enter(object sender, EventArgs e)
        {
            txtQueryID.Focus();
        }
        #endregion
        private void gvMenberInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // CurrentRow has already moved to the clicked row, so its MenberID selects which
                // history is shown.
                GetCardChange(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region btn 新建换卡
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the search found no members; the dialog needs a MenberID
                // to open.
                if (gvMenberInfo.CurrentRow == null)
                {
                    ShowMsg("请选择会员信息！");
                    return;
                }
                CardChangeS mCardChangeS = new CardChangeS(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                // DialogResult.ToString() always yields a non-empty enum name, such as "OK" or
                // "Cancel". So the check below passes after every close, and the history is
                // reloaded whether or not a change was saved.
                string dialogResult = mCardChangeS.ShowDialog().ToString();
                if (dialogResult.Trim() != "")
                {
                    GetCardChange(gvMenberInfo.CurrentRow.Cells["MenberID"].Value.ToString());
                }
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
    }
}
