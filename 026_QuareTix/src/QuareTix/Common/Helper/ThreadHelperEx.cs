/*
 * Delivers event notifications to subscribers on the thread that owns them, and sends a faulted
 * task's exception to the main thread. OnMainStart has to run first on the main thread: it names
 * the thread if unnamed and records its managed id and WPF Dispatcher, which IsMainUIThread and
 * ThrowOnUiThreadIfFaulted read. The Invoke variants split a multicast handler into single
 * delegates. Each delegate whose target is an ISynchronizeInvoke that needs marshalling runs
 * through BeginInvoke plus EndInvoke; the rest are called directly. The BeginInvoke variants queue
 * each delegate without waiting. One failing subscriber is logged and does not stop the others.
 */
namespace QuareTix.Common.Helper
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using QuareTix.Common.Logger;

    public class ThreadHelperEx
    {
    }

    public static class ThreadHelper
    {
        /// <summary>
        /// Zero until OnMainStart runs; managed thread ids are positive, so IsMainUIThread stays
        /// false before that.
        /// </summary>
        private static int mainThreadID;
        /// <summary>
        /// Dispatcher of the thread that called OnMainStart; it is read only by
        /// ThrowOnUiThreadIfFaulted and is null until OnMainStart runs.
        /// </summary>
        private static Dispatcher mainDispatcher;
        private static IAlsavexLogger _logger;
        /// <summary>
        /// Created on first use and cached; ThreadHelperEx serves as the type argument because a
        /// static class such as ThreadHelper cannot be one.
        /// </summary>
        private static IAlsavexLogger logger => _logger ?? (_logger = AlsavexLoggingConfiguration.GetLogger<ThreadHelperEx>());

        public static void OnMainStart(string mainThreadName)
        {
            // Only an unnamed thread is named, because on .NET Framework a thread's Name can be
            // set once and a second assignment throws.
            if (System.Threading.Thread.CurrentThread.Name == null)
                System.Threading.Thread.CurrentThread.Name = mainThreadName;
            mainThreadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // CurrentDispatcher creates a Dispatcher for this thread if it does not have one yet.
            mainDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        }

        public static bool IsMainUIThread { get => mainThreadID == Thread.CurrentThread.ManagedThreadId; }

        /// <summary>
        /// Wrapper for event handler for run on UI Thread
        /// </summary>
        public static void InvokeEventHandlerOnUIMainThread(EventHandler evtHandler, object sender, EventArgs evtArgs)
        {
            if (evtHandler != null)
            {
                List<Exception> exceptions = null;
                // Handling each subscriber separately lets every target be checked on its own; a
                // single multicast call would run all of them on the caller's thread and stop at
                // the first exception.
                Delegate[] delegateList = evtHandler.GetInvocationList();
                for (int n = 0; n < delegateList.Length; ++n)
                {
                    var evtDelegate = delegateList[n];
                    try
                    {
                        // Only targets that implement ISynchronizeInvoke, such as Windows Forms
                        // controls, are marshalled; static handlers have a null Target and are
                        // called directly.
                        var dispatcher = evtDelegate.Target as System.ComponentModel.ISynchronizeInvoke;
                        if (dispatcher != null && dispatcher.InvokeRequired)
                        {
                            // DynamicInvoke spreads this array into the (sender, e) parameters.
                            var args = new object[] { sender, evtArgs };
                            IAsyncResult result = dispatcher.BeginInvoke((Delegate)(new MethodInvoker(
                                                    () =>
                                                    {
                                                        try
                                                        {
                                                            // DynamicInvoke wraps any exception from the handler
                                                            // in a TargetInvocationException, so the catch
                                                            // records the InnerException.
                                                            evtDelegate.DynamicInvoke(args);
                                                        }
                                                        catch (TargetInvocationException ex)
                                                        {
                                                            logger?.Error("InvokeEventHandlerOnUIMainThread", ex);
                                                            // The list is shared between this lambda and the
                                                            // enclosing method and is created only on the first
                                                            // failure, so it stays null when all handlers
                                                            // succeed.
                                                            if (exceptions == null)
                                                                exceptions = new List<Exception>();
                                                            exceptions?.Add(ex.InnerException);
                                                        }
                                                    }
                                                )), null);
                            // EndInvoke blocks until the owning thread has run the lambda, which
                            // makes delivery synchronous and the list complete before the check
                            // below.
                            dispatcher.EndInvoke(result);
                        }
                        else
                        {
                            ((EventHandler)evtDelegate)(sender, evtArgs);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures of direct calls or of marshalling itself are only logged as
                        // warnings; they are not added to the list and are not rethrown.
                        logger?.Warn("InvokeEventHandlerOnUIMainThread", ex);
                    }
                }

                // Example: with three subscribers, where two controls' handlers throw and one
                // direct handler throws, the AggregateException holds the two marshalled
                // exceptions, and the direct one is only logged.
                if (exceptions?.Any() == true)
                    throw new AggregateException("InvokeEventHandlerOnUIMainThread", exceptions);
            }
        }

        /// <summary>
        /// Wrapper for generic event handler for run on UI Thread
        /// </summary>
        public static void InvokeEventHandlerOnUIMainThread<T>(EventHandler<T> evtHandler, object sender, T evtArgs)
        {
            // Same flow as the EventHandler overload; only the delegate type used for the direct
            // call differs.
            if (evtHandler != null)
            {
                List<Exception> exceptions = null;
                Delegate[] delegateList = evtHandler.GetInvocationList();
                for (int n = 0; n < delegateList.Length; ++n)
                {
                    var evtDelegate = delegateList[n];
                    try
                    {
                        var dispatcher = evtDelegate.Target as System.ComponentModel.ISynchronizeInvoke;
                        if (dispatcher != null && dispatcher.InvokeRequired)
                        {
                            var args = new object[] { sender, evtArgs };
                            IAsyncResult result = dispatcher.BeginInvoke((Delegate)(new MethodInvoker(
                                                    () =>
                                                    {
                                                        try
                                                        {
                                                            evtDelegate.DynamicInvoke(args);
                                                        }
                                                        catch (TargetInvocationException ex)
                                                        {
                                                            logger?.Error("InvokeEventHandlerOnUIMainThread", ex);
                                                            if (exceptions == null)
                                                                exceptions = new List<Exception>();
                                                            exceptions?.Add(ex.InnerException);
                                                        }
                                                    }
                                                )), null);
                            dispatcher.EndInvoke(result);
                        }
                        else
                        {
                            ((EventHandler<T>)evtDelegate)(sender, evtArgs);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger?.Warn("InvokeEventHandlerOnUIMainThread", ex);
                    }
                }

                // As in the non-generic overload, only exceptions from marshalled handlers are
                // aggregated, and they are thrown once every subscriber has run.
                if (exceptions?.Any() == true)
                    throw new AggregateException("InvokeEventHandlerOnUIMainThread", exceptions);
            }
        }

        /// <summary>
        /// Wrapper for event handler for run on UI Thread async
        /// </summary>
        public static void BeginInvokeEventHandlerOnUIMainThread(EventHandler evtHandler, object sender, EventArgs evtArgs)
        {
            if (evtHandler != null)
            {
                Delegate[] delegateList = evtHandler.GetInvocationList();
                for (int n = 0; n < delegateList.Length; ++n)
                {
                    var evtDelegate = delegateList[n];
                    try
                    {
                        var dispatcher = evtDelegate.Target as System.ComponentModel.ISynchronizeInvoke;
                        // Unlike the synchronous variant, InvokeRequired is not checked, so even
                        // on the owning thread the handler is queued and runs later rather than
                        // inline.
                        if (dispatcher != null)
                        {
                            var args = new object[] { sender, evtArgs };
                            // The IAsyncResult is discarded; the caller never waits and never sees
                            // handler exceptions.
                            dispatcher.BeginInvoke((Delegate)(new MethodInvoker(
                                                    () =>
                                                    {
                                                        try
                                                        {
                                                            evtDelegate.DynamicInvoke(args);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Handler exceptions, wrapped by DynamicInvoke, are
                                                            // logged as errors because no caller is waiting for
                                                            // them.
                                                            logger?.Error("InvokeEventHandlerOnUIMainThread", ex);
                                                        }
                                                    }
                                                )), null);
                        }
                        else
                        {
                            ((EventHandler)evtDelegate).BeginInvoke(sender, evtArgs, null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches failures to queue a call; delegate BeginInvoke runs the handler
                        // on a thread-pool thread under .NET Framework and throws
                        // PlatformNotSupportedException on .NET Core.
                        logger?.Warn("InvokeEventHandlerOnUIMainThread", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Wrapper for generic event handler for run on UI Thread async
        /// </summary>
        public static void BeginInvokeEventHandlerOnUIMainThread<T>(EventHandler<T> evtHandler, object sender, T evtArgs)
        {
            if (evtHandler != null)
            {
                // Same flow as the EventHandler overload of BeginInvokeEventHandlerOnUIMainThread,
                // with EventHandler<T> for the thread-pool call.
                Delegate[] delegateList = evtHandler.GetInvocationList();
                for (int n = 0; n < delegateList.Length; ++n)
                {
                    var evtDelegate = delegateList[n];
                    try
                    {
                        var dispatcher = evtDelegate.Target as System.ComponentModel.ISynchronizeInvoke;

                        if (dispatcher != null)
                        {
                            var args = new object[] { sender, evtArgs };
                            dispatcher.BeginInvoke((Delegate)(new MethodInvoker(
                                                             () =>
                                                             {
                                                                 try
                                                                 {
                                                                     evtDelegate.DynamicInvoke(args);
                                                                 }
                                                                 catch (Exception ex)
                                                                 {
                                                                     logger?.Error("InvokeEventHandlerOnUIMainThread", ex);
                                                                 }
                                                             }
                                                         )), null);
                        }
                        else
                        {
                            ((EventHandler<T>)evtDelegate).BeginInvoke(sender, evtArgs, null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger?.Warn("InvokeEventHandlerOnUIMainThread", ex);
                    }
                }
            }
        }

        /// <summary>
        /// The continuation runs on the default scheduler only when the task faults. It posts a
        /// rethrow of the first inner exception to the main Dispatcher, so the error surfaces there
        /// as an unhandled exception, and any further inner exceptions are dropped.
        /// </summary>
        public static void ThrowOnUiThreadIfFaulted(this Task task)
        {
            // Use OnlyOnFaulted then filter by IsFaulted property to throw exception on UI Thread.
            task.ContinueWith(faultedTask =>
            {
                if (faultedTask.IsFaulted && faultedTask.Exception != null)
                {
                    // mainDispatcher is set by OnMainStart, which therefore has to run before any
                    // task reaches this point.
                    mainDispatcher.BeginInvoke((Action)(() =>
                    {
                        // Rethrow has to be done on same thread as the awaiter to preserve stack trace.
                        ExceptionDispatchInfo.Capture(faultedTask.Exception.InnerExceptions.First()).Throw();
                    }));
                }
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default);
        }

    }
}
