/*
 * Lets code written against ISynchronizeInvoke run delegates on the WPF dispatcher thread, either
 * synchronously through Invoke or queued through BeginInvoke and collected with EndInvoke.
 */
using QuareTix.Common.Helper;
using System;
using System.ComponentModel;
using System.Windows;

namespace BravoMex.PV.Main.MVVM.Helper
{
    public class SynchronizeInvokeImplementation : ISynchronizeInvoke
    {
        private readonly object _locker = new object();

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            var callBackResult = new SimpleAsyncResult();

            // Without Application.Current or its dispatcher nothing is queued and the returned
            // result stays incomplete.
            var dispatches = Application.Current?.Dispatcher?.InvokeAsync(() =>
            {
                try
                {
                    // The result or exception is stored before IsCompleted is set, since setting
                    // it releases EndInvoke's wait.
                    callBackResult.AsyncState = Invoke(method, args);
                }
                catch (Exception ex)
                {
                    callBackResult.Exception = ex;
                }

                callBackResult.IsCompleted = true;
            });

            return callBackResult;
        }

        public object EndInvoke(IAsyncResult result)
        {
            if (!result.IsCompleted)
                result.AsyncWaitHandle.WaitOne();

            // Reading AsyncState rethrows an exception caught while the delegate ran.
            return result.AsyncState;
        }

        public object Invoke(Delegate method, object[] args)
        {
            // Calls through one instance run one at a time, on the dispatcher thread when one exists.
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null && !dispatcher.CheckAccess())
                return dispatcher.Invoke<object>(() => Invoke(method, args));

            lock (_locker)
            {
                // DynamicInvoke wraps an exception thrown by the delegate in a
                // TargetInvocationException.
                return method.DynamicInvoke(args);
            }
        }

        public bool InvokeRequired
        {
            get
            {
                return !ThreadHelper.IsMainUIThread;
            }
        }
    }
}
