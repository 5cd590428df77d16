using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Net;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 把 DataGridView 中显示的内容导出为 Excel 能打开的文件(.xls，HTML 表格)
    /// </summary>
    public class DataGridViewToExcel
    {
        /// <summary>
        /// 选择保存位置后导出表格中显示的列和行
        /// </summary>
        /// <param name="dgv">要导出的表格</param>
        /// <param name="isShowExcel">导出后是否打开文件</param>
        /// <returns>是否导出</returns>
        public static bool DataGridviewShowToExcel(DataGridView dgv, bool isShowExcel)
        {
            if (dgv.Rows.Count == 0)
            {
                MessageBox.Show("没有可以导出的数据！");
                return false;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件(*.xls)|*.xls";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            sfd.FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>");
            sb.Append("<table border=\"1\"><tr>");
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                if (dgv.Columns[c].Visible)
                {
                    sb.Append("<th>").Append(WebUtility.HtmlEncode(dgv.Columns[c].HeaderText)).Append("</th>");
                }
            }
            sb.Append("</tr>");
            for (int r = 0; r < dgv.Rows.Count; r++)
            {
                if (dgv.Rows[r].IsNewRow || !dgv.Rows[r].Visible)
                {
                    continue;
                }
                sb.Append("<tr>");
                for (int c = 0; c < dgv.Columns.Count; c++)
                {
                    if (!dgv.Columns[c].Visible)
                    {
                        continue;
                    }
                    object v = dgv.Rows[r].Cells[c].FormattedValue;
                    string text = v == null ? "" : v.ToString();
                    sb.Append("<td>").Append(WebUtility.HtmlEncode(text)).Append("</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</table></body></html>");
            File.WriteAllText(sfd.FileName, sb.ToString(), new UTF8Encoding(true));

            if (isShowExcel)
            {
                Process.Start(sfd.FileName);
            }
            else
            {
                MessageBox.Show("导出成功！");
            }
            return true;
        }
    }
}
