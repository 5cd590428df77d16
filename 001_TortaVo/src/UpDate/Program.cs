/*
 * Shows a loading form, then on the first idle tick pings two hosts, compares the configured
 * VERSION with one downloaded from the server, and either opens an update form or starts
 * CanYin.exe and ends this process. Main stores the loading form in the ApplicationContext Tag so
 * the idle handler can close it later. CanYin.exe gets argument "0" when a ping fails and "1" when
 * no update is taken. StartUp adds or removes a current-user Run registry entry for CanYin.exe.
 */
using System;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace UpDate
{
    static class Program
    {
        /// <summary>
        /// Shared by Main and Application_Idle; MainForm stays null until the user accepts an
        /// update, so the context alone keeps the message loop running meanwhile.
        /// </summary>
        private static ApplicationContext context;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.SetCompatibleTextRenderingDefault(false);
            Loading form = new Loading();
            form.Show();
            context = new ApplicationContext();
            context.Tag = form;
            // The network checks wait until the message loop runs, so the loading form can paint
            // first.
            Application.Idle += new EventHandler(Application_Idle);
            Application.Run(context);
        }
        private static void Application_Idle(object sender, EventArgs e)
        {
            // Unsubscribing first makes the checks run once; a new delegate for the same static
            // method removes the earlier subscription.
            Application.Idle -= new EventHandler(Application_Idle);
            if (context.MainForm == null)
            {
                // True when either host fails to answer, so the version check runs only when both
                // respond.
                if (!GetHostNameByIp("www.primary-host.example") || !GetHostNameByIp("www.backup-host.example"))
                {
                    System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();
                    si.FileName = System.IO.Path.Combine(Application.StartupPath, "CanYin.exe");
                    si.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    si.Arguments = "0";
                    System.Diagnostics.Process.Start(si);
                    // Kill ends this process at once after the child has been started.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    Application.Exit();
                }
                else
                {
                    string cur_version = ConfigurationDispose.GetAppConfig("VERSION");
                    System.Net.WebClient MyWebClient = new System.Net.WebClient();
                    string new_version = "";
                    try
                    {
                        new_version = MyWebClient.DownloadString("http://www.primary-host.example/app/version.txt");
                    }
                    catch
                    {
                        // 下载失败
                    }
                    // An empty string means the download threw (caught above) or returned nothing.
                    // Any difference counts as new: configured "1.2" and server "1.3" prompt the
                    // user, while server "1.2" goes straight to launching with "1".
                    if (new_version != "" && new_version != cur_version)
                    {
                        DialogResult dr = MessageBox.Show("当前系统不是最新版本，您是否要进行升级?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            // 下载文件
                            Form1 f = new Form1(new_version + "|" + cur_version);
                            // Form1 receives "new|current", e.g. "1.3|1.2". As MainForm it keeps
                            // Application.Run alive after the loading form closes, and closing it
                            // ends the run.
                            context.MainForm = f;
                            Loading form = (Loading)context.Tag;
                            form.Close();
                            f.Show();
                        }
                        else
                        {
                            System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();
                            si.FileName = System.IO.Path.Combine(Application.StartupPath, "CanYin.exe");
                            si.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                            si.Arguments = "1";
                            System.Diagnostics.Process.Start(si);
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                            Application.Exit();
                        }
                    }
                    else
                    {
                        System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();
                        si.FileName = System.IO.Path.Combine(Application.StartupPath, "CanYin.exe");
                        si.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        si.Arguments = "1";
                        System.Diagnostics.Process.Start(si);
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                        Application.Exit();
                    }
                }
            }
        }
        /// <summary>
        /// Sends one ICMP ping to the given host name or address and returns true only on Success;
        /// blank input, a failed reply or any exception give false.
        /// </summary>
        public static bool GetHostNameByIp(string ip)
        {
            ip = ip.Trim();
            if(ip==string.Empty)return false;
            try
            {
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.PingReply pingStatus = ping.Send(ip);
                if (pingStatus.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 程序开/关机自动启动
        /// </summary>
        /// <param name="flag"></param>
        private static void StartUp(string flag)
        {
            string key = Application.StartupPath;
            // Last segment of the startup folder, e.g. "C:\Apps\TortaVo" gives "TortaVo", used as
            // the Run value name.
            string name = key.Substring(key.LastIndexOf("\\") + 1);
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // "1" writes the entry, creating the key if opening returned null; any other flag
            // deletes it, and false suppresses the error when the value is missing.
            if (flag.Equals("1"))
            {
                if (rk == null)
                {
                    rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                }
                rk.SetValue(name, Application.StartupPath + "\\CanYin.exe");
            }
            else
            {
                if (rk != null)
                {
                    rk.DeleteValue(name, false);
                }
            }
        }
    }
}
