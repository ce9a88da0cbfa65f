/*
 * Shows a filterable, name-sorted list of companies for viewing, creating, copying and deleting
 * them, or, in a selection mode, for picking one and sending it back through the messenger.
 * LoadData merges the latest database entries for the model's users with project entries not
 * already among them, tags each with a state, and wraps the result in a ListCollectionView whose
 * filter combines a user toggle and a text search. The selected company's state and the online
 * status decide which buttons are enabled. Saved and deleted messages patch the list in place,
 * while a change in online availability reloads it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using QuareTix.PV.Main.ProgramConfiguration;
using GalaSoft.MvvmLight.Command;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbCompanyListWindowViewModel : AlsavexViewModelBaseWithModel<DbCompanyListModel>
    {
        private readonly CursorHelper m_cursorHelper;
        private readonly DatabaseController m_dbController;
        private readonly GetDbEntriesService m_getDbEntriesService;
        private readonly OpenDbEntryViewService m_openDbEntryViewService;
        private readonly CreateAndDeleteDbEntryService m_createAndDeleteDbEntryService;
        /// <summary>
        /// Database entries from the last load, in their latest version for the model's users;
        /// LoadData uses them to tell which project entries are duplicates and whether the preset
        /// company is already listed.
        /// </summary>
        private readonly List<Company> m_projectEntries;
        /// <summary>
        /// Project entries from the last load, plus the preset company when neither source held it;
        /// cleared and refilled on every LoadData.
        /// </summary>
        private readonly List<Company> m_displayedProjectEntries;
        private string m_companyFilterText;
        private string m_selectedCompanyName;
        /// <summary>
        /// Source of FilteredCompanies, so adding or removing items here shows up in the view with
        /// the current sort and filter applied.
        /// </summary>
        private ObservableCollection<CompanyDisplayModel> m_companies;
        private CompanyDisplayModel m_selectedCompany;
        private ICollectionView m_filteredCompanies;
        private bool m_editButtonIsVisibleAndEnabled;
        private bool m_infoButtonIsVisibleAndEnabled;
        private bool m_showOnlyUserCreatedDbEntries;
        private string m_onlineStatusText;
        private bool m_isNotOnline;
        private bool m_newButtonIsVisibleAndEnabled;
        private bool m_deleteButtonIsVisibleAndEnabled;
        private bool m_copyButtonIsVisibleAndEnabled;

        /// <summary>
        /// Init loads the data before the message handlers and the status event are registered. The
        /// status handler is removed again when the window closes.
        /// </summary>
        public DbCompanyListWindowViewModel() : base(PublicViewId.DbCompanyListWindow)
        {
            m_cursorHelper = new CursorHelper();
            m_dbController = Controller.Database.Controller;
            m_getDbEntriesService = new GetDbEntriesService();
            m_openDbEntryViewService = new OpenDbEntryViewService();
            m_createAndDeleteDbEntryService = new CreateAndDeleteDbEntryService(m_dbController);
            m_projectEntries = new List<Company>();
            m_displayedProjectEntries = new List<Company>();

            Init();

            MessengerInstance.Register<DbEntrySavedMessage<Company>>(this, SavedDbEntryMessageReceived);
            MessengerInstance.Register<DbEntryDeletedMessage<Company>>(this, DeletedDbEntryMessageReceived);
            Controller.Database.Status.OnlineDatabaseAvailableChanged += StatusOnOnlineDatabaseAvailableChanged;
            Window.Closed += WindowOnClosed;
        }

        #region Commands

        public ICommand CreateCompanyInEditWindowCommand => new RelayCommand(CreateCompanyInEditWindow);

        public ICommand OpenCompanyInEditWindowCommand => new RelayCommand(OpenCompanyInEditWindow);

        public ICommand CopyCompanyInEditWindowCommand => new RelayCommand(CopyCompanyInEditWindow);

        public ICommand DeleteProductCommand => new RelayCommand(DeleteProduct);

        public ICommand SelectCommand => new RelayCommand(Select);

        public ICommand ShowHelpCommand => new RelayCommand(ShowHelpCommandHandler);

        private void ShowHelpCommandHandler() => new HelpController.HelpController().ShowHelp(HelpIDs.Databases_Components_Companies);

        #endregion

        #region Properties

        public bool NewButtonIsVisibleAndEnabled
        {
            get => m_newButtonIsVisibleAndEnabled;
            set => this.Set(ref m_newButtonIsVisibleAndEnabled, value);
        }

        public bool EditButtonIsVisibleAndEnabled
        {
            get => m_editButtonIsVisibleAndEnabled;
            set => this.Set(ref m_editButtonIsVisibleAndEnabled, value);
        }

        public bool InfoButtonIsVisibleAndEnabled
        {
            get => m_infoButtonIsVisibleAndEnabled;
            set => this.Set(ref m_infoButtonIsVisibleAndEnabled, value);
        }

        public bool CopyButtonIsVisibleAndEnabled
        {
            get => m_copyButtonIsVisibleAndEnabled;
            set => this.Set(ref m_copyButtonIsVisibleAndEnabled, value);
        }

        public bool DeleteButtonIsVisibleAndEnabled
        {
            get => m_deleteButtonIsVisibleAndEnabled;
            set => this.Set(ref m_deleteButtonIsVisibleAndEnabled, value);
        }

        /// <summary>
        /// Changing the toggle reapplies the whole filter.
        /// </summary>
        public bool ShowOnlyUserCreatedDbEntries
        {
            get => m_showOnlyUserCreatedDbEntries;
            set
            {
                this.Set(ref m_showOnlyUserCreatedDbEntries, value);
                UpdateFilters();
            }
        }

        public ObservableCollection<CompanyDisplayModel> Companies
        {
            get => m_companies;
            set => this.Set(ref m_companies, value);
        }

        public ICollectionView FilteredCompanies
        {
            get => m_filteredCompanies;
            set => this.Set(ref m_filteredCompanies, value);
        }

        /// <summary>
        /// A null from the binding is ignored, so the previous company stays selected and the
        /// commands and button states keep working against it. Every accepted value copies the name
        /// and recomputes the buttons.
        /// </summary>
        public CompanyDisplayModel SelectedCompany
        {
            get => m_selectedCompany;
            set
            {
                if (value == null)
                    return;

                this.Set(ref m_selectedCompany, value);
                this.SelectedCompanyName = m_selectedCompany.Company.Name;
                UpdateButtonConfiguration();
            }
        }

        public string SelectedCompanyName
        {
            get => m_selectedCompanyName;
            set => this.Set(ref m_selectedCompanyName, value);
        }

        /// <summary>
        /// Each change rebuilds the filter predicate, so the view refilters on every keystroke.
        /// </summary>
        public string CompanyFilterText
        {
            get => m_companyFilterText;
            set
            {
                this.Set(ref m_companyFilterText, value);
                UpdateFilters();
            }
        }

        /// <summary>
        /// Normal mode shows a close label; all other modes show a cancel label, since leaving
        /// without selecting abandons the pick.
        /// </summary>
        public string CloseButtonText
        {
            get
            {
                return Model.AccessMode == DbProductListAccessMode.Normal
                    ? Resources.RS_Schliessen
                    : Resources.RS_Abbrechen;
            }
        }

        /// <summary>
        /// Only the two single-selection modes count; the Normal mode and any other value are not a
        /// selection.
        /// </summary>
        public bool IsInSelectionMode
        {
            get
            {
                switch (Model.AccessMode)
                {
                    case DbProductListAccessMode.SelectSingleProduct:
                    case DbProductListAccessMode.SelectSingleProductOnlyFromDatabase:
                        return true;

                    default:
                        return false;
                }
            }
        }

        public Visibility SaveButtonVisibility => IsInSelectionMode ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Only the database-only selection mode hides project entries; every other mode, Normal
        /// included, merges them in LoadData.
        /// </summary>
        public bool IsAllowedToSelectFromProjectEntries => Model.AccessMode != DbProductListAccessMode.SelectSingleProductOnlyFromDatabase;

        public string OnlineStatusText
        {
            get => m_onlineStatusText;
            set => this.Set(ref m_onlineStatusText, value);
        }

        public bool IsNotOnline
        {
            get => m_isNotOnline;
            set => this.Set(ref m_isNotOnline, value);
        }

        #endregion

        /// <summary>
        /// System entries and entries in the Else state open read-only; only the user's own
        /// database entries open for editing. Any other state value throws.
        /// </summary>
        private void OpenCompanyInEditWindow()
        {
            PageStatus pageStatus;
            switch (m_selectedCompany.CompanyState)
            {
                case CompanyDisplayModel.State.SystemDatabaseEntry:
                case CompanyDisplayModel.State.Else:
                    pageStatus = PageStatus.ReadOnly;
                    break;

                case CompanyDisplayModel.State.OwnDatabaseEntryAndInDatabase:
                    pageStatus = PageStatus.Edit;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            m_openDbEntryViewService.OpenDbEntryView(m_selectedCompany.Company.GetDatabaseEntry(), pageStatus, Window.Handle);
        }

        private void CreateCompanyInEditWindow()
        {
            m_openDbEntryViewService.CreateCompany(Window.Handle);
        }

        private void CopyCompanyInEditWindow()
        {
            m_openDbEntryViewService.Copy(m_selectedCompany.Company.GetDatabaseEntry(), false, Window.Handle);
        }

        /// <summary>
        /// A saved entry is always shown as the user's own database entry, whatever its state was
        /// before. Setting SelectedCompany at the end also refreshes the button states.
        /// </summary>
        private void SavedDbEntryMessageReceived(DbEntrySavedMessage<Company> m)
        {
            //try to find the item we saved already in our list - if so, dispose of the stale redunancy
            var itemToRemove = Companies.FirstOrDefault(x => x.Company.Id == m.DbEntry.Id);
            if (itemToRemove != null) Companies.Remove(itemToRemove);

            var itemToAdd = CreateNewCompany(m.DbEntry, CompanyDisplayModel.State.OwnDatabaseEntryAndInDatabase);
            Companies.Add(itemToAdd);

            SelectedCompany = itemToAdd;
        }

        /// <summary>
        /// System entries are never deleted. The row itself is not removed here; that happens when
        /// the deleted message comes back through DeletedDbEntryMessageReceived.
        /// </summary>
        private void DeleteProduct()
        {
            if (m_selectedCompany.Company.IsSystemDatabaseEntry)
                return;

            m_createAndDeleteDbEntryService.Delete(m_selectedCompany.Company.GetDatabaseEntry());
        }

        /// <summary>
        /// Only the matching row is removed; the selection is left alone, because SelectedCompany
        /// ignores null.
        /// </summary>
        private void DeletedDbEntryMessageReceived(DbEntryDeletedMessage<Company> m)
        {
            m_cursorHelper.SetCursorWaiting();

            var itemToRemove = Companies.FirstOrDefault(x => x.Company.Id == m.DbEntry.Id);
            if (itemToRemove != null) Companies.Remove(itemToRemove);

            m_cursorHelper.SetCursorDefault();
        }

        /// <summary>
        /// Assigning a new predicate makes the ListCollectionView refresh; the predicate reads the
        /// current fields on each call, so it always uses the latest toggle and text.
        /// </summary>
        private void UpdateFilters()
        {
            FilteredCompanies.Filter = x => CompanyListFilter(x as CompanyDisplayModel);
        }

        /// <summary>
        /// Items that are not CompanyDisplayModel pass unfiltered. An item must pass both the user
        /// filter and the text filter to be shown.
        /// </summary>
        private bool CompanyListFilter(CompanyDisplayModel model)
        {
            if (model == null)
                return true;

            if (!UserFilter(model.Company, m_showOnlyUserCreatedDbEntries))
                return false;

            if (!TextFilter(model.Company, m_companyFilterText))
                return false;

            return true;
        }

        /// <summary>
        /// With the toggle off everything passes; with it on, only companies whose DbUserId is
        /// among the user ids in the program's ini settings remain.
        /// </summary>
        private bool UserFilter(CompanyViewModel<Company> model, bool showOnlyUserCreatedDbEntries)
        {
            if (!showOnlyUserCreatedDbEntries)
                return true;

            return ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.Contains(model.DbUserId);
        }

        /// <summary>
        /// Case-insensitive substring match on either name: a filter of "Nord" keeps a company
        /// named "Nordwerk" and one with the short name "NORD". Empty names never match, and an
        /// empty or null filter keeps everything.
        /// </summary>
        private bool TextFilter(CompanyViewModel<Company> model, string companyFilterText)
        {
            if (string.IsNullOrEmpty(companyFilterText))
                return true;

            string text = companyFilterText.ToLower();

            if (!string.IsNullOrEmpty(model.Name) && model.Name.ToLower().Contains(text))
                return true;

            if (!string.IsNullOrEmpty(model.ShortName) && model.ShortName.ToLower().Contains(text))
                return true;

            return false;
        }

        /// <summary>
        /// Sends the selected company's database entry to whoever listens for ModelMessage of
        /// Company, then closes the window.
        /// </summary>
        private void Select()
        {
            MessengerInstance.Send(new ModelMessage<Company>(SelectedCompany.Company.GetDatabaseEntry()));

            Window.Close();
        }

        /// <summary>
        /// The wait cursor covers both the load and the first button update, which needs the
        /// selection that LoadData sets.
        /// </summary>
        private void Init()
        {
            m_cursorHelper.SetCursorWaiting();

            LoadData();
            UpdateButtonConfiguration();

            m_cursorHelper.SetCursorDefault();
        }

        private void LoadData()
        {
            var companyDisplayModels = new List<CompanyDisplayModel>();

            m_projectEntries.Clear();
            // Filtered to the ids of the model's users; manufacturer entries become system
            // entries, all others the user's own.
            var databaseEntries = m_dbController.GetDbEntriesInLatestVersion<Company>(Model.DbUsers.Ids);
            m_projectEntries.AddRange(databaseEntries);
            foreach (var dbEntry in m_projectEntries)
            {
                var companyState = dbEntry.IsManufacturerEntry()
                    ? CompanyDisplayModel.State.SystemDatabaseEntry
                    : CompanyDisplayModel.State.OwnDatabaseEntryAndInDatabase;

                var productDisplayModelToAdd = CreateNewCompany(dbEntry, companyState);
                companyDisplayModels.Add(productDisplayModelToAdd);
            }

            m_displayedProjectEntries.Clear();
            // Project entries whose id is already among the database entries are skipped, so each
            // id appears once, and the database version takes precedence.
            if (IsAllowedToSelectFromProjectEntries)
            {
                var projectDbEntries = m_getDbEntriesService.GetEntriesByType<Company>();
                m_displayedProjectEntries.AddRange(projectDbEntries);
                foreach (var dbEntry in m_displayedProjectEntries)
                {
                    if (!m_projectEntries.Any(y => dbEntry.Id.Equals(y.Id)))
                    {
                        var productDisplayModelToAdd = CreateNewCompany(dbEntry, CompanyDisplayModel.State.Else);
                        companyDisplayModels.Add(productDisplayModelToAdd);
                    }
                }
            }

            // Without a preset company the first row in load order is selected, which is not
            // necessarily the first row in the sorted view.
            if (Model.Company == null)
            {
                Companies = new ObservableCollection<CompanyDisplayModel>(companyDisplayModels);
                SelectedCompany = Companies.First();
            }
            else
            {
                // The preset company is added only when neither source contains its id, so the
                // selection below by id always finds exactly one matching row.
                var foundInDbEntries = m_projectEntries.Any(x => x.Id == Model.Company.Id);
                if (!foundInDbEntries)
                {
                    var foundInCalculationEntries = m_displayedProjectEntries.Any(x => x.Id == Model.Company.Id);
                    if (!foundInCalculationEntries)
                    {
                        // The preset company joins the displayed project entries of this load; a
                        // reload clears them, so it is added again there.
                        m_displayedProjectEntries.Add(Model.Company);
                        var productDisplayModelToAdd = CreateNewCompany(Model.Company, CompanyDisplayModel.State.Else);
                        companyDisplayModels.Add(productDisplayModelToAdd);
                    }
                }

                Companies = new ObservableCollection<CompanyDisplayModel>(companyDisplayModels);
                SelectedCompany = Companies.First(x => x.Company.Id == Model.Company.Id);
            }

            // A new view replaces the old one on every load, so UpdateFilters must run again
            // afterwards to attach the predicate to it.
            FilteredCompanies = new ListCollectionView(Companies);
            FilteredCompanies.SortDescriptions.Add(new SortDescription(nameof(CompanyDisplayModel.Company.Name), ListSortDirection.Ascending));

            UpdateFilters();
        }

        /// <summary>
        /// The bool argument is not used; the reload and UpdateButtonConfiguration read the current
        /// status themselves.
        /// </summary>
        private void StatusOnOnlineDatabaseAvailableChanged(object sender, bool b)
        {
            LoadData();
            UpdateButtonConfiguration();
        }

        /// <summary>
        /// New and Copy depend only on being online. For an own entry while online, Edit and Delete
        /// are shown and Info is hidden. For a system entry, or any entry while offline, only Info
        /// is shown.
        /// </summary>
        private void UpdateButtonConfiguration()
        {
            var isOnline = Controller.Database.DatabaseStatusController.IsAccessingOnlineDatabase;
            IsNotOnline = !isOnline;
            OnlineStatusText = isOnline ? Resources.RS_Online : Resources.RS_Offline;

            NewButtonIsVisibleAndEnabled = isOnline;
            CopyButtonIsVisibleAndEnabled = isOnline;

            bool isOwnDbEntry = SelectedCompany.CompanyState == CompanyDisplayModel.State.OwnDatabaseEntryAndInDatabase;
            InfoButtonIsVisibleAndEnabled = !isOwnDbEntry || !isOnline;
            EditButtonIsVisibleAndEnabled = isOwnDbEntry && isOnline;
            DeleteButtonIsVisibleAndEnabled = isOwnDbEntry && isOnline;
        }

        private void WindowOnClosed(object sender, EventArgs e)
        {
            Controller.Database.Status.OnlineDatabaseAvailableChanged -= StatusOnOnlineDatabaseAvailableChanged;
        }

        #region Helpers

        /// <summary>
        /// Wraps the company in a CompanyViewModel, which the filters and the buttons read, and
        /// pairs it with the state that decides whether it opens read-only or for editing.
        /// </summary>
        private CompanyDisplayModel CreateNewCompany(Company company, CompanyDisplayModel.State state)
        {
            var viewModelToAdd = new CompanyViewModel<Company>();
            viewModelToAdd.SetViewModel(company);

            var productDisplayModelToAdd = new CompanyDisplayModel
            {
                Company = viewModelToAdd,
                CompanyState = state
            };
            return productDisplayModelToAdd;
        }

        #endregion
    }
}
