using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace TortaVo.Common.Controls
{
    /// <summary>
    /// 带合计行的 DataGridView：合计行显示在表格下方，合计 SummaryColumns 中各列的数值
    /// </summary>
    public class GridViewSummary : DataGridView
    {
        private Panel summaryRow;
        private decimal[] sums = new decimal[0];

        public GridViewSummary()
        {
        }

        #region 属性
        [Category("Summary"), Browsable(true), Description("要合计的列名（Name 或 DataPropertyName）")]
        public string[] SummaryColumns
        {
            get
            {
                return summaryColumns_;
            }
            set
            {
                summaryColumns_ = value ?? new string[0];
                CalcSummary();
            }
        }
        private string[] summaryColumns_ = new string[0];

        [Category("Summary"), Browsable(true), DefaultValue(true), Description("是否显示合计行")]
        public bool SummaryRowVisible
        {
            get
            {
                return summaryRowVisible_;
            }
            set
            {
                summaryRowVisible_ = value;
                if (this.IsHandleCreated)
                {
                    AttachSummaryRow();
                }
                if (summaryRow != null)
                {
                    summaryRow.Visible = value && this.Visible;
                }
            }
        }
        private bool summaryRowVisible_ = true;

        [Category("Summary"), Browsable(true), DefaultValue(true), Description("是否显示合计行的标题")]
        public bool DisplaySumRowHeader
        {
            get
            {
                return displaySumRowHeader_;
            }
            set
            {
                displaySumRowHeader_ = value;
                RefreshSummaryRow();
            }
        }
        private bool displaySumRowHeader_ = true;

        [Category("Summary"), Browsable(true), DefaultValue(""), Description("合计行的标题")]
        public string SumRowHeaderText
        {
            get
            {
                return sumRowHeaderText_;
            }
            set
            {
                sumRowHeaderText_ = value ?? "";
                RefreshSummaryRow();
            }
        }
        private string sumRowHeaderText_ = "";

        [Category("Summary"), Browsable(true), DefaultValue(false), Description("合计行标题是否粗体")]
        public bool SumRowHeaderTextBold
        {
            get
            {
                return sumRowHeaderTextBold_;
            }
            set
            {
                sumRowHeaderTextBold_ = value;
                RefreshSummaryRow();
            }
        }
        private bool sumRowHeaderTextBold_ = false;

        [Category("Summary"), Browsable(true), DefaultValue(typeof(Color), "Khaki"), Description("合计行背景颜色")]
        public Color SummaryRowBackColor
        {
            get
            {
                return summaryRowBackColor_;
            }
            set
            {
                summaryRowBackColor_ = value;
                RefreshSummaryRow();
            }
        }
        private Color summaryRowBackColor_ = Color.Khaki;

        [Category("Summary"), Browsable(true), DefaultValue(0), Description("合计行与表格之间的间隔")]
        public int SummaryRowSpace
        {
            get
            {
                return summaryRowSpace_;
            }
            set
            {
                summaryRowSpace_ = value < 0 ? 0 : value;
                PlaceSummaryRow();
            }
        }
        private int summaryRowSpace_ = 0;
        #endregion

        #region 合计行的位置
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AttachSummaryRow();
            CalcSummary();
        }

        /// <summary>
        /// 合计行放在表格下方（同一父控件中），表格高度让出合计行的位置
        /// </summary>
        private void AttachSummaryRow()
        {
            if (!summaryRowVisible_ || summaryRow != null || this.Parent == null)
            {
                return;
            }
            int h = this.RowTemplate.Height > 0 ? this.RowTemplate.Height : 23;
            summaryRow = new Panel();
            summaryRow.Paint += new PaintEventHandler(summaryRow_Paint);
            this.Height = Math.Max(h, this.Height - h - summaryRowSpace_);
            this.Parent.Controls.Add(summaryRow);
            summaryRow.Height = h;
            PlaceSummaryRow();
            AnchorStyles anchor = this.Anchor;
            if ((anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
            {
                anchor &= ~AnchorStyles.Top;
            }
            summaryRow.Anchor = anchor;
            summaryRow.Visible = this.Visible;
            summaryRow.BringToFront();
        }

        private void PlaceSummaryRow()
        {
            if (summaryRow != null)
            {
                summaryRow.SetBounds(this.Left, this.Bottom + summaryRowSpace_, this.Width, summaryRow.Height);
                summaryRow.Invalidate();
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            PlaceSummaryRow();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceSummaryRow();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (summaryRow != null)
            {
                summaryRow.Visible = this.Visible && summaryRowVisible_;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (summaryRow != null && summaryRow.Parent != this.Parent)
            {
                if (summaryRow.Parent != null)
                {
                    summaryRow.Parent.Controls.Remove(summaryRow);
                }
                if (this.Parent != null)
                {
                    this.Parent.Controls.Add(summaryRow);
                    PlaceSummaryRow();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && summaryRow != null)
            {
                summaryRow.Dispose();
                summaryRow = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 合计
        /// <summary>
        /// 按名称找列：先找 Name，再找 DataPropertyName
        /// </summary>
        private DataGridViewColumn FindColumn(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (this.Columns.Contains(name))
            {
                return this.Columns[name];
            }
            foreach (DataGridViewColumn col in this.Columns)
            {
                if (string.Equals(col.DataPropertyName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return col;
                }
            }
            return null;
        }

        private void CalcSummary()
        {
            decimal[] s = new decimal[summaryColumns_.Length];
            for (int i = 0; i < summaryColumns_.Length; i++)
            {
                DataGridViewColumn col = FindColumn(summaryColumns_[i]);
                if (col == null)
                {
                    continue;
                }
                foreach (DataGridViewRow row in this.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    object v = row.Cells[col.Index].Value;
                    decimal d;
                    if (v != null && v != DBNull.Value && decimal.TryParse(v.ToString(), out d))
                    {
                        s[i] += d;
                    }
                }
            }
            sums = s;
            RefreshSummaryRow();
        }

        private void RefreshSummaryRow()
        {
            if (summaryRow != null)
            {
                summaryRow.Invalidate();
            }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            CalcSummary();
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            CalcSummary();
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            CalcSummary();
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            CalcSummary();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            RefreshSummaryRow();
        }

        protected override void OnColumnStateChanged(DataGridViewColumnStateChangedEventArgs e)
        {
            base.OnColumnStateChanged(e);
            RefreshSummaryRow();
        }

        protected override void OnRowHeadersWidthChanged(EventArgs e)
        {
            base.OnRowHeadersWidthChanged(e);
            RefreshSummaryRow();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                RefreshSummaryRow();
            }
        }

        /// <summary>
        /// 绘制合计行：各合计列的值画在该列的正下方
        /// </summary>
        private void summaryRow_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rc = summaryRow.ClientRectangle;
            using (SolidBrush brush = new SolidBrush(summaryRowBackColor_))
            {
                g.FillRectangle(brush, rc);
            }
            Font font = this.DefaultCellStyle.Font ?? this.Font;
            Color foreColor = this.DefaultCellStyle.ForeColor.IsEmpty ? this.ForeColor : this.DefaultCellStyle.ForeColor;
            using (Pen pen = new Pen(this.GridColor))
            {
                g.DrawRectangle(pen, 0, 0, rc.Width - 1, rc.Height - 1);
                int headerRight = 0;
                if (this.RowHeadersVisible)
                {
                    headerRight = this.RowHeadersWidth;
                    g.DrawLine(pen, headerRight, 0, headerRight, rc.Height);
                }
                bool headerDrawn = false;
                if (displaySumRowHeader_ && this.RowHeadersVisible && sumRowHeaderText_.Length > 0)
                {
                    DrawHeader(g, new Rectangle(0, 0, headerRight, rc.Height), font, foreColor);
                    headerDrawn = true;
                }
                for (int c = 0; c < this.Columns.Count; c++)
                {
                    DataGridViewColumn col = this.Columns[c];
                    if (!col.Visible)
                    {
                        continue;
                    }
                    Rectangle rcCol = this.GetColumnDisplayRectangle(col.Index, false);
                    if (rcCol.Width <= 0)
                    {
                        continue;
                    }
                    Rectangle rcCell = new Rectangle(rcCol.X, 0, rcCol.Width, rc.Height);
                    g.DrawLine(pen, rcCell.Right - 1, 0, rcCell.Right - 1, rc.Height);
                    int idx = IndexOfSummary(col);
                    if (idx >= 0)
                    {
                        string format = col.DefaultCellStyle.Format;
                        string text = string.IsNullOrEmpty(format) ? sums[idx].ToString() : sums[idx].ToString(format);
                        TextRenderer.DrawText(g, text, font, rcCell, foreColor,
                            TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    else if (displaySumRowHeader_ && !headerDrawn && sumRowHeaderText_.Length > 0)
                    {
                        DrawHeader(g, rcCell, font, foreColor);
                        headerDrawn = true;
                    }
                }
            }
        }

        private void DrawHeader(Graphics g, Rectangle rc, Font font, Color color)
        {
            if (sumRowHeaderTextBold_)
            {
                using (Font bold = new Font(font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(g, sumRowHeaderText_, bold, rc, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            else
            {
                TextRenderer.DrawText(g, sumRowHeaderText_, font, rc, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private int IndexOfSummary(DataGridViewColumn col)
        {
            for (int i = 0; i < summaryColumns_.Length && i < sums.Length; i++)
            {
                if (string.Equals(summaryColumns_[i], col.Name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(summaryColumns_[i], col.DataPropertyName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
    }
}
