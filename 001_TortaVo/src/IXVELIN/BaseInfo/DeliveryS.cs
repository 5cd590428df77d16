/*
 * Edits one dispatch-department record in TBDelivery. The form opens with a department ID, or an
 * empty string to create a new record. On load it first fills the printer list and then reads the
 * record, so the stored printer name can be selected. Saving checks the fields, then either
 * inserts after a duplicate-ID check or updates by ID, and stores the chosen printer's display
 * text in Prints. Pressing Enter moves focus from the ID to the name, second name, printer and
 * save button in turn.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.Properties;
namespace TortaVo.IXVELIN.BaseInfo
{
	public class DeliveryS : BaseForm
	{
		private Button btnPrint;

		private ComboBox cmbPrint0;

		private Label lbPrint0;

		/// <summary>
		/// An empty value means new-record mode. Otherwise it holds the ID of the row being edited,
		/// and the ID box is then locked.
		/// </summary>
		private string id_ = "";

		private ImageButton btnSave;

		private NumTextBox txtID;

		private Label lbName1;

		private TextBox txtName1;

		private Label lbName0;

		private TextBox txtName0;

		private Label lbID;

		private IContainer components = null;

		public DeliveryS(string id)
		{
			this.InitializeComponent();
			this.id_ = id;
		}

		private void DeliveryS_Load(object sender, EventArgs e)
		{
			try
			{
				// This must run before GetPlaceInfo. In a drop-down-list combo, setting Text can
				// only select an item that is already in the list.
				this.GetPrintInfo();
				this.GetPlaceInfo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void GetPlaceInfo()
		{
			try
			{
				if (this.id_ == "")
				{
					this.txtID.Text = "";
					this.txtID.Enabled = true;
					this.txtName0.Text = "";
					this.txtName1.Text = "";
				}
				else
				{
					// Quotes are doubled, so an ID like 1'2 is sent as '1''2' and matches the
					// literal value 1'2.
					this.strCom = "SELECT * FROM TBDelivery WHERE DeliveryID='" + (this.id_ ?? "").Replace("'", "''") + "'";
					DataTable dataTable = SqlHelper.ExecuteTables(this.strCom);
					if (dataTable.Rows.Count > 0)
					{
						this.txtName0.Text = dataTable.Rows[0]["Name0"].ToString();
						this.txtName1.Text = dataTable.Rows[0]["Name1"].ToString();
						this.cmbPrint0.Text = dataTable.Rows[0]["Prints"].ToString();
					}
					else
					{
						this.txtName0.Text = "";
						this.txtName1.Text = "";
					}
					// The ID is shown but disabled, because the update statement uses it as its
					// key.
					this.txtID.Text = this.id_;
					this.txtID.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			PrintM printM = new PrintM();
			// A DialogResult's name is never empty text, so the printer list is rebuilt whenever
			// the dialog returns.
			if (printM.ShowDialog().ToString().Trim() != "")
			{
				this.GetPrintInfo();
			}
		}

		private void GetPrintInfo()
		{
			try
			{
				// The rows added below reuse the PrintID and PrintName column layout returned
				// here.
				this.strCom = "SELECT PrintID,PrintName FROM TBPrint where PrintID=0";
				DataTable dataTable = SqlHelper.ExecuteTables(this.strCom);
				DataRow dataRow = dataTable.NewRow();
				// Each row gets PrintID 0, installed printers included, so the value member does
				// not tell rows apart. Saving reads the display text instead.
				dataRow[0] = "0";
				dataRow[1] = "不打印";
				dataTable.Rows.Add(dataRow);
				PrintDocument printDocument = new PrintDocument();
				string printerName = printDocument.PrinterSettings.PrinterName;
				// Each entry is a printer name, added after the no-printing row.
				foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
				{
					dataRow = dataTable.NewRow();
					dataRow[0] = "0";
					dataRow[1] = installedPrinter;
					dataTable.Rows.Add(dataRow);
				}
				this.cmbPrint0.DataSource = dataTable;
				this.cmbPrint0.DisplayMember = "PrintName";
				this.cmbPrint0.ValueMember = "PrintID";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.txtID.Text.Trim() == "")
				{
					this.ShowMsg("请输入传菜部代码！");
					this.txtID.Focus();
				}
				else
				{
					if (this.txtName0.Text.Trim() == "")
					{
						this.ShowMsg("请输入传菜部中文名称！");
						this.txtName0.Focus();
					}
					else
					{
						// The second name defaults to the first. txtName0_TextChanged already
						// copies it on every edit.
						if (this.txtName1.Text.Trim() == "")
						{
							this.txtName1.Text = this.txtName0.Text;
						}
						GPParameter[] param = new GPParameter[4];
						// The choice between insert and update depends on id_, not on what is
						// typed in the ID box.
						if (this.id_.Trim() == "")
						{
							this.strCom = "SELECT COUNT(*) FROM TBDelivery WHERE DeliveryID='" + this.txtID.Text.Trim().Replace("'", "''") + "'";
							// A count above zero means the typed code is already in use, and
							// nothing is written.
							if (Convert.ToInt32(SqlHelper.ExecuteScalar(this.strCom).ToString()) > 0)
							{
								this.ShowMsg("此编号已经使用，请设定其它编号！");
							}
							else
							{
								param[0] = new GPParameter("DeliveryID", this.txtID.Text);
								param[1] = new GPParameter("Name0", this.txtName0.Text);
								param[2] = new GPParameter("Name1", this.txtName1.Text);
								// Prints stores the visible text, which is either a printer name
								// or the no-printing entry.
								param[3] = new GPParameter("Prints", this.cmbPrint0.Text);
								this.strCom = "INSERT INTO TBDelivery (DeliveryID,Name0,Name1,Prints)VALUES(@DeliveryID,@Name0,@Name1,@Prints)";
								SqlHelper.ExecuteNonQuery(this.strCom, param);
								this.ShowMsg("传菜部信息新建成功！");
								// id_ is still empty here, so this clears the fields and
								// re-enables the ID box for the next new entry.
								this.GetPlaceInfo();
							}
						}
						else
						{
							param[0] = new GPParameter("DeliveryID", this.txtID.Text);
							param[1] = new GPParameter("Name0", this.txtName0.Text);
							param[2] = new GPParameter("Name1", this.txtName1.Text);
							param[3] = new GPParameter("Prints", this.cmbPrint0.Text);
							this.strCom = "UPDATE TBDelivery SET Name0=@Name0,Name1=@Name1,Prints=@Prints WHERE DeliveryID=@DeliveryID";
							SqlHelper.ExecuteNonQuery(this.strCom, param);
							this.ShowMsg("传菜部信息修改成功！");
							// After an update the form closes. After an insert it stays open.
							base.Close();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btnDelivery_Click(object sender, EventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The Enter key handlers form a chain that moves focus through the fields to the save
		/// button.
		/// </summary>
		private void txtID_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtName0.Select();
			}
		}

		private void txtName0_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtName1.Select();
			}
		}

		private void txtName1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
                this.cmbPrint0.Select();
			}
		}

		private void cmbPrint0_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.btnSave.Select();
			}
		}

		/// <summary>
		/// The two background images swap on hover and restore when the mouse leaves.
		/// </summary>
		private void btnPrint_MouseLeave(object sender, EventArgs e)
		{
			this.btnPrint.BackgroundImage = Resources.subAdd0;
		}

		private void btnPrint_MouseMove(object sender, MouseEventArgs e)
		{
			this.btnPrint.BackgroundImage = Resources.subAdd1;
		}

		private void txtName0_TextChanged(object sender, EventArgs e)
		{
			// Every edit of the first name overwrites whatever is in the second name box.
			this.txtName1.Text = this.txtName0.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DeliveryS));
			this.cmbPrint0 = new ComboBox();
			this.lbPrint0 = new Label();
			this.txtID = new NumTextBox();
			this.lbName1 = new Label();
			this.txtName1 = new TextBox();
			this.lbName0 = new Label();
			this.txtName0 = new TextBox();
			this.lbID = new Label();
			this.btnPrint = new Button();
			this.btnSave = new ImageButton();
			base.SuspendLayout();
			this.cmbPrint0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPrint0.FormattingEnabled = true;
			this.cmbPrint0.Location = new Point(156, 73);
			this.cmbPrint0.Name = "cmbPrint0";
			this.cmbPrint0.Size = new Size(172, 20);
			this.cmbPrint0.TabIndex = 133;
			this.cmbPrint0.KeyPress += new KeyPressEventHandler(this.cmbPrint0_KeyPress);
			this.lbPrint0.Location = new Point(5, 72);
			this.lbPrint0.Name = "lbPrint0";
			this.lbPrint0.Size = new Size(145, 20);
			this.lbPrint0.TabIndex = 135;
			this.lbPrint0.Text = "后厨打印机名称";
			this.lbPrint0.TextAlign = ContentAlignment.MiddleRight;
			this.txtID.Location = new Point(155, 13);
			this.txtID.MaxLength = 4;
			this.txtID.Name = "txtID";
			this.txtID.Size = new Size(172, 21);
			this.txtID.TabIndex = 118;
			this.txtID.KeyPress += new KeyPressEventHandler(this.txtID_KeyPress);
			this.lbName1.Location = new Point(3, 114);
			this.lbName1.Name = "lbName1";
			this.lbName1.Size = new Size(145, 20);
			this.lbName1.TabIndex = 129;
			this.lbName1.Text = "部门名称(外)";
			this.lbName1.TextAlign = ContentAlignment.MiddleRight;
			this.lbName1.Visible = false;
			this.txtName1.AcceptsTab = true;
			this.txtName1.Location = new Point(154, 112);
			this.txtName1.Name = "txtName1";
			this.txtName1.Size = new Size(57, 21);
			this.txtName1.TabIndex = 120;
			this.txtName1.Visible = false;
			this.txtName1.KeyPress += new KeyPressEventHandler(this.txtName1_KeyPress);
			this.lbName0.Location = new Point(4, 45);
			this.lbName0.Name = "lbName0";
			this.lbName0.Size = new Size(145, 20);
			this.lbName0.TabIndex = 128;
			this.lbName0.Text = "部门名称";
			this.lbName0.TextAlign = ContentAlignment.MiddleRight;
			this.txtName0.AcceptsTab = true;
			this.txtName0.Location = new Point(155, 43);
			this.txtName0.Name = "txtName0";
			this.txtName0.Size = new Size(173, 21);
			this.txtName0.TabIndex = 119;
			this.txtName0.TextChanged += new EventHandler(this.txtName0_TextChanged);
			this.txtName0.KeyPress += new KeyPressEventHandler(this.txtName0_KeyPress);
			this.lbID.Location = new Point(4, 15);
			this.lbID.Name = "lbID";
			this.lbID.Size = new Size(145, 20);
			this.lbID.TabIndex = 126;
			this.lbID.Text = "部门编码";
			this.lbID.TextAlign = ContentAlignment.MiddleRight;
			this.btnPrint.BackColor = Color.Transparent;
			this.btnPrint.BackgroundImage = Resources.subAdd0;
			this.btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnPrint.FlatAppearance.BorderSize = 0;
			this.btnPrint.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnPrint.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnPrint.FlatStyle = FlatStyle.Flat;
			this.btnPrint.Location = new Point(331, 77);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(15, 15);
			this.btnPrint.TabIndex = 137;
			this.btnPrint.Tag = "添加打印机";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Visible = false;
			this.btnPrint.MouseLeave += new EventHandler(this.btnPrint_MouseLeave);
			this.btnPrint.MouseMove += new MouseEventHandler(this.btnPrint_MouseMove);
			this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
			this.btnSave.BackColor = Color.Transparent;
			this.btnSave.BackgroundImage = (Image)resources.GetObject("btnSave.BackgroundImage");
			this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSave.FlatStyle = FlatStyle.Flat;
			this.btnSave.ForeColor = Color.White;
			this.btnSave.Location = new Point(241, 112);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(87, 29);
			this.btnSave.TabIndex = 125;
			this.btnSave.Text = "保  存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(369, 159);
			base.Controls.Add(this.btnPrint);
			base.Controls.Add(this.cmbPrint0);
			base.Controls.Add(this.lbPrint0);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.txtID);
			base.Controls.Add(this.lbName1);
			base.Controls.Add(this.txtName1);
			base.Controls.Add(this.lbName0);
			base.Controls.Add(this.txtName0);
			base.Controls.Add(this.lbID);
			base.Name = "DeliveryS";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "传菜部管理";
			base.Load += new EventHandler(this.DeliveryS_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
