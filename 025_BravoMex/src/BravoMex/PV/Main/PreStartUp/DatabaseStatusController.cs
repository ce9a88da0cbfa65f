/*
 * Wraps a DatabaseStatus instance for startup. Init creates it and subscribes to its availability
 * event, Deinit shuts it down, and each change is raised again on the UI main thread through
 * OnlineDatabaseAvailableChanged. The availability reported to callers combines the wrapped status
 * with a local flag that forces offline access when write access is missing. Init must run before
 * the other members, because they dereference _databaseStatus.
 */
using System;
using System.Globalization;

using QuareTix.Common.Helper;

using BravoMex.PV.DB.Core;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.PreStartUp
{
    class DatabaseStatusController : IDatabaseStatus
    {
        #region members
        private DatabaseStatus _databaseStatus;
        private bool _dbAccessForcedOfflineDueToMissingWriteAccess;
        #endregion

        #region public methods

        public void Init(DateTime maintenanceEndDate, string dbApiUrl)
        {
            // Each Init clears the forced-offline flag, so a re-initialised status starts
            // unforced.
            this.DbAccessForcedOfflineDueToMissingWriteAccess=false;
            _databaseStatus = DatabaseStatus.Init(maintenanceEndDate, dbApiUrl);
            _databaseStatus.OnlineDatabaseAvailableChanged += OnOnlineDatabaseAvailableChanged;
        }

        public void Deinit()
        {
            _databaseStatus.DeInit();
            _databaseStatus.OnlineDatabaseAvailableChanged -= OnOnlineDatabaseAvailableChanged;
        }

        public void UpdateCulture(CultureInfo ci)
        {
            _databaseStatus.UpdateCulture(ci);
        }
        #endregion

        #region private methods
        
        /// <summary>
        /// Event OnlineDatabaseAvailableChanged greifen und Status weitergeben
        /// </summary>
        private void OnOnlineDatabaseAvailableChanged(object sender, bool newValue)
        {
            // The event is queued onto the UI main thread, so handlers run later rather than on
            // the thread that raised the change.
            ThreadHelper.BeginInvokeEventHandlerOnUIMainThread(OnlineDatabaseAvailableChanged, this, newValue);
        }
        #endregion

        #region Properties
        public bool DbAccessForcedOfflineDueToMissingWriteAccess
        {
            get { return _dbAccessForcedOfflineDueToMissingWriteAccess; }
            set { _dbAccessForcedOfflineDueToMissingWriteAccess = value; }
        }

        /// <summary>
        /// Verfügbarkeit der Online-Datenbank
        /// </summary>
        public bool IsOnlineDatabaseAvailable { get { return _databaseStatus.IsOnlineDatabaseAvailable&&!DbAccessForcedOfflineDueToMissingWriteAccess; } }

        public event EventHandler<bool> OnlineDatabaseAvailableChanged;

        /// <summary>
        /// This is true only when the database mode is not Offline and the database is available
        /// and not forced offline. For example, an available database with write access missing
        /// gives false.
        /// </summary>
        public bool IsAccessingOnlineDatabase { get { return Database.Mode != DatabaseMode.Offline && IsOnlineDatabaseAvailable; } }
        #endregion
    }
}
