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
            // 画面在调用线程上创建：Mono 的 WindowsFormsSynchronizationContext 把 BackgroundWorker 等的完成通知都交给第一个创建控件的线程，须为主线程
            Loading form = new Loading();
            Thread thread = new Thread(delegate() { RunLoading(form); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private static void RunLoading(Loading form)
        {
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
