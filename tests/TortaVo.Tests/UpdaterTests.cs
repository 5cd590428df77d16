using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace TortaVo.Tests
{
    public class UpdaterTests
    {
        /// <summary>GPCY_Up.exe, as the solution builds it into bin/, run in a folder of its own where
        /// CanYin.exe is a small program that writes down how it was started.</summary>
        [Fact]
        public void WithTheUpdateHostUnreachableTheUpdaterStartsThePosAsIs()
        {
            string bin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Here()), "..", "..", "bin"));
            string dir = Path.Combine(Path.GetTempPath(), "upd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                foreach (string f in Directory.GetFiles(bin, "GPCY_Up.exe*")) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                foreach (string f in Directory.GetFiles(bin, "System.*.dll")) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                File.WriteAllText(Path.Combine(dir, "pos.cs"), "class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"started.txt\"), string.Join(\" \", a)); } }");
                Run("mcs", "-out:CanYin.exe pos.cs", dir);
                Run("mono", "GPCY_Up.exe", dir);
                string started = Path.Combine(dir, "started.txt");
                for (int i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("0", File.ReadAllText(started));   // "0": the host was not reached, nothing updated
            }
            finally { Directory.Delete(dir, true); }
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
