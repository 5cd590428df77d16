using System.Windows.Forms;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.Kaoqin
{
    public partial class UserM : BaseForm
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private int iMachineNumber = 1;//the serial number of device.zkemkeeper.NET的特性，与机器号无关。可以理解为一个从0开始的自动增号，用于连接后对机器的唯一识别
        private OpaqueCommand cmd = new OpaqueCommand();

        int idx = 0;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsBtn0 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.gvUser = new System.Windows.Forms.DataGridView();
            this.gbPower = new System.Windows.Forms.GroupBox();
            this.tvUser = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BirthDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Telephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusinessRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseYN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvUser)).BeginInit();
            this.gbPower.SuspendLayout();
            this.SuspendLayout();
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
            this.tsBtn0.Location = new System.Drawing.Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsBtn0.Size = new System.Drawing.Size(200, 70);
            this.tsBtn0.TabIndex = 8;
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
            this.btnAdd.Text = "新建计量单位";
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
            this.btnEdit.Text = "修改计量单位";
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
            this.btnDel.Text = "删除计量单位";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // gvUser
            // 
            this.gvUser.AllowUserToAddRows = false;
            this.gvUser.AllowUserToDeleteRows = false;
            this.gvUser.AllowUserToOrderColumns = true;
            this.gvUser.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gvUser.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserID,
            this.UserName0,
            this.UserName1,
            this.Sex,
            this.BirthDay,
            this.Telephone,
            this.PlaceID,
            this.BusinessRange,
            this.UseYN,
            this.colAuto});
            this.gvUser.EnableHeadersVisualStyles = false;
            this.gvUser.Location = new System.Drawing.Point(2, 60);
            this.gvUser.MultiSelect = false;
            this.gvUser.Name = "gvUser";
            this.gvUser.ReadOnly = true;
            this.gvUser.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gvUser.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvUser.RowTemplate.Height = 23;
            this.gvUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvUser.Size = new System.Drawing.Size(522, 454);
            this.gvUser.TabIndex = 9;
            this.gvUser.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvUser_CellMouseDoubleClick);
            this.gvUser.SelectionChanged += new System.EventHandler(this.gvUser_SelectionChanged);
            // 
            // gbPower
            // 
            this.gbPower.Controls.Add(this.tvUser);
            this.gbPower.Location = new System.Drawing.Point(531, 45);
            this.gbPower.Name = "gbPower";
            this.gbPower.Size = new System.Drawing.Size(233, 469);
            this.gbPower.TabIndex = 10;
            this.gbPower.TabStop = false;
            this.gbPower.Text = "已分配的权限信息";
            // 
            // tvUser
            // 
            this.tvUser.ImageIndex = 0;
            this.tvUser.ImageList = this.imageList1;
            this.tvUser.ItemHeight = 30;
            this.tvUser.Location = new System.Drawing.Point(6, 15);
            this.tvUser.Name = "tvUser";
            this.tvUser.SelectedImageIndex = 0;
            this.tvUser.Size = new System.Drawing.Size(221, 454);
            this.tvUser.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "house.png");
            this.imageList1.Images.SetKeyName(1, "folder.png");
            this.imageList1.Images.SetKeyName(2, "page.png");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // UserID
            // 
            this.UserID.DataPropertyName = "UserID";
            this.UserID.HeaderText = "员工编号";
            this.UserID.Name = "UserID";
            this.UserID.ReadOnly = true;
            // 
            // UserName0
            // 
            this.UserName0.DataPropertyName = "UserName0";
            this.UserName0.HeaderText = "姓名";
            this.UserName0.Name = "UserName0";
            this.UserName0.ReadOnly = true;
            this.UserName0.Width = 120;
            // 
            // UserName1
            // 
            this.UserName1.DataPropertyName = "UserName1";
            this.UserName1.HeaderText = "姓名(外)";
            this.UserName1.Name = "UserName1";
            this.UserName1.ReadOnly = true;
            this.UserName1.Visible = false;
            this.UserName1.Width = 120;
            // 
            // Sex
            // 
            this.Sex.DataPropertyName = "Sex";
            this.Sex.HeaderText = "性别";
            this.Sex.Name = "Sex";
            this.Sex.ReadOnly = true;
            this.Sex.Width = 60;
            // 
            // BirthDay
            // 
            this.BirthDay.DataPropertyName = "BirthDay";
            this.BirthDay.HeaderText = "出生日期";
            this.BirthDay.Name = "BirthDay";
            this.BirthDay.ReadOnly = true;
            this.BirthDay.Width = 120;
            // 
            // Telephone
            // 
            this.Telephone.DataPropertyName = "Telephone";
            this.Telephone.HeaderText = "电话";
            this.Telephone.Name = "Telephone";
            this.Telephone.ReadOnly = true;
            // 
            // PlaceID
            // 
            this.PlaceID.DataPropertyName = "PlaceID";
            this.PlaceID.HeaderText = "部门";
            this.PlaceID.Name = "PlaceID";
            this.PlaceID.ReadOnly = true;
            this.PlaceID.Width = 120;
            // 
            // BusinessRange
            // 
            this.BusinessRange.DataPropertyName = "BusinessRange";
            this.BusinessRange.HeaderText = "业务范围";
            this.BusinessRange.Name = "BusinessRange";
            this.BusinessRange.ReadOnly = true;
            this.BusinessRange.Width = 200;
            // 
            // UseYN
            // 
            this.UseYN.DataPropertyName = "UseYN";
            this.UseYN.HeaderText = "退社与否";
            this.UseYN.Name = "UseYN";
            this.UseYN.ReadOnly = true;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            this.colAuto.ReadOnly = true;
            // 
            // UserM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 518);
            this.Controls.Add(this.gbPower);
            this.Controls.Add(this.gvUser);
            this.Controls.Add(this.tsBtn0);
            this.Name = "UserM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UserM";
            this.Load += new System.EventHandler(this.UserM_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserM_FormClosing);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvUser)).EndInit();
            this.gbPower.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private DataGridView gvUser;
        private ToolStrip tsBtn0;
        private GroupBox gbPower;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private TreeView tvUser;
        private ImageList imageList1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DataGridViewTextBoxColumn UserID;
        private DataGridViewTextBoxColumn UserName0;
        private DataGridViewTextBoxColumn UserName1;
        private DataGridViewTextBoxColumn Sex;
        private DataGridViewTextBoxColumn BirthDay;
        private DataGridViewTextBoxColumn Telephone;
        private DataGridViewTextBoxColumn PlaceID;
        private DataGridViewTextBoxColumn BusinessRange;
        private DataGridViewTextBoxColumn UseYN;
        private DataGridViewTextBoxColumn colAuto;
    }
}
