using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TortaVo.Common.Reports
{
    /// <summary>
    /// 单据打印预览（入库单、退货单）：预览后经 PrintDocument 打印到默认打印机。
    /// 打印参数为 15 个（名称, 文字）：0-6 单据头，7 商品编号，8 单价，9 数量，10 金额，
    /// 11 标题，12 审核人，13 经办人，14 商品名称（按序号读取）。
    /// </summary>
    public class PrintView : Form
    {
        private System.Windows.Forms.ToolStrip tsBtn;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.PrintPreviewControl ppvReport;
        private System.Drawing.Printing.PrintDocument pdReport;

        private string reportName_;
        private DataTable dtList_;
        private string[,] param_;
        private int rowIndex_ = 0;

        public PrintView(string reportName, DataSet ds, string[,] param)
        {
            reportName_ = reportName;
            dtList_ = ds.Tables[reportName];
            param_ = param;
            InitializeComponent();
            this.Text = Param(11).Replace(" ", "");
        }

        /// <summary>
        /// 打印文档（预览与打印共用）
        /// </summary>
        public PrintDocument Document
        {
            get { return pdReport; }
        }

        private void InitializeComponent()
        {
            this.tsBtn = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.ppvReport = new System.Windows.Forms.PrintPreviewControl();
            this.pdReport = new System.Drawing.Printing.PrintDocument();
            this.tsBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsBtn
            // 
            this.tsBtn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnPrint, this.btnClose });
            this.tsBtn.Name = "tsBtn";
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pdReport
            // 
            this.pdReport.DocumentName = reportName_;
            this.pdReport.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdReport_BeginPrint);
            this.pdReport.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdReport_PrintPage);
            // 
            // ppvReport
            // 
            this.ppvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppvReport.Name = "ppvReport";
            this.ppvReport.Zoom = 0.8D;
            this.ppvReport.Document = this.pdReport;
            // 
            // PrintView
            // 
            this.ClientSize = new System.Drawing.Size(760, 600);
            this.Controls.Add(this.ppvReport);
            this.Controls.Add(this.tsBtn);
            this.Name = "PrintView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tsBtn.ResumeLayout(false);
            this.tsBtn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private string Param(int i)
        {
            if (param_ == null || i >= param_.GetLength(0) || param_[i, 1] == null)
            {
                return "";
            }
            return param_[i, 1];
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // 预览控件会把预览用的 PrintController 留在文档上（Mono），打印时换回标准的
                pdReport.PrintController = new StandardPrintController();
                pdReport.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pdReport_BeginPrint(object sender, PrintEventArgs e)
        {
            rowIndex_ = 0;
        }

        private void pdReport_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            if (!pdReport.PrintController.IsPreview)
            {
                // 打印机的 Graphics（Mono）按 1/100 英寸画框线，文字却按点定位，限在框内的文字就落到框外而不见；
                // 打印时以点为单位，边距（1/100 英寸）换算成点
                g.PageUnit = GraphicsUnit.Point;
                m = Rectangle.Round(new RectangleF(m.X * 0.72f, m.Y * 0.72f, m.Width * 0.72f, m.Height * 0.72f));
            }
            using (Font fTitle = new Font("宋体", 16F, FontStyle.Bold))
            using (Font fText = new Font("宋体", 10F))
            using (Pen pen = new Pen(Color.Black))
            {
                float lh = fText.GetHeight(g) + 6;
                float y = m.Top;
                // 标题
                SizeF sz = g.MeasureString(Param(11), fTitle);
                g.DrawString(Param(11), fTitle, Brushes.Black, m.Left + (m.Width - sz.Width) / 2, y);
                y += sz.Height + 10;
                // 单据头：两列
                float half = m.Width / 2f;
                int[] head = new int[] { 0, 1, 2, 3, 4, 6, 5 };
                for (int i = 0; i < head.Length; i++)
                {
                    g.DrawString(Param(head[i]), fText, Brushes.Black, m.Left + (i % 2) * half, y);
                    if (i % 2 == 1 || i == head.Length - 1)
                    {
                        y += lh;
                    }
                }
                y += 4;
                // 明细表头：商品编号、商品名称、单价、数量、金额
                string[] caps = new string[] { Param(7), Param(14), Param(8), Param(9), Param(10) };
                float[] widths = new float[] { 0.2f, 0.35f, 0.15f, 0.15f, 0.15f };
                DrawRow(g, fText, pen, m, y, lh, caps, widths);
                y += lh;
                // 明细行
                while (dtList_ != null && rowIndex_ < dtList_.Rows.Count)
                {
                    if (y + lh * 3 > m.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    DataRow row = dtList_.Rows[rowIndex_];
                    string[] cells = new string[dtList_.Columns.Count];
                    for (int c = 0; c < cells.Length; c++)
                    {
                        cells[c] = row[c].ToString();
                    }
                    DrawRow(g, fText, pen, m, y, lh, cells, widths);
                    y += lh;
                    rowIndex_++;
                }
                // 签名
                y += lh;
                g.DrawString(Param(12) + "：", fText, Brushes.Black, m.Left, y);
                g.DrawString(Param(13) + "：", fText, Brushes.Black, m.Left + half, y);
                e.HasMorePages = false;
            }
        }

        private static void DrawRow(Graphics g, Font f, Pen pen, Rectangle m, float y, float lh, string[] cells, float[] widths)
        {
            float x = m.Left;
            for (int c = 0; c < widths.Length; c++)
            {
                float w = m.Width * widths[c];
                g.DrawRectangle(pen, x, y, w, lh);
                string s = c < cells.Length ? cells[c] : "";
                g.DrawString(s, f, Brushes.Black, new RectangleF(x + 2, y + 3, w - 4, lh - 3));
                x += w;
            }
        }
    }
}
