using System;
using System.Windows.Forms;

namespace IxvaBex
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数：登录类型(LOGIN_GUBUM)，由前台主画面启动时传入
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form1.LOGIN_GUBUM = args.Length > 0 ? args[0] : "0";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
