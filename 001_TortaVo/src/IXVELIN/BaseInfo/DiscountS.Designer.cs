namespace TortaVo.IXVELIN.BaseInfo
{
	public partial class DiscountS : global::TortaVo.Common.Controls.BaseForm
	{
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::TortaVo.IXVELIN.BaseInfo.DiscountS));
			this.chkSunday = new global::System.Windows.Forms.CheckBox();
			this.chkSaturday = new global::System.Windows.Forms.CheckBox();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.pnlDay = new global::System.Windows.Forms.Panel();
			this.label7 = new global::System.Windows.Forms.Label();
			this.lbDay1 = new global::System.Windows.Forms.Label();
			this.cmbDay1 = new global::System.Windows.Forms.ComboBox();
			this.lbMonth1 = new global::System.Windows.Forms.Label();
			this.cmbMonth1 = new global::System.Windows.Forms.ComboBox();
			this.lbDay0 = new global::System.Windows.Forms.Label();
			this.cmbDay0 = new global::System.Windows.Forms.ComboBox();
			this.lbMonth0 = new global::System.Windows.Forms.Label();
			this.cmbMonth0 = new global::System.Windows.Forms.ComboBox();
			this.pnlWeek = new global::System.Windows.Forms.Panel();
			this.chkFriday = new global::System.Windows.Forms.CheckBox();
			this.chkThursday = new global::System.Windows.Forms.CheckBox();
			this.chkWednesday = new global::System.Windows.Forms.CheckBox();
			this.chkTuesday = new global::System.Windows.Forms.CheckBox();
			this.chkMonday = new global::System.Windows.Forms.CheckBox();
			this.lbType = new global::System.Windows.Forms.Label();
			this.cmbType = new global::System.Windows.Forms.ComboBox();
			this.lbUseYn = new global::System.Windows.Forms.Label();
			this.cmbUseYn = new global::System.Windows.Forms.ComboBox();
			this.lbOrderID = new global::System.Windows.Forms.Label();
			this.lbDiscount = new global::System.Windows.Forms.Label();
			this.lbName0 = new global::System.Windows.Forms.Label();
			this.lbName1 = new global::System.Windows.Forms.Label();
			this.txtName0 = new global::System.Windows.Forms.TextBox();
			this.txtName1 = new global::System.Windows.Forms.TextBox();
			this.txtOrderID = new global::TortaVo.Common.Controls.NumTextBox();
			this.btnSave = new global::TortaVo.Common.Controls.ImageButton();
			this.chkDefault = new global::System.Windows.Forms.CheckBox();
			this.txtDiscount = new global::System.Windows.Forms.NumericUpDown();
			this.panel1.SuspendLayout();
			this.pnlDay.SuspendLayout();
			this.pnlWeek.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.txtDiscount).BeginInit();
			base.SuspendLayout();
			this.chkSunday.AccessibleRole = global::System.Windows.Forms.AccessibleRole.None;
			this.chkSunday.AutoSize = true;
			this.chkSunday.Location = new global::System.Drawing.Point(136, 45);
			this.chkSunday.Name = "chkSunday";
			this.chkSunday.Size = new global::System.Drawing.Size(60, 16);
			this.chkSunday.TabIndex = 6;
			this.chkSunday.Text = "星期日";
			this.chkSunday.UseVisualStyleBackColor = true;
			this.chkSaturday.Location = new global::System.Drawing.Point(70, 45);
			this.chkSaturday.Name = "chkSaturday";
			this.chkSaturday.Size = new global::System.Drawing.Size(60, 16);
			this.chkSaturday.TabIndex = 5;
			this.chkSaturday.Text = "星期六";
			this.chkSaturday.UseVisualStyleBackColor = true;
			this.panel1.Controls.Add(this.pnlDay);
			this.panel1.Controls.Add(this.pnlWeek);
			this.panel1.Location = new global::System.Drawing.Point(33, 144);
			this.panel1.Name = "panel1";
			this.panel1.Size = new global::System.Drawing.Size(297, 70);
			this.panel1.TabIndex = 78;
			this.pnlDay.BackColor = global::System.Drawing.Color.Transparent;
			this.pnlDay.Controls.Add(this.label7);
			this.pnlDay.Controls.Add(this.lbDay1);
			this.pnlDay.Controls.Add(this.cmbDay1);
			this.pnlDay.Controls.Add(this.lbMonth1);
			this.pnlDay.Controls.Add(this.cmbMonth1);
			this.pnlDay.Controls.Add(this.lbDay0);
			this.pnlDay.Controls.Add(this.cmbDay0);
			this.pnlDay.Controls.Add(this.lbMonth0);
			this.pnlDay.Controls.Add(this.cmbMonth0);
			this.pnlDay.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.pnlDay.Location = new global::System.Drawing.Point(0, 67);
			this.pnlDay.Name = "pnlDay";
			this.pnlDay.Size = new global::System.Drawing.Size(297, 34);
			this.pnlDay.TabIndex = 67;
			this.pnlDay.Visible = false;
			this.label7.AutoSize = true;
			this.label7.Font = new global::System.Drawing.Font("宋体", 15.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.label7.Location = new global::System.Drawing.Point(136, 7);
			this.label7.Name = "label7";
			this.label7.Size = new global::System.Drawing.Size(22, 21);
			this.label7.TabIndex = 8;
			this.label7.Text = "-";
			this.lbDay1.AutoSize = true;
			this.lbDay1.Location = new global::System.Drawing.Point(272, 14);
			this.lbDay1.Name = "lbDay1";
			this.lbDay1.Size = new global::System.Drawing.Size(17, 12);
			this.lbDay1.TabIndex = 7;
			this.lbDay1.Text = "日";
			this.cmbDay1.AccessibleRole = global::System.Windows.Forms.AccessibleRole.None;
			this.cmbDay1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDay1.FormattingEnabled = true;
			this.cmbDay1.Location = new global::System.Drawing.Point(225, 6);
			this.cmbDay1.Name = "cmbDay1";
			this.cmbDay1.Size = new global::System.Drawing.Size(46, 20);
			this.cmbDay1.TabIndex = 6;
			this.lbMonth1.AutoSize = true;
			this.lbMonth1.Location = new global::System.Drawing.Point(207, 14);
			this.lbMonth1.Name = "lbMonth1";
			this.lbMonth1.Size = new global::System.Drawing.Size(17, 12);
			this.lbMonth1.TabIndex = 5;
			this.lbMonth1.Text = "月";
			this.cmbMonth1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonth1.FormattingEnabled = true;
			this.cmbMonth1.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
			this.cmbMonth1.Location = new global::System.Drawing.Point(159, 7);
			this.cmbMonth1.Name = "cmbMonth1";
			this.cmbMonth1.Size = new global::System.Drawing.Size(46, 20);
			this.cmbMonth1.TabIndex = 4;
			this.cmbMonth1.SelectedIndexChanged += new global::System.EventHandler(this.cmbMonth1_SelectedIndexChanged);
			this.lbDay0.Location = new global::System.Drawing.Point(117, 14);
			this.lbDay0.Name = "lbDay0";
			this.lbDay0.Size = new global::System.Drawing.Size(17, 12);
			this.lbDay0.TabIndex = 3;
			this.lbDay0.Text = "日";
			this.cmbDay0.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDay0.FormattingEnabled = true;
			this.cmbDay0.Location = new global::System.Drawing.Point(70, 6);
			this.cmbDay0.Name = "cmbDay0";
			this.cmbDay0.Size = new global::System.Drawing.Size(46, 20);
			this.cmbDay0.TabIndex = 2;
			this.lbMonth0.AutoSize = true;
			this.lbMonth0.Location = new global::System.Drawing.Point(52, 14);
			this.lbMonth0.Name = "lbMonth0";
			this.lbMonth0.Size = new global::System.Drawing.Size(17, 12);
			this.lbMonth0.TabIndex = 1;
			this.lbMonth0.Text = "月";
			this.cmbMonth0.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonth0.FormattingEnabled = true;
			this.cmbMonth0.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
			this.cmbMonth0.Location = new global::System.Drawing.Point(4, 7);
			this.cmbMonth0.Name = "cmbMonth0";
			this.cmbMonth0.Size = new global::System.Drawing.Size(46, 20);
			this.cmbMonth0.TabIndex = 0;
			this.cmbMonth0.SelectedIndexChanged += new global::System.EventHandler(this.cmbMonth0_SelectedIndexChanged);
			this.pnlWeek.AccessibleRole = global::System.Windows.Forms.AccessibleRole.None;
			this.pnlWeek.BackColor = global::System.Drawing.Color.Transparent;
			this.pnlWeek.Controls.Add(this.chkSunday);
			this.pnlWeek.Controls.Add(this.chkSaturday);
			this.pnlWeek.Controls.Add(this.chkFriday);
			this.pnlWeek.Controls.Add(this.chkThursday);
			this.pnlWeek.Controls.Add(this.chkWednesday);
			this.pnlWeek.Controls.Add(this.chkTuesday);
			this.pnlWeek.Controls.Add(this.chkMonday);
			this.pnlWeek.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.pnlWeek.Location = new global::System.Drawing.Point(0, 0);
			this.pnlWeek.Name = "pnlWeek";
			this.pnlWeek.Size = new global::System.Drawing.Size(297, 67);
			this.pnlWeek.TabIndex = 66;
			this.pnlWeek.Visible = false;
			this.chkFriday.AutoSize = true;
			this.chkFriday.Location = new global::System.Drawing.Point(3, 45);
			this.chkFriday.Name = "chkFriday";
			this.chkFriday.Size = new global::System.Drawing.Size(60, 16);
			this.chkFriday.TabIndex = 4;
			this.chkFriday.Text = "星期五";
			this.chkFriday.UseVisualStyleBackColor = true;
			this.chkThursday.AutoSize = true;
			this.chkThursday.Location = new global::System.Drawing.Point(202, 13);
			this.chkThursday.Name = "chkThursday";
			this.chkThursday.Size = new global::System.Drawing.Size(60, 16);
			this.chkThursday.TabIndex = 3;
			this.chkThursday.Text = "星期四";
			this.chkThursday.UseVisualStyleBackColor = true;
			this.chkWednesday.AllowDrop = true;
			this.chkWednesday.AutoSize = true;
			this.chkWednesday.Location = new global::System.Drawing.Point(136, 13);
			this.chkWednesday.Name = "chkWednesday";
			this.chkWednesday.Size = new global::System.Drawing.Size(60, 16);
			this.chkWednesday.TabIndex = 2;
			this.chkWednesday.Text = "星期三";
			this.chkWednesday.UseVisualStyleBackColor = true;
			this.chkTuesday.AutoSize = true;
			this.chkTuesday.Location = new global::System.Drawing.Point(70, 13);
			this.chkTuesday.Name = "chkTuesday";
			this.chkTuesday.Size = new global::System.Drawing.Size(60, 16);
			this.chkTuesday.TabIndex = 1;
			this.chkTuesday.Text = "星期二";
			this.chkTuesday.UseVisualStyleBackColor = true;
			this.chkMonday.AutoSize = true;
			this.chkMonday.Location = new global::System.Drawing.Point(4, 13);
			this.chkMonday.Name = "chkMonday";
			this.chkMonday.Size = new global::System.Drawing.Size(60, 16);
			this.chkMonday.TabIndex = 0;
			this.chkMonday.Text = "星期一";
			this.chkMonday.UseVisualStyleBackColor = true;
			this.lbType.Location = new global::System.Drawing.Point(13, 121);
			this.lbType.Name = "lbType";
			this.lbType.Size = new global::System.Drawing.Size(100, 14);
			this.lbType.TabIndex = 77;
			this.lbType.Text = "打折类型";
			this.lbType.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.cmbType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Location = new global::System.Drawing.Point(119, 118);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new global::System.Drawing.Size(211, 20);
			this.cmbType.TabIndex = 76;
			this.cmbType.SelectedIndexChanged += new global::System.EventHandler(this.cmbType_SelectedIndexChanged);
			this.cmbType.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
			this.lbUseYn.Location = new global::System.Drawing.Point(13, 95);
			this.lbUseYn.Name = "lbUseYn";
			this.lbUseYn.Size = new global::System.Drawing.Size(100, 14);
			this.lbUseYn.TabIndex = 74;
			this.lbUseYn.Text = "使用与否";
			this.lbUseYn.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.cmbUseYn.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUseYn.FormattingEnabled = true;
			this.cmbUseYn.Location = new global::System.Drawing.Point(119, 92);
			this.cmbUseYn.Name = "cmbUseYn";
			this.cmbUseYn.Size = new global::System.Drawing.Size(211, 20);
			this.cmbUseYn.TabIndex = 73;
			this.cmbUseYn.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cmbUseYn_KeyPress);
			this.lbOrderID.Location = new global::System.Drawing.Point(12, 71);
			this.lbOrderID.Name = "lbOrderID";
			this.lbOrderID.Size = new global::System.Drawing.Size(100, 14);
			this.lbOrderID.TabIndex = 72;
			this.lbOrderID.Text = "顺序号";
			this.lbOrderID.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.lbDiscount.Location = new global::System.Drawing.Point(12, 44);
			this.lbDiscount.Name = "lbDiscount";
			this.lbDiscount.Size = new global::System.Drawing.Size(100, 14);
			this.lbDiscount.TabIndex = 70;
			this.lbDiscount.Text = "默认折扣率";
			this.lbDiscount.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.lbName0.Location = new global::System.Drawing.Point(12, 18);
			this.lbName0.Name = "lbName0";
			this.lbName0.Size = new global::System.Drawing.Size(100, 14);
			this.lbName0.TabIndex = 68;
			this.lbName0.Text = "方案名称";
			this.lbName0.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.lbName1.Location = new global::System.Drawing.Point(-58, 230);
			this.lbName1.Name = "lbName1";
			this.lbName1.Size = new global::System.Drawing.Size(100, 14);
			this.lbName1.TabIndex = 69;
			this.lbName1.Text = "方案名称(韩)";
			this.lbName1.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.lbName1.Visible = false;
			this.txtName0.Location = new global::System.Drawing.Point(119, 11);
			this.txtName0.Name = "txtName0";
			this.txtName0.Size = new global::System.Drawing.Size(211, 21);
			this.txtName0.TabIndex = 66;
			this.txtName0.TextChanged += new global::System.EventHandler(this.txtName0_TextChanged);
			this.txtName0.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
			this.txtName1.Location = new global::System.Drawing.Point(-2, 225);
			this.txtName1.Name = "txtName1";
			this.txtName1.Size = new global::System.Drawing.Size(44, 21);
			this.txtName1.TabIndex = 67;
			this.txtName1.Visible = false;
			this.txtName1.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
			this.txtOrderID.Location = new global::System.Drawing.Point(119, 65);
			this.txtOrderID.Name = "txtOrderID";
			this.txtOrderID.Size = new global::System.Drawing.Size(211, 21);
			this.txtOrderID.TabIndex = 80;
			this.txtOrderID.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtOrderID_KeyPress);
			this.btnSave.BackColor = global::System.Drawing.Color.Transparent;
			this.btnSave.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnSave.BackgroundImage");
			this.btnSave.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnSave.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnSave.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.ForeColor = global::System.Drawing.Color.White;
			this.btnSave.Location = new global::System.Drawing.Point(245, 215);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new global::System.Drawing.Size(85, 29);
			this.btnSave.TabIndex = 81;
			this.btnSave.Text = "保  存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new global::System.EventHandler(this.btnSave_Click);
			this.chkDefault.AutoSize = true;
			this.chkDefault.Location = new global::System.Drawing.Point(59, 222);
			this.chkDefault.Name = "chkDefault";
			this.chkDefault.Size = new global::System.Drawing.Size(168, 16);
			this.chkDefault.TabIndex = 82;
			this.chkDefault.Text = "设定此方案为默认打折方案";
			this.chkDefault.UseVisualStyleBackColor = true;
			this.txtDiscount.DecimalPlaces = 2;
			this.txtDiscount.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
			this.txtDiscount.Location = new global::System.Drawing.Point(119, 38);
			this.txtDiscount.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtDiscount.Name = "txtDiscount";
			this.txtDiscount.Size = new global::System.Drawing.Size(211, 21);
			this.txtDiscount.TabIndex = 83;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(361, 258);
			this.Controls.Add(this.txtDiscount);
			this.Controls.Add(this.chkDefault);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtOrderID);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lbType);
			this.Controls.Add(this.cmbType);
			this.Controls.Add(this.lbUseYn);
			this.Controls.Add(this.cmbUseYn);
			this.Controls.Add(this.lbOrderID);
			this.Controls.Add(this.lbDiscount);
			this.Controls.Add(this.lbName0);
			this.Controls.Add(this.lbName1);
			this.Controls.Add(this.txtName0);
			this.Controls.Add(this.txtName1);
			base.Name = "DiscountS";
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "打折方案管理";
			base.Load += new global::System.EventHandler(this.DiscountS_Load);
			this.panel1.ResumeLayout(false);
			this.pnlDay.ResumeLayout(false);
			this.pnlDay.PerformLayout();
			this.pnlWeek.ResumeLayout(false);
			this.pnlWeek.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.txtDiscount).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private string id_ = "";

		private global::System.Windows.Forms.CheckBox chkSunday;

		private global::System.Windows.Forms.CheckBox chkSaturday;

		private global::System.Windows.Forms.Panel panel1;

		private global::System.Windows.Forms.Panel pnlDay;

		private global::System.Windows.Forms.Label label7;

		private global::System.Windows.Forms.Label lbDay1;

		private global::System.Windows.Forms.ComboBox cmbDay1;

		private global::System.Windows.Forms.Label lbMonth1;

		private global::System.Windows.Forms.ComboBox cmbMonth1;

		private global::System.Windows.Forms.Label lbDay0;

		private global::System.Windows.Forms.ComboBox cmbDay0;

		private global::System.Windows.Forms.Label lbMonth0;

		private global::System.Windows.Forms.ComboBox cmbMonth0;

		private global::System.Windows.Forms.Panel pnlWeek;

		private global::System.Windows.Forms.CheckBox chkFriday;

		private global::System.Windows.Forms.CheckBox chkThursday;

		private global::System.Windows.Forms.CheckBox chkWednesday;

		private global::System.Windows.Forms.CheckBox chkTuesday;

		private global::System.Windows.Forms.CheckBox chkMonday;

		private global::System.Windows.Forms.Label lbType;

		private global::System.Windows.Forms.ComboBox cmbType;

		private global::System.Windows.Forms.Label lbUseYn;

		private global::System.Windows.Forms.ComboBox cmbUseYn;

		private global::System.Windows.Forms.Label lbOrderID;

		private global::System.Windows.Forms.Label lbDiscount;

		private global::System.Windows.Forms.Label lbName0;

		private global::System.Windows.Forms.Label lbName1;

		private global::System.Windows.Forms.TextBox txtName0;

		private global::System.Windows.Forms.TextBox txtName1;

		private global::TortaVo.Common.Controls.NumTextBox txtOrderID;

		private global::TortaVo.Common.Controls.ImageButton btnSave;

		private global::System.Windows.Forms.CheckBox chkDefault;

		private global::System.Windows.Forms.NumericUpDown txtDiscount;

		private int strFlag = 0;

		private global::System.ComponentModel.IContainer components = null;
	}
}
