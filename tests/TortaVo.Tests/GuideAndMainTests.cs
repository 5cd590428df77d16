using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TortaVo.Common.Function;
using TortaVo.OBRILIO;
using Xunit;
using static TortaVo.Tests.Ui;

namespace TortaVo.Tests
{
    /// <summary>The POS's start: first-run setup (guide) and the main screen after login.</summary>
    [Collection("db")]
    public class GuideAndMainTests : IClassFixture<GuideAndMainTests.Restore>
    {
        /// <summary>After the class: a clean newest database and the settings it gives, for the tests that follow.</summary>
        public sealed class Restore : IDisposable
        {
            public void Dispose()
            {
                Db.Fresh();
                new DBUpdate().checkDB();
                new GlovalFunction().SetSystemConfig();
            }
        }

        [Fact]
        public void GuideBuildsTheDatabaseAndWritesTheSettings()
        {
            // A first-run settings file (GUID empty, as Program.Main tests it) in its own copy, so the
            // test host's own settings are never changed. The guide runs in a second AppDomain that
            // reads that copy; such a domain has no entry assembly, so Application.Restart, the
            // guide's last step, refuses with NotSupportedException instead of ending this process
            // and starting the test host again.
            string config = Path.Combine(Path.GetTempPath(), "guide_" + Guid.NewGuid().ToString("N") + ".config");
            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (string key in new[] { "GUID", "DB_TYPE", "SYS_TYPE" })
                ((XmlElement)doc.SelectSingleNode("//appSettings/add[@key='" + key + "']")).SetAttribute("value", "");
            doc.Save(config);
            Db.Fresh();
            AppDomain child = AppDomain.CreateDomain("guide", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config
            });
            try
            {
                GuideRun run = (GuideRun)child.CreateInstanceAndUnwrap(typeof(GuideRun).Assembly.FullName, typeof(GuideRun).FullName);
                string[] said = run.ClickStart();
                Assert.Equal("", said[0]); // Program.Main's condition for the guide
                Assert.Equal(1, said.Length - 1);
                Assert.Contains("Restart", said[1]); // the work before it succeeded

                KeyValueConfigurationCollection written = ConfigurationManager.OpenMappedExeConfiguration(
                    new ExeConfigurationFileMap { ExeConfigFilename = config }, ConfigurationUserLevel.None).AppSettings.Settings;
                Assert.Equal("1|1|1", written["GUID"].Value + "|" + written["DB_TYPE"].Value + "|" + written["SYS_TYPE"].Value);
                Assert.Equal(ConfigurationManager.AppSettings["VERSION"], Q("select SysVersion from TBSystemConfig"));
                Assert.Equal("0000", Q("select UserID from TBUserInfo where UserID='0000'"));
            }
            finally
            {
                AppDomain.Unload(child);
                File.Delete(config);
            }
        }

        /// <summary>The guide as Program.Main opens it, driven inside the second domain.</summary>
        public sealed class GuideRun : MarshalByRefObject
        {
            /// <summary>Returns the GUID setting the domain starts with, then the texts of the
            /// message boxes the guide's 开始 showed.</summary>
            public string[] ClickStart()
            {
                List<string> said = new List<string> { ConfigurationManager.AppSettings["GUID"] };
                using (guide g = new guide())
                {
                    g.Show();
                    Application.DoEvents();
                    said.AddRange(Ui.Messages(() => Ui.Call(g, "btnOK_Click", null, EventArgs.Empty)));
                }
                return said.ToArray();
            }
        }

        [Fact]
        public void AfterLoginMainShowsTheTableMapOfTheDatabase()
        {
            Db.Fresh();
            new DBUpdate().checkDB();
            SqlHelper.ExecuteNonQuery("INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) VALUES ('SP1','花园桌','花园桌',1,1,1,'','',0,0,7,'1900-01-01 00:00:00','0')");
            // Program.Main opens Main unless IsUseTouch is 2 (MainT) or 3 (MainC)
            Assert.Equal("0", Q("select IsUseTouch from TBSystemConfig"));
            string ping = ParamInfo.PING_YN;
            ParamInfo.PING_YN = "0"; // what Program.Main sets when the vendor pings fail
            Main m = new Main();
            try
            {
                // Show runs Main_Load: the licence check, then Login, answered with the first user's password
                List<string> said = Answer(() => m.Show(), "Login", f =>
                {
                    Ui.Field<TextBox>(f, "txtPW").Text = "0000";
                    Ui.Call(f, "btnOK_Click", null, EventArgs.Empty);
                });
                Assert.Empty(said);
                Assert.Equal(0, ParamInfo.LOGIN_GUBUM); // no dongle, no licence: the check refused
                Assert.True(m.Visible);
                Assert.Equal("因未申请网络认证，不能享受网络服务功能！", Ui.Field<Label>(m, "lbMsg").Text);
                Assert.Equal(Q("select UserName0 from TBUserInfo where UserID='0000'"), Ui.Field<Label>(m, "lbUser2").Text);
                Control map = Ui.Field<Control>(m, "lpTable");
                Assert.Equal("01,02,03,04,05,06,SP1", string.Join(",", map.Controls.Cast<Control>().Select(b => b.Name)));
                Assert.Contains("花园桌", map.Controls["SP1"].Text);
            }
            finally
            {
                ParamInfo.PING_YN = ping;
                Stop(m);
            }
        }

        /// <summary>Stops what login started (LAN server, timer) and closes Main without its
        /// FormClosed, which ends the process.</summary>
        static void Stop(Main m)
        {
            SocketManager sm = Ui.Field<SocketManager>(m, "socketManager");
            if (sm != null)
            {
                // the server loop reports each failed receive; once its socket is closed it is parked
                sm.SetState += st => { Thread.CurrentThread.IsBackground = true; Thread.Sleep(Timeout.Infinite); };
                Ui.Field<System.Net.Sockets.Socket>(sm, "serverSocket").Close();
            }
            Ui.Field<System.Windows.Forms.Timer>(m, "timer1").Enabled = false;
            m.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), m, "Main_FormClosed");
            m.Hide();
            m.Dispose();
        }


        /// <summary>Runs the action; the form of the named type is answered once by act (from the
        /// message loop), message boxes are read and closed; returns their texts.</summary>
        static List<string> Answer(Action action, string form, Action<Form> act)
        {
            List<string> said = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Exception error = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && done.Add(f)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        said.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
                        f.Close();
                    }
                    else if (f.GetType().Name == form)
                    {
                        f.BeginInvoke((Action)delegate
                        {
                            try { act(f); }
                            catch (Exception e) { error = error ?? e; if (!f.IsDisposed) f.Close(); }
                        });
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new Exception("answering " + form + " failed", error);
            return said;
        }
    }
}
