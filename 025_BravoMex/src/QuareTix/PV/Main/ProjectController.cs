/*
 * Builds and holds the one project model that the rest of the application reads through static
 * members, creating it lazily on first access. Creating a controller sets the meteo file, derives
 * heating energy, fills every product slot and the net metering tariff with a default database
 * entry, and copies report values from the Ini settings. NewProject goes further: it initializes
 * the model for the configured system type and feed-in concept, copies the other Ini sections into
 * sub-models, and raises ResetPVSolMap. The default-entry helpers map each entry type to a fixed
 * id and load that entry's latest version from the database controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main;
using QuareTix.PV.Main.Meteo;
using QuareTix.PV.Main.Project;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.Serialization;
using BravoMex.PV.ProjectModel;
using BravoMex.PV.ProjectModel.Enums;
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Models.Enums;

namespace QuareTix.PV.Main
{
    /// <summary>
    /// Klasse für den Objektzugriff
    /// </summary>
    public class ProjectController
    {
        /// <summary>
        /// Private constructor
        /// </summary>
        private ProjectController() { }

        /// <summary>
        /// Current project file path; the FileName setter turns null into an empty string, but
        /// NewProjectModelController writes null here directly, so callers should test with
        /// IsNullOrEmpty.
        /// </summary>
        private static string _fileName;
        /// <summary>
        /// Shared by every static member; replaced wholesale by NewProjectModelController or by the
        /// PMC setter.
        /// </summary>
        private static ProjectModelController _pmc;

        /// <summary>
        /// The file name
        /// </summary>
        public static string FileName
        {
            get { return _fileName; }
            set { _fileName = value ?? ""; }
        }

        public static event EventHandler ResetPVSolMap;

        public static ProjectModelController PMC
        {
            get { return _pmc; }
            set { _pmc = value; }
        }

        /// <summary>
        /// Lazily creates a controller with default contents if none exists, so reading this
        /// property never hands back a model from a null controller.
        /// </summary>
        public static ProjectModel ProjectModel
        {
            get
            {
                if (PMC == null) 
                    CreateProjectModelController();
                return PMC.ProjectModel;
            }
        }

        /// <summary>
        /// Gathers the product, tariff and company entries that the current project uses, as
        /// reported by Save.GetDatabaseEntries, into one flat list.
        /// </summary>
        public static List<DbEntryMinimal> GetAllUsedProductsTariffsAndCompanies()
        {
            var dbEntries = Save.GetDatabaseEntries(ProjectModel);
            var products = new List<ProductsBase>();
            products.AddRange(dbEntries.Batteries);
            products.AddRange(dbEntries.BatteryInvertersOffgrid);
            products.AddRange(dbEntries.BatterySystems);
            products.AddRange(dbEntries.CarsAndStations);
            products.AddRange(dbEntries.Generators);
            products.AddRange(dbEntries.PVInverters);
            products.AddRange(dbEntries.PVInvertersFrom3D);
            products.AddRange(dbEntries.PVModules);
            products.AddRange(dbEntries.PVModulesFrom3D);
            products.AddRange(dbEntries.PowerOptimizers);
            products.AddRange(dbEntries.PowerOptimizersFrom3D);
            products.AddRange(dbEntries.PowerOptimizersFrom3D);
            var tariffs = new List<Tariff>();
            tariffs.AddRange(dbEntries.DemandTariffs);
            tariffs.AddRange(dbEntries.NetMeteringTariffs);
            tariffs.AddRange(dbEntries.ProductionTariffs);
            // Companies come from the products and tariffs gathered above, skipping null ones; a
            // company shared by several entries is added once per entry.
            var companies = products.Select(x => x.Company).Where(x => x != null).ToList();
            companies.AddRange(tariffs.Select(x => x.Company).Where(x => x != null).ToList());
            var resultList = new List<DbEntryMinimal>();
            resultList.AddRange(products);
            resultList.AddRange(tariffs);
            resultList.AddRange(companies);
            return resultList;
        }
        /// <summary>
        /// PMC is assigned before anything reads PMC.ProjectModel, so the calls below use the new
        /// controller and the ProjectModel getter does not start another creation.
        /// </summary>
        private static void CreateProjectModelController()
        {
            PMC = new ProjectModelController();

            // Points the meteo model at the default meteo path, with the project temp directory
            // passed as the working location.
            new SetMeteoFileService().SetMeteoFile(PMC.ProjectModel.MeteoModel, ProgramManagement.ProgramManagement.Paths.MeteoDefaultPath, ProgramManagement.ProgramManagement.Paths.PrjTempDir);
            
            {
                //Thermische Verbraucher
                new ThermalSystemService().SetHeatingEnergyFromHeatLoad(PMC.ProjectModel.ThermalModel);
            }

            //Initialisierung der Templates.
            InitDefaultProducts(PMC.ProjectModel);
            SetDefaultReportValues(PMC.ProjectModel);
        }

        /// <summary>
        /// Replaces each product reference in the model (battery systems, inverters per
        /// interconnection, generator, off-grid cluster batteries and inverters, vehicles, module
        /// areas) with the default database entry for its type. Lists with no items are left
        /// untouched.
        /// </summary>
        private static void InitDefaultProducts(ProjectModel projectModel)
        {
            projectModel.BatterySystemModel.ListOfBatterySystems.ForEach(x => x.BatterySystem = GetDefaultDatabaseEntry<ProductsBatterySystemOngrid>());
            foreach (var verschaltung in projectModel.AllInverterModel.Data.Verschaltungen)
            {
                foreach (var inverter in verschaltung)
                {
                    var newInverter = GetDefaultDatabaseEntry<ProductsPVInverter>();
                    // The new inverter is stored in the existing wrapper's data first, then the
                    // wrapper itself is replaced with one built around the same entry.
                    inverter.Data.Inverter.Data.DbInverter = newInverter;
                    inverter.Data.Inverter = new InverterWrapper(newInverter);
                    // Runs after the new wrapper is in place, so it works on the default inverter
                    // rather than the previous one.
                    inverter.AngleichenMppListe();
                }
            }
            projectModel.BackupGeneratorModel.Data.ProductsGenerator = GetDefaultDatabaseEntry<ProductsGenerator>();
            foreach (var clusterModel in projectModel.ClusterConfigurationModel.Data.Clusters)
            {
                clusterModel.Data.BatteryOffGridModel.Data.Battery = GetDefaultDatabaseEntry<ProductsBattery>();
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = GetDefaultDatabaseEntry<ProductsBatteryInverterOffgrid>();
            }
            foreach (var electricVehicleModel in projectModel.ElectricVehiclesModel.ListOfCars)
            {
                electricVehicleModel.Data.CarAndStation = GetDefaultDatabaseEntry<ProductsCarAndStation>();
            }
            foreach (var moduleArea in projectModel.PvGeneratorModel.Data.ModuleAreaList)
            {
                moduleArea.Data.PvModuleModel.Data = GetDefaultDatabaseEntry<ProductsPVModule>();
            }
            projectModel.EconomyModel.Data.NetMeteringTariffModel = GetDefaultNetMeteringTariff();
        }
        private static void SetDefaultReportValues(ProjectModel projectModel)
        {
            ProgramManagement.ProgramManagement.Ini.Report.CopyTo(projectModel.ReportModel, true);
        }
        /// <summary>
        /// The three tariff helpers load the default tariff of their type and convert it with
        /// TariffMapper into the model class the economy model holds; the production variant wraps
        /// its single result in a one-item list.
        /// </summary>
        public static NetMeteringTariffModel GetDefaultNetMeteringTariff()
        {
            var tariff = GetDefaultDatabaseEntry<NetMeteringTariff>();
            return TariffMapper.MapTariffToOldTariffModel(tariff);
        }
        public static DemandTariffModel GetDefaultDemandTariffModel()
        {
            var tariff = GetDefaultDatabaseEntry<DemandTariff>();
            return TariffMapper.MapTariffToOldTariffModel(tariff);
        }
        public static List<ProductionTariffModel> GetDefaultProductionTariffModels()
        {
            var tariff = GetDefaultDatabaseEntry<ProductionTariff>();
            return new List<ProductionTariffModel>() { TariffMapper.MapTariffToOldTariffModel(tariff) };
        }
        /// <summary>
        /// Looks up a fixed id for the entry type of T and returns the latest version of that entry
        /// from the database controller. Tariffs and the example company take their ids from
        /// DefaultGuids; any type without a case here throws ArgumentOutOfRangeException before the
        /// database is queried.
        /// </summary>
        public static T GetDefaultDatabaseEntry<T>() where T : DbEntry, new()
        {
            var type = DbEntryTypeHelper.GetDbEntryType<T>();
            Guid id;
            switch (type)
            {
                case DbEntryType.BatteryInverterStandAlone:
                    id = Guid.Parse(@"d15c4cac-5aba-4199-a443-10a4645e3840");
                    break;
                case DbEntryType.Battery:
                    id = Guid.Parse(@"c464a837-0321-44bb-978d-071022f889b0");
                    break;
                case DbEntryType.BatterySystemGridConnected:
                    id = Guid.Parse(@"a6effb6c-0085-41de-88ab-59e6c7a91b8f");
                    break;
                case DbEntryType.Inverter:
                    id = Guid.Parse(@"2eb31ff2-e8a1-4ada-b7b8-892c5cd17d62");
                    break;
                case DbEntryType.PvModule:
                    id = Guid.Parse(@"50877eb2-d736-4937-9187-d896b5891e46");
                    break;
                case DbEntryType.PowerOptimizer:
                    id = Guid.Parse(@"bbbe7286-520d-4760-a53d-30fb101d2af5");
                    break;
                case DbEntryType.ElectricVehicle:
                    id = Guid.Parse(@"9dadbdb6-c418-40b3-8c59-8b2c5db8e1e1");
                    break;
                case DbEntryType.Generator:
                    id = Guid.Parse(@"d11b16a1-9556-404d-add6-7435ec8210a1");
                    break;
                case DbEntryType.ProductionTariff: id = DefaultGuids.ProductionTariff_DEU;
                    break;
                case DbEntryType.NetMeteringTariff: id = DefaultGuids.NetMeteringTariff_DEU;
                    break;
                case DbEntryType.DemandTariff: id = DefaultGuids.DemandTariff_DEU;
                    break;
                case DbEntryType.Company: id = DefaultGuids.CompanyExample;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            var result = BravoMex.PV.Main.Controller.Database.Controller.GetDbEntryInLatestVersion<T>(id);
            return result;
        }

        /// <summary>
        /// Returns the first inverter whose MPP tracker count equals amountMppTracker, searching
        /// the example company's products first and then all inverters, each limited to the user
        /// ids from the Ini database settings. For amountMppTracker = 2, an example-company
        /// inverter with two trackers wins over any other maker's; if neither search matches, the
        /// result is null.
        /// </summary>
        public static ProductsPVInverter GetDefaultProductsPVInverter(int amountMppTracker)
        {
            var dbController = BravoMex.PV.Main.Controller.Database.Controller;
            var users = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids;
            var defaultInverters = dbController.GetProductsOfCompany<ProductsPVInverter>(
                DefaultGuids.CompanyExample, dbUserIds: users);
            var result = defaultInverters.FirstOrDefault(i => i.GetNrOfMPPTrackers() == amountMppTracker);
            if (result == null)
            {
                var allInverters = dbController.GetDbEntriesInLatestVersion<ProductsPVInverter>(dbUserIds: users);
                result = allInverters.FirstOrDefault(i => i.GetNrOfMPPTrackers() == amountMppTracker);
            }
            return result;
        }

        /// <summary>
        /// Discards the file name and the current model, giving an unsaved project with default
        /// contents.
        /// </summary>
        public static void NewProjectModelController()
        {
            _fileName = null;
            CreateProjectModelController();
        }
        
        /// <summary>
        /// Starts a new project from Ini settings; the order matters because InitProjectModel
        /// rebuilds the model's structure before the Ini values are copied onto it.
        /// </summary>
        public static void NewProject()
        {
            NewProjectModelController();

            var systemTypeModels = ProjectTypeList.GetListOfSystemTypes();
            // Uses the system type configured for program start, or the first known type when that
            // id is not in the list; First throws if the list is empty.
            var systemType = systemTypeModels.FirstOrDefault(x => x.Id.Equals(ProgramManagement.ProgramManagement.Ini.ProjectTypeOnProgramStart.SystemTypeId)) ?? systemTypeModels.First();

            // The Ini stores the feed-in model as a value that is cast directly to
            // Einspeisekonzept.
            var energiekonzept = (Einspeisekonzept)ProgramManagement.ProgramManagement.Ini.Results.FeedInModel;

            PMC.InitProjectModel(systemType, energiekonzept);

            // Regionale Einstellungen aus der InI setzen
            new RegionalSettings().Load(ProgramManagement.ProgramManagement.Ini.Meteo.MeteoLand, true);

            //Einstellungen der Ini-Datei aktualisieren
            ProgramManagement.ProgramManagement.Ini.Meteo.CopyTo(ProjectModel.MeteoModel, ProgramManagement.ProgramManagement.Paths.PrjTempDir);
            ProgramManagement.ProgramManagement.Ini.AcNetz.CopyTo(ProjectModel.AcGridModel);
            ProgramManagement.ProgramManagement.Ini.Report.CopyTo(ProjectModel.ReportModel, true);
            // Each battery system gets the charging-strategy settings copied onto its product
            // entry.
            ProjectModel.BatterySystemModel.ListOfBatterySystems.ForEach(x => ProgramManagement.ProgramManagement.Ini.Ladestrategie.CopyTo(x.BatterySystem));
            ProgramManagement.ProgramManagement.Ini.Wirkungsgrad.CopyTo(ProjectModel.BatterySystemModel);
            ProgramManagement.ProgramManagement.Ini.Verschaltung.Grenzen.CopyTo(ProjectModel.AllInverterModel.Verschaltungsgrenzen);
            ProgramManagement.ProgramManagement.Ini.Verschaltung.Kriterien.CopyTo(ProjectModel.AllInverterModel.Verschaltungskriterien);
            ProgramManagement.ProgramManagement.Ini.VerlustePV.CopyTo(ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel);
            // Indexes [0] here and on the next line assume the initialized model has at least one
            // consumption group and one cluster; only the module area list is checked for count
            // below.
            ProgramManagement.ProgramManagement.Ini.Prio.CopyTo(ProjectModel.ConsumptionModel.Data.ConsumptionGroups[0].Data.SocSwitchModel);
            ProgramManagement.ProgramManagement.Ini.Batterieschonbetrieb.CopyTo(ProjectModel.ClusterConfigurationModel.Data.Clusters[0].Data.BatteryInverterOffGridModel);
            ProgramManagement.ProgramManagement.Ini.DefaultSecurityDevices.CopyTo(ProjectModel.AllCablesModel);
            if (ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Count > 0)
            {
                ProgramManagement.ProgramManagement.Ini.PvModuleDegradation.CopyTo(ProjectModel.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleDegradationModel);
            }
            ProjectModel.ResultModel.ReInitLastSelectedCharts(ProgramManagement.ProgramManagement.Ini.LastSelectedChartCurves);

            // Raised with null sender and null arguments, and only when a handler is attached.
            if (ResetPVSolMap != null)
            {
                //Karte sollte zurückgesetzt werden.
                ResetPVSolMap(null, null);
            }
        }
    }
}
