/*
 * Reads a versioned SQL Server Compact database of products, companies, tariffs and countries and
 * implements IDatabaseAccess in read-only form: Create, Delete and the user-id members throw
 * DatabaseMissingFeatureException. Each public query builds its SQL from the type-to-table map, a
 * chain of filters (tariff type, a Modified-before-maintenance-end cutoff, exclude flags, an id
 * list) and an order clause. The values go into one SqlCeParameter list, and both are handed to a
 * single read helper that creates a connection per call and reads through the injected ISqlReader.
 * Results are then filled with linked companies, countries, batteries, power optimizers and tariff
 * concepts. These come from static dictionaries that each successful construction resets, and that
 * are bulk-filled when a result list has more than 30 entries. A new instance must pass a date
 * check and a major-version check before it can be used.
 */
using QuareTix.Common.Logger;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using BravoMex.PV.DB.Access;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel;
using BravoMex.PV.ProjectModel.Enums;

namespace BravoMex.PV.DB.Core.OfflineDatabase
{
    using DbEntryType = BravoMex.PV.Models.Enums.DbEntryType;
    using DbEntryTypeHelper = BravoMex.PV.Models.Enums.DbEntryTypeHelper;
    /// <summary>
    /// Most queries join the type's table (aliased latest) to the DbEntry table on both Id and
    /// Version, so one logical entry is a series of rows that share an Id and differ in Version.
    /// The filters mix columns from both sides of that join.
    /// </summary>
    public class OfflineDatabaseAccess : IDatabaseAccess
    {
        /// <summary>
        /// Performs the actual row-to-object reading for every query. The public constructor
        /// supplies a SqlReader, and the internal constructor lets a caller pass any ISqlReader.
        /// </summary>
        private ISqlReader _sqlCeReader;
        private string _connectionString;
        /// <summary>
        /// Cutoff date: the version queries, the counts and the lookups used for linked companies
        /// only see rows whose DbEntry.Modified is strictly before this value converted to UTC, and
        /// GetAllPublishMetadata applies the same cutoff to PublishDate. GetCountry, GetCountries
        /// and the tariff concept and range reads do not use it.
        /// </summary>
        private DateTime _maintenanceEnd;
        private IAlsavexLogger _logger;

        /// <summary>
        /// Latest-version companies keyed by company Id, filled one by one in ApplyLinkedEntries or
        /// in bulk by CreateCacheForCompanies. The field is static, so all instances share it, and
        /// Initialize replaces it with an empty dictionary on each construction. A company that was
        /// not found is stored as null, so later lookups for that Id also return null without a
        /// query.
        /// </summary>
        private static Dictionary<Guid, Company> _companies;
        /// <summary>
        /// Keyed by "{Id}-{Version}" of the battery, matching the BatteryId and BatteryVersion that
        /// a grid-connected battery system refers to.
        /// </summary>
        private static Dictionary<string, ProductsBattery> _products_Battery;
        private static Dictionary<string, ProductsPowerOptimizer> _products_PowerOptimizer;
        /// <summary>
        /// Keyed by "{TariffId}-{TariffVersion}". Each value is the list of concepts of one tariff
        /// version, and it may be empty when that version has no concepts.
        /// </summary>
        private static Dictionary<string, List<TariffConcept>> _tariffConcepts;
        /// <summary>
        /// Keyed by TariffConceptId, so range values are shared by all lookups of the same concept,
        /// whichever tariff version led to it.
        /// </summary>
        private static Dictionary<Guid, List<TariffRangeValue>> _tariffRangeValues;

        /// <summary>
        /// Builds a SQL Server Compact connection string from the file path and requires a database
        /// whose highest DatabaseVersion has major version 4.
        /// </summary>
        public OfflineDatabaseAccess(DateTime maintenanceEnd, string databaseFilePath)
        {
            IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<OfflineDatabaseAccess>();
            string connectionString = string.Format("Data Source = {0}; Password = ---;", databaseFilePath);
            SqlReader sqlCeReader = new SqlReader();
            Initialize(sqlCeReader, connectionString, logger, maintenanceEnd, 4);
        }

        /// <summary>
        /// Same set-up as the public constructor, but with the reader, connection string, logger
        /// and accepted major version passed in.
        /// </summary>
        internal OfflineDatabaseAccess(ISqlReader sqlCeReader, string connectionString, IAlsavexLogger logger, DateTime maintenanceEnd, int validMajorDatabaseVersion)
        {
            Initialize(sqlCeReader, connectionString, logger, maintenanceEnd, validMajorDatabaseVersion);
        }

        /// <summary>
        /// Order matters: the reader, connection string and logger must be assigned before
        /// CheckDatabaseVersion, because it runs a query through them and logs on failure. If
        /// either check throws, the static caches are not reset.
        /// </summary>
        private void Initialize(ISqlReader sqlCeReader, string connectionString, IAlsavexLogger logger, DateTime maintenanceEnd, int validMajorDatabaseVersion)
        {
            CheckDateTime(maintenanceEnd);
            _maintenanceEnd = maintenanceEnd;
            _logger = logger;
            _sqlCeReader = sqlCeReader;
            _connectionString = connectionString;
            CheckDatabaseVersion(validMajorDatabaseVersion);

            _companies = new Dictionary<Guid, Company>();
            _products_Battery = new Dictionary<string, ProductsBattery>();
            _products_PowerOptimizer = new Dictionary<string, ProductsPowerOptimizer>();
            _tariffConcepts = new Dictionary<string, List<TariffConcept>>();
            _tariffRangeValues = new Dictionary<Guid, List<TariffRangeValue>>();
        }

        /// <summary>
        /// Example: DateTime.MinValue, or any date in 1752, throws
        /// DatabaseInvalidParameterException, while 1753-01-01 00:00 itself passes because the
        /// comparison is strict.
        /// </summary>
        private void CheckDateTime(DateTime dateTime)
        {
            //MS SQL can't handle dates before 1.1.1753. As soon as the db is published, it has to throw.
            if (dateTime < new DateTime(1753, 1, 1))
            {
                throw new DatabaseInvalidParameterException($"{dateTime} is invalid as a database parameter");
            }
        }

        #region Helpers

        /// <summary>
        /// Production, net-metering and demand tariffs share the Tariff table, so this TariffType
        /// condition is what separates them. Every other type gets the always-true "(0 = 0)", which
        /// lets GetGeneratedFilter join its parts with "and" without checking whether any part is
        /// empty.
        /// </summary>
        private string GetFilter_TariffType<T>() where T : DbEntry
        {
            switch (DbEntryTypeHelper.GetDbEntryType<T>())
            {
                case DbEntryType.ProductionTariff:
                    return "(latest.TariffType = 0)";
                case DbEntryType.NetMeteringTariff:
                    return "(latest.TariffType = 1)";
                case DbEntryType.DemandTariff:
                    return "(latest.TariffType = 2)";
                default:
                    return "(0 = 0)";
            }
        }

        /// <summary>
        /// Types derived from DbEntry are mapped through their DbEntryType, and an unmapped
        /// DbEntryType throws. The remaining types are matched by exact type, so a class derived
        /// from TariffConcept or Country, for example, reaches the final throw instead of finding a
        /// table. The returned name is pasted straight into the SQL text.
        /// </summary>
        private string GetTableName<T>() where T : class
        {
            Type type = typeof(T);
            if (type.IsSubclassOf(typeof(DbEntry)))
            {
                switch (DbEntryTypeHelper.GetDbEntryType<T>())
                {
                    case DbEntryType.Battery:
                        return "Product_Battery";
                    case DbEntryType.BatteryInverterStandAlone:
                        return "Product_BatteryInverter";
                    case DbEntryType.BatterySystemGridConnected:
                        return "Product_BatterySystem";
                    case DbEntryType.ElectricVehicle:
                        return "Product_CarAndStation";
                    case DbEntryType.Company:
                        return "Company";
                    case DbEntryType.Generator:
                        return "Product_Generator";
                    case DbEntryType.Inverter:
                        return "Product_PVInverter";
                    case DbEntryType.PvModule:
                        return "Product_PVModule";
                    case DbEntryType.PowerOptimizer:
                        return "Product_PowerOptimizer";
                    case DbEntryType.ProductionTariff:
                    case DbEntryType.NetMeteringTariff:
                    case DbEntryType.DemandTariff:
                        return "Tariff";
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            if (type == typeof(TariffConcept))
            {
                return "TariffConcept";
            }
            if (type == typeof(TariffRangeValue))
            {
                return "TariffRangeValue";
            }
            if (type == typeof(Country))
            {
                return "Country";
            }
            if (type == typeof(DatabaseVersion))
            {
                return "DatabaseVersion";
            }
            if (type == typeof(PublishMetadata))
            {
                return "PublishMetadata";
            }
            if (type == typeof(ChangelogEntry))
            {
                return "Changelog";
            }
            throw new ArgumentOutOfRangeException(string.Format("No table defined for type {0}", typeof(T)));
        }

        /// <param name="idFilter">null: get all ids</param>
        private string GetIdFilter_IdsInLatestVersion(List<Guid> idFilter, List<SqlCeParameter> parameters)
        {
            // Matches the alias given to the type's own table in the version queries, so the
            // parameters are named @latestId0, @latestId1 and so on.
            const string tableIdentifier = "latest";
            return GetIdFilter_Ids(tableIdentifier, idFilter, parameters);
        }

        private string GetIdFilter_Ids(List<Guid> idFilter, List<SqlCeParameter> parameters)
        {
            // Filters on the joined DbEntry table and names the parameters @DbEntryId0 and so on.
            // Those names never clash with @latestId… or the @Id0 of the max-modified filter when
            // both are in one parameter list.
            const string tableIdentifier = "DbEntry";
            return GetIdFilter_Ids(tableIdentifier, idFilter, parameters);
        }

        private string GetIdFilter_Ids(string tableIdentifier, IReadOnlyList<Guid> idFilter, List<SqlCeParameter> parameters)
        {
            //empty() gets all id
            if (idFilter == null || !idFilter.Any())
            {
                return "(0 = 0)";
            }
            // A lone Guid.Empty is treated like an empty list, so single-id callers such as
            // GetCountry or GetDbEntryInAllVersions query the whole table when passed Guid.Empty.
            if (idFilter.Count == 1 && idFilter.First() == Guid.Empty)
            {
                return "(0 = 0)";
            }
            string idFilterString = "(";
            for (int i = 0; i < idFilter.Count; i++)
            {
                string connectionKeyword = (i == 0) ? "" : $"or";
                string paramIdString = $"@{tableIdentifier}Id{i}";
                idFilterString += $" {connectionKeyword} {tableIdentifier}.Id = {paramIdString}";
                parameters.Add(new SqlCeParameter(paramIdString, idFilter[i]));
            }
            idFilterString += ")";
            return idFilterString;
        }

        /// <summary>
        /// Adds parameters to the shared list only for the conditions it returns. The conditions it
        /// does return are joined with "and" through AddFilter. If no flag applies to T, for
        /// example UnavailableEntries on Company, the result falls back to "(0 = 0)".
        /// </summary>
        private string GetFilter_ExcludeFlags<T>(DatabaseAccessFlags.ExcludeFlags flags, List<SqlCeParameter> entryParameters) where T : DbEntryMinimal
        {
            const string defaultFilter = "(0 = 0)";
            string dbUserFilter = string.Empty;
            if (flags == DatabaseAccessFlags.ExcludeFlags.None)
            {
                return defaultFilter;
            }
            if (flags.HasFlag(DatabaseAccessFlags.ExcludeFlags.UnavailableEntries))
            {
                if (typeof(T) != typeof(Company))
                {
                    // The parameter is bound to true, so the condition keeps rows whose Obsolete
                    // column is 0. Company is never filtered on Obsolete, so obsolete companies
                    // stay visible even under the default UnavailableEntries flag.
                    entryParameters.Add(new SqlCeParameter("@Param_ExcludeObsolete", true));
                    dbUserFilter = "(DbEntry.Obsolete = 0 or DbEntry.Obsolete != @Param_ExcludeObsolete)";
                }
            }
            // Both of the next two flags only add conditions when T is exactly
            // ProductsPowerOptimizer. For every other type they are ignored.
            if (flags.HasFlag(DatabaseAccessFlags.ExcludeFlags.ModuleIntegratedPowerOptimizers))
            {
                if (typeof(T) == typeof(ProductsPowerOptimizer))
                {
                    entryParameters.Add(new SqlCeParameter("@Param_ExcludeBalkonModule", false));
                    string filter = "(latest.BalkonModule = 0 or latest.BalkonModule != @Param_ExcludeBalkonModule)";
                    dbUserFilter = AddFilter(dbUserFilter, filter);
                }
            }
            if (flags.HasFlag(DatabaseAccessFlags.ExcludeFlags.NoneModuleIntegratedPowerOptimizers))
            {
                if (typeof(T) == typeof(ProductsPowerOptimizer))
                {
                    entryParameters.Add(new SqlCeParameter("@Param_ExcludeDemoEntries", true));
                    string filter = "(latest.DemoEntry = 0 or latest.DemoEntry != @Param_ExcludeDemoEntries)";
                    dbUserFilter = AddFilter(dbUserFilter, filter);
                }
            }
            if (!string.IsNullOrEmpty(dbUserFilter))
            {
                return dbUserFilter;
            }
            return defaultFilter;
        }

        /// <summary>
        /// Example: AddFilter("(a)", "(b)") gives "(a) and (b)", and AddFilter("", "(b)") gives
        /// "(b)", so the first condition carries no leading "and".
        /// </summary>
        private string AddFilter(string dbUserFilter, string filter)
        {
            if (string.IsNullOrEmpty(dbUserFilter))
            {
                dbUserFilter = filter;
            }
            else
            {
                dbUserFilter = dbUserFilter + $" and " + filter;
            }

            return dbUserFilter;
        }

        private string GetFilter_MaxModified(List<SqlCeParameter> parameters)
        {
            const string paramIdMaxModified = "@Id0";
            parameters.Add(new SqlCeParameter(paramIdMaxModified, _maintenanceEnd.ToUniversalTime()));
            return $"DbEntry.Modified < {paramIdMaxModified}";
        }

        /// <summary>
        /// Example: reading 31 tariffs with SubCompany first loads all companies with one query and
        /// then resolves each tariff from the dictionary. With 30 tariffs or fewer, each company
        /// that is not yet cached costs one query. Each bulk fill only runs while its dictionary is
        /// empty. If single lookups have already put one entry in it, later misses are still
        /// fetched one at a time.
        /// </summary>
        private void ApplyLinkedEntries<T>(List<T> list, DatabaseAccessFlags.IncludeFlags includeFlags) where T : DbEntryMinimal
        {
            if (includeFlags == DatabaseAccessFlags.IncludeFlags.None)
            {
                return;
            }

            if (list.Count > 30)
            {
                //For large lists, cache the linked entries so they are not read from the DB one entry at a time.
                if (includeFlags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubCompany) || includeFlags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubEntriesAll))
                {
                    CreateCacheForCompanies();
                }
                if (includeFlags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubBattery))
                {
                    CreateCacheForProduct_Battery();
                }
                if (includeFlags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubPowerOptimizer))
                {
                    CreateCacheForProduct_PowerOptimizer();
                }
                if (includeFlags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubTariffConceptsAndRangeValues) || includeFlags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubEntriesAll))
                {
                    CreateCacheForTariffConceptsAndRanges();
                }
            }

            // Each entry is resolved on its own. The dictionaries filled above are what turn these
            // calls into lookups instead of queries.
            foreach (T entry in list)
            {
                ApplyLinkedEntries(entry, includeFlags);
            }
        }

        /// <summary>
        /// Handles two kinds of entry: a Tariff gets concepts, country and company, and a
        /// ProductsBase gets its company plus a battery or power optimizer, depending on its
        /// subtype. Other entry types are returned unchanged. The early returns inside the branches
        /// only skip code that would not run for that entry anyway.
        /// </summary>
        private void ApplyLinkedEntries<T>(T entry, DatabaseAccessFlags.IncludeFlags flags) where T : DbEntryMinimal
        {
            if (flags == DatabaseAccessFlags.IncludeFlags.None)
            {
                return;
            }

            //Tariff
            if (entry is Tariff entry_tariff)
            {
                if (flags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubTariffConceptsAndRangeValues))
                {
                    // Example: tariff Id g in Version 3 looks up key "g-3". On a miss,
                    // GetTariffConceptsOfTariff queries the concepts and their range values and
                    // stores the list under that key.
                    string keyString = $"{entry_tariff.Id}-{entry_tariff.Version}";
                    if (_tariffConcepts.ContainsKey(keyString))
                    {
                        entry_tariff.TariffConcepts = _tariffConcepts[keyString];
                    }
                    else
                    {
                        entry_tariff.TariffConcepts = GetTariffConceptsOfTariff(entry_tariff.Id, entry_tariff.Version);
                    }
                }
                if (flags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubCountry))
                {
                    // The country is not cached, so each tariff read with SubCountry costs one
                    // query.
                    entry_tariff.Country = GetCountry(entry_tariff.CountryId);
                }
                if (flags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubCompany))
                {
                    if (_companies.ContainsKey(entry_tariff.CompanyId))
                    {
                        entry_tariff.Company = _companies[entry_tariff.CompanyId];
                        return;
                    }
                    // The company is always taken in its latest version, whatever version of the
                    // company existed when this tariff version was written. The lookup uses
                    // GetDbEntryInLatestVersion's defaults, so its own linked entries are filled
                    // as well. The result is cached even when it is null.
                    Company dbEntryInLatestVersion = GetDbEntryInLatestVersion<Company>(entry_tariff.CompanyId);
                    entry_tariff.Company = dbEntryInLatestVersion;
                    _companies.Add(entry_tariff.CompanyId, dbEntryInLatestVersion);
                }
                return;
            }

            //"Product"
            if (entry is ProductsBase entry_products)
            {
                if (flags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubCompany))
                {
                    if (_companies.ContainsKey(entry_products.CompanyId))
                    {
                        entry_products.Company = _companies[entry_products.CompanyId];
                    }
                    else
                    {
                        Company dbEntryInLatestVersion = GetDbEntryInLatestVersion<Company>(entry_products.CompanyId);
                        entry_products.Company = dbEntryInLatestVersion;
                        _companies.Add(entry_products.CompanyId, dbEntryInLatestVersion);
                    }
                }
                if (flags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubBattery))
                {
                    // Only grid-connected battery systems have a linked battery. For other product
                    // types the SubBattery flag does nothing.
                    if (entry is ProductsBatterySystemOngrid entry_batterySystem)
                    {
                        string keyString = $"{entry_batterySystem.BatteryId}-{entry_batterySystem.BatteryVersion}";

                        if (_products_Battery.ContainsKey(keyString))
                        {
                            entry_batterySystem.Battery = _products_Battery[keyString];
                        }
                        else
                        {
                            // A cache miss loads exactly the referenced battery version, which may
                            // be older than the latest version held by a bulk-filled cache. The
                            // result is stored under the same "{Id}-{Version}" key, even when it
                            // is null.
                            entry_batterySystem.Battery = GetDbEntry<ProductsBattery>(entry_batterySystem.BatteryId, entry_batterySystem.BatteryVersion);
                            _products_Battery.Add(keyString, entry_batterySystem.Battery);
                        }
                    }
                }
                if (flags.HasFlag(DatabaseAccessFlags.IncludeFlags.SubPowerOptimizer))
                {
                    if (entry is ProductsPVModule entry_PVModule)
                    {
                        // A module links a power optimizer only when both the Id and the Version
                        // are set. If either is null, PowerOptimizer is left as it was.
                        if (entry_PVModule.PowerOptimizerId.HasValue)
                        {
                            if (entry_PVModule.PowerOptimizerVersion.HasValue)
                            {
                                string keyString = $"{entry_PVModule.PowerOptimizerId}-{entry_PVModule.PowerOptimizerVersion}";

                                if (_products_PowerOptimizer.ContainsKey(keyString))
                                {
                                    entry_PVModule.PowerOptimizer = _products_PowerOptimizer[keyString];
                                    return;
                                }
                                entry_PVModule.PowerOptimizer = GetDbEntry<ProductsPowerOptimizer>(entry_PVModule.PowerOptimizerId.Value, entry_PVModule.PowerOptimizerVersion.Value);
                                _products_PowerOptimizer.Add(keyString, entry_PVModule.PowerOptimizer);
                            }
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Loads every company in its latest version with one query, using the default
        /// UnavailableEntries exclusion, which does not filter companies. It runs only while the
        /// dictionary is empty.
        /// </summary>
        private void CreateCacheForCompanies()
        {
            if (_companies == null || _companies.Count == 0)
            {
                List<Company> entries = GetDbEntriesInLatestVersion<Company>(null);
                _companies = new Dictionary<Guid, Company>();
                foreach (Company entry in entries)
                {
                    _companies.Add(entry.Id, entry);
                }
            }
        }

        private void CreateCacheForProduct_Battery()
        {
            if (_products_Battery == null || _products_Battery.Count == 0)
            {
                // The batteries are read with SubCompany. If more than 30 are returned, this
                // nested ApplyLinkedEntries call in turn bulk-fills the company cache. Only
                // latest, non-obsolete versions are cached, so references to older or obsolete
                // battery versions still fall through to GetDbEntry.
                List<ProductsBattery> entries = GetDbEntriesInLatestVersion<ProductsBattery>(null, null, DatabaseAccessFlags.IncludeFlags.SubCompany);
                _products_Battery = new Dictionary<string, ProductsBattery>();
                foreach (ProductsBattery entry in entries)
                {
                    _products_Battery.Add($"{entry.Id}-{entry.Version}", entry);
                }
            }
        }

        private void CreateCacheForProduct_PowerOptimizer()
        {
            if (_products_PowerOptimizer == null || _products_PowerOptimizer.Count == 0)
            {
                // No include flags are passed, so cached power optimizers are kept without their
                // company. A module that reads one from this cache gets an optimizer whose Company
                // is not filled.
                List<ProductsPowerOptimizer> entries = GetDbEntriesInLatestVersion<ProductsPowerOptimizer>(null);
                _products_PowerOptimizer = new Dictionary<string, ProductsPowerOptimizer>();
                foreach (ProductsPowerOptimizer entry in entries)
                {
                    _products_PowerOptimizer.Add($"{entry.Id}-{entry.Version}", entry);
                }
            }
        }

        /// <summary>
        /// Reads both tables in full, with no version, modified or obsolete filter, groups them in
        /// memory and attaches each concept's range values. It runs only while the concept cache is
        /// empty, but it then replaces the range-value cache even if that cache already held
        /// entries. Concepts without range values keep whatever TariffRangeValues the reader gave
        /// them.
        /// </summary>
        private void CreateCacheForTariffConceptsAndRanges()
        {
            if (_tariffConcepts == null || _tariffConcepts.Count == 0)
            {
                _tariffConcepts = new Dictionary<string, List<TariffConcept>>();
                List<SqlCeParameter> parameters = new List<SqlCeParameter>();

                //TariffConcept
                string tableName = GetTableName<TariffConcept>();
                string query = $"select * from {tableName}";
                // The same empty parameter list is passed to both table reads, because neither
                // query binds any parameter.
                List<TariffConcept> entries = ReadDbEntriesWithSqlQuery<TariffConcept>(query, parameters);
                foreach (TariffConcept entry in entries)
                {
                    string keyString = $"{entry.TariffId}-{entry.TariffVersion}";
                    if (!_tariffConcepts.ContainsKey(keyString))
                    {
                        _tariffConcepts.Add(keyString, new List<TariffConcept>());
                    }
                    _tariffConcepts[keyString].Add(entry);
                }

                //TariffRange(ValueDescription)
                _tariffRangeValues = new Dictionary<Guid, List<TariffRangeValue>>();
                tableName = GetTableName<TariffRangeValue>();
                query = $"select * from {tableName}";
                List<TariffRangeValue> tariffRangeValues = ReadDbEntriesWithSqlQuery<TariffRangeValue>(query, parameters);
                foreach (TariffRangeValue tariffRangeValue in tariffRangeValues)
                {
                    if (!_tariffRangeValues.ContainsKey(tariffRangeValue.TariffConceptId))
                    {
                        _tariffRangeValues.Add(tariffRangeValue.TariffConceptId, new List<TariffRangeValue>());
                    }
                    _tariffRangeValues[tariffRangeValue.TariffConceptId].Add(tariffRangeValue);
                }

                foreach (KeyValuePair<string, List<TariffConcept>> tariffConceptPair in _tariffConcepts)
                foreach (TariffConcept tariffConcept in tariffConceptPair.Value)
                {
                    if (_tariffRangeValues.ContainsKey(tariffConcept.Id))
                    {
                        tariffConcept.TariffRangeValues = _tariffRangeValues[tariffConcept.Id];
                    }
                }
            }
        }

        /// <summary>
        /// Reads all DatabaseVersion rows and compares the major part of the highest Version with
        /// the expected one. Example: with rows 3.9 and 4.2 the highest is 4.2, which passes for 4,
        /// while a highest version of 5.0, or an empty table, throws
        /// DatabaseUnauthorizedAccessException.
        /// </summary>
        private void CheckDatabaseVersion(int i)
        {
            List<DatabaseVersion> databaseVersions = GetDatabaseVersions();
            if (databaseVersions.Any())
            {
                Version maxVersion = databaseVersions.Max(x => x.Version);
                if (maxVersion.Major == i)
                {
                    return;
                }
            }

            throw new DatabaseUnauthorizedAccessException("The database version is no longer supported");
        }

        #endregion

        #region Read

        /// <param name="flags">Flags to exclude certain database values.</param>
        private string GetGeneratedFilter<T>(List<SqlCeParameter> entryParameters, DatabaseAccessFlags.ExcludeFlags flags) where T : DbEntry
        {
            // The order of these calls sets the order of parameters in the list: first @Id0, then
            // any exclude parameters. The id filter of GetGeneratedFilter_Latest comes after them.
            string filter_MaxModified = GetFilter_MaxModified(entryParameters);
            string filter_ExcludeFlags = GetFilter_ExcludeFlags<T>(flags, entryParameters);
            string filter_TariffType = GetFilter_TariffType<T>();
            // Example for a production tariff with UnavailableEntries: "(latest.TariffType = 0)
            // and DbEntry.Modified < @Id0 and (DbEntry.Obsolete = 0 or DbEntry.Obsolete !=
            // @Param_ExcludeObsolete)". The query must alias the type's table as latest and join
            // DbEntry, because the filter refers to both aliases.
            return $"{filter_TariffType} and {filter_MaxModified} and {filter_ExcludeFlags}";
        }

        /// <param name="subFilter">Ids the filter is restricted to; null gets all ids.</param>
        private string GetGeneratedFilter_Latest<T>(List<SqlCeParameter> parameters, DatabaseAccessFlags.ExcludeFlags flags, List<Guid> subFilter) where T : DbEntry
        {
            // Despite the name, this only adds the id restriction on the latest alias. Queries
            // that want only the highest version add their own max(Version) subquery.
            string idFilter = GetIdFilter_IdsInLatestVersion(subFilter, parameters);

            return GetGeneratedFilter<T>(parameters, flags) + $" and {idFilter}";
        }

        /// <summary>
        /// Returns the text placed after "order by". Without a matching flag and type pair this is
        /// Name. Each special clause applies only to one exact type, and the first match in the
        /// order checked wins. This lets the Minimal methods pass all three ordering flags
        /// together, and each product type picks up only its own clause.
        /// </summary>
        private string GetOrderable<T>(DatabaseAccessFlags.OrderFlags flags) where T : DbEntryMinimal
        {
            string orderable = "Name";
            if (flags == DatabaseAccessFlags.OrderFlags.None)
            {
                return orderable;
            }
            Type type = typeof(T);
            if (flags.HasFlag(DatabaseAccessFlags.OrderFlags.OrderByACPowerRating) && type == typeof(ProductsPVInverter))
            {
                return "PVInverterChargerBuiltIn desc";
            }
            if (flags.HasFlag(DatabaseAccessFlags.OrderFlags.OrderBySpecifiedOutputPower) && type == typeof(ProductsBatterySystemOngrid))
            {
                return "AdditionalGenerators desc";
            }
            if (flags.HasFlag(DatabaseAccessFlags.OrderFlags.OrderByNominalPower) && type == typeof(ProductsPVModule))
            {
                return "FacadeMounting desc, BalkonModule desc, BuildingIntegrated desc";
            }
            return orderable;
        }

        /// <summary>
        /// Only the car-and-station flag exists here. It overwrites Name with the label from
        /// ElectricCarAndStationModel, or with an empty string when the label is null. This changes
        /// the returned objects only, not the database.
        /// </summary>
        private void ApplyMiscFlags<T>(List<T> list, DatabaseAccessFlags.MiscFlags flags) where T : DbEntryMinimal
        {
            if (flags == DatabaseAccessFlags.MiscFlags.None)
            {
                return;
            }
            if (flags.HasFlag(DatabaseAccessFlags.MiscFlags.NameModificationCarWithChargingTechnology) && typeof(T) == typeof(ProductsCarAndStation))
            {
                foreach (ProductsCarAndStation entry in list.OfType<ProductsCarAndStation>())
                {
                    entry.Name = ElectricCarAndStationModel.GetLadetechnikLabel(entry) ?? "";
                }
            }
        }

        /// <summary>
        /// Linked entries are filled before the misc flags are applied, so the renaming step sees
        /// objects that already have their linked data. An empty result skips both steps.
        /// </summary>
        private List<T> ReadDbEntriesWithSqlQuery<T>(string query, List<SqlCeParameter> parameters, DatabaseAccessFlags.MiscFlags miscFlags, DatabaseAccessFlags.IncludeFlags includeFlags) where T : DbEntryMinimal, new()
        {
            List<T> entries = ReadDbEntriesWithSqlQuery<T>(query, parameters);
            if (!entries.Any())
            {
                return entries;
            }
            ApplyLinkedEntries<T>(entries, includeFlags);
            ApplyMiscFlags(entries, miscFlags);
            return entries;
        }

        ///<param name="parameters"> Parameter list containing all parameters for the query. Used to eliminate SQL injection vulnerabilities.</param>
        private List<T> ReadDbEntriesWithSqlQuery<T>(string query, List<SqlCeParameter> parameters) where T : class, new()
        {
            // Every call creates and disposes its own connection and command, so no connection is
            // held between queries. Any failure, including one inside the reader, is logged
            // together with the full query text and rethrown as
            // OfflineDatabaseReadDatabaseEntryException, with the original exception as the inner
            // one.
            try
            {
                using (var sqlCeConnection = new SqlCeConnection(_connectionString))
                using (var sqlCeCommand = new SqlCeCommand(query))
                {
                    sqlCeCommand.Parameters.AddRange(parameters.ToArray());
                    return _sqlCeReader.ReadFromDb<T>(sqlCeConnection, sqlCeCommand);
                }
            }
            catch (Exception e)
            {
                _logger.Error("ReadMultipleDbEntriesWithSqlQuery error: " + query, e);
                throw new OfflineDatabaseReadDatabaseEntryException("ReadMultipleDbEntriesWithSqlQuery error", e);
            }
        }

        /// <summary>
        /// Same connection handling and error wrapping as the object reader, but returns a list of
        /// ints through ReadIntFromDb. It is used for the count query and the version-number query.
        /// </summary>
        private List<int> ReadIntFromDbWithSqlQuery(string query, List<SqlCeParameter> parameters)
        {
            try
            {
                using (var sqlCeConnection = new SqlCeConnection(_connectionString))
                using (var sqlCeCommand = new SqlCeCommand(query))
                {
                    sqlCeCommand.Parameters.AddRange(parameters.ToArray());
                    return _sqlCeReader.ReadIntFromDb(sqlCeConnection, sqlCeCommand);
                }
            }
            catch (Exception e)
            {
                _logger.Error("ReadIntWithSqlQuery error: " + query, e);
                throw new OfflineDatabaseReadDatabaseEntryException("ReadIntWithSqlQuery error", e);
            }
        }

        /// <summary>
        /// The offline database has no user accounts, so this member and CheckIfUserExists throw
        /// DatabaseMissingFeatureException instead of returning a value.
        /// </summary>
        public string GetNewDbUserId()
        {
            throw new DatabaseMissingFeatureException("GetNewDbUserId not possible for offline db");
        }

        public bool CheckIfUserExists(string dbUserId)
        {
            throw new DatabaseMissingFeatureException("CheckIfUserExists not possible for offline db");
        }

        /// <summary>
        /// Reads the whole table with no filter. CheckDatabaseVersion calls this during
        /// construction, before the static caches are created.
        /// </summary>
        public List<DatabaseVersion> GetDatabaseVersions()
        {
            string tableName = GetTableName<DatabaseVersion>();
            string query = $"select * from {tableName}";
            return ReadDbEntriesWithSqlQuery<DatabaseVersion>(query, new List<SqlCeParameter>());
        }


        public List<PublishMetadata> GetAllPublishMetadata()
        {
            string tableName = GetTableName<PublishMetadata>();
            // Metadata published on or after the maintenance end is hidden, in the same way as
            // entry rows under the max-modified filter.
            string query = $"select * from {tableName} where PublishDate < @Id0";
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter("@Id0", _maintenanceEnd.ToUniversalTime()));
            return ReadDbEntriesWithSqlQuery<PublishMetadata>(query, parameters);
        }

        /// <summary>
        /// Returns null when no metadata passes the cutoff. When several rows share the latest
        /// PublishDate, the first one in the order the reader returned them is chosen.
        /// </summary>
        public PublishMetadata GetLatestPublishMetadata()
        {
            List<PublishMetadata> entries = GetAllPublishMetadata();
            if (!entries.Any())
            {
                return null;
            }
            DateTime maxModified = entries.Max(x => x.PublishDate);
            return entries.FirstOrDefault(x => x.PublishDate == maxModified);
        }

        /// <param name="publishDate">Returns all Changelog entries with publishdate greater than publishDate</param>
        public List<ChangelogEntry> GetChangelogEntries(DateTime publishDate)
        {
            // Only dates before 1753 are rejected. The date is bound without conversion to UTC,
            // and the comparison is strict, so a changelog entry published exactly at publishDate
            // is not returned.
            CheckDateTime(publishDate);
            string tableName = GetTableName<ChangelogEntry>();
            string query = $"select * from {tableName} where PublishDate > @Id0";
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter("@Id0", publishDate));
            return ReadDbEntriesWithSqlQuery<ChangelogEntry>(query, parameters);
        }

        #endregion


        #region Write

        /// <summary>
        /// The offline database cannot be written to, so Create and Delete throw
        /// DatabaseMissingFeatureException whatever entry is passed.
        /// </summary>
        public void Create<T>(T entry) where T : DbEntry
        {
            throw new DatabaseMissingFeatureException("Create not possible for offline db");
        }

        public void Delete<T>(T entry) where T : DbEntry
        {
            throw new DatabaseMissingFeatureException("Delete not possible for offline db");
        }

        #endregion

        #region DatabaseAccess

        /// <summary>
        /// Counts the ids whose highest version passes the filters. The max(Version) subquery runs
        /// over the whole table without the filters, so an id whose newest row is obsolete or
        /// modified after the cutoff is not counted at all, rather than being counted through an
        /// older version. The dbUserIds argument does not affect the query. An empty result from
        /// the reader becomes 0.
        /// </summary>
        public int GetCountOfLatestVersions<T>(List<string> dbUserIds, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.None) where T : DbEntry, new()
        {
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tableName = GetTableName<T>();
            string filter = GetGeneratedFilter<T>(parameters, excludeFlags);
            string query = $"select count(*) from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {filter}" +
                           $" and latest.Version = (select max(newest.Version) from {tableName} as newest where newest.Id = latest.Id)";

            List<int> intList = ReadIntFromDbWithSqlQuery(query, parameters);
            if (!intList.Any())
            {
                return 0;
            }
            return intList.First();
        }

        /// <summary>
        /// Loads every version of the id and picks the requested one in memory. It returns null
        /// both when the id has no rows and when that version is missing or modified after the
        /// cutoff. The include flags are applied to all versions before one is chosen.
        /// </summary>
        public T GetDbEntry<T>(Guid id, int version, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
        {
            List<T> entries = GetDbEntryInAllVersions<T>(id, includeFlags, miscFlags);
            if (!entries.Any())
            {
                return null;
            }

            return entries.FirstOrDefault(x => x.Version == version);
        }

        /// <summary>
        /// The list from GetDbEntryInAllVersions is already sorted by Version in descending order,
        /// so its first element is the highest version that passes the cutoff. Because
        /// ExcludeFlags.None is used, that version may be obsolete.
        /// </summary>
        public T GetDbEntryInLatestVersion<T>(Guid id, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
        {
            List<T> entries = GetDbEntryInAllVersions<T>(id, includeFlags, miscFlags);
            if (!entries.Any())
            {
                return null;
            }

            return entries.FirstOrDefault();
        }

        /// <summary>
        /// No obsolete filter is applied and there is no max(Version) subquery, so every version of
        /// the id modified before the cutoff is returned, newest first. Passing Guid.Empty removes
        /// the id restriction and returns every version of every row in the table.
        /// </summary>
        public List<T> GetDbEntryInAllVersions<T>(Guid id, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
        {
            List<SqlCeParameter> newParameters = new List<SqlCeParameter>();
            string tableName = GetTableName<T>();
            string filter = GetGeneratedFilter_Latest<T>(newParameters, DatabaseAccessFlags.ExcludeFlags.None, new List<Guid>{id});
            string query = $"select * from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {filter}";
            return ReadDbEntriesWithSqlQuery<T>(query, newParameters, miscFlags, includeFlags)
                .OrderByDescending(x => x.Version)
                .ToList();
        }
        /// <summary>
        /// Get all entries of a database entry type with the max modified filter.
        /// </summary>
        /// <param name="dbUserIds">Users whose entries this call should get.</param>
        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<T> GetDbEntriesInLatestVersion<T>(List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
        {
            // As in the count query, the max(Version) subquery is not filtered, so an entry
            // appears only if its own highest version passes the cutoff and the exclude filter.
            // The id filter is built with the latest alias, so its parameters are named
            // @latestId….
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tableName = GetTableName<T>();
            string filter = GetGeneratedFilter_Latest<T>(parameters, excludeFlags, idFilter);
            string orderPart = GetOrderable<T>(orderFlags);
            string query = $"select latest.* from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {filter}" +
                            $" and latest.Version = (select max(newest.Version) from {tableName} as newest where newest.Id = latest.Id) order by {orderPart}";
            return ReadDbEntriesWithSqlQuery<T>(query, parameters, miscFlags, includeFlags);
        }

        /// <summary>
        /// Get all entries of a database entry type in all versions.
        /// </summary>
        /// <param name="dbUserIds">Users whose entries this call should get.</param>
        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<T> GetDbEntriesInAllVersions<T>(List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
        {
            // The same filters as in GetDbEntriesInLatestVersion but without the max(Version)
            // condition, so each passing version of an id is a separate element of the result.
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tableName = GetTableName<T>();
            string filter = GetGeneratedFilter_Latest<T>(parameters, excludeFlags, idFilter);
            string orderPart = GetOrderable<T>(orderFlags);
            string query = $"select * from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {filter} order by {orderPart}";
            return ReadDbEntriesWithSqlQuery<T>(query, parameters, miscFlags, includeFlags);
        }

        /// <summary>
        /// Get only minimal information (Id, Version, DbUserId, Name) of the companies.
        /// </summary>
        /// <param name="companyIdFilter">If set to null, get all companies in the database, else get entries with given ids.</param>
        public List<DbEntryMinimal> GetCompaniesInLatestVersionMinimal<T>(List<string> dbUserIds, List<Guid> companyIdFilter = null, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
        {
            // In this query both latest and DbEntry refer to the company rows, because DbEntry is
            // joined on the company's Id and Version. The choice made below between the two
            // aliases therefore changes only the parameter names, not which companies match.
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();

            string companyTable = GetTableName<Company>();
            string dbEntryTable = GetTableName<T>();

            string maxModifiedFilter = GetFilter_MaxModified(parameters);
            // Only the max-modified parameter is kept out of this list and re-added by
            // GetGeneratedFilter under the same name @Id0. The exclude filter built next only
            // contributes parameters; its string is not used in the query.
            parameters.Clear();
            GetGeneratedFilter<T>(parameters, excludeFlags);

            // For Company the names become @latestId…, and for other types @DbEntryId…. Neither
            // set clashes with @Id0.
            string idFilter_Company = (typeof(T) == typeof(Company)) ? "latest" : "DbEntry";
            string idFilter = GetIdFilter_Ids(idFilter_Company, companyIdFilter, parameters);

            // Returns only companies that have at least one row in T's table, each in its highest
            // version, with name-only objects and no linked entries.
            string query = $"select latest.Id, latest.Version, latest.DbUserId, latest.Name from {companyTable} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version" +
                           $" where latest.Id in (select CompanyId from {dbEntryTable}) and {maxModifiedFilter} and {idFilter}" +
                           $" and latest.Version = (select max(newest.Version) from {companyTable} as newest where newest.Id = latest.Id) order by latest.Name";
            return ReadDbEntriesWithSqlQuery<DbEntryMinimal>(query, parameters, miscFlags, DatabaseAccessFlags.IncludeFlags.None);
        }

        public List<int> GetVersionNumbers<T>(Guid id) where T : DbEntry, new()
        {
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tableName = GetTableName<T>();
            string idFilter = GetIdFilter_IdsInLatestVersion(new List<Guid>(){id}, parameters);
            string modifiedFilter = GetFilter_MaxModified(parameters);
            string query = $"select latest.Version from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {idFilter} and {modifiedFilter}";
            var list = ReadIntFromDbWithSqlQuery(query, parameters);
            if (!list.Any())
            {
                return list;
            }

            return list.OrderByDescending(x => x).ToList();
        }

        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<T> GetProductsOfCompany<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : ProductsBase, new()
        {
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tableName = GetTableName<T>();
            // The company parameter is named @DbEntryId0. The id filter below uses the latest
            // alias, so its parameters are @latestId0 and so on, and the two sets cannot collide.
            string companyFilter = "(latest.CompanyId = @DbEntryId0)";
            parameters.Add(new SqlCeParameter("@DbEntryId0", companyGuid));
            string filter = GetGeneratedFilter_Latest<T>(parameters, excludeFlags, idFilter);
            string orderPart = GetOrderable<T>(orderFlags);

            // Returns every passing version of each matching product of the company, not only the
            // newest one.
            string query = $"select * from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {companyFilter}" +
                           $" and {filter}" +
                           $" order by {orderPart}";

            return ReadDbEntriesWithSqlQuery<T>(query, parameters, miscFlags, includeFlags);
        }
        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<T> GetProductsOfCompanyInLatestVersion<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : ProductsBase, new()
        {
            // Same filter and parameters as GetProductsOfCompany, with the max(Version) condition
            // added so that only the newest version of each product remains, if that version
            // passes the filters.
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tableName = GetTableName<T>();
            string companyFilter = "(latest.CompanyId = @DbEntryId0)";
            parameters.Add(new SqlCeParameter("@DbEntryId0", companyGuid));
            string filter = GetGeneratedFilter_Latest<T>(parameters, excludeFlags, idFilter);
            string orderPart = GetOrderable<T>(orderFlags);

            string query = $"select latest.* from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {companyFilter}" +
                           $" and {filter}" +
                           $" and latest.Version = (select max(newest.Version) from {tableName} as newest where newest.Id = latest.Id) order by {orderPart}";
            return ReadDbEntriesWithSqlQuery<T>(query, parameters, miscFlags, includeFlags);
        }

        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<DbEntryMinimal> GetProductsOfCompanyInLatestVersionMinimal<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.OrderBySpecifiedOutputPower | DatabaseAccessFlags.OrderFlags.OrderByACPowerRating | DatabaseAccessFlags.OrderFlags.OrderByNominalPower, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.NameModificationCarWithChargingTechnology) where T : ProductsBase, new()
        {
            // Linked entries are never loaded here, whatever the caller wants, and each product is
            // reduced with Map(). The default order flags are all set together, and GetOrderable
            // uses only the one that fits T.
            return GetProductsOfCompanyInLatestVersion<T>(companyGuid, dbUserIds, idFilter, DatabaseAccessFlags.IncludeFlags.None, excludeFlags, orderFlags, miscFlags)
                .Select(dbEntry => dbEntry.Map()).ToList();
        }

        /// <summary>
        /// Only the keys of the products dictionary are used as the id filter, and the values are
        /// ignored. An empty dictionary gives an empty id list and so returns every non-obsolete
        /// entry of the chosen type. Any ProductType not handled below returns null.
        /// </summary>
        public List<ProductsBase> GetDbEntriesInLatestVersionForEnumTypes(List<string> users, Dictionary<Guid, Guid> products, ProductType productType)
        {
            if (productType == ProductType.Batteries)
            {
                return GetDbEntriesInLatestVersion<ProductsBattery>(users, products.Select(x => x.Key).ToList())
                    .Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }

            if (productType == ProductType.BatterySystemsGridConnected)
            {
                return GetDbEntriesInLatestVersion<ProductsBatterySystemOngrid>(users, products.Select(x => x.Key).ToList())
                    .Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }

            if (productType == ProductType.BatteryInverterStandAlone)
            {
                return GetDbEntriesInLatestVersion<ProductsBatteryInverterOffgrid>(users, products.Select(x => x.Key).ToList())
                    .Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }

            if (productType == ProductType.ElectricVehicles)
            {
                return GetDbEntriesInLatestVersion<ProductsCarAndStation>(users, products.Select(x => x.Key).ToList())
                    .Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }

            if (productType == ProductType.Generators)
            {
                return GetDbEntriesInLatestVersion<ProductsGenerator>(users, products.Select(x => x.Key).ToList())
                    .Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }

            if (productType == ProductType.Inverter)
            {
                return GetDbEntriesInLatestVersion<ProductsPVInverter>(users, products.Select(x => x.Key).ToList())
                    .Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }

            if (productType == ProductType.PowerOptimizer)
            {
                return GetDbEntriesInLatestVersion<ProductsPowerOptimizer>(users, products.Select(x => x.Key).ToList())
                    .Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }

            if (productType == ProductType.PvModules)
            {
                return GetDbEntriesInLatestVersion<ProductsPVModule>(users, products.Select(x => x.Key).ToList()).Select(DbEntry => (ProductsBase)DbEntry).ToList();
            }
            return null;
        }


        /// <summary>
        /// Tariff concepts are read from the cache or from one query, and the result, even an empty
        /// list, is cached under "{Id}-{Version}". Range values are then attached to each concept
        /// on every call, including cache hits, through GetTariffRangeValuesOfTariffConcept.
        /// </summary>
        private List<TariffConcept> GetTariffConceptsOfTariff(Guid tariffId, int tariffVersion)
        {
            string keyString = $"{tariffId}-{tariffVersion}";
            List<TariffConcept> tariffConcepts = new List<TariffConcept>();
            if (_tariffConcepts.ContainsKey(keyString))
            {
                tariffConcepts = _tariffConcepts[keyString];
            }
            else
            {
                List<SqlCeParameter> parameters = new List<SqlCeParameter>();
                parameters.Add(new SqlCeParameter("@Param1", tariffId));
                parameters.Add(new SqlCeParameter("@Param2", tariffVersion));
                string tableName = GetTableName<TariffConcept>();
                string query = $"select * from {tableName} where {tableName}.TariffId = @Param1 and {tableName}.TariffVersion = @Param2";
                tariffConcepts = ReadDbEntriesWithSqlQuery<TariffConcept>(query, parameters);
                _tariffConcepts.Add(keyString, tariffConcepts);
            }

            foreach (TariffConcept tariffConcept in tariffConcepts)
            {
                tariffConcept.TariffRangeValues = GetTariffRangeValuesOfTariffConcept(tariffConcept.Id);
            }
            return tariffConcepts;
        }

        /// <summary>
        /// Reads and caches the range values of one concept. An empty result is cached too, so
        /// later calls for that concept do not query again.
        /// </summary>
        private List<TariffRangeValue> GetTariffRangeValuesOfTariffConcept(Guid tariffConceptId)
        {
            List<TariffRangeValue> tariffRanges = new List<TariffRangeValue>();
            if (_tariffRangeValues.ContainsKey(tariffConceptId))
            {
                tariffRanges = _tariffRangeValues[tariffConceptId];
            }
            else
            {
                List<SqlCeParameter> parameters = new List<SqlCeParameter>();
                parameters.Add(new SqlCeParameter("@Param1", tariffConceptId));
                string tableName = GetTableName<TariffRangeValue>();
                string query = $"select * from {tableName} where {tableName}.TariffConceptId = @Param1";
                tariffRanges = ReadDbEntriesWithSqlQuery<TariffRangeValue>(query, parameters);
                _tariffRangeValues.Add(tariffConceptId, tariffRanges);
            }
            return tariffRanges;
        }

        /// <summary>
        /// Returns the first country row with that Id, in any version, with no cutoff and no
        /// version ordering, or null if there is none. Guid.Empty removes the id restriction and
        /// returns the first row of the whole join.
        /// </summary>
        public Country GetCountry(Guid countryGuid)
        {
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tableName = GetTableName<Country>();
            string idFilter = GetIdFilter_IdsInLatestVersion(new List<Guid>(){countryGuid}, parameters);
            string query = $"select * from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where {idFilter}";

            return ReadDbEntriesWithSqlQuery<Country>(query, parameters).FirstOrDefault();
        }

        /// <summary>
        /// Reads every row of the Country table with no join, cutoff or version filter, so a
        /// country stored in several versions appears once per version.
        /// </summary>
        public List<Country> GetCountries()
        {
            string tableName = GetTableName<Country>();
            string query = $"select * from {tableName}";

            return ReadDbEntriesWithSqlQuery<Country>(query, new List<SqlCeParameter>());
        }

        /// <summary>
        /// Get all entries of a tariff type with the max modified filter.
        /// </summary>
        /// <param name="countryGuid">Country the tariff is in</param>
        /// <param name="dbUserIds">Users whose entries this call should get.</param>
        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<T> GetTariffsOfCountry<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : Tariff, new()
        {
            // @CountryId is added before the generated parameters. Its name does not overlap with
            // @Id0, the exclude parameters or @latestId….
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter("@CountryId", countryGuid));

            string tableName = GetTableName<T>();

            string filter = GetGeneratedFilter_Latest<T>(parameters, excludeFlags, idFilter);
            string orderPart = GetOrderable<T>(orderFlags);

            // The tariff type filter inside the generated filter keeps only rows of type T from
            // the shared Tariff table. All passing versions are returned.
            string query = $"select * from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where latest.CountryId = @CountryId and " +
                           $"{filter}" +
                           $" order by {orderPart}";
            return ReadDbEntriesWithSqlQuery<T>(query, parameters, miscFlags, includeFlags);
        }

        /// <summary>
        /// Get all entries of a tariff type in the latest version with the max modified filter.
        /// </summary>
        /// <param name="countryGuid">Country the tariff is in</param>
        /// <param name="dbUserIds">Users whose entries this call should get.</param>
        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<T> GetTariffsOfCountryInLatestVersion<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : Tariff, new()
        {
            // Same as GetTariffsOfCountry, but the max(Version) condition keeps only the newest
            // version of each tariff, and only if that version passes the filters.
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(new SqlCeParameter("@CountryId", countryGuid));

            string tableName = GetTableName<T>();

            string filter = GetGeneratedFilter_Latest<T>(parameters, excludeFlags, idFilter);
            string orderPart = GetOrderable<T>(orderFlags);

            string query = $"select latest.* from {tableName} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version where latest.CountryId = @CountryId and " +
                           $"{filter}" +
                           $" and latest.Version = (select max(newest.Version) from {tableName} as newest where newest.Id = latest.Id) order by {orderPart}";
            return ReadDbEntriesWithSqlQuery<T>(query, parameters, miscFlags, includeFlags);
        }
        /// <summary>
        /// Get only minimal information (Id, Version, DbUserId, Name) of the tariffs of a country.
        /// </summary>
        /// <param name="excludeFlags">
        /// Flags to exclude certain database entries. These flags will be used to combine an additional filter with
        /// the default filter of this access class.
        /// </param>
        /// <param name="idFilter">If set to null, get all entries for all ids in the database, else get entries with given ids.</param>
        public List<DbEntryMinimal> GetTariffsOfCountryInLatestVersionMinimal<T>(Guid countryGuid, List<string> dbUserIds,
            List<Guid> idFilter = null, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : Tariff, new()
        {
            // No linked entries are loaded, and each tariff is reduced with Map() to its minimal
            // form.
            return GetTariffsOfCountryInLatestVersion<T>(countryGuid, dbUserIds, idFilter, DatabaseAccessFlags.IncludeFlags.None, excludeFlags, orderFlags, miscFlags)
                .Select(dbEntry => dbEntry.Map()).ToList();
        }

        /// <summary>
        /// The inner query collects the distinct CountryId values of tariffs of type T that pass
        /// the cutoff and the optional id filter, with no obsolete filter. Those ids are then
        /// joined to the Country table. A null or empty idFilter uses the tariffs of all ids.
        /// </summary>
        public List<Country> GetCountriesForTariff<T>(List<string> dbUserIds, List<Guid> idFilter = null) where T : Tariff, new()
        {
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            string tariffTable = GetTableName<T>();
            string countryTable = GetTableName<Country>();
            string tariffTypeFilter = GetFilter_TariffType<T>();

            string idFilter_Filter = GetIdFilter_IdsInLatestVersion(idFilter, parameters);

            string maxModifiedFilter = GetFilter_MaxModified(parameters);

            string query = $"select country.* from (select distinct latest.CountryId from {tariffTable} as latest join DbEntry on DbEntry.Id = latest.Id and DbEntry.Version = latest.Version" +
                           $" where {tariffTypeFilter} and {maxModifiedFilter} and {idFilter_Filter}) as countryIds" +
                           $" join {countryTable} as country on country.Id = countryIds.CountryId";
            return ReadDbEntriesWithSqlQuery<Country>(query, parameters);
        }

        #endregion
    }
}
