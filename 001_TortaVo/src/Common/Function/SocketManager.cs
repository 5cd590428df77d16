/*
 * Sets up a form-side TCP listener: the constructor ensures a Receive folder exists under the
 * startup path, and CreateServerSocket binds the first usable port from 5176 down to 5171, then
 * starts a thread running ReceiveFile1.
 */
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using TortaVo.Common.Controls;
using System.Timers;

namespace TortaVo.Common.Function
{
    public partial class SocketManager : BaseForm
    {
        private TouchInfo tc = new TouchInfo();
        private int count = 1024;
        /// <summary>
        /// The trailing backslash lets a file name be appended directly.
        /// </summary>
        private string savePath = System.Windows.Forms.Application.StartupPath + "\\Receive\\";
        private string cip = "";
        private Socket serverSocket;
        private FileStream fs = null;
        private System.Timers.Timer t = new System.Timers.Timer(1000);
        private int tcnt = 0;
        public SocketManager()
        { 
            
            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }
        }
        public delegate void DownMenuEventHandler(string cip);
        public delegate void SetStateEventHandler(TransmitState state);
        //菜单
        public event DownMenuEventHandler DownMenuInfo;

        public event SetStateEventHandler SetState;
        public int CreateServerSocket() {
            serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            int listenport = 5176;
            // Tries 5176, 5175 … 5171; a bind or listen exception moves to the next lower port,
            // and 5170 itself is never tried.
            while (listenport > 5170)
            {
                try
                {
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, listenport);
                    serverSocket.Bind(ep);
                    serverSocket.Listen(100);
                    break;
                }
                catch
                {
                    listenport--;
                    continue;
                }
            }
           
            // Reaching 5170 means all six ports failed, so -1 tells the caller no listener exists.
            if (listenport == 5170)
                return -1;
            // ReceiveFile1 runs on its own thread, so this method returns the bound port
            // immediately.
            Thread t = new Thread(ReceiveFile1);
            t.Start();
            return listenport;
          
        }
    }
}
