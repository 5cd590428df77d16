// Stand-in for ChengZhong, the weighing dialog of the electronic scale on serial port
// COM<CHENG_PORT>. It reads the scale's weight frames (text lines such as "ST,GS,+  0.350kg") for a
// few seconds, leaves the first steady weight in ParamInfo.ZHONG_LIANG and closes with OK; when no
// scale answers (no such port here) it closes with Cancel and the callers report the failure.
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    public class ChengZhong : Form
    {
        private const int WaitMs = 3000;

        public ChengZhong()
        {
            Label lb = new Label();
            lb.Text = "正在获取重量中....";
            lb.Dock = DockStyle.Fill;
            lb.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lb);
            Text = "电子秤";
            ClientSize = new Size(260, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread t = new Thread(() =>
            {
                string weight = ReadWeight("COM" + ParamInfo.CHENG_PORT);
                BeginInvoke(new MethodInvoker(() =>
                {
                    if (weight != null)
                        ParamInfo.ZHONG_LIANG = weight;
                    DialogResult = weight != null ? DialogResult.OK : DialogResult.Cancel;
                }));
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>The first steady weight the scale sends, or null when none comes.</summary>
        private static string ReadWeight(string portName)
        {
            try
            {
                using (SerialPort port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One))
                {
                    port.ReadTimeout = WaitMs;
                    port.Open();
                    DateTime end = DateTime.Now.AddMilliseconds(WaitMs);
                    while (DateTime.Now < end)
                    {
                        string line = port.ReadLine();
                        if (line.StartsWith("US"))
                            continue;
                        Match m = Regex.Match(line, @"[-+]?\s*\d+(\.\d+)?");
                        if (m.Success)
                            return decimal.Parse(m.Value.Replace(" ", ""), CultureInfo.InvariantCulture).ToString("0.000", CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
