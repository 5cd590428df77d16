using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TortaVo.Common.Controls;

namespace TortaVo.IXVELIN.BaseInfo
{
    /// <summary>
    /// Shows the printers installed on this machine, the ones DeliveryS and PlaceS offer as
    /// kitchen printers, with the default printer marked. DeliveryS reloads its printer list when
    /// this dialog closes.
    /// </summary>
    public class PrintM : BaseForm
    {
        private DataGridView gvPrint;
        private DataGridViewTextBoxColumn PrintName;
        private DataGridViewTextBoxColumn IsDefault;
        private DataGridViewTextBoxColumn colAuto;
        private IContainer components = null;

        public PrintM()
        {
            InitializeComponent();
        }

        private void PrintM_Load(object sender, EventArgs e)
        {
            try
            {
                GetPrintInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取本机打印机信息
        /// </summary>
        private void GetPrintInfo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PrintName");
            dt.Columns.Add("IsDefault");
            PrintDocument p = new PrintDocument();
            string strDefaultPrinter = p.PrinterSettings.PrinterName;
            foreach (string strPrinter in PrinterSettings.InstalledPrinters)
            {
                DataRow dr = dt.NewRow();
                dr["PrintName"] = strPrinter;
                dr["IsDefault"] = strPrinter == strDefaultPrinter ? "默认" : "";
                dt.Rows.Add(dr);
            }
            gvPrint.DataSource = dt;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.gvPrint = new DataGridView();
            this.PrintName = new DataGridViewTextBoxColumn();
            this.IsDefault = new DataGridViewTextBoxColumn();
            this.colAuto = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.gvPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // gvPrint
            // 
            this.gvPrint.AllowUserToAddRows = false;
            this.gvPrint.AllowUserToDeleteRows = false;
            this.gvPrint.AutoGenerateColumns = false;
            this.gvPrint.BackgroundColor = Color.AliceBlue;
            this.gvPrint.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvPrint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvPrint.Columns.AddRange(new DataGridViewColumn[] { this.PrintName, this.IsDefault, this.colAuto });
            this.gvPrint.EnableHeadersVisualStyles = false;
            this.gvPrint.Location = new Point(5, 5);
            this.gvPrint.MultiSelect = false;
            this.gvPrint.Name = "gvPrint";
            this.gvPrint.ReadOnly = true;
            this.gvPrint.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.Lime;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.gvPrint.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvPrint.RowTemplate.Height = 23;
            this.gvPrint.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvPrint.Size = new Size(435, 300);
            this.gvPrint.TabIndex = 0;
            // 
            // PrintName
            // 
            this.PrintName.DataPropertyName = "PrintName";
            this.PrintName.HeaderText = "打印机名称";
            this.PrintName.Name = "PrintName";
            this.PrintName.Width = 300;
            // 
            // IsDefault
            // 
            this.IsDefault.DataPropertyName = "IsDefault";
            this.IsDefault.HeaderText = "默认打印机";
            this.IsDefault.Name = "IsDefault";
            this.IsDefault.Width = 90;
            // 
            // colAuto
            // 
            this.colAuto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAuto.HeaderText = "";
            this.colAuto.Name = "colAuto";
            // 
            // PrintM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 310);
            this.Controls.Add(this.gvPrint);
            this.Name = "PrintM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印机信息";
            this.Load += new EventHandler(this.PrintM_Load);
            ((ISupportInitialize)(this.gvPrint)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
