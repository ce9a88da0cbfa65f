/*
 * Drives the window that turns a set of ond inverter files into PV inverter database entries, one
 * list row per file. When the window is first shown, the model's file names are parsed and each
 * file's manufacturer is fuzzy-matched against company names from every listed user database to
 * offer candidate companies. Each parsed file is then mapped to a ProductsPVInverter and validated
 * to set its row status. Importing a row shows a warning about parameters to check, then opens the
 * entry editor in create mode and marks the row imported if the editor reports creation. The
 * online/offline indicator follows the database status event from construction until the window
 * closes.
 */
using FluentValidation.Results;
using FuzzySharp;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;
using System.Windows.Forms;
using BravoMex.PV.Main._oldStructure.GUI;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;
using static BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class ImportOndFilesViewModel : AlsavexViewModelBaseWithModel<ImportOndFilesModel>
    {
        /// <summary>
        /// One row of the import list: the parsed file, its mapped inverter, the candidate
        /// companies and the chosen one. Only Status raises PropertyChanged, so it is the one value
        /// here that updates the bound view after the row has been added.
        /// </summary>
        public class OndFileItemControlEntry : INotifyPropertyChanged
        {
            public List<DbEntryMinimal> PossibleManufacturers { get; set; }

            public DbEntryMinimal SelectedCompany { get; set; }

            public OndFile OndFile { get; set; }

            public ProductsPVInverter PVInverter { get; set; }

            /// <summary>
            /// False when no name match was found and the only candidate is the placeholder example
            /// company.
            /// </summary>
            public bool HasOtherThanExampleCompany { get; set; }

            private ImportStatus _status;
            public ImportStatus Status
            {
                get { return _status; }
                set
                {
                    _status = value;
                    OnPropertyChanged(nameof(Status));
                }
            }
            /// <summary>
            /// Filled only when validation fails; it stays null for importable rows.
            /// </summary>
            public IEnumerable<string> ValidationErrors { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Row state chosen by ValidateAndSetModel and ImportEntryClick; None is the default before
        /// validation runs.
        /// </summary>
        public enum ImportStatus
        {
            None,

            Imported,

            ImportFailed,

            NotValid,

            Importable,

            IsFileCorrupt,
        }
        /// <summary>
        /// Links the Guid stamped on an OndFile's IdPossibleManufacturers to the candidate
        /// companies found for that file, so Init can pair them again after matching.
        /// </summary>
        public class ProbableManufacturersForOndFiles
        {
            public ProbableManufacturersForOndFiles(Guid id, List<DbEntryMinimal> manufacturers = null)
            {   
                Id = id;
                Manufacturers = manufacturers;
            }

            public Guid Id { get; set; }

            public List<DbEntryMinimal> Manufacturers { get; set; }
            
        }
        private IEnumerable<string> _validationErrors;
        private readonly ValidatorHelper _validator;
        private readonly HelpController.HelpController _helpController;
        private readonly OpenDbEntryViewService _openDbView;

        private DbUserIdEntry _selectedDbUserIdEntry;
        private DbEntry _dbEntry;
        private ObservableCollection<OndFileItemControlEntry> _ondFileItemControlEntries;
        private ObservableCollection<DbUserIdEntry> _dbUserIdEntries;

        private readonly GetDbEntriesService _getDbEntriesService;

        private bool _isNotOnline;
        private string _offlineStatusText;
        private List<OndFile> _ondFiles; 

        /// <summary>
        /// Never assigned in this class, so PossibleCompanies returns null unless it is set
        /// elsewhere.
        /// </summary>
        private readonly List<ProbableManufacturersForOndFiles> _allManufacturersCompaniesInDB;

        /// <summary>
        /// Everything after the design-mode check needs the live window and program settings, which
        /// the designer does not provide.
        /// </summary>
        public ImportOndFilesViewModel() : base(PublicViewId.ImportOndFilesWindow)
        {
            if (IsInDesignMode)
                return;

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.ImportOndView;
            // Unsubscribed in OnClosed; without that the static status event would keep this view
            // model alive after the window closes.
            Controller.Database.Status.OnlineDatabaseAvailableChanged += OnlineDatabaseAvailableChanged;

            SetOfflineIndicatorProperties();
            
            // Data loading is deferred to Shown so the window is on screen, with a wait cursor,
            // while parsing and database lookups run.
            Window.Shown += OnShown;
            Window.Closed += OnClosed;

            ValidationErrors = new List<string>();

            _helpController = new HelpController.HelpController();
            _getDbEntriesService = new GetDbEntriesService();
            _validator = new ValidatorHelper();
            _openDbView = new OpenDbEntryViewService();

            OndFileItemControlEntries = new ObservableCollection<OndFileItemControlEntry>();
        }

        private void OnShown(object a,EventArgs b)
        {
            var _cursorHelper = new CursorHelper();
            _cursorHelper.SetCursorWaiting();

            Init();
            
            _cursorHelper.SetCursorDefault();
        }
        public IEnumerable<string> ValidationErrors
        {
            get { return _validationErrors; }
            set
            {
                _validationErrors = value;
                RaisePropertyChanged(nameof(ValidationErrors));
            }
        }

        public DbUserIdEntry SelectedDbUserIdEntry
        {
            get { return _selectedDbUserIdEntry; }
            set
            {
                Set(ref _selectedDbUserIdEntry, value);
            }
        }

        public bool IsNotOnline
        {
            get => _isNotOnline;
            set => Set(ref _isNotOnline, value);
        }

        public string OnlineStatusText
        {
            get => _offlineStatusText;
            set => Set(ref _offlineStatusText, value);
        }

        #region Commands
        /// <summary>
        /// Each get builds a new RelayCommand; the commands hold no state, so a fresh instance
        /// behaves the same.
        /// </summary>
        public ICommand ShowHelp
        {
            get
            {
                return new RelayCommand(ShowHelpAction);
            }
        }

        private void ShowHelpAction()
        {
            _helpController.ShowHelp(HelpIDs.Databases_ImportOndFiles);
        }

        public ICommand CloseButtonClickCommand
        {
            get
            {
                return new RelayCommand(CloseButtonClickAction);
            }
        }

        public ICommand ImportEntryClickCommand
        {
            get
            {
                return new RelayCommand<OndFileItemControlEntry>(ImportEntryClick);
            }
        }
        #endregion
        public ObservableCollection<DbUserIdEntry> DbUserIdEntries
        {
            get { return _dbUserIdEntries; }
            set
            {
                Set(ref _dbUserIdEntries , value);
            }
        }

        /// <summary>
        /// Set only by Init; its setter raises no change notification.
        /// </summary>
        public List<OndFile> OndFiles
        {
            get { return _ondFiles; }
            set { _ondFiles = value; }
        }

        public List<ProbableManufacturersForOndFiles> PossibleCompanies { get => _allManufacturersCompaniesInDB;}

        public ObservableCollection<OndFileItemControlEntry> OndFileItemControlEntries
        {
            get { return _ondFileItemControlEntries; }
            set
            {
                Set(ref _ondFileItemControlEntries , value);
            }
        }

        public DbEntry DbEntry
        {
            get { return _dbEntry; }
            set
            {
                _dbEntry = value;
                RaisePropertyChanged(nameof(DbEntry));
            }
        }
        /// <summary>
        /// Order matters: user databases are loaded first because matching uses their ids, matching
        /// runs before rows are built because it stamps IdPossibleManufacturers on each file, and
        /// validation runs last on the finished rows.
        /// </summary>
        private void Init()
        {
            DbUserIdEntries = new ObservableCollection<DbUserIdEntry>(Model.DbUserIdEntries.ToList());
            // The first database becomes the default target; later imports use whatever is
            // selected when the row's button is clicked.
            SelectedDbUserIdEntry = DbUserIdEntries.FirstOrDefault();

            OndFiles = ConvertPandateiStringsToPandatei(Model.FileNames);

            var ondFilesCompanies = GetProbableManufacturersByNameMatch(OndFiles);

            foreach (var ondFile in OndFiles)
            {
                // Files skipped by the matcher (null manufacturer or model) get no entry here, so
                // the lookup yields null and the fallback below applies.
                var probableCompanies = ondFilesCompanies.FirstOrDefault(x => x.Id == ondFile.IdPossibleManufacturers)?.Manufacturers;

                bool hasOtherThanExampleCompany = true;
                // Falls back to the example company so every row has at least one candidate and
                // First() below cannot throw.
                if (probableCompanies == null || probableCompanies.Count == 0)
                {
                    probableCompanies = new List<DbEntryMinimal>
                    {
                        Controller.Database.Controller.GetDbEntryInLatestVersion<Company>(
                            DefaultGuids.CompanyExample)
                    };
                    hasOtherThanExampleCompany = false;
                }

                OndFileItemControlEntries.Add(new OndFileItemControlEntry()
                {
                    OndFile = ondFile,
                    SelectedCompany = probableCompanies.First(),
                    PossibleManufacturers = probableCompanies,
                    HasOtherThanExampleCompany = hasOtherThanExampleCompany
                });
            }

            //Validate
            if (OndFiles != null)
            {
                foreach (var item in OndFileItemControlEntries)
                {
                    item.PVInverter = new ProductsPVInverter();
                    item.PVInverter.MapOndFileToPvInverter(item.OndFile);
                    // Appends the help link for this import to the description of every mapped
                    // inverter.
                    item.PVInverter.Description += Environment.NewLine +
                                                   new HelpController.HelpController().GetHelpUri(
                                                       HelpIDs.Databases_ImportOndFiles);
                    item.PVInverter.IsAvailable = true;
                    // Provisional owner; ImportEntryClick overwrites it with the database selected
                    // at click time.
                    item.PVInverter.DbUserId = SelectedDbUserIdEntry?.Id;

                    ValidateAndSetModel(item);
                }
            }
        }

        private List<OndFile> ConvertPandateiStringsToPandatei(string[] pandateiStrings)
        {
            List<OndFile> ondFiles = new List<OndFile>();
            foreach (var pandateiString in pandateiStrings)
            {
                ondFiles.Add(OndFile.ParseFromFile(pandateiString));
            }
            return ondFiles;
        }

        /// <summary>
        /// Builds one candidate list per file. Candidates are first narrowed to companies whose
        /// name contains the manufacturer text, case-insensitively, then ranked with FuzzySharp and
        /// kept at a score of at least 65 out of 100. If nothing survives, all companies are
        /// fuzzy-ranked instead and the file is treated as new.
        /// </summary>
        private List<ProbableManufacturersForOndFiles> GetProbableManufacturersByNameMatch(List<OndFile> ondFiles)
        {
            // Company and product lookups below are limited to these user database ids.
            var companyIdsInAllDatabases = new List<string>();
            foreach (var DbUserIdEntry in DbUserIdEntries)
            {
                companyIdsInAllDatabases.Add(DbUserIdEntry.Id);
            }
            
            var companiesInLatestVersionMinimal =
                Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<ProductsPVInverter>(
                    companyIdsInAllDatabases);

            var probableManufacturersForFiles = new List<ProbableManufacturersForOndFiles>();
            foreach (var ondFile in ondFiles)
            {
                // A fresh Guid is stamped on every file, including skipped ones, so a file's id
                // never matches another file's entry.
                Guid newGuid = Guid.NewGuid();
                ondFile.IdPossibleManufacturers = newGuid;

                // Both values are needed below: Manufacturer for matching and Model for the
                // existence check.
                if (ondFile.Manufacturer == null || ondFile.Model == null)
                    continue;

                // Example: manufacturer "SMA" keeps "SMA Solar Technology" in this prefilter but
                // drops a name that lacks the substring "sma", however close it might score.
                var listPossibleCompaniesInDatabase = companiesInLatestVersionMinimal.FindAll(val =>
                    val.Name.ToLower().Contains(ondFile.Manufacturer.ToLower()));
                // ExtractSorted yields name/score pairs, highest score first, and only names go
                // in, so ids are recovered by name below.
                var companiesInDBMatch = Process.ExtractSorted(ondFile.Manufacturer, listPossibleCompaniesInDatabase.Select(x => x.Name).ToList());

                List<DbEntryMinimal> listPossibleManufacturers = new List<DbEntryMinimal>();
                int minScore = 65;
                foreach (var match in companiesInDBMatch)
                {
                    if (match.Score >= minScore)
                    {
                        // Adds every company carrying the matched name, so same-named companies
                        // from different databases all appear as candidates.
                        var companyMatch = listPossibleCompaniesInDatabase.Where(x => x.Name == match.Value).ToList();
                        foreach (var item in companyMatch)
                        {
                            listPossibleManufacturers.Add(item);
                        }
                    }
                }

                List<DbEntryMinimal> possibleCompaniesToConvert = new List<DbEntryMinimal>();
                // The same possibleCompaniesToConvert list is reused for each matched company, so
                // several entries share this file's Guid and the same list object, and Init's
                // FirstOrDefault still sees the complete list.
                if (listPossibleManufacturers.Count() != 0)
                {
                    foreach (var list in listPossibleManufacturers)
                    {
                        possibleCompaniesToConvert.Add(list);

                        // Loads the company's PV inverter products to check whether this file's
                        // model is already present.
                        var pvInverterListPossibleCompanies =
                            Controller.Database.Controller.GetProductsOfCompanyInLatestVersionMinimal<ProductsPVInverter>(list.Id, companyIdsInAllDatabases, null,
                                DatabaseAccessFlags.ExcludeFlags.None, DatabaseAccessFlags.OrderFlags.None,
                                DatabaseAccessFlags.MiscFlags.OnlyGroup10);
                        var SearchExistence = pvInverterListPossibleCompanies.Find(val => val.Name.ToLower().Contains(ondFile.Model.ToLower()));

                        // Overwritten for every candidate company, so the check against the last
                        // company in the list decides the final value.
                        ondFile.IsInDbAlready = SearchExistence != null;

                        probableManufacturersForFiles.Add(new ProbableManufacturersForOndFiles(newGuid, possibleCompaniesToConvert));
                    }
                }
                else
                {
                    // Fallback: fuzzy-ranks the manufacturer against all company names, without
                    // the substring prefilter.
                    var matchModels = Process.ExtractSorted(ondFile.Manufacturer,
                    companiesInLatestVersionMinimal.Select(x => x.Name).ToList());

                    ondFile.IsInDbAlready = false;

                    foreach (var match in matchModels)
                    {
                        if (match.Score >= minScore)
                        {
                            // FirstOrDefault keeps only the first company per matched name, unlike
                            // the branch above.
                            possibleCompaniesToConvert.Add(companiesInLatestVersionMinimal
                                .FirstOrDefault(x => x.Name == match.Value));
                        }
                    }

                    // One entry is added here even if no score reaches 65; the empty list then
                    // makes Init use the example company.
                    probableManufacturersForFiles.Add(new ProbableManufacturersForOndFiles(newGuid, possibleCompaniesToConvert));
                }
            }

            return probableManufacturersForFiles;
        }

        /// <summary>
        /// Valid inverters become Importable. Otherwise the zero-field check below splits failures
        /// into IsFileCorrupt and NotValid, and the validator's messages are kept for display.
        /// </summary>
        private void ValidateAndSetModel(OndFileItemControlEntry entry)
        {
            var result = _validator.ValidateDbEntry(entry.PVInverter);

            if (result.IsValid)
            {
                entry.Status = ImportStatus.Importable;
            }
            else
            {
                // IsOndFileCorrupt returns true when enough fields are filled, so a false result
                // here marks the file as corrupt.
                if (!IsOndFileCorrupt(entry.OndFile))
                {
                    entry.Status = ImportStatus.IsFileCorrupt;
                }
                else
                {
                    entry.Status = ImportStatus.NotValid;
                }
                entry.ValidationErrors = result.Errors.Select(x => x.ErrorMessage);
            }
        }

        /// <summary>
        /// Scores how many of fourteen numeric fields are non-zero. It starts at 1 and subtracts
        /// 1/14 for each zero, returning true while the result is at least 0.45. Example: seven
        /// zeros give 1 - 7/14 = 0.5, so true; eight zeros give about 0.43, so false. Eight or more
        /// zero fields therefore make it return false.
        /// </summary>
        private bool IsOndFileCorrupt(OndFile entry)
        {
            double percentage = 1;
            double minimum = 14;
            double percentagePossibleErrors = 0.45;
            if (entry.EfficEuro == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.EfficMax == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.NbInputs == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.NbMPPT == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.VAbsMax == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.PMaxDC == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.PNomConv == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.PMaxOUT == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.IMaxDC == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.INomAC == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.IMaxAC == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.VOutConv == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.VMppMin == 0)
            {
                percentage -= 1 / minimum;
            }

            if (entry.VMPPMax == 0)
            {
                percentage -= 1 / minimum;
            }

            // Equivalent to percentage >= 0.45.
            return !(percentage < percentagePossibleErrors);
        }

        /// <summary>
        /// The row's mapped inverter is saved as-is except for its company and target database,
        /// which are taken from the row's current selection and the window's current database
        /// selection.
        /// </summary>
        private void ImportEntryClick(OndFileItemControlEntry entry)
        {
            ProductsPVInverter saveEntry = entry.PVInverter;
            saveEntry.CompanyId = entry.SelectedCompany.Id;
            saveEntry.DbUserId = SelectedDbUserIdEntry.Id;

            string helpUri = new HelpController.HelpController().GetHelpUri(HelpIDs.Databases_ImportOndFiles);

            StringBuilder ondFilesWarning = new StringBuilder();
            String finalText = "\n";
            // Replace runs on the whole builder while it holds only this first resource string, so
            // only that heading loses its line breaks.
            ondFilesWarning
                .Append(Resources
                    .RS_BitteUmUeberpruefungFolgenderParameterDieNichtAusPandateiStammen)
                .Replace("\n", "");
            // finalText is a single newline, so each listed parameter below is preceded by a blank
            // line.
            ondFilesWarning.Append("\n").AppendLine();
            ondFilesWarning.Append(finalText).Append(Resources.RS_LeistungsbereichGroesser20PorzentDerNennleistung).AppendLine();
            ondFilesWarning.Append(finalText).Append(Resources.RS_LeistungsbereichKleiner20PorzentDerNennleistung).AppendLine();
            ondFilesWarning.Append(finalText).Append(Resources.RS_AnzahlPhasen).AppendLine();
            ondFilesWarning.AppendLine();
            ondFilesWarning.Append(Resources.RS_BitteUmUeberpruefungFolgenderParameterDieVonPvsolBerechnetWurden).Append("\n").AppendLine();
            ondFilesWarning.Append(finalText).Append(Resources.RS_Wirkungsgrad).AppendLine();
            ondFilesWarning.AppendLine();
            ondFilesWarning.Append(Resources
                .RS_WeitereInformationenErhaltenSieInDerPVSOLHilfe);
            var message = ondFilesWarning.ToString();
            // Modal warning shown before the editor opens, with a hyperlink to the same help page
            // used in descriptions.
            AlsavexMessageBoxWithHyperLink.Show(
                message,
                Resources.RS_Warnung + " " + Resources.RS_ImportiereOndDateien,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation,
                new MessageBoxHyperLink(Resources.RS_Hilfe + " " + Resources.RS_ImportiereOndDateien, helpUri)
            );

            // Item1 of the result is read below as whether the entry was created.
            var result = _openDbView.OpenDbEntryView(saveEntry, PageStatus.Create,
                Window.Handle);

            // Looks up the row again by the inverter's Id; First throws if no row's inverter has
            // that Id.
            OndFileItemControlEntry item = OndFileItemControlEntries.First(x => x.PVInverter.Id.Equals(saveEntry.Id));

            //Check if created, so the button changes.
            item.Status = result.Item1 ? ImportStatus.Imported : item.Status;
        }

        private void OnlineDatabaseAvailableChanged(object sender, bool e)
        {
            SetOfflineIndicatorProperties();
        }

        private void OnClosed(object a, EventArgs b)
        {
            Controller.Database.Status.OnlineDatabaseAvailableChanged -= OnlineDatabaseAvailableChanged;
        }

        /// <summary>
        /// Reads the current database state directly, so the event's argument is not needed by the
        /// handler above.
        /// </summary>
        private void SetOfflineIndicatorProperties()
        {
            var isOnline = DatabaseStatusController.IsAccessingOnlineDatabase;

            IsNotOnline = !isOnline;
            OnlineStatusText = isOnline ? Resources.RS_Online : Resources.RS_Offline;
        }

        private void CloseButtonClickAction()
        {
            Window.Close();
        }

    }
}
