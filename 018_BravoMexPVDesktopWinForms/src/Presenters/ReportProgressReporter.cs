/*
 * Raises a ProgressChanged event from internal calls to OnProgressChanged, so subscribers receive
 * each percentage and text with this reporter as sender.
 */
using BravoMex.Infrastructure.Common.Interfaces;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Класс для передачи сообщения о процессе формирования сообщения
    /// </summary>
    public class ReportProgressReporter : IUIBackgroundWorkerProgressReporter
    {
        public event System.ComponentModel.ProgressChangedEventHandler UIBackgroundWorkerReportProgress;

        internal void OnProgressChanged(int percentage, string info)
        {
            // With no subscribers the call is skipped without error; the info text reaches
            // handlers as the event's UserState.
            UIBackgroundWorkerReportProgress?.Invoke(this, new System.ComponentModel.ProgressChangedEventArgs(percentage, info));
        }
    }
}
