/*
 * Looks up the code in ErrorType.errors and shows the matching text in a message box; a code with
 * no entry shows nothing.
 */
namespace TortaVo.Common.Function
{
    /// <summary>
    /// 错误代码的管理都将由此类处理
    /// </summary>
    public class ErrorManager
    {
        #region 静态方法集合
        /// <summary>
        /// 检测int值，根据不同的错误代码，弹出不同的错误类型说明
        /// </summary>
        /// <param name="errorCode">错误代码</param>
        public static void CheckError(int errorCode)
        {
            string message;

            if (ErrorType.errors.TryGetValue(errorCode, out message))
            {
                System.Windows.Forms.MessageBox.Show(message.ToString());
            }
        }
        #endregion
    }
}
