/*
 * Starts the desktop application: it shows a loading screen, keeps a backup of the config file in
 * step with the live one, and stops a process named WX. If the GUID setting is empty, it runs a
 * setup form and ends there. If both hosts answer a ping, it compares the database's stored
 * version with one downloaded from the web and may hand off to an updater executable and end
 * itself. It then checks the database by DB_TYPE and opens one of three main forms, chosen by the
 * IsUseTouch column. The loading screen is closed before each Application.Run or updater launch.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Diagnostics;
using System.Configuration;
using System.Net;
using System.Xml;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using TortaVo.OBRILIO;

namespace TortaVo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            LoadingHelper.ShowLoadingScreen(); // 启动Loading

            // A missing or whitespace-only config is restored from app.bak; otherwise the current
            // config overwrites app.bak, so the backup holds the last non-empty config seen at
            // startup.
            if (!File.Exists("CanYin.exe.config") ||
                File.ReadAllText("CanYin.exe.config").Trim() == "")
            {
                File.Copy("app.bak", "CanYin.exe.config", true);
            }
            else
            {
                File.Copy("CanYin.exe.config", "app.bak", true);
            }

            Application.SetCompatibleTextRenderingDefault(false);
            if (System.Configuration.ConfigurationSettings.AppSettings.Get("SEVICE_CON").ToString() != "")
            {
            }
            else
            {
                string strip = "";
            }


            killProcess();

            try
            {
                // A present but empty GUID setting sends the user to the setup form and ends Main
                // when that form closes; a missing key is null and skips this, so startup
                // continues.
                if (System.Configuration.ConfigurationManager.AppSettings["GUID"] != null && System.Configuration.ConfigurationManager.AppSettings["GUID"].ToString() == "")
                {
                    LoadingHelper.CloseForm();  // 关闭Loading
                    Application.Run(new guide());
                    return;
                }
            }
            catch (Exception exception)
            {
                // Any exception while reading the setting restores the config from app.bak, and
                // startup carries on.
                File.Copy("app.bak", "CanYin.exe.config", true);
            }


            // Both hosts must answer for PING_YN to be "1"; the || short-circuits, so the second
            // host is pinged only when the first answers.
            if (!GetHostNameByIp("www.vendor.example") || !GetHostNameByIp("www.vendor-pos.example"))
            {
                ParamInfo.PING_YN = "0";
            }
            else
            {
                ParamInfo.PING_YN = "1";
                string version = "1.0.2.6";
                object ver = SqlHelper.ExecuteScalar("select SysVersion from TBSystemConfig ");
                if (ver is DBNull || ver == null)
                {
                    version = "1.0.2.6";
                }
                else { version = ver.ToString(); }

                WebClient webClient = new WebClient();
                string newver = "";
                try
                {
                    // A failed download leaves newver empty, which skips the update check below.
                    newver= webClient.DownloadString("http://www.vendor.example/GPCY/version.txt");
                }
                catch
                { 
                    
                }

                Version parsedVer;
                if (!Version.TryParse(newver, out parsedVer) || parsedVer.ToString() != newver)
                {
                    newver = "";
                }
                
                if (newver != "" && newver != version)  //考虑如果用户编辑了后台参数
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load("GPCY_Up.exe.config");
                    // Expects the last child of the first element under configuration to be
                    // exactly <add key="VERSION" value="..." />; any other shape leaves markup in
                    // version, which then differs from newver.
                    XmlNode node = doc.SelectSingleNode("configuration").FirstChild.LastChild;
                    version = node.OuterXml.Replace("<add key=\"VERSION\" value=\"", "").Replace("\" />", "");
                    if (newver != version)//考虑如果用户编辑了后台参数
                    {
                        LoadingHelper.CloseForm();  // 关闭Loading
                        
                        ProcessStartInfo start = new ProcessStartInfo();
                        start.FileName = Path.Combine(Application.StartupPath, "GPCY_Up.exe");
                        start.WindowStyle = ProcessWindowStyle.Normal;

                        start.Arguments = newver + "|" + version;

                        Process.Start(start);

                        Process thisproc = Process.GetCurrentProcess();
                        thisproc.Kill();
                        Application.Exit();
                    }
                    else
                    {
                        // When the updater's config already matches the download, only the
                        // database record is brought up to that version; quotes are doubled for
                        // the SQL literal.
                        SqlHelper.ExecuteNonQuery("update TBSystemConfig set SysVersion='" + newver.Replace("'", "''") + "'");
                    }
                }    
            }

            bool flag;
   
            // DB_TYPE "2" selects DBUpdateMS; any other value, including a missing key, uses
            // DBUpdate. If the check returns false, no form runs and Main returns.
            if (System.Configuration.ConfigurationManager.AppSettings["DB_TYPE"] == "2")
            {
                DBUpdateMS ms = new DBUpdateMS();
                flag = ms.checkDB();
            }
            else
            {
                DBUpdate du = new DBUpdate();
                flag = du.checkDB();
            }

            if (flag)
            {
                LoadingHelper.CloseForm();  // 关闭Loading

                // IsUseTouch "2" opens MainT and "3" opens MainC; NULL, no row or any other value
                // opens Main.
                object ver = SqlHelper.ExecuteScalar("select IsUseTouch from TBSystemConfig ");

                if (ver is DBNull || ver == null)
                {
                    Application.Run(new Main());
                }
                else { 

                    if (ver.ToString() == "2")
                    {
                        Application.Run(new MainT());
                    }
                    else if (ver.ToString() == "3")
                    {
                        Application.Run(new MainC());
                    }
                    else
                    {
                        Application.Run(new Main());
                    }
                }
            }
        }



        /// <summary>
        /// Stops the first running process named WX in any letter case, then stops looking.
        /// </summary>
        private static void killProcess()
        {
            Process[] proces = System.Diagnostics.Process.GetProcesses();
            for (int i = 0; i < proces.Length; i++)
            {
                // Mono reads a process's name only when asked; one that ended since GetProcesses
                // has none left and is skipped.
                try
                {
                if (proces[i].ProcessName.ToString().ToUpper() == "WX")
                {
                    proces[i].Kill();
                    break;
                }
                }
                catch (InvalidOperationException)
                {
                }
            }

        }

        /// <summary>
        /// IP地址检查
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool GetHostNameByIp(string ip)
        {
            // Blank input returns false without pinging, and any ping exception, such as an
            // unresolvable host, also returns false, so callers see only reachable or not.
            ip = ip.Trim();
            if (ip == string.Empty) return false;
            try
            {
                Ping png = new Ping();
                PingReply pr = png.Send(ip);
                if (pr.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// flag:1--开机启动 0--非开机启动
        /// </summary>
        /// <param name="flag"></param>
        static void StartUp(string flag)
        {
            //获取路径以及程序名
            int i = Application.StartupPath.LastIndexOf("\\");
            string path = Application.StartupPath;
            // The last folder of the startup path becomes the Run value name, e.g. C:\Apps\CanYin
            // gives "CanYin", pointing at CanYin.exe in that folder.
            string name = path.Substring(i + 1);

            //配置注册表
            RegistryKey LocalMachine = Registry.CurrentUser;
            RegistryKey run = LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

            // "1" creates the Run key if it is absent and sets the value; any other flag deletes
            // the value if the key exists, and passing false makes a missing value raise no error.
            if (flag.Equals("1"))
            {
                if (run == null)
                    run = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                run.SetValue(name, path + "\\CanYin.exe");
            }
            else
            {
                if (run != null)
                    run.DeleteValue(name, false);
            }
        }
    }
}
