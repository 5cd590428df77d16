using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace IxvaBex
{
    /// <summary>
    /// 点菜宝通讯窗口：通讯程序把请求写入临时文件夹(Temp)后向本窗口发送消息，由 PosInfo 处理并写回结果文件。
    /// 静态字段为各处使用的系统参数，取自与前台相同的数据库(TBSystemConfig)和配置文件。
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// 登录类型（启动参数）
        /// </summary>
        public static string LOGIN_GUBUM = "0";
        public static string DB_TYPE = "";
        public static string MSW_IP = "";
        public static string SITE_NM = "";
        public static string PLACE_ID = "";
        public static string COUNTER_ID = "";
        /// <summary>
        /// 点菜宝机号及其登录的操作员（每次请求时设定）
        /// </summary>
        public static string POS_ID = "";
        public static string USER_ID = "";
        public static string USER_NAME = "";
        public static string SHOP_NM = "";
        public static string PHONE = "";
        public static string VPN_ID = "";
        public static string ISROUNDING = "";
        public static string COUNTERPRINTWIDTH = "";
        public static string COOKPRINTWIDTH = "";
        public static string CHUANPRINTWIDTH = "";
        public static string PRINTPAGE0 = "";
        public static string PRINTPAGE1 = "";
        public static string PRINTTYPE1 = "";
        public static string PRINTTYPE2 = "";
        public static string ISPRINTSEND = "";
        public static string PRINTNUMTYPE = "";
        public static string ISDIRECTLY = "";
        public static string PRINT_BARCODE = "0";
        public static string TAG_FONT = "0";
        public static string GUANGGAOYU = "";
        public static string PRINT_CHUANCAI = "";
        public static string PRINT_QRCODE = "";

        /// <summary>
        /// 通讯程序发给本窗口的消息
        /// </summary>
        public const int WM_USER = 0x0400;
        public const int WM_POS_REQUEST = WM_USER + 1;    //点菜宝请求 lParam:消息ID（读T+ID.TXT，写R+ID.TXT）
        public const int WM_POS_DATADOWN = WM_USER + 2;   //下载餐台及菜品信息
        public const int WM_POS_CHECKLOGIN = WM_USER + 3; //验证终端 lParam:消息ID（读T+ID.TXT，结果写回同一文件）
        public const int WM_POS_SETTIME = WM_USER + 4;    //按服务器时间设置系统时间
        /// <summary>
        /// Mono 不能在进程间传递窗口消息，此时通讯程序把消息（"msg wParam lParam"一行）送到本机此端口
        /// </summary>
        public const int MSG_PORT = 5179;

        private PosInfo posInfo = new PosInfo();
        private string filePath = Path.Combine(Application.StartupPath, "Temp") + Path.DirectorySeparatorChar;
        private TcpListener listener;

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(240, 60);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.Text = "IxvaBex";
            this.WindowState = FormWindowState.Minimized;
            this.Load += new EventHandler(this.Form1_Load);
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                DB_TYPE = ConfigurationManager.AppSettings["DB_TYPE"];
                MSW_IP = ConfigurationManager.AppSettings["MSW_IP"];
                SITE_NM = ConfigurationManager.AppSettings["SITE_NM"];
                PLACE_ID = ConfigurationManager.AppSettings["PlaceID"];
                COUNTER_ID = ConfigurationManager.AppSettings["CounterID"];
                Directory.CreateDirectory(filePath);

                DataTable dt = SqlHelper.ExecuteTables("SELECT * FROM TBSystemConfig");
                SHOP_NM = dt.Rows[0]["ShopName"].ToString();
                PHONE = dt.Rows[0]["Phone"].ToString();
                VPN_ID = dt.Rows[0]["VpnID"].ToString().ToUpper();
                ISROUNDING = dt.Rows[0]["ISROUNDING"].ToString();
                COUNTERPRINTWIDTH = dt.Rows[0]["COUNTERPRINTWIDTH"].ToString();
                COOKPRINTWIDTH = dt.Rows[0]["COOKPRINTWIDTH"].ToString();
                CHUANPRINTWIDTH = dt.Rows[0]["CHUANPRINTWIDTH"].ToString();
                PRINTPAGE0 = dt.Rows[0]["PRINTPAGE0"].ToString();
                PRINTPAGE1 = dt.Rows[0]["PRINTPAGE1"].ToString();
                PRINTTYPE1 = dt.Rows[0]["PRINTTYPE1"].ToString();
                PRINTTYPE2 = dt.Rows[0]["PRINTTYPE2"].ToString();
                ISPRINTSEND = dt.Rows[0]["ISPRINTSEND"].ToString();
                PRINTNUMTYPE = dt.Rows[0]["PRINTNUMTYPE"].ToString();
                ISDIRECTLY = dt.Rows[0]["ISDIRECTLY"].ToString();
                PRINT_BARCODE = dt.Rows[0]["PrintBarcode"].ToString();
                TAG_FONT = dt.Rows[0]["TagFont"].ToString();
                GUANGGAOYU = dt.Rows[0]["guanggaoyu"].ToString();
                PRINT_CHUANCAI = dt.Rows[0]["printChuancai"].ToString();
                PRINT_QRCODE = dt.Rows[0]["MemverVersion"].ToString();//会员版本
                if (PRINT_QRCODE == "")
                {
                    PRINT_QRCODE = "1";
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message);
            }

            if (Type.GetType("Mono.Runtime") != null)
            {
                try
                {
                    listener = new TcpListener(IPAddress.Loopback, MSG_PORT);
                    listener.Start();
                    Thread thread = new Thread(new ThreadStart(Listen));
                    thread.IsBackground = true;
                    thread.Start();
                }
                catch (Exception exc)
                {
                    LogHelper.WriteLog(exc.Message);
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (listener != null)
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// 接收通讯程序的消息
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_POS_REQUEST:
                case WM_POS_DATADOWN:
                case WM_POS_CHECKLOGIN:
                case WM_POS_SETTIME:
                    m.Result = OnPosMessage(m.Msg, m.LParam) ? (IntPtr)1 : IntPtr.Zero;
                    return;
            }
            base.WndProc(ref m);
        }

        private bool OnPosMessage(int msg, IntPtr lParam)
        {
            try
            {
                switch (msg)
                {
                    case WM_POS_REQUEST:
                        return posInfo.StartIntepath(filePath, lParam);
                    case WM_POS_DATADOWN:
                        return posInfo.DataDown(filePath);
                    case WM_POS_CHECKLOGIN:
                        return posInfo.CheckLogin(filePath + "T" + lParam + ".TXT");
                    case WM_POS_SETTIME:
                        posInfo.SetLocalTime();
                        return true;
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message);
            }
            return false;
        }

        /// <summary>
        /// Mono 下的消息通道：每个连接一行"msg wParam lParam"，交给窗口的 WndProc 处理后回复其结果
        /// </summary>
        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        NetworkStream ns = client.GetStream();
                        string[] line = new StreamReader(ns, Encoding.ASCII).ReadLine().Split(' ');
                        Message m = new Message();
                        Invoke(new MethodInvoker(delegate
                        {
                            m = Message.Create(Handle, Convert.ToInt32(line[0]), new IntPtr(Convert.ToInt64(line[1])), new IntPtr(Convert.ToInt64(line[2])));
                            WndProc(ref m);
                        }));
                        byte[] ret = Encoding.ASCII.GetBytes(m.Result.ToString() + "\n");
                        ns.Write(ret, 0, ret.Length);
                    }
                    catch (Exception exc)
                    {
                        LogHelper.WriteLog(exc.Message);
                    }
                }
            }
        }
    }
}
