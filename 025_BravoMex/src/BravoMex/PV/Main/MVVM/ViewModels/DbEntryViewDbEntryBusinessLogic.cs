/*
 * Drives a window that creates, edits or displays one database entry of type TDbEntry through its
 * view model. Outside the designer, the constructor sets a waiting cursor and builds the services.
 * Unless the view is read-only, it also listens for saved-entry messages. It then hooks the view
 * model's change and error events and the window's close, and calls Init, which sets buttons,
 * owner selection, notifications and title according to Model.Status. Saving validates, closes
 * without saving when an edit left the entry unchanged, runs the subclass PreSaveEntry hook,
 * stamps time, version and owner, and hands the entry to the save service. The window closes with
 * DialogAccepted only when a saved message with the same Id comes back.
 */
using QuareTix.Common.Logger;
using QuareTix.PV.Main.ProgramConfiguration;
using FluentValidation;
using FluentValidation.Results;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public abstract class DbEntryViewDbEntryBusinessLogic<TViewModel, TDbEntry> : AlsavexViewModelBaseWithModel<DbEntryViewModelForView<TViewModel, TDbEntry>>, IUIElementErrors
        where TViewModel : DbEntryViewModel<TDbEntry>
        where TDbEntry : DbEntry, new()
    {
        /// <summary>
        /// Choices for the owner selector: Init fills it from Model.DbUsers, but in read-only mode
        /// it may be replaced by a single placeholder entry.
        /// </summary>
        public List<DbUserIdEntry> DbUserIdEntries
        {
            get
            {
                return this.dbUserIdEntries;
            }
            set
            {
                this.Set(ref dbUserIdEntries, value);
            }
        }

        /// <summary>
        /// Selected owner. ExecuteSave copies its Id into the view model's DbUserId, and Init uses
        /// an empty or null Id to mark the title as a system entry.
        /// </summary>
        public DbUserIdEntry DbUserIdEntry
        {
            get
            {
                return this.dbUserIdEntry;
            }
            set
            {
                this.Set(ref dbUserIdEntry, value);
            }
        }

        /// <summary>
        /// Called by ExecuteSave after validation and the unchanged check, but before the publish
        /// time, version and owner are stamped, so subclasses can adjust the view model before it
        /// is converted.
        /// </summary>
        protected abstract void PreSaveEntry();

        protected DbEntryViewDbEntryBusinessLogic(PublicViewId publicViewId)
            : base(publicViewId)
        {

            // In design mode no services, cursor helper or event hooks are created, and the
            // remaining fields stay null.
            if (this.IsInDesignMode)
            {
                return;
            }

            this.cursorHelper = new CursorHelper();
            // Shows the waiting cursor for the whole setup; it is reset only after Init finishes.
            this.IsLoading = true;
            this.helpController = new HelpController.HelpController();

            //Init Services
            this.openDbEntryViewService = new OpenDbEntryViewService();
            this.getDbEntriesService = new GetDbEntriesService();
            this.controller = BravoMex.PV.Main.Controller.Database.Controller;
            this.CreateAndDeleteDbEntryService = new CreateAndDeleteDbEntryService(Controller);

            // Read-only views never save, so they do not react to saved messages at all.
            if (this.Model.Status != PageStatus.ReadOnly)
            {
                this.MessengerInstance.Register<DbEntrySavedMessage<TDbEntry>>(this, 
                    message => this.OnDbEntrySaved(message));
            }

            this.Model.ViewModel.PropertyChanged += (s, e) => this.OnViewModelPropertyChanged(s, e);
            this.Model.ViewModel.ErrorsChanged += (s, e) => this.OnErrorChanged(s, e);
            this.logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<DbEntryViewDbEntryBusinessLogic<TViewModel, TDbEntry>>();
            // Forwards the window's close to the view model so it can react when the window goes
            // away.
            this.Window.Closed += (s, e) => this.OnWindowClosed(s, e);

            // Init runs after the error handler is hooked, so validation inside Init already
            // updates CanSaveModel.
            this.Init();
            this.IsLoading = false;
        }

        private void OnWindowClosed(object sender, EventArgs e)
        {
            Model.ViewModel.OnWindowClosed();
        }

        /// <summary>
        /// The logger to use with this class
        /// </summary>
        protected IAlsavexLogger Logger
        {
            get { return this.logger; }
        }

        protected OpenDbEntryViewService OpenDbEntryViewService
        {
            get { return this.openDbEntryViewService; }
        }

        protected GetDbEntriesService GetDbEntriesService
        {
            get { return this.getDbEntriesService; }
        }

        private List<DbUserIdEntry> dbUserIdEntries;

        private DbUserIdEntry dbUserIdEntry;

        private readonly CreateAndDeleteDbEntryService CreateAndDeleteDbEntryService;

        /// <summary>
        /// Cursor helper
        /// </summary>
        private readonly CursorHelper cursorHelper;

        /// <summary>
        /// The help controller
        /// </summary>
        private readonly HelpController.HelpController helpController;

        /// <summary>
        /// Each assignment switches the cursor, but raises no change notification.
        /// </summary>
        protected bool IsLoading
        {
            get { return this.isLoading; }
            set
            {
                if (value)
                {
                    this.cursorHelper.SetCursorWaiting();
                }
                else
                {
                    this.cursorHelper.SetCursorDefault();
                }

                this.isLoading = value;
            }
        }

        protected DatabaseController Controller
        {
            get
            {
                return controller;
            }
        }

        public bool SaveButtonVisible
        {
            get { return this.saveButtonVisible; }
            set { this.Set(ref this.saveButtonVisible, value); }
        }

        public bool CanChangeDbUserId
        {
            get { return this.canChangeDbUserId; }
            set { this.Set(ref this.canChangeDbUserId, value); }
        }

        public bool CanSaveModel
        {
            get { return this.canSaveModel; }
            set { this.Set(ref this.canSaveModel, value); }
        }

        public bool ViewIsEnabled
        {
            get { return this.viewIsEnabled; }
            set { this.Set(ref this.viewIsEnabled, value); }
        }

        public ObservableCollection<string> Notifications
        {
            get { return this.notifications; }
            set { this.Set(ref this.notifications, value); }
        }

        public string CloseButtonText
        {
            get { return this.closeButtonText; }
            set { this.Set(ref this.closeButtonText, value); }
        }

        public string ViewTitle
        {
            get { return this.viewTitle; }
            set { this.Set(ref this.viewTitle, value); }
        }

        /// <summary>
        /// Stays null until OnDbEntrySaved sets it to true; closing or an unchanged edit leaves it
        /// null.
        /// </summary>
        public bool? DialogAccepted
        {
            get { return this.dialogAccepted; }
            set { this.Set(ref this.dialogAccepted, value); }
        }

        public DateTime PublishDate
        {
            get { return this.publishDate; }
            set { this.Set(ref this.publishDate, value); }
        }

        /// <summary>
        /// Every command property returns a new RelayCommand on each read; false is MvvmLight's
        /// keepTargetAlive flag.
        /// </summary>
        public ICommand GoToElementCommand
        {
            get { return new RelayCommand<FrameworkElement>(element => this.ExecuteGoToElement(element), false); }
        }

        public ICommand SaveCommand
        {
            get { return new RelayCommand(() => this.ExecuteSave(), false); }
        }

        public ICommand CloseCommand
        {
            // Closes without saving; any edits are discarded.
            get { return new RelayCommand(() => this.Window.Close(), false); }
        }

        public ICommand ShowHelpCommand
        {
            get { return new RelayCommand(() => this.ExecuteShowHelp(), false); }
        }

        public ICommand ExportAsDocx
        {
            get { return new RelayCommand(() => this.ExecuteExportAsDocx(), false); }
        }

        public ICommand ExportAsPdf
        {
            get { return new RelayCommand(() => this.ExecuteExportAsPdf(), false); }
        }

        private void ExecuteSave()
        {
            // An invalid view model stops the save silently; the errors are already shown through
            // the view model's validation.
            var validationResult = this.Model.ViewModel.Validator.Validate(new ValidationContext<TViewModel>(this.Model.ViewModel));
            if (!validationResult.IsValid)
            {
                return;
            }

            // close without saving if nothing has changed
            if (this.Model.Status == PageStatus.Edit)
            {
                string currentViewModelJsonString = this.GetComparableViewModelJson();
                if (currentViewModelJsonString == this.originalViewModelJson)
                {
                    this.Window.Close();
                    return;
                }
            }

            this.PreSaveEntry();

            // The publish time is stamped in UTC, the version comes from SaveAsVersion, and the
            // owner is the selected DbUserIdEntry, which must not be null here.
            this.Model.ViewModel.PublishedAt = DateTime.UtcNow;
            this.Model.ViewModel.Version = this.Model.SaveAsVersion;
            this.Model.ViewModel.DbUserId = dbUserIdEntry.Id;
            TDbEntry dbEntry = this.Model.ViewModel.GetDatabaseEntry();
            // The window does not close here; it closes in OnDbEntrySaved once a saved message
            // with this entry's Id arrives.
            CreateAndDeleteDbEntryService.Save(dbEntry, Window.Handle);
        }

        /// <summary>
        /// Retrieves the current ViewModels data as a json string,
        /// then preprocess the json string to avoid unnessesary changes (i.e. PublisheDate, Version)
        /// </summary>
        /// <returns>The preprocessed json string</returns>
        private string GetComparableViewModelJson()
        {
            // Serializes the database entry and removes the fields that change on every save or
            // are assigned on creation, so two snapshots of the same content compare equal.
            // JObject.Remove does nothing when a property is absent.
            string s = JsonConvert.SerializeObject(Model.ViewModel.GetDatabaseEntry());
            JObject jo = JObject.Parse(s);
            jo.Remove("PublishedAt");
            jo.Remove("CreatedAt");
            jo.Remove("Version");
            jo.Remove("Id");
            return jo.ToString();
        }

        private String originalViewModelJson;

        /// <summary>
        /// Is called when any property of the <see cref="Model"/>'s <see cref="Model.ViewModel"/> is changed
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The notice is removed first so at most one copy exists. It is re-added only when an
            // original name is known (Edit mode) and the current name differs from it. For
            // example, original "A" and typed "B" adds the notice; typing "A" again removes it.
            if (args.PropertyName == "Name")
            {
                this.Notifications.Remove(nameChangedNotification);
                if (String.IsNullOrEmpty(originalName))
                {
                    return;
                }

                if (String.Equals(originalName, Model.ViewModel.Name))
                {
                    return;
                }

                this.Notifications.Add(nameChangedNotification);
            }
        }

        /// <summary>
        /// Is called when the <see cref="Model"/>'s <see cref="Model.ViewModel"/> has new errors on it's properties
        /// This updates the <see cref="CanSaveModel"/> property
        /// </summary>
        private void OnErrorChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Saving is allowed only while the view model reports no errors; this can re-enable
            // saving even after Init disabled it for read-only views.
            CanSaveModel = this.Model.ViewModel.HasErrors == false;
        }

        private void OnDbEntrySaved(DbEntrySavedMessage<TDbEntry> message)
        {
            // Other windows of the same entry type also receive the message, so only the matching
            // Id closes this one.
            if (message.DbEntry.Id == Model.ViewModel.Id)
            {
                this.DialogAccepted = true;
                this.Window.Close(true);
            }
        }

        /// <summary>
        /// Executes the <see cref="GoToElementCommand"/>.
        /// Moves the <see cref="FrameworkElement"/> into view.
        /// </summary>
        private void ExecuteGoToElement(FrameworkElement element)
        {
            // A null element is ignored.
            element?.BringIntoView();
        }

        private readonly DatabaseController controller;

        /// <summary>
        /// Initializes the state of the view
        /// </summary>
        private void Init()
        {
            // View Creation / Editing Prozess
            ViewIsEnabled = Model.Status != PageStatus.ReadOnly;
            // CanSaveModel is seeded from the view's enabled state. If ValidateAll raises
            // ErrorsChanged, OnErrorChanged then overwrites it with the error state.
            this.CanSaveModel = ViewIsEnabled;
            Model.ViewModel.ValidateAll();
            // Created after ValidateAll, so the Name handler must not run before this point.
            this.Notifications = new ObservableCollection<string>();

            // Save creation to know in notification if the Name has changed
            this.originalName = null;

            // notifications
            this.nameChangedNotification = Resources.RS_AchtungSieSindDabeiDenDatensatznamenZuAendern;
            // These defaults are the ones used for Create and Edit; the read-only branch overrides
            // the button and close text.
            this.CanChangeDbUserId = false;
            this.CloseButtonText = Resources.RS_Abbrechen;
            this.SaveButtonVisible = true;
            this.DbUserIdEntries = Model.DbUsers.ToList();
            switch (Model.Status)
            {
                case PageStatus.Create:
                    // New entries are stamped with the current time so a publish date can be
                    // shown. The previous owner is preselected if present, otherwise the first
                    // user; First throws if DbUsers is empty.
                    this.Model.ViewModel.PublishedAt = DateTime.UtcNow;
                    this.CanChangeDbUserId = true;
                    this.DbUserIdEntry = this.DbUserIdEntries.FirstOrDefault(x => x.Id == this.Model.ViewModel.DbUserId) ?? this.DbUserIdEntries.First();
                    break;
                case PageStatus.Edit:
                    this.originalName = Model.ViewModel.Name;
                    // The snapshot is taken after ValidateAll and before any user input, making it
                    // the baseline for the unchanged check in ExecuteSave.
                    this.originalViewModelJson = this.GetComparableViewModelJson();
                    // First throws if the entry's owner is not among Model.DbUsers.
                    this.DbUserIdEntry = this.DbUserIdEntries.First(a => a.Id == this.Model.ViewModel.DbUserId);
                    // When an older version is opened, the notice tells the user which version is
                    // being edited and which version the changes will be saved as.
                    if (this.Model.ViewModel.Version != this.Model.SaveAsVersion)
                    {
                        this.Notifications.Add(String.Format(Resources.RS_SieBearbeitenDerzeitVersionDesDatensatzesAenderungenWerdenAlsVersionGespeichert, this.Model.ViewModel.Version, this.Model.SaveAsVersion));
                    }
                    break;

                case PageStatus.ReadOnly:
                    this.SaveButtonVisible = false;
                    this.CloseButtonText = Resources.RS_Schliessen;
                    // System entries get a single labelled placeholder owner. Owners not found in
                    // Model.DbUsers.Ids get a placeholder too, so the selector always has exactly
                    // one matching item.
                    if (this.Model.ViewModel.IsSystemDatabaseEntry)
                    {
                        this.DbUserIdEntries = new List<DbUserIdEntry> {
                            new DbUserIdEntry(this.Model.ViewModel.DbUserId, Resources.RS_Keine + "-" + Resources.RS_SystemDatensatz)
                        };
                        this.DbUserIdEntry = this.DbUserIdEntries.First();
                    }
                    else if (Model.DbUsers.Ids.Contains(this.Model.ViewModel.DbUserId))
                    {
                        this.DbUserIdEntry = this.DbUserIdEntries.First(x => x.Id == this.Model.ViewModel.DbUserId);
                    }
                    else
                    {
                        this.DbUserIdEntries = new List<DbUserIdEntry> {
                            new DbUserIdEntry(this.Model.ViewModel.DbUserId, Resources.RS_Verborgen)
                        };
                        this.DbUserIdEntry = this.DbUserIdEntries.First();
                    }
                    break;
                default:
                    // An unknown status stops construction with an exception.
                    throw new ArgumentOutOfRangeException(nameof(this.Model.Status), this.Model.Status, null);
            }
            DateTime? publishedAt = this.Model.ViewModel.PublishedAt;
            // Converts the UTC timestamp to local time for display, falling back to 1 January 1970
            // when no publish time exists.
            this.PublishDate = publishedAt != null ? publishedAt.Value.ToLocalTime() : new DateTime(1970, 1, 1);

            // An empty or null owner Id marks the entry as a system entry in the title.
            ViewTitle = this.GetViewTitle(string.IsNullOrEmpty(this.DbUserIdEntry.Id));
        }

        /// <summary>
        /// Gets the title for the current db entry
        /// </summary>
        /// <returns>The title</returns>
        private string GetViewTitle(bool isSystemEntry)
        {
            string viewTitle;
            // Each entry type maps to its resource label. An unknown type throws, so adding a
            // DbEntryType requires a case here and in ExecuteShowHelp.
            switch (Model.ViewModel.DbEntryType)
            {
                case DbEntryType.Battery:
                    viewTitle = Resources.RS_Batterie;
                    break;
                case DbEntryType.BatterySystemGridConnected:
                    viewTitle = Resources.RS_Batteriesystem;
                    break;
                case DbEntryType.BatteryInverterStandAlone:
                    viewTitle = Resources.RS_Batteriewechselrichter;
                    break;
                case DbEntryType.ElectricVehicle:
                    viewTitle = Resources.RS_ElektroAuto;
                    break;
                case DbEntryType.Generator:
                    viewTitle = Resources.RS_Generator;
                    break;
                case DbEntryType.Inverter:
                    viewTitle = Resources.RS_Wechselrichter;
                    break;
                case DbEntryType.PowerOptimizer:
                    viewTitle = Resources.RS_Poweroptimizer;
                    break;
                case DbEntryType.PvModule:
                    viewTitle = Resources.RS_PVModul;
                    break;
                case DbEntryType.ProductionTariff:
                    viewTitle = Resources.RS_Einspeisetarif;
                    break;
                case DbEntryType.NetMeteringTariff:
                    viewTitle = Resources.RS_NetMeteringTariff;
                    break;
                case DbEntryType.DemandTariff:
                    viewTitle = Resources.RS_Bezugstarif;
                    break;
                case DbEntryType.Company:
                    viewTitle = Resources.RS_Unternehmen;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The read-only flag is taken from the page status, while the system flag comes from
            // the caller.
            string attributes = this.GetTitleAttributes(isSystemEntry, this.Model.Status == PageStatus.ReadOnly);

            return viewTitle + attributes;
        }

        /// <summary>
        /// Gets the attribute string. Empty when no attributes should be added.
        /// </summary>
        /// <param name="isSystemEntry">True if the entry is marked as system record</param>
        /// <param name="isInReadOnlyMode">True if the view is in read only mode</param>
        private string GetTitleAttributes(bool isSystemEntry, bool isInReadOnlyMode)
        {
            // For example, a read-only system entry gives the two resource labels as "
            // (read-only label - system label)", only one flag gives "   (label)", and neither
            // flag gives an empty string.
            var attributesToTitle = new List<string>();

            if (isInReadOnlyMode)
            {
                attributesToTitle.Add(Resources.RS_Schreibgeschuetzt);
            }
            if (isSystemEntry)
            {
                attributesToTitle.Add(Resources.RS_SystemDatensatz);
            }
            if (attributesToTitle.Any())
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.Append("   (");
                // Aggregate without a seed throws on an empty list, which the Any check above
                // rules out.
                stringBuilder.Append(attributesToTitle.Aggregate((i, j) => i + " - " + j)); // creates "a - b - c - d"
                stringBuilder.Append(")");
                return stringBuilder.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Checks if the given property has any errors
        /// </summary>
        /// <param name="propertyName">The property to check</param>
        /// <returns>True if the property has errors</returns>
        protected bool CheckIfPropertyHasErrors(string propertyName)
        {
            // The cast throws InvalidCastException if the view model does not derive from
            // ValidationBase.
            return ((ValidationBase)this.Model.ViewModel).HasPropertyErrors(propertyName);
        }

        private void ExecuteExportAsPdf()
        {

        }

        private void ExecuteExportAsDocx()
        {

        }

        /// <summary>
        /// Executes the <see cref="ShowHelpCommand"/>
        /// </summary>
        private void ExecuteShowHelp()
        {
            // Tariff entry types deliberately open no help page, while unknown types throw.
            switch (Model.ViewModel.DbEntryType)
            {
                case DbEntryType.Battery:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_Batteries);
                    break;
                case DbEntryType.BatterySystemGridConnected:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_BatterySystemsOnGrid);
                    break;
                case DbEntryType.BatteryInverterStandAlone:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_BatteryInvertersOffGrid);
                    break;
                case DbEntryType.ElectricVehicle:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_ElectricVehicles);
                    break;
                case DbEntryType.Generator:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_BackupGenerators);
                    break;
                case DbEntryType.Inverter:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_Inverters);
                    break;
                case DbEntryType.PowerOptimizer:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_PowerOptimizers);
                    break;
                case DbEntryType.PvModule:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_PvModules);
                    break;
                case DbEntryType.ProductionTariff:
                case DbEntryType.NetMeteringTariff:
                case DbEntryType.DemandTariff:
                    break;
                case DbEntryType.Company:
                    this.helpController.ShowHelp(HelpIDs.Databases_Components_Companies);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Implements IUIElementErrors by forwarding to the view model's ValidationBase, so errors
        /// reported by UI elements feed HasErrors and therefore CanSaveModel.
        /// </summary>
        public void AddErrorMessageForProperty(string propertyName, string errorMessage)
        {
            ((ValidationBase)this.Model.ViewModel).AddErrorMessageForProperty(propertyName, errorMessage);
        }

        public void RemoveErrorMessageForProperty(string propertyName, string errorMessage)
        {
            ((ValidationBase)this.Model.ViewModel).RemoveErrorMessageForProperty(propertyName, errorMessage);
        }

        private readonly IAlsavexLogger logger;

        /// <summary>
        /// Service used to open the view of a db entry
        /// </summary>
        private readonly OpenDbEntryViewService openDbEntryViewService;

        /// <summary>
        /// Service used to get the db entries from the db.
        /// </summary>
        private readonly GetDbEntriesService getDbEntriesService;

        private bool isLoading;

        private bool saveButtonVisible;

        private bool canChangeDbUserId;

        private bool canSaveModel;

        private bool viewIsEnabled;

        private ObservableCollection<string> notifications;

        private string closeButtonText;

        /// <summary>
        /// Added to and removed from Notifications by value, so Remove takes out the first equal
        /// string.
        /// </summary>
        private string nameChangedNotification;

        /// <summary>
        /// Name captured in Edit mode, used by OnViewModelPropertyChanged to detect a rename.
        /// </summary>
        private string originalName;

        private string viewTitle;

        private bool? dialogAccepted;

        private DateTime publishDate;
    }
}
