using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuareTix.Common.Helper;
using QuareTix.PV.Main.GUI.Forms;
using BravoMex.Infrastructure.Common.GUI.Helper;

namespace QuareTix.PV.Main.GUI.Helper
{
    /// <summary>
    /// Used to create progress window and execute the work action. The UIBackgroundWorker must be created in the App-Thread.
    /// Just call the DoWork function to execute the work function and blocks the App-Thread until the work function is finished.
    /// The UIBackgroundWorker is reusable and can be used for more than one function calls.
    /// </summary>    
    public class UIBackgroundWorker : UIBackgroundWorker<bool>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="formText">The text to show on the progress window.</param>
        public UIBackgroundWorker(String formText) : base(formText)
        {
        }

        /// <summary>
        /// Constructor. Use this if you want to use your own Form.
        /// </summary>
        /// <param name="backgroundWorkerForm">The form to show.</param>
        public UIBackgroundWorker(IUIBackgroundWorkerForm backgroundWorkerForm) : base(backgroundWorkerForm)
        {
        }

        /// <summary>
        /// Starts the work function and blocks the App-Thread until the work fuction is finished.
        /// If Result is not bool, than DoWork must be called with a Func of the result-type. The Try/Catch-Block in the work-function for direct return is not needed.
        /// </summary>
        /// <param name="function">The function to execute. This is a method of type void. In this case this is a function which returns true.</param>
        /// <param name="progressWindowOwner">The progress window owner. If no owner is specified, the current windows handle or the current program form is used as owner.</param>
        /// <param name="showWindowDelayInMs">The delay in ms until the window is shown. If the value is 0, the window will be always shown.</param>
        public void DoWork(Action function, IWin32Window progressWindowOwner = null, int showWindowDelayInMs = 0)
        {
            // Wraps the action as a Func<bool> so the generic path can run it; the returned true
            // is discarded.
            DoWork(() =>
            {
                function();
                return true; // Dummy. Not used.
            }, progressWindowOwner, showWindowDelayInMs);
        }
    }

    /// <summary>
    /// Base class of the generic UIBackgrounWorker.
    /// </summary>
    public class UIBackgroundWorkerBase
    {
        private static int skipDisposeDelayForTimeoutCount = 0;

        ~UIBackgroundWorkerBase()
        {
        }
    }

    /// <summary>
    /// Used to create progress window and execute the work action. The UIBackgroundWorker must be created in the App-Thread.
    /// Just call the DoWork function to execute the work function and blocks the App-Thread until the work function is finished.
    /// The UIBackgroundWorker is reusable and can be used for more than one function calls.
    /// </summary>    
    public partial class UIBackgroundWorker<TResult> : UIBackgroundWorkerBase
    {
        private IUIBackgroundWorkerForm mBackgroundWorkerForm;
        private Form mForm;
        private bool mDisposeForm;
        private ManualResetEventSlim mWorkerThreadFormInitialized;
        private IUIBackgroundWorkerProgress mProgressReporter = null;
        private int mThreadExceptionOccured;

        /// <summary>
        /// Constructor. Shows the standard progress window with the given text; the worker
        /// disposes that window when it is done.
        /// </summary>
        /// <param name="formText">The text to show on the progress window.</param>
        public UIBackgroundWorker(String formText) : this(new FormUIBackgroundWorker(formText))
        {
            mDisposeForm = true;
        }

        /// <summary>
        /// Constructor. Use this if you want to use your own Form.
        /// </summary>
        /// <param name="backgroundWorkerForm">The form to show.</param>
        public UIBackgroundWorker(IUIBackgroundWorkerForm backgroundWorkerForm)
        {
            InitUIBackgroundWorker(backgroundWorkerForm);
        }

        /// <summary>
        /// Interface for the function to report an progress.
        /// </summary>
        public IUIBackgroundWorkerProgress ProgressReporter
        {
            set 
            { 
                mProgressReporter = value;
                // Only the built-in form can switch display modes. A custom form ignores this, and
                // setting null switches the built-in form back to the spinner.
                FormUIBackgroundWorker progressbarForm = mForm as FormUIBackgroundWorker;
                if (progressbarForm != null)
                {
                    progressbarForm.UseProgressBar = value != null;
                }
            }
        }

        private void InitUIBackgroundWorker(IUIBackgroundWorkerForm backgroundWorkerForm)
        {
            // Off the main UI thread nothing is set up, so mForm and the initialization event stay
            // null.
            if (!ThreadHelper.IsMainUIThread) return;

            // The cast below throws InvalidCastException if the implementation is not a Form.
            mBackgroundWorkerForm = backgroundWorkerForm ?? throw new ArgumentNullException("backgroundWorkerForm");

            mForm = (Form)mBackgroundWorkerForm;

            // Centers on the owner passed to ShowDialog.
            mForm.StartPosition = FormStartPosition.CenterParent;

            mForm.Shown += F_Shown;

            mWorkerThreadFormInitialized = new ManualResetEventSlim(false);
        }

        /// <summary>
        /// Starts the work function and blocks the App-Thread until the work fuction is finished.
        /// </summary>
        /// <param name="function">The function to execute.</param>
        /// <param name="progressWindowOwner">The progress window owner. If no owner is specified, the current windows handle or the current program form is used as owner.</param>
        /// <param name="showWindowDelayInMs">The delay in ms until the window is shown. If the value is 0, the window will be always shown.</param>
        public TResult DoWork(Func<TResult> function, IWin32Window progressWindowOwner = null, int showWindowDelayInMs = 0)
        {      
            var isMainUiThread = ThreadHelper.IsMainUIThread;
            Interlocked.Exchange(ref mThreadExceptionOccured, 0);
           
            // Create the worker thread.
            var workerThread = new Task<TResult>(() =>
            {
                if (isMainUiThread)
                {
                    // If showWindowDelayInMs is 0, the window will always be shown.
                    // This can result in a short flackering of the windor, because for the time of initialization, the window is shown and after that it will be closed.
                    // So let the worker function wait for the initialization in this case, to avoid the flackering.
                    if (showWindowDelayInMs == 0)
                    {
                        // This waits until Shown has fired, so the dialog is fully up before the
                        // work can finish and close it. After 5 s the work starts anyway. The null
                        // check covers the case where the event was never created.
                        mWorkerThreadFormInitialized?.Wait(5000);
                    }

                    // The progress handler is attached before the function runs and detached in
                    // finally, so the reporter never keeps it after a run, even on failure.
                    InitBackGroundWorker();
                }
                try
                {
                    return function();
                }
                catch
                {
                    // The failure is counted before rethrowing, so the UI thread can skip the
                    // dialog if the work has already failed. It uses Interlocked because the UI
                    // thread reads the counter.
                    Interlocked.Increment(ref mThreadExceptionOccured);
                    throw;
                }
                finally
                {
                    if (isMainUiThread)
                    {
                        RemoveBackGroundWorker();
                    }
                }
            });   

            if (isMainUiThread)
            {
                // If result is shown, form can be closed.
                TaskScheduler mainScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                // This runs on the UI message loop after success or failure, because
                // TaskContinuationOptions.None does not filter. If the dialog is open, its loop
                // picks up CloseForm and hiding the form ends ShowDialog.
                workerThread.ContinueWith(task => CloseForm(), CancellationToken.None, TaskContinuationOptions.None, mainScheduler);
            }

            // Start the worker thread.
            workerThread.Start();

            if (isMainUiThread)
            {
                // Check if the result if arrived in "showWindowDelayInMs" ms.
                bool isTaskExecutedWithoutProgressBar = false;
                // Check if the result if arrived in "showWindowDelayInMs" ms.
                if (showWindowDelayInMs != 0)
                {
                    // True only if the task ended within the delay. A fault here counts as false,
                    // because the wait's exception is swallowed.
                    isTaskExecutedWithoutProgressBar = WaitForTask(workerThread, showWindowDelayInMs);
                }
                bool isThreadExceptionOccured = false;
                // No wait if an Exception occurred
                if (isTaskExecutedWithoutProgressBar == false)
                {
                    // A CompareExchange that writes back 0 only when the value is 0 acts as an
                    // atomic read of the counter.
                    isThreadExceptionOccured = Interlocked.CompareExchange(ref mThreadExceptionOccured, 0, 0) != 0;
                }
                
                // If the task ends between this check and ShowDialog, the queued CloseForm still
                // runs inside the dialog loop and ends it.
                if (isTaskExecutedWithoutProgressBar == false && isThreadExceptionOccured == false && workerThread.Status != TaskStatus.RanToCompletion)
                {
                    // If result not arrived in "showWindowDelayInMs" ms, show the Window and wait until result arrived.

                    if (progressWindowOwner == null)
                    {
                        // use current window handle
                        progressWindowOwner = AlsavexWindowHelper.GetActiveWindowOrForm();
                    }

                    // Show the Window and block the app-thread.
                    mForm.ShowDialog(progressWindowOwner); 
                }
                else
                {
                    try
                    {
                        // With no modal loop running, this pumps pending messages so the queued
                        // CloseForm can run. Errors raised while pumping are ignored.
                        Application.DoEvents();
                    }
                    catch (Exception)
                    {
                    }
                }
                // If there was an exception or result if arrived in "showWindowDelayInMs" hide te form and continue.                    
            }
            else
            {
                // If this function is called from a worker thread than wait until the initialization is finished and the called function is finished.
                WaitForTask(workerThread);
            }

            // release locks           
            workerThread.Dispose();
            if (isMainUiThread && mDisposeForm)
            {
                mWorkerThreadFormInitialized.Dispose();
            }           

            // Check for exception
            if (workerThread.Status == TaskStatus.Faulted)
            {
                // A faulted task holds an AggregateException, which is unwrapped before
                // rethrowing.
                RethrowException(workerThread.Exception);
            }

            // Return the result.
            return workerThread.Result;
        }

        /// <summary>
        /// Returns false on timeout and also when the task faulted, since Wait throws for faulted
        /// tasks. A delay of -1 waits indefinitely.
        /// </summary>
        private static bool WaitForTask(Task task, int showWindowDelayInMs)
        {
            try
            {
                return task.Wait(showWindowDelayInMs);
            }
            catch
            {
                // ignore
            }
            return false;
        }

        private static void WaitForTask(Task task)
        {
            WaitForTask(task, -1);
        }

        private static void RethrowException(Exception ex)
        {
            Exception exceptionToRethrow = ex;

            if (exceptionToRethrow != null)
            {
                AggregateException aggregateException = ex as AggregateException;

                if (aggregateException != null)
                {
                    // Only the first inner exception is rethrown. An aggregate with no inner
                    // exceptions is rethrown as is.
                    if (aggregateException.InnerExceptions.Any())
                    {
                        exceptionToRethrow = aggregateException.InnerExceptions.First();
                    }
                }
            }
            else
            {
                exceptionToRethrow = new Exception("Task failed with an unknown cause");
            }

            // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of the
            // worker exception.
            ExceptionDispatchInfo.Capture(exceptionToRethrow).Throw();
        }
     
        private void CloseForm()
        {
            // Close the form.
            if (mForm.InvokeRequired)
            {
                // Called from the continuation or another thread, this marshals to the form's
                // thread first.
                mForm.Invoke(new MethodInvoker(CloseForm));
                return;
            }
            // Hiding a modal form ends its ShowDialog loop and unblocks DoWork.
            mForm.Hide();

            mForm.Shown -= F_Shown;

            // When mDisposeForm is false, the form is only hidden and stays available for the next
            // call.
            if (mDisposeForm)
            {
                mForm.Close();
                mForm.Dispose();                
            }
        }    

        private void InitBackGroundWorker()
        {
            if (mProgressReporter != null)
            {
                mProgressReporter.UIBackgroundWorkerReportProgress += MProgressReporterUIBackgroundWorkerReportProgress;
            }
        }

        private void RemoveBackGroundWorker()
        {
            if (mProgressReporter != null)
            {
                mProgressReporter.UIBackgroundWorkerReportProgress -= MProgressReporterUIBackgroundWorkerReportProgress;
            }
        }

        private void MProgressReporterUIBackgroundWorkerReportProgress(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (mForm.InvokeRequired)
            {
                // Invoke is synchronous, so the worker waits until the form has applied the
                // update.
                mForm.Invoke(new System.ComponentModel.ProgressChangedEventHandler(MProgressReporterUIBackgroundWorkerReportProgress), sender, e);
                return;
            }
            mBackgroundWorkerForm?.UpdateProgress(e.ProgressPercentage, e.UserState);
        }

        private void F_Shown(object sender, EventArgs e)
        {
            // This releases the worker thread waiting in DoWork when the delay is 0.
            mWorkerThreadFormInitialized.Set();
        }
    }
}
