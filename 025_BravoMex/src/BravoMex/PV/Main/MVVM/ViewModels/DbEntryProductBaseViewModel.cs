/*
 * Loads the fields that all products share (description, availability, publish date) together with
 * the list of companies a product can belong to, and lets the user view or pick that company. The
 * constructor registers for company-selection messages and then calls SetProperties. SetProperties
 * converts the entry's units, fills the fields according to the page status, loads the companies
 * and selects the entry's own company. RecieveCompany puts an incoming company into the list and
 * selects it. Before saving, PreSaveEntry resolves the selection to a full Company, copies it and
 * its Id onto the entry, and converts units with true.
 */
using QuareTix.Common.Logger;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using BravoMex.PV.ProjectModel.Enums;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryProductBaseViewModel<T> : DbEntryDbEntryMinimalViewModel<T> where T : ProductsBase, new()
    {
        #region constructors
        
        /// <summary>
        /// Used to log a company that could not be loaded by Id and Version.
        /// </summary>
        protected readonly IAlsavexLogger Logger;
        
        public DbEntryProductBaseViewModel(HandshakeToken handshakeToken) : base(handshakeToken)
        {
            Logger = AlsavexLoggingConfiguration.GetLogger<DbEntryProductBaseViewModel<T>>();

            MessengerInstance.Register<DbEntrySelectedMessage<Company>>(this, RecieveCompany);

            // This runs inside the base constructor, so a derived constructor body such as the
            // generator's Initialize already sees converted units, the company list and the
            // selected company.
            SetProperties(Model.DbEntry, Model.Status);
        }

        #endregion

        #region properties

        public bool CompanyButtonVisibility
        {
            get => _CompanyButtonVisibility;
            set => Set(ref _CompanyButtonVisibility, value);
        }

        public string Description
        {
            get => _Description;
            set
            {
                Model.DbEntry.Description = value;
                Set(ref _Description, value);
            }
        }

        public bool IsAvailable
        {
            get => _IsAvailable;
            set
            {
                Model.DbEntry.IsAvailable = value;
                Set(ref _IsAvailable, value);
            }
        }

        public DateTime PublishedAt
        {
            get => _PublishedAt;
            // Unlike the other setters, this one does not write to Model.DbEntry.
            set => Set(ref _PublishedAt, value);
        }

        public ICollectionView CompaniesToShow
        {
            get => _CompaniesToShow;
            set => Set(ref _CompaniesToShow, value);
        }

        public ObservableCollection<DbEntryMinimal> Companies
        {
            get => _Companies;
            set => Set(ref _Companies, value);
        }

        public DbEntryMinimal SelectedCompany
        {
            get => _SelectedCompany;
            set => Set(ref _SelectedCompany, value);
        }

        #endregion

        #region commands

        /// <summary>
        /// Each read of this property creates a new RelayCommand.
        /// </summary>
        public System.Windows.Input.ICommand SelectCompanyCommand => new RelayCommand(SelectCompany);

        public System.Windows.Input.ICommand ShowCompanyCommand => new RelayCommand(ShowCompany);

        #endregion

        #region methods

        /// <summary>
        /// Opens the selected company read-only. It returns without action when no full Company
        /// could be loaded.
        /// </summary>
        private void ShowCompany()
        {
            Company company = GetSelectedCompanyFromDatabase();
            if (company == null)
            {
                return;
            }

            OpenDbEntryViewService service = new OpenDbEntryViewService();
            service.OpenDbEntryView(company, PageStatus.ReadOnly, false, WindowHandle);
        }

        private void SelectCompany()
        {
            Company selectedCompany = GetSelectedCompanyFromDatabase();

            if (selectedCompany == null)
            {
                return;
            }

            DbCompanyListModel model = new DbCompanyListModel(selectedCompany, DbProductListAccessMode.SelectSingleProductOnlyFromDatabase, Model.DbUsers);
            DialogOpenDbCompanyListMessage<DbCompanyListModel> message = new DialogOpenDbCompanyListMessage<DbCompanyListModel>(model, true, WindowHandle);
            MessengerInstance.Send(message);
        }

        /// <summary>
        /// Returns SelectedCompany directly when it is already a full Company; otherwise it loads
        /// the Company matching the minimal entry's Id and Version. A load that gives null is
        /// logged and the null is returned, so callers must check for it. A null SelectedCompany
        /// throws instead, and that reaches ShowCompany, SelectCompany and PreSaveEntry alike.
        /// </summary>
        private Company GetSelectedCompanyFromDatabase()
        {
            if (SelectedCompany is Company company)
            {
                // this Company object comes from the databse
                return company;
            }

            // this Company object comes from FillIn and is not complete
            DbEntryMinimal minCompany = SelectedCompany;
            if (minCompany != null)
            {
                company = new GetDbEntriesService().GetDbEntry<Company>(minCompany.Id, minCompany.Version);
                if (company == null)
                {
                    Logger.Error($"The company with the ID {minCompany.Id} and Version {minCompany.Version} is null but it shouldn't.");
                }
                return company;
            }
            throw new Exception("SelectedCompany is null but shouldn't.");
        }

        private void RecieveCompany(DbEntrySelectedMessage<Company> message)
        {
            // Matching is by Id only, so another version of the same company is replaced rather
            // than listed twice. CompaniesToShow wraps this collection, so the sorted view follows
            // the removal and the addition.
            DbEntryMinimal old = Companies.FirstOrDefault(o => o.Id == message.Model.Model.Id);
            if (old != null)
            {
                Companies.Remove(old);
            }
            Companies.Add(message.Model.Model);
            SelectedCompany = message.Model.Model;
        }
       
        /// <summary>
        /// Runs before the entry is saved. It attaches the resolved company and then calls
        /// UnitConversion(true), the counterpart of the UnitConversion(false) call in
        /// SetProperties.
        /// </summary>
        protected override void PreSaveEntry()
        {
            Company company = GetSelectedCompanyFromDatabase();
            if (company != null)
            {
                Model.DbEntry.Company = company;
                Model.DbEntry.CompanyId = company.Id;
            }
            Model.DbEntry.UnitConversion(true);
        }

        private void SetProperties(T data, PageStatus status)
        {
            IsLoading = true;
            // The conversion happens before any property reads the entry, so both this class and
            // derived view models load converted values.
            Model.DbEntry.UnitConversion(false);

            switch (status)
            {
                case PageStatus.CreateNew:
                case PageStatus.Edit:
                    // New and edited entries show the current time. ReadOnly shows the stored date
                    // and falls back to now when that date is null.
                    PublishedAt = DateTime.Now;
                    CompanyButtonVisibility = true;
                    break;
                case PageStatus.ReadOnly:
                    PublishedAt = data.PublishedAt ?? DateTime.Now;
                    CompanyButtonVisibility = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }

            IsAvailable = data.IsAvailable;
            Description = data.Description;

            List<DbEntryMinimal> temp = Controller.GetCompaniesInLatestVersionMinimal<T>(Model.DbUsers.Ids, null);

            Companies = new ObservableCollection<DbEntryMinimal>(temp);
            // If the entry's own company is not among the loaded ones, the entry's Company object
            // is added so that it can still be selected.
            DbEntryMinimal minCompany = Companies.FirstOrDefault(o => o.Id == Model.DbEntry.CompanyId);
            if (minCompany == null)
            {
                Companies.Add(Model.DbEntry.Company);
            }

            // The view sorts by Name for display, while Companies keeps its insertion order.
            CompaniesToShow = new ListCollectionView(Companies);
            CompaniesToShow.SortDescriptions.Add(new SortDescription(nameof(DbEntryMinimal.Name), ListSortDirection.Ascending));
            // First requires a company with the entry's CompanyId to be in the list. The addition
            // above provides one only when Model.DbEntry.Company carries that same Id.
            SelectedCompany = Companies.First(o => o.Id == Model.DbEntry.CompanyId);

            IsLoading = false;
        }
        
        #endregion
        private string _Description;
        private DateTime _PublishedAt;
        private ObservableCollection<DbEntryMinimal> _Companies;
        private ICollectionView _CompaniesToShow;
        private DbEntryMinimal _SelectedCompany;
        private bool _CompanyButtonVisibility;
        private bool _IsAvailable;
    }
}
