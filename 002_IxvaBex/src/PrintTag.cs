/*
 * Draws and prints three kinds of slip through System.Drawing.Printing: item tickets, checkout
 * receipts and short message slips. Each public entry method stores its inputs in the instance
 * fields, picks a layout width (pw) from Form1 settings, chooses a paper size and attaches one
 * PrintPage handler before calling Print. That handler then reads the same fields while drawing,
 * so the fields must be set before Print is called. The handlers rethrow any exception to Print's
 * caller, and the entry method catches it and writes only the message to LogHelper. The ticket
 * handlers add a ZXing Code 128 barcode, and the receipt handler can add a scaled QR image.
 */
using System;
using System.Drawing;
using System.Net;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace IxvaBex
{
    /// <summary>
    /// Print state lives in instance fields rather than in parameters, because the PrintPage
    /// handlers only receive the sender and PrintPageEventArgs.
    /// </summary>
    public class PrintTag
    {
        /// <summary>
        /// 消费单打印
        /// </summary>
        /// <param name="title">传菜单标题</param>
        /// <param name="titleS">子标题</param>
        /// <param name="memo">备忘录</param>
        /// <param name="dt_Prn">打印明细</param>
        /// <param name="barCode">订单号</param>
        /// <param name="tp">0:一起打印 1:独立打印</param>
        /// 

        public string printName;
        /// <summary>
        /// Top line of every slip; the receipt entry overwrites it with a fixed text.
        /// </summary>
        public string title;
        /// <summary>
        /// Subtitle for item tickets; PrintMessageTag stores the message body here.
        /// </summary>
        public string titleS;
        /// <summary>
        /// Note shown on the ticket's second line, combined with titleS as described in the
        /// handlers.
        /// </summary>
        public string memo;
        /// <summary>
        /// Rows to draw; ticket handlers read columns 0, 1 and 2 plus a column named "ORD", while
        /// the receipt handler reads columns 0, 1 and 2.
        /// </summary>
        public DataTable dt;
        /// <summary>
        /// Receipt text lines: rp[0] and rp[1] are drawn under the shop name, and rp[2] onward form
        /// the footer, where null entries are skipped.
        /// </summary>
        public string[] rp;
        /// <summary>
        /// QR image for the receipt; PrintConsumListTag replaces it with a shrunken copy and the
        /// old image is disposed.
        /// </summary>
        public Image img;
        /// <summary>
        /// Order code used as the middle part of the barcode text; an empty value turns the barcode
        /// off.
        /// </summary>
        public string inputID;
        /// <summary>
        /// Layout width in page units. The entry methods set it to 307 or 228, and it serves as the
        /// end x of every rule, as the switch for font sizes and as the base of the column
        /// thresholds.
        /// </summary>
        public int pw = 307;
        /// <summary>
        /// Index of the row drawn by PrintAddConsmumTagByRow, set by the entry method before each
        /// group of Print calls.
        /// </summary>
        public int pgIdx;

        /// <summary>
        /// Prints an item ticket. When printName is not blank, the width comes from CHUANPRINTWIDTH
        /// if t1 contains "传菜单" and from COOKPRINTWIDTH otherwise; a blank printName uses
        /// COUNTERPRINTWIDTH. A setting of "0" selects 228, and any other value keeps 307. With tp
        /// 0, the whole table goes on one page printed PRINTPAGE1 times; with any other tp, each
        /// row becomes its own page, and each is printed PRINTPAGE1 times. For example, 3 rows with
        /// PRINTPAGE1 "2" and tp 1 give 6 Print calls.
        /// </summary>
        public void PrintAddConsmumTag(string t1, string t2, string memo_, string printName_, DataTable dt_,string barCode,int tp)
        {
            try
            {
                title = t1;
                titleS = t2;
                memo = memo_;
                dt = dt_;
                inputID = barCode;
                int width_sz = 307;
                printName = printName_;
                using (PrintDocument pd = new PrintDocument())
                {
                    // Trim on a null printName throws, and the catch below logs it, so nothing
                    // prints.
                    if (printName.Trim() != "")
                    {
                        
                        // The printer is set before the paper search so that PaperSizes lists that
                        // printer's sizes.
                        pd.PrinterSettings.PrinterName = printName_;
                        if (t1.IndexOf("传菜单") > -1)
                        {
                            if (Form1.CHUANPRINTWIDTH == "0")
                            {
                                width_sz = 228;
                            }
                        }
                        else
                        {
                            if (Form1.COOKPRINTWIDTH == "0")
                            {
                                width_sz = 228;
                            }
                        }
                    }
                    else
                    {
                        if (Form1.COUNTERPRINTWIDTH == "0")
                        {
                            width_sz = 228;
                        }
                    }

                    pw = width_sz;

                    // The controller is chosen explicitly before any Print call.
                    pd.PrintController = new StandardPrintController();

                    if (pw == 228)
                    {
                        // Takes the first paper whose name contains both "58" and "3276". If no
                        // paper matches, the printer's own default size stays in use.
                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            if ((pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("58") > -1) && (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("3276") > -1))
                            {
                                pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            // On wide layout, takes the first paper whose name contains "80" or
                            // "76" together with "3276".
                            if (((pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("80") > -1) || (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("76") > -1)) && (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("3276") > -1))
                            {
                                pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                                break;
                            }
                        }
                    }

                    // false keeps the page in portrait orientation.
                    pd.DefaultPageSettings.Landscape = false; //横向设置
                    
                    if(tp == 0)
                    {
                        // The handler is attached once and runs for every Print call, so each copy
                        // redraws from the same fields.
                        pd.PrintPage += new PrintPageEventHandler(this.PrintAddConsmumTagByPage);
                        // PRINTPAGE1 is parsed on every pass. A non-numeric value throws
                        // FormatException and is logged, and "0" prints nothing.
                        for (int i = 0; i < Convert.ToInt32(Form1.PRINTPAGE1); i++)
                        {
                            pd.Print();
                        }
                    }
                    else
                    {
                        //按行进行打印
                        pd.PrintPage += new PrintPageEventHandler(this.PrintAddConsmumTagByRow);
                        // pgIdx is changed only between groups of copies, so all copies of one row
                        // show that same row.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            pgIdx = i;
                            for(int j = 0; j < Convert.ToInt32(Form1.PRINTPAGE1); j++)
                            {
                                pd.Print();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so the caller cannot tell
                // that printing failed.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Draws one ticket holding every row of dt. It goes top down, advancing yPos: the title,
        /// an optional subtitle or memo line, a rule, one line per row with an optional note, a
        /// rule, the time and machine line, and then the barcode. rsnm ends up holding the ORD of
        /// the last row; it stays "0" for an empty table, and in that case no barcode is drawn.
        /// </summary>
        private void PrintAddConsmumTagByPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            string rsnm = "0";
            try
            {
                float x = 0;
              
                
                SolidBrush sb = new SolidBrush(Color.Black);

                float yPos = 0;

                Font fontT = new Font("黑体", 14, FontStyle.Bold);
                g.DrawString(title, fontT, sb, x, yPos, new StringFormat());
                yPos = yPos + fontT.GetHeight(g);

                fontT = new Font("宋体", 10);

                string gy = "";
                // Both present gives "[titleS] memo", only titleS gives "[titleS] ", and only memo
                // gives "[memo] "; with neither, no line is drawn and yPos does not move. memo is
                // trimmed before the test but titleS is not, so a titleS of spaces counts as
                // present.
                if (memo.Trim() != "" && titleS != "")
                {
                    gy = "[" + titleS + "] " + memo;
                    g.DrawString(gy, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g);
                }
                else if (memo.Trim() == "" && titleS != "")
                {
                    gy = "[" + titleS + "] ";
                    g.DrawString(gy, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g);
                }
                else if (memo.Trim() != "" && titleS == "")
                {
                    gy = "[" + memo + "] ";
                    g.DrawString(gy, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g);
                }

                Pen sp = new Pen(Color.Black, 1);
                // The rule runs from x 5 to pw. The gap after it is one 10pt line height, because
                // fontT is still the 10pt font here.
                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos = yPos + fontT.GetHeight(g);

                //直接显示
                string xpos = "";

                if (Form1.TAG_FONT == "0")
                {
                    fontT = new Font("黑体", 14, FontStyle.Bold);
                }
                else
                {
                    fontT = new Font("黑体", 16, FontStyle.Bold);
                }

                if (pw == 228)
                {
                    if (Form1.TAG_FONT == "0")
                    {
                        fontT = new Font("黑体", 10, FontStyle.Bold);
                    }
                    else
                    {
                        fontT = new Font("黑体", 14, FontStyle.Bold);
                    }
                }


                //窗口大小 58 * 80 
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The row font is reset for every row, because the note branch below may have
                    // left the smaller font in place. Wide paper uses 14 or 16 and narrow paper 10
                    // or 14, chosen by TAG_FONT.
                    if (pw == 228)
                    {
                        if (Form1.TAG_FONT == "0")
                        {
                            fontT = new Font("黑体", 10, FontStyle.Bold);
                        }
                        else
                        {
                            fontT = new Font("黑体", 14, FontStyle.Bold);
                        }
                    }
                    else
                    {
                        if (Form1.TAG_FONT == "0")
                        {
                            fontT = new Font("黑体", 14, FontStyle.Bold);
                        }
                        else
                        {
                            fontT = new Font("黑体", 16, FontStyle.Bold);
                        }
                    }

                    DataRow row = dt.Rows[i];
                    xpos = row[0].ToString().Trim();

                    // Pads the name so that the quantity starts just past pw-76, which is 231 at
                    // 307 and 152 at 228. A trailing "1" is measured in place of a bare space,
                    // because MeasureString with a default StringFormat leaves out trailing
                    // spaces. The first pass appends " 1", and each later pass drops the "1" and
                    // appends " 1" again, so each pass adds one space.
                    int cnt_x = 0;
                    while (g.MeasureString(xpos, fontT).Width <= (pw - 76))
                    {
                        if (cnt_x == 1)
                        {
                            xpos = xpos.Substring(0, xpos.Length - 1);
                        }
                        xpos += " ";
                        xpos += "1";
                        cnt_x = 1;
                    }
                    // Removes the last "1", so the name is followed only by spaces. If the name
                    // was already wider than pw-76, the loop never ran and the quantity follows
                    // the name directly.
                    if (cnt_x == 1)
                    {
                        xpos = xpos.Substring(0, xpos.Length - 1);
                    }
                    xpos += row[1].ToString().Trim();

                    g.DrawString(xpos, fontT, sb, x, yPos, new StringFormat());
                    // 5 extra units separate rows.
                    yPos = yPos + fontT.GetHeight(g) + 5;
                    
                    // A non-empty column 2 is drawn in parentheses on its own line, in the smaller
                    // font (10 or 14).
                    if(row[2].ToString().Trim() != "")
                    {
                       
                        if (Form1.TAG_FONT == "0")
                        {
                            fontT = new Font("黑体", 10, FontStyle.Bold);
                        }
                        else
                        {
                            fontT = new Font("黑体", 14, FontStyle.Bold);
                        }
                        g.DrawString("(" + row[2].ToString().Trim() + ")", fontT, sb, x, yPos, new StringFormat());
                        yPos = yPos + fontT.GetHeight(g) + 5;

                       

                        // Only wide paper restores the larger font here; the reset at the top of
                        // the loop covers narrow paper on the next row.
                        if (pw == 307)
                        {
                            if (Form1.TAG_FONT == "0")
                            {
                                fontT = new Font("黑体", 14, FontStyle.Bold);
                            }
                            else
                            {
                                fontT = new Font("黑体", 16, FontStyle.Bold);
                            }
                        }
                    }

                    // The table must have an "ORD" column. Without it the indexer throws, the
                    // exception reaches the outer catch through Print, and it is logged there.
                    rsnm = row["ORD"].ToString();
                }

                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos = yPos + 6;

                fontT = new Font("宋体", 10);
                // The literal Chinese characters in the format string are copied as they are, and
                // only HH and mm are replaced with hour and minute.
                g.DrawString(DateTime.Now.ToString("时间：HH时mm分") + " [机号：" + Form1.POS_ID + "]", fontT, sb, x, yPos, new StringFormat());

                //条形码生成
                if (Form1.PRINT_BARCODE == "1")
                {
                    // A barcode needs PRINT_BARCODE "1", a non-empty inputID and a row that set
                    // rsnm. Its text is "1", then inputID, then ORD; for example, inputID "A12"
                    // and ORD "3" give "1A123".
                    if (inputID != "" && rsnm != "0")
                    {
                        yPos = yPos + 6;
                        EncodingOptions encodeOptions = null;
                        BarcodeWriter writer = null;
                        //设置编码
                        encodeOptions = new EncodingOptions();
                        // The bitmap asked of ZXing is 149 by 60 pixels and is drawn at its own
                        // size.
                        encodeOptions.Height = 60;
                        encodeOptions.Width = 149;
                        writer = new BarcodeWriter();
                        writer.Format = BarcodeFormat.CODE_128;
                        writer.Options = encodeOptions;
                        //生成
                        Bitmap bitmap = writer.Write("1" + inputID + rsnm);
                        Rectangle imageSize = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                        // The barcode sits at the left edge, 21 units below the top of the time
                        // line (6 added above plus 15 here).
                        Point p = new Point(0, Convert.ToInt32(yPos) + 15);

                        g.DrawImage(bitmap, p);
                    }
                }

                // Each Print call yields exactly one page, so anything drawn below the page height
                // is cut off.
                e.HasMorePages = false;
            }
            catch (System.Exception ex)
            {
                // Rethrown so that PrintDocument.Print fails and the entry method's catch logs it.
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 行level打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintAddConsmumTagByRow(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            string rsnm = "0";
            try
            {
                float x = 0;

                SolidBrush sb = new SolidBrush(Color.Black);

                float yPos = 0;

                Font fontT = new Font("黑体", 14, FontStyle.Bold);
                g.DrawString(title, fontT, sb, x, yPos, new StringFormat());
                yPos = yPos + fontT.GetHeight(g);

                fontT = new Font("宋体", 10);

                string gy = "";
                if (memo.Trim() != "" && titleS != "")
                {
                    gy = "[" + titleS + "] " + memo;
                    g.DrawString(gy, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g);
                }
                else if (memo.Trim() == "" && titleS != "")
                {
                    gy = "[" + titleS + "] ";
                    g.DrawString(gy, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g);
                }
                else if (memo.Trim() != "" && titleS == "")
                {
                    gy = "[" + memo + "] ";
                    g.DrawString(gy, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g);
                }

                Pen sp = new Pen(Color.Black, 1);
                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos = yPos + fontT.GetHeight(g);

                //直接显示
                string xpos = "";

                if (Form1.TAG_FONT == "0")
                {
                    fontT = new Font("黑体", 14, FontStyle.Bold);
                }
                else
                {
                    fontT = new Font("黑体", 16, FontStyle.Bold);
                }

                if (pw == 228)
                {
                    if (Form1.TAG_FONT == "0")
                    {
                        fontT = new Font("黑体", 10, FontStyle.Bold);
                    }
                    else
                    {
                        fontT = new Font("黑体", 14, FontStyle.Bold);
                    }
                }

                // Picks the row font from the width and TAG_FONT: 10 or 14 on narrow paper and 14
                // or 16 on wide paper.
                if (pw == 228)
                {
                    if (Form1.TAG_FONT == "0")
                    {
                        fontT = new Font("黑体", 10, FontStyle.Bold);
                    }
                    else
                    {
                        fontT = new Font("黑体", 14, FontStyle.Bold);
                    }
                }
                else
                {
                    if (Form1.TAG_FONT == "0")
                    {
                        fontT = new Font("黑体", 14, FontStyle.Bold);
                    }
                    else
                    {
                        fontT = new Font("黑体", 16, FontStyle.Bold);
                    }
                }

               
                    // pgIdx must be a valid row index; the entry loop keeps it between 0 and
                    // Count-1.
                    DataRow row = dt.Rows[pgIdx];
                    xpos = row[0].ToString().Trim();

                    int cnt_x = 0;
                    // Uses the same padding as the per-page handler: a trailing "1" is measured so
                    // that the added spaces count, and the quantity then starts past pw-76.
                    while (g.MeasureString(xpos, fontT).Width <= (pw - 76))
                    {
                        if (cnt_x == 1)
                        {
                            xpos = xpos.Substring(0, xpos.Length - 1);
                        }
                        xpos += " ";
                        xpos += "1";
                        cnt_x = 1;
                    }
                    if (cnt_x == 1)
                    {
                        xpos = xpos.Substring(0, xpos.Length - 1);
                    }
                    xpos += row[1].ToString().Trim();

                    g.DrawString(xpos, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g) + 5;

                    if (row[2].ToString().Trim() != "")
                    {

                        if (Form1.TAG_FONT == "0")
                        {
                            fontT = new Font("黑体", 10, FontStyle.Bold);
                        }
                        else
                        {
                            fontT = new Font("黑体", 14, FontStyle.Bold);
                        }
                        g.DrawString("(" + row[2].ToString().Trim() + ")", fontT, sb, x, yPos, new StringFormat());
                        yPos = yPos + fontT.GetHeight(g) + 5;
                        if (pw == 307)
                        {
                            if (Form1.TAG_FONT == "0")
                            {
                                fontT = new Font("黑体", 14, FontStyle.Bold);
                            }
                            else
                            {
                                fontT = new Font("黑体", 16, FontStyle.Bold);
                            }
                        }
                    }

                    // Taken from the one row, so rsnm is "0" only if that row's ORD itself is "0".
                    rsnm = row["ORD"].ToString();
                

                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos = yPos + 6;

                fontT = new Font("宋体", 10);
                g.DrawString(DateTime.Now.ToString("时间：HH时mm分") + " [机号：" + Form1.POS_ID + "]", fontT, sb, x, yPos, new StringFormat());
                

                //条形码生成
                if (Form1.PRINT_BARCODE == "1")
                {
                    if (inputID != "" && rsnm != "0")
                    {
                        yPos = yPos + 6;
                        EncodingOptions encodeOptions = null;
                        BarcodeWriter writer = null;
                        //设置编码
                        encodeOptions = new EncodingOptions();
                        encodeOptions.Height = 60;
                        encodeOptions.Width = 149;
                        writer = new BarcodeWriter();
                        writer.Format = BarcodeFormat.CODE_128;
                        writer.Options = encodeOptions;
                        //生成
                        Bitmap bitmap = writer.Write("1" + inputID + rsnm);
                        Rectangle imageSize = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                        Point p = new Point(0, Convert.ToInt32(yPos) + 15);

                        g.DrawImage(bitmap, p);
                    }
                }
           
                // One page per Print call; the entry method calls Print once per row and copy.
                e.HasMorePages = false;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 结账单打印
        /// </summary>
        /// <param name="dtChk"></param>
        /// <param name="rp_"></param>
        public void PrintCheckOutTag(DataTable dtChk,string[] rp_)
        {
            try
            {
                title = "结 帐 单";

                rp = rp_;

                dt = dtChk;
                int width_sz = 307;

                using (PrintDocument pd = new PrintDocument())
                {
                    if (Form1.COUNTERPRINTWIDTH == "0")
                    {
                        width_sz = 228;
                    }

                    pw = width_sz;

                    // The relative path resolves against the current working directory. Once the
                    // file exists, no further download happens.
                    if (File.Exists("PRINT_TAGE_QR.JPG"))
                    {
                        this.img = convertImg1("PRINT_TAGE_QR.JPG");
                    }
                    else
                    {
                        if((Form1.LOGIN_GUBUM == "2") || (Form1.LOGIN_GUBUM == "3"))
                        {
                            //获取二维码图片到本地
                            Stream stream = WebRequest.Create("http://www." + Form1.MSW_IP + "/uploads/shops/" + Form1.VPN_ID + "/QR_WEIXIN.JPG").GetResponse().GetResponseStream();
                            Image image = Image.FromStream(stream);

                            // Saving the downloaded image caches it for the next receipt.
                            image.Save("PRINT_TAGE_QR.JPG");

                            this.img = convertImg1("PRINT_TAGE_QR.JPG");
                        }
                        else
                        {
                            this.img = IxvaBex.Properties.Resources.QR_WEIXIN;
                        }
                    }


                    pd.PrintController = new StandardPrintController();

                    if (pw == 228)
                    {
                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            if ((pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("58") > -1) && (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("3276") > -1))
                            {
                                pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            if(((pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("80") > -1) || (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("76") > -1)) && (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("3276") > -1))
                            {
                                pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                                break;
                            }
                        }
                    }

                    
                    pd.DefaultPageSettings.Landscape = false; //横向设置


                    // A single Print call; the handler reads rp, dt, pw and img.
                    pd.PrintPage += new PrintPageEventHandler(this.PrintConsumListTag);
                    pd.Print();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        
        /// <summary>
        /// Opens the file read-only and builds an Image on the stream. The stream is left open
        /// because GDI+ reads from it for as long as the image is in use, so the file stays open
        /// for that time.
        /// </summary>
        protected Image convertImg1(string imgPath)
        {
            FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read);
            Image img = System.Drawing.Image.FromStream(fs, true);
            return img;
        }

        /// <summary>
        /// Draws the receipt: a centred shop name, a blank line, rp[0] and rp[1], a ruled column
        /// header, one line per item, footer lines from rp[2] onward, then cashier, time, phone, an
        /// optional GUANGGAOYU line and an optional QR block.
        /// </summary>
        private void PrintConsumListTag(object sender, PrintPageEventArgs e)
        {    
            Graphics g = e.Graphics;
            try
            {
                float x = 0;

                SolidBrush sb = new SolidBrush(Color.Black);

                float yPos = 0;

                Font fontT = new Font("黑体", 12);

                // Centres within pw-45. For example, pw 307 and a name 100 units wide give x =
                // (307-45-100)/2 = 81.
                x = (pw - 45 - g.MeasureString(Form1.SHOP_NM, fontT).Width) / 2;
                g.DrawString(Form1.SHOP_NM, fontT, sb, x, yPos, new StringFormat());
             
                x = 0;
                yPos = yPos + fontT.GetHeight(g);

                // Advancing a second time leaves a blank line under the shop name.
                yPos = yPos + fontT.GetHeight(g);

                fontT = new Font("宋体", 10);
                // rp needs at least two entries, or the index throws and the receipt is not
                // printed.
                g.DrawString(rp[0], fontT, sb, x, yPos, new StringFormat());
                yPos = yPos + fontT.GetHeight(g);
                g.DrawString(rp[1], fontT, sb, x, yPos, new StringFormat());
                yPos = yPos + fontT.GetHeight(g);

                Pen sp = new Pen(Color.Black, 1);
                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos = yPos + fontT.GetHeight(g);

                if (pw == 307)
                {
                    // The header spacing differs by width so that its words sit over the item
                    // columns below.
                    g.DrawString("项目名称　　　　        单价*数量　　金额", fontT, sb, x, yPos, new StringFormat());
                    
                }
                else
                {
                    g.DrawString("项目名称 　单价*数量  金额", fontT, sb, x, yPos, new StringFormat());
                   
                }
                yPos = yPos + fontT.GetHeight(g);

                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos = yPos + 6;

                string xpos = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    xpos = row[0].ToString().Trim();
                    // Pads with spaces until name width plus price width passes x_1, so the price
                    // ends near x_1; each space is counted as 7.1 units. For example, at 228, a
                    // name of 60 and a price of 30 start at 90, and 9 spaces are added, because
                    // 90+8×7.1=146.8 is still at or below 148.
                    float strWidth = g.MeasureString(row[0].ToString().Trim(), fontT).Width + g.MeasureString(row[1].ToString().Trim(), fontT).Width;

                    int x_1 = 148;
                    int y_1 = 198;

                    if(pw == 307)
                    {
                        x_1 = 250;
                        y_1 = 300;
                    }
                    while (strWidth <= x_1)
                    {
                        xpos += " ";
                        strWidth = strWidth + 7.1f;
                    }

                    xpos += row[1].ToString().Trim();

                    // Measures the text ending with the price, so trailing spaces do not distort
                    // the width, then pads the same way so that the amount ends near y_1 (198 or
                    // 300).
                    strWidth = g.MeasureString(xpos, fontT).Width + g.MeasureString(row[2].ToString().Trim(), fontT).Width;

                    while (strWidth <= y_1)
                    {
                        xpos += " ";
                        strWidth = strWidth + 7.1f;
                    }

                    xpos += row[2].ToString().Trim();
                    g.DrawString(xpos, fontT, sb, x, yPos, new StringFormat());
                    yPos = yPos + fontT.GetHeight(g) + 5;
                }

                // Leaves a blank line between the last item and the rule.
                yPos = yPos + fontT.GetHeight(g);

                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));

                // Footer lines use 12pt 黑体 on wide paper and stay 10pt 宋体 on narrow paper.
                if(pw == 307)
                {
                    fontT = new Font("黑体", 12);
                }

                // Footer lines start at rp[2]; null slots are skipped without using any space.
                for (int i = 2; i < rp.Length; i++)
                {
                    if (rp[i] != null)
                    {
                        g.DrawString(rp[i], fontT, sb, x, yPos, new StringFormat());
                        yPos = yPos + fontT.GetHeight(g);
                    }
                }

                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));

                fontT = new Font("宋体", 10);
                yPos = yPos + 6;
                // The cashier, the time (yyyy-MM-dd HH:mm) and Form1.PHONE each take one line at
                // 10pt.
                g.DrawString("收银员：" + Form1.USER_NAME, fontT, sb, x, yPos, new StringFormat());

                yPos = yPos + fontT.GetHeight(g);
                g.DrawString("收银时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), fontT, sb, x, yPos, new StringFormat());

                yPos = yPos + fontT.GetHeight(g);
                g.DrawString(Form1.PHONE, fontT, sb, x, yPos, new StringFormat());

                yPos = yPos + fontT.GetHeight(g);

                // The line for GUANGGAOYU is drawn only if its trimmed value is not empty.
                if(Form1.GUANGGAOYU.Trim() != "")
                {
                    g.DrawString(Form1.GUANGGAOYU, fontT, sb, x, yPos, new StringFormat());

                    yPos = yPos + fontT.GetHeight(g);
                }


                // With PRINT_QRCODE "1", img is shrunk to fit 110 by 110, and the img field now
                // holds the shrunken copy. The image top is at yPos+15, and x is 30 on wide paper
                // and 0 on narrow paper.
                if (Form1.PRINT_QRCODE == "1")
                {
                    img = MakeThumbnailImage(img);
                    Rectangle imageSize = new Rectangle(0, 0, img.Width, img.Height);
                    int ort = 0;
                    if(pw == 307)
                    {
                        ort = 30;
                    }

                    Point p = new Point(ort, Convert.ToInt32(yPos) + 15);

                    g.DrawImage(img, p);

                    // The four text lines sit 115 units to the right of the image's left edge, at
                    // offsets 35, 52, 79 and 96 below yPos, so they stay beside the image of up to
                    // 110 units.
                    g.DrawString("扫描二维码", new Font("黑体", 10), sb, 115 + ort, yPos + 35, new StringFormat());
                    g.DrawString("登录微餐厅", new Font("黑体", 10), sb, 115 + ort, yPos + 52, new StringFormat());

                    g.DrawString(Form1.SITE_NM, new Font("黑体", 10), sb, 115 + ort, yPos + 79, new StringFormat());
                    g.DrawString(Form1.MSW_IP, new Font("黑体", 10), sb, 115 + ort, yPos + 96, new StringFormat());
                }


                // The receipt is a single page; content past the page height is cut off.
                e.HasMorePages = false;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// @打印消息对话框
        /// </summary>
        /// <param name="title_"></param>
        /// <param name="message"></param>
        /// <param name="printName_"></param>
        public void PrintMessageTag(string title_, string message, string printName_)
        {
            try
            {
                title = title_;
                titleS = message;
                printName = printName_;
                int width_sz = 307;
                using (PrintDocument pd = new PrintDocument())
                {
                    if (printName.Trim() != "")
                    {
                        pd.PrinterSettings.PrinterName = printName;
                        if (Form1.COOKPRINTWIDTH == "0")
                        {
                            width_sz = 228;
                        }
                    }
                    else
                    {
                        if (Form1.COUNTERPRINTWIDTH == "0")
                        {
                            width_sz = 228;
                        }
                    }

                    pw = width_sz;

                    pd.PrintController = new StandardPrintController();

                    if (pw == 228)
                    {
                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            if ((pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("58") > -1) && (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("3276") > -1))
                            {
                                pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            if (((pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("80") > -1) || (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("76") > -1)) && (pd.PrinterSettings.PaperSizes[i].PaperName.IndexOf("3276") > -1))
                            {
                                pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                                break;
                            }
                        }
                    }

                    pd.DefaultPageSettings.Landscape = false; //横向设置

                    // Of the two PrintMessageTag overloads, this method group binds to the one
                    // taking (object, PrintPageEventArgs), which matches PrintPageEventHandler.
                    pd.PrintPage += new PrintPageEventHandler(this.PrintMessageTag);
                    pd.Print();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        
        /// <summary>
        /// Draws the title centred in 12pt, the message in 10pt, a rule, and the print time below
        /// it.
        /// </summary>
        private void PrintMessageTag(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                float x = 0;

                SolidBrush sb = new SolidBrush(Color.Black);

                float yPos = 0;

                Font fontT = new Font("黑体", 12);

                // Centres the title within pw-45 in the same way as the shop name on the receipt.
                x = (pw - 45 - g.MeasureString(title, fontT).Width) / 2;
                g.DrawString(title, fontT, sb, x, yPos, new StringFormat());

                x = 0;
                yPos = yPos + fontT.GetHeight(g);

                fontT = new Font("宋体", 10);
                g.DrawString(titleS, fontT, sb, x, yPos, new StringFormat());
                yPos = yPos + fontT.GetHeight(g);

                Pen sp = new Pen(Color.Black, 1);
                g.DrawLine(sp, new Point(5, (int)yPos), new Point(pw, (int)yPos));
                yPos = yPos + fontT.GetHeight(g);

                g.DrawString(DateTime.Now.ToString("打印时间：HH时mm分"), fontT, sb, x, yPos, new StringFormat());

                e.HasMorePages = false;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns a copy of oldImg scaled to fit within 110 by 110. The copy is drawn onto a new
        /// bitmap, encoded to memory in oldImg's format, and reloaded from a separate MemoryStream
        /// that stays open for the copy's lifetime. The finally block disposes oldImg, so the
        /// caller must replace every reference to it with the result, as PrintConsumListTag does
        /// with img.
        /// </summary>
        private Image MakeThumbnailImage(Image oldImg)
        {
            Image thumbnail = oldImg;
           
            //获取缩略图大小
            Size size = ResizeImage(thumbnail.Width, thumbnail.Height, 110, 110);
            
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            try
            {
                Graphics graphic = Graphics.FromImage(bitmap);

                graphic.InterpolationMode = InterpolationMode.High;
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                graphic.Clear(Color.Transparent);
                //适当的缩小
                graphic.DrawImage(thumbnail, new Rectangle(0, 0, size.Width, size.Height));
                
                //重新保存
                MemoryStream ms = new MemoryStream();
                // RawFormat is read here because oldImg is disposed in the finally block.
                bitmap.Save(ms, oldImg.RawFormat);
                byte[] bytes = new byte[ms.Length];
                ms.Position = 0;
                // The bytes are copied out so that the encoding stream can be closed while the new
                // image keeps its own stream.
                ms.Read(bytes, 0, Convert.ToInt32(ms.Length));
                ms.Close();
                //设置缩略图
                Image smallImage = null;
                //流须随缩略图保持打开，GDI+ 使用图片时仍要读取它
                MemoryStream memstream = new MemoryStream(bytes);
                smallImage = Image.FromStream(memstream, true);
                //设置返回缩略图为保存到数据库中的图片
                return smallImage;
            }
            finally
            {
                //回收资源
                oldImg.Dispose();
                // Disposing the drawing bitmap does not affect smallImage, which was rebuilt from
                // its own bytes.
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// Fits a width and height inside maxWidth by maxHeight while keeping the aspect ratio. It
        /// only shrinks: a size already inside the box is returned unchanged. Decimal arithmetic is
        /// used, and Convert.ToInt32 rounds the results to the nearest integer.
        /// </summary>
        private Size ResizeImage(int width, int height, int maxWidth, int maxHeight)
        {
            decimal MAX_WIDTH = (decimal)maxWidth;
            decimal MAX_HEIGHT = (decimal)maxHeight;
            decimal ASPECT_RATIO = MAX_WIDTH / MAX_HEIGHT;
            int newWidth, newHeight;

            decimal originalWidth = (decimal)width;
            decimal originalHeight = (decimal)height;

            if (originalWidth > MAX_WIDTH || originalHeight > MAX_HEIGHT)
            {
                //Width Image
                decimal factor;
                // An image that is relatively wider than the box is scaled by its width. For
                // example, 300×200 into 110×110 gives factor 300/110, so the result is 110 by 73
                // (73.33 rounded).
                if (originalWidth / originalHeight > ASPECT_RATIO)
                {
                    factor = originalWidth / MAX_WIDTH;
                    newWidth = Convert.ToInt32(originalWidth / factor);
                    newHeight = Convert.ToInt32(originalHeight / factor);
                }

                //Height Image
                else
                {
                    // An image that is relatively taller is scaled by its height. For example,
                    // 200×500 gives factor 500/110, so the result is 44 by 110.
                    factor = originalHeight / MAX_HEIGHT;
                    newWidth = Convert.ToInt32(originalWidth / factor);
                    newHeight = Convert.ToInt32(originalHeight / factor);
                }
            }
            else
            {
                newWidth = width;
                newHeight = height;
            }

            return new Size(newWidth, newHeight);
        }

       
    }
}
