using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using Xunit;

namespace TortaVo.Tests
{
    /// <summary>GPCY_Up.exe, as the solution builds it into bin/, run in a folder of its own where
    /// CanYin.exe is a small program that writes down how it was started. The update host names point
    /// at this machine (.ci/install) and the update host stand-in (stubs/tools/UpdateHost.csx) serves
    /// a folder on the port the updater's settings send its web requests to.</summary>
    [Collection("db")]
    public class UpdaterTests
    {
        [Fact]
        public void UpdaterInstallsANewerVersionWhenAskedAndStartsThePos()
        {
            string root = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Here())));
            string dir = Path.Combine(Path.GetTempPath(), "upd_" + Guid.NewGuid().ToString("N"));
            string app = Path.Combine(dir, "host", "app");
            Directory.CreateDirectory(app);
            Process host = null;
            try
            {
                foreach (string f in Directory.GetFiles(Path.Combine(root, "bin"), "GPCY_Up.exe*")) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                foreach (string f in Directory.GetFiles(Path.Combine(root, "bin"), "System.*.dll")) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                File.WriteAllText(Path.Combine(dir, "pos.cs"), "class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"started.txt\"), string.Join(\" \", a)); } }");
                Run("mcs", "-out:CanYin.exe pos.cs", dir);
                Run("mcs", "-out:updatehost.exe \"" + Path.Combine(root, "stubs", "tools", "UpdateHost.csx") + "\"", dir);
                host = Process.Start(new ProcessStartInfo("mono", "updatehost.exe host") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
                host.StandardOutput.ReadLine();   // "serving DIR": it listens
                string version = Settings(dir);

                // the host has the same version: nothing to ask, the POS starts as it is
                File.WriteAllText(Path.Combine(app, "version.txt"), version);
                Assert.Equal("1", Update(dir, false));
                Assert.Equal(version, Settings(dir));

                // a newer version: the user answers Yes, its package is unpacked and the version stored
                File.WriteAllText(Path.Combine(app, "version.txt"), "9.9.9.9");
                using (ZipArchive zip = ZipFile.Open(Path.Combine(app, "9.9.9.9.zip"), ZipArchiveMode.Create))
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("readme.txt").Open())) w.Write("new");
                Assert.Equal("1", Update(dir, true));
                Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "readme.txt")));
                Assert.Equal("9.9.9.9", Settings(dir));
            }
            finally
            {
                if (host != null) { if (!host.HasExited) host.Kill(); host.Dispose(); }
                Directory.Delete(dir, true);
            }
        }

        /// <summary>Runs the updater and returns the arguments it started the POS with.</summary>
        static string Update(string dir, bool answerYes)
        {
            string started = Path.Combine(dir, "started.txt");
            File.Delete(started);
            using (Process p = Process.Start(new ProcessStartInfo("mono", "GPCY_Up.exe") { WorkingDirectory = dir, UseShellExecute = false }))
            {
                if (answerYes) Run("timeout", "50 xdotool search --sync --onlyvisible --name ^Yes$ mousemove --window %1 5 5 click 1", dir);   // once the question is up
                Assert.True(p.WaitForExit(60000));
            }
            for (int i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(100);
            return File.ReadAllText(started);
        }

        static string Settings(string dir)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(Path.Combine(dir, "GPCY_Up.exe.config"));
            return doc.SelectSingleNode("//appSettings/add[@key='VERSION']").Attributes["value"].Value;
        }

        static string Here([CallerFilePath] string path = "") { return path; }

        static void Run(string file, string args, string dir)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(60000));
            }
        }
    }
}
