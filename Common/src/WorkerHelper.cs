/*
 * Runs a work delegate and then an optional callback. They run at once on the calling thread, are
 * posted to the caller's synchronization context, or are queued on the control's message loop.
 * Init stores the control and the mode that every later ActionT call on the instance uses.
 */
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
    /// 把工作与回调投递到控件的界面线程依次执行（Windows Forms 的控件只能在其界面线程访问）；可同时有多个工作
    /// </summary>
    public class WorkerHelper
    {
        private Control control;
        private bool isSync;

        /// <summary>
        /// 初始化：control 为回调所在界面线程的控件，isSync 为 true 时在当前线程立即执行
        /// </summary>
        public void Init(Control control, bool isSync)
        {
            this.control = control;
            this.isSync = isSync;
        }

        /// <summary>
        /// 投递到界面线程：先执行 work，再执行 callback（可为 null）；work 的异常在界面线程抛出
        /// </summary>
        public void ActionT(WorkerHelperEventHandler work, Delegate callback)
        {
            // The context is captured on the calling thread; on a Windows Forms UI thread Post
            // queues run back onto that same thread.
            SynchronizationContext context = SynchronizationContext.Current;
            SendOrPostCallback run = delegate
            {
                // If the control is disposed before the queued delegate runs, both the work and
                // the callback are skipped.
                if (control != null && control.IsDisposed)
                    return;
                work();
                if (callback != null)
                    callback.DynamicInvoke();
            };
            // Choice order: the sync flag first, then a captured context, then the control's
            // BeginInvoke once its handle exists; otherwise run executes inline.
            if (!isSync && context != null)
                context.Post(run, null);
            else if (!isSync && control != null && control.IsHandleCreated)
                control.BeginInvoke(run, new object[] { null });
            else
                run(null);
        }
    }
}
