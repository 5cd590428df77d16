using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GPCY_Library.Enmu;
using GPCY_Library.Net;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;

namespace TortaVo.Tests
{
    /// <summary>Main's own cloud sign-in (WebLogin through GPCY_Library's TCPClient to
    /// MSW_IP:APP_PORT from the settings) against the licence server stand-in stubs/tools/Cloud.csx.</summary>
    [Collection("db")]
    public class CloudTests
    {
        [Fact]
        public void SignInReachesTheCloudAndIsRefusedSoThePosStaysUnlicensed()
        {
            Db.Ready();
            string dir = Path.Combine(Path.GetTempPath(), "cloud_" + Guid.NewGuid().ToString("N"));
            List<string> said = new List<string>();
            Process cloud = null;
            Main m = null;
            int gubum = ParamInfo.LOGIN_GUBUM;
            string vpn = ParamInfo.VPN_ID;
            try
            {
                cloud = Cloud(dir, said);
                ParamInfo.LOGIN_GUBUM = 0;     // the state before any sign-in
                m = new Main();
                ParamInfo.VPN_ID = "tcloud";    // the shop's cloud account (the fresh database has none)
                IntPtr h = m.Handle;            // the answer comes back through BeginInvoke
                // the reconnect's sign-in (Main.Login.cs), which shows no login dialog after the answer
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

        /// <summary>The online start (PING_YN "1", as Program.Main sets it when both vendor names
        /// answer) with both stand-ins running: Main_Load's sign-in is refused, its adverts and the 云端管理
        /// page's mini-program code come from Platforms.csx (the proxy) as a blank picture.</summary>
        [Fact]
        public void OnlineStartLoadsMainUnlicensedAndTheCloudPageShowsItsPicture()
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            string dir = Path.Combine(Path.GetTempPath(), "cloud_" + Guid.NewGuid().ToString("N"));
            List<string> said = new List<string>();
            Process cloud = null;
            Main m = new Main();
            m.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), m, "Main_FormClosed");   // it ends the process
            int gubum = ParamInfo.LOGIN_GUBUM;
            string ping = ParamInfo.PING_YN, vpn = ParamInfo.VPN_ID, pw = ParamInfo.VPN_PW;
            Timer login = new Timer { Interval = 50 };
            login.Tick += delegate   // the login dialog that the refusal opens, answered once
            {
                Login l = Application.OpenForms.OfType<Login>().FirstOrDefault(f => f.Visible);
                if (l == null) return;
                login.Stop();
                Ui.Field<TextBox>(l, "txtPW").Text = "0000";
                Ui.Call(l, "btnOK_Click", null, EventArgs.Empty);
            };
            List<string> thrown = new List<string>();   // errors the forms leave unhandled (Mono would exit on them)
            System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown.Add(e.Exception.Message);
            Application.ThreadException += caught;
            try
            {
                using (new ReportsTests.Platforms())
                {
                    cloud = Cloud(dir, said);
                    ParamInfo.LOGIN_GUBUM = 0;
                    ParamInfo.PING_YN = "1";
                    ParamInfo.VPN_ID = "tcloud";   // the shop's cloud account, so Main_Load signs in
                    ParamInfo.VPN_PW = "1";
                    login.Start();
                    Assert.Empty(Ui.Messages(() => { m.Show(); Wait(() => !login.Enabled, 10000); }));
                    Assert.Empty(thrown);
                    lock (said) Assert.Contains("sign-in of TCLOUD refused", said);
                    Assert.True(m.Visible);
                    Assert.Equal("因未申请网络认证，不能享受网络服务功能！", Ui.Field<Label>(m, "lbMsg").Text);
                    Assert.Equal(0, ParamInfo.LOGIN_GUBUM);
                    Assert.Empty(Ui.Messages(() => Ui.Call(m, "SetMenuInfo", "07")));   // the 云端管理 page
                    Assert.NotNull(Ui.Field<Control>(m, "pnlSysMenu").Controls["pictureBox1"]);
                }
            }
            finally
            {
                Application.ThreadException -= caught;
                login.Dispose();
                Ui.Field<Timer>(m, "timerLogin1").Enabled = false;
                Ui.Field<Timer>(m, "timer1").Enabled = false;
                TCPClient c = Ui.Field<TCPClient>(m, "tcpClient");
                if (c != null) c.Dispose();
                SocketManager sm = Ui.Field<SocketManager>(m, "socketManager");
                if (sm != null)   // the LAN server login started: its loop is parked once its socket is closed
                {
                    sm.SetState += st => { System.Threading.Thread.CurrentThread.IsBackground = true; System.Threading.Thread.Sleep(-1); };
                    Ui.Field<System.Net.Sockets.Socket>(sm, "serverSocket").Close();
                }
                m.Dispose();
                if (cloud != null) { cloud.Kill(); cloud.WaitForExit(); }
                ParamInfo.LOGIN_GUBUM = gubum;
                ParamInfo.PING_YN = ping;
                ParamInfo.VPN_ID = vpn;
                ParamInfo.VPN_PW = pw;
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        /// <summary>A chain shop's (SYS_TYPE "2") menu download whose second record is cut short:
        /// the chain menus it had are kept, and none of the new list is half applied.</summary>
        [Fact]
        public void ChainMenuReplyCutShortKeepsTheOldChainMenus()
        {
            Db.Ready();
            Ui.X("INSERT INTO TBMenuList (MenuID,MenuName0,IsChainMenu) VALUES (9001,'旧连锁菜',1)");
            string sysType = System.Configuration.ConfigurationManager.AppSettings["SYS_TYPE"], day = ParamInfo.SERVER_IP;
            int gubum = ParamInfo.LOGIN_GUBUM;
            Main m = new Main();
            try
            {
                ConfigurationDispose.UpdateAppConfig("SYS_TYPE", "2");
                ParamInfo.LOGIN_GUBUM = 3;   // set only to reach the head-office sync behind the licence check
                ParamInfo.SERVER_IP = DateTime.Now.ToString("yyyyMMdd");   // today's messages are done
                string good = "9002↑新连锁菜" + string.Concat(Enumerable.Repeat("↑0", 23));   // 25 fields
                // the shop's cloud info, no orders (four empty sections), then the chain menus
                using (new CounterTests.CloudReplies("x|y", "§§§", good + "↓bad↑x↓"))
                    Ui.Call(m, "worker1_DoWork", null, null);
                Assert.Equal("9001", Ui.Q("SELECT group_concat(MenuID) FROM TBMenuList WHERE IsChainMenu=1"));
            }
            finally
            {
                m.Dispose();
                ConfigurationDispose.UpdateAppConfig("SYS_TYPE", sysType);
                ParamInfo.LOGIN_GUBUM = gubum;
                ParamInfo.SERVER_IP = day;
                Ui.X("DELETE FROM TBMenuList WHERE MenuID IN (9001,9002)");
            }
        }

        /// <summary>The licence server stand-in (stubs/tools/Cloud.csx), built in dir and started on
        /// APP_PORT; the lines it prints go to said.</summary>
        static Process Cloud(string dir, List<string> said)
        {
            string root = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Here())));
            Directory.CreateDirectory(dir);
            Process mcs = Process.Start(new ProcessStartInfo("mcs", "-out:cloud.exe \"" + Path.Combine(root, "stubs", "tools", "Cloud.csx") + "\" \"" + Path.Combine(root, "stubs", "GPCY_Library.cs") + "\"") { WorkingDirectory = dir, UseShellExecute = false });
            mcs.WaitForExit();
            Assert.Equal(0, mcs.ExitCode);
            Process cloud = Process.Start(new ProcessStartInfo("mono", "cloud.exe " + System.Configuration.ConfigurationManager.AppSettings["APP_PORT"]) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
            cloud.OutputDataReceived += (s, e) => { if (e.Data != null) lock (said) said.Add(e.Data); };
            cloud.BeginOutputReadLine();
            for (int i = 0; i < 250 && said.Count == 0; i++) System.Threading.Thread.Sleep(20);   // its first line: listening
            return cloud;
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
