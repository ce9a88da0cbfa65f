/*
 * Debounces recalculation: each ScheduleRefresh call cancels any pending one-second wait and
 * starts a new one, so CalculateValues runs only once calls stop arriving for a second.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using QuareTix.PV.Main.WorkflowManager;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucThermalSystem : Page
    {
        #region Nested Classes, Structures, Enums
        internal enum DeviceType
        {
            Speicher,
            Heizstab,
            Waermepumpe,
            Heizung,
            Warmwasser,
            Kessel,
        }
        #endregion

        #region Instance Methods
        private async Task<bool> RefreshAfterDelayAsync(CancellationToken cancellationToken)
        {
            // Cancellation during the delay throws OperationCanceledException, which skips
            // CalculateValues for superseded requests.
            await Task.Delay(1000, cancellationToken);
            CalculateValues();
            return true;
        }

        private async void ScheduleRefresh()
        {
            if (_isWarningDisabled)
            {
                return;
            }
            // For example, three calls 300 ms apart produce one calculation, one second after the
            // third call.
            _cancellationToken?.Cancel();
            _cancellationToken = new CancellationTokenSource();
            try
            {
                await RefreshAfterDelayAsync(_cancellationToken.Token);
            }
            catch (OperationCanceledException)
            {
            }
            _cancellationToken = null;
        }
        #endregion
    }
}
