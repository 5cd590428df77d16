using System;
using System.Threading;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 程序启动时的等待画面：在单独的线程中显示 Loading，主线程完成初始化后关闭
    /// </summary>
    public class LoadingHelper
    {
        private static readonly object locker = new object();
        private static Loading loadingForm = null;
        private static bool closed = false;

        /// <summary>
        /// 显示等待画面
        /// </summary>
        public static void ShowLoadingScreen()
        {
            lock (locker)
            {
                if (loadingForm != null)
                {
                    return;
                }
                closed = false;
            }
            Thread thread = new Thread(new ThreadStart(RunLoading));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private static void RunLoading()
        {
            Loading form = new Loading();
            lock (locker)
            {
                if (closed)
                {
                    form.Dispose();
                    return;
                }
                loadingForm = form;
            }
            // 画面显示前已经要求关闭时，显示后立即关闭
            form.Shown += delegate
            {
                lock (locker)
                {
                    if (closed)
                    {
                        form.Close();
                    }
                }
            };
            Application.Run(form);
            lock (locker)
            {
                loadingForm = null;
            }
        }

        /// <summary>
        /// 关闭等待画面（可多次调用）
        /// </summary>
        public static void CloseForm()
        {
            Loading form;
            lock (locker)
            {
                closed = true;
                form = loadingForm;
            }
            if (form == null)
            {
                return;
            }
            try
            {
                if (form.IsHandleCreated)
                {
                    form.BeginInvoke(new MethodInvoker(form.Close));
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
