/*
 * Shared base for product entry views that lets the user pick the product's manufacturer company.
 * On construction it fills Companies with the latest versions available to the entry's users, adds
 * the entry's own company when it is missing, exposes the list sorted by name and selects the
 * current company. The SelectedCompany setter writes the chosen ID into the view model. A
 * messenger message adds or replaces a company and selects it, and before saving the full company
 * record is loaded and attached to the view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewProductBaseBusinessLogic<TViewModel, TDbEntry> : DbEntryViewDbEntryBusinessLogic<TViewModel, TDbEntry>
        where TViewModel : ProductBaseViewModel<TDbEntry>
        where TDbEntry : ProductsBase, new()
    {
        #region Fields
        private ObservableCollection<DbEntryMinimal> _companies;
        private DbEntryMinimal _selectedCompany;
        private bool _collapseCompanyButton;
        private ICollectionView _companyTextViews;
        #endregion


        #region CTOR.

        public DbEntryViewProductBaseBusinessLogic(PublicViewId publicViewId) : base(publicViewId)
        {
            if (IsInDesignMode) { return; }

            // Companies arriving in a ModelMessage<Company> are merged into the list and selected.
            MessengerInstance.Register<ModelMessage<Company>>(this, OnReceivedCreateNewDbCompanyMessage);
            Init();
        }
        #endregion


        #region Properties

        public bool CompanyButtonVisibility { get => _collapseCompanyButton; set => Set(ref _collapseCompanyButton, value); }
        public ICollectionView CompaniesToShow { get => _companyTextViews; set => Set(ref _companyTextViews, value); }
        public ObservableCollection<DbEntryMinimal> Companies { get => _companies; set => Set(ref _companies, value); }
        /// <summary>
        /// Setting null keeps the previous CompanyId in the view model but still clears the
        /// selection. A new ID is written only when it differs.
        /// </summary>
        public DbEntryMinimal SelectedCompany
        {
            get => _selectedCompany;
            set
            {
                if (value != null)
                {
                    if (value.Id != Model.ViewModel.CompanyId)
                    {
                        Model.ViewModel.CompanyId = value.Id;
                    }
                }
                Set(ref _selectedCompany, value);
            }
        }
        /// <summary>
        /// Each read of these properties builds a new RelayCommand.
        /// </summary>
        public ICommand SelectCompanyCommand => new RelayCommand(OnSelectCompanyExecute);
        public ICommand ShowCompanyCommand => new RelayCommand(OnShowCompanyExecute);
        #endregion


        #region Private Methods
        private void OnShowCompanyExecute()
        {
            if (GetCompanyForEditMode() is not { } company) { return; }
            OpenDbEntryViewService.OpenDbEntryViewReadOnly(company, Window.Handle);
        }

        private void OnSelectCompanyExecute()
        {
            if (GetCompanyForEditMode() is not { } company) { return; }

            // The list dialog starts from the current company and is set to pick a single entry
            // from the database.
            var selectionModel = new DbCompanyListModel(company, DbProductListAccessMode.SelectSingleProductOnlyFromDatabase, Model.DbUsers);
            var d1 = MessengerInstance.SendAndGetResponse(new GetViewFromViewProviderMessage<DbCompanyListModel>(PublicViewId.DbCompanyListWindow, selectionModel, Window.Handle));
            d1.ShowDialog();
        }
        /// <summary>
        /// Returns the selection itself when it is already a full Company. Otherwise it loads the
        /// company by ID and version, and it logs and returns null when nothing is found. It throws
        /// when nothing is selected. Callers skip their work on null.
        /// </summary>
        private Company GetCompanyForEditMode()
        {
            if (SelectedCompany is Company s) { return s; }

            var lastVersion = SelectedCompany;
            if (lastVersion == null)
            {
                throw new Exception("SelectedCompany ist null. Es können daher keine Company-Daten in den Einstellungen geladen werden.");
            }

            // Wichtig!!! Wenn man nur diese Zeile hier hätte, und die anderen beiden if-Abfragen nicht, dann würde man einen Crash bekommen. Es kommt dabei eine leere Company zurück, wenn man die Companies, welche in der anderen Version ist (also auch in der anderen DB), aus dem DbCompanyList wählt...
            var company = GetDbEntriesService.GetDbEntry<Company>(lastVersion.Id, lastVersion.Version);

            if (company == null)
            {
                Logger.Error($"Die Company {lastVersion.Id} in der Version {lastVersion.Version} konnte nicht in der Datenbank gefunden werden. Die Seite wird geladen, aber es werden keine Daten vorhanden sein.");
            }

            return company;
        }
        /// <summary>
        /// Removing any entry with the same ID before adding keeps IDs unique in the list.
        /// Assigning SelectedCompany then copies the ID into the view model.
        /// </summary>
        private void OnReceivedCreateNewDbCompanyMessage(ModelMessage<Company> message)
        {
            var existingItem = Companies.FirstOrDefault(x => x.Id == message.Model.Id);

            if (existingItem is not null)
            {
                Companies.Remove(existingItem);
            }

            Companies.Add(message.Model);
            SelectedCompany = message.Model;
        }

        /// <summary>
        /// Attaches the full company record before the entry is saved. When it cannot be loaded,
        /// the view model's Company is left unchanged.
        /// </summary>
        protected override void PreSaveEntry()
        {
            if (GetCompanyForEditMode() is { } company) { Model.ViewModel.Company = company; }
        }
        private void Init()
        {
            IsLoading = true;

            // Only Edit and Create show the company button; any other status throws.
            switch (Model.Status)
            {
                case PageStatus.Edit:
                case PageStatus.Create:
                    CompanyButtonVisibility = true;
                    break;

                case PageStatus.ReadOnly:
                    CompanyButtonVisibility = false;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(Model.Status), Model.Status, null);
            }

            var companies = Controller.GetCompaniesInLatestVersionMinimal<TDbEntry>(Model.DbUsers.Ids);

            Companies = new ObservableCollection<DbEntryMinimal>(companies);
            // Hinzufügen der Company in letzterer Version. Falls der Benutzer der PV-Anlage z.B. in der next Version eine Brennstoffzelle angelegt hat, dann würde diese der Benutzer nie vorgewählt bekommen.
            if (_companies.FirstOrDefault(x => x.Id == Model.ViewModel.CompanyId) == null)
            {
                // The view model's own Company is reused when present; otherwise it is fetched in
                // its latest version.
                if (Model.ViewModel.Company == null)
                {
                    Model.ViewModel.Company = Controller.GetDbEntryInLatestVersion<Company>(Model.ViewModel.CompanyId);
                }

                Companies.Add(Model.ViewModel.Company);
            }
            // Sorting is applied on the view only, so Companies keeps insertion order and later
            // additions are also sorted in the view.
            CompaniesToShow = new ListCollectionView(Companies);
            CompaniesToShow.SortDescriptions.Add(new SortDescription(nameof(Company.Name), ListSortDirection.Ascending));


            // First throws when no entry has the view model's CompanyId; the step above adds one
            // for that case.
            SelectedCompany = _companies.First(x => x.Id == Model.ViewModel.CompanyId);

            IsLoading = false;
        }

        #endregion
    }
}
