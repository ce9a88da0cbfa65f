/*
 * Finds database entries such as products, tariffs and companies by id and version, looking first
 * in the loaded session data and then asking the database controller. GetEntriesByType maps each
 * entry type to its list in the loaded data. It merges the regular and 3D lists for inverters,
 * optimizers and modules, and it builds a deduplicated company list from all tariffs and products.
 * GetDbEntry tries several sources in turn: the loaded data, then the latest company version, then
 * tariffs selected in the project, then a replacement for old net metering tariffs, then the
 * lowest stored version. The selected-tariff list is static, so every instance shares it, and it
 * only helps lookups after AddTariffSelectedInCurrentProject has filled it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Serialization;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProjectManagement.Services
{
    public class GetDbEntriesService
    {
        #region fields

        /// <summary>
        /// Shared by all instances and only ever added to here, through
        /// AddTariffSelectedInCurrentProject; GetDbEntry reads it for tariff subtypes.
        /// </summary>
        private static readonly List<Tariff> tariffsSelectedInCurrentProject = new List<Tariff>();

        #endregion

        #region ctor

        public GetDbEntriesService()
        {
        }

        #endregion

        #region shortcuts

        /// <summary>
        /// The loaded entries; their Source decides whether lookups match by id alone (Xml) or by
        /// id and version (Json).
        /// </summary>
        private BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries ObjectMemories => QuareTix.PV.Main.Serialization.Load.DatabaseEntries;

        private DatabaseController DatabaseController => BravoMex.PV.Main.Controller.Database.Controller;

        #endregion

        #region methods

        /// <summary>
        /// Get a database entry out of the database for product linking.
        /// </summary>
        /// <typeparam name="T">The type of the db entry.</typeparam>
        /// <param name="productGuid">The id of the db entry.</param>
        /// <param name="productVersion">The version of the db entry.</param>
        /// <returns>The requested db entry.</returns>
        public T GetDbEntry<T>(string productGuid, string productVersion) where T : DbEntry, new()
        {
            // The Guid constructor throws on a null or malformed string; a null version becomes
            // -1, which the lookups treat as "no specific version".
            var guid = new Guid(productGuid);
            var version = productVersion == null ? -1 : productVersion.ToInt();

            T dbEntry = GetDbEntry<T>(guid, version);

            // Example: id "…", version "3" not found, so the lookup repeats with -1, which takes
            // the first loaded entry with that id or else the lowest stored version.
            if (dbEntry == null && version != -1) // fuer alte Sitzungen, wo der Guid entfernt wurde, ohne die Versionsnummer zu entfernen. Deshalb Suche ohne VersionsID
            {
                version = -1;
                dbEntry = GetDbEntry<T>(guid, version);
            }

            return dbEntry;
        }

        /// <summary>
        /// Get a database entry out of the database for product linking.
        /// </summary>
        public T GetDbEntry<T>(Guid dbEntryGuid, int dbEntryVersion) where T : DbEntry, new()
        {
            // Loaded session data wins over the database; with an Xml source the requested version
            // is ignored there.
            var dbEntryFormXmlOrJson = GetDbEntryFromDbXmlOrJson<T>(dbEntryGuid, dbEntryVersion);
            if (dbEntryFormXmlOrJson != null) return dbEntryFormXmlOrJson;

            // Companies ignore the requested version and always come from the controller's latest
            // version.
            if (typeof(T) == typeof(Company))
            {
                return DatabaseController.GetDbEntryInLatestVersion<T>(dbEntryGuid); //dbEntryGuid can be productGuid
            }

            // IsSubclassOf is false for Tariff itself, so only derived tariff types check the
            // project's selected tariffs; the match needs the exact id and version.
            if (typeof(T).IsSubclassOf(typeof(Tariff)))
            {
                if (TariffsSelectedInCurrentProject.Any())
                {
                    T t = TariffsSelectedInCurrentProject.FirstOrDefault(tariff => tariff.Id == dbEntryGuid && tariff.Version == dbEntryVersion) as T;
                    if (t != null) return t;
                }
            }

            // Handle reference links to old default net metering tariffs in projects.
            if (typeof(T) == typeof(NetMeteringTariff))
            {
                // The recursive call resolves the id as a DemandTariff through this same chain;
                // the JSON round trip then copies its matching properties into a new instance of
                // the requested type.
                if (new TariffBugFixer().CheckIfOldDefaultNetMeteringTariffIsUsed(dbEntryGuid))
                {
                    // Replace Net Metering tariff with DemandTariff which clones the settings from the missing Net Metering tariff
                    DemandTariff demandTariff = GetDbEntry<DemandTariff>(dbEntryGuid, dbEntryVersion);
                    var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(demandTariff);
                    var netMeteringTariff = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsonString);
                    return netMeteringTariff;
                }
            }

            // A version of zero or below means unspecified and picks the lowest stored version,
            // not the newest: stored versions {2, 5, 7} give 2, and no stored versions return
            // null.
            if (dbEntryVersion <= 0)
            {
                List<int> versionNumbers = DatabaseController.GetVersionNumbers<T>(dbEntryGuid);
                if (versionNumbers.Any())
                {
                    dbEntryVersion = versionNumbers.Min();
                }
                else
                {
                    return null;
                }
            }
            return DatabaseController.GetDbEntry<T>(dbEntryGuid, dbEntryVersion); //dbEntryGuid can be productGuid
        }

        /// <summary>
        /// Lists the companies of all loaded products of type T, one per company.
        /// </summary>
        public List<Company> GetCompaniesForProductType<T>()
            where T : ProductsBase, new()
        {
            var products = GetEntriesByType<T>();

            // Each product holds its own copy of its company, so duplicates are removed with
            // DbEntryMinimalComparer, as in GetAllCompanies.
            return products.Select(x => x.Company).Distinct(new DbEntryMinimalComparer<Company>()).ToList();
        }

        /// <summary>
        /// Filters the loaded products of type T to those whose CompanyId equals companyId; an
        /// unknown id gives an empty list.
        /// </summary>
        public List<T> GetProductsForCompany<T>(Guid companyId)
            where T : ProductsBase, new()
        {
            var products = GetEntriesByType<T>();

            return products.Where(x => x.CompanyId.Equals(companyId)).ToList();
        }

        /// <summary>
        /// Filters the loaded tariffs of type T by CountryId.
        /// </summary>
        public List<T> GetTariffsOfCountry<T>(Guid countryId)
            where T : Tariff, new()
        {
            var tariffs = GetEntriesByType<T>();

            return tariffs.Where(x => x.CountryId.Equals(countryId)).ToList();
        }

        /// <summary>
        /// Looks only in the loaded data and returns null when nothing matches; a Source other than
        /// Xml or Json throws.
        /// </summary>
        public T GetDbEntryFromDbXmlOrJson<T>(Guid productGuid, int version) where T: DbEntry
        {
            List<T> entries = GetEntriesByType<T>();
            switch (ObjectMemories.Source)
            {
                case DatabaseEntries.DataSource.Xml:
                    return GetDbEntryFromDbXml(entries, productGuid);
                case DatabaseEntries.DataSource.Json:
                    return GetDbEntryFromDbJson(entries, productGuid, version);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the first entry with the id, whatever its version, so the list order decides
        /// between versions.
        /// </summary>
        private T GetDbEntryFromDbXml<T>(List<T> entries, Guid productGuid) where T : DbEntryMinimal => entries.FirstOrDefault(x => x.Id == productGuid);

        private T GetDbEntryFromDbJson<T>(List<T> entries, Guid productGuid, int version) where T : DbEntryMinimal
        {
            // An unspecified version falls back to the id-only match, as for Xml.
            if (version <= 0)
            {
                return GetDbEntryFromDbXml(entries, productGuid);
            }

            return entries.FirstOrDefault(x => x.Id == productGuid && x.Version == version);
        }

        #endregion

        #region get entries from ObjectMemories or DB

        /// <summary>
        /// The "as List&lt;T&gt;" casts return the stored list itself for single-list types, so
        /// changes to the result change the loaded data. They return null when T is not the stored
        /// element type, for example a base type.
        /// </summary>
        public List<T> GetEntriesByType<T>() where T : DbEntry
        {
            List<T> t;

            DbEntryType entryType = DbEntryTypeHelper.GetDbEntryType<T>();
            switch (entryType)
            {
                case DbEntryType.Battery:
                    t = ObjectMemories.Batteries as List<T>;
                    break;
                case DbEntryType.BatterySystemGridConnected:
                    t = ObjectMemories.BatterySystems as List<T>;
                    break;
                case DbEntryType.BatteryInverterStandAlone:
                    t = ObjectMemories.BatteryInvertersOffgrid as List<T>;
                    break;
                case DbEntryType.ElectricVehicle:
                    t = ObjectMemories.CarsAndStations as List<T>;
                    break;
                case DbEntryType.Generator:
                    t = ObjectMemories.Generators as List<T>;
                    break;
                case DbEntryType.Inverter:
                    // Merged lists are new on each call, so they are copies, and an entry present
                    // in both lists appears twice.
                    var pvInverters = new List<ProductsPVInverter>();
                    pvInverters.AddRange(ObjectMemories.PVInverters);
                    pvInverters.AddRange(ObjectMemories.PVInvertersFrom3D);
                    t = pvInverters as List<T>;
                    break;
                case DbEntryType.PowerOptimizer:
                    var powerOptimizers = new List<ProductsPowerOptimizer>();
                    powerOptimizers.AddRange(ObjectMemories.PowerOptimizers);
                    powerOptimizers.AddRange(ObjectMemories.PowerOptimizersFrom3D);
                    t = powerOptimizers as List<T>;
                    break;
                case DbEntryType.PvModule:
                    var pvModules = new List<ProductsPVModule>();
                    pvModules.AddRange(ObjectMemories.PVModules);
                    pvModules.AddRange(ObjectMemories.PVModulesFrom3D);
                    t = pvModules as List<T>;
                    break;
                case DbEntryType.ProductionTariff:
                    t = ObjectMemories.ProductionTariffs as List<T>;
                    break;
                case DbEntryType.NetMeteringTariff:
                    t = ObjectMemories.NetMeteringTariffs as List<T>;
                    break;
                case DbEntryType.DemandTariff:
                    t = ObjectMemories.DemandTariffs as List<T>;
                    break;
                // Companies are not stored as their own list; they are gathered from every tariff
                // and product.
                case DbEntryType.Company:
                    t = GetAllCompanies() as List<T>;
                    break;
                default:
                    throw new ArgumentOutOfRangeException($"{typeof(T)} is currently not supported for GetEntriesByType");
            }

            // A failed cast or a missing list gives an empty list instead of null, so callers can
            // enumerate without checks.
            if (t == null)
            {
                t = new List<T>();
            }

            return t;
        }

        /// <summary>
        /// Collects companies in order: tariffs, then products, then nested products. Distinct
        /// keeps the first occurrence of each company, so the order decides which copy is returned.
        /// </summary>
        private List<Company> GetAllCompanies()
        {
            List<Company> companies = new List<Company>();

            // Tariffs
            AddCompaniesOfTariff<NetMeteringTariff>(companies);
            AddCompaniesOfTariff<ProductionTariff>(companies);
            AddCompaniesOfTariff<DemandTariff>(companies);

            // Products
            AddCompaniesOfDbEntry<ProductsBattery>(companies);
            AddCompaniesOfDbEntry<ProductsBatterySystemOngrid>(companies);
            AddCompaniesOfDbEntry<ProductsBatteryInverterOffgrid>(companies);
            AddCompaniesOfDbEntry<ProductsCarAndStation>(companies);
            AddCompaniesOfDbEntry<ProductsGenerator>(companies);
            AddCompaniesOfDbEntry<ProductsPVInverter>(companies);
            AddCompaniesOfDbEntry<ProductsPowerOptimizer>(companies);
            AddCompaniesOfDbEntry<ProductsPVModule>(companies);

            // Products contained in product combinations
            var batteriesInBatterySystems = ObjectMemories.BatterySystems.Where(bs => bs.Battery != null).Select(bs => bs.Battery).ToList();
            AddCompaniesOfDbEntry(companies, batteriesInBatterySystems);

            var powerOptimizersInPVModules = ObjectMemories.PVModules.Where(pvm => pvm.PowerOptimizer != null).Select(pvm => pvm.PowerOptimizer).ToList();
            AddCompaniesOfDbEntry(companies, powerOptimizersInPVModules);

            List<Company> distinctCompanies = companies.Distinct(new DbEntryMinimalComparer<Company>()).ToList();

            return distinctCompanies;
        }

        /// <summary>
        /// Adds the companies of all loaded products of type T to the given list.
        /// </summary>
        private void AddCompaniesOfDbEntry<T>(List<Company> companies) where T : ProductsBase
        {
            var dbEntries = GetEntriesByType<T>();
            AddCompaniesOfDbEntry(companies, dbEntries);
        }

        private void AddCompaniesOfDbEntry<T>(List<Company> companies, List<T> dbEntries) where T : ProductsBase
        {
            // Null or empty input adds nothing; products without a company are skipped, and
            // duplicates are left for the caller to remove.
            if (dbEntries == null || !dbEntries.Any()) return;

            List<Company> companiesTemp = dbEntries.Where(po => po.Company != null).Select(po => po.Company).ToList();
            companies.AddRange(companiesTemp);
        }

        /// <summary>
        /// Does the same as AddCompaniesOfDbEntry for tariffs, which do not meet the ProductsBase
        /// constraint.
        /// </summary>
        private void AddCompaniesOfTariff<T>(List<Company> companies) where T : Tariff
        {
            var dbEntries = GetEntriesByType<T>();
            if (dbEntries == null || !dbEntries.Any()) return;

            List<Company> companiesTemp = dbEntries.Where(po => po.Company != null).Select(po => po.Company).ToList();
            companies.AddRange(companiesTemp);
        }

        #endregion

        #region Tariffs selected in current project

        /// <summary>
        /// Returns the live shared list, not a copy.
        /// </summary>
        public static List<Tariff> TariffsSelectedInCurrentProject => tariffsSelectedInCurrentProject;

        public static void AddTariffSelectedInCurrentProject(Tariff tariff)
        {
            // Uniqueness is by id plus version, so a second version of the same tariff is added as
            // a separate entry.
            if (!TariffsSelectedInCurrentProject.Any(t => t.Id == tariff.Id && t.Version == tariff.Version))
            {
                TariffsSelectedInCurrentProject.Add(tariff);
            }
        }

        #endregion
    }
}
