using System;
using System.Threading;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 后台工作的方法
    /// </summary>
    public delegate void WorkerHelperEventHandler();

    /// <summary>
    /// 在后台线程执行工作，完成后在控件的界面线程执行回调；可同时有多个工作
    /// </summary>
    public class WorkerHelper
    {
        private Control control;
        private bool isSync;

        /// <summary>
        /// 初始化：control 为回调所在界面线程的控件，isSync 为 true 时在当前线程直接执行
        /// </summary>
        public void Init(Control control, bool isSync)
        {
            this.control = control;
            this.isSync = isSync;
        }

        /// <summary>
        /// 执行 work，完成后在界面线程执行 callback（可为 null）；work 的异常在界面线程抛出
        /// </summary>
        public void ActionT(WorkerHelperEventHandler work, Delegate callback)
        {
            if (isSync)
            {
                work();
                if (callback != null)
                    callback.DynamicInvoke();
                return;
            }
            SynchronizationContext context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                SendOrPostCallback done = delegate
                {
                    if (control != null && control.IsDisposed)
                        return;
                    if (error != null)
                        throw new Exception(error.Message, error);
                    if (callback != null)
                        callback.DynamicInvoke();
                };
                if (context != null)
                    context.Post(done, null);
                else if (control != null && control.IsHandleCreated)
                    control.BeginInvoke(done, new object[] { null });
                else
                    done(null);
            });
        }
    }
}
