using TortaVo.Common.Function;
namespace TortaVo.IXVELIN.BaseInfo
{
    partial class AreaS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaS));
            this.lbOrder = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.lbName1 = new System.Windows.Forms.Label();
            this.lbName0 = new System.Windows.Forms.Label();
            this.txtOrder = new TortaVo.Common.Controls.NumTextBox();
            this.btnSave = new TortaVo.Common.Controls.ImageButton();
            this.btnPlace = new System.Windows.Forms.Button();
            this.lbPlace = new System.Windows.Forms.Label();
            this.cmbPlace = new System.Windows.Forms.CheckedListBox();
            this.btnDelivery = new System.Windows.Forms.Button();
            this.cmbPrint1 = new System.Windows.Forms.ComboBox();
            this.lbPrint1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbOrder
            // 
            this.lbOrder.Location = new System.Drawing.Point(3, 46);
            this.lbOrder.Name = "lbOrder";
            this.lbOrder.Size = new System.Drawing.Size(145, 15);
            this.lbOrder.TabIndex = 32;
            this.lbOrder.Text = "顺序号";
            this.lbOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(102, 241);
            this.txtName1.MaxLength = 20;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(32, 21);
            this.txtName1.TabIndex = 31;
            this.txtName1.Visible = false;
            this.txtName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName1_KeyPress);
            // 
            // txtName0
            // 
            this.txtName0.Location = new System.Drawing.Point(161, 13);
            this.txtName0.MaxLength = 20;
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(173, 21);
            this.txtName0.TabIndex = 30;
            this.txtName0.TextChanged += new System.EventHandler(this.txtName0_TextChanged);
            this.txtName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName0_KeyPress);
            // 
            // lbName1
            // 
            this.lbName1.Location = new System.Drawing.Point(-56, 243);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(145, 15);
            this.lbName1.TabIndex = 29;
            this.lbName1.Text = "区域名称(外)";
            this.lbName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName1.Visible = false;
            // 
            // lbName0
            // 
            this.lbName0.Location = new System.Drawing.Point(3, 15);
            this.lbName0.Name = "lbName0";
            this.lbName0.Size = new System.Drawing.Size(145, 15);
            this.lbName0.TabIndex = 28;
            this.lbName0.Text = "区域名称";
            this.lbName0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(161, 44);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(173, 21);
            this.txtOrder.TabIndex = 34;
            this.txtOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrder_KeyPress);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(247, 225);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 29);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPlace
            // 
            this.btnPlace.BackColor = System.Drawing.Color.Transparent;
            this.btnPlace.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnPlace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlace.FlatAppearance.BorderSize = 0;
            this.btnPlace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlace.Location = new System.Drawing.Point(340, 109);
            this.btnPlace.Name = "btnPlace";
            this.btnPlace.Size = new System.Drawing.Size(15, 15);
            this.btnPlace.TabIndex = 116;
            this.btnPlace.Tag = "添加打印机";
            this.btnPlace.UseVisualStyleBackColor = false;
            this.btnPlace.Visible = false;
            this.btnPlace.Click += new System.EventHandler(this.btnPlace_Click);
            this.btnPlace.MouseLeave += new System.EventHandler(this.btnPlace_MouseLeave);
            this.btnPlace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPlace_MouseMove);
            // 
            // lbPlace
            // 
            this.lbPlace.Location = new System.Drawing.Point(10, 109);
            this.lbPlace.Name = "lbPlace";
            this.lbPlace.Size = new System.Drawing.Size(145, 15);
            this.lbPlace.TabIndex = 115;
            this.lbPlace.Text = "所属收银台";
            this.lbPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPlace
            // 
            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.Location = new System.Drawing.Point(161, 106);
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Size = new System.Drawing.Size(173, 100);
            this.cmbPlace.TabIndex = 117;
            // 
            // btnDelivery
            // 
            this.btnDelivery.BackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.BackgroundImage = global::TortaVo.Properties.Resources.subAdd0;
            this.btnDelivery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelivery.FlatAppearance.BorderSize = 0;
            this.btnDelivery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelivery.Location = new System.Drawing.Point(336, 77);
            this.btnDelivery.Name = "btnDelivery";
            this.btnDelivery.Size = new System.Drawing.Size(15, 15);
            this.btnDelivery.TabIndex = 120;
            this.btnDelivery.Tag = "添加打印机";
            this.btnDelivery.UseVisualStyleBackColor = false;
            this.btnDelivery.Click += new System.EventHandler(this.btnDelivery_Click);
            // 
            // cmbPrint1
            // 
            this.cmbPrint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint1.FormattingEnabled = true;
            this.cmbPrint1.Location = new System.Drawing.Point(161, 75);
            this.cmbPrint1.Name = "cmbPrint1";
            this.cmbPrint1.Size = new System.Drawing.Size(172, 20);
            this.cmbPrint1.TabIndex = 118;
            // 
            // lbPrint1
            // 
            this.lbPrint1.Location = new System.Drawing.Point(10, 81);
            this.lbPrint1.Name = "lbPrint1";
            this.lbPrint1.Size = new System.Drawing.Size(145, 15);
            this.lbPrint1.TabIndex = 119;
            this.lbPrint1.Text = "传菜部名称";
            this.lbPrint1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AreaS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 270);
            this.Controls.Add(this.btnDelivery);
            this.Controls.Add(this.cmbPrint1);
            this.Controls.Add(this.lbPrint1);
            this.Controls.Add(this.cmbPlace);
            this.Controls.Add(this.btnPlace);
            this.Controls.Add(this.lbPlace);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.lbOrder);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.lbName0);
            this.Name = "AreaS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "房台区域管理";
            this.Load += new System.EventHandler(this.AreaS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbOrder;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.TextBox txtName0;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbName0;
        private TortaVo.Common.Controls.NumTextBox txtOrder;
        private TortaVo.Common.Controls.ImageButton btnSave;
        private System.Windows.Forms.Button btnPlace;
        private System.Windows.Forms.Label lbPlace;
        private System.Windows.Forms.CheckedListBox cmbPlace;
        private System.Windows.Forms.Button btnDelivery;
        private System.Windows.Forms.ComboBox cmbPrint1;
        private System.Windows.Forms.Label lbPrint1;
    }
}
