/*
 * Wraps one DB entry from an older SDF file as a bindable row for importing. Its publish date and
 * availability are fixed at construction. Status, selection and validation errors can change
 * afterwards, and each of their setters raises PropertyChanged with the property's own name so
 * bound views refresh. Setting any status other than None also unticks the row, so an entry marked
 * imported, failed or not valid is no longer selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class ImportDbEntryFromSdfDisplayModel : INotifyPropertyChanged
    {
        #region Public properties

        /// <summary>
        /// The DB entry compared/combined when importing DB entries from an older SDF file.
        /// </summary>
        public DbEntry DbEntry
        {
            get
            {
                return _dbEntry;
            }
        }
        protected readonly DbEntry _dbEntry;

        public DateTime PublishedAt
        {
            get
            {
                return _publishedAt;
            }
        }
        protected readonly DateTime _publishedAt;

        public bool IsAvailable
        {
            get
            {
                return _isAvailable;
            }
        }
        protected readonly bool _isAvailable;

        public ImportStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                // The selection is cleared before the new status is stored, so listeners see
                // DbEntrySelected change first; assigning None leaves the selection as it was.
                if (value != ImportDbEntryFromSdfDisplayModel.ImportStatus.None)
                    DbEntrySelected = false;
                _status = value;
                OnPropertyChanged();
            }
        }
        protected ImportStatus _status;

        public bool DbEntrySelected
        {
            get
            {
                return _dbEntrySelected;
            }
            set
            {
                _dbEntrySelected = value;
                OnPropertyChanged();
            }
        }
        protected bool _dbEntrySelected;

        public IEnumerable<string> ValidationErrors
        {
            get
            {
                return _validationErrors;
            }
            set
            {
                _validationErrors = value;
                OnPropertyChanged();
            }
        }
        protected IEnumerable<string> _validationErrors;

        #endregion

        #region Public events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected methods

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Nested types

        public enum ImportStatus
        {
            None,
            Imported,
            ImportFailed,
            NotValid
        }

        #endregion

        #region Ctor

        public ImportDbEntryFromSdfDisplayModel(DbEntry dbEntry, DateTime publishedAt, bool isAvailable)
        {
            _dbEntry = dbEntry;
            _publishedAt = publishedAt;
            _isAvailable = isAvailable;

            // Going through the setters raises PropertyChanged, but the event has no subscribers
            // yet inside the constructor, so these calls only set the starting values: status None
            // and an empty error list.
            Status = ImportStatus.None;
            ValidationErrors = new List<string>();
        }

        #endregion
    }
}
