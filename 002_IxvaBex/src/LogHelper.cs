/*
 * Appends timestamped messages to a log file in the working directory, dropping the oldest line
 * once it grows past 100 lines.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IxvaBex
{
    public class LogHelper
    {
        /// <summary>
        ///     错误信息记录
        /// </summary>
        public static void WriteLog(string text)
        {
            StreamWriter streamWriter;
            if (!File.Exists("logo.txt"))
            {
                using (var fileStream = new FileStream("logo.txt", FileMode.Create, FileAccess.Write))
                {
                    streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
                    streamWriter.Write(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text);
                    // The writer is never disposed, so flushing moves its buffered text into the
                    // stream before the using block closes it.
                    streamWriter.Flush();
                }
            }
            else
            {
                // Only one line is removed per call, so at 101 lines the first is dropped and the
                // new entry brings it back to 101.
                if (File.ReadAllLines("logo.txt").Length > 100)
                {
                    var lines = new List<string>(File.ReadAllLines("logo.txt"));
                    lines.RemoveAt(0); //移除第一行
                    File.WriteAllLines("logo.txt", lines.ToArray());
                }
                text += "\r\n";
                using (streamWriter = new StreamWriter("logo.txt", true, Encoding.UTF8))
                {
                    streamWriter.Write(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text);
                }
            }
        }
    }
}
