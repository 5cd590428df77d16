using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GPCY_Library.Enmu;
using GPCY_Library.Net;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;

namespace TortaVo.Tests
{
    /// <summary>Issue 9, job 5: Main's own cloud sign-in (WebLogin through GPCY_Library's TCPClient to
    /// MSW_IP:APP_PORT from the settings) against the licence server stand-in stubs/tools/Cloud.csx.</summary>
    [Collection("db")]
    public class CloudTests
    {
        [Fact]
        public void SignInReachesTheCloudAndIsRefusedSoThePosStaysUnlicensed()
        {
            Db.Ready();
            string root = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Here())));
            string dir = Path.Combine(Path.GetTempPath(), "cloud_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process mcs = Process.Start(new ProcessStartInfo("mcs", "-out:cloud.exe \"" + Path.Combine(root, "stubs", "tools", "Cloud.csx") + "\" \"" + Path.Combine(root, "stubs", "GPCY_Library.cs") + "\"") { WorkingDirectory = dir, UseShellExecute = false });
            mcs.WaitForExit();
            Assert.Equal(0, mcs.ExitCode);

            List<string> said = new List<string>();
            Process cloud = null;
            Main m = null;
            int gubum = ParamInfo.LOGIN_GUBUM;
            string vpn = ParamInfo.VPN_ID;
            try
            {
                cloud = Process.Start(new ProcessStartInfo("mono", "cloud.exe " + System.Configuration.ConfigurationManager.AppSettings["APP_PORT"]) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
                cloud.OutputDataReceived += (s, e) => { if (e.Data != null) lock (said) said.Add(e.Data); };
                cloud.BeginOutputReadLine();
                Wait(() => said.Count > 0, 5000);

                ParamInfo.LOGIN_GUBUM = 0;     // the state before any sign-in
                m = new Main();
                ParamInfo.VPN_ID = "tcloud";    // the shop's cloud account (the fresh database has none)
                IntPtr h = m.Handle;            // the answer comes back through BeginInvoke
                // the reconnect's sign-in (Main.2.cs), which shows no login dialog after the answer
                m.WebLogin(ShowType.ExitOpenFrm);
                Label msg = Ui.Field<Label>(m, "lbMsg");
                Wait(() => { lock (said) return msg.Text != "" && said.Count > 1; }, 5000);

                lock (said) Assert.Contains("sign-in of TCLOUD refused", said);
                Assert.Equal("因未申请网络认证，不能享受网络服务功能！", msg.Text);
                Assert.Equal("2000-01-01", ParamInfo.SYS_DATE);
                Assert.Equal(0, ParamInfo.LOGIN_GUBUM);   // not 3: the unlicensed state stays
            }
            finally
            {
                if (m != null)
                {
                    Ui.Field<Timer>(m, "timerLogin1").Enabled = false;
                    TCPClient c = Ui.Field<TCPClient>(m, "tcpClient");
                    if (c != null) c.Dispose();
                    m.Dispose();
                }
                if (cloud != null) { cloud.Kill(); cloud.WaitForExit(); }
                ParamInfo.LOGIN_GUBUM = gubum;
                ParamInfo.VPN_ID = vpn;
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        static void Wait(Func<bool> done, int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        static string Here([CallerFilePath] string path = "") { return path; }
    }
}
