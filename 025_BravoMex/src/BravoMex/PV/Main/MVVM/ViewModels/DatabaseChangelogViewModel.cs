/*
 * Shows the database changelog for one publish date at a time. Init reads the publish metadata
 * from the database controller, drops entries from the initial database update day, fills
 * PublishDates newest first and selects the newest date. Selecting a date through PublishDate
 * loads that date's entries into a new ListCollectionView. Grouping by entry name and the text
 * filter live on that view, so each rebuild applies both again from the stored flag and text. Init
 * runs on construction and again whenever online database availability changes, until the window
 * closes; ShowDbEntry opens a read-only view of a clicked entry's version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using Windows = System.Windows;
using WindowsData = System.Windows.Data;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DatabaseChangelogViewModel : AlsavexViewModelBase
    {
        #region private members

        /// <summary>
        /// View over the entries of the selected publish date; it is replaced, not updated, each
        /// time a date is selected.
        /// </summary>
        private WindowsData.ListCollectionView _viewSource;
        private DateTime _latestDate;
        private string _filterText;
        /// <summary>
        /// Grouping flag, kept here so a rebuilt view can be grouped again; Init writes it
        /// directly.
        /// </summary>
        private bool _isGroupItems;
        /// <summary>
        /// Groups by DbEntryName; each Init creates it anew, and it must exist before a date is
        /// selected because GroupList adds it to the view.
        /// </summary>
        private WindowsData.PropertyGroupDescription _groupingProperty;
        private List<DateTime> _publishDates;
        /// <summary>
        /// Currently selected publish date, exposed as PublishDate.
        /// </summary>
        private DateTime _selectedPublishMetadata;
        private string _windowTitle;

        private readonly OpenDbEntryViewService _openDbEntryViewService;
        private readonly DatabaseController _databaseController;

        #endregion
        #region constructor

        public DatabaseChangelogViewModel() : base(PublicViewId.DatabaseChangelogWindow, true)
        {
            // In the designer no controller or window is used, so the fields stay unset and no
            // events are subscribed.
            if (IsInDesignMode)
            {
                return;
            }

            _openDbEntryViewService = new OpenDbEntryViewService();
            _databaseController = Controller.Database.Controller;

            Controller.Database.Status.OnlineDatabaseAvailableChanged += OnOnlineDatabaseAvailableChanged;
            // Unsubscribing on close keeps the database status from running Init for a window that
            // is gone.
            Window.Closed += OnClosed;

            Init();
        }

        private void OnClosed(object sender, EventArgs e)
        {
            Controller.Database.Status.OnlineDatabaseAvailableChanged -= OnOnlineDatabaseAvailableChanged;
        }

        /// <summary>
        /// The online and offline databases can have different changelogs, so the title, dates and
        /// list are all read again.
        /// </summary>
        private void OnOnlineDatabaseAvailableChanged(object sender, bool e)
        {
            Init();
        }

        #endregion

        public List<DateTime> PublishDates
        {
            get => _publishDates;
            set => Set(ref _publishDates, value);
        }

        public DateTime PublishDate
        {
            get => _selectedPublishMetadata;
            set
            {
                Set(ref _selectedPublishMetadata, value);
                // The list is reloaded even when the same date is set again, because the result of
                // Set is not checked.
                InitDisplayList(value);
            }
        }

        public WindowsData.ListCollectionView ChangelogEntries
        {
            get => _viewSource;
            set => Set(ref _viewSource, value);
        }

        public DateTime LatestPublishedDate
        {
            get => _latestDate;
            set => Set(ref _latestDate, value);
        }

        public bool GroupChangelogs
        {
            get => _isGroupItems;
            set
            {
                Set(ref _isGroupItems, value);
                // Applies the change to the current view at once; a view rebuilt later takes the
                // setting from _isGroupItems.
                GroupList(value);
            }
        }

        public string FilterText
        {
            get => _filterText;
            set
            {
                Set(ref _filterText, value);
                UpdateFilter(value);
            }
        }

        public string WindowTitleText
        {
            get => _windowTitle;
            set => Set(ref _windowTitle, value);
        }

        #region commands
        /// <summary>
        /// Each read creates a new command object; ShowDbEntry receives the clicked entry as its
        /// parameter.
        /// </summary>
        public System.Windows.Input.ICommand ShowDbEntryClickCommand => new RelayCommand<ChangelogEntry>(ShowDbEntry);
        public System.Windows.Input.ICommand ShowHelpCommand => new RelayCommand(ShowHelp);

        #endregion

        #region public methods

        public void ShowHelp()
        {
            new HelpController.HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Changelog);
        }

        #endregion

        #region private methods

        private void ShowDbEntry(ChangelogEntry model)
        {
            // The entry's Guid and Version select the exact logged version of the record, which
            // need not be the current one.
            var dbEntryGuid = model.Guid;
            var dbEntryVersion = model.Version;

            // The opened window gets this window's handle as its owner.
            var windowHandle = Window.Handle;

            // Maps the entry type to its model class so the service loads the record with the
            // matching type. A type without a case throws ArgumentOutOfRangeException.
            switch (model.DbEntryTypeEnum)
            {
                case DbEntryType.Battery:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsBattery>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.BatterySystemGridConnected:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsBatterySystemOngrid>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.BatteryInverterStandAlone:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsBatteryInverterOffgrid>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.ElectricVehicle:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsCarAndStation>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.Generator:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsGenerator>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.Inverter:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsPVInverter>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.PowerOptimizer:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsPowerOptimizer>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.PvModule:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsPVModule>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.ProductionTariff:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductionTariff>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.NetMeteringTariff:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<NetMeteringTariff>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.DemandTariff:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<DemandTariff>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                case DbEntryType.Company:
                    _openDbEntryViewService.OpenDbEntryViewReadOnly<Company>(dbEntryGuid, dbEntryVersion, windowHandle);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void Init()
        {
            WindowTitleText = Controller.Database.Status.IsAccessingOnlineDatabase
                ? Properties.Resources.RS_OnlineDatenbanken
                : Properties.Resources.RS_OfflineDatenbanken;

            // Created before any date is selected, because setting PublishDate below calls
            // GroupList, which uses this description.
            _groupingProperty = new WindowsData.PropertyGroupDescription(nameof(ChangelogEntry.DbEntryName));

            var publishMetaData = _databaseController.GetAllPublishMetadata();

            // Removes every publish entry whose calendar day equals the day of the initial
            // database update. Only the Date parts are compared, so the time of day does not
            // matter. For example, three entries with one on that day leave two dates.
            publishMetaData.RemoveAll(x => x.PublishDate.Date == ProgramManagement.ProgramManagement.Ini.Db.OnlineDb.InitialDatabaseUpdate.Date);

            var datesWithoutInitialUpdate = publishMetaData.Select(x => x.PublishDate).ToList();

            // With no dates left, the method stops before PublishDates, PublishDate and
            // LatestPublishedDate are set. They keep their earlier values and no list is loaded.
            if (!publishMetaData.Any())
            {
                return;
            }

            // Set through the field rather than GroupChangelogs, so GroupList does not run on the
            // old view. The new view built when PublishDate is set below is grouped from this
            // flag.
            _isGroupItems = true;

            // Newest first, so the newest date heads the selection list.
            PublishDates = datesWithoutInitialUpdate.OrderByDescending(x => x).ToList();
            // Selecting the newest date loads its entries through InitDisplayList.
            PublishDate = datesWithoutInitialUpdate.Max();
            LatestPublishedDate = datesWithoutInitialUpdate.Max();
        }

        private void InitDisplayList(DateTime publishDate)
        {
            var entries = _databaseController.GetChangelogEntries(publishDate);

            // Each call wraps the fetched entries in a new view, which starts with no grouping and
            // no filter, so both are applied again below.
            ChangelogEntries = new WindowsData.ListCollectionView(entries);

            GroupList(_isGroupItems);
            // UpdateFilter lowercases the text, so it is called only once filter text has been
            // set.
            if (_filterText != null)
            {
                UpdateFilter(_filterText);
            }
        }

        private void GroupList(bool isGroupItems)
        {
            if (ChangelogEntries == null)
            {
                return;
            }

            if (isGroupItems)
            {
                // Guards against adding the same description twice, which would nest a second
                // grouping level by the same property.
                if (ChangelogEntries.GroupDescriptions.Contains(_groupingProperty))
                {
                    return;
                }

                ChangelogEntries.GroupDescriptions.Add(_groupingProperty);
            }
            else
            {
                // Turning grouping off removes every group description from the view.
                ChangelogEntries.GroupDescriptions.Clear();
            }
        }

        private void UpdateFilter(string value)
        {
            // The text and both compared fields are lowercased, which makes the match
            // case-insensitive; for example, "sol" matches an entry named "Solar X".
            var filterText = value.ToLower();

            bool DbListChangelogFilter(object o)
            {
                // Items that are not changelog entries always pass the filter.
                if (!(o is ChangelogEntry item))
                {
                    return true;
                }
                if (item.DbEntryName.ToLower().Contains(filterText))
                {
                    return true;
                }
                // An entry passes when the text occurs in its entry name or, failing that, in its
                // company name.
                return item.CompanyName.ToLower().Contains(filterText);
            }

            // Replaces the filter on the current view; a list rebuilt for another date gets the
            // current filter again.
            if (ChangelogEntries == null)
            {
                return;
            }

            ChangelogEntries.Filter = DbListChangelogFilter;
        }

        #endregion
    }
}
