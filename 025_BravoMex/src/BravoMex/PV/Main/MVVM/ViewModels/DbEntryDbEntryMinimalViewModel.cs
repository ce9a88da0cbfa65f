/*
 * Backs the edit dialog for one database entry of type T. It runs in one of three modes taken from
 * Model.Status: Create, Edit or ReadOnly. The constructor sets up the bindings, and in Edit mode
 * it keeps a JSON snapshot so that saving an unchanged entry only closes the window. Name and
 * DbUserIdEntry write straight through to Model.DbEntry, and the FluentValidation validator on the
 * model gates both the IDataErrorInfo bindings and DoSave. After DoSave hands the entry to the
 * service, the dialog stays open until a DbEntrySavedMessage with the same Id arrives; that
 * message sets DialogAccepted and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using QuareTix.PV.Main.ProgramConfiguration;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Represents the ViewModelBase of the child views of <see cref="DbEntryDbEntryMinimalEnumerableViewModel{D,T}"/>.
    /// </summary>
    /// <typeparam name="T">Represents the model type on which the <see cref="DbEntryDbEntryMinimalViewModel{T}"/> class generated from.</typeparam>
    public abstract class DbEntryDbEntryMinimalViewModel<T> : AlsavexViewModelBaseWithModel<DbEntryViewDbEntryModel<T>>, IDataErrorInfo
        where T : DbEntryMinimal, new()
    {
        #region Fields

        /// <summary>
        /// Mirrors Model.DbEntry.Name; the Name setter keeps both in step.
        /// </summary>
        private string _name;
        private int _version;
        private DbUserIdEntry _dbUserIdItem;
        private List<DbUserIdEntry> _dbUserIdEntries;
        /// <summary>
        /// Comparable JSON of the entry taken at construction in Edit mode; it stays null in the
        /// other modes, and DoSave reads it only in Edit mode.
        /// </summary>
        private string _savedJson;
        private readonly CreateAndDeleteDbEntryService _createAndDeleteDbEntryService;
        private readonly CursorHelper _cursorHelper;
        /// <summary>
        /// Reference name for UpdateNameValidation. InitializeControls resets it to null, and while
        /// it is null or empty a name change only removes the notification.
        /// </summary>
        private string _nameValidation;
        /// <summary>
        /// Notification text that UpdateNameValidation adds to or removes from Notifications.
        /// </summary>
        private string _nameChangedNotification;
        /// <summary>
        /// Backs CanSaveModel. InitializeControls seeds it from ViewIsEnabled, and every per-column
        /// validation from the indexer overwrites it afterwards.
        /// </summary>
        private bool _canDoButtonVisible;
        private bool _viewIsEnabled;
        private bool _saveButtonVisible;
        private ObservableCollection<string> _notifications;
        private string _closeButtonText;
        private string _viewTitle;
        private bool _canChangeDbUserId;
        private bool _isLoading;
        /// <summary>
        /// Null until a matching saved message sets it to true; a plain close leaves it unchanged.
        /// </summary>
        private bool? _dialogAccepted;
        private readonly DatabaseController _controller;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="DbEntryDbEntryMinimalViewModel{T}"/> class.
        /// </summary>
        /// <param name="handshakeToken">Represents the handshake token for the model view message communication between directly related views (parent, siblings, child).</param>
        protected DbEntryDbEntryMinimalViewModel(HandshakeToken handshakeToken) : base(handshakeToken)
        {
            _cursorHelper = new CursorHelper();

            // The service below is built on this same controller, so saves and this view model use
            // one database controller.
            _controller = BravoMex.PV.Main.Controller.Database.Controller;
            _createAndDeleteDbEntryService = new CreateAndDeleteDbEntryService(Controller);

            // A read-only dialog never saves, so it does not listen for saved messages and cannot
            // be closed by one.
            if (Model.Status != PageStatus.ReadOnly)
            {
                MessengerInstance.Register<DbEntrySavedMessage<T>>(this, HandleDbEntrySavedMessage);
            }

            // Runs before the snapshot. Initialization assigns Name and DbUserIdEntry, and those
            // setters write back into Model.DbEntry, so the snapshot must already contain those
            // write-backs. Otherwise they would count as edits.
            InitializeControls(Model.DbEntry, Model.Status);

            if (Model.Status == PageStatus.Edit)
            {
                // DoSave compares against this string to detect an Edit dialog where nothing was
                // changed.
                _savedJson = GetComparableEntry(Model.DbEntry);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                // The entry is updated before change notification, so validation through the
                // indexer already sees the new name.
                Model.DbEntry.Name = value;
                Set(ref _name, value);

                // Runs on every assignment, including the one from InitializeControls.
                UpdateNameValidation(value);
            }
        }

        /// <summary>
        /// Gets or sets the version of the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public int Version
        {
            get => _version;
            set => Set(ref _version, value);
        }

        /// <summary>
        /// Gets or sets the DbUserIdList of the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public List<DbUserIdEntry> DbUserIdEntries
        {
            get => _dbUserIdEntries;
            set => Set(ref _dbUserIdEntries, value);
        }

        /// <summary>
        /// Gets or sets the selected DbUserId of the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public DbUserIdEntry DbUserIdEntry
        {
            get => _dbUserIdItem;
            set
            {
                // Copies only the Id into the entry; the selected object itself is kept just for
                // the binding.
                Model.DbEntry.DbUserId = value.Id;
                Set(ref _dbUserIdItem, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the <see cref="DbEntryDbEntryMinimalViewModel{T}"/> should be in a activity and loading mode.
        /// </summary>
        protected bool IsLoading
        {
            get
            {
                _cursorHelper.SetCursorWaiting();
                return _isLoading;
            }
            set
            {
                _cursorHelper.SetCursorDefault();
                _isLoading = value;
            }
        }

        /// <summary>
        /// Gets the database controller.
        /// </summary>
        protected DatabaseController Controller => _controller;

        /// <summary>
        /// Gets or sets whether the save button and validation is visible..
        /// </summary>
        public bool SaveButtonVisible
        {
            get => _saveButtonVisible;
            set => Set(ref _saveButtonVisible, value);
        }

        /// <summary>
        /// Gets or sets whether the database user id can be changed.
        /// </summary>
        public bool CanChangeDbUserId
        {
            get => _canChangeDbUserId;
            set => Set(ref _canChangeDbUserId, value);
        }

        /// <summary>
        /// Gets or sets whether the model can be saved.
        /// </summary>
        public bool CanSaveModel
        {
            // Besides direct assignment, this value changes as a side effect whenever the view
            // asks the indexer for a column error.
            get => _canDoButtonVisible;
            set => Set(ref _canDoButtonVisible, value);
        }

        /// <summary>
        /// Gets or sets whether the user has the permission to use the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public bool ViewIsEnabled
        {
            get => _viewIsEnabled;
            set => Set(ref _viewIsEnabled, value);
        }

        /// <summary>
        /// Gets or sets the notifications of the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public ObservableCollection<string> Notifications
        {
            get => _notifications;
            set => Set(ref _notifications, value);
        }

        /// <summary>
        /// Gets or sets the close button text of the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public string CloseButtonText
        {
            get => _closeButtonText;
            set => Set(ref _closeButtonText, value);
        }

        /// <summary>
        /// Gets or sets the view title of the <see cref="DbEntryDbEntryMinimalViewModel{T}"/>.
        /// </summary>
        public string ViewTitle
        {
            get => _viewTitle;
            set => Set(ref _viewTitle, value);
        }

        /// <summary>
        /// Gets or sets the dbEntry dialog is accepted.
        /// </summary>
        public bool? DialogAccepted
        {
            get => _dialogAccepted;
            set => Set(ref _dialogAccepted, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new RelayCommand is created on each property read. A null element is ignored.
        /// </summary>
        public ICommand GoToElementCommand => new RelayCommand<FrameworkElement>(element =>
        {
            element?.BringIntoView();
        });

        public ICommand SaveCommand => new RelayCommand(DoSave);
        public ICommand CloseCommand => new RelayCommand(DoClose);
        public ICommand ShowHelpCommand => new RelayCommand(ShowHelp);

        private void DoSave()
        {
            // Item1 is true when there are validation failures. The save is then dropped without a
            // message, since the errors already show through IDataErrorInfo.
            var validationResults = Validate(Model.Validator, Model.DbEntry);
            if (validationResults.Item1)
            {
                return;
            }

            // An Edit dialog whose comparable JSON still equals the snapshot is closed without
            // saving; DialogAccepted is not set on this path.
            if (Model.Status == PageStatus.Edit)
            {
                var actualSavedJson = GetComparableEntry(Model.DbEntry);
                if (actualSavedJson == _savedJson)
                {
                    CloseWindow();
                    return;
                }
            }

            // The subclass hook runs before the publish stamp and version are applied, so those
            // two always win over anything it sets.
            PreSaveEntry();
            // Company, ProductsBase and Tariff entries get the local current time as their publish
            // time on every real save.
            if (Model.DbEntry is Company company)
            {
                company.PublishedAt = DateTime.Now;
            }

            if (Model.DbEntry is ProductsBase productsBase)
            {
                productsBase.PublishedAt = DateTime.Now;
            }

            if (Model.DbEntry is Tariff tariff)
            {
                tariff.PublishedAt = DateTime.Now;
            }

            // The version is always replaced by SaveAsVersion. For example, editing version 3 with
            // SaveAsVersion 4 saves the entry as version 4.
            Model.DbEntry.Version = Model.SaveAsVersion;

            // Saving does not close the window; that happens in HandleDbEntrySavedMessage once the
            // matching saved message arrives.
            _createAndDeleteDbEntryService.Save(Model.DbEntry);
        }

        protected abstract void PreSaveEntry();

        /// <summary>
        /// Works on a clone so that the unit conversion and nulled references never touch the entry
        /// bound to the view.
        /// </summary>
        private string GetComparableEntry(T dbEntry)
        {
            var clone = dbEntry.Clone();
            // Converting the clone to SI units means the same values held in other units produce
            // the same JSON.
            if (!clone.PropertiesAreInSi)
            {
                clone.UnitConversion(true);
            }

            if (clone is ProductsBase productsBase)
            {
                // Referenced company, battery and power optimizer objects are cut off, so the
                // comparison only covers the entry's own serialized properties.
                productsBase.Company = null;

                if (clone is ProductsBatterySystemOngrid systemOngrid)
                {
                    systemOngrid.Battery = null;
                }

                if (clone is ProductsPVModule pVModule)
                {
                    pVModule.PowerOptimizer = null;
                }
            }

            // json is to string
            return Newtonsoft.Json.JsonConvert.SerializeObject(clone);
        }

        private void DoClose()
        {
            // Converts the bound entry to SI units before closing. This runs on cancel and also
            // after a successful save.
            Model.DbEntry.UnitConversion(true);

            CloseWindow();
        }

        private void HandleDbEntrySavedMessage(DbEntrySavedMessage<T> dbEntrySavedMessage)
        {
            // Other entries of the same type can be saved while this dialog is open; only a
            // matching Id accepts and closes this one.
            if (dbEntrySavedMessage.Model.Id == Model.DbEntry.Id)
            {
                DialogAccepted = true;
                DoClose();
            }
        }

        #endregion

        #region Internal functions

        /// <summary>
        /// Any earlier copy of the notification is removed first, so it is listed at most once. For
        /// example, with reference "A", typing "B" adds it, and typing "A" again removes it without
        /// re-adding.
        /// </summary>
        private void UpdateNameValidation(string name)
        {
            Notifications.Remove(_nameChangedNotification);
            if (string.IsNullOrEmpty(_nameValidation))
            {
                return;
            }

            if (string.Equals(_nameValidation, name))
            {
                return;
            }

            Notifications.Add(_nameChangedNotification);
        }

        /// <summary>
        /// The order matters: Notifications must exist before Name is assigned near the end,
        /// because the Name setter calls UpdateNameValidation, which uses that collection.
        /// </summary>
        private void InitializeControls(T model, PageStatus state)
        {
            IsLoading = true;

            // Clear notifications.
            Notifications = new ObservableCollection<string>();
            _nameValidation = null;
            _nameChangedNotification = string.Empty;

            // Disable the view when a view (eg. user or database edit view) is submitted without rights.
            ViewIsEnabled = state != PageStatus.ReadOnly;

            // By default is can only changed if the it's created.
            CanChangeDbUserId = false;

            // Default settings.
            // When database entry is readonly this.CloseButtonText gets changed.
            CloseButtonText = Resources.RS_Abbrechen;

            // Load the bindings.
            SaveButtonVisible = true;

            // Get the databaseManager/userId bindings
            DbUserIdEntries = Model.DbUsers.ToList();

            // Set the SelectedItems.
            switch (state)
            {
                // Create preselects the first user and is the only mode that allows changing it.
                // First throws if the user list is empty.
                case PageStatus.Create:
                    CanChangeDbUserId = true;
                    DbUserIdEntry = DbUserIdEntries.First();
                    break;
                case PageStatus.Edit:
                    // Edit requires the entry's DbUserId to be in the list; otherwise First throws
                    // InvalidOperationException.
                    DbUserIdEntry = DbUserIdEntries.First(a => a.Id == Model.DbEntry.DbUserId);
                    // Warns when the edited version differs from the version the save will write
                    // (see DoSave).
                    if (Model.DbEntry.Version != Model.SaveAsVersion)
                    {
                        Notifications.Add(string.Format(Resources.RS_SieBearbeitenDerzeitVersionDesDatensatzesAenderungenWerdenAlsVersionGespeichert, Model.DbEntry.Version, Model.SaveAsVersion));
                    }
                    break;
                case PageStatus.ReadOnly:
                    SaveButtonVisible = false;
                    CloseButtonText = Resources.RS_Schliessen;

                    // Product is a manufacturer entry.
                    if (Model.DbEntry.IsManufacturerEntry())
                    {
                        DbUserIdEntries = new List<DbUserIdEntry>
                            {new DbUserIdEntry(Model.DbEntry.DbUserId, Resources.RS_Keine + " " + Resources.RS_SystemDatensatz)};

                        DbUserIdEntry = DbUserIdEntries.First();
                        break;
                    }

                    // A user id not among the known ids is shown as a single placeholder labelled
                    // hidden, so the selection still has a matching item.
                    if (Model.DbUsers.Ids.Contains(Model.DbEntry.DbUserId))
                    {
                        DbUserIdEntry = DbUserIdEntries.First(a => a.Id == Model.DbEntry.DbUserId);
                    }
                    else
                    {
                        DbUserIdEntries = new List<DbUserIdEntry>
                            { new DbUserIdEntry(Model.DbEntry.DbUserId, Resources.RS_Verborgen) };

                        DbUserIdEntry = DbUserIdEntries.First();
                    }

                    break;
                default:
                    // Any state other than the three handled modes is rejected.
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }

            // Saving starts out allowed exactly when the view is enabled, which means for any mode
            // except ReadOnly.
            CanSaveModel = ViewIsEnabled;

            Name = model.Name;
            Version = model.Version;

            // Fill the view title.
            ViewTitle = GetViewTitle(model, state);

            IsLoading = false;
        }

        /// <summary>
        /// IDataErrorInfo per-property error. Each call validates the whole entry and, as a side
        /// effect, updates CanSaveModel.
        /// </summary>
        public virtual string this[string columnName] => Validate(Model.Validator, Model.DbEntry, columnName);

        /// <summary>
        /// All failure messages of the entry, one per line, or an empty string when it is valid or
        /// has no validator.
        /// </summary>
        public virtual string Error => Validate(Model.Validator, Model.DbEntry).Item2;

        /// <summary>
        /// Returns (hasErrors, messages). A null validator or zero failures gives (false, ""); two
        /// failures "A" and "B" give (true, "A" + newline + "B").
        /// </summary>
        private (bool, string) Validate<TU>(IValidator<TU> validator, TU dbEntry)
        {
            var validationResult = validator?.Validate(dbEntry);

            if (validationResult == null || !validationResult.Errors.Any())
            {
                return (false, string.Empty);
            }

            var errors = string.Join(Environment.NewLine, validationResult.Errors
                .Select(a=> a.ErrorMessage)
                .ToArray());

            return (true, errors);
        }

        /// <summary>
        /// Only the first failure whose PropertyName equals columnName is reported. However,
        /// CanSaveModel reflects every failure, so an error on any property disables saving while
        /// another field is being bound.
        /// </summary>
        private string Validate<TU>(IValidator<TU> validator, TU dbEntry, string columnName)
        {
            if (validator == null)
            {
                return string.Empty;
            }

            IList<FluentValidation.Results.ValidationFailure> validationResult = validator.Validate(dbEntry).Errors;

            CanSaveModel = validationResult.Count == 0;
            FluentValidation.Results.ValidationFailure firstError = validationResult.FirstOrDefault(a=> a.PropertyName == columnName);

            if (firstError != null)
            {
                return Model.Validator == null ? string.Empty : firstError.ErrorMessage;
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the title from the entry type plus the note. For example, a read-only
        /// manufacturer battery gets the battery text followed by " (" + write-protected + ", " +
        /// system record + ")".
        /// </summary>
        private string GetViewTitle(T dbEntry, PageStatus state)
        {
            string additionalText = GetViewTitleNote(dbEntry.IsManufacturerEntry(), state == PageStatus.ReadOnly);
            if (dbEntry is ProductsBase productsBase)
            {
                switch (productsBase.ProductType)
                {
                    case ProductType.Battery:
                        return Resources.RS_Batterie + additionalText;
                    case ProductType.BatterySystem:
                        return Resources.RS_Batteriesystem + additionalText;
                    case ProductType.BatteryInverter:
                        return Resources.RS_Batteriewechselrichter + additionalText;
                    case ProductType.CarAndStation:
                        return Resources.RS_ElektroAuto + additionalText;
                    case ProductType.Generator:
                        return Resources.RS_Generator + additionalText;
                    case ProductType.PVInverter:
                        return Resources.RS_Wechselrichter + additionalText;
                    case ProductType.PowerOptimizer:
                        return Resources.RS_Poweroptimizer + additionalText;
                    case ProductType.PVModule:
                        return Resources.RS_PVModul + additionalText;
                    default:
                        // Product types without a title here throw instead of returning an empty
                        // title.
                        throw new ArgumentOutOfRangeException(nameof(productsBase.ProductType), productsBase.ProductType, null);
                }
            }

            if (dbEntry is Company)
            {
                return Resources.RS_Unternehmen + additionalText;
            }

            if (dbEntry is Tariff)
            {
                switch (dbEntry.GetTariffType())
                {
                    case TariffType.FeedingTariff:
                        return Resources.RS_Einspeisetarif + additionalText;
                    case TariffType.NetMeteringTariff:
                        return Resources.RS_NetMeteringTariff + additionalText;
                    case TariffType.RefundTariff:
                        return Resources.RS_Bezugstarif + additionalText;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Entries that are neither products, companies nor tariffs get an empty title.
            return string.Empty;
        }

        /// <summary>
        /// Returns "" when neither flag is set, " (write-protected)" or " (system record)" for one
        /// flag, and both texts joined by ", " in that order when both are set.
        /// </summary>
        private string GetViewTitleNote(bool manufacturerEntry, bool readonlyEntry)
        {
            var entries = new List<string>();
            if (readonlyEntry)
            {
                entries.Add(Resources.RS_Schreibgeschuetzt);
            }

            if (manufacturerEntry)
            {
                entries.Add(Resources.RS_SystemDatensatz);
            }

            if (entries.Any())
            {
                var note = new StringBuilder();
                note.Append(" (");
                note.Append(entries.Aggregate((a, b) => a + ", " + b));
                note.Append(")");
                return note.ToString();
            }

            return "";
        }

        /// <summary>
        /// Static, and chosen only by the type argument T, not by the entry instance; types not
        /// listed here open no help.
        /// </summary>
        public static void ShowHelp()
        {
            if (typeof(T) == typeof(ProductsBattery))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_Batteries);
            }
            else if (typeof(T) == typeof(ProductsBatterySystemOngrid))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_BatterySystemsOnGrid);
            }
            else if (typeof(T) == typeof(ProductsBatteryInverterOffgrid))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_BatteryInvertersOffGrid);
            }
            else if (typeof(T) == typeof(ProductsGenerator))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_BackupGenerators);
            }
            else if (typeof(T) == typeof(ProductsPowerOptimizer))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_PowerOptimizers);
            }
            else if (typeof(T) == typeof(ProductsPVInverter))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_Inverters);
            }
            else if (typeof(T) == typeof(ProductsPVModule))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_PvModules);
            }
            else if (typeof(T) == typeof(ProductsCarAndStation))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_ElectricVehicles);
            }
            else if (typeof(T) == typeof(Company))
            {
                var helpController = new HelpController.HelpController();
                helpController.ShowHelp(HelpIDs.Databases_Components_Companies);
            }
        }

        #endregion
    }
}
