using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 系统热键的注册，热键按下时窗口收到 WM_HOTKEY(0x0312) 消息
    /// </summary>
    public class HotKey
    {
        /// <summary>
        /// 热键的组合键
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        [DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        private static extern bool NativeRegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        /// <summary>
        /// 只有 Windows 提供系统热键
        /// </summary>
        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>
        /// 注册热键
        /// </summary>
        /// <param name="hWnd">接收 WM_HOTKEY 的窗口句柄</param>
        /// <param name="id">热键编号</param>
        /// <param name="fsModifiers">组合键</param>
        /// <param name="vk">按键</param>
        /// <returns>是否注册成功</returns>
        public static bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk)
        {
            if (!IsWindows)
            {
                return false;
            }
            return NativeRegisterHotKey(hWnd, id, fsModifiers, vk);
        }
    }
}
