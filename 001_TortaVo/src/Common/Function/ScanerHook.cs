using System;
using System.Text;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 扫描枪（键盘方式输入的条码枪、读卡器）监听。
    /// 扫描枪把条码当作一串很快的按键送入，以回车结束；按键间隔超过 MaxInterval 毫秒时视为手工输入，重新开始。
    /// 监听程序中所有窗口的按键消息，Start 开始，Stop 结束。
    /// </summary>
    public class ScanerHook : IMessageFilter
    {
        /// <summary>
        /// 扫描结果
        /// </summary>
        public class ScanerCodes
        {
            /// <summary>
            /// 扫描到的条码
            /// </summary>
            public string Result = "";
        }

        public delegate void ScanerDelegate(ScanerCodes codes);

        /// <summary>
        /// 扫描完成（收到回车）时发生
        /// </summary>
        public event ScanerDelegate ScanerEvent;

        private const int WM_CHAR = 0x0102;
        /// <summary>
        /// 扫描枪两次按键之间的最大间隔（毫秒）
        /// </summary>
        private const int MaxInterval = 50;

        private bool started = false;
        private StringBuilder buffer = new StringBuilder();
        private DateTime lastKeyTime = DateTime.MinValue;

        /// <summary>
        /// 开始监听
        /// </summary>
        public bool Start()
        {
            if (!started)
            {
                buffer.Length = 0;
                Application.AddMessageFilter(this);
                started = true;
            }
            return true;
        }

        /// <summary>
        /// 结束监听
        /// </summary>
        public bool Stop()
        {
            if (started)
            {
                Application.RemoveMessageFilter(this);
                started = false;
                buffer.Length = 0;
            }
            return true;
        }

        /// <summary>
        /// 按键消息不拦截，只记录
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_CHAR)
            {
                OnChar((char)m.WParam.ToInt64());
            }
            return false;
        }

        private void OnChar(char c)
        {
            DateTime now = DateTime.Now;
            if ((now - lastKeyTime).TotalMilliseconds > MaxInterval)
            {
                buffer.Length = 0;
            }
            lastKeyTime = now;
            if (c == '\r' || c == '\n')
            {
                string result = buffer.ToString();
                buffer.Length = 0;
                if (result.Length > 0 && ScanerEvent != null)
                {
                    ScanerCodes codes = new ScanerCodes();
                    codes.Result = result;
                    ScanerEvent(codes);
                }
            }
            else if (!char.IsControl(c))
            {
                buffer.Append(c);
            }
        }
    }
}
