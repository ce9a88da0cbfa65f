/*
 * Pairs an old and a new version of a DB entry with a collection of notifications about them, for
 * display and for choosing the new version. The entries and the collection reference are fixed at
 * construction. Notifications can still be added or removed, and CanUpdateDbEntry is worked out
 * again on each read.
 */
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using System.Collections.ObjectModel;
using BravoMex.PV.Main.MVVM.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class VersionCheckDisplayModel
    {
        #region Fields and Properties

        public DbEntry DbEntryOld
        {
            get
            {
                return _dbEntryOld;
            }
        }
        private readonly DbEntry _dbEntryOld;

        public DbEntry DbEntryNew
        {
            get
            {
                return _dbEntryNew;
            }
        }
        private readonly DbEntry _dbEntryNew;

        public bool DbEntryNewSelected { get; set; }

        public ObservableCollection<Notification> Notifications
        {
            get
            {
                return _notifications;
            }
        }
        private readonly ObservableCollection<Notification> _notifications;

        public bool CanUpdateDbEntry
        {
            get
            {
                // A null collection blocks the update and an empty one allows it. A single
                // Error-type notification blocks it, while notifications of other types do not.
                if (_notifications != null)
                {
                    return !_notifications.Any(x => x.ErrorType == ErrorType.Error);
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region Ctor

        public VersionCheckDisplayModel(DbEntry dbEntryOld, DbEntry dbEntryNew, ObservableCollection<Notification> notifications)
        {
            _dbEntryOld = dbEntryOld;
            _dbEntryNew = dbEntryNew;
            _notifications = notifications;
			DbEntryNewSelected = false;
        }

        #endregion
    }
}
