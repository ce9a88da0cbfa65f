/*
 * Runs a delegate on a thread-pool task while the calling thread blocks until it finishes, showing
 * a modal progress window when the caller is the main UI thread. Each DoWork overload builds a
 * worker from the settings, stores the delegate and an optional cancellation source, and wraps the
 * call in an unstarted task. It then starts the task, waits, clears the state and rethrows the
 * task's first exception with its original stack. On the UI thread a continuation on the UI
 * context does the window cleanup, and a static per-window reference count separates outer calls
 * from nested ones, which only pump messages.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Common.GUI.Forms;
using QuareTix.Common.Helper;
using System.Reflection;
using BravoMex.Infrastructure.Common.Helper;
using QuareTix.Common.Logger;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Threading;
using System.Timers;
using System.Linq;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace BravoMex.Infrastructure.Common.GUI.Helper
{
    /// <summary>
    /// Settings for UIBackgroundWorker.
    /// </summary>
    public class UIBackgroundWorkerSettings
    {
        /// <summary>
        /// A null window throws at once; callers without their own window use the caption
        /// constructor, which leaves ProgressWindow null and makes the worker create its own form.
        /// </summary>
        public UIBackgroundWorkerSettings(IUIBackgroundWorkerProgressWindow backgroundWorkerProgressWindow, IWin32Window progressWindowOwner = null, IUIBackgroundWorkerProgressReporter progressReporter = null, short showWindowDelayInMs = 0)
            : this(showWindowDelayInMs, progressWindowOwner, progressReporter)
        {
            ProgressWindow = backgroundWorkerProgressWindow ?? throw new ArgumentNullException($"Please provide '{nameof(UIBackgroundWorker)}.{nameof(backgroundWorkerProgressWindow)}' or use construotor with 'captionForBuildInProgressWindow' parameter.");
        }

        public UIBackgroundWorkerSettings(string captionForBuildInProgressWindow, IWin32Window progressWindowOwner = null, IUIBackgroundWorkerProgressReporter progressReporter = null, short showWindowDelayInMs = 0)
            : this(showWindowDelayInMs, progressWindowOwner, progressReporter)
        {
            CaptionForBuildInProgressWindow = captionForBuildInProgressWindow;
        }

        private UIBackgroundWorkerSettings(short showWindowDelayInMs, IWin32Window progressWindowOwner, IUIBackgroundWorkerProgressReporter progressReporter)
        {
            ProgressWindowOwner = progressWindowOwner;
            ProgressReporter = progressReporter;
            ShowProgressWindowDelayInMs = showWindowDelayInMs;
        }

        public IUIBackgroundWorkerProgressWindow ProgressWindow { get; }
        public string CaptionForBuildInProgressWindow { get; }
        public IWin32Window ProgressWindowOwner { get; set; }
        public IUIBackgroundWorkerProgressReporter ProgressReporter { get; set; }

        private short _showProgressWindowDelayInMs;
        public short ShowProgressWindowDelayInMs
        {
            get { return _showProgressWindowDelayInMs; }
            // E.g. 3500 is stored as 2000, while 1500 stays 1500.
            set
            {
                // max. ShowProgressWindowDelayInMs = 2000 ms (2 sek.)
                _showProgressWindowDelayInMs = Math.Min(value, (short)2000);
            }
        }
    }

    public class AlsavexWindowHelper
    {
        /// <summary>
        /// Prefers the active Windows Forms form, then the single active WPF window wrapped as an
        /// IWin32Window, then the first open form; returns null when none of these exists.
        /// </summary>
        public static IWin32Window GetActiveWindowOrForm()
        {
            IWin32Window activeWindow = Form.ActiveForm;
            if (activeWindow == null)
            {
                System.Windows.Window activeWpfWindow = System.Windows.Application.Current?.Windows.OfType<System.Windows.Window>().SingleOrDefault(w => w.IsActive);
                if (activeWpfWindow != null)
                    activeWindow = new WindowIWin32WindowWrapper(activeWpfWindow);
            }
            return activeWindow ?? Application.OpenForms.Cast<Form>().FirstOrDefault();
        }
    }

    //https://blog.scottlogic.com/2013/03/05/makeshift-iwin32window-for-wpf-windows.html
    public class WindowIWin32WindowWrapper : IWin32Window
    {
        private readonly IntPtr _handle;

        public WindowIWin32WindowWrapper(System.Windows.Window window)
        {
            // The handle is read once here; WindowInteropHelper yields IntPtr.Zero for a window
            // whose native handle has not been created yet.
            _handle = new System.Windows.Interop.WindowInteropHelper(window).Handle;
        }

        public System.IntPtr Handle
        {
            get { return _handle; }
        }
    }

    /// <summary>
    /// Serves to synchronously execute an action or function on a background thread using Task.Run(), optionally, in the main STA thread. 
    /// During its execution, a build in progress window is displayed.
    /// </summary>
    public partial class UIBackgroundWorker : IUIBackgroundWorkerContext
    {
        /// <summary>
        /// True when no progress window was supplied, so the worker creates, closes and disposes
        /// its own form.
        /// </summary>
        private readonly bool _usedBuildInWindow;
        private readonly string _captionForBuildInProgressWindow;
        private IUIBackgroundWorkerProgressWindow _progressWindow;
        private Form _buildInProgressWindow;
        private IUIBackgroundWorkerProgressReporter _progressReporter;
        private readonly IWin32Window _progressWindowOwner;
        private UIBackgroundWorkerLogger _logger;
        /// <summary>
        /// Opacity and ShowInTaskbar as they were before a delayed show made the window invisible;
        /// restored by the timer and by cleanup.
        /// </summary>
        private double _buildInProgressWindow_Opacity;
        private bool _buildInProgressWindow_ShowInTaskbar;

        private System.Timers.Timer _buildInProgressWindow_TimerToMakeWindowVisible;
        private Delegate _workDelegate;

        /// <summary>
        /// Set when DoWork is called on the main UI thread; selects the path with the window, the
        /// UI-context continuation and message pumping.
        /// </summary>
        private bool _isStaThreadRequired;

        // bei Ausführung im Main-UI-Thread:
        private int _workAsyncReentrancyLevel;
        /// <summary>
        /// Set by the UI-thread continuation after cleanup; lets a call whose task finished before
        /// the window was shown wait for that cleanup.
        /// </summary>
        private ManualResetEventSlim _workerIsDoneEvent;
        /// <summary>
        /// Set by the window's Shown event; with no show delay the worker waits on it before
        /// running the delegate.
        /// </summary>
        private ManualResetEventSlim _buildInProgressWindowIsShownDoneEvent;
        private CancellationTokenSource _cancellationTokenSource;

        private short _showProgressWindowDelayInMs;

        private static int _instanceCount;


        #region Static-Stuff for find existing build in progress window

        // Key: Handle of progress window owner
        // Value: Ref Counter
        //
        private static readonly Dictionary<IntPtr, int> BuildInProgressWindowsInUse = new Dictionary<IntPtr, int>();

        /// <summary>
        /// Returns the count after the increment: 1 for the first registration of a handle, 2 for a
        /// nested call using the same window, and so on. Both this and the removal run on the
        /// window's UI thread.
        /// </summary>
        private int AddWindowToDictOfWindowsInUse(IntPtr ownerWindowHandle)
        {
            int refCounter = 1;
            if (!BuildInProgressWindowsInUse.ContainsKey(ownerWindowHandle))
            {
                BuildInProgressWindowsInUse.Add(ownerWindowHandle, 1);
            }
            else
            {
                refCounter = ++BuildInProgressWindowsInUse[ownerWindowHandle];
            }

            return refCounter;
        }

        /// <summary>
        /// Returns 0 without changes for an unknown handle; otherwise decrements and drops the
        /// entry at 0, so no handle stays in the dictionary with a count of 0.
        /// </summary>
        private int RemoveWindowFromDictOfWindowsInUse(IntPtr ownerWindowHandle)
        {
            if (!BuildInProgressWindowsInUse.ContainsKey(ownerWindowHandle) || BuildInProgressWindowsInUse[ownerWindowHandle] == 0)
                return 0;

            int refCounter = --BuildInProgressWindowsInUse[ownerWindowHandle];
            if (refCounter == 0)
            {
                BuildInProgressWindowsInUse.Remove(ownerWindowHandle);
            }

            return refCounter;
        }

        #endregion


        /// <summary>
        /// A new worker, and with it a new logger, is created for every DoWork call.
        /// </summary>
        private UIBackgroundWorker()
        {
            _logger = UIBackgroundWorkerLogger.Create();
        }

        ~UIBackgroundWorker()
        {
        }

        private UIBackgroundWorker(UIBackgroundWorkerSettings settings) : this()
        {
            _progressWindow = settings.ProgressWindow;
            _progressWindowOwner = settings.ProgressWindowOwner;
            // When no window is supplied, the built-in form is used, and it takes its caption from
            // the settings.
            _usedBuildInWindow = _progressWindow == null;

            _progressReporter = settings.ProgressReporter;
            _captionForBuildInProgressWindow = settings.CaptionForBuildInProgressWindow;

            // Already capped at 2000 ms by the settings setter.
            _showProgressWindowDelayInMs = settings.ShowProgressWindowDelayInMs;
        }


        #region UIBackgroundWorker

        /// <summary>
        /// Runs the workAction on a background thread with Task.Run(). For progess informations, progressWindow is used. 
        /// When the work is done the progressWindow closed.
        /// </summary>
        /// <param name="settings">The settings with the progress window to use, or a caption for a build in progress window.</param>
        /// <param name="workAction">The (long running) action to perform on a background thread.</param>
        public static void DoWork(UIBackgroundWorkerSettings settings, Action workAction)
        {
            new UIBackgroundWorker(settings).DoWorkInternal(workAction, hasCancellationToken: false);
        }

        public static void DoWork(UIBackgroundWorkerSettings settings, Action<CancellationToken> workAction)
        {
            // hasCancellationToken true makes the worker create a cancellation source whose token
            // is passed as the delegate's only argument.
            new UIBackgroundWorker(settings).DoWorkInternal(workAction, hasCancellationToken: true);
        }

        /// <summary>
        /// Runs the workFunction on a background thread with Task.Run(). For progess informations, progressWindow is used. 
        /// When the work is done the progressWindow closed.
        /// </summary>
        /// <param name="settings">The settings with the progress window to use, or a caption for a build in progress window.</param>
        /// <param name="workFunction">The (long running) function to perform on a background thread.</param>
        /// <returns>The result value of the workFunction.</returns>
        public static TResult DoWork<TResult>(UIBackgroundWorkerSettings settings, Func<TResult> workFunction)
        {
            return new UIBackgroundWorker(settings).DoWorkInternal<TResult>(workFunction, hasCancellationToken: false);
        }

        public static TResult DoWork<TResult>(UIBackgroundWorkerSettings settings, Func<CancellationToken, TResult> workFunction)
        {
            return new UIBackgroundWorker(settings).DoWorkInternal<TResult>(workFunction, hasCancellationToken: true);
        }

        private void DoWorkInternal(Delegate action, bool hasCancellationToken)
        {
            // The task is created but not started; StartAndWaitInternal(Task) decides how it is
            // started and waited for.
            Task task = new Task(() => { this.WorkFunctionInternal(); });
            // Must run before the task starts: it records the thread kind, the delegate and the
            // cancellation source that WorkFunctionInternal reads.
            StartAndWaitInternal(action, hasCancellationToken);
            StartAndWaitInternal(task);
            // Clears per-call state, then rethrows the first exception of a faulted task, so the
            // caller sees the delegate's own exception rather than an AggregateException.
            DisposeAfterStartAndWaitInternal(task);
            task.Dispose();
        }

        private TResult DoWorkInternal<TResult>(Delegate func, bool hasCancellationToken)
        {
            Task<TResult> task = new Task<TResult>(() => { return this.WorkFunctionInternal<TResult>(); });
            StartAndWaitInternal(func, hasCancellationToken);
            StartAndWaitInternal(task);
            DisposeAfterStartAndWaitInternal(task);
            task.Dispose();
            // Da .Result = Alle Ausnahme die in diesem Task aufgetreten sind, werden in den AggregateException-Wrapper verpackt.
            //  => Ausnahme dieser Methode werden daher auch wieder entpackt.
            return task.Result;
        }

        private void StartAndWaitInternal(Delegate workAction, bool hasCancellationToken)
        {
            // Captured on the calling thread; every later decision about the window and the kind
            // of waiting depends on this value.
            _isStaThreadRequired = ThreadHelper.IsMainUIThread;

            _workDelegate = workAction;
            if (_isStaThreadRequired)
            {
                // Only the UI-thread path needs this event, because only there does a UI-context
                // continuation do cleanup that the caller must wait for.
                _workerIsDoneEvent = new ManualResetEventSlim(false);
            }
            if (hasCancellationToken)
                _cancellationTokenSource = new CancellationTokenSource();
        }

        private void DisposeAfterStartAndWaitInternal(Task task)
        {
            // Runs after the wait has returned, whether the task succeeded or failed, so the event
            // and cancellation source are released before any rethrow.
            _workerIsDoneEvent?.Dispose();
            _workerIsDoneEvent = null;
            _workDelegate = null;
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;

            if (task.IsFaulted && task.Exception != null)
                HandleInternalException(task.Exception);
        }

        /// <summary>
        /// Wenn die UIBackgroundWorkerAction über einen CancellationToken verfügt, kann die Action auch innerhalb der Action von außen abgebrochen werden.
        /// </summary>
        public void CancelWorker()
        {
            // Does nothing when the delegate was given no token; otherwise the delegate sees the
            // cancellation only where it checks its token.
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Starts the task and waits until it is done. In the main UI thread the progress window is shown meanwhile.
        /// </summary>
        /// <param name="task"></param>
        private void StartAndWaitInternal(Task task)
        {
            if (_isStaThreadRequired)
            {
                // Erstellt bzw. bereitet das ProgressWindow vor.
                PrepareBackgroundWorkAndLogIt();

                // Called on the UI thread here, so the continuation below runs cleanup on that
                // thread's context.
                TaskScheduler syncScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                //Wenn die background-Aktion beendet wurde, dann wird das ProgessWindow geschlossen und zwar im MainWindow-Thread (syncScheduler).
                task.ContinueWith(antecedentTask => { this.CleanupBackgroundWork(); this._workerIsDoneEvent?.Set(); }, CancellationToken.None, TaskContinuationOptions.HideScheduler, syncScheduler);
            }

            // Always starts on the thread pool, so the delegate never runs on the UI thread even
            // when called from it.
            task.Start(TaskScheduler.Default);

            if (_isStaThreadRequired)
            {
                // nur im ersten (nicht verschachtelten) Aufruf
                if (_workAsyncReentrancyLevel == 1)
                {
                    // kurz (max. 500 ms) auf das Ende des Tasks warten
                    if (_showProgressWindowDelayInMs != 0)
                    {
                        // Waits at most 500 ms here, and the timer below covers the rest of a
                        // longer delay. E.g. a delay of 300 waits 300 ms, and a delay of 1500
                        // waits 500 ms.
                        short waitTimeInMs = _showProgressWindowDelayInMs;
                        if (_showProgressWindowDelayInMs > 500)
                        {
                            waitTimeInMs = 500;
                        }
                        // A faulted task counts as completed; its exception is not raised here but
                        // rethrown after cleanup.
                        WaitForASyncTaskWait(task, waitTimeInMs);
                    }

                    if (task.IsCompleted)
                    {
                        // Build In Wait-Fenster wird GAR NICHT angezeigt, da das BackgroundWork bereits beendet ist
                        // => es wird nur noch gewartet, bis das Aufräumen im UI-Thread erledigt ist
                        DispatcherFrame frame = new DispatcherFrame();
                        // Blocking the UI thread here would stop the cleanup continuation from
                        // running, so a nested dispatcher frame pumps messages until a pool thread
                        // sees the done event and ends the frame.
                        Task.Run(() =>
                        {
                            _workerIsDoneEvent.Wait();
                            frame.Continue = false;
                        });
                        Dispatcher.PushFrame(frame);
                        return;
                    }

                    // Leichte Verzögerung der Anzeige des build-in Fensters (so dass Anzeige wieder unnötig ist, falls es schnell wieder abgearbeitet wird)
                    if (_showProgressWindowDelayInMs > 500)
                    {
                        // The dialog is shown invisibly and kept out of the taskbar. E.g. with a
                        // delay of 1500, after the 500 ms wait the timer gets 1000 ms before
                        // making it visible.
                        _buildInProgressWindow.Opacity = 0;
                        _buildInProgressWindow.ShowInTaskbar = false;

                        _buildInProgressWindow_TimerToMakeWindowVisible.Interval = _showProgressWindowDelayInMs - 500;
                        _buildInProgressWindow_TimerToMakeWindowVisible.Start();
                    }

                    // Falls back to the active window or form when no owner was set.
                    IWin32Window owner = _progressWindowOwner ?? AlsavexWindowHelper.GetActiveWindowOrForm();
                    // Blocks in a modal message loop; the cleanup continuation runs inside it and
                    // hides the form, which makes ShowDialog return.
                    _buildInProgressWindow.ShowDialog(owner);
                    return;
                }

                // bei verschachtelten Aufrufen wird im UI-Thread bis zum Ende des Tasks gewartet
                WaitForTaskMethodInvoke(task);
                return;
            }

            // Off the UI thread, a plain blocking wait without a timeout; this path has no window,
            // no continuation and no progress handler.
            WaitForASyncTaskWait(task, -1);
        }

        private object WorkFunctionInternal()
        {
            // Only used to name the delegate's method in log messages.
            string _completeFunc = _workDelegate.Method.Name;

            // True only for the outermost UI-thread call; nested calls and non-UI calls skip the
            // Shown wait and the progress handler.
            bool isSTASynchedInChildTask = _isStaThreadRequired && _workAsyncReentrancyLevel == 1;

            if (isSTASynchedInChildTask)
            {
                // Warte (max. 5 s), bis das Progress-Window angezeigt wird.
                if (_showProgressWindowDelayInMs == 0)
                {
                    // Lets the window appear before work and progress updates start, and after 5 s
                    // the work goes ahead anyway. With a delay set, the window may never be shown,
                    // so there is no wait.
                    _buildInProgressWindowIsShownDoneEvent.Wait(5000);
                }

                // Attached on the worker thread and removed in finally, so progress events reach
                // the window only while the delegate runs.
                AddBackroundReportProgressHandler();
            }

            try
            {
                if (_cancellationTokenSource != null)
                    return _workDelegate.Method.Invoke(_workDelegate.Target, new object[] { _cancellationTokenSource.Token });

                return _workDelegate.Method.Invoke(_workDelegate.Target, null);
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException tie && tie.InnerException != null)
                {
                    // Cancellation is logged as information and other failures as errors; both are
                    // rethrown with their original stack.
                    if (tie.InnerException is OperationCanceledException)
                    {
                        AlsavexLoggingConfiguration.GetLogger<UIBackgroundWorker>()?.Info("Info: Action was cancelled.");
                    }
                    else
                    {
                        AlsavexLoggingConfiguration.GetLogger<UIBackgroundWorker>()?.Error("Error in BackgroundWorker-Action: " + _completeFunc, tie.InnerException);
                    }
                    // https://stackoverflow.com/a/26438334
                    ExceptionDispatchInfo.Capture(tie.InnerException).Throw();
                }

                // Reached for failures of the reflective call itself, e.g. a parameter count
                // mismatch; these are rethrown unchanged.
                AlsavexLoggingConfiguration.GetLogger<UIBackgroundWorker>()?.Error("Error while executing BackgroundWorker-Action: " + _completeFunc, ex);
                throw;
            }
            finally
            {
                if (isSTASynchedInChildTask)
                {
                    RemoveBackcroundReportProgressHandler();
                }
            }
        }

        private TResult WorkFunctionInternal<TResult>()
        {
            // For Func delegates the boxed return value is cast back, e.g. an int result arrives
            // boxed as object and is unboxed here.
            return (TResult)WorkFunctionInternal();
        }

        /// <summary>
        /// A timeout of -1 waits without limit. When a timeout elapses the method just returns, and
        /// the caller checks task.IsCompleted.
        /// </summary>
        private static void WaitForASyncTaskWait(Task task, int millisecondsTimeout)
        {
            try
            {
                task.Wait(millisecondsTimeout);
            }
            catch (AggregateException)
            {
                // Ausnahmen des Tasks werden in DisposeAfterStartAndWaitInternal weitergereicht
            }
        }

        // Rethrow InternalException  und extrahiere Ausnahme aus Aggregate-Exception
        // StackTrace bleibt erhalten.
        private static void HandleInternalException(Exception exc)
        {
            // Only the first inner exception is rethrown; any further ones are not passed on.
            if (exc is AggregateException aggEx)
            {
                if (aggEx.InnerExceptions.Any())
                    exc = aggEx.InnerExceptions.First();
            }
            else if (exc == null)
            {
                // Capture rejects null, so a substitute exception is thrown instead.
                exc = new Exception("UIBackgroundWorker tries to execute null instead of exception.");
            }

            // https://stackoverflow.com/a/26438334
            ExceptionDispatchInfo.Capture(exc).Throw();
        }

        private void PrepareBackgroundWorkAndLogIt()
        {
            if (_usedBuildInWindow)
            {
                // Tells the built-in form whether a cancellation source exists and enables
                // UseProgressBar only when a reporter was supplied.
                _progressWindow = new FormUIBackgroundWorker(_captionForBuildInProgressWindow, _cancellationTokenSource != null) { UseProgressBar = _progressReporter != null };
            }

            // A supplied progress window must also be a Form; otherwise the cast throws.
            _buildInProgressWindow = (Form)_progressWindow;
            // Reading Handle creates the form's native handle if needed. The returned count
            // separates the first use (1) from nested reuse of the same window (2 or more).
            _workAsyncReentrancyLevel = AddWindowToDictOfWindowsInUse(_buildInProgressWindow.Handle);

            // Only the first use wires events and saves the display settings; nested calls leave
            // all of that to the outer call.
            if (_workAsyncReentrancyLevel == 1)
            {
                _progressWindow.UsedInUIBackgroundWorker = true;
                _progressWindow.WorkIsDone = false;
                _progressWindow.BackgroundWorkerContext = this; // zum Handhaben des Abbruchknopfes
                _buildInProgressWindow.StartPosition = FormStartPosition.CenterParent;

                _buildInProgressWindow.Shown += new EventHandler(_buildInProgressWindow_Shown);

                _buildInProgressWindowIsShownDoneEvent = new ManualResetEventSlim(false);
                _buildInProgressWindow.VisibleChanged += new EventHandler(_buildInProgressWindow_IsVisibleChanged);

                _buildInProgressWindow_Opacity = _buildInProgressWindow.Opacity;
                _buildInProgressWindow_ShowInTaskbar = _buildInProgressWindow.ShowInTaskbar;

                if (_showProgressWindowDelayInMs > 500)
                {
                    // SynchronizingObject raises Elapsed on the form's thread, and AutoReset false
                    // makes the timer fire once.
                    _buildInProgressWindow_TimerToMakeWindowVisible = new System.Timers.Timer
                    {
                        SynchronizingObject = _buildInProgressWindow,
                        AutoReset = false,
                    };

                    _buildInProgressWindow_TimerToMakeWindowVisible.Elapsed += _buildInProgressWindow_TimerToMakeWindowVisible_Elapsed;
                }
            }
        }

        private void CleanupBackgroundWork()
        {
            // The continuation normally runs on the UI context already; a call from another thread
            // is sent through Invoke, which blocks until cleanup has run on the window's thread.
            if (_buildInProgressWindow.InvokeRequired)
            {
                _buildInProgressWindow.Invoke(new MethodInvoker(this.CleanupBackgroundWork));
                return;
            }

            // The window is hidden and unhooked only when the count drops to 0, meaning the
            // outermost call has ended; a nested call just lowers the count.
            _workAsyncReentrancyLevel = RemoveWindowFromDictOfWindowsInUse(_buildInProgressWindow.Handle);
            if (_workAsyncReentrancyLevel == 0)
            {
                _progressWindow.WorkIsDone = true;

                // Hiding the modal form ends the outer ShowDialog loop.
                _buildInProgressWindow.Hide();

                // WaitDlg ausblenden, da Aktion schneller beendet wurde
                if (_buildInProgressWindow_TimerToMakeWindowVisible != null)
                {
                    _buildInProgressWindow_TimerToMakeWindowVisible.Enabled = false;
                    _buildInProgressWindow_TimerToMakeWindowVisible.Dispose();
                    _buildInProgressWindow_TimerToMakeWindowVisible = null;
                }

                _buildInProgressWindow.Shown -= _buildInProgressWindow_Shown;
                _buildInProgressWindow.VisibleChanged -= _buildInProgressWindow_IsVisibleChanged;

                if (_buildInProgressWindowIsShownDoneEvent != null)
                    _buildInProgressWindowIsShownDoneEvent.Dispose();

                _buildInProgressWindowIsShownDoneEvent = null;

                _progressWindow.BackgroundWorkerContext = null;

                // Restored so that a supplied window used again later is not left transparent or
                // out of the taskbar.
                _buildInProgressWindow.Opacity = _buildInProgressWindow_Opacity;
                _buildInProgressWindow.ShowInTaskbar = _buildInProgressWindow_ShowInTaskbar;

                // A supplied window is only released, never closed or disposed, since the caller
                // owns it.
                if (_usedBuildInWindow)
                {
                    _buildInProgressWindow.Close();
                    _buildInProgressWindow.Dispose();
                }
                else
                {
                    _progressWindow.UsedInUIBackgroundWorker = false;
                }
            }
        }

        private static void WaitForTaskMethodInvoke(Task task)
        {
            // The continuation ends the frame on the UI context, so PushFrame returns only after
            // the task has finished, while messages and other continuations keep being processed.
            DispatcherFrame frame = new DispatcherFrame();
            TaskScheduler continuationScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            task.ContinueWith(t => frame.Continue = false, continuationScheduler);
            Dispatcher.PushFrame(frame);
        }

        private void AddBackroundReportProgressHandler()
        {
            if (_progressReporter != null)
                _progressReporter.UIBackgroundWorkerReportProgress += OnUIBackgroundWorkerReportProgress;
        }

        private void RemoveBackcroundReportProgressHandler()
        {
            if (_progressReporter != null)
                _progressReporter.UIBackgroundWorkerReportProgress -= OnUIBackgroundWorkerReportProgress;
        }
        #endregion

        #region SynchWindows_Events

        /// <summary>
        /// Releases WorkFunctionInternal's wait once the dialog has appeared.
        /// </summary>
        private void _buildInProgressWindow_Shown(object sender, EventArgs e)
        {
            _buildInProgressWindowIsShownDoneEvent?.Set();
        }

        private void _buildInProgressWindow_IsVisibleChanged(object sender, EventArgs e)
        {
        }

        #endregion


        #region Logger

        private void _buildInProgressWindow_TimerToMakeWindowVisible_Elapsed(object sender, ElapsedEventArgs e)
        {
            // When the window is no longer visible, the saved settings are left for cleanup to
            // restore.
            if (_buildInProgressWindow != null && _buildInProgressWindow.Visible)
            {
                _buildInProgressWindow.Opacity = _buildInProgressWindow_Opacity;
                _buildInProgressWindow.ShowInTaskbar = _buildInProgressWindow_ShowInTaskbar;
            }
        }

        /// <summary>
        /// Ereignis für _progressReporter.UIBackgroundWorkerReportProgress.
        /// </summary>
        private void OnUIBackgroundWorkerReportProgress(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the worker thread; Invoke runs the update on the window's thread and
            // blocks the worker until it is done.
            if (_buildInProgressWindow.InvokeRequired)
            {
                _buildInProgressWindow.Invoke(new ProgressChangedEventHandler(OnUIBackgroundWorkerReportProgress), sender, e);
                return;
            }

            _progressWindow?.UpdateProgress(e.ProgressPercentage, e.UserState);
        }

        private class UIBackgroundWorkerLogger
        {
            private static readonly Random IdGenerator = new Random();
            private readonly int _id;
            private UIBackgroundWorkState _lastState;

            private UIBackgroundWorkerLogger()
            {
                _id = IdGenerator.Next();
            }

            public static UIBackgroundWorkerLogger Create()
            {
                return new UIBackgroundWorkerLogger();
            }

            [Conditional("DEBUG")]
            internal void LogState(UIBackgroundWorkState state, string message, [CallerMemberName] string memberName = "")
            {
            }

            [Conditional("DEBUG")]
            internal void Log(string message, [CallerMemberName] string memberName = "")
            {
            }
        }

        #endregion
    }
}
