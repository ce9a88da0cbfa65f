/*
 * Watches whether the online database can be reached: a single shared instance runs a background
 * loop that asks OnlineDatabaseAccess for availability, remembers the result and raises
 * OnlineDatabaseAvailableChanged only when it flips. While the database is reachable the loop
 * waits 10 seconds between checks; after a failed check it waits 1 second. ForceAnotherCheck runs
 * a check at once and cancels the loop's current wait, so the loop checks again. DeInit clears the
 * active flag and cancels the wait so the loop ends.
 */
using QuareTix.Common.Logger;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using BravoMex.PV.DB.Core.Properties;

namespace BravoMex.PV.DB.Core
{
    public class DatabaseStatus
    {
        private bool _refreshTaskActive;
        private CultureInfo _ci = CultureInfo.CurrentUICulture;
        /// <summary>
        /// Wait between loop checks in milliseconds. Each check sets it to 10000 after success or
        /// 1000 after failure, and the next Task.Delay uses it.
        /// </summary>
        private int _refreshRateInMilliseconds = 10000;
        private CancellationTokenSource _tasksCancellationTokenSource;

        private readonly QuareTix.Common.Logger.IAlsavexLogger _log;

        public event EventHandler<bool> OnlineDatabaseAvailableChanged;

        private readonly OnlineDatabaseAccess _odba;

        /// <summary>
        /// The Singleton instance.
        /// </summary>
        private static DatabaseStatus _instance;

        private DatabaseStatus(DateTime maintenanceEndDate, string dbApiUrl)
        {
            _ci = CultureInfo.CurrentUICulture;
            _odba = new OnlineDatabaseAccess(maintenanceEndDate, dbApiUrl, Strings.DownloadingMappingWorker_HandleDatabaseAsync_database_access_couldn_t_be_initialized);
            _log = AlsavexLoggingConfiguration.GetLogger<DatabaseStatus>();
        }


        /// <summary>
        /// Starts false, so the first successful check counts as a change and raises the event with
        /// true.
        /// </summary>
        private bool _isOnlineDatabaseAvailable;

        /// <summary>
        /// Zeigt ob die Datenbank verfügbar ist
        /// </summary>
        public bool IsOnlineDatabaseAvailable
        {
            get => _isOnlineDatabaseAvailable;
            private set => _isOnlineDatabaseAvailable = value;
        }

        /// <summary>
        /// Intialisiert ein Singleton
        /// </summary>
        public static DatabaseStatus Init(DateTime maintenanceEndDate, string dbApiUrl)
        {
            // Only the first call builds the instance and starts the loop; later calls return it
            // and ignore their arguments.
            if (_instance == null)
            {
                _instance = new DatabaseStatus(maintenanceEndDate, dbApiUrl);
                _instance.StartDatbaseStatus();
            }

            return _instance;
        }

        public void DeInit()
        {
            StopDatbaseStatus();
        }

        public void UpdateCulture(CultureInfo ci)
        {
            _ci = ci;
        }

        private void StartDatbaseStatus()
        {
            if (!_refreshTaskActive)
            {
                _refreshTaskActive = true;

                _tasksCancellationTokenSource = new CancellationTokenSource();

                StartRefreshTask();
            }
        }

        private void StopDatbaseStatus()
        {
            _refreshTaskActive = false;
            // Cancelling ends the loop's pending Task.Delay at once; the handler sees the cleared
            // flag and keeps the token source, so the while condition ends the loop.
            _tasksCancellationTokenSource.Cancel();
        }

        public static bool ForceAnotherCheck()
        {
            return _instance.ForceAnotherCheckInt();
        }

        private bool ForceAnotherCheckInt()
        {
            this.CheckIfDatabaseIsAvailable();

            var ret = this.IsOnlineDatabaseAvailable;

            // Wakes the sleeping loop, which runs another check at once and then waits with the
            // interval that check sets, instead of the rest of the old wait.
            _tasksCancellationTokenSource.Cancel();

            return ret;
        }

        /// <summary>
        /// Startet einen Hintergrundtask zur Prüfung der Verfügbarkeit der Datenbank
        /// </summary>
        private void StartRefreshTask()
        {
            Task.Run(RefreshTaskMethod);
        }

        private void CheckIfDatabaseIsAvailable()
        {
            var ea = _odba.CheckIfDatabaseIsAvailable();

            // Both branches set the interval on every check, but raise the event only when the
            // stored state differs from the result: a failure while marked available sets false
            // and notifies; repeated failures only keep the 1 second interval.
            if (!ea)
            {
                //Wenn es ein Problem am OBD gibt, dann soll nach ein Sekunde wieder geschaut werden ob die Datenbank wieder da ist
                _refreshRateInMilliseconds = 1000;

                //Wenn die OBD nicht erreichbar ist wird eine entsprechendes Event ausgelöst
                if (IsOnlineDatabaseAvailable)
                {
                    IsOnlineDatabaseAvailable = false;

                    // A subscriber's exception is logged and swallowed; the state is already
                    // updated, so the loop keeps running and the same change is not announced
                    // again.
                    try
                    {
                        OnlineDatabaseAvailableChanged?.Invoke(this, false);
                    }
                    catch (Exception tce)
                    {
                        _log.Error(Strings.DatabaseStatus_CheckIfDatabaseIsAvailable_event_not_cancelable, tce);
                    }
                }
            }
            else
            {
                // ansonsten soll nach 10 Sekunden wieder geschaut werden ob die Datenbank wieder da ist
                _refreshRateInMilliseconds = 10000;

                //Wenn die OBD wieder erreichbar ist wird eine entsprechendes Event ausgelöst
                if (!IsOnlineDatabaseAvailable)
                {
                    IsOnlineDatabaseAvailable = true;

                    try { 
                        OnlineDatabaseAvailableChanged?.Invoke(this, true);
                    }
                    catch (Exception tce)
                    {
                        _log.Error(Strings.DatabaseStatus_CheckIfDatabaseIsAvailable_event_not_cancelable, tce);
                    }
                }
            }
        }

        private async Task RefreshTaskMethod()
        {
            _log.Info(Strings.DatabaseStatus_RefreshTaskMethod_starting);

            while (_refreshTaskActive)
            {
                // Runs at the start of every pass, so a culture set through UpdateCulture takes
                // effect on the next pass, including on a new thread after an await.
                Thread.CurrentThread.CurrentUICulture = _ci;

                this.CheckIfDatabaseIsAvailable();

                try
                {
                    await Task.Delay(_refreshRateInMilliseconds, _tasksCancellationTokenSource.Token);
                }
                catch (TaskCanceledException)
                {
                    // Still active means ForceAnotherCheck caused the cancellation, so the used
                    // token source is swapped for a fresh one; otherwise the next Task.Delay would
                    // be cancelled at once and the loop would spin.
                    if (_refreshTaskActive)
                    {
                        _tasksCancellationTokenSource.Dispose();
                        _tasksCancellationTokenSource = new CancellationTokenSource();
                    }
                }
            }

            _log.Info(Strings.DatabaseStatus_RefreshTaskMethod_stopping);
        }
    }
}
