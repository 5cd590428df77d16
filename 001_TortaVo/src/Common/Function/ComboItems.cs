using System;
using System.Drawing;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 下拉选择窗口：列出 DataSource 中的项目，点击选中后返回 OK
    /// </summary>
    public class ComboItems : Form
    {
        private ListBox lstItems;

        /// <summary>
        /// 选中项目的显示文字
        /// </summary>
        public string SelectText = "";
        /// <summary>
        /// 选中项目的值
        /// </summary>
        public string SelectValue = "";

        public ComboItems()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lstItems = new ListBox();
            this.SuspendLayout();
            // 
            // lstItems
            // 
            this.lstItems.BorderStyle = BorderStyle.FixedSingle;
            this.lstItems.Dock = DockStyle.Fill;
            this.lstItems.Font = new Font("宋体", 14F);
            this.lstItems.IntegralHeight = false;
            this.lstItems.ItemHeight = 19;
            this.lstItems.Name = "lstItems";
            this.lstItems.TabIndex = 0;
            this.lstItems.MouseClick += new MouseEventHandler(this.lstItems_MouseClick);
            this.lstItems.KeyDown += new KeyEventHandler(this.lstItems_KeyDown);
            // 
            // ComboItems
            // 
            this.ClientSize = new Size(180, 260);
            this.Controls.Add(this.lstItems);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ComboItems";
            this.ShowInTaskbar = false;
            this.Deactivate += new EventHandler(this.ComboItems_Deactivate);
            this.ResumeLayout(false);
        }

        public object DataSource
        {
            get { return lstItems.DataSource; }
            set { lstItems.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return lstItems.DisplayMember; }
            set { lstItems.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return lstItems.ValueMember; }
            set { lstItems.ValueMember = value; }
        }

        private void SelectItem()
        {
            if (lstItems.SelectedIndex < 0)
            {
                return;
            }
            SelectText = lstItems.GetItemText(lstItems.SelectedItem);
            SelectValue = lstItems.SelectedValue == null ? "" : lstItems.SelectedValue.ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void lstItems_MouseClick(object sender, MouseEventArgs e)
        {
            if (lstItems.IndexFromPoint(e.Location) >= 0)
            {
                SelectItem();
            }
        }

        private void lstItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectItem();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void ComboItems_Deactivate(object sender, EventArgs e)
        {
            if (this.Visible && this.DialogResult == DialogResult.None)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
