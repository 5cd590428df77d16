using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace UpDate
{
    /// <summary>
    /// 系统升级：从升级服务器下载新版本的程序包(app/新版本号.zip)，解压到程序目录，
    /// 把配置文件中的版本号(VERSION)改为新版本后重新启动前台
    /// </summary>
    public class Form1 : Form
    {
        private Label label1;
        private ProgressBar progressBar1;
        private string newVersion = "";   //新版本
        private string curVersion = "";   //当前版本
        private string zipFile = "";      //下载的程序包

        /// <summary>
        /// </summary>
        /// <param name="version">新版本|当前版本</param>
        public Form1(string version)
        {
            InitializeComponent();
            string[] ver = version.Split('|');
            newVersion = ver[0];
            if (ver.Length > 1)
            {
                curVersion = ver[1];
            }
            zipFile = Path.Combine(Path.GetTempPath(), "GPCY_" + newVersion + ".zip");
            label1.Text = "当前版本：" + curVersion + "    最新版本：" + newVersion + "\r\n正在下载新版本，请稍候...";
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("宋体", 10.5F);
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(376, 44);
            this.label1.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 64);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(376, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // Form1
            // 
            this.ClientSize = new Size(400, 100);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统升级";
            this.Shown += new EventHandler(this.Form1_Shown);
            this.ResumeLayout(false);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            WebClient client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
            client.DownloadFileAsync(new Uri("http://www.primary-host.example/app/" + newVersion + ".zip"), zipFile);
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }
                label1.Text = "当前版本：" + curVersion + "    最新版本：" + newVersion + "\r\n正在安装新版本...";
                label1.Refresh();
                // 升级程序自身正在运行，不替换
                string self = Path.GetFileName(Application.ExecutablePath);
                using (ZipArchive zip = ZipFile.OpenRead(zipFile))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string path = Path.Combine(Application.StartupPath, entry.FullName);
                        if (entry.Name == "" || entry.Name.Equals(self, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.Delete(path);
                        entry.ExtractToFile(path);
                    }
                }
                File.Delete(zipFile);
                ConfigurationDispose.UpdateAppConfig("VERSION", newVersion);
            }
            catch (Exception ex)
            {
                MessageBox.Show("升级失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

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
