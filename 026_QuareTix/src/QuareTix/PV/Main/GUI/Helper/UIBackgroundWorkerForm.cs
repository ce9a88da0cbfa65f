/*
 * Contracts for receiving progress updates and for raising progress-changed events.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace QuareTix.PV.Main.GUI.Helper
{
    public interface IUIBackgroundWorkerForm
    {
        /// <summary>
        /// Arguments match the ProgressChangedEventArgs properties, so a handler can pass them
        /// straight through.
        /// </summary>
        void UpdateProgress(int progressPercentage, object userState);
    }

    public interface IUIBackgroundWorkerProgress
    {
        /// <summary>
        /// (progressPercentage, userState)
        /// </summary>
        event ProgressChangedEventHandler UIBackgroundWorkerReportProgress;
    }
}
