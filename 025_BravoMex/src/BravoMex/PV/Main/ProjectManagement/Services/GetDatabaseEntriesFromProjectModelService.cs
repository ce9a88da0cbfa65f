/*
 * Collects the database entries (products, tariffs and companies) that the currently open project
 * uses, so callers can ask for them by entry type through one generic method. GetDatabaseEntries
 * maps the requested type to a category and dispatches to one private getter per category, each of
 * which reads the live project model. Each getter branches on the project's system type flags:
 * off-grid projects yield cluster batteries, cluster inverters and the backup generator, while the
 * other categories are empty. GetCompanies calls every getter again and gathers their companies.
 * Tariffs are looked up in the database by ID and version, and rebuilt from the project's own data
 * when no stored entry is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using Company = BravoMex.PV.Models.Company;
using Tariff = BravoMex.PV.Models.Tariff;

namespace BravoMex.PV.Main.ProjectManagement.Services
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class GetDatabaseEntriesFromProjectModelService : IGetDatabaseEntries
    {
        /// <summary>
        /// Used only for the tariff lookups by ID and version. It is created once per service
        /// instance in the constructor.
        /// </summary>
        private readonly GetDbEntriesService _getDbEntriesService;

        public GetDatabaseEntriesFromProjectModelService()
        {
            _getDbEntriesService = new GetDbEntriesService();
        }

        /// <summary>
        /// Read from the static controller on every access, so each getter call sees whichever
        /// project is open at that moment. Nothing is cached between calls.
        /// </summary>
        private ProjectModel ProjectModel => QuareTix.PV.Main.ProjectController.ProjectModel;

        /// <summary>
        /// The requested type is resolved to a category, and the branch for that category builds a
        /// concrete list. The as cast returns null instead of throwing when T is not exactly that
        /// list's element type, for example a base class of it. A category with no branch throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<T> GetDatabaseEntries<T>() where T : DbEntry
        {
            var type = DbEntryTypeHelper.GetDbEntryType<T>();
            switch (type)
            {
                case DbEntryType.Battery:
                    return GetBatteries() as List<T>;
                case DbEntryType.BatterySystemGridConnected:
                    return GetBatterySystemOnGrid() as List<T>;
                case DbEntryType.BatteryInverterStandAlone:
                    return GetBatteryInverterOffGrids() as List<T>;
                case DbEntryType.ElectricVehicle:
                    return GetCarAndStations() as List<T>;
                case DbEntryType.Generator:
                    return GetGenerators() as List<T>;
                case DbEntryType.Inverter:
                    return GetPvInverters() as List<T>;
                case DbEntryType.PowerOptimizer:
                    return GetPowerOptimizers() as List<T>;
                case DbEntryType.PvModule:
                    return GetPvModules() as List<T>;
                case DbEntryType.ProductionTariff:
                    return GetProductionTariffs() as List<T>;
                case DbEntryType.NetMeteringTariff:
                    return GetNetMeteringTariffs() as List<T>;
                case DbEntryType.DemandTariff:
                    return GetDemandTariffs() as List<T>;
                case DbEntryType.Company:
                    return GetCompanies() as List<T>;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The module list is reused by GetPowerOptimizers to find optimizers attached to modules.
        /// </summary>
        private List<ProductsPVModule> GetPvModules()
        {
            var result = ProjectModel.PvGeneratorModel.GetDistinctPvModules().ToList();
            return result;
        }

        private List<ProductsPVInverter> GetPvInverters()
        {
            var result = ProjectModel.AllInverterModel.GetDistinctProductsPvInverters().ToList();
            return result;
        }

        /// <summary>
        /// Off-grid projects take one battery per cluster, with repeats removed by Distinct. Other
        /// projects with a battery system return at most one battery, taken from the first
        /// configured system. Otherwise the list is empty.
        /// </summary>
        private List<ProductsBattery> GetBatteries()
        {
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                var result = ProjectModel.ClusterConfigurationModel.Data.Clusters
                    .Select(x => x.Data.BatteryOffGridModel.Data.Battery).Distinct().ToList();
                return result;
            }

            var batteries = new List<ProductsBattery>();
            if (ProjectModel.BatterySystemModel == null || !ProjectModel.SystemTypeInfo.HasBatterySystem)
                return batteries;

            // Only the first battery system is used. An empty list yields no batteries.
            var firstBatterySystem = ProjectModel.BatterySystemModel.ListOfBatterySystems.FirstOrDefault();
            if (firstBatterySystem == null)
                return batteries;
            var battery = firstBatterySystem.BatterySystem.Battery;
            batteries.Add(battery);

            return batteries;
        }

        /// <summary>
        /// Empty for off-grid projects and for projects without a battery system. Otherwise it
        /// holds only the first battery system, matching the single battery returned by
        /// GetBatteries.
        /// </summary>
        private List<ProductsBatterySystemOngrid> GetBatterySystemOnGrid()
        {
            var data = new List<ProductsBatterySystemOngrid>();
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
                return data;

            if (ProjectModel.BatterySystemModel == null || !ProjectModel.SystemTypeInfo.HasBatterySystem)
                return data;

            var firstBatterySystem = ProjectModel.BatterySystemModel.ListOfBatterySystems.FirstOrDefault();
            if (firstBatterySystem == null)
                return data;
            var batteryOnGrid = firstBatterySystem.BatterySystem;
            data.Add(batteryOnGrid);
            return data;
        }

        /// <summary>
        /// Only grid-connected projects flagged for electric cars contribute. A null vehicles model
        /// also yields an empty list.
        /// </summary>
        private List<ProductsCarAndStation> GetCarAndStations()
        {
            var result = new List<ProductsCarAndStation>();
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
                return result;

            if (ProjectModel.ElectricVehiclesModel != null && ProjectModel.SystemTypeInfo.HasElectricCar)
            {
                var products = ProjectModel.ElectricVehiclesModel.GetDistinctCarAndStations();
                result.AddRange(products);
            }
            return result;
        }

        /// <summary>
        /// The test is inverted against the other getters: any project with an on-grid part returns
        /// nothing. Otherwise the backup generator's product is added as-is, without a null check
        /// on the product.
        /// </summary>
        private List<ProductsGenerator> GetGenerators()
        {
            var result = new List<ProductsGenerator>();
            if (ProjectModel.SystemTypeInfo.HasOnGrid)
                return result;

            var generator = ProjectModel.BackupGeneratorModel.Data.ProductsGenerator;
            result.Add(generator);

            return result;
        }

        /// <summary>
        /// Like GetGenerators, this returns entries only when the project has no on-grid part. It
        /// collects the battery inverter of each cluster and removes repeats with Distinct.
        /// </summary>
        private List<ProductsBatteryInverterOffgrid> GetBatteryInverterOffGrids()
        {
            var result = new List<ProductsBatteryInverterOffgrid>();

            if (ProjectModel.SystemTypeInfo.HasOnGrid)
                return result;

            var products = ProjectModel.ClusterConfigurationModel.Data.Clusters
                .Select(x => x.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid).Distinct();
            result.AddRange(products);
            return result;
        }

        /// <summary>
        /// Builds the union of two sources: optimizers counted on the used inverters, and
        /// optimizers attached to the project's PV modules.
        /// </summary>
        private List<ProductsPowerOptimizer> GetPowerOptimizers()
        {
            var usedPowerOptimizersFromInverters = ProjectModel.AllInverterModel.UsedInverters;

            // The null argument is passed through unchanged. Only the keys of the returned count
            // map are kept, so counts are dropped.
            var result = usedPowerOptimizersFromInverters
                .GetUsedPowerOptimizerWithCount(null).Keys.Distinct().ToList();


            var pvModules = GetPvModules();
            var powerOptimizersFromModules = pvModules.Where(x => x.PowerOptimizer != null)
                .Select(x => x.PowerOptimizer).Distinct().ToList();

            // A module optimizer is appended only when no entry already in the list has the same
            // Id and Version. Distinct depends on the type's own equality, so this explicit
            // comparison is what catches matching entries from the two sources. Example: inverters
            // give (Id 5, v2), and modules give (5, v2) and (7, v1); only (7, v1) is appended.
            var optimizerDiff = powerOptimizersFromModules.Where(po =>
                     !result.Any(p => p.Id.Equals(po.Id) && p.Version.Equals(po.Version))
                     ).ToList();

            result.AddRange(optimizerDiff);


            return result;
        }

        /// <summary>
        /// Every getter is called again here, so each project lookup and tariff database query
        /// repeats. Companies are appended in the order of the calls below and are not
        /// deduplicated, so a manufacturer shared by several products appears several times.
        /// </summary>
        private List<Company> GetCompanies()
        {
            var companies = new List<Company>();

            var batteries = GetBatteries();
            AddCompaniesFromProducts(companies, batteries);

            var batteryOnGrids = GetBatterySystemOnGrid();
            AddCompaniesFromProducts(companies, batteryOnGrids);

            var batteryInverterOffGrids = GetBatteryInverterOffGrids();
            AddCompaniesFromProducts(companies, batteryInverterOffGrids);

            var carAndStations = GetCarAndStations();
            AddCompaniesFromProducts(companies, carAndStations);

            var generators = GetGenerators();
            AddCompaniesFromProducts(companies, generators);

            var pvInverters = GetPvInverters();
            AddCompaniesFromProducts(companies, pvInverters);

            var powerOptimizers = GetPowerOptimizers();
            AddCompaniesFromProducts(companies, powerOptimizers);

            var pvModules = GetPvModules();
            AddCompaniesFromProducts(companies, pvModules);

            var productionTariffs = GetProductionTariffs();
            AddCompaniesFromTariffs(companies, productionTariffs);

            var netMeteringTariffs = GetNetMeteringTariffs();
            AddCompaniesFromTariffs(companies, netMeteringTariffs);

            var demandTariffs = GetDemandTariffs();
            AddCompaniesFromTariffs(companies, demandTariffs);

            return companies;
        }

        /// <summary>
        /// Products whose Company is null are skipped. The list passed in is extended in place.
        /// </summary>
        private void AddCompaniesFromProducts<TOutProduct>(List<Company> companies, List<TOutProduct> products) where TOutProduct : ProductsBase
        {
            var productCompanies = products.Where(x => x.Company != null).Select(x => x.Company);
            companies.AddRange(productCompanies);
        }

        /// <summary>
        /// Works like AddCompaniesFromProducts but is constrained to tariffs, since tariffs do not
        /// share the ProductsBase type.
        /// </summary>
        private void AddCompaniesFromTariffs<TOutTariff>(List<Company> companies, List<TOutTariff> products) where TOutTariff : Tariff
        {
            var productCompanies = products.Where(x => x.Company != null).Select(x => x.Company);
            companies.AddRange(productCompanies);
        }

        /// <summary>
        /// Returns one entry per production tariff model in the project, in list order, and an
        /// empty list for off-grid projects or a null model list.
        /// </summary>
        private List<ProductionTariff> GetProductionTariffs()
        {
            var productionTariffs = new List<ProductionTariff>();
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
                return productionTariffs;

            if (ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels == null)
                return productionTariffs;

            foreach (var productionTariffModel in ProjectModel.EconomyModel.Data.ProductionTariffList
                         .ProductionTariffModels)
            {
                var productionTariffModelId = productionTariffModel.Data.ID;
                var productionTariffModelVersion = productionTariffModel.Data.Version;
                // A stored entry matching the model's ID and version is preferred. When none is
                // found, the tariff is rebuilt from the data held in the project through the old
                // view model, so each model still yields one entry.
                var productionTariffData = _getDbEntriesService.GetDbEntry<ProductionTariff>(productionTariffModelId,
                    productionTariffModelVersion);
                if (productionTariffData == null)
                {
                    var viewModel = MapProductionTariffModelDataToOldViewModel(productionTariffModel.Data);
                    productionTariffData = TariffMapper.MapOldViewModelToTariff<ProductionTariff>(viewModel);
                }

                productionTariffs.Add(productionTariffData);
            }

            return productionTariffs;
        }

        /// <summary>
        /// At most one demand tariff exists per project. It is resolved by ID and version with the
        /// same database-then-rebuild fallback used for production tariffs.
        /// </summary>
        private List<DemandTariff> GetDemandTariffs()
        {
            var demandTariffs = new List<DemandTariff>();
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
                return demandTariffs;

            if (ProjectModel.EconomyModel.Data.DemandTariffModel == null)
                return demandTariffs;

            var demandTariffModelData = ProjectModel.EconomyModel.Data.DemandTariffModel.Data;
            var demandTariffId = demandTariffModelData.ID;
            var demandTariffVersion = demandTariffModelData.Version;
            var demandTariffData = _getDbEntriesService.GetDbEntry<DemandTariff>(demandTariffId, demandTariffVersion);
            if (demandTariffData == null)
            {
                var viewModel = MapDemandTariffModelDataToOldViewModel(demandTariffModelData);
                demandTariffData = TariffMapper.MapOldViewModelToTariff<DemandTariff>(viewModel);
            }

            demandTariffs.Add(demandTariffData);
            return demandTariffs;
        }

        /// <summary>
        /// The net metering model is read through DemandTariffModel and mapped with the demand
        /// tariff mapper. Only the final mapping step targets NetMeteringTariff.
        /// </summary>
        private List<NetMeteringTariff> GetNetMeteringTariffs()
        {
            var netMeteringTariffs = new List<NetMeteringTariff>();
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
                return netMeteringTariffs;

            if (ProjectModel.EconomyModel.Data.NetMeteringTariffModel == null)
                return netMeteringTariffs;

            // The cast throws InvalidCastException if the stored model is not a DemandTariffModel.
            var netMeteringTariffModelData = ((DemandTariffModel)ProjectModel.EconomyModel.Data.NetMeteringTariffModel).Data;
            var netMeteringTariffId = netMeteringTariffModelData.ID;
            var netMeteringTariffVersion = netMeteringTariffModelData.Version;
            var netMeteringTariffData =
                _getDbEntriesService.GetDbEntry<NetMeteringTariff>(netMeteringTariffId, netMeteringTariffVersion);
            if (netMeteringTariffData == null)
            {
                var viewModel = MapDemandTariffModelDataToOldViewModel(netMeteringTariffModelData);
                netMeteringTariffData = TariffMapper.MapOldViewModelToTariff<NetMeteringTariff>(viewModel);
            }

            netMeteringTariffs.Add(netMeteringTariffData);
            return netMeteringTariffs;
        }

        /// <summary>
        /// Copies the project's demand tariff data field by field into the old edit view model,
        /// which TariffMapper then converts into a tariff entry.
        /// </summary>
        private DbDemandTarifEditViewModel MapDemandTariffModelDataToOldViewModel(
            DemandTariffModelData demandTariffModel)
        {
            var viewModel = new DbDemandTarifEditViewModel();

            viewModel.BaseTariff = demandTariffModel.BaseTariff;
            viewModel.MinimumPrice = demandTariffModel.MinimumPrice;
            // The parse ignores case, so any casing of a member name is accepted. A value that
            // matches no member of the enum makes Enum.Parse throw, and that aborts the whole
            // tariff lookup.
            viewModel.MinimumPriceUnit = (MindestPreisUnit)Enum.Parse(typeof(MindestPreisUnit), demandTariffModel.MinimumPriceUnit, true);
            viewModel.City = demandTariffModel.City_1;
            viewModel.CountryId = demandTariffModel.CountryId;
            viewModel.CountryIso = demandTariffModel.CountryIso;
            viewModel.DemandTariff = demandTariffModel.DemandTariff;
            viewModel.HtNt = demandTariffModel.HTNT;
            viewModel.ID = demandTariffModel.ID;
            viewModel.DbUserId = demandTariffModel.DbUserId;
            viewModel.Version = demandTariffModel.Version;
            // SaveAsVersion is set to the version being read, so the rebuilt entry keeps the
            // version it was found under.
            viewModel.SaveAsVersion = demandTariffModel.Version;
            viewModel.Name = demandTariffModel.Name;
            viewModel.Zoning = demandTariffModel.Zoning;
            // Parsed the same case-insensitive way as the minimum price unit, with the same
            // throwing behavior on an unknown name.
            viewModel.PeriodicDuration =
                (BilanzierungsPeriodenDauer)Enum.Parse(typeof(BilanzierungsPeriodenDauer), demandTariffModel.PeriodicDuration, true);
            viewModel.IsNetMetering = demandTariffModel.IsNetMetering;
            viewModel.SaldoRollover = demandTariffModel.SaldoRollover;
            viewModel.ThresholdType_1 = demandTariffModel.ThresholdType_1;
            viewModel.ThresholdValue_1 = demandTariffModel.ThresholdValue_1;
            viewModel.TypeOfCostumer = demandTariffModel.TypeOfCostumer;
            viewModel.UtilityCompanyId = demandTariffModel.UtilityCompanyId;
            viewModel.UtilityCompanyName = demandTariffModel.UtilityCompanyName;
            // Rebuilt entries are always marked available, and their update time is a fixed
            // constant rather than the current time.
            viewModel.IsAvailable = true;
            viewModel.UpdatedAt = new DateTime(1980, 3, 16);

            return viewModel;
        }

        /// <summary>
        /// Copies the project's production tariff data into the old view model for TariffMapper.
        /// Version, availability and the update time are set the same way as in the demand tariff
        /// mapping.
        /// </summary>
        private ProductionTariffViewModel MapProductionTariffModelDataToOldViewModel(
            ProductionTariffModelData productionTariffModel)
        {
            var viewModel = new ProductionTariffViewModel();
            viewModel.City = productionTariffModel.City;
            viewModel.CountryId = productionTariffModel.CountryId;
            viewModel.CountryIso = productionTariffModel.CountryIso;
            viewModel.ID = productionTariffModel.ID;
            viewModel.DbUserId = productionTariffModel.DbUserId;
            viewModel.Version = productionTariffModel.Version;
            viewModel.SaveAsVersion = productionTariffModel.Version;
            viewModel.InstallationType = productionTariffModel.InstallationType;
            viewModel.Name = productionTariffModel.Name;
            viewModel.PayoutDuration = productionTariffModel.PayoutDuration;
            viewModel.ValidFrom = productionTariffModel.ValidFrom;
            viewModel.Zoning = productionTariffModel.Zoning;
            viewModel.FeedInTariff = productionTariffModel.FeedInTariff;
            viewModel.GenerationTariff = productionTariffModel.GenerationTariff;
            viewModel.ConsumptionTariff = productionTariffModel.ConsumptionTariff;
            viewModel.IsAvailable = true;
            viewModel.UpdatedAt = new DateTime(1980, 3, 16);
            return viewModel;
        }
    }
}
