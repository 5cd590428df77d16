using System.Runtime.InteropServices;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 声明JD控件
    /// </summary>
   public class declareJD
    {
        /// <summary>
        /// 设置COM口
        /// </summary>
        /// <returns></returns>
        [DllImport("JD2000DLL.dll", EntryPoint = "SetPort")]
        public static extern bool SetPort();
        /// <summary>
        /// 搜索系统空闲COM口
        /// </summary>
        /// <param name="strPorts"></param>
        /// <returns></returns>
         [DllImport("JD2000DLL.dll", EntryPoint = "FindJDDevs", CallingConvention = CallingConvention.StdCall)]
        public static extern bool dllFindJDDevs(ref string strPorts); 

        #region  define constants here
        
         /// <summary>
         /// 线路状态
         /// </summary>
        public enum JDchanelStatus : int
        {
            /// <summary>
            /// 拨号音
            /// </summary>
            DialTone = 0,
            /// <summary>
           /// 杂音
            /// </summary>
            Other = 255
        }
        /// <summary>
        /// 枚举
        /// </summary>
        public enum JDSetChanelStatus : int
        {
            /// <summary>
            /// 挂机
            /// </summary>
            HandUp = 0,
            /// <summary>
            /// 摘机
            /// </summary>
            HandOn = 1
        }
        #endregion
         /// <summary>
         /// 设定完COM口
         /// </summary>
         /// <returns></returns>
         [DllImport("JD2000DLL.dll", EntryPoint = "OpenDevice", CharSet = CharSet.Auto)]
         private static extern int dllOpenDevice();
         public static int OpenDevice() { try { return dllOpenDevice(); } catch (System.DllNotFoundException) { return 0; } }
         /// <summary>
        /// 关闭电话机
         /// </summary>
        /// <returns></returns>
         [DllImport("JD2000DLL.dll", EntryPoint = "Closedev", CharSet = CharSet.Auto)]
         public static extern int Closedev();


        /// <summary>
         /// 回调函数
        /// </summary>
        /// <param name="TeleNo"></param>
        /// <param name="time"></param>
        /// <param name="DevID"></param>
        /// <returns></returns>
        public delegate int funcTelReadNo(string TeleNo, string time, string DevID); //方法中是这种参数

        /// <summary>
        /// 设置回调函数
        /// </summary>
        /// <param name="CID"></param>
        [DllImport("JD2000DLL.dll", EntryPoint = "SetReadNo")]
        private static extern int SetReadNo(funcTelReadNo CID);
        public static int dllSetReadNo(funcTelReadNo CID) { try { return SetReadNo(CID); } catch (System.DllNotFoundException) { return 0; } }
        /// <summary>
        ///按键回调函数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="devid"></param>
        public delegate void JDOnKeyPress(string key, string devid);
        /// <summary>
        /// 设置回调函数
        /// </summary>
        /// <param name="GetKeyPress"></param>
        [DllImport("JD2000DLL.dll", EntryPoint = "SetKeyPress", CallingConvention = CallingConvention.StdCall)]
        private static extern void SetKeyPress(JDOnKeyPress GetKeyPress);
        public static void dllOnKeyPress(JDOnKeyPress GetKeyPress) { try { SetKeyPress(GetKeyPress); } catch (System.DllNotFoundException) { } }

        /// <summary>
        /// 设置线路状态
        /// </summary>
        /// <param name="chanl"></param>
        /// <returns></returns>
        [DllImport("JD2000DLL.dll", EntryPoint = "LineStatusChanl", CharSet = CharSet.Auto)]
        public static extern int LineStatusChanl(int chanl);

        /// <summary>
        ///设置摘机状态
        /// </summary>
        /// <param name="ishandup"></param>
        /// <param name="chanl"></param>
        /// <returns></returns>
        [DllImport("JD2000DLL.dll", EntryPoint = "SetHandup", CharSet = CharSet.Auto)]
        public static extern int SetHandup(int ishandup, int chanl);
        /// <summary>
        ///拨打电话
        /// </summary>
        /// <param name="TelNo"></param>
        /// <param name="Chanl"></param>
        /// <returns></returns>
        [DllImport("JD2000DLL.dll", EntryPoint = "DialupChanl")]
        public static extern int DialupChanl(string TelNo, int Chanl);
    }
}
