/*
 * Draws fixed-layout slips with GDI+: order tags, bills, payment and queue tickets with a QR
 * image, member vouchers, shift and sales summaries. Every public method matches the PrintPage
 * event signature and draws a single page, then sets HasMorePages to false. Callers fill the
 * public fields before printing: the texts, the row table dt, the line array rp, the image img and
 * the row index pageIdx. Shop-wide switches and names are read from ParamInfo. Each handler keeps
 * a running yPos, adding a font height after each line it draws, and many handlers pick their
 * layout by whether pw is 307 or 228. The bill and payment handlers can rewrite dt in place, and
 * the image handlers replace img with a resized copy and dispose the image that was there.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using TortaVo.Common.Function;
using System.IO;
using System.Drawing.Imaging;
using System.Configuration;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using System.Data;
namespace TortaVo.Common.Function
{
    /// <summary>
    /// Keeps its state only in public fields, so one instance carries the data for one print job.
    /// Several handlers write back into those fields while drawing: titleS, dt and img.
    /// </summary>
    public class PrintTag
    {
        /// <summary>
        /// Printable width in drawing units. Dividers run from x 5 (or 0) to pw, and the layout
        /// branches test for exactly 307 (the default) or 228; any other value takes the non-307
        /// layout values.
        /// </summary>
        public int pw = 307;
        public string printName;
        /// <summary>
        /// Heading text drawn first by the tag, message and price handlers; the bill and count
        /// handlers ignore it as drawn text.
        /// </summary>
        public string title;
        /// <summary>
        /// Second-line text. The tag handlers wrap it in brackets together with memo; the price tag
        /// draws it as the large price.
        /// </summary>
        public string titleS;
        /// <summary>
        /// Extra text joined to titleS on tag slips. The tag handlers call Trim on it, so it must
        /// not be null for them.
        /// </summary>
        public string memo;
        /// <summary>
        /// Row source read mostly by column position: 0 is the name, 1 is the quantity or
        /// price×quantity text, 2 is the note or amount. The tag handlers also read a column named
        /// ORD.
        /// </summary>
        public System.Data.DataTable dt;
        /// <summary>
        /// Ordered line texts. Each handler reads fixed indexes from it, so the array length must
        /// fit the handler that is used.
        /// </summary>
        public string[] rp;
        /// <summary>
        /// Image drawn as a QR code. MakeThumbnailImage disposes it and the field then holds the
        /// resized copy.
        /// </summary>
        public Image img;
        /// <summary>
        /// "1" selects the WeChat Pay label on the payment slip; any other value selects the Alipay
        /// label.
        /// </summary>
        public string payFlg = "1";
        /// <summary>
        /// Joined into the barcode text; an empty value suppresses the barcode on the order tags.
        /// </summary>
        public string inputID;
        /// <summary>
        /// Index into dt.Rows for the single-row tag handlers; it has to be below dt.Rows.Count.
        /// </summary>
        public int pageIdx = 0;

        /// <summary>
        /// Prints one tag for every row of dt. The tag has the title, an optional bracketed
        /// titleS/memo line, a divider, then one line per row with r[1] pushed to the right. An
        /// optional note line follows a row when it has one. The tag ends with a divider, the order
        /// time and, when enabled, a Code 128 barcode.
        /// </summary>
        public void PrintAddConsmumTagByPage(object sender, PrintPageEventArgs e) //点餐 点菜
        {
            Graphics g = e.Graphics;      
            // Stays "0" when dt has no rows, because only the loop assigns it; with "0" the
            // barcode is skipped.
            string ord="0";
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);               
                float yPos = 0;
                
                Font titleFont = new Font("黑体", 14, FontStyle.Bold);
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                // The three branches cover both memo and titleS, titleS only, or memo only. When
                // both are blank, no second line is drawn and yPos does not move. This handler
                // writes the bracketed text back into the titleS field. A null memo throws at
                // Trim.
                if (memo.Trim() != "" && titleS != "")
                {
                    titleS = "[" + titleS + "] " + memo;
                    g.DrawString(titleS, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                else if (memo.Trim() == "" && titleS != "")
                {
                    titleS = "[" + titleS + "] ";
                    g.DrawString(titleS, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                else if (memo.Trim() != "" && titleS == "")
                {
                    titleS = "[" + memo + "] ";
                    g.DrawString(titleS, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                //线
                Pen pen = new Pen(Color.Black, 1);
                // The divider sits at the current yPos. The following advance of one 10pt line
                // height leaves a gap before the rows.
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);
                //明细
                String txt = "";
                // TAG_FONT "0" chooses the smaller sizes: 14 instead of 16 on most widths, and 10
                // instead of 14 when pw is 228.
                if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 14, FontStyle.Bold);
                else titleFont = new Font("黑体", 16, FontStyle.Bold);
                if (pw == 228) {
                    if (ParamInfo.TAG_FONT == "0")
                        titleFont = new Font("黑体", 10, FontStyle.Bold);
                    else
                        titleFont = new Font("黑体", 14, FontStyle.Bold);
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow r = dt.Rows[i];
                    txt = r[0].ToString().Trim();
                    int flag = 0;
                    // Pads the name with spaces until the name, plus one trailing "1", is wider
                    // than pw - 76 (231 when pw is 307, 152 when pw is 228). Each pass removes the
                    // previous trailing "1" and appends " 1", so the text grows by one space each
                    // pass. The measured width always includes one digit at the end.
                    while (g.MeasureString(txt, titleFont).Width <= (pw - 76))
                    {
                        if (flag == 1) txt = txt.Substring(0, txt.Length - 1);
                        txt += " ";
                        txt += "1";
                        flag = 1;
                    }
                    // Removes the trailing "1" so only the padding spaces come before r[1]. A name
                    // already wider than the limit never enters the loop and gets r[1] appended
                    // directly with no space.
                    if (flag == 1) txt = txt.Substring(0, txt.Length - 1);
                    txt += r[1].ToString().Trim();
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g) + 5;
                    // A non-blank column 2 adds a second line in parentheses, in the smaller note
                    // font, below the row.
                    if (r[2].ToString().Trim() != "")
                    {
                        if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 10, FontStyle.Bold);
                        else titleFont = new Font("黑体", 14, FontStyle.Bold);
                        g.DrawString("(" + r[2].ToString().Trim() + ")", titleFont, brush, x, yPos, new StringFormat());
                        yPos += titleFont.GetHeight(g) + 5;

                        // Resets the row font after the note. When pw is 307 or 228 this gives the
                        // same font chosen before the loop. For any other width, later rows keep
                        // the 10/14 note size.
                        if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 10, FontStyle.Bold);
                        else titleFont = new Font("黑体", 14, FontStyle.Bold);

                        if (pw == 307) {
                            if (ParamInfo.TAG_FONT == "0")
                                titleFont = new Font("黑体", 14, FontStyle.Bold);
                            else
                                titleFont = new Font("黑体", 16, FontStyle.Bold);
                        }

                    }
                    // Overwritten on every row, so the barcode uses the ORD value of the last row
                    // in dt.
                    ord = r["ORD"].ToString();
                } 
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                titleFont = new Font("宋体", 10);
                g.DrawString(DateTime.Now.ToString("点单时间：HH时mm分"), titleFont, brush, x, yPos, new StringFormat());
                // The barcode needs all three conditions: PRINT_BARCODE "1", a non-empty inputID,
                // and an ORD other than "0".
                if (ParamInfo.PRINT_BARCODE == "1") {
                    if (inputID != "" && ord != "0") {
                        yPos = yPos + 6;
                        EncodingOptions options = null;
                        BarcodeWriter writer = null;
                        options = new EncodingOptions();
                        // Requests a 149 by 60 Code 128 bitmap.
                        options.Height = 60;
                        options.Width = 149;
                        writer = new BarcodeWriter();
                        writer.Format = BarcodeFormat.CODE_128;
                        writer.Options = options;
                        // The barcode text starts with "1", then inputID, then ord. For example,
                        // inputID "35" and ord "4" give "1354". The scan tag uses a leading "2"
                        // instead.
                        Bitmap bm = writer.Write("1" + inputID + ord);
                        Rectangle imageRect = new Rectangle(0, 0, bm.Width, bm.Height);
                        // The barcode is placed 6 + 15 units below the time line, at the left
                        // edge.
                        Point posion = new Point(0, System.Convert.ToInt32(yPos) + 15);
                        g.DrawImage(bm, posion);
                    }
                }
                // Each call renders exactly one page; a caller wanting more tags starts a new
                // print.
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                // Rethrows any drawing or data error to the code that started the print.
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints the same tag layout as PrintAddConsmumTagByPage, but only for dt.Rows[pageIdx].
        /// The caller picks the row through pageIdx for each print. An index at or past the row
        /// count throws before anything below the divider is drawn.
        /// </summary>
        public void PrintAddConsmumTagByRow(object sender, PrintPageEventArgs e) //加菜
        {
            Graphics g = e.Graphics;
            string ord = "0";
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 14, FontStyle.Bold);
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                String txt = "";
                // Builds the bracketed line in the local txt, so the titleS field keeps its
                // original value across prints.
                if (memo.Trim() != "" && titleS != "")
                {
                    txt = "[" + titleS + "] " + memo;
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                else if (memo.Trim() == "" && titleS != "")
                {
                    txt = "[" + titleS + "] ";
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                else if (memo.Trim() != "" && titleS == "")
                {
                    txt = "[" + memo + "] ";
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);
                //明细
                if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 14, FontStyle.Bold);
                else titleFont = new Font("黑体", 16, FontStyle.Bold);
                if (pw == 228) {
                    if (ParamInfo.TAG_FONT == "0")
                        titleFont = new Font("黑体", 10, FontStyle.Bold);
                    else
                        titleFont = new Font("黑体", 14, FontStyle.Bold);
                }
                System.Data.DataRow r = dt.Rows[pageIdx];
                txt = r[0].ToString().Trim();
                int flag = 0;
                // Same padding as the multi-row tag: spaces grow until the name plus one trailing
                // "1" exceeds pw - 76, and then the "1" is removed.
                while (g.MeasureString(txt, titleFont).Width <= (pw - 76))
                {
                    if (flag == 1) txt = txt.Substring(0, txt.Length - 1);
                    txt += " ";
                    txt += "1";
                    flag = 1;
                }
                if (flag == 1) txt = txt.Substring(0, txt.Length - 1);
                txt += r[1].ToString().Trim();
                g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g) + 5;
                // A note in column 2 adds a parenthesised line; the font reset afterwards has no
                // later row to affect here.
                if (r[2].ToString().Trim() != "")
                {
                    if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 10, FontStyle.Bold);
                    else titleFont = new Font("黑体", 14, FontStyle.Bold);
                    g.DrawString("(" + r[2].ToString().Trim() + ")", titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g) + 5;
                    if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 10, FontStyle.Bold);
                    else titleFont = new Font("黑体", 14, FontStyle.Bold);
                    if (pw == 307) {
                        if (ParamInfo.TAG_FONT == "0")
                            titleFont = new Font("黑体", 14, FontStyle.Bold);
                        else
                            titleFont = new Font("黑体", 16, FontStyle.Bold);
                    }
                }
                // Only this row supplies ord, so the barcode text is "1" + inputID + this row's
                // ORD.
                ord = r["ORD"].ToString();
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                titleFont = new Font("宋体", 10);
                g.DrawString(DateTime.Now.ToString("点单时间：HH时mm分"), titleFont, brush, x, yPos, new StringFormat());
                if (ParamInfo.PRINT_BARCODE == "1") {
                    if (inputID != "" && ord != "0") {
                        yPos = yPos + 6;
                        EncodingOptions options = null;
                        BarcodeWriter writer = null;
                        options = new EncodingOptions();
                        options.Height = 60;
                        options.Width = 149;
                        writer = new BarcodeWriter();
                        writer.Format = BarcodeFormat.CODE_128;
                        writer.Options = options;
                        Bitmap bm = writer.Write("1" + inputID + ord);
                        Rectangle imageRect = new Rectangle(0, 0, bm.Width, bm.Height);
                        Point posion = new Point(0, System.Convert.ToInt32(yPos) + 15);
                        g.DrawImage(bm, posion);
                    }
               }
                e.HasMorePages = false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }


        /// <summary>
        /// Prints the multi-row order tag like PrintAddConsmumTagByPage, with two differences. The
        /// second line is always drawn, even when titleS is blank. The barcode is always printed
        /// and is built only from inputID with a leading "2", whatever PRINT_BARCODE holds.
        /// </summary>
        public void PrintScanAddConsmumTag(object sender, PrintPageEventArgs e) //点餐 点菜
        {
            Graphics g = e.Graphics;
            string ord = "0";
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 14, FontStyle.Bold);
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                // Brackets titleS and appends memo with no space. For example, titleS "7" with
                // memo "" gives "[7]"; titleS "" with memo "x" gives "[]x". The result is written
                // back into titleS.
                if (memo.Trim() == "")
                    titleS = "[" + titleS + "]";
                else
                    titleS = "[" + titleS + "]" + memo;
                g.DrawString(titleS, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);
                //明细
                String txt = "";
                if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 14, FontStyle.Bold);
                else titleFont = new Font("黑体", 16, FontStyle.Bold);
                if (pw == 228) {
                    if (ParamInfo.TAG_FONT == "0")
                        titleFont = new Font("黑体", 10, FontStyle.Bold);
                    else
                        titleFont = new Font("黑体", 14, FontStyle.Bold);
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow r = dt.Rows[i];
                    txt = r[0].ToString().Trim();
                    int flag = 0;
                    // Same space padding against pw - 76 as the other tag handlers.
                    while (g.MeasureString(txt, titleFont).Width <= (pw - 76))
                    {
                        if (flag == 1) txt = txt.Substring(0, txt.Length - 1);
                        txt += " ";
                        txt += "1";
                        flag = 1;
                    }
                    if (flag == 1) txt = txt.Substring(0, txt.Length - 1);
                    txt += r[1].ToString().Trim();
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g) + 5;
                    if (r[2].ToString().Trim() != "")
                    {
                        if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 10, FontStyle.Bold);
                        else titleFont = new Font("黑体", 14, FontStyle.Bold);
                        g.DrawString("(" + r[2].ToString().Trim() + ")", titleFont, brush, x, yPos, new StringFormat());
                        yPos += titleFont.GetHeight(g) + 5;
                        if (ParamInfo.TAG_FONT == "0") titleFont = new Font("黑体", 10, FontStyle.Bold);
                        else titleFont = new Font("黑体", 14, FontStyle.Bold);
                        if (pw == 307) {
                            if (ParamInfo.TAG_FONT == "0")
                                titleFont = new Font("黑体", 14, FontStyle.Bold);
                            else
                                titleFont = new Font("黑体", 16, FontStyle.Bold);
                        }
                    }
                    // ord is still read per row but is not used by this handler's barcode.
                    ord = r["ORD"].ToString();
                }
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                titleFont = new Font("宋体", 10);
                g.DrawString(DateTime.Now.ToString("点单时间：HH时mm分"), titleFont, brush, x, yPos, new StringFormat());
                //条码
                yPos = yPos + 6;
                EncodingOptions options = null;
                BarcodeWriter writer = null;
                options = new EncodingOptions();
                options.Height = 60;
                options.Width = 149;
                writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.CODE_128;
                writer.Options = options;
                Bitmap bm = writer.Write("2" + inputID );
                Rectangle imageRect = new Rectangle(0, 0, bm.Width, bm.Height);
                Point posion = new Point(0, System.Convert.ToInt32(yPos) + 15);
                g.DrawImage(bm, posion);

                e.HasMorePages = false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints one row, dt.Rows[pageIdx], with the shop name from ParamInfo.SHOP_NM as the
        /// heading instead of title. There is no space padding and no barcode. The name takes its
        /// own line, and r[1] goes on the next line with any note in parentheses.
        /// </summary>
        public void PrintAddConsmumTagByTZ(object sender, PrintPageEventArgs e) //点餐 点菜
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                // The heading here uses 12pt rather than the 14pt used by the other tag handlers.
                Font titleFont = new Font("黑体", 12, FontStyle.Bold);
                g.DrawString(ParamInfo.SHOP_NM, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                String txt = "";
                if (memo.Trim() != "" && titleS != "")
                {
                    txt = "[" + titleS + "] " + memo;
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                else if (memo.Trim() == "" && titleS != "")
                {
                    txt = "[" + titleS + "] ";
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                else if (memo.Trim() != "" && titleS == "")
                {
                    txt = "[" + memo + "] ";
                    g.DrawString(txt, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);
                //明细
                titleFont = new Font("黑体", 10, FontStyle.Bold);
                System.Data.DataRow r = dt.Rows[pageIdx];
                g.DrawString(r[0].ToString().Trim(), titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g) + 5;
                // With a note, the second line reads like "x2  (no onion)"; without one, only r[1]
                // is drawn.
                if (r[2].ToString().Trim() != "")
                {
                    titleFont = new Font("黑体", 10, FontStyle.Bold);
                    g.DrawString(r[1].ToString().Trim() + "  (" + r[2].ToString().Trim() + ")", titleFont, brush, x, yPos, new StringFormat());
                }
                else
                {
                    g.DrawString(r[1].ToString().Trim(), titleFont, brush, x, yPos, new StringFormat());
                }
                // Advances after either branch, so the closing divider sits one line below r[1].
                yPos += titleFont.GetHeight(g) + 5;
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                titleFont = new Font("宋体", 10);
                g.DrawString(DateTime.Now.ToString("点单时间：HH时mm分"), titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints a bill. The centred shop name is followed by rp[0] and rp[1] and a column header.
        /// Next come the item rows (merged by name when ISDIRECTLY is "0"), then the remaining rp
        /// lines with long address and remark lines wrapped, then the cashier, time, phone and ad
        /// lines. The QR image is added when enabled.
        /// </summary>
        public void PrintConsumListTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics; 
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);               
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(ParamInfo.SHOP_NM, titleFont).Width;
                // Centres within pw - 45. For example, pw 307 and a 100-unit name give x = (307 -
                // 45 - 100) / 2 = 81. x is reset to 0 right after.
                x = (pw - 45 - titleLen) / 2;
                g.DrawString(ParamInfo.SHOP_NM, titleFont, brush, x, yPos, new StringFormat());
                x = 0;
                yPos += titleFont.GetHeight(g);
                // Two advances leave a blank line under the shop name.
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                // rp must have at least two entries; rp[0] and rp[1] are the first two detail
                // lines.
                g.DrawString(rp[0], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);               
                g.DrawString(rp[1], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);

                //头行
                if (pw == 307) {
                    if (ParamInfo.PRINT_MEM_PRICE == "1") {
                        g.DrawString("菜品名称　 　　单价(会员价)*数量　金额", titleFont, brush, x, yPos, new StringFormat());
                    } else {
                        g.DrawString("菜品名称　　　　        单价*数量　金额", titleFont, brush, x, yPos, new StringFormat());
                    }
                        
                }else{
                    g.DrawString("菜品名称 　单价*数量  金额", titleFont, brush, x, yPos, new StringFormat());
                }
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                String s = "";
                String tmp = "";
                // When ISDIRECTLY is "0", rows with the same name are merged into one row. Each
                // merged row has "price×total quantity" in column 1 and the summed amount in
                // column 2. dt itself is cleared and refilled, so the caller sees the merged rows
                // after printing.
                if (ParamInfo.ISDIRECTLY == "0") {
                    DataView dv = dt.DefaultView;
                    // Setting Sort on dt.DefaultView changes the table's own default view. ToTable
                    // then copies the rows in name order, so rows with equal names become
                    // adjacent.
                    dv.Sort = "NM ASC";//肯排序的  
                    DataTable dtnew = dv.ToTable();
                    dtnew.AcceptChanges();
                    // Clearing dt here is why the merged rows are built with dt.NewRow; the sorted
                    // copy dtnew still holds the original data.
                    dt.Rows.Clear();
                    System.Data.DataRow r1 = dt.NewRow(); ;
                    decimal amt = 0;
                    for (int i = 0; i < dtnew.Rows.Count; i++) {//合并
                        if (i == 0) {
                            r1 = dt.NewRow();
                            r1[0] = dtnew.Rows[i][0].ToString();
                            // Column 1 must contain '×'. Without it, Split returns a single
                            // element and index [1] throws IndexOutOfRangeException, which is
                            // rethrown.
                            r1[1] = dtnew.Rows[i][1].ToString().Split('×')[1];
                            // A negative amount marks the row as a return: its quantity is stored
                            // negated so the group total drops.
                            if (Convert.ToDecimal(dtnew.Rows[i][2]) < 0) {
                                r1[1] = Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]) * -1;
                            } else {
                                r1[1] = dtnew.Rows[i][1].ToString().Split('×')[1];
                            }
                            // Column 2 holds the price text for now; it is swapped back into
                            // column 1 when the group is closed.
                            r1[2] = dtnew.Rows[i][1].ToString().Split('×')[0];
                            // amt sums the group's amount column; it is the printed amount.
                            amt = Convert.ToDecimal(dtnew.Rows[i][2]);
                        } else {
                            // A different name closes the current group and starts a new one from
                            // this row.
                            if (r1[0].ToString() != dtnew.Rows[i][0].ToString()) {
                                // Formats the amount with one decimal: 60 becomes "60.0".
                                s = amt.ToString("0.0");
                                // Rebuilds "price×quantity". For example, rows "Fish","20×1",20
                                // and "Fish","20×2",40 become "Fish","20×3","60.0".
                                r1[1] = r1[2].ToString() + "×" + r1[1].ToString();
                                r1[2] = s;
                                dt.Rows.Add(r1);

                                r1 = dt.NewRow();
                                r1[0] = dtnew.Rows[i][0].ToString();
                                if (Convert.ToDecimal(dtnew.Rows[i][2]) < 0) {
                                    r1[1] = Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]) * -1;
                                } else {
                                    r1[1] = dtnew.Rows[i][1].ToString().Split('×')[1];
                                }

                                r1[2] = dtnew.Rows[i][1].ToString().Split('×')[0];
                                amt = Convert.ToDecimal(dtnew.Rows[i][2]);
                            } else {
                                // For a row with the same name, the quantity is accumulated,
                                // with its sign taken from the amount column, and the amount is
                                // summed. The first row's price text stays as the shown price.
                                amt += Convert.ToDecimal(dtnew.Rows[i][2]);
                                if (Convert.ToDecimal(dtnew.Rows[i][2]) < 0) {
                                    // Adding a return row "20×1" with amount -20 to the example
                                    // group lowers the quantity from 3 to 2 and the amount from 60
                                    // to 40.
                                    r1[1] = Convert.ToDecimal(r1[1]) + Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]) * -1;
                                } else {
                                    r1[1] = Convert.ToDecimal(r1[1]) + Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]);
                                }
                            }
                        }
                    }
                    // Closes the last group, which the loop leaves open. An empty table adds
                    // nothing, and the bill prints no item rows.
                    if (dtnew.Rows.Count > 0) {
                        s = amt.ToString("0.0");
                        r1[1] = r1[2].ToString() + "×" + r1[1].ToString();
                        r1[2] = s;
                        dt.Rows.Add(r1);
                    }
                }
                // Each row is drawn as three columns. The name is padded so r[1] ends near xlen,
                // and then padded again so the amount ends near alen.
                for (int i = 0; i < dt.Rows.Count; i++) {
                    System.Data.DataRow r = dt.Rows[i];
                    tmp = r[0].ToString().Trim();
                    //菜名加价格
                    float txtLen = g.MeasureString(r[0].ToString().Trim(), titleFont).Width + g.MeasureString(r[1].ToString().Trim(), titleFont).Width;
                    // Target widths for the 228 layout; the 307 layout uses 240 and 290.
                    int xlen = 148;
                    int alen = 198;
                    if (pw == 307) {
                        xlen = 240;
                        alen = 290;
                        // Amount text longer than 10 characters (7 on the narrow layout) is cut
                        // and marked with "..". The cut text is written back into dt.
                        if (r[2].ToString().Trim().Length > 10) {
                            r[2] = r[2].ToString().Trim().Substring(0, 10) + "..";
                        }
                    } else {
                        if (r[2].ToString().Trim().Length > 7) {
                            r[2] = r[2].ToString().Trim().Substring(0, 7) + "..";
                        }
                    }
                    // Each space is counted as 7.1 units instead of being measured. For example, a
                    // width of 100 with xlen 148 takes 7 spaces: 100 + 7 × 7.1 = 149.7, the first
                    // total over 148.
                    while (txtLen <= xlen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[1].ToString().Trim();
                    // Re-measures the padded text as a whole before padding for the amount column,
                    // so the first column's spaces are counted at their real width.
                    txtLen = g.MeasureString(tmp, titleFont).Width + g.MeasureString(r[2].ToString().Trim(), titleFont).Width;
                    while (txtLen <= alen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[2].ToString().Trim();
                    g.DrawString(tmp, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g) + 5;
                }
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                // The trailing rp lines use 黑体 12 on the wide layout and keep 宋体 10 on the narrow
                // one.
                if (pw == 307) {
                    titleFont = new Font("黑体", 12);
                }
                //包厢 备注 送餐地址
                int len = 13;
                // rp entries from index 2 on are optional lines; null entries are skipped and take
                // no space.
                for (int i = 2; i < rp.Length; i++)
                {
                    if (rp[i] != null)
                    {
                        // Only lines containing the address or remark label are wrapped. All other
                        // lines are drawn as they are, even when long.
                        if (rp[i].IndexOf("送餐地址：") > -1 || rp[i].IndexOf("备注：") > -1)
                        {
                            if (pw == 307) len = 15;
                            if (rp[i].Length > len)
                            {
                                // Draws len characters at a time and stops once the remainder fits
                                // in one line. For example, 30 characters with len 13 print as 13,
                                // 13 and 4. 26 characters print as 13 and 13.
                                for (int j = 0; j < rp[i].Length; j = j + len)
                                {
                                    g.DrawString(rp[i].Substring(j, len), titleFont, brush, x, yPos, new StringFormat());
                                    yPos += titleFont.GetHeight(g);
                                    if (rp[i].Length - j - len <= len) {
                                        g.DrawString(rp[i].Substring(j + len ), titleFont, brush, x, yPos, new StringFormat());
                                        yPos += titleFont.GetHeight(g);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                g.DrawString(rp[i], titleFont, brush, x, yPos, new StringFormat());
                                yPos += titleFont.GetHeight(g);
                            }
                        }
                        else
                        {
                            g.DrawString(rp[i], titleFont, brush, x, yPos, new StringFormat());
                            yPos += titleFont.GetHeight(g);
                        }
                    }                    
                }
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                titleFont = new Font("宋体", 10);
                yPos += 6;
                // The footer uses ParamInfo values and the current time in "yyyy-MM-dd HH:mm"
                // form.
                g.DrawString("收银员：" + ParamInfo.USER_NAME, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("收银时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(ParamInfo.PHONE, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                // GUANGGAOYU is trimmed, so it must not be null; when blank, no ad line is drawn.
                if (ParamInfo.GUANGGAOYU.Trim() != "")
                {
                    g.DrawString(ParamInfo.GUANGGAOYU, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                }
                //二维码
                if (ParamInfo.PRINT_QRCODE == "1") {
                    img = MakeThumbnailImage(img);
                    Rectangle imageRect = new Rectangle(0, 0, img.Width, img.Height);
                    int w = 0;
                    // Shifts the image 30 units right on the wide layout; it is drawn 15 units
                    // below the footer.
                    if (pw == 307) {
                        w = 30;
                    }
                    Point posion = new Point(w, System.Convert.ToInt32(yPos) + 15);
                    g.DrawImage(img, posion);
                }
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints a payment slip with the same header, merging and three-column rows as the bill.
        /// The trailing rp lines are never wrapped, the QR image is always drawn, and payment
        /// labels plus two app settings are printed beside the image.
        /// </summary>
        public void PrintWeixinPayTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(title, titleFont).Width;
                x = (pw - 45 - titleLen) / 2;
                g.DrawString(ParamInfo.SHOP_NM, titleFont, brush, x, yPos, new StringFormat());
                x = 0;
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                g.DrawString(rp[0], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(rp[1], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);

                //头行
                if (pw == 307) {
                    g.DrawString("菜品名称　　　　        单价*数量　　金额", titleFont, brush, x, yPos, new StringFormat());
                } else {
                    g.DrawString("菜品名称 　单价*数量  金额", titleFont, brush, x, yPos, new StringFormat());
                }
               
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                String s = "";
                String tmp = "";
                // Same in-place merge of dt by name as PrintConsumListTag, with the same need for
                // '×' in column 1.
                if (ParamInfo.ISDIRECTLY == "0") {
                    DataView dv = dt.DefaultView;
                    dv.Sort = "NM ASC";//肯排序的  
                    DataTable dtnew = dv.ToTable();
                    dtnew.AcceptChanges();
                    dt.Rows.Clear();
                    System.Data.DataRow r1 = dt.NewRow(); ;
                    decimal amt = 0;
                    for (int i = 0; i < dtnew.Rows.Count; i++) {//合并
                        if (i == 0) {
                            r1 = dt.NewRow();
                            r1[0] = dtnew.Rows[i][0].ToString();
                            r1[1] = dtnew.Rows[i][1].ToString().Split('×')[1];
                            if (Convert.ToDecimal(dtnew.Rows[i][2]) < 0) {
                                r1[1] = Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]) * -1;
                            } else {
                                r1[1] = dtnew.Rows[i][1].ToString().Split('×')[1];
                            }
                            r1[2] = dtnew.Rows[i][1].ToString().Split('×')[0];
                            amt = Convert.ToDecimal(dtnew.Rows[i][2]);
                        } else {
                            if (r1[0].ToString() != dtnew.Rows[i][0].ToString()) {
                                s = amt.ToString("0.0");

                                r1[1] = r1[2].ToString() + "×" + r1[1].ToString();
                                r1[2] = s;
                                dt.Rows.Add(r1);

                                r1 = dt.NewRow();
                                r1[0] = dtnew.Rows[i][0].ToString();
                                if (Convert.ToDecimal(dtnew.Rows[i][2]) < 0) {
                                    r1[1] = Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]) * -1;
                                } else {
                                    r1[1] = dtnew.Rows[i][1].ToString().Split('×')[1];
                                }
                                r1[2] = dtnew.Rows[i][1].ToString().Split('×')[0];
                                amt = Convert.ToDecimal(dtnew.Rows[i][2]);
                            } else {
                                amt += Convert.ToDecimal(dtnew.Rows[i][2]);
                                if (Convert.ToDecimal(dtnew.Rows[i][2]) < 0) {
                                    r1[1] = Convert.ToDecimal(r1[1]) + Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]) * -1;
                                } else {
                                    r1[1] = Convert.ToDecimal(r1[1]) + Convert.ToDecimal(dtnew.Rows[i][1].ToString().Split('×')[1]);
                                }
                            }
                        }
                    }
                    if (dtnew.Rows.Count > 0) {
                        s = amt.ToString("0.0");
                        r1[1] = r1[2].ToString() + "×" + r1[1].ToString();
                        r1[2] = s;
                        dt.Rows.Add(r1);
                    }
                }
                for (int i = 0; i < dt.Rows.Count; i++) {
                    System.Data.DataRow r = dt.Rows[i];
                    tmp = r[0].ToString().Trim();
                    //菜名加价格
                    float txtLen = g.MeasureString(r[0].ToString().Trim(), titleFont).Width + g.MeasureString(r[1].ToString().Trim(), titleFont).Width;
                    int xlen = 148;
                    int alen = 198;
                    // The wide layout targets 250 and 300, and column 2 is not truncated in this
                    // handler.
                    if (pw == 307)
                    {
                        xlen = 250;
                        alen = 300;
                    }
                    while (txtLen <= xlen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[1].ToString().Trim();
                    txtLen = g.MeasureString(tmp, titleFont).Width + g.MeasureString(r[2].ToString().Trim(), titleFont).Width;
                    while (txtLen <= alen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[2].ToString().Trim();
                    g.DrawString(tmp, titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g) + 5;
                }
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                if (pw == 307) {
                    titleFont = new Font("黑体", 12);
                }
                //包厢 备注 送餐地址
                for(int i=2;i<rp.Length;i++)
                {
                    // Extra rp lines are drawn as whole lines with no wrapping; null entries are
                    // skipped.
                    if (rp[i] != null)
                    {
                        g.DrawString(rp[i], titleFont, brush, x, yPos, new StringFormat());
                        yPos += titleFont.GetHeight(g);
                    }
                }
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                titleFont = new Font("宋体", 10);
                yPos += 6;
                g.DrawString("收银员：" + ParamInfo.USER_NAME, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("收银时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(ParamInfo.PHONE, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                if (ParamInfo.GUANGGAOYU.Trim() != "") {
                    g.DrawString(ParamInfo.GUANGGAOYU, titleFont, brush, x, yPos, new StringFormat());
                }

                yPos += 6;
                // The image is drawn whatever PRINT_QRCODE holds, so img must be set. It is
                // disposed and replaced by the resized copy.
                img = MakeThumbnailImage(img);                  
                Rectangle imageRect = new Rectangle(0, 0, img.Width, img.Height);
                int w = 0;
                if (pw == 307) {
                    w = 30;
                }
                Point posion = new Point(w, System.Convert.ToInt32(yPos) + 15);
                g.DrawImage(img, posion);
                // Text beside the image starts at x 115 plus the same offset. Its rows sit 25, 42,
                // 69 and 86 units below yPos.
                g.DrawString("扫描二维码", new Font("黑体", 10), brush, 115 + w, yPos+25, new StringFormat());
                if (payFlg == "1")
                    g.DrawString("微信支付", new Font("黑体", 10), brush, 115 + w, yPos + 42, new StringFormat());
                else
                    g.DrawString("支付宝支付", new Font("黑体", 10), brush, 115 + w, yPos + 42, new StringFormat());                
                // Reads the SITE_NM and MSW_IP app settings. A missing key returns null, and the
                // ToString call then throws a NullReferenceException, which is rethrown.
                g.DrawString(System.Configuration.ConfigurationManager.AppSettings["SITE_NM"].ToString(), new Font("黑体", 10), brush, 115 + w, yPos + 69, new StringFormat());
                g.DrawString(System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString(), new Font("黑体", 10), brush, 115 + w, yPos + 86, new StringFormat());
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Prints a short notice: the centred title, titleS, a divider and the print time.
        /// </summary>
        public void PrintMessageTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(title, titleFont).Width;
                // Centres title within pw - 45 in the 12pt font, as in the other centred headings.
                x = (pw - 45 - titleLen) / 2;
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                x = 0;
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                g.DrawString(titleS, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);
                g.DrawString(DateTime.Now.ToString("打印时间：HH时mm分"), titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Prints a member voucher. After the centred title, each rp entry goes on its own line,
        /// with a divider after the second line for the transfer voucher title or after the first
        /// line for any other title. The shop, operator and time lines follow.
        /// </summary>
        public void PrintMemberMoney(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(title, titleFont).Width;
                x = (pw - 45 - titleLen) / 2;
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                x = 0;
                yPos += titleFont.GetHeight(g);
                //二行
                //线
                Pen pen = new Pen(Color.Black, 1);
                for (int i = 0; i < rp.Length; i++)
                {
                    // Advances before drawing each line. The first advance uses the 12pt title
                    // height, and later ones use 10pt.
                    yPos += titleFont.GetHeight(g);
                    titleFont = new Font("宋体", 10);                    
                    g.DrawString(rp[i], titleFont, brush, x, yPos, new StringFormat());
                    // The title text picks where the first divider goes. The transfer voucher
                    // needs at least two rp entries to get it.
                    if (title == "会员转账凭证")
                    {
                        if (i == 1)
                        {
                            yPos += titleFont.GetHeight(g);
                            pen = new Pen(Color.Black, 1);
                            g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            yPos += titleFont.GetHeight(g);
                            pen = new Pen(Color.Black, 1);
                            g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                        }
                    }
                }                
                // A closing divider follows the last rp line, whatever the title.
                yPos += titleFont.GetHeight(g);
                pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);
                // Only the operation-time line passes through DateTime.ToString as a format
                // string, so its pattern holds the only date parts filled in.
                g.DrawString("商户名称：" + ParamInfo.SHOP_NM, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("操作人员：" + ParamInfo.USER_NAME, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(DateTime.Now.ToString("操作时间：yyyy-MM-dd HH:mm"), titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Prints a price label: the title, a blank line, then the price label text with titleS in
        /// 18pt beside it, then a divider.
        /// </summary>
        public void PrintPriceTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //二行
                yPos += titleFont.GetHeight(g);
                titleFont = new Font("宋体", 12);
                g.DrawString("售价：", titleFont, brush, x, yPos, new StringFormat());
                titleFont = new Font("黑体", 18);
                // The price starts 50 units right of the label and 3 units higher, so the larger
                // 18pt text lines up with the 12pt label.
                g.DrawString(titleS, titleFont, brush, x + 50, yPos-3, new StringFormat());
                // Two 18pt line heights push the divider well below the price.
                yPos += titleFont.GetHeight(g); 
                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints a queue ticket. The centred title is followed by rp[0] and rp[1] in 16pt, then
        /// the shop, operator and time lines. The QR image closes the ticket, with two fixed lines
        /// and the two app settings beside it.
        /// </summary>
        public void PrintPaiduiTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(title, titleFont).Width;
                x = (pw - 45 - titleLen) / 2;
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                x = 0;

                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                // Two advances with nothing drawn leave a blank gap under the title; the pen is
                // not used until after rp[1].
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 16);
                // rp needs at least two entries.
                g.DrawString(rp[0], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //线
                yPos += titleFont.GetHeight(g);
                titleFont = new Font("宋体", 16);
                g.DrawString(rp[1], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                titleFont = new Font("宋体", 10);
                yPos += titleFont.GetHeight(g);
                pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);
                g.DrawString("商户名称：" + ParamInfo.SHOP_NM, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("操作人员：" + ParamInfo.USER_NAME, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(DateTime.Now.ToString("操作时间：yyyy-MM-dd HH:mm"), titleFont, brush, x, yPos, new StringFormat());

                yPos += 6;
                // img must be set. It is disposed and replaced by the copy scaled to fit 160×160.
                img = MakeThumbnailImage(img);
                Rectangle imageRect = new Rectangle(0, 0, img.Width, img.Height);
                int w = 0;
                if (pw == 307) {
                    w = 30;
                }
                Point posion = new Point(w, System.Convert.ToInt32(yPos) + 15);
                g.DrawImage(img, posion);
                g.DrawString("公众号排队", new Font("黑体", 10), brush, 115 + w, yPos + 25, new StringFormat());
                g.DrawString("功能更强大", new Font("黑体", 10), brush, 115 + w, yPos + 42, new StringFormat());
                // Reads the same SITE_NM and MSW_IP app settings as the payment slip, so the same
                // missing-key failure applies.
                g.DrawString(System.Configuration.ConfigurationManager.AppSettings["SITE_NM"].ToString(), new Font("黑体", 10), brush, 115 + w, yPos + 69, new StringFormat());
                g.DrawString(System.Configuration.ConfigurationSettings.AppSettings.Get("MSW_IP").ToString(), new Font("黑体", 10), brush, 115 + w, yPos + 86, new StringFormat());
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints a three-part notice: the centred title, titleS on the next line, and memo after a
        /// blank line at the left edge.
        /// </summary>
        public void PrintMessageTag1(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(title, titleFont).Width;
                x = (pw - 45 - titleLen) / 2;
                g.DrawString(title, titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                titleLen = g.MeasureString(title, titleFont).Width;
                x = (pw - 45 - titleLen) / 2;
                g.DrawString(titleS, titleFont, brush, x, yPos, new StringFormat());
                // memo is drawn at x 0 after one blank line; titleS is the only line given a
                // computed x.
                x = 0;
                yPos += titleFont.GetHeight(g);
                yPos += titleFont.GetHeight(g);
                g.DrawString(memo, titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints a test page with fixed text, 100 numbered lines (0 to 99) indented to x 60, and a
        /// closing line. Only one page is requested, so lines past the page's bottom edge are not
        /// continued on a second page.
        /// </summary>
        public void PrintTest(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;
                Font titleFont = new Font("黑体", 12);
                g.DrawString("aaaaaaaaaaa", titleFont, brush, x, yPos, new StringFormat());
                //二行
                x = 60;
                for (int i = 0; i < 100; i++)
                {
                    yPos += titleFont.GetHeight(g);
                    // From the second line on, the advance uses the 10pt font height.
                    titleFont = new Font("宋体", 10);
                    g.DrawString(i.ToString(), titleFont, brush, x, yPos, new StringFormat());
                }
                x = 0;
                yPos += titleFont.GetHeight(g);
                yPos += titleFont.GetHeight(g);
                g.DrawString("bbbbbbbbbbbbb", titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Prints a shift handover slip. rp[0] to rp[2] form the header and rp[3] up to
        /// rp[Length-4] form the body. rp[Length-3] and rp[Length-2] are the footer, and
        /// rp[Length-1] holds '|'-separated goods lines. The layout keeps these parts apart only
        /// when rp has at least six entries.
        /// </summary>
        public void PrintEndWorkTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 14, FontStyle.Bold);
                float titleLen = g.MeasureString("交  款  证", titleFont).Width;
                // Centres the heading within pw and then moves it 15 units left.
                x = (pw - titleLen) / 2-15;
                g.DrawString("交  款  证", titleFont, brush, x, yPos, new StringFormat());

                //显示头
                x = 0;
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                g.DrawString(rp[0], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(rp[1], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(rp[2], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(0, (int)yPos), new Point(pw, (int)yPos));

                // In the body, "--" draws a full-width rule one line lower and "||" is skipped
                // without advancing. Any other entry advances one line and is drawn. Null entries
                // are ignored.
                for (int i = 3; i < rp.Length-3; i++)
                {
                    if (rp[i] != null)
                    {
                        if (rp[i] == "--") {
                            yPos += titleFont.GetHeight(g);
                            g.DrawLine(pen, new Point(0, (int)yPos), new Point(pw, (int)yPos));
                        } else if (rp[i] == "||") {
                           
                        } else{
                            yPos += titleFont.GetHeight(g);
                            g.DrawString(rp[i], titleFont, brush, x, yPos, new StringFormat());
                        }
                        
                    }
                }

                //显示菜品
                if (rp[rp.Length - 1].Trim().Length > 0) {

                    yPos += titleFont.GetHeight(g);
                    g.DrawLine(pen, new Point(0, (int)yPos), new Point(pw, (int)yPos));
                    yPos += titleFont.GetHeight(g);
                    titleFont = new Font("黑体", 14, FontStyle.Bold);
                    titleLen = g.MeasureString("商品销售明细", titleFont).Width;
                    x = (pw - titleLen) / 2 - 15;
                    g.DrawString("商品销售明细", titleFont, brush, x, yPos, new StringFormat());

                    x = 0;
                    titleFont = new Font("宋体", 10);
                    yPos += titleFont.GetHeight(g);
                    // Each '|' piece becomes its own line. "a|b|" gives three lines, the last one
                    // empty.
                    String[] sa = rp[rp.Length - 1].Split('|');
                    for (int i = 0; i < sa.Length; i++) {
                        yPos += titleFont.GetHeight(g);
                        g.DrawString(sa[i], titleFont, brush, x, yPos, new StringFormat());
                    }
                }
                
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(0, (int)yPos), new Point(pw, (int)yPos));
                titleFont = new Font("宋体", 10);
                yPos += titleFont.GetHeight(g);
                // The two footer lines come from the third- and second-to-last entries, drawn
                // after a closing rule.
                g.DrawString(rp[rp.Length - 3], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(rp[rp.Length - 2], titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Returns a copy of oldImg scaled to fit 160×160 and encoded in oldImg's format. oldImg is
        /// disposed in every case, so a caller must not use it afterwards; callers store the result
        /// back in img.
        /// </summary>
        private Image MakeThumbnailImage(Image oldImg)
        {
            Image image = oldImg;

            //计算要保存的图片大小,按比例缩小
            Size newSize = ResizeImage(image.Width, image.Height, 160, 160);

            //画图片
            Bitmap bitMap = new Bitmap(newSize.Width, newSize.Height);
            try
            {
                Graphics graphic = Graphics.FromImage(bitMap);
                graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // The bitmap is cleared to transparent first, so areas not covered by the scaled
                // image stay transparent in formats that keep alpha.
                graphic.Clear(Color.Transparent);
                graphic.DrawImage(image, new Rectangle(0, 0, newSize.Width, newSize.Height));
                //保存到内存流
                MemoryStream streamDis = new MemoryStream();
                // Saves the bitmap in the original image's RawFormat and copies the bytes into an
                // array. The returned image is then independent of bitMap, which is disposed
                // below.
                bitMap.Save(streamDis, oldImg.RawFormat);
                Byte[] input = new Byte[streamDis.Length];
                streamDis.Position = 0;
                streamDis.Read(input, 0, Convert.ToInt32(streamDis.Length));
                streamDis.Close();

                Image img = null;
                // The stream stays open with the returned image, because GDI+ needs its
                // source stream while the image is in use.
                MemoryStream ms = new MemoryStream(input);
                img = Image.FromStream(ms, true);
                return img;
            }
            finally
            {
                // Runs on success and on failure: the finally block disposes both the source image
                // and the working bitmap.
                oldImg.Dispose();
                bitMap.Dispose();
            }
        }

        /// <summary>
        /// Returns width and height scaled to fit inside maxWidth × maxHeight with the aspect ratio
        /// kept. Sizes already inside the box are returned unchanged. Results are rounded to whole
        /// pixels.
        /// </summary>
        private Size ResizeImage(int width, int height, int maxWidth, int maxHeight)
        {
            //计算
            decimal differenceNum1 = (decimal)maxWidth;//新图最大宽度
            decimal differenceNum2 = (decimal)maxHeight;//新图最大高度
            decimal differenceNum3 = differenceNum1 / differenceNum2;//新图需要的宽高比例
            int newWidth, newHeight;//实际生成图片的宽高

            decimal thisWidth = (decimal)width;//原图宽度
            decimal thisHeight = (decimal)height;//原图高度

            // Scaling happens only when a side exceeds its maximum. A 100×50 image stays 100×50.
            if (thisWidth > differenceNum1 || thisHeight > differenceNum2)
            {
                decimal differenceNum4;//比例
                // The side that overflows more sets the factor. 320×240 in a 160 box has ratio
                // 1.33 > 1, so the factor is 2, giving 160×120. 200×400 has ratio 0.5, so the
                // factor is 2.5, giving 80×160. A zero height with a width over the limit throws
                // DivideByZeroException.
                if (thisWidth / thisHeight > differenceNum3)
                {
                    differenceNum4 = thisWidth / differenceNum1;
                    newWidth = Convert.ToInt32(thisWidth / differenceNum4);
                    newHeight = Convert.ToInt32(thisHeight / differenceNum4);
                }
                else
                {
                    differenceNum4 = thisHeight / differenceNum2;
                    newWidth = Convert.ToInt32(thisWidth / differenceNum4);
                    newHeight = Convert.ToInt32(thisHeight / differenceNum4);
                }
            }
            else
            {
                newWidth = width;
                newHeight = height;
            }
            return new Size(newWidth, newHeight);
        }

        

        /// <summary>
        /// Prints a checkout summary: a fixed heading, one three-column line per dt row (table,
        /// amount, time), then eleven total lines from rp[0] to rp[10]. rp must therefore have at
        /// least 11 entries.
        /// </summary>
        public void PrintCountListTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                // Starts 10 units down, then leaves three line heights under the heading.
                float yPos = 10;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(title, titleFont).Width;
                x = (pw - 45 - titleLen) / 2-35;
                g.DrawString("结帐单查询", titleFont, brush, x, yPos, new StringFormat());
                x = 0;
               
                Pen pen = new Pen(Color.Black, 1);
                yPos += titleFont.GetHeight(g);
                yPos += titleFont.GetHeight(g);
                yPos += titleFont.GetHeight(g);
                //二行
                titleFont = new Font("宋体", 10);
                // Column targets: r[1] ends near xlen and r[2] ends near alen. They are 110 and
                // 200 on the narrow layout and 150 and 280 when pw is 307.
                int xlen = 110;
                int alen = 200;
                if (pw == 307)
                {
                    xlen = 150;
                    alen = 280;
                    g.DrawString("餐桌号　 　　     金额       时间", titleFont, brush, x, yPos, new StringFormat());
                }
                else
                {
                    g.DrawString("餐桌号　  金额    时间", titleFont, brush, x, yPos, new StringFormat());
                }
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                titleFont = new Font("宋体", 10);
                String tmp = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow r = dt.Rows[i];
                    tmp = r[0].ToString().Trim();
                    float txtLen = g.MeasureString(r[0].ToString().Trim(), titleFont).Width + g.MeasureString(r[1].ToString().Trim(), titleFont).Width;
                    // Pads with spaces counted as 7.1 units each, the same estimate as the bill
                    // rows.
                    while (txtLen <= xlen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[1].ToString().Trim();
                    txtLen = g.MeasureString(tmp, titleFont).Width + g.MeasureString(r[2].ToString().Trim(), titleFont).Width;
                    while (txtLen <= alen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[2].ToString().Trim();
                    g.DrawString(tmp, titleFont, brush, x, yPos, new StringFormat());                    
                    yPos += titleFont.GetHeight(g) + 5;
                }
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                titleFont = new Font("宋体", 10);
                yPos += 6;
                // Each total is drawn as label plus rp value plus unit; the values are printed
                // exactly as given.
                g.DrawString("总开台数：" + rp[0] + "台", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("客人总数：" + rp[1] + "位", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("总消费额：" + rp[2] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("实收现金：" + rp[3] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("会员消费：" + rp[4] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("其它结算：" + rp[5] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("挂账金额：" + rp[6] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("优惠金额：" + rp[7] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("免单金额：" + rp[8] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("微信/支付宝：" + rp[9] + "元", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("外卖平台：" + rp[10] + "元", titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints a purchase list. Each dt row gives four lines read by column name (nm, dt, ze,
        /// yf) and a divider. The slip ends with the payable and paid totals from rp[0] and rp[1],
        /// the unpaid difference and the print time.
        /// </summary>
        public void PrintCaigouListTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 10;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString(title, titleFont).Width;
                x = (pw - 45 - titleLen) / 2 - 35;
                g.DrawString("采购明细表", titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                yPos += titleFont.GetHeight(g);
                x = 0;
                Pen pen = new Pen(Color.Black, 1);
                yPos += 6;
                titleFont = new Font("宋体", 10);
                String tmp = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // These columns are read by name, so dt must contain nm, dt, ze and yf; a
                    // missing column throws.
                    g.DrawString("供应商：" + dt.Rows[i]["nm"].ToString(), titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                    g.DrawString("采购日期：" + dt.Rows[i]["dt"].ToString(), titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                    g.DrawString("应付款：" + dt.Rows[i]["ze"].ToString(), titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                    g.DrawString("已付款：" + dt.Rows[i]["yf"].ToString(), titleFont, brush, x, yPos, new StringFormat());
                    yPos += titleFont.GetHeight(g);
                    g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                    yPos += titleFont.GetHeight(g);
                }
                titleFont = new Font("宋体", 10);
                g.DrawString("应付总额：" + rp[0], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString("已付总额：" + rp[1], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                // rp[0] and rp[1] must parse as decimals in the current culture. "120.5" and "80"
                // give "40.5", and a result of 40 prints as "40.0".
                g.DrawString("未付总额：" + (Convert.ToDecimal(Convert.ToDecimal(rp[0]) - Convert.ToDecimal(rp[1]))).ToString("0.0"), titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                // Uses the default DateTime.ToString format of the current culture, unlike the
                // fixed patterns elsewhere.
                g.DrawString("打印时间：" + DateTime.Now.ToString(), titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Prints a goods sales summary with the same header and three-column rows as the bill. dt
        /// is printed as it is, without merging, and the slip ends with the print time.
        /// </summary>
        public void PrintGoodsConsumListTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;
                SolidBrush brush = new SolidBrush(Color.Black);
                float yPos = 0;

                Font titleFont = new Font("黑体", 12);
                float titleLen = g.MeasureString("商品销售统计", titleFont).Width;
                x = (pw - 45 - titleLen) / 2;
                g.DrawString("商品销售统计", titleFont, brush, x, yPos, new StringFormat());
                x = 0;
                yPos += titleFont.GetHeight(g);
                yPos += titleFont.GetHeight(g);                
                //二行
                titleFont = new Font("宋体", 10);
                g.DrawString(rp[0], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                g.DrawString(rp[1], titleFont, brush, x, yPos, new StringFormat());
                yPos += titleFont.GetHeight(g);
                //线
                Pen pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += titleFont.GetHeight(g);

                //头行
                if (pw == 307) {
                    g.DrawString("菜品名称　　　　        单价*数量　金额", titleFont, brush, x, yPos, new StringFormat());
                } else {
                    g.DrawString("菜品名称 　单价*数量  金额", titleFont, brush, x, yPos, new StringFormat());
                }
                
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos += 6;
                String tmp = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow r = dt.Rows[i];
                    tmp = r[0].ToString().Trim();                    
                    float txtLen = g.MeasureString(r[0].ToString().Trim(), titleFont).Width + g.MeasureString(r[1].ToString().Trim(), titleFont).Width;
                    int xlen = 148;
                    int alen = 198;
                    if (pw == 307)
                    {
                        xlen = 240;
                        alen = 290;
                        // Truncates column 2 text to 10 characters (7 on the narrow layout) plus
                        // "..", writing the cut text back into dt.
                        if (r[2].ToString().Trim().Length > 10)
                        {
                            r[2] = r[2].ToString().Trim().Substring(0, 10) + "..";
                        }
                    }
                    else
                    {
                        if (r[2].ToString().Trim().Length > 7)
                        {
                            r[2] = r[2].ToString().Trim().Substring(0, 7) + "..";
                        }
                    }
                    // Same space padding as the bill rows: 7.1 units per space until the xlen and
                    // alen targets are passed.
                    while (txtLen <= xlen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[1].ToString().Trim();
                    txtLen = g.MeasureString(tmp, titleFont).Width + g.MeasureString(r[2].ToString().Trim(), titleFont).Width;
                    while (txtLen <= alen)
                    {
                        tmp += " ";
                        txtLen += 7.1F;
                    }
                    tmp += r[2].ToString().Trim();
                    g.DrawString(tmp, titleFont, brush, x, yPos, new StringFormat());                    
                    yPos += titleFont.GetHeight(g) + 5;
                }
                yPos += titleFont.GetHeight(g);
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                if (pw == 307)
                {
                    titleFont = new Font("黑体", 12);
                }
                int len = 13;              
                g.DrawLine(pen, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                titleFont = new Font("宋体", 10);
                yPos += titleFont.GetHeight(g);                
                g.DrawString("打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), titleFont, brush, x, yPos, new StringFormat());
                e.HasMorePages = false; 

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }


    }
}
