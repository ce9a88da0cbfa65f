/*
 * Reads products and tariffs from an older database file at Model.FilePath, shows them as rows and
 * creates the rows the user picks in the current database under a chosen user id. The constructor
 * builds the services and runs Init under a wait cursor. Init calls the Load methods in a fixed
 * order; each reads one kind of entry, corrects some fields, validates it and adds a row, and a
 * failed read adds an error notification. FixDbEntryIds then gives entries fresh ids and rewires
 * their references before the rows are published. AllDbEntriesSelected and SelectionChanged keep
 * the tri-state header checkbox and ImportButtonEnabled in step, and OkButton runs Import, which
 * creates each selected entry after the entries it references and marks its row Imported or
 * ImportFailed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using FluentValidation.Results;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.DB;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using QuareTix.PV.Main.ProgramConfiguration;
using Tariff = BravoMex.PV.Models.Tariff;
using Tokens = BravoMex.Infrastructure.Messenger.Tokens;
using TariffConcept = BravoMex.PV.Models.TariffConcept;
using TariffRangeValue = BravoMex.PV.Models.TariffRangeValue;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// The base class receives the view id token; Model supplies FilePath and DbUserIdEntries, and
    /// Window is used for the read-only entry view and for closing.
    /// </summary>
    public class ImportDbEntriesFromOldSdfViewModel : AlsavexViewModelBaseWithModel<ImportDbEntriesFromOldSdfModel>
    {
        private readonly DatabaseController _databaseController;
        private readonly OldDatabaseImportService _db;
        private readonly OpenDbEntryViewService _openDbEntryViewService;
        private readonly ValidatorHelper _validator;
        private ObservableCollection<ImportDbEntryFromSdfDisplayModel> _importDbEntryFromSdfDisplayModels;
        /// <summary>
        /// Tri-state value of the header checkbox: true or false when every row agrees, null when
        /// the selection is mixed.
        /// </summary>
        private bool? _allDbEntriesSelected;
        private DbUserIdEntry _selectedDbUserIdEntry;
        private ObservableCollection<Notification> _notifications;

        private bool _importButtonEnabled;
        private bool _anyDbEntriesToImport;
        private string _headerText;

        public ImportDbEntriesFromOldSdfViewModel() : base(Tokens.PublicViewId.ImportDbEntriesFromOldSdf)
        {
            // In design mode no service is created and Init never runs, so every field here stays
            // null.
            if(IsInDesignMode)
            {
                return;
            }

            CursorHelper cursorHelper = new CursorHelper();

            _databaseController = Controller.Database.Controller;

            // The import service is bound to the file path once, and it must exist before Init
            // runs because every Load method reads through it.
            _db = new OldDatabaseImportService(Model.FilePath);
            
            _openDbEntryViewService = new OpenDbEntryViewService();
            _validator = new ValidatorHelper();
            
            // Init runs synchronously, so the constructor returns only after every kind of entry
            // has been read, fixed and validated.
            cursorHelper.ShowWaitingCursorForAction(Init);
            
            // Init does not touch this list; only CreateDbEntry does, and that runs later from the
            // OK command, so assigning it after Init is enough.
            _createdDbEntries = new List<Guid>();
        }

        #region commands

        /// <summary>
        /// Each read of these expression-bodied properties returns a new RelayCommand instance.
        /// </summary>
        public ICommand OkButtonClickCommand => new RelayCommand(OkButton);

        public ICommand ShowDbEntryClickCommand =>
            new RelayCommand<DbEntry>(ShowDbEntryReadonly);
        
        public ICommand SelectionChangedCommand => new RelayCommand(SelectionChanged);
        
        public ICommand CloseButtonClickCommand => new RelayCommand(Window.Close);

        public ICommand ShowHelpCommand => new RelayCommand(ShowHelp);

        #endregion commands

        #region someMethods

        private void ShowHelp()
        {
            new HelpController.HelpController().ShowHelp(HelpIDs.Databases_ImportOldSdf);
        }

        #endregion
        #region properties

        public IEnumerable<DbUserIdEntry> DbUserIdEntries => Model.DbUserIdEntries;

        public ObservableCollection<Notification> Notifications
        {
            get => _notifications;
            set => Set(ref _notifications, value, false, nameof(Notifications));
        }
        
        public bool ImportButtonEnabled
        {
            get => _importButtonEnabled;
            set => Set(ref _importButtonEnabled, value);
        }
        /// <summary>
        /// True or false is pushed to every row whose status is still None; rows that are NotValid,
        /// Imported or ImportFailed keep their checkbox. A null value only stores the mixed state
        /// and changes no rows.
        /// </summary>
        public bool? AllDbEntriesSelected
        {
            get => _allDbEntriesSelected;
            set
            {
                // Set runs before the rows are touched, so the bound checkbox updates even when no
                // row is still None.
                Set(ref _allDbEntriesSelected, value);

                if (value.HasValue)
                {
                    foreach (var displayModel in ImportDbEntryFromSdfDisplayModels.Where(x => x.Status == ImportDbEntryFromSdfDisplayModel.ImportStatus.None))
                    {
                        displayModel.DbEntrySelected = value.Value;
                    }

                    // The button is enabled only while at least one selected row can still be
                    // imported, the same test SelectionChanged and Import use.
                    bool activateButton = ImportDbEntryFromSdfDisplayModels.Any(x =>
                        x.DbEntrySelected && x.Status == ImportDbEntryFromSdfDisplayModel.ImportStatus.None);
                    
                    ImportButtonEnabled = activateButton;
                }
            }
        }

      
        public DbUserIdEntry SelectedDbUserIdEntry
        {
            get => _selectedDbUserIdEntry;
            set => Set(ref _selectedDbUserIdEntry, value);
        }

        public ObservableCollection<ImportDbEntryFromSdfDisplayModel> ImportDbEntryFromSdfDisplayModels
        {
            get => _importDbEntryFromSdfDisplayModels;
            set => Set(ref _importDbEntryFromSdfDisplayModels, value);
        }

        public bool AnyDbEntriesToImport
        {
            get => _anyDbEntriesToImport;
            set => Set(ref _anyDbEntriesToImport, value);
        }

        public string HeaderText
        {
            get => _headerText;
            set => Set(ref _headerText, value);
        }

        #endregion properties
        #region methods

        private void ShowDbEntryReadonly(DbEntry dbEntry)
        {
            _openDbEntryViewService.OpenDbEntryViewReadOnly(dbEntry, Window.Handle);
        }
        /// <summary>
        /// Called after a row checkbox changes; it recomputes the button state and derives the
        /// header state from the rows. Example: rows A (None, selected) and B (None, not selected)
        /// enable the button, and since not every row is selected the header becomes null.
        /// </summary>
        private void SelectionChanged()
        {
            bool activateButton = ImportDbEntryFromSdfDisplayModels.Any(x =>
                x.DbEntrySelected && x.Status == ImportDbEntryFromSdfDisplayModel.ImportStatus.None);
            ImportButtonEnabled = activateButton;

            if (activateButton)
            {
                // All looks at every row, not only None rows, so an unchecked NotValid or already
                // imported row keeps the header at null even when every importable row is checked.
                bool allSelected = ImportDbEntryFromSdfDisplayModels.All(x => x.DbEntrySelected);

                if (allSelected)
                {
                    AllDbEntriesSelected = true;
                }
                else
                {
                    AllDbEntriesSelected = null;
                }
            }
            else
            {
                // No importable row is selected, so false is stored; the setter then clears the
                // None rows, which are already unchecked.
                AllDbEntriesSelected = false;
            }
        }
        /// <summary>
        /// After Import every processed row has left status None, so disabling the button here
        /// matches what SelectionChanged would compute; AllDbEntriesSelected is not recomputed.
        /// </summary>
        private void OkButton()
        {
            Import();
            ImportButtonEnabled = false;
        }
        
        /// <summary>
        /// Each selected row with status None is created by its entry type; the is-pattern guards
        /// the cast, and a row whose object does not match its type keeps status None. An unknown
        /// type throws out of the loop, leaving rows processed before it already created and
        /// marked.
        /// </summary>
        private void Import()
        {
            // Where is lazy, but only rows already passed are changed during the loop, so the
            // filter still sees each row's status as it was before.
            IEnumerable<ImportDbEntryFromSdfDisplayModel> selectedDisplayModels = ImportDbEntryFromSdfDisplayModels.Where(x =>
                x.DbEntrySelected && x.Status == ImportDbEntryFromSdfDisplayModel.ImportStatus.None);

            foreach (var displayModel in selectedDisplayModels)
            {
                switch (displayModel.DbEntry.DbEntryType)
                {
                    case DbEntryType.Battery:

                        if (displayModel.DbEntry is ProductsBattery battery)
                        {
                            bool batterySuccesful = CreateProduct(battery);
                            
                            SetEntrImportStatus(displayModel, batterySuccesful);
                        }

                        break;
                    case DbEntryType.BatterySystemGridConnected:

                        // The battery is created before the system that references it; if the
                        // battery fails the system is not attempted and the row is marked failed.
                        if (displayModel.DbEntry is ProductsBatterySystemOngrid batterySystemOngrid)
                        {
                            bool batterySuccesful = CreateProduct(batterySystemOngrid.Battery);

                            if (batterySuccesful)
                            {
                                batterySuccesful = CreateProduct(batterySystemOngrid);
                            }
    
                            SetEntrImportStatus(displayModel, batterySuccesful);
                        }

                        break;
                    case DbEntryType.BatteryInverterStandAlone:

                        if (displayModel.DbEntry is ProductsBatteryInverterOffgrid batterySystemOffgrid)
                        {
                            bool batterySuccesful = CreateProduct(batterySystemOffgrid);

                            SetEntrImportStatus(displayModel, batterySuccesful);
                        }

                        break;
                    case DbEntryType.ElectricVehicle:

                        if (displayModel.DbEntry is ProductsCarAndStation carAndStation)
                        {
                            bool carAndStationsSuccesful = CreateProduct(carAndStation);
                            SetEntrImportStatus(displayModel, carAndStationsSuccesful);
                        }

                        break;
                    case DbEntryType.Generator:

                        if (displayModel.DbEntry is ProductsGenerator generator)
                        {
                            bool generatorsSuccesful = CreateProduct(generator);
                            SetEntrImportStatus(displayModel, generatorsSuccesful);
                        }

                        break; 
                    case DbEntryType.Inverter:

                        if (displayModel.DbEntry is ProductsPVInverter pvInverter)
                        {
                            bool pvInverterSuccesful = CreateProduct(pvInverter);
                            SetEntrImportStatus(displayModel, pvInverterSuccesful);
                        }

                        break;
                    case DbEntryType.PowerOptimizer:

                        if (displayModel.DbEntry is ProductsPowerOptimizer powerOptimizer)
                        {
                            bool powerOptimizerSuccesful = CreateProduct(powerOptimizer);
                            SetEntrImportStatus(displayModel, powerOptimizerSuccesful);
                        }

                        break;
                    case DbEntryType.PvModule:

                        if (displayModel.DbEntry is ProductsPVModule pvModule)
                        {
                            // Starts at true so a module without a power optimizer goes straight
                            // to creating the module itself.
                            bool pvModuleSuccessful = true;
                            //create powerOptimizer first, because its id is referenced in the order of the pvModule
                            if (pvModule.PowerOptimizer != null)
                            {
                                pvModuleSuccessful = CreateProduct(pvModule.PowerOptimizer);
                            }

                            if (pvModuleSuccessful)
                            {
                                pvModuleSuccessful = CreateProduct(pvModule);
                            }
                            
                            SetEntrImportStatus(displayModel, pvModuleSuccessful);
                        }

                        break;
                    case DbEntryType.ProductionTariff:

                        // Tariffs go through CreateTariff, which creates the tariff's company
                        // before the tariff, in the same way CreateProduct does for products.
                        if (displayModel.DbEntry is ProductionTariff productionTariff)
                        {
                            bool prudctionTariffSuccessful = CreateTariff(productionTariff);
                            SetEntrImportStatus(displayModel, prudctionTariffSuccessful);
                        }
                        break;

                    case DbEntryType.NetMeteringTariff:

                        if (displayModel.DbEntry is NetMeteringTariff netMeteringTariff)
                        {
                            bool netMeteringTariffSuccessful = CreateTariff(netMeteringTariff);
                            SetEntrImportStatus(displayModel, netMeteringTariffSuccessful);
                        }

                        break;

                    case DbEntryType.DemandTariff:
                        if (displayModel.DbEntry is DemandTariff demandTariff)
                        {
                            bool demandTariffSuccessful = CreateTariff(demandTariff);
                            SetEntrImportStatus(displayModel, demandTariffSuccessful);
                        }

                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Both outcomes move the row out of status None, so a row is processed at most once: it
        /// can no longer be selected, and it is skipped by Import and the checkbox setter.
        /// </summary>
        private void SetEntrImportStatus(ImportDbEntryFromSdfDisplayModel displayModel, bool successful)
        {
            if (displayModel == null)
            {
                return;
            }
            displayModel.Status = successful
                ? ImportDbEntryFromSdfDisplayModel.ImportStatus.Imported
                : ImportDbEntryFromSdfDisplayModel.ImportStatus.ImportFailed;

        }

        /// <summary>
        /// A failed company creation stops here, so no tariff is written that references a company
        /// that was not created.
        /// </summary>
        private bool CreateTariff<T>(T tariff) where T : Tariff, new()
        {
            bool companySuccesful = CreateDbEntry(tariff.Company);
            if (!companySuccesful)
            {
                return false;
            }
            return CreateDbEntry(tariff);
        }

        /// <summary>
        /// The company is created first because the product refers to it by CompanyId; an existing
        /// or earlier-created company passes through CreateDbEntry as success.
        /// </summary>
        private bool CreateProduct<T>(T product) where T : ProductsBase, new()
        {
            bool companySuccesful = CreateDbEntry(product.Company);
            if (!companySuccesful)
            {
                return false;
            }

            bool productsSuccesful = CreateDbEntry(product);
            return productsSuccesful;
        }

        /// <summary>
        /// Returns true without writing for manufacturer entries and for ids already created in
        /// this view, so shared sub-entries are written once. Example: two selected batteries with
        /// company C: the first call creates C and records its id, and the second call returns true
        /// at the id check.
        /// </summary>
        private bool CreateDbEntry<TU>(TU product) where TU : DbEntry, new()
        {
            //only create user defined products
            if (product.IsManufacturerEntry())
            {
                return true;
            }

            //do not create the same product again, for example two batteries might be using the same battery manager
            if (_createdDbEntries.Contains(product.Id))
            {
                return true;
            }

            // SelectedDbUserIdEntry must not be null here; this line is outside the try, so its
            // exception is not turned into false. DbUserId stays set on the object even if Create
            // then throws.
            product.DbUserId = SelectedDbUserIdEntry.Id;
            try
            {
                // Any exception from Create becomes false, and the id is not recorded, so a later
                // entry that references the same object tries to create it again.
                _databaseController.Create(product);
                _createdDbEntries.Add(product.Id);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as the other Load methods: a read exception yields false and adds no rows,
        /// otherwise every loaded entry becomes a row. Init passes the result on to
        /// LoadBatterySystemsOngrid.
        /// </summary>
        private bool LoadBatteries(List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            List<ProductsBattery> batteries = new List<ProductsBattery>();

            bool success;
            try
            {
                var loadedBatteries = _db.LoadBatteries(true);
                batteries.AddRange(loadedBatteries);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success)
            {
                AddBaseProductEntries(batteries, displayModels);
            }

            return success;
        }

        private bool LoadBatterySystemsOngrid(List<ImportDbEntryFromSdfDisplayModel> displayModels, bool batteriesImportedSucessfully)
        {
            List<ProductsBatterySystemOngrid> batterySystemsOngrid = new List<ProductsBatterySystemOngrid>();

            bool success;
            try
            {
                var loadedBatterySystemsOngrid = _db.LoadBatterySystemsOngrid(true);
                batterySystemsOngrid.AddRange(loadedBatterySystemsOngrid);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            // When the batteries could not be read, systems whose battery is user-defined are
            // dropped; systems with any other battery are kept.
            if (success  && !batteriesImportedSucessfully)
            {
                batterySystemsOngrid.RemoveAll(x => x.Battery.IsUserDefined());
            }

            if (success)
            {
                AddBaseProductEntries(batterySystemsOngrid, displayModels);
            }

            return success;
        }
        private bool LoadPowerOptimizers(List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            List<ProductsPowerOptimizer> powerOptimizers = new List<ProductsPowerOptimizer>();

            bool success;
            try
            {
                var loadedPowerOptimizers = _db.LoadPowerOptimizers(true);
                powerOptimizers.AddRange(loadedPowerOptimizers);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success)
            {
                AddBaseProductEntries(powerOptimizers, displayModels);
            }

            return success;
        }

        private bool LoadPVModules(List<ImportDbEntryFromSdfDisplayModel> displayModels, bool powerOptimizersImportedSucessfully)
        {
            List<ProductsPVModule> pvModules = new List<ProductsPVModule>();

            bool success;
            try
            {
                var loodedPVModules = _db.LoadPVModules(true);
                pvModules.AddRange(loodedPVModules);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success && !powerOptimizersImportedSucessfully)
            { 
                // When the power optimizers could not be read, modules with a user-defined
                // optimizer are dropped, and modules without an optimizer are kept.
                pvModules.RemoveAll(x => x.PowerOptimizer != null && x.PowerOptimizer.IsUserDefined());
            }

            if (success)
            {
                AddBaseProductEntries(pvModules, displayModels);
            }

            return success;
        }

        private bool LoadCarAndStations(List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            List<ProductsCarAndStation> carAndStations = new List<ProductsCarAndStation>();

            bool success;
            try
            {
                var loadedCarAndStations = _db.LoadCarAndStations(true);
                carAndStations.AddRange(loadedCarAndStations);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success)
            {
                AddBaseProductEntries(carAndStations, displayModels);
            }

            return success;
        }
        private bool LoadGenerators(List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            List<ProductsGenerator> generators = new List<ProductsGenerator>();

            bool success;
            try
            {
                var loadedGenerators = _db.LoadGenerators(true);
                generators.AddRange(loadedGenerators);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success)
            {
                // Negative values are replaced before validation, so the rows are validated with
                // the corrected values.
                foreach (var generator in generators)
                {
                    if (generator.AC_MaxPower < 0)
                    {
                        // A negative maximum AC power takes the rated AC power.
                        generator.AC_MaxPower = generator.AC_RatedPower;
                    }
                    if (generator.AC_RatedCurrent < 0)
                    {
                        // A negative rated current is derived as rated power over rated voltage,
                        // rounded to two decimals; for example 4600 over 230 gives 20.
                        double acPower = generator.AC_RatedPower / generator.AC_RatedVoltage;
                        generator.AC_RatedCurrent = Math.Round(acPower, 2);
                    }
                }

                AddBaseProductEntries(generators, displayModels);
            }

            return success;
        }

        private bool LoadBatteryInvertersOffgrid(List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            List<ProductsBatteryInverterOffgrid> batteryInvertersOffgrid = new List<ProductsBatteryInverterOffgrid>();

            bool success;
            try
            {
                var loadedBatteryInvertersOffgrid = _db.LoadBatteryInvertersOffgrid(true);
                batteryInvertersOffgrid.AddRange(loadedBatteryInvertersOffgrid);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success)
            {
                AddBaseProductEntries(batteryInvertersOffgrid, displayModels);
            }

            return success;
        }
        private bool LoadPVInverters(List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            List<ProductsPVInverter> pvInverters = new List<ProductsPVInverter>();

            bool success;
            try
            {
                var loadedPvInverters = _db.LoadPVInverters(true);
                pvInverters.AddRange(loadedPvInverters);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success)
            {
                AddBaseProductEntries(pvInverters, displayModels);
            }

            return success;
        }


        /// <summary>
        /// After a successful read, tariffs that CheckIfToManyTariffRangeValuesAreInTariff flags
        /// are removed with no row and no notification, and the rest are corrected before
        /// AddBaseTariffEntries validates them.
        /// </summary>
        private bool LoadTariffs(List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            List<Tariff> tariffs = new List<Tariff>();

            bool success;
            try
            {
                var loadedPowerOptimizers = _db.LoadTariffs(true);
                tariffs.AddRange(loadedPowerOptimizers);
                success = true;
            }
            catch (Exception e)
            {
                success = false;
            }

            if (success)
            {
                TariffBugFixer tariffBugFixer = new TariffBugFixer();

                tariffs.RemoveAll(tariff => tariffBugFixer.CheckIfToManyTariffRangeValuesAreInTariff(tariff));

                foreach (Tariff tariff in tariffs)
                {
                    // HtNtJson is decoded, corrected through ref so the fixer may replace the
                    // object, and written back encoded, so the later JSON copy carries the
                    // corrected data.
                    HtNt htNtObject = TariffMapper.GetHtNtObject(tariff.HtNtJson);

                    tariffBugFixer.HtNtBugFixes(ref htNtObject, tariff);

                    tariff.HtNtJson = TariffMapper.GetHtNtBytes(htNtObject);

                    tariffBugFixer.EnsureValidThresholdType(tariff);
                    tariffBugFixer.EnsureValidMinimumPriceUnit(tariff);
                    tariffBugFixer.EnsureValidPeriodicDuration(tariff);


                }
                AddBaseTariffEntries(tariffs, displayModels);
            }

            return success;
        }

        /// <summary>
        /// Notifications must already exist; Init creates it before the first Load call.
        /// </summary>
        private void AddImportError(string text)
        {
            Notifications.Add(new Notification()
            {
                Text = text,
                ErrorType = ErrorType.Error
            });
        }

        /// <summary>
        /// Order matters: Notifications is created before any Load call that may report an error,
        /// batteries load before battery systems and power optimizers before PV modules because
        /// their success flags are passed on, and a failed read does not stop the later ones.
        /// </summary>
        private void Init()
        {
            // Set before any Load call, since every Load method reads through this same service.
            _db.LoadDbEntriesWithSubElements = true;

            List<ImportDbEntryFromSdfDisplayModel> importDbEntryFromSdfDisplayModels =
                new List<ImportDbEntryFromSdfDisplayModel>();

            Notifications = new ObservableCollection<Notification>();

            bool batteriesSucessfull = LoadBatteries(importDbEntryFromSdfDisplayModels);

            if(!batteriesSucessfull)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieBatterienKonntenNichtAusDerDatenbankGelesenWerden);
            }

            bool batterySystemsOngridSuccessfull = LoadBatterySystemsOngrid(importDbEntryFromSdfDisplayModels, batteriesSucessfull);
            if(!batterySystemsOngridSuccessfull)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieBatteriesystemeKonntenNichtAusDerDatenbankGelesenWerden);
            }

            bool powerOptimizersSuccessfull = LoadPowerOptimizers(importDbEntryFromSdfDisplayModels);
            if (!powerOptimizersSuccessfull)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieLeistungsoptimiererKonntenNichtAusDerDatenbankGelesenWerden);
            }
            bool pvModulesSuccessful = LoadPVModules(importDbEntryFromSdfDisplayModels, powerOptimizersSuccessfull);
            if (!pvModulesSuccessful)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DiePVModuleKonntenNichtAusDerDatenbankGelesenWerden);
            }

            bool carAndStationsSuccesful = LoadCarAndStations(importDbEntryFromSdfDisplayModels);
            if (!carAndStationsSuccesful)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieElektroFahrzeugeKonntenNichtAusDerDatenbankGelesenWerden);
            }
            
            bool generatorsSuccesful = LoadGenerators(importDbEntryFromSdfDisplayModels);
            if (!generatorsSuccesful)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieZusatzgeneratorenKonntenNichtAusDerDatenbankGelesenWerden);
            }
            
            bool batteryInvertersOffgridSuccesful = LoadBatteryInvertersOffgrid(importDbEntryFromSdfDisplayModels);
            if (!batteryInvertersOffgridSuccesful)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieBatteriewechselrichterKonntenNichtAusDerDatenbankGelesenWerden);
            }

            bool pvInevrtersSuccesful = LoadPVInverters(importDbEntryFromSdfDisplayModels);
            if (!pvInevrtersSuccesful)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieWechselrichterKonntenNichtAusDerDatenbankGelesenWerden);
            }

            bool tariffsSuccesful = LoadTariffs(importDbEntryFromSdfDisplayModels);

            if (!tariffsSuccesful)
            {
                AddImportError(Infrastructure.Resources.Properties.Resources.RS_DieTarifeKonntenNichtAusDerDatenbankGelesenWerden);
            }

            // Ids are replaced on the plain list before it is wrapped, so the shown rows already
            // hold the new ids that Import will write.
            FixDbEntryIds(importDbEntryFromSdfDisplayModels);

            ImportDbEntryFromSdfDisplayModels = new ObservableCollection<ImportDbEntryFromSdfDisplayModel>(importDbEntryFromSdfDisplayModels);

            // Rows with status NotValid count too, so the list and its header appear even if
            // nothing can be selected.
            AnyDbEntriesToImport = ImportDbEntryFromSdfDisplayModels.Any();

            HeaderText = AnyDbEntriesToImport ? Infrastructure.Resources.Properties.Resources.RS_WaehlenSieDieDatensaetzeAusDieInDieOnlineDatenbankenImportiertWerdenSollen : Infrastructure.Resources.Properties.Resources.RS_InDerDatenbankWurdenKeineSelbstErstelltenDatensaetzeGefunden;

            // Set only after the collection exists, because the setter enumerates it; false
            // unchecks every importable row and disables the button.
            AllDbEntriesSelected = false;

            ImportButtonEnabled = false;

            // Defaults to the first user id entry, or null when Model has none.
            SelectedDbUserIdEntry = DbUserIdEntries.FirstOrDefault();
        }

        /// <summary>
        /// One dictionary is shared across every entry, so an old id met twice maps to the same new
        /// id. Example: products P1 and P2 with companies that both have id X: P1 maps X to N1, and
        /// P2's company is found in the dictionary and also gets N1.
        /// </summary>
        private void FixDbEntryIds(IEnumerable<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            // id might be the same as in some standard entries/manufacturer entries, but all new entries have to have different ids
            //in this case the ids of the old entries will be replaced with new ones
            Dictionary<Guid, Guid> idReplacements = new Dictionary<Guid, Guid>();
            foreach (DbEntry dbEntry in displayModels.Select(x => x.DbEntry))
            {
                FixDbEntryIdWithReferences(dbEntry, idReplacements);
            }
        }

        /// <summary>
        /// The entry's own id is fixed first, then every id stored in its sub-objects is copied
        /// from them after they are fixed, so TariffId, CompanyId, BatteryId and PowerOptimizerId
        /// match the new ids.
        /// </summary>
        private void FixDbEntryIdWithReferences<T>(T dbEntry, IDictionary<Guid, Guid> idReplacements) where T : DbEntry
        {
            FixDbEntryId((DbEntry)dbEntry, idReplacements);

            if (dbEntry is Tariff tariff)
            {
                foreach (TariffConcept tariffConcept in tariff.TariffConcepts)
                {
                    tariffConcept.TariffId = tariff.Id;
                    // The tariff's id and version were already fixed above, so each concept points
                    // to the new tariff id and version.
                    tariffConcept.TariffVersion = tariff.Version;

                    //also get new Ids for tariff ranges to make sure there aren't two tariff ranges with the same id, if a duplicate db entry is created 
                    tariffConcept.Id = Guid.NewGuid();
                    foreach (TariffRangeValue tariffRangeValue in tariffConcept.TariffRangeValues)
                    {
                        tariffRangeValue.Id = Guid.NewGuid();
                        tariffRangeValue.TariffConceptId = tariffConcept.Id;
                    }
                }

                FixDbEntryId(tariff.Company, idReplacements);
                // CompanyId is copied after the company's id is fixed; for a manufacturer company
                // both stay unchanged.
                tariff.CompanyId = tariff.Company.Id;


            }
            else if (dbEntry is ProductsBase productsBase)
            {
                FixDbEntryId(productsBase.Company, idReplacements);
                productsBase.CompanyId = productsBase.Company.Id;

                //descendants have to update their references

                if (productsBase is ProductsPVModule pvModule)
                {
                    if (pvModule.PowerOptimizer != null)
                    {
                        // The optimizer is handled recursively so its own company is fixed as well
                        // before its id and version are copied onto the module.
                        FixDbEntryIdWithReferences(pvModule.PowerOptimizer, idReplacements);
                        pvModule.PowerOptimizerId = pvModule.PowerOptimizer.Id;
                        pvModule.PowerOptimizerVersion = pvModule.PowerOptimizer.Version;
                    }
                }
                else if (productsBase is ProductsBatterySystemOngrid batterySystem)
                {
                    // The battery is fixed through the same recursion, including its company,
                    // before the system copies its id and version.
                    FixDbEntryIdWithReferences(batterySystem.Battery, idReplacements);
                    batterySystem.BatteryId = batterySystem.Battery.Id;
                    batterySystem.BatteryVersion = batterySystem.Battery.Version;
                }
            }
        }

        /// <summary>
        /// Manufacturer entries keep id and version. Any other entry gets version 1, then either
        /// the recorded replacement for its id, or a new id recorded for later. Example: one
        /// battery object with id X shared by two systems: the first visit maps X to N, and on the
        /// second its id N is found among the values and kept.
        /// </summary>
        private void FixDbEntryId(DbEntry dbEntry, IDictionary<Guid, Guid> idReplacements)
        {
            //this is done with all productEntries except the manufacturer entries
            if (dbEntry.IsManufacturerEntry())
            {
                return;
            }

            // The version is reset even when the id comes from the dictionary, so every copy of
            // the same entry ends with version 1.
            dbEntry.Version = 1;

            if (idReplacements.ContainsKey(dbEntry.Id))
            {
                dbEntry.Id = idReplacements[dbEntry.Id];
                return;
            }

            //if the id is already a replacement id, keep it to avoid duplicates
            if (idReplacements.Values.Contains(dbEntry.Id))
            {
                return;
            }

            Guid newId = Guid.NewGuid();
            idReplacements.Add(dbEntry.Id, newId);
            dbEntry.Id = newId;
        }

        /// <summary>
        /// An empty list returns at once; firstDbEntry is read only for that check. Every entry
        /// gets a row whether or not it is valid, and NotValid rows can never be selected or
        /// imported.
        /// </summary>
        private void AddBaseProductEntries<T>(List<T> oldDbEntries, List<ImportDbEntryFromSdfDisplayModel> displayModels) where T : ProductsBase, new()
        {

            T firstDbEntry = oldDbEntries.FirstOrDefault();

            if (firstDbEntry == null)
            {
                return;
            }

            foreach (var oldDbEntry in oldDbEntries)
            {
                if (!oldDbEntry.PublishedAt.HasValue)
                {
                    // A missing publish date is filled with the current time so the row can read
                    // PublishedAt.Value below.
                    oldDbEntry.PublishedAt = DateTime.Now;
                }


                ImportDbEntryFromSdfDisplayModel displayModel = new ImportDbEntryFromSdfDisplayModel(oldDbEntry, oldDbEntry.PublishedAt.Value, oldDbEntry.IsAvailable);
                     
                TestImportedDbEntryAndSetDisplayModel(oldDbEntry, displayModel);
                    
                displayModels.Add(displayModel);
            }
        }


        /// <summary>
        /// PublishedAt is filled before the copy so the JSON carries it; the corrections made in
        /// LoadTariffs also reach the copy, but only through properties Json.NET writes.
        /// </summary>
        private void AddBaseTariffEntries(List<Tariff> oldDbEntries, List<ImportDbEntryFromSdfDisplayModel> displayModels)
        {
            foreach (var oldDbEntry in oldDbEntries)
            {
                if (!oldDbEntry.PublishedAt.HasValue)
                {
                    oldDbEntry.PublishedAt = DateTime.Now;
                }

                // Round-trips through JSON to turn the loaded base Tariff into the concrete
                // subtype that Import switches on. The type is chosen from the two flags. The net
                // metering flag gives a NetMeteringTariff, neither flag gives a ProductionTariff, and
                // the demand flag alone gives a DemandTariff.
                string json = JsonConvert.SerializeObject(oldDbEntry);

                if (!oldDbEntry.IsDemandTariff && !oldDbEntry.IsNetMetering)
                {
                    ProductionTariff productionTariff = JsonConvert.DeserializeObject<ProductionTariff>(json);
                    // DbEntryType is set after deserializing because the JSON holds the base
                    // tariff's value, and Import's switch needs the subtype's case to find this
                    // row.
                    productionTariff.DbEntryType = DbEntryType.ProductionTariff;
                    ImportDbEntryFromSdfDisplayModel displayModel = new ImportDbEntryFromSdfDisplayModel(productionTariff, oldDbEntry.PublishedAt.Value, oldDbEntry.IsAvailable);
                    
                    TestImportedDbEntryAndSetDisplayModel(productionTariff, displayModel);

                    displayModels.Add(displayModel);
                }
                else if (oldDbEntry.IsNetMetering)
                {
                    NetMeteringTariff netMeteringTariff = JsonConvert.DeserializeObject<NetMeteringTariff>(json);
                    netMeteringTariff.DbEntryType = DbEntryType.NetMeteringTariff;
                    ImportDbEntryFromSdfDisplayModel displayModel = new ImportDbEntryFromSdfDisplayModel(netMeteringTariff, oldDbEntry.PublishedAt.Value, oldDbEntry.IsAvailable);
                    
                    TestImportedDbEntryAndSetDisplayModel(netMeteringTariff, displayModel);

                    displayModels.Add(displayModel);
                }
                else
                {
                    DemandTariff demandTariff = JsonConvert.DeserializeObject<DemandTariff>(json);
                    demandTariff.DbEntryType = DbEntryType.DemandTariff;
                    ImportDbEntryFromSdfDisplayModel displayModel = new ImportDbEntryFromSdfDisplayModel(demandTariff, oldDbEntry.PublishedAt.Value, oldDbEntry.IsAvailable);
                    
                    TestImportedDbEntryAndSetDisplayModel(demandTariff, displayModel);

                    displayModels.Add(displayModel);
                }
            }
        }

        /// <summary>
        /// A valid entry gets status None and can be selected; an invalid one gets NotValid and its
        /// error messages, which the row exposes as a lazy projection of the validation errors.
        /// </summary>
        private void TestImportedDbEntryAndSetDisplayModel<T>(T loadedDbEntry, ImportDbEntryFromSdfDisplayModel displayModel) where T : DbEntry, new()
        {
            ValidationResult validationResult = _validator.ValidateDbEntry(loadedDbEntry);
            if (validationResult.IsValid)
            {
                displayModel.Status = ImportDbEntryFromSdfDisplayModel.ImportStatus.None;
            }
            else
            {
                displayModel.Status = ImportDbEntryFromSdfDisplayModel.ImportStatus.NotValid;
                displayModel.ValidationErrors = validationResult.Errors.Select(x => x.ErrorMessage);
            }
        }
        #endregion methods
        /// <summary>
        /// Ids written to the database by this view instance; the list lives as long as the view,
        /// so a second OK click does not write again a company or sub-entry created by the first.
        /// </summary>
        private readonly List<Guid> _createdDbEntries;
    }
}
