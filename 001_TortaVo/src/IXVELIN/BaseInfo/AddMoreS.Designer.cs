namespace TortaVo.IXVELIN.BaseInfo
{
    using TortaVo.Common.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class AddMoreS : BaseForm
    {
        private CheckedListBox chkMore;
        private ImageButton btnSave;
        private IContainer components = null;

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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AddMoreS));
            this.chkMore = new CheckedListBox();
            this.btnSave = new ImageButton();
            base.SuspendLayout();
            this.chkMore.CheckOnClick = true;
            this.chkMore.FormattingEnabled = true;
            this.chkMore.HorizontalScrollbar = true;
            this.chkMore.Location = new Point(7, 7);
            this.chkMore.MultiColumn = true;
            this.chkMore.Name = "chkMore";
            this.chkMore.Size = new Size(450, 0xa4);
            this.chkMore.TabIndex = 1;
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = (Image)manager.GetObject("btnSave.BackgroundImage");
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(0x174, 0xba);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x55, 0x1d);
            this.btnSave.TabIndex = 0x11;
            this.btnSave.Text = "保  存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1d0, 0xe1);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.chkMore);
            base.Name = "AddMoreS";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设定备注信息";
            base.Load += new System.EventHandler(this.AddMoreS_Load);
            base.ResumeLayout(false);
        }
    }
}
