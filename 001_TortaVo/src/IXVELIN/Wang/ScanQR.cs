using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TortaVo.Common.Controls;
using TortaVo.Common.Function;
using ZXing;
using ZXing.QrCode;

namespace TortaVo.IXVELIN.Wang
{
    /// <summary>
    /// 扫码点餐二维码管理：列出餐台（TBTableList），显示并打印每个餐台的扫码点餐二维码。
    /// 二维码内容为云端扫码点餐页面（http://m.MSW_IP/ScanQR/...），带本店 shopId 和餐台号 tableId；
    /// 顾客下单后云端推送的订单带回餐台号（见 AddConsumQR）。
    /// </summary>
    public class ScanQR : BaseForm
    {
        private ToolStrip tsBtn0;
        private ToolStripButton btnPrint;
        private DataGridView gvTable;
        private DataGridViewTextBoxColumn TableID;
        private DataGridViewTextBoxColumn TableName;
        private DataGridViewTextBoxColumn AreaName;
        private PictureBox imgQR;
        private Label lbTable;
        private List<DataGridViewRow> printRows = new List<DataGridViewRow>();

        public ScanQR()
        {
            InitializeComponent();
        }

        private void ScanQR_Load(object sender, EventArgs e)
        {
            try
            {
                strCom = "SELECT TableID,TableName" + ParamInfo.LANGUAGE_FLAG + " TableName,(SELECT AreaName" + ParamInfo.LANGUAGE_FLAG
                       + " FROM TBTableArea WHERE AreaID=TBTableList.AreaID) AreaName FROM TBTableList ORDER BY OrderID";
                gvTable.DataSource = SqlHelper.ExecuteTables(strCom);
                btnPrint.Enabled = gvTable.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 餐台的扫码点餐二维码
        /// </summary>
        private Bitmap CreateQR(string tableID, int size)
        {
            QrCodeEncodingOptions options = new QrCodeEncodingOptions();
            options.CharacterSet = "UTF-8";
            options.Height = size;
            options.Width = size;
            options.Margin = 1;
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options = options;
            return writer.Write("http://m." + ConfigurationSettings.AppSettings.Get("MSW_IP").ToString() + "/ScanQR/Index/0?shopId="
                + Uri.EscapeDataString(ParamInfo.SHOP_ID) + "&tableId=" + Uri.EscapeDataString(tableID));
        }

        private void gvTable_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                Image old = imgQR.Image;
                imgQR.Image = null;
                if (old != null) old.Dispose();
                lbTable.Text = "";
                if (gvTable.CurrentRow == null) return;
                imgQR.Image = CreateQR(gvTable.CurrentRow.Cells["TableID"].Value.ToString(), 240);
                lbTable.Text = gvTable.CurrentRow.Cells["TableName"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 打印选中餐台的二维码，每个餐台一页
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            printRows.Clear();
            foreach (DataGridViewRow r in gvTable.Rows)
            {
                if (r.Selected) printRows.Add(r);
            }
            if (printRows.Count == 0)
            {
                ShowMsg("请选择要打印二维码的餐台！");
                return;
            }
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            try
            {
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pd.PrintController.OnEndPrint(pd, new PrintEventArgs());
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            DataGridViewRow r = printRows[0];
            printRows.RemoveAt(0);
            float x = e.MarginBounds.X;
            float y = e.MarginBounds.Y;
            e.Graphics.DrawString(ParamInfo.SHOP_NM, new Font("黑体", 14, FontStyle.Bold), Brushes.Black, x, y);
            e.Graphics.DrawString("餐台：" + r.Cells["TableName"].Value.ToString() + "  扫码点餐", new Font("宋体", 12), Brushes.Black, x, y + 30);
            using (Bitmap bm = CreateQR(r.Cells["TableID"].Value.ToString(), 240))
            {
                e.Graphics.DrawImage(bm, x, y + 60);
            }
            e.HasMorePages = printRows.Count > 0;
        }

        private void InitializeComponent()
        {
            this.tsBtn0 = new ToolStrip();
            this.btnPrint = new ToolStripButton();
            this.gvTable = new DataGridView();
            this.TableID = new DataGridViewTextBoxColumn();
            this.TableName = new DataGridViewTextBoxColumn();
            this.AreaName = new DataGridViewTextBoxColumn();
            this.imgQR = new PictureBox();
            this.lbTable = new Label();
            this.tsBtn0.SuspendLayout();
            ((ISupportInitialize)(this.gvTable)).BeginInit();
            this.SuspendLayout();
            this.tsBtn0.AutoSize = false;
            this.tsBtn0.BackColor = Color.Transparent;
            this.tsBtn0.Dock = DockStyle.None;
            this.tsBtn0.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBtn0.ImageScalingSize = new Size(50, 45);
            this.tsBtn0.Items.AddRange(new ToolStripItem[] { this.btnPrint });
            this.tsBtn0.Location = new Point(1, 1);
            this.tsBtn0.Name = "tsBtn0";
            this.tsBtn0.RenderMode = ToolStripRenderMode.System;
            this.tsBtn0.Size = new Size(200, 70);
            this.btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnPrint.Image = TortaVo.Properties.Resources.btnPrint00;
            this.btnPrint.Margin = new Padding(0, 1, 0, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印二维码";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.gvTable.AllowUserToAddRows = false;
            this.gvTable.AllowUserToDeleteRows = false;
            this.gvTable.AutoGenerateColumns = false;
            this.gvTable.BackgroundColor = Color.AliceBlue;
            this.gvTable.Columns.AddRange(new DataGridViewColumn[] { this.TableID, this.TableName, this.AreaName });
            this.gvTable.Location = new Point(5, 60);
            this.gvTable.Name = "gvTable";
            this.gvTable.ReadOnly = true;
            this.gvTable.RowHeadersVisible = false;
            this.gvTable.RowTemplate.Height = 23;
            this.gvTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvTable.Size = new Size(300, 373);
            this.gvTable.SelectionChanged += new EventHandler(this.gvTable_SelectionChanged);
            this.TableID.DataPropertyName = "TableID";
            this.TableID.HeaderText = "餐台号";
            this.TableID.Name = "TableID";
            this.TableID.Width = 70;
            this.TableName.DataPropertyName = "TableName";
            this.TableName.HeaderText = "餐台名称";
            this.TableName.Name = "TableName";
            this.TableName.Width = 120;
            this.AreaName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.AreaName.DataPropertyName = "AreaName";
            this.AreaName.HeaderText = "区域";
            this.AreaName.Name = "AreaName";
            this.lbTable.Font = new Font("宋体", 14F, FontStyle.Bold);
            this.lbTable.Location = new Point(315, 60);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new Size(250, 30);
            this.lbTable.TextAlign = ContentAlignment.MiddleCenter;
            this.imgQR.BackColor = Color.White;
            this.imgQR.Location = new Point(320, 100);
            this.imgQR.Name = "imgQR";
            this.imgQR.Size = new Size(240, 240);
            this.imgQR.SizeMode = PictureBoxSizeMode.Zoom;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(575, 438);
            this.Controls.Add(this.imgQR);
            this.Controls.Add(this.lbTable);
            this.Controls.Add(this.gvTable);
            this.Controls.Add(this.tsBtn0);
            this.Name = "ScanQR";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "扫码点餐二维码管理";
            this.Load += new EventHandler(this.ScanQR_Load);
            this.tsBtn0.ResumeLayout(false);
            this.tsBtn0.PerformLayout();
            ((ISupportInitialize)(this.gvTable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
