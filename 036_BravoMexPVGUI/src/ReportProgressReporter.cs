using System.ComponentModel;
using QuareTix.PV.Main.GUI.Helper;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Report progress executing extensions of analysis report
    /// </summary>
    public class ReportProgressReporter : IUIBackgroundWorkerProgress
    {
        /// <summary>
        /// To report progress of background worker execute extenstion
        /// </summary>
        public event ProgressChangedEventHandler UIBackgroundWorkerReportProgress;

        /// <summary>
        /// To report progress of background worker execute extenstion
        /// </summary>
        /// <param name="percentage">Percentage of total execution progress</param>
        /// <param name="info">Extension information</param>
        internal void OnProgressChanged(int percentage, string info)
        {
            // The null-conditional call skips raising the event when no listener is subscribed, so
            // reporting progress with no UI attached does nothing. The percentage and info text
            // travel unchanged as ProgressPercentage and UserState.
            UIBackgroundWorkerReportProgress?.Invoke(this, new ProgressChangedEventArgs(percentage, info));
        }
    }
}
