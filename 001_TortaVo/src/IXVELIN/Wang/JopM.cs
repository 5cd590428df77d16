/*
 * Declares a form derived from BaseForm whose only setup is a 319×140 client area, font-based
 * scaling, a title and centring on its parent; the Dispose override releases the components
 * container when one exists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using TortaVo.GPSkin.Forms;

namespace TortaVo.IXVELIN.Wang
{
    public class JopM : BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        public JopM()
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 140);
            this.Name = "JopM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "发布招聘";
            this.ResumeLayout(false);
        }
    }
}
