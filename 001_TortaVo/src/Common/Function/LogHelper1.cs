using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace TortaVo.Common.Function
{
    public class LogHelper1
    {
        private string logFile = "";

        public LogHelper1()
        {
            // Every file in the relative "logo" folder is treated as a dated log, and a missing
            // folder leaves nothing to prune.
            if (!Directory.Exists("logo"))
            {
                return;
            }
            string[] file = Directory.GetFiles("logo");
            for (int i = 0; i < file.Length; i++)
            {
                // The first ten characters after "logo\" must parse as a date, as in
                // "2024-03-05.txt"; any other file name is skipped. Files older
                // than ten days are deleted.
                string name = file[i].Replace("logo\\", "");
                DateTime day;
                if (name.Length >= 10 && DateTime.TryParse(name.Substring(0, 10), out day) && day < System.DateTime.Now.AddDays(-10))
                {
                    File.Delete(file[i]);
                }
            }
        }

        /// <summary>
        /// 日志文件路径
        /// </summary>
        /// <param name="logFile"></param>
        public LogHelper1(string logFile)
        {
            this.logFile = logFile;
        }
        /// <summary>
        ///  [yy-MM-dd HH:mm:ss] – 记录1
        /// </summary>
        /// <param name="text"></param>
        public void Write(string text)
        {
            // A new file is started for each calendar day and text is appended with no line break,
            // so successive calls run together on one line.
            using (StreamWriter writer = new StreamWriter("logo\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".txt", true, Encoding.UTF8))
            {
                writer.Write(System.DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text);
            }
        }
        /// <summary>
        ///  [yy-MM-dd HH:mm:ss] – 记录1
        /// </summary>
        /// <param name="text"></param>
        public void Write(string logFile, string text)
        {
            // The logFile argument is ignored; this writes to the same daily file as Write(text).
            using (StreamWriter writer = new StreamWriter("logo\\"+System.DateTime.Now.ToString("yyyy-MM-dd")+".txt", true, Encoding.UTF8))
            {
                writer.Write(System.DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text);
            }
        }

        /// <summary>
        /// [yy-MM-dd HH:mm:ss] – 记录1回车
        /// </summary>
        /// <param name="text"></param>
        public static void  WriteLine(string text)
        {
            // This log is a single "logo.txt" in the working directory, separate from the dated
            // files in "logo".
            if (!File.Exists("logo.txt"))
            {
                using (FileStream fs = new FileStream("logo.txt", FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        sw.Write(System.DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text + "" + "\r\n");
                    }
                }
            }
            else
            {
                // Once the file holds more than 100 lines, the oldest line is dropped before the
                // new one is added. The file is read twice for this.
                if (File.ReadAllLines("logo.txt").Length > 100)
                {
                    List<string> str = new List<string>(File.ReadAllLines("logo.txt"));
                    str.RemoveAt(0);
                    File.WriteAllLines("logo.txt", str.ToArray());
                }

                text += "\r\n";
                using (StreamWriter writer = new StreamWriter("logo.txt", true, Encoding.UTF8))
                {
                    writer.Write(System.DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text);
                }
            }

        }
        public void WriteLine(string logFile, string text)
        {
            // Throws if "logo.txt" does not exist, even though the text is written to logFile.
            if (File.ReadAllLines("logo.txt").Length > 3)
            {
                List<string> str = new List<string>(File.ReadAllLines("logo.txt"));
                str.RemoveAt(0);
                File.WriteAllLines("logo.txt", str.ToArray());
            }

            text += "\r\n";
            using (StreamWriter writer = new StreamWriter(logFile, true, Encoding.UTF8))
            {
                writer.Write(System.DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text);
            }

        }
    }
}
